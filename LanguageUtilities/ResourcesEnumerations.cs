/*
 * Two switch-based extension methods map each LanguageVariant to a language-region culture name or
 * a two-letter code, and both fall back to Polish for any unlisted value.
 */
namespace LanguageUtilities
{
  ///<summary>हर समर्थित भाषा संस्करण के लिए गणना।</summary>
  public enum LanguageVariant
  {
    Polish,
    English_GB,
    English_USA,
    Italian,
    Spanish,
    French,
    German,
    Russian,
    English,
    InvertedEnglish
  }

  /// <summary>
  /// दिए गए भाषा संस्करण के लिए विस्तार विधियां।
  /// </summary>
  public static class LanguageVariantExtensions
  {
    /// <summary>
    /// Returns a language-region culture name such as de-DE. English, InvertedEnglish and
    /// English_GB all give en-GB, so those variants cannot be told apart from this result.
    /// </summary>
    public static string LCID(this LanguageVariant language)
    {
      switch (language)
      {
        case LanguageVariant.Polish:
          return "pl-PL";
        case LanguageVariant.English_GB:
        case LanguageVariant.English:
        case LanguageVariant.InvertedEnglish:
          return "en-GB";
        case LanguageVariant.English_USA:
          return "en-US";
        case LanguageVariant.German:
          return "de-DE";
        case LanguageVariant.French:
          return "fr-FR";
        case LanguageVariant.Spanish:
          return "es-ES";
        case LanguageVariant.Italian:
          return "it-IT";
        case LanguageVariant.Russian:
          return "ru-RU";
      }

      // Every declared member has a case above, so only out-of-range casts such as
      // (LanguageVariant)42 reach this line, and they yield pl-PL.
      return "pl-PL";
    }

    /// <summary>
    /// दिए गए भाषा संस्करण के लिए दो अक्षरों का पहचानकर्ता, lowercase में।
    /// </summary>
    /// <param name="language">भाषा संस्करण</param>
    public static string LanguageCode(this LanguageVariant language)
    {
      switch (language)
      {
        case LanguageVariant.Polish:
          return "pl";
        // All four English variants collapse to en, so English_USA gives en-US from LCID but en
        // here.
        case LanguageVariant.English_GB:
        case LanguageVariant.English_USA:
        case LanguageVariant.English:
        case LanguageVariant.InvertedEnglish:
          return "en";
        case LanguageVariant.German:
          return "de";
        case LanguageVariant.French:
          return "fr";
        case LanguageVariant.Spanish:
          return "es";
        case LanguageVariant.Italian:
          return "it";
        case LanguageVariant.Russian:
          return "ru";
      }

      // Out-of-range values fall back to Polish, as LCID does.
      return "pl";
    }
  }

}
