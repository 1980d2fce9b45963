// Stand-in for the MatterHackers.MatterControl.DesignTools.Operations object extensions (outside
// library, not served by any registry).
using MatterHackers.DataConverters3D;
using MatterHackers.VectorMath;

namespace MatterHackers.MatterControl.DesignTools.Operations
{
    public static class TransformExtensions
    {
        /// <summary>
        /// The centre of the object's box in its parent's space.
        /// </summary>
        public static Vector3 GetCenter(this IObject3D item)
        {
            return item.GetAxisAlignedBoundingBox(Matrix4X4.Identity).Center;
        }

        /// <summary>
        /// The object's matrix followed by transformToApply done about the centre of its box.
        /// </summary>
        public static Matrix4X4 ApplyAtBoundsCenter(this IObject3D objectWithBounds, Matrix4X4 transformToApply)
        {
            return objectWithBounds.Matrix.ApplyAtPosition(objectWithBounds.GetCenter(), transformToApply);
        }

        /// <summary>
        /// currentTransform followed by transformToApply done about positionToApplyAt.
        /// </summary>
        public static Matrix4X4 ApplyAtPosition(this Matrix4X4 currentTransform, Vector3 positionToApplyAt, Matrix4X4 transformToApply)
        {
            return currentTransform
                * Matrix4X4.CreateTranslation(-positionToApplyAt.X, -positionToApplyAt.Y, -positionToApplyAt.Z)
                * transformToApply
                * Matrix4X4.CreateTranslation(positionToApplyAt.X, positionToApplyAt.Y, positionToApplyAt.Z);
        }

        /// <summary>
        /// Moves the object up or down so its lowest point is at Z 0.
        /// </summary>
        public static void MoveToZ0(this IObject3D item)
        {
            PlatingHelper.PlaceOnBed(item);
        }
    }
}
