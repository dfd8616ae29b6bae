using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using DownloadServerStandIn;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.Scan;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Services.LicenseService;
using Zallevia.Scan.Services.Reports;
using Zallevia.Sys.Persistance;
using GenericScanHandler = Zallevia.Scan.GenericMulticast.ScanHandler;

namespace Scan.Tests
{
    /// <summary>
    /// Part 154: the Wibu licence service of a device (DeviceType.WibuLicenseService, as the device services ask for it)
    /// against the licence stand-in on 127.0.0.1 (setting WibuLicense.Port), which refuses every licence; and the HTML
    /// report of an operation (ReportManager, as the firmware download managers write it).
    /// </summary>
    [Collection("standin")]
    public class NetJobLicenceReportTests
    {
        private static ScanInformationVar Cdpx(ScanHandlerContainer container, string address)
        {
            container.AddControl(new GenericScanHandler());
            return (ScanInformationVar)container.GetScanHandlerDevices("CDPX")[0].CreateDevice(address);
        }

        [Fact]
        public void Licence_service_of_a_device_is_found_and_every_licence_is_refused()
        {
            using (var licence = new WibuLicenseResponder(0, "v1.0", "3-1234567"))
            {
                var container = new ScanHandlerContainer(true) { ConsoleMode = true };
                NetJobUpdateTests.SetSetting(WibuLicensePortSetting.Key, licence.Port);
                try
                {
                    ScanInformationVar device = Cdpx(container, "127.0.0.1");
                    IWibuLicenseService service = device.DeviceTypeAttached.WibuLicenseService(device);
                    Assert.NotNull(service);
                    Version version = service.GetLicenseVersion();
                    Assert.Equal(new Version(1, 0), version);
                    Assert.False(service.CheckLicense("PC-LOGIC", version));
                    IWibuLicense information = service.GetLicenseInformation(version);
                    Assert.Equal("false", information.Success);
                    Assert.Equal("3-1234567", information.CmContainerSerial);
                    Assert.Null(service.GetRaCFile(version));
                    Assert.False(service.ImportRaUFile("licence update", version));
                    Assert.Equal(new[] { "check:PC-LOGIC", "context", "context", "import:" }, licence.Refused.Select(r => r.TrimEnd("0123456789".ToCharArray())));
                    // Only interface version 1.0 is spoken: another version asks the device nothing.
                    Assert.False(service.CheckLicense("PC-LOGIC", new Version(2, 0)));
                    Assert.Equal(4, licence.Refused.Count);
                    // A device without a licence service (nothing answers at 127.0.0.2) has none.
                    Assert.Null(device.DeviceTypeAttached.WibuLicenseService(Cdpx(new ScanHandlerContainer(true) { ConsoleMode = true }, "127.0.0.2")));
                }
                finally
                {
                    Settings.Get(WibuLicensePortSetting.Key).SetValue(WibuLicensePortSetting.DefaultPort);
                    container.Dispose();
                }
            }
        }

        /// <summary>In the program's domain (the report names the program's version): two reports, then one switched off.</summary>
        public static void ReportProgramMain()
        {
            string dir = (string)AppDomain.CurrentDomain.GetData("dir");
            var container = new ScanHandlerContainer(true) { ConsoleMode = true };
            {
                NetJobUpdateTests.SetSetting(DownloadReport.ReportPath, dir);
                NetJobUpdateTests.SetSetting("ShowHtmlReports", true);
                IEditorServiceProvider sp = NetJobUpdateTests.NewServiceProvider();
                ScanInformationVar device = Cdpx(container, "127.0.0.1");
                var report = new ReportManager(sp, device) { Silent = true };
                report.ShowHTMLReport(new DownloadReportParams(sp, "cdpx-2.0.1.fw", "2.0.1", string.Empty, false), null, null);
                report.ShowHTMLReport(new DownloadReportParams(sp, "cdpx-2.0.1.fw", "2.0.1", "timeout", false), null, null);
                Settings.Get("ShowHtmlReports").SetValue(false);
                report.ShowHTMLReport(new DownloadReportParams(sp, "cdpx-2.0.1.fw", "2.0.1", string.Empty, false), null, null);
                Settings.Get("ShowHtmlReports").SetValue(true);
                AppDomain.CurrentDomain.SetData("result", device.SerialNumber);
                container.Dispose();
            }
        }

        [Fact]
        public void Report_of_a_firmware_download_is_written_as_html_beside_its_images()
        {
            string dir = Path.Combine(Path.GetTempPath(), "netjob-reports-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string serial = NetJobUpdateTests.RunInProgram(typeof(NetJobLicenceReportTests).GetMethod(nameof(ReportProgramMain)), "dir", dir)[0];
                string name = DateTime.Now.ToString("yyyy-MM-dd") + "-CDPX-" + serial;
                Assert.Equal(new[] { name + "(1).html", name + ".html" }, Directory.GetFiles(dir, "*.html").Select(Path.GetFileName).OrderBy(n => n));
                // The report is the device template of the report language (the templates' text is kept hidden in the
                // product's resources; what they hold is written).
                string template = new ResourceManager("Zallevia.Scan.Properties.Resources", typeof(ReportManager).Assembly).GetString("DeviceReportEN");
                Assert.Equal(template, File.ReadAllText(Path.Combine(dir, name + ".html")));
                Assert.Equal(new[] { "CDPX.png", "ZalleviaLogo015.jpg", "error.png", "ok.png", "warning.png" },
                    Directory.GetFiles(Path.Combine(dir, "images")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
