using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ScanDeviceStandIn;
using Xunit;
using Zallevia.Scan;
using Zallevia.Scan.DeviceTool;
using Zallevia.Scan.Protocol.WAY;
using Zallevia.Sys.Persistance;
using TaltetoScanHandler = Zallevia.Scan.TaltetoMulticast.ScanHandler;

namespace Scan.Tests
{
    [Collection("standin")]
    public class WhereAreYouTests
    {
        private static List<WAYInfoV7> Scan(WhereAreYou way, int time, out ScanFinishedEventArgs finished)
        {
            var found = new List<WAYInfoV7>();
            ScanFinishedEventArgs end = null;
            using (var done = new ManualResetEvent(false))
            {
                way.DeviceScanned += (s, e) => { lock (found) found.Add(e.Device); };
                way.ScanFinished += (s, e) => { end = e; done.Set(); };
                way.Scan(time);
                Assert.True(done.WaitOne(5000));
            }
            finished = end;
            return found.OrderBy(d => d.MACAddress).ToList();
        }

        [Fact]
        public void Scan_reports_each_device_once_and_sets_an_ip_address_by_mac()
        {
            var devices = WayDevice.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "way-devices.txt"));
            using (var responder = new WayResponder(devices, 0))
            {
                Environment.SetEnvironmentVariable("WAY_STANDIN_ENDPOINT", "127.0.0.1:" + responder.Port);
                try
                {
                    var way = new WhereAreYou(false);
                    ScanFinishedEventArgs finished;
                    var found = Scan(way, 800, out finished);

                    Assert.False(finished.Cancelled);
                    Assert.False(way.Scanning);
                    Assert.Equal(2, found.Count);
                    Assert.Equal("CPX-E-CEC-C1-PN", found[0].Driver);
                    Assert.Equal("127.0.0.5", found[0].IPAddress);
                    Assert.Equal("ARM926EJ-S", found[1].CPU);

                    way.SetDeviceIPAddress("00:0E:F0:BB:00:02", "192.168.30.77", "255.255.0.0");
                    Assert.Equal("192.168.30.77", devices[1].Ip);
                    Assert.Equal("255.255.0.0", devices[1].Mask);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("WAY_STANDIN_ENDPOINT", null);
                }
            }
        }

        [Fact]
        public void Scan_without_an_answering_device_finds_nothing_and_stop_cancels()
        {
            var way = new WhereAreYou(true);
            ScanFinishedEventArgs finished = null;
            way.ScanFinished += (s, e) => finished = e;
            way.Scan(5000);
            Assert.True(way.Scanning);
            way.StopScan();
            Assert.True(finished.Cancelled);
            Assert.False(way.Scanning);
        }

        [Fact]
        public void A_lookup_right_after_another_finds_its_talteto_controller_beside_the_search()
        {
            // the device tool's command line on one container: the search (its stand-in answering) and the Talteto scan, whose
            // controllers answer at its end, finish together; a lookup's search finish must not end the next lookup
            using (var way = new WayResponder(WayDevice.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "way-devices.txt")), 0))
            using (var talteto = new TaltetoResponder(TaltetoDevice.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "talteto-devices.txt")), 0))
            {
                Environment.SetEnvironmentVariable("WAY_STANDIN_ENDPOINT", "127.0.0.1:" + way.Port);
                var container = new ScanHandlerContainer(true, false) { ConsoleMode = true, SearchTime = 1 };
                container.AddControl(new Zallevia.Scan.WhereAreYou.ScanHandler());
                container.AddControl(new TaltetoScanHandler());
                Settings.Get(TaltetoScanHandler.ScanAddressSetting).SetValue("127.0.0.1");
                Settings.Get(TaltetoScanHandler.PortSetting).SetValue(talteto.Port);
                try
                {
                    foreach (var address in new[] { "127.0.0.2", "127.0.0.1", "127.0.0.2" })
                        Assert.Equal(0, CommandLineHandler.DisplayDeviceInfo(container, address));
                }
                finally
                {
                    container.Dispose();
                    Environment.SetEnvironmentVariable("WAY_STANDIN_ENDPOINT", null);
                }
            }
        }
    }
}
