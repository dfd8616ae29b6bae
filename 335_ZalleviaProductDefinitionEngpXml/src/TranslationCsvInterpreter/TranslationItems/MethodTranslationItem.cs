/*
 * Groups the texts of one method: identifier, name and description, plus separate lists of input
 * and output variable items. Values are fixed at construction; the lists are the caller's
 * instances, so later changes to them show through.
 */
using System.Collections.Generic;


namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems
{
  public class MethodTranslationItem
  {
    public MethodTranslationItem(string identifier, string name, string description, List<VarTranslationItem> inputVarTranslationItems, List<VarTranslationItem> outputVarTranslationItems)
    {
      Identifier = identifier;
      Name = name;
      Description = description;
      InputVarTranslationItems = inputVarTranslationItems;
      OutputVarTranslationItems = outputVarTranslationItems;
    }


    public string Identifier { get; }
    public string Name { get; }
    public string Description { get; }
    public List<VarTranslationItem> InputVarTranslationItems { get; }
    public List<VarTranslationItem> OutputVarTranslationItems { get; }
  }
}
