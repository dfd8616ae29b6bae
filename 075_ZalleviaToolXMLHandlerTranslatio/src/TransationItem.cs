/*
 * Holds one translation row as four read-only strings, an identifier plus short, long and
 * ultra-short text, all set once by the constructor without any checks.
 */
namespace Zallevia.Tool.XMLHandler.TranslationsCSVInterpreter
{
    public class TransationItem
    {
        public string Identifier { get; }
        public string ShortText { get; }
        public string LongText { get; }
        public string UltraShortText { get; }

        public TransationItem(string identifier, string shortText, string longText, string ultraShortText)
        {
            Identifier = identifier;
            ShortText = shortText;
            LongText = longText;
            UltraShortText = ultraShortText;
        }

    }
}
