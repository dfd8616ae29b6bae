/*
 * Pulls the schema version out of a firmware update log's JSON text so callers can choose a
 * parser.
 */
using Newtonsoft.Json.Linq;

namespace Zallevia.Engp.Workflows.FirmwareUpdate.Log
{
    public static class FirmwareUpdateLogAnalysisHelper
    {
        private const string DescriptionFieldName = "Description";
        private const string SchemaVersionFieldName = "SchemaVersion";

        public static bool TryGetSchemaVersion(string firmwareUpdateLog, out uint schemaVersion)
        {
            schemaVersion = 0;

            // Null, empty or whitespace input returns false with 0. Malformed JSON is parsed
            // outside the try, so JObject.Parse throws instead of returning false.
            if (!string.IsNullOrWhiteSpace(firmwareUpdateLog))
            {
                var firmwareUpdateLogJsonObject = JObject.Parse(firmwareUpdateLog);
                try
                {
                    // A missing Description or SchemaVersion, or a value that cannot convert to
                    // uint, is caught below and ends in false with schemaVersion left at 0.
                    schemaVersion = (uint)firmwareUpdateLogJsonObject[DescriptionFieldName][SchemaVersionFieldName];

                    return true;
                }
                catch
                {
                }
            }

            return false;
        }
    }
}
