using System.IO;
using System.Net;
using CmmpAsDriveStandIn;
using Xunit;
using Zallevia.CmmpAs.BackupRestore;
using Zallevia.Interfaces.DeviceCommunication.Enums;

namespace Firmware.Tests
{
    /// <summary>
    /// The CMMP-AS restore (088 RestoreDevice) against the drive stand-in on 127.0.0.1:8802.
    /// </summary>
    [Collection("CMMP-AS drive")]
    public class RestoreDeviceTests
    {
        [Fact]
        public void Restore_reports_a_parameter_the_drive_refused()
        {
            // The drive takes only 7 for its RS232 setting (component 1, object 0x0010).
            var file = Path.Combine(PackageFiles.Folder(), "refused.dco");
            File.WriteAllLines(file, new[]
            {
                "DEVICETYPE:0x00000010", "FIRMWAREVERSION:4.0.1501.1.2", "VERSIONBASEPARAMETERS:00010003",
                "VERSIONPOSITIONSET:00010001", "VERSIONCAMHEADER:00020000", "VERSIONCAMDATA:00020000",
                "USER[0]:0101:00000001", "USER[1]:0010:00000005"
            });
            using (var drive = new CmmpAsDrive(IPAddress.Loopback))
            {
                var tool = new CmmpAsBackupRestore();
                tool.Connect("127.0.0.1");
                var progress = new ProgressLog();
                var error = Assert.Throws<InvalidDataException>(() => tool.Restore(file, progress));
                Assert.Contains("USER[1]:0010", error.Message);
                Assert.DoesNotContain(progress.Steps, s => s.State == ProgressState.FinishedRestoreParameters);
                tool.Disconnect();
            }
        }
    }
}
