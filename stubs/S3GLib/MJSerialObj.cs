// Stand-in for S3GLib.Drivers.MJSerialObj, the serial port the machine talks through: it frames
// X3G packets (0xD5, payload length, payload, CRC-8 of the payload) and waits for the answer.
using System;
using System.IO;
using System.IO.Ports;

namespace S3GLib.Drivers
{
    public class MJSerialObj
    {
        private SerialPort port;
        private readonly object sync = new object();

        internal bool IsOpen => port != null && port.IsOpen;

        internal void Open(string portName, int baudRate)
        {
            Close();
            port = new SerialPort(portName, baudRate) { ReadTimeout = 1000, WriteTimeout = 1000 };
            port.Open();
        }

        internal void Close()
        {
            lock (sync)
            {
                try { port?.Close(); } catch (IOException) { }
                port = null;
            }
        }

        /// <summary>Sends one packet and returns the answer's payload (response code first).</summary>
        internal byte[] Exchange(byte[] payload, int timeoutMs)
        {
            lock (sync)
            {
                if (!IsOpen) throw new IOException("port closed");
                port.ReadTimeout = timeoutMs;
                port.DiscardInBuffer();
                var packet = Packet.Encode(payload);
                port.Write(packet, 0, packet.Length);
                return Packet.Read(() => port.ReadByte());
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
