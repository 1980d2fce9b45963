/*
 * Six slicer identifiers, CuraEngine2_4 valued zero through Slic3rExternal valued five.
 */
namespace Belraren.view.utils
{
    public enum SlicerID
    {
        CuraEngine2_4,
        PrusaSlicer,
        Slic3r,
        Skeinforge,
        CuraEngine,
        Slic3rExternal
    }
}
