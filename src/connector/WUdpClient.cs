using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Belraren.connector
{
    /// <summary>
    /// The UDP link to a LAN printer at a known IP: it asks for the printer's status once a second
    /// and sends it G-code lines. One datagram each way, UTF-8 text:
    /// "S" is answered by "S {"name":…,"state":…,"tool0":…}" (state is a LanPrinterStatus name);
    /// "G &lt;line&gt;" is answered by "ok" or "error &lt;text&gt;".
    /// </summary>
    public class WUdpClient
    {
        public const int Port = 8896;
        const int PollMs = 1000;
        const int TimeoutMs = 5000;

        public event EventHandler<WNetStatus> ConnectionChanged;

        public UdpPrinter UdpPrinter { get; } = new UdpPrinter();

        public WNetStatus Connected { get; private set; } = WNetStatus.Disconnected;

        private UdpClient udp;
        private bool checkStatus = true;
        private readonly List<(char type, string command, bool flag)> commands = new List<(char, string, bool)>();

        /// <summary>
        /// Starts talking to the printer; the status goes Connecting, then Connected on its first
        /// answer, Timeout after 5 s of silence, or Error when the address refuses.
        /// </summary>
        public void Connect(string ip)
        {
            UdpClient client = new UdpClient();
            client.Client.ReceiveTimeout = PollMs;
            udp = client;
            checkStatus = true;
            SetStatus(client, WNetStatus.Connecting);
            try
            {
                client.Connect(IPAddress.Parse(ip), Port);
            }
            catch (Exception)
            {
                SetStatus(client, WNetStatus.Error);
                return;
            }
            new Thread(() => Run(client)) { IsBackground = true, Name = "WUdpClient" }.Start();
        }

        public void Disconnect()
        {
            UdpClient client = udp;
            udp = null;
            lock (commands)
            {
                commands.Clear();
            }
            if (client != null)
            {
                client.Close();
                Connected = WNetStatus.Disconnected;
                ConnectionChanged?.Invoke(this, Connected);
            }
        }

        /// <summary>
        /// Stops the status questions (while a file goes over TCP); queued commands still go.
        /// </summary>
        public void StopCheckStatus()
        {
            checkStatus = false;
        }

        public void StartCheckStatus()
        {
            checkStatus = true;
        }

        /// <summary>
        /// Queues a command behind the others. type 'G' is a G-code line; with flag the command is
        /// sent again until the printer answers it, without it it is sent once.
        /// </summary>
        public void InjectCommandLast(char type, string command, bool flag)
        {
            lock (commands)
            {
                commands.Add((type, command, flag));
            }
        }

        /// <summary>
        /// Stops the SD print (Marlin's M524).
        /// </summary>
        public void CancelPrint()
        {
            InjectCommandLast('G', "M524", true);
        }

        private void Run(UdpClient client)
        {
            DateTime lastAnswer = DateTime.Now;
            DateTime lastPoll = DateTime.MinValue;
            while (udp == client)
            {
                (char type, string command, bool flag)? next = null;
                lock (commands)
                {
                    if (commands.Count > 0)
                    {
                        next = commands[0];
                    }
                }
                string request = next.HasValue ? next.Value.type + " " + next.Value.command
                    : checkStatus && (DateTime.Now - lastPoll).TotalMilliseconds >= PollMs ? "S" : null;
                if (request == null)
                {
                    Thread.Sleep(50);
                    continue;
                }
                if (!next.HasValue)
                {
                    lastPoll = DateTime.Now;
                }
                try
                {
                    byte[] data = Encoding.UTF8.GetBytes(request);
                    client.Send(data, data.Length);
                    IPEndPoint from = null;
                    string answer = Encoding.UTF8.GetString(client.Receive(ref from));
                    lastAnswer = DateTime.Now;
                    if (udp != client)
                    {
                        return;
                    }
                    SetStatus(client, WNetStatus.Connected);
                    if (answer.StartsWith("S "))
                    {
                        UdpPrinter.Update(JObject.Parse(answer.Substring(2)));
                    }
                    else if (next.HasValue)
                    {
                        lock (commands)
                        {
                            commands.Remove(next.Value);
                        }
                    }
                }
                catch (SocketException ex) when (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.WouldBlock)
                {
                    if (next.HasValue && !next.Value.flag)
                    {
                        lock (commands)
                        {
                            commands.Remove(next.Value);
                        }
                    }
                    if ((DateTime.Now - lastAnswer).TotalMilliseconds >= TimeoutMs)
                    {
                        SetStatus(client, WNetStatus.Timeout);
                        return;
                    }
                }
                catch (Exception)
                {
                    SetStatus(client, WNetStatus.Error);
                    return;
                }
            }
        }

        private void SetStatus(UdpClient client, WNetStatus status)
        {
            if (udp != client || Connected == status)
            {
                return;
            }
            Connected = status;
            if (status == WNetStatus.Timeout || status == WNetStatus.Error)
            {
                udp = null;
                client.Close();
            }
            ConnectionChanged?.Invoke(this, status);
        }
    }

    /// <summary>
    /// What the LAN printer last told about itself.
    /// </summary>
    public class UdpPrinter
    {
        /// <summary>
        /// Raised with the printer's state on every status answer.
        /// </summary>
        public event EventHandler<LanPrinterStatus> UdpPrinterStatusChanged;
        /// <summary>
        /// Raised (sender: this printer) on every status answer, after Version and Temperature are set.
        /// </summary>
        public event EventHandler UdpPrinterChanged;

        public UdpPrinterVersion Version { get; } = new UdpPrinterVersion();
        public UdpPrinterTemperature Temperature { get; } = new UdpPrinterTemperature();

        /// <summary>
        /// Forgets the temperature (the name stays, it names the printer that went away).
        /// </summary>
        public void ResetStatus()
        {
            Temperature.Tool0 = 0;
        }

        internal void Update(JObject status)
        {
            Version.Name = (string)status["name"] ?? "";
            Temperature.Tool0 = (double?)status["tool0"] ?? 0;
            if (!Enum.TryParse((string)status["state"], out LanPrinterStatus state))
            {
                state = LanPrinterStatus.Unkown;
            }
            UdpPrinterStatusChanged?.Invoke(this, state);
            UdpPrinterChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class UdpPrinterVersion
    {
        public string Name { get; internal set; } = "";
    }

    public class UdpPrinterTemperature
    {
        public double Tool0 { get; internal set; }
    }
}
