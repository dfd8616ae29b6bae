using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Interfaces;

namespace Scan.Tests
{
    /// <summary>
    /// Part 154: the firmware download managers for several devices (parallel and serial) with a stand-in downloader
    /// dialog from SystemInstances.ViewFactory and firmware handlers whose connect and download end at once.
    /// </summary>
    [Collection("standin")]
    public class ScanFirmwareManagerTests
    {
        /// <summary>The dialog for several devices: answers Yes to questions and records the messages shown.</summary>
        private sealed class Dialog : IMultipleDeviceFirmwareDownloaderGui
        {
            public readonly List<string> Messages = new List<string>();

            public IModel Model { get; set; }
            public bool Enabled { get; set; }
            public IEditorServiceProvider ServiceProvider { get; set; }
            public IFirmwareInformation SelectedInfo { get; set; }

            public event EventHandler<StateEventArgs> IsLastDevice;
            public event EventHandler<CancelEventArgs> StopDownload;
            public event EventHandler<EventArgs> Load;
            public event EventHandler<CancelEventArgs> Closing;
            public event EventHandler<EventArgs> Initialized;
            public event EventHandler<FirmwareInformationEventArgs> LoadFirmwareFile;
            public event EventHandler<FirmwareInformationEventArgs> DownloadFirmware;
            public event EventHandler<FirmwareInformationEventArgs> AddFirmware;
            public event EventHandler Closed;

            /// <summary>The stop button: true for "Stop", false for "Continue".</summary>
            public void PressStop(bool stop) => StopDownload(this, new CancelEventArgs(stop));
            public void PressDownload() => DownloadFirmware(this, new FirmwareInformationEventArgs("firmware.bin"));

            public DialogViewResult ShowMessageBox(string title, string message, MsgBoxButtons messageBoxButton, MsgBoxIcon messageBoxIcon)
            {
                if (messageBoxButton == MsgBoxButtons.YesNo) return DialogViewResult.Yes;
                Messages.Add(message);
                return DialogViewResult.OK;
            }

            public void Initialize(IEditorServiceProvider serviceProvider, ScanInformationVarList scanInformationVarList, DialogStartPosition startPosition) { }
            public void SetDevicesStateToFailed(ScanInformationVarList devices) { }
            public void SetDevicesStateToVirgin(ScanInformationVarList devices) { }
            public void SetOverallProgress(double progress) { }
            public void SetProgress(ScanInformationVar device, string actionText, double progress, double subprogress, string additionalInfo) { }
            public void SetFirmwareFileExtensions(List<string> firmwareFileExtensions) { }
            public void SetGuiDeviceTypeInformation(ScanInformationVar device, Dictionary<string, object> deviceInfo) { }
            public void SetGuiFirmwareInformation(Dictionary<string, object> informations, DateTime releaseDate, string shortReleaseInformation, string longReleaseInformation) { }
            public void SetGuiFirmwareInformationList(List<IFirmwareInformation> firmwareInfos, IFirmwareInformation selectedFirmwareFile) { }
            public object GetWindow() => null;
            public void SetTitle(string title) { }
            public void BeforeFirmwareDownload(ScanInformationVar device, string text) { }
            public void FirmwareDownload(ScanInformationVar device, string text) { }
            public void EndFirmwareDownload(ScanInformationVar device, string text, bool success) { }
            public void Connecting(ScanInformationVar device, string text) { }
            public void ConnectionCanceled(ScanInformationVar device, string text) { }
            public void Connected(ScanInformationVar device, string text) { }
            public void NotConnected(ScanInformationVar device, string text, bool checkFailed) { }
            public void SetDeviceFirmwareVersion(ScanInformationVar scanInformationVar, string firmwareVersion) { }
            public void AddLogMessage(string message) { }
            public void Show() { }
            public DialogViewResult ShowDialog(object owner) => DialogViewResult.OK;
            public void Close() => Closed?.Invoke(this, EventArgs.Empty);
            public void Refresh() { }
            public void Dispose() { }
        }

        private sealed class Views : IViewFactory
        {
            public Dialog Dialog = new Dialog();
            public Type GetViewType(string viewName) => typeof(Dialog);
            public IView Create(string viewName, IModel model) { Dialog.Model = model; return Dialog; }
            public object Create(string viewName, params object[] constructorParams) => Dialog;
        }

        /// <summary>A handler with a loaded firmware: connecting succeeds at once, each download ends with the next outcome given.</summary>
        private sealed class Handler : FirmwareHandlerBase
        {
            public readonly Queue<bool> Outcomes = new Queue<bool>();
            public readonly List<string> Downloaded = new List<string>();

            public Handler(string name) : base("bin")
            {
                Device = new ScanInformationVar { DeviceName = name };
                ConsoleMode = true;
            }

            public override bool IsFirmwareLoaded => true;

            public override void Connect() =>
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 1, 1, string.Empty, DeviceActions.CheckOK));

            protected override bool InnerDownloadFirmware()
            {
                bool succeeds = Outcomes.Count == 0 || Outcomes.Dequeue();
                if (succeeds) Downloaded.Add(Device.DeviceName);
                OnProgress(new FirmwareHandlerProgressEventArgs(Device, 1, 1, string.Empty,
                    succeeds ? DeviceActions.EndFirmwareDownload : DeviceActions.ErrorDownloading));
                return true;
            }
        }

        private static void WithViews(Action<Views, IEditorServiceProvider> action)
        {
            var views = SystemInstances.ViewFactory;
            var factory = new Views();
            try
            {
                SystemInstances.ViewFactory = factory;
                action(factory, new EditorServiceProvider(new VariableCollection(), new Zallevia.EditorSDK.Translation.TranslationTable(new[] { "EN" }), null));
            }
            finally
            {
                SystemInstances.ViewFactory = views;
            }
        }

        [Fact]
        public void A_parallel_retry_of_the_failed_device_ends_with_its_summary()
        {
            WithViews((views, serviceProvider) =>
            {
                var first = new Handler("first");
                var second = new Handler("second");
                second.Outcomes.Enqueue(false);
                using (var manager = new MultipleDeviceParallelFirmwareDownloadManager(new List<IFirmwareHandler> { first, second }, serviceProvider, null))
                {
                    views.Dialog.PressDownload();
                    Assert.Equal(new[] { "MultipleDeviceDownloadFailed" }, views.Dialog.Messages);

                    views.Dialog.Messages.Clear();
                    views.Dialog.PressDownload();
                    Assert.Equal(new[] { "second" }, second.Downloaded);
                    Assert.Equal(new[] { "MultipleDeviceDownloadFinished" }, views.Dialog.Messages);
                }
            });
        }

        [Fact]
        public void Continue_after_stop_lets_a_serial_download_reach_the_remaining_devices()
        {
            WithViews((views, serviceProvider) =>
            {
                var handler = new Handler("first");
                var devices = new ScanInformationVarList { new ScanInformationVar { DeviceName = "first" }, new ScanInformationVar { DeviceName = "second" } };
                using (new MultipleDeviceSerialFirmwareDownloadManager(devices, views.Dialog, handler, serviceProvider))
                {
                    views.Dialog.PressStop(true);
                    views.Dialog.PressStop(false);
                    handler.DownloadFirmwareSerial(devices, out _);
                    Assert.Equal(new[] { "first", "second" }, handler.Downloaded);
                }
            });
        }
    }
}
