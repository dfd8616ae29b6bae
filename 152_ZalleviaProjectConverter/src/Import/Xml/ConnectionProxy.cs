using System;
using System.Xml.Serialization;
using Zallevia.ProjectConverter.Xml;

namespace Zallevia.ProjectConverter.Import.Xml
{
  /// <summary>
  /// Proxy-Object for Xml-(De-)Serilaization of a connection.
  /// </summary>
  public class ConnectionProxy : XmlProxyBase
  {
    /// <summary>
    /// Guid of the connection.
    /// </summary>
    [XmlElement]
    public Guid ConnectionGuid { get; set; }

    /// <summary>
    /// ToolTip of the target source.
    /// </summary>
    [XmlElement]
    public string SourceToolTip { get; set; }

    /// <summary>
    /// ToolTip of the target connector.
    /// </summary>
    [XmlElement]
    public string TargetToolTip { get; set; }

    /// <summary>
    /// Source connector uuid.
    /// </summary>
    [XmlElement]
    public Guid SourceConnector { get; set; }

    /// <summary>
    /// Target connector uuid.
    /// </summary>
    [XmlElement]
    public Guid TargetConnector { get; set; }

    /// <summary>
    /// Uuid of the source component.
    /// </summary>
    [XmlAttribute]
    public Guid Source { get; set; }

    /// <summary>
    /// Uuid of the target component.
    /// </summary>
    [XmlAttribute]
    public Guid Target { get; set; }

    /// <summary>
    /// Set of parameters.
    /// </summary>
    [XmlElement]
    public ParameterSetProxy ParameterSet { get; set; }
  }
}
