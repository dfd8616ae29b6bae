using System.Xml.Serialization;
using Zallevia.ProjectConverter.Import.Xml;

namespace Zallevia.ProjectConverter.Xml
{
  /// <summary>
  /// A proxy for an xml-(de-)serialization of a collection of name/value pairs.
  /// </summary>
  /// <remarks>
  /// This proxy is defined for (de-)serialization of parameter sets. To allow a human-readable definition of 
  /// the application connections, the use of this parameter sets 
  /// allow definition of a concrete value by the xml user. If for a certain data type, which name is not 
  /// mentioned here, no Proxy exists, it is impossible to define 
  /// a concrete value for this data type in the xml-description.
  /// From the outside there should be used the single proxies within the Parameters-Array.
  /// </remarks>
  [XmlRoot("ParameterSet")]
  public class ParameterSetProxy : XmlProxyBase
  {
    /// <summary>
    /// Name for the parameter set, not mandatory.
    /// </summary>
    [XmlAttribute]
    public string Name { get; set; }

    /// <summary>
    /// Array of possible parameters
    /// </summary>
    [XmlElement("String", typeof(ParameterProxy<string>))]
    [XmlElement("Bool", typeof(ParameterProxy<bool>))]
    [XmlElement("Int", typeof(ParameterProxy<int>))]
    [XmlElement("Long", typeof(ParameterProxy<long>))]
    [XmlElement("Double", typeof(ParameterProxy<double>))]
    [XmlElement("Guid", typeof(ParameterProxy<System.Guid>))]
    [XmlElement("DateTime", typeof(ParameterProxy<System.DateTime>))]
    public object[] Parameters;
  }
}
