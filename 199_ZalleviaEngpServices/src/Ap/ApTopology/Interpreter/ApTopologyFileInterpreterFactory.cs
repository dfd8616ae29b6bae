/*
 * Builds the interpreter for an AP topology file after first reading the schema version from the
 * JSON's Description object. Any file that gets through that read is given the V1 interpreter.
 */
using System;
using Zallevia.Engp.Contract.Services.Ap.ApTopology.Interpreter;
using Newtonsoft.Json.Linq;
using System.Text;


namespace Zallevia.Engp.Services.Ap.ApTopology.Interpreter
{
    public class ApTopologyFileInterpreterFactory : IApTopologyFileInterpreterFactory
    {
        /// <summary>
        /// These names are looked up through the JObject indexer, which matches property names
        /// exactly, including case.
        /// </summary>
        private const string ApTopologyFileDescriptionFieldName = "Description";
        private const string ApTopologyFileSchemaVersionFieldName = "TopologySchemaVersion";

        public IApTopologyFileInterpreter CreateInterpreter(byte[] apTopologyFile)
        {
            if (apTopologyFile == null)
            {
                throw new ArgumentNullException(nameof(apTopologyFile));
            }

            // This call throws for content that is not a JSON object or that lacks Description, so
            // such files fail before any interpreter is created.
            ParseEngtTopologyFileSchemaVersion(apTopologyFile);

            return new ApTopologyFileInterpreter_V1(apTopologyFile);
        }

        /// <summary>
        /// Reads through a StreamReader that detects the encoding, as the V1 interpreter reads the
        /// file. A missing field makes the cast throw instead of returning 0.
        /// </summary>
        internal static uint ParseEngtTopologyFileSchemaVersion(byte[] engtTopologyFile)
        {
            string engtTopologyFileContent;
            using (var streamReader = new System.IO.StreamReader(new System.IO.MemoryStream(engtTopologyFile)))
            {
                engtTopologyFileContent = streamReader.ReadToEnd();
            }

            var apTopologyFileObj = JObject.Parse(engtTopologyFileContent);

            var apTopologyFileVersion = apTopologyFileObj[ApTopologyFileDescriptionFieldName][ApTopologyFileSchemaVersionFieldName];

            return (uint)apTopologyFileVersion;
        }
    }
}
