using System.Xml.Serialization;

namespace Zallevia.ProjectConverter.Import.Xml
{
  /// <summary>
  /// Proxy-Object for Xml-(De-)Serilaization of a component graph.
  /// </summary>
  [XmlRoot("ComponentGraph")]
  public class ComponentGraphProxy : XmlProxyBase
  {
    /// <summary>
    /// Array of Components.
    /// </summary>
    [XmlArray("Components"), XmlArrayItem("Component", typeof(ComponentProxy))]
    public ComponentProxy[] Components { get; set; }

    /// <summary>
    /// Array of Connections.
    /// </summary>
    [XmlArray("Connections"), XmlArrayItem("Connection", typeof(ConnectionProxy))]
    public ConnectionProxy[] Connections { get; set; }
  }
}
