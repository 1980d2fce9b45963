using System;
using System.Windows.Forms;
using Belraren.model;

namespace Belraren.view
{
    /// <summary>
    /// The WLAN window: opened from the Windows menu, made on first use and kept; it follows the
    /// printer choice.
    /// </summary>
    public partial class Main
    {
        public WifiForm wifiForm;
        public ToolStripMenuItem toolWLan;

        void InitWifi()
        {
            toolWLan = new ToolStripMenuItem("WLAN Connection".Translate());
            toolWLan.Click += (s, e) =>
            {
                if (wifiForm == null)
                {
                    wifiForm = new WifiForm();
                    wifiForm.OnPrinterChanged(wiiMachine.CurrentPrinter?.Name, EventArgs.Empty);
                }
                wifiForm.Show();
                wifiForm.BringToFront();
            };
            toolWindows.DropDownItems.Add(toolWLan);
            wiiMachine.PrinterChange += (s, printer) => wifiForm?.OnPrinterChanged(printer.Name, EventArgs.Empty);
        }
    }
}
