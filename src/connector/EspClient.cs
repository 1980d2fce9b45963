/*
 * Runs a printer link over TCP: Connect opens the socket on a pool thread, then starts a reader
 * thread that feeds bytes to EspParser, and a timer that asks for the status and watches for
 * silence. Frames from the printer go through Dispatch to the monitor and attribute events, while
 * Ack frames land in a queue that SendAcked waits on. The tcpClient field names the current link;
 * every thread checks it against the client it was started with, so a replaced or dropped link
 * never touches the state of the next one. Uploads block status polling through the uploading flag
 * and report progress through FileSendingChanged.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MatterHackers.MatterControl.PrinterCommunication;
using Belraren.view;

namespace Belraren.connector
{
    /// <summary>
    /// The client for ESP32 printers: a TCP link (port DefaultPort unless the address says
    /// "ip:port") carrying EspParser frames. The client asks for the status every PollInterval; a
    /// printer silent for AnswerTimeout ends the link with Timeout. Every command is answered by an
    /// Ack frame (command, PERROR); a file goes as FileStart (size, name), FileData chunks and
    /// FileEnd, after which the printer prints it.
    /// </summary>
    public class EspClient : ILanClient
    {
        public const int DefaultPort = 8899;
        public const byte CmdStatus = 0x01, CmdAttribute = 0x02, CmdJog = 0x03, CmdHome = 0x04, CmdCancel = 0x05,
            CmdFileStart = 0x06, CmdFileData = 0x07, CmdFileEnd = 0x08;
        public const byte RepStatus = 0x81, RepAttribute = 0x82, RepAck = 0x90;
        const int ChunkSize = 1024;
        public static int PollInterval = 1000;
        /// <summary>
        /// Both are in milliseconds and shared by all instances; AnswerTimeout bounds the connect,
        /// the silence before Timeout and each wait for an Ack.
        /// </summary>
        public static int AnswerTimeout = 5000;

        public event EventHandler<LanPrinterMonitorInfo> monitorEvents;
        public event EventHandler<WNetStatus> connectionEvents;
        public event EventHandler<LanPrinterAttribute> printerAttribute;
        public event EventHandler<(FileSendingState state, double progress)> FileSendingChanged;

        WNetStatus status = WNetStatus.Disconnected;
        TcpClient tcpClient;
        Timer pollTimer;
        DateTime lastAnswer;
        /// <summary>
        /// Filled by the reader thread, drained by SendAcked on the upload thread.
        /// </summary>
        readonly BlockingCollection<(byte command, PERROR result)> acks = new BlockingCollection<(byte, PERROR)>();
        /// <summary>
        /// 1 while an upload runs, 0 otherwise; set with Interlocked so two uploads cannot start
        /// together.
        /// </summary>
        int uploading;

        public WNetStatus GetConnectionStatus()
        {
            return status;
        }

        void SetStatus(WNetStatus value)
        {
            // Repeated values raise no event, so handlers see only changes.
            if (status != value)
            {
                status = value;
                connectionEvents?.Invoke(this, value);
            }
        }

        public void Connect(string ip)
        {
            // Any earlier link is dropped first, leaving the status Disconnected before the new
            // attempt.
            Disconnect();
            string host = ip;
            int port = DefaultPort;
            int colon = ip.LastIndexOf(':');
            // "printer:9000" gives host "printer" and port 9000; with no number after the last
            // colon the whole text is the host and DefaultPort is used.
            if (colon > 0 && int.TryParse(ip.Substring(colon + 1), out int p))
            {
                host = ip.Substring(0, colon);
                port = p;
            }
            TcpClient client = new TcpClient();
            // Stored before the connect finishes, so a Disconnect or new Connect during the
            // attempt replaces it and the check below closes this socket quietly.
            tcpClient = client;
            SetStatus(WNetStatus.Connecting);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    // An attempt still pending after AnswerTimeout ends with Timeout; a refused or
                    // failed one with Error.
                    if (!client.ConnectAsync(host, port).Wait(AnswerTimeout))
                    {
                        Drop(client, WNetStatus.Timeout);
                        return;
                    }
                }
                catch (Exception)
                {
                    Drop(client, WNetStatus.Error);
                    return;
                }
                if (tcpClient != client)
                {
                    client.Close();
                    return;
                }
                // lastAnswer is set before the timer starts, so the first Poll does not measure
                // silence from an older link.
                lastAnswer = DateTime.Now;
                SetStatus(WNetStatus.Connected);
                // The reader starts before any request is sent, so the attribute answer cannot be
                // missed.
                new Thread(() => Read(client)) { IsBackground = true, Name = "ESP32 link" }.Start();
                Send(CmdAttribute, null);
                // Due time 0 makes the first status request go out at once.
                pollTimer = new Timer(Poll, client, 0, PollInterval);
            });
        }

        void Poll(object state)
        {
            TcpClient client = (TcpClient)state;
            // Any complete frame, Acks included, resets lastAnswer, so a printer answering an
            // upload is not timed out.
            if (DateTime.Now - lastAnswer > TimeSpan.FromMilliseconds(AnswerTimeout))
            {
                Drop(client, WNetStatus.Timeout);
                return;
            }
            if (uploading == 0)
            {
                Send(CmdStatus, null);
            }
        }

        /// <summary>
        /// Ends the link if it is still the current one, leaving the given status.
        /// </summary>
        void Drop(TcpClient client, WNetStatus reason)
        {
            // Only the first Drop for a client wins; later calls, and calls for a link already
            // replaced, change nothing.
            if (Interlocked.CompareExchange(ref tcpClient, null, client) != client)
            {
                return;
            }
            pollTimer?.Dispose();
            pollTimer = null;
            client.Close();
            SetStatus(reason);
        }

        public void Disconnect()
        {
            TcpClient client = tcpClient;
            if (client != null)
            {
                Drop(client, WNetStatus.Disconnected);
            }
        }

        void Read(TcpClient client)
        {
            EspParser parser = new EspParser();
            byte[] buffer = new byte[4096];
            try
            {
                // The loop ends when the printer closes the link (Read returns 0) or when Drop
                // closes the socket and Read throws.
                Stream stream = client.GetStream();
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        PERROR result = parser.Push(buffer[i], out byte[] frame);
                        // A bad byte is logged and reading goes on, so one broken frame does not
                        // end the link.
                        if (result != PERROR.OK)
                        {
                            WLog.Error("ESP32 link: " + result);
                        }
                        else if (frame != null)
                        {
                            lastAnswer = DateTime.Now;
                            Dispatch(frame);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // After a Disconnect the Drop above already ran, so this one is ignored and the status
            // stays Disconnected.
            Drop(client, WNetStatus.Error);
        }

        /// <summary>
        /// Hands a printer's frame to its event; an unknown command gives CmdUnspport.
        /// </summary>
        public PERROR Dispatch(byte[] frame)
        {
            switch (frame[0])
            {
                case RepStatus:
                    // A status frame is the command byte, the work status, three 16-bit
                    // temperatures in tenths of a degree, the percent and then the file name; a
                    // raw 2105 reads as 210.5.
                    if (frame.Length < 9)
                    {
                        return PERROR.PacketError;
                    }
                    monitorEvents?.Invoke(this, new LanPrinterMonitorInfo
                    {
                        WorkStatus = (LanPrinterStatus)frame[1],
                        T0Temp = BitConverter.ToInt16(frame, 2) / 10.0,
                        T1Temp = BitConverter.ToInt16(frame, 4) / 10.0,
                        BedTemp = BitConverter.ToInt16(frame, 6) / 10.0,
                        PrintProgress = frame[8],
                        PrintingFileName = Encoding.UTF8.GetString(frame, 9, frame.Length - 9)
                    });
                    return PERROR.OK;
                case RepAttribute:
                    // Name and firmware are split on a newline; without one the firmware is "".
                    string[] parts = Encoding.UTF8.GetString(frame, 1, frame.Length - 1).Split('\n');
                    printerAttribute?.Invoke(this, new LanPrinterAttribute { Name = parts[0], Firmware = parts.Length > 1 ? parts[1] : "" });
                    return PERROR.OK;
                case RepAck:
                    if (frame.Length < 3)
                    {
                        return PERROR.PacketError;
                    }
                    // An Ack holds the command it answers and its PERROR code.
                    acks.Add((frame[1], (PERROR)frame[2]));
                    return PERROR.OK;
                default:
                    WLog.Error("ESP32 link: " + PERROR.CmdUnspport);
                    return PERROR.CmdUnspport;
            }
        }

        bool Send(byte command, byte[] data)
        {
            TcpClient client = tcpClient;
            if (client == null)
            {
                return false;
            }
            byte[] frame = EspParser.Pack(command, data);
            try
            {
                // Writes come from the poll timer, the upload thread and the UI, and the lock
                // keeps their frames from mixing on the stream.
                lock (client)
                {
                    client.GetStream().Write(frame, 0, frame.Length);
                }
                return true;
            }
            catch (Exception)
            {
                Drop(client, WNetStatus.Error);
                return false;
            }
        }

        /// <summary>
        /// Sends a command and waits for the printer's Ack of it.
        /// </summary>
        bool SendAcked(byte command, byte[] data)
        {
            // Stale Acks are discarded first so an answer to an earlier command cannot be taken
            // for this one.
            while (acks.TryTake(out _))
            {
            }
            if (!Send(command, data))
            {
                return false;
            }
            // Acks for other commands are skipped, each take waiting up to AnswerTimeout again; a
            // silent printer makes this return false.
            while (acks.TryTake(out var ack, AnswerTimeout))
            {
                if (ack.command == command)
                {
                    return ack.result == PERROR.OK;
                }
            }
            return false;
        }

        public void CancelPrint()
        {
            Send(CmdCancel, null);
        }

        public void Home()
        {
            Send(CmdHome, null);
        }

        public void Jog(PrinterConnection.Axis axis, float dis)
        {
            byte[] data = new byte[5];
            data[0] = (byte)axis;
            // The payload is the axis byte followed by the four bytes of the float distance.
            BitConverter.GetBytes(dis).CopyTo(data, 1);
            Send(CmdJog, data);
        }

        /// <summary>
        /// Sends the composition G-code (written by the editor just before) under the name of the
        /// file last loaded; the printer prints it once FileEnd is acknowledged.
        /// </summary>
        public void UploadFile()
        {
            byte[] content = File.ReadAllBytes(Path.Combine(Main.globalSettings.Workdir, "composition.gcode"));
            string name = Path.GetFileNameWithoutExtension(Main.main.lastFileLoadedName ?? "composition") + ".gcode";
            // A second call during an upload returns without any event.
            if (Interlocked.Exchange(ref uploading, 1) == 1)
            {
                return;
            }
            FileSendingChanged?.Invoke(this, (FileSendingState.Start, 0));
            ThreadPool.QueueUserWorkItem(_ =>
            {
                // FileStart carries the content length as four bytes, then the UTF-8 name.
                byte[] head = new byte[4 + Encoding.UTF8.GetByteCount(name)];
                BitConverter.GetBytes(content.Length).CopyTo(head, 0);
                Encoding.UTF8.GetBytes(name).CopyTo(head, 4);
                bool ok = SendAcked(CmdFileStart, head);
                for (int sent = 0; ok && sent < content.Length; )
                {
                    // A 2500-byte file goes as 1024, 1024 and 452 bytes, reported as about 41, 82
                    // and 100 percent.
                    int n = Math.Min(ChunkSize, content.Length - sent);
                    byte[] chunk = new byte[n];
                    Array.Copy(content, sent, chunk, 0, n);
                    ok = SendAcked(CmdFileData, chunk);
                    sent += n;
                    if (ok)
                    {
                        FileSendingChanged?.Invoke(this, (FileSendingState.Process, sent * 100.0 / content.Length));
                    }
                }
                ok = ok && SendAcked(CmdFileEnd, null);
                uploading = 0;
                // Polling starts again with a fresh silence window.
                lastAnswer = DateTime.Now;
                if (ok)
                {
                    FileSendingChanged?.Invoke(this, (FileSendingState.End, 100));
                }
                else
                {
                    // A missing link means it was dropped or disconnected, so the upload counts as
                    // cancelled rather than failed; these events come from a pool thread.
                    FileSendingChanged?.Invoke(this, (tcpClient == null ? FileSendingState.Cancel : FileSendingState.Error, 0));
                }
            });
        }
    }
}
