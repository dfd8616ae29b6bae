using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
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

        /// <summary>The page of the plug-in's device tree of the type, created as the tree creates it.</summary>
        private T Page<T>() where T : DrivesMainPage
        {
            var gui = (DrivesGuiManager)plugin.GUIManager;
            DrivesTreeNode node = Nodes(gui.DeviceTreeNode).Single(n => n.DrivesMainPageType == typeof(T));
            return (T)gui.GetPage(node);
        }

        private static System.Collections.Generic.IEnumerable<DrivesTreeNode> Nodes(TreeNode parent)
        {
            foreach (TreeNode child in parent.Nodes)
            {
                var node = child as DrivesTreeNode;
                if (node != null) yield return node;
                foreach (DrivesTreeNode below in Nodes(child)) yield return below;
            }
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control below in Descendants(child)) yield return below;
            }
        }

        [Fact]
        public void TheFieldbusPageTakesTheProfileFromTheReadProfileCode()
        {
            // the page is there for a CMXH with a fieldbus
            plugin.Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value = CMMOBaseVarsT.ControlInterfacesEnum.CANopen;
            Page<Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.ParameterPages.FieldbusPage>();
            CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT fieldbus = plugin.Params.CmmoBase.Data.Controller.Fieldbus;

            fieldbus.ProfileTemp.Value = 65538;
            Assert.Equal(CMMOBaseVarsT.FhppProfilesEnum.ManufacturerSpecific, fieldbus.Profile.Value);
            // 0 (automatic) keeps the profile
            fieldbus.ProfileTemp.Value = 0;
            Assert.Equal(CMMOBaseVarsT.FhppProfilesEnum.ManufacturerSpecific, fieldbus.Profile.Value);
            fieldbus.ProfileTemp.Value = 7;
            Assert.Equal(CMMOBaseVarsT.FhppProfilesEnum.Standard, fieldbus.Profile.Value);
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

        [Fact]
        public void AClearedGantryStrokeDisablesNext()
        {
            var gui = (DrivesGuiManager)plugin.GUIManager;
            using (var wizard = new ConfigurationWizard())
            {
                wizard.ServiceProvider = gui.ServiceProvider;
                wizard.CreateControl();
                wizard.ActivatePage(1);
                plugin.Params.CmmoBase.Plugin.ConfigurationWizard.Axis.Size.Value = CMMOBaseVarsT.ExcmSizesEnum.EXCM_40;

                // the page is checked when the stroke panel is left
                var strokeX = (Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel)wizard.Controls.Find("valuePanelWorkspaceX", true).Single();
                var leave = typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                Button next = Descendants(wizard).OfType<Button>().Single(b => b.Text == "Next >");
                leave.Invoke(strokeX, new object[] { EventArgs.Empty });
                Assert.True(next.Enabled);
                strokeX.ValueText = "";
                leave.Invoke(strokeX, new object[] { EventArgs.Empty });
                Assert.False(next.Enabled);
            }
        }
    }
}
