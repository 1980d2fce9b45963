using System;
using System.Linq;
using System.Windows.Forms;
using Belraren.Printer;

namespace Belraren.view
{
    /// <summary>
    /// The main window: the printer choice, the menu for the other windows and the status strip.
    /// </summary>
    public partial class Main : Form
    {
        public static Main main;
        public static WiiMachine wiiMachine;
        public static GlobalSettings globalSettings;
        public static FormPrinterSettings printerSettings;
        /// <summary>
        /// Printer settings built from data/machine.xml; follows the printer choice.
        /// </summary>
        public static PrinterSettingHelper printerSettingHelper;

        public static bool IsMono => Type.GetType("Mono.Runtime") != null;

        public event languageChangedEvent languageChanged;

        /// <summary>
        /// The model or G-code file the user opened last; uploads and exports are named after it.
        /// </summary>
        public string lastFileLoadedName;

        public Main()
        {
            main = this;
            InitializeComponent();
            globalSettings = new GlobalSettings();
            printerSettings = new FormPrinterSettings();
            wiiMachine = new WiiMachine();
            var printer = wiiMachine.GetLastPrinter();
            printerSettingHelper = new PrinterSettingHelper(wiiMachine.machines, printer?.Name);
            wiiMachine.PrinterChange += OnPrinterChange;
            comboPrinter.Items.AddRange(wiiMachine.XmlMachines.Keys.ToArray<object>());
            if (printer != null)
            {
                wiiMachine.SetCurrentPrinter(printer.Name);
            }
            comboPrinter.SelectedIndexChanged += comboPrinter_SelectedIndexChanged;
            InitPlate();
            InitSupport();
            InitCloud();
            InitSlicing();
            InitUsb();
            InitX3g();
            InitWifi();
        }

        /// <summary>
        /// Runs the action on the window's thread; with wait, returns only when it has run.
        /// </summary>
        public static void InvokeUI(Action action, bool wait)
        {
            if (main == null || !main.IsHandleCreated || !main.InvokeRequired)
            {
                action();
            }
            else if (wait)
            {
                main.Invoke(action);
            }
            else
            {
                main.BeginInvoke(action);
            }
        }

        /// <summary>
        /// Puts a G-code file into the editor. A file the slicer wrote keeps the name of the model it
        /// came from; with showEditor the G-code tab comes to the front.
        /// </summary>
        public void LoadGCode(string file, bool fromSlicer, bool showEditor)
        {
            if (!fromSlicer)
            {
                lastFileLoadedName = file;
            }
            editor.LoadFile(file);
            if (showEditor)
            {
                tabMain.SelectedTab = tabGCode;
            }
        }

        private void OnPrinterChange(object sender, XmlMachine printer)
        {
            printerSettings.SelectPrinter(printer.Name);
            printerSettingHelper.SwapActivatePrinterSetting(printer.Name);
            comboPrinter.SelectedItem = printer.Name;
        }

        private void comboPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboPrinter.SelectedItem is string name && name != printerSettings.machineName)
            {
                wiiMachine.SetCurrentPrinter(name);
            }
        }

        private void toolExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
