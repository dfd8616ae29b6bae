/*
 * Builds LocalizedString values from IODD external text tables and joins two of them language by
 * language, as used for menu paths.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;

namespace Zallevia.ProductDefinition.IoddHandling.Helper
{
    internal static class TextHelper
    {
        public static LocalizedString? ResolveLocalizedText(this string textId, ExternalTextCollectionT externalTextCollection)
        {
            if (string.IsNullOrWhiteSpace(textId))
            {
                return null;
            }

            // The primary language entry is required and becomes the default text; First throws
            // InvalidOperationException when that id is missing there. Other languages are added
            // only when they contain the id.
            var languageVariants = new List<(string language, string text)>
            {
                (externalTextCollection.PrimaryLanguage.Lang, externalTextCollection.PrimaryLanguage.Text.First(x => x.Id == textId).Value)
            };

            foreach (var textItem in externalTextCollection.Language)
            {
                var variant = textItem.Text.FirstOrDefault(x => x.Id == textId);
                if (variant != null)
                {
                    languageVariants.Add((textItem.Lang, variant.Value));
                }
            }

            return new LocalizedString(languageVariants[0].text, [.. languageVariants]);
        }

        public static LocalizedString? CombineLocalizedStrings(LocalizedString? first, LocalizedString? second, string separator = "/")
        {
            List<(string language, string text)> translations = [];

            if (first == null && second == null)
            {
                return null;
            }

            if (first == null)
            {
                return second;
            }

            if (second == null)
            {
                return first;
            }

            // Languages come only from first, and each is paired with second's value for the same
            // language. For example, 'Parameter' and 'Sensor' give 'Parameter/Sensor'.
            foreach (var translation in first.GetTranslations())
            {
                var combinedText = translation.text + separator + second.GetValue(translation.language);
                translations.Add((translation.language, combinedText));
            }

            return new LocalizedString(translations[0].text, translations.ToArray());
        }
    }
}
