/*
 * Picks a schema validator for an XML text by the xsd version read from it. The constructor builds
 * one instance of each of three validators. The lookup matches the text's version against each
 * validator's Version and falls back to the validator built from the Device resource when none
 * matches.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_9;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Net45
{
    public class SchemaValidatorFactory : ISchemaValidatorFactory
    {
        private readonly List<ISchemaValidator> _schemaValidators;
        private readonly SchemaValidatorActual _schemaValidatorActual;
        /// <summary>
        /// Evaluated lazily over the list, so it yields the versions in list order.
        /// </summary>
        public IEnumerable<string> SupportedDeviceEngPXsdVersions => _schemaValidators.Select(x => x.Version);

        public SchemaValidatorFactory()
        {
            var list = new List<ISchemaValidator>();
            _schemaValidatorActual = new SchemaValidatorActual();
            list.Add(_schemaValidatorActual);
            list.Add(new SchemaValidatorXSD0_9());
            list.Add(new SchemaValidatorXSD0_10());
            _schemaValidators = list;
        }

        public ISchemaValidator GetSchemaValidatorFor(string text)
        {
            var version = XMLImporterBase.ReadXsdVersion(text);
            // FirstOrDefault scans in list order, so if two validators share a Version the earlier
            // one wins.
            var validator = _schemaValidators.FirstOrDefault(x => x.Version == version);
            return validator ?? _schemaValidatorActual;
        }
    }
}
