/*
 * Parses firmware update log text by reading its schema version first and handing schema 1 to its
 * parser. A log without a readable version, or with any other version, throws.
 */
using System;
using Zallevia.Engp.Services.FirmwareUpdate.Log.Schema.v1;

namespace Zallevia.Engp.Services.FirmwareUpdate.Log
{
    public class FirmwareUpdateLogInterpreter : IFirmwareUpdateLogInterpreter
    {
        /// <summary>
        /// A shared instance; the class holds no state, so one instance serves all callers.
        /// </summary>
        public static FirmwareUpdateLogInterpreter Default { get; } = new FirmwareUpdateLogInterpreter();

        public IFirmwareUpdateLog Parse(string firmwareUpdateLog)
        {
            if (!FirmwareUpdateLogAnalysisHelper.TryGetSchemaVersion(firmwareUpdateLog, out var schemaVersion))
            {
                throw new Exception("Failed to retrieve firmware update log schema version");
            }

            if (schemaVersion == 1)
            {
                return LogParser.Default.Parse(firmwareUpdateLog);
            }

            throw new NotSupportedException($"Firmware update log schema version: {schemaVersion} is not supported");
        }
    }
}
