/*
 * Checks XML text against an XSD held as a string, either passed in or taken from the embedded
 * Device0_9 resource. Both constructors read the schema once to capture its version attribute.
 * Validate reads the schema again on each call and first compares that version with the document's
 * xsdVersion header. Only when they match does it run full schema validation, by reading the
 * document to its end. The outcome is returned as a ValidationResult, and the text of any caught
 * exception stays in Exception until the next call.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Properties;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_9
{
    /// <summary>
    /// Validator for a XML-Document
    /// </summary>
    public class SchemaValidatorXSD0_9 : ISchemaValidator
    {
        /// <summary>
        /// Schema text reused by Validate, which parses it again on every call.
        /// </summary>
        private readonly string _schemaFileText;

        /// <summary>Ctor</summary>
        /// <param name="schemaFileText">
        ///     Text of *.xsd-file if this library needs to use a custom one.
        /// </param>
        public SchemaValidatorXSD0_9(string schemaFileText)
        {
            _schemaFileText = schemaFileText;
            using (StringReader sr = new StringReader(_schemaFileText))
            {
                // The empty handler ignores schema compile messages, since only the version
                // attribute is needed here. Null schema text makes the StringReader constructor
                // throw ArgumentNullException.
                XmlSchema xmlSchema = XmlSchema.Read(sr, (sender, args) => { });
                Version = xmlSchema.Version;
            }
        }

        /// <summary>Constructor</summary>
        public SchemaValidatorXSD0_9()
        {
            _schemaFileText = Resources.Device0_9;
            using (StringReader sr = new StringReader(_schemaFileText))
            {
                XmlSchema xmlSchema = XmlSchema.Read(sr, (sender, args) => { });
                Version = xmlSchema.Version;
            }
        }

        /// <summary>
        ///     Version of the *.xsd-File.
        /// </summary>
        public string Version { get; }

        /// <summary>
        ///     Exception which occured during validation
        /// </summary>
        public string Exception { get; private set; }

        /// <inheritdoc />
        public ValidationResult Validate(string fileText)
        {
            ValidationResult validationResult = ValidationResult.Valid;
            // Clears the previous call's exception text so a successful run reports none.
            Exception = null;
            try
            {
                XmlReaderSettings xmlSettings = new XmlReaderSettings();
                // Schema warnings or errors mark the result NotParable but do not stop the run. A
                // later VersionMismatch assignment overwrites that mark.
                XmlSchema schema = XmlSchema.Read(new StringReader(_schemaFileText), (sender, e) =>
                {
                    if (e.Severity == XmlSeverityType.Warning || e.Severity == XmlSeverityType.Error)
                        validationResult = ValidationResult.NotParable;
                });
                xmlSettings.Schemas.Add(schema);
                xmlSettings.ValidationType = ValidationType.Schema;
                // A document without an xsdVersion header yields null, which differs from any
                // non-null schema version and so gives VersionMismatch.
                if (Version != GetXsdVersionFromXml(fileText))
                {
                    validationResult = ValidationResult.VersionMismatch;
                }
                else
                {
                    using (StringReader sr = new StringReader(fileText))
                    {
                        // Reading every node is what drives validation. Because the settings have
                        // no ValidationEventHandler, the first validation error throws
                        // XmlSchemaValidationException and lands in the catch below, while
                        // validation warnings do not throw.
                        XmlReader reader = XmlReader.Create(sr, xmlSettings);
                        while (reader.Read())
                        {
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Keeps the full exception text, including the stack trace, not just the message.
                Exception = e.ToString();
                validationResult = ValidationResult.NotParable;
            }

            return validationResult;
        }

        private string GetXsdVersionFromXml(string data)
        {
            // ReadHeaderInfo from the base importer returns a key/value lookup of the document
            // header, and only the xsdVersion entry is used.
            var header = XMLImporterBase.ReadHeaderInfo(data);
            if (header.TryGetValue("xsdVersion", out var version))
            {
                return version;
            }

            return null;
        }
    }
}
