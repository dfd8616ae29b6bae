/*
 * Reads an XML element into a name and value: Name from its Name attribute, Value from the text of
 * its Value child.
 */
using System.Xml;

namespace Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser.Elements {
    public class Characteristic {
        public Characteristic(XmlNode xmlElement) {
            Name = xmlElement.Attributes["Name"].Value;
            Value = xmlElement.SelectSingleNode("Value").InnerText;
        }

        public string Name { get; protected set; }

        public string Value { get; protected set; }
    }
}
