using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Belraren.model;
using Belraren.view;
using Belraren.view.utils;
using Xunit;

namespace Belraren.Tests
{
    public class X3gTests
    {
        /// <summary>
        /// Each test sets this before calling Control, because Control reads its fields from this
        /// instance.
        /// </summary>
        private SerialForm form;

        /// <summary>
        /// Looks up the field by name, private fields included; a name that matches no field makes
        /// GetField return null, so GetValue throws NullReferenceException.
        /// </summary>
        private T Control<T>(string name) => (T)typeof(SerialForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        private string Status() => Control<Label>("labelStatusValue").Text;

        private void Connect(string port)
        {
            // Refresh comes first so that the combo box lists the pty that was just created before
            // it is selected.
            Control<Button>("buttonRefreshPort").PerformClick();
            Control<ComboBox>("comboBoxPort").SelectedItem = port;
            Control<Button>("buttonConnect").PerformClick();
        }

        [Fact]
        public void SerialWindowDrivesTheMightyboardPrinterThroughS3GLib()
        {
            TestSetup.Init();
            using (var printer = new X3gStandIn(TestSetup.FreeUsbPort(), options: " --pause-at 8", speed: 20))
            using (var main = new Main())
            {
                form = TestSetup.OpenSerialWindow(main, "Belraren X3");
                try
                {
                    Connect(printer.Port);
                    Assert.True(TestSetup.WaitFor(() => Status() == "Connected"), Status());
                    // The connection log box holds one ListBox of LogLine items, and the exact
                    // firmware line must be among their texts.
                    Assert.Contains("Connected, firmware 7.5", Control<LogBoxConnection>("logBox1").Controls.OfType<ListBox>().Single().Items.Cast<LogLine>().Select(l => l.text));

                    // Homing, then each jog (Z the other way round); the printer counts in X3's steps per mm.
                    Control<Button>("buttonHomeAll").PerformClick();
                    Control<Button>("buttonHomeZ").PerformClick();
                    Assert.True(TestSetup.WaitFor(() => printer.Log().Count(l => l.StartsWith("home Z min")) == 2));
                    Assert.Contains(printer.Log(), l => l.StartsWith("home XY max"));
                    // Steps per mm, indexed by axis: X, Y, Z.
                    var steps = new[] { 88.573186, 88.573186, 400 };
                    foreach (var (button, axis, sign) in new[] { ("arrowButtonXPlus", 0, 1), ("arrowButtonYPlus", 1, 1), ("arrowButtonZPlus", 2, -1), ("arrowButtonZMinus", 2, 0),
                        ("arrowButtonYMinus", 1, 0), ("arrowButtonXMinus", 0, 0) })
                    {
                        var arrow = Control<ArrowButton>(button);
                        arrow.PerformClick();
                        // A sign of 0 on the minus buttons expects 0, so each minus press must
                        // undo the matching plus press; with a 1 mm value, X plus expects
                        // round(88.573186) = 89 and Z plus expects -400.
                        int expected = (int)Math.Round(sign * arrow.CurrentValueF * steps[axis]);
                        Assert.True(TestSetup.WaitFor(() => printer.Position()[axis] == expected), button + ": " + string.Join(",", printer.Position()));
                    }
                    Control<TextBox>("textBoxGcode").Text = "G1 X10 Y10 F1000";
                    Control<Button>("buttonSend").PerformClick();
                    // 10 mm × 88.573186 = 885.73, which rounds to 886; Z stays at 0. Take(3) skips
                    // any further values Position returns.
                    Assert.True(TestSetup.WaitFor(() => printer.Position().Take(3).SequenceEqual(new[] { 886, 886, 0 })));

                    // A loaded file prints; the printer pauses it after 8 commands, Resume goes on to 100 %
                    // (all sent while the printer still works off its buffer).
                    var file = Path.Combine(Path.GetTempPath(), "x3g-part.gcode");
                    // Four setup lines and then 80 moves: X alternates between 0 and 5, Y cycles
                    // through 0 to 4, and E climbs from 1 to 80; the --pause-at 8 option makes the
                    // printer pause part of the way through.
                    File.WriteAllLines(file, new[] { "G28", "M104 S210", "M109 S210", "G92 E0" }.Concat(Enumerable.Range(1, 80).Select(i => $"G1 X{i % 2 * 5} Y{i % 5} E{i} F600")));
                    main.LoadGCode(file, false, true);
                    Application.DoEvents();
                    Control<Button>("buttonPrint").PerformClick();
                    Assert.True(TestSetup.WaitFor(() => Status() == "Paused" && Control<Button>("buttonResume").Visible), Status());
                    // The build name must be the file name without its extension.
                    Assert.Contains(printer.Log(), l => l == "build start 'x3g-part'");
                    int most = 0;
                    Control<Button>("buttonResume").PerformClick();
                    // Every poll keeps the highest progress value seen. The >= 0 test is always
                    // true, so only the Connected status ends the wait, and the peak value is what
                    // gets checked afterwards.
                    Assert.True(TestSetup.WaitFor(() => (most = Math.Max(most, Control<ProgressBar>("progressBar2").Value)) >= 0 && Status() == "Connected"), Status());
                    Assert.Equal(100, most);
                    Assert.Contains(printer.Log(), l => l.StartsWith("build end"));

                    // Stop while the next print is paused: the printer aborts it.
                    Control<Button>("buttonPrint").PerformClick();
                    Assert.True(TestSetup.WaitFor(() => Status() == "Paused"), Status());
                    Control<Button>("buttonStop").PerformClick();
                    // Abort must be the printer's most recent log line, not merely a line that was
                    // logged earlier.
                    Assert.True(TestSetup.WaitFor(() => Status() == "Connected" && printer.Log().Last() == "abort"), Status());

                    Control<Button>("buttonDisconnect").PerformClick();
                    Assert.True(TestSetup.WaitFor(() => Status() == "Disconnected"), Status());
                }
                finally
                {
                    // Calls the handler directly rather than clicking the button, so cleanup runs
                    // whatever state the test reached.
                    form.buttonDisconnect_Click(null, null);
                }
            }
        }

        [Fact]
        public void APortWhereNothingAnswersOrThePrinterGoesAwayEndsInError()
        {
            TestSetup.Init();
            var port = TestSetup.FreeUsbPort();
            using (var main = new Main())
            {
                form = TestSetup.OpenSerialWindow(main, "Belraren X3");
                try
                {
                    // Replaces the printer with a socat address that swallows all input, so
                    // nothing ever answers; the connection must end in Error with Connect enabled
                    // again and Send disabled.
                    using (new X3gStandIn(port, "SYSTEM:'cat >/dev/null'"))
                    {
                        Connect(port);
                        Assert.True(TestSetup.WaitFor(() => Status() == "Error"), Status());
                        Assert.True(Control<Button>("buttonConnect").Enabled);
                        Assert.False(Control<Button>("buttonSend").Enabled);
                    }

                    // A printer that goes away while connected ends in Error too.
                    var gone = new X3gStandIn(port);
                    Connect(port);
                    Assert.True(TestSetup.WaitFor(() => Status() == "Connected"), Status());
                    // Kills socat and deletes the pty link while the window is still connected.
                    gone.Dispose();
                    Assert.True(TestSetup.WaitFor(() => Status() == "Error"), Status());
                }
                finally
                {
                    form.buttonDisconnect_Click(null, null);
                }
            }
        }
    }

