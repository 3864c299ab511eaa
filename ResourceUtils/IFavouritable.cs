/*
 * Adds a read-write Favourite flag to anything that is ISavable.
 */
namespace ResourceUtils
{
    public interface IFavouritable : ISavable
    {
        bool Favourite { get; set; }
    }
}
