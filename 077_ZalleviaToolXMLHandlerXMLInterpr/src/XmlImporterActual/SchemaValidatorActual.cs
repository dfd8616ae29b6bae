/*
 * Validates XML text against a schema text, either passed in or taken from the Device resource.
 * Construction parses the schema once, only to read its version attribute. Each Validate call
 * parses it again for the reader settings and compares that version with the xsdVersion header
 * entry of the XML. Only on a match does it read the whole document through a validating reader,
 * reporting a ValidationResult and keeping any exception text in Exception.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Net45.XmlImporterActual
{
    public class SchemaValidatorActual : ISchemaValidator
    {
        private readonly string _schemaFileText;
        public string Version { get; }
        public string Exception { get; private set; }

        /// <summary>
        /// Reads the version from the given schema text, like the parameterless constructor.
        /// </summary>
        public SchemaValidatorActual(string schemaFileText)
        {
            _schemaFileText = schemaFileText;
            using (var stringReader = new StringReader(_schemaFileText))
            {
                // The empty handler ignores schema read errors and warnings here, so only Version
                // is taken.
                var xmlSchema = XmlSchema.Read(stringReader, (sender, args) => { });
                Version = xmlSchema.Version;
            }
        }
        public SchemaValidatorActual ()
        {
            _schemaFileText = Properties.Resources.Device;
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
                // This callback fires while the schema itself is read, not the XML; a schema error
                // or warning marks ValidationError, and a later version mismatch still overwrites
                // that with SchemaError.
                readerSettings.Schemas.Add(XmlSchema.Read(new StringReader(_schemaFileText), (sender, e) =>
                {
                    if (e.Severity == XmlSeverityType.Error || e.Severity == XmlSeverityType.Warning)
                    {
                        validationResult = ValidationResult.ValidationError;
                    }
                }));

                readerSettings.ValidationType = ValidationType.Schema;

                // Example: a schema with no version attribute gives a null Version, which equals
                // the null returned for XML whose header lacks xsdVersion, so that XML is still
                // read.
                if (Version != GetXsdVersionFromXml(fileText))
                {
                    validationResult = ValidationResult.SchemaError;
                }
                else
                {
                    using (var stringReader = new StringReader(fileText))
                    {
                        var xmlReader = XmlReader.Create(stringReader, readerSettings);
                        // No ValidationEventHandler is set on the settings, so content that breaks
                        // the schema makes Read throw XmlSchemaValidationException, which the
                        // catch turns into ValidationError; reading to the end drives the whole
                        // check.
                        while (xmlReader.Read())
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Keeps the full exception text for the caller until the next call clears it.
                Exception = ex.ToString();
                validationResult = ValidationResult.ValidationError;
            }

            return validationResult;
        }

        /// <summary>
        /// Returns null when the header info has no xsdVersion entry.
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
