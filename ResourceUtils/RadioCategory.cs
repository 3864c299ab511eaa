/*
 * Radio counterpart of RSSCategory: one category row and JSON object holding its RadioStation
 * children, with Name and Language both derived from CategoryName through the extension class
 * below. AddItem accepts only RadioStation. The extensions overload Name on RadioStationCategory,
 * so each call picks this version by the enum's type.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace ResourceUtils
{
    public class RadioCategory : ICategory
    {
        [JsonIgnore]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public RadioStationCategory CategoryName { get; set; }
        [JsonIgnore]
        public string Name => CategoryName.Name();
        [JsonIgnore]
        public string Language => CategoryName.Language();
        /// <summary>
        /// The cascade flags load, insert and delete the stations together with the category in
        /// recursive operations.
        /// </summary>
        [OneToMany(CascadeOperations = CascadeOperation.CascadeRead | CascadeOperation.CascadeInsert | CascadeOperation.CascadeDelete)]
        public List<RadioStation> Stations { get; set; }
        [JsonIgnore]
        public IReadOnlyList<INetworkResource> Items => Stations;

        public bool AddItem(INetworkResource item)
        {
            if (item is RadioStation station)
            {
                Stations.Add(station);
                return true;
            }

            return false;
        }
        public override string ToString()
        {
            return Name;
        }
    }

    internal static class RadioStationCategoryExtension
    {
        /// <summary>
        /// Favourites and the four named station groups each map to one label; any other integer
        /// yields the undefined label.
        /// </summary>
        public static string Name(this RadioStationCategory category)
        {
            switch (category)
            {
                case RadioStationCategory.Favourites:
                    return Properties.Strings.Favourites;
                case RadioStationCategory.Polish:
                    return Properties.Strings.RadioPolish;
                case RadioStationCategory.World:
                    return Properties.Strings.RadioWorld;
                case RadioStationCategory.FolkPolish:
                    return Properties.Strings.RadioFolkPolish;
                case RadioStationCategory.InternetPolish:
                    return Properties.Strings.RadioInternetPolish;

                default:
                    return Properties.Strings.UndefinedOptionMessage;
            }
        }

        /// <summary>
        /// Example: FolkPolish (304) gives pl and World (321) gives en. Favourites and unknown
        /// values both give "_", the same marker RSSCategory uses.
        /// </summary>
        public static string Language(this RadioStationCategory category)
        {
            switch (category)
            {
                case RadioStationCategory.Favourites:
                    return "_";
                case RadioStationCategory.Polish:
                case RadioStationCategory.FolkPolish:
                case RadioStationCategory.InternetPolish:
                    return "pl";
                case RadioStationCategory.World:
                    return "en";

                default:
                    return "_";
            }
        }
    }
}
