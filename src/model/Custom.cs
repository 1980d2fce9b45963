using System.Collections.Generic;
using Belraren.Cloud;
using Microsoft.Win32;

namespace Belraren.model
{
    /// <summary>
    /// The program's own settings root: a key under HKEY_CURRENT_USER that every window reads and
    /// writes its values through.
    /// </summary>
    public static class Custom
    {
        public static RegistryKey BaseKey { get; private set; }

        /// <summary>
        /// The cloud accounts signed in during this run, by account name.
        /// </summary>
        public static Dictionary<string, User> users { get; } = new Dictionary<string, User>();

        /// <summary>
        /// Opens (or creates) the program's key. Called once at start, before anything reads it.
        /// </summary>
        public static void Initialize()
        {
            BaseKey = Registry.CurrentUser.CreateSubKey(@"Software\Belraren");
        }

        /// <summary>
        /// The shop page for filament in the given language.
        /// </summary>
        public static string GetBuyFilamentLink(string language)
        {
            return "http://service.example/Shop/Filament?lang=" + language;
        }
    }
}
