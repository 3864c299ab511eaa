/*
 * Declares a read-only source for the language code currently in use.
 */
namespace LanguageUtilities
{
  public interface ILanguageProvider
  {
    string CurrentLanguageCode { get; }   
  }
}
