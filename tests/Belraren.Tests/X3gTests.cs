using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Belraren.model;
using Belraren.view;
using Belraren.view.utils;
using S3GLib.Command;
using S3GLib.Drivers;
using S3GLib.Enum;
using S3GLib.GCode;
using S3GLib.Machine;
using Xunit;

namespace Belraren.Tests
{
    public class X3gTests
    {
        [Fact]
        public void SerialWindowDrivesTheMightyboardPrinterThroughS3GLib()
        {
            TestSetup.Init();
            using (var printer = new X3gStandIn(port: "/dev/ttyUSB8", options: " --pause-at 8", speed: 20))
            using (var main = new Main())
            {
                main.Show();
                main.comboPrinter.SelectedItem = "Belraren X3";
                main.toolUsbPrinter.PerformClick();
                Application.DoEvents();
                var form = main.serialForm;
                T Control<T>(string name) => (T)typeof(SerialForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
                string Status() => Control<Label>("labelStatusValue").Text;
                try
                {
                    Control<Button>("buttonRefreshPort").PerformClick();
                    Control<ComboBox>("comboBoxPort").SelectedItem = printer.Port;
                    Control<Button>("buttonConnect").PerformClick();
                    Assert.True(Pump(() => Status() == "Connected"), Status());
                    Assert.Contains("Connected, firmware 7.5", Control<LogBoxConnection>("logBox1").Controls.OfType<ListBox>().Single().Items.Cast<LogLine>().Select(l => l.text));

                    // Homing, then each jog (Z the other way round); the printer counts in X3's steps per mm.
                    Control<Button>("buttonHomeAll").PerformClick();
                    Control<Button>("buttonHomeZ").PerformClick();
                    Assert.True(Pump(() => printer.Log().Count(l => l.StartsWith("home Z min")) == 2));
                    Assert.Contains(printer.Log(), l => l.StartsWith("home XY max"));
                    var steps = new[] { 88.573186, 88.573186, 400 };
                    foreach (var (button, axis, sign) in new[] { ("arrowButtonXPlus", 0, 1), ("arrowButtonYPlus", 1, 1), ("arrowButtonZPlus", 2, -1), ("arrowButtonZMinus", 2, 0),
                        ("arrowButtonYMinus", 1, 0), ("arrowButtonXMinus", 0, 0) })
                    {
                        var arrow = Control<ArrowButton>(button);
                        arrow.PerformClick();
                        int expected = (int)Math.Round(sign * arrow.CurrentValueF * steps[axis]);
                        Assert.True(Pump(() => printer.Position()[axis] == expected), button + ": " + string.Join(",", printer.Position()));
                    }
                    Control<TextBox>("textBoxGcode").Text = "G1 X10 Y10 F1000";
                    Control<Button>("buttonSend").PerformClick();
                    Assert.True(Pump(() => printer.Position().Take(3).SequenceEqual(new[] { 886, 886, 0 })));

                    // A loaded file prints; the printer pauses it after 8 commands, Resume goes on to 100 %
                    // (all sent while the printer still works off its buffer).
                    var file = Path.Combine(Path.GetTempPath(), "x3g-part.gcode");
                    File.WriteAllLines(file, new[] { "G28", "M104 S210", "M109 S210", "G92 E0" }.Concat(Enumerable.Range(1, 80).Select(i => $"G1 X{i % 2 * 5} Y{i % 5} E{i} F600")));
                    main.LoadGCode(file, false, true);
                    Application.DoEvents();
                    Control<Button>("buttonPrint").PerformClick();
                    Assert.True(Pump(() => Status() == "Paused" && Control<Button>("buttonResume").Visible), Status());
                    Assert.Contains(printer.Log(), l => l == "build start 'x3g-part'");
                    int most = 0;
                    Control<Button>("buttonResume").PerformClick();
                    Assert.True(Pump(() => (most = Math.Max(most, Control<ProgressBar>("progressBar2").Value)) >= 0 && Status() == "Connected"), Status());
                    Assert.Equal(100, most);
                    Assert.Contains(printer.Log(), l => l.StartsWith("build end"));

                    // Stop while the next print is paused: the printer aborts it.
                    Control<Button>("buttonPrint").PerformClick();
                    Assert.True(Pump(() => Status() == "Paused"), Status());
                    Control<Button>("buttonStop").PerformClick();
                    Assert.True(Pump(() => Status() == "Connected" && printer.Log().Last() == "abort"), Status());

                    Control<Button>("buttonDisconnect").PerformClick();
                    Assert.True(Pump(() => Status() == "Disconnected"), Status());
                }
                finally
                {
                    form.buttonDisconnect_Click(null, null);
                }
            }
        }

        private static bool Pump(Func<bool> condition) => X3gStandIn.WaitFor(() => { Application.DoEvents(); return condition(); }, 10000);

        [Fact]
        public void PacketsCarryLengthPayloadAndMaximCrc()
        {
            Assert.Equal(0xA1, Packet.Crc(Encoding.ASCII.GetBytes("123456789"), 0, 9));
            var packet = Packet.Encode(new byte[] { 0, 100, 0 });
            Assert.Equal(new byte[] { 0xD5, 3, 0, 100, 0, Packet.Crc(new byte[] { 0, 100, 0 }, 0, 3) }, packet);

            // Noise before the start byte is skipped; a damaged byte fails the CRC.
            var noisy = new Queue<byte>(new byte[] { 0x00, 0x42 }.Concat(packet));
            Assert.Equal(new byte[] { 0, 100, 0 }, Packet.Read(() => noisy.Dequeue()));
            packet[3] ^= 1;
            var damaged = new Queue<byte>(packet);
            Assert.Throws<InvalidDataException>(() => Packet.Read(() => damaged.Dequeue()));
        }

        [Fact]
        public void GCodeLinesBecomeDriverCommands()
        {
            var driver = new Machine(new MJSerialObj()).getDriver();
            driver.positionKnown = true;
            var parser = new GCodeParser();
            parser.init(driver);
            List<DriverCommand> Parse(string line, bool known = true)
            {
                var queue = new Queue<DriverCommand>();
                Assert.Equal(known, parser.parse(line, queue));
                return queue.ToList();
            }

            var move = Parse("G1 X10 Y10 F1000 ; travel");
            Assert.Equal(1000, Assert.IsType<SetFeedrate>(move[0]).feedrate);
            var point = Assert.IsType<QueuePoint>(move[1]);
            Assert.Equal(new double[] { 10, 10, 0, 0, 0 }, point.destination.values);

            var home = Parse("G28").Cast<HomeAxes>().ToList();
            Assert.Equal(new List<AxisId> { AxisId.X_AXIS, AxisId.Y_AXIS }, home[0].axes);
            Assert.Equal(DriverCommand.LinearDirection.LINEAR_POSITIVE, home[0].direction);
            Assert.Equal(new List<AxisId> { AxisId.Z_AXIS }, home[1].axes);
            Assert.Equal(DriverCommand.LinearDirection.LINEAR_NEGATIVE, home[1].direction);
            Assert.Single(Parse("G28 Z"));

            // Temperatures are tool actions (136); M109 / M190 add the wait for heat (135 / 141).
            Assert.Equal(new byte[] { 136, 1, 3, 2, 210, 0 }, ((RawAction)Parse("M104 S210 T1").Single()).payload);
            Assert.Equal(new byte[] { 135, 0 }, ((RawAction)Parse("M109 S200")[1]).payload.Take(2));
            Assert.Equal(new byte[] { 136, 0, 31, 2, 60, 0 }, ((RawAction)Parse("M140 S60").Single()).payload);
            Assert.Equal(141, ((RawAction)Parse("M190 S60")[1]).payload[0]);

            // G92 keeps the axes it does not name; G91 makes moves relative to the host's position.
            new double[] { 5, 6, 7, 8, 0 }.CopyTo(driver.position.values, 0);
            Assert.Equal(new double[] { 5, 6, 7, 0, 0 }, ((SetPosition)Parse("G92 E0").Single()).position.values);
            Parse("G91");
            Assert.Equal(new double[] { 5, 6, 5, 8, 0 }, ((QueuePoint)Parse("G1 Z-2").Single()).destination.values);

            Assert.Empty(Parse("; a comment only"));
            Assert.Empty(Parse("M999", false));
        }

        [Fact]
        public void PositionIsKeptOnTheHostAndReadBackAfterHoming()
        {
            using (var printer = new X3gStandIn())
            {
                var machine = printer.Connect();
                Assert.Equal(new Version(7, 5), machine.getDriverQueryInterface().getVersion());
                machine.LoadMachineModel(TestSetup.Machine("<geometry><axis id='x' length='225' stepspermm='88.573186' />" +
                    "<axis id='z' length='150' stepspermm='400' /></geometry>"));
                var driver = machine.getDriver();
                var target = driver.getCurrentPosition(false);
                target.setAxis(AxisId.X_AXIS, 10);
                target.setAxis(AxisId.Z_AXIS, 2.5);
                machine.runCommand(new SetFeedrate(6000));
                machine.runCommand(new QueuePoint(target, 0));
                Assert.Equal(10, driver.getCurrentPosition(false).axis(AxisId.X_AXIS));

                // The printer holds whole steps: 886 of 88.573186 per mm, 1000 of 400 per mm.
                Thread.Sleep(300);
                var read = driver.getCurrentPosition(true);
                Assert.Equal(886 / 88.573186, read.axis(AxisId.X_AXIS), 6);
                Assert.Equal(2.5, read.axis(AxisId.Z_AXIS), 6);

                machine.runCommand(new HomeAxes(new List<AxisId> { AxisId.X_AXIS }, DriverCommand.LinearDirection.LINEAR_POSITIVE, 2000));
                var homed = driver.getCurrentPosition(false);
                Assert.Equal(0, homed.axis(AxisId.X_AXIS));
                Assert.Equal(2.5, homed.axis(AxisId.Z_AXIS), 6);
                machine.disconnect();
            }
        }

        [Fact]
        public void APortWhereNothingAnswersOrThePrinterGoesAwayEndsInError()
        {
            using (var silent = new X3gStandIn("SYSTEM:'cat >/dev/null'"))
            {
                var machine = new Machine(new MJSerialObj());
                var states = new List<MachineState.State>();
                machine.MachineStateChanged += (s, e) => { lock (states) states.Add(e.getState().state); };
                machine.connect(silent.Port, 115200);
                Assert.True(X3gStandIn.WaitFor(() => machine.getDriver() != null && states.Contains(MachineState.State.Error), 8000));
                Assert.Equal(new List<MachineState.State> { MachineState.State.Connecting, MachineState.State.Error }, states);
                Assert.False(machine.isConnected());
            }

            // A printer that goes away while connected ends in Error too.
            var gone = new X3gStandIn();
            var connected = new Machine(new MJSerialObj());
            connected.connect(gone.Port, 115200);
            Assert.True(X3gStandIn.WaitFor(connected.isConnected, 5000));
            var last = MachineState.State.Connected;
            connected.MachineStateChanged += (s, e) => last = e.getState().state;
            gone.Dispose();
            Assert.True(X3gStandIn.WaitFor(() => last == MachineState.State.Error, 8000));
            connected.disconnect();
        }
    }

