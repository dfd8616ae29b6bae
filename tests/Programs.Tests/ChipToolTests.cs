using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Galdavel.Common.ChipTool;
using Xunit;

namespace Programs.Tests
{
    /// <summary>
    /// Part 204 (ChipTool): a scan through the native ChipFind scanner (its stand-in's devices answer on loopback) and the
    /// sorted device list.
    /// </summary>
    public class ChipToolTests
    {
        [Fact]
        public void ScanFindsTheDevicesAndListsThemSorted()
        {
            var finder = ChipFind.Instance;
            Assert.Equal(-1, finder.StartScan());
            Assert.False(finder.ScanActive());

            Assert.True(finder.Init());
            try
            {
                Assert.Equal(0, finder.StartScan());
                Assert.True(finder.ScanActive());
                var list = finder.GetDeviceList();
                var watch = Stopwatch.StartNew();
                while (list.GetItems().Length < 4 && watch.Elapsed < TimeSpan.FromSeconds(20))
                {
                    SpinWait.SpinUntil(finder.ModifiedDevice, 200);
                }

                Assert.Equal(0, finder.StopScan());
                Assert.False(finder.ScanActive());

                list.SetSortItem(DDLSortItem.DDLS_NAME);
                list.Sort();
                var devices = list.GetItems();
                Assert.Equal(new[] { "Conveyor-1", "Gate-Controller", "Labeler", "Press-Line-3" }, devices.Select(d => d.Name));
                var gate = devices[1];
                Assert.Equal(1002, gate.Snr);
                Assert.True(gate.Dhcp);
                Assert.Equal("127.0.0.2", gate.IP);
                Assert.Equal("255.0.0.0", gate.Netmask);
                Assert.Equal("127.0.0.1", gate.Gateway);

                // Addresses sort by number, not by text.
                list.SetSortItem(DDLSortItem.DDLS_IP);
                list.Sort();
                Assert.Equal(new[] { "127.0.0.2", "127.0.0.7", "127.0.0.13", "127.0.0.21" }, list.GetItems().Select(d => d.IP));
            }
            finally
            {
                Assert.True(finder.Deinit());
            }

            Assert.Equal(-1, finder.StopScan());
            Assert.Null(finder.GetDeviceList());
        }
    }
}
