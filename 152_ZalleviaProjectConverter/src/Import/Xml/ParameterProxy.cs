using System.Xml.Serialization;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ProjectConverter.Import.Xml
{
  /// <summary>
  /// A proxy to make the parameter Object xml-(de)serializeable
  /// </summary>
  public class ParameterProxy<T> : XmlProxyBase
  {
    /// <summary>
    /// Name of the Parameter
    /// </summary>
    [XmlAttribute]
    public string Name { get; set; }

    /// <summary>
    /// Value of the Parameter
    /// </summary>
    [XmlAttribute]
    public T Value { get; set; }

    /// <summary>
    /// Template of the current session, may be empty
    /// </summary>
    [XmlAttribute]
    public string Template { get; set; }

    /// <summary>
    /// Convert the ParameterProxy to a usable foundation Parameter
    /// </summary>
    /// <returns>A instance of the Parameter-Class</returns>
    public ParameterData<T> Convert()
    {
      // Template is not carried into the converted parameter; only Name and Value are.
      return new ParameterData<T>(Name, Value);
    }
  }
}
