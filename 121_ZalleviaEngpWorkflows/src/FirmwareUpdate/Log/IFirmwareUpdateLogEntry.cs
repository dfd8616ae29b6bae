/*
 * Severity levels stored as ushort, and a firmware update log entry tying a logic address to a
 * status and message.
 */
namespace Zallevia.Engp.Workflows.FirmwareUpdate.Log
{
    public enum FirmwareUpdateLogEntryStatus : ushort
    {
        Info = 0,
        Warning = 1,
        Error = 2,
    }

    public interface IFirmwareUpdateLogEntry
    {
        ushort LogicAddress { get; }

        FirmwareUpdateLogEntryStatus Status { get; }

        string Message { get; }
    }
}
