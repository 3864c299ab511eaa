/*
 * Exercise the application layer: the file-backed Logger filtering by its level flags, the
 * localized tab texts, the fixed language list and the bundled license entries. The logger test
 * reads log.txt from the working directory, so it clears that file before writing.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using CysaTro.Models;
using ExceptionUtils;
using Xunit;

namespace CysaTro.Tests
{
    public class AppTests
    {
        [Fact]
        public void LoggerWritesOnlyTheLevelsItHolds()
        {
            // Error and Debug are combined as flags; Info is outside the mask, so the Info call
            // below must leave no line.
            var logger = new Logger { LoggingLevels = LoggingLevels.Error | LoggingLevels.Debug };
            // Clearing first makes the line counts below independent of whatever earlier runs left
            // in log.txt.
            logger.ClearLog();

            logger.Info("not kept");
            logger.Error("kept error");
            logger.Debug("kept debug");

            var lines = File.ReadAllLines("log.txt");
            Assert.Equal(2, lines.Length);
            // Each line is expected to end with a tab, the level name, a tab and the message; what
            // comes before the first tab is not checked.
            Assert.EndsWith("\tError\tkept error", lines[0]);
            Assert.EndsWith("\tDebug\tkept debug", lines[1]);
            Assert.True(logger.LogSize() > 0);

            // None switches off every level, so the file must still hold only the two lines
            // written earlier.
            logger.LoggingLevels = LoggingLevels.None;
            logger.Error("not kept either");
            Assert.Equal(2, File.ReadAllLines("log.txt").Length);
        }

        [Fact]
        public void EveryTabTextIsThereAndTheInputLanguageIsATag()
        {
            // Reflection collects every public string property of the strings class; each must
            // give non-empty text in the current culture.
            var texts = typeof(Localizations.Strings).GetProperties().Where(p => p.PropertyType == typeof(string));

            Assert.All(texts, p => Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name));
            // The code must be a culture name whose two-letter language is English, such as en or
            // en-GB.
            Assert.Equal("en", CultureInfo.GetCultureInfo(Localizations.Strings.InputLanguageCode).TwoLetterISOLanguageName);
        }

        [Fact]
        public void LanguagesGiveTheirCodesAndNames()
        {
            // Order matters: Languages[1] is English only because the list starts with Polish.
            Assert.Equal(new[] { "pl", "en", "de", "fr", "it", "es", "ru" }, LanguageModel.Languages.Select(l => l.Code));
            Assert.Equal(LanguageModel.Languages.Select(l => l.Code), LanguageModel.Languages.Select(l => l.ToString()));
            Assert.Equal("English", LanguageModel.Languages[1].Name);
            // Seven distinct names means no two languages share a display name.
            Assert.Equal(7, LanguageModel.Languages.Select(l => l.Name).Distinct().Count());
        }

        [Fact]
        public void EveryLicenseCarriesItsText()
        {
            Assert.Equal(4, License.Licenses.Length);

            foreach (var license in License.Licenses)
            {
                var expected = license.LicenseType == LicenseType.MIT
                    ? $"Copyright (c) {license.Year} {license.Copyright}"
                    : "Apache License";
                Assert.Contains(expected, license.LicenseText);
            }
        }
    }
}
