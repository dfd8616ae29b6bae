/*
 * One parsed firmware update log line: the device logic address it concerns, its severity and its
 * text.
 */
namespace Zallevia.Engp.Services.FirmwareUpdate.Log
{
    internal class FirmwareUpdateLogEntry : IFirmwareUpdateLogEntry
    {
        public ushort LogicAddress { get; set; }
        public FirmwareUpdateLogEntryStatus Status { get; set; }
        public string Message { get; set; }
    }
}
