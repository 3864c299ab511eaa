/*
 * Carries a conversion outcome: a success flag, an error message that stays empty on success, and
 * the converted value.
 */
namespace JsonUtils
{
  public struct JsonConversionResult<T>
  {
    public readonly bool WasConversionSuccesfull;
    public readonly string ErrorMessage;
    public readonly T Result;

    public JsonConversionResult(bool success, T result, string error = "")
    {
      WasConversionSuccesfull = success;
      ErrorMessage = error;
      Result = result;
    }

    /// <summary>
    /// The value is default(T), so null for reference types.
    /// </summary>
    public static JsonConversionResult<T> FailedConversion(string error) => new JsonConversionResult<T>(false, default(T), error);

    /// <summary>
    /// Lets callers test a result directly, as in if (result).
    /// </summary>
    public static implicit operator bool(JsonConversionResult<T> result) => result.WasConversionSuccesfull;
  }
}
