using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Xunit;
using Zallevia.Scan;
using Zallevia.Sys.Persistance;
using GenericScanHandler = Zallevia.Scan.GenericMulticast.ScanHandler;

namespace Scan.Tests
{
    /// <summary>
    /// Part 154: device commands and diagnosis through the ScanHandlerContainer and the generic multicast scan handler against
    /// the stand-in's FGMC devices. The undirected scan goes to the address of the setting FGMC.ScanAddress (127.0.0.1); the
    /// devices report 127.0.0.1 as their own address, so the directed commands reach the stand-in too.
    /// </summary>
    [Collection("standin")]
    public class DevCmdContainerTests : IClassFixture<FgmcStandIn>
    {
        private readonly FgmcStandIn standIn;

        public DevCmdContainerTests(FgmcStandIn standIn)
        {
            this.standIn = standIn;
            foreach (var device in standIn.Devices)
                device.Ip = IPAddress.Loopback;
        }

        private static void WithContainer(Action<ScanHandlerContainer> action)
        {
            var container = new ScanHandlerContainer(true) { ConsoleMode = true, SearchTime = 2 };
            try
            {
                container.AddControl(new GenericScanHandler());
                Settings.Get(GenericScanHandler.ScanAddressSetting).SetValue("127.0.0.1");
                action(container);
            }
            finally
            {
                container.Dispose();
            }
        }

        [Fact]
        public void IdentifyTestModeRebootEnvironmentAndNetworkSettingsReachTheAddressedDevice()
        {
            var device = standIn.Devices[1];
            var other = standIn.Devices[0];
            WithContainer(container =>
            {
                container.Identify(device.MacText, null, 1);
                Assert.True(device.Identifying);
                // "Identify off" as the window's ribbon runs it: a command of the CommandHandler sent through the service provider.
                var scanned = container.GetDeviceInformation(device.MacText);
                var identifyOff = new CommandHandler(container.ServiceProvider, false).GetCommands(new List<ScanInformationVar> { scanned })
                    .SelectMany(g => g.Commands).SelectMany(c => c.Children).Single(c => c.CommandToExecute == "ActionIdentifyOff");
                Assert.True(identifyOff.Enabled);
                identifyOff.Execute(new Zallevia.EditorSDK.CommandEventArgs(identifyOff.ScanInformationVarListParam));
                System.Threading.SpinWait.SpinUntil(() => !device.Identifying, 10000);
                Assert.False(device.Identifying);

                container.SetTestMode(device.MacText, null, 1, string.Empty);
                Assert.True(device.TestMode);

                var reboots = device.Reboots;
                container.Reboot(device.MacText, null);
                Assert.Equal(reboots + 1, device.Reboots);

                var info = container.GetDeviceInformation(device.MacText);
                Assert.Equal("CPX-CEC-2", info.DeviceName);
                device.EnvVars["plc"] = "running";
                Assert.Equal("running", container.GetScanHandler(typeof(GenericScanHandler)).GetEnvironmentVar(info, "plc"));

                // A new loopback address, so nothing that follows can leave the machine.
                container.SetIPAddress(device.MacText, "127.0.0.2", "255.0.0.0", "127.0.0.254", null, false, true, null);
                Assert.Equal(new[] { "127.0.0.2", "255.0.0.0", "127.0.0.254" }, new[] { device.Ip, device.Mask, device.Gateway }.Select(a => a.ToString()));
                Assert.Equal(reboots + 2, device.Reboots);
                Assert.False(other.Identifying || other.TestMode);
                Assert.Equal(IPAddress.Loopback, other.Ip);
            });
        }

        [Fact]
        public void DiagnosisOverviewDetailsAndClear()
        {
            var device = standIn.Devices[0];
            WithContainer(container =>
            {
                var info = container.GetDeviceInformation(device.MacText);
                container.GetScanHandler(typeof(GenericScanHandler)).DiagnoseOverview(info);
                var generic = (Zallevia.Scan.GenericMulticast.NetInformationVar)info;
                System.Threading.SpinWait.SpinUntil(() => generic.DiagnosisOverview != null, 10000);
                Assert.Equal(1, generic.DiagnosisOverview.ActiveErrors);
                Assert.True(info.DeviceTypeAttached.IsDiagnoseMsgAvailable(info));

                var details = container.Diagnose(info);
                Assert.Equal(new[] { "Module missing", "Undervoltage" }, details.Select(d => d.DiagnoseMessage));
                Assert.True(details[0].IsActiveError);

                container.DiagnoseClear(info);
                System.Threading.SpinWait.SpinUntil(() => device.Diagnosis.Count <= 1, 10000);
                Assert.Equal(new[] { "Module missing" }, container.Diagnose(info).Select(d => d.DiagnoseMessage));
            });
        }

        [Fact]
        public void AnUnknownDeviceIsNotFoundAndACommandTheDeviceTypeLacksIsRefused()
        {
            WithContainer(container =>
            {
                var error = Assert.Throws<ScanHandlerContainerException>(() => container.Identify("00:0E:F0:09:09:09", null, 1));
                Assert.Equal(ScanHandlerContainerException.Errors.DeviceCouldNotBeScanned, error.Error);
                Assert.Null(container.GetDeviceInformation("00:0E:F0:09:09:09"));

                // A CPX-CMXX cannot be rebooted: refused before anything is sent.
                var cmxx = standIn.Devices[0];
                var reboots = cmxx.Reboots;
                error = Assert.Throws<ScanHandlerContainerException>(() => container.Reboot(cmxx.MacText, null));
                Assert.Equal(ScanHandlerContainerException.Errors.RebootNotPossible, error.Error);
                Assert.Equal(reboots, cmxx.Reboots);
            });
        }
    }
}
