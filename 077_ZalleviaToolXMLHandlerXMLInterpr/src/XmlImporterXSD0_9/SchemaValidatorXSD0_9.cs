/*
 * Validates XML text against a schema text, passed in or taken from the Device0_9 resource. The
 * constructor parses the schema only to keep its version attribute. Validate parses the schema
 * anew each time and compares that version with the xsdVersion header entry of the XML. Only
 * matching XML is read through a schema-validating reader.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Net45.XmlImporterXSD0_9
{
    public class SchemaValidatorXSD0_9 : ISchemaValidator
    {
        private readonly string _schemaFileText;
        public string Version { get; }
        public string Exception { get; private set; }

        /// <summary>
        /// Version is read from the given schema text.
        /// </summary>
        public SchemaValidatorXSD0_9(string schemaFileText)
        {
            _schemaFileText = schemaFileText;
            using (var stringReader = new StringReader(_schemaFileText))
            {
                // Errors while reading the schema are dropped by the empty handler; only its
                // Version is kept.
                var xmlSchema = XmlSchema.Read(stringReader, (sender, args) => { });
                Version = xmlSchema.Version;
            }
        }

        public SchemaValidatorXSD0_9()
        {
            _schemaFileText = Properties.Resources.Device0_9;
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
                // Fires during schema parsing, not during XML reading; any schema error or warning
                // sets ValidationError, which the version check can still replace with
                // SchemaError.
                readerSettings.Schemas.Add(XmlSchema.Read(new StringReader(_schemaFileText), (sender, e) =>
                {
                    if (e.Severity == XmlSeverityType.Error || e.Severity == XmlSeverityType.Warning)
                    {
                        validationResult = ValidationResult.ValidationError;
                    }
                }));

                readerSettings.ValidationType = ValidationType.Schema;

                // Example: header xsdVersion differing from Version gives SchemaError and skips
                // the read; both being null counts as a match.
                if (Version != GetXsdVersionFromXml(fileText))
                {
                    validationResult = ValidationResult.SchemaError;
                }
                else
                {
                    using (var stringReader = new StringReader(fileText))
                    {
                        var xmlReader = XmlReader.Create(stringReader, readerSettings);
                        // The loop only advances the reader; without a ValidationEventHandler on
                        // the settings, a schema violation throws XmlSchemaValidationException
                        // here.
                        while (xmlReader.Read())
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Malformed XML, an unreadable schema or a validation exception all end as
                // ValidationError, and the text stays until the next call resets it.
                Exception = ex.ToString();
                validationResult = ValidationResult.ValidationError;
            }

            return validationResult;
        }

        /// <summary>
        /// Null when the parsed header info has no xsdVersion key.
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
