/*
 * Holds one imported translation entry as an immutable record: an identifier with a short text,
 * plus optional long and ultra-short texts that stay null when not passed.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter
{
    internal class ImporterTranslationItem
    {
        public ImporterTranslationItem(string identifier, string shortText, string longText = null, string ultraShortText = null)
        {
            Identifier = identifier;
            ShortText = shortText;
            LongText = longText;
            UltraShortText = ultraShortText;
        }

        public string Identifier { get; }
        public string ShortText { get; }
        public string LongText { get; }
        public string UltraShortText { get; }
    }
}
