using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Belraren.view.utils
{
    /// <summary>
    /// Number and path helpers shared by the settings windows. Numbers are read with the invariant
    /// culture, so "0.2" means the same on every machine.
    /// </summary>
    public static class ParseWii
    {
        private static readonly Color WarningColor = Color.MistyRose;

        /// <summary>
        /// The G-code file the slicer writes for a model file: the same path with .gcode.
        /// </summary>
        public static string StlToGCode(string stlFile)
        {
            return Path.ChangeExtension(stlFile, ".gcode");
        }

        public static string wrapQuotes(string s)
        {
            return "\"" + s + "\"";
        }

        /// <summary>
        /// Text that is not a number gives defaultValue.
        /// </summary>
        public static double stringToDouble(string s, double defaultValue = 0)
        {
            if (double.TryParse(s?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
            {
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// Reads a number from the box. Text that is not a number gives defaultValue, a number
        /// outside min..max is clamped to the nearer bound; either way the box is coloured as a
        /// warning until it holds a good value again.
        /// </summary>
        public static double textboxParseAndWarning(TextBox box, double min, double max, double defaultValue)
        {
            if (!double.TryParse(box.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
            {
                box.BackColor = WarningColor;
                return defaultValue;
            }
            if (value < min || value > max)
            {
                box.BackColor = WarningColor;
                return Math.Max(min, Math.Min(max, value));
            }
            box.BackColor = SystemColors.Window;
            return value;
        }

        /// <summary>
        /// Like textboxParseAndWarning with min as the default, rounded to decimals places. The box
        /// keeps what the user is typing.
        /// </summary>
        public static double textboxParseAndWarningChange(TextBox box, double min, double max, int decimals)
        {
            return Math.Round(textboxParseAndWarning(box, min, max, min), decimals);
        }
    }
}
