using System;

namespace ExceptionUtils
{
    /// <summary>
    /// Flags: levels combine bitwise, so one setting can capture several levels.
    /// </summary>
    [Flags]
    public enum LoggingLevels
    {
        /// <summary>
        /// With None, no level is captured.
        /// </summary>
        None  = 0,
        Info  = 0x1,
        Debug = 0x2,
        Error = 0x4,
        /// <summary>
        /// Info | Debug | Error = 1 + 2 + 4 = 7; update this if a level is added.
        /// </summary>
        All   = 0x7
    }

    public interface ILogger
    {
        void Start();
        void Stop();

        /// <param name="entry">Details to log and date stamp.</param>
        /// <param name="level">Info, Debug or Error</param>
        void Log(string entry, LoggingLevels level);

        /// <summary>
        /// Copies the current log to a file on external media.
        /// </summary>
        /// <returns>True if successful.</returns>
        bool ExportLog(string drive);

        /// <summary>
        /// Designates which Log levels will be captured.
        /// </summary>
        LoggingLevels LoggingLevels
        {
            get;
            set;
        }

        /// <summary>
        /// Wrapper to Log with Debug Level.
        /// </summary>
        void Debug(string entry);
        /// <summary>
        /// Wrapper to Log with Info Level.
        /// </summary>
        void Info(string entry);
        /// <summary>
        /// Wrapper to Log with Error Level.
        /// </summary>
        void Error(string entry);

        /// <summary>
        /// Size of the log file
        /// </summary>
        /// <returns>bytes</returns>
        double LogSize();
        void ClearLog();
   }
}
