using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using CmmpAsDriveStandIn;
using Xunit;
using Zallevia.CmmpAs.BackupRestore;
using Zallevia.CmmpAs.Firmwaredownload;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Interfaces.DeviceCommunication.Enums;
using Zallevia.MtxClient;
using Zallevia.MtxClient.Can;
using Zallevia.MtxClient.Enums;
using Zallevia.MtxClient.Mtx;
using Zallevia.RawCommunication.Connections.Udp;

namespace Firmware.Tests
{
    internal class ProgressLog : IToolProgress
    {
        public readonly List<(double Overall, ProgressState State)> Steps = new List<(double, ProgressState)>();

        public void UpdateProgress(double overallProgress, double subProgress, ProgressState progressState)
        {
            lock (Steps)
                Steps.Add((overallProgress, progressState));
        }
    }

    /// <summary>
    /// The CMMP-AS parts (093 MTX client, 109 firmware download, 088 backup/restore) against the
    /// drive stand-in on 127.0.0.1:8802 (the port the parts use).
    /// </summary>
    [Collection("CMMP-AS drive")]
    public class CmmpAsDriveTests
    {
        [Fact]
        public void MtxClient_reads_and_writes_mtx_and_can_objects()
        {
            using (var drive = new CmmpAsDrive(IPAddress.Loopback))
            {
                var client = new ZalleviaMtxClient();
                client.Connect(new RawUdpConnectionParameters(new IPEndPoint(IPAddress.Loopback, drive.Port)));

                client.GetActualDeviceData();
                Assert.Equal("CMMP-AS-C2-3A-M3", client.DeviceControllerName);
                Assert.Equal("4.0.1501.1.2", client.DeviceFirmwareVersion);
                Assert.Equal("0x00000010", client.DeviceFamilyId);
                Assert.Equal("3.2", client.DeviceHardwareVersion);

                var speed = new MtxObject(0x0101, DataTypes.UInt32) { Value = 0x1234 };
                Assert.True(client.WriteMtxObject(speed, 500).Success);
                Assert.Equal(0x1234, drive.GetValue(0, 0x0101));
                var readBack = new MtxObject(0x0101, DataTypes.UInt32);
                Assert.True(client.ReadMtxObject(readBack, CommunicationTypes.ReadValue, 500).Success);
                Assert.Equal(0x1234, readBack.Value);

                // An object the drive does not know gives the device's error code, not a value.
                var unknown = client.ReadMtxObject(new MtxObject(0x7777, DataTypes.UInt32), CommunicationTypes.ReadValue, 500);
                Assert.False(unknown.Success);
                Assert.Equal(4, unknown.ErrorCode);

                var can = new CanObject(0x2000, 1, DataTypes.UInt16) { Value = 0x00AB };
                Assert.True(client.WriteCanObject(can, 500).Success);
                var canBack = new CanObject(0x2000, 1, DataTypes.UInt32);
                Assert.True(client.ReadCanObject(canBack, 500).Success);
                Assert.Equal(0xAB, canBack.Value);
                client.Disconnect();
            }
        }

        [Fact]
        public void Backup_writes_the_parameter_set_and_restore_brings_it_back_after_a_change()
        {
            var folder = PackageFiles.Folder();
            var backupFile = Path.Combine(folder, "drive.dco");
            using (var drive = new CmmpAsDrive(IPAddress.Loopback))
            {
                drive.SetValue(0, 0x0201, 11, selector: 0);
                drive.SetValue(0, 0x0201, 22, selector: 1);
                drive.SetValue(0, 0x0300, 500, selector: 3);
                var tool = new CmmpAsBackupRestore();
                tool.Connect("127.0.0.1");
                var progress = new ProgressLog();
                tool.Backup(backupFile, progress);

                var lines = File.ReadAllLines(backupFile);
                Assert.Equal("DEVICETYPE:0x00000010", lines[0]);
                Assert.Equal("FIRMWAREVERSION:4.0.1501.1.2", lines[1]);
                Assert.Equal("VERSIONBASEPARAMETERS:00010003", lines[2]);
                Assert.Contains("USER[0]:0101:000007D0", lines);
                Assert.Contains("USER[1]:0102:00000003", lines);
                var arrayCells = lines.SkipWhile(l => l != "MULT[0]:0200:00000001").Skip(1).First();
                Assert.Equal("USER[0]:0201:00000016", arrayCells);
                Assert.Equal("USER[0]:0300:000001F4", lines.SkipWhile(l => l != "POSI[0]:0555:00000003").Skip(1).First());
                Assert.Equal(ProgressState.FinishedBackupParameters, progress.Steps.Last().State);

                // Changed on the drive and saved there; the restore writes the backup back, saves and restarts.
                drive.SetValue(0, 0x0101, 9999);
                drive.SetValue(0, 0x0201, 0, selector: 1);
                tool.MtxClient.Save();
                tool.Restore(backupFile, progress);
                Assert.Equal(2000, drive.GetValue(0, 0x0101));
                Assert.Equal(22, drive.GetValue(0, 0x0201, selector: 1));
                Assert.Equal(ProgressState.FinishedRestoreParameters, progress.Steps.Last().State);
                tool.Disconnect();
            }
        }

