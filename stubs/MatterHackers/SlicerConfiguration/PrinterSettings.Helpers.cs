// Stand-in for MatterHackers.MatterControl.SlicerConfiguration (outside library, not served by any
// registry): the helpers of a printer's settings that the serial window calls.
namespace MatterHackers.MatterControl.SlicerConfiguration
{
    public partial class PrinterSettings
    {
        public PrinterSettingsHelpers Helpers => new PrinterSettingsHelpers(this);
    }

    public class PrinterSettingsHelpers
    {
        private readonly PrinterSettings settings;

        public PrinterSettingsHelpers(PrinterSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>Remembers the port the printer was last connected on (setting com_port).</summary>
        public void SetComPort(string port)
        {
            settings.SetValue("com_port", port);
        }
    }
}
