/*
 * Maps a flag combination to the name of its most severe set level.
 */
namespace ExceptionUtils
{
    internal static class LoggingLevelsExtensions
    {
        public static string ToString(this LoggingLevels levels)
        {
            // Checks run from most to least severe, so All (0x7) yields "Error" and None yields an
            // empty string.
            if (levels.HasFlag(LoggingLevels.Error))
                return "Error";
            else if (levels.HasFlag(LoggingLevels.Debug))
                return "Debug";
            else if (levels.HasFlag(LoggingLevels.Info))
                return "Info";
            return "";
        }
    }
}
