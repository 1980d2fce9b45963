// Stand-in for S3GLib.Point.Point5d and S3GLib.Enum.AxisId: a position on the five axes
// (X, Y, Z and the two extruders A, B), in millimetres.
using S3GLib.Enum;

namespace S3GLib.Enum
{
    public enum AxisId { X_AXIS, Y_AXIS, Z_AXIS, A_AXIS, B_AXIS }
}

namespace S3GLib.Point
{
    public class Point5d
    {
        internal readonly double[] values = new double[5];

        internal Point5d() { }

        internal Point5d(Point5d other) { other.values.CopyTo(values, 0); }

        public double axis(AxisId axis) => values[(int)axis];

        public void setAxis(AxisId axis, double value) { values[(int)axis] = value; }
    }
}
