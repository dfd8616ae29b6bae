using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CmmpAsDriveStandIn;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TornetorProjectGenerator.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmsSt;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;
using MessageShowingEventArgs = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageShowingEventArgs;

namespace TornetorCmmsSt.Tests
{
    /// <summary>
    /// A CMMS-ST project (controller, motor and axis set by the project generator) opened as the host opens it: its
    /// configuration page and wizard, and the download with its own checks against the CMMP-AS drive stand-in.
    /// </summary>
    public class ConfigurationTests : IDisposable
    {
        private class DriveConfiguration : IDriveConfiguration
        {
            public DriveController Controller { get; set; }
            public DriveMotor Motor { get; set; }
            public DriveGear Gear { get; set; }
            public DriveAxis Axis { get; set; }
            public DriveMountingKit MountingKit { get; set; }
            public DriveMotorCable MotorCable { get; set; }
        }

        private readonly CmmsStPlugIn plugin = new CmmsStPlugIn();
        private readonly Form window = new Form { Width = 1024, Height = 768 };
        private readonly List<string> messages = new List<string>();
        private DialogResult answer = DialogResult.OK;

        public ConfigurationTests()
        {
            MessageBox.Showing += Answer;
            plugin.DevicePath = Path.Combine(Path.GetTempPath(), "TornetorCmmsStTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(plugin.DevicePath);
            plugin.Initialize(null);
            plugin.Open();
            ((ITornetorPlugInComponentDataCreator)plugin).SetConfiguration(new DriveConfiguration
            {
                Controller = new DriveController { SapCacosId = 9000201, LoadVoltage = 48, Fieldbus = Fieldbus.CAN },
                Motor = new DriveMotor { SapCacosId = 9000704 },
                Axis = new DriveAxis { SapCacosId = 9001003, Length1 = 300, Load = 2 }
            });
            var gui = (DrivesGuiManager)plugin.GUIManager;
            gui.FrameworkForm = window;
            gui.MainControl.Dock = DockStyle.Fill;
            window.Controls.Add(gui.MainControl);
            window.Show();
            Application.DoEvents();
        }

        private void Answer(object sender, MessageShowingEventArgs e)
        {
            messages.Add(e.Text);
            e.Result = answer;
        }

        public void Dispose()
        {
            MessageBox.Showing -= Answer;
            if (plugin.CommManager.Online) plugin.CommManager.GoOffline();
            plugin.Exit();
            window.Dispose();
        }

        private ICMMXBaseVarsT Params
        {
            get { return plugin.DataManager.Params; }
        }

        private static T Find<T>(Control control) where T : Control
        {
            if (control is T) return (T)control;
            return control.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(found => found != null);
        }

        [Fact]
        public void TheConfigurationPageShowsAndItsWizardChangesTheController()
        {
            var gui = (DrivesGuiManager)plugin.GUIManager;
            DrivesTreeNode node = Nodes(gui.MainControl.DeviceTree.Nodes).First(n => n.DrivesMainPageType != null && n.DrivesMainPageType.Name == "ConfigurationPage");
            gui.MainControl.DeviceTree.SelectedNode = node;
            Application.DoEvents();
            var panel = Find<ConfigurationPanel>(node.DrivesMainPage);
            Assert.Equal(1003, panel.Configuration.Axis.Id);
            Assert.True(panel.Configuration.MountingKit.IsDefault);

            // the wizard's controller step: the CMMS-ST controllers of the database, the load voltage chosen; the drive system
            // step after it keeps the project's motor and axis
            using (var wizard = new ConfigurationWizardForm((IEditorServiceProvider)plugin.DataManager, panel.Configuration.Clone(), panel.InitialWizardStep))
            {
                Assert.Equal("CmmsStConfigurationPanel", wizard.StepControl.GetType().Name);
                var loadVoltage = (ComboPanel)wizard.StepControl.Controls.Find("comboPanelLoadVoltage", true).Single();
                loadVoltage.ValueVarLink.Value = (int)CMMXBaseVarsT.ConfigurationLoadVoltageEnum.V24;
                wizard.Next();
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
                Assert.True(panel.ChangeConfiguration(wizard.Configuration));
            }
            Assert.Equal(CMMXBaseVarsT.ConfigurationLoadVoltageEnum.Entry24, Params.Cmmx.Configuration.Controller.LoadVoltage.Value);
            Assert.Equal(201, Params.Cmmx.Configuration.Controller.Id.Value);
            Assert.Equal(1003, Params.Cmmx.Axis.Configuration.Axis.Id.Value);
            // the closed loop of the new configuration is simulated without a warning
            Assert.Empty(messages);
            Assert.Equal(CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.CalculatedValues, Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value);
        }

        [Fact]
        public void AControllerNoLongerInTheDatabaseOpensTheConfigurationPageWithNoConfiguration()
        {
            // the stored controller id is not in the database: the page shows "no configuration" instead of a controller
            Params.Cmmx.Configuration.Controller.Id.Value = 99999;
            var gui = (DrivesGuiManager)plugin.GUIManager;
            gui.MainControl.DeviceTree.SelectedNode = Nodes(gui.MainControl.DeviceTree.Nodes).First(n => n.DrivesMainPageType != null && n.DrivesMainPageType.Name == "ConfigurationPage");
            Application.DoEvents();
            Assert.Equal(plugin.DataManager.Translations.ConfigurationPanelNoConfiguration.TranslatedMsg, Params.Cmmx.Configuration.Controller.Description.Value);
        }

        private static IEnumerable<DrivesTreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                var drivesNode = node as DrivesTreeNode;
                if (drivesNode != null) yield return drivesNode;
                foreach (DrivesTreeNode child in Nodes(node.Nodes)) yield return child;
            }
        }

