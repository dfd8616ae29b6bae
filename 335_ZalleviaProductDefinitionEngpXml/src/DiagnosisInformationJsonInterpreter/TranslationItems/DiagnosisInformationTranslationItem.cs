/*
 * Holds one diagnosis row's translated identifier, name and description, together with its remedy
 * steps. The list reference is stored as passed in, so later changes to that list show through.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;

namespace Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.TranslationItems
{
  /// <summary>
  /// Diagnosis translation item of DIT translation files.
  /// </summary>
  public class DiagnosisInformationTranslationItem
  {
    public DiagnosisInformationTranslationItem(string identifier, string name, string description, List<VarTranslationItem> diagnosisInfoTranslationItems)
    {
      // When built by the JSON interpretation result, Identifier already carries the "D" prefix
      // and serves as the lookup key.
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
