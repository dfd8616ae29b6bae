using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan;
using Zallevia.Scan.Protocol.NFSNetscan;
using CommandEventArgs = Zallevia.Scan.CommandEventArgs;
using NFSScanHandler = Zallevia.Scan.NFSNetscan.ScanHandler;
using NFSInformationVar = Zallevia.Scan.NFSNetscan.NetInformationVar;

namespace Scan.Tests
{
    /// <summary>
    /// The NFS Netscan scan handler of Zallevia.Scan against the stand-in's NFS Netscan devices: found with their device type and
    /// part number, identified, and given new network settings.
    /// </summary>
    [Collection("standin")]
    public class NFSNetscanScanHandlerTests
    {
        [Fact]
        public void ScanIdentifyAndNetworkSettings()
        {
            using (var standIn = new StandIn())
            {
                Scanner.Destination = standIn.NetscanEndPoint;
                var handler = new NFSScanHandler { ServiceProvider = new EditorServiceProvider(new VariableCollection(), new Zallevia.EditorSDK.Translation.TranslationTable(new[] { "EN" }), null) };
                var scanned = new List<ScanInformationVar>();
                var finished = new List<CommandEventArgs>();
                var done = new AutoResetEvent(false);
                handler.DeviceScanned += (sender, e) => { lock (scanned) scanned.Add(e.Device); };
                handler.Command += (sender, e) => { if (e.Finished) { lock (finished) finished.Add(e); done.Set(); } };

                handler.Scan(1);
                Assert.True(done.WaitOne(10000));
                Assert.Equal(Commands.Scan, finished.Last().Command);
                Assert.Equal(new[] { "CMMO-ST", "EMCA" }, scanned.Select(d => d.DeviceTypeAttached.HardwareTypeName).OrderBy(n => n));
                var gripper = (NFSInformationVar)scanned.Single(d => d.DeviceTypeAttached.HardwareTypeName == "CMMO-ST");
                Assert.Equal("1512316", gripper.PartNumber); // from the identcode CMMO-ST-C5-1-DIOP
                Assert.Equal("NFSNetscan", gripper.ProtocolName);

                var device = standIn.Devices.Single(d => d.DeviceType == "CMMO-ST-C5-1-DIOP");
                handler.Identify(gripper, 1);
                Assert.True(finished.Last().Succeded);
                SpinWait.SpinUntil(() => device.Identifying, 10000);
                Assert.True(device.Identifying);

                gripper.UpdateIP("192.168.11.9", "255.255.255.0", "192.168.11.1", null, false, string.Empty);
                handler.UpdateNetWorkProperties(gripper, 2, true);
                Assert.Equal(Commands.UpdateNetWorkProperties, finished.Last().Command);
                Assert.True(finished.Last().Succeded);
                Assert.Equal("192.168.11.9", device.IpAddress.ToString());
                handler.Dispose();
            }
        }
    }
}
