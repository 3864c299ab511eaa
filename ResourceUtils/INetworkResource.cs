/*
 * Read-only view shared by channels, stations and podcast episodes, so categories can hold any of
 * them.
 */
namespace ResourceUtils
{
    public interface INetworkResource
    {
        string Url { get; }
        string Name { get; }
        string Description { get; }
        bool IsFactory { get; }
        bool OldStyle { get; }
    }
}
