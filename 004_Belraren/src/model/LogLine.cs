namespace Belraren.model
{
    /// <summary>
    /// One line of the printer log, as the log delegates in DataModel name it.
    /// </summary>
    public class LogLine
    {
    }
}
