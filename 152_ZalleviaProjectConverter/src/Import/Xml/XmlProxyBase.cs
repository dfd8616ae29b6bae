using System.Xml.Serialization;

namespace Zallevia.ProjectConverter.Import.Xml
{
  /// <summary>
  /// Base-Class for all Proxy-Objects that are used for Xml serilaization. 
  /// </summary>
  public abstract class XmlProxyBase
  {
    /// <summary>
    /// Type of the proxy. 
    /// </summary>
    [XmlAttribute]
    public string Type { get; set; }

    /// <summary>
    /// Current version of the proxy model.
    /// </summary>
    [XmlAttribute]
    public string Version { get; set; }

    /// <summary>
    /// Meta data of the Proxy.
    /// </summary>
    [XmlElement]
    public MetaDataProxy MetaData { get; set; }
  }
}
