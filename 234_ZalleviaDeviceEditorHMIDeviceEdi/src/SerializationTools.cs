/*
 * These methods read and write the visualization XML files in a folder beside the primary project,
 * named after the project file with _VISU added. Every method finds that folder through
 * GetVISUDir, which creates it when absent, so each call needs an open primary project. The
 * Configuration object round-trips through Configuration.xml. The two WriteVisuFiles overloads
 * write one XML file per dictionary and then the protocol list to Dictionary.xml, overwriting any
 * existing files.
 */
using _3S.CoDeSys.Core;
using Zallevia.DeviceEditorHMI.DeviceEditor.Serialization;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Zallevia.DeviceEditorHMI.DeviceEditor.Settings;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    static class SerializationTools
    {
        public static DirectoryInfo GetVISUDir()
        {
            DirectoryInfo dir;
            // For a project at C:\P\Plant.project this gives C:\P\Plant_VISU\, and the trailing
            // backslash lets callers append file names directly.
            dir = new DirectoryInfo(Path.GetDirectoryName(SystemInstances.Engine.Projects.PrimaryProject.Path) + "\\" + Path.GetFileNameWithoutExtension(SystemInstances.Engine.Projects.PrimaryProject.Path) + "_VISU\\");
            if (!dir.Exists)
            {
                dir.Create();
            }
            return dir;
        }

        public static void WriteConfig(Configuration Configuration)
        {
            string path = GetVISUDir().FullName + "Configuration.xml";
            XmlSerializer xSer = new XmlSerializer(typeof(Configuration));
            using (StreamWriter w = new StreamWriter(path))
            {
                xSer.Serialize(w, Configuration);
            }
        }
        public static Configuration ReadConfig()
        {
            string path = GetVISUDir().FullName + "Configuration.xml";
            XmlSerializer xSer = new XmlSerializer(typeof(Configuration));
            FileStream fsTarget;
            try
            {
                // Any failure to open the file, such as the file not existing, makes ReadConfig
                // return null instead of throwing.
                fsTarget = new FileStream(path, FileMode.Open);
            }
            catch
            {
                return null;
            }
            if (!fsTarget.CanRead)
            {
                return null;
            }
            Configuration serializedInstance;
            try
            {
                // Deserialization errors are not caught and pass to the caller, but the finally
                // block still closes the stream.
                using (XmlReader xReader = XmlReader.Create(fsTarget))
                {
                    serializedInstance = (Configuration)xSer.Deserialize(xReader);
                }
            }
            finally
            {
                fsTarget.Close();
            }
            return serializedInstance;
        }

        public static void DeleteConfig()
        {
            string path = GetVISUDir().FullName + "Configuration.xml";
            
            try
            {
                // Any exception while deleting is swallowed, so the caller gets no signal when the
                // file remains.
                FileInfo file = new FileInfo(path); file.Delete();
            }
            catch
            {

            }
        }

        public static void WriteVisuFiles(List<DSTagDictionary> symbolDictionaryList, DSProtocols dsConfig)
        {

            //namespace
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // The empty prefix and namespace pair stops XmlSerializer from adding the default xsi
            // and xsd declarations to the root element.
            ns.Add("", "");
            //serialize tags
            foreach (DSTagDictionary dict in symbolDictionaryList)
            {
                // Each dictionary's Name is the base for two files. For a Name of Pumps, Pumps.xml
                // holds the tags and Pumps_dataModel.xml holds the data model, and the second file
                // is written only when HasDataModel is true.
                string path = GetVISUDir().FullName + dict.Name;
                string pathDataModel = string.Format("{0}_dataModel.xml", path);
                string pathTags = path + ".xml";

                XmlSerializer xSer = new XmlSerializer(typeof(DSTagDictionary));

                using (StreamWriter w = new StreamWriter(pathTags))
                {
                    xSer.Serialize(w, dict, ns);
                }
                if (dict.HasDataModel)
                {
                    xSer = new XmlSerializer(typeof(Serialization.DSDataModel));
                    using (StreamWriter w = new StreamWriter(pathDataModel))
                    {
                        xSer.Serialize(w, dict.DataModel, ns);
                    }
                }
            }

            //serialize dictionary config
            string pathDictionary = GetVISUDir().FullName + "Dictionary.xml";
            XmlSerializer xSer2 = new XmlSerializer(typeof(DSProtocols));
            using (StreamWriter w = new StreamWriter(pathDictionary))
            {
                xSer2.Serialize(w, dsConfig, ns);
            }
        }
        /// <summary>
        /// Unlike the tag-dictionary overload, this one names files from the lowercase name field
        /// and serializes without the empty namespace set, so its output keeps the default xsi and
        /// xsd declarations.
        /// </summary>
        public static void WriteVisuFiles(List<Zallevia.DeviceEditorHMI.DeviceEditor.DSDictionary> symbolDictionaryList, DSProtocols dsConfig)
        {

            //serialize dictionary protocols
            foreach (DSDictionary dict in symbolDictionaryList)
            {
                string path = GetVISUDir().FullName + dict.name + ".xml";

                XmlSerializer xSer = new XmlSerializer(typeof(DSDictionary));

                using (StreamWriter w = new StreamWriter(path))
                {
                    xSer.Serialize(w, dict);
                }
            }

            //serialize protocols config
            string pathDictionary = GetVISUDir().FullName + "Dictionary.xml";
            // Both overloads write the protocol list to the same Dictionary.xml, so whichever runs
            // last decides its contents.
            XmlSerializer xSer2 = new XmlSerializer(typeof(DSProtocols));
            using (StreamWriter w = new StreamWriter(pathDictionary))
            {
                xSer2.Serialize(w, dsConfig);
            }
        }
    }

}
