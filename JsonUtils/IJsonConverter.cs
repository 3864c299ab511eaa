/*
 * Declares JSON conversion from text or a file, including lists, reporting failures through a
 * result rather than throwing.
 */
using System.Collections.Generic;

namespace JsonUtils
{
    public interface IJsonConverter
    {
        JsonConversionResult<T> Deserialize<T>(string json);

        JsonConversionResult<T> DeserializeFile<T>(string path);

        JsonConversionResult<List<T>> DeserializeFileList<T>(string path);

        string Serialize<T>(T item);
    }
}
