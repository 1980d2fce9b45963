// Stand-in for MatterHackers.Agg.Color and ColorF (outside library, not served by any registry).
using System;
using System.Globalization;

namespace MatterHackers.Agg
{
    public struct Color
    {
        public byte red;
        public byte green;
        public byte blue;
        public byte alpha;

        public Color(int red, int green, int blue, int alpha = 255)
        {
            this.red = (byte)red;
            this.green = (byte)green;
            this.blue = (byte)blue;
            this.alpha = (byte)alpha;
        }

        /// <summary>
        /// Reads "#RRGGBB" or "#RRGGBBAA" (the leading # may be left out).
        /// </summary>
        public Color(string htmlString)
        {
            string hex = htmlString.Trim().TrimStart('#');
            if (hex.Length != 6 && hex.Length != 8)
            {
                throw new FormatException("Not an HTML colour: " + htmlString);
            }
            red = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
            green = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
            blue = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
            alpha = hex.Length == 8 ? byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber) : (byte)255;
        }

        public int Red0To255 => red;

        public int Green0To255 => green;

        public int Blue0To255 => blue;

        public string GetAsHTMLString()
        {
            return $"#{red:X2}{green:X2}{blue:X2}{alpha:X2}";
        }
    }

    /// <summary>
    /// A colour with 0..1 channels.
    /// </summary>
    public struct ColorF
    {
        public float red;
        public float green;
        public float blue;
        public float alpha;

        public ColorF(double red, double green, double blue, double alpha = 1)
        {
            this.red = (float)red;
            this.green = (float)green;
            this.blue = (float)blue;
            this.alpha = (float)alpha;
        }

        public static ColorF FromHSL(double hue0To1, double saturation0To1, double lightness0To1)
        {
            if (saturation0To1 == 0)
            {
                return new ColorF(lightness0To1, lightness0To1, lightness0To1);
            }
            double q = lightness0To1 < 0.5 ? lightness0To1 * (1 + saturation0To1) : lightness0To1 + saturation0To1 - lightness0To1 * saturation0To1;
            double p = 2 * lightness0To1 - q;
            return new ColorF(HueToChannel(p, q, hue0To1 + 1.0 / 3), HueToChannel(p, q, hue0To1), HueToChannel(p, q, hue0To1 - 1.0 / 3));
        }

        private static double HueToChannel(double p, double q, double t)
        {
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            if (t < 1.0 / 6) return p + (q - p) * 6 * t;
            if (t < 1.0 / 2) return q;
            if (t < 2.0 / 3) return p + (q - p) * (2.0 / 3 - t) * 6;
            return p;
        }

        public Color ToColor()
        {
            return new Color(ToByte(red), ToByte(green), ToByte(blue), ToByte(alpha));
        }

        private static int ToByte(float channel) => (int)Math.Round(Math.Max(0, Math.Min(1, channel)) * 255);
    }

    /// <summary>
    /// How far a long task has come.
    /// </summary>
    public class ProgressStatus : EventArgs
    {
        public double Progress0To1 { get; set; }
    }
}
