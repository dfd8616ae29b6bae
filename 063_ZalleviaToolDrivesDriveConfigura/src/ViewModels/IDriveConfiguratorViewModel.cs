using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Model;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    /// <summary>
    /// Interface for any view model that wants to communicate it's current configuration.
    /// </summary>
    public interface IDriveConfiguratorViewModel
    {
        /// <summary>
        /// Set together with the configuration in LoadConfiguration. It tells whether the parts
        /// come from a connected device.
        /// </summary>
        bool OnlineState { get; set; }

        /// <summary>
        /// configured Drive or MountingKit or Controller hass changed.
        /// </summary>
        event EventHandler<ConfiguredServoDrive> ServoDriveConfigurationChanged;

        /// <summary>
        /// configured Motor has changed.
        /// </summary>
        event EventHandler<ConfiguredMotor> MotorConfigurationChanged;

        /// <summary>
        /// configured axis has changed.
        /// </summary>
        event EventHandler<ConfiguredAxis> AxisConfigurationChanged;

        /// <summary>
        /// configured gear1 has changed.
        /// </summary>
        event EventHandler<ConfiguredGear> Gear1ConfigurationChanged;

        /// <summary>
        /// configured gear2 has changed.
        /// </summary>
        event EventHandler<ConfiguredGear> Gear2ConfigurationChanged;

        /// <summary>
        /// configured gear3 has changed.
        /// </summary>
        event EventHandler<ConfiguredGear> Gear3ConfigurationChanged;

        /// <summary>
        /// gear train denominator or numerator has changed.
        /// </summary>
        event EventHandler GearTrainConfigurationChanged;

        /// <summary>
        /// Notify an external gear configuration and combined mounting kit configuration has changed.
        /// </summary>
        event EventHandler<KeyValuePair<ConfiguredAxis, ConfiguredMountingKit>> AxisConfigurationAndMountingKitConfigurationChanged;

        /// <summary>
        /// Notify a parallel motor configuration and combined mounting kit configuration has changed.
        /// </summary>
        event EventHandler<KeyValuePair<ConfiguredMotor, ConfiguredMountingKit>> MotorConfigurationAndMountingKitConfigurationChanged;

        /// <summary>
        /// Provides notification about a configure mounting kit configuration change.
        /// </summary>
        event EventHandler<ConfiguredMountingKit> MountingKitConfigurationChanged;
        /// <summary>
        /// Provides notification about a configure ConnectionShaft(as f mounting kit) configuration change.
        /// </summary>
        event EventHandler<ConfiguredMountingKit> ConnectionShaftConfigurationChanged;

        /// <summary>
        /// Each Cleared event has no payload. It signals that the matching part no longer has a
        /// selection, in contrast to the Changed events that carry the new part.
        /// </summary>
        event EventHandler ServoDriveConfigurationCleared;
        event EventHandler MotorConfigurationCleared;
        event EventHandler AxisConfigurationCleared;
        event EventHandler Gear1ConfigurationCleared;
        event EventHandler Gear2ConfigurationCleared;
        event EventHandler Gear3ConfigurationCleared;

        event EventHandler MountingKitConfigurationCleared;
        event EventHandler ConnectionShaftConfigurationCleared;

        /// <summary>
        /// This is raised for a license request. ConfiguredServoDrive only signals its own
        /// ShowLicence event, so the view model must forward it.
        /// </summary>
        event EventHandler ShowLicense;

        ServoDrivePartViewModel ServoDrivePart { get; }
        MotorPartViewModel MotorPart { get; }
        GearPartViewModel GearPart { get; }
        /// <summary>
        /// The axis has its own internal and external gear parts, separate from the main GearPart.
        /// </summary>
        GearPartViewModel AxisInternalGearPart { get; }

        GearPartViewModel AxisExternalGearPart { get; }
        MountingKitPartViewModel MountingKitPart { get; }
        MountingKitPartViewModel AxisMountingKitPart { get; }
        AxisPartViewModel AxisPart { get; }

        IHostDialogService HostDialogService { get; set; }

        /// <summary>
        /// Apply given configuration to current selected part.
        /// </summary>
        void LoadConfiguration(DriveComponentSet components, bool onlineState);

        /// <summary>
        /// The gear train is stored as an integer fraction, numerator over denominator. For
        /// example, 3 over 1 is a 3:1 ratio. Changing either value should raise
        /// GearTrainConfigurationChanged.
        /// </summary>
        int GearTrainDenominator { get; set; }
        int GearTrainNumerator { get; set; }

        ConfiguredPartFactory PartFactory { get; }

        /// <summary>
        /// Locks or unlocks every part view model together, for example while a configuration is
        /// read-only.
        /// </summary>
        void LockAllParts();
        void UnlockAllParts();
    }

    /// <summary>
    /// Interface for any view that provides access to a currently selected part
    /// </summary>
    public interface IHaveSelectedPart
    {
        ConfiguredDevice SelectedPart { get; }
    }
}
