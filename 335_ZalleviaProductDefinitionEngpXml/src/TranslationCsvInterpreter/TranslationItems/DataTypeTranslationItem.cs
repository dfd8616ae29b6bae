using System.Collections.Generic;

namespace Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems
{
  /// <summary>
  /// Data type translation; EnumsList stays null when the two-argument constructor is used.
  /// </summary>
  public class DataTypeTranslationItem
  {
    public DataTypeTranslationItem(string identifier, string name)
    {
      Identifier = identifier;
      Name = name;
    }
  
    public DataTypeTranslationItem(string identifier, string name, List<DataTypeTranslationItem> enumsList) : this(identifier, name)
    {
      EnumsList = enumsList;
    }

    public List<DataTypeTranslationItem> EnumsList { get; }
    public string Identifier { get; }
    public string Name { get; }
  }
}
