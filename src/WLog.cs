/*
 * Configures NLog for the application and offers static logging helpers. The constructor creates a
 * log folder under the local application data directory, sends Info and above to the console and
 * Debug and above to a dated file, installs that configuration globally and stores itself in
 * Instance. The static methods forward to the shared class logger or to a logger by name, and
 * ErrorLimit caps how often each key is logged.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using NLog;
using NLog.Config;
using NLog.Targets;
using System.IO;

namespace Belraren
{

    public partial class WLog {

        public static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public string LogDir { get; private set; }

        public static WLog Instance { get; private set; }

        public WLog (string applicationName) {
            var localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            LogDir = Path.Combine(localAppData, applicationName, "log");
            Directory.CreateDirectory(LogDir);
            var config = new LoggingConfiguration();
    
    
            // The file name carries the current date, so a new file starts each day; a file is
            // archived once it exceeds 10485760 bytes (10 × 1024 × 1024), with at most 10 archives
            // kept.
            var logfile = new FileTarget("logfile") { 
                FileName = Path.Combine(LogDir ,"log-${shortdate}.log"),
                Layout = "${longdate}|${event-properties:item=EventId_Id:whenEmpty=0}|${level:uppercase=true}|${logger}|${message} ${exception:format=tostring}",
                MaxArchiveDays = 1,
                MaxArchiveFiles = 10,
                ArchiveAboveSize = 10485760
            };
            var logconsole = new ConsoleTarget("logconsole");
    

            config.AddRule(LogLevel.Info, LogLevel.Fatal, logconsole, "*");
     
            config.AddRule(LogLevel.Debug, LogLevel.Fatal, logfile, "*");
    

            // This replaces any earlier NLog configuration, so a second WLog resets the targets
            // and Instance then refers to the newest object.
            LogManager.Configuration = config;

            Logger.Info("log configuration finished," + applicationName + " Starting");

            Instance = this;
    
            
        }


        /// <summary>
        /// Counts, per key, how many errors ErrorLimit has written; entries stay for the life of
        /// the process.
        /// </summary>
        static private Dictionary<string, int> errorDict = new Dictionary<string, int>();

        public static void Debug([Localizable(false)] string message) { Logger.Debug(message); }

        public static void Warn([Localizable(false)] string message) { Logger.Warn(message); }

        public static void Error(Exception exception,
            [Localizable(false)] string message) { Logger.Error(exception, message); }

        public static void Error([Localizable(false)] string message) { Logger.Error(message); }

        /// <summary>
        /// With limit 3, the first three calls for a key are logged and later ones are dropped;
        /// with limit 0, the first call is still logged.
        /// </summary>
        public static void ErrorLimit(string key, int limit, [Localizable(false)] string message) { 
            if (errorDict.ContainsKey(key) == false) {
                Logger.Error(message);
                errorDict[key] = 1;
            } else {
                int n = errorDict[key];
                if (n < limit) {
                    Logger.Error(message);
                    errorDict[key]++;
                }
            }
        }

        public static void Info([Localizable(false)] string message) { Logger.Info(message); }

        /// <summary>
        /// Logs under the given name rather than the shared Logger; the "*" rules still route it to
        /// both targets.
        /// </summary>
        public static void Error(string name, [Localizable(false)] string message) {
            LogManager.GetLogger(name).Error(message);
        }

        public static void Info(string name, [Localizable(false)] string message) {
            LogManager.GetLogger(name).Info(message);
        }
    
    }
}
