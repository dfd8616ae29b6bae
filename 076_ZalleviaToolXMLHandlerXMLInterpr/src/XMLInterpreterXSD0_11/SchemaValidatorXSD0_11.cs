/*
 * Validates XML text against an XSD that is held as text. It first compares the schema's version
 * attribute with the xsdVersion header of the file, and only on a match reads the whole file
 * through a schema-validating reader. Validate returns a ValidationResult and keeps the text of
 * any caught exception in Exception, which each call resets.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Properties;

using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_11
{
    public class SchemaValidatorXSD0_11 : ISchemaValidator
    {
        private readonly string _schemaFileText;

        /// <summary>
        /// Version stays null with this constructor; only the parameterless one reads it from the
        /// schema.
        /// </summary>
        public SchemaValidatorXSD0_11(string schemaFileText)
        {
            _schemaFileText = schemaFileText;
        }

        public SchemaValidatorXSD0_11()
        {
            _schemaFileText = Zallevia.Tool.XMLHandler.XMLInterpreter.Properties.Resources.Device0_11;

            using (var stream = new StringReader(_schemaFileText))
            {
                // Problems while reading the schema are ignored here, because only its version is
                // needed.
                var schema = System.Xml.Schema.XmlSchema.Read(stream, (sender, args) => { });
                Version = schema.Version;
            }
        }

        public string Version
        {
            get;
        }

        public string Exception
        {
            get;
            private set;
        }

        public ValidationResult Validate(string fileText)
        {
            var resultValid = ValidationResult.Valid;
            Exception = null;
            try
            {
                var readerSettings = new XmlReaderSettings();
                var stream = new StringReader(_schemaFileText);

                // A warning or error while reading the schema sets the result to NotParable, but a
                // later version mismatch overwrites that value.
                var schema = System.Xml.Schema.XmlSchema.Read(stream, (sender, e) =>
                {
                    if (e.Severity == XmlSeverityType.Warning ||
                        e.Severity == XmlSeverityType.Error)
                    {
                        resultValid = ValidationResult.NotParable;
                    }
                });
                readerSettings.Schemas.Add(schema);
                readerSettings.ValidationType = ValidationType.Schema;

                // Check version first
                //Declaration: Check if Xsd Version tag matches
                if (schema.Version != GetXsdVersionFromXml(fileText))
                {
                    resultValid = ValidationResult.VersionMismatch;
                }
                else
                {
                    // Main content: Check structure of file
                    using (var destStream = new StringReader(fileText))
                    {
                        // The settings have no ValidationEventHandler, so a validation error makes
                        // Read throw, and the catch below handles it.
                        var reader = XmlReader.Create(destStream, readerSettings);

                        // Simple read all makes sure that none is left
                        while (reader.Read()) { }
                    }
                }
            }
            catch (Exception e)
            {
                Exception = e.ToString();
                resultValid = ValidationResult.NotParable;
            }
            return resultValid;
        }

        private string GetXsdVersionFromXml(string data)
        {
            var inhalt = XMLImporterBase.ReadHeaderInfo(data);

            // A missing header key yields null, so the version check fails unless the schema has
            // no version either.
            return inhalt.TryGetValue("xsdVersion", out var version) ? version : null;
        }
    }
}
