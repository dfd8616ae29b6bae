using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual
{
    /// <summary>
    /// The class that validates the incoming xml file against our xsd schema
    /// </summary>
    public class SchemaValidatorActual : ISchemaValidator
    {
        /// <summary>
        ///     The file of the schema
        /// </summary>
        private readonly string _schemaFileText;

        /// <summary>
        ///     Constructor that takes the text of the schema file
        /// </summary>
        /// <param name="schemaFileText">String of the schema file </param>
        public SchemaValidatorActual(string schemaFileText)
        {
            // The version is read from the given schema text, so Validate compares file headers
            // against it.
            _schemaFileText = schemaFileText;
            using (var schemaReader = new StringReader(_schemaFileText))
            {
                var schema = XmlSchema.Read(schemaReader, (sender, args) => { });
                Version = schema.Version;
            }
        }

        /// <summary>
        ///     Constructor that takes the schema from the resources and reads its version
        /// </summary>
        public SchemaValidatorActual()
        {
            // Without this, Version stays null and every file whose header has no xsdVersion
            // compares equal to it in Validate.
            _schemaFileText = Properties.Resources.Device;
            using (var schemaReader = new StringReader(_schemaFileText))
            {
                // The empty handler keeps schema warnings and errors from throwing here, so a
                // broken embedded schema still yields an object and its version.
                var schema = XmlSchema.Read(schemaReader, (sender, args) => { });
                Version = schema.Version;
            }
        }

        /// <summary>
        ///     The version of the embedded schema
        /// </summary>
        public string Version { get; }

        /// <summary>
        ///     The exceptions that may occur in the validation process
        /// </summary>
        public string Exception { get; private set; }

        /// <summary>
        /// Method that validates the given xml file against the schema given in the constructor
        /// </summary>
        /// <param name="fileText">the file that should be validated against the schema</param>
        /// <returns><c>Valid</c> if it is validated, <c>VersionMismatch</c> if the schema versions differ, otherwise <c>NotParable</c></returns>
        public ValidationResult Validate(string fileText)
        {
            var result = ValidationResult.Valid;
            Exception = null;
            try
            {
                // set up the schema validation settings
                XmlReaderSettings settings = new XmlReaderSettings();

                XmlSchema schema;
                using (var reader = new StringReader(_schemaFileText))
                {
                    // read the schema
                    schema = XmlSchema.Read(reader, (sender, e) =>
                    {
                        // Any warning or error while reading the schema marks the result
                        // NotParable, but processing continues, so a later version mismatch can
                        // still overwrite it.
                        if (e.Severity == XmlSeverityType.Warning || e.Severity == XmlSeverityType.Error)
                        {
                            result = ValidationResult.NotParable;
                        }
                    });
                }

                // add the read schema and add the validation type as schema
                settings.Schemas.Add(schema);
                settings.ValidationType = ValidationType.Schema;

                // The version check runs before the document is read, so a file with a different
                // xsdVersion is never validated against the schema.
                if (Version != GetXsdVersionFromXml(fileText))
                {
                    result = ValidationResult.VersionMismatch;
                }
                else
                {
                    // load the file into a string to be able to use it with settings
                    using (var stringReader = new StringReader(fileText))
                    {
                        // Schema errors during reading throw an exception, because no
                        // ValidationEventHandler is attached; the catch below turns them into
                        // NotParable.
                        var reader = XmlReader.Create(stringReader, settings);

                        // go trough all the lines in the file to validate it
                        while (reader.Read()) { }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exception is only set on failure and is cleared at the start of each call.
                Exception = ex.ToString();
                result = ValidationResult.NotParable;
            }

            return result;
        }
        
        /// <summary>
        /// Extracts the XsdVersion from the given XML Description
        /// </summary>
        /// <param name="data">The given XML Description</param>
        /// <returns>The version of the Xsd (if it exists) or null</returns>
        private string GetXsdVersionFromXml(string data)
        {
            // A missing xsdVersion entry yields null, which then only matches a validator whose
            // Version is also null.
            var headerInfo = XMLImporterBase.ReadHeaderInfo(data);
            if (headerInfo.TryGetValue("xsdVersion", out string version))
            {
                return version;
            }
            return null;
        }
    }
}
