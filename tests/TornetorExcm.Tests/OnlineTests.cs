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
using Zallevia.TORNETOR.PlugInImplementation.Excm;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;
using MessageShowingEventArgs = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageShowingEventArgs;

namespace TornetorExcm.Tests
{
    /// <summary>The EXCM plug-in goes online to the FEDP drive stand-in that holds the objects of its channel files.</summary>
    public class OnlineTests : IDisposable
    {
        private const uint ExcmProductType = 34144525;
        private readonly ExcmPlugIn plugin = new ExcmPlugIn();
        private readonly FedpDrive drive = new FedpDrive(IPAddress.Loopback, 0);
        private readonly List<string> messages = new List<string>();
        private readonly System.Windows.Forms.Form window = new System.Windows.Forms.Form();

        public OnlineTests()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string cmmo = Path.Combine(dir, "Zallevia.TORNETOR.PlugInImplementation.CmmoBase");
            string excm = Path.Combine(dir, "Zallevia.TORNETOR.PlugInImplementation.Excm");
            drive.LoadObjects(cmmo + ".FedpObjects.xml", cmmo + ".Channel.xml");
            drive.LoadObjects(cmmo + ".FedpObjects.xml", excm + ".Channel.xml");
            drive.LoadObjects(excm + ".FedpObjects.xml", excm + ".Channel.xml");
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

