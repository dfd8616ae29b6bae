/*
 * Holds one diagnosis entry's identifier, name and description with its list of diagnosis-info
 * variable items. All values are fixed at construction, and the list is the caller's own instance.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems
{
  public class DiagnosisTranslationItem
  {
    public DiagnosisTranslationItem(string identifier, string name, string description, List<VarTranslationItem> diagnosisInfoTranslationItems)
    {
      Identifier = identifier;
      Name = name;
      Description = description;
      DiagnosisInfoTranslationItems = diagnosisInfoTranslationItems;
    }


    public string Identifier { get; }
    public string Name { get; }
    public string Description { get; }
    public List<VarTranslationItem> DiagnosisInfoTranslationItems { get; }
  }
}
