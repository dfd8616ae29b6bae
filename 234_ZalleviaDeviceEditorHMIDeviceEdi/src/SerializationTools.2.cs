using Zallevia.DeviceEditorHMI.DeviceEditor.Serialization;
using _3S.CoDeSys.Core;

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    static class SerializationTools
    {
        /// <summary>
        /// Returns the path of the directory where the files will be written/read to/from
        /// </summary>
        public static DirectoryInfo GetVISUDir()
        {
            DirectoryInfo di = new DirectoryInfo(
                System.IO.Path.GetDirectoryName(_3S.CoDeSys.Core.SystemInstances.Engine.Projects.PrimaryProject.Path)
                +
                "\\"
                +
                Path.GetFileNameWithoutExtension(_3S.CoDeSys.Core.SystemInstances.Engine.Projects.PrimaryProject.Path)
                +
                "_VISU\\"
            );
            if (!di.Exists)
                di.Create();

            return di;
        }

        /// <summary>
        /// Saves settings to the configuration persistence file
        /// </summary>
        public static void WriteConfig(Configuration configuration)
        {
            // Get the persistence file name
            string sConfigurationFileName = GetVISUDir().FullName + "Configuration.xml";

            // Persist the configuration
            XmlSerializer serializer = new XmlSerializer(typeof(Configuration));
            // StreamWriter overwrites any existing Configuration.xml.
            using (StreamWriter streamWriter = new StreamWriter(sConfigurationFileName))
                serializer.Serialize(streamWriter, configuration);
        }

        /// <summary>
        /// Read the current configuration from the persistence file. If there is no persistence file, returns null
        /// </summary>
        public static Configuration ReadConfig()
        {
            // Get the persistence file name
            string sConfigurationFileName = GetVISUDir().FullName + "Configuration.xml";

            // If the file does not exist, just return null.
            XmlSerializer deSerializer = new XmlSerializer(typeof(Configuration));
            FileStream fileStream;
            // Any failure to open the file, not only a missing file, makes this return null.
            try
            {
                fileStream = new FileStream(sConfigurationFileName, FileMode.Open);
            }
            catch
            {
                return null;
            }

            using (fileStream)
            {
                // This return also closes fileStream.
                if (!fileStream.CanRead)
                    return null;

                XmlReader reader = System.Xml.XmlReader.Create(fileStream);
                // A malformed file makes Deserialize throw; the stream is still closed.
                Configuration configuration = (Configuration)deSerializer.Deserialize(reader);
                fileStream.Close();

                return configuration;
            }
        }

        /// <summary>
        /// Deletes the configuration persistence file if it exists
        /// </summary>
        public static void DeleteConfig()
        {
            // Get the persistence file name
            string sConfigurationFileName = GetVISUDir().FullName + "Configuration.xml";

            // Errors while deleting are swallowed; FileInfo.Delete also does nothing when the file
            // is missing.
            try
            {
                System.IO.FileInfo configurationFile = new System.IO.FileInfo(sConfigurationFileName);
                configurationFile.Delete();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes all the symboldictionaries of the project to xml-files in the project's _VISU folder
        /// </summary>
        public static void WriteVisuFiles(List<DSTagDictionary> symbolDictionaryList, DSProtocols dsConfig)
        {
            // An empty prefix mapped to an empty namespace stops XmlSerializer from adding the
            // xsi/xsd declarations to the root.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();

            // make namespace-free xml
            ns.Add("", "");

            // Each dictionary's Name becomes the file name, so two dictionaries with the same name
            // overwrite each other, and a null name yields ".xml".
            foreach (DSTagDictionary dictionary in symbolDictionaryList)
            {
                // determine filenames
                string fileName = GetVISUDir().FullName + dictionary.Name;
                string dataModelFileName = fileName + "_dataModel.xml";
                string tagDictFileName = fileName + ".xml";

                // serialize tag-dictionary
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(DSTagDictionary));
                    using (StreamWriter sw = new StreamWriter(tagDictFileName))
                        serializer.Serialize(sw, dictionary, ns);
                }

                // serialize data-model
                if (dictionary.HasDataModel)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(DSDataModel));
                    using (StreamWriter sw = new StreamWriter(dataModelFileName))
                        serializer.Serialize(sw, dictionary.DataModel, ns);
                }
            }
            {
                // Dictionary.xml holds the protocol list and is written even when the dictionary
                // list is empty.
                string fileName = GetVISUDir().FullName + "Dictionary.xml";

                // serialize Dictionary.xml
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(DSProtocols));
                    using (StreamWriter sw = new StreamWriter(fileName))
                        serializer.Serialize(sw, dsConfig, ns);
                }
            }

        }

        /// <summary>
        /// Same layout as the overload above, but these files are written without the empty
        /// namespace list, so the default xsi/xsd declarations appear.
        /// </summary>
        public static void WriteVisuFiles(List<DSDictionary> symbolDictionaryList, DSProtocols dsConfig)
        {
            foreach (DSDictionary dictionary in symbolDictionaryList)
            {
                string fileName = GetVISUDir().FullName + dictionary.name + ".xml";
                XmlSerializer serializer = new XmlSerializer(typeof(DSDictionary));
                using (StreamWriter sw = new StreamWriter(fileName))
                    serializer.Serialize(sw, dictionary);
            }
            {
                string fileName = GetVISUDir().FullName + "Dictionary.xml";

                // serialize Dictionary.xml
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(DSProtocols));
                    using (StreamWriter sw = new StreamWriter(fileName))
                        serializer.Serialize(sw, dsConfig);
                }
            }
        }
    }
}
