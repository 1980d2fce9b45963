// Stand-in for the MatterHackers.DataConverters3D object extensions (outside library, not served by
// any registry).
using System.Collections.Generic;
using MatterHackers.VectorMath;

namespace MatterHackers.DataConverters3D
{
    public static class Object3DExtensions
    {
        /// <summary>
        /// Turns the object by angle radians about the line through origin along axis (in the
        /// object's parent space).
        /// </summary>
        public static void Rotate(this IObject3D item, Vector3 origin, Vector3 axis, double angle)
        {
            item.Matrix = item.Matrix
                * Matrix4X4.CreateTranslation(-origin.X, -origin.Y, -origin.Z)
                * Matrix4X4.CreateRotation(axis, angle)
                * Matrix4X4.CreateTranslation(origin.X, origin.Y, origin.Z);
        }

        /// <summary>
        /// The object and every object below it that holds a mesh.
        /// </summary>
        public static IEnumerable<IObject3D> VisibleMeshes(this IObject3D root)
        {
            if (root.Mesh != null)
            {
                yield return root;
            }
            foreach (var child in root.Children)
            {
                foreach (var item in child.VisibleMeshes())
                {
                    yield return item;
                }
            }
        }
    }
}
