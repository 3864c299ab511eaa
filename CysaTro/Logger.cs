/*
 * Writes timestamped, tab-separated entries to log.txt in the current working directory, one line
 * per entry. Each entry is kept only if its level is among the enabled LoggingLevels flags. Debug,
 * Error and Info all pass through Log.
 */
using System;
using System.IO;

using ExceptionUtils;

namespace CysaTro
{
    internal class Logger : ILogger
    {
        private const string LogFileName = "log.txt";

        /// <summary>
        /// Debug, Error and Info are enabled by default. Log drops any level whose flag is not set
        /// here.
        /// </summary>
        public LoggingLevels LoggingLevels { get; set; } =
            LoggingLevels.Debug | LoggingLevels.Error | LoggingLevels.Info;

        public void ClearLog()
        {
            if (!File.Exists(LogFileName))
                File.CreateText(LogFileName).Dispose();

            // Empties the file, creating it first when it does not exist.
            File.WriteAllText(LogFileName, string.Empty);
        }

        public double LogSize()
        {
            // Length in bytes, or 0 when the file does not exist yet.
            return File.Exists(LogFileName) ? new FileInfo(LogFileName).Length : 0.0;
        }

        public void Debug(string entry)
        {
            Log(entry, LoggingLevels.Debug);
        }

        public void Error(string entry)
        {
            Log(entry, LoggingLevels.Error);
        }

        public void Info(string entry)
        {
            Log(entry, LoggingLevels.Info);
        }

        public bool ExportLog(string drive)
        {
            return false;
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }

        public void Log(string entry, LoggingLevels level)
        {
            // Bitwise flag test: with the mask set to Error|Info, a Debug entry gives (mask &
            // Debug) == None and is skipped.
            if (LoggingLevels == LoggingLevels.None || (LoggingLevels & level) == LoggingLevels.None)
                return;

            // Local time with five fractional-second digits.
            var logDateTime = DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss.fffff");

            var writeEntry = logDateTime + "\t" + level + "\t" + entry + Environment.NewLine;

            File.AppendAllText(LogFileName, writeEntry);
        }
    }
}
