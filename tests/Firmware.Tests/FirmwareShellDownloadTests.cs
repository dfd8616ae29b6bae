using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ScanDeviceStandIn;
using Xunit;
using Zallevia.Firmware.Base;
using Zallevia.FirmwareInterfaces;
using Zallevia.Sys.Persistance;

namespace Firmware.Tests
{
    /// <summary>
    /// Firmware download of 097/305 over the boot loader shell (EShell) to the shell stand-in of a CMXX device. The
    /// settings EShell.Address/EShell.Port point the shell at the stand-in on 127.0.0.2 instead of the multicast group;
    /// the communicator's local adapter is 127.0.0.1.
    /// </summary>
    public class FirmwareShellDownloadTests
    {
        private static void Set(string key, Type type, object value)
        {
            if (!Settings.Contains(key))
                Settings.Add(new Setting(key, type, false));
            Settings.Get(key).SetValue(value);
        }

        private static FirmwareItem Item(uint hardwareType, byte[] application)
        {
            var item = new FirmwareItem { SupportedHardwareVersions = new[] { hardwareType }, SupportedSoftwareIDs = new[] { 1 } };
            item.Add(new FlashBlock { Name = "APPLICATION", RAMStartAddress = FirmwareShellDevice.RamBase, Data = application });
            return item;
        }

        [Fact]
        public void Cmxx_firmware_is_downloaded_into_the_application_flash_block()
        {
            int port;
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            Set("EShell.Address", typeof(string), "127.0.0.2");
            Set("EShell.Port", typeof(int), port);
            var cmxx = FgmcDevice.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fgmc-devices.txt"))[0];
            cmxx.InBootLoader = true; // the device waits in its boot loader
            using (var standIn = new FirmwareShellResponder(new FirmwareShellDevice(cmxx),
                new IPEndPoint(IPAddress.Parse("127.0.0.2"), port), new IPEndPoint(IPAddress.Loopback, port)))
            using (var communicator = new Zallevia.Firmware.CMXX.FirmwareCommunicator())
            {
                communicator.ConnectDevice(standIn.Device.DeviceId, new[] { IPAddress.Loopback }, 5000);
                for (int i = 0; i < 150 && !communicator.Connected; i++)
                    Thread.Sleep(100);
                Assert.True(communicator.Connected);
                Assert.Equal("1.4.2.0", communicator.FirmwareVersion);
                Assert.Equal("CMXX-1", communicator.DeviceName);
                Assert.Equal("00-0E-F0-AA-00-01", communicator.MAC);

                // the information panel (020 Base/Forms) shows the connected device
                using (var panel = new Zallevia.Firmware.Base.Forms.DeviceInformation(communicator))
                {
                    panel.Update(false);
                    Assert.Equal("CMXX-1 (00-0E-F0-AA-00-01)", panel.DisplayName);
                    Assert.Equal("CMXX", panel.Controls["hwType"].Text);
                }

                // a firmware of another hardware type (CPX-CEC) is refused before anything is written
                var ex = Assert.Throws<FirmwareCommunicatorException>(() => communicator.Download(Item(2, new byte[16])));
                Assert.Contains("hardware type", ex.Message);
                Assert.DoesNotContain(standIn.Commands, c => c.StartsWith("fis") && !c.StartsWith("fis list"));

                var application = Enumerable.Range(0, 3000).Select(i => (byte)(i * 13 + 5)).ToArray();
                var steps = new List<ItemTypes>();
                var done = new ManualResetEvent(false);
                communicator.SequenceInformation += (sender, e) =>
                {
                    lock (steps) steps.Add(e.ItemType);
                    if (e.ItemType == ItemTypes.FinishedDownloadFirmware || e.ItemType == ItemTypes.ErrorWhileDownloadingFirmware)
                        done.Set();
                };
                communicator.Download(Item(1, application));
                Assert.True(done.WaitOne(30000));

                Assert.Contains(ItemTypes.FinishedDownloadFirmware, steps);
                Assert.DoesNotContain(ItemTypes.ErrorWhileDownloadingFirmware, steps);
                Assert.Equal(application, standIn.Device.ReadFlash("APPLICATION", application.Length));
                var fis = standIn.Commands.Where(c => c.StartsWith("fis") && !c.StartsWith("fis list")).Select(c => c.Substring(0, 9)).ToArray();
                Assert.Equal(new[] { "fis unloc", "fis erase", "fis write" }, fis);
            }
        }

        [Fact]
        public void File_information_panels_show_the_supported_devices_and_revisions()
        {
            var item = new FirmwareItem
            {
                SupportedHardwareVersions = new uint[] { 1, 9999 },
                SupportedHardwareTypeVersions = new[] { "1,2;3" },
                SupportedSoftwareIDs = new[] { 4 },
                LongInfoTextEN = "Release 2.0"
            };
            using (var file = new Zallevia.Firmware.Base.Forms.FirmwareFileInformation())
            {
                file.SetFirmwareItem(item);
                Assert.Equal("CMXX" + Environment.NewLine + "allDevices", file.Controls["supportedHardwareTypes"].Text);
                Assert.Equal("4", file.Controls["supportedApplicationTypes"].Text);
                Assert.Equal("Release 2.0", file.Controls["releaseInformation"].Text);
            }
            using (var cecc = new Zallevia.Firmware.CECC.Forms.FirmwareInformation())
            {
                cecc.SetFirmwareItem(item);
                Assert.Equal("1,2", cecc.Controls["hardwareCPUVersions"].Text);
                Assert.Equal("3", cecc.Controls["hardwareIOVersions"].Text);
            }
        }
    }
}
