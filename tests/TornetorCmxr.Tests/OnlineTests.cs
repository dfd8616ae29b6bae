using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TornetorCmxr.Tests
{
    public class OnlineTests
    {
        /// <summary>Presses the dialog's button of that name (true: the dialog was answered).</summary>
        internal static bool Press(Form form, string button)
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
    }
}
