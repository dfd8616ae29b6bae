/*
 * Chooses an interpreter for a topology file by reading Description.TopologySchemaVersion from its
 * JSON before full parsing.
 */
using System;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Zallevia.Engp.Workflows.AP.Topology.Interpreter
{
    public class ApTopologyFileInterpreterFactory : IApTopologyFileInterpreterFactory
    {
        private const string ApTopologyFileDescriptionFieldName = "Description";
        private const string ApTopologyFileSchemaVersionFieldName = "TopologySchemaVersion";

        public IApTopologyFileInterpreter CreateInterpreter(byte[] apTopologyFile)
        {
            if (apTopologyFile == null) throw new ArgumentNullException(nameof(apTopologyFile));

            var topologySchemaVersion = ParseApTopologyFileSchemaVersion(apTopologyFile);
            // Version 2 gets the V2 interpreter and any higher version, for example 3 or 7, gets
            // the V3 one; 0 and 1 throw NotSupportedException.
            switch (topologySchemaVersion)
            {
                case > 2:
                    return new SchemaV3.ApTopologyFileInterpreterV3(apTopologyFile);
                case 2:
                    return new SchemaV2.ApTopologyFileInterpreterV2(apTopologyFile);
                default:
                    throw new NotSupportedException($"AP topology schema in version: {topologySchemaVersion} is not supported.");
            }
        }

        internal static uint ParseApTopologyFileSchemaVersion(byte[] engtTopologyFile)
        {
            // Parses the whole file as JSON just to read the version, so the file must hold a
            // Description object with a TopologySchemaVersion value convertible to uint.
            var jsonStr = Encoding.ASCII.GetString(engtTopologyFile);
            JObject json = JObject.Parse(jsonStr);

            uint apTopologySchemaVersion = (uint)(json[ApTopologyFileDescriptionFieldName][ApTopologyFileSchemaVersionFieldName]);

            return apTopologySchemaVersion;
        }
    }
}
