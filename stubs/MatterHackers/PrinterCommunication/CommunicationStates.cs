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
    /// The state of one upload to the printer's SD card (M28 … M29): how many queued items the printer
    /// has taken and whether it refused one.
    /// </summary>
    public class WMarlinSendFileStream
    {
        public int ItemsDone { get; internal set; }

        public bool Failed { get; internal set; }

        public void Reset()
        {
            ItemsDone = 0;
            Failed = false;
        }
    }
}
