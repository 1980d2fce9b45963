// Stand-in for S3GLib.Drivers.MJSerialObj, the serial port the machine talks through: it frames
// X3G packets (0xD5, payload length, payload, CRC-8 of the payload) and waits for the answer.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace S3GLib.Drivers
{
    public class MJSerialObj
    {
        private SerialPort port;
        private Stream stream;
        private BlockingCollection<byte> incoming;
        private readonly object sync = new object();

        internal bool IsOpen => stream != null;

        internal void Open(string portName, int baudRate)
        {
            Close();
            var opened = new SerialPort(portName, baudRate);
            try
            {
                opened.Open();
                port = opened;
                stream = opened.BaseStream;
            }
            catch (IOException) when (File.Exists(portName))
            {
                // Mono sets the modem lines while it opens a port; a pseudo-terminal has none and
                // refuses. It is a plain character device, so the bytes go through a file stream.
                // The half-opened port's handle is closed by its finalizer: let that run now, before
                // a new handle can take the same number.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                stream = new FileStream(portName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
            var received = incoming = new BlockingCollection<byte>();
            var input = stream;
            new Thread(() => Receive(input, received)) { IsBackground = true, Name = "X3G receive" }.Start();
        }

        private static void Receive(Stream input, BlockingCollection<byte> received)
        {
            var buffer = new byte[256];
            try
            {
                int n;
                while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                    for (int i = 0; i < n; i++) received.Add(buffer[i]);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException) { }
            finally { received.CompleteAdding(); }
        }

        internal void Close()
        {
            lock (sync)
            {
                try
                {
                    if (port != null) port.Close();
                    else stream?.Dispose();
                }
                catch (IOException) { }
                port = null;
                stream = null;
            }
        }

        /// <summary>Sends one packet and returns the answer's payload (response code first); no
        /// answer within the time is a TimeoutException.</summary>
        internal byte[] Exchange(byte[] payload, int timeoutMs)
        {
            lock (sync)
            {
                if (stream == null) throw new IOException("port closed");
                while (incoming.TryTake(out _)) { }
                var packet = Packet.Encode(payload);
                stream.Write(packet, 0, packet.Length);
                stream.Flush();
                var received = incoming;
                return Packet.Read(() =>
                {
                    if (received.TryTake(out byte b, timeoutMs)) return b;
                    if (received.IsCompleted) return -1;
                    throw new TimeoutException("no answer to command " + payload[0]);
                });
            }
        }
    }

    internal static class Packet
    {
        public const byte Start = 0xD5;

        /// <summary>8-bit iButton/Maxim CRC (polynomial x^8 + x^5 + x^4 + 1, bit-reversed 0x8C).</summary>
        public static byte Crc(byte[] data, int offset, int count)
        {
            byte crc = 0;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (byte)((crc & 1) != 0 ? (crc >> 1) ^ 0x8C : crc >> 1);
            }
            return crc;
        }

        public static byte[] Encode(byte[] payload)
        {
            if (payload.Length > 255) throw new ArgumentException("payload longer than 255 bytes");
            var packet = new byte[payload.Length + 3];
            packet[0] = Start;
            packet[1] = (byte)payload.Length;
            payload.CopyTo(packet, 2);
            packet[packet.Length - 1] = Crc(payload, 0, payload.Length);
            return packet;
        }

        /// <summary>Reads one packet (skipping bytes before the start byte); a bad CRC throws.</summary>
        public static byte[] Read(Func<int> readByte)
        {
            int b;
            while ((b = readByte()) != Start)
                if (b < 0) throw new EndOfStreamException();
            int length = Next(readByte);
            var payload = new byte[length];
            for (int i = 0; i < length; i++) payload[i] = (byte)Next(readByte);
            if (Next(readByte) != Crc(payload, 0, length)) throw new InvalidDataException("CRC mismatch in the answer");
            return payload;
        }

        private static int Next(Func<int> readByte)
        {
            int b = readByte();
            if (b < 0) throw new EndOfStreamException();
            return b;
        }
    }
}
