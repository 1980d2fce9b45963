/*
 * Drives the program's WLAN window end to end through its Main form against python3 scripts on
 * loopback ports, then checks the layers beneath it directly: the ESP frame parser and status
 * dispatch, OctoPrint state mapping, request URLs and multipart bodies, and UDP discovery. xUnit
 * builds a new instance for each test and disposes it afterwards, so Dispose puts back the static
 * discovery and camera ports any test moved. StandIn starts a script and returns only once the
 * script has printed its loopback address. Wait polls a condition through TestSetup.WaitFor and
 * fails the test on timeout. Private controls are reached by reflection through Get, and every
 * press is PerformClick followed by Application.DoEvents, so the window's handlers run on the test
 * thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Belraren.Cloud;
using Belraren.connector;
using Belraren.model;
using Belraren.view;
using Xunit;

namespace Belraren.Tests
{
    /// <summary>
    /// The WLAN window as the program opens it (Windows menu), against the stand-ins of
    /// stubs/WifiPrinters on free loopback ports; then the rules the window rests on.
    /// </summary>
    public class WifiTests : IDisposable
    {
        // The tests move discovery and the camera to free ports; the other tests get the program's own back.
        readonly int udpPort = WUdpBroadcastServer.Port, cameraPort = WifiVideo.CameraPort;

        /// <summary>
        /// Runs after every test, so a test that set WUdpBroadcastServer.Port or
        /// WifiVideo.CameraPort to a free port leaves the next test the values read when this
        /// instance was built.
        /// </summary>
        public void Dispose()
        {
            WUdpBroadcastServer.Port = udpPort;
            WifiVideo.CameraPort = cameraPort;
        }

        /// <summary>A stand-in script run with python3; its stdout lines are kept.</summary>
        sealed class StandIn : IDisposable
        {
            /// <summary>
            /// Started in the constructor and ended in Dispose; each script stays alive for exactly
            /// one using block.
            /// </summary>
            readonly Process process;
            /// <summary>
            /// Filled on the process's output-reading thread and read on the test thread, so every
            /// access locks on the list itself.
            /// </summary>
            readonly List<string> lines = new List<string>();

            public StandIn(string script, string arguments)
            {
                // Walks up from the test binary's folder until a folder holding stubs/WifiPrinters
                // turns up, so the scripts are found wherever the build output sits.
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs", "WifiPrinters")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                }
                // Python's -u flag keeps stdout unbuffered, so each line reaches
                // OutputDataReceived as soon as the script prints it rather than when the script
                // exits.
                process = Process.Start(new ProcessStartInfo("python3", "-u " + Path.Combine(dir, "stubs", "WifiPrinters", script) + " " + arguments)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                });
                // e.Data is null on the event that marks the end of the stream; that event is
                // dropped so the list only ever holds real lines.
                process.OutputDataReceived += (s, e) => { lock (lines) { if (e.Data != null) lines.Add(e.Data); } };
                process.BeginOutputReadLine();
                Wait(() => Said("127.0.0.1"));
            }

            /// <summary>
            /// A substring match over every line seen so far, so Said("home") is true once any line
            /// contains "home", and earlier lines still count after later ones arrive.
            /// </summary>
            public bool Said(string text)
            {
                lock (lines)
                {
                    return lines.Any(l => l.Contains(text));
                }
            }

            public void Dispose()
            {
                // The OctoPrint test disposes its script early and the using block then disposes
                // it again; on that second call the process has already exited, so only
                // WaitForExit runs.
                if (!process.HasExited)
                {
                    process.Kill();
                }
                // Waits at most 2 s for the process to end before the test goes on.
                process.WaitForExit(2000);
            }
        }

        static int FreePort()
        {
            // Port 0 lets the OS pick an unused port; the listener is stopped at once so a script
            // or the program can bind the number. The same number is also used for UDP.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The default wait is 15 s; the lower-level tests pass 5 s.
        /// </summary>
        static void Wait(Func<bool> done, int ms = 15000) => Assert.True(TestSetup.WaitFor(done, ms), "timed out");

        static T Get<T>(object o, string name)
        {
            // Finds an instance field by name, public or not; a misspelt name makes GetField
            // return null and the GetValue call throw, and a field of another type fails the cast.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        static void Click(object form, string button)
        {
            // PerformClick raises the button's Click; DoEvents then lets the window handle the
            // messages that click queued before the test looks at it.
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Main with the given printer chosen and its WLAN window opened from the menu.</summary>
        static WifiForm Open(Main main, string printer)
        {
            // The printer is chosen before the menu item is clicked, and the tests then expect the
            // window to act for that model, e.g. the Duo reversing Y and the Cam reversing X when
            // jogging.
            main.Show();
            main.comboPrinter.SelectedItem = printer;
            main.toolWLan.PerformClick();
            Application.DoEvents();
            // Opening from the menu must leave Main's wifiForm visible; every test starts from
            // this window.
            Assert.True(main.wifiForm.Visible);
            return main.wifiForm;
        }

        static void Close(WifiForm wifi)
        {
            // Disconnects before hiding and disposing, so each test ends with its printer
            // connection closed even if the test body left it open.
            wifi.LanDisconnect();
            wifi.Hide();
            wifi.Dispose();
        }

        /// <summary>Keys typed at the end of the box, each as the keyboard hands it to the control.</summary>
        static void TypeAtTheEnd(TextBox box, string keys)
        {
            // The caret goes to the end so every character is appended after the existing text.
            box.SelectionStart = box.TextLength;
            // WndProc is protected on Control; calling it by reflection hands each WM_CHAR to the
            // box the way a key press arrives, so the box's limits on typed input apply, which
            // setting Text would bypass.
            var wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char key in keys)
            {
                // The typed Return arrives as '\r'; the upload is then expected to end in "\nM117
                // typed", so it reaches the file as a plain \n line break.
                wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x0102 /* WM_CHAR */, (IntPtr)key, IntPtr.Zero) });
            }
        }

        /// <summary>
        /// Reads the window's printer status label; the tests compare it with texts such as Idle,
        /// Printing, Print Cancel, Disconnected and Connection Error.
        /// </summary>
        static string Status(WifiForm wifi) => Get<Label>(wifi, "lPrinterStatus").Text;

        [Fact]
        public void Esp32PrinterIsFoundConnectedJoggedHomedAndPrintsTheEditorsGcode()
        {
            TestSetup.Init();
            // One free port for the printer's TCP connection, one for its UDP announcements;
            // discovery is pointed at the UDP one before Main creates the window.
            int tcp = FreePort(), udp = FreePort();
            WUdpBroadcastServer.Port = udp;
            // The script stores uploaded files in this folder, and the test reads the upload back
            // from it to compare contents.
            string files = Path.Combine(Path.GetTempPath(), "esp-files-" + tcp);
            using (var esp = new StandIn("esp32_printer.py", $"--port {tcp} --udp-port {udp} --announce-s 0.3 --line-ms 300 --files {files}"))
            using (var main = new Main())
            {
                WifiForm wifi = Open(main, "Belraren Duo");
                ListView list = Get<ListView>(wifi, "printerListView");
                // Waits until exactly one announced printer is listed; its columns are address
                // with port, model name and WTID.
                Wait(() => list.Items.Count == 1);
                Assert.Equal(new[] { "127.0.0.1:" + tcp, "Belraren Duo", "WT0001" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                // Selecting the row copies its address, port included, into the address box that
                // Connect uses.
                list.Items[0].Selected = true;
                Application.DoEvents();
                Assert.Equal("127.0.0.1:" + tcp, Get<TextBox>(wifi, "t_ip_address").Text);

                Click(wifi, "buttonConnect");
                // Idle shows only after the printer's first status has been read; the bed label
                // then reads 20.0.
                Wait(() => Status(wifi) == "Idle");
                Assert.Equal("20.0", Get<Label>(wifi, "bedT").Text);

                Click(wifi, "jogYPlus");   // the Duo flips y
                Click(wifi, "jogXPlus");
                Click(wifi, "homeAll");
                // Home comes last, so once it is logged the two jogs before it have been handled
                // too; the Y jog is logged as -1.00 because the Duo reverses Y.
                Wait(() => esp.Said("home"));
                Assert.True(esp.Said("jog Y -1.00") && esp.Said("jog X +1.00"));

                // The upload is named from this path: "/models/cube.stl" is expected to arrive as
                // cube.gcode.
                main.lastFileLoadedName = "/models/cube.stl";
                // As long as a sliced G-code: more than the 32767 characters a text box takes typing into by default.
                main.editor.SetText("M104 S200\nM140 S60\nG28\n" + string.Concat(Enumerable.Repeat("G1 X10 Y10 Z0.3\nG1 X20 Y10\nG1 X20 Y20\n", 1000)) + "M104 S0\nM140 S0");
                main.tabMain.SelectedTab = main.tabGCode;
                TypeAtTheEnd((TextBox)main.editor.Controls[0], "\rM117 typed");
                // Waits for the upload button to enable before pressing it, since the press does
                // nothing while it is disabled.
                Wait(() => Get<Button>(wifi, "buttonUpload").Enabled);
                Click(wifi, "buttonUpload");
                Wait(() => Status(wifi) == "Printing");
                // By the time the status reads Printing, the upload progress bar has reached 100.
                Assert.Equal(100, Get<ProgressBar>(wifi, "progressBar2").Value);
                Assert.True(esp.Said("file end cube.gcode"));
                // The stored file must end with the editor's last line and the typed line, so the
                // whole text was sent, including what was typed past the limit.
                Assert.EndsWith("M140 S0\nM117 typed", File.ReadAllText(Path.Combine(files, "cube.gcode")));
                // Upload stays disabled while the printer is printing.
                Assert.False(Get<Button>(wifi, "buttonUpload").Enabled);

                Click(wifi, "buttonCancel");
                // Cancel shows Print Cancel on the window and must reach the script as "cancel
                // print".
                Wait(() => Status(wifi) == "Print Cancel");
                Assert.True(esp.Said("cancel print"));
                Close(wifi);
            }
        }

        [Fact]
        public void OctoPrintMachineShowsTheJobAndTakesUploadJogHomeAndCancel()
        {
            TestSetup.Init();
            int port = FreePort();
            // The OctoPrint port and API key come from the program's registry key, so the script's
            // port and key are written there before Main opens the window.
            Custom.BaseKey.SetValue("OctoHTTPPort", port.ToString());
            Custom.BaseKey.SetValue("OctoXApiKey", "TEST-KEY");
            // The camera is moved to a free port as well, since this window also opens a camera
            // stream for the Cam.
            WifiVideo.CameraPort = FreePort();
            using (var octo = new StandIn("octoprint.py", $"--port {port} --key TEST-KEY --line-ms 1500 --job-ms 500"))
            using (var main = new Main())
            {
                WifiForm wifi = Open(main, "Belraren Cam");
                // The Cam is not found by discovery here; the address is typed without a port, and
                // the port is taken from OctoHTTPPort, as the URL test below shows.
                Get<TextBox>(wifi, "t_ip_address").Text = "127.0.0.1";
                Click(wifi, "buttonConnect");
                Wait(() => Status(wifi) == "Idle");
                Assert.Equal("20.0", Get<Label>(wifi, "tool0T").Text);

                main.lastFileLoadedName = "part.gcode";
                main.editor.SetText("M104 S210\nG28\nG1 X5 Y5\nG1 X9 Y5\nG1 X9 Y9\nG1 X5 Y9\nG1 X5 Y5\nM104 S0");
                Wait(() => Get<Button>(wifi, "buttonUpload").Enabled);
                Click(wifi, "buttonUpload");
                Wait(() => Status(wifi) == "Printing");
                // Waits for the job's file name and a progress above 0, which arrive only once the
                // script reports the job as running.
                Wait(() => Get<Label>(wifi, "lPrintingFileName").Text == "part.gcode" && Get<ProgressBar>(wifi, "printProgressBar").Value > 0);
                // The upload must carry both the select and print flags, so one request both
                // uploads and starts the job.
                Assert.True(octo.Said("upload part.gcode (") && octo.Said("select=True print=True"));
                Assert.True(Get<ProgressBar>(wifi, "printProgressBar").Visible);

                Click(wifi, "buttonCancel");
                // Unlike the ESP printer, cancelling here returns the status to Idle.
                Wait(() => Status(wifi) == "Idle");
                Assert.True(octo.Said("cancel part.gcode"));
                // Clicks a button and waits until the script logs the given line, so each jog or
                // home is confirmed before the next press.
                void Press(string button, string said)
                {
                    Click(wifi, button);
                    Wait(() => octo.Said(said));
                }
                Press("jogXPlus", "jog x-1.00 y+0.00 z+0.00");   // the Cam flips x
                Press("jogZPlus", "jog x+0.00 y+0.00 z+1.00");
                Press("homeAll", "home x,y,z");

                octo.Dispose(); // the printer goes away
                // The window must notice that the script has gone and show Disconnected without
                // any action from the test.
                Wait(() => Status(wifi) == "Disconnected");
                Close(wifi);
            }
        }

        [Fact]
        public void CameraPanelShowsTheCamerasFrames()
        {
            TestSetup.Init();
            // The camera script gets one free port and OctoHTTPPort another where nothing listens,
            // so only the camera answers.
            WifiVideo.CameraPort = FreePort();
            Custom.BaseKey.SetValue("OctoHTTPPort", FreePort().ToString());
            // The script sends 2 frames at 10 frames per second.
            using (new StandIn("mjpeg_camera.py", $"--port {WifiVideo.CameraPort} --fps 10 --frames 2"))
            using (var main = new Main())
            {
                WifiForm wifi = Open(main, "Belraren Cam");
                WifiVideo video = Get<WifiVideo>(wifi, "wifiVideo");
                // The camera panel is a child of the WLAN window itself.
                Assert.Contains(video, wifi.Controls.Cast<Control>());
                Get<TextBox>(wifi, "t_ip_address").Text = "127.0.0.1";
                Click(wifi, "buttonConnect");
                Wait(() => video.pictureBox.Image != null);
                // The first decoded frame is 320 pixels wide, the size the script sends.
                Assert.Equal(320, video.pictureBox.Image.Width);
                Click(wifi, "buttonConnect");   // Disconnect closes the camera too
                var last = video.pictureBox.Image;
                // 400 ms is four frame intervals at 10 fps; the picture is still the same Image
                // object afterwards, so no frame was drawn after the disconnect.
                Thread.Sleep(400);
                Application.DoEvents();
                Assert.Same(last, video.pictureBox.Image);
                Close(wifi);
            }
        }

        [Fact]
        public void WifiProfileHoldsWhatWasTyped()
        {
            TestSetup.Init();
            using (var main = new Main())
            {
                WifiForm wifi = Open(main, "Belraren Duo");
                // The profile button opens a second form, reached through wifiProfileForm.
                Click(wifi, "buttonWifiConfig");
                WifiProfileForm profile = wifi.wifiProfileForm;
                Assert.True(profile.Visible);
                profile.textSsid.Text = "Home 2.4G";
                profile.textPassword.Text = "pa ss=word";
                // A fresh GUID in the name keeps test runs from sharing a file.
                string file = Path.Combine(Path.GetTempPath(), "wifi-test-" + Guid.NewGuid() + ".cfg");
                profile.SaveProfile(file);
                // One key=value line per field, each ending in \n; the values are written exactly
                // as typed, spaces and '=' included, with no quoting.
                Assert.Equal("ssid=Home 2.4G\npassword=pa ss=word\n", File.ReadAllText(file));
                File.Delete(file);
                profile.Close();
                Close(wifi);
            }
        }

        [Fact]
        public void EmptyAddressDoesNothingAndAnAddressWhereNothingAnswersEndsInConnectionError()
        {
            TestSetup.Init();
            using (var main = new Main())
            {
                WifiForm wifi = Open(main, "Belraren Duo");
                TextBox address = Get<TextBox>(wifi, "t_ip_address");
                // An address of spaces only does not start a connection: the button keeps its
                // Connect text and the status keeps "-".
                address.Text = "  ";
                Click(wifi, "buttonConnect");
                Assert.Equal("Connect", Get<Button>(wifi, "buttonConnect").Text);
                Assert.Equal("-", Status(wifi).Trim());

                // A fresh free port has nothing listening, so the attempt must end in Connection
                // Error and the button must return to Connect.
                address.Text = "127.0.0.1:" + FreePort();
                Click(wifi, "buttonConnect");
                Wait(() => Status(wifi) == "Connection Error");
                Assert.Equal("Connect", Get<Button>(wifi, "buttonConnect").Text);
                // The typed address is saved to WLanIp even though the connection failed.
                Assert.Equal(address.Text, Custom.BaseKey.GetValue("WLanIp"));
                Close(wifi);
            }
        }

        [Fact]
        public void EspPrinterThatStopsAnsweringEndsInTimeout()
        {
            TestSetup.Init();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // AnswerTimeout is static, so it is cut to 1500 ms here and restored in finally for
            // the other tests.
            int timeout = EspClient.AnswerTimeout;
            EspClient.AnswerTimeout = 1500;
            try
            {
                var client = new EspClient();
                var seen = new List<WNetStatus>();
                // Events come on the client's own thread, so the list is locked both here and
                // where it is read.
                client.connectionEvents += (s, status) => { lock (seen) seen.Add(status); };
                client.Connect("127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
                // The accepted socket never sends anything: the client connects, then gives up
                // after AnswerTimeout, giving exactly Connecting, Connected, Timeout in that
                // order.
                using (listener.AcceptTcpClient())
                {
                    Wait(() => { lock (seen) return seen.Contains(WNetStatus.Timeout); }, 5000);
                }
                Assert.Equal("Connecting Connected Timeout", string.Join(" ", seen));
                Assert.Equal(WNetStatus.Timeout, client.GetConnectionStatus());
            }
            finally
            {
                EspClient.AnswerTimeout = timeout;
                listener.Stop();
            }
        }

        [Fact]
        public void EspFramesCarryACrcAndBrokenFramesGiveTheirError()
        {
            byte[] frame = EspParser.Pack(EspClient.CmdJog, new byte[] { 1, 2, 3 });
            // The asserted layout: 0xAA, length 4 (command byte plus three data bytes), 0, the
            // command, the data, a CRC over command and data, then 0x55.
            Assert.Equal(new byte[] { 0xAA, 4, 0, 0x03, 1, 2, 3, EspParser.Crc8(new byte[] { 0x03, 1, 2, 3 }, 0, 4), 0x55 }, frame);
            Assert.Equal(0xF4, EspParser.Crc8(Encoding.ASCII.GetBytes("123456789"), 0, 9));   // CRC-8 check value

            // Pushes bytes one at a time, keeps the first completed frame, and stops at the first
            // result other than OK.
            PERROR Feed(EspParser p, byte[] bytes, out byte[] got)
            {
                got = null;
                foreach (byte b in bytes)
                {
                    PERROR r = p.Push(b, out byte[] f);
                    got = got ?? f;
                    if (r != PERROR.OK) return r;
                }
                return PERROR.OK;
            }

            var parser = new EspParser();
            // The two bytes before 0xAA are skipped; the returned payload is the command byte
            // followed by the data.
            Assert.Equal(PERROR.OK, Feed(parser, new byte[] { 0x00, 0x13 }.Concat(frame).ToArray(), out byte[] payload));
            Assert.Equal(new byte[] { 0x03, 1, 2, 3 }, payload);

            byte[] badCrc = (byte[])frame.Clone();
            // Inverting the CRC byte gives CRCMismatch and hands back no frame.
            badCrc[7] ^= 0xFF;
            Assert.Equal(PERROR.CRCMismatch, Feed(parser, badCrc, out payload));
            Assert.Null(payload);
            byte[] noEnd = (byte[])frame.Clone();
            // Replacing the end byte with 0 gives PacketNoEnd.
            noEnd[8] = 0x00;
            Assert.Equal(PERROR.PacketNoEnd, Feed(parser, noEnd, out _));
            // With a length of 0 the parser fails on the third byte itself, before any body.
            Assert.Equal(PERROR.PacketError, Feed(parser, new byte[] { 0xAA, 0, 0 }, out _));
            // This header too is refused on its third byte, with BufferOverflow.
            Assert.Equal(PERROR.BufferOverflow, Feed(parser, new byte[] { 0xAA, 0x01, 0x10 }, out _));
            // after an error the parser takes the next good frame
            Assert.Equal(PERROR.OK, Feed(parser, frame, out payload));
            Assert.NotNull(payload);

            // An unknown command byte gives CmdUnspport.
            Assert.Equal(PERROR.CmdUnspport, new EspClient().Dispatch(new byte[] { 0x7F }));
            // A status reply holding only the work status, without temperatures, progress or name,
            // gives PacketError.
            Assert.Equal(PERROR.PacketError, new EspClient().Dispatch(new byte[] { EspClient.RepStatus, 2 }));
        }

        [Fact]
        public void MonitorInfoComesFromTheEspStatusFrameAndFromOctoPrintsState()
        {
            var esp = new EspClient();
            LanPrinterMonitorInfo info = null;
            esp.monitorEvents += (s, i) => info = i;
            // Status reply layout: work status, then three 16-bit temperatures in tenths of a
            // degree (2105 gives 210.5, -5 gives -0.5, 600 gives 60.0), a progress byte, and the
            // file name in UTF-8.
            var frame = new List<byte> { EspClient.RepStatus, (byte)LanPrinterStatus.Printing };
            frame.AddRange(BitConverter.GetBytes((short)2105));
            frame.AddRange(BitConverter.GetBytes((short)-5));
            frame.AddRange(BitConverter.GetBytes((short)600));
            frame.Add(42);
            frame.AddRange(Encoding.UTF8.GetBytes("würfel.gcode"));
            Assert.Equal(PERROR.OK, esp.Dispatch(frame.ToArray()));
            Assert.Equal((LanPrinterStatus.Printing, 210.5, -0.5, 60.0, 42, "würfel.gcode"),
                (info.WorkStatus, info.T0Temp, info.T1Temp, info.BedTemp, info.PrintProgress, info.PrintingFileName));
            Assert.True(info.IsPrinting());
            Assert.False(info.IsPaused());

            var state = Newtonsoft.Json.JsonConvert.DeserializeObject<PrinterState>(
                "{\"state\":{\"text\":\"Paused\"},\"temperature\":{\"tool0\":{\"actual\":199.9,\"target\":200},\"bed\":{\"actual\":55,\"target\":60}}}");
            state.jobState = Newtonsoft.Json.JsonConvert.DeserializeObject<JobState>(
                "{\"job\":{\"file\":{\"name\":\"a.gcode\"}},\"progress\":{\"completion\":66.7,\"printTime\":12,\"printTimeLeft\":null}}");
            // The job's progress is copied onto the printer state before mapping, since
            // ToMonitorInfo is given the state alone.
            state.progress = state.jobState.progress;
            // Paused maps to Pause; with no tool1 in the reply T1 reads 0.0; completion 66.7
            // becomes 66, cut down rather than rounded.
            info = LanHttpClient.ToMonitorInfo(state, PrinterConnectionState.Paused);
            Assert.Equal((LanPrinterStatus.Pause, 199.9, 0.0, 55.0, 66, "a.gcode"),
                (info.WorkStatus, info.T0Temp, info.T1Temp, info.BedTemp, info.PrintProgress, info.PrintingFileName));
            Assert.True(info.IsPaused());
            Assert.False(info.IsPrinting());
            // A FormatError state with an empty PrinterState gives Unkown.
            Assert.Equal(LanPrinterStatus.Unkown, LanHttpClient.ToMonitorInfo(new PrinterState(), PrinterConnectionState.FormatError).WorkStatus);
        }

        /// <summary>
        /// Starting and "Printing from SD" both count as Printing, Closed and "Detecting baudrate"
        /// both as SerialDiconnected, and an error object, non-JSON text or an empty body as
        /// FormatError.
        /// </summary>
        [Theory]
        [InlineData("{\"state\":{\"text\":\"Operational\"}}", PrinterConnectionState.Operational)]
        [InlineData("{\"state\":{\"text\":\"Starting\"}}", PrinterConnectionState.Printing)]
        [InlineData("{\"state\":{\"text\":\"Printing from SD\"}}", PrinterConnectionState.Printing)]
        [InlineData("{\"state\":{\"text\":\"Closed\"}}", PrinterConnectionState.SerialDiconnected)]
        [InlineData("{\"state\":{\"text\":\"Paused\"}}", PrinterConnectionState.Paused)]
        [InlineData("{\"state\":{\"text\":\"Error\"}}", PrinterConnectionState.PrinterError)]
        [InlineData("{\"state\":{\"text\":\"Cancelling\"}}", PrinterConnectionState.Cancelling)]
        [InlineData("{\"state\":{\"text\":\"Detecting baudrate\"}}", PrinterConnectionState.SerialDiconnected)]
        [InlineData("{\"error\":\"Invalid API key\"}", PrinterConnectionState.FormatError)]
        [InlineData("not json", PrinterConnectionState.FormatError)]
        [InlineData("", PrinterConnectionState.FormatError)]
        public void OctoPrintStateTextGivesTheConnectionState(string body, PrinterConnectionState expected)
        {
            TestSetup.Init();
            var http = new HttpConnection2();
            var states = new List<PrinterConnectionState>();
            http.PrinterConnectionChanged += (s, e) => states.Add(e.State);
            // Calls the private response handler directly with the raw body, so no network is
            // involved.
            typeof(HttpConnection2).GetMethod("ProcessGetStateResponse", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(http, new object[] { body });
            // Every body, good or bad, raises exactly one PrinterConnectionChanged.
            Assert.Equal(expected, Assert.Single(states));
            // Even a broken body leaves OctoConnection at Connected; only the printer state
            // reports the problem.
            Assert.Equal(OctoConnectionState.Connected, http.OctoConnection);
        }

        [Fact]
        public void EmptyIpGivesNoUrlsAndRaisesTheIpError()
        {
            TestSetup.Init();
            var http = new HttpConnection2();
            var errors = new List<string>();
            http.IPErrored += (s, e) => errors.Add(e);
            // Connecting, reading two URLs, cancelling and posting use the empty address five
            // times, and together they raise five errors, all with the same text.
            http.Connect("");
            Assert.Null(http.JobUrl);
            Assert.Null(http.FileLocalUrl);
            http.CancelPrinting();
            http.PostFile("G28", "a.gcode");
            Assert.Equal(5, errors.Count);
            Assert.All(errors, e => Assert.Equal("IP Error:IP Cann't be empty!", e));
            // A refused post never marks an upload as running.
            Assert.False(http.IsUploadingFile);
        }

        /// <summary>Answers every request with 204 and keeps (method, path, key, content type, body).</summary>
        static List<(string method, string path, string key, string type, string body)> Serve(HttpListener listener)
        {
            // Serves on a background thread until Stop makes GetContext throw, which the catch
            // turns into the thread's end.
            var seen = new List<(string, string, string, string, string)>();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var c = listener.GetContext();
                        // The whole body is read before the 204 is sent, so each recorded entry
                        // holds the complete request.
                        string body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
                        // Locked because the test reads the list on its own thread.
                        lock (seen) seen.Add((c.Request.HttpMethod, c.Request.Url.AbsolutePath, c.Request.Headers["X-Api-Key"], c.Request.ContentType, body));
                        c.Response.StatusCode = 204;
                        c.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return seen;
        }

        [Fact]
        public void UrlsKeyAndMultipartBodiesOfTheOctoPrintCalls()
        {
            TestSetup.Init();
            int port = FreePort();
            Custom.BaseKey.SetValue("OctoHTTPPort", port.ToString());
            Custom.BaseKey.SetValue("OctoXApiKey", "K1");
            var http = new HttpConnection2 { Ip = "127.0.0.1" };
            // An Ip without a port gets OctoHTTPPort appended; one with its own port, like ":8",
            // keeps it.
            Assert.Equal($"http://127.0.0.1:{port}/api/printer/printhead", http.PrintHeadUrl);
            Assert.Equal("http://127.0.0.1:8/api/version", new HttpConnection2 { Ip = "127.0.0.1:8" }.VersionUrl);
            Custom.BaseKey.SetValue("OctoHTTPPort", "");
            // With OctoHTTPPort empty, no port is added to the URL.
            Assert.Equal("http://127.0.0.1/api/job", new HttpConnection2 { Ip = "127.0.0.1" }.JobUrl);
            Custom.BaseKey.SetValue("OctoHTTPPort", port.ToString());

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            try
            {
                var seen = Serve(listener);
                var ends = new List<FileSendingState>();
                http.UploadProgressChanged += (s, e) => ends.Add(e.Item1);
                // The program starts the upload on its window's thread, so the client's events come in
                // order through the message loop; on a pool thread a late progress event could follow the end.
                var context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // Uploads text from memory; the file part and the select and print fields together
                // make the first request.
                http.PostFile("G28\nG1 X1", "a b.gcode");
                SynchronizationContext.SetSynchronizationContext(context);
                Wait(() => ends.Contains(FileSendingState.End));
                string path = Path.Combine(Path.GetTempPath(), "wifi-post2.gcode");
                File.WriteAllText(path, "M105");
                bool done = false;
                // A second upload, this time from a file on disk, to the same URL with the same
                // key.
                var request = new WebFileRequest { Url = http.FileLocalUrl, XApiKey = http.OctoApiKey, FilePath = path, FileName = "P.GCO",
                    OnProcessResponse = (s, e) => done = true };
                request.Request();
                Wait(() => done);
                File.Delete(path);

                lock (seen)
                {
                    Assert.Equal(("POST", "/api/files/local", "K1"), (seen[0].method, seen[0].path, seen[0].key));
                    // PostFile uses a fixed boundary, so the whole body can be compared exactly.
                    Assert.Equal("multipart/form-data; boundary=----WebKitFormBoundaryBHFJVxswwyoqKvCt", seen[0].type);
                    const string b = "------WebKitFormBoundaryBHFJVxswwyoqKvCt";
                    // The text is placed as given, its \n line breaks kept; this part header reads
                    // "Content-Type:" with no space, whereas the WebFileRequest body has one.
                    Assert.Equal(b + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"a b.gcode\"\r\nContent-Type:application/octet-stream\r\n\r\n"
                        + "G28\nG1 X1\r\n" + b + "\r\nContent-Disposition: form-data; name=\"select\"\r\n\r\ntrue\r\n"
                        + b + "\r\nContent-Disposition: form-data; name=\"print\"\r\n\r\ntrue\r\n" + b + "--", seen[0].body);
                    // WebFileRequest uses its own Boundary, and its body ends with the closing
                    // boundary followed by \r\n.
                    Assert.Equal("multipart/form-data; boundary=" + WebFileRequest.Boundary, seen[1].type);
                    Assert.Contains("filename=\"P.GCO\"\r\nContent-Type: application/octet-stream\r\n\r\nM105\r\n--", seen[1].body);
                    Assert.Contains("name=\"select\"\r\n\r\ntrue\r\n", seen[1].body);
                    Assert.EndsWith("name=\"print\"\r\n\r\ntrue\r\n--" + WebFileRequest.Boundary + "--\r\n", seen[1].body);
                }
                // The first progress event is Start, and the End waited for above comes after it.
                Assert.Equal(FileSendingState.Start, ends.First());
                Assert.False(http.IsUploadingFile);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void DiscoveryListsTheAnnouncedPrintersAndReportsASocketError()
        {
            int udp = FreePort();
            WUdpBroadcastServer.Port = udp;
            // ExclusiveAddressUse holds the UDP port, so the server's bind fails and its ErrorShow
            // is raised before Connect returns.
            using (var taken = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ExclusiveAddressUse = true })
            {
                taken.Bind(new IPEndPoint(IPAddress.Any, udp));
                var server = new WUdpBroadcastServer();
                string error = null;
                server.ErrorShow += (s, e) => error = e;
                server.Connect("0.0.0.0");
                Assert.NotNull(error);
            }

            var listening = new WUdpBroadcastServer();
            Dictionary<string, UdpBrocastMessage> printers = null;
            listening.ReceivePrintersChanged += (s, p) => printers = p;
            listening.Connect("0.0.0.0");
            try
            {
                using (var sender = new UdpClient())
                {
                    // An announcement is JSON with name, wtid and port; the "hello" that follows
                    // is not, and must add no entry.
                    byte[] hello = Encoding.UTF8.GetBytes("{\"name\":\"P1\",\"wtid\":\"W1\",\"port\":9100}");
                    sender.Send(hello, hello.Length, new IPEndPoint(IPAddress.Loopback, udp));
                    byte[] junk = Encoding.UTF8.GetBytes("hello");
                    sender.Send(junk, junk.Length, new IPEndPoint(IPAddress.Loopback, udp));
                }
                Wait(() => printers != null, 5000);
                Assert.Equal(("127.0.0.1:9100", "P1", "W1"), (printers.Values.Single().IP, printers.Values.Single().Name, printers.Values.Single().WTID));
                // A Connected change adds an entry under the given address with the given name,
                // readable right after the call.
                listening.OnUdpClientConnectionChanged("127.0.0.2", "LAN printer", WNetStatus.Connected);
                Assert.Equal("LAN printer", printers["127.0.0.2"].Name);
                // A Disconnected change for an unknown address adds nothing.
                listening.OnUdpClientConnectionChanged("127.0.0.3", "other", WNetStatus.Disconnected);
                Assert.False(printers.ContainsKey("127.0.0.3"));
            }
            finally
            {
                // Disconnects in finally so the discovery port is released even when an assertion
                // fails.
                listening.Disconnect();
            }
        }
    }
}
