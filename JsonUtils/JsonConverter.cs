/*
 * Wraps Newtonsoft.Json to turn JSON text or file contents into typed values; each deserialize
 * method logs any failure through the injected handler and returns it as a failed result.
 * Serialization goes straight through without that handling.
 */
using System;

namespace JsonUtils
{
    public sealed class JsonConverter : IJsonConverter
    {
        private readonly ExceptionUtils.IExceptionHandler _exceptionHandler;

        public JsonConverter(ExceptionUtils.IExceptionHandler exceptionHandler)
        {
            _exceptionHandler = exceptionHandler;
        }


        public JsonConversionResult<T> Deserialize<T>(string json)
        {
            try
            {
                // Input such as the JSON literal null yields default(T) without throwing, and is
                // still reported as success.
                var items = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
                return new JsonConversionResult<T>(true, items);
            }
            catch (Exception e)
            {
                // Only the exception message reaches the caller; the full exception goes to the
                // handler.
                _exceptionHandler.LogException(e);
                return JsonConversionResult<T>.FailedConversion(e.Message);
            }
        }

        public JsonConversionResult<T> DeserializeFile<T>(string path)
        {
            try
            {
                // A missing or unreadable file throws here and lands in the same catch as parse
                // errors, so only the message tells them apart.
                var json = System.IO.File.ReadAllText(path);
                var items = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
                return new JsonConversionResult<T>(true, items);
            }
            catch (Exception e)
            {
                _exceptionHandler.LogException(e);
                return JsonConversionResult<T>.FailedConversion(e.Message);
            }
        }

        public JsonConversionResult<System.Collections.Generic.List<T>> DeserializeFileList<T>(string path)
        {
            try
            {
                var json = System.IO.File.ReadAllText(path);
                // The file must hold a JSON array; a single top-level object fails to deserialize.
                var items = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<T>>(json);
                return new JsonConversionResult<System.Collections.Generic.List<T>>(true, items);
            }
            catch (Exception e)
            {
                _exceptionHandler.LogException(e);
                return JsonConversionResult<System.Collections.Generic.List<T>>.FailedConversion(e.Message);
            }
        }

        public string Serialize<T>(T item)
        {
            // Exceptions here reach the caller.
            return Newtonsoft.Json.JsonConvert.SerializeObject(item);
        }
    }
}
