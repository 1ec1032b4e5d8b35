// Stand-in for NorthernApex.Logger: a plain thread-safe file logger. One line per entry,
// appended to Path: "yyyy-MM-dd HH:mm:ss.fff [Level] message". Nothing is written while Path is
// null or empty.
namespace NorthernApex.Logger
{
    using System;
    using System.Globalization;
    using System.IO;

    public enum LogLevel
    {
        Debug,
        Information,
        Warning,
        Error,
    }

    public class LogWriter
    {
        private static readonly LogWriter _Default = new LogWriter();

        private readonly object _Sync = new object();
        private string _Path;

        /// <summary>The one shared instance.</summary>
        public static LogWriter Default
        {
            get { return _Default; }
        }

        /// <summary>The log file; null or empty writes nothing.</summary>
        public string Path
        {
            get { lock (_Sync) { return _Path; } }
            set { lock (_Sync) { _Path = value; } }
        }

        /// <summary>
        /// Appends one line. string.Format is applied only when args are given, because callers
        /// pass preformatted text that may contain braces. Line breaks inside the message become
        /// " | " so each entry stays on one line. Failures to write the file are swallowed:
        /// logging never breaks the caller.
        /// </summary>
        public void Log(LogLevel level, string format, params object[] args)
        {
            string message = ((args != null) && (args.Length > 0)) ? string.Format(CultureInfo.InvariantCulture, format, args) : format;

            string line = string.Format(
                CultureInfo.InvariantCulture,
                "{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}",
                DateTime.Now,
                level,
                (message ?? string.Empty).Replace("\r\n", " | ").Replace('\n', ' ').Replace('\r', ' '),
                Environment.NewLine);

            lock (_Sync)
            {
                try
                {
                    if (!string.IsNullOrEmpty(_Path))
                    {
                        File.AppendAllText(_Path, line);
                    }
                }
                catch (Exception ex) when ((ex is IOException) || (ex is UnauthorizedAccessException) || (ex is NotSupportedException) || (ex is ArgumentException))
                {
                }
            }
        }
    }
}
