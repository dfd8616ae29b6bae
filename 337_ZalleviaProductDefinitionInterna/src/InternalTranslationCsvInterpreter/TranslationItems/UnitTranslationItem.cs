/*
 * Holds one unit beneath a physical quantity, with a dotted identifier. Symbol comes from the
 * CSV's second field and Name from the third.
 */
namespace Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter.TranslationItems
{
    public class UnitTranslationItem
    {
        public UnitTranslationItem(string identifier, string symbol, string name)
        {
            Identifier = identifier;
            Symbol = symbol;
            Name = name;
        }

        public string Identifier { get; }

        public string Symbol { get; }

        public string Name { get; }
    }
}
