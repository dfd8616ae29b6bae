/*
 * Picks the interpreter for a topology file by reading its schema version. CreateInterpreter
 * parses the JSON once to read Description.SchemaVersion, then hands the untouched byte array to
 * the matching interpreter, which parses it again in full. For example,
 * {"Description":{"SchemaVersion":1}} yields an EngtTopologyFileInterpreter_V1. Any other version
 * yields null.
 */
namespace Zallevia.Engp.Services.Engt.Interpreter
{
    using System.Text;
    using Zallevia.Engt.Contract.EngtTopology.Interpreter;
    using Newtonsoft.Json.Linq;

    /// <inheritdoc />
    public class EngtTopologyFileInterpreterFactory : IEngtTopologyFileInterpreterFactory
    {
        private const string EngtTopologyFileDescriptionFieldName = "Description";
        private const string EngtTopologyFileSchemaVersionFieldName = "SchemaVersion";

        /// <inheritdoc />
        public IEngtTopologyFileInterpreter CreateInterpreter(byte[] engtTopologyFile)
        {
            // A null array is rejected before any parsing, so the version read below always has
            // bytes to decode.
            if (engtTopologyFile == null)
            {
                throw new System.ArgumentNullException(nameof(engtTopologyFile));
            }

            var schemaVersion = ParseEngtTopologyFileSchemaVersion(engtTopologyFile);

            // Version 1 is the only schema with an interpreter; the bytes are passed on as they
            // are, without a copy.
            if (schemaVersion == 1)
            {
                return new EngtTopologyFileInterpreter_V1(engtTopologyFile);
            }

            // Callers must check for null here: a readable file with an unsupported schema version
            // gives no exception.
            return null;
        }

        private static uint ParseEngtTopologyFileSchemaVersion(byte[] engtTopologyFile)
        {
            // Read through a StreamReader that detects the encoding, as the V1 interpreter reads the file.
            string engtTopologyFileContent;
            using (var streamReader = new System.IO.StreamReader(new System.IO.MemoryStream(engtTopologyFile)))
            {
                engtTopologyFileContent = streamReader.ReadToEnd();
            }

            // A missing Description object or a SchemaVersion that can't be converted to uint
            // throws here instead of returning a version. JObject.Parse also throws if the root is
            // not a JSON object.
            return (uint)JObject.Parse(engtTopologyFileContent)[EngtTopologyFileDescriptionFieldName][EngtTopologyFileSchemaVersionFieldName];
        }
    }
}
