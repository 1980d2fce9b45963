// Stand-in for S3GLib.GCode: GCodeParser turns a G-code line into driver commands, GCodeSource
// holds the lines of a build.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using S3GLib.Command;
using S3GLib.Drivers;
using S3GLib.Enum;
using S3GLib.Point;

namespace S3GLib.GCode
{
    public class GCodeSource
    {
        internal List<string> lines = new List<string>();

        public void SetList(List<string> lines) { this.lines = lines.ToList(); }
    }

    public class GCodeParser
    {
        // Homing speeds (mm/min) for G28: the ones the printer window homes with.
        private const double HomeSpeedXY = 2000, HomeSpeedZ = 800;
        private static readonly Regex Word = new Regex(@"([A-Za-z])\s*([-+]?(?:\d+\.?\d*|\.\d+))");
        private Driver driver;

        public void init(Driver driver) { this.driver = driver; }

        /// <summary>Adds the commands of one line to the queue. Comments and blank lines give none;
        /// false for a code the driver does not know.</summary>
        public bool parse(string cmd, Queue<DriverCommand> commandQueue)
        {
            string line = Regex.Replace(cmd ?? "", @"\(.*?\)|;.*$", "").Trim();
            if (line.Length == 0) return true;
            var words = new Dictionary<char, double>();
            foreach (Match m in Word.Matches(line))
            {
                char letter = char.ToUpperInvariant(m.Groups[1].Value[0]);
                if (!words.ContainsKey(letter))
                    words[letter] = double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
            }
            char kind = char.ToUpperInvariant(line[0]);
            if (!words.TryGetValue(kind, out double number) || number != Math.Floor(number))
                return Unsupported(line);
            int code = (int)number;

            switch (kind == 'T' ? "T" : kind + code.ToString(CultureInfo.InvariantCulture))
            {
                case "G0":
                case "G1":
                    Move(words, commandQueue);
                    return true;
                case "G4":
                    double ms = words.TryGetValue('P', out double p) ? p : words.TryGetValue('S', out double s) ? s * 1000 : 0;
                    commandQueue.Enqueue(new RawAction(Driver.Build(w => { w.Write((byte)133); w.Write((uint)ms); })));
                    return true;
                case "G21":
                    return true;
                case "G28":
                    Home(line.Substring(1).ToUpperInvariant(), commandQueue);
                    return true;
                case "G90":
                    driver.relative = false;
                    return true;
                case "G91":
                    driver.relative = true;
                    return true;
                case "G92":
                    var here = driver.getCurrentPosition(false);
                    bool any = "XYZE".Any(words.ContainsKey);
                    foreach (var (letter, axis) in Axes())
                        if (!any || words.ContainsKey(letter)) here.setAxis(axis, any ? words[letter] : 0);
                    commandQueue.Enqueue(new SetPosition(here));
                    return true;
                case "M82":
                    driver.extruderRelative = false;
                    return true;
                case "M83":
                    driver.extruderRelative = true;
                    return true;
                case "M17":
                case "M18":
                case "M84":
                    commandQueue.Enqueue(new RawAction(137, (byte)(code == 17 ? 0x9F : 0x1F)));
                    return true;
                case "M104":
                case "M109":
                    byte tool = (byte)(words.TryGetValue('T', out double t) ? t : driver.tool);
                    commandQueue.Enqueue(ToolAction(tool, 3, (short)(words.TryGetValue('S', out double ts) ? ts : 0)));
                    if (code == 109) commandQueue.Enqueue(Wait(135, tool));
                    return true;
                case "M140":
                case "M190":
                    commandQueue.Enqueue(ToolAction(0, 31, (short)(words.TryGetValue('S', out double bs) ? bs : 0)));
                    if (code == 190) commandQueue.Enqueue(Wait(141, 0));
                    return true;
                case "M106":
                case "M107":
                    commandQueue.Enqueue(new RawAction(136, (byte)driver.tool, 12, 1, (byte)(code == 106 ? 1 : 0)));
                    return true;
                case "T":
                    driver.tool = code;
                    commandQueue.Enqueue(new RawAction(134, (byte)code));
                    return true;
                default:
                    return Unsupported(line);
            }
        }

        private void Move(Dictionary<char, double> words, Queue<DriverCommand> queue)
        {
            if (words.TryGetValue('F', out double f)) queue.Enqueue(new SetFeedrate(f));
            var from = driver.getCurrentPosition(false);
            var target = driver.getCurrentPosition(false);
            bool moves = false;
            foreach (var (letter, axis) in Axes())
            {
                if (!words.TryGetValue(letter, out double v)) continue;
                bool relative = driver.relative || (letter == 'E' && driver.extruderRelative);
                target.setAxis(axis, relative ? from.axis(axis) + v : v);
                moves = true;
            }
            if (moves) queue.Enqueue(new QueuePoint(target, 0));
        }

        /// <summary>G28 names its axes without numbers ("G28 Z"); none named homes them all.</summary>
        private static void Home(string axes, Queue<DriverCommand> queue)
        {
            bool all = !"XYZ".Any(axes.Contains);
            var xy = new List<AxisId>();
            if (all || axes.Contains('X')) xy.Add(AxisId.X_AXIS);
            if (all || axes.Contains('Y')) xy.Add(AxisId.Y_AXIS);
            if (xy.Count > 0) queue.Enqueue(new HomeAxes(xy, DriverCommand.LinearDirection.LINEAR_POSITIVE, HomeSpeedXY));
            if (all || axes.Contains('Z'))
                queue.Enqueue(new HomeAxes(new List<AxisId> { AxisId.Z_AXIS }, DriverCommand.LinearDirection.LINEAR_NEGATIVE, HomeSpeedZ));
        }

        /// <summary>The G-code letters and their axes; E is the extruder of the current tool.</summary>
        private IEnumerable<(char, AxisId)> Axes()
        {
            yield return ('X', AxisId.X_AXIS);
            yield return ('Y', AxisId.Y_AXIS);
            yield return ('Z', AxisId.Z_AXIS);
            yield return ('E', driver.tool == 1 ? AxisId.B_AXIS : AxisId.A_AXIS);
        }

        private static RawAction ToolAction(byte tool, byte command, short value) =>
            new RawAction(136, tool, command, 2, (byte)value, (byte)(value >> 8));

        /// <summary>Wait for a tool (135) or the platform (141) to be hot: 100 ms between checks, 10 min at most.</summary>
        private static RawAction Wait(byte command, byte tool) =>
            new RawAction(command, tool, 100, 0, 600 & 0xFF, 600 >> 8);

        private static bool Unsupported(string line)
        {
            Base.logger.Log("Not an X3G command, skipped: " + line);
            return false;
        }
    }
}
