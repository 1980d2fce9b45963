using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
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
        public void BuildRunsToTheEndThroughAPauseOnThePrinterAndStopCancelsIt()
        {
            using (var printer = new X3gStandIn(options: " --pause-at 5"))
            {
                var machine = printer.Connect();
                var states = new List<MachineState.State>();
                long sent = 0, total = 0;
                machine.MachineStateChanged += (s, e) => { lock (states) states.Add(e.getState().state); };
                machine.MachineProgressChanged += (s, e) => { sent = e.getLines(); total = e.getTotalLines(); };
                var source = new GCodeSource();
                source.SetList(new[] { "G28", "M140 S60", "M104 S200", "G92 E0" }
                    .Concat(Enumerable.Range(1, 30).Select(i => "G1 X" + i + " Y" + i % 7 + " E" + i * 0.1 + " F3000")).ToList());
                machine.getDriver().setBuildToFileVersion(4);
                machine.getDriver().setBuildingFileName("cube");

                machine.buildDirect(source);
                Assert.True(X3gStandIn.WaitFor(() => states.Contains(MachineState.State.Paused), 5000), "no pause");
                machine.getDriver().pause();
                Assert.True(X3gStandIn.WaitFor(() => states.Last() == MachineState.State.Connected, 8000), "build did not end");
                // The printer may finish the rest before the next look at its state shows it running again.
                Assert.Equal(new List<MachineState.State> { MachineState.State.PrintingFromGCode, MachineState.State.Paused }, states.Take(2));
                Assert.Equal(MachineState.State.Connected, states.Last());
                Assert.Equal(34, sent);
                Assert.Equal(34, total);
                Assert.Equal(30, machine.getDriver().getCurrentPosition(true).axis(AxisId.X_AXIS), 2);

                // The next build pauses at the same place; stop aborts it on the printer.
                states.Clear();
                machine.buildDirect(source);
                Assert.True(X3gStandIn.WaitFor(() => states.Contains(MachineState.State.Paused), 5000), "no pause");
                machine.stopAll();
                Assert.Equal(MachineState.State.Connected, states.Last());
                Assert.Equal(4, machine.getDriver().BuildState());
                machine.disconnect();
                Assert.Equal(MachineState.State.Disconnected, states.Last());
            }
        }

        [Fact]
        public void APortWhereNothingAnswersEndsInError()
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
        }
    }

    /// <summary>The X3G stand-in printer (stubs/X3gPrinter) on a pseudo-terminal made by socat.</summary>
    sealed class X3gStandIn : IDisposable
    {
        private readonly Process socat;
        private readonly List<Machine> machines = new List<Machine>();
        public readonly string Port = "/tmp/x3g-test-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public X3gStandIn(string device = null, string options = "")
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Belraren.slnx"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            var script = Path.Combine(dir, "stubs", "X3gPrinter", "x3g_printer.py");
            device = device ?? "EXEC:'python3 " + script + " --speed 200" + options + "'";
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
        }
    }
}
