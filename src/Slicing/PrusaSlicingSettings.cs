using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Belraren.Slicing
{
    /// <summary>
    /// The prusa slicing config: "key = value" lines in a file of the work folder. Keys the file
    /// lacks take the defaults of the layout's rows; booleans are written as 1 / 0.
    /// </summary>
    public class PrusaSlicingSettings
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public string FilePath { get; }

        public PrusaSlicingSettings(string filePath, IEnumerable<UiPageSetting> layout)
        {
            FilePath = filePath;
            foreach (var row in layout.SelectMany(p => p.GroupSettings).SelectMany(g => g.RowSettings))
            {
                values[row.Name] = row.Type == "bool" ? (row.GetBoolDefaultValue() ? "1" : "0") : row.GetStrDefaultValue();
            }
            if (!File.Exists(filePath))
            {
                return;
            }
            foreach (var line in File.ReadAllLines(filePath))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.StartsWith("#"))
                {
                    values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }

        /// <summary>
        /// The stored text, or null for an unknown key.
        /// </summary>
        public string GetString(string key)
        {
            return values.TryGetValue(key, out string value) ? value : null;
        }

        public bool GetBool(string key)
        {
            return IsTrue(GetString(key));
        }

        /// <summary>
        /// The value as a percentage: "20" and "20%" both give "20%".
        /// </summary>
        public string GetPercentStr(string key)
        {
            var value = GetString(key);
            return string.IsNullOrEmpty(value) || value.EndsWith("%") ? value : value + "%";
        }

        public void SetValue(string key, object value)
        {
            values[key] = value is bool b ? (b ? "1" : "0") : value?.ToString();
        }

        public void Save()
        {
            File.WriteAllLines(FilePath, values.Select(pair => pair.Key + " = " + pair.Value));
        }

        internal static bool IsTrue(string value)
        {
            return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
