using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;

namespace TornetorCmxr.Tests
{
    public class FlashcardTests
    {
        /// <summary>Initialising a flash card (a folder, offline) unpacks the controller's file image onto it.</summary>
        [Fact]
        public void InitializeFlashcard_UnpacksTheControllerImageIntoTheFolder()
        {
            using (var device = new CmxrDevice())
            {
                string card = Path.Combine(Path.GetDirectoryName(device.DevicePath), "flashcard");
                Directory.CreateDirectory(card);
                device.Params.Directories.FlashCard.Value = card;
                var dialogs = CmxrDevice.AnswerDialogs(() => device.Plugin.DataManager.SendCommand("InitFlashcard", new CommandEventArgs(null)), form =>
                {
                    if (form is InitializeFlashcardForm) return OnlineTests.Press(form, "buttonStart");
                    // the message that tells the result; then the dialog is closed
                    form.DialogResult = DialogResult.OK;
                    InitializeFlashcardForm dialog = Application.OpenForms.OfType<InitializeFlashcardForm>().FirstOrDefault();
                    if (dialog != null) dialog.BeginInvoke((MethodInvoker)dialog.Close);
                    return true;
                });
                Assert.Contains(dialogs, d => d.Contains("InitializeFlashcard_FinishedSuccessful"));
                Assert.True(File.Exists(Path.Combine(card, "application", "control", "teachcontrol", "_global.tt", "_globalvars.tid")), string.Join(", ", dialogs));
            }
        }
    }
}
