// Stand-in for S3GLib's logger (S3GLib.Base.logger, LoggerEvent): the library's messages go to
// whoever listens on LogEvent.
using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Belraren.Tests")]

namespace S3GLib
{
    public static class Base
    {
        public static Logger logger { get; } = new Logger();
    }

    public class Logger
    {
        public event EventHandler<LoggerEvent> LogEvent;

        internal void Log(string message) => LogEvent?.Invoke(this, new LoggerEvent(message));
    }

    public class LoggerEvent : EventArgs
    {
        public LoggerEvent(string message) { Message = message; }

        public string Message { get; }
    }
}
