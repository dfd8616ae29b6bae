using System.Xml.Serialization;

namespace Zallevia.ProjectConverter.Import.Xml
{
  /// <summary>
  /// Base class for typed <see cref="MetaData"/> items that is processed via xml serialization.
  /// </summary>
  public abstract class MetaDataItemProxy : XmlProxyBase
  {
    /// <summary>
    /// Gets or sets the name of the <see cref="MetaData"/> item.
    /// </summary>
    [XmlAttribute]
    public string Name { get; set; }
  }
}
