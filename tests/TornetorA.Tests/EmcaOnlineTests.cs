using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using FedpDriveStandIn;
using Xunit;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.Emca;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;
using MessageShowingEventArgs = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageShowingEventArgs;
using DeviceDataSyncDialog = Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog;
using DeviceDataSyncShowingEventArgs = Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncShowingEventArgs;

namespace TornetorA.Tests
{
    /// <summary>The EMCA plug-in goes online to the FEDP drive stand-in that holds the objects of the CMMO base's and the EMCA's channel files.</summary>
    public class EmcaOnlineTests : IDisposable
    {
        // objects of the CMMO base's and the EMCA's object lists: FHPP+ monitor, identification, closed loop, CANopen, actual values
        private const int FhppPlusMonitor = 8488, Identification = 0x2030, ClosedLoop = 8458, CanOpen = 8480, ActualValues = 8224;
        private readonly EmcaPlugIn plugin = new EmcaPlugIn();
        private readonly FedpDrive drive = new FedpDrive(IPAddress.Loopback, 0);
        private readonly List<string> messages = new List<string>();
        private readonly System.Windows.Forms.Form window = new System.Windows.Forms.Form();

        public EmcaOnlineTests()
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string assembly in new[] { "CmmoBase", "Emca" })
            {
                string name = Path.Combine(directory, "Zallevia.TORNETOR.PlugInImplementation." + assembly);
                drive.LoadObjects(name + ".FedpObjects.xml", name + ".Channel.xml");
            }
            MessageBox.Showing += Answer;
            DeviceDataSyncDialog.Showing += Sync;
            plugin.Initialize(null);
            plugin.Open();
            ((DrivesGuiManager)plugin.GUIManager).FrameworkForm = window;
            var comm = (DrivesCommManager)plugin.CommManager;
            VariableCollection variables = plugin.DataManager.GlobalVariables;
            variables[comm.ComSettingsVariableName + ".IP"].Value = (Variant)0x7F000001u;
            variables[comm.ComSettingsVariableName + ".Port"].Value = (Variant)drive.Port;
        }

        private void Answer(object sender, MessageShowingEventArgs e)
        {
            messages.Add(e.Text);
            e.Result = System.Windows.Forms.DialogResult.OK;
        }

        private void Sync(object sender, DeviceDataSyncShowingEventArgs e)
        {
            // the project is not set up: the dialog offers the device's data
            Assert.True(e.Dialog.UploadEnabled);
            e.Action = DeviceDataSyncDialog.DialogAction.Upload;
        }

        public void Dispose()
        {
            MessageBox.Showing -= Answer;
            DeviceDataSyncDialog.Showing -= Sync;
            plugin.Exit();
            drive.Dispose();
            window.Dispose();
        }

        private void Set(int index, int subindex, byte type, int value)
        {
            drive.SetObject(index, subindex, type, BitConverter.GetBytes(value));
        }

        private void GoOnline(CMMOBaseVarsT.BusProtocolsEnum protocol = CMMOBaseVarsT.BusProtocolsEnum.ProfiNet)
        {
            // the EMCA of the README's stand-in (emca.txt: firmware 1.3, EMCA-EC-67-M-1TE-PN (the integrated motor 703) on
            // the toothed belt axis, its decimal places and feed constants, 1:1 gear ratios, its name and digital I/O), with
            // the bus protocol given
            CmmoStOnlineTests.SetValues(drive, "emca.txt");
            Set(Identification, 2, FedpDrive.UInt32, (int)protocol);
            Set(ClosedLoop, 1, FedpDrive.SInt32, 3000);
            Set(CanOpen, 2, FedpDrive.SInt32, 12);
            // the project has the EMCA's controller, no motor and axis yet
            plugin.Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = 46812;
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
        }

        [Fact]
        public void TheEmcaGoesOnlineUploadsItsPagesAndDownloadsAChangedValue()
        {
            GoOnline();
            Assert.Equal("EMCA-EC-67-M-1TE-PN", plugin.Params.CmmoBase.Runtime.Configuration.MotorDescription.Value);
            Assert.Equal(3.0, plugin.Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain.Value);
            Assert.Equal(12, (int)plugin.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.CanID.Value);

            // a value changed in the project goes to the device with the download and comes back with the next upload
            plugin.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.CanID.Value = 21;
            plugin.DataManager.SendCommand("DownloadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(21, BitConverter.ToInt32(drive.GetObject(CanOpen, 2), 0));
            Set(CanOpen, 2, FedpDrive.SInt32, 30);
            plugin.DataManager.SendCommand("UploadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(30, (int)plugin.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.CanID.Value);
        }

        /// <summary>
        /// Online with the device's data, downloaded again (the motions start on a project that is up to date with the device):
        /// the tool takes control of the drive and enables its operation.
        /// </summary>
        private void GoOnlineAndEnableTheDrive()
        {
            GoOnline();
            plugin.DataManager.SendCommand("DownloadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            var data = (DrivesDataManager)plugin.DataManager;
            data.SetTORNETORControlInDevice(true);
            data.SetEnableOperationInDevice(true);
            Assert.True(plugin.Params.Drives.Device.Status.EnableOperation.Value, string.Join(" | ", messages));
        }

        [Fact]
        public void HomingRunsUntilTheDriveReportsTheAxisReferenced()
        {
            GoOnlineAndEnableTheDrive();
            Assert.Equal((long)CMMOBaseVarsT.ModeOfOperationEnum.Homing, CmmoStOnlineTests.RunMotion(plugin, drive, messages, "StartHoming", null));
            // the status that reports the axis referenced may come with the cycle after the motion's end
            Assert.True(System.Threading.SpinWait.SpinUntil(() => plugin.Params.CmmoBase.Device.Status.HomingValid.Value, 5000));
        }

        [Fact]
        public void AJogRunsUntilItIsStopped()
        {
            GoOnlineAndEnableTheDrive();
            Assert.Equal((long)CMMOBaseVarsT.ModeOfOperationEnum.JoggingPositiveX,
                         CmmoStOnlineTests.RunMotion(plugin, drive, messages, "StartJogRightX", "StopCommand"));
        }

        [Fact]
        public void TheTraceRecordedInTheDeviceIsUploadedOntoTheTracePage()
        {
            GoOnline();
            // 250 mm in the device's decimal places (-8)
            Set(ActualValues, 1, FedpDrive.SInt32, 25000000);
            var configuration = plugin.Params.CmmoBase.Data.Trace.Configuration;
            configuration.Channel[0].DataType.Value = CMMOBaseVarsT.TraceDataTypesEnum.Numeric;
            configuration.Channel[0].NumericData.Value = CMMOBaseVarsT.TraceNumericDataEnum.PositionActual;
            configuration.TraceSettings.ValueCount.Value = 100;
            // the EMCA's trace page, shown from its device tree
            var gui = (DrivesGuiManager)plugin.GUIManager;
            window.Controls.Add(gui.MainControl);
            window.Show();
            var node = CmmoStOnlineTests.AllNodes(gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.TracePage));
            gui.MainControlPanel.DeviceTree.SelectedNode = node;
            var page = gui.GetPage(node);

            plugin.DataManager.SendCommand("StartTrace", Zallevia.EditorSDK.CommandEventArgs.Empty);
            plugin.DataManager.SendCommand("UploadTrace", Zallevia.EditorSDK.CommandEventArgs.Empty);
            var trace = page.Controls.OfType<Zallevia.EditorSDK.Forms.Trace.TraceControl>().Single().TraceManager.Current;
            var position = Assert.Single(trace.Containers);
            Assert.Equal(100, position.Values.Length);
            Assert.Equal(250.0, position.Values[0]);
        }

        [Fact]
        public void AfterTheUploadTheExportAndTheBackupWriteTheirFiles()
        {
            GoOnline();
            string export = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".fpf");
            string backup = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".fpf");
            // the uploaded motor's type code names the EMCA's size and bus, which the parameter file is typed by
            var information = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.DeviceDataExportInformation
            {
                ExportFormat = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums.ExportFormat.ZalleviaParameterFile,
                FilePath = export
            };
            plugin.DataManager.SendCommand("ExportDeviceData", new Zallevia.EditorSDK.CommandEventArgs(information));
            plugin.DataManager.SendCommand("BackupDeviceData", new Zallevia.EditorSDK.CommandEventArgs(backup));
            Assert.True(File.Exists(export) && File.Exists(backup), string.Join(" | ", messages));
            File.Delete(export);
            File.Delete(backup);
        }

        [Fact]
        public void OnlineWithAFieldbusTheFhppPlusMonitorsDataIsRead()
        {
            Set(FhppPlusMonitor, 1, FedpDrive.SInt32, 0x1234);
            Set(FhppPlusMonitor, 2, FedpDrive.SInt32, 0x4321);
            // a project of an EMCA with EtherNet/IP (its FHPP profile always active)
            plugin.Params.CmmoBase.Data.Identification.BusProtocol.Value = CMMOBaseVarsT.BusProtocolsEnum.EthernetIP;
            GoOnline(CMMOBaseVarsT.BusProtocolsEnum.EthernetIP);
            Assert.Equal(0x1234, plugin.Params.CmmoBase.Runtime.FHPPPlusMonitorDataRequest[0].Value);
            Assert.Equal(0x4321, plugin.Params.CmmoBase.Runtime.FHPPPlusMonitorDataResponse[0].Value);
        }
    }
}
