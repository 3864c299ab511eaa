/*
 * Names the three feed kinds; SourceType copies two of their values.
 */
namespace ResourceUtils
{
    public enum FeedType
    {
        RSS,
        Podcasts,
        Radio
    }
}
