using System;
using System.Collections.Generic;

namespace Belraren.view
{
    /// <summary>
    /// The program's log of host lines (Main.conn), e.g. the slicing engine's output: kept in memory
    /// for the window and written to the log file.
    /// </summary>
    public class HostConnection
    {
        private const int MaxLines = 5000;

        public readonly List<string> lines = new List<string>();

        /// <summary>Raised with each new line, from the thread that logged it.</summary>
        public event Action<string> LineAdded;

        /// <summary>Level 4 and above is also written to the log file.</summary>
        public void log(string text, bool response, int level)
        {
            lock (lines)
            {
                lines.Add(text);
                if (lines.Count > MaxLines) lines.RemoveAt(0);
            }
            if (level >= 4) WLog.Info(text);
            LineAdded?.Invoke(text);
        }
    }
}
