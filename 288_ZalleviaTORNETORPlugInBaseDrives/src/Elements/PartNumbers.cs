/*
 * Reads four optional part number child elements from an XML element and stores each one's text
 * with its leading zeros removed.
 */
using System.Xml;

namespace Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser.Elements {
    public class PartNumbers {
        public PartNumbers(XmlNode element) {
            this.Optimal = GetSubElementValue(element, "Optimal");
            this.Discreet = GetSubElementValue(element, "Discreet");
            this.Variant = GetSubElementValue(element, "Variant");
            this.Reference = GetSubElementValue(element, "Reference");
        }

        public string Optimal { get; private set; }

        public string Discreet { get; private set; }

        public string Variant { get; private set; }

        public string Reference { get; private set; }

        private string GetSubElementValue(XmlNode element, string name) {
            XmlNode node = element.SelectSingleNode(name);
            // A missing child gives null, while a present one such as "000123" is stored as "123".
            return node == null ? null : node.InnerText.TrimStart('0');
        }
    }
}
