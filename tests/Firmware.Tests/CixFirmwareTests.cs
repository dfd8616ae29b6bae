using System.Collections.Generic;
using System.IO;
using Xunit;
using Zallevia.Data;
using Zallevia.Firmware.CIX;
using Zallevia.FirmwareInterfaces.CIX;

namespace Firmware.Tests
{
    /// <summary>
    /// CIX firmware module (253): an S-record firmware container is saved, loaded and described;
    /// connecting needs a serial port.
    /// </summary>
    public class CixFirmwareTests
    {
        [Fact]
        public void Cix_container_is_loaded_and_connect_reports_a_missing_serial_port()
        {
            var file = Path.Combine(PackageFiles.Folder(), "fb13.fww");
            var firmware = FirmwareVar.CreateFB13ApplicationTemplate();
            firmware.SWRevision = "V1.5";
            firmware.AddReleaseNote("EN", "Profibus start-up fixed");
            firmware.AddDataItem("S00F000068656C6C6F202020202000003C");
            firmware.AddDataItem("S1130000285F245F2212226A000424290008237C2A");
            var container = new FirmwareContainer();
            container.AddFirmwareVar(firmware);
            container.SaveCompactData(file);

            using (var manager = new FirmwareManager())
            {
                Assert.True(manager.LoadFirmware(new FileDataReader(file), false), manager.LastError);
                Assert.Equal("V1.5", manager.GetReleaseSWRevision());
                Assert.Equal("Profibus start-up fixed", manager.GetReleaseDescription());

                var error = manager.Connect("/dev/no-such-serial-port", false, "CPX-FB13", 202, 0, out _, out _);
                Assert.Equal(ConnectError.SerialPortError, error);
                Assert.False(manager.DeviceIsConnected);
            }
            using (var empty = new FirmwareManager())
                Assert.Equal(ConnectError.NoFirmwareLoaded, empty.Connect("/dev/ttyS0", false, "CPX-FB13", 202, 0, out _, out _));
        }

        [Fact]
        public void Firmware_information_in_another_language_keeps_the_current_language()
        {
            var file = Path.Combine(PackageFiles.Folder(), "fb13-notes.fww");
            var firmware = FirmwareVar.CreateFB13ApplicationTemplate();
            firmware.AddReleaseNote("EN", "Profibus start-up fixed");
            firmware.AddReleaseNote("DE", "Profibus-Anlauf behoben");
            firmware.AddDataItem("S00F000068656C6C6F202020202000003C");
            var container = new FirmwareContainer();
            container.AddFirmwareVar(firmware);
            container.SaveCompactData(file);

            using (var manager = new FirmwareManager())
            {
                Assert.True(manager.LoadFirmware(new FileDataReader(file), false), manager.LastError);
                manager.Language = "EN";

                manager.GetFirmwareInformation(new Dictionary<string, object>(), out _, out var shortInformation, out _, "DE");

                Assert.Equal("Profibus-Anlauf behoben", shortInformation);
                Assert.Equal("EN", manager.Language);
                Assert.Equal("Profibus start-up fixed", manager.GetReleaseDescription());
            }
        }
    }
}
