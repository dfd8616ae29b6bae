using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using DownloadServerStandIn;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Services.InternetUpdate;
using Zallevia.Sys.Persistance;
using Directory = System.IO.Directory;
using GenericScanHandler = Zallevia.Scan.GenericMulticast.ScanHandler;

namespace Scan.Tests
{
    /// <summary>
    /// Part 154 internet update: the application (frame) and device firmware update managers, as the scan tool's main
    /// window makes them, against the download server stand-in on 127.0.0.1 (setting SecureInternetUpdateUrl).
    /// The update dialogs are stand-in views from SystemInstances.ViewFactory that press the buttons as a user would.
    /// </summary>
    [Collection("standin")]
    public class NetJobUpdateTests
    {
        /// <summary>The frame and the firmware update dialog in one.</summary>
        private sealed class UpdateView : IInternetFrameUpdateGui, IInternetDeviceFirmwareUpdateGui
        {
            public readonly ManualResetEvent Closing = new ManualResetEvent(false);
            public readonly ManualResetEvent AllDownloaded = new ManualResetEvent(false);
            public readonly ManualResetEvent Listed = new ManualResetEvent(false);
            public string Header, ReleaseText;
            public bool? DownloadSucceeded;
            public List<InternetDeviceFirmwareUpdateManager.DeviceItem> Items = new List<InternetDeviceFirmwareUpdateManager.DeviceItem>();
            public DialogViewResult Answer = DialogViewResult.Cancel;

            public IModel Model { get; set; }
            public bool Enabled { get; set; }
            public IEditorServiceProvider ServiceProvider { get; set; }
            public List<string> FileExtensions { get; set; } = new List<string>();
            public bool CheckOnOpen { get; set; }

            public event EventHandler<EventArgs> Install;
            public event EventHandler<EventArgs> DownloadFiles;
            public event EventHandler<EventArgs> UpdateCheck;
            public event EventHandler<FirmwareInformationEventArgs> OnFirmwareFileBrowse;
            public event NotifyDeviceFavoriteHandler OnFavoriteChanged;
            public event EventHandler Closed;

            public void SetFavorite(IDeviceType type, bool favorite) => OnFavoriteChanged(type, favorite);
            public void PressDownload() => DownloadFiles(this, EventArgs.Empty);

            /// <summary>The user presses Install and the dialog stays open until the manager closes it.</summary>
            public DialogViewResult ShowDialog(object owner)
            {
                if (Install != null)
                {
                    Install(this, EventArgs.Empty);
                    Assert.True(Closing.WaitOne(30000));
                }
                return DialogViewResult.OK;
            }

            public void SetTitle(string title) { }
            public void SetFrameInformation(string header, string releaseText) { Header = header; ReleaseText = releaseText; }
            public void SetDownloadProgress(double progress) { }
            public void SetDownloadFinished(bool succeded) => DownloadSucceeded = succeded;
            public DialogViewResult ShowMessageBox(string title, string message, MsgBoxButtons buttons, MsgBoxIcon icon) => Answer;
            public void ShowDeviceItems(List<InternetDeviceFirmwareUpdateManager.DeviceItem> deviceItems, bool finalized)
            {
                if (!finalized) return;
                Items = new List<InternetDeviceFirmwareUpdateManager.DeviceItem>(deviceItems);
                Listed.Set();
            }
            public List<IFileInformationBase> GetCheckedFirmwareFiles() =>
                Items.Where(i => i.FirmwareFiles != null).SelectMany(i => i.FirmwareFiles.GetFirmwareFiles(FileAvailability.UpdateAvailable)).ToList();
            public void SetFileDownloadStarted() { }
            public void SetFileDownloadProgress(IFileInformationBase firmwareFile, double progress) { }
            public void SetFileDownloadFinished(IFileInformationBase firmwareFile, bool succeded, bool finishedAll)
            {
                DownloadSucceeded = succeded;
                if (finishedAll) AllDownloaded.Set();
            }
            public void UpdateCheckRunning(bool running) { }
            public void Show() { }
            public void Refresh() { }
            public void Close() { Closing.Set(); Closed?.Invoke(this, EventArgs.Empty); }
            public void Dispose() { }
        }

