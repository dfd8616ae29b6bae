/*
 * Holds the translation of a physical quantity and its units. From the CSV, Symbol is a top-level
 * line's second field and Name its third. UnitList holds the dotted entries beneath it, and is
 * empty rather than null when none exist.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter.TranslationItems
{
    public class PhysicalQuantityTranslationItem
    {
        public PhysicalQuantityTranslationItem(string identifier, string symbol, string name, List<UnitTranslationItem> unitList)
        {
            Identifier = identifier;
            Symbol = symbol;
            Name = name;
            UnitList = unitList;
        }

        public string Identifier { get; }

        public string Symbol { get; }

        public string Name { get; }

        public List<UnitTranslationItem> UnitList { get; }
    }
}
