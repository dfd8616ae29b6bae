/*
 * Reads a document's format version from an attribute on the XML root, so the base template can
 * choose the registered document type before that document parses the same stream.
 */
using System.IO;
using System.Xml.Linq;

namespace Zallevia.FlexDoc
{
    public abstract class XmlDocumentTemplate<TDocumentType> : DocumentTemplate<string, TDocumentType> where TDocumentType : XmlDocument
    {
        public virtual string SchemaVersionAttributeName => "SchemaVersion";

        protected override string ExtractVersion(Stream stream)
        {
            bool canSeek = stream != null && stream.CanSeek;
            long startPosition = canSeek ? stream.Position : 0;
            XAttribute schemaVersionAttribute = XDocument.Load(new StreamReader(stream)).Root?.Attribute(SchemaVersionAttributeName);
            // Rewinding lets the chosen document reread from the start; a non-seekable stream
            // stays consumed.
            if (canSeek)
            {
                stream.Position = startPosition;
            }

            if (schemaVersionAttribute == null)
            {
                throw new DocumentException("No schema version attribute in root node.");
            }

            return schemaVersionAttribute.Value;
        }
    }
}
