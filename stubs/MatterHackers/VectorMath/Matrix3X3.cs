// Stand-in for MatterHackers.VectorMath.Matrix3X3 (outside library, not served by any registry):
// a 3x3 matrix acting on row vectors, with only what Vector3.Transform reads.
namespace MatterHackers.VectorMath
{
    public struct Matrix3X3
    {
        private double[] values;

        public double this[int row, int column]
        {
            get { return values == null ? (row == column ? 1 : 0) : values[row * 3 + column]; }
            set
            {
                // Copies share their array, so a write works on a copy of its own.
                values = (double[])(values ?? new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 }).Clone();
                values[row * 3 + column] = value;
            }
        }
    }
}
