using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TornetorCmxr.Tests
{
    public class OnlineTests
    {
        /// <summary>Presses the dialog's button of that name (true: the dialog was answered).</summary>
        internal static bool Press(Control form, string button)
        {
            var found = form.Controls.Find(button, true).OfType<Button>().FirstOrDefault();
            if (found == null) return false;
            found.PerformClick();
            return true;
        }

        /// <summary>
        /// Going online asks for the controller's address (the interface dialog), connects to the controller, reads its
        /// firmware and the plug-in versions it accepts, its CPU type and variant; going offline closes the connection.
        /// </summary>
        [Fact]
        public void GoOnline_ReadsTheControllersVersionsAndData_GoOfflineDisconnects()
        {
            using (var controller = new Controller())
            using (var device = new CmxrDevice())
            {
                controller.WriteVersionFiles();
                device.Params.InterfaceSettings.IpAddress.Value = controller.IpNumber;
                bool online = false;
                var dialogs = CmxrDevice.AnswerDialogs(() => online = device.Comm.GoOnline(), form => Press(form, "buttonOk"));
                Assert.True(online, string.Join(", ", dialogs));
                Assert.Equal("1.2.3c", device.Params.Runtime.DeviceData.FirmwareVersion.Raw.Value);
                Assert.Equal("CMXR-C2 CPU", device.Params.Runtime.DeviceData.HardwareVersion.Value);
                Assert.True(device.Comm.IsOnline());
                device.Comm.GoOffline();
                Assert.False(device.Comm.IsOnline());
            }
        }

        /// <summary>
        /// The network scan dialog lists the CMXR controllers that answer the scan (the controller stand-in's answer, reached
        /// through the scan library's stand-in endpoint) and OK takes the chosen one's address into the interface settings.
        /// </summary>
        [Fact]
        public void ScanNetwork_ListsTheControllerAndOkTakesItsAddress()
        {
            using (var controller = new Controller())
            using (var device = new CmxrDevice())
            {
                try
                {
                    var dialogs = CmxrDevice.AnswerDialogs(() => Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ScanNetworkForm.ShowDialog(device.Window, device.Plugin.DataManager), form =>
                    {
                        Button ok = form.Controls.Find("buttonOk", true).OfType<Button>().First();
                        Button scan = form.Controls.Find("buttonScan", true).OfType<Button>().First();
                        // the scan the dialog starts finds nothing (the stand-in answers at once, a network takes its search
                        // time); the controller is then switched on and the user scans again
                        Assert.True(CmxrDevice.PumpUntil(() => scan.Enabled));
                        System.Environment.SetEnvironmentVariable("NETCONFIG_STANDIN_ENDPOINT", controller.StandIn.Address + ":" + controller.StandIn.Scan.Port);
                        scan.PerformClick();
                        Assert.True(CmxrDevice.PumpUntil(() => ok.Enabled));
                        ok.PerformClick();
                        return true;
                    });
                    Assert.Equal(controller.IpNumber, device.Params.Runtime.Gui.InterfaceSettings.IpAddress.Value);
                }
                finally
                {
                    System.Environment.SetEnvironmentVariable("NETCONFIG_STANDIN_ENDPOINT", null);
                }
            }
        }

        /// <summary>A controller that asks for a newer plug-in than this one refuses the connection: the plug-in stays offline.</summary>
        [Fact]
        public void GoOnline_WhenTheControllerNeedsANewerPlugIn_StaysOffline()
        {
            using (var controller = new Controller())
            using (var device = new CmxrDevice())
            {
                controller.WriteVersionFiles();
                System.IO.File.WriteAllText(System.IO.Path.Combine(controller.ApplicationDisk, "versioninfo_tornetor"), "[Version]\r\nMinimum = 99.0\r\nRecommended = 99.0\r\n");
                device.Params.InterfaceSettings.IpAddress.Value = controller.IpNumber;
                bool online = true;
                var dialogs = CmxrDevice.AnswerDialogs(() => online = device.Comm.GoOnline(), form => Press(form, "buttonOk"));
                Assert.False(online);
                Assert.False(device.Comm.IsOnline());
                Assert.Contains(dialogs, d => d.Contains("MessageDialogPluginVersionNotCompatible"));
            }
        }

        /// <summary>Reset (online menu), once confirmed, stops the running controller.</summary>
        [Fact]
        public void ResetDevice_AfterConfirmation_StopsTheController()
        {
            using (var controller = new Controller())
            using (var device = new CmxrDevice())
            {
                controller.WriteVersionFiles();
                controller.StandIn.State.SystemState = Evvario.Communication.Sdr.TSysSmSystemState.eSysSm_SystemStateRun;
                device.Params.InterfaceSettings.IpAddress.Value = controller.IpNumber;
                CmxrDevice.AnswerDialogs(() => Assert.True(device.Comm.GoOnline()), form => Press(form, "buttonOk"));
                var dialogs = CmxrDevice.AnswerDialogs(() => device.Plugin.DataManager.SendCommand("ResetDevice", new Zallevia.EditorSDK.CommandEventArgs(null)), ConfigurationTests.Positive);
                Assert.Contains(dialogs, d => d.Contains("WarningTitleReset"));
                Assert.Equal(Evvario.Communication.Sdr.TSysSmSystemState.eSysSm_SystemStateStop, controller.StandIn.State.SystemState);
            }
        }
    }
}
