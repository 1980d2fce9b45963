namespace Belraren.connector
{
    /// <summary>
    /// What a WiFi printer last reported: its work status, temperatures (°C) and the print it runs.
    /// </summary>
    public class LanPrinterMonitorInfo
    {
        public LanPrinterStatus WorkStatus { get; set; } = LanPrinterStatus.Unkown;
        public double T0Temp { get; set; }
        public double T1Temp { get; set; }
        public double BedTemp { get; set; }
        /// <summary>Percent, 0 to 100.</summary>
        public int PrintProgress { get; set; }
        public string PrintingFileName { get; set; } = "";

        public bool IsPrinting()
        {
            return WorkStatus == LanPrinterStatus.Printing;
        }

        public bool IsPaused()
        {
            return WorkStatus == LanPrinterStatus.Pause;
        }
    }

    /// <summary>
    /// What a WiFi printer tells about itself once connected.
    /// </summary>
    public class LanPrinterAttribute
    {
        public string Name { get; set; }
        public string Firmware { get; set; }
    }
}
