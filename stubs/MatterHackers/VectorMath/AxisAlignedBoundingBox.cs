// Stand-in for MatterHackers.VectorMath.AxisAlignedBoundingBox (outside library, not served by any
// registry): the box a set of points fills.
namespace MatterHackers.VectorMath
{
    public class AxisAlignedBoundingBox
    {
        public Vector3 MinXYZ;
        public Vector3 MaxXYZ;

        public AxisAlignedBoundingBox(Vector3 minXYZ, Vector3 maxXYZ)
        {
            MinXYZ = minXYZ;
            MaxXYZ = maxXYZ;
        }

        /// <summary>
        /// An empty box: min above max, so the first point expanded into it becomes the box.
        /// </summary>
        public static AxisAlignedBoundingBox Empty()
        {
            return new AxisAlignedBoundingBox(
                new Vector3(double.MaxValue, double.MaxValue, double.MaxValue),
                new Vector3(double.MinValue, double.MinValue, double.MinValue));
        }

        public bool IsEmpty => MinXYZ.X > MaxXYZ.X;

        public void ExpandToInclude(Vector3 point)
        {
            for (int i = 0; i < 3; i++)
            {
                if (point[i] < MinXYZ[i]) MinXYZ[i] = point[i];
                if (point[i] > MaxXYZ[i]) MaxXYZ[i] = point[i];
            }
        }

        public void ExpandToInclude(AxisAlignedBoundingBox other)
        {
            if (!other.IsEmpty)
            {
                ExpandToInclude(other.MinXYZ);
                ExpandToInclude(other.MaxXYZ);
            }
        }

        public double XSize => IsEmpty ? 0 : MaxXYZ.X - MinXYZ.X;

        public double YSize => IsEmpty ? 0 : MaxXYZ.Y - MinXYZ.Y;

        public double ZSize => IsEmpty ? 0 : MaxXYZ.Z - MinXYZ.Z;

        public Vector3 Size => new Vector3(XSize, YSize, ZSize);

        public Vector3 Center => IsEmpty ? Vector3.Zero : (MinXYZ + MaxXYZ) / 2;
    }
}
