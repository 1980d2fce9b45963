/*
 * Wraps one log4net logger in static helpers: one points every rolling file appender in its
 * repository at a file under local application data, and the others log an exception tagged with a
 * type name.
 */
using log4net;
using System;
using System.IO;

namespace Belraren
{
    public partial class WLog
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WLog));

        public static void UpdateLogFilePath(string dataFolderName)
        {
            var appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string logFilePath = Path.Combine(appDataPath, dataFolderName, "log-belraren-s.log");

            var appenders = log.Logger.Repository.GetAppenders();
            if (appenders == null) return;

            foreach (var appender in appenders)
            {
                if (appender is log4net.Appender.RollingFileAppender fileAppender)
                {
                    // Example: dataFolderName "App" gives
                    // LocalApplicationData\App\log-belraren-s.log.
                    fileAppender.File = logFilePath;
                    // The new File value takes effect only once ActivateOptions reopens the
                    // appender.
                    fileAppender.ActivateOptions();
                }
            }
        }

        public static void Test()
        {
            log.Info("Entering application.");
            log.Debug("Did it again!");
            log.Info("Exiting application.");
        }

        public static void Debug(Type type, Exception e)
        {
            // The Type itself is the message, so its ToString text is logged.
            log.Debug(type, e);
        }

        public static void Info(Type type, Exception e, System.Diagnostics.StackTrace st = null)
        {
            string method = type.Name;
            if (st != null)
            {
                // Frame 0 is where the StackTrace was created, so passing new StackTrace() yields
                // e.g. "Worker.Run".
                method += '.' + st.GetFrame(0).GetMethod().Name;
            }
            log.Info(method, e);
        }

        public static void Error(Type type, Exception e, System.Diagnostics.StackTrace st = null)
        {
            string method = type.Name;
            if (st != null)
            {
                method += '.' + st.GetFrame(0).GetMethod().Name;
            }
            log.Error(method, e);
        }
    }
}
