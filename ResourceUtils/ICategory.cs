/*
 * Common shape of a named, language-tagged group whose AddItem accepts or rejects resources by
 * their type.
 */
using System.Collections.Generic;

namespace ResourceUtils
{
    public interface ICategory
    {
        int Id { get; set; }
        string Name { get; }
        IReadOnlyList<INetworkResource> Items { get; }
        bool AddItem(INetworkResource item);
        string Language { get; }
    }
}
