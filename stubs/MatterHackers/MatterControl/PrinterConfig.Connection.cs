// Stand-in for MatterHackers.MatterControl.PrinterConfig (outside library, not served by any
// registry): the printer's connection, which reads the printer's settings as they are when used.
using MatterHackers.MatterControl.PrinterCommunication;

namespace MatterHackers.MatterControl
{
    public partial class PrinterConfig
    {
        private PrinterConnection connection;

        public PrinterConnection Connection => connection ?? (connection = new PrinterConnection(() => Settings));
    }
}
