using System;

namespace Belraren.Cloud
{
    /// <summary>
    /// OctoPrint's /api/printer answer (state, temperature), with the progress and job of the last
    /// /api/job answer kept beside them.
    /// </summary>
    public class PrinterState
    {
        public OctoPrinterStateText state;
        public OctoTemperature temperature;
        public OctoProgress progress;
        public JobState jobState;
    }

    public class OctoPrinterStateText
    {
        /// <summary>"Operational", "Printing", "Paused", "Offline", "Error", …</summary>
        public string text;
    }

    public class OctoTemperature
    {
        public OctoToolTemperature tool0;
        public OctoToolTemperature tool1;
        public OctoToolTemperature bed;
    }

    public class OctoToolTemperature
    {
        public double actual;
        public double target;
    }

    /// <summary>
    /// OctoPrint's /api/job answer: the file being printed and how far it is.
    /// </summary>
    public class JobState
    {
        public OctoJob job;
        public OctoProgress progress;
    }

    public class OctoJob
    {
        public OctoFile file;
    }

    public class OctoFile
    {
        public string name;
    }

    public class OctoProgress
    {
        /// <summary>Percent done, 0 to 100; null before a job starts.</summary>
        public double? completion;
        public int? printTime;
        public int? printTimeLeft;
    }

    public class PrinterConnectionEventArgs : EventArgs
    {
        public PrinterConnectionState State { get; }

        public PrinterConnectionEventArgs(PrinterConnectionState state)
        {
            State = state;
        }
    }

    public class OctoConnectionEventArgs : EventArgs
    {
        public OctoConnectionState State { get; }

        public OctoConnectionEventArgs(OctoConnectionState state)
        {
            State = state;
        }
    }
}
