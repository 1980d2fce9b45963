// Stand-in for S3GLib.Command: the driver commands Machine.runCommand runs and GCodeParser makes
// from G-code lines. Each one sends its X3G action command through the driver.
using System.Collections.Generic;
using System.Linq;
using S3GLib.Drivers;
using S3GLib.Enum;
using S3GLib.Point;

namespace S3GLib.Command
{
    public abstract class DriverCommand
    {
        public enum LinearDirection { LINEAR_POSITIVE, LINEAR_NEGATIVE }

        internal abstract void Run(Driver driver);
    }

    /// <summary>Homes the axes towards their positive (maximum) or negative (minimum) end stops.</summary>
    public class HomeAxes : DriverCommand
    {
        internal readonly List<AxisId> axes;
        internal readonly LinearDirection direction;
        internal readonly double feedrate;

        public HomeAxes(List<AxisId> axes, LinearDirection direction, double feedrate)
        {
            this.axes = axes.ToList();
            this.direction = direction;
            this.feedrate = feedrate;
        }

        internal override void Run(Driver driver) => driver.Home(axes, direction == LinearDirection.LINEAR_POSITIVE, feedrate);
    }

    /// <summary>Sets the feedrate (mm/min) of the moves that follow; kept on the host side.</summary>
    public class SetFeedrate : DriverCommand
    {
        internal readonly double feedrate;

        public SetFeedrate(double feedrate) { this.feedrate = feedrate; }

        internal override void Run(Driver driver) => driver.feedrate = feedrate;
    }

    /// <summary>Moves to an absolute point; a dda of 0 takes the speed from the feedrate.</summary>
    public class QueuePoint : DriverCommand
    {
        internal readonly Point5d destination;
        internal readonly long dda;

        public QueuePoint(Point5d destination, long dda)
        {
            this.destination = new Point5d(destination);
            this.dda = dda;
        }

        internal override void Run(Driver driver) => driver.QueuePoint(destination, dda);
    }

    /// <summary>G92: the printer takes the given point as its current position.</summary>
    internal class SetPosition : DriverCommand
    {
        internal readonly Point5d position;

        internal SetPosition(Point5d position) { this.position = new Point5d(position); }

        internal override void Run(Driver driver) => driver.SetPosition(position);
    }

    /// <summary>Any other action command, sent as it is (temperatures, waits, delay, tool change, motors, fan).</summary>
    internal class RawAction : DriverCommand
    {
        internal readonly byte[] payload;

        internal RawAction(params byte[] payload) { this.payload = payload; }

        internal override void Run(Driver driver) => driver.Action(payload);
    }
}
