using Belraren.model;
using Microsoft.Win32;

namespace Belraren.view
{
    /// <summary>
    /// The settings of the printer chosen in the main window: its name and its own registry key
    /// under Custom.BaseKey (printer\&lt;name&gt;).
    /// </summary>
    public class FormPrinterSettings
    {
        public RegistryKey currentPrinterKey;

        public string machineName;

        /// <summary>
        /// Follows the printer choice: opens (or creates) the chosen printer's key.
        /// </summary>
        public void SelectPrinter(string name)
        {
            machineName = name;
            currentPrinterKey = Custom.BaseKey.CreateSubKey(@"printer\" + name);
        }

        public bool CurrentIsMixMachine()
        {
            return Main.wiiMachine?.GetPrinter(machineName)?.IsMixMachine() ?? false;
        }
    }
}
