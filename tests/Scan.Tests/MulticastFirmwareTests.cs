using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Managers;

namespace Scan.Tests
{
    /// <summary>
    /// Part 154: the generic multicast firmware handlers of CDPX and CMMT-AS (package load, order code parse, controller replies).
    /// </summary>
    public class MulticastFirmwareTests
    {
        [Fact]
        public void A_CDPX_package_that_fails_to_extract_gives_no_firmware_information()
        {
            var package = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".fwp");
            try
            {
                using (var zip = new ZipArchive(File.Create(package), ZipArchiveMode.Create))
                {
                    using (var writer = new StreamWriter(zip.CreateEntry("FirmwareDescription.xml").Open()))
                        writer.Write("<Firmware xmlns=\"http://Zallevia.Scan.TaltetoMulticast.Firmware\"><Release /></Firmware>");
                    // The same component twice: the second one cannot be extracted over the first.
                    zip.CreateEntry("Boot");
                    zip.CreateEntry("Boot");
                }
                using (var handler = new Zallevia.Scan.GenericMulticast.Firmware.CDPX.FirmwareHandler("fwp"))
                {
                    handler.LoadFirmware(package);
                    Assert.StartsWith("Error when extracting", handler.LastError);
                    Assert.False(handler.TryGetFirmwareInformation(new Dictionary<string, object>(), out _, out _, out _, "EN"));
                }
            }
            finally
            {
                File.Delete(package);
            }
        }

        [Fact]
        public void A_customer_firmware_part_of_a_CMMT_order_code_keeps_the_rated_current()
        {
            const string noc = "CMMT-AS-C5-11A-P3-EC-S1-C001";
            Assert.Equal(5u, new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager.CmmtCompatibilityManager().ParseNocCode(noc).RatedCurrent);
            var info = new CmmtCompatibilityManager(null).ParseNocCode(noc);
            Assert.Equal(5u, info.RatedCurrent);
            Assert.Equal("C001", info.FirmwareType);
        }

        [Fact]
        public void A_CMMT_MP_safety_status_that_cannot_be_read_counts_as_active()
        {
            // Not connected, so the status read fails.
            var manager = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Managers.CommunicationManager(null);
            Assert.True(manager.CheckSafetyFunctionActive(out var activeSafetyFunctions));
            Assert.Empty(activeSafetyFunctions);
        }

        [Fact]
        public void A_CMMT_text_reply_cut_off_by_the_controller_is_a_failure()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var testDone = new TaskCompletionSource<bool>();
            var controller = Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    stream.ReadTimeout = 10000;
                    var request = new byte[5];
                    for (int read = 0, n = 1; read < request.Length && n > 0; read += n)
                        n = stream.Read(request, read, request.Length - read);
                    stream.Write(new byte[] { (byte)'O', (byte)'K' }, 0, 2);
                    // The reply ends without its terminating zero byte.
                    client.Client.Shutdown(SocketShutdown.Send);
                    testDone.Task.Wait(10000);
                }
            });
            try
            {
                var manager = new CmmtCommunicationManager(null, portNumber: ((IPEndPoint)listener.LocalEndpoint).Port)
                {
                    ControllerIpAddress = IPAddress.Loopback
                };
                Assert.Equal(UpdateManagerReturnCode.UpdateStepOk, manager.Connect());
                Assert.Equal(UpdateManagerReturnCode.RequestResponseFailed,
                    manager.SendAndReceiveMessage(Encoding.ASCII.GetBytes("INFO\0"), false, out var reply));
                Assert.Empty(reply);
                manager.Disconnect();
            }
            finally
            {
                testDone.SetResult(true);
                listener.Stop();
                Task.WaitAny(new[] { controller }, 10000);
            }
        }
    }
}
