using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using FedpDriveStandIn;
using Xunit;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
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

        private void Sync(object sender, DeviceDataSyncShowingEventArgs e)
        {
            offered = e.Dialog;
            e.Action = DeviceDataSyncDialog.DialogAction.Cancel;
        }

        public void Dispose()
        {
            MessageBox.Showing -= Answer;
            DeviceDataSyncDialog.Showing -= Sync;
            plugin.Exit();
            drive.Dispose();
            window.Dispose();
        }

        [Fact]
        public void TheCmmoStIsIdentifiedAndStaysOfflineWhenTheDataSyncIsCancelled()
        {
            drive.SetObject(0x2030, 1, FedpDrive.UInt32, BitConverter.GetBytes(CmmoStProductType));
            var firmware = new byte[16];
            System.Text.Encoding.ASCII.GetBytes("1.8.0.0").CopyTo(firmware, 0);
            drive.SetObject(0x2005, 0, FedpDrive.String16, firmware);
            // its feed constants (numerator, denominator of motor 1 and 2)
            for (int sub = 1; sub <= 4; sub++) drive.SetObject(0x2104, sub, FedpDrive.SInt32, BitConverter.GetBytes(1));
            Assert.False(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
            Assert.Equal(CmmoStProductType, plugin.Params.CmmoBase.Device.Identification.ProductType.Value);
            Assert.Equal("1.8.0.0", plugin.Params.CmmoBase.Device.Information.FirmwareVersion.Value);
            Assert.NotNull(offered);
            Assert.False(plugin.CommManager.Online);
        }
    }
}
