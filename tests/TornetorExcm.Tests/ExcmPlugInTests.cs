using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using FedpDriveStandIn;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.Excm;
using Zallevia.TORNETOR.PlugInImplementation.Excm.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.Excm.UI.ParameterPages;

namespace TornetorExcm.Tests
{
    /// <summary>The EXCM plug-in (part 200) as the host runs it: opened, its pages shown, its methods run against the FEDP drive stand-in.</summary>
    public class ExcmPlugInTests : IDisposable
    {
        private readonly ExcmPlugIn plugin = new ExcmPlugIn();

        public ExcmPlugInTests()
        {
            plugin.Initialize(null);
            plugin.Open();
        }

        public void Dispose()
        {
            plugin.Exit();
        }

        private ICMMOBaseVarsT Params
        {
            get { return plugin.Params; }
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

        [Fact]
        public void TheGantrySizeSetsItsWorkspace()
        {
            Page<ConfigurationPage>();
            var excm = Params.CmmoBase.Data.Configuration.Excm;
            excm.Size.Value = CMMOBaseVarsT.ExcmSizesEnum.EXCM_30;
            Assert.Equal(100, (int)excm.WorkspaceX.Value);
            Assert.Equal(110, (int)excm.WorkspaceY.Value);
            excm.Size.Value = CMMOBaseVarsT.ExcmSizesEnum.EXCM_10;
            Assert.Equal(150, (int)excm.WorkspaceX.Value);
            Assert.False(Params.CmmoBase.Plugin.Configuration.ChangingSize.Value);
        }

        [Fact]
        public void TheAxisLimitsFollowEachGantrySizeAtOnce()
        {
            Page<ConfigurationPage>().OnSelection();
            var limits = Params.CmmoBase.Runtime.Limits;
            // each size's technical maxima (e.g. 300 mm/s for size 10, 1000 for 30) are its axis limits at once, not the size's before
            foreach (var size in new[] { CMMOBaseVarsT.ExcmSizesEnum.EXCM_10, CMMOBaseVarsT.ExcmSizesEnum.EXCM_30, CMMOBaseVarsT.ExcmSizesEnum.EXCM_40, CMMOBaseVarsT.ExcmSizesEnum.EXCM_10 })
            {
                Params.CmmoBase.Data.Configuration.Excm.Size.Value = size;
                Assert.Equal(limits.Velocity.Technical.Maximum.Value, limits.Velocity.User.Maximum.Value);
                Assert.Equal(limits.Acceleration.Technical.Maximum.Value, limits.Acceleration.User.Maximum.Value);
            }
        }

        [Fact]
        public void ARecordPositionOutsideTheSoftwareLimitsIsInvalid()
        {
            // controller 601, motor 702 and axis 1002 of size 30
            var configuration = Params.CmmoBase.Data.Configuration;
            configuration.Controller.TypeID.Value = 601;
            configuration.Motor.TypeID.Value = 702;
            configuration.Axis.TypeID.Value = 1002;
            configuration.Excm.Size.Value = CMMOBaseVarsT.ExcmSizesEnum.EXCM_30;
            plugin.DataManager.SendCommand("UpdateOnConfigurationChanged", Zallevia.EditorSDK.CommandEventArgs.Empty);
            var measurements = Params.CmmoBase.Data.Axis.Measurements;
            // software limits 0..80 and project zero point 0 (chosen here) give absolute X 0..80
            measurements.ProjectZeroPointX.Value = 0;
            measurements.SoftwareLimitNegativeX.Value = 0;
            measurements.SoftwareLimitPositiveX.Value = 80;
            var record = Params.CmmoBase.Data.Controller.RecordTable.List[3];
            record.Type.Value = CMMOBaseVarsT.RecordTypesEnum.PosAbsolute;
            record.Velocity.Value = 100;
            record.TargetX.Value = 90;
            Assert.False(record.TargetX.Valid);
            Assert.False(record.GetVar().Valid);
            record.TargetX.Value = 50;
            Assert.True(record.TargetX.Valid);
            Assert.True(record.GetVar().Valid);

            // a positive software limit beyond the workspace X
            measurements.SoftwareLimitPositiveX.Value = configuration.Excm.WorkspaceX.Value + 10;
            Assert.False(measurements.SoftwareLimitPositiveX.Valid);
            measurements.SoftwareLimitPositiveX.Value = 80;
            Assert.True(measurements.SoftwareLimitPositiveX.Valid);
        }

        [Fact]
        public void HomingToALimitSwitchNeedsALimitSwitchInput()
        {
            var options = Params.CmmoBase.Data.Axis.Options;
            var target = Params.CmmoBase.Data.Axis.Homing.Method.Target;
            options.Input1.Type.Value = CMMOBaseVarsT.AxisOptionsInputTypesEnum.None;
            options.Input2.Type.Value = CMMOBaseVarsT.AxisOptionsInputTypesEnum.HomingSwitch;
            target.Value = CMMOBaseVarsT.HomingMethodTargetsEnum.LimitSwitchIndex;
            Assert.False(target.Valid);
            // in the positive direction the positive limit switch alone serves
            options.Input1.Type.Value = CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchPositive;
            Assert.True(target.Valid);
        }

        [Fact]
        public void AProjectOfTheGantrysControllerMotorAndAxisWithoutASizeIsSavedAndOpens()
        {
            // controller 601, motor 702 and axis 1002 with the size left not defined (the reset value)
            var configuration = Params.CmmoBase.Data.Configuration;
            configuration.Controller.TypeID.Value = 601;
            configuration.Motor.TypeID.Value = 702;
            configuration.Axis.TypeID.Value = 1002;
            configuration.Excm.Size.Value = CMMOBaseVarsT.ExcmSizesEnum.NotDefined;
            string file = Path.Combine(Path.GetTempPath(), "excm-" + Guid.NewGuid().ToString("N") + ".xml");
            plugin.DataManager.GlobalVariables.SaveData(file);

            // opened as the host's --project opens it: the motor's highest speed gives the technical velocity maximum
            var saved = new ExcmPlugIn();
            try
            {
                saved.Initialize(null);
                saved.DataManager.LoadProjectData(file, new System.Collections.ArrayList());
                saved.Open();
                Assert.Equal(702, saved.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value);
                Assert.True(saved.Params.CmmoBase.Runtime.Limits.Velocity.Technical.Maximum.Value > 0);
            }
            finally
            {
                saved.Exit();
                File.Delete(file);
            }
        }

        [Fact]
        public void TheMeasurementsAreWrittenToAndReadFromTheController()
        {
            // controller 601, motor 702 and axis 1002 of size 30: its limits give the decimal places -8
            var configuration = Params.CmmoBase.Data.Configuration;
            configuration.Controller.TypeID.Value = 601;
            configuration.Motor.TypeID.Value = 702;
            configuration.Axis.TypeID.Value = 1002;
            configuration.Excm.Size.Value = CMMOBaseVarsT.ExcmSizesEnum.EXCM_30;
            plugin.DataManager.SendCommand("UpdateOnConfigurationChanged", Zallevia.EditorSDK.CommandEventArgs.Empty);
            var page = Page<MeasurementsPage>();
            page.OnSelection();
            var measurements = Params.CmmoBase.Data.Axis.Measurements;
            measurements.FeedConstantMeasuredM1.Value = 30.3;
            Assert.Equal(30.3, (double)measurements.FeedConstantMeasuredM2.Value);

            using (var drive = new FedpDrive(IPAddress.Loopback, 0))
            {
                for (int sub = 1; sub <= 8; sub++) drive.SetObject(0x2101, sub, FedpDrive.SInt32, BitConverter.GetBytes(0));
                measurements.ProjectZeroPointX.Value = 12;
                measurements.SoftwareLimitPositiveY.Value = 300;
                string[] download = page.CommunicationAdapter.DownloadMethods;
                Assert.Null(Run(drive, download.Single()));
                Assert.Equal(1200000, BitConverter.ToInt32(drive.GetObject(0x2101, 2), 0));
                Assert.Equal(30000000, BitConverter.ToInt32(drive.GetObject(0x2101, 7), 0));

                drive.SetObject(0x2101, 3, FedpDrive.SInt32, BitConverter.GetBytes(-700000));
                Assert.Null(Run(drive, page.CommunicationAdapter.UploadMethods.Single()));
                Assert.Equal(-7, (double)measurements.ProjectZeroPointY.Value);
            }
        }

        private ErrorDescription Run(FedpDrive drive, string method)
        {
            using (var channel = CommunicationChannel.ConnectTcp("127.0.0.1", drive.Port))
            {
                return channel.Execute(plugin.CommManager.MethodList[method]);
            }
        }

        [Fact]
        public void TheDigitalInputsUndockIntoTheirOwnWindowAndDockBack()
        {
            var docking = Params.CmmoBase.Plugin.Status.Docking.DigitalInputs;
            docking.Value = true;
            UndockedDialog dialog = Application.OpenForms.OfType<UndockedDialog>().Single();
            Assert.Single(dialog.Controls.OfType<DigitalInputsUserControl>());
            Assert.True(dialog.Visible);
            docking.Value = false;
            Assert.Empty(Application.OpenForms.OfType<UndockedDialog>());
        }

        [Fact]
        public void AfterTheProjectIsClosedAndOpenedAgainOneWindowUndocks()
        {
            plugin.Close();
            plugin.Open();
            var docking = Params.CmmoBase.Plugin.Status.Docking.DigitalInputs;
            docking.Value = true;
            Assert.Single(Application.OpenForms.OfType<UndockedDialog>());
            docking.Value = false;
            Assert.Empty(Application.OpenForms.OfType<UndockedDialog>());
        }
    }
}
