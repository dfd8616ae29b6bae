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

    // The interpreters match an enum value's translation by these three views of the identifier's part after the data
    // type key ("DT5.3" for value 3 of data type 5): the value id as text, as a number, and as the key enum values have
    // in the description ("EN3").

    /// <summary>The part of the identifier after the first '.', or the whole identifier.</summary>
    public string KeyId => Identifier == null ? null : Identifier.IndexOf('.') < 0 ? Identifier : Identifier.Substring(Identifier.IndexOf('.') + 1);

    /// <summary>The value id (<see cref="KeyId"/> as a number), 0 when it is none.</summary>
    public uint Id => uint.TryParse(KeyId, out var id) ? id : 0;

    /// <summary>The enum value key, "EN" followed by the value id.</summary>
    public string Key => "EN" + KeyId;
  }
}
