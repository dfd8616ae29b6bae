using System.Xml.Serialization;

namespace Zallevia.ProjectConverter.Import.Xml
{
  /// <summary>
  /// Proxy that is processed by xml serialization to represent typed <see cref="MetaData"/> items.
  /// </summary>
  /// <typeparam name="T">The value-type of the <see cref="MetaData"/>-item.</typeparam>
  [XmlRoot("MetaDataItem")]
  public class MetaDataItemProxy<T> : MetaDataItemProxy
  {
    // Hint: max length of 80 was slightly arbitrarily chosen. It is just to distinguish element- from attribute representation.
    private const int MaxAttrLength = 80;

    private T _value;

    /// <summary>
    /// Gets or sets the value in attribute representation.
    /// </summary>
    [XmlAttribute("Value")]
    public T ValueAttribute
    {
      // The attribute and element forms return the same value.
      get { return _value; }
      set { _value = value; }
    }

    /// <summary>
    /// Gets or sets the value in element representation.
    /// </summary>
    [XmlElement("Value")]
    public T ValueElement
    {
      get { return _value; }
      set { _value = value; }
    }

    /// <summary>
    /// Tells the xml serializer whether the attribute representation is written.
    /// </summary>
    public bool ShouldSerializeValueAttribute()
    {
      return FitsAttribute();
    }

    /// <summary>
    /// Tells the xml serializer whether the element representation is written.
    /// </summary>
    public bool ShouldSerializeValueElement()
    {
      return !FitsAttribute();
    }

    private bool FitsAttribute()
    {
      string valueText = _value == null ? null : _value.ToString();
      return valueText == null || valueText.Length <= MaxAttrLength;
    }
  }
}
