/*
 * Represents one RSS category both as a JSON object and as an SQLite row, with its channels as
 * child rows. Only CategoryName and Channels reach JSON. Name is derived from CategoryName through
 * the Name extension, which turns each enum member into a display string. AddItem accepts only
 * RSSChannel and appends it to Channels, which Items also returns.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace ResourceUtils
{
    public class RSSCategory : ICategory
    {
        [JsonIgnore]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        [JsonIgnore]
        public FeedType Type { get; set; }
        /// <summary>
        /// The only category field written to JSON besides Channels; Name, ToString and the
        /// displayed label all derive from it.
        /// </summary>
        public RSSChannelCategory CategoryName { get; set; }
        [JsonIgnore]
        public string Name => CategoryName.Name();
        [JsonIgnore]
        public string Language => "_";
        /// <summary>
        /// The cascade flags make SQLiteNetExtensions read, insert and delete the channels together
        /// with the category in recursive operations.
        /// </summary>
        [OneToMany(CascadeOperations = CascadeOperation.CascadeRead | CascadeOperation.CascadeInsert | CascadeOperation.CascadeDelete)]
        public List<RSSChannel> Channels { get; set; }
        [JsonIgnore]
        public IReadOnlyList<INetworkResource> Items => Channels;

        /// <summary>
        /// Returns false and leaves Channels unchanged for any item that is not an RSSChannel, such
        /// as a RadioStation.
        /// </summary>
        public bool AddItem(INetworkResource item)
        {
            if (item is RSSChannel channel)
            {
                Channels.Add(channel);
                return true;
            }

            return false;
        }
        public override string ToString()
        {
            return Name;
        }
    }


    public static class RSSPostsCategoryExtension
    {
        /// <summary>
        /// Maps each member to a display string. Posts, podcast and plain members of one topic
        /// share a label: for example PostsSport (120), PodcastSport (220), SportGeneral (124) and
        /// Sports (224) all yield ChannelNameSport.
        /// </summary>
        public static string Name(this RSSChannelCategory category)
        {
            switch (category)
            {
                case RSSChannelCategory.Favourites:
                    return Properties.Strings.Favourites;
                case RSSChannelCategory.PostsNews:
                case RSSChannelCategory.PodcastNews:
                case RSSChannelCategory.News:
                    return Properties.Strings.ChannelNameNews;
                case RSSChannelCategory.PostsSport:
                case RSSChannelCategory.PodcastSport:
                case RSSChannelCategory.SportGeneral:
                case RSSChannelCategory.Sports:
                    return Properties.Strings.ChannelNameSport;
                case RSSChannelCategory.PostsCulture:
                case RSSChannelCategory.PodcastCulture:
                    return Properties.Strings.ChannelNameCulture;
                case RSSChannelCategory.PostsScience:
                case RSSChannelCategory.PodcastScience:
                case RSSChannelCategory.Science:
                    return Properties.Strings.ChannelNameScience;
                case RSSChannelCategory.PostsBusiness:
                case RSSChannelCategory.PodcastBusiness:
                case RSSChannelCategory.Business:
                case RSSChannelCategory.Business2:
                    return Properties.Strings.ChannelNameBusiness;
                case RSSChannelCategory.PostsTechnologies:
                case RSSChannelCategory.PodcastTechnologies:
                    return Properties.Strings.ChannelNameTechnology;
                case RSSChannelCategory.PostsEntertainment:
                case RSSChannelCategory.PodcastEntertainment:
                case RSSChannelCategory.Entertainment:
                    return Properties.Strings.ChannelNameEntertainment;
                case RSSChannelCategory.PostsPolitics:
                case RSSChannelCategory.PodcastPolitics:
                    return Properties.Strings.ChannelNamePolitics;
                case RSSChannelCategory.PostsOther:
                case RSSChannelCategory.PodcastOther:
                    return Properties.Strings.ChannelNameOther;
                // General, the sport subtopics and the remaining single members each get their own
                // label.
                case RSSChannelCategory.General:
                    return Properties.Strings.ChannelNameGeneral;
                case RSSChannelCategory.SportFootball:
                    return Properties.Strings.ChannelNameFootball;
                case RSSChannelCategory.SportBasketball:
                    return Properties.Strings.ChannelNameBasketball;
                case RSSChannelCategory.SportOlympics:
                    return Properties.Strings.ChannelNameOlympics;
                case RSSChannelCategory.Tourism:
                    return Properties.Strings.ChannelNameTourism;
                case RSSChannelCategory.Lifestyle:
                    return Properties.Strings.ChannelNameLifestyle;
                case RSSChannelCategory.Comedy:
                    return Properties.Strings.ChannelNameComedy;
                case RSSChannelCategory.Education:
                    return Properties.Strings.ChannelNameEducation;
                case RSSChannelCategory.Messages:
                    return Properties.Strings.ChannelNameMessages;
                case RSSChannelCategory.Music2:
                    return Properties.Strings.ChannelNameMusic;
                case RSSChannelCategory.Scifi:
                    return Properties.Strings.ChannelNameScifi;

                // Every named member has a case, so this is reached only by integers outside the
                // enum or by a new member added without a case.
                default:
                    return Properties.Strings.UndefinedOptionMessage;
            }
        }
    }
}
