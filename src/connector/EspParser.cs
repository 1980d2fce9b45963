using System;
using System.Collections.Generic;

namespace Belraren.connector
{
    /// <summary>
    /// The ESP32 link's frames, in the order of PS: start byte 0xAA, payload length (2 bytes, little
    /// endian, 1..MaxPayload), payload (command byte, then its data), CRC-8 (polynomial 0x07, start 0)
    /// of the payload, end byte 0x55. Push takes the link's bytes one by one.
    /// </summary>
    public class EspParser
    {
        public const byte StartByte = 0xAA;
        public const byte EndByte = 0x55;
        public const int MaxPayload = 4096;

        PS state = PS.Start;
        int length;
        int lengthBytes;
        List<byte> payload = new List<byte>();
        byte crc;

        /// <summary>
        /// Returns OK while a frame is under way and when one ends well (then payload holds it);
        /// a broken frame gives its PERROR and the parser waits for the next start byte. Bytes
        /// before a start byte are skipped.
        /// </summary>
        public PERROR Push(byte b, out byte[] frame)
        {
            frame = null;
            switch (state)
            {
                case PS.Start:
                    if (b == StartByte)
                    {
                        state = PS.Len;
                        length = lengthBytes = 0;
                        payload.Clear();
                    }
                    return PERROR.OK;
                case PS.Len:
                    length |= b << (8 * lengthBytes++);
                    if (lengthBytes < 2)
                    {
                        return PERROR.OK;
                    }
                    if (length == 0)
                    {
                        return Fail(PERROR.PacketError);
                    }
                    if (length > MaxPayload)
                    {
                        return Fail(PERROR.BufferOverflow);
                    }
                    state = PS.Payload;
                    return PERROR.OK;
                case PS.Payload:
                    payload.Add(b);
                    if (payload.Count == length)
                    {
                        state = PS.CRC;
                    }
                    return PERROR.OK;
                case PS.CRC:
                    crc = b;
                    state = PS.End;
                    return PERROR.OK;
                default:
                    if (b != EndByte)
                    {
                        return Fail(PERROR.PacketNoEnd);
                    }
                    byte[] data = payload.ToArray();
                    if (Crc8(data, 0, data.Length) != crc)
                    {
                        return Fail(PERROR.CRCMismatch);
                    }
                    state = PS.Start;
                    frame = data;
                    return PERROR.OK;
            }
        }

        PERROR Fail(PERROR error)
        {
            state = PS.Start;
            return error;
        }

        /// <summary>
        /// One frame for the command and its data.
        /// </summary>
        public static byte[] Pack(byte command, byte[] data)
        {
            int n = 1 + (data?.Length ?? 0);
            byte[] frame = new byte[n + 5];
            frame[0] = StartByte;
            frame[1] = (byte)n;
            frame[2] = (byte)(n >> 8);
            frame[3] = command;
            data?.CopyTo(frame, 4);
            frame[n + 3] = Crc8(frame, 3, n);
            frame[n + 4] = EndByte;
            return frame;
        }

        public static byte Crc8(byte[] data, int offset, int count)
        {
            byte crc = 0;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (byte)((crc & 0x80) != 0 ? (crc << 1) ^ 0x07 : crc << 1);
                }
            }
            return crc;
        }
    }
}
