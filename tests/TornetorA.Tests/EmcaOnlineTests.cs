using System;
using System.Collections.Generic;
using System.IO;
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
        private const uint EmcaProductType = 34079233;
        // objects of the CMMO base's and the EMCA's object lists: identification, firmware, name, configuration, closed loop, CANopen
        private const int FhppPlusMonitor = 8488, Identification = 0x2030, FirmwareVersion = 0x2005, DeviceName = 0x2001, Configuration = 8256, Axis = 8452,
                          ClosedLoop = 8458, CanOpen = 8480;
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

        private static byte[] Text(int size, string text)
        {
            var field = new byte[size];
            System.Text.Encoding.ASCII.GetBytes(text).CopyTo(field, 0);
            return field;
        }

        private void GoOnline(CMMOBaseVarsT.BusProtocolsEnum protocol = CMMOBaseVarsT.BusProtocolsEnum.ProfiNet)
        {
            // an EMCA of firmware 1.3, its type (EC motor, flange 67, size M, 24 V, connection T, encoder E, no brake, PROFINET:
            // EMCA-EC-67-M-1TE-PN, the integrated motor 703), 1:1 feed constants and gear ratios, its name and digital I/O
            Set(Identification, 1, FedpDrive.UInt32, unchecked((int)EmcaProductType));
            Set(Identification, 2, FedpDrive.UInt32, (int)protocol);
            int[] type = { 1, 0, 1, 0, 67, 1, 1, 2, 1 }; // subindex 3 to 11: technology, -, voltage, -, flange, size, connection, encoder, brake
            for (int i = 0; i < type.Length; i++) Set(Identification, 3 + i, FedpDrive.UInt32, type[i]);
            drive.SetObject(FirmwareVersion, 0, FedpDrive.String16, Text(16, "1.3.0.0"));
            drive.SetObject(DeviceName, 0, FedpDrive.String32, Text(32, "Axis1"));
            drive.SetObject("MotorId", 703);
            drive.SetObject("AxisId", 1001);
            for (int sub = 1; sub <= 4; sub++) Set(Axis, sub, FedpDrive.SInt32, 1);
            for (int sub = 7; sub <= 10; sub++) Set(Configuration, sub, FedpDrive.SInt32, 1);
            Set(Configuration, 1, FedpDrive.SInt32, (int)CMMOBaseVarsT.ControlInterfacesEnum.DigitalIo);
            Set(ClosedLoop, 1, FedpDrive.SInt32, 3);
            Set(CanOpen, 2, FedpDrive.SInt32, 12);
            // the project has the EMCA's controller, no motor and axis yet
            plugin.Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = 46812;
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
        }

        [Fact]
        public void TheEmcaGoesOnlineUploadsItsPagesAndDownloadsAChangedValue()
        {
            GoOnline();
            Assert.Equal("EMCA-EC-67-M-1TE", plugin.Params.CmmoBase.Runtime.Configuration.MotorDescription.Value);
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
