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
using Zallevia.TORNETOR.PlugInImplementation.Cmxh;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;
using MessageShowingEventArgs = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageShowingEventArgs;

namespace TornetorCmxh.Tests
{
    /// <summary>The CMXH plug-in goes online to the FEDP drive stand-in that holds the objects of its channel files (CmxhCommManager).</summary>
    public class OnlineTests : IDisposable
    {
        private const uint CmxhProductType = 117703432;
        private readonly CmxhPlugIn plugin = new CmxhPlugIn();
        private readonly FedpDrive drive = new FedpDrive(IPAddress.Loopback, 0);
        private readonly List<string> messages = new List<string>();
        private readonly System.Windows.Forms.Form window = new System.Windows.Forms.Form();

        public OnlineTests()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string cmmo = Path.Combine(dir, "Zallevia.TORNETOR.PlugInImplementation.CmmoBase");
            string cmxh = Path.Combine(dir, "Zallevia.TORNETOR.PlugInImplementation.Cmxh");
            drive.LoadObjects(cmmo + ".FedpObjects.xml", cmmo + ".Channel.xml");
            drive.LoadObjects(cmmo + ".FedpObjects.xml", cmxh + ".Channel.xml");
            drive.LoadObjects(cmxh + ".FedpObjects.xml", cmxh + ".Channel.xml");
            MessageBox.Showing += Answer;
            Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.Showing += Sync;
            plugin.Initialize(null);
            plugin.Open();
            // the host's window owns the plug-in's dialogs
            ((DrivesGuiManager)plugin.GUIManager).FrameworkForm = window;
            // the interface settings of the device (as the host writes them)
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

        private Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog offered;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.DialogAction answer =
            Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.DialogAction.Cancel;

        private void Sync(object sender, Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncShowingEventArgs e)
        {
            offered = e.Dialog;
            e.Action = answer;
        }

        public void Dispose()
        {
            MessageBox.Showing -= Answer;
            Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.Showing -= Sync;
            plugin.Exit();
            drive.Dispose();
            window.Dispose();
        }

        /// <summary>The stand-in as a CMXH of the project's gantry (motor 702, axis 1002).</summary>
        private void DeviceIsTheProjectsCmxh()
        {
            drive.SetObject(0x2030, 1, FedpDrive.UInt32, BitConverter.GetBytes(CmxhProductType));
            drive.SetObject(0x91, 0, FedpDrive.SInt32, BitConverter.GetBytes(702));
            drive.SetObject(0x92, 0, FedpDrive.SInt32, BitConverter.GetBytes(1002));
            plugin.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 702;
            plugin.Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = 1002;
            var configuration = plugin.Params.CmmoBase.Data.Configuration.Excm;
            configuration.Size.Value = CMMOBaseVarsT.ExcmSizesEnum.EXCM_30;
            // the project's configuration (its limits give the decimal places -9, which the device holds too)
            plugin.DataManager.SendCommand("UpdateOnConfigurationChanged", Zallevia.EditorSDK.CommandEventArgs.Empty);
            drive.SetObject(0xD9, 0, FedpDrive.SInt08, new byte[] { unchecked((byte)-9) });
            int[] gantry = { (int)configuration.Size.Value, (int)configuration.WorkspaceX.Value, (int)configuration.WorkspaceY.Value, (int)configuration.MotorPosition.Value, (int)configuration.BrakeAvailable.Value };
            for (int sub = 1; sub <= gantry.Length; sub++) drive.SetObject(0x2041, sub, FedpDrive.SInt32, BitConverter.GetBytes(gantry[sub - 1]));
            // controlled through its digital I/O
            plugin.Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value = CMMOBaseVarsT.ControlInterfacesEnum.DigitalIo;
            drive.SetObject(0x2040, 1, FedpDrive.SInt32, BitConverter.GetBytes((int)CMMOBaseVarsT.ControlInterfacesEnum.DigitalIo));
            // the feed constants of the gantry's motors (numerator, denominator; 30 mm in the decimal places)
            foreach (int index in new[] { 0x2104, 0x2044 })
            {
                drive.SetObject(index, 1, FedpDrive.SInt32, BitConverter.GetBytes(30000000));
                drive.SetObject(index, 2, FedpDrive.SInt32, BitConverter.GetBytes(1));
            }
        }

