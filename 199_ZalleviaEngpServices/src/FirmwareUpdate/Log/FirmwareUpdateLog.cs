/*
 * Mutable parsed firmware update log with an overall success flag and its entries. Entries starts
 * as an empty list, so it is not null unless reassigned.
 */
using System.Collections.Generic;

namespace Zallevia.Engp.Services.FirmwareUpdate.Log
{
    internal class FirmwareUpdateLog : IFirmwareUpdateLog
    {
        public FirmwareUpdateLog()
        {
            Entries = new List<IFirmwareUpdateLogEntry>();
        }

        public bool Successful { get; set; }
        public IReadOnlyList<IFirmwareUpdateLogEntry> Entries { get; set; }
    }
}
