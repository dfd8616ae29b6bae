/*
 * Adapts the generic electric drive configurator view model to the CmmtAs device by overriding
 * three unit properties. Each returns a fixed entry from the device description's UserUnit
 * enumeration, and the constructor only forwards its dependencies, so all other behaviour comes
 * from the base class.
 */
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using UserUnit = Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations.UserUnit;


namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    public class CmmtAsElectricDriveConfiguratorViewModel : ElectricDriveConfiguratorViewModel
    {
        /// <summary>
        /// Adds no state of its own and passes every argument straight to the base constructor.
        /// </summary>
        public CmmtAsElectricDriveConfiguratorViewModel(ILogic logic, IElectricDriveComponents driveComponents, ITranslationContainer translationContainer, IDriveComponentService service)
            : base(logic, driveComponents, translationContainer, service)
        {
        }


        /// <summary>
        /// Each unit getter reads a static UserUnit member instead of computing a value.
        /// </summary>
        public override EnumEntry InciEnumEntry
        {
            get { return UserUnit.USER_UNIT_INCI_PS_PS2_PS3; }
        }

        public override EnumEntry InchEnumEntry
        {
            get { return UserUnit.USER_UNIT_INCH_PS_PS2_PS3; }
        }

        public override EnumEntry MeterEnumEntry
        {
            get { return UserUnit.USER_UNIT_METER_PS_PS2_PS3; }
        }
    }
}
