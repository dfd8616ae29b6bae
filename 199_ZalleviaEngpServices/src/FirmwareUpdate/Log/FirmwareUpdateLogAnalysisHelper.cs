/*
 * Reads the schema version of a firmware update log from its JSON at Description.SchemaVersion,
 * without binding the whole log.
 */
using Newtonsoft.Json.Linq;

namespace Zallevia.Engp.Services.FirmwareUpdate.Log
{
    internal static class FirmwareUpdateLogAnalysisHelper
    {
        private const string DescriptionFieldName = "Description";
        private const string SchemaVersionFieldName = "SchemaVersion";

        public static bool TryGetSchemaVersion(string firmwareUpdateLog, out uint schemaVersion)
        {
            schemaVersion = 0;
            // Null, empty or whitespace text returns false with version 0. Parse sits outside the
            // try, so malformed JSON throws rather than returning false. A missing field or a
            // value that can't convert to uint is caught and returns false.
            if (!string.IsNullOrWhiteSpace(firmwareUpdateLog))
            {
                var jsonLog = JObject.Parse(firmwareUpdateLog);
                try
                {
                    schemaVersion = (uint) jsonLog[DescriptionFieldName][SchemaVersionFieldName];
                    return true;
                }
                catch
                {
                    // ignored
                }
            }

            return false;
        }
    }
}
