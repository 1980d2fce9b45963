// Stand-in for MatterHackers.VectorMath.Vector3 (outside library, not served by any registry):
// only the members the program calls. Matrices act on row vectors: v' = v * M.
using System;

namespace MatterHackers.VectorMath
{
    public struct Vector3
    {
        public double X;
        public double Y;
        public double Z;

        public static readonly Vector3 Zero = new Vector3(0, 0, 0);
        public static readonly Vector3 One = new Vector3(1, 1, 1);
        public static readonly Vector3 UnitX = new Vector3(1, 0, 0);
        public static readonly Vector3 UnitY = new Vector3(0, 1, 0);
        public static readonly Vector3 UnitZ = new Vector3(0, 0, 1);

        public Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return X;
                    case 1: return Y;
                    case 2: return Z;
                    default: throw new IndexOutOfRangeException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0: X = value; break;
                    case 1: Y = value; break;
                    case 2: Z = value; break;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);

        public static Vector3 Transform(Vector3 vec, Matrix4X4 mat)
        {
            return new Vector3(
                vec.X * mat[0, 0] + vec.Y * mat[1, 0] + vec.Z * mat[2, 0] + mat[3, 0],
                vec.X * mat[0, 1] + vec.Y * mat[1, 1] + vec.Z * mat[2, 1] + mat[3, 1],
                vec.X * mat[0, 2] + vec.Y * mat[1, 2] + vec.Z * mat[2, 2] + mat[3, 2]);
        }

        public static Vector3 Transform(Vector3 vec, Matrix3X3 mat)
        {
            return new Vector3(
                vec.X * mat[0, 0] + vec.Y * mat[1, 0] + vec.Z * mat[2, 0],
                vec.X * mat[0, 1] + vec.Y * mat[1, 1] + vec.Z * mat[2, 1],
                vec.X * mat[0, 2] + vec.Y * mat[1, 2] + vec.Z * mat[2, 2]);
        }

        public static double Dot(Vector3 a, Vector3 b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

        public static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        public static Vector3 operator +(Vector3 left, Vector3 right) => new Vector3(left.X + right.X, left.Y + right.Y, left.Z + right.Z);

        public static Vector3 operator -(Vector3 left, Vector3 right) => new Vector3(left.X - right.X, left.Y - right.Y, left.Z - right.Z);

        public static Vector3 operator -(Vector3 vec) => new Vector3(-vec.X, -vec.Y, -vec.Z);

        public static Vector3 operator *(Vector3 vec, double scale) => new Vector3(vec.X * scale, vec.Y * scale, vec.Z * scale);

        public static Vector3 operator /(Vector3 vec, double scale) => new Vector3(vec.X / scale, vec.Y / scale, vec.Z / scale);

        public static bool operator ==(Vector3 left, Vector3 right) => left.X == right.X && left.Y == right.Y && left.Z == right.Z;

        public static bool operator !=(Vector3 left, Vector3 right) => !(left == right);

        public override bool Equals(object obj) => obj is Vector3 other && this == other;

        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
    }
}
