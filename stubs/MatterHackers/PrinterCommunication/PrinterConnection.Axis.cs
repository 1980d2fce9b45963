// Stand-in for MatterHackers.MatterControl.PrinterCommunication (outside library, not served by any
// registry): the axes a printer connection moves or homes.
namespace MatterHackers.MatterControl.PrinterCommunication
{
    public partial class PrinterConnection
    {
        public enum Axis
        {
            X,
            Y,
            Z,
            E,
            XY,
            All
        }
    }
}
