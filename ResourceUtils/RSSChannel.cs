/*
 * Describes one RSS feed as a JSON object and as an SQLite row linked to its RSSCategory through
 * CategoryId. Options marked with a default are omitted from JSON when they hold that default, and
 * are filled in from DefaultValue when missing. CompareTo orders channels so that those in the
 * current UI language come first.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Newtonsoft.Json;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace ResourceUtils
{
    public class RSSChannel : IFavouritable, INetworkResource, IComparable<RSSChannel>
    {
        [JsonIgnore]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        [JsonIgnore]
        [ForeignKey(typeof(RSSCategory))]
        public int CategoryId { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        [DefaultValue(false)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public bool Paging { get; set; }
        [DefaultValue(false)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public bool Position { get; set; }
        [DefaultValue(0)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int Count { get; set; }
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public string ParameterName { get; set; }
        [DefaultValue(false)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public bool Favourite { get; set; }
        [JsonIgnore]
        [ManyToOne]
        public RSSCategory Category { get; set; }
        [JsonIgnore]
        public string Name => Title;
        [JsonIgnore]
        public string Description => $"{Title} : {Url}";
        [JsonIgnore]
        public bool IsFactory { get; set; }
        [JsonIgnore]
        public bool OldStyle => false;
        [DefaultValue("pl")]
        public string Language { get; set; }
        public override string ToString()
        {
            return Title;
        }
        /// <summary>
        /// Channels in the same language sort by Title; otherwise the one in the current UI
        /// language wins, and after that the languages compare alphabetically. Example with UI
        /// language pl: an en channel compared with a pl channel returns 1, so the pl channel sorts
        /// first.
        /// </summary>
        public int CompareTo(RSSChannel other)
        {
            // A null other sorts before this channel.
            if (other == null)
            {
                return 1;
            }

            if (other.Language == Language)
            {
                return string.Compare(Title, other.Title);
            }
            else
            {
                string currentLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                if (Language == currentLanguage)
                {
                    return -1;
                }
                else if (other.Language == currentLanguage)
                {
                    return 1;
                }

                // Neither language matches the UI: for example de against en gives a negative
                // value, so de comes first.
                return string.Compare(Language, other.Language);
            }
        }
    }
}
