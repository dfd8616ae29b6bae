/*
 * Checks an XML document against the device XSD held as a resource string. The constructor reads
 * that schema once to capture its version. Each Validate call re-reads the schema and compares the
 * document header's xsdVersion with that version. Only on a match does it stream the whole
 * document through a schema-validating reader. Any exception along the way is kept as text in
 * Exception and reported as NotParable.
 */
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Properties;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent
{
    internal class SchemaValidatorCurrent : ISchemaValidator
    {
        private readonly string _schemaFileText;

        public SchemaValidatorCurrent()
        {
            _schemaFileText = Resources.Device;

            using (var stringReader = new StringReader(_schemaFileText))
            {
                // The empty handler keeps schema problems from raising here, since only the
                // version attribute is needed.
                var schema = XmlSchema.Read(stringReader, (sender, args) => { });
                Version = schema.Version;
            }
        }

        public string Version { get; }

        public string Exception { get; private set; }

        public ValidationResult Validate(string fileText)
        {
            // Cleared first so a message from an earlier call does not survive a successful one.
            Exception = null;

            var validationResult = ValidationResult.Valid;

            try
            {
                var xmlReaderSettings = new XmlReaderSettings();
                var schema = XmlSchema.Read(new StringReader(_schemaFileText), (sender, e) =>
                {
                    // This handler sees problems in the XSD itself, not in the document. Document
                    // violations throw from Read because the settings have no validation handler,
                    // and they land in the catch below.
                    if (e.Severity == XmlSeverityType.Warning || e.Severity is XmlSeverityType.Error)
                    {
                        validationResult = ValidationResult.NotParable;
                    }
                });
                xmlReaderSettings.Schemas.Add(schema);
                xmlReaderSettings.ValidationType = ValidationType.Schema;

                var fileVersion = GetXsdVersionFromXml(fileText);
                if (Version != fileVersion)
                {
                    validationResult = ValidationResult.VersionMismatch;
                }
                else
                {
                    using (var stringReader = new StringReader(fileText))
                    {
                        var xmlReader = XmlReader.Create(stringReader, xmlReaderSettings);
                        // Reading to the end is what drives validation; the content itself is
                        // discarded.
                        while (xmlReader.Read())
                        {
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Exception = e.ToString();
                validationResult = ValidationResult.NotParable;
            }

            return validationResult;
        }

        private string GetXsdVersionFromXml(string data)
        {
            var headerInfo = XMLImporterBase.ReadHeaderInfo(data);

            if (headerInfo.TryGetValue("xsdVersion", out var xsdVersion))
            {
                return xsdVersion;
            }

            // A missing key gives null, which differs from any non-null schema version and so
            // reports a mismatch.
            return null;
        }
    }
}