        [Fact]
        public void Restore_refuses_a_backup_of_other_firmware()
        {
            var file = Path.Combine(PackageFiles.Folder(), "other.dco");
            File.WriteAllLines(file, new[]
            {
                "DEVICETYPE:0x00000010", "FIRMWAREVERSION:9.9.9.9.9", "VERSIONBASEPARAMETERS:00010003",
                "VERSIONPOSITIONSET:00010001", "VERSIONCAMHEADER:00020000", "VERSIONCAMDATA:00020000", "USER[0]:0101:00000001"
            });
            using (var drive = new CmmpAsDrive(IPAddress.Loopback))
            {
                var tool = new CmmpAsBackupRestore();
                tool.Connect("127.0.0.1");
                var error = Assert.Throws<InvalidDataException>(() => tool.Restore(file, null));
                Assert.Contains("9.9.9.9.9", error.Message);
                Assert.Equal(2000, drive.GetValue(0, 0x0101));
                tool.Disconnect();
            }
        }

        /// <summary>
        /// S0 header record as the CMMP-AS firmware check reads it: identifier, header version,
        /// family (0x10 in bits 8..15), firmware version/custom/release, hardware and plug-in ranges.
        /// </summary>
        internal static string S0Record(uint fwVersion, uint fwCustom, uint fwRelease, uint family = 0x10)
        {
            var payload = "000000" + "466573746F204669726D77617265" + "00010002" + (family << 8).ToString("X8")
                          + fwVersion.ToString("X8") + fwCustom.ToString("X8") + fwRelease.ToString("X8")
                          + "00000000" + "FFFFFFFF" + "00000000" + "FFFFFFFF";
            return "S0" + payload + Checksum(payload);
        }

        internal static string Checksum(string hexPairs)
        {
            var sum = 0;
            for (var i = 0; i < hexPairs.Length; i += 2)
                sum += int.Parse(hexPairs.Substring(i, 2), NumberStyles.AllowHexSpecifier);
            return (~sum & 0xFF).ToString("X2");
        }

        [Fact]
        public void Firmware_file_check_and_download_flash_the_drive()
        {
            var folder = PackageFiles.Folder();
            var file = Path.Combine(folder, "cmmp.s");
            var records = new List<string> { S0Record(0x00050001, 7, 0x00020003) };
            for (var address = 0; address < 40; address++)
            {
                var pairs = "15" + (address * 16).ToString("X6") + string.Concat(Enumerable.Repeat("A5", 16));
                records.Add("S2" + pairs + Checksum(pairs));
            }
            File.WriteAllText(file, string.Join("\r\n", records) + "\r\n");

            var badFamily = Path.Combine(folder, "other.s");
            File.WriteAllText(badFamily, S0Record(0x00050001, 7, 0x00020003, family: 0x33) + "\r\n");

            using (var drive = new CmmpAsDrive(IPAddress.Loopback))
            {
                var tool = new CmmpAsFirmwareDownload();
                tool.Connect("127.0.0.1");
                Assert.False(tool.IsValidFirmwareFile(badFamily));
                Assert.True(tool.IsValidFirmwareFile(file));
                Assert.Equal("5.1.7.2.3", tool.FileFirmwareVersion);
                Assert.Equal("0x00000010", tool.FileFamilyId);

                var progress = new ProgressLog();
                tool.UpdateFirmware(file, progress);
                Assert.Equal(40, drive.FlashedRecords);
                Assert.True(tool.DeviceFirmwareIsValid);
                tool.GetActualDeviceData();
                Assert.Equal("5.1.7.2.3", tool.DeviceFirmwareVersion);
                Assert.Contains(progress.Steps, s => s.State == ProgressState.TransferFirmware);
                Assert.Equal(100, progress.Steps.Last().Overall);
                tool.Disconnect();
            }
        }
    }
}
