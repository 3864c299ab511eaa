/*
 * Test JsonConverter against a RecordingLogger: a category round-trips through the JSON the export
 * writes, and malformed text, a missing file or a single object read as a list each give a failed
 * result whose message starts the first logged Error entry.
 */
using System.Collections.Generic;
using System.IO;
using ExceptionUtils;
using JsonUtils;
using ResourceUtils;
using Xunit;

namespace CysaTro.Tests
{
    public class JsonUtilsTests
    {
        private readonly RecordingLogger _logger = new RecordingLogger();
        private readonly JsonConverter _converter;

        public JsonUtilsTests()
        {
            // The display callback discards its input, so only the logger shows what the converter
            // reported.
            _converter = new JsonConverter(new ExceptionHandler(_logger, (_, _) => { }));
        }

        [Fact]
        public void CategoryIsWrittenAsTheExportWritesItAndReadsBack()
        {
            // A channel as the RSS tab's Add builds it from a form with the paging fields left blank.
            var category = new RSSCategory { CategoryName = RSSChannelCategory.SportFootball, Channels = new List<RSSChannel>() };
            category.AddItem(new RSSChannel { Title = "Goals", Url = "http://localhost/goals", Language = "en", ParameterName = "", Category = category });

            var json = _converter.Serialize(category);

            // The blank ParameterName, false Paging and zero Count are left out of the output, and
            // the category enum is written as its number.
            Assert.Equal("{\"CategoryName\":121,\"Channels\":[{\"Title\":\"Goals\",\"Url\":\"http://localhost/goals\",\"Language\":\"en\"}]}", json);

            // Wrapping the object in brackets gives the list shape that the import reads.
            var read = _converter.Deserialize<List<RSSCategory>>($"[{json}]");

            // The result converts to bool, true on success.
            Assert.True(read);
            var channel = Assert.Single(Assert.Single(read.Result).Channels);
            Assert.Equal(RSSChannelCategory.SportFootball, read.Result[0].CategoryName);
            // ParameterName is expected back as an empty string even though it was not written.
            Assert.Equal(("Goals", "http://localhost/goals", "en", ""), (channel.Title, channel.Url, channel.Language, channel.ParameterName));
            Assert.False(channel.Paging);
            Assert.Equal(0, channel.Count);
        }

        [Fact]
        public void BadInputGivesAFailedResultAndReachesTheLogger()
        {
            var missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var singleObject = Path.GetTempFileName();
            File.WriteAllText(singleObject, "{\"CategoryName\":121}");

            try
            {
                AssertFailedAndLogged(_converter.Deserialize<RSSCategory>("{\"CategoryName\":"));
                AssertFailedAndLogged(_converter.DeserializeFile<RSSCategory>(missing));
                // The file holds one object, not an array, so reading it as a list has to fail.
                AssertFailedAndLogged(_converter.DeserializeFileList<RSSCategory>(singleObject));
            }
            finally
            {
                File.Delete(singleObject);
            }
        }

        private void AssertFailedAndLogged<T>(JsonConversionResult<T> result)
        {
            Assert.False(result);
            Assert.False(string.IsNullOrEmpty(result.ErrorMessage));
            Assert.NotEmpty(_logger.Entries);
            Assert.Equal(LoggingLevels.Error, _logger.Entries[0].Level);
            Assert.StartsWith(result.ErrorMessage, _logger.Entries[0].Entry);
            // Clearing the entries lets the next call's entry be checked as Entries[0].
            _logger.ClearLog();
        }
    }
}
