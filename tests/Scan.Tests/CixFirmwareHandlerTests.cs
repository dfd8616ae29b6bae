using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zallevia.Scan;
using Zallevia.Scan.CIX.Devices;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Firmware;

namespace Scan.Tests
{
    /// <summary>
    /// Part 154: the CIX firmware handler of a CPX-FB13 node (serial line) with its firmware module (253) loaded by name.
    /// </summary>
    public class CixFirmwareHandlerTests
    {
        [Fact]
        public void Connecting_without_a_loaded_firmware_file_is_refused_and_offers_no_forced_download()
        {
            var container = new ScanHandlerContainer(true) { ConsoleMode = true };
            try
            {
                var cix = new Zallevia.Scan.CIX.ScanHandler();
                container.AddControl(cix);
                using (var handler = new DeviceCPX_FB13(cix, null).CreateFirmwareHandler(container.ServiceProvider, null, null))
                {
                    handler.Silent = true;
                    handler.ConsoleMode = true; // as the device tool's command line: a question takes its default answer
                    handler.ActiveInterface = new Interface("/dev/no-such-serial-port", RS232InterfaceType.Instance);
                    var actions = new List<DeviceActions>();
                    handler.Progress += (s, e) => actions.Add(e.Action);
                    handler.ConnectSync();
                    Assert.Equal(DeviceActions.NotConnected, actions.Last());
                    Assert.NotEqual(FirmwareLoadState.FirmwareFileMatch, handler.FirmwareFileLoadState);
                }
            }
            finally
            {
                container.Dispose();
            }
        }
    }
}
