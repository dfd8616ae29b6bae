/*
 * Message carrying the servo drive that the wizard's Apply publishes just before its configured
 * message.
 */
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public class ServoDriveChangedMessage
    {
        public ConfiguredServoDrive CurrentServoDrive { get; }

        public ServoDriveChangedMessage(ConfiguredServoDrive currentServoDrive)
        {
            CurrentServoDrive = currentServoDrive;
        }
    }
}
