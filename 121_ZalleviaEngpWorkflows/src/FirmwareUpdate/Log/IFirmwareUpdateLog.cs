using System.Collections.Generic;

namespace Zallevia.Engp.Workflows.FirmwareUpdate.Log
{
    /// <summary>
    /// Represents a log from the firmware update procedure. The log describes notifications, possible errors and possibly needed device maintenance where a logic address is needed.
    /// </summary>
    public interface IFirmwareUpdateLog
    {
        /// <summary>
        /// The log carries its own overall success flag, separate from the status of each entry.
        /// </summary>
        bool Successful { get; }

        IReadOnlyList<IFirmwareUpdateLogEntry> Entries { get; }
    }
}
