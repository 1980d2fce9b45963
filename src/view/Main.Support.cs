using System.Windows.Forms;
using Belraren.model;
using Belraren.view.Slicing;

namespace Belraren.view
{
    public partial class Main
    {
        /// <summary>
        /// Set once the main window is shown. Until then the manual support settings only load, and
        /// write nothing back to the registry.
        /// </summary>
        public bool initFinished;
        public ManualSupportSettingForm manualSupportSettingForm;
        public PrusaSettingsForm prusaSettingsForm;
        public ToolStripItem toolManualSupport;
        /// <summary>
        /// Shown only while the current machine has a prusa element.
        /// </summary>
        public ToolStripItem toolPrusaSettings;

        private void InitSupport()
        {
            manualSupportSettingForm = new ManualSupportSettingForm();
            manualSupportSettingForm.SetManualSupportControlsFromSupportKey();
            toolManualSupport = toolWindows.DropDownItems.Add("", null, (s, e) => manualSupportSettingForm.Show());
            toolPrusaSettings = toolWindows.DropDownItems.Add("", null, (s, e) =>
            {
                prusaSettingsForm = prusaSettingsForm ?? new PrusaSettingsForm();
                prusaSettingsForm.Show();
            });
            toolPrusaSettings.Visible = wiiMachine.CurrentPrinter?.Prusa != null;
            wiiMachine.PrinterChange += (s, printer) => toolPrusaSettings.Visible = printer.Prusa != null;
            translateSupport();
            languageChanged += translateSupport;
            Shown += (s, e) => initFinished = true;
        }

        private void translateSupport()
        {
            toolManualSupport.Text = Trans.T("Customize support setting");
            toolPrusaSettings.Text = Trans.T("Prusa settings");
        }
    }
}
