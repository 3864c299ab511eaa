/*
 * Radio category values; the Language extension maps them to language codes.
 */
namespace ResourceUtils
{
    public enum RadioStationCategory
    {
        Favourites = 0,
        Polish = 303,
        FolkPolish = 304,
        InternetPolish = 305,
        World = 321
    }
}
