/*
 * Extension methods that turn a Vector2 by whole degrees or rescale it to a set length along its
 * direction, computing in double and narrowing to float.
 */
namespace System.Numerics
{
    public static class Vector2Ext
    {
        public static Vector2 Rotate(this Vector2 v, int degree)
        {

            double rad = degree * Math.PI / 180.0;
            // The usual counterclockwise turn: 90 degrees maps (1,0) to (0,1).
            double sinA = Math.Sin(rad);
            double cosA = Math.Cos(rad);
            double resultX = v.X * cosA - v.Y * sinA;
            double resultY = v.X * sinA + v.Y * cosA;

            return new Vector2((float)resultX, (float)resultY);
        }
        public static Vector2 NewLength(this Vector2 v, double newLength)
        {
            // Atan2(0, 0) is 0, so a zero vector becomes (newLength, 0); a negative newLength
            // points the result the opposite way.
            double originalAngle = Math.Atan2(v.Y, v.X);

            return new Vector2(
                (float)(Math.Cos(originalAngle) * newLength),
                (float)(Math.Sin(originalAngle) * newLength));
        }
    }
}
