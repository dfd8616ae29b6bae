using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using ScanDeviceStandIn;
using Xunit;
using Zallevia.Scan;
using Zallevia.Scan.DeviceTool;
using Zallevia.Scan.Interfaces;
using Zallevia.Sys.Persistance;
using NetscanScanner = Zallevia.Scan.Protocol.NFSNetscan.Scanner;
using ScanDialog = Zallevia.Scan.DeviceTool.Forms.ScanDialog;
using FormsDispatcher = Zallevia.Scan.Forms.FormsDispatcher;

namespace Scan.Tests
{
    /// <summary>
    /// Part 080's window (ScanDialog with its ScanViewContainer) built as Startup builds it, in an application domain whose
    /// entry assembly is the device tool (the dialog reads its version from there): the scan on startup runs the SBOx,
    /// "where are you" and NFS Netscan handlers against the stand-ins on 127.0.0.1, and the devices found end up as rows of
    /// the DeviceListPanel's grid.
    /// </summary>
    [Collection("standin")]
    public class DeviceToolWindowScanTests
    {
        private static object Field(object owner, string name) =>
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        [Fact]
        public void ScanOnStartupFillsTheDeviceListPanel()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            var domain = AppDomain.CreateDomain("devicetool-window", null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                using (var netscan = new StandIn())
                using (var way = new WayResponder(WayDevice.Load(Path.Combine(dir, "way-devices.txt")), 0))
                using (var fgmc = new FgmcResponder(new List<FgmcDevice>(), 0)
                    { Sbox = new SboxResponder(SboxDevice.Load(Path.Combine(dir, "sbox-devices.txt"))) })
                {
                    Environment.SetEnvironmentVariable("WAY_STANDIN_ENDPOINT", "127.0.0.1:" + way.Port);
                    domain.ExecuteAssembly(typeof(CommandLineHandler).Assembly.Location, new[] { "/Version" }); // the tool becomes the entry assembly
                    domain.SetData("FGMC.Port", fgmc.Port);
                    domain.SetData("Netscan", netscan.Netscan.Port);
                    domain.DoCallBack(ScanInWindow);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("WAY_STANDIN_ENDPOINT", null);
            }
            var all = (string)domain.GetData("rows");
            foreach (var mac in new[] { "00:0E:F0:CC:00:01", "00:0E:F0:BB:00:02", "00:0E:F0:11:22:33" })
                Assert.True(all.IndexOf(mac, StringComparison.OrdinalIgnoreCase) >= 0, mac + " not in the list:\n" + all);
            AppDomain.Unload(domain);
        }

        /// <summary>Runs in the tool's domain: settings on loopback (in memory), the dialog's startup scan, the list's rows.</summary>
        private static void ScanInWindow()
        {
            var domain = AppDomain.CurrentDomain;
            StorageManager.Storage = null; // the test's settings stay in memory
            if (!Settings.Contains("FGMC.Port"))
                Settings.Add(new Setting("FGMC.Port", typeof(int), false) { DefaultValue = (int)domain.GetData("FGMC.Port") });
            NetscanScanner.Destination = new IPEndPoint(IPAddress.Loopback, (int)domain.GetData("Netscan"));
            SystemInstances.Dispatcher = new FormsDispatcher();
            SystemInstances.ViewFactory = new Zallevia.Scan.ModelView.GenericViewFactory(typeof(Zallevia.Scan.Forms.View.ViewBase).Assembly);
            var container = new ScanHandlerContainer(false, true) { SearchTime = 2 };
            container.AddControl(new Zallevia.Scan.SBOxMulticast.ScanHandler());
            container.AddControl(new Zallevia.Scan.WhereAreYou.ScanHandler());
            container.AddControl(new Zallevia.Scan.NFSNetscan.ScanHandler());
            Settings.Get(Zallevia.Scan.SBOxMulticast.ScanHandler.ScanAddressSetting).SetValue("127.0.0.1");
            using (var dialog = new ScanDialog(container, new DeviceType(), true)) // ScanOnStartup: On by default
            {
                var watch = Stopwatch.StartNew();
                while ((container.Scanning || watch.ElapsedMilliseconds < 500) && watch.ElapsedMilliseconds < 30000)
                    Application.DoEvents();
                var grid = (SourceGrid2.Grid)Field(Field(Field(Field(dialog, "scanViewContainer"), "deviceList"), "devices"), "devices");
                var rows = new List<string> { "scanning: " + container.Scanning };
                for (int row = 1; row < grid.RowsCount; row++)
                {
                    var cells = new List<string>();
                    for (int column = 0; column < grid.ColumnsCount; column++)
                        cells.Add(grid.GetCell(row, column)?.GetDisplayText(new SourceGrid2.Position(row, column)));
                    rows.Add(string.Join("|", cells));
                }
                domain.SetData("rows", string.Join("\n", rows));
            }
            container.Dispose();
        }
    }
}
