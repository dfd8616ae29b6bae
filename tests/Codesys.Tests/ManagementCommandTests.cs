using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.StandIn;
using _3S.CoDeSys.DeviceCommunicationEditor;
using ScanDeviceStandIn;
using Xunit;
using Zallevia.CoDeSys.Management;

namespace Codesys.Tests
{
    /// <summary>
    /// A CECC-LK in a project, reached through the gateway "Gateway-1" at the CODESYS runtime stand-in of the FGMC
    /// device "CPX-CEC-2" (its PLC shell on a free loopback port), with the device editor's communication page in front.
    /// </summary>
    public sealed class ControllerOnline : IDisposable
    {
        public ControllerOnline(Ide ide)
        {
            Devices = FgmcDevice.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fgmc-devices.txt"));
            Runtime = new RuntimeShellResponder(Devices.Single(d => d.Name == "CPX-CEC-2"), 0);
            ide.Run(() =>
            {
                var gateway = Host.OnlineManager.Gateways.FirstOrDefault(g => g.Name == "Gateway-1");
                if (gateway == null)
                    Host.OnlineManager.Gateways.Add(gateway = new Gateway("Gateway-1"));
                gateway.Devices.Clear();
                gateway.Devices.Add(new TargetDescription("CECC-LK", "Zallevia", "CECC-LK", 272473153, "127.0.0.1:" + Runtime.Port));
                Project = Host.Engine.Projects.CreateProject(Ide.NewFolder(), "Online", new[] { _3S.CoDeSys.Core.ProjectAttributes.Primary });
                var factory = new DeviceObjectFactory();
                var device = factory.Create("4096", "103D 9C41", "3.5.16.0");
                Guid guid = Host.ObjectManager.AddObject(Project.Handle, Guid.Empty, Guid.NewGuid(), device, "Device", -1);
                factory.ObjectCreated(Project.Handle, guid);
                Editor = (DeviceEditorView)Host.Engine.Frame.OpenEditorView(Host.ObjectManager.GetMetaObjectStub(Project.Handle, guid), Frame.DeviceEditorViewFactory, null);
                Page = Editor.Pages.OfType<CommunicationPage>().Single();
                Editor.Activate(Page);
                Page.SelectedNetworkNode = Page.Nodes.OfType<DeviceNetworkNode>().Single();
            });
        }

        public System.Collections.Generic.List<FgmcDevice> Devices { get; }
        public RuntimeShellResponder Runtime { get; }
        public _3S.CoDeSys.Core.IProject Project { get; private set; }
        public DeviceEditorView Editor { get; private set; }
        public CommunicationPage Page { get; private set; }

        public void Dispose()
        {
            Runtime.Dispose();
        }
    }

    [Collection("IDE")]
    public class ManagementCommandTests
    {
        private readonly Ide ide;

        public ManagementCommandTests(Ide ide)
        {
            this.ide = ide;
        }

        private static void WaitFor(Func<bool> condition)
        {
            var until = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, "timed out");
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void NetworkPropertiesReadsTheControllersSettingsAndWritesTheChangedOnes()
        {
            using (var online = new ControllerOnline(ide))
            {
                string shownAddress = null, shownName = null;
                var command = new NetworkPropertiesCommand();
                ide.Run(() =>
                {
                    Assert.True(command.Enabled);
                    Dialogs.Answer<NetworkPropertiesForm>(f =>
                    {
                        shownAddress = f.CurrentIPAddress;
                        shownName = f.HostName;
                        f.HostName = "cecc-line-2";
                        f.DHCP = false;
                        f.IPAddress = "192.168.20.50";
                        Dialogs.All(f).OfType<Button>().Single(b => b.Name == "button_ok_and_reboot").PerformClick();
                    });
                    command.ExecuteBatch(new string[0]);
                });
                WaitFor(() => online.Runtime.Commands.Count >= 5 && ide.Run(() => online.Page.Enabled));
                Assert.Equal("192.168.20.12", shownAddress);
                Assert.Equal("CPX-CEC-2", shownName);
                // DHCP goes off with the static address; the controller restarts after the changes
                Assert.Equal(new[] { "getipconfig", "sethostname cecc-line-2", "setipconfig 192.168.20.50 255.255.255.0 192.168.20.1 0.0.0.0", "setipconfig nodhcp", "reboot" },
                    online.Runtime.Commands);
                var device = online.Devices.Single(d => d.Name == "cecc-line-2");
                Assert.Equal("192.168.20.50", device.Ip.ToString());
                Assert.False(device.Dhcp);
                Assert.True(((DeviceNetworkNode)online.Page.SelectedNetworkNode).Reachable);
            }
        }

        [Fact]
        public void NetworkPropertiesTellsWhenTheControllerCantBeReached()
        {
            using (var online = new ControllerOnline(ide))
            {
                online.Runtime.Dispose();
                ide.Run(() =>
                {
                    Host.Engine.MessageService.Clear();
                    new NetworkPropertiesCommand().ExecuteBatch(new string[0]);
                    Assert.Equal(_3S.CoDeSys.Core.Messages.Severity.Error, Host.Engine.MessageService.Messages.Single().Key);
                    Assert.True(online.Page.Enabled);
                });
            }
        }

