// Stand-in for MatterHackers.MatterControl.PrinterCommunication.PrinterConnection (outside library, not
// served by any registry), written from the program's callers: a line-based G-code link to a RepRap /
// Marlin printer over a serial port. Lines go one at a time, the next after the printer's "ok"; with
// the printer setting send_with_checksum = 1 each line carries a line number and checksum
// ("N12 G1 X5*93") and "Resend: 12" sends it again. Temperatures are polled with M105, the firmware
// version is read from M115, a file is printed line by line, and M28 … M29 writes a file to the SD card.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using MatterHackers.MatterControl.SlicerConfiguration;

namespace MatterHackers.MatterControl.PrinterCommunication
{
    public partial class PrinterConnection
    {
        /// <summary>One queued piece: a command, or file data (a line, or a block of lines for the SD card).</summary>
        private class Item
        {
            public string Text;
            public bool IsFileData;
            public bool Quiet; // a poll the program makes by itself: kept out of the log
            public int OksLeft;
        }

        private static readonly Regex TempRegex = new Regex(@"(?<![A-Za-z])(T\d?|B):\s*(-?\d+(?:\.\d+)?)");
        private static readonly Regex FirmwareRegex = new Regex(@"FIRMWARE_NAME:\S*\s*v?(\d+(?:\.\d+)+)");
        private static readonly Regex SdProgressRegex = new Regex(@"SD printing byte (\d+)/(\d+)");

        private readonly Func<PrinterSettings> settings;
        private readonly object sync = new object();
        private readonly LinkedList<Item> commands = new LinkedList<Item>();
        private readonly Queue<Item> fileData = new Queue<Item>();
        private readonly Queue<string> resendLines = new Queue<string>();
        private readonly Dictionary<int, string> sentLines = new Dictionary<int, string>();
        private SerialPort port;
        private Stream stream;
        private Item inFlight;
        private bool ready;
        private int lineNumber;
        private bool writingToSd;
        private bool sendingFileData;
        private volatile bool connecting;
        private Timer pollTimer;
        private CommunicationStates communicationState = CommunicationStates.Disconnected;
        private CommunicationStates stateBeforePause;

        /// <summary>How long Connect waits for each answer to its hello before trying again (three tries).</summary>
        private const int ConnectTimeoutMs = 2000;

        public PrinterConnection(Func<PrinterSettings> settings)
        {
            this.settings = settings;
        }

        public event EventHandler<string> LineSent;
        public event EventHandler<string> LineReceived;
        public event EventHandler HotendTemperatureRead;
        public event EventHandler BedTemperatureRead;
        public event EventHandler CommunicationStateChanged;
        public event EventHandler<(string state, double percentage)> FileDataSendChanged;
        public event EventHandler<double> PrintProgressChanged;
        public event EventHandler FirmwareVersionRead;

        public string DriverType => settings()?.GetValue(SettingsKey.driver_type) ?? "";

        private bool SendWithChecksum => settings()?.GetValue(SettingsKey.send_with_checksum) == "1";

        public CommunicationStates CommunicationState
        {
            get { return communicationState; }
            set
            {
                if (communicationState != value)
                {
                    communicationState = value;
                    CommunicationStateChanged?.Invoke(this, EventArgs.Empty);
                    if (value == CommunicationStates.PrintingFromGCode || value == CommunicationStates.PrintingFromSd)
                    {
                        TrySendNext();
                    }
                }
            }
        }

