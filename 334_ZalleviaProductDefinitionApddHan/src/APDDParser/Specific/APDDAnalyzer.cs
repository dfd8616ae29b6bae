using System;
using Newtonsoft.Json.Linq;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific
{
    /// <summary>
    /// Reads the schema version from Description.ApddSchemaVersion without checking whether a
    /// parser exists for it.
    /// </summary>
    internal static class APDDAnalyzer
    {
        private const string APDDFileDescriptionFieldName = "Description";
        private const string APDDFileSchemaVersionFieldName = "ApddSchemaVersion";

        /// <summary>
        /// Try to get the APDD schema version from the given apdd.
        /// Does NOT check the validity of the version.
        /// </summary>
        /// <param name="apdd">JSON APDD</param>
        /// <param name="schemaVersion">Schema Version</param>
        /// <returns>True if the schema version was resolved.</returns>
        public static bool TryGetSchemaVersion(string apdd, out uint schemaVersion)
        {
            try
            {
                // Blank input skips parsing. Malformed JSON, a missing field or a non-numeric
                // value all throw, and the catch turns that into false.
                schemaVersion = string.IsNullOrWhiteSpace(apdd) ? 0 : ParseDeviceDescriptionFileSchemaVersion(apdd);
                // A version of 0 counts as unresolved, so a file that states 0 is rejected.
                return schemaVersion != 0;
            }
            catch
            {
                schemaVersion = 0;
                return false;
            }
        }

        private static uint ParseDeviceDescriptionFileSchemaVersion(string apdd)
        {
            return (uint)JObject.Parse(apdd)[APDDFileDescriptionFieldName][APDDFileSchemaVersionFieldName];
        }
    }
}
