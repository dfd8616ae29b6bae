using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace Zallevia.DeviceEditorCPX
{
  /// <summary>
  /// Helper class to deserialize and adjust Zallevia CPX deviceDescription
  /// The CPXDS base deviceDescription resides in the DevDesc property
  /// </summary>
  public class DevDescTools
  {
    public DeviceDescription DevDesc;

    public DevDescTools(string templateURI)
    {
      Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(templateURI);
      XmlSerializer serializer = new XmlSerializer(typeof(DeviceDescription));
      XmlReader reader = XmlReader.Create(stream);
      DevDesc = (DeviceDescription)serializer.Deserialize(reader);
      stream.Close();
    }

    /// <summary>
    /// Adds a file to the Files section of the DevDesc.
    /// Files like svg or xml.
    /// </summary>
    /// <param name="fileName">Name of the file</param>
    /// <param name="identifier">The identifier used in DevDesc.xml</param>
    public void AddFile(string fileName, string identifier)
    {
      DeviceDescriptionFilesLanguage enLang = DevDesc.Files.Language.Find(l => l.Lang == "en");
      FileType f = new FileType(fileName, FileTypeFileref.Local, identifier);
      enLang.File.Add(f);
    }

    /// <summary>
    /// Adds an additional file to an DevDesc and updates the Files section of the descriptor.
    /// Files like svg or xml.
    /// </summary>
    /// <param name="fileName">Name of the file</param>
    /// <param name="identifier">The identifier used in DevDesc.xml</param>
    public void AddAdditionalFile(string fileName, string identifier)
    {
      DeviceDescriptionDeviceDeviceInfoFile f = new DeviceDescriptionDeviceDeviceInfoFile(identifier);
      f.Name = "localFiles:" + identifier;
      f.Value = fileName;
      DevDesc.Device.DeviceInfo.AdditionalFiles.Add(f);
      AddFile(fileName, identifier);
    }

    public DeviceDescriptionStringsLanguage GetDevDescLanguage(string lang)
    {
      DeviceDescriptionStrings strings = DevDesc.Strings.Find(s => s.Namespace == "localStrings");
      var o = strings.Language.Find(l => l.Lang == lang);
      if (o == null)
      {
        o = new DeviceDescriptionStringsLanguage();
        o.Lang = lang;
        o.String = new List<DeviceDescriptionStringsLanguageString>();
        strings.Language.Add(o);
      }

      return o;
    }

    public void AddDefaultElement(ParameterType parameter, string elementName, string elementValue)
    {
      ValueType defValue = parameter.Default[0];

      ValueTypeElement element = new ValueTypeElement();
      element.Name = elementName;
      element.Text = new List<string>();
      element.Text.Add(elementValue);

      defValue.Element.Add(element);
    }
  }
}
