/*
 * Checks device XML text against the schema held in the embedded resource. The constructor reads
 * the schema once, only to capture its version attribute. Validate reads it again with a handler
 * that turns schema warnings or errors into NotParable, compares that version with the document's
 * xsdVersion header and, only when they match, streams the document through a validating reader.
 * Any thrown exception is kept as text in Exception and also yields NotParable.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Properties;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14
{
    /// <summary>
    /// Validator to validate an engp xml file.
    /// </summary>
    internal class SchemaValidatorXSD0_14 : ISchemaValidator
    {
        private readonly string _schemaFileText;

        /// <summary>
        /// Gets the version.
        /// </summary>
        public string Version { get; }

        /// <summary>
        /// Gets the exception.
        /// </summary>
        public string Exception { get; private set; }

        public SchemaValidatorXSD0_14()
        {
            _schemaFileText = Resources.Device0_14;
            using (var stringReader = new StringReader(_schemaFileText))
            {
                 //Ignoring potential validation errors
                var schema = XmlSchema.Read(stringReader, (sender, args) => {});
                // Version is null if the schema root carries no version attribute.
                Version = schema.Version;
            }
        }

        /// <summary>
        /// Validates the given xml file text.
        /// </summary>
        /// <param name="fileText">The xml file text.</param>
        /// <returns><see cref="ValidationResult"/></returns>
        public ValidationResult Validate(string fileText)
        {
            // Cleared first so a message from an earlier call does not survive a later successful
            // one.
            Exception = null;
            //In case a warning event is thrown, we assume that validation would throw on a not cutted version.
            var validationResult = ValidationResult.Valid;

            try
            {
                var settings = new XmlReaderSettings();
                var validationSchema = XmlSchema.Read(
                    new StringReader(_schemaFileText),
                    (sender, e) =>
                    {
                        if (e.Severity == XmlSeverityType.Warning || e.Severity == XmlSeverityType.Error)
                            validationResult = ValidationResult.NotParable;
                    });
                settings.Schemas.Add(validationSchema);
                settings.ValidationType = ValidationType.Schema;

                // A missing xsdVersion header returns null, which fails the ordinal comparison
                // unless the schema version is null too; this assignment also overrides a
                // NotParable already set by the schema handler.
                if (Version != GetXsdVersionFromXml(fileText))
                    validationResult = ValidationResult.VersionMismatch;
                else
                {
                    using (var sr = new StringReader(fileText))
                    {
                        var xr = XmlReader.Create(sr, settings);
                        // No ValidationEventHandler is attached to the settings, so the reader
                        // throws on the first schema violation; reading to the end with an empty
                        // loop is what performs the validation.
                        while (xr.Read())
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Exception = ex.ToString();
                validationResult = ValidationResult.NotParable;
            }

            return validationResult;
        }

        private string GetXsdVersionFromXml(string data)
        {
            if (XMLImporterBase.ReadHeaderInfo(data).TryGetValue("xsdVersion", out var version))
                return version;
            return null;
        }
    }
}
