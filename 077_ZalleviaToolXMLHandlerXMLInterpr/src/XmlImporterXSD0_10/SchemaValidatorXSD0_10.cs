/*
 * Validates XML text against a schema text, passed in or taken from the Device0_10 resource.
 * Construction reads only the schema's version attribute. Validate reparses the schema on every
 * call, rejects XML whose xsdVersion header entry differs from that version, and otherwise reads
 * the document to its end through a validating reader.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Net45.XmlImporterXSD0_10
{
    public class SchemaValidatorXSD0_10 : ISchemaValidator
    {
        private readonly string _schemaFileText;
        public string Version { get; }
        public string Exception { get; private set; }

        /// <summary>
        /// With this constructor Version is read from the given schema text.
        /// </summary>
        public SchemaValidatorXSD0_10(string schemaFileText)
        {
            _schemaFileText = schemaFileText;
            using (var stringReader = new StringReader(_schemaFileText))
            {
                // Schema read problems are swallowed by the empty handler, so construction only
                // sets Version.
                var xmlSchema = XmlSchema.Read(stringReader, (sender, args) => { });
                Version = xmlSchema.Version;
            }
        }

        public SchemaValidatorXSD0_10()
        {
            _schemaFileText = Properties.Resources.Device0_10;
            using (var stringReader = new StringReader(_schemaFileText))
            {
                var xmlSchema = XmlSchema.Read(stringReader, (sender, args) => { });
                Version = xmlSchema.Version;
            }
        }

        public ValidationResult Validate(string fileText)
        {
            var validationResult = ValidationResult.OK;
            Exception = null;
            try
            {
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // Raised while parsing the schema, before the XML is touched; errors and warnings
                // both give ValidationError unless the version check below replaces it with
                // SchemaError.
                readerSettings.Schemas.Add(XmlSchema.Read(new StringReader(_schemaFileText), (sender, e) =>
                {
                    if (e.Severity == XmlSeverityType.Error || e.Severity == XmlSeverityType.Warning)
                    {
                        validationResult = ValidationResult.ValidationError;
                    }
                }));

                readerSettings.ValidationType = ValidationType.Schema;

                // A mismatch returns SchemaError without reading the XML at all; a null Version
                // matches XML that has no xsdVersion entry.
                if (Version != GetXsdVersionFromXml(fileText))
                {
                    validationResult = ValidationResult.SchemaError;
                }
                else
                {
                    using (var stringReader = new StringReader(fileText))
                    {
                        var xmlReader = XmlReader.Create(stringReader, readerSettings);
                        // With no ValidationEventHandler on the settings, a schema violation
                        // throws XmlSchemaValidationException from Read instead of being reported
                        // silently.
                        while (xmlReader.Read())
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including malformed XML or schema, ends as ValidationError, with
                // the full text kept until the next call resets it.
                Exception = ex.ToString();
                validationResult = ValidationResult.ValidationError;
            }

            return validationResult;
        }

        /// <summary>
        /// Looks up xsdVersion in the parsed header info; null means the entry is absent.
        /// </summary>
        private string GetXsdVersionFromXml(string data)
        {
            var headerInfo = XMLImporterBase.ReadHeaderInfo(data);
            if (headerInfo.TryGetValue("xsdVersion", out var value))
            {
                return value;
            }

            return null;
        }
    }
}