        private static int Object(CmmpAsDrive drive, int index)
        {
            return Convert.ToInt32(drive.GetCanObject(index, 0), 16);
        }

        [Fact]
        public void TheDownloadDisablesTheDrivesOperationFirstOrIsRefused()
        {
            using (var drive = new CmmpAsDrive(IPAddress.Loopback, 0))
            using (var par = new ParTextServer(drive, IPAddress.Loopback, 0))
            {
                drive.LoadCanObjects(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cmmx-objects.txt"));
                plugin.DataManager.GlobalVariables[DrivesDataManager.DefaultComSettingsVariableName + ".Port"].Value = par.Port;
                Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
                Params.Cmmx.Axis.Controller.JogMode.Jerk.Percentage.Value = 80;
                drive.LoadCanObjectLine("2F0100 1");   // the drive's operation is enabled

                // the user keeps it enabled: nothing is downloaded
                answer = DialogResult.Cancel;
                plugin.DataManager.SendCommand("DownloadCommand", CommandEventArgs.Empty);
                Assert.Single(messages);
                Assert.False(Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value);
                Assert.Equal(1, Object(drive, 0x2F01));
                Assert.NotEqual(80, Object(drive, 0x2026));

                // the user lets it be disabled: the drive's operation goes off, then the project is downloaded
                answer = DialogResult.OK;
                plugin.DataManager.SendCommand("DownloadCommand", CommandEventArgs.Empty);
                Assert.Equal(0, Object(drive, 0x2F01));
                Assert.True(Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value, string.Join(" | ", messages));
                Assert.Equal(80, Object(drive, 0x2026));
            }
        }

        [Fact]
        public void AFirmwareOlderThan1401KeepsTheTransfersOff()
        {
            using (var drive = new CmmpAsDrive(IPAddress.Loopback, 0))
            using (var par = new ParTextServer(drive, IPAddress.Loopback, 0))
            {
                drive.LoadCanObjects(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cmmx-objects.txt"));
                drive.LoadCanObjectLine("2F2200 0");   // firmware 1.4.0.0
                plugin.DataManager.GlobalVariables[DrivesDataManager.DefaultComSettingsVariableName + ".Port"].Value = par.Port;
                Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
                Application.DoEvents();
                Assert.True(Params.Runtime.Plugin.Status.FirmwareOutdated.Value);
                Assert.Single(messages);
                var commands = ((DrivesGuiManager)plugin.GUIManager).MainControlPanel.CommandUserControl;
                Assert.False(commands.DownloadButtonEnabled);
                Assert.False(commands.UploadButtonEnabled);
            }
        }
    }
}
