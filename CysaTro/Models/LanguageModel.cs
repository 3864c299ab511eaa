/*
 * Wraps language variants so they can be offered in pickers. Each LanguageModel pairs a variant
 * with its localized display name and its language code, and a fixed list of seven models is the
 * selectable set. The Name extension maps each variant to a resource string, so the shown name
 * follows the resource culture.
 */
using LanguageUtilities;
using System.Collections.Generic;
using LanguageResources = CysaTro.Properties.Strings;

namespace CysaTro.Models
{
    internal class LanguageModel
    {
        /// <summary>
        /// The order here is the order shown in a picker; variants not listed, such as
        /// InvertedEnglish, cannot be picked from it.
        /// </summary>
        public static readonly IReadOnlyList<LanguageModel> Languages = new List<LanguageModel>
        {
            new LanguageModel(LanguageVariant.Polish),
            new LanguageModel(LanguageVariant.English),
            new LanguageModel(LanguageVariant.German),
            new LanguageModel(LanguageVariant.French),
            new LanguageModel(LanguageVariant.Italian),
            new LanguageModel(LanguageVariant.Spanish),
            new LanguageModel(LanguageVariant.Russian),
        };

        public LanguageModel(LanguageVariant language)
        {
            Language = language;
        }

        public LanguageVariant Language { get; }
        public string Name => Language.Name();
        public string Code => Language.LanguageCode();

        /// <summary>
        /// Returns the code rather than the name, so a control that shows the model without a
        /// display member path shows the code.
        /// </summary>
        public override string ToString() => Language.LanguageCode();
    }

    internal static class LanguageVariantNameExtension
    {
        public static string Name(this LanguageVariant language)
        {
            // InvertedEnglish shares the English name, and any variant without its own arm falls
            // back to the Polish name instead of throwing.
            return language switch
            {
                LanguageVariant.Polish => LanguageResources.LanguageNamePolish,
                LanguageVariant.English or LanguageVariant.InvertedEnglish => LanguageResources.LanguageNameEnglish,
                LanguageVariant.German => LanguageResources.LanguageNameGerman,
                LanguageVariant.French => LanguageResources.LanguageNameFrench,
                LanguageVariant.Spanish => LanguageResources.LanguageNameSpanish,
                LanguageVariant.Italian => LanguageResources.LanguageNameItalian,
                LanguageVariant.Russian => LanguageResources.LanguageNameRussian,
                _ => LanguageResources.LanguageNamePolish,
            };
        }
    }
}
