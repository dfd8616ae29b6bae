using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zallevia.Scan;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.WhereAreYou.Devices;
using Zallevia.Sys.Persistance;

namespace Scan.Tests
{
    /// <summary>
    /// Browsing the firmware repository (FirmwareRepositoryBrowserManager): the repository folder's firmware files for a
    /// CPX-FB33 handler are listed (other files left out), a selected file is loaded into the handler, files added to the
    /// folder refresh the list, closing the browser drops the handler's information view.
    /// </summary>
    public class RepoBrowserTests
    {
        private sealed class BrowserGui : IFirmwareRepositoryBrowserGui
        {
            public event EventHandler<EventArgs> SelectionChanged;
            public event EventHandler<EventArgs> Closed;
            public string Title { get; set; }
            public IFirmwareInformation SelectedFirmwareInformation { get; set; }
            public volatile List<IFirmwareInformation> Files;
            public Image DeviceImage;
            public object Information;
            public string Repository;
            public void SetFirmwareFileInformations(List<IFirmwareInformation> firmwareInformations) { Files = firmwareInformations; }
            public void SetDeviceTypeImage(Image deviceTypeImage) { DeviceImage = deviceTypeImage; }
            public void SetFirmwareInformation(object firmwareInformation) { Information = firmwareInformation; }
            public void SetFirmwareRepository(string path) { Repository = path; }
            public void Select(IFirmwareInformation file) { SelectedFirmwareInformation = file; SelectionChanged(this, EventArgs.Empty); }
            public void Close() { Closed(this, EventArgs.Empty); }
        }

        private static string Container(string folder, string name, string revision)
        {
            var raw = Path.Combine(Path.GetTempPath(), name + Guid.NewGuid().ToString("N") + ".raw");
            File.WriteAllBytes(raw, Enumerable.Range(0, 64).Select(i => (byte)i).ToArray());
            var files = new Zallevia.Firmware.CPX_FB33.FirmwareFileManager
            {
                InputFileName = raw,
                OutputFileName = Path.Combine(folder, name + ".fb33f"),
                DeviceType = "CPX-FB33",
                SoftwareRevision = revision,
                HardwareRevisions = "3",
                ProtocolName = "PROFINET IO"
            };
            files.AddModuleCode(222, 1);
            files.AddReleaseNote("EN", "Release " + revision);
            Assert.Null(files.CreateContainerFile());
            File.Delete(raw);
            return files.OutputFileName;
        }

        [Fact]
        public void The_repository_lists_the_handlers_firmware_files_and_loads_the_selected_one()
        {
            var folder = Path.Combine(Path.GetTempPath(), "repo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string configured = Settings.Contains(Definitions.KeyRepositoryPath) ? Settings.Get(Definitions.KeyRepositoryPath).GetStringValue() : null;
            if (configured != null)
                Settings.Get(Definitions.KeyRepositoryPath).SetValue(folder);
            else
                FirmwareRepository.Directory = folder;
            try
            {
                var older = Container(folder, "fb33-old", "V2.1.0");
                var newer = Container(folder, "fb33-new", "V2.2.0");
                File.WriteAllText(Path.Combine(folder, "broken.fb33f"), "no firmware container");
                File.WriteAllText(Path.Combine(folder, "readme.txt"), "other file");

                var serviceProvider = ScanHandlerContainer.CreateServiceProvider();
                var handler = new DeviceCPX_FB33(null, null).CreateFirmwareHandler();
                handler.ServiceProvider = serviceProvider;
                var gui = new BrowserGui();
                using (new FirmwareRepositoryBrowserManager(handler, gui, serviceProvider))
                {
                    Assert.Equal(folder, gui.Repository);
                    Assert.StartsWith("CPX-FB33 - ", gui.Title);
                    Assert.Equal(new[] { older, newer }.OrderBy(f => f), gui.Files.Select(f => f.File).OrderBy(f => f));
                    var newest = gui.Files.Single(f => f.File == newer);
                    Assert.Contains("Release V2.2.0", newest.LongReleaseNotes);

                    gui.Select(gui.Files.Single(f => f.File == older));
                    Assert.True(handler.IsFirmwareLoaded);
                    Assert.Equal(older, handler.Data.Path);
                    var information = Assert.IsAssignableFrom<UserControl>(gui.Information);
                    Assert.Same(information, handler.GetFirmwareInformation());

                    // a file copied into the folder refreshes the list
                    var added = Container(Path.GetTempPath(), "fb33-added" + Guid.NewGuid().ToString("N"), "V2.3.0");
                    File.Move(added, Path.Combine(folder, "fb33-added.fb33f"));
                    for (int i = 0; i < 100 && gui.Files.Count < 3; i++)
                        Thread.Sleep(100);
                    Assert.Equal(3, gui.Files.Count);

                    gui.Close();
                    Assert.True(information.IsDisposed);
                }
                handler.Dispose();

                // the browser window: newest version first and preselected, which loads it into the handler
                handler = new DeviceCPX_FB33(null, null).CreateFirmwareHandler();
                handler.ServiceProvider = serviceProvider;
                using (var browser = new Zallevia.Scan.Forms.Firmware.FirmwareRepositoryBrowser(serviceProvider))
                using (new FirmwareRepositoryBrowserManager(handler, browser, serviceProvider))
                {
                    Assert.Equal("V2.3.0", browser.SelectedFirmwareInformation.Version);
                    Assert.Equal(Path.Combine(folder, "fb33-added.fb33f"), handler.Data.Path);
                }
                handler.Dispose();
            }
            finally
            {
                if (configured != null)
                    Settings.Get(Definitions.KeyRepositoryPath).SetValue(configured);
                else
                    FirmwareRepository.Directory = null;
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }
}
