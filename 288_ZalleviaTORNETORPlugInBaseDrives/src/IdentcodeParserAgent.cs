// DeviceBroker<T> asks it for part numbers and identcodes. The agent parses against an identcode catalog (XML) and
// answers in the parser's XML form that ParseResult reads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser.Exceptions;

namespace Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser
{
    /// <summary>
    /// Looks part numbers and identcodes up in an identcode catalog:
    /// &lt;IdentcodeCatalog&gt;&lt;Device PartNumber="..." Identcode="A-B-C"&gt;&lt;Characteristic Name=".."&gt;&lt;Value&gt;..&lt;/Value&gt;
    /// &lt;/Characteristic&gt;&lt;/Device&gt;&lt;/IdentcodeCatalog&gt;.
    /// An identcode is read position by position ("-" separated); a position "*" of the input accepts any value.
    /// </summary>
    public class IdentcodeParserAgent
    {
        private readonly XmlDocument catalog = new XmlDocument();

        public IdentcodeParserAgent(string catalogFile)
        {
            try
            {
                catalog.Load(catalogFile);
            }
            catch (XmlException e)
            {
                throw new ParseException("The identcode catalog '" + catalogFile + "' can't be read.", e);
            }
        }

        /// <summary>The answer for a part number; null if the input is no part number (not only digits) or none matches.</summary>
        public ParseResult QueryPartNumber(string partNumber)
        {
            string digits = (partNumber ?? string.Empty).Trim();
            if (digits.Length == 0 || !digits.All(char.IsDigit))
            {
                return null;
            }
            var matches = Devices().Where(d => d.GetAttribute("PartNumber").TrimStart('0') == digits.TrimStart('0')).ToList();
            return matches.Count == 0 ? null : Answer(matches, "part number " + digits);
        }

        /// <summary>The answer for an identcode; null if the input has no identcode form (no "-").</summary>
        public ParseResult QueryIdentcode(string identcode)
        {
            string code = (identcode ?? string.Empty).Trim().ToUpperInvariant();
            if (code.IndexOf('-') < 0)
            {
                return null;
            }
            string[] wanted = code.Split('-');
            var matches = Devices().Where(d => Matches(d.GetAttribute("Identcode").ToUpperInvariant().Split('-'), wanted)).ToList();
            return Answer(matches, "identcode " + code);
        }

        private IEnumerable<XmlElement> Devices()
        {
            return catalog.DocumentElement.SelectNodes("Device").Cast<XmlElement>();
        }

        private static bool Matches(string[] positions, string[] wanted)
        {
            if (positions.Length != wanted.Length)
            {
                return false;
            }
            for (int i = 0; i < positions.Length; i++)
            {
                if (wanted[i] != "*" && wanted[i] != positions[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// One device: status OK, distinct part number, its characteristics. Several: status OK, the characteristics all
        /// of them share. None: status ERROR with a message.
        /// </summary>
        private static ParseResult Answer(IList<XmlElement> matches, string what)
        {
            var answer = new XmlDocument();
            XmlElement result = answer.CreateElement("Result");
            answer.AppendChild(result);
            if (matches.Count == 0)
            {
                result.SetAttribute("Status", "ERROR");
                XmlElement message = answer.CreateElement("Message");
                message.SetAttribute("Type", "Error");
                message.SetAttribute("Number", "1");
                message.InnerText = "No device matches the " + what + ".";
                result.AppendChild(message);
                return new ParseResult(result);
            }
            result.SetAttribute("Status", "OK");
            result.SetAttribute("DistinctPartNumber", XmlConvert.ToString(matches.Count == 1));
            if (matches.Count == 1)
            {
                XmlElement partNumbers = answer.CreateElement("PartNumbers");
                foreach (string name in new[] { "Optimal", "Discreet" })
                {
                    XmlElement element = answer.CreateElement(name);
                    element.InnerText = matches[0].GetAttribute("PartNumber");
                    partNumbers.AppendChild(element);
                }
                result.AppendChild(partNumbers);
            }
            foreach (XmlElement characteristic in matches[0].SelectNodes("Characteristic"))
            {
                string name = characteristic.GetAttribute("Name");
                string value = characteristic.SelectSingleNode("Value").InnerText;
                bool shared = matches.All(d => d.SelectNodes("Characteristic").Cast<XmlElement>()
                    .Any(c => c.GetAttribute("Name") == name && c.SelectSingleNode("Value").InnerText == value));
                if (shared)
                {
                    result.AppendChild(answer.ImportNode(characteristic, true));
                }
            }
            return new ParseResult(result);
        }
    }
}
