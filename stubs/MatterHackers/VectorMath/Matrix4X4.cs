// Stand-in for MatterHackers.VectorMath.Matrix4X4 (outside library, not served by any registry):
// a 4x4 matrix acting on row vectors (v' = v * M), so A * B applies A first, then B, and the
// translation sits in row 3.
using System;

namespace MatterHackers.VectorMath
{
    public struct Matrix4X4
    {
        private double[] values;

        public static readonly Matrix4X4 Identity = new Matrix4X4(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 });

        private Matrix4X4(double[] values)
        {
            this.values = values;
        }

        public double this[int row, int column]
        {
            // A default (never set) matrix reads as the identity.
            get { return values == null ? (row == column ? 1 : 0) : values[row * 4 + column]; }
            set
            {
                // Copies share their array, so a write works on a copy of its own.
                values = (double[])(values ?? Identity.values).Clone();
                values[row * 4 + column] = value;
            }
        }

        public static Matrix4X4 CreateScale(Vector3 scale)
        {
            return new Matrix4X4(new double[] { scale.X, 0, 0, 0, 0, scale.Y, 0, 0, 0, 0, scale.Z, 0, 0, 0, 0, 1 });
        }

        public static Matrix4X4 CreateTranslation(double x, double y, double z)
        {
            return new Matrix4X4(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, x, y, z, 1 });
        }

        public static Matrix4X4 CreateTranslation(Vector3 offset)
        {
            return CreateTranslation(offset.X, offset.Y, offset.Z);
        }

        /// <summary>
        /// Turns about X, then Y, then Z by the given angles in radians.
        /// </summary>
        public static Matrix4X4 CreateRotation(Vector3 radians)
        {
            return CreateRotation(Vector3.UnitX, radians.X) * CreateRotation(Vector3.UnitY, radians.Y) * CreateRotation(Vector3.UnitZ, radians.Z);
        }

        /// <summary>
        /// Turns about a line through the origin along axis by angle radians. The sense is the one
        /// the program's lay-flat code relies on: about Z a positive angle turns X toward Y
        /// (counter-clockwise seen from above), about X it turns Z toward Y and about Y it turns X
        /// toward Z; that is the right-hand rule in a frame whose Z axis is mirrored.
        /// </summary>
        public static Matrix4X4 CreateRotation(Vector3 axis, double angle)
        {
            double length = axis.Length;
            double x = axis.X / length, y = axis.Y / length, z = axis.Z / length;
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            // R (right-handed, for column vectors), mirrored in Z (S R S, S = diag(1, 1, -1)),
            // then stored transposed for row vectors.
            double[,] r =
            {
                { t * x * x + c, t * x * y - s * z, t * x * z + s * y },
                { t * x * y + s * z, t * y * y + c, t * y * z - s * x },
                { t * x * z - s * y, t * y * z + s * x, t * z * z + c },
            };
            var result = Identity;
            for (int row = 0; row < 3; row++)
            {
                for (int column = 0; column < 3; column++)
                {
                    result[row, column] = r[column, row] * (row == 2 ? -1 : 1) * (column == 2 ? -1 : 1);
                }
            }
            return result;
        }

        public static Matrix4X4 operator *(Matrix4X4 left, Matrix4X4 right)
        {
            var result = new double[16];
            for (int row = 0; row < 4; row++)
            {
                for (int column = 0; column < 4; column++)
                {
                    double sum = 0;
                    for (int k = 0; k < 4; k++)
                    {
                        sum += left[row, k] * right[k, column];
                    }
                    result[row * 4 + column] = sum;
                }
            }
            return new Matrix4X4(result);
        }
    }
}
