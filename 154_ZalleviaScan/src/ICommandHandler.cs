using System.Collections.Generic;

namespace Zallevia.Scan
{
    /// <summary>
    /// Interface for controling device specific behavior.
    /// </summary>
    public interface ICommandHandler
    {

        /// <summary>
        /// Create the command structure.
        /// </summary>
        /// <param name="devices">list of possible device in commandhandler mode</param>
        List<CommandGroup> GetCommands(List<ScanInformationVar> devices);

        /// <summary>
        /// Disables the firmware check on firmware download.
        /// </summary>
        bool DisableFirmwareCheckOnDownload { get; set; }
    }
}
