using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;

namespace TornetorCmxr.Tests
{
    public class TransferTests
    {
        /// <summary>
        /// Download (the projects chosen in the transfer dialog) copies the device folder's teach-language projects to the
        /// controller's disk; after the local copy is changed, Upload brings the controller's version back.
        /// </summary>
        [Fact]
        public void DownloadProjects_CopiesThemToTheController_UploadBringsThemBack()
        {
            using (var controller = new Controller())
            using (var device = new CmxrDevice())
            {
                controller.WriteVersionFiles();
                device.Params.InterfaceSettings.IpAddress.Value = controller.IpNumber;
                var dialogs = CmxrDevice.AnswerDialogs(() => Assert.True(device.Comm.GoOnline()), form => OnlineTests.Press(form, "buttonOk"));
                IEditorServiceProvider sp = device.Plugin.DataManager;
                sp.SendCommand("AddProject", new CommandEventArgs(new CmxrGuiManager.AddProjectParameters("Demo", "a demo", false)));
                sp.SendCommand("AddProgram", new CommandEventArgs(new CmxrGuiManager.AddProgramParameters("Demo", "Main", "counts")));
                string localProgram = Path.Combine(device.ProjectsDirectory, "Demo.tt", "Main.tip");
                File.WriteAllText(localProgram, "WAIT TIME(10)\r\n");

                // the user picks the projects (not the configuration) in the transfer dialog
                Func<Form, bool> projectsOnly = form =>
                {
                    if (form.GetType().Name == "UploadDownloadDialog")
                    {
                        device.Params.Runtime.CommunicationContent.Configuration.Value = false;
                        device.Params.Runtime.CommunicationContent.Projects.Value = true;
                    }
                    return OnlineTests.Press(form, "buttonOk");
                };
                dialogs.AddRange(CmxrDevice.AnswerDialogs(() => sp.SendCommand("CmxrDownload", new CommandEventArgs(null)), projectsOnly));
                string remoteProgram = Path.Combine(controller.ApplicationDisk, "application", "control", "teachcontrol", "Demo.tt", "Main.tip");
                Assert.True(File.Exists(remoteProgram), string.Join(", ", dialogs));
                Assert.Equal("WAIT TIME(10)\r\n", File.ReadAllText(remoteProgram));

                File.WriteAllText(localProgram, "changed here\r\n");
                dialogs.AddRange(CmxrDevice.AnswerDialogs(() => sp.SendCommand("CmxrUpload", new CommandEventArgs(null)), projectsOnly));
                Assert.True(File.ReadAllText(localProgram) == "WAIT TIME(10)\r\n", string.Join(", ", dialogs));
            }
        }

        /// <summary>
        /// With encryption switched on (the encryption settings dialog of the online menu), a project made for encryption goes
        /// to the controller as the compiler's encrypted archive only, not as its program files.
        /// </summary>
        [Fact]
        public void DownloadProjects_WithEncryptionOn_SendsTheEncryptedArchiveOnly()
        {
            using (var controller = new Controller())
            using (var device = new CmxrDevice())
            {
                controller.WriteVersionFiles();
                device.Params.InterfaceSettings.IpAddress.Value = controller.IpNumber;
                CmxrDevice.AnswerDialogs(() => Assert.True(device.Comm.GoOnline()), form => OnlineTests.Press(form, "buttonOk"));
                IEditorServiceProvider sp = device.Plugin.DataManager;
                CmxrDevice.AnswerDialogs(() => sp.SendCommand("EnableEncryption", new CommandEventArgs(null)), form =>
                {
                    form.Controls.OfType<CheckBox>().First().Checked = true;
                    form.Controls.OfType<TextBox>().First().Text = "secret";
                    ((Button)form.AcceptButton).PerformClick();
                    return true;
                });
                Assert.True(device.Params.Cmxr.FtlEncryption.EncryptionEnabled.Value);
                sp.SendCommand("AddProject", new CommandEventArgs(new CmxrGuiManager.AddProjectParameters("Secret", "kept secret", true)));
                sp.SendCommand("AddProgram", new CommandEventArgs(new CmxrGuiManager.AddProgramParameters("Secret", "Main", "counts")));

                var dialogs = CmxrDevice.AnswerDialogs(() => sp.SendCommand("CmxrDownload", new CommandEventArgs(null)), form =>
                {
                    if (form.GetType().Name == "UploadDownloadDialog")
                    {
                        device.Params.Runtime.CommunicationContent.Configuration.Value = false;
                        device.Params.Runtime.CommunicationContent.Projects.Value = true;
                    }
                    return OnlineTests.Press(form, "buttonOk");
                });
                string remoteProject = Path.Combine(controller.ApplicationDisk, "application", "control", "teachcontrol", "Secret.tt");
                Assert.True(File.Exists(Path.Combine(remoteProject, "encrypted.tta")), string.Join(", ", dialogs));
                Assert.False(File.Exists(Path.Combine(remoteProject, "Main.tip")));
            }
        }

