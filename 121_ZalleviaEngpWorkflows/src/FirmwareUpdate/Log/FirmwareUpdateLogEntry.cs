/*
 * One log message with its logic address and status.
 */
namespace Zallevia.Engp.Workflows.FirmwareUpdate.Log
{
    internal class FirmwareUpdateLogEntry : IFirmwareUpdateLogEntry
    {
        public ushort LogicAddress { get; set; }
        public FirmwareUpdateLogEntryStatus Status { get; set; }
        public string Message { get; set; }
    }
}
