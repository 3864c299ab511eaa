/*
 * Podcast episode with settable fields; it meets INetworkResource by exposing Title as Name and
 * fixing IsFactory and OldStyle to false.
 */
namespace ResourceUtils
{
	public class PodcastEpisode : INetworkResource
	{
	    public string Title
	    {
			get; set;
		}
        public string Description
        {
            get; set;
        }
        public string[] Categories
        {
            get; set;
        }
        public string Url
        {
            get; set;
        }
        public string Name => Title;

        public bool IsFactory => false;

        public bool OldStyle => false;
    }
}
