/*
 * Converts version 1 firmware update log JSON into the workflow's own log types. Parse
 * deserializes the text into the schema Log class, copies its success flag, and builds one
 * FirmwareUpdateLogEntry per message through GetFirmwareUpdateLogEntries and CreateEntry.
 * CreateLogEntryStatus maps the schema status to the workflow status enum. The parser keeps no
 * state, so the shared Default instance can be reused across calls.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Zallevia.Engp.Workflows.FirmwareUpdate.Log.Schema.v1
{
    internal class LogParser
    {
        public IFirmwareUpdateLog Parse(string firmwareUpdateLog)
        {
            var jsonSerializerSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
            // Properties marked Required.Always on Log make Json.NET throw when they are missing.
            // The literal text null deserializes to null and is caught by the check below.
            var firmwareUpdateSchemaV1 = JsonConvert.DeserializeObject<Log>(firmwareUpdateLog, jsonSerializerSettings);
            if (firmwareUpdateSchemaV1 == null)
            {
                throw new Exception("Failed to parse firmware update log file");
            }

            var firmwareUpdateLog1 = new FirmwareUpdateLog
            {
                Successful = firmwareUpdateSchemaV1.Successful,
                Entries = GetFirmwareUpdateLogEntries(firmwareUpdateSchemaV1)
            };

            return firmwareUpdateLog1;
        }

        private static IReadOnlyList<IFirmwareUpdateLogEntry> GetFirmwareUpdateLogEntries(Log log)
        {
            var messages = new List<IFirmwareUpdateLogEntry>();
            
            // Entries keep the order of Messages in the JSON, and an empty Messages array gives an
            // empty list.
            foreach (var message in log.Messages)
            {
                messages.Add(CreateEntry(message));
            }

            return messages;
        }

        private static IFirmwareUpdateLogEntry CreateEntry(LogEntry entry)
        {
            return new FirmwareUpdateLogEntry
            {
                LogicAddress = (ushort)entry.LogicAddress,
                Message = entry.Message,
                Status = CreateLogEntryStatus(entry.Status)
            };
        }

        private static FirmwareUpdateLogEntryStatus CreateLogEntryStatus(Status status)
        {
            switch (status)
            {
                case Status.Error:
                    return FirmwareUpdateLogEntryStatus.Error;
                case Status.Warning:
                    return FirmwareUpdateLogEntryStatus.Warning;
                case Status.Info:
                    return FirmwareUpdateLogEntryStatus.Info;
                     
            }

            // Reached for any status other than Error, Warning or Info, which aborts the whole
            // parse.
            throw new System.NotSupportedException($"Firmware update log status: {status} is not supported");
        }

        public static LogParser Default { get; } = new LogParser();
    }
}
