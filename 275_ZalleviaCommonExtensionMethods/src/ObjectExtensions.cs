/*
 * Turns any object into XML or indented JSON text, and into files. Each file method builds its
 * text with the matching string method, where any exception becomes null, and then writes it. A
 * null text or a failed write comes back as false, not as an exception, so the caller cannot tell
 * which step failed.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Zallevia.Common.ExtensionMethods
{
    public static class ObjectExtensions
    {
        public static string SerialiseToXml(this object obj)
        {
            try
            {
                // The serialiser is built for the runtime type, so a derived object keeps its own
                // members; a null obj throws at GetType, is caught, and gives null.
                var serialiser = new XmlSerializer(obj.GetType());
                using (TextWriter writer = new StringWriter())
                {
                    serialiser.Serialize(writer, obj);
                    return writer.ToString();
                }
            }
            catch
            {
                return null;
            }
        }//SerialiseToXml() extension mehod

        public static bool SerialiseToXmlFile(this object obj, string path)
        {
            // Serialisation runs outside the try, but it already returns null on failure, and a
            // null text is reported as false.
            var xml = SerialiseToXml(obj);
            if (xml == null)
                return false;
            try
            {
                // Any extension is replaced, so "data.txt" becomes "data.xml", and a path with
                // none gets ".xml" appended.
                path = Path.ChangeExtension(path, ".xml");
                // UTF-16 matches the encoding that XmlSerializer names in the XML declaration,
                // which it takes from the StringWriter.
                File.WriteAllText(path, xml, Encoding.Unicode);
                return true;
            }
            catch
            {
                return false;
            }
        }//SerialiseToXmlFile() extension method

        public static string SerialiseToJson(this object obj)
        {
            try
            {
                return JsonConvert.SerializeObject(obj, Formatting.Indented);
            }
            catch
            {
                return null;
            }
        }//SerialiseToJson() extension mehod

        public static bool SerialiseToJsonFile(this object obj, string path)
        {
            var json = SerialiseToJson(obj);
            if (json == null)
                return false;
            try
            {
                path = Path.ChangeExtension(path, ".json");
                File.WriteAllText(path, json);
                return true;
            }
            catch
            {
                return false;
            }
        }//SerialiseToJsonFile() extension method
    }
}
