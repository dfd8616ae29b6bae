/*
 * Describes the axis slot of a drive configuration. It wraps one IAxis, exposes the axis settings
 * as value containers, and gives mass, metric working stroke and the force transfer principle as
 * plain values. Like the other component containers, it can be cloned and refilled from a database
 * IAxis.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Drives.Configuration.Contract;


namespace Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents
{
    public interface IAxisConfigurationContainer : IElectricDriveConfigurationContainer
    {
        IAxis Axis { get; set; }

        IConfigValueContainer AxisSetupConfigValueContainer { get; }
        IInternalConfigValueContainer FeedConstantInternalConfigValueContainer { get; }
        IConfigValueContainer UnlimitedConfigValueContainer { get; }
        IConfigValueContainer WorkingStrokeConfigValueContainer { get; }
        IConfigValueContainer UserUnitConfigValueContainer { get; }
        IConfigValueContainer WorkingStrokeMMConfigValueContainer { get; }
        IConfigValueContainer AxisIdentCodeConfigValueContainer { get; }
        IConfigValueContainer WorkingStrokeUConfigValueContainer { get; }

        ForceTransferPrincipleEnum ForceTransferPrinciple { get; }
        
        double AxisMass { get; }
        double MetricWorkingStroke { get; }
        /// <summary>
        /// There are three show flags, one for each working stroke container: the plain one, the MM
        /// one and the U one.
        /// </summary>
        bool ShowWorkingStrokeMM { get; }
        bool ShowWorkingStrokeU { get; }
        bool ShowWorkingStroke { get; }

        IAxisConfigurationContainer Clone();

        void FillWithDatabaseValues(IAxis axis);
    }
}
