using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Zallevia.Scan.TaltetoMulticast.Firmware
{
  [Serializable]
  [GeneratedCode("xsd", "4.0.30319.1")]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true, Namespace = "http://Zallevia.Scan.TaltetoMulticast.Firmware")]
  [XmlRoot(Namespace = "http://Zallevia.Scan.TaltetoMulticast.Firmware", IsNullable = false)]
  public class UnsupportedTypes
  {
    private string[] typeField;

    [XmlElement("Type")]
    public string[] Type
    {
      get => this.typeField;
      set => this.typeField = value;
    }
  }

  [Serializable]
  [GeneratedCode("xsd", "4.0.30319.1")]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true, Namespace = "http://Zallevia.Scan.TaltetoMulticast.Firmware")]
  [XmlRoot(Namespace = "http://Zallevia.Scan.TaltetoMulticast.Firmware", IsNullable = false)]
  public class SupportedTypes
  {
    private string[] typeField;

    [XmlElement("Type")]
    public string[] Type
    {
      get => this.typeField;
      set => this.typeField = value;
    }
  }

  [Serializable]
  [GeneratedCode("xsd", "4.0.30319.1")]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true, Namespace = "http://Zallevia.Scan.TaltetoMulticast.Firmware")]
  [XmlRoot(Namespace = "http://Zallevia.Scan.TaltetoMulticast.Firmware", IsNullable = false)]
  public class Release
  {
    private string dateField;
    private string versionField;
    private string descriptionField;
    private Component[] componentField;

    public string Date
    {
      get => this.dateField;
      set => this.dateField = value;
    }

    public string Version
    {
      get => this.versionField;
      set => this.versionField = value;
    }

    public string Description
    {
      get => this.descriptionField;
      set => this.descriptionField = value;
    }

    [XmlElement("Component")]
    public Component[] Component
    {
      get => this.componentField;
      set => this.componentField = value;
    }
  }

  [Serializable]
  [GeneratedCode("xsd", "4.0.30319.1")]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true, Namespace = "http://Zallevia.Scan.TaltetoMulticast.Firmware")]
  [XmlRoot(Namespace = "http://Zallevia.Scan.TaltetoMulticast.Firmware", IsNullable = false)]
  public class Component
  {
    private string nameField;
    private string versionField;
    private string checksumField;
    private long compressedLengthField;
    private bool compressedLengthFieldSpecified;
    private long uncompressedLengthField;
    private bool uncompressedLengthFieldSpecified;

    [XmlAttribute]
    public string Name
    {
      get => this.nameField;
      set => this.nameField = value;
    }

    [XmlAttribute]
    public string Version
    {
      get => this.versionField;
      set => this.versionField = value;
    }

    [XmlAttribute]
    public string Checksum
    {
      get => this.checksumField;
      set => this.checksumField = value;
    }

    [XmlAttribute]
    public long CompressedLength
    {
      get => this.compressedLengthField;
      set => this.compressedLengthField = value;
    }

    [XmlIgnore]
    public bool CompressedLengthSpecified
    {
      get => this.compressedLengthFieldSpecified;
      set => this.compressedLengthFieldSpecified = value;
    }

    [XmlAttribute]
    public long UncompressedLength
    {
      get => this.uncompressedLengthField;
      set => this.uncompressedLengthField = value;
    }

    [XmlIgnore]
    public bool UncompressedLengthSpecified
    {
      get => this.uncompressedLengthFieldSpecified;
      set => this.uncompressedLengthFieldSpecified = value;
    }
  }

  [Serializable]
  [GeneratedCode("xsd", "4.0.30319.1")]
  [DebuggerStepThrough]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true, Namespace = "http://Zallevia.Scan.TaltetoMulticast.Firmware")]
  [XmlRoot(Namespace = "http://Zallevia.Scan.TaltetoMulticast.Firmware", IsNullable = false)]
  public class Firmware
  {
    private Release releaseField;
    private string[] supportedTypesField;
    private string[] unsupportedTypesField;

    public Release Release
    {
      get => this.releaseField;
      set => this.releaseField = value;
    }

    [XmlArrayItem("Type", IsNullable = false)]
    public string[] SupportedTypes
    {
      get => this.supportedTypesField;
      set => this.supportedTypesField = value;
    }

    [XmlArrayItem("Type", IsNullable = false)]
    public string[] UnsupportedTypes
    {
      get => this.unsupportedTypesField;
      set => this.unsupportedTypesField = value;
    }
  }
}
