using System;
using System.Xml.Serialization;
using Zallevia.EngineeringData.Contract;

namespace Zallevia.ProjectConverter.Import.Xml
{
  /// <summary>
  /// Proxy-Object for Xml-(De-)Serilaization of a component.
  /// </summary>
  public class ComponentProxy : XmlProxyBase
  {
    /// <summary>
    /// Id of the component.
    /// </summary>
    [XmlAttribute]
    public Guid Id { get; set; }

    /// <summary>
    /// Denotes the CAEX class ref of the library component.
    /// </summary>
    [XmlElement]
    public string ImageKey { get; set; }

    /// <summary>
    /// Connectionstring of the component.
    /// </summary>
    [XmlElement]
    public ConnectionStringProxy ConnectionString { get; set; }

    /// <summary>
    /// Connectors of the component.
    /// </summary>
    [XmlArray("Connectors")]
    [XmlArrayItem("Connector", typeof(ConnectorProxy))]
    public ConnectorProxy[] Connectors { get; set; }

    /// <summary>
    /// Tool uuid of the component.
    /// </summary>
    [XmlElement]
    public Guid ToolGuid { get; set; }

    /// <summary>
    /// Name of the component.
    /// </summary>
    [XmlAttribute]
    public string Name { get; set; }

    /// <summary>
    /// Order id of the component.
    /// </summary>
    [XmlAttribute]
    public long OrderId { get; set; }

    /// <summary>
    /// Engineering components of the component.
    /// </summary>
    [XmlElement]
    public string EngineeringComponents { get; set; }

    /// <summary>
    /// Gets or sets the deserialized engineering data.
    /// </summary>
    public EngineeringComponent[] EngineeringComponentsDeserialized { get; set; }
  }
}
