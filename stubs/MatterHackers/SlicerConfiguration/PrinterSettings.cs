// Stand-in for MatterHackers.MatterControl.SlicerConfiguration (outside library, not served by any
// registry): the printer settings store with only the members the program calls.
using System.Collections.Generic;

namespace MatterHackers.MatterControl.SlicerConfiguration
{
    public enum BedShape
    {
        Rectangular,
        Circular
    }

    public static class SettingsKey
    {
        public const string bed_shape = "bed_shape";
        public const string bed_size = "bed_size";
        public const string build_height = "build_height";
        public const string connect_gcode = "connect_gcode";
        public const string driver_type = "driver_type";
        public const string extruder_count = "extruder_count";
        public const string filament_diameter = "filament_diameter";
        public const string print_center = "print_center";
        public const string printer_name = "printer_name";
        public const string send_with_checksum = "send_with_checksum";
    }

    /// <summary>
    /// Key/value settings of one printer. A key that was never set reads as an empty string.
    /// </summary>
    public partial class PrinterSettings
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public string ID { get; set; }

        public string PrinterName { get; set; }

        public int ExtruderCount { get; set; } = 1;

        public void SetValue(string settingsKey, string settingsValue)
        {
            values[settingsKey] = settingsValue;
        }

        public string GetValue(string settingsKey)
        {
            return values.TryGetValue(settingsKey, out string value) ? value : "";
        }
    }
}
