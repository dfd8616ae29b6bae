using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using FedpDriveStandIn;
using Xunit;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;
using MessageShowingEventArgs = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageShowingEventArgs;
using DeviceDataSyncDialog = Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog;
using DeviceDataSyncShowingEventArgs = Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncShowingEventArgs;

namespace TornetorA.Tests
{
    /// <summary>The CMMO-ST plug-in goes online to the FEDP drive stand-in that holds the objects of the CMMO base's channel file.</summary>
    public class CmmoStOnlineTests : IDisposable
    {
        private const uint CmmoStProductType = 0x704010F;
        private readonly CmmoStPlugIn plugin = new CmmoStPlugIn();
        private readonly FedpDrive drive = new FedpDrive(IPAddress.Loopback, 0);
        private readonly List<string> messages = new List<string>();
        private readonly System.Windows.Forms.Form window = new System.Windows.Forms.Form();

        public CmmoStOnlineTests()
        {
            string cmmo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Zallevia.TORNETOR.PlugInImplementation.CmmoBase");
            drive.LoadObjects(cmmo + ".FedpObjects.xml", cmmo + ".Channel.xml");
            MessageBox.Showing += Answer;
            DeviceDataSyncDialog.Showing += Sync;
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

        private DeviceDataSyncDialog offered;
        private DeviceDataSyncDialog.DialogAction answer = DeviceDataSyncDialog.DialogAction.Cancel;

        private void Sync(object sender, DeviceDataSyncShowingEventArgs e)
        {
            offered = e.Dialog;
            e.Action = answer;
        }

        public void Dispose()
        {
            MessageBox.Showing -= Answer;
            DeviceDataSyncDialog.Showing -= Sync;
            plugin.Exit();
            drive.Dispose();
            window.Dispose();
        }

        /// <summary>
        /// The device's values of a file as the README starts the stand-in with them (--values: one assignment a line, # a comment).
        /// </summary>
        internal static void SetValues(FedpDrive drive, string file)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file)).Where(l => l.Trim().Length > 0 && !l.TrimStart().StartsWith("#")))
            {
                Assert.True(drive.SetValue(line), line);
            }
        }

        /// <summary>
        /// The CMMO-ST of the README's stand-in (cmmo-st.txt): firmware 1.8, its type, the stepper motor and toothed belt axis
        /// (gear ratios 1:1, digital I/O control), its name, system of measurement and feed constants.
        /// </summary>
        private void SetUpDevice()
        {
            SetValues(drive, "cmmo-st.txt");
        }

        [Fact]
        public void TheCmmoStIsIdentifiedAndStaysOfflineWhenTheDataSyncIsCancelled()
        {
            SetUpDevice();
            Assert.False(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
            Assert.Equal(CmmoStProductType, plugin.Params.CmmoBase.Device.Identification.ProductType.Value);
            Assert.Equal("1.8.0.0", plugin.Params.CmmoBase.Device.Information.FirmwareVersion.Value);
            Assert.NotNull(offered);
            Assert.False(plugin.CommManager.Online);
        }

        // objects of the CMMO base's object list: closed loop, the records' target positions (subindex: record number + 1), the
        // digital inputs' image and the diagnostic memory
        private const int ClosedLoop = 8458, RecordTargetX = 8466, IOBusInputs = 8263, DiagnosisFaultNumber = 8496;

        private void Set(int index, int subindex, int value)
        {
            drive.SetObject(index, subindex, FedpDrive.SInt32, BitConverter.GetBytes(value));
        }

        /// <summary>
        /// The device is set up with the stepper motor and toothed belt axis (gear ratios 1:1, a name, digital I/O control), the
        /// project is new: going online takes the device's data (the data synchronisation's upload of every page).
        /// </summary>
        private void GoOnlineWithTheDevicesData()
        {
            SetUpDevice();
            answer = DeviceDataSyncDialog.DialogAction.Upload;
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
        }

        [Fact]
        public void TheCmmoStGoesOnlineUploadsItsPagesAndDownloadsAChangedValue()
        {
            Set(ClosedLoop, 1, 3000);
            // 120 mm in the device's decimal places (-8)
            Set(RecordTargetX, 1, 12000000);
            GoOnlineWithTheDevicesData();
            Assert.Equal(3.0, plugin.Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain.Value);
            Assert.Equal(120.0, plugin.Params.CmmoBase.Data.Controller.RecordTable.List[0].TargetX.Value);

            // a value changed in the project goes to the device with the download and comes back with the next upload
            plugin.Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain.Value = 5;
            plugin.DataManager.SendCommand("DownloadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(5000, BitConverter.ToInt32(drive.GetObject(ClosedLoop, 1), 0));
            Set(ClosedLoop, 1, 7000);
            plugin.DataManager.SendCommand("UploadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(7.0, plugin.Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain.Value);
        }

        [Fact]
        public void ANewProjectThatUploadsTheDevicesDataDownloadsTheDevicesIntegersUnchanged()
        {
            // in the device's decimal places (-8): record 1 velocity 37.5 mm/s and target 12.345 mm, record 2 target 300 mm,
            // jog acceleration 0.5 m/s²; the motor's rated current 1.2 A, I2T 800 / 900 and 48 pole pairs (loading motor 701
            // from the drives database gives 1.4 A, 1000 / 1000, 50)
            const int RecordVelocity = 8468, Jog = 8448, Motor = 8451;
            Set(RecordVelocity, 1, 3750000);
            Set(RecordTargetX, 1, 1234500);
            Set(RecordTargetX, 2, 30000000);
            Set(Jog, 2, 50000);
            int[] motor = { 1200, 800, 900, 48 };
            for (int i = 0; i < motor.Length; i++) Set(Motor, i + 1, motor[i]);
            GoOnlineWithTheDevicesData();
            // the device's motor 701 and axis 1001: its measured feed constant 90 mm, the motor's 1500 1/min on it
            Assert.Equal(90, plugin.Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value);
            Assert.Equal(2250, plugin.Params.CmmoBase.Runtime.Limits.Velocity.Technical.Maximum.Value, 6);
            Set(RecordTargetX, 2, 0);
            plugin.DataManager.SendCommand("DownloadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(3750000, BitConverter.ToInt32(drive.GetObject(RecordVelocity, 1), 0));
            Assert.Equal(1234500, BitConverter.ToInt32(drive.GetObject(RecordTargetX, 1), 0));
            Assert.Equal(30000000, BitConverter.ToInt32(drive.GetObject(RecordTargetX, 2), 0));
            Assert.Equal(50000, BitConverter.ToInt32(drive.GetObject(Jog, 2), 0));
            Assert.Equal(motor, Enumerable.Range(1, motor.Length).Select(i => BitConverter.ToInt32(drive.GetObject(Motor, i), 0)));
        }

        [Fact]
        public void AnUploadTakesTheDevicesHomingValues()
        {
            // the homing object: search velocity, go to the axis zero point, timeout
            const int Homing = 8453;
            Set(Homing, 2, 50000);
            Set(Homing, 6, 1);
            Set(Homing, 8, 600);
            GoOnlineWithTheDevicesData();
            var homing = plugin.Params.CmmoBase.Data.Axis.Homing;
            Assert.True(homing.ExtraParameters.GoToAxisZeroPoint.Value);
            Assert.NotEqual(0.0, homing.ExtraParameters.Timeout.Value);
            Assert.NotEqual(0.0, homing.ExtraParameters.DriveVelocity.Value);
            Assert.Equal(homing.Parameters.SearchVelocity.Value, homing.ExtraParameters.DriveVelocity.Value);
        }

        [Fact]
        public void AMaximumCurrentARecordVelocityWithFractionsAndTheFeedConstantInInchThenInMillimetreComeBackUnchangedFromTheDevice()
        {
            GoOnlineWithTheDevicesData();
            // the measured feed constant 90 mm is 3.5433 inch (in the decimal places -6)
            plugin.Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value = CMMOBaseVarsT.LinearMeasurementsEnum.Inch;
            // the tool controls the drive: a download writes the project's decimal places too
            ((DrivesDataManager)plugin.DataManager).SetTORNETORControlInDevice(true);
            var current = plugin.Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent;
            var velocity = plugin.Params.CmmoBase.Data.Controller.RecordTable.List[0].Velocity;
            current.Value = 1.4;
            velocity.Value = 37.5;
            plugin.DataManager.SendCommand("DownloadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            current.Value = 1;
            velocity.Value = 10;
            plugin.DataManager.SendCommand("UploadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(1.4, current.Value);
            Assert.Equal(37.5, velocity.Value);
            // going online again reads the feed constant the download wrote
            plugin.CommManager.GoOffline();
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
            Assert.Equal(3.5433, plugin.Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value, 4);
            Assert.Equal(3.5433, plugin.Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM2.Value, 4);
            // back in millimetre and downloaded again: the axis' feed constant is 90 mm
            plugin.Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value = CMMOBaseVarsT.LinearMeasurementsEnum.Metric;
            ((DrivesDataManager)plugin.DataManager).SetTORNETORControlInDevice(true);
            plugin.DataManager.SendCommand("DownloadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            plugin.CommManager.GoOffline();
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
            Assert.Equal(90, plugin.Params.CmmoBase.Data.Configuration.Axis.Feed.Value, 4);
        }

        [Fact]
        public void OnlineTheCmmoStWatchesItsDigitalInputs()
        {
            GoOnlineWithTheDevicesData();
            var controlEnable = plugin.Params.CmmoBase.Device.Status.IOBus.Inputs.ControlEnable;
            using (var changed = new System.Threading.ManualResetEventSlim())
            {
                controlEnable.ValueChanged += (sender, e) => changed.Set();
                drive.SetObject(IOBusInputs, 2, FedpDrive.UInt08, new byte[] { 1 });
                Assert.True(changed.Wait(5000));
            }
            Assert.True(controlEnable.Value);
            plugin.CommManager.GoOffline();
        }

        [Fact]
        public void TheSynchronisationWritesThePageThatDiffersFromTheDevice()
        {
            Set(ClosedLoop, 1, 3000);
            GoOnlineWithTheDevicesData();
            plugin.Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain.Value = 5;
            plugin.DataManager.SendCommand("SyncCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(5000, BitConverter.ToInt32(drive.GetObject(ClosedLoop, 1), 0));
            Assert.Equal(5.0, plugin.Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain.Value);
        }

        [Fact]
        public void OnlineTheDiagnosticMemoryIsReadFromTheDevice()
        {
            GoOnlineWithTheDevicesData();
            // the newest entry: fault number, its timestamp and counter (objects of the diagnostic memory, subindex: entry + 1)
            Set(DiagnosisFaultNumber, 1, 27);
            drive.SetObject(DiagnosisFaultNumber + 2, 1, FedpDrive.UInt32, BitConverter.GetBytes(3600u));
            drive.SetObject(DiagnosisFaultNumber + 4, 1, FedpDrive.UInt32, BitConverter.GetBytes(2u));
            plugin.DataManager.SendCommand("ReadDiagnosticMemory", Zallevia.EditorSDK.CommandEventArgs.Empty);
            var entry = plugin.Params.CmmoBase.Device.Data.Diagnosis.DiagnosticMemory[0];
            Assert.Equal(27, entry.FaultNumber.Value);
            Assert.Equal(3600u, entry.TimestampRaw.Value);
            Assert.Equal(2u, entry.Counter.Value);
        }

        [Fact]
        public void AnIdleTraceIsConfiguredAndStartedInTheDevice()
        {
            GoOnlineWithTheDevicesData();
            const int Trace = 8304;
            drive.SetObject(Trace, 1, FedpDrive.UInt32, BitConverter.GetBytes((uint)CMMOBaseVarsT.TraceStatesEnum.Idle));
            plugin.Params.CmmoBase.Data.Trace.Configuration.TraceSettings.ValueCount.Value = 500;
            plugin.DataManager.SendCommand("StartTrace", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.True(plugin.Params.CmmoBase.Data.Trace.Configuration.TraceActive.Value);
            Assert.Equal(500, BitConverter.ToInt32(drive.GetObject(Trace, 2), 0));
            // the device records the trace
            Assert.Equal((int)CMMOBaseVarsT.TraceStatesEnum.Finish, BitConverter.ToInt32(drive.GetObject(Trace, 1), 0));
        }

        [Fact]
        public void TheFhppPageReadsTheSettingsTheDeviceRunsWith()
        {
            GoOnlineWithTheDevicesData();
            const int FieldbusStatus = 8273;
            drive.SetObject(FieldbusStatus, 4, FedpDrive.UInt32, BitConverter.GetBytes(502u));
            plugin.DataManager.SendCommand("UploadStatusFhppPage", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(502.0, Convert.ToDouble(plugin.Params.CmmoBase.Runtime.FhppSettings.Port.Value));
        }

        /// <summary>
        /// Online with the device's data, downloaded again (the motions start on a project that is up to date with the device):
        /// the tool takes control of the drive and enables its operation.
        /// </summary>
        private void GoOnlineAndEnableTheDrive()
        {
            GoOnlineWithTheDevicesData();
            // the project's data in the device (the motions start on an up-to-date project only)
            plugin.DataManager.SendCommand("DownloadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            var data = (DrivesDataManager)plugin.DataManager;
            data.SetTORNETORControlInDevice(true);
            data.SetEnableOperationInDevice(true);
            Assert.True(plugin.Params.Drives.Device.Status.EnableOperation.Value, string.Join(" | ", messages));
        }

        /// <summary>Sends the start command and waits until the motion it started has ended; returns the drive's mode of operation.</summary>
        private long RunMotion(string startCommand, string stopCommand = null)
        {
            return RunMotion(plugin, drive, messages, startCommand, stopCommand);
        }

        internal static long RunMotion(CmmoBasePlugIn plugin, FedpDrive drive, List<string> messages, string startCommand, string stopCommand)
        {
            var moving = plugin.Params.CmmoBase.Plugin.Status.Motion.Moving;
            using (var stopped = new System.Threading.ManualResetEventSlim())
            {
                EventHandler ended = (sender, e) => { if (!moving.Value) stopped.Set(); };
                moving.ValueChanged += ended;
                plugin.DataManager.SendCommand(startCommand, Zallevia.EditorSDK.CommandEventArgs.Empty);
                Assert.True(moving.Value, string.Join(" | ", messages));
                long mode = drive.GetObject("ModeOfOperation");
                if (stopCommand != null) plugin.DataManager.SendCommand(stopCommand, Zallevia.EditorSDK.CommandEventArgs.Empty);
                Assert.True(stopped.Wait(5000));
                moving.ValueChanged -= ended;
                return mode;
            }
        }

        [Fact]
        public void HomingRunsUntilTheDriveReportsTheAxisReferenced()
        {
            GoOnlineAndEnableTheDrive();
            Assert.Equal((long)CMMOBaseVarsT.ModeOfOperationEnum.Homing, RunMotion("StartHoming"));
            // the status that reports the axis referenced may come with the cycle after the motion's end
            Assert.True(System.Threading.SpinWait.SpinUntil(() => plugin.Params.CmmoBase.Device.Status.HomingValid.Value, 5000));
        }

        [Fact]
        public void AJogRunsUntilItIsStopped()
        {
            GoOnlineAndEnableTheDrive();
            Assert.Equal((long)CMMOBaseVarsT.ModeOfOperationEnum.JoggingPositiveX, RunMotion("StartJogRightX", "StopCommand"));
        }

        [Fact]
        public void TheJogPagesMaximumVelocityIsWhatTheDownloadWritesAndTheUploadReadsBack()
        {
            GoOnlineWithTheDevicesData();
            var gui = (DrivesGuiManager)plugin.GUIManager;
            var page = gui.GetPage(AllNodes(gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.JogModePage)));
            // the variable the page's maximum velocity panel edits
            var velocity = (DoubleVar)((Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel)page.Controls.Find("valuePanelMaximumVelocity", true).Single()).LimitedValueVarLink;
            velocity.Value = 123;
            ((DrivesDataManager)plugin.DataManager).SetTORNETORControlInDevice(true);
            plugin.DataManager.SendCommand("DownloadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            // the upload reads the device's jog object (as the download wrote it) back onto the page
            velocity.Value = 1;
            plugin.DataManager.SendCommand("UploadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(123.0, velocity.Value);
        }

        [Fact]
        public void ARecordIsPositionedToItsEnd()
        {
            GoOnlineAndEnableTheDrive();
            Assert.Equal((long)CMMOBaseVarsT.ModeOfOperationEnum.Position, RunMotion("StartPositioning"));
        }

        [Fact]
        public void ARecordPositioningStartedWhileARecordIsPositionedIsSentToTheDrive()
        {
            GoOnlineAndEnableTheDrive();
            // the drive's moves last until the test is over
            drive.MotionTime = 60000;
            plugin.DataManager.SendCommand("StartPositioning", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.True(plugin.Params.CmmoBase.Plugin.Status.Motion.Moving.Value, string.Join(" | ", messages));

            // the record table's positioning while that move runs: its start command (Commands.7) goes to the drive
            var motion = (Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.IMotion)typeof(Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers.CmmoBaseCommManager)
                .GetField("_motion", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(plugin.CommManager);
            motion.Start(new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Actions.RecordPositionAction());
            Assert.Equal(1, drive.GetObject(drive.ObjectsByName["Commands"].Key, 7)[0]);
        }

        [Fact]
        public void ADownloadWhileTheOperationIsEnabledDisablesItWhenConfirmedAndRunsToItsEnd()
        {
            GoOnlineAndEnableTheDrive();
            plugin.Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain.Value = 5;
            // the question whether to disable the operation is answered OK
            plugin.DataManager.SendCommand("DownloadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.False(plugin.Params.Drives.Device.Status.EnableOperation.Value);
            Assert.Equal(5000, BitConverter.ToInt32(drive.GetObject(ClosedLoop, 1), 0));
        }

        [Fact]
        public void TheCommandBarsStoreDisablesTheOperationWhenConfirmedAndStoresTheDataInTheDevice()
        {
            GoOnlineAndEnableTheDrive();
            const int Commands = 8704;
            // the question whether to disable the operation is answered OK
            plugin.DataManager.SendCommand("SaveCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.False(plugin.Params.Drives.Device.Status.EnableOperation.Value);
            // the channel file's StoreDataInDevice: the store command (subindex 1) set
            Assert.Equal(1, drive.GetObject(Commands, 1)[0]);
        }

        [Fact]
        public void APasswordSetInTheDeviceRefusesAWrongOneAndAcceptsTheRightOne()
        {
            GoOnlineWithTheDevicesData();
            var password = ((DrivesCommManager)plugin.CommManager).CreatePasswordAlgorithm();
            Assert.False(password.IsPasswordProtected());
            Assert.True(password.ApplyNewPassword("secret"));
            Assert.True(drive.PasswordProtected);
            Assert.False(password.VerifyPassword("wrong"));
            Assert.False(password.VerifyPassword(string.Empty));
            Assert.True(password.VerifyPassword("secret"));
            // changed with the old one: afterwards only the new one is accepted
            Assert.True(password.ChangePassword("secret", "other"));
            Assert.False(password.VerifyPassword("secret"));
            Assert.True(password.VerifyPassword("other"));
        }

        [Fact]
        public void AFirmwareFileIsDownloadedAndTheDriveReportsItsVersion()
        {
            GoOnlineWithTheDevicesData();
            // a firmware file whose header names the main controller's version 1.9.0.0
            var firmware = new byte[284];
            BitConverter.GetBytes((ushort)1).CopyTo(firmware, 144);
            BitConverter.GetBytes((ushort)9).CopyTo(firmware, 146);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zfw");
            File.WriteAllBytes(file, firmware);
            object finished = null;
            Zallevia.EditorSDK.CommandEventHandler done = (command, e) => finished = e.Parameter;
            plugin.DataManager.RegCommandHandler("WizardDownloadFirmwareFinished", done);
            // the firmware wizard's command
            plugin.DataManager.SendCommand("DownloadFirmware", new Zallevia.EditorSDK.CommandEventArgs(file));
            plugin.DataManager.UnregCommandHandler("WizardDownloadFirmwareFinished", done);
            File.Delete(file);
            Assert.Equal(true, finished);
            Assert.Equal(firmware, drive.FirmwareFile);
            Assert.StartsWith("1.9.0.0", System.Text.Encoding.ASCII.GetString(drive.GetObject(0x2005, 0)));
        }

        /// <summary>Sends the command and closes the dialog of the type it shows; false if it shows none.</summary>
        private bool CloseWhenShown<T>(string command, object parameter) where T : System.Windows.Forms.Form
        {
            bool shown = false;
            EventHandler close = (sender, e) =>
            {
                foreach (T form in System.Windows.Forms.Application.OpenForms.OfType<T>().ToList())
                {
                    shown = true;
                    form.Close();
                }
            };
            System.Windows.Forms.Application.Idle += close;
            try
            {
                plugin.DataManager.SendCommand(command, new Zallevia.EditorSDK.CommandEventArgs(parameter));
            }
            finally
            {
                System.Windows.Forms.Application.Idle -= close;
            }
            return shown;
        }

        [Fact]
        public void ABackupOfTheDevicesDataIsWrittenToAFileAndRestoredIntoTheDevice()
        {
            GoOnlineWithTheDevicesData();
            // the upload names the device's full controller type, which the parameter file is typed by
            Assert.Equal("CMMO-ST-C5-1-DIOP", plugin.Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value);
            const int Jog = 8448;
            double projectVelocity = plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity.Value;
            // 43 mm/s in the device's decimal places (-8; a backup keeps the page's two decimal places)
            Set(Jog, 1, 4300000);
            // the online menu's command shows the backup dialog
            Assert.True(CloseWhenShown<Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs.BackupRecoveryDialog>("BackupRecovery", null));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".fpf");
            // the backup dialog's save: the device's data in a file, the project keeps its own
            plugin.DataManager.SendCommand("BackupDeviceData", new Zallevia.EditorSDK.CommandEventArgs(file));
            Assert.True(File.Exists(file), string.Join(" | ", messages));
            Assert.Equal(projectVelocity, plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity.Value);

            // its recovery writes the file's data into the device and asks whether to upload them (here: no)
            Set(Jog, 1, 1);
            Assert.True(CloseWhenShown<Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs.RecoverySuccessDialog>("RestoreDeviceData", file), string.Join(" | ", messages));
            File.Delete(file);
            Assert.Equal(4300000, BitConverter.ToInt32(drive.GetObject(Jog, 1), 0));
        }

        [Fact]
        public void TheOptimisationPageDownloadsTheProjectsCurrentControlAndUploadsTheDevices()
        {
            GoOnlineWithTheDevicesData();
            plugin.Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain.Value = 5;
            plugin.DataManager.SendCommand("DownloadOptimizeCurrentControl", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(5000, BitConverter.ToInt32(drive.GetObject(ClosedLoop, 1), 0));
            Set(ClosedLoop, 2, 8000);
            plugin.DataManager.SendCommand("UploadOptimizeCurrentControl", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(8.0, plugin.Params.CmmoBase.Device.ClosedLoop.CurrentControl.TimeConstant.Value);
        }

        [Fact]
        public void TheTerminalPageReadsAndWritesTheObjectChosen()
        {
            GoOnlineWithTheDevicesData();
            var terminal = plugin.Params.CmmoBase.Plugin.Terminal;
            Set(ClosedLoop, 3, 12);
            terminal.Index.Value = ClosedLoop;
            terminal.SubIndex.Value = 3;
            plugin.DataManager.SendCommand("ReadCustomParameter", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal("12", terminal.ValueAnswer.Value);
            terminal.ValueWriteObject.Value = "15";
            plugin.DataManager.SendCommand("WriteCustomParameter", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(15, BitConverter.ToInt32(drive.GetObject(ClosedLoop, 3), 0));
        }

        [Fact]
        public void TheTraceRecordedInTheDeviceAfterADownloadIsUploadedOntoTheTracePage()
        {
            GoOnlineWithTheDevicesData();
            const int ActualValues = 8224;
            // a project in millimetres (system of measurement index 0) downloaded: the trace keeps the device's system of
            // measurement (as the device stores it, index + 1)
            plugin.DataManager.SendCommand("DownloadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            // 250 mm in the device's decimal places (-8)
            Set(ActualValues, 1, 25000000);
            var configuration = plugin.Params.CmmoBase.Data.Trace.Configuration;
            configuration.Channel[0].DataType.Value = CMMOBaseVarsT.TraceDataTypesEnum.Numeric;
            configuration.Channel[0].NumericData.Value = CMMOBaseVarsT.TraceNumericDataEnum.PositionActual;
            configuration.TraceSettings.ValueCount.Value = 100;
            var gui = (DrivesGuiManager)plugin.GUIManager;
            window.Controls.Add(gui.MainControl);
            window.Show();
            var node = AllNodes(gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.TracePage));
            gui.MainControlPanel.DeviceTree.SelectedNode = node;
            var page = gui.GetPage(node);

            plugin.DataManager.SendCommand("StartTrace", Zallevia.EditorSDK.CommandEventArgs.Empty);
            plugin.DataManager.SendCommand("UploadTrace", Zallevia.EditorSDK.CommandEventArgs.Empty);
            var trace = page.Controls.OfType<Zallevia.EditorSDK.Forms.Trace.TraceControl>().Single().TraceManager.Current;
            var position = Assert.Single(trace.Containers);
            Assert.Equal(100, position.Values.Length);
            Assert.Equal(250.0, position.Values[0]);
        }

        internal static IEnumerable<DrivesTreeNode> AllNodes(System.Windows.Forms.TreeNodeCollection nodes)
        {
            foreach (DrivesTreeNode node in nodes.OfType<DrivesTreeNode>())
            {
                yield return node;
                foreach (DrivesTreeNode child in AllNodes(node.Nodes)) yield return child;
            }
        }
    }
}
