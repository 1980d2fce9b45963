// Stand-in for MatterHackers.MatterControl.PrinterCommunication (outside library, not served by any
// registry): the states of a printer connection, and the temperature a printer reported.
using System;

namespace MatterHackers.MatterControl.PrinterCommunication
{
    public enum CommunicationStates
    {
        Disconnected,
        AttemptingToConnect,
        FailedToConnect,
        Connected,
        PreparingToPrint,
        PrintingFromGCode,
        PrintingFromSd,
        Paused,
        PrintFinished,
        Disconnecting,
        ConnectionLost
    }

    public class TemperatureEventArgs : EventArgs
    {
        public TemperatureEventArgs(int index0Based, double temperature)
        {
            Index0Based = index0Based;
            Temperature = temperature;
        }

        /// <summary>The extruder (0, 1, …); the bed reads 0.</summary>
        public int Index0Based { get; }

        public double Temperature { get; }
    }

    /// <summary>
    /// The state of the file being sent (an upload to the printer's SD card, M28 … M29, or a print):
    /// how many queued items the printer has taken.
    /// </summary>
    public class WMarlinSendFileStream
    {
        internal int ItemsDone { get; set; }

        public void Reset()
        {
            ItemsDone = 0;
        }
    }
}
