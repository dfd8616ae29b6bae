using System;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan;

namespace Scan.Tests
{
    /// <summary>
    /// Job "scan ... show results as a list" (128 ScanUserControl's device list): the device grid shows the devices of the
    /// global "DeviceData" list, a row per device, the address in dotted form.
    /// </summary>
    public class DeviceListTests
    {
        [Fact]
        public void Device_grid_shows_a_row_per_scanned_device()
        {
            var serviceProvider = new EditorServiceProvider();
            var data = new ArrayVar("DeviceData", new ScanInformationVar(), true);
            var device = new ScanInformationVar { DeviceName = "cpx-terminal", Address = "192.168.0.5" };
            data.Add(device);
            serviceProvider.GlobalVariables.Add(data);

            var gridType = typeof(ScanInformationVar).Assembly.GetType("Zallevia.Scan.Forms.DeviceDataGrid", true);
            var grid = (SourceGrid2.Grid)Activator.CreateInstance(gridType, true);
            using (var form = new Form())
            {
                form.Controls.Add(grid);
                form.Show();
                ((IEditorService)grid).ServiceProvider = serviceProvider;
                Application.DoEvents();

                Assert.Equal(2, grid.RowsCount); // header + one device
                Func<int, string> text = column => grid.GetCell(1, column).GetDisplayText(new SourceGrid2.Position(1, column));
                Assert.Equal("cpx-terminal", text(4));
                Assert.Equal("192.168.0.5", text(6));
            }
        }
    }
}
