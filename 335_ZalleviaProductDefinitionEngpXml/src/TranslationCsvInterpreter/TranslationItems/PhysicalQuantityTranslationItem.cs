/*
 * Holds one physical quantity's identifier, symbol and name with the list of its units. Every
 * value, including the unit list instance, is fixed at construction.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems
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
    public string Name { get;  }
    public List<UnitTranslationItem> UnitList { get; }
  }
}
