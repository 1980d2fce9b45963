/*
 * Status enums for the printer link: OctoConnectionState for reachability of the printer host,
 * PrinterConnectionState for the printer's reported state, and RequestMethod for GET or POST.
 */
namespace Belraren.Cloud
{
    public enum OctoConnectionState
    {
        Disconected = 0,
        Connecting = 1,
        Connected = 2
    }

    public enum PrinterConnectionState
    {
        Disconected = 0,
        Operational = 1,
        Printing = 2,
        Paused = 3,
        PrinterError = 4,
        FormatError = 5,
        ConnectionError = 6,
        Cancelling = 7,
        SerialDiconnected = 8
    }

    public enum RequestMethod
    {
        Get = 0,
        Post = 1
    }
}
