/*
 * Declares delegate types only, with no events or handlers, for callbacks. Belraren.model holds
 * the signatures for temperature, log, job progress, EEPROM, position, response and object move or
 * select callbacks. Belraren.view holds those for model removal, switch buttons, printer changes,
 * content changes and repair tools.
 */
using MatterHackers.Agg.Image;
using Belraren.machine;
using Belraren.model;
using Belraren.Printer;
using Belraren.view;

namespace Belraren.model
{
    #region delegate    

    public delegate void OnTempMonitor(uint time, float temp, float target, int output);
    public delegate void OnAnalyzerChange();
    public delegate void OnPrinterAction(string action);
    public delegate void OnPrinterConnectionChange(string msg);

    public delegate void OnLogCleared();
    /// <summary>
    /// Append and remove-last both receive the LogLine concerned, while clearing passes nothing.
    /// </summary>
    public delegate void OnLogAppend(LogLine line);
    public delegate void OnLogRemoveLast(LogLine line);

    public delegate void OnJobProgress(float percent);

    public delegate void OnEEPROMAdded(EEPROMParameter param);
    public delegate void OnEEPROMMarlinAdded(EEPROMMarlinStorage param);
    /// <summary>
    /// Carries a GCode object alongside the coordinates, and no E value, unlike OnPosChangeFast.
    /// </summary>
    public delegate void OnPosChange(GCode code, float x, float y, float z);
    public delegate void OnPosChangeFast(float x, float y, float z, float e, bool isSupport);//X,Y,Z, E
    public delegate void OnTempUpdate(float extruder, float printbed);

    /// <summary>
    /// It has the same name as OnResponse in Belraren.view, so files importing both namespaces must
    /// qualify it.
    /// </summary>
    public delegate void OnResponse(string response);

    public delegate void OnTempHistory(TemperatureEntry ent);
    public delegate void onObjectMoved(float dx, float dy);
    public delegate void onObjectSelected(ThreeDModel selModel);

    #endregion
}

namespace Belraren.view
{
    #region delegate    

    public delegate void ObjectModelRemovedEvent(PrintModel model);
    public delegate void SwitchEventHandler(SwitchButton button);
    /// <summary>
    /// Handlers receive a Windows registry key, which ties this signature to the Microsoft.Win32
    /// API.
    /// </summary>
    public delegate void PrinterChanged(Microsoft.Win32.RegistryKey printerKey, bool printerChanged);
    public delegate void ContentChangedEvent();
    public delegate void RepairToolDelegate(PrintModel model);

    /// <summary>
    /// It duplicates the Belraren.model delegate, and the two types are not interchangeable.
    /// </summary>
    public delegate void OnResponse(string response);

    #endregion
}
