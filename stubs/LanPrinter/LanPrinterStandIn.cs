// Stand-in for a LAN printer (the device is not rebuilt). All on 127.0.0.1:
// UDP 8896  status and G-code, as WUdpClient speaks it: "S" -> "S {"name","state","tool0"}", "G <line>" -> "ok" / "error <text>";
// TCP 8897  files for its SD card, as WTcpClient sends them: "FILE <name> <bytes>\n" + bytes -> "ok\n";
// HTTP 5000 POST /api/files/local (multipart file, select, print), GET /api/version, POST /api/job {"command":"cancel"};
// UDP announcements {"name","wtid"} to 127.0.0.1:48899 every 2 s, as WUdpBroadcastServer hears them.
// It "prints" the selected file at LinesPerSecond lines a second, heating tool 0 while it does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public class LanPrinterStandIn : IDisposable
    {
        public const int UdpPort = 8896, TcpPort = 8897, HttpPort = 5000, AnnouncePort = 48899;

        public string Name = "Belraren LAN", Wtid = "WT0042";
        public int LinesPerSecond = 50;
        public volatile string State = "Idle";
        public double Tool0 = 25;
        /// <summary>The SD card: file name -> content.</summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        /// <summary>Every G-code line received over UDP, in order.</summary>
        public readonly List<string> Received = new List<string>();
        public Action<string> Log = Console.WriteLine;

        string selected;
        double printed;
        int total;
        volatile bool running;
        UdpClient udp, announcer;
        TcpListener tcp;
        HttpListener http;

        public void Start(bool announce = true, bool withHttp = true)
        {
            running = true;
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, UdpPort));
            tcp = new TcpListener(IPAddress.Loopback, TcpPort);
            tcp.Start();
            Run(UdpLoop);
            Run(TcpLoop);
            Run(Tick);
            if (withHttp)
            {
                http = new HttpListener();
                http.Prefixes.Add("http://127.0.0.1:" + HttpPort + "/");
                try
                {
                    http.Start();
                    Run(HttpLoop);
                }
                catch (SocketException e)
                {
                    http = null;
                    Log("HTTP " + HttpPort + " not served: " + e.Message);
                }
            }
            if (announce)
            {
                announcer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
                Run(Announce);
            }
        }

        public void Dispose()
        {
            running = false;
            udp?.Close();
            tcp?.Stop();
            http?.Close();
            announcer?.Close();
        }

        static void Run(Action loop)
        {
            new Thread(() =>
            {
                try { loop(); } catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        void UdpLoop()
        {
            while (running)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                string request = Encoding.UTF8.GetString(udp.Receive(ref from));
                string answer;
                lock (Files)
                {
                    answer = request == "S"
                        ? "S " + new JObject { ["name"] = Name, ["state"] = State, ["tool0"] = Math.Round(Tool0, 1) }.ToString(Newtonsoft.Json.Formatting.None)
                        : request.StartsWith("G ") ? Execute(request.Substring(2)) : "error unknown request";
                }
                byte[] data = Encoding.UTF8.GetBytes(answer);
                udp.Send(data, data.Length, from);
            }
        }

        string Execute(string line)
        {
            Received.Add(line);
            Log("G-code: " + line);
            string[] words = line.Split(new[] { ' ' }, 2);
            switch (words[0])
            {
                case "M23":
                    if (words.Length < 2 || !Files.ContainsKey(words[1]))
                    {
                        return "error open failed " + (words.Length < 2 ? "" : words[1]);
                    }
                    selected = words[1];
                    return "ok";
                case "M24":
                    if (selected == null)
                    {
                        return "error no file selected";
                    }
                    StartPrint();
                    return "ok";
                case "M524":
                    Cancel();
                    return "ok";
                // Every other line, such as G28 or M104, only gets "ok" here and does nothing: no
                // axis homes and no target temperature is set, where Marlin firmware would home
                // the axes or set the hotend target.
                default:
                    return "ok";
            }
        }

        void StartPrint()
        {
            total = Encoding.UTF8.GetString(Files[selected]).Split('\n').Length;
            printed = 0;
            State = "Printing";
            Log("printing " + selected + " (" + total + " lines)");
        }

        void Cancel()
        {
            if (State == "Printing" || State == "Pause")
            {
                State = "Cancel";
                Log("print cancelled");
            }
        }

        void Tick()
        {
            while (running)
            {
                Thread.Sleep(100);
                lock (Files)
                {
                    bool printing = State == "Printing";
                    // Tool 0 always eases toward 200 while printing and 25 otherwise; a
                    // temperature asked for by the file or by an M104 line is ignored.
                    Tool0 += ((printing ? 200 : 25) - Tool0) * 0.2;
                    if (printing && (printed += LinesPerSecond / 10.0) >= total)
                    {
                        State = "PrintFinished";
                        Log("print finished");
                    }
                }
            }
        }

        void TcpLoop()
        {
            while (running)
            {
                using (TcpClient client = tcp.AcceptTcpClient())
                {
                    try
                    {
                        NetworkStream stream = client.GetStream();
                        string[] head = ReadLine(stream).Split(' ');
                        int length = int.Parse(head[2]);
                        byte[] data = new byte[length];
                        for (int got = 0, n; got < length; got += n)
                        {
                            if ((n = stream.Read(data, got, length - got)) == 0)
                            {
                                throw new IOException("file cut short");
                            }
                        }
                        lock (Files)
                        {
                            Files[head[1]] = data;
                        }
                        Log("stored " + head[1] + " (" + length + " bytes)");
                        byte[] ok = Encoding.ASCII.GetBytes("ok\n");
                        stream.Write(ok, 0, ok.Length);
                    }
                    catch (Exception e)
                    {
                        Log("upload failed: " + e.Message);
                    }
                }
            }
        }

        static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            for (int b; (b = stream.ReadByte()) > 0 && b != '\n';)
            {
                line.Append((char)b);
            }
            return line.ToString();
        }

        void HttpLoop()
        {
            while (running)
            {
                HttpListenerContext context = http.GetContext();
                HttpListenerRequest request = context.Request;
                byte[] body;
                using (var memory = new MemoryStream())
                {
                    request.InputStream.CopyTo(memory);
                    body = memory.ToArray();
                }
                string answer = "";
                context.Response.StatusCode = 200;
                lock (Files)
                {
                    // No API key is checked on any request here, while OctoPrint, whose paths
                    // these are, refuses requests without a valid key.
                    if (request.HttpMethod == "GET" && request.Url.AbsolutePath == "/api/version")
                    {
                        answer = "{\"api\":\"0.1\",\"server\":\"1.0\",\"text\":\"LAN printer stand-in\"}";
                    }
                    else if (request.HttpMethod == "POST" && request.Url.AbsolutePath == "/api/files/local")
                    {
                        var parts = Multipart.Parse(request.ContentType, body);
                        string name = parts.TryGetValue("file", out var file) ? file.fileName : null;
                        if (name == null)
                        {
                            context.Response.StatusCode = 400;
                        }
                        else
                        {
                            Files[name] = file.data;
                            Log("stored " + name + " over HTTP (" + file.data.Length + " bytes)");
                            if (parts.Text("select") == "true" || parts.Text("print") == "true")
                            {
                                selected = name;
                            }
                            if (parts.Text("print") == "true")
                            {
                                StartPrint();
                            }
                            context.Response.StatusCode = 201;
                            // OctoPrint's 201 answer also describes the stored file under "files";
                            // this one holds only "done".
                            answer = "{\"done\":true}";
                        }
                    }
                    else if (request.HttpMethod == "POST" && request.Url.AbsolutePath == "/api/job")
                    {
                        if ((string)JObject.Parse(Encoding.UTF8.GetString(body))["command"] == "cancel")
                        {
                            Cancel();
                        }
                        // Always 204, whatever the command and whether or not a print was running;
                        // OctoPrint answers 409 when no job is active and 400 for an unknown
                        // command.
                        context.Response.StatusCode = 204;
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                    }
                }
                byte[] data = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
        }

        void Announce()
        {
            IPEndPoint to = new IPEndPoint(IPAddress.Loopback, AnnouncePort);
            while (running)
            {
                byte[] data = Encoding.UTF8.GetBytes(new JObject { ["name"] = Name, ["wtid"] = Wtid }.ToString(Newtonsoft.Json.Formatting.None));
                announcer.Send(data, data.Length, to);
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// mono LanPrinter.exe [name] [wtid] [lines per second]: runs until stopped (Ctrl+C).
        /// </summary>
        public static void Main(string[] args)
        {
            var printer = new LanPrinterStandIn();
            if (args.Length > 0) printer.Name = args[0];
            if (args.Length > 1) printer.Wtid = args[1];
            if (args.Length > 2) printer.LinesPerSecond = int.Parse(args[2]);
            printer.Start();
            Console.WriteLine("LAN printer stand-in \"" + printer.Name + "\" on 127.0.0.1: UDP " + UdpPort + ", TCP " + TcpPort + ", HTTP " + HttpPort);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
