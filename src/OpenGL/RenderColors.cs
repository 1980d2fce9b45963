/*
 * Holds the two display colors for the right and left extruders and maps material or combo indices
 * onto them. OnExtruderTrainsChanged sets the right extruder number and derives the left one from
 * it, and lookups compare indices against those numbers. Colors start from HSL defaults and
 * ReadMaterialColors replaces them from user settings. Each SetMaterialColor writes both colors
 * back.
 */
using MatterHackers.Agg;
using MatterHackers.MatterControl;
using System.Collections.Generic;

namespace Belraren.OpenGL
{
    public class RenderColors
    {
        public const string RightColorKey = "RightColorKey";
        public const string LeftColorKey = "LeftColorKey";
        public Dictionary<string, Color> MaterialColors { get; private set; }

        public int RightExtruder { get; private set; }

        public int LeftExtruder { get; private set; } = 1;

        public int ExtruderCount { get; private set; } = 1;

        public RenderColors()
        {
            this.MaterialColors = new Dictionary<string, Color>
            {
                { RightColorKey, ColorF.FromHSL(0, .99, .49).ToColor() },
                { LeftColorKey, ColorF.FromHSL(.1, .99, .49).ToColor() },
            };
        }

        public void OnExtruderTrainsChanged(object sender, int rightExtruder)
        {
            this.RightExtruder = rightExtruder;
            // XOR with 1 pairs 0 with 1 and 1 with 0; a value of 2 would give 3.
            this.LeftExtruder = rightExtruder ^ 1;
        }

        /// <summary>
        /// An index that matches neither extruder, such as -1, gets the left color when the right
        /// extruder is not 0 and the right color otherwise.
        /// </summary>
        public Color GetMaterialColor(int materialIndex)
        {
            if (materialIndex == this.RightExtruder)
            {
                return this.MaterialColors[RightColorKey];
            }
            else if (materialIndex == this.LeftExtruder)
            {
                return this.MaterialColors[LeftColorKey];
            }
            else if(this.RightExtruder != 0)
            {
                return this.MaterialColors[LeftColorKey]; //同时打印的情况下，右喷为1，左喷为0，为第三种情况
            }
            return this.MaterialColors[RightColorKey];
        }

        /// <summary>
        /// Each change is saved at once; a key other than the two constants is kept in memory but
        /// never saved.
        /// </summary>
        public void SetMaterialColor(string key, Color color)
        {
            this.MaterialColors[key] = color;
            this.SaveMaterialColors();
        }

        /// <summary>
        /// A setting that reads as null keeps the color already in the dictionary, so the defaults
        /// stay in place when nothing was saved.
        /// </summary>
        public void ReadMaterialColors()
        {
            var rightColor = UserSettings.Instance.get(RenderColors.RightColorKey);
            if (rightColor != null)
            {
                this.MaterialColors[RenderColors.RightColorKey] = new Color(rightColor);
            }

            var leftColor = UserSettings.Instance.get(RenderColors.LeftColorKey);
            if (leftColor != null)
            {
                this.MaterialColors[RenderColors.LeftColorKey] = new Color(leftColor);
            }
        }

        public void SaveMaterialColors()
        {
            if (this.MaterialColors.TryGetValue(RenderColors.RightColorKey, out Color rightColor))
            {
                // Stored as an HTML color string, the same string ReadMaterialColors hands back to
                // the Color constructor.
                UserSettings.Instance.set(RenderColors.RightColorKey, rightColor.GetAsHTMLString());
            }

            if (this.MaterialColors.TryGetValue(RenderColors.LeftColorKey, out Color leftColor))
            {
                UserSettings.Instance.set(RenderColors.LeftColorKey, leftColor.GetAsHTMLString());
            }
        }


        /// <summary>
        /// Combo positions are fixed: 0 is the right color and 1 the left, whatever the current
        /// extruder numbering.
        /// </summary>
        public Color GetColorFromCombo(int selectedIndex)
        {
            if (selectedIndex == 0)
            {
                return this.MaterialColors[RightColorKey];
            }
            else if (selectedIndex == 1)
            {
                return this.MaterialColors[LeftColorKey];
            }
            else if (this.RightExtruder != 0)
            {
                return this.MaterialColors[LeftColorKey];
            }
            return this.MaterialColors[RightColorKey];

        }

        /// <summary>
        /// Index 0 and the blank index -1 take the color of whichever side extruder 0 is on; with
        /// RightExtruder 1, index 0 gets the left color and index 1 the right.
        /// </summary>
        public Dictionary<int, Color> GetMaterialIndexColors()
        {
            var materialIndexColors = new Dictionary<int, Color>();
            if (this.RightExtruder == 0)
            {
                materialIndexColors[-1] = materialIndexColors[0] = this.MaterialColors[RightColorKey]; //-1表示空白区,0表示右喷,1表示左喷
                materialIndexColors[1] = this.MaterialColors[LeftColorKey];
            }
            else
            {
                materialIndexColors[-1] = materialIndexColors[0] = this.MaterialColors[LeftColorKey];
                materialIndexColors[1] = this.MaterialColors[RightColorKey];
            }
            return materialIndexColors;
        }
    }
}
