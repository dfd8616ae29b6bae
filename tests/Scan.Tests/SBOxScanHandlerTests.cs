using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ScanDeviceStandIn;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan;
using Zallevia.Sys.Persistance;
using CommandEventArgs = Zallevia.Scan.CommandEventArgs;
using SBOxScanHandler = Zallevia.Scan.SBOxMulticast.ScanHandler;
using SBOxInformationVar = Zallevia.Scan.SBOxMulticast.NetInformationVar;

namespace Scan.Tests
{
    /// <summary>
    /// The SBOx scan handler of Zallevia.Scan against the SBOx devices of the stand-in (same UDP port as the generic protocol):
    /// the scan reports each device once with its device type, the network settings reach the device only with its password.
    /// </summary>
    [Collection("standin")]
    public class SBOxScanHandlerTests : IClassFixture<FgmcStandIn>
    {
        private readonly FgmcStandIn standIn;
        private readonly List<SboxDevice> devices;
        private readonly SBOxScanHandler handler;
        private readonly List<ScanInformationVar> scanned = new List<ScanInformationVar>();
        private readonly List<CommandEventArgs> finished = new List<CommandEventArgs>();
        private readonly AutoResetEvent commandFinished = new AutoResetEvent(false);

        public SBOxScanHandlerTests(FgmcStandIn standIn)
        {
            this.standIn = standIn;
            devices = SboxDevice.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sbox-devices.txt"));
            standIn.Responder.Sbox = new SboxResponder(devices);
            handler = new SBOxScanHandler { ServiceProvider = new EditorServiceProvider(new VariableCollection(), new Zallevia.EditorSDK.Translation.TranslationTable(new[] { "EN" }), null) };
            Settings.Get(SBOxScanHandler.ScanAddressSetting).SetValue("127.0.0.1");
            handler.DeviceScanned += (sender, e) => { lock (scanned) scanned.Add(e.Device); };
            handler.Command += (sender, e) =>
            {
                if (!e.Finished) return;
                lock (finished) finished.Add(e);
                commandFinished.Set();
            };
        }

        private CommandEventArgs WaitFor(Commands command)
        {
            for (int i = 0; i < 20; i++)
            {
                lock (finished)
                {
                    var e = finished.FirstOrDefault(f => f.Command == command);
                    if (e != null) { finished.Remove(e); return e; }
                }
                commandFinished.WaitOne(500);
            }
            throw new TimeoutException(command + " did not finish");
        }

        [Fact]
        public void ScanFindsTheDevicesAndSetsTheirNetworkSettingsWithThePassword()
        {
            handler.Scan(1);
            Assert.True(WaitFor(Commands.Scan).Succeded);
            Assert.Equal(new[] { "SBO-C", "SBO-M" }, scanned.Select(d => d.DeviceTypeAttached.HardwareTypeName).OrderBy(n => n));
            var camera = (SBOxInformationVar)scanned.Single(d => d.MAC == "00:0E:F0:CC:00:03");
            Assert.Equal("127.0.0.43", camera.Address);
            Assert.Equal("sbo-cam-3", camera.DeviceName);
            Assert.Equal("SBOxMulticast", camera.ProtocolName);

            // SBO-C has a password: a wrong one is refused and the device keeps its address.
            camera.UpdateIP("192.168.41.7", "255.255.0.0", "192.168.41.1", null, false, "wrong");
            handler.UpdateNetWorkProperties(camera, 2, true);
            Assert.False(WaitFor(Commands.UpdateNetWorkProperties).Succeded);
            Assert.Equal("127.0.0.43", devices[1].Ip.ToString());

            camera.UpdateIP("192.168.41.7", "255.255.0.0", "192.168.41.1", null, false, "secret");
            handler.UpdateNetWorkProperties(camera, 2, true);
            Assert.True(WaitFor(Commands.UpdateNetWorkProperties).Succeded);
            Assert.Equal(new[] { "192.168.41.7", "255.255.0.0", "192.168.41.1" }, new[] { devices[1].Ip, devices[1].Mask, devices[1].Gateway }.Select(a => a.ToString()));
            Assert.False(devices[1].Dhcp);
            Assert.Equal(1, devices[1].Reboots);
            Assert.Equal("127.0.0.41", devices[0].Ip.ToString()); // the directed request reached only that device
        }
    }
}
