using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan;
using Zallevia.Scan.Backup;
using Zallevia.Scan.BaseModels;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Services;
using Zallevia.Scan.Utils;
using Zallevia.Sys.Persistance;
using GenericScanHandler = Zallevia.Scan.GenericMulticast.ScanHandler;

namespace Scan.Tests
{
    /// <summary>
    /// Part 154: backup, restore and FTP browsing of a CDPX through the generic multicast scan handler's Backup/Restore/
    /// BootProjectDownload (as the ScanHandlerContainer's commands call them) and the managers they open, against the
    /// stand-in's FTP server on 127.0.0.1 (setting FTP.Port). The dialogs are stand-in views from SystemInstances.ViewFactory
    /// that fill the model and press the buttons as a user would.
    /// </summary>
    [Collection("standin")]
    public class FtpJobManagerTests
    {
        /// <summary>One view for the backup, restore and boot project dialogs; Script plays the user in ShowDialog.</summary>
        private sealed class Dialog : IBackupGui, IFtpBrowserGui, IBootFileDownloadGui
        {
            public readonly List<string> Messages = new List<string>();
            public readonly ManualResetEvent Finished = new ManualResetEvent(false);
            public Action<Dialog> Script;
            public string[] Directories = new string[0], Files = new string[0];
            public string WorkingDirectory;
            private bool running;

            public IModel Model { get; set; }
            public IBackupRestoreModel Job => (IBackupRestoreModel)Model;
            public bool Enabled { get; set; }
            public IEditorServiceProvider ServiceProvider { get; set; }
            public IFtpBrowserGui FtpBrowserGui => this;
            public List<string> FileList { get; } = new List<string>();
            public string BootFile { get; set; }
            public string BootFileFilter { get; set; }
            public string User { get; set; }
            public string Password { get; set; }

            public event EventHandler<EventArgs> OnStart;
            public event EventHandler<CancelEventArgs> OnClose;
            public event EventHandler<EventArgs> OptionSelectionChanged;
            public event EventHandler<DirChangeArgs> OnDirectoryChange;
            public event EventHandler<EventArgs> Download;
            public event EventHandler<CancelEventArgs> CloseRequest;
            public event EventHandler Closed;

            public void Press(Action<Dialog> raise)
            {
                Finished.Reset();
                raise(this);
                Assert.True(Finished.WaitOne(30000), string.Join("\n", Messages));
            }

            public void Start() => Press(d => d.OnStart(d, EventArgs.Empty));
            public void StartDownload() => Press(d => d.Download(d, EventArgs.Empty));
                        public void ChangeOptions() => OptionSelectionChanged(this, EventArgs.Empty);
            public void ChangeDirectory(string dir) => OnDirectoryChange(this, new DirChangeArgs(dir));

            public DialogViewResult ShowDialog(object owner)
            {
                Script(this);
                return DialogViewResult.OK;
            }

            public DialogViewResult ShowMessageBox(string title, string message, MsgBoxButtons buttons, MsgBoxIcon icon)
            {
                Messages.Add(icon + ": " + message);
                if (buttons == MsgBoxButtons.YesNo) return DialogViewResult.Yes;
                if (Download != null) Finished.Set();   // the boot project download ends with its OK message
                return DialogViewResult.OK;
            }

            public void SetButtonState(bool enabled)
            {
                if (!enabled) running = true;
                else if (running) { running = false; Finished.Set(); }
            }

            public void SetFtpFileList(string[] files) => Files = files;
            public void SetFtpDirectoryList(string[] directories) => Directories = directories;
            public void SetWorkingDirectory(string directory) => WorkingDirectory = directory;
            public void SetProgressText(string progress) { }
            public void ClearFileList() => FileList.Clear();
            public void Initialize() { }
            public void SetProgressStatusText(string text) { }
            public void AddLogMessage(string text) => Messages.Add(text);
            public void UpdateProgressBars(double progress, double subProgress) { }
            public void SetTitle(string title) { }
            public void InvokeClose() { }
            public void Refresh() { }
            public void Show() { }
            public void Close() => Closed?.Invoke(this, EventArgs.Empty);
            public void Dispose() { }
        }

