/*
 * Check that ExceptionHandler logs each exception in an inner-exception chain as its own Error
 * entry and calls the display callback only when a message is given.
 */
using System;
using System.Collections.Generic;
using ExceptionUtils;
using Xunit;

namespace CysaTro.Tests
{
    public class ExceptionUtilsTests
    {
        [Fact]
        public void ExceptionChainIsLoggedEntryByEntryAndOnlyAMessageIsCommunicated()
        {
            var logger = new RecordingLogger();
            var shown = new List<(string, bool)>();
            var handler = new ExceptionHandler(logger, (message, isError) => shown.Add((message, isError)));
            var exception = new Exception("outer", new InvalidOperationException("inner"));

            // A null message still logs the chain but shows nothing.
            handler.LogExceptionAndMessage(exception, null);

            Assert.Equal(2, logger.Entries.Count);
            Assert.All(logger.Entries, e => Assert.Equal(LoggingLevels.Error, e.Level));
            Assert.StartsWith("outer", logger.Entries[0].Entry);
            Assert.StartsWith("inner", logger.Entries[1].Entry);
            Assert.Empty(shown);

            handler.LogExceptionAndMessage(exception, "Export failed");

            // The chain is logged again, outer then inner, and the callback receives the message
            // with the error flag set.
            Assert.Equal(4, logger.Entries.Count);
            Assert.Equal(new[] { ("Export failed", true) }, shown);
        }
    }
}
