/*
 * Wraps one IMountingKit for the mounting kit slot and exposes its inertia as a value container,
 * along with a clutch type string and a user-defined flag. IConnectionShaftConfigurationContainer
 * builds on this interface.
 */
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Drives.Configuration.Contract;


namespace Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents
{
    public interface IMountingKitConfigurationContainer : IElectricDriveConfigurationContainer
    {
        IMountingKit MountingKit { get; set; } 

        /// <summary>No mounting kit is configured (the mounting kit wizard watches it).</summary>
        bool Empty { get; }

        IMountingKitConfigurationContainer Clone();
        IConfigValueContainer MountingKitInertiaContainer { get; }
        string ClutchType { get; }
        bool IsUserDefined { get; }
        void FillWithDatabaseValues(IMountingKit mountingKit);
    }
}
