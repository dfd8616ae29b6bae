using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.StandIn;
using ScanDeviceStandIn;
using Xunit;
using Zallevia.CECC;
using Zallevia.CoDeSys.Management;

namespace Codesys.Tests
{
    [Collection("IDE")]
    public class CeccTests
    {
        private readonly Ide ide;

        public CeccTests(Ide ide)
        {
            this.ide = ide;
        }

        private static void WaitFor(Func<bool> condition, string what)
        {
            var until = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, "timed out waiting for " + what);
                Thread.Sleep(250);
            }
        }

        [Fact]
        public void CeccWizardMakesTheProjectAndTheDeviceEditorGetsTheGplButton()
        {
            IProject project = WizardTests.RunWizard(ide, new Zallevia.CECC.ProjectWizard(), "CECC-LK");
            ide.Run(() =>
            {
                var management = new Management();
                var device = (DeviceObject)Ide.Child(project.Handle, Guid.Empty, "Device").Object;
                Assert.True(management.IsSupported(device));
                Assert.Equal(DeviceSupport.Mandatory, Management.Supports(device.DeviceIdentification, -1, "IWebVisualizationObject"));
                Assert.Equal(DeviceSupport.Optional, Management.Supports(device.DeviceIdentification, 160, "103D 0007"));
                Assert.Equal(DeviceSupport.NotSupported, Management.Supports(device.DeviceIdentification, 64, "103D 0001"));
                Assert.Empty(management.GetAllowedDevices(device.DeviceIdentification, device.DeviceIdentification));
                var view = (DeviceEditorView)Host.Engine.Frame.OpenEditorView(device.MetaObject, Frame.DeviceEditorViewFactory, null);
                var information = view.Pages.OfType<_3S.CoDeSys.DeviceEditor.DeviceInformationControl>().Single();
                Assert.Contains(information.Controls.OfType<Button>(), b => b.Text == "GNU GPL Information");
            });
        }

        [Fact]
        public void TheCpxCecDeviceEditorOpensAndTheIoLinkDevicePageOffersItsSettings()
        {
            IProject project = WizardTests.RunWizard(ide, new Zallevia.CPXCEC.ProjectWizard(), "CPX-CEC-C1");
            ide.Run(() =>
            {
                // the controller's CPX bus connector is no IO-Link device, so it gets no IO-Link device page
                var device = (DeviceObject)Ide.Child(project.Handle, Guid.Empty, "Device").Object;
                var view = (DeviceEditorView)Host.Engine.Frame.OpenEditorView(device.MetaObject, Frame.DeviceEditorViewFactory, null);
                Assert.Empty(view.Pages.OfType<Zallevia.CECC.IOLink.Device.EditorPage>());

                var page = new Zallevia.CECC.IOLink.Device.EditorPage();
                Assert.Equal(new[] { "2 bytes", "38.4 kBaud", "IO-Link 1.0" }, Dialogs.All(page).OfType<ComboBox>().Select(c => c.Text).OrderBy(t => t));
            });
        }

        [Fact]
        public void UsbExportBuildsTheApplicationAndWritesItToTheStickFolders()
        {
            IProject project = WizardTests.RunWizard(ide, new Zallevia.CECC.ProjectWizard(), "CECC-LK");
            string stick = Ide.NewFolder();
            ide.Run(() =>
            {
                var command = new CreateUSBFilesCommand();
                Assert.True(command.Enabled);
                // the user picks the stick in the save dialog
                Dialogs.Answer<Form>(f =>
                {
                    Dialogs.All(f).OfType<ComboBox>().First(c => c.Visible && c.Enabled && c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(stick, "ignore.txt");
                    Dialogs.All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                }, f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
                command.ExecuteBatch(new string[0]);
            });
            // the application goes below root\ffx\codesys\prj (the folder names are the controller's)
            string app = Path.Combine(stick, @"root\ffx\codesys\prj", "Application.app");
            Assert.True(File.Exists(app));
            using (var reader = new BinaryReader(File.OpenRead(app)))
            {
                Assert.Equal("APPLICATION Application", reader.ReadString());
                Assert.StartsWith("PROGRAM PLC_PRG", reader.ReadString());
            }
            ide.Run(() => Assert.NotNull(Host.LanguageModel.GetReferenceContextIfAvailable(project.ActiveApplication)));
        }

        [Fact]
        public void IoLinkMasterPageReadsThePortsSerialNumberAndUploadsItsParameters()
        {
            var devices = FgmcDevice.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fgmc-devices.txt"));
            using (var runtime = new RuntimeShellResponder(devices.Single(d => d.Name == "CPX-CEC-2"), 0))
            {
                runtime.IoLink = new IoLinkMaster(4);
                runtime.IoLink.Ports[1] = new IoLinkDevice("SN4711");
                runtime.IoLink.Ports[1].Parameters[IoLinkDevice.Key(0x40, 1)] = new byte[] { 7 };
                Zallevia.CECC.IOLink.Master.EditorPage page = null;
                Form window = null;
                Guid master = Guid.Empty;
                int handle = 0;
                ide.Run(() =>
                {
                    IProject project = Host.Engine.Projects.CreateProject(Ide.NewFolder(), "IoLink", new[] { ProjectAttributes.Primary });
                    handle = project.Handle;
                    var factory = new DeviceObjectFactory();
                    Guid cecc = Host.ObjectManager.AddObject(handle, Guid.Empty, Guid.NewGuid(), factory.Create("4096", "103D 9C41", null), "Device", -1);
                    factory.ObjectCreated(handle, cecc);
                    Host.OnlineManager.SetAddress(cecc, "127.0.0.1:" + runtime.Port);
                    master = Host.ObjectManager.AddObject(handle, cecc, Guid.NewGuid(), factory.Create("160", "103D 0007", null), "IO_Link_Master", -1);
                    factory.ObjectCreated(handle, master);
                    var view = (DeviceEditorView)Host.Engine.Frame.OpenEditorView(Host.ObjectManager.GetMetaObjectStub(handle, master), Frame.DeviceEditorViewFactory, null);
                    page = view.Pages.OfType<Zallevia.CECC.IOLink.Master.EditorPage>().Single();
                    Assert.Equal(4, page.Ports.Length);
                    // the IDE shows the editor; the user picks port 2 and reads the serial number of its device
                    window = new Form { ShowInTaskbar = false };
                    window.Controls.Add(view.Control);
                    window.Show();
                    view.Activate(page);
                    Dialogs.All(page).OfType<Button>().Single(b => b.Text == "Port 2").PerformClick();
                    page.Ports[1].readButton.PerformClick();
                });
                WaitFor(() => ide.Run(() => Dialogs.All(page.Ports[1]).OfType<TextBox>().Any(t => t.Text == "SN4711")), "the serial number");
                ide.Run(() =>
                {
                    page.Ports[1].ParServStoreButton.PerformClick();
                });
                WaitFor(() => ide.Run(() => Dialogs.All(page.Ports[1]).OfType<TextBox>().Any(t => t.Text.StartsWith("Checksum"))), "the uploaded parameters");
                ide.Run(() =>
                {
                    Host.Engine.EditorManager.SaveAllEditors(true);
                    var parameters = ((DeviceObject)Host.ObjectManager.GetObjectToRead(handle, master).Object).Connectors[0].HostParameterSet;
                    Assert.Equal("'SN4711'", parameters.GetParameter(394101).Value);
                    Assert.Equal("''", parameters.GetParameter(394100).Value);
                });
                // a port without a device answers that it isn't active
                ide.Run(() =>
                {
                    Dialogs.All(page).OfType<Button>().Single(b => b.Text == "Port 1").PerformClick();
                    page.Ports[0].readButton.PerformClick();
                });
                WaitFor(() => ide.Run(() => Host.MessageStorage.GetMessages(Zallevia.CECC.IOLink.Master.Messages.MessageCategory.Instance).Any()), "the message of the empty port");
                ide.Run(() =>
                {
                    window.Close();
                    // scanning below a selected IO-Link master asks first; only a yes runs the IDE's scan
                    var scan = (_3S.CoDeSys.Core.Commands.ICustomizedStandardCommand)_3S.CoDeSys.Core.Components.ComponentManager.Singleton.CreateInstance(new Guid("A7AFEB2C-E238-41D7-9F38-85364A07DB45"));
                    var ideScan = new RecordingCommand();
                    ((Project)Host.Engine.Projects.PrimaryProject).Select(master);
                    Host.Engine.MessageService.PromptAnswer = PromptResult.No;
                    scan.ExecuteBatch(new string[0], ideScan);
                    Assert.Equal(0, ideScan.Runs);
                    Host.Engine.MessageService.PromptAnswer = PromptResult.Yes;
                    scan.ExecuteBatch(new string[0], ideScan);
                    Assert.Equal(1, ideScan.Runs);
                    Host.Engine.MessageService.PromptAnswer = null;
                });
            }
        }
    
        /// <summary>The IDE's scan command, as far as the customization sees it: it runs or not.</summary>
        private class RecordingCommand : _3S.CoDeSys.Core.Commands.IStandardCommand
        {
            public int Runs;
            public Guid Category { get { return Guid.Empty; } }
            public string Name { get { return "Scan For Devices"; } }
            public string Description { get { return Name; } }
            public string ToolTipText { get { return Name; } }
            public System.Drawing.Icon SmallIcon { get { return null; } }
            public System.Drawing.Icon LargeIcon { get { return null; } }
            public bool Enabled { get { return true; } }
            public string[] BatchCommand { get { return new string[0]; } }
            public string[] CreateBatchArguments() { return new string[0]; }
            public void ExecuteBatch(string[] arguments) { Runs++; }
            public void AddedToUI() { }
            public void RemovedFromUI() { }
            public bool IsVisible(bool bContextMenu) { return true; }
        }
    }
}
