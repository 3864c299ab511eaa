/*
 * Lists RSS category values whose numbers, as the comments mark, fall in the 100s for posts and
 * the 200s for podcasts, with related topics sharing a tens digit.
 */
namespace ResourceUtils
{
    public enum RSSChannelCategory
    {
        /// <summary>
        /// Each value needs a case in the Name extension in RSSCategory.cs; without one it shows
        /// the undefined label.
        /// </summary>
        Favourites = 0,

        // posts
        PostsNews = 110,
        PostsSport = 120,
        PostsCulture = 130,
        PostsScience = 140,
        PostsBusiness = 150,
        PostsTechnologies = 160,
        PostsEntertainment = 170,
        PostsPolitics = 180,
        PostsOther = 190,
        General = 111,
        SportFootball = 121,
        SportBasketball = 122,
        SportOlympics = 123,
        SportGeneral = 124,
        Science = 141,
        Business = 151,
        Tourism = 191,
        Lifestyle = 192,

        // podcast
        PodcastNews = 210,
        PodcastSport = 220,
        PodcastCulture = 230,
        PodcastScience = 240,
        PodcastBusiness = 250,
        PodcastTechnologies = 260,
        PodcastEntertainment = 270,
        PodcastPolitics = 280,
        PodcastOther = 290,
        News = 211,
        Messages = 212,
        Sports = 224,
        Music2 = 231,
        Scifi = 232,
        Education = 241,
        Business2 = 251,
        Entertainment = 271,
        Comedy = 272
    }
}
