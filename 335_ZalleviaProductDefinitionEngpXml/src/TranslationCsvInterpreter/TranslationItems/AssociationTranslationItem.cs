/*
 * Immutable pair of an identifier and a text value, both fixed at construction.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems
{
  public class AssociationTranslationItem
  {
    public AssociationTranslationItem(string identifier, string value)
    {
      Identifier = identifier;
      Value = value;
    }

    public string Identifier { get; }
    public string Value { get; }
  }
}
