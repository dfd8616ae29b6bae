/*
 * Checks an XML document against the embedded schema resource. It first compares the document's
 * xsdVersion header value with the version declared by that schema, then reads the whole document
 * through a validating reader. Validate reports the outcome as a ValidationResult and keeps the
 * text of the last caught exception in Exception, which it clears at the start of each call.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Properties;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    ///
    /// <inheritdoc />
    ///
    internal class SchemaValidatorXSD0_9 : ISchemaValidator
    {
        private readonly string _schemaFileText;
        
        public SchemaValidatorXSD0_9()
        {
            _schemaFileText = Resources.Device0_9;

            using (var reader = new StringReader(_schemaFileText))
            {
                // The empty handler lets the schema load without raising schema problems, and only
                // its version attribute is kept from this read.
                var schema = XmlSchema.Read(reader, (sender, args) => { });
                Version = schema.Version;
            }
        }

        public string Version { get; }
        public string Exception { get; private set; }

        public ValidationResult Validate(string fileText)
        {
            Exception = null;
            var result = ValidationResult.Valid;

            try
            {
                var validationSettings = new XmlReaderSettings();
                // The schema is read again on each call. Problems found while reading it mark the
                // result NotParable, but a later version mismatch replaces that result.
                var schema = XmlSchema.Read(new StringReader(_schemaFileText), (sender, e) =>
                {
                    if (e.Severity == XmlSeverityType.Warning || e.Severity == XmlSeverityType.Error)
                    {
                        result = ValidationResult.NotParable;
                    }
                });
                validationSettings.Schemas.Add(schema);
                validationSettings.ValidationType = ValidationType.Schema;

                // This is plain string equality. A document without an xsdVersion header compares
                // as null, so it mismatches whenever the schema declares a version.
                if (Version != GetXsdVersionFromXml(fileText))
                {
                    result = ValidationResult.VersionMismatch;
                }
                else
                {
                    using (var stringReader = new StringReader(fileText))
                    {
                        using (var reader = XmlReader.Create(stringReader, validationSettings))
                        {
                            // Reading to the end drives validation. With no handler in the
                            // settings, a schema violation throws and is caught below.
                            while (reader.Read())
                            {
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Exception = ex.ToString();
                result = ValidationResult.NotParable;
            }

            return result;
        }

        private string GetXsdVersionFromXml(string data)
        {
            return XMLImporterBase.ReadHeaderInfo(data).TryGetValue("xsdVersion", out var value) ? value : null;
        }
    }
}
