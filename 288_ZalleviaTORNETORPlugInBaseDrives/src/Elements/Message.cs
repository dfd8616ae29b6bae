/*
 * Reads an XML message element into its Type and Number attributes and its text content.
 */
using System.Xml;

namespace Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser.Elements {
    public class Message {
        public Message(XmlNode xmlElement) {
            Type = xmlElement.Attributes["Type"].Value;
            Number = xmlElement.Attributes["Number"].Value;
            // InnerText joins the text of all descendant nodes, not only direct text.
            Text = xmlElement.InnerText;
        }

        public string Type { get; protected set; }

        public string Number { get; protected set; }

        public string Text { get; protected set; }
    }
}
