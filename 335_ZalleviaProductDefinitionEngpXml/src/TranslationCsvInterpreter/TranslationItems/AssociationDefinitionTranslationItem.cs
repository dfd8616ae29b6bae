/*
 * Holds the translations for one association definition: its identifier and a list of per-entry
 * translations, kept as the same list instance that was passed in.
 */
using System.Collections.Generic;


namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems
{
  public class AssociationDefinitionTranslationItem
  {
    public AssociationDefinitionTranslationItem(string identifier, List<AssociationTranslationItem> translationList)
    {
      Identifier = identifier;
      TranslationList = translationList;
    }


    public string Identifier { get; }
    public List<AssociationTranslationItem> TranslationList { get; }
  }
}
