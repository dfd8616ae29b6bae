/*
 * Checks XML text against a schema that is held as a resource string and read once at
 * construction. Validate parses the schema on every call and attaches it to reader settings. It
 * drops one leading marker character from the text and then reads the whole document so that
 * validation runs. It returns true only when nothing has gone wrong. Any exception is caught, its
 * text is kept in Exception, and the call returns false.
 */
using Zallevia.ProductDefinition.InternalParametersHandling.Properties;
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace Zallevia.ProductDefinition.InternalParametersHandling
{
    internal class InternalSchemaValidator : IInternalSchemaValidator
    {
        private readonly string _schemaFileText;

        public InternalSchemaValidator()
        {
            _schemaFileText = Resources.InternalParameters;
        }

        public string Exception { get; private set; }

        public bool Validate(string fileText)
        {
            bool isValid = true;

            try
            {
                var schema = new XmlReaderSettings();
                // This handler sees only problems in the schema itself; they mark the result
                // invalid while parsing goes on.
                XmlSchema xmlSchema = XmlSchema.Read(new StringReader(_schemaFileText), (sender, e) =>
                {
                    if (e.Severity == XmlSeverityType.Warning || e.Severity == XmlSeverityType.Error)
                    {
                        isValid = false;
                    }
                });

                schema.Schemas.Add(xmlSchema);
                schema.ValidationType = ValidationType.Schema;

                using (StringReader sr = new StringReader(fileText))
                {
                    // BOM (UTF8 order mark) must be incorporated.
                    int res = sr.Peek();
                    // Only the first character is checked, and only a match with one of these two
                    // values is skipped; any other leading character reaches the XML reader
                    // unchanged.
                    if (res == 65279 || res == 65519)
                    {
                        sr.Read();
                    }

                    var vr = XmlReader.Create(sr, schema);
                    // The settings have no validation handler, so a document that breaks the
                    // schema throws during Read and ends in the catch below.
                    while (vr.Read())
                    {
                        // try read the whole content for validation
                    }
                }
            }
            catch (Exception e)
            {
                // This holds the full exception text, stack trace included; a later call that
                // succeeds leaves it unchanged.
                Exception = e.ToString();
                return false;
            }

            return isValid;
        }
    }
}
