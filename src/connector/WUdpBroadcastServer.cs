using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Belraren.connector
{
    /// <summary>
    /// One printer heard on the network. IP is the announcing address, with ":port" when the
    /// printer's TCP port is not EspClient.DefaultPort.
    /// </summary>
    public class UdpBrocastMessage
    {
        public string IP { get; set; }
        public string Name { get; set; }
        public string WTID { get; set; }

        internal DateTime LastHeard;
        internal bool Connected;

        /// <summary>
        /// A printer announces itself with a UTF-8 JSON datagram to port WUdpBroadcastServer.Port:
        /// {"name":"Belraren Duo","wtid":"WT0001"} and, when its TCP port is not the default,
        /// "port":NNNN. Anything else gives null.
        /// </summary>
        public static UdpBrocastMessage Parse(byte[] data, IPAddress from)
        {
            try
            {
                JObject o = JObject.Parse(Encoding.UTF8.GetString(data));
                string name = (string)o["name"];
                if (name == null)
                {
                    return null;
                }
                int port = (int?)o["port"] ?? EspClient.DefaultPort;
                return new UdpBrocastMessage
                {
                    IP = from + (port == EspClient.DefaultPort ? "" : ":" + port),
                    Name = name,
                    WTID = (string)o["wtid"] ?? "",
                    LastHeard = DateTime.Now
                };
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Listens for the printers' UDP announcements and keeps the list of printers heard; a printer
    /// silent for ForgetAfter drops out unless a connection to it is open.
    /// </summary>
    public class WUdpBroadcastServer
    {
        /// <summary>The UDP port printers announce themselves to.</summary>
        public static int Port = 48899;
        static readonly TimeSpan ForgetAfter = TimeSpan.FromSeconds(10);

        public event EventHandler<Dictionary<string, UdpBrocastMessage>> ReceivePrintersChanged;
        public event EventHandler<string> ErrorShow;

        readonly Dictionary<string, UdpBrocastMessage> printers = new Dictionary<string, UdpBrocastMessage>();
        UdpClient udpClient;

        /// <summary>
        /// Starts listening on ip (the local address to listen on; "0.0.0.0" for all).
        /// </summary>
        public void Connect(string ip)
        {
            lock (printers)
            {
                printers.Clear();
            }
            UdpClient udp;
            try
            {
                udp = new UdpClient(new IPEndPoint(IPAddress.Parse(ip), Port));
                udp.Client.ReceiveTimeout = 1000;
            }
            catch (Exception e)
            {
                ErrorShow?.Invoke(this, e.Message);
                return;
            }
            udpClient = udp;
            new Thread(() => Listen(udp)) { IsBackground = true, Name = "UDP printers" }.Start();
        }

        public void Disconnect()
        {
            UdpClient udp = udpClient;
            udpClient = null;
            udp?.Close();
        }

        void Listen(UdpClient udp)
        {
            while (udpClient == udp)
            {
                bool changed = false;
                try
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    UdpBrocastMessage message = UdpBrocastMessage.Parse(udp.Receive(ref from), from.Address);
                    if (message != null)
                    {
                        lock (printers)
                        {
                            printers.TryGetValue(message.IP, out UdpBrocastMessage old);
                            changed = old == null || old.Name != message.Name || old.WTID != message.WTID;
                            message.Connected = old?.Connected ?? false;
                            printers[message.IP] = message;
                        }
                    }
                }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.TimedOut)
                {
                }
                catch (Exception e) when (!(e is ThreadAbortException)) // the program ending is no error
                {
                    if (udpClient == udp)
                    {
                        udpClient = null;
                        ErrorShow?.Invoke(this, e.Message);
                    }
                    return;
                }
                lock (printers)
                {
                    foreach (string gone in printers.Values.Where(p => !p.Connected && DateTime.Now - p.LastHeard > ForgetAfter)
                                 .Select(p => p.IP).ToList())
                    {
                        printers.Remove(gone);
                        changed = true;
                    }
                }
                if (changed && udpClient == udp)
                {
                    RaiseChanged();
                }
            }
        }

        /// <summary>
        /// A connection to a printer opened or closed: an open one stays in the list (under the
        /// name it reports) even when it stops announcing itself.
        /// </summary>
        public void OnUdpClientConnectionChanged(string address, string printerName, WNetStatus status)
        {
            if (string.IsNullOrEmpty(address))
            {
                return;
            }
            lock (printers)
            {
                if (!printers.TryGetValue(address, out UdpBrocastMessage printer))
                {
                    if (status != WNetStatus.Connected)
                    {
                        return;
                    }
                    printer = new UdpBrocastMessage { IP = address, WTID = "" };
                    printers[address] = printer;
                }
                printer.Connected = status == WNetStatus.Connected;
                printer.LastHeard = DateTime.Now;
                if (!string.IsNullOrEmpty(printerName))
                {
                    printer.Name = printerName;
                }
            }
            RaiseChanged();
        }

        void RaiseChanged()
        {
            Dictionary<string, UdpBrocastMessage> copy;
            lock (printers)
            {
                copy = new Dictionary<string, UdpBrocastMessage>(printers);
            }
            ReceivePrintersChanged?.Invoke(this, copy);
        }
    }
}
