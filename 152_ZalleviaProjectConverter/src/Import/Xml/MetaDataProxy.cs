using System.Xml.Serialization;

namespace Zallevia.ProjectConverter.Import.Xml
{
  /// <summary>
  /// Proxy-Object for Xml-(De-)Serilaization of meta data.
  /// </summary>
  [XmlRoot("MetaData")]
  public class MetaDataProxy : XmlProxyBase
  {
    /// <summary>
    /// Gets or sets the items
    /// </summary>
    [XmlElement("String", typeof(MetaDataItemProxy<string>))]
    [XmlElement("Bool", typeof(MetaDataItemProxy<bool>))]
    [XmlElement("Int", typeof(MetaDataItemProxy<int>))]
    [XmlElement("Long", typeof(MetaDataItemProxy<long>))]
    [XmlElement("Double", typeof(MetaDataItemProxy<double>))]
    [XmlElement("DateTime", typeof(MetaDataItemProxy<System.DateTime>))]
    [XmlElement("Guid", typeof(MetaDataItemProxy<System.Guid>))]
    [XmlElement("RootNodePolicy", typeof(MetaDataItemProxy<RootNodePolicy>))]
    public MetaDataItemProxy[] Items { get; set; }
  }
}
