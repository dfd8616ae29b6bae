using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Zallevia.DeviceEditorCPX
{
    /// <summary>
    /// handling of DeviceDescriptions
    /// </summary>
    public class DevDescTools
    {
        /// <summary>
        /// DeviceDescription
        /// </summary>
        public DeviceDescription DevDesc;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="templateURI">devicedescription template URI in the manifest of the assembly</param>
        public DevDescTools(string templateURI)
        {
            // create a Stream for the devdesc template file
            Stream st = Assembly.GetExecutingAssembly().GetManifestResourceStream(templateURI);

            // load the devdesc template into memory
            XmlSerializer serializer = new XmlSerializer(typeof(DeviceDescription));
            // A null stream from a wrong templateURI makes XmlReader.Create throw, so the
            // constructor fails rather than leaving DevDesc null.
            System.Xml.XmlReader fileStream = System.Xml.XmlReader.Create(st);
            DevDesc = (DeviceDescription)serializer.Deserialize(fileStream);
            // The reader is never disposed here; only the underlying stream is closed after
            // deserialisation.
            st.Close();
        }
        /// <summary>
        /// add a file with copy to target directory
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="identifier"></param>
        public void AddFile(string fileName, string identifier)
        {
            // there is only one language in the devdesc
            DeviceDescriptionFilesLanguage devdescLanguage = DevDesc.Files.Language.Find(l => l.Lang == "en");

            // Expects the template to hold an "en" Files language; without one, devdescLanguage is
            // null and the Add below throws.
            FileType f = new FileType(fileName, FileTypeFileref.Local, identifier);
            devdescLanguage.File.Add(f); //add fw file
        }
        /// <summary>
        /// Adds an additional file with copy to target directory
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="identifier"></param>
        public void AddAdditionalFile(string fileName, string identifier)
        {
            // add fw file as additional file to module dd
            DeviceDescriptionDeviceDeviceInfoFile addFile = new DeviceDescriptionDeviceDeviceInfoFile(identifier);
            // The "localFiles:" prefix links this entry to the file registered under the same
            // identifier by AddFile below.
            addFile.Name = "localFiles:" + identifier;
            addFile.Value = fileName;
            DevDesc.Device.DeviceInfo.AdditionalFiles.Add(addFile); //add firmware file

            // Also registers the file in the language file list, so both entries always share the
            // identifier.
            AddFile(fileName, identifier);

        }
        /// <summary>
        /// returns a nice devdesc language, which handles the customer stringtable.
        /// create is not exist
        /// </summary>
        /// <param name="lang">ISO-Code for language (e.g. en, or de-DE)</param>
        /// <returns></returns>
        public DeviceDescriptionStringsLanguage GetDevDescLanguage(string lang)
        {
            // A language entry of an existing custom sting file must habe following ns
            DeviceDescriptionStrings devDescStrings = DevDesc.Strings.Find(s => s.Namespace == "localStrings");
            // Requires a Strings entry with namespace "localStrings" in the template; otherwise
            // devDescStrings is null and this line throws.
            DeviceDescriptionStringsLanguage devDescStringsLang = devDescStrings.Language.Find(l => l.Lang == lang);
            if (devDescStringsLang == null)
            {
                // A missing language is created empty and attached, so repeated calls with the
                // same code return the same entry instead of duplicating it.
                devDescStringsLang = new DeviceDescriptionStringsLanguage();
                devDescStringsLang.Lang = lang;
                devDescStringsLang.String = new List<DeviceDescriptionStringsLanguageString>();
                devDescStrings.Language.Add(devDescStringsLang);
            }
            return devDescStringsLang;
        }
        /// <summary>
        /// Add Element to default to the DevDesc
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="elementName"></param>
        /// <param name="elementValue"></param>
        public void AddDefaultElement(ParameterType parameter, string elementName, string elementValue)
        {
            // Only the first Default value receives the element; the parameter must already have
            // at least one Default.
            ValueType def = parameter.Default[0]; //aka the only one
            ValueTypeElement defEl = new ValueTypeElement();
            defEl.Name = elementName;
            defEl.Text = new List<string>();
            defEl.Text.Add(elementValue);
            def.Element.Add(defEl);
        }
    }
}
