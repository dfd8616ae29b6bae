/*
 * Checks device description text against the embedded 0.11 XSD resource. The constructor parses
 * the schema once only to read its version. Each Validate call first compares that version with
 * the xsdVersion header of the input and returns VersionMismatch when they differ. Otherwise it
 * streams the whole document through a validating reader, and any exception, including a schema
 * violation, yields NotParable with its text kept in Exception.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Schema;
    using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
    using Zallevia.ProductDefinition.EngpXmlHandling.Properties;

    /// <summary>
    /// schema validator
    /// </summary>
    internal class SchemaValidatorXSD0_11 : ISchemaValidator
    {
        /// <summary>
        /// Kept as text so each Validate call can build a fresh XmlSchema from it.
        /// </summary>
        private readonly string _schemaFileText;

        /// <inheritdoc />
        /// <summary>
        /// Initializes a new instance of the <see cref="SchemaValidatorXSD0_11"/> class.
        /// </summary>
        public SchemaValidatorXSD0_11()
        {
            _schemaFileText = Resources.Device0_11;
            using (var sr = new StringReader(_schemaFileText))
            {
                // The empty handler discards schema read warnings and errors here; only Version is
                // needed.
                var schema = XmlSchema.Read(sr, (_, _) => { });
                Version = schema.Version;
            }
        }

        /// <summary>
        /// schema version
        /// </summary>
        public string Version { get; }

        /// <summary>
        /// exception object
        /// </summary>
        public string Exception { get; private set; }

        /// <summary>
        /// returns if the file text is valid against holded schema
        /// </summary>
        /// <param name="fileText">input file text</param>
        /// <returns>validation result</returns>
        public ValidationResult Validate(string fileText)
        {
            // Cleared first so Exception only describes the latest call.
            Exception = null;
            var result = ValidationResult.Valid;
            try
            {
                var settings = new XmlReaderSettings();

                // Handler only receives events raised while the schema itself is read, and turns
                // any warning or error into NotParable.
                var schema = XmlSchema.Read(new StringReader(_schemaFileText), Handler);

                settings.Schemas.Add(schema);
                settings.ValidationType = ValidationType.Schema;

                // A header without xsdVersion gives null, which counts as a mismatch unless the
                // schema has no version either.
                if (Version != GetXsdVersionFromXml(fileText))
                {
                    result = ValidationResult.VersionMismatch;
                    return result;
                }

                using (var sr = new StringReader(fileText))
                {
                    // The settings have no ValidationEventHandler, so a schema violation in the
                    // document throws XmlSchemaValidationException and is caught below.
                    var reader = XmlReader.Create(sr, settings);
                    // The empty loop reads to the end of the document, because validation happens
                    // only as nodes are read.
                    while (reader.Read())
                    {
                    }
                }
            }
            catch (System.Exception e)
            {
                Exception = e.ToString();
                result = ValidationResult.NotParable;
            }

            return result;

            void Handler(object sender, ValidationEventArgs args)
            {
                if (args.Severity == XmlSeverityType.Warning || args.Severity == XmlSeverityType.Error)
                {
                    result = ValidationResult.NotParable;
                }
            }
        }

        /// <summary>
        /// get version from xml with template as fileText
        /// </summary>
        /// <param name="data">text of file</param>
        /// <returns>version number</returns>
        private string GetXsdVersionFromXml(string data)
        {
            if (XMLImporterBase.ReadHeaderInfo(data).TryGetValue("xsdVersion", out var version))
            {
                return version;
            }

            return null;
        }
    }
}
