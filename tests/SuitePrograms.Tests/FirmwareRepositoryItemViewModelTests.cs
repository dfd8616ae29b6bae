using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.MyProjects.Facade;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.ViewModels.Backstage.Repositories;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The suite's (087) firmware repository list: downloading one firmware from the cloud.
    /// </summary>
    public class FirmwareRepositoryItemViewModelTests
    {
        [Fact]
        public void AFirmwareIsNotDownloadedWhileTheCloudIsUnderMaintenance()
        {
            var dialogs = new RecordingDialogService();
            var manager = new CloudFirmwareManager(cloudAvailable: false);
            var firmware = new FirmwareModel { Name = "CPX-AP-A_1.6.2.zip", Version = "1.6.2", DocumentLocation = ItemLocationType.Remote };
            var item = new FirmwareRepositoryItemViewModel(dialogs, manager, null, firmware);

            ((AsyncRelayCommand)item.DownloadFirmwareCommand).ExecuteAsync(null).Wait();

            Assert.Equal(0, manager.Downloads);
            Assert.Equal(DialogIcon.Warning, Assert.Single(dialogs.Icons));
            Assert.True(dialogs.ProgressClosedBeforeMessage);
        }

        /// <summary>Reports the cloud as available or not and counts the downloads asked of it.</summary>
        private sealed class CloudFirmwareManager : IFirmwareRepositoryManager
        {
            private readonly bool _cloudAvailable;

            public CloudFirmwareManager(bool cloudAvailable)
            {
                _cloudAvailable = cloudAvailable;
            }

            public int Downloads { get; private set; }

            public event EventHandler<FirmwareInfoChangedEventArgs> FirmwareInfoUpdated;

            public event EventHandler FirmwareInfoCacheCleared;

            public Task<bool> CheckCloudAvailabilityFirmwareAsync() => Task.FromResult(_cloudAvailable);

            public Task<ServiceResult<IBuffer>> DownloadFirmwareAsync(FirmwareModel firmwareInfo, Action<double> progressHandler)
            {
                Downloads++;
                return Task.FromException<ServiceResult<IBuffer>>(new InvalidOperationException("cloud under maintenance"));
            }

            public Task<List<FirmwareModel>> GetFirmwareInfosAsync(string partnumber = null) => throw new NotSupportedException();

            public Task<List<FirmwareModel>> GetFirmwareInfosLocallyAsync(string partNumber = null) => throw new NotSupportedException();

            public Task<ServiceResult<IBuffer>> GetFirmwareLocallyAsync(FirmwareModel firmwareInfo) => throw new NotSupportedException();

            public Task RemoveFirmwareLocallyAsync(FirmwareModel firmwareInfo) => throw new NotSupportedException();

            public Task<(FirmwareModel firmwareModel, FirmwareRepositoryActionResult actionResult)> AddFirmwareLocallyAsync(AdapterFirmwareInfo info, Stream stream, CancellationToken cancellationToken) => throw new NotSupportedException();

            public Task ClearCacheAsync() => throw new NotSupportedException();
        }

        /// <summary>Answers every message with OK, keeps the icons shown and whether the progress dialog was closed first.</summary>
        private sealed class RecordingDialogService : IDialogService
        {
            private IProgressDialog _progress;

            public List<DialogIcon> Icons { get; } = new List<DialogIcon>();

            public bool ProgressClosedBeforeMessage { get; private set; } = true;

            public event EventHandler DialogOpening;

            public event EventHandler DialogClosed;

            public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, params DialogButton[] buttons)
            {
                Icons.Add(icon);
                if (_progress is ProgressDialogViewModel progress && !progress.HasCompleted)
                {
                    ProgressClosedBeforeMessage = false;
                }

                return Task.FromResult((int)DialogResult.Ok);
            }

            public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, params DialogButton[] buttons) => ShowMessageDialogAsync(message, caption, icon, buttons);

            public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, DialogButton[] nonRememberableButtons) => ShowMessageDialogAsync(message, caption, icon, buttons);

            public async Task<int?> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, bool isReturningSavedResult, params DialogButton[] buttons) => await ShowMessageDialogAsync(message, caption, icon, buttons);

            public Task ShowProgressDialogAsync(IProgressDialog progressDialog)
            {
                _progress = progressDialog;
                return Task.CompletedTask;
            }

            public Task ShowCustomDialogAsync(ICustomDialog customDialog) => throw new NotSupportedException();

            public Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog fileDialog) => throw new NotSupportedException();

            public Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog fileDialog) => throw new NotSupportedException();

            public Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog) => throw new NotSupportedException();

            public Task<(DialogResult dialogResult, string username, string password)> ShowExtendedPasswordDialogAsync(IExtendedPasswordDialog extendedPasswordDialog) => throw new NotSupportedException();

            public Task<(DialogResult dialogResult, string password)> ShowPasswordDialogAsync(string message, string caption, DialogIcon icon) => throw new NotSupportedException();

            public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction) => throw new NotSupportedException();

            public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, IEnumerable<string> nonRememberableResults) => throw new NotSupportedException();

            public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, bool isReturningSavedResult) => throw new NotSupportedException();

            public void ShowGrayScreenOverlay()
            {
            }

            public void HideGrayScreenOverlay()
            {
            }
        }
    }
}
