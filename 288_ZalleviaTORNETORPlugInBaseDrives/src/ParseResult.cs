// DeviceBroker<T> reads Status and IsDistinctPartNumber and hands the result to the device lookups of its subclasses.
// The answer of the identcode parser is an XML element; its parts are read with the element classes PartNumbers,
// Characteristic and Message.
using System.Collections.Generic;
using System.Xml;
using Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser.Elements;

namespace Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser
{
    /// <summary>
    /// One answer of the identcode parser: the status ("OK", "WARNING", "ERROR"), whether the input names exactly one part
    /// number, the part numbers, the characteristics (identcode positions and their values) and the messages.
    /// </summary>
    public class ParseResult
    {
        public ParseResult(XmlNode resultElement)
        {
            Status = resultElement.Attributes["Status"].Value;
            XmlAttribute distinct = resultElement.Attributes["DistinctPartNumber"];
            IsDistinctPartNumber = distinct != null && XmlConvert.ToBoolean(distinct.Value);
            XmlNode partNumbers = resultElement.SelectSingleNode("PartNumbers");
            PartNumbers = partNumbers == null ? null : new PartNumbers(partNumbers);
            Characteristics = new List<Characteristic>();
            foreach (XmlNode node in resultElement.SelectNodes("Characteristic"))
            {
                Characteristics.Add(new Characteristic(node));
            }
            Messages = new List<Message>();
            foreach (XmlNode node in resultElement.SelectNodes("Message"))
            {
                Messages.Add(new Message(node));
            }
        }

        public string Status { get; private set; }

        public bool IsDistinctPartNumber { get; private set; }

        public PartNumbers PartNumbers { get; private set; }

        public IList<Characteristic> Characteristics { get; private set; }

        public IList<Message> Messages { get; private set; }
    }
}
