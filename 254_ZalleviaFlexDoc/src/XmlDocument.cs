/*
 * Adapts the stream-based document contract to XML: opening parses the stream into an XDocument
 * for the subclass to read, and saving writes the subclass's XDocument to the stream.
 */
using System.IO;
using System.Xml.Linq;

namespace Zallevia.FlexDoc
{
    public abstract class XmlDocument : Document<string>
    {
        protected abstract string XmlSchema { get; }

        public override void OpenDocument(Stream stream)
        {
            XDocument xmlDocument = XDocument.Load(stream);
            OpenDocument(xmlDocument);
        }

        public override void Save(Stream stream)
        {
            // Save() builds the XML, and the XDocument.Save overload then writes it out.
            Save().Save(stream);
        }

        protected abstract void OpenDocument(XDocument xmlDocument);

        protected abstract XDocument Save();
    }
}
