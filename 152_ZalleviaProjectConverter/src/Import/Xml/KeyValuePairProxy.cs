namespace Zallevia.ProjectConverter.Import.Xml
{
  /// <summary>
  /// Proxy-Object to represent key-value-pairs of the ComponentGraph for xml (de-)serialization.
  /// </summary>
  public class KeyValuePairProxy : XmlProxyBase
  {
    /// <summary>
    /// Gets or sets the type
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// Gets or sets the value
    /// </summary>
    public string Value { get; set; }
  }
}
