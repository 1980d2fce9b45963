using System;
using System.IO;

namespace Belraren.view
{
    /// <summary>
    /// Settings that hold for every printer. Workdir is the program's work folder under the user's
    /// application data; it is made when the settings are created.
    /// </summary>
    public class GlobalSettings
    {
        public string Workdir { get; private set; }

        public GlobalSettings()
        {
            Workdir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Belraren");
            Directory.CreateDirectory(Workdir);
        }
    }
}