    /// <summary>The X3G stand-in printer (stubs/X3gPrinter) on a pseudo-terminal made by socat.</summary>
    sealed class X3gStandIn : IDisposable
    {
        private readonly Process socat;
        private readonly List<Machine> machines = new List<Machine>();
        private readonly string log = Path.Combine(Path.GetTempPath(), "x3g-" + Guid.NewGuid().ToString("N") + ".log");
        public readonly string Port;

        public X3gStandIn(string device = null, string options = "", string port = null, int speed = 200)
        {
            Port = port ?? "/tmp/x3g-test-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            File.Delete(Port);
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Belraren.slnx"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            var script = Path.Combine(dir, "stubs", "X3gPrinter", "x3g_printer.py");
            device = device ?? "EXEC:'python3 " + script + " --speed " + speed + " --log " + log + options + "'";
            socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + Port + ",raw,echo=0 " + device)
            { UseShellExecute = false, RedirectStandardError = true });
            socat.ErrorDataReceived += (s, e) => { };
            socat.BeginErrorReadLine();
            Assert.True(WaitFor(() => File.Exists(Port), 5000), "socat made no pty");
        }

        public Machine Connect()
        {
            var machine = new Machine(new MJSerialObj());
            machine.connect(Port, 115200);
            machines.Add(machine);
            Assert.True(WaitFor(machine.isConnected, 5000), "no connection");
            return machine;
        }

        /// <summary>What the printer did, a line each.</summary>
        public List<string> Log() => File.Exists(log) ? File.ReadAllLines(log).ToList() : new List<string>();

        /// <summary>The printer's position in steps, from the last line that tells it.</summary>
        public int[] Position()
        {
            var last = Log().LastOrDefault(l => l.Contains("position") || l.StartsWith("move to"));
            return last == null ? new int[5] : last.Substring(last.IndexOf('[')).Trim('[', ']').Split(',').Select(int.Parse).ToArray();
        }

        public static bool WaitFor(Func<bool> condition, int ms)
        {
            var end = DateTime.UtcNow.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.UtcNow > end) return false;
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            machines.ForEach(m => m.disconnect());
            try { socat.Kill(); } catch (InvalidOperationException) { }
            socat.WaitForExit(2000);
            File.Delete(log);
            File.Delete(Port);
        }
    }
}
