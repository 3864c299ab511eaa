/*
 * Check the ResourceUtils and LanguageUtilities helpers: language variant codes, category
 * numbering and display names, which item types each container accepts, the sort order of channels
 * and the emptiness test for feed items. The test that depends on the UI culture sets it and
 * restores it in finally, so later tests see the original culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LanguageUtilities;
using ResourceUtils;
using Xunit;

namespace CysaTro.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// Fallback display name the tests expect for a category value that has no name of its own.
        /// </summary>
        private const string UndefinedOption = "Niezdefiniowana";

        [Fact]
        public void EnglishVariantsGiveTheirCodes()
        {
            Assert.Equal("en", LanguageVariant.English.LanguageCode());
            // The inverted English variant must map to the same codes as plain English.
            Assert.Equal("en", LanguageVariant.InvertedEnglish.LanguageCode());
            Assert.Equal("en-GB", LanguageVariant.English.LCID());
            Assert.Equal("en-GB", LanguageVariant.InvertedEnglish.LCID());
            Assert.Equal("pl", LanguageVariant.Polish.LanguageCode());
            Assert.Equal("pl-PL", LanguageVariant.Polish.LCID());
        }

        [Fact]
        public void TabCategoriesHaveDistinctNumbersAndNames()
        {
            var values = Enum.GetValues<RSSChannelCategory>();
            // Two members sharing an underlying value would make the distinct count smaller than
            // the array length.
            Assert.Equal(values.Length, values.Select(v => (int)v).Distinct().Count());

            var rssTab = new[] { RSSChannelCategory.SportFootball, RSSChannelCategory.SportBasketball, RSSChannelCategory.SportOlympics, RSSChannelCategory.SportGeneral, RSSChannelCategory.General, RSSChannelCategory.Science, RSSChannelCategory.Business, RSSChannelCategory.Tourism, RSSChannelCategory.Lifestyle };
            var podcastTab = new[] { RSSChannelCategory.Business2, RSSChannelCategory.Comedy, RSSChannelCategory.Education, RSSChannelCategory.Entertainment, RSSChannelCategory.Messages, RSSChannelCategory.Music2, RSSChannelCategory.News, RSSChannelCategory.Scifi, RSSChannelCategory.Sports };

            foreach (var tab in new[] { rssTab, podcastTab })
            {
                // Names are read through RSSCategory.Name; within each tab every entry needs a
                // real name that no other entry in that tab uses.
                var names = tab.Select(c => new RSSCategory { CategoryName = c }.Name).ToList();
                Assert.DoesNotContain(UndefinedOption, names);
                Assert.Equal(names.Count, names.Distinct().Count());
            }

            // A category outside both lists may share a name with one inside them; only names
            // within one tab must differ.
            Assert.Equal(RSSChannelCategory.PostsSport.Name(), RSSChannelCategory.Sports.Name());
            // The number encodes the tab: RSS categories lie in 100 to 199, podcast categories in
            // 200 to 299.
            Assert.All(rssTab, c => Assert.InRange((int)c, 100, 199));
            Assert.All(podcastTab, c => Assert.InRange((int)c, 200, 299));
        }

        [Fact]
        public void RadioCategoriesHaveNamesAndLanguages()
        {
            var folk = new RadioCategory { CategoryName = RadioStationCategory.FolkPolish };
            var internet = new RadioCategory { CategoryName = RadioStationCategory.InternetPolish };

            Assert.NotEqual(folk.Name, internet.Name);
            Assert.DoesNotContain(UndefinedOption, new[] { folk.Name, internet.Name });
            Assert.Equal(("pl", "pl"), (folk.Language, internet.Language));
            // A value cast from an arbitrary number is expected to give an underscore as language
            // and the fallback text as name.
            Assert.Equal("_", new RadioCategory { CategoryName = (RadioStationCategory)1 }.Language);
            Assert.Equal(UndefinedOption, new RadioCategory { CategoryName = (RadioStationCategory)1 }.Name);
        }

        [Fact]
        public void CategoriesAcceptOnlyTheirOwnItems()
        {
            var rss = new RSSCategory { Channels = new List<RSSChannel>() };
            var radio = new RadioCategory { Stations = new List<RadioStation>() };

            // AddItem returns false for an item of the wrong type, and a rejected item leaves
            // Items unchanged, as the Single checks confirm.
            Assert.True(rss.AddItem(new RSSChannel()));
            Assert.False(rss.AddItem(new RadioStation()));
            Assert.True(radio.AddItem(new RadioStation()));
            Assert.False(radio.AddItem(new RSSChannel()));
            Assert.Single(rss.Items);
            Assert.Single(radio.Items);
        }

        [Fact]
        public void PodcastSourceKeepsItsOwnCopyAndTakesOnlyEpisodes()
        {
            var episodes = new List<PodcastEpisode> { new PodcastEpisode { Title = "One" } };
            var source = new PodcastSource("http://localhost/feed", episodes, "pl");
            // Adding to the caller's list after construction must not reach the source, so the
            // source is expected to hold its own copy.
            episodes.Add(new PodcastEpisode { Title = "Two" });

            Assert.False(source.AddItem(new RSSChannel()));
            Assert.True(source.AddItem(new PodcastEpisode { Title = "Three" }));
            // Item names come from episode titles, and the source's name is its feed URL.
            Assert.Equal(new[] { "One", "Three" }, source.Items.Select(i => i.Name));
            Assert.Equal("http://localhost/feed", source.Name);
        }

        [Fact]
        public void ChannelsSortByCurrentLanguageThenCodeThenTitle()
        {
            var previous = CultureInfo.CurrentUICulture;
            // en-US makes English the current language, so English channels are expected first.
            CultureInfo.CurrentUICulture = new CultureInfo("en-US");

            try
            {
                var channels = new List<RSSChannel>
                {
                    new RSSChannel { Title = "A", Language = "pl" },
                    new RSSChannel { Title = "B", Language = "de" },
                    new RSSChannel { Title = "D", Language = "en" },
                    new RSSChannel { Title = "C", Language = "en" },
                };
                channels.Sort();

                // C and D are English and are ordered by title; de precedes pl by language code.
                // Any channel compares greater than null.
                Assert.Equal(new[] { "C", "D", "B", "A" }, channels.Select(c => c.Title));
                Assert.Equal(1, channels[0].CompareTo(null));
            }
            finally
            {
                CultureInfo.CurrentUICulture = previous;
            }
        }

        [Fact]
        public void ItemIsEmptyWithoutTitleAndContent()
        {
            Assert.True(RSSItem.IsNullOrEmpty(null));
            // A whitespace title with no content counts as empty even when a link is present;
            // content alone is enough to make an item non-empty.
            Assert.True(RSSItem.IsNullOrEmpty(new RSSItem { Title = " ", Link = "http://localhost/item" }));
            Assert.False(RSSItem.IsNullOrEmpty(new RSSItem { Content = "text" }));
        }
    }
}
