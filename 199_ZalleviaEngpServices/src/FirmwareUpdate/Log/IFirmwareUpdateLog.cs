/*
 * Contracts for a parsed firmware update log. An interpreter turns the log text into an overall
 * success flag and a read-only list of entries, and each entry has a logic address, a status and a
 * message.
 */
using System.Collections.Generic;
using Zallevia.Engp.Services.FirmwareUpdate.Log.Schema.v1;

namespace Zallevia.Engp.Services.FirmwareUpdate.Log
{
    public enum FirmwareUpdateLogEntryStatus :ushort
    {
        Info,
        Warning,
        Error
    }

    public interface IFirmwareUpdateLogEntry
    {
        ushort LogicAddress { get; }

        FirmwareUpdateLogEntryStatus Status { get; }

        string Message { get; }
    }
    
    public interface IFirmwareUpdateLog
    {
        bool Successful { get; }

        IReadOnlyList<IFirmwareUpdateLogEntry> Entries { get; }
    }

    public interface IFirmwareUpdateLogInterpreter
    {
        IFirmwareUpdateLog Parse(string firmwareUpdateLog);

    }
}
