namespace Belraren.connector
{
    /// <summary>
    /// The client for ESP32 printers: a TCP link carrying EspParser frames.
    /// </summary>
    public class EspClient
    {
        public const int DefaultPort = 8899;
    }
}
