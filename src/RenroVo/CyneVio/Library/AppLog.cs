using NorthernApex.Logger;

namespace RenroVo.CyneVio.Library
{
    /// <summary>
    /// Levels of the application log, mapped onto the log writer's own.
    /// </summary>
    public enum LogLevel
    {
        INFO = NorthernApex.Logger.LogLevel.Information,
        WARN = NorthernApex.Logger.LogLevel.Warning,
        ERROR = NorthernApex.Logger.LogLevel.Error,
    }

    /// <summary>
    /// Writes the application's messages to the program's log.
    /// </summary>
    public class AppLog
    {
        public void LogMessage(LogLevel level, string message)
        {
            LogWriter.Default.Log((NorthernApex.Logger.LogLevel)level, message);
        }
    }
}
