// Stand-in for S3GLib's X3G driver (what Machine.getDriver / getDriverQueryInterface hand out): host
// queries and buffered action commands of the X3G protocol, with the position and the feedrate kept
// on the host side and millimetres turned into steps with the machine model's steps per mm.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using S3GLib.Enum;
using S3GLib.Point;

namespace S3GLib.Drivers
{
    public class Driver
    {
        internal const byte Success = 0x81, BufferOverflow = 0x82;
        private const ushort HostVersion = 100;

        private readonly MJSerialObj serial;
        internal readonly Point5d position = new Point5d();
        internal bool positionKnown;
        private int streamVersion;
        private string buildName = "";

        /// <summary>Steps per mm of X, Y, Z, A, B; the defaults until a machine model is loaded.</summary>
        internal readonly double[] stepsPerMm = { 94.139704, 94.139704, 400, 96, 96 };
        /// <summary>Feedrate of the next moves, mm/min (the printer has no such state).</summary>
        internal double feedrate = 3000;
        // Modal G-code state, kept with the driver so that it lasts from one parsed line to the next.
        internal bool relative, extruderRelative;
        internal int tool;
        /// <summary>Set while a stop is under way: an action waiting for buffer room gives up.</summary>
        internal volatile bool cancel;

        internal Driver(MJSerialObj serial) { this.serial = serial; }

        /// <summary>Reads the steps per mm from the geometry axes (x, y, z, a, b) of a machine node.</summary>
        internal void LoadSteps(XmlNode machineNode)
        {
            var geometry = machineNode.Name == "geometry" ? machineNode : machineNode["geometry"];
            if (geometry == null) return;
            foreach (XmlNode axis in geometry.ChildNodes)
            {
                int index = "xyzab".IndexOf(axis.Attributes?["id"]?.Value ?? "?", StringComparison.Ordinal);
                if (index >= 0 && double.TryParse(axis.Attributes["stepspermm"]?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double steps) && steps > 0)
                    stepsPerMm[index] = steps;
            }
        }

        #region what the program calls

        /// <summary>Asks the firmware its version (query 0); 705 means 7.5.</summary>
        public Version getVersion()
        {
            var answer = Query(Build(w => { w.Write((byte)0); w.Write(HostVersion); }), 2);
            int version = BitConverter.ToUInt16(answer, 0);
            return new Version(version / 100, version % 100);
        }

        /// <summary>The position the host last sent; read from the printer (query 21) when asked, or
        /// when homing or a stop left it unknown (after the printer has finished its moves).</summary>
        public Point5d getCurrentPosition(bool forceUpdate)
        {
            if (forceUpdate || !positionKnown)
            {
                try
                {
                    if (!positionKnown) WaitUntilFinished();
                    var answer = Query(new byte[] { 21 }, 20);
                    for (int i = 0; i < 5; i++)
                        position.values[i] = BitConverter.ToInt32(answer, 4 * i) / stepsPerMm[i];
                    positionKnown = true;
                }
                catch (Exception e) when (Machine.Machine.IsLinkError(e))
                {
                    Base.logger.Log("Position not read: " + e.Message);
                }
            }
            return new Point5d(position);
        }

        /// <summary>The X3G stream version announced when a build starts (command 157).</summary>
        public void setBuildToFileVersion(int version) { streamVersion = version; }

        /// <summary>The name the build start notification (command 153) gives the printer.</summary>
        public void setBuildingFileName(string fileName) { buildName = fileName ?? ""; }

        /// <summary>Pauses a running printer or resumes a paused one (query 8 toggles).</summary>
        public void pause()
        {
            try { Query(new byte[] { 8 }); }
            catch (Exception e) when (Machine.Machine.IsLinkError(e)) { Base.logger.Log("Pause not sent: " + e.Message); }
        }

        #endregion

        #region host queries

        internal int BuildState() => Query(new byte[] { 24, 0 }, 1)[0];

        internal bool IsFinished() => Query(new byte[] { 11 }, 1)[0] == 1;

        internal void Abort()
        {
            Query(new byte[] { 7 });
            positionKnown = false;
        }

        private void WaitUntilFinished()
        {
            var end = DateTime.UtcNow.AddSeconds(60);
            while (!IsFinished() && DateTime.UtcNow < end) Thread.Sleep(50);
        }

