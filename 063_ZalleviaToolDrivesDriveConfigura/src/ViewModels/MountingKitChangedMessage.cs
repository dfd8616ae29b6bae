using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Messaging;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    /// <summary>
    /// The MountingKitChangedMessage holds changes in the mounting-kit.
    /// </summary>
    public class MountingKitChangedMessage
    {
        /// <summary>
        /// Returns the mounting kit the user has picked.
        /// </summary>
        public ConfiguredMountingKit CurrentMountingKit { get; }

        /// <summary>
        /// Returns the mountingkit-wizard.
        /// </summary>
        public MountingKitWizard MountingKitWizard { get; }

        /// <summary>
        /// Fills the mounting-kit message.
        /// </summary>
        /// <param name="currentMountingKit">The picked mounting kit</param>
        /// <param name="mountingKitWizard">The mountingkit-wizard</param>
        public MountingKitChangedMessage(ConfiguredMountingKit currentMountingKit, MountingKitWizard mountingKitWizard)
        {
            // The kit may be null when Apply runs with no selection.
            CurrentMountingKit = currentMountingKit;
            MountingKitWizard = mountingKitWizard;
        }
    }
}