        private sealed class Views : IViewFactory
        {
            public Dialog Dialog;
            public Type GetViewType(string viewName) => typeof(Dialog);
            public IView Create(string viewName, IModel model) { Dialog.Model = model; return Dialog; }
            public object Create(string viewName, params object[] constructorParams) => Dialog;
        }

        private static void SetSetting(string key, Type type, object value)
        {
            if (!Settings.Contains(key))
                Settings.Add(new Setting(key, type, false) { DefaultValue = value });
            Settings.Get(key).SetValue(value);
        }

        /// <summary>Runs the action with a CDPX at 127.0.0.1 (built from its device type, as the tool does for /DeviceType).</summary>
        private static void WithCdpx(StandIn standIn, Dialog dialog, Action<ScanHandlerContainer, ScanInformationVar> action)
        {
            var container = new ScanHandlerContainer(true) { ConsoleMode = true };
            var views = SystemInstances.ViewFactory;
            try
            {
                container.AddControl(new GenericScanHandler());
                SetSetting(FtpPortSetting.Key, typeof(int), standIn.Ftp.Port);
                SetSetting("ShowHtmlReports", typeof(bool), false);
                SetSetting("BackupDirectory", typeof(string), string.Empty);
                SystemInstances.ViewFactory = new Views { Dialog = dialog };
                var device = (ScanInformationVar)container.GetScanHandlerDevices("CDPX")[0].CreateDevice("127.0.0.1");
                action(container, device);
            }
            finally
            {
                SystemInstances.ViewFactory = views;
                Settings.Get(FtpPortSetting.Key).SetValue(FtpPortSetting.DefaultPort);
                container.Dispose();
            }
        }

        private static string BootAppDir(StandIn standIn) => Path.Combine(standIn.FtpRoot, "PlcLogic", "Application");

        [Fact]
        public void Backup_with_file_browser_then_restore_puts_the_boot_application_back()
        {
            using (var standIn = new StandIn())
            {
                Directory.CreateDirectory(BootAppDir(standIn));
                File.WriteAllText(Path.Combine(BootAppDir(standIn), "app.app"), "application");
                File.WriteAllText(Path.Combine(BootAppDir(standIn), "app.crc"), "crc");
                var target = standIn.FtpRoot + "-backup";
                Directory.CreateDirectory(target);
                var backup = new Dialog();
                backup.Script = d =>
                {
                    d.Job.User = "admin";
                    d.Job.Password = "secret";
                    // The Firmware option connects the FTP file browser; the user walks into the boot application folder.
                    d.Job.Selection = (int)DeviceType.BackupSelection.Firmware;
                    d.ChangeOptions();
                    Assert.Equal("/", d.WorkingDirectory);
                    Assert.Contains("PlcLogic", d.Directories);
                    d.ChangeDirectory("PlcLogic/Application");
                    Assert.Equal(new[] { "app.app", "app.crc" }, d.Files);
                    d.Job.Selection = (int)DeviceType.BackupSelection.BootApp;
                    d.ChangeOptions();
                    Assert.Empty(d.Files);
                    d.Job.FileName = "cdpx.cdpx_bak";
                    d.Job.Directory = target;
                    d.Start();
                };
                WithCdpx(standIn, backup, (c, device) => device.DeviceTypeAttached.ScanHandler.Backup(device, true));
                Assert.Contains(backup.Messages, m => m.EndsWith("BackupSuccessful"));
                var archive = Path.Combine(target, "cdpx.cdpx_bak");
                Assert.True(File.Exists(archive), string.Join("\n", backup.Messages));

                Directory.Delete(Path.Combine(standIn.FtpRoot, "PlcLogic"), true);
                Directory.CreateDirectory(BootAppDir(standIn));
                var restore = new Dialog();
                restore.Script = d =>
                {
                    d.Job.User = "admin";
                    d.Job.Password = "secret";
                    d.Job.Selection = (int)DeviceType.BackupSelection.BootApp;
                    d.Job.FileName = archive;
                    d.Start();
                };
                WithCdpx(standIn, restore, (c, device) => device.DeviceTypeAttached.ScanHandler.Restore(device, true));
                Assert.Equal("application", File.ReadAllText(Path.Combine(BootAppDir(standIn), "app.app")));
                Assert.Equal("crc", File.ReadAllText(Path.Combine(BootAppDir(standIn), "app.crc")));
                Directory.Delete(target, true);
            }
        }