        [Fact]
        public void TheProjectsDataAreDownloadedAndTheCmxhGoesOnlineAndOffline()
        {
            DeviceIsTheProjectsCmxh();
            var firmware = new byte[16];
            System.Text.Encoding.ASCII.GetBytes("1.3.0.0").CopyTo(firmware, 0);
            drive.SetObject(0x2005, 0, FedpDrive.String16, firmware);
            plugin.Params.CmmoBase.Data.Controller.RecordTable.List[1].TargetX.Value = 55;
            answer = Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.DialogAction.Download;
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
            Assert.Equal(55000000, BitConverter.ToInt32(drive.GetObject(0x2112, 2), 0));   // the CMMO base's record table, record 1
            Assert.Equal("1.3.0.0", plugin.Params.CmmoBase.Device.Information.FirmwareVersion.Value);
            // the I/O image is read while online
            drive.SetObject(0x2047, 2, FedpDrive.UInt08, new byte[] { 1 });
            // the digital I/O page's record selection 1, enable and record number, fault and load voltage
            drive.SetObject(0x2047, 25, FedpDrive.UInt08, new byte[] { 1 });
            drive.SetObject(0x2047, 31, FedpDrive.UInt08, new byte[] { 1 });
            drive.SetObject(0x2047, 32, FedpDrive.UInt08, new byte[] { 5 });
            drive.SetObject(0x2048, 20, FedpDrive.UInt08, new byte[] { 1 });
            drive.SetObject(0x2048, 21, FedpDrive.UInt08, new byte[] { 1 });
            plugin.CommManager.ExecuteSyncMethod("ReadIOBusStatus");
            var io = plugin.Params.CmmoBase.Device.Status.IOBus;
            Assert.True(io.Inputs.ControlEnable.Value);
            Assert.True(io.Inputs.RecordSelection1.Value && io.Inputs.Enable.Value && io.Outputs.Fault.Value && io.Outputs.LoadVoltage.Value);
            Assert.Equal(5, io.Inputs.RecordNumber.Value);
            // in inch, a download under the tool's control writes the feed constants of both motors (30 mm is 1.1811 inch)
            plugin.Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value = CMMOBaseVarsT.LinearMeasurementsEnum.Inch;
            ((DrivesDataManager)plugin.DataManager).SetTORNETORControlInDevice(true);
            plugin.DataManager.SendCommand("DownloadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            plugin.CommManager.GoOffline();
            Assert.False(plugin.CommManager.Online);
            // going online again reads them back
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
            Assert.Equal(1.1811, plugin.Params.CmmoBase.Device.Configuration.Axis.FeedM2.Value, 4);
            plugin.CommManager.GoOffline();
        }

        [Fact]
        public void AnotherDeviceIsRefused()
        {
            DeviceIsTheProjectsCmxh();
            drive.SetObject(0x2030, 1, FedpDrive.UInt32, BitConverter.GetBytes(117702927u)); // a CMMO-ST
            Assert.False(plugin.CommManager.GoOnline());
            Assert.Null(offered);
            Assert.Contains(messages, m => m.Contains("MessageDialogWrongDevice"));
            Assert.False(plugin.CommManager.Online);
        }
        [Fact]
        public void TheDiagnosisPageReadsAndDeletesTheDiagnosticMemory()
        {
            DeviceIsTheProjectsCmxh();
            var firmware = new byte[16];
            System.Text.Encoding.ASCII.GetBytes("1.3.0.0").CopyTo(firmware, 0);
            drive.SetObject(0x2005, 0, FedpDrive.String16, firmware);
            answer = Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.DialogAction.Download;
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
            drive.SetObject(0x2130, 1, FedpDrive.SInt32, BitConverter.GetBytes(17));      // the first entry: fault number
            drive.SetObject(0x2132, 1, FedpDrive.UInt32, BitConverter.GetBytes(123456u)); // and its time stamp
            plugin.DataManager.SendCommand("ReadDiagnosticMemory", Zallevia.EditorSDK.CommandEventArgs.Empty);
            var entry = plugin.Params.CmmoBase.Device.Data.Diagnosis.DiagnosticMemory[0];
            Assert.Equal(17, entry.FaultNumber.Value);
            Assert.Equal(123456u, entry.TimestampRaw.Value);
            plugin.DataManager.SendCommand("DeleteDiagnosticMemory", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(1, drive.GetObject(0x2200, 11)[0]);
        }
        [Fact]
        public void TheOptimisationPageDownloadsTheProjectsGainAndUploadsTheDevices()
        {
            DeviceIsTheProjectsCmxh();
            var firmware = new byte[16];
            System.Text.Encoding.ASCII.GetBytes("1.3.0.0").CopyTo(firmware, 0);
            drive.SetObject(0x2005, 0, FedpDrive.String16, firmware);
            answer = Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.DialogAction.Download;
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
            // the velocity control tab's download writes the project's gain into the closed loop object (0x210A, sub-index 3)
            plugin.Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.Gain.Value = 5;
            plugin.DataManager.SendCommand("DownloadOptimizeVelocityControl", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(5000, BitConverter.ToInt32(drive.GetObject(0x210A, 3), 0));
            // the position control tab's upload shows the device's gain (sub-index 6) beside the project's
            drive.SetObject(0x210A, 6, FedpDrive.SInt32, BitConverter.GetBytes(7000));
            plugin.DataManager.SendCommand("UploadOptimizePositionControl", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(7.0, plugin.Params.CmmoBase.Device.ClosedLoop.PositionControl.Gain.Value);
        }
        [Fact]
        public void TheTraceRecordedInTheDeviceIsUploadedAndShown()
        {
            DeviceIsTheProjectsCmxh();
            var firmware = new byte[16];
            System.Text.Encoding.ASCII.GetBytes("1.3.0.0").CopyTo(firmware, 0);
            drive.SetObject(0x2005, 0, FedpDrive.String16, firmware);
            answer = Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.DialogAction.Download;
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
            var recorded = new byte[] { 9, 8, 7, 6, 5 };
            drive.TraceData = recorded;
            object shown = null;
            Zallevia.EditorSDK.CommandEventHandler show = (command, e) => shown = e.Parameter;
            plugin.DataManager.RegCommandHandler("ShowTrace", show);
            plugin.DataManager.SendCommand("UploadTrace", Zallevia.EditorSDK.CommandEventArgs.Empty);
            plugin.DataManager.UnregCommandHandler("ShowTrace", show);
            Assert.Equal(recorded, Assert.IsType<byte[]>(shown));
        }
        [Fact]
        public void TheFieldbusPageUploadsTheDevicesFieldbusSettings()
        {
            DeviceIsTheProjectsCmxh();
            var firmware = new byte[16];
            System.Text.Encoding.ASCII.GetBytes("1.3.0.0").CopyTo(firmware, 0);
            drive.SetObject(0x2005, 0, FedpDrive.String16, firmware);
            answer = Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.DialogAction.Download;
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
            drive.SetObject(0x2050, 3, FedpDrive.UInt32, BitConverter.GetBytes(12u));   // the CANopen node id
            drive.SetObject(0x2050, 4, FedpDrive.UInt32, BitConverter.GetBytes(1502u)); // the Modbus TCP port
            plugin.CommManager.ExecuteSyncMethod("UploadFieldbusData");
            Assert.Equal(12L, Convert.ToInt64(plugin.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.CanID.Value));
            Assert.Equal(1502L, Convert.ToInt64(plugin.Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Port.Value));
        }

        /// <summary>Goes online to the CMXH (firmware 1.3, record 1 at X 55) and takes the device's data into the project.</summary>
        private void GoOnlineTakingTheDevicesData()
        {
            DeviceIsTheProjectsCmxh();
            var firmware = new byte[16];
            System.Text.Encoding.ASCII.GetBytes("1.3.0.0").CopyTo(firmware, 0);
            drive.SetObject(0x2005, 0, FedpDrive.String16, firmware);
            var name = new byte[32];
            System.Text.Encoding.ASCII.GetBytes("CMXH").CopyTo(name, 0);
            drive.SetObject(0x2001, 0, FedpDrive.String32, name);
            drive.SetObject(0x2112, 2, FedpDrive.SInt32, BitConverter.GetBytes(55000000));   // the record table, record 1
            answer = Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.DialogAction.Upload;
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
        }

        [Fact]
        public void TheUploadedDataAreExportedAsParameterFileAndImportedBack()
        {
            GoOnlineTakingTheDevicesData();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".fpf");
            try
            {
                // the export dialog's command, then the import dialog's
                var information = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.DeviceDataExportInformation { FilePath = file, Comment = "export",
                    ExportFormat = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums.ExportFormat.ZalleviaParameterFile };
                plugin.DataManager.SendCommand("ExportDeviceData", new Zallevia.EditorSDK.CommandEventArgs(information));
                Assert.True(File.Exists(file), string.Join(" | ", messages));
                plugin.Params.CmmoBase.Data.Controller.RecordTable.List[1].TargetX.Value = 1;
                var import = new Zallevia.EditorSDK.CommandEventArgs(file);
                plugin.DataManager.SendCommand("ImportDeviceData", import);
                Assert.Null(import.ReturnValue);
            }
            finally
            {
                File.Delete(file);
            }
            Assert.Empty(messages);
            Assert.Equal(55, plugin.Params.CmmoBase.Data.Controller.RecordTable.List[1].TargetX.Value);
        }

        [Fact]
        public void ABackupOfTheCmxhsUploadedDataIsRestoredIntoTheDevice()
        {
            GoOnlineTakingTheDevicesData();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".fpf");
            plugin.DataManager.SendCommand("BackupDeviceData", new Zallevia.EditorSDK.CommandEventArgs(file));
            drive.SetObject(0x2112, 2, FedpDrive.SInt32, BitConverter.GetBytes(1));
            // the recovery writes the file's data into the device and asks whether to upload them (closed: no)
            EventHandler close = (sender, e) =>
            {
                foreach (var dialog in System.Windows.Forms.Application.OpenForms.OfType<Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs.RecoverySuccessDialog>().ToList()) dialog.Close();
            };
            System.Windows.Forms.Application.Idle += close;
            try
            {
                plugin.DataManager.SendCommand("RestoreDeviceData", new Zallevia.EditorSDK.CommandEventArgs(file));
            }
            finally
            {
                System.Windows.Forms.Application.Idle -= close;
                File.Delete(file);
            }
            Assert.Empty(messages);
            Assert.Equal(55000000, BitConverter.ToInt32(drive.GetObject(0x2112, 2), 0));
        }
    }
}
