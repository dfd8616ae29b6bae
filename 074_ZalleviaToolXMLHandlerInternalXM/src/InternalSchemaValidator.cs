/*
 * Checks XML text against an XSD schema held as a string, either passed in or taken from the
 * InternalParameters resource. Validate returns true only when the schema parses without a warning
 * or error and the whole document reads without an exception.
 */
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Properties;

namespace Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Net45
{
    public class InternalSchemaValidator : IInternalSchemaValidator
    {
        readonly string _schemaFileText;

        public InternalSchemaValidator(string schemaFileText)
        {
            _schemaFileText = schemaFileText;
        }

        public InternalSchemaValidator()
        {
            _schemaFileText = Resources.InternalParameters;
        }

        public bool Validate(string fileText)
        {
            var isValid = true;
            try
            {
                var settings = new XmlReaderSettings();
                // The callback covers only the schema text. Settings gets no handler, so document
                // validation errors throw and are caught below.
                var schema = XmlSchema.Read(new StringReader(_schemaFileText), (sender, e) =>
                {
                    if (e.Severity == XmlSeverityType.Warning || e.Severity == XmlSeverityType.Error)
                        isValid = false;

                });
                settings.Schemas.Add(schema);
                settings.ValidationType = ValidationType.Schema;
                
                var reader = XmlReader.Create(new StringReader(fileText), settings);
                // Reading every node drives validation, so the loop body stays empty.
                while (reader.Read())
                { }
            }
            catch (System.Exception)
            {
                return false;
            }
            return isValid;
        }
    }
}
