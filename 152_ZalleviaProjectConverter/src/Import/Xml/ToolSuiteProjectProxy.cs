using System.Xml.Serialization;

namespace Zallevia.ProjectConverter.Import.Xml
{
  /// <summary>
  /// Proxy-Object for Xml-(De-)Serilaization of a ToolSuiteProject.
  /// </summary>
  [XmlRoot("ToolSuiteProject")]
  public class ToolSuiteProjectProxy : XmlProxyBase
  {
    /// <summary>
    /// GUID of a project.
    /// </summary>
    [XmlAttribute]
    public System.Guid ToolSuiteProjectId { get; set; }

    /// <summary>
    /// Component graph of a project.
    /// </summary>
    [XmlElement]
    public ComponentGraphProxy ComponentGraph { get; set; }
  }
}
