/*
 * Holds one parsed translation line as three strings: identifier, short text and long text. The
 * long text is null when the line had only two fields.
 */
namespace Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter
{
    internal class ImporterTranslationItem
    {
        public ImporterTranslationItem(string identifier, string shortText, string longText)
        {
            Identifier = identifier;
            ShortText = shortText;
            LongText = longText;
        }

        public string Identifier { get; }

        public string ShortText { get; }

        public string LongText { get; }
    }
}
