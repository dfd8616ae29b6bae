/*
 * Holds one unit's identifier, symbol and name, each set once in the constructor and read-only
 * afterwards.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems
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
