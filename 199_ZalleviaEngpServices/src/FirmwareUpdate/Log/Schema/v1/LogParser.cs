/*
 * Parses schema-1 firmware update log JSON into the service's log model. Newtonsoft binds the text
 * to the schema classes through their JSON constructors. Each message is then mapped, in order, to
 * an entry with its logic address narrowed to ushort and its status translated.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Zallevia.Engp.Services.FirmwareUpdate.Log.Schema.v1
{
    internal class LogParser
    {
        public static LogParser Default { get; } = new LogParser();

        public IFirmwareUpdateLog Parse(string firmwareUpdateLog)
        {
            // Null JSON values are skipped during binding instead of being assigned.
            var deserializeSettings = new JsonSerializerSettings {NullValueHandling = NullValueHandling.Ignore};
            var log = JsonConvert.DeserializeObject<Log>(firmwareUpdateLog, deserializeSettings);
            // ReSharper disable once MergeConditionalExpression
            if (log == null)
            {
                throw new Exception("Failed to parse firmware update log file");
            }

            var firmwareUpdateLog_v1 = new FirmwareUpdateLog
            {
                Successful = log.Successful,
                Entries = GetFirmwareUpdateLogEntries(log)
            };
            return firmwareUpdateLog_v1;
        }

        private static IReadOnlyList<IFirmwareUpdateLogEntry> GetFirmwareUpdateLogEntries(Log log)
        {
            var entries = new List<IFirmwareUpdateLogEntry>();
            foreach (var entry in log.Messages)
            {
                entries.Add(CreateEntry(entry));
            }

            return entries;
        }

        private static IFirmwareUpdateLogEntry CreateEntry(LogEntry entry)
        {
            return new FirmwareUpdateLogEntry
            {
                LogicAddress = (ushort) entry.LogicAddress,
                Message = entry.Message,
                Status = CreateLogEntryStatus(entry.Status)
            };
        }

        private static FirmwareUpdateLogEntryStatus CreateLogEntryStatus(Status status)
        {
            // The three schema statuses map one to one. Any other value throws
            // NotSupportedException, which aborts the whole parse.
            switch (status)
            {
                case Status.Error: return FirmwareUpdateLogEntryStatus.Error;
                case Status.Warning: return FirmwareUpdateLogEntryStatus.Warning;
                case Status.Info: return FirmwareUpdateLogEntryStatus.Info;
                default:
                    throw new NotSupportedException($"Firmware update log status: {status} is not supported");
            }
        }
    }
}
