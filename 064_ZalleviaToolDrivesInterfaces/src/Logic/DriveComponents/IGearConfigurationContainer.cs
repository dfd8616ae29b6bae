/*
 * Wraps one IGear for a gear slot and exposes its ratio as numerator and denominator containers. A
 * settable flag marks an internal gear. Like the other component containers, it can be cloned and
 * refilled from a database IGear.
 */
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Drives.Configuration.Contract;

namespace Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents
{
    public interface IGearConfigurationContainer : IElectricDriveConfigurationContainer
    {
        IGear Gear { get; set; }

        IConfigValueContainer GearDenominatorConfigValueContainer { get; }

        IConfigValueContainer GearNumeratorConfigValueContainer { get; }

        bool IsInternalGear { get; set; }

        bool IsUserDefined { get; }

        IGearConfigurationContainer Clone();

        void FillWithDatabaseValues(IGear gear);
    }
}
