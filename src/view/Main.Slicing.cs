using System;
using System.Windows.Forms;
using Belraren.view.utils;

namespace Belraren.view
{
    /// <summary>
    /// Slicing in the main window: the basic panel beside the plate, the slicer with its settings
    /// form, and the host log the engine's lines go to.
    /// </summary>
    public partial class Main
    {
        public static Slicer slicer;
        public static HostConnection conn;
        public SlicerPanel slicerPanel;

        private void InitSlicing()
        {
            conn = new HostConnection();
            slicer = new Slicer();
            slicerPanel = new SlicerPanel { Dock = DockStyle.Right };
            Controls.Add(slicerPanel);
            tabMain.BringToFront();
            slicer.cura = new CuraEngine2();
            slicer.cura.buttonApply.Click += (s, e) => slicer.cura.WriteAdvanceUIToJson();
            slicer.cura.FormClosing += (s, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    slicer.cura.Hide();
                    slicer.cura.WriteAdvanceUIToJson();
                }
            };
            if (wiiMachine.CurrentPrinter != null)
            {
                slicerPanel.LoadMachine(wiiMachine.CurrentPrinter);
            }
            wiiMachine.PrinterChange += (s, printer) => slicerPanel.LoadMachine(printer);
        }

        /// <summary>While a slice runs only Kill can be pressed.</summary>
        public void EnableSlcingControl(bool enable)
        {
            slicerPanel.buttonSlice.Enabled = enable;
            slicerPanel.buttonKill.Enabled = !enable;
        }

        /// <summary>
        /// After profiles were read: the panel's values go into the settings form, which keeps the
        /// extruders' temperatures for the engine's command line.
        /// </summary>
        public void Copydata()
        {
            slicer.cura.WriteBasicUIOtherSetting2Json(slicerPanel.BasicSettings());
        }
    }
}
