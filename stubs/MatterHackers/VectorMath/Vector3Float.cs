// Stand-in for MatterHackers.VectorMath.Vector3Float (outside library, not served by any registry):
// only the members the program calls.
namespace MatterHackers.VectorMath
{
    public struct Vector3Float
    {
        public float x;
        public float y;
        public float z;

        public static readonly Vector3Float One = new Vector3Float(1, 1, 1);

        public Vector3Float(double x, double y, double z)
        {
            this.x = (float)x;
            this.y = (float)y;
            this.z = (float)z;
        }
    }
}
