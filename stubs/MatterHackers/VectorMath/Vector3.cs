// Stand-in for MatterHackers.VectorMath.Vector3 (outside library, not served by any registry):
// only the members the program calls.
namespace MatterHackers.VectorMath
{
    public struct Vector3
    {
        public double X;
        public double Y;
        public double Z;

        public Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
