using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan;

namespace Scan.Tests
{
    /// <summary>
    /// Job "scan ... show results as a graphic" (128 DeviceDrawer): the panel paints the devices of the global
    /// "DeviceData" list, each in its subnet's row.
    /// </summary>
    public class DeviceDrawerTests
    {
        [Fact]
        public void A_device_without_a_device_type_is_painted_without_error()
        {
            var serviceProvider = new EditorServiceProvider();
            var data = new ArrayVar("DeviceData", new ScanInformationVar(), true);
            data.Add(new ScanInformationVar { DeviceName = "unknown", Address = "192.168.0.7", Subnetmask = "255.255.255.0" });
            serviceProvider.GlobalVariables.Add(data);

            var drawerType = typeof(ScanInformationVar).Assembly.GetType("Zallevia.Scan.Forms.DeviceGraphic.DeviceDrawer", true);
            using (var drawer = (Control)Activator.CreateInstance(drawerType, true))
            using (var bitmap = new Bitmap(400, 400))
            {
                ((IEditorService)drawer).ServiceProvider = serviceProvider;

                var error = Record.Exception(() => drawer.DrawToBitmap(bitmap, new Rectangle(0, 0, 400, 400)));

                Assert.Null(error);
            }
        }
    }
}
