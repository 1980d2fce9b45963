/*
 * Declares four enums for the LAN connector: packet sections in the order Start, Len, Payload,
 * CRC, End, then parse results, file-sending stages and printer states.
 */
using Belraren.Slicing;

namespace Belraren.connector
{
    public enum PS
    {
        Start,
        Len,
        Payload,
        CRC,
        End
    }

    public enum PERROR
    {
        /// <summary>
        /// OK is zero, so a default PERROR value reads as OK.
        /// </summary>
        OK,
        CRCMismatch,
        BufferOverflow,
        CmdUnspport,
        PacketError,
        PacketNoEnd
    }

    public enum FileSendingState
    {
        Start,
        Process,
        End,
        Error,
        Cancel
    }
    public enum LanPrinterStatus
    {
        SerialDisconnected,
        Idle,
        Printing,
        Pause,
        Cancel,
        PrintFinished,
        Unkown,
        Error
    }
}
