using System.IO;
using System.Linq;

namespace Belraren.connector
{
    /// <summary>
    /// File names for a printer's SD card, which takes 8.3 names only.
    /// </summary>
    public static class FileNameHelper
    {
        /// <summary>
        /// "My part v2.gcode" gives "MYPART~1.GCO": letters and digits of the name, upper case, at
        /// most eight (a longer name keeps six and gets ~1), with the extension GCO.
        /// </summary>
        public static string Get83GcodeName(string longName)
        {
            string name = new string(Path.GetFileNameWithoutExtension(longName ?? "").ToUpperInvariant()
                .Where(c => (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '_').ToArray());
            if (name.Length == 0)
            {
                name = "SERIAL";
            }
            if (name.Length > 8)
            {
                name = name.Substring(0, 6) + "~1";
            }
            return name + ".GCO";
        }
    }
}
