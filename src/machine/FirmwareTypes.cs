namespace Belraren.machine
{
    /// <summary>
    /// What the firmware of a USB printer speaks: G-code (Marlin), G-code with uploads to its SD card
    /// (WMarlin), or X3G (salifish, for mightyboard printers).
    /// </summary>
    public enum FirmwareTypes
    {
        Marlin,
        WMarlin,
        salifish
    }
}
