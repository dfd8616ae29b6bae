/*
 * Validates device XML text against an XSD embedded as a resource. The constructor reads the
 * schema once to get its version. Each Validate call reads the schema again and compares that
 * version with the document's xsdVersion header entry. Only when the versions agree does it stream
 * the document through a validating reader; text from any caught exception stays in Exception
 * until the next call.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12
{
    internal class SchemaValidatorXSD0_12 : ISchemaValidator
    {
        private readonly string _schemaFileText;

        public SchemaValidatorXSD0_12()
        {
            _schemaFileText = Zallevia.ProductDefinition.EngpXmlHandling.Properties.Resources.Device0_12;

            using (var stream = new StringReader(_schemaFileText))
            {
                // Because the handler does nothing, schema warnings and errors do not throw here.
                // Validate reports the same problems as NotParable.
                var schema = XmlSchema.Read(stream, (sender, args) => { });
                Version = schema.Version;
            }
        }

        public string Version { get; }

        public string Exception { get; private set; }

        public ValidationResult Validate(string fileText)
        {
            Exception = null;
            var validationResult = ValidationResult.Valid;

            try
            {
                var schemaSettings = new XmlReaderSettings();
                var schema = XmlSchema.Read(new StringReader(_schemaFileText),
                    (sender, e) =>
                    {
                        if (e.Severity == XmlSeverityType.Warning || e.Severity == XmlSeverityType.Error)
                        {
                            validationResult = ValidationResult.NotParable;
                        }
                    }
                );

                schemaSettings.Schemas.Add(schema);
                schemaSettings.ValidationType = ValidationType.Schema;

                // A document without an xsdVersion header compares as null and is returned as
                // VersionMismatch without being validated, unless the schema also declares no
                // version.
                if (Version != GetXsdVersionFromXml(fileText))
                {
                    validationResult = ValidationResult.VersionMismatch;
                }
                else
                {
                    using (var stream = new StringReader(fileText))
                    using (var xmlReader = XmlReader.Create(stream, schemaSettings))
                    {
                        // Reading to the end is what drives validation. No ValidationEventHandler
                        // is set, so the first schema error throws XmlSchemaValidationException,
                        // which the catch turns into NotParable.
                        while (xmlReader.Read())
                        {
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Exception = e.ToString();
                validationResult = ValidationResult.NotParable;
            }

            return validationResult;
        }


        private string GetXsdVersionFromXml(string data)
        {
            var headerInfo = XMLImporterBase.ReadHeaderInfo(data);
            return headerInfo.TryGetValue("xsdVersion", out var result)
                ? result
                : null;
        }
    }
}
