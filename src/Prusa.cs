/*
 * Holds two string arrays, Print and Filament, with no logic.
 */
using MatterHackers.MatterControl.SlicerConfiguration;

namespace Belraren
{
    public class Prusa
    {
        public string[] Print { get; set; }
        public string[] Filament { get; set; }

        public Prusa()
        {
        }

    }
}
