// Stand-in for MatterHackers.VectorMath.MathHelper (outside library, not served by any registry).
using System;

namespace MatterHackers.VectorMath
{
    public static class MathHelper
    {
        public static double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }
    }
}
