using System;
using System.Linq;
using ControlInterface;
using Evvario.Communication.Sdr;
using Xunit;

namespace CmxrComm.Tests
{
    /// <summary>124: the PLC network scan and IP configuration through the native NetConfig library (its stand-in).</summary>
    public class PlcScanTests : IDisposable
    {
        private readonly ControllerFixture controller = new ControllerFixture();

        public PlcScanTests()
        {
            Environment.SetEnvironmentVariable("NETCONFIG_STANDIN_ENDPOINT", controller.Address + ":" + controller.StandIn.Scan.Port);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("NETCONFIG_STANDIN_ENDPOINT", null);
            controller.Dispose();
        }

        [Fact]
        public void SearchPLC_FindsTheControllerAndItsConfigurationCanBeReadAndSet()
        {
            PLC[] plcs;
            Assert.Equal(PLCScanResult.OK, PLCScanService.GetInstance().SearchPLC("", 5, out plcs));
            PLC plc = plcs.Single();
            Assert.Equal("CMXR-C2", plc.Device);
            Assert.Equal(controller.Address, plc.IP);
            Assert.Equal("Stop", plc.State);

            Assert.Equal(PLCScanResult.OK, plc.GetIPConfig());
            Assert.Equal("255.0.0.0", plc.Subnet);
            Assert.Equal(PLCScanResult.OK, plc.SetIPConfig(plc.MAC, controller.Address, "255.255.0.0", "127.77.0.1", true, false));
            Assert.Equal("255.255.0.0", controller.StandIn.Scan.Subnet);
            Assert.True(controller.StandIn.Scan.Multireply);
            Assert.Equal("255.255.0.0", plc.Subnet);

            Assert.Equal(PLCScanResult.OK, plc.SyncTime(new DateTime(2030, 1, 2, 3, 4, 5, DateTimeKind.Utc)));
            Assert.InRange((controller.StandIn.State.Now.ToUniversalTime() - new DateTime(2030, 1, 2, 3, 4, 5, DateTimeKind.Utc)).TotalSeconds, -1, 5);
            Assert.Equal(PLCScanResult.OK, plc.RebootPLC());
            Assert.Equal(1, controller.StandIn.State.Restarts);
        }

        [Fact]
        public void SearchPLC_WithAKeyMatchingNothing_FindsNothing()
        {
            PLC[] plcs;
            Assert.Equal(PLCScanResult.OK, PLCScanService.GetInstance().SearchPLC("10.", 5, out plcs));
            Assert.Empty(plcs);
        }

        [Fact]
        public void SetIPConfig_WithAnInvalidAddress_FailsAndKeepsTheOldSettings()
        {
            PLC[] plcs;
            PLCScanService.GetInstance().SearchPLC("", 5, out plcs);
            PLC plc = plcs.Single();
            Assert.Equal(PLCScanResult.Failed, plc.SetIPConfig(plc.MAC, "300.1.1.1", "255.0.0.0", "0.0.0.0", false, false));
            Assert.Equal(controller.Address, plc.IP);
            Assert.Equal(controller.Address, controller.StandIn.Scan.Ip);
        }
    }
}
