using System.Collections.Generic;
using ExceptionUtils;

namespace CysaTro.Tests
{
    /// <summary>
    /// Keeps the entries that reach it in memory, so a test can see what was logged.
    /// </summary>
    internal class RecordingLogger : ILogger
    {
        public List<(LoggingLevels Level, string Entry)> Entries { get; } = new List<(LoggingLevels, string)>();

        public LoggingLevels LoggingLevels { get; set; } = LoggingLevels.All;

        public void Log(string entry, LoggingLevels level) => Entries.Add((level, entry));
        public void Debug(string entry) => Log(entry, LoggingLevels.Debug);
        public void Info(string entry) => Log(entry, LoggingLevels.Info);
        public void Error(string entry) => Log(entry, LoggingLevels.Error);

        public void Start() { }
        public void Stop() { }
        public bool ExportLog(string drive) => false;
        public double LogSize() => 0;
        public void ClearLog() => Entries.Clear();
    }
}
