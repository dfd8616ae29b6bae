#if MDP
using Zallevia.ProductDefinition.CommonInterfaces.UserPreferences;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using System;
using System.IO;
#else
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using System;
using System.IO;
#endif
using System.Xml;
using System.Xml.Schema;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13
{
    internal class SchemaValidatorXSD0_13 : ISchemaValidator
    {
        private readonly string _schemaFileText;

        public SchemaValidatorXSD0_13()
        {
            _schemaFileText = Properties.Resources.Device0_13;
        
            using (var reader = new StringReader(_schemaFileText))
            {
                var schema = XmlSchema.Read(reader, (sender, args) => { });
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
                var settings = new XmlReaderSettings();
                var schemaReader = new StringReader(_schemaFileText);
                var schema = XmlSchema.Read(schemaReader, (sender, e) =>
                {
                    if (e.Severity == XmlSeverityType.Warning || e.Severity == XmlSeverityType.Error)
                    {
                        validationResult = ValidationResult.NotParable;
                    }
                });

                settings.Schemas.Add(schema);
                settings.ValidationType = ValidationType.Schema;

                if (Version != GetXsdVersionFromXml(fileText))
                {
                    validationResult = ValidationResult.VersionMismatch;
                }
                else
                {
                    using (var strReader = new StringReader(fileText))
                    {
                        var reader = XmlReader.Create(strReader, settings);
                        // this is needed to run through the XML file and do parsing
                        while (reader.Read())
                            ;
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
            if (headerInfo.TryGetValue("xsdVersion", out var version))
            {
                return version;
            }
            return null;
        }
    }
}