        /// <summary>A configuration with invalid values (a new device has no CPU address yet) is not downloaded: the validation error is shown.</summary>
        [Fact]
        public void DownloadConfiguration_WithInvalidValues_ShowsTheValidationErrorAndWritesNothing()
        {
            using (var controller = new Controller())
            using (var device = new CmxrDevice())
            {
                controller.WriteVersionFiles();
                device.Params.InterfaceSettings.IpAddress.Value = controller.IpNumber;
                CmxrDevice.AnswerDialogs(() => Assert.True(device.Comm.GoOnline()), form => OnlineTests.Press(form, "buttonOk"));
                string[] before = Directory.GetFiles(controller.ApplicationDisk, "*", SearchOption.AllDirectories);
                var dialogs = CmxrDevice.AnswerDialogs(() => device.Plugin.DataManager.SendCommand("CmxrDownload", new CommandEventArgs(null)), form => OnlineTests.Press(form, "buttonOk"));
                Assert.Contains(dialogs, d => d.Contains("MessageDialogValidationErrorTitle"));
                Assert.Equal(before.Length, Directory.GetFiles(controller.ApplicationDisk, "*", SearchOption.AllDirectories).Length);
            }
        }

        /// <summary>Gives the names that are not valid ones (the default names are translation texts the checkout lacks) names of the user's.</summary>
        private static void NameTheUnnamed(Zallevia.EditorSDK.Data.Variable variable, ref int count)
        {
            var complex = variable as Zallevia.EditorSDK.Data.ComplexVar;
            if (complex != null)
            {
                foreach (Zallevia.EditorSDK.Data.Variable member in complex.Members) NameTheUnnamed(member, ref count);
            }
            else if (variable.Name == "Name" && !variable.Valid)
            {
                variable.Value = "Signal" + count++;
            }
        }

        /// <summary>
        /// A configuration downloaded to a folder is read back by another device with its option cards (an encoder card
        /// and a Profibus card at another module address than 0, with its slave address), its turn limits and a user
        /// message that is quoted text.
        /// </summary>
        [Fact]
        public void DownloadConfigurationToAFolder_UploadReadsItBack()
        {
            using (var device = new CmxrDevice())
            using (var other = new CmxrDevice())
            {
                string folder = Path.Combine(Path.GetDirectoryName(device.DevicePath), "transfer");
                Directory.CreateDirectory(folder);
                IEditorServiceProvider sp = device.Plugin.DataManager;
                device.Params.Runtime.Gui.OptionCardSelection.Value = CMXRC2VarsT.OptionCardTypeEnum.C2G1;
                sp.SendCommand("AddOptionCard", new CommandEventArgs(null));
                device.Params.Runtime.Gui.OptionCardSelection.Value = CMXRC2VarsT.OptionCardTypeEnum.FPBSV0;
                sp.SendCommand("AddOptionCard", new CommandEventArgs(null));
                CMXRC2VarsT.ITypeCardT profibus = device.Params.Cmxr.Configuration.OptionCards.Cast<CMXRC2VarsT.ITypeCardT>().Last();
                profibus.Address.Value = 3;
                profibus.Profibus.Address.Value = 17;
                // a turn velocity within the handling's limit
                CMXRC2VarsT.ITypeHandlingLimitsEntryT turn = device.Params.Cmxr.DynamicValues.Orientation[0].Default;
                turn.Max.Value = 360.0;
                turn.Value.Value = 90.0;
                device.Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.Value = 0x7F000009L;
                device.Params.Cmxr.Configuration.CpuParameters.NIC1.SubnetMask.Value = 0xFF000000L;
                int count = 0;
                NameTheUnnamed(device.Params.Cmxr.GetVar(), ref count);

                device.Params.Directories.UploadDownload.Value = folder;
                var dialogs = CmxrDevice.AnswerDialogs(() => sp.SendCommand("DownloadToDirectory", new CommandEventArgs(null)), form => OnlineTests.Press(form, "buttonOk"));
                string messages = Path.Combine(folder, "application", "control", "text", "appltext_en.csv");
                Assert.True(File.Exists(messages), string.Join(", ", dialogs));
                // the controller's text files end their lines with CR LF (the download writes this system's line ends)
                File.WriteAllText(messages, "appltext_en.csv\r\n100;1;\"\"Gripper\" open \"\"\r\n");
                other.Params.Directories.UploadDownload.Value = folder;
                dialogs.AddRange(CmxrDevice.AnswerDialogs(() => other.Plugin.DataManager.SendCommand("UploadFromDirectory", new CommandEventArgs(null)), form => OnlineTests.Press(form, "buttonOk")));

                CMXRC2VarsT.ITypeCardT[] cards = other.Params.Cmxr.Configuration.OptionCards.Cast<CMXRC2VarsT.ITypeCardT>().ToArray();
                Assert.True(cards.Any(c => c.Type.Value == CMXRC2VarsT.OptionCardTypeEnum.C2G1), string.Join(", ", dialogs));
                CMXRC2VarsT.ITypeCardT readProfibus = cards.Single(c => c.Type.Value == CMXRC2VarsT.OptionCardTypeEnum.FPBSV0);
                Assert.Equal(3, readProfibus.Address.Value);
                Assert.Equal(17, readProfibus.Profibus.Address.Value);
                Assert.Equal(90.0, other.Params.Cmxr.DynamicValues.Orientation[0].Default.Value.Value);
                Assert.Equal("\"Gripper\" open \"", other.Params.Cmxr.UserMessages.Messages.en[0].Value);
            }
        }

