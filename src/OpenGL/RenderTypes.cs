/*
 * Declares seven render modes, valued zero to six in declaration order.
 */
namespace Belraren.OpenGL
{
    public enum RenderTypes
    {
        Hidden,
        Shaded,
        Outlines,
        Polygons,
        Overhang,
        Materials,
        Wireframe
    };
}
