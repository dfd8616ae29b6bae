/*
 * Turns firmware update log text into an IFirmwareUpdateLog by reading its schema version first
 * and dispatching on it.
 */
using Zallevia.Engp.Workflows.FirmwareUpdate.Log.Schema.v1;

namespace Zallevia.Engp.Workflows.FirmwareUpdate.Log
{
    public class FirmwareUpdateLogInterpreter : IFirmwareUpdateLogInterpreter
    {
        public IFirmwareUpdateLog Parse(string firmwareUpdateLog)
        {
            // Missing or unreadable versions throw a general Exception here. Malformed JSON
            // already throws inside TryGetSchemaVersion.
            if (!FirmwareUpdateLogAnalysisHelper.TryGetSchemaVersion(firmwareUpdateLog, out uint schemaVersion))
            {
                throw new System.Exception($"Failed to retrieve firmware update log schema version");
            }

            // Only version 1 is handled, through the shared LogParser instance. Any other number,
            // such as 2, falls through to NotSupportedException.
            switch (schemaVersion)
            {
                case 1:
                    return LogParser.Default.Parse(firmwareUpdateLog);
            }

            throw new System.NotSupportedException($"Firmware update log schema version: {schemaVersion} is not supported");
        }

        public static FirmwareUpdateLogInterpreter Default { get; } = new FirmwareUpdateLogInterpreter();
    }
}
