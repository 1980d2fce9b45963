// Stand-in for MatterHackers.MatterControl.UserSettings (outside library, not served by any
// registry): the user's own settings, kept in a file so they last across restarts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MatterHackers.MatterControl
{
    public class UserSettings
    {
        private static UserSettings instance;
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private readonly object locker = new object();

        /// <summary>
        /// A key=value line per setting.
        /// </summary>
        public static string SettingsFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MatterHackers", "usersettings.txt");

        public static UserSettings Instance => instance ?? (instance = new UserSettings());

        private UserSettings()
        {
            if (File.Exists(SettingsFile))
            {
                foreach (var line in File.ReadAllLines(SettingsFile))
                {
                    int equals = line.IndexOf('=');
                    if (equals > 0)
                    {
                        values[line.Substring(0, equals)] = line.Substring(equals + 1);
                    }
                }
            }
        }

        /// <summary>
        /// The value last set for key, or null when it was never set.
        /// </summary>
        public string get(string key)
        {
            lock (locker)
            {
                return values.TryGetValue(key, out string value) ? value : null;
            }
        }

        public void set(string key, string value)
        {
            lock (locker)
            {
                values[key] = value;
                Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
                File.WriteAllLines(SettingsFile, values.Select(pair => pair.Key + "=" + pair.Value));
            }
        }
    }
}
