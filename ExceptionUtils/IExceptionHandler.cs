/*
 * Contract for logging exceptions, optionally with a message, and for logging plain text.
 */
using System;

namespace ExceptionUtils
{
    public interface IExceptionHandler
    {
        void LogExceptionAndMessage(Exception ex, string message);
        void LogException(Exception ex);
        void LogText(string message);
   }
}
