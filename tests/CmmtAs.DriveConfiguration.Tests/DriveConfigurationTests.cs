using Xunit;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.CmmtAs.Communication;
using Zallevia.Tool.CmmtAs.DataModelRepository;
using Zallevia.Tool.CmmtAs.DriveConfiguration;
using Zallevia.Tool.CmmtAs.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.CmmtAs.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.DriveComponents;
using CmmtAs.Tests;

namespace CmmtAs.DriveConfiguration.Tests
{
    /// <summary>
    /// 052 over the older drive configurator of 063: the CMMT-AS part factory gives the CMMT-AS parts of the drive-component
    /// database (015), the CMMT-AS component-set validator checks the CMMT-AS logic's (053) drive chain. The configurator view model
    /// and its part tiles and wizards hold WPF images (BitmapSource), which Mono cannot load; they run only under WPF.
    /// </summary>
    public class DriveConfigurationTests
    {
        /// <summary>The CMMT-AS logic on its data model and communication, joined as in tests/CmmtAs.Tests (offline).</summary>
        private static CmmtAsLogic Logic()
        {
            CmmtAsDescription.WriteArchive();
            var architecture = new Zallevia.Tool.CmmtAs.CmmtAsArchitectureSpecific();
            var messenger = TestLogger.Messenger();
            var model = new CmmtAsDataModel { Messenger = messenger, ArchitectureSpecificRequestDelegate = () => architecture };
            var communication = new CmmtAsCommunication { Messenger = messenger, ArchitectureSpecificRequestDelegate = () => architecture };
            var logic = new CmmtAsLogic
            {
                Messenger = messenger, ArchitectureSpecificRequestDelegate = () => architecture,
                DataModelRequestDelegate = () => model, CommunicationRequestDelegate = () => communication
            };
            model.Initialise();
            communication.Initialise();
            logic.Initialise();
            Assert.True(logic.SetDefaultDeviceXmlFile(CmmtAsDescription.NocCode, DeviceFileChangeReason.LoadFromDisk));
            return logic;
        }

        [Fact]
        public void TheCmmtAsFactoryGivesCmmtAsPartsAndTheValidatorChecksTheChainAppliedThroughTheLogic()
        {
            DriveComponentService.Initialise("Drives");
            var service = DriveComponentService.Current;
            var axis = new CmmtAsConfiguredPartFactory(service).NewConfiguredAxis(service.FindById<IAxis>("301"));
            Assert.IsType<CmmtAsConfiguredAxis>(axis.Clone());

            // the logic's chain, applied as the configurator applies it: a servo drive and an axis, but no motor on the axis
            var logic = Logic();
            var components = (IElectricDriveComponents)logic.DriveComponents;
            var servoDrive = components.ServoDriveConfigurationContainer.Clone();
            servoDrive.FillWithDatabaseValues(service.FindById<IController>("101"));
            components.ApplyServoDriveConfigurationContainerAsync(servoDrive).Wait();
            var axisContainer = components.AxisConfigurationContainer.Clone();
            axisContainer.FillWithDatabaseValues(axis.Axis);
            components.ApplyAxisConfigurationContainerAsync(axisContainer, null).Wait();
            Assert.Equal(301, components.AxisConfigurationContainer.Axis.IdentificationId);

            var validator = new CmmtAsDriveComponentSetValidator(service);
            var result = validator.Validate(components);
            Assert.Equal(new[] { Translation.ValidateMotorGearMotorText }, result.Warnings["Motor"]);
            Assert.Empty(result.Errors);

            // the motor applied to the chain: the axis has its motor, the closed loop of drive and motor is computed
            var motor = components.MotorConfigurationContainer.Clone();
            motor.FillWithDatabaseValues(service.FindById<IMotor>("201"));
            components.ApplyMotorConfigurationContainerAsync(motor).Wait();
            Assert.Equal(201, components.MotorConfigurationContainer.Motor.IdentificationId);
            Assert.NotEqual(0f, logic.GetToolParameter(Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses.P1_82_0_0).GetAs<float>());
            Assert.False(validator.Validate(components).Warnings.ContainsKey("Motor"));
        }
    }
}
