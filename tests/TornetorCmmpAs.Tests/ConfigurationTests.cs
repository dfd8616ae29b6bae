using System.Globalization;
using System.Linq;
using System.Threading;
using Xunit;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs;

namespace TornetorCmmpAs.Tests
{
    /// <summary>Configuring controller, motor, encoders, brake, axis and homing offline.</summary>
    public class ConfigurationTests
    {
        [Fact]
        public void ConfiguredControllerMotorAndAxisComeFromTheDrivesDatabase()
        {
            using (var open = new OpenPlugIn(show: true))
            {
                open.Configure();
                var defaults = open.PlugIn.DefaultsManager;
                Assert.Equal("CMMP-AS-C2-3A-M3", defaults.Controller.Name);
                Assert.Equal(705, defaults.Motor.Id);
                Assert.Equal(1004, defaults.Axis.Id);
                Assert.NotNull(open.Select("ConfigurationPanel"));
                Assert.NotNull(open.Select("MotorPanel"));
                Assert.NotNull(open.Select("HomingPanel"));
            }
        }

        [Fact]
        public void MotorCurrentsAreResetFromControllerAndMotor()
        {
            using (var open = new OpenPlugIn())
            {
                open.Configure();
                open.Data.SendCommand(Commands.ResetMotorCurrent, null);
                Assert.True(open.Params.Limits.Application.RatedCurrent.Maximum.Value > 0);
                double rated = open.Params.CmmpAs.Motor.Current.RatedCurrent.Value;
                Assert.True(rated > 0 && rated <= 2.0, "rated current " + rated);
                Assert.True(open.Params.CmmpAs.Motor.Current.MaximumCurrent.Value > rated);
                // the motor's base data (brake, encoder pages read them) from the database
                open.Data.SendCommand(Commands.ResetMotorBaseData, null);
                Assert.Equal(4, open.Params.CmmpAs.Motor.Data.PolePairs.Value);
                Assert.Equal(0.6, open.Params.CmmpAs.Motor.Data.TorqueConstant.Value, 3);
            }
        }

        [Fact]
        public void ChangingTheX2BEncoderModeResetsTheX2BConstructionType()
        {
            using (var open = new OpenPlugIn(show: true))
            {
                open.Configure();
                var controller = open.Params.CmmpAs.Controller;
                controller.SecondEncoder.Input.Value = CMMPASVarsT.SecondEncoderInputEnum.Entry2B;
                open.Select("SecondEncoderPage");
                controller.Synchronization.ConstructionType.Value = CMMPASVarsT.ConstructionTypeEnum.Linear;
                controller.SecondEncoder.X2B.Properties.ConstructionType.Value = CMMPASVarsT.ConstructionTypeEnum.Linear;
                controller.SecondEncoder.X2B.Mode.Value = controller.SecondEncoder.X2B.Mode.Value == CMMPASVarsT.EncoderModeX2BEnum.Digital
                    ? CMMPASVarsT.EncoderModeX2BEnum.Analogue : CMMPASVarsT.EncoderModeX2BEnum.Digital;
                Assert.Equal(CMMPASVarsT.ConstructionTypeEnum.Rotative, controller.SecondEncoder.X2B.Properties.ConstructionType.Value);
                Assert.Equal(CMMPASVarsT.ConstructionTypeEnum.Linear, controller.Synchronization.ConstructionType.Value);
            }
        }

        [Fact]
        public void DisplayValuesGoToTheNearestDeviceIncrement()
        {
            using (var open = new OpenPlugIn())
            {
                // 0.29 * 100 is 28.999999999999996 in floating point, 0.1 * 65536 is 6553.6
                open.Params.FactorGroup.Acceleration.Value = 100;
                open.Params.UnitFactorGroup.Acceleration.Value = 1;
                open.Params.FactorGroup.UserDefinedMotorMotorInductance.Value = 100;
                open.Params.FactorGroup.Position.Value = 1;
                open.Params.UnitFactorGroup.Position.Value = 1;
                Assert.Equal(29, Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Acceleration.MapAcceleration.CalculateDeviceValue(open.Data, 0.29));
                Assert.Equal(29, Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorInductance.MapUserDefinedMotorInductance.CalculateDeviceValue(open.Data, 0.29));
                Assert.Equal(6554, Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.CamSlavePositionSmall.MapCamSlavePositionSmall.CalculateDeviceValue(open.Data, 0.1));
            }
        }

        [Fact]
        public void FormulaFunctionsKeepTheEnteredValueInAnyCulture()
        {
            using (var open = new OpenPlugIn())
            {
                System.Func<string, Variant> calculate = expression =>
                    new Formula { CalcFactory = open.Data.CalcFactory, GlobalVariables = open.Data.GlobalVariables, Expression = expression }.Value;
                // 1.001 * 1000 is just below 1001 in double
                Assert.Equal(1001L, calculate("MapToDeviceValueWeight(1.001)").LongValue);
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");
                try
                {
                    Assert.Equal("drive-io", calculate("ConvertRfc3490UnicodeToAscii(\"DRIVE-IO\")").StringValue);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }

        [Fact]
        public void TotalLoadLimitFollowsTheAxisForce()
        {
            using (var open = new OpenPlugIn())
            {
                // without an axis the reset leaves the limits as they are
                open.Data.SendCommand(Commands.ResetTotalLoadLimits, null);
                open.Configure();
                open.PlugIn.DefaultsManager.Axis.UsableForce = 300;
                open.PlugIn.DefaultsManager.Axis.PermissibleForceZAxis = 300;
                open.Data.SendCommand(Commands.ResetTotalLoadLimits, null);
                Assert.Equal(300, open.Params.Limits.Application.Weight.Maximum.Value);
            }
        }
    }
}
