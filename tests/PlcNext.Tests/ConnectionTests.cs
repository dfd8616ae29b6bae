using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using DeviceProductItem = Arp.System.Lm.Services.Internal.ProductItem;
using CommonRemotingControllerStandIn;
using Xunit;
using Zallevia.PLCnext.Rsc;
using Zallevia.PLCnext.Rsc.Apps;
using Zallevia.PLCnext.Rsc.Exceptions;

namespace PlcNext.Tests
{
    /// <summary>
    /// Part 166: ConnectionManager against the controller stand-in, and the jobs of a connection
    /// (firmware, apps, device parameters, licences) behind the certificate check.
    /// </summary>
    public class ConnectionTests
    {
        private static SecureString Secure(string text)
        {
            var secure = new SecureString();
            foreach (var c in text)
            {
                secure.AppendChar(c);
            }
            return secure;
        }

        [Fact]
        public async Task ConnectAsync_RefusesTheController_WhenNoTrustedRootSignedItsCertificate()
        {
            using (var controller = new Controller(0, new TlsEndpoint("plcnext-standin")))
            {
                controller.AddUser(ControllerConnection.User, ControllerConnection.Password);
                controller.Start();
                var manager = new ConnectionManager();
                await Assert.ThrowsAsync<ConnectionException>(() =>
                    manager.ConnectAsync(ControllerConnection.User, Secure(ControllerConnection.Password), IPAddress.Loopback, controller.Port));
            }
        }

        [Fact]
        public async Task UpdateFirmwareAsync_CopiesTheImage_StartsTheUpdate_AndFollowsItToTheRestart()
        {
            using (var plc = new ControllerConnection())
            {
                var image = Enumerable.Range(0, 100000).Select(i => (byte)i).ToArray();
                var progress = new ProgressLog();
                await plc.Connection.UpdateFirmwareAsync(new MemoryStream(image), progress);

                Assert.Equal(image, plc.Controller.Device.InstalledFirmware);
                Assert.Null(plc.Controller.Device.GetFile(PlcnextDevice.FirmwareImagePath));
                Assert.Equal(100, progress.Values.Last());
                Assert.Contains(80, progress.Values);
            }
        }

        [Fact]
        public async Task UpdateFirmwareAsync_FailsWithTheControllersFailureNotification()
        {
            using (var plc = new ControllerConnection())
            {
                var error = await Assert.ThrowsAsync<FirmwareUpdateException>(() => plc.Connection.UpdateFirmwareAsync(new MemoryStream()));
                Assert.Equal("Security.Arp.Device.Interface.FirmwareUpdateFailed", error.Message);
                Assert.Null(plc.Controller.Device.InstalledFirmware);
            }
        }

        [Fact]
        public async Task Apps_AreInstalledFromAPackage_Listed_AndUninstalled()
        {
            using (var plc = new ControllerConnection())
            {
                var progress = new ProgressLog();
                await plc.Connection.InstallAppAsync(new MemoryStream(AppPackages.Create(AppPackages.AppInfo("60002172000551"))), progress);

                var app = Assert.Single(await plc.Connection.GetInstalledAppsAsync());
                Assert.Equal("Demo app", app.Name);
                Assert.Equal("60002172000551", app.Identifier);
                Assert.Equal("1.2.3", app.Version);
                Assert.Equal("2023.0", app.MinFirmwareVersion);
                Assert.Equal("Maker", app.Manufacturer);
                Assert.Equal(AppLicenseType.Limited, app.LicenseType);
                Assert.Empty(app.AdditionalInfo);
                Assert.Equal(100, progress.Values.Last());
                Assert.False(plc.Controller.Device.InInstallationMode);
                Assert.Null(plc.Controller.Device.GetFile("/opt/plcnext/appshome/PendingInstall.app"));

                await plc.Connection.UninstallAppAsync("60002172000551");
                Assert.Empty(await plc.Connection.GetInstalledAppsAsync());
                Assert.False(plc.Controller.Device.InInstallationMode);
            }
        }

