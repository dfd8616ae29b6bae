/*
 * Immutable holder for one parsed entry: its first field as identifier, then short text and a long
 * text that may be null.
 */
namespace Zallevia.Tool.XMLHandler.InternalTranslationCSVInterpreter
{
    public class TransationItem
    {
        public string Identifier { get; }
        public string ShortText { get; }

        public string LongText { get; }

        public TransationItem(string identifier, string shortText, string longText)
        {
            Identifier = identifier;
            ShortText = shortText;
            LongText = longText;
        }
    }
}
