using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ScanDeviceStandIn;
using Xunit;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.Services;
using Zallevia.Sys.Persistance;
using BackupServiceCECX = Zallevia.Scan.TaltetoMulticast.Services.BackupServiceCECX;
using TaltetoInformationVar = Zallevia.Scan.TaltetoMulticast.TaltetoInformationVar;
using TaltetoScanHandler = Zallevia.Scan.TaltetoMulticast.ScanHandler;

namespace Scan.Tests
{
    /// <summary>
    /// Part 154: the Talteto multicast scan handler in a ScanHandlerContainer against the stand-in's Talteto controllers (scan to the
    /// setting Talteto.ScanAddress = 127.0.0.1 on the port of Talteto.Port; each controller on a loopback address of its own).
    /// </summary>
    [Collection("standin")]
    public class TaltetoScanHandlerTests : IDisposable
    {
        private readonly TaltetoResponder responder =
            new TaltetoResponder(TaltetoDevice.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "talteto-devices.txt")), 0);

        public void Dispose() => responder.Dispose();

        private void WithContainer(Action<ScanHandlerContainer> action)
        {
            // a lookup ends at its device's answer; the search time only bounds it (a loaded machine answers late)
            var container = new ScanHandlerContainer(true, new ArrayVar("DeviceData", new ScanInformationVar(), true)) { ConsoleMode = true, SearchTime = 3 };
            try
            {
                container.AddControl(new TaltetoScanHandler());
                Settings.Get(TaltetoScanHandler.ScanAddressSetting).SetValue("127.0.0.1");
                Settings.Get(TaltetoScanHandler.PortSetting).SetValue(responder.Port);
                action(container);
            }
            finally
            {
                container.Dispose();
            }
        }

        [Fact]
        public void ScanListsTheKnownControllersWithTypeAddressNameAndNetworkSettings()
        {
            WithContainer(container =>
            {
                container.Scan();
                for (int i = 0; i < 100 && container.Scanning; i++) Thread.Sleep(100);
                Assert.False(container.Scanning);

                var devices = container.GetScannedDevices().OrderBy(d => d.Address).ToList();
                // the CPX-E-CEC-C1 of the stand-in matches no Talteto device type and is not listed
                Assert.Equal(new[] { "CECX-X-C1 127.0.0.1 CECX-X-C1 00:0E:F0:7A:00:01", "CMXR-C2 127.0.0.2 CMXR-C2 00:0E:F0:7A:00:02" },
                    devices.Select(d => string.Join(" ", d.DeviceTypeAttached.HardwareTypeName, d.Address, d.DeviceName, d.MAC)));
                Assert.Equal("553852", devices[0].DeviceTypeAttached.GetPartNumber(devices[0]));

                // each controller's network settings are read from its own address
                var controller = (TaltetoInformationVar)devices[0];
                var robot = (TaltetoInformationVar)devices[1];
                Assert.Equal(new[] { "cecx-line-1", "255.0.0.0", "127.0.0.254" }, new[] { controller.IPConfiguration.Name, controller.IPConfiguration.Subnet, controller.IPConfiguration.Gateway });
                Assert.Equal(IPUtils.IPAddressConfig.Fixed, controller.AddressType);
                Assert.Equal("cmxr-robot-2", robot.IPConfiguration.Name);
                Assert.Equal(IPUtils.IPAddressConfig.DHCP, robot.AddressType);
            });
        }

        [Fact]
        public void NewNetworkSettingsTakeEffectAtTheRebootAndACmxrTakesNone()
        {
            WithContainer(container =>
            {
                var cecx = responder.Devices[0];
                container.SetIPAddress(cecx.Mac, "127.0.0.6", "255.255.0.0", "127.0.0.1", null, false, true, null);
                Assert.Equal(new[] { "255.255.0.0", "127.0.0.1" }, new[] { cecx.Subnet.ToString(), cecx.Gateway.ToString() });
                // the reboot follows 2 s later; the controller then answers on its new address
                for (int i = 0; i < 50 && cecx.Reboots == 0; i++) Thread.Sleep(100);
                Assert.Equal(1, cecx.Reboots);
                Assert.Equal("127.0.0.6", container.GetDeviceInformation(cecx.Mac).Address);

                // a CMXR-C2 allows no IP setting: refused before anything is sent
                var robot = responder.Devices[1];
                var error = Assert.Throws<ScanHandlerContainerException>(() => container.SetIPAddress(robot.Mac, "127.0.0.7", "255.0.0.0", "127.0.0.1", null, false, true, null));
                Assert.Equal(ScanHandlerContainerException.Errors.IPAddressSettingNotPossible, error.Error);
                Assert.Equal(new object[] { "127.0.0.2", null, 0 }, new object[] { robot.Ip.ToString(), robot.NewIp, robot.Reboots });
            });
        }

        [Fact]
        public void NetworkSettingsTheControllerRefusesFailTheUpdate()
        {
            WithContainer(container =>
            {
                // the stand-in refuses an address off loopback
                var cecx = responder.Devices[0];
                var error = Assert.Throws<ScanHandlerContainerException>(() => container.SetIPAddress(cecx.Mac, "10.65.0.81", "255.0.0.0", "10.65.0.1", null, false, true, null));
                Assert.Equal(ScanHandlerContainerException.Errors.IPAddressSettingFailed, error.Error);
                Assert.Null(cecx.NewIp);
            });
        }

        [Fact]
        public void NetworkOfTheWindowShowsTheControllersSettingsRefusesAnInvalidAddressAndSetsAValidOne()
        {
            var views = SystemInstances.ViewFactory;
            var stderr = Console.Error;
            var messages = new StringWriter();
            string[] shown = null;
            bool refused = false;
            EventHandler onIdle = null;
            // the window's Network button on the selected CECX-X-C1; its dialog is filled in and confirmed as a user does
            onIdle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<Zallevia.Scan.Forms.TaltetoMulticast.NetworkPropertiesDialog>().SingleOrDefault();
                if (dialog == null || !dialog.Visible) return;
                Application.Idle -= onIdle;
                Control Field(string name) => dialog.Controls.Find(name, true).Single();
                shown = new[] { "textboxDeviceName", "textboxIPAddressStatic", "textboxNetmaskStatic", "textboxGatewayStatic" }.Select(n => Field(n).Text).ToArray();
                Console.SetError(messages);
                Field("textboxIPAddressStatic").Text = "127.0.0.300";
                ((IButtonControl)Field("buttonOK")).PerformClick();
                refused = dialog.Visible && responder.Devices[0].NewIp == null;
                Field("textboxIPAddressStatic").Text = "127.0.0.6";
                ((IButtonControl)Field("buttonOK")).PerformClick();
                if (dialog.Visible) dialog.Close(); // a failed update keeps it open for another try
            };
            SystemInstances.ViewFactory = new Zallevia.Scan.ModelView.GenericViewFactory(typeof(Zallevia.Scan.Forms.View.ViewBase).Assembly);
            Application.Idle += onIdle;
            try
            {
                WithContainer(container =>
                {
                    var cecx = responder.Devices[0];
                    var network = new CommandHandler(container.ServiceProvider, false).GetCommands(new List<ScanInformationVar> { container.GetDeviceInformation(cecx.Mac) })
                        .SelectMany(g => g.Commands).Single(c => c.CommandToExecute == "ActionDeviceNetworkProperties");
                    Assert.True(network.Enabled);
                    network.Execute(new Zallevia.EditorSDK.CommandEventArgs(network.ScanInformationVarListParam));

                    Assert.Equal(new[] { "cecx-line-1", "127.0.0.1", "255.0.0.0", "127.0.0.254" }, shown);
                    Assert.True(refused);
                    Assert.Contains("The IP address or subnet mask is not valid.", messages.ToString());
                    SpinWait.SpinUntil(() => cecx.Reboots == 1, 10000);
                    Assert.Equal("127.0.0.6", container.GetDeviceInformation(cecx.Mac).Address);
                });
            }
            finally
            {
                Application.Idle -= onIdle;
                Console.SetError(stderr);
                SystemInstances.ViewFactory = views;
            }
        }

        [Fact]
        public void BackupOfACecxControllerSavesItsBootProjectFromItsFtpServer()
        {
            using (var standIn = new StandIn())
            {
                var project = Path.Combine(standIn.FtpRoot, "harddisk0", "application", "CONTROL", "ieccontrol");
                Directory.CreateDirectory(project);
                File.WriteAllText(Path.Combine(project, "BOOT.SDB"), "boot project");
                FtpPortSetting.Host(string.Empty); // adds the setting
                Settings.Get(FtpPortSetting.Key).SetValue(standIn.Ftp.Port);
                var backup = Path.Combine(Path.GetTempPath(), "cecx-" + Guid.NewGuid().ToString("N"));
                try
                {
                    WithContainer(container =>
                    {
                        var selection = DeviceType.BackupSelection.BootApp;
                        container.Backup("127.0.0.1", "admin", "secret", ref backup, null, out var unsaved, ref selection, out _, "CECX-X-C1");
                        Assert.Empty(unsaved);
                    });
                    Directory.CreateDirectory(backup + "-content");
                    Zallevia.Scan.Utils.ZipWrapper.Extract(backup, backup + "-content", "*.*", new Zallevia.Scan.Utils.ZipWrapper.Option { Overwrite = true, Recursive = true });
                    Assert.Equal("boot project", File.ReadAllText(Directory.GetFiles(backup + "-content", "BOOT.SDB", SearchOption.AllDirectories).Single()));
                }
                finally
                {
                    Settings.Get(FtpPortSetting.Key).SetValue(FtpPortSetting.DefaultPort);
                    File.Delete(backup);
                    if (Directory.Exists(backup + "-content")) Directory.Delete(backup + "-content", true);
                }
            }
        }

        [Fact]
        public void RestoreOfTheCecxBootProjectListSavedByABackupWritesItBackUnderABootOnlySelection()
        {
            using (var standIn = new StandIn())
            {
                var project = Path.Combine(standIn.FtpRoot, "harddisk0", "application", "CONTROL", "ieccontrol");
                Directory.CreateDirectory(project);
                File.WriteAllText(Path.Combine(project, "BOOT.SDB"), "boot project");
                FtpPortSetting.Host(string.Empty); // adds the setting
                Settings.Get(FtpPortSetting.Key).SetValue(standIn.Ftp.Port);
                var local = Path.Combine(Path.GetTempPath(), "cecx-" + Guid.NewGuid().ToString("N"));
                try
                {
                    WithContainer(container =>
                    {
                        var service = new BackupServiceCECX(container.ServiceProvider) { Timeout = 5000 };
                        var saved = service.UploadFiles("127.0.0.1", "admin", "secret", local, null, DeviceType.BackupSelection.BootApp, out _, false, out var unsaved);
                        Assert.Empty(unsaved);
                        File.WriteAllText(Path.Combine(project, "BOOT.SDB"), "changed");

                        service.DownloadFiles("127.0.0.1", "admin", "secret", saved, DeviceType.BackupSelection.BootApp, out _, false, out var notRestored);
                        Assert.Empty(notRestored);
                        Assert.Equal("boot project", File.ReadAllText(Path.Combine(project, "BOOT.SDB")));
                    });
                }
                finally
                {
                    Settings.Get(FtpPortSetting.Key).SetValue(FtpPortSetting.DefaultPort);
                    if (Directory.Exists(local)) Directory.Delete(local, true);
                }
            }
        }
    }
}
