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
        private const int Identification = 0x2030, FirmwareVersion = 0x2005, DeviceName = 0x2001, Configuration = 8256, Axis = 8452,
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
            // the device's motor is not known by its identification: the dialog offers the project's data
            Assert.True(e.Dialog.DownloadEnabled);
            e.Action = DeviceDataSyncDialog.DialogAction.Download;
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

        [Fact]
        public void TheEmcaGoesOnlineWithTheProjectsDataAndUploadsAndDownloadsItsPages()
        {
            // an EMCA of firmware 1.3 with 1:1 feed constants and gear ratios, its name and digital I/O; the project is set up with its
            // controller, integrated motor and axis
            Set(Identification, 1, FedpDrive.UInt32, unchecked((int)EmcaProductType));
            drive.SetObject(FirmwareVersion, 0, FedpDrive.String16, Text(16, "1.3.0.0"));
            drive.SetObject(DeviceName, 0, FedpDrive.String32, Text(32, "Axis1"));
            for (int sub = 1; sub <= 4; sub++) Set(Axis, sub, FedpDrive.SInt32, 1);
            for (int sub = 7; sub <= 10; sub++) Set(Configuration, sub, FedpDrive.SInt32, 1);
            Set(Configuration, 1, FedpDrive.SInt32, (int)CMMOBaseVarsT.ControlInterfacesEnum.DigitalIo);
            plugin.Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value = CMMOBaseVarsT.ControlInterfacesEnum.DigitalIo;
            plugin.Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = 46812;
            plugin.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 703;
            plugin.Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = 1001;
            plugin.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.CanID.Value = 12;
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
            Assert.Equal(12, BitConverter.ToInt32(drive.GetObject(CanOpen, 2), 0));

            // the device's values come into the project with the upload of all pages, a changed one goes back with the download
            Set(ClosedLoop, 1, FedpDrive.SInt32, 3);
            plugin.DataManager.SendCommand("UploadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(3.0, plugin.Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain.Value);
            plugin.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.CanID.Value = 21;
            plugin.DataManager.SendCommand("DownloadCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            Assert.Equal(21, BitConverter.ToInt32(drive.GetObject(CanOpen, 2), 0));
        }
    }
}
