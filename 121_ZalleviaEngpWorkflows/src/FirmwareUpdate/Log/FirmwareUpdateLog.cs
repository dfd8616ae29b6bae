/*
 * Plain firmware update log holding a success flag and its entries; the constructor sets an empty
 * list, so a new log never has null Entries.
 */
using System.Collections.Generic;

namespace Zallevia.Engp.Workflows.FirmwareUpdate.Log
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