        [Fact]
        public void Boot_project_download_sends_the_application_with_its_crc_and_refuses_one_without()
        {
            using (var standIn = new StandIn())
            {
                Directory.CreateDirectory(BootAppDir(standIn));
                var local = standIn.FtpRoot + "-project";
                Directory.CreateDirectory(local);
                File.WriteAllText(Path.Combine(local, "plc.app"), "boot project");
                File.WriteAllText(Path.Combine(local, "plc.crc"), "1234");
                File.WriteAllText(Path.Combine(local, "lone.app"), "no crc");
                var dialog = new Dialog();
                dialog.Script = d =>
                {
                    d.User = "admin";
                    d.Password = "secret";
                    d.BootFile = Path.Combine(local, "lone.app");
                    d.StartDownload();   // refused at once: the .crc is missing
                    Assert.Single(d.Messages);
                    d.BootFile = Path.Combine(local, "plc.app");
                    d.StartDownload();
                };
                WithCdpx(standIn, dialog, (c, device) => device.DeviceTypeAttached.ScanHandler.BootProjectDownload(device, true));
                Assert.Equal("boot project", File.ReadAllText(Path.Combine(BootAppDir(standIn), "plc.app")));
                Assert.Equal("1234", File.ReadAllText(Path.Combine(BootAppDir(standIn), "plc.crc")));
                Assert.False(File.Exists(Path.Combine(BootAppDir(standIn), "lone.app")));
                Directory.Delete(local, true);
            }
        }
            [Fact]
        public void Restore_refuses_the_backup_of_another_device_type()
        {
            using (var standIn = new StandIn())
            {
                Directory.CreateDirectory(BootAppDir(standIn));
                WithCdpx(standIn, new Dialog(), (container, device) =>
                {
                    // A backup of a CPX-CEC: its device description (as a backup of a scanned device holds it) and a boot application.
                    var folder = standIn.FtpRoot + "-cec";
                    Directory.CreateDirectory(Path.Combine(folder, "root", "PlcLogic", "Application"));
                    File.WriteAllText(Path.Combine(folder, "root", "PlcLogic", "Application", "app.app"), "cec");
                    var other = (ScanInformationVar)container.GetScanHandlerDevices("CPX-CEC")[0].CreateDevice("127.0.0.1");
                    other.SaveMode = Variable.SaveModes.Save;
                    other.Members.SaveData(Path.Combine(folder, "ScanInformationVar.xml"));
                    var archive = folder + ".cdpx_bak";
                    ZipWrapper.AddFilesToArchiv(Path.GetFileName(archive), Path.GetDirectoryName(archive), new List<string> { Path.Combine(folder, "*") }, null, null, 10, true);

                    var service = device.DeviceTypeAttached.BackupService(device, container.ServiceProvider, 5000);
                    var error = Assert.Throws<ScanHandlerBaseException>(() => device.DeviceTypeAttached.ScanHandler.Restore(service, device, "admin", "secret", 5000,
                        archive, out _, DeviceType.BackupSelection.BootApp, out _, false));
                    Assert.Equal(ScanHandlerBaseError.DeviceTypeMismatch, error.Error);
                    Assert.False(File.Exists(Path.Combine(BootAppDir(standIn), "app.app")));
                    Directory.Delete(folder, true);
                    File.Delete(archive);
                });
            }
        }
    }
}
