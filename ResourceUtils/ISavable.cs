namespace ResourceUtils
{
    /// <summary>
    /// Marks a resource whose state can be saved; IFavouritable extends it.
    /// </summary>
    public interface ISavable
    {
    }
}
