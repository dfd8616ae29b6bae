using Xunit;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.CmmtAs.DriveConfiguration;
using Zallevia.Tool.CmmtAs.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.DriveComponents;

namespace CmmtAs.Tests
{
    /// <summary>
    /// 052 over the older drive configurator of 063: the CMMT-AS part factory gives the CMMT-AS parts of the drive-component
    /// database (015), the CMMT-AS component-set validator checks the CMMT-AS logic's (053) drive chain. The configurator view model
    /// and its part tiles and wizards hold WPF images (BitmapSource), which Mono cannot load; they run only under WPF.
    /// </summary>
    public class DriveConfigurationTests
    {
        [Fact]
        public void TheCmmtAsFactoryGivesCmmtAsPartsAndTheValidatorReportsAnAxisWithoutMotor()
        {
            DriveComponentService.Initialise("Drives");
            var service = DriveComponentService.Current;
            var axis = new CmmtAsConfiguredPartFactory(service).NewConfiguredAxis(service.FindById<IAxis>("301"));
            Assert.IsType<CmmtAsConfiguredAxis>(axis.Clone());

            // the logic's chain: a servo drive and an axis, but no motor on the axis
            var components = (IElectricDriveComponents)LogicTests.Compose().DriveComponents;
            components.ServoDriveConfigurationContainer.FillWithDatabaseValues(service.FindById<IController>("101"));
            components.AxisConfigurationContainer.FillWithDatabaseValues(axis.Axis);

            var result = new CmmtAsDriveComponentSetValidator(service).Validate(components);
            Assert.Equal(new[] { Translation.ValidateMotorGearMotorText }, result.Warnings["Motor"]);
            Assert.Empty(result.Errors);
        }
    }
}
