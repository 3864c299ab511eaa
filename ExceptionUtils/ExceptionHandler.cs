/*
 * Writes an exception and each of its inner exceptions to an ILogger as Error entries, then
 * optionally passes a message to a callback supplied by the caller; plain text goes to the logger
 * at Info level.
 */
using System;

namespace ExceptionUtils
{
    public class ExceptionHandler : IExceptionHandler
    {
        readonly private Action<string, bool> _communicate;

        readonly private ILogger _logger;

        public ExceptionHandler(ILogger logger, Action<string, bool> communicate)
        {
            _logger      = logger;
            _communicate = communicate;
        }

        public void LogExceptionAndMessage(Exception exception, string message)
        {
           
            this.LogException(exception);

            // A null message skips the callback, so only the exception chain is logged.
            if (message != null)
            {
                _communicate.Invoke(message, true);
            }
        }

        public void LogException(Exception exception)
        {
            string text = $"{exception.Message}{Environment.NewLine}\tStack trace:\t{exception.StackTrace}";
            _logger.Error(text);

            if (exception.InnerException != null)
            {
                // Recursion walks the inner chain outermost first, so an exception with two nested
                // inner ones writes three Error entries.
                LogException(exception.InnerException);
            }
        }

        public void LogText(string message)
        {
            _logger.Info(message);
        }
    }
}
