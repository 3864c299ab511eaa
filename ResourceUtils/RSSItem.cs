/*
 * One parsed feed entry. It counts as empty when both Title and Content are null or whitespace,
 * whatever Description and Link hold.
 */
namespace ResourceUtils
{
    public class RSSItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string Content { get; set; }
        public string Link { get; set; }

        public bool IsEmpty => string.IsNullOrWhiteSpace(Title) && string.IsNullOrWhiteSpace(Content);

        public static bool IsNullOrEmpty(RSSItem item) => item == null || item.IsEmpty;
    }
}
