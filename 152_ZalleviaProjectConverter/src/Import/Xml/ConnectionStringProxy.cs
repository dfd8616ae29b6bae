using System.Xml.Serialization;

namespace Zallevia.ProjectConverter.Import.Xml
{
  /// <summary>
  /// Proxy-Object for Xml-(De-)Serilaization of a connectionstring.
  /// </summary>
  public class ConnectionStringProxy : XmlProxyBase
  {
    /// <summary>
    /// Name of the connectionstring.
    /// </summary>
    [XmlAttribute]
    public string Name { get; set; }

    /// <summary>
    /// Type of the connectionstring.
    /// </summary>
    [XmlAttribute]
    public string TypeProxy { get; set; }

    /// <summary>
    /// Value of the connectionstring.
    /// </summary>
    [XmlAttribute]
    public string Value { get; set; }

    /// <summary>
    /// Parameters of the connectionstring.
    /// </summary>
    [XmlArray("Parameters"), XmlArrayItem("KeyValuePair", typeof(KeyValuePairProxy))]
    public KeyValuePairProxy[] Parameters { get; set; }
  }
}
