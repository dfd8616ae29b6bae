/*
 * Definition of a scalar parameter: its formulas, validators, optional enumeration and data, plus
 * attributes for type, value, format, pattern and undo.
 */
using System;
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Zallevia.Common.Parameter
{
  /// <remarks/>
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://Zallevia.Common.Parameter")]
  public class ctSimpleDef : ctParameterDef
  {

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Formula")]
    public ctFormula[] Formula;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Validator")]
    public ctValidator[] Validator;

    /// <remarks/>
    public ctEnum Enum;

    /// <remarks/>
    public ctSimpleData SimpleData;

    /// <summary>
    /// SimplePara compares this with "bool", "int", "long" and "double" to choose defaults and to
    /// decide whether an Enum is allowed.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Type;

    /// <summary>
    /// When null, SimplePara starts from the default for Type.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public stValueFormat ValueFormat;

    /// <summary>
    /// When false, SimplePara reports stValueFormat.Dec instead of ValueFormat.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ValueFormatSpecified;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ValuePattern;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Undo;

    /// <summary>
    /// SimplePara reads Undo only when this is true.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool UndoSpecified;
  }
}

#pragma warning restore 1591