        /// <summary>
        /// A folder with an illegal path character (kept from before, or typed into the upload dialog's folder box) counts as
        /// one without the CODESYS project: the dialog opens and offers no CODESYS transfer.
        /// </summary>
        [Fact]
        public void UploadFromAFolder_WithAnIllegalPathCharacter_OffersNoCodesysTransfer()
        {
            using (var device = new CmxrDevice())
            {
                device.Params.Directories.UploadDownload.Value = "transfer\0old";
                Exception typing = null;
                bool codesysOffered = true;
                CmxrDevice.AnswerDialogs(() => device.Plugin.DataManager.SendCommand("UploadFromDirectory", new CommandEventArgs(null)), form =>
                {
                    if (form.GetType().Name != "UploadDownloadDialog") return false;
                    try
                    {
                        device.Params.Directories.UploadDownload.Value = "transfer\0new";
                    }
                    catch (Exception e)
                    {
                        typing = e;
                    }
                    codesysOffered = form.Controls.Find("checkBoxCodesys", true).Single().Enabled;
                    return false;
                });
                Assert.Null(typing);
                Assert.False(codesysOffered);
            }
        }

        /// <summary>
        /// Downloading a configuration that gives the controller another address than the one connected to writes the
        /// configuration files to the controller; going offline then asks which of the controller's interfaces to reach it
        /// by, and takes that one's address.
        /// </summary>
        [Fact]
        public void DownloadConfiguration_WithANewControllerAddress_AsksForTheInterfaceWhenGoingOffline()
        {
            using (var controller = new Controller())
            using (var device = new CmxrDevice())
            {
                controller.WriteVersionFiles();
                device.Params.InterfaceSettings.IpAddress.Value = controller.IpNumber;
                CmxrDevice.AnswerDialogs(() => Assert.True(device.Comm.GoOnline()), form => OnlineTests.Press(form, "buttonOk"));
                device.Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.Value = 0x7F000009L;
                device.Params.Cmxr.Configuration.CpuParameters.NIC1.SubnetMask.Value = 0xFF000000L;
                int count = 0;
                NameTheUnnamed(device.Params.Cmxr.GetVar(), ref count);
                string[] before = Directory.GetFiles(controller.ApplicationDisk, "*", SearchOption.AllDirectories);

                var dialogs = CmxrDevice.AnswerDialogs(() => device.Plugin.DataManager.SendCommand("CmxrDownload", new CommandEventArgs(null)), form => OnlineTests.Press(form, "buttonOk"));
                string[] written = Directory.GetFiles(controller.ApplicationDisk, "*", SearchOption.AllDirectories).Except(before).ToArray();
                Assert.True(written.Length > 0, string.Join(", ", dialogs));
                Assert.True(device.Params.Runtime.IPAddressChanged.Value, string.Join("\n", written));

                dialogs = CmxrDevice.AnswerDialogs(() => device.Comm.GoOffline(), form =>
                {
                    form.Controls.Find("radioButtonNIC1", true).OfType<RadioButton>().First().Checked = true;
                    return OnlineTests.Press(form, "buttonOK");
                });
                Assert.True(device.Params.InterfaceSettings.IpAddress.Value == 0x7F000009L, string.Join(", ", dialogs));
            }
        }
    }
}