        [Fact]
        public async Task AppErrors_ReportTheControllersError_InstallCleansUp_UninstallLeavesTheInstallationMode()
        {
            using (var plc = new ControllerConnection())
            {
                var install = await Assert.ThrowsAnyAsync<Exception>(() => plc.Connection.InstallAppAsync(new MemoryStream(AppPackages.Create(null))));
                Assert.Equal("InvalidAppPackage", install.Message);
                Assert.False(plc.Controller.Device.InInstallationMode);
                Assert.Null(plc.Controller.Device.GetFile("/opt/plcnext/appshome/PendingInstall.app"));

                var uninstall = await Assert.ThrowsAnyAsync<Exception>(() => plc.Connection.UninstallAppAsync("unknown"));
                Assert.Equal("AppNotInstalled", uninstall.Message);
                Assert.True(plc.Controller.Device.InInstallationMode);
            }
        }

        [Fact]
        public async Task DeviceParameters_AreReadByIdentifier()
        {
            using (var plc = new ControllerConnection())
            {
                plc.Controller.Device.SetDeviceItem("General.ArticleName", "AXC F 2152");
                Assert.Equal("1.0.0", await plc.Connection.GetFirmwareVersionAsync());
                Assert.Equal("AXC F 2152", await plc.Connection.GetDeviceParameterAsync("General.ArticleName"));
                Assert.Null(await plc.Connection.GetDeviceParameterAsync("General.Unknown"));
            }
        }

        [Fact]
        public async Task Licences_ContainersAndProductItemsAreRead_TheContextIsFetched_UpdatesAreRefused()
        {
            using (var plc = new ControllerConnection())
            {
                var activation = new DateTime(2024, 1, 2, 0, 0, 0, DateTimeKind.Utc);
                plc.Controller.Device.AddLicenseContainer("3-1234567", "cmact-1", 6000274, "Zallevia apps", new DeviceProductItem
                {
                    ProductCode = 1100, Text = "Demo app", ProductItemReference = 7, FeatureMap = 1, ActivationTime = activation,
                    ExpirationTime = activation.AddYears(1), UnitCounter = 5, UsagePeriod = 30, LicenseQuantity = 1,
                    MaintenancePeriodStart = activation, MaintenancePeriodEnd = activation.AddYears(2), LicenseStatus = false,
                });

                var container = Assert.Single(await plc.Connection.ReadContainersAsync());
                Assert.Equal("Zallevia apps", container.Name);
                Assert.Equal("3-1234567", container.ContainerId);
                Assert.Equal(6000274u, container.FirmCode);
                Assert.Equal("cmact-1", container.CmActId);

                var item = Assert.Single(await plc.Connection.ReadProductItemsAsync("3-1234567", 6000274));
                Assert.Equal(1100u, item.ProductCode);
                Assert.Equal("Demo app", item.Text);
                Assert.Equal(7, item.ProductItemReference);
                Assert.Equal(activation.AddYears(1), item.ExpirationTime);
                Assert.Equal(activation.AddYears(2), item.MaintenancePeriodEnd);
                Assert.Equal(30u, item.UsagePeriod);
                Assert.False(item.LicenseStatus);

                var context = await plc.Connection.ReadLicenseAsync("3-1234567", 6000274);
                Assert.Contains("container=3-1234567", context);
                Assert.Contains("firmcodes=6000274", context);
                Assert.Null(plc.Controller.Device.GetFile("/opt/plcnext/tmp/3-1234567.WibuCmRaC"));

                var unknown = await Assert.ThrowsAsync<LicenseException>(() => plc.Connection.ReadLicenseAsync("9-9", 6000274));
                Assert.Equal("ContainerNotFound", unknown.Message);
                var update = await Assert.ThrowsAsync<LicenseException>(() => plc.Connection.WriteLicenseAsync("<update/>"));
                Assert.Equal("OperationNotPermitted", update.Message);
            }
        }

        [Fact]
        public async Task AClosedSession_IsReconnectedOnlyThroughTheManagerThatOpenedIt()
        {
            using (var plc = new ControllerConnection())
            {
                plc.Session.Dispose();
                Assert.False(plc.Connection.IsConnected);
                var error = await Assert.ThrowsAsync<ConnectionException>(() => plc.Connection.GetFirmwareVersionAsync());
                Assert.Equal("Cannot reconnect: connection not found.", error.Message);
            }
        }
    }
}
