using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;
using Zallevia.Data;
using Zallevia.Scan;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Helpers;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Managers;

namespace Scan.Tests
{
    /// <summary>
    /// Part 154: FFWU packages of the CMXL, PGVA and VEMD handlers, and the CMMT-AS-MP progress poll and drive status reads.
    /// </summary>
    public class MulticastFirmwarePackageTests
    {
        [Theory]
        [InlineData("")]
        [InlineData("<whitelist><env key=\"prod-id\" match=\"1\" /><env key=\"prod-id\" match=\"2\" /></whitelist>")]
        public void A_package_without_a_whitelist_or_with_a_repeated_key_gives_firmware_information(string whitelist)
        {
            var package = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ffwu");
            File.WriteAllText(package, "<firmware version=\"1\"><head><version>1.2.3</version><changelog lang=\"en\">Notes</changelog>"
                + "<date>2024-01-02</date>" + whitelist + "</head></firmware>");
            try
            {
                foreach (FirmwareHandlerBase handler in new FirmwareHandlerBase[]
                {
                    new Zallevia.Scan.GenericMulticast.Firmware.CMXL.FirmwareHandler("ffwu"),
                    new Zallevia.Scan.GenericMulticast.Firmware.PGVA.FirmwareHandler("ffwu"),
                    new Zallevia.Scan.GenericMulticast.Firmware.VEMD.FirmwareHandler("ffwu"),
                })
                {
                    handler.LoadFirmware(new FileDataReader(package), true);
                    Assert.True(handler.IsFirmwareLoaded, handler.LastError);
                    var informations = new Dictionary<string, object>();
                    Assert.True(handler.TryGetFirmwareInformation(informations, out _, out _, out _, "en"));
                    Assert.Equal(whitelist == "" ? 2 : 3, informations.Count);
                }
            }
            finally
            {
                File.Delete(package);
            }
        }

        [Fact]
        public void A_CMMT_MP_progress_reply_with_a_field_too_short_is_no_progress()
        {
            Assert.Null(UpdateProgress.Parse(Encoding.UTF8.GetBytes("GETUPDATEINFO;STATE;JOBS/1/2;PROGRESS/10/20")));
            Assert.Null(UpdateProgress.Parse(Encoding.UTF8.GetBytes("GETUPDATEINFO;STATE/Running;JOBS/1;PROGRESS/10/20")));
            Assert.Null(UpdateProgress.Parse(Encoding.UTF8.GetBytes("GETUPDATEINFO;STATE/Running;JOBS/1/2;PROGRESS/10")));
        }

        [Fact]
        public void A_CMMT_MP_progress_poll_with_a_long_interval_stops_without_an_error()
        {
            using (var device = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                var port = ((IPEndPoint)device.Client.LocalEndPoint).Port;
                device.Client.ReceiveTimeout = 10000;
                var listener = new UpdateProgressListener(IPAddress.Loopback, new ScanLogger("test"), port, 60000);
                Assert.True(listener.StartListener());
                // The device never answers; after the first two requests the poll waits out its interval.
                var from = new IPEndPoint(IPAddress.Any, 0);
                device.Receive(ref from);
                device.Receive(ref from);
                Assert.True(listener.StopListener());
            }
        }

        [Fact]
        public void A_CMMT_MP_drive_status_read_without_a_connection_is_false()
        {
            var manager = new CommunicationManager(null, ControllerUserRoleType.Undefined, "", 30, 7507, false, 10000, 10000);
            Assert.False(manager.CheckBrakeIsEngaged());
            Assert.False(manager.CheckPowerStageIsInactive());
        }
    }
}
