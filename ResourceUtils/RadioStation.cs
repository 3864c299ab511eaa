/*
 * One radio stream as a JSON object and an SQLite row, linked to its RadioCategory by CategoryId.
 * Favourite is left out of JSON when false and restored to false when missing. OldStyle is left
 * out when false but gets no populate step on read. Description joins Name and Url.
 */
using System.ComponentModel;
using Newtonsoft.Json;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace ResourceUtils
{
    public class RadioStation : IFavouritable, INetworkResource
    {
        [JsonIgnore]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        [JsonIgnore]
        [ForeignKey(typeof(RadioCategory))]
        public int CategoryId { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        [DefaultValue(false)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public bool Favourite { get; set; }
        [DefaultValue(false)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool OldStyle { get; set; }
        [JsonIgnore]
        [ManyToOne]
        public RadioCategory Category { get; set; }
        [JsonIgnore]
        public string Description
        {
            get { return $"{Name} : {Url}"; }
        }
        /// <summary>
        /// IsFactory is kept out of JSON.
        /// </summary>
        [JsonIgnore]
        public bool IsFactory { get; set; }
        public override string ToString()
        {
            return Name;
        }
    }
}
