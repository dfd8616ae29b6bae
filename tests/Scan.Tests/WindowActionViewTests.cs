using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.Scan;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Model;
using Zallevia.Scan.ModelView;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Restore;

namespace Scan.Tests
{
    /// <summary>
    /// The views that the scan window's actions open by name through the view factory, as Startup builds it (restore, device
    /// properties and version information, login, favourite).
    /// </summary>
    public class WindowActionViewTests
    {
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));

        private static void WithViewFactory(System.Action action)
        {
            var views = SystemInstances.ViewFactory;
            SystemInstances.ViewFactory = new GenericViewFactory(typeof(Zallevia.Scan.Forms.View.ViewBase).Assembly);
            try
            {
                action();
            }
            finally
            {
                SystemInstances.ViewFactory = views;
            }
        }

        [Fact]
        public void RestoreDevicePropertiesAndLogin_FindTheirViews()
        {
            WithViewFactory(() =>
            {
                var serviceProvider = new EditorServiceProvider();
                Assert.Null(Record.Exception(() => new RestoreManager(serviceProvider)));

                var device = new Zallevia.Scan.GenericMulticast.NetInformationVar();
                using (var properties = (Form)SystemInstances.ViewFactory.Create("DeviceProperties", new object[] { serviceProvider, device, DialogStartPosition.ParentWindowCenter }))
                    Assert.Equal(device.GetDisplayString(false).Replace("\r\n", "\n"), All(properties).OfType<TextBox>().Single().Text.Replace("\r\n", "\n"));
                var versions = new ModuleVersions { { "Kernel", "V1.2.3" }, { "Web", "V0.9" } };
                using (var versionInfo = (Form)SystemInstances.ViewFactory.Create("DeviceProperties", new object[] { "VersionInfo", versions, DialogStartPosition.CenterActiveWnd }))
                    Assert.Equal("Kernel: V1.2.3\r\nWeb: V0.9", All(versionInfo).OfType<TextBox>().Single().Text);

                using (var login = (ILoginView)SystemInstances.ViewFactory.Create("Login", new object[] { serviceProvider }))
                    Assert.Equal(string.Empty, login.Password);
            });
        }

        [Fact]
        public void FavoriteButton_AddsTheChosenDeviceTypeAtTheAddress()
        {
            WithViewFactory(() =>
            {
                var container = new ScanHandlerContainer(true, true);
                try
                {
                    container.AddControl(new Zallevia.Scan.SBOxMulticast.ScanHandler());
                    // as the window's Favorite button does, with the dialog shown modeless
                    using (var modelContainer = new ModelContainer("QDialogView") { Text = "Favorite" })
                    using (var model = new FavoriteDialogModel(container))
                    {
                        modelContainer.View.ServiceProvider = model.ServiceProvider;
                        modelContainer.Add(model);
                        var form = (Form)modelContainer.View;
                        form.Show();
                        var types = All(form).OfType<ListBox>().Single();
                        types.SelectedIndex = 0;
                        All(form).OfType<TextBox>().Single(t => t.Name == "address").Text = "127.0.0.9";
                        All(form).OfType<Button>().Single(b => b.Name == "add").PerformClick();

                        var favorite = container.GetScannedDevices().Single(d => d.Address == "127.0.0.9");
                        Assert.True(favorite.IsFavorite);
                        Assert.Equal((string)types.SelectedItem, favorite.DeviceTypeAttached.ToString());
                        Assert.False(form.Visible);
                    }
                }
                finally
                {
                    container.Dispose();
                }
            });
        }

        [Fact]
        public void Options_KeepTheEditOnOkAndDropItWhenClosedFromTheTitleBar()
        {
            var setting = new Zallevia.Sys.Persistance.Setting("ScanTests.OptionsRetries", typeof(int), "ScanTests", "Misc", "retries", false) { DefaultValue = 1 };
            Zallevia.Sys.Persistance.Settings.Add(setting);
            WithViewFactory(() =>
            {
                // as the window's Options command opens it: the user types a value, leaves the field, then confirms or closes
                foreach (var run in new[] { new { Edit = 5, Ok = false, Kept = 1 }, new { Edit = 7, Ok = true, Kept = 7 } })
                {
                    using (var dialog = (Form)SystemInstances.ViewFactory.Create("OptionsDialog", new object[] { new EditorServiceProvider() }))
                    {
                        dialog.Shown += (s, e) => dialog.BeginInvoke((MethodInvoker)(() =>
                        {
                            var label = All(dialog).OfType<Label>().Single(l => l.Text == "retries");
                            var table = (TableLayoutPanel)label.Parent;
                            table.GetControlFromPosition(1, table.GetRow(label)).Text = run.Edit.ToString();
                            dialog.ValidateChildren();
                            if (run.Ok) ((IButtonControl)dialog.AcceptButton).PerformClick();
                            else dialog.Close();
                        }));
                        dialog.ShowDialog();
                    }
                    Assert.Equal(run.Kept, setting.GetIntValue());
                }
            });
        }
    }
}
