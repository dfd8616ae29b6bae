using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Data
{
    /// <summary>
    /// The predefined commands offered by the CI command console.
    /// </summary>
    public class CiCommands
    {
        // The commands the CPX CI library sends to read the firmware version, the module list and the system diagnosis
        // and to reset the terminal; chosen because no file lists the console's predefined commands.
        public List<CiCommand> ciCommands = new List<CiCommand>
        {
            new CiCommand("DV", "Firmware version", CiType.CPXClassic),
            new CiCommand("DM", "Module list", CiType.CPXClassic),
            new CiCommand("DS", "System diagnosis", CiType.CPXClassic),
            new CiCommand("SR0", "Reset", CiType.CPXClassic)
        };
    }
}
