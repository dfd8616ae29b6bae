using System;
using System.Xml.Serialization;
using Zallevia.ProjectConverter.Xml;

namespace Zallevia.ProjectConverter.Import.Xml
{
  /// <summary>
  /// Proxy-Object for Xml-(De-)Serilaization of a connector.
  /// </summary>
  public class ConnectorProxy : XmlProxyBase
  {
    /// <summary>
    /// Id of the connector.
    /// </summary>
    [XmlElement]
    public Guid Id { get; set; }

    /// <summary>
    /// Name of the connector.
    /// </summary>
    [XmlElement]
    public string Name { get; set; }

    /// <summary>
    /// ToolTip of the connector.
    /// </summary>
    [XmlElement]
    public string ToolTip { get; set; }

    /// <summary>
    /// Visible flag of the connector.
    /// </summary>
    [XmlElement]
    public bool? Visible { get; set; }

    /// <summary>
    /// Enabled flag of the connector.
    /// </summary>
    [XmlElement]
    public bool? Enabled { get; set; }

    /// <summary>
    /// Reason of the connector.
    /// </summary>
    [XmlElement]
    public string EnabledReason { get; set; }

    /// <summary>
    /// Role of the connector.
    /// </summary>
    [XmlElement]
    public ConnectorRole Role { get; set; }

    /// <summary>
    /// ConnectionType of the connector.
    /// </summary>
    [XmlElement]
    public Guid ConnectionType { get; set; }

    /// <summary>
    /// Amount of maximum connections.
    /// </summary>
    [XmlElement]
    public int MaxConnections { get; set; }

    /// <summary>
    /// Actions of the connector.
    /// </summary>
    [XmlElement]
    public ConnectorActions? Actions { get; set; }

    /// <summary>
    /// Parameters of the connector.
    /// </summary>
    [XmlElement]
    public ParameterSetProxy ParameterSet { get; set; }
  }
}
