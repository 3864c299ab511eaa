/*
 * Holds a podcast feed's episodes in a list of its own: the constructor and UpdatePodcasts copy
 * the list they are given, and AddItem appends only PodcastEpisode items. The url passed in
 * becomes Name.
 */
using System.Collections.Generic;
using System.Linq;

namespace ResourceUtils
{
    public class PodcastSource : ICategory
    {
        private readonly string _name;
        private List<PodcastEpisode> _items;
        private readonly string _language;

        public PodcastSource(string url, IReadOnlyList<PodcastEpisode> items, string language)
        {
            _name = url;
            _language = language;
            // Copying means later changes to the caller's list are not seen here; a null list
            // makes ToList throw.
            _items = items.ToList();
        }

        public string Language => _language;

        /// <summary>
        /// Id is fixed at 0 and its setter discards values, so every source reports the same Id.
        /// </summary>
        public int Id { get => 0; set { } }
        public string Name { get => _name; set { } }
        public IReadOnlyList<INetworkResource> Items { get => _items; }

        public void UpdatePodcasts(IReadOnlyList<PodcastEpisode> items)
        {
            _items = items.ToList();
        }

        public bool AddItem(INetworkResource item)
        {
            if(item is PodcastEpisode p)
            {
                _items.Add(p);
                return true;
            }

            return false;
        }
    }
}
