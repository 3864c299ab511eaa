/*
 * Exposes Properties.Strings.Culture as a static property, reading and writing it straight through
 * with no state kept here.
 */
using System.Globalization;

namespace ResourceUtils
{
    /// <summary>
    ///  Interactions with <see cref="P:ResourceUtils.ResourceUtils.Culture"/>.
    /// </summary>
    public static class ResourceUtils
    {
        public static CultureInfo Culture { get => Properties.Strings.Culture; set => Properties.Strings.Culture = value; }
    }
}
