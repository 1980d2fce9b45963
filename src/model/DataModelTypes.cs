namespace Belraren.model
{
    /// <summary>
    /// An EEPROM value, as OnEEPROMAdded in DataModel names it.
    /// </summary>
    public class EEPROMParameter
    {
    }

    /// <summary>
    /// A Marlin EEPROM value, as OnEEPROMMarlinAdded in DataModel names it.
    /// </summary>
    public class EEPROMMarlinStorage
    {
    }

    /// <summary>
    /// A temperature reading, as OnTempHistory in DataModel names it.
    /// </summary>
    public class TemperatureEntry
    {
    }

    /// <summary>
    /// A model in the 3D view, as onObjectSelected in DataModel names it.
    /// </summary>
    public class ThreeDModel
    {
    }
}

namespace Belraren.view
{
    /// <summary>
    /// A two-state button, as SwitchEventHandler in DataModel names it.
    /// </summary>
    public class SwitchButton
    {
    }
}