        /// <summary>Sends a query and returns the answer (at least length bytes) without its response
        /// code. Packet and CRC errors are sent again, up to five times.</summary>
        internal byte[] Query(byte[] payload, int length = 0)
        {
            for (int attempt = 1; ; attempt++)
            {
                var answer = serial.Exchange(payload, 1000);
                if (answer.Length > length && answer[0] == Success) return answer.Skip(1).ToArray();
                byte code = answer.Length > 0 ? answer[0] : (byte)0;
                bool retry = code == 0x80 || code == 0x83 || code == 0x88 || code == 0x8C;
                if (!retry || attempt == 5)
                    throw new InvalidDataException("command " + payload[0] + " answered 0x" + code.ToString("X2") + " with " + answer.Length + " bytes");
            }
        }

        #endregion

        #region buffered actions

        /// <summary>Sends an action command; while the printer's buffer is full it waits and sends it again.</summary>
        internal void Action(byte[] payload)
        {
            while (true)
            {
                if (cancel) throw new OperationCanceledException();
                var answer = serial.Exchange(payload, 1000);
                if (answer.Length > 0 && answer[0] == BufferOverflow)
                {
                    Thread.Sleep(20);
                    continue;
                }
                if (answer.Length > 0 && (answer[0] == Success || answer[0] == 0x85))
                {
                    if (answer[0] == 0x85) Base.logger.Log("Printer does not support command " + payload[0]);
                    return;
                }
                throw new InvalidDataException("command " + payload[0] + " answered 0x" + (answer.Length > 0 ? answer[0] : 0).ToString("X2"));
            }
        }

        internal void BuildStart()
        {
            Action(Build(w => { w.Write((byte)153); w.Write(0u); w.Write(Encoding.ASCII.GetBytes(buildName)); w.Write((byte)0); }));
            Action(Build(w =>
            {
                w.Write((byte)157); w.Write((byte)streamVersion); w.Write((byte)0);
                w.Write((byte)0); w.Write(0u); w.Write((ushort)0); w.Write((ushort)0); w.Write(0u); w.Write(0u); w.Write((byte)0);
            }));
        }

        internal void BuildEnd() => Action(new byte[] { 154, 0 });

        /// <summary>Homes the axes to their maximum (positive) or minimum (negative) end stops
        /// (commands 132 / 131); where they end up is read back from the printer later.</summary>
        internal void Home(IEnumerable<AxisId> axes, bool positive, double feedrateMmMin)
        {
            var list = axes.ToList();
            double steps = list.Max(a => stepsPerMm[(int)a]);
            uint microsPerStep = (uint)Math.Max(1, 60e6 / (Math.Max(1, feedrateMmMin) * steps));
            Action(Build(w => { w.Write((byte)(positive ? 132 : 131)); w.Write(Bits(list)); w.Write(microsPerStep); w.Write((ushort)60); }));
            positionKnown = false;
        }

        /// <summary>Queues an absolute move (command 139). A dda of 0 takes the time from the
        /// host-side feedrate: microseconds per step of the axis that moves the most steps.</summary>
        internal void QueuePoint(Point5d target, long dda)
        {
            var from = getCurrentPosition(false);
            var steps = Steps(target);
            var fromSteps = Steps(from);
            long most = Enumerable.Range(0, 5).Max(i => Math.Abs(steps[i] - fromSteps[i]));
            if (most == 0 && dda == 0) { target.values.CopyTo(position.values, 0); return; }
            if (dda == 0)
            {
                double xyz = Math.Sqrt(Enumerable.Range(0, 3).Sum(i => Math.Pow(target.values[i] - from.values[i], 2)));
                double mm = xyz > 0 ? xyz : Math.Sqrt(Enumerable.Range(3, 2).Sum(i => Math.Pow(target.values[i] - from.values[i], 2)));
                double seconds = mm / (Math.Max(1, feedrate) / 60);
                dda = Math.Max(1, (long)(seconds * 1e6 / most));
            }
            Action(Build(w => { w.Write((byte)139); foreach (var s in steps) w.Write(s); w.Write((uint)dda); }));
            target.values.CopyTo(position.values, 0);
        }

        /// <summary>Tells the printer its current position (command 140).</summary>
        internal void SetPosition(Point5d p)
        {
            Action(Build(w => { w.Write((byte)140); foreach (var s in Steps(p)) w.Write(s); }));
            p.values.CopyTo(position.values, 0);
            positionKnown = true;
        }

        internal int[] Steps(Point5d p) => Enumerable.Range(0, 5).Select(i => (int)Math.Round(p.values[i] * stepsPerMm[i])).ToArray();

        internal static byte Bits(IEnumerable<AxisId> axes) => (byte)axes.Aggregate(0, (bits, a) => bits | 1 << (int)a);

        internal static byte[] Build(Action<BinaryWriter> write)
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                write(writer);
                writer.Flush();
                return stream.ToArray();
            }
        }

        #endregion
    }
}