    /// <summary>The X3G stand-in printer (stubs/X3gPrinter) on a pseudo-terminal made by socat and linked at port.</summary>
    sealed class X3gStandIn : IDisposable
    {
        private readonly Process socat;
        private readonly string log = Path.Combine(Path.GetTempPath(), "x3g-" + Guid.NewGuid().ToString("N") + ".log");
        public readonly string Port;

        /// <summary>
        /// A null device selects the Python script; options are appended to its command line as
        /// they are, so they need a leading space.
        /// </summary>
        public X3gStandIn(string port, string device = null, string options = "", int speed = 200)
        {
            Port = port;
            // The script path is relative to the folder holding Belraren.slnx, found by walking
            // upward from the test binaries.
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Belraren.slnx"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            var script = Path.Combine(dir, "stubs", "X3gPrinter", "x3g_printer.py");
            device = device ?? "EXEC:'python3 " + script + " --speed " + speed + " --log " + log + options + "'";
            // raw,echo=0 passes bytes through unchanged and echoes nothing back to the window.
            socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + Port + ",raw,echo=0 " + device)
            { UseShellExecute = false, RedirectStandardError = true });
            // Stderr is read asynchronously and thrown away, so socat never stalls on a full pipe.
            socat.ErrorDataReceived += (s, e) => { };
            socat.BeginErrorReadLine();
            // Waits up to 5000 for socat to create the link, then fails the test.
            Assert.True(TestSetup.WaitFor(() => File.Exists(Port), 5000), "socat made no pty");
        }

        /// <summary>What the printer did, a line each.</summary>
        public List<string> Log() => File.Exists(log) ? File.ReadAllLines(log).ToList() : new List<string>();

        /// <summary>The printer's position in steps, from the last line that tells it.</summary>
        public int[] Position()
        {
            var last = Log().LastOrDefault(l => l.Contains("position") || l.StartsWith("move to"));
            // Parses the text from the first '[' on, so "move to [886,886,0,0,0]" gives those five
            // integers; with no matching line, all positions read as zero.
            return last == null ? new int[5] : last.Substring(last.IndexOf('[')).Trim('[', ']').Split(',').Select(int.Parse).ToArray();
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException once the process has already exited; that case
            // is ignored.
            try { socat.Kill(); } catch (InvalidOperationException) { }
            socat.WaitForExit(2000);
            // File.Delete does not throw for a missing file, so a log that was never written is
            // fine.
            File.Delete(log);
            File.Delete(Port);
        }
    }
}
