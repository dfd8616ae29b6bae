/*
 * Checks XML text against an XSD held as text, which is either passed in or taken from an embedded
 * resource. Each constructor reads the schema once only to take its version. Validate first
 * compares that version with the file's xsdVersion header entry, then reads the whole document
 * with schema validation on. It reports the outcome as a ValidationResult and keeps the text of
 * any caught exception.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase;
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10
{
    public class SchemaValidatorXSD0_10 : ISchemaValidator
    {
        private readonly string _schemaFileText;
        /// <summary>
        /// Version is taken from the given schema text.
        /// </summary>
        public SchemaValidatorXSD0_10(string schemaFileText)
        {
            _schemaFileText = schemaFileText;

            using (var reader = new StringReader(_schemaFileText))
            {
                // With a handler supplied, schema read problems go to the handler instead of
                // throwing. The empty handler ignores them, since only the version is needed here.
                var schema = XmlSchema.Read(reader, (sender, args) =>
                {
                    //no action required
                });
                Version = schema.Version;
            }
        }

        public SchemaValidatorXSD0_10()
        {
            _schemaFileText = Properties.Resources.Device0_10;

            using (var reader = new StringReader(_schemaFileText))
            {
                var schema = XmlSchema.Read(reader, (sender, args) =>
                {
                    //no action required
                });
                Version = schema.Version;
            }
        }

        public string Version { get; }

        /// <summary>
        /// Holds the ToString text of the exception caught in the last Validate call, and is reset
        /// to null at the start of each call.
        /// </summary>
        public string Exception { get; private set; }

        public ValidationResult Validate(string fileText)
        {
            var result = ValidationResult.Valid;
            Exception = null;
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // The schema is read again on each call, and any warning or error while reading it
                // turns the result into NotParable without stopping.
                var schema = XmlSchema.Read(new StringReader(_schemaFileText), (sender, e) =>
                {
                    if (e.Severity == XmlSeverityType.Warning ||
                        e.Severity == XmlSeverityType.Error)
                    {
                        result = ValidationResult.NotParable;
                    }
                });

                settings.Schemas.Add(schema);
                // Configura el lector para que valide contra el esquema
                settings.ValidationType = ValidationType.Schema;

                // A file with no xsdVersion header gets null here, so it mismatches unless the
                // schema has no version either; this return also replaces a NotParable set by the
                // schema handler.
                if(Version != GetXsdVersionFromXml(fileText))
                {
                    result = ValidationResult.VersionMismatch;
                    return result;
                }

                using (var sr = new StringReader(fileText))
                {
                    // No ValidationEventHandler is set on the settings, so the first validation
                    // error throws and is caught below.
                    using (var reader = XmlReader.Create(sr, settings))
                    {
                        // Lee todo el documento (esto disparará la validación)
                        while (reader.Read()) { }
                    }
                }
            }
            catch (Exception e)
            {
                // Malformed XML and schema violations both end here as NotParable.
                Exception = e.ToString();
                result = ValidationResult.NotParable;
            }
            return result;
        }
        private string GetXsdVersionFromXml(string data)
        {
            // The header entries are read by the base importer, and a missing xsdVersion key
            // yields null.
            var headerInfo = XMLImporterBase.ReadHeaderInfo(data);
            if (headerInfo.TryGetValue("xsdVersion", out var version))
            {
                return version;
            }
            return null;
        }
    }
}
