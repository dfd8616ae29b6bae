using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels;

namespace TornetorCmxr.Tests
{
    public class UserMessagesTests
    {
        /// <summary>Answers the folder dialog with the folder it proposes and a message box with OK.</summary>
        private static bool Accept(Form form)
        {
            form.DialogResult = DialogResult.OK;
            return true;
        }

        /// <summary>
        /// The user messages page exports the messages of each language as the controller's text files (component 100,
        /// message number, text) and imports such files.
        /// </summary>
        [Fact]
        public void ExportUserMessages_AndImportTheControllersTextFiles()
        {
            using (var device = new CmxrDevice())
            {
                device.Params.Cmxr.UserMessages.Messages.en[0].Value = "Gripper open";
                DrivesTreeNode node = device.Gui.MainControl.DeviceTree.Nodes.Find("UserMessagesName", true).OfType<DrivesTreeNode>().Single();
                CmxrDevice.AnswerDialogs(() => device.Gui.MainControl.DeviceTree.SelectedNode = node);
                var page = Assert.IsType<UserMessagesPanel>(device.Gui.ActualControl);

                var dialogs = CmxrDevice.AnswerDialogs(() => OnlineTests.Press(page, "buttonExp"), Accept);
                string file = Path.Combine(device.Params.Runtime.ComponentDataDirectory.Value, "Export_UserMessages", "appltext_en.csv");
                Assert.True(File.Exists(file), string.Join(", ", dialogs));
                Assert.Contains("100;1;\"Gripper open\"", File.ReadAllLines(file));

                // the controller's text files end their lines with CR LF (the export writes this system's line ends)
                File.WriteAllText(file, "appltext_en.csv\r\n100;1;\"Gripper closed\"\r\n100;2;\"Part missing\"\r\n");
                dialogs = CmxrDevice.AnswerDialogs(() => OnlineTests.Press(page, "buttonImp"), Accept);
                Assert.True(device.Params.Cmxr.UserMessages.Messages.en[0].Value == "Gripper closed", string.Join(", ", dialogs));
                Assert.Equal("Part missing", device.Params.Cmxr.UserMessages.Messages.en[1].Value);
            }
        }
    }
}
