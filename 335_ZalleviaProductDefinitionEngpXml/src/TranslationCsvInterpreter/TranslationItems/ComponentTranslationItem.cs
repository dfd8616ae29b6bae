/*
 * Pairs a component identifier with its name; both are set once in the constructor and are
 * read-only afterwards.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems
{
  public class ComponentTranslationItem
  {
    public ComponentTranslationItem(string identifier, string name)
    {
      Identifier = identifier;
      Name = name;
    }

    public string Identifier { get; }
    public string Name { get; }
  }
}
