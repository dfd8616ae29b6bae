/*
 * Represents one firmware document in a repository list. The constructor copies the document's
 * version, HTML-decoded release notes and local flag, and wires two commands. The toggle command
 * flips the release notes between expanded and collapsed. The download command shows a progress
 * dialog, downloads the firmware, asks the owning list model to refresh each part number the
 * document lists, and shows an error dialog on failure.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Input;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Properties;
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using Zallevia.ProjectModelView.Infrastructure;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class FirmwareDeviceClassStatusViewModel : INotifyPropertyChanged
    {
        private static readonly Log Log = new Log(typeof(FirmwareListViewModel));
        private readonly SystemInstances _systemInstances;
        private readonly FirmwareListViewModel _rootModel;
        private bool _isReleaseNotesExpanded;

        public FirmwareDeviceClassStatusViewModel(SystemInstances systemInstances, FirmwareListViewModel rootModel, DocumentInfo firmware)
        {
            _systemInstances = systemInstances;
            _rootModel = rootModel;
            // A missing or whitespace-only version is shown as 0.0.0.0.
            Version = (string.IsNullOrWhiteSpace(firmware.Version)) ? "0.0.0.0" : firmware.Version;
            ReleaseNotes = HttpUtility.HtmlDecode(firmware.Description);
            // True whenever the Local flag is set, even if other location flags are set as well.
            IsLocal = firmware.DocumentInfoLocation.HasFlag(ItemLocationType.Local);
            ToggleReleaseNotesCommand = new RelayCommand(ToggleReleaseNotes);
            DownloadFirmwareCommand = new AsyncRelayCommand(DownloadFirmware);
            DocumentInfo = firmware;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ICommand ToggleReleaseNotesCommand { get; }
        public ICommand DownloadFirmwareCommand { get; }
        public bool IsLocal { get; }

        public bool IsReleaseNotesExpanded
        {
            get { return _isReleaseNotesExpanded; }
            set
            {
                // Setting the current value again raises no PropertyChanged.
                if (_isReleaseNotesExpanded == value)
                {
                    return;
                }
                _isReleaseNotesExpanded = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsReleaseNotesExpanded)));
            }
        }

        public string Version { get; }
        public string ReleaseNotes { get; }
        internal DocumentInfo DocumentInfo { get; }

        private void ToggleReleaseNotes(object o)
        {
            IsReleaseNotesExpanded = !(IsReleaseNotesExpanded);
        }

        /// <summary>
        /// The command parameter is unused. Each product refresh is awaited before the next part
        /// number starts.
        /// </summary>
        private async Task DownloadFirmware(object o)
        {
            var progressDialog = new ProgressDialogViewModel()
            {
                Caption = Resources.Suite_DownloadFirmware,
                IsProgressVisible = true
            };
            await _systemInstances.DialogService.ShowProgressDialogAsync(progressDialog);
            try
            {
                var downloadResult = await _systemInstances.FirmwareRepositoryManager.DownloadFirmware(DocumentInfo,
                    percent =>
                    {
                        // Progress is scaled by 0.99, so 100 is shown as 99, and the dialog
                        // finishes only through FireCompleted after the refreshes.
                        progressDialog.ProgressPercent = percent * 0.99;
                    });
                // The result is disposed at once, and nothing is read from it here.
                downloadResult.Dispose();
                foreach (var pid in DocumentInfo.ProductIdentifiers)
                {
                    await _rootModel.RefreshProduct(pid.PartNumber);
                }
                progressDialog.FireCompleted();
            }
            catch (Exception ex)
            {
                // A failure in the download or in any refresh lands here. The progress dialog is
                // completed before the error message, which joins the exception's Source and
                // Message, is awaited.
                Log.Error($"FirmwareStatusViewModel.DownloadFirmware failed ID:{DocumentInfo?.Id}", ex);
                progressDialog.FireCompleted();
                await _systemInstances.DialogService.ShowMessageDialogAsync(ex.Source + ": " + ex.Message, Resources.Suite_FirmwareDownloadFailed,
                    DialogIcon.Error, new DialogButton(Resources.Suite_Close, ButtonType.Close));
            }
        }

        /// <summary>
        /// Uses the calling member's name when no name is passed; IsReleaseNotesExpanded raises its
        /// event directly instead.
        /// </summary>
        protected virtual void OnPropertyChanged(
            [CallerMemberName] string propertyName = null
        )
        {
            PropertyChanged?.Invoke(
                this,
                new PropertyChangedEventArgs(propertyName)
            );
        }
    }
}
