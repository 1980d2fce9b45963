// Stand-in for MatterHackers.MatterControl.PlatingHelper (outside library, not served by any
// registry).
using MatterHackers.DataConverters3D;
using MatterHackers.VectorMath;

namespace MatterHackers.MatterControl
{
    public static class PlatingHelper
    {
        /// <summary>
        /// Moves the object straight up or down until its lowest point rests on the bed (Z 0).
        /// </summary>
        public static void PlaceOnBed(IObject3D object3D)
        {
            var bounds = object3D.GetAxisAlignedBoundingBox(Matrix4X4.Identity);
            if (!bounds.IsEmpty)
            {
                object3D.Matrix *= Matrix4X4.CreateTranslation(0, 0, -bounds.MinXYZ.Z);
            }
        }
    }
}
