/*
 * Extends StringBuilder to append one translation as ":~:", the language key, a colon and the
 * text; a null text appends nothing.
 */
using System.Text;

namespace Zallevia.Commissioning.Common.Types
{
    public static class LocalizedStringHelper
    {
        public static void AppendTranslationToBuilder(this StringBuilder stringBuilder, string languageKey,
            string translatedText)
        {
            if (translatedText == null) return;
            stringBuilder.Append(":~:");
            stringBuilder.Append(languageKey);
            stringBuilder.Append(':');
            stringBuilder.Append(translatedText);
        }
    }
}
