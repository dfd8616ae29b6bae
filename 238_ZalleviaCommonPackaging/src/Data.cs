/*
 * Describes the XML layout of the container metadata: a root element whose Date, Session and User
 * attributes sit beside repeated section elements, each holding a name, type and version.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zallevia.Common.Packaging
{
  [XmlRoot("container")]
  public sealed class Data<TType>
  {
    [XmlAttribute]
    public DateTime Date;
    [XmlAttribute]
    public string Session;
    [XmlAttribute]
    public string User;

    [XmlElement("section")]
    public List<Section<TType>> Sections;

    [XmlIgnore]
    public Section<TType> this[int index]
    {
      get { return Sections[index]; }
    }
  }

  public sealed class Section<TType>
  {
    [XmlAttribute("name")]
    public string Name;
    [XmlAttribute("type")]
    public TType Type;
    [XmlAttribute("version")]
    public string Version;

    /// <summary>
    /// Handler fields are skipped by XmlSerializer, so after deserialization they keep their
    /// default values until the container assigns them.
    /// </summary>
    [XmlIgnore]
    public Func<string, string, bool> HandleSection;
    [XmlIgnore]
    public bool IsZipHandler;
  }
}
