using System;
using System.Drawing;
using System.IO;
using System.Linq;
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

        [Fact]
        public void FirmwareDownloadAsksTheControllerForItsAddressAndStartsTheDownloadThere()
        {
            using (var online = new ControllerOnline(ide))
            {
                int port;
                using (var probe = new System.Net.Sockets.UdpClient(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 0)))
                    port = ((System.Net.IPEndPoint)probe.Client.LocalEndPoint).Port;
                // the scan's protocol settings point at the stand-in on loopback
                if (!Zallevia.Sys.Persistance.Settings.Contains("FGMC.Port"))
                    Zallevia.Sys.Persistance.Settings.Add(new Zallevia.Sys.Persistance.Setting("FGMC.Port", typeof(int), false) { DefaultValue = port });
                if (!Zallevia.Sys.Persistance.Settings.Contains("FGMC.ScanAddress"))
                    Zallevia.Sys.Persistance.Settings.Add(new Zallevia.Sys.Persistance.Setting("FGMC.ScanAddress", typeof(string), false) { DefaultValue = "127.0.0.1" });
                var controller = online.Runtime.Device;
                controller.Ip = System.Net.IPAddress.Loopback;
                using (new FgmcResponder(online.Devices, Zallevia.Sys.Persistance.Settings.Get("FGMC.Port").GetIntValue()))
                {
                    // the scan asks its questions on the error output here (no message window is set): the test reads them there
                    var console = new StringWriter();
                    TextWriter before = Console.Error;
                    Console.SetError(TextWriter.Synchronized(console));
                    try
                    {
                        ide.Run(() =>
                        {
                            Host.Engine.MessageService.Clear();
                            var command = new FWDownloadCommand();
                            Assert.True(command.Enabled);
                            command.ExecuteBatch(new string[0]);
                        });
                        // the download of the controller found at the shell's address starts by asking whether it may reboot
                        // the controller (the scan's message output); nobody answers there, which declines
                        WaitFor(() => console.ToString().Contains("restarts after the firmware download") || Host.Engine.MessageService.Messages.Count > 0);
                    }
                    finally
                    {
                        Console.SetError(before);
                    }
                    Assert.Empty(Host.Engine.MessageService.Messages);
                    Assert.Equal(new[] { "getipaddr" }, online.Runtime.Commands);
                    Assert.Equal(0, controller.Reboots);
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