        public bool IsConnected
        {
            get
            {
                switch (CommunicationState)
                {
                    case CommunicationStates.Connected:
                    case CommunicationStates.PreparingToPrint:
                    case CommunicationStates.PrintingFromGCode:
                    case CommunicationStates.PrintingFromSd:
                    case CommunicationStates.Paused:
                    case CommunicationStates.PrintFinished:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public bool PrinterIsPrinting => CommunicationState == CommunicationStates.PrintingFromGCode
            || CommunicationState == CommunicationStates.PrintingFromSd
            || CommunicationState == CommunicationStates.Paused;

        public string FirmwareVersion { get; private set; }

        /// <summary>The open port (a SerialPort, or the device stream where the port has no modem lines); null when closed.</summary>
        public object serialPort => (object)port ?? stream;

        /// <summary>How many queued file-data items make up the file being sent (progress = done / total).</summary>
        public int FileTotal { get; set; }

        /// <summary>True lets the queued file data go to the printer.</summary>
        public bool sendingFile
        {
            get { return sendingFileData; }
            set
            {
                sendingFileData = value;
                TrySendNext();
            }
        }

        /// <summary>The 8.3 name the current upload writes on the SD card; printed once it is written.</summary>
        public string LastSendFileName { get; set; }

        public WMarlinSendFileStream WMarlinSendFileStream { get; } = new WMarlinSendFileStream();

        /// <summary>
        /// Opens the port at the baud rate (resetWithDtr: pulse DTR, which reboots most boards), then
        /// greets the printer with M110 until it answers "ok": Connected, or FailedToConnect when it
        /// stays silent.
        /// </summary>
        public void Connect(string portName, int baudRate, bool flag, bool resetWithDtr)
        {
            CommunicationState = CommunicationStates.AttemptingToConnect;
            connecting = true;
            Task.Run(() =>
            {
                try
                {
                    Open(portName, baudRate, resetWithDtr);
                }
                catch (Exception e)
                {
                    LineReceived?.Invoke(this, "Can't open " + portName + ": " + e.Message);
                    connecting = false;
                    Close();
                    CommunicationState = CommunicationStates.FailedToConnect;
                    return;
                }
                var reader = new Thread(ReadLoop) { IsBackground = true, Name = "printer reader" };
                reader.Start(stream);
                for (int tries = 0; tries < 3; tries++)
                {
                    lock (sync)
                    {
                        if (!connecting)
                        {
                            return; // the printer answered
                        }
                        commands.Clear();
                        fileData.Clear();
                        resendLines.Clear();
                        sentLines.Clear();
                        lineNumber = 0;
                        inFlight = null;
                        ready = true;
                        commands.AddFirst(new Item { Text = "M110 N0" });
                    }
                    TrySendNext();
                    for (int waited = 0; waited < ConnectTimeoutMs && connecting; waited += 50)
                    {
                        Thread.Sleep(50);
                    }
                }
                lock (sync)
                {
                    if (!connecting)
                    {
                        return;
                    }
                    connecting = false;
                }
                LineReceived?.Invoke(this, "No answer from the printer on " + portName);
                Close();
                CommunicationState = CommunicationStates.FailedToConnect;
            });
        }

        private void Open(string portName, int baudRate, bool resetWithDtr)
        {
            port = new SerialPort(portName, baudRate) { NewLine = "\n", Encoding = Encoding.ASCII };
            try
            {
                port.Open();
                stream = port.BaseStream;
            }
            catch (IOException) when (File.Exists(portName))
            {
                // Mono sets DTR while it opens a port; a pseudo-terminal has no modem lines and refuses
                // that. Such a port is a plain character device: the same bytes go through a file stream.
                port = null;
                stream = new FileStream(portName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                return;
            }
            if (resetWithDtr)
            {
                port.DtrEnable = true;
                Thread.Sleep(100);
                port.DtrEnable = false;
                Thread.Sleep(1500); // the board restarts
            }
        }

        private void Close()
        {
            pollTimer?.Dispose();
            pollTimer = null;
            var oldPort = port;
            var oldStream = stream;
            port = null;
            stream = null;
            try
            {
                if (oldPort != null)
                {
                    oldPort.Close();
                }
                else
                {
                    oldStream?.Dispose();
                }
            }
            catch (IOException)
            {
            }
        }

        private void ReadLoop(object state)
        {
            var input = (Stream)state;
            var line = new StringBuilder();
            var buffer = new byte[256];
            try
            {
                while (true)
                {
                    int n = input.Read(buffer, 0, buffer.Length);
                    if (n <= 0)
                    {
                        break;
                    }
                    for (int i = 0; i < n; i++)
                    {
                        char c = (char)buffer[i];
                        if (c == '\n' || c == '\r')
                        {
                            if (line.Length > 0)
                            {
                                Received(line.ToString().Trim());
                                line.Clear();
                            }
                        }
                        else
                        {
                            line.Append(c);
                        }
                    }
                }
            }
            catch (Exception) when (stream != input)
            {
                return; // closed by Disable (a pending read still hands its bytes to the connection)
            }
            catch (Exception)
            {
            }
            if (stream == input)
            {
                Close();
                CommunicationState = CommunicationStates.ConnectionLost;
            }
        }

        private void Received(string line)
        {
            bool quiet;
            lock (sync)
            {
                quiet = inFlight != null && inFlight.Quiet && (line.StartsWith("ok") || line.StartsWith("SD printing") || line.StartsWith("Not SD printing"));
            }
            if (!quiet)
            {
                LineReceived?.Invoke(this, line);
            }

            if (line.Contains("T:") || line.Contains("B:"))
            {
                ReadTemperatures(line);
            }
            var firmware = FirmwareRegex.Match(line);
            if (firmware.Success)
            {
                FirmwareVersion = firmware.Groups[1].Value;
                FirmwareVersionRead?.Invoke(this, EventArgs.Empty);
            }
            var sd = SdProgressRegex.Match(line);
            if (sd.Success && long.Parse(sd.Groups[2].Value) > 0)
            {
                PrintProgressChanged?.Invoke(this, 100.0 * long.Parse(sd.Groups[1].Value) / long.Parse(sd.Groups[2].Value));
            }
            if (line.StartsWith("Done printing file"))
            {
                PrintProgressChanged?.Invoke(this, 100);
                CommunicationState = CommunicationStates.PrintFinished;
            }
            if (line.Replace(" ", "").StartsWith("//action:pause") && PrinterIsPrinting)
            {
                stateBeforePause = CommunicationState;
                CommunicationState = CommunicationStates.Paused;
            }

            if (line.StartsWith("Resend:") || line.StartsWith("rs "))
            {
                var number = int.Parse(Regex.Match(line, @"\d+").Value);
                lock (sync)
                {
                    resendLines.Clear();
                    for (int n = number; sentLines.ContainsKey(n); n++)
                    {
                        resendLines.Enqueue(sentLines[n]);
                    }
                }
                return;
            }
            if (writingToSd && (line.StartsWith("open failed") || (line.StartsWith("Error") && !line.Contains("Last Line"))))
            {
                UploadFailed();
                return;
            }
            if (line.StartsWith("ok"))
            {
                Ok();
            }
        }

        private void ReadTemperatures(string line)
        {
            var values = new Dictionary<string, double>();
            foreach (Match m in TempRegex.Matches(line))
            {
                if (!values.ContainsKey(m.Groups[1].Value))
                {
                    values[m.Groups[1].Value] = double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
                }
            }
            if (values.ContainsKey("T0"))
            {
                for (int i = 0; values.ContainsKey("T" + i); i++)
                {
                    HotendTemperatureRead?.Invoke(this, new TemperatureEventArgs(i, values["T" + i]));
                }
            }
            else if (values.ContainsKey("T"))
            {
                HotendTemperatureRead?.Invoke(this, new TemperatureEventArgs(0, values["T"]));
            }
            if (values.ContainsKey("B"))
            {
                BedTemperatureRead?.Invoke(this, new TemperatureEventArgs(0, values["B"]));
            }
        }

        private void Ok()
        {
            Item done = null;
            bool printDone = false, uploadDone = false, justConnected;
            lock (sync)
            {
                justConnected = connecting;
                connecting = false;
                if (resendLines.Count == 0 && inFlight != null)
                {
                    if (--inFlight.OksLeft > 0)
                    {
                        return;
                    }
                    done = inFlight;
                    inFlight = null;
                }
                ready = true;
                if (done != null && done.IsFileData)
                {
                    WMarlinSendFileStream.ItemsDone++;
                    if (fileData.Count == 0)
                    {
                        sendingFileData = false;
                        uploadDone = writingToSd;
                        printDone = !writingToSd;
                        writingToSd = false;
                    }
                }
            }
            if (justConnected)
            {
                CommunicationState = CommunicationStates.Connected;
                pollTimer = new Timer(_ => Poll(), null, 500, 1000);
            }
            if (done != null && done.IsFileData)
            {
                double percentage = FileTotal > 0 ? Math.Min(100.0, 100.0 * WMarlinSendFileStream.ItemsDone / FileTotal) : 0;
                if (uploadDone)
                {
                    FileDataSendChanged?.Invoke(this, ("EndWriteFile", 100));
                    QueueLine("M23 " + LastSendFileName);
                    QueueLine("M24");
                    CommunicationState = CommunicationStates.PrintingFromSd;
                }
                else if (writingToSd)
                {
                    FileDataSendChanged?.Invoke(this, ("Writing", percentage));
                }
                else if (printDone)
                {
                    PrintProgressChanged?.Invoke(this, 100);
                    CommunicationState = CommunicationStates.PrintFinished;
                }
                else
                {
                    PrintProgressChanged?.Invoke(this, percentage);
                }
            }
            TrySendNext();
        }

        private void UploadFailed()
        {
            lock (sync)
            {
                fileData.Clear();
                sendingFileData = false;
                writingToSd = false;
                inFlight = null;
                ready = true;
            }
            FileDataSendChanged?.Invoke(this, ("Error", 0));
            TrySendNext();
        }

        private void Poll()
        {
            lock (sync)
            {
                if (!IsConnected || writingToSd || commands.Any(c => c.Quiet) || (inFlight != null && inFlight.Quiet))
                {
                    return;
                }
                commands.AddLast(new Item { Text = "M105", Quiet = true });
                if (CommunicationState == CommunicationStates.PrintingFromSd)
                {
                    commands.AddLast(new Item { Text = "M27", Quiet = true });
                }
            }
            TrySendNext();
        }

        /// <summary>Sends the next line when the printer has answered the last one.</summary>
        private void TrySendNext()
        {
            string text = null;
            Item item = null;
            lock (sync)
            {
                if (!ready || stream == null)
                {
                    return;
                }
                if (resendLines.Count > 0)
                {
                    text = resendLines.Dequeue();
                    item = inFlight;
                }
                else
                {
                    while (inFlight == null)
                    {
                        bool fileTurn = sendingFileData && (writingToSd || commands.Count == 0)
                            && CommunicationState != CommunicationStates.Paused && fileData.Count > 0;
                        if (fileTurn)
                        {
                            inFlight = fileData.Dequeue();
                        }
                        else if (commands.Count > 0 && !writingToSd)
                        {
                            inFlight = commands.First.Value;
                            commands.RemoveFirst();
                        }
                        else
                        {
                            return;
                        }
                        var lines = inFlight.Text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
                        if (inFlight.IsFileData && inFlight.Text.StartsWith("M28 "))
                        {
                            writingToSd = true;
                        }
                        if (lines.Length > 1)
                        {
                            // A block of lines for the SD card goes as it is; the printer answers each line.
                            inFlight.OksLeft = lines.Length;
                            text = string.Join("\n", lines);
                        }
                        else
                        {
                            var code = lines.Length == 1 ? StripComment(lines[0]) : "";
                            if (code.Length == 0)
                            {
                                // Nothing to send (a comment): counts as done.
                                var skipped = inFlight;
                                inFlight = null;
                                if (skipped.IsFileData)
                                {
                                    WMarlinSendFileStream.ItemsDone++;
                                }
                                continue;
                            }
                            inFlight.OksLeft = 1;
                            text = SendWithChecksum ? Numbered(code) : code;
                        }
                        item = inFlight;
                    }
                }
                ready = false;
            }
            try
            {
                var bytes = Encoding.ASCII.GetBytes(text + "\n");
                stream.Write(bytes, 0, bytes.Length);
                stream.Flush();
            }
            catch (Exception)
            {
                Close();
                CommunicationState = CommunicationStates.ConnectionLost;
                return;
            }
            if (item == null || !item.Quiet)
            {
                LineSent?.Invoke(this, text);
            }
        }

        private static string StripComment(string line)
        {
            int semicolon = line.IndexOf(';');
            return (semicolon >= 0 ? line.Substring(0, semicolon) : line).Trim();
        }

        /// <summary>"N5 G28" with its checksum: the XOR of every byte before '*'.</summary>
        private string Numbered(string code)
        {
            if (code.StartsWith("M110"))
            {
                lineNumber = 0;
            }
            var numbered = "N" + lineNumber + " " + code;
            numbered += "*" + Checksum(numbered);
            sentLines[lineNumber] = numbered;
            lineNumber++;
            return numbered;
        }

        private static int Checksum(string line)
        {
            int checksum = 0;
            foreach (char c in line)
            {
                checksum ^= c;
            }
            return checksum & 0xff;
        }

        /// <summary>Queues a command ahead of any file data; forceTopOfQueue puts it before the other commands.</summary>
        public void QueueLine(string lineToWrite, bool forceTopOfQueue = false)
        {
            var lines = (lineToWrite ?? "").Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
            lock (sync)
            {
                if (forceTopOfQueue)
                {
                    lines.Reverse();
                }
                foreach (var line in lines)
                {
                    var item = new Item { Text = line };
                    if (forceTopOfQueue)
                    {
                        commands.AddFirst(item);
                    }
                    else
                    {
                        commands.AddLast(item);
                    }
                }
            }
            TrySendNext();
        }

        /// <summary>Queues a line or a block of lines of the file being sent; it goes once sendingFile is set.</summary>
        public void QueueFileData(string data)
        {
            lock (sync)
            {
                fileData.Enqueue(new Item { Text = data ?? "", IsFileData = true });
            }
            TrySendNext();
        }

        /// <summary>Prints a G-code file line by line.</summary>
        public async Task StartPrint(string gcodeFilename, object printTask = null)
        {
            CommunicationState = CommunicationStates.PreparingToPrint;
            // The printTask argument is ignored in this stub, so nothing is kept to record the
            // print or to resume it after a failure, unlike MatterControl, which keeps the print
            // task for its print history and print recovery. The file's lines also go out as they
            // stand, without MatterControl's G-code stream processing such as print leveling.
            var lines = File.ReadAllLines(gcodeFilename).Select(StripComment).Where(l => l.Length > 0).ToList();
            lock (sync)
            {
                fileData.Clear();
                WMarlinSendFileStream.Reset();
                foreach (var line in lines)
                {
                    fileData.Enqueue(new Item { Text = line, IsFileData = true });
                }
                FileTotal = lines.Count;
            }
            CommunicationState = CommunicationStates.PrintingFromGCode;
            sendingFile = true;
            await Task.CompletedTask;
        }

        /// <summary>
        /// Moves an axis by moveAmount: G92 makes the head's place 0 on that axis, then G1 goes to
        /// moveAmount, so the move is relative whatever mode the printer is in.
        /// </summary>
        public void MoveUseG92(Axis axis, double moveAmount, double feedRateMmPerMinute)
        {
            QueueLine("G92 " + axis + "0");
            QueueLine(string.Format(CultureInfo.InvariantCulture, "G1 {0}{1:0.###} F{2:0.###}", axis, moveAmount, feedRateMmPerMinute));
        }

        public void HomeAxis(Axis axis)
        {
            switch (axis)
            {
                case Axis.XY:
                    QueueLine("G28 X0 Y0");
                    break;
                case Axis.All:
                    QueueLine("G28");
                    break;
                default:
                    QueueLine("G28 " + axis + "0");
                    break;
            }
        }

        /// <summary>
        /// Drops the rest of the file being printed or uploaded; the printer stays connected. An
        /// upload to the SD card is ended with M29 first, and reported as not finished.
        /// </summary>
        public void Stop(bool markPrintCanceled)
        {
            // markPrintCanceled is ignored in this stub, unlike MatterControl, where it marks the
            // active print task as canceled in the print history.
            bool uploadStopped;
            lock (sync)
            {
                uploadStopped = writingToSd;
                if (uploadStopped)
                {
                    commands.AddFirst(new Item { Text = "M29" });
                }
                fileData.Clear();
                sendingFileData = false;
                writingToSd = false;
                if (inFlight != null)
                {
                    inFlight.IsFileData = false; // its "ok" no longer ends a print
                }
            }
            if (PrinterIsPrinting || CommunicationState == CommunicationStates.PreparingToPrint)
            {
                CommunicationState = CommunicationStates.Connected;
            }
            if (uploadStopped)
            {
                FileDataSendChanged?.Invoke(this, ("Error", 0));
            }
        }

        /// <summary>The Stop button: ends the print (an SD print too), heaters and motors off.</summary>
        public void PrinterStop()
        {
            bool fromSd = CommunicationState == CommunicationStates.PrintingFromSd
                || (CommunicationState == CommunicationStates.Paused && stateBeforePause == CommunicationStates.PrintingFromSd);
            Stop(true);
            if (fromSd)
            {
                QueueLine("M25");
            }
            QueueLine("M104 S0\nM140 S0\nM84");
        }

        /// <summary>Goes on with a paused print.</summary>
        public void Resume()
        {
            if (CommunicationState != CommunicationStates.Paused)
            {
                return;
            }
            CommunicationState = stateBeforePause;
            if (stateBeforePause == CommunicationStates.PrintingFromSd)
            {
                QueueLine("M24");
            }
            TrySendNext();
        }

        /// <summary>Closes the port.</summary>
        public void Disable()
        {
            if (serialPort == null)
            {
                return;
            }
            CommunicationState = CommunicationStates.Disconnecting;
            lock (sync)
            {
                commands.Clear();
                fileData.Clear();
                sendingFileData = false;
                writingToSd = false;
                inFlight = null;
            }
            Close();
            CommunicationState = CommunicationStates.Disconnected;
        }
    }
}
