/*
 * Pairs a tool group identifier with its name, both set once in the constructor.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems
{
  public class ToolGroupTranslationItem
  {
    public ToolGroupTranslationItem(string identifier, string name)
    {
      Identifier = identifier;
      Name = name;
    }

    public string Identifier { get; }
    public string Name { get; }
  }
}
