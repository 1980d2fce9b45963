using System.Globalization;
using System.Text.RegularExpressions;

namespace Belraren.Slicing
{
    /// <summary>
    /// What the engine's closing summary says about the print: its time and the filament each
    /// extruder uses. Fed with every engine line that is not a progress line.
    /// </summary>
    public class InfoFromSlicer
    {
        /// <summary>Print time in seconds; -1 until the engine told it.</summary>
        public int PrintTimeSeconds { get; private set; } = -1;

        /// <summary>The engine's own writing of the time, e.g. "0h 43m 15s".</summary>
        public string PrintTime { get; private set; }

        /// <summary>Filament volume in mm³ for the first and the second extruder.</summary>
        public double Filament { get; private set; }
        public double Filament2 { get; private set; }

        /// <summary>The header's filament length, e.g. "1.2791m" or "1.27985m, 1.28039m".</summary>
        public string FilamentUsed { get; private set; }

        public void Parse(string line)
        {
            Match m;
            if ((m = Regex.Match(line, @"^Print time \(s\):\s*(\d+)")).Success)
            {
                PrintTimeSeconds = int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            }
            else if ((m = Regex.Match(line, @"^Print time \(hr\|min\|s\):\s*(.+)$")).Success)
            {
                PrintTime = m.Groups[1].Value.Trim();
            }
            else if ((m = Regex.Match(line, @"^Filament \(mm\^3\):\s*([\d.]+)")).Success)
            {
                Filament = double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            }
            else if ((m = Regex.Match(line, @"^Filament2:\s*([\d.]+)")).Success)
            {
                Filament2 = double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            }
            else if ((m = Regex.Match(line, @"^;Filament used:\s*(.+)$")).Success)
            {
                FilamentUsed = m.Groups[1].Value.Trim();
            }
        }
    }
}
