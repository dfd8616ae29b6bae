using System;
using System.IO;
using System.Net;
using Arp.Device.Interface.Services;
using Arp.System.Rsc;
using CommonRemotingControllerStandIn;
using Xunit;

namespace PlcNext.Tests
{
    /// <summary>
    /// Part 104: connecting to a PLCnext controller (stand-in on loopback), authenticating and
    /// getting its remote services, over TCP and over TLS.
    /// </summary>
    public class RscServiceManagerTests
    {
        [Fact]
        public void RscServiceManager_ConnectsOverTcp_AuthenticatesAndGetsServices()
        {
            using (var controller = new Controller(0))
            {
                controller.AddUser("admin", "plcnext");
                controller.Device.SetDeviceItem("General.Firmware.Version", "2024.6.1");
                controller.Start();
                RscServiceManager.Connect(ConnectionInfo.Create("tcp://127.0.0.1:" + controller.Port, 5000), "admin", "plcnext");
                try
                {
                    var deviceInfo = RscServiceManager.GetService<IDeviceInfoService>();
                    Assert.Equal("2024.6.1", deviceInfo.GetItem("General.Firmware.Version"));
                    Assert.Same(deviceInfo, RscServiceManager.GetService<IDeviceInfoService>());
                    Assert.Throws<InvalidOperationException>(() => RscServiceManager.Connect(ConnectionInfo.Create("tcp://127.0.0.1:" + controller.Port), "admin", "plcnext"));
                }
                finally
                {
                    RscServiceManager.Disconnect();
                }
                Assert.False(RscServiceManager.IsConnected);
            }
        }

        [Fact]
        public void RscServiceManager_ConnectsAgain_AfterAFailedConnect()
        {
            using (var controller = new Controller(0))
            {
                controller.AddUser("admin", "plcnext");
                controller.Start();
                try
                {
                    Assert.Throws<InvalidOperationException>(() => RscServiceManager.Connect(ConnectionInfo.Create("tcp://127.0.0.1:" + controller.Port, 5000), "admin", "wrong"));
                    Assert.False(RscServiceManager.IsConnected);

                    RscServiceManager.Connect(ConnectionInfo.Create("tcp://127.0.0.1:" + controller.Port, 5000), "admin", "plcnext");
                    Assert.NotNull(RscServiceManager.GetService<IDeviceInfoService>());
                }
                finally
                {
                    if (RscServiceManager.IsConnected)
                        RscServiceManager.Disconnect();
                }
            }
        }

        [Fact]
        public void ServiceManager_ConnectsOverTls_WithTheControllersOwnCertificate_WhenNotValidated()
        {
            using (var controller = new Controller(0, new TlsEndpoint("plcnext-standin")))
            using (var serviceManager = new ServiceManager())
            {
                controller.AddUser("admin", "plcnext");
                controller.Start();
                serviceManager.Connect(new ConnectionInfo("127.0.0.1", controller.Port),
                    new SecurityInfo(new NetworkCredential("admin", "plcnext"), "", validateCertificate: false));
                Assert.True(serviceManager.IsConnected);
                Assert.Equal("1.0.0", serviceManager.GetService<IDeviceInfoService>().GetItem("General.Firmware.Version"));
            }
        }

        [Fact]
        public void ServiceManager_RefusesTheCertificate_WhenValidating_AndAWrongPassword()
        {
            using (var controller = new Controller(0, new TlsEndpoint("plcnext-standin")))
            {
                controller.AddUser("admin", "plcnext");
                controller.Start();
                using (var serviceManager = new ServiceManager())
                {
                    Assert.ThrowsAny<IOException>(() => serviceManager.Connect(new ConnectionInfo("127.0.0.1", controller.Port),
                        new SecurityInfo(new NetworkCredential("admin", "plcnext"))));
                    Assert.False(serviceManager.IsConnected);
                }
                using (var serviceManager = new ServiceManager())
                {
                    var error = Assert.Throws<InvalidOperationException>(() => serviceManager.Connect(new ConnectionInfo("127.0.0.1", controller.Port),
                        new SecurityInfo(new NetworkCredential("admin", "wrong"), "", validateCertificate: false)));
                    Assert.Equal("Authentication failed while connecting to target with error 'InvalidCredentials'", error.Message);
                }
            }
        }
    }
}
