/*
 * Appends one translation as ":~:key:text", so key "de" and text "Hallo" add ":~:de:Hallo"; a null
 * text appends nothing.
 */
using System.Text;

namespace Zallevia.Tool.Common.Types
{
    public static class LocalizedStringHelper
    {
        public static void AppendTranslationToBuilder(StringBuilder stringBuilder, string languageKey, string translatedText)
        {
            if (translatedText == null)
            {
                return;
            }

            stringBuilder.Append(":~:");
            stringBuilder.Append(languageKey);
            stringBuilder.Append(':');
            stringBuilder.Append(translatedText);
        }
    }
}
