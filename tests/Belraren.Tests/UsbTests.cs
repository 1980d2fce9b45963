/*
 * Runs the USB printer window (SerialForm) against a Python printer script that socat attaches to
 * a pseudo-terminal linked at a free /dev/ttyUSB name. Each test starts the script with
 * StartPrinter, opens the window through Main and connects with Connect. It then checks what the
 * script logged to received.log, what the window's labels and log box show, or what its connection
 * object counts. Controls are reached by field name through reflection, and Pump keeps Windows
 * Forms events running while a test waits. Dispose disconnects the window before it stops every
 * socat process and disposes Main.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Belraren.connector;
using Belraren.model;
using Belraren.view;
using MatterHackers.MatterControl.PrinterCommunication;
using Xunit;

namespace Belraren.Tests
{
    /// <summary>
    /// The USB printer window (SerialForm) against the stand-in printer (stubs/SerialPrinter/printer.py)
    /// joined by socat to a pseudo-terminal linked at a free /dev/ttyUSB name, which Mono lists among the serial ports.
    /// </summary>
    public class UsbTests : IDisposable
    {
        /// <summary>
        /// One free port name is chosen when the class is first used and shared by all its tests;
        /// each StandIn links its pseudo-terminal there and deletes the link on Dispose, so the
        /// tests take turns with it.
        /// </summary>
        private static readonly string Port = TestSetup.FreeUsbPort();
        private readonly List<StandIn> standIns = new List<StandIn>();
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder. The script
        /// keeps its card files and received.log there, and the bootloader its flash image.
        /// </summary>
        private readonly string sd = Path.Combine(Path.GetTempPath(), "belraren-usb-" + Guid.NewGuid().ToString("N"));
        private Main main;

        public UsbTests()
        {
            TestSetup.Init();
            Directory.CreateDirectory(sd);
        }

        public void Dispose()
        {
            // The disconnect comes first and gets 300 ms of event processing, so the port is
            // closed before socat and its pseudo-terminal go away. main is null when a test failed
            // before the window was opened.
            main?.serialForm?.buttonDisconnect_Click(null, null);
            Pump(300);
            foreach (var s in standIns)
            {
                s.Dispose();
            }
            main?.Dispose();
        }

        private static string Root
        {
            get
            {
                // Walks up from the test output folder to the folder that holds Belraren.slnx,
                // below which the stubs folder is found. TrimEnd drops the trailing slash, because
                // GetDirectoryName of a path ending in / returns that same folder.
                var dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "Belraren.slnx")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                }
                return dir;
            }
        }

        /// <summary>A program on a pseudo-terminal through socat, stopped with the test.</summary>
        private class StandIn : IDisposable
        {
            private readonly Process socat;
            private readonly string link;

            public StandIn(string link, string command)
            {
                this.link = link;
                // socat creates a raw pseudo-terminal with echo off, links it at link, and runs
                // command with its input and output on that terminal, so bytes pass unchanged
                // between the window's serial port and the program.
                socat = Process.Start(new ProcessStartInfo("socat", $"pty,link={link},raw,echo=0 EXEC:\"{command}\"") { UseShellExecute = false });
                var watch = Stopwatch.StartNew();
                // Waits up to 5 s for the link to appear, then sleeps a further 200 ms before
                // returning.
                while (!File.Exists(link) && watch.ElapsedMilliseconds < 5000)
                {
                    Thread.Sleep(20);
                }
                Thread.Sleep(200);
            }

            public void Dispose()
            {
                // Kills socat only if it is still running, waits up to 3 s for it to end, then
                // deletes the link.
                if (!socat.HasExited)
                {
                    socat.Kill();
                }
                socat.WaitForExit(3000);
                File.Delete(link);
            }
        }

        private StandIn StartPrinter(string options = "")
        {
            var log = Path.Combine(sd, "received.log");
            // The old log is deleted first so that the wait below sees the file written by the new
            // script. Options are appended to the command, and Trim removes the trailing space
            // when there are none.
            File.Delete(log);
            var s = new StandIn(Port, ($"python3 {Root}/stubs/SerialPrinter/printer.py --sd {sd} --log {log} " + options).Trim());
            standIns.Add(s);
            Assert.True(TestSetup.WaitFor(() => File.Exists(log))); // the stand-in has started
            return s;
        }

        /// <summary>What the stand-in received, without line numbers and checksums.</summary>
        private List<string> Received()
        {
            var file = Path.Combine(sd, "received.log");
            // Removes the line number and checksum around each sent line, so a line such as N12
            // G28 followed by * and digits becomes G28. It also drops M105 temperature polls, so
            // the order of the other commands can be compared.
            return File.Exists(file)
                ? File.ReadAllLines(file).Select(l => System.Text.RegularExpressions.Regex.Replace(l, @"^N\d+ (.*)\*\d+$", "$1")).Where(l => l != "M105").ToList()
                : new List<string>();
        }

        /// <summary>
        /// Sleeps in 10 ms steps while calling Application.DoEvents, so handlers queued on the UI
        /// thread keep running during the wait.
        /// </summary>
        private static void Pump(int ms)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        private T Control<T>(string name) => Get<T>(main.serialForm, name);

        private string Status => Control<Label>("labelStatusValue").Text;

        /// <summary>
        /// The log box holds a ListBox whose items are LogLine objects; their text is what the
        /// window shows.
        /// </summary>
        private List<string> LogShown() => Control<LogBoxConnection>("logBox1").Controls.OfType<ListBox>().Single().Items.Cast<LogLine>().Select(l => l.text).ToList();

        /// <summary>Starts the program, picks the printer and opens the USB window from the Windows menu.</summary>
        private SerialForm OpenSerialWindow(string printer) => TestSetup.OpenSerialWindow(main = new Main(), printer);

        private void Connect()
        {
            // Refresh comes first so the newly linked port appears in the list; then that port and
            // 115200 baud are chosen. The assert message reports the status reached if the wait
            // times out.
            Control<Button>("buttonRefreshPort").PerformClick();
            Control<ComboBox>("comboBoxPort").SelectedItem = Port;
            Control<ComboBox>("comboBoxBaud").SelectedItem = "115200";
            Control<Button>("buttonConnect").PerformClick();
            Assert.True(TestSetup.WaitFor(() => Status == "Connected"), "status: " + Status);
        }

        /// <summary>Clicks a button of the next message box (Mono shows it as a form of its own) and keeps its text.</summary>
        private List<string> AnswerMessageBoxes(string button)
        {
            var texts = new List<string>();
            // The timer runs on the UI thread and keeps ticking inside a message box's modal loop.
            // It must therefore be started before the click that opens the box, because that click
            // does not return until the box closes.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    // Mono's message box draws its text itself and keeps it in a field.
                    texts.Add(string.Join("|", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                    // The wanted button is matched after removing & accelerator marks; if none
                    // matches, the first button is clicked. The timer stops after the first tick
                    // that finds a box.
                    var answer = TestSetup.AllControls(box).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button)
                        ?? TestSetup.AllControls(box).OfType<Button>().First();
                    answer.PerformClick();
                    timer.Stop();
                }
            };
            timer.Start();
            // The list is returned empty and filled later by the timer, so callers wait on its
            // Count.
            return texts;
        }

        [Fact]
        public void ConnectShowsTemperaturesSendsGcodeJogsAndHomes()
        {
            StartPrinter();
            var form = OpenSerialWindow("Belraren Duo");
            Connect();
            // Both the T0 and bed labels must show the script's idle 20℃ once temperature reports
            // arrive.
            Assert.True(TestSetup.WaitFor(() => Control<Label>("labelTempT0Value").Text == "20℃" && Control<Label>("labelTempBedValue").Text == "20℃"));

            Control<TextBox>("textBoxGcode").Text = "M104 S200";
            Control<Button>("buttonSend").PerformClick();
            // M104 S200 heats T0 only: its reading passes 100 while T1 stays at 20.
            Assert.True(TestSetup.WaitFor(() => double.Parse(Control<Label>("labelTempT0Value").Text.TrimEnd('℃')) > 100));
            Assert.Equal("20℃", Control<Label>("labelTempT1Value").Text);

            foreach (var name in new[] { "arrowButtonXPlus", "arrowButtonXMinus", "arrowButtonYPlus", "arrowButtonYMinus", "arrowButtonZPlus", "arrowButtonZMinus" })
            {
                Control<Belraren.view.utils.ArrowButton>(name).PerformClick();
            }
            Control<Button>("buttonHomeXY").PerformClick();
            Control<Button>("buttonHomeZ").PerformClick();
            Control<Button>("buttonHomeAll").PerformClick();
            // Each jog zeroes the axis with G92, so G1 X0.1 becomes a 0.1 mm step from wherever
            // the axis stood, at F2000 for X and Y and F800 for Z. The three home buttons send G28
            // X0 Y0, G28 Z0 and G28.
            var expected = new[] { "M104 S200", "G92 X0", "G1 X0.1 F2000", "G92 X0", "G1 X-0.1 F2000", "G92 Y0", "G1 Y0.1 F2000", "G92 Y0", "G1 Y-0.1 F2000",
                "G92 Z0", "G1 Z0.1 F800", "G92 Z0", "G1 Z-0.1 F800", "G28 X0 Y0", "G28 Z0", "G28" };
            Assert.True(TestSetup.WaitFor(() => Received().LastOrDefault() == "G28"), string.Join(",", Received()));
            // M110 N0, which resets the line numbers on connecting, is skipped; after it the
            // commands must arrive exactly in click order.
            Assert.Equal(expected, Received().SkipWhile(l => l == "M110 N0"));
            // The log shows sent lines with their checksum, hence the *, and shows the printer's
            // answers prefixed with R:.
            Assert.True(TestSetup.WaitFor(() => LogShown().Any(l => l.Contains(" G28*"))));
            Assert.Contains(LogShown(), l => l.Contains(" M104 S200*"));
            Assert.Contains("R: ok", LogShown());

            Control<Button>("buttonDisconnect").PerformClick();
            Assert.True(TestSetup.WaitFor(() => Status == "Disconnected"));
            Assert.True(Control<Button>("buttonConnect").Enabled);
        }

        [Fact]
        public void PrintStreamsTheEditorLineByLineAndStopEndsIt()
        {
            // The script is started with --move-ms 20, and the bar is sampled on every poll of the
            // wait, so a value strictly between 0 and 100 can be caught.
            StartPrinter("--move-ms 20");
            var form = OpenSerialWindow("Belraren One");
            var lines = Enumerable.Range(1, 60).Select(i => "G1 X" + i + " Y" + i + " F3000").ToList();
            main.editor.SetText(string.Join("\n", lines));
            Assert.False(Control<Button>("buttonPrint").Enabled); // not connected
            Connect();
            Assert.True(Control<Button>("buttonPrint").Enabled);

            var progress = new List<int>();
            Control<Button>("buttonPrint").PerformClick();
            Assert.True(TestSetup.WaitFor(() =>
            {
                progress.Add(Control<ProgressBar>("progressBar2").Value);
                return Status == "Print finished";
            }));
            Assert.Contains(progress, p => p > 0 && p < 100);
            // All 60 moves reach the printer in order, with none lost or repeated.
            Assert.Equal(lines, Received().Where(l => l.StartsWith("G1")));
            Assert.True(Control<Button>("buttonPrint").Enabled);

            // A slow print, stopped half way: the rest is not sent, heaters and motors go off.
            main.editor.SetText(string.Join("\n", lines.Select(l => l.Replace("F3000", "F3001")).Concat(new[] { "G4 P1" }).Concat(Enumerable.Range(1, 400).Select(i => "G1 Z" + i))));
            Control<Button>("buttonPrint").PerformClick();
            Assert.True(TestSetup.WaitFor(() => Status == "Printing"));
            Assert.False(Control<Button>("buttonPrint").Enabled);
            Assert.True(TestSetup.WaitFor(() => Received().Contains("G4 P1")));
            Control<Button>("buttonStop").PerformClick();
            // After Stop, M84 is the last line the printer receives, and G1 Z400 must never have
            // been sent.
            Assert.True(TestSetup.WaitFor(() => Received().LastOrDefault() == "M84"));
            Pump(300); // the answer to the line in flight when Stop came ends no print
            Assert.Equal("Connected", Status);
            Assert.DoesNotContain("G1 Z400", Received());
            Assert.Equal(new[] { "M104 S0", "M140 S0", "M84" }, Received().Skip(Received().Count - 3));

            // The printer pauses the print (M601 answers "//action:pause"); Resume goes on to the end.
            main.editor.SetText(string.Join("\n", lines.Take(5).Concat(new[] { "M601" }).Concat(lines.Skip(5))));
            Control<Button>("buttonPrint").PerformClick();
            Assert.True(TestSetup.WaitFor(() => Status == "Paused"));
            Assert.True(Control<Button>("buttonResume").Visible);
            Pump(200);
            Assert.Equal("M601", Received().Last(l => l != "M105"));
            Control<Button>("buttonResume").PerformClick();
            Assert.True(TestSetup.WaitFor(() => Status == "Print finished"));
            Assert.Equal(lines.Last(), Received().Last());
        }

        [Fact]
        public void UploadAndPrintWritesTheFileToTheCardAndStartsItAndStopEndsAnUpload()
        {
            StartPrinter("--write-ms 40");
            var form = OpenSerialWindow("Belraren SD");
            Assert.Equal("Upload And Print", Control<Button>("buttonPrint").Text);
            Connect();
            var lines = Enumerable.Range(1, 200).Select(i => "G1 X" + (i % 100) + " Y" + (i % 50) + " E" + i).ToList();
            main.editor.SetText(string.Join("\n", lines));
            // The card's 8.3 name is built from this path: the folder and spaces are dropped and
            // the name is upper-cased, giving MYPARTV2.GCO.
            main.lastFileLoadedName = "/home/me/My part v2.gcode";

            var progress = new List<int>();
            // What Upload And Print does once its warning is answered with OK.
            form.UploadFileToSdCard(main.editor.lines, main.lastFileLoadedName);
            Assert.False(Control<Button>("buttonPrint").Enabled);
            Assert.True(TestSetup.WaitFor(() =>
            {
                progress.Add(Control<ProgressBar>("progressBar2").Value);
                return Status == "Printing from Sd";
            }));
            Assert.Contains(progress, p => p > 0 && p < 100);
            // The file in the script's card folder must hold exactly the 200 lines, in order.
            Assert.Equal(lines, File.ReadAllLines(Path.Combine(sd, "MYPARTV2.GCO")));
            Assert.True(TestSetup.WaitFor(() => Status == "Print finished"));
            // After the upload the window selects the card file with M23 and starts it with M24.
            Assert.Equal(new[] { "M23 MYPARTV2.GCO", "M24" }, Received().Where(l => l.StartsWith("M23") || l == "M24"));

            // Stop during the next upload ends the card's file before heaters and motors go off.
            form.UploadFileToSdCard(lines.Concat(lines).Concat(lines).Select(l => new GCodeShort(l)).ToList(), "stopped.gcode");
            Assert.True(TestSetup.WaitFor(() => Control<ProgressBar>("progressBar2").Value > 0));
            Control<Button>("buttonStop").PerformClick();
            Assert.True(TestSetup.WaitFor(() => Received().LastOrDefault() == "M84"));
            // Skips to the M28 that opens STOPPED.GCO and then to M29. No other line may come
            // between M29 and the three shut-off commands.
            Assert.Equal(new[] { "M29", "M104 S0", "M140 S0", "M84" }, Received().SkipWhile(l => l != "M28 STOPPED.GCO").SkipWhile(l => l != "M29"));
            Assert.True(TestSetup.WaitFor(() => Control<Button>("buttonPrint").Enabled));
        }

        [Fact]
        public void UploadToAPrinterWithoutACardSaysSoAndAllowsPrintingAgain()
        {
            StartPrinter("--no-card");
            var form = OpenSerialWindow("Belraren SD");
            Connect();
            main.editor.SetText("G28\nG1 X10\nG1 X20");
            // With --no-card only M28 PART.GCO is sent. The window reports the upload error, stays
            // Connected, and enables Print again.
            form.UploadFileToSdCard(main.editor.lines, "part.gcode");
            Assert.True(TestSetup.WaitFor(() => Control<Label>("labelFileSendState").Text == "File upload error!"));
            Assert.True(Control<Button>("buttonPrint").Enabled);
            Assert.Equal("Connected", Status);
            Assert.Equal(new[] { "M28 PART.GCO" }, Received().SkipWhile(l => l == "M110 N0"));
        }

        [Fact]
        public void FirmwareCheckSaysNoUpdateForACurrentVersionAndFlashesANewerOne()
        {
            // --port 0 lets the service take any free port. Its first stdout line contains that
            // port after a colon, which the regex reads.
            var service = Process.Start(new ProcessStartInfo("python3", $"{Root}/stubs/FirmwareService/firmware_service.py --port 0 --latest 2.1.0")
            { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                var port = System.Text.RegularExpressions.Regex.Match(service.StandardOutput.ReadLine(), @":(\d+)").Groups[1].Value;
                // These registry values point the firmware check at this service and give avrdude
                // its programmer, part and baud rate.
                Custom.BaseKey.SetValue("FirmwareServer", "http://127.0.0.1:" + port);
                Custom.BaseKey.SetValue("AvrdudeProgrammer", "arduino");
                Custom.BaseKey.SetValue("AvrdudePart", "m1280");
                Custom.BaseKey.SetValue("AvrdudeBaud", "57600");

                // A printer at 2.1.0 matches the service's latest version, so the check shows a
                // single box saying there is no update.
                var printer = StartPrinter("--version 2.1.0");
                OpenSerialWindow("Belraren One");
                Connect();
                var boxes = AnswerMessageBoxes("OK");
                Control<Button>("buttonFirmwareCheck").PerformClick();
                Assert.True(TestSetup.WaitFor(() => boxes.Count == 1));
                Assert.Contains("No firmware update!", boxes[0]);
                main.serialForm.buttonDisconnect_Click(null, null);
                Assert.True(TestSetup.WaitFor(() => Status == "Disconnected"));
                // This printer is stopped and taken out of standIns, so Dispose does not stop it
                // again; the next StartPrinter reuses the same port link.
                printer.Dispose();
                standIns.Remove(printer);

                // At 2.0.9 the check finds 2.1.0 newer. Answering Yes disconnects the window and
                // opens WFirmware, which shows the path of Belraren_One_2.1.0.hex under the work
                // folder.
                StartPrinter("--version 2.0.9");
                Connect();
                boxes = AnswerMessageBoxes("Yes");
                Control<Button>("buttonFirmwareCheck").PerformClick();
                Assert.True(TestSetup.WaitFor(() => boxes.Count == 1));
                Assert.Contains("Find new firmware version", boxes[0]);
                Assert.True(TestSetup.WaitFor(() => Status == "Disconnected"));
                var window = Get<Belraren.machine.WFirmware>(main.serialForm, "wFirmware");
                Assert.True(TestSetup.WaitFor(() => window.Visible));
                var file = Path.Combine(Main.globalSettings.Workdir, "firmware", "Belraren_One_2.1.0.hex");
                Assert.Contains(window.Controls.OfType<Label>(), l => l.Text.EndsWith(file));

                // The board restarts into its bootloader on the same port; avrdude writes the file.
                standIns.Last().Dispose();
                var flash = Path.Combine(sd, "flash.bin");
                // The bootloader script takes the printer's place on the same link and writes what
                // it receives to flash.bin. The window's only button starts the flash, up to 30 s
                // is allowed, and the window's text box output is shown if the wait fails.
                standIns.Add(new StandIn(Port, $"python3 {Root}/stubs/SerialPrinter/bootloader.py --flash {flash}"));
                window.Controls.OfType<Button>().Single().PerformClick();
                Assert.True(TestSetup.WaitFor(() => window.Controls.OfType<Label>().Any(l => l.Text == "Firmware updated"), 30000),
                    window.Controls.OfType<TextBox>().Single().Text);
                Assert.True(File.Exists(flash));
                window.Hide();
            }
            finally
            {
                // The service is killed and the FirmwareServer value removed even when an assert
                // fails.
                service.Kill();
                service.WaitForExit();
                Custom.BaseKey.DeleteValue("FirmwareServer", false);
            }
        }

        [Fact]
        public void APortWhereNothingAnswersFailsToConnect()
        {
            // A program that never writes back holds the port, so the window gives up with Failed
            // to connect and logs a line naming the port.
            standIns.Add(new StandIn(Port, "sleep 30"));
            OpenSerialWindow("Belraren One");
            Control<Button>("buttonRefreshPort").PerformClick();
            Control<ComboBox>("comboBoxPort").SelectedItem = Port;
            Control<Button>("buttonConnect").PerformClick();
            Assert.True(TestSetup.WaitFor(() => Status == "Failed to connect"));
            Assert.True(TestSetup.WaitFor(() => LogShown().Contains("R: No answer from the printer on " + Port)));
            Assert.True(Control<Button>("buttonConnect").Enabled);
            Assert.False(Control<Button>("buttonSend").Enabled);
        }

        [Fact]
        public void SerialWindowFollowsThePrinterChoiceAndTheExtruderTrains()
        {
            var form = OpenSerialWindow("Belraren SD");
            Assert.Equal("Upload And Print", Control<Button>("buttonPrint").Text);
            // The SD machine offers only 115200 baud, and its Print button reads Upload And Print;
            // switching to Belraren One in the main window updates both at once.
            Assert.Equal(new[] { "115200" }, Control<ComboBox>("comboBoxBaud").Items.Cast<string>());
            main.comboPrinter.SelectedItem = "Belraren One";
            Assert.Equal("Print", Control<Button>("buttonPrint").Text);
            Assert.Equal(new[] { "115200", "250000" }, Control<ComboBox>("comboBoxBaud").Items.Cast<string>());
            // OnExtruderTrainsChanged with 1 relabels the two hotend temperatures as Left and
            // Right.
            form.OnExtruderTrainsChanged(this, 1);
            Assert.Equal("Left:", Control<Label>("labelTempT0").Text);
            Assert.Equal("Right:", Control<Label>("labelTempT1").Text);
        }

        [Fact]
        public void UploadPacksLinesIntoBlocksAndNamesTheFile83()
        {
            var form = OpenSerialWindow("Belraren SD");
            // The upload is checked through the connection's FileTotal and LastSendFileName,
            // without any port being opened.
            var connection = main.threeDControl.meshViewHelper.Printer.Connection;
            // 30-character lines are 32 with CRLF: a block is sent at 224 characters (7 lines), the rest at the end.
            var lines = Enumerable.Range(0, 20).Select(i => new GCodeShort("G1 X" + i.ToString("000") + " Y100.000 Z0.300 E1.000")).ToList();
            Assert.All(lines, l => Assert.Equal(30, l.text.Length));
            // The folder is dropped from /tmp/part.gcode, giving PART.GCO.
            form.UploadFileToSdCard(lines, "/tmp/part.gcode");
            Assert.Equal(5, connection.FileTotal); // M28, 7 + 7 + 6 lines, M29
            Assert.Equal("PART.GCO", connection.LastSendFileName);
            form.UploadFileToSdCard(lines.Take(1).ToList(), "one.gcode");
            Assert.Equal(5, connection.FileTotal); // one line sends nothing
            // An empty name falls back to SERIAL.GCO.
            form.UploadFileToSdCard(lines, "");
            Assert.Equal("SERIAL.GCO", connection.LastSendFileName);

            // With spaces removed, a name longer than eight characters keeps its first six plus
            // ~1. A name with nothing usable left becomes SERIAL.GCO.
            Assert.Equal("MYLONG~1.GCO", FileNameHelper.Get83GcodeName("My long part.gcode"));
            Assert.Equal("CUBE.GCO", FileNameHelper.Get83GcodeName("cube.gcode"));
            Assert.Equal("SERIAL.GCO", FileNameHelper.Get83GcodeName("???.gcode"));
        }

        [Fact]
        public void PrintIsEnabledOnlyWhenConnectedWithGcodeAndNoUpload()
        {
            var form = OpenSerialWindow("Belraren One");
            var connection = main.threeDControl.meshViewHelper.Printer.Connection;
            var print = Control<Button>("buttonPrint");
            main.editor.SetText("G28\nG1 X10");
            Assert.False(print.Enabled);
            // The state is set by hand with no port behind it; Pump lets pending UI events run
            // before Enabled is read.
            connection.CommunicationState = CommunicationStates.Connected;
            Pump(50);
            Assert.True(print.Enabled);
            main.editor.SetText("G28");
            Assert.False(print.Enabled); // one line only
            main.editor.SetText("G28\nG1 X10");
            Assert.True(print.Enabled);
            // While printing from G-code or from the card, or while paused, Print stays disabled;
            // PrintFinished enables it again.
            foreach (var state in new[] { CommunicationStates.PrintingFromGCode, CommunicationStates.Paused, CommunicationStates.PrintingFromSd })
            {
                connection.CommunicationState = state;
                Pump(50);
                Assert.False(print.Enabled);
            }
            connection.CommunicationState = CommunicationStates.PrintFinished;
            Pump(50);
            Assert.True(print.Enabled);
            Assert.False(Control<Button>("buttonResume").Visible);
            form.UploadFileToSdCard(main.editor.lines, "x.gcode"); // an upload is under way
            Assert.False(print.Enabled);
            // The state that was set by hand goes back to Disconnected before teardown disconnects
            // the window.
            connection.CommunicationState = CommunicationStates.Disconnected;
        }
    }
}
