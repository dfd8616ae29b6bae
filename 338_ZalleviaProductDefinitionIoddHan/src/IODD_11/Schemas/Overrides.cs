/*
 * Builds XmlAttributeOverrides that fix the root element name and namespace for three generated
 * IODD types, for use when an XmlSerializer is constructed for the matching type. Each method
 * returns a new overrides object holding a single type-level entry; only the namespace string is
 * shared between them.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_11.Schemas
{
    using System.Xml.Serialization;
    using Zallevia.ProductDefinition.IoddHandling.IODD_11.Schemas.IODD_Classes;

    /// <summary>
    /// Delegate add IODD needed overwrites for serializing.
    /// </summary>
    internal class Overrides
    {
        /// <summary>
        /// The same namespace the generated classes declare in their XmlType attributes, so the
        /// root element and its children share one namespace.
        /// </summary>
        private static readonly string xsdNamespace = "http://www.io-link.com/IODD/2010/10";

        /// <summary>
        /// xml overrides for deserialization.
        /// </summary>
        /// <returns>XML Overrides.</returns>
        public static XmlAttributeOverrides IODDStandardDefinitionsT()
        {
            var or = new XmlAttributeOverrides();
            var attr = new XmlAttributes
            {
                XmlRoot = new XmlRootAttribute
                {
                    Namespace = xsdNamespace,
                    ElementName = "IODDStandardDefinitions",
                },
            };
            // Registering with the type alone, without a member name, applies the XmlRoot to the
            // type itself when it is the document root.
            or.Add(typeof(IODD_Classes.IODDStandardDefinitionsT), attr);
            return or;
        }

        /// <summary>
        /// xml overrides for deserialization.
        /// </summary>
        /// <returns>XML Overrides.</returns>
        public static XmlAttributeOverrides IODDStandardUnitDefinitionsT()
        {
            var or = new XmlAttributeOverrides();
            var attr = new XmlAttributes
            {
                XmlRoot = new XmlRootAttribute
                {
                    Namespace = xsdNamespace,
                    ElementName = "IODDStandardUnitDefinitions",
                },
            };
            or.Add(typeof(IODD_Classes.IODDStandardUnitDefinitionsT), attr);
            return or;
        }

        /// <summary>
        /// xml overrides for deserialization.
        /// </summary>
        /// <returns>XML Overrides.</returns>
        public static XmlAttributeOverrides ExternalTextDocumentT()
        {
            var or = new XmlAttributeOverrides();
            var attr = new XmlAttributes
            {
                XmlRoot = new XmlRootAttribute
                {
                    Namespace = xsdNamespace,
                    ElementName = "ExternalTextDocument",
                },
            };

            // ExternalTextDocumentT already carries an XmlRoot attribute with this name and
            // namespace, so this override restates it.
            or.Add(typeof(IODD_Classes.ExternalTextDocumentT), attr);

            return or;
        }
    }
}
