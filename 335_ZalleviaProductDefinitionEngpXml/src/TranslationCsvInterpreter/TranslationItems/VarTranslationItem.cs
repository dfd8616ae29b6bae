/*
 * Holds a variable's identifier, name and description, all fixed at construction. Diagnosis items
 * and method items keep lists of these.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems
{
  public class VarTranslationItem
  {
    public VarTranslationItem(string identifier, string name, string description)
    {
      Identifier = identifier;
      Name = name;
      Description = description;
    }


    public string Identifier { get; }
    public string Name { get; }
    public string Description { get; }
  }
}
