// Stand-in for MatterHackers.VectorMath.Vector2 (outside library, not served by any registry):
// only the members the program calls.
namespace MatterHackers.VectorMath
{
    public struct Vector2
    {
        public double X;
        public double Y;

        public static readonly Vector2 Zero = new Vector2(0, 0);

        public Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
