using Xunit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace TornetorCmmpAs.Tests
{
    /// <summary>The offline jobs of the pages: interfaces and fieldbuses, the safety module, position sets, jog and direct mode.</summary>
    public class OfflineJobsTests
    {
        [Fact]
        public void FieldbusPageShowsTheTabOfTheControlInterface()
        {
            using (var open = new OpenPlugIn(show: true))
            {
                open.Configure();
                var operation = open.Params.CmmpAs.ApplicationData.Operation;
                operation.ControlInterface.Value = CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen;
                var page = open.Select("FieldbusPanel");
                Assert.Contains("CanOpenOperationParametersPanel", OpenPlugIn.Tabs(page));
                Assert.DoesNotContain("EtherCATOperationParametersPanel", OpenPlugIn.Tabs(page));
                operation.ControlInterface.Value = CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT;
                OpenPlugIn.Pump(() => OpenPlugIn.Tabs(page).Contains("EtherCATOperationParametersPanel"));
                Assert.Contains("EtherCATOperationParametersPanel", OpenPlugIn.Tabs(page));
                Assert.DoesNotContain("CanOpenOperationParametersPanel", OpenPlugIn.Tabs(page));
                // the I/O pages and the setpoint selectors show
                Assert.NotNull(open.Select("DigitalInputsPanel"));
                Assert.NotNull(open.Select("SetPointSelectorPanel"));
            }
        }

        [Fact]
        public void SafetyPageShowsTheTabsOfTheModuleInSlot3()
        {
            using (var open = new OpenPlugIn(show: true))
            {
                open.Configure();
                open.Params.CmmpAs.Configuration.OptionSlot3.Value = CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.SafeMoveModule;
                var page = open.Select("SafetyM3Page");
                Assert.Contains("SafeMoveModulePage", OpenPlugIn.Tabs(page));
                Assert.Contains("SafetyFunctionsPage", OpenPlugIn.Tabs(page));
                Assert.DoesNotContain("StoModulePage", OpenPlugIn.Tabs(page));
                open.Params.CmmpAs.Configuration.OptionSlot3.Value = CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.StoModule;
                OpenPlugIn.Pump(() => OpenPlugIn.Tabs(page).Contains("StoModulePage"));
                Assert.Contains("StoModulePage", OpenPlugIn.Tabs(page));
                Assert.DoesNotContain("SafeMoveModulePage", OpenPlugIn.Tabs(page));
            }
        }

        [Fact]
        public void PositionSetIsFilledWithDefaultsWhenFirstShown()
        {
            using (var open = new OpenPlugIn(show: true))
            {
                open.Configure();
                Assert.NotNull(open.Select("PositionSetTablePositionList"));
                var entry = open.Params.CmmpAs.Controller.PositionTable.PositionList[3];
                Assert.False(entry.DisplayEnable.Value);
                open.Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.Value = 5.0;
                CmmpAsDataManager.SetDefaultsForRowIfRequired(open.Params, 3, entry);
                Assert.True(entry.DisplayEnable.Value);
                Assert.Equal(5.0, entry.Position.Value, 3);
            }
        }

        [Fact]
        public void JogModeIsResetToTheLimitsOfTheAxis()
        {
            using (var open = new OpenPlugIn(show: true))
            {
                open.Configure();
                Assert.NotNull(open.Select("JogModePanel"));
                Assert.NotNull(open.Select("DirectModePanel"));
                open.Params.Limits.Application.Velocity.Minimum.Value = 0;
                open.Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.Value = 1000;
                open.Params.Limits.Application.Acceleration.Minimum.Value = 0;
                open.Params.Limits.Application.Acceleration.Maximum.Value = 10000;
                open.Data.SendCommand(Commands.ResetJogMode, null);
                Assert.Equal(10.0, open.Params.CmmpAs.Controller.JogMode.Positive.Velocity.Value, 3);
                Assert.Equal(10.0, open.Params.CmmpAs.Controller.JogMode.Negative.Velocity.Value, 3);
            }
        }
    }
}
