using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CmmpAsDriveStandIn;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmsSt;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;
using MessageShowingEventArgs = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageShowingEventArgs;

namespace TornetorCmmsSt.Tests
{
    /// <summary>
    /// The firmware download of the CMMS-ST (the CMMX base's firmware dialog and the wizard's download page) into the drive
    /// stand-in's boot loader on its parameter text channel.
    /// </summary>
    public class FirmwareDownloadTests : IDisposable
    {
        private readonly CmmpAsDrive drive = new CmmpAsDrive(IPAddress.Loopback, 0);
        private readonly ParTextServer par;
        private readonly CmmsStPlugIn plugin = new CmmsStPlugIn();
        private readonly List<string> messages = new List<string>();
        private readonly string file;

        public FirmwareDownloadTests()
        {
            par = new ParTextServer(drive, IPAddress.Loopback, 0);
            MessageBox.Showing += Answer;
            plugin.DevicePath = Path.Combine(Path.GetTempPath(), "TornetorCmmsStTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(plugin.DevicePath);
            plugin.Initialize(null);
            plugin.Open();
            plugin.DataManager.GlobalVariables[DrivesDataManager.DefaultComSettingsVariableName + ".Port"].Value = par.Port;
            // a firmware of the CMMS-ST family (version 2.5.7.1.3): its header, two data records and the end record
            file = Path.Combine(plugin.DevicePath, "cmms-st.s");
            File.WriteAllLines(file, new[]
            {
                Record("S0", "0000466573746F204669726D77617265" + "00010000" + "00001200" + "00020005" + "00000007" + "00010003" + "00000001" + "00000009" + "00010000" + "00020000"),
                Record("S1", "0000" + "000102030405060708090A0B0C0D0E0F"),
                Record("S1", "0010" + "101112131415161718191A1B1C1D1E1F"),
                Record("S9", "0000")
            });
        }

        /// <summary>An S-record: type, count of the bytes after it, the data, the ones' complement of their sum.</summary>
        private static string Record(string type, string data)
        {
            string counted = ((data.Length / 2) + 1).ToString("X2") + data;
            int sum = 0;
            for (int i = 0; i < counted.Length; i += 2) sum += Convert.ToInt32(counted.Substring(i, 2), 16);
            return type + counted + (~sum & 0xFF).ToString("X2");
        }

        private void Answer(object sender, MessageShowingEventArgs e)
        {
            messages.Add(e.Text);
            e.Result = DialogResult.OK;
        }

        public void Dispose()
        {
            MessageBox.Showing -= Answer;
            if (plugin.CommManager.Online) plugin.CommManager.GoOffline();
            plugin.Exit();
            par.Dispose();
            drive.Dispose();
        }

        [Fact]
        public void TheFirmwareDialogDownloadsTheFirmwareIntoTheBootLoader()
        {
            drive.LoadCanObjects(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cmmx-objects.txt"));
            using (var dialog = new FirmwareDialog((IEditorServiceProvider)plugin.DataManager))
            {
                dialog.Show();
                dialog.Controls.Find("textBoxFilename", true).Single().Text = file;
                ((Button)dialog.Controls.Find("buttonDownload", true).Single()).PerformClick();
            }
            // asked before, told the end after
            Assert.Equal(new[] { "MessageDialogProceedFirmwareDownload", "MessageDialogFinishedFirmwareDownload" }, messages);
            Assert.Equal("2.5.7.1.3", drive.FirmwareVersion);
            Assert.Equal(3, drive.FlashedRecords);
            // going online again, the plug-in reads the new version
            Assert.True(plugin.CommManager.GoOnline(), string.Join(" | ", messages));
            Assert.Equal("2.5.7.1.3", plugin.DataManager.Params.Runtime.Device.Data.FirmwareVersionText.Value);
        }

        [Fact]
        public void TheWizardsDownloadPageDownloadsTheFirmwareAndGoesOnToTheResult()
        {
            using (var wizard = new FirmwareDownloadWizard { ServiceProvider = (IEditorServiceProvider)plugin.DataManager })
            {
                wizard.Show();
                // the firmware chosen on the wizard's page of the available firmware
                plugin.DataManager.Params.Runtime.Device.FirmwareDownload.FirmwareFile.Value = file;
                wizard.ActivatePage(typeof(DownloadPage).Name);
                var watch = Stopwatch.StartNew();
                while (wizard.ActivePage is DownloadPage && watch.ElapsedMilliseconds < 60000) Application.DoEvents();
                Assert.IsType<DownloadSuccessfulPage>(wizard.ActivePage);
            }
            Assert.Equal("2.5.7.1.3", drive.FirmwareVersion);
        }
    }
}
