/*
 * Wraps the IController that fills the servo drive slot. Load voltage, supported motor type and
 * maximum current come back as strings, supply voltage as an internal container, and supported
 * field buses as a list.
 */
using System.Collections.Generic;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Drives.Configuration.Contract;


namespace Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents
{
    public interface IServoDriveConfigurationContainer : IElectricDriveConfigurationContainer
    {
        IController ServoDrive { get; set; }

        string LoadVoltage { get; }

        #region InternalConfigValues

        IInternalConfigValueContainer SupplyVoltageInternalConfigValueContainer { get; }

        #endregion

        string SupportedMotorType { get; }

        string MaximumCurrent { get; }

        IList<FieldBus> SupportedFieldBuses { get; }

        IServoDriveConfigurationContainer Clone();

        void FillWithDatabaseValues(IController controller);
    }
}
