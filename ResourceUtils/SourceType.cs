/*
 * Mirrors FeedType's Podcasts and Radio values, so a cast between the two enums keeps the member.
 */
namespace ResourceUtils
{
    public enum SourceType
    {
        Podcasts = FeedType.Podcasts,
        Radio = FeedType.Radio
    }
}
