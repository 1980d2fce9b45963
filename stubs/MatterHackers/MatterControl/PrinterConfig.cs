// Stand-in for MatterHackers.MatterControl.PrinterConfig (outside library, not served by any
// registry): one printer's settings and view state. Other parts of this partial class add more.
using System;
using MatterHackers.MatterControl.PartPreviewWindow;
using MatterHackers.MatterControl.SlicerConfiguration;

namespace MatterHackers.MatterControl
{
    public partial class PrinterConfig
    {
        private readonly Func<PrinterSettings> settings;

        /// <summary>
        /// settings gives the printer's settings each time they are read, so they may follow a choice.
        /// </summary>
        public PrinterConfig(Func<PrinterSettings> settings)
        {
            this.settings = settings;
        }

        public PrinterSettings Settings => settings();

        public PrinterViewState ViewState { get; } = new PrinterViewState();
    }

    public class PrinterViewState
    {
        public PartViewMode ViewMode { get; set; } = PartViewMode.Model;
    }
}