        private sealed class Views : IViewFactory
        {
            public UpdateView View = new UpdateView();
            public Type GetViewType(string viewName) => typeof(UpdateView);
            public IView Create(string viewName, IModel model) { View.Model = model; return View; }
            public object Create(string viewName, params object[] constructorParams) => View;
        }

        internal static IEditorServiceProvider NewServiceProvider() =>
            new EditorServiceProvider(new VariableCollection(), new Zallevia.EditorSDK.Translation.TranslationTable(new[] { "EN" }), null);

        internal static void SetSetting(string key, object value)
        {
            if (!Settings.Contains(key))
                Settings.Add(new Setting(key, value.GetType(), false) { DefaultValue = value });
            Settings.Get(key).SetValue(value);
        }

        /// <summary>Runs the action with the server's root (files.txt lines given) and the update URL pointing at it.</summary>
        private static void WithServer(string[] listing, Action<DownloadServer, Views> action, bool unreachable = false)
        {
            string root = Path.Combine(Path.GetTempPath(), "netjob-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            var views = SystemInstances.ViewFactory;
            var factory = new Views();
            try
            {
                foreach (string line in listing)
                {
                    ListedFile f = ListedFile.Parse(line);
                    Directory.CreateDirectory(Path.Combine(root, f.Folder));
                    File.WriteAllText(Path.Combine(root, f.Folder, f.Name), "content of " + f.Name + " " + f.Version);
                }
                File.WriteAllLines(Path.Combine(root, "files.txt"), listing);
                using (var server = new DownloadServer(root, 0))
                using (var refusing = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    string url = server.BaseUrl;
                    if (unreachable)
                    {
                        // A port held without a listener: connections are refused, and no other test process can take it meanwhile.
                        refusing.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                        url = "http://127.0.0.1:" + ((IPEndPoint)refusing.LocalEndPoint).Port;
                    }
                    SetSetting(Definitions.KeyInternetSecureUpdateUrl, url);
                    SystemInstances.ViewFactory = factory;
                    action(server, factory);
                }
            }
            finally
            {
                SystemInstances.ViewFactory = views;
                Settings.Get(Definitions.KeyInternetSecureUpdateUrl).SetValue(string.Empty);
                Directory.Delete(root, true);
            }
        }

        private static InternetFrameUpdateManager CheckFrame(IEditorServiceProvider sp)
        {
            var manager = new InternetFrameUpdateManager(sp, new FrameManager { ServiceProvider = sp });
            var done = new ManualResetEvent(false);
            EventHandler<EventArgs> set = (s, e) => done.Set();
            manager.OnAfterUpdateCheck += set;
            manager.ManualUpdateCheck();
            Assert.True(done.WaitOne(30000));
            manager.OnAfterUpdateCheck -= set;
            return manager;
        }

        /// <summary>
        /// The frame check compares with the version of the running program (the entry assembly), which a test host has not:
        /// the job runs in an application domain started from a small program of version 98.0.0.0 whose Main calls body
        /// (data: name, value, ...; body leaves "result", '|'-separated).
        /// </summary>
        internal static string[] RunInProgram(MethodInfo body, params string[] data)
        {
            string dir = Path.Combine(Path.GetTempPath(), "netjob-program-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var name = new AssemblyName("NetJobProgram") { Version = new Version(98, 0, 0, 0) };
            var assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(name, System.Reflection.Emit.AssemblyBuilderAccess.Save, dir);
            var type = assembly.DefineDynamicModule("NetJobProgram", "NetJobProgram.exe").DefineType("Program", TypeAttributes.Public);
            var main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            main.GetILGenerator().Emit(System.Reflection.Emit.OpCodes.Call, body);
            main.GetILGenerator().Emit(System.Reflection.Emit.OpCodes.Ret);
            type.CreateType();
            assembly.SetEntryPoint(main, System.Reflection.Emit.PEFileKinds.ConsoleApplication);
            assembly.Save("NetJobProgram.exe");
            AppDomain domain = AppDomain.CreateDomain("NetJobProgram", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                for (int i = 0; i + 1 < data.Length; i += 2)
                    domain.SetData(data[i], data[i + 1]);
                domain.ExecuteAssembly(Path.Combine(dir, "NetJobProgram.exe"));
                return ((string)domain.GetData("result")).Split('|');
            }
            finally
            {
                AppDomain.Unload(domain);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>In the program's domain: check (mode "twice": two checks), mode "install": then the update dialog.</summary>
        public static void ProgramMain()
        {
            string mode = (string)AppDomain.CurrentDomain.GetData("mode");
            SetSetting(Definitions.KeyInternetSecureUpdateUrl, (string)AppDomain.CurrentDomain.GetData("url"));
            var views = new Views();
            SystemInstances.ViewFactory = views;
            var sp = NewServiceProvider();
            InternetFrameUpdateManager manager = CheckFrame(sp);
            // a second manager: the first one's worker may still be ending, and a manager restarts no running check
            if (mode == "twice")
                CheckFrame(sp);
            if (mode == "install")
                manager.ShowUpdateDialog(null);
            string content = manager.FramePath != string.Empty ? File.ReadAllText(manager.FramePath) : string.Empty;
            if (content != string.Empty)
                File.Delete(manager.FramePath);
            AppDomain.CurrentDomain.SetData("result", string.Join("|", manager.UpdateAvailable, manager.ErrorOnUpdateCheck, manager.AvailableUpdateVersion,
                manager.LastError, views.View.Header, views.View.ReleaseText, views.View.DownloadSucceeded, content, manager.CanStartInstallation));
        }

        [Fact]
        public void Frame_update_check_finds_the_newer_version_and_downloads_it()
        {
            WithServer(new[] { "Frame;ToolSetup.exe;99.1.0.0;05.03.2026;Faster scans", "Frame;ToolSetup98.exe;98.0.0.0;01.02.2026;Older" }, (server, views) =>
            {
                string[] r = RunInProgram(typeof(NetJobUpdateTests).GetMethod(nameof(ProgramMain)), "url", server.BaseUrl, "mode", "install");
                Assert.Equal(new[] { "True", "False", "99.1.0.0", "" }, r.Take(4));
                Assert.Contains("99.1.0.0", r[4]);
                Assert.Equal("Faster scans", r[5]);
                Assert.Equal(new[] { "True", "content of ToolSetup.exe 99.1.0.0" }, r.Skip(6).Take(2));
                // The user answered Cancel to "The Installation starts now": the installer is not started.
                Assert.Equal("False", r[8]);
            });
        }

        [Fact]
        public void Frame_update_check_reports_an_unreachable_server_and_no_newer_version()
        {
            WithServer(new[] { "Frame;ToolSetup.exe;99.0.0.0;05.03.2026;x" }, (server, views) =>
            {
                InternetFrameUpdateManager manager = CheckFrame(NewServiceProvider());
                Assert.True(manager.ErrorOnUpdateCheck);
                Assert.False(manager.UpdateAvailable);
                Assert.NotEmpty(manager.LastError);
            }, unreachable: true);

            // The server lists the version that runs: checked twice (the second check replaces the first control file).
            WithServer(new[] { "Frame;ToolSetup.exe;98.0.0.0;05.03.2026;same" }, (server, views) =>
            {
                string[] r = RunInProgram(typeof(NetJobUpdateTests).GetMethod(nameof(ProgramMain)), "url", server.BaseUrl, "mode", "twice");
                Assert.Equal(new[] { "False", "False", "98.0.0.0", "" }, r.Take(4));
                Assert.Equal(2, server.Requests.Count(p => p == "/Frame/ControlFile.xml"));
            });
        }

        /// <summary>A device type of the generic multicast handler with internet update whose local repository can be listed.</summary>
        private static void WithFirmwareManager(Func<IDeviceType, string[]> listing, Action<InternetDeviceFirmwareUpdateManager, IDeviceType, Views, string> action, bool unreachable = false)
        {
            var container = new ScanHandlerContainer(true) { ConsoleMode = true };
            string repository = Path.Combine(Path.GetTempPath(), "netjob-repo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(repository);
            IDeviceType type = null;
            // The favourites are kept in the settings storage, as the scan tool keeps them (its own registry key here).
            StorageManager.Storage = new StorageRegistry(@"SOFTWARE\Zallevia\ScanTestsNetJob");
            try
            {
                container.AddControl(new GenericScanHandler());
                SetSetting(Definitions.KeyRepositoryPath, repository);
                DeviceManager devices = container.DeviceManager;
                type = devices.GetDevicesWithInternetUpdate().First(t => devices.GetFirmwareFileLists(t, false).Exception == null);
                foreach (IDeviceType other in devices.GetDevicesThatSupportFirmwareUpdate())
                    StorageManager.StoreBoolValue(Definitions.GetFavoriteStoragePath(other), Definitions.KeyFavoriteDeviceTypes, false);
                WithServer(listing(type), (server, views) =>
                {
                    using (var manager = new InternetDeviceFirmwareUpdateManager(NewServiceProvider(), devices))
                    {
                        // The dialog's first list is filled on a thread of its own; the user checks once it is shown (a later
                        // first fill would replace the rows of the check).
                        Assert.True(views.View.Listed.WaitOne(30000));
                        // The user marks the device type as favourite: only favourites are checked online.
                        views.View.SetFavorite(type, true);
                        var done = new ManualResetEvent(false);
                        manager.OnAfterUpdateCheck += (s, e) => done.Set();
                        manager.ManualUpdateCheck();
                        Assert.True(done.WaitOne(30000));
                        action(manager, type, views, repository);
                    }
                }, unreachable);
            }
            finally
            {
                if (type != null)
                    StorageManager.StoreBoolValue(Definitions.GetFavoriteStoragePath(type), Definitions.KeyFavoriteDeviceTypes, false);
                Settings.Get(Definitions.KeyRepositoryPath).SetValue(string.Empty);
                container.Dispose();
                StorageManager.Storage = null;
                Directory.Delete(repository, true);
            }
        }

        private static InternetDeviceFirmwareUpdateManager.DeviceItem Row(Views views, IDeviceType type) => views.View.Items.Single(i => i.DeviceType == type);

        [Fact]
        public void Device_firmware_update_check_lists_the_newer_firmware_and_downloads_it_into_the_repository()
        {
            WithFirmwareManager(t => new[] { "Firmware/" + t.HardwareTypeName + ";fw-9.9.bin;9.9.0;01.12.2026;Fixes" }, (manager, type, views, repository) =>
            {
                Assert.False(manager.ErrorOnUpdateCheck);
                Assert.True(manager.UpdateAvailable);
                Assert.Equal(InternetDeviceFirmwareUpdateManager.UpdateState.UpdateAvailable, Row(views, type).UpdateState);

                views.View.PressDownload();
                Assert.True(views.View.AllDownloaded.WaitOne(30000));
                Assert.True(views.View.DownloadSucceeded);
                Assert.Equal("content of fw-9.9.bin 9.9.0", File.ReadAllText(Path.Combine(repository, "fw-9.9.bin")));
                // The downloaded file now counts as local: nothing left to update.
                Assert.Empty(Row(views, type).FirmwareFiles.GetFirmwareFiles(FileAvailability.UpdateAvailable));
            });
        }

        [Fact]
        public void Device_firmware_update_check_marks_the_row_failed_when_the_server_is_unreachable()
        {
            WithFirmwareManager(t => new[] { "Firmware/" + t.HardwareTypeName + ";fw.bin;9.9.0;01.12.2026;x" }, (manager, type, views, repository) =>
            {
                Assert.True(manager.WarningOnUpdateCheck);
                Assert.False(manager.UpdateAvailable);
                Assert.Equal(InternetDeviceFirmwareUpdateManager.UpdateState.Failed, Row(views, type).UpdateState);
                Assert.IsType<DeviceManager.ControlFileDownloadException>(Row(views, type).Exception);
            }, unreachable: true);
        }
    }
}
