using System.Text.RegularExpressions;

namespace Belraren.Slicing
{
    /// <summary>
    /// What the engine's closing summary says about the print: its time and the filament it uses.
    /// Fed with every engine line that is not a progress line.
    /// </summary>
    public class InfoFromSlicer
    {
        /// <summary>The engine's own writing of the time, e.g. "0h 43m 15s".</summary>
        public string PrintTime { get; private set; }

        /// <summary>The filament length per extruder, e.g. "1.2791m" or "1.27985m, 1.28039m".</summary>
        public string FilamentUsed { get; private set; }

        public void Parse(string line)
        {
            Match m;
            if ((m = Regex.Match(line, @"^Print time \(hr\|min\|s\):\s*(.+)$")).Success)
            {
                PrintTime = m.Groups[1].Value.Trim();
            }
            else if ((m = Regex.Match(line, @"^;Filament used:\s*(.+)$")).Success)
            {
                FilamentUsed = m.Groups[1].Value.Trim();
            }
        }
    }
}
