namespace Belraren.view
{
    /// <summary>
    /// The program's log of host lines (Main.conn), e.g. the slicing engine's output: written to
    /// the log file.
    /// </summary>
    public class HostConnection
    {
        /// <summary>Every line goes to the log file.</summary>
        public void log(string text, bool response, int level)
        {
            WLog.Info(text);
        }
    }
}
