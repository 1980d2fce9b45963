using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Belraren.model;

namespace Belraren.connector
{
    /// <summary>
    /// Sends a G-code file to a LAN printer's SD card over TCP: the line "FILE &lt;8.3 name&gt; &lt;byte
    /// count&gt;\n", then the bytes; the printer answers "ok\n" once it has stored them all, or
    /// "error &lt;text&gt;\n".
    /// </summary>
    public class WTcpClient
    {
        public const int Port = 8897;
        const int Chunk = 4096;

        /// <summary>
        /// Start, then Process with the percent sent, then End (100) or Error; Cancel on
        /// ResetFileSendStatus.
        /// </summary>
        public event EventHandler<(FileSendingState state, double progressPercent)> FileSendingChanged;

        /// <summary>
        /// The SD card name of the file sent last.
        /// </summary>
        public string LastShortName { get; private set; }

        private TcpClient tcp;

        public void Connect(string ip)
        {
            Disconnect();
            tcp = new TcpClient();
            try
            {
                tcp.Connect(ip, Port);
            }
            catch (Exception)
            {
                // SendFile reports the failed link as an upload error.
            }
        }

        public void Disconnect()
        {
            tcp?.Close();
            tcp = null;
        }

        public void ResetFileSendStatus()
        {
            FileSendingChanged?.Invoke(this, (FileSendingState.Cancel, 0));
        }

        /// <summary>
        /// Sends the lines in the background under the 8.3 form of fileName.
        /// </summary>
        public void SendFile(List<GCodeShort> lines, string fileName)
        {
            LastShortName = FileNameHelper.Get83GcodeName(fileName);
            byte[] data = Encoding.UTF8.GetBytes(string.Join("\n", lines.Select(l => l.text)) + "\n");
            TcpClient client = tcp;
            if (client == null || !client.Connected)
            {
                FileSendingChanged?.Invoke(this, (FileSendingState.Error, 0));
                return;
            }
            string name = LastShortName;
            new Thread(() => Send(client, name, data)) { IsBackground = true, Name = "WTcpClient" }.Start();
        }

        private void Send(TcpClient client, string name, byte[] data)
        {
            try
            {
                FileSendingChanged?.Invoke(this, (FileSendingState.Start, 0));
                NetworkStream stream = client.GetStream();
                byte[] head = Encoding.ASCII.GetBytes("FILE " + name + " " + data.Length + "\n");
                stream.Write(head, 0, head.Length);
                for (int sent = 0; sent < data.Length; sent += Chunk)
                {
                    stream.Write(data, sent, Math.Min(Chunk, data.Length - sent));
                    FileSendingChanged?.Invoke(this, (FileSendingState.Process, 100d * Math.Min(data.Length, sent + Chunk) / data.Length));
                }
                string answer = new StreamReader(stream, Encoding.ASCII).ReadLine();
                FileSendingChanged?.Invoke(this, answer == "ok" ? (FileSendingState.End, 100d) : (FileSendingState.Error, 0d));
            }
            catch (Exception)
            {
                if (tcp == client)
                {
                    FileSendingChanged?.Invoke(this, (FileSendingState.Error, 0));
                }
            }
        }
    }
}