        private static void Set(string key, Type type, object value)
        {
            if (!Zallevia.Sys.Persistance.Settings.Contains(key))
                Zallevia.Sys.Persistance.Settings.Add(new Zallevia.Sys.Persistance.Setting(key, type, false));
            Zallevia.Sys.Persistance.Settings.Get(key).SetValue(value);
        }

        [Fact]
        public void FirmwareDownloadAsksTheControllerForItsAddressAndDownloadsTheFirmwareThere()
        {
            using (var online = new ControllerOnline(ide))
            {
                int port, shellPort;
                using (var probe = new System.Net.Sockets.UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                using (var shellProbe = new System.Net.Sockets.UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
                    shellPort = ((IPEndPoint)shellProbe.Client.LocalEndPoint).Port;
                }
                // the scan's protocol and the boot loader shell point at the stand-ins on loopback; the firmware repository
                // holds the CPX-CEC firmware 2.1.0 the example writes
                Set("FGMC.Port", typeof(int), port);
                Set("FGMC.ScanAddress", typeof(string), "127.0.0.1");
                Set("EShell.Address", typeof(string), "127.0.0.2");
                Set("EShell.Port", typeof(int), shellPort);
                string repository = Ide.NewFolder();
                Set("FirmwareRepository", typeof(string), repository);
                string file = CodesysHostExample.Program.WriteFirmware(repository, new Version(2, 1, 0));
                var controller = online.Runtime.Device;
                controller.Ip = IPAddress.Loopback;
                Zallevia.Scan.Interfaces.IMessageService before = Zallevia.Scan.Interfaces.SystemInstances.MessageService;
                using (new FgmcResponder(online.Devices, port))
                using (var bootLoader = new FirmwareShellResponder(new FirmwareShellDevice(controller),
                    new IPEndPoint(IPAddress.Parse("127.0.0.2"), shellPort), new IPEndPoint(IPAddress.Loopback, shellPort)))
                {
                    System.Windows.Forms.Timer user = null;
                    try
                    {
                        // the user answers yes to the reboot question, lets the downloader connect and downloads the file
                        Zallevia.Scan.Interfaces.SystemInstances.MessageService = new CodesysHostExample.Program.AnsweringMessageService();
                        ide.Run(() =>
                        {
                            Host.Engine.MessageService.Clear();
                            user = CodesysHostExample.Program.AnswerDialogs(Ide.NewFolder(), TimeSpan.FromSeconds(30));
                            var command = new FWDownloadCommand();
                            Assert.True(command.Enabled);
                            command.ExecuteBatch(new string[0]);
                        });
                        // the controller restarts with the new firmware, and the downloader is closed
                        WaitFor(() => controller.FirmwareVersion == "V2.1.0" && !ide.Run(() => Application.OpenForms.Cast<Form>().Any(f => f.Modal)));
                    }
                    finally
                    {
                        ide.Run(() => user?.Dispose());
                        Zallevia.Scan.Interfaces.SystemInstances.MessageService = before;
                    }
                    Assert.Empty(Host.Engine.MessageService.Messages);
                    Assert.Equal(new[] { "getipaddr" }, online.Runtime.Commands);
                    var image = (Zallevia.Firmware.Base.FlashBlock)((Zallevia.Firmware.Base.FirmwareItem)new Zallevia.Firmware.Base.FirmwareLoader()
                        .Load(new Zallevia.Data.FileDataReader(file), false)[0]).FlashblockList[0];
                    Assert.Equal(image.Data, bootLoader.Device.ReadFlash("APPLICATION", image.Data.Length));
                    // the device keeps its own MAC address in the configuration block that carries the new version
                    Assert.Equal(controller.Mac, bootLoader.Device.ReadFlash("ZALLEVIA CONFIG 0", 18).Skip(12));
                    Assert.Equal(1, controller.Reboots);
                }
            }
        }

        [Fact]
        public void CustomizationAppliesTheSavedFontOptionToTheOpenForms()
        {
            ide.Run(() =>
            {
                var provider = new CustomizationProvider();
                Assert.False(provider.HasValue("Branding", "Title"));
                Host.Engine.RaiseUIReady();
                var form = new Form { ShowInTaskbar = false };
                form.Show();
                try
                {
                    var editor = new FontOptionEditor();
                    // a font stored before: the option page starts from it
                    Host.OptionStorage.SetValue("Zallevia.CoDeSys.Management.FontOption", "Font", "Arial, 9pt");
                    var control = (FontOptionControl)editor.CreateControl();
                    Assert.True(control.UseDefaultFont);
                    control.UseDefaultFont = false;
                    control.UIFont = new Font(FontFamily.GenericSansSerif, 14f);
                    string message = null;
                    Control failed = null;
                    Assert.True(editor.Save(control, ref message, ref failed));
                    Assert.Equal(14f, form.Font.Size);
                    control.UseDefaultFont = true;
                    Assert.True(editor.Save(control, ref message, ref failed));
                    Assert.NotEqual(14f, form.Font.Size);
                }
                finally
                {
                    form.Close();
                }
            });
        }
    }
}
