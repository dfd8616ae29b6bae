using System;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Zallevia.FlexDoc
{
    /// <summary>
    /// Serializer that can serialize a specific type to and from an Xml Document.
    /// </summary>
    /// <typeparam name="T">The Xml serializable type</typeparam>
    public abstract class XmlDocumentSerializer<T>
    {
        /// <summary>
        /// Deserializes a document and returns the content as an object.
        /// </summary>
        /// <param name="document">The Xml document</param>
        /// <returns>The content of the document.</returns>
        public T Deserialize(XDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException(nameof(document));
            }

            if (document.Root == null)
            {
                throw new InvalidXmlDocumentException("The document doesn't contain a root element.");
            }

            T content;

            var serializer = new XmlSerializer(typeof(T));
            // Reading from the root element rather than the document skips the declaration, so
            // only the content is deserialized.
            using (XmlReader reader = document.Root.CreateReader())
            {
                // The cast throws if the serializer returns an object that is not a T.
                content = (T)serializer.Deserialize(reader);
            }

            return content;
        }

        /// <summary>
        /// Serializes the current instance to an Xml document.
        /// </summary>
        /// <returns>The document.</returns>
        public virtual XDocument Serialize()
        {
            var serializer = new XmlSerializer(typeof(T));
            XDocument doc = new XDocument(new XDeclaration("1.0", "UTF-8", "yes"));
            using (var writer = doc.CreateWriter())
            {
                // This instance is serialized as type T, so the subclass must itself be XML
                // serializable as T.
                serializer.Serialize(writer, this);
            }

            return doc;
        }
    }
}
