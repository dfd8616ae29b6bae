using System;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Dialogs.Wizard.Configuration;

namespace TornetorCmxh.Tests
{
    /// <summary>The CMXH plug-in (part 221) as the host opens it, its configuration wizard shown as the GUI manager shows it.</summary>
    public class CmxhPlugInTests : IDisposable
    {
        private readonly CmxhPlugIn plugin = new CmxhPlugIn();

        public CmxhPlugInTests()
        {
            plugin.Initialize(null);
            plugin.Open();
        }

        public void Dispose()
        {
            plugin.Exit();
        }

        [Fact]
        public void TheWizardsGantrySizeSetsItsWorkspaceMotorAndBrake()
        {
            var gui = (DrivesGuiManager)plugin.GUIManager;
            CMMOBaseVarsT.CmmoBaseT.PluginT.IConfigurationWizardT wizardVars = plugin.Params.CmmoBase.Plugin.ConfigurationWizard;
            using (var wizard = new ConfigurationWizard())
            {
                wizard.ServiceProvider = gui.ServiceProvider;
                wizard.CreateControl();
                wizard.ActivatePage(1);

                wizardVars.Axis.Size.Value = CMMOBaseVarsT.ExcmSizesEnum.EXCM_40;
                Assert.Equal(200.0, wizardVars.Axis.WorkspaceX.Value);
                Assert.Equal(200.0, wizardVars.Axis.WorkspaceY.Value);

                wizardVars.Motor.IsBrakeInstalled.Value = true;
                wizardVars.Axis.Size.Value = CMMOBaseVarsT.ExcmSizesEnum.EXCM_10;
                Assert.Equal(150.0, wizardVars.Axis.WorkspaceX.Value);
                Assert.Equal(110.0, wizardVars.Axis.WorkspaceY.Value);
                Assert.Equal(CMMOBaseVarsT.MotorPositionsEnum.Top, wizardVars.Motor.MotorPosition.Value);
                Assert.False(wizardVars.Motor.IsBrakeInstalled.Value);
            }
        }
    }
}
