namespace Belraren.connector
{
    /// <summary>
    /// The type of Lan connector.
    /// </summary>
    public enum WLanType
    {
        ESP32,
        WifiCam,
        OctoPrint
    }
    /// <summary>
    /// The different status of Lan connector
    /// </summary>
    public enum WNetStatus
    {
        /// <summary>
        /// Disconnected is zero, so an unset status reads as Disconnected.
        /// </summary>
        Disconnected,
        Connected,
        Connecting,
        Error,
        Timeout
    }
}