        /// <summary>The stand-in as an EXCM of the project's gantry (motor 702, axis 1002).</summary>
        private void DeviceIsTheProjectsExcm()
        {
            drive.SetObject(0x2030, 1, FedpDrive.UInt32, BitConverter.GetBytes(ExcmProductType));
            drive.SetObject(0x91, 0, FedpDrive.SInt32, BitConverter.GetBytes(702));
            drive.SetObject(0x92, 0, FedpDrive.SInt32, BitConverter.GetBytes(1002));
            plugin.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 702;
            plugin.Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = 1002;
            var excm = plugin.Params.CmmoBase.Data.Configuration.Excm;
            excm.Size.Value = CMMOBaseVarsT.ExcmSizesEnum.EXCM_30;
            // the project's configuration (its limits give the decimal places -9, which the device holds too)
            plugin.DataManager.SendCommand("UpdateOnConfigurationChanged", Zallevia.EditorSDK.CommandEventArgs.Empty);
            drive.SetObject(0xD9, 0, FedpDrive.SInt08, new byte[] { unchecked((byte)-9) });
            int[] gantry = { (int)excm.Size.Value, (int)excm.WorkspaceX.Value, (int)excm.WorkspaceY.Value, (int)excm.MotorPosition.Value, (int)excm.BrakeAvailable.Value };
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
        public void AnExcmWhoseDataTheUserDoesNotReplaceStaysOffline()
        {
            DeviceIsTheProjectsExcm();
            Assert.False(plugin.CommManager.GoOnline());
            Assert.NotNull(offered);
            Assert.True(offered.DownloadEnabled);
            Assert.Equal(CMMOBaseVarsT.ExcmSizesEnum.EXCM_30, plugin.Params.CmmoBase.Device.Configuration.Excm.Size.Value);
            Assert.False(plugin.CommManager.Online);
        }

        [Fact]
        public void TheProjectsDataAreDownloadedAndTheExcmGoesOnlineAndOffline()
        {
            DeviceIsTheProjectsExcm();
            var firmware = new byte[16];
            System.Text.Encoding.ASCII.GetBytes("1.2.0.0").CopyTo(firmware, 0);
            drive.SetObject(0x2005, 0, FedpDrive.String16, firmware);
            plugin.Params.CmmoBase.Data.Controller.RecordTable.List[1].TargetX.Value = 55;
            answer = Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.DialogAction.Download;
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
            Assert.Equal(55000000, BitConverter.ToInt32(drive.GetObject(0x2121, 1), 0));
            Assert.Equal("1.2.0.0", plugin.Params.CmmoBase.Device.Information.FirmwareVersion.Value);
            // the I/O image is read while online
            drive.SetObject(0x2047, 2, FedpDrive.UInt08, new byte[] { 1 });
            plugin.CommManager.ExecuteSyncMethod("ReadIOBusStatus");
            Assert.True(plugin.Params.CmmoBase.Device.Status.IOBus.Inputs.ControlEnable.Value);
            // in inch, a download under the tool's control writes the second motor's feed constant too (30 mm), which going online again reads back
            plugin.Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value = CMMOBaseVarsT.LinearMeasurementsEnum.Inch;
            ((DrivesDataManager)plugin.DataManager).SetTORNETORControlInDevice(true);
            plugin.DataManager.SendCommand("DownloadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            plugin.CommManager.GoOffline();
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
            Assert.Equal(1.1811, plugin.Params.CmmoBase.Device.Configuration.Axis.FeedM2.Value, 4);
            plugin.CommManager.GoOffline();
            Assert.False(plugin.CommManager.Online);
        }

        [Fact]
        public void AnotherDeviceIsRefused()
        {
            DeviceIsTheProjectsExcm();
            drive.SetObject(0x2030, 1, FedpDrive.UInt32, BitConverter.GetBytes(117702927u)); // a CMMO-ST
            Assert.False(plugin.CommManager.GoOnline());
            Assert.Null(offered);
            Assert.Contains(messages, m => m.Contains("MessageDialogWrongDevice"));
            Assert.False(plugin.CommManager.Online);
        }
        [Fact]
        public void TheDiagnosisPageReadsAndDeletesTheDiagnosticMemory()
        {
            DeviceIsTheProjectsExcm();
            var firmware = new byte[16];
            System.Text.Encoding.ASCII.GetBytes("1.2.0.0").CopyTo(firmware, 0);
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
            DeviceIsTheProjectsExcm();
            var firmware = new byte[16];
            System.Text.Encoding.ASCII.GetBytes("1.2.0.0").CopyTo(firmware, 0);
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
            DeviceIsTheProjectsExcm();
            var firmware = new byte[16];
            System.Text.Encoding.ASCII.GetBytes("1.2.0.0").CopyTo(firmware, 0);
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
        public void TheStandInStartedAsTheReadmeSaysIsTakenAsTheExcm()
        {
            // the README's start of the stand-in: the object lists and channel files, then the EXCM's values
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string cmmo = Path.Combine(dir, "Zallevia.TORNETOR.PlugInImplementation.CmmoBase");
            string excm = Path.Combine(dir, "Zallevia.TORNETOR.PlugInImplementation.Excm");
            string[] files = { cmmo + ".FedpObjects.xml", cmmo + ".Channel.xml", cmmo + ".FedpObjects.xml", excm + ".Channel.xml",
                               excm + ".FedpObjects.xml", excm + ".Channel.xml" };
            var start = new System.Diagnostics.ProcessStartInfo("mono", "\"" + Path.Combine(dir, "FedpDriveStandIn.exe") + "\" 127.0.0.1 0 \"" +
                                                                string.Join("\" \"", files) + "\" --values \"" + Path.Combine(dir, "excm.txt") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var standIn = System.Diagnostics.Process.Start(start))
            {
                int port = 0;
                string line;
                while (port == 0 && (line = standIn.StandardOutput.ReadLine()) != null)
                {
                    var listening = System.Text.RegularExpressions.Regex.Match(line, @"listening on 127\.0\.0\.1:(\d+)");
                    if (listening.Success) port = int.Parse(listening.Groups[1].Value);
                }
                if (port == 0) Assert.Fail(standIn.StandardError.ReadToEnd());
                var comm = (DrivesCommManager)plugin.CommManager;
                plugin.DataManager.GlobalVariables[comm.ComSettingsVariableName + ".Port"].Value = (Variant)port;
                answer = Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.DialogAction.Upload;
                Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
                Assert.Equal(CMMOBaseVarsT.ExcmSizesEnum.EXCM_30, plugin.Params.CmmoBase.Data.Configuration.Excm.Size.Value);
                Assert.Equal("1.2.0.0", plugin.Params.CmmoBase.Device.Information.FirmwareVersion.Value);
                plugin.CommManager.GoOffline();
                standIn.StandardInput.WriteLine();
                Assert.True(standIn.WaitForExit(10000));
            }
        }

        [Fact]
        public void ABackupOfTheExcmsUploadedDataIsRestoredIntoTheDevice()
        {
            DeviceIsTheProjectsExcm();
            var firmware = new byte[16];
            System.Text.Encoding.ASCII.GetBytes("1.2.0.0").CopyTo(firmware, 0);
            drive.SetObject(0x2005, 0, FedpDrive.String16, firmware);
            var name = new byte[32];
            System.Text.Encoding.ASCII.GetBytes("EXCM-30").CopyTo(name, 0);
            drive.SetObject(0x2001, 0, FedpDrive.String32, name);
            drive.SetObject(0x2121, 1, FedpDrive.SInt32, BitConverter.GetBytes(55000000));
            // the device's data are taken into the project
            answer = Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog.DialogAction.Upload;
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".fpf");
            plugin.DataManager.SendCommand("BackupDeviceData", new Zallevia.EditorSDK.CommandEventArgs(file));
            drive.SetObject(0x2121, 1, FedpDrive.SInt32, BitConverter.GetBytes(1));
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
            Assert.Equal(55000000, BitConverter.ToInt32(drive.GetObject(0x2121, 1), 0));
        }
    }
}
