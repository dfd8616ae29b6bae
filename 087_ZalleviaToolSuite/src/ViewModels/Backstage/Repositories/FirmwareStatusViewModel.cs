/*
 * Represents one firmware document listed under a product, exposing its version, decoded release
 * notes, local and developer flags, and commands to toggle the notes, download the firmware or
 * remove it locally. The constructor makes sure the document carries at least one product
 * identifier, falling back to the parent product's part number and order code. Download and
 * removal follow the same path: show a progress dialog, call the repository manager, complete the
 * dialog, then ask the root list model to refresh every product whose part number appears in the
 * document. On failure the error is logged, the dialog is completed, and a message dialog shows
 * the exception text.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Input;
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using Zallevia.ProjectModelView.Infrastructure;
using Zallevia.SuiteUI.Contract;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class FirmwareStatusViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by all instances; both commands write their failures here together with the
        /// document Id.
        /// </summary>
        private static readonly Log Log = new Log(typeof(FirmwareListViewModel));

        private readonly SystemInstances _systemInstances;
        /// <summary>
        /// List-level view model asked to refresh products after a download or removal.
        /// </summary>
        private readonly FirmwareListViewModel _rootModel;
        private bool _isReleaseNotesExpanded;
        /// <summary>
        /// Resolved once from the system instances in the constructor and used by both firmware
        /// commands.
        /// </summary>
        private readonly FirmwareRepositoryManager _repositoryManager;
        private bool _isDeveloperVersion;
        private bool _isLocal;

        public FirmwareStatusViewModel(SystemInstances systemInstances, FirmwareListViewModel rootModel, DocumentInfo documentInfo, ProductViewModel parentModel)
        {
            _systemInstances = systemInstances;
            _rootModel = rootModel;
            _repositoryManager = _systemInstances.FirmwareRepositoryManager;

            ToggleReleaseNotesCommand = new RelayCommand(ToggleReleaseNotes);
            DownloadFirmwareCommand = new AsyncRelayCommand(DownloadFirmware);
            RemoveFirmwareCommand = new AsyncRelayCommand(RemoveFirmware);

            DocumentInfo = documentInfo;
            // Without an identifier, the refresh after a download or removal would get no part
            // number. A fallback is built from the parent product, with its OrderCode stored as
            // the TypeCode.
            if (!DocumentInfo.ProductIdentifiers.Any())
            {
                var p = new ProductIdentifier
                {
                    PartNumber = parentModel.PartNumber,
                    TypeCode = parentModel.OrderCode
                };
                DocumentInfo.ProductIdentifiers.Add(p);
            }
            Version = string.IsNullOrWhiteSpace(documentInfo.Version) ? "0.0.0.0" : documentInfo.Version;
            // Entity-decodes the description for display, so "&amp;" becomes "&"; text without
            // entities passes through unchanged.
            ReleaseNotes = HttpUtility.HtmlDecode(documentInfo.Description);
            // HasFlag makes this true whenever the Local bit is set, even if other location bits
            // are set too.
            IsLocal = documentInfo.DocumentInfoLocation.HasFlag(ItemLocationType.Local);
            IsDeveloperVersion = documentInfo.IsDeveloperVersion;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ICommand ToggleReleaseNotesCommand { get; }
        public ICommand DownloadFirmwareCommand { get; }
        public ICommand RemoveFirmwareCommand { get; }

        /// <summary>
        /// ProductGroupViewModel reads this to decide which firmware still has to be downloaded.
        /// The setter raises PropertyChanged only when the value actually changes.
        /// </summary>
        public bool IsLocal
        {
            get => _isLocal;
            set
            {
                if (_isLocal == value)
                    return;
                _isLocal = value;
                OnPropertyChanged();
            }
        }

        public bool IsDeveloperVersion
        {
            get => _isDeveloperVersion;
            set
            {
                if (_isDeveloperVersion == value)
                    return;
                _isDeveloperVersion = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the release notes are expanded. <c>true</c> if the release notes are expanded; otherwise, <c>false</c>.
        /// </summary>
        public bool IsReleaseNotesExpanded
        {
            get => _isReleaseNotesExpanded;
            set
            {
                if (_isReleaseNotesExpanded == value)
                    return;
                _isReleaseNotesExpanded = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        public string Version { get; }

        /// <summary>
        /// Gets the release notes.
        /// </summary>
        public string ReleaseNotes { get; }

        /// <summary>
        /// Gets the document info.
        /// </summary>
        internal DocumentInfo DocumentInfo { get; }

        /// <summary>
        /// Toggles the visibility of the release notes.
        /// </summary>
        private void ToggleReleaseNotes(object o)
        {
            // Goes through the property so the change notification fires.
            IsReleaseNotesExpanded = !IsReleaseNotesExpanded;
        }

        /// <summary>
        /// The command parameter is ignored.
        /// </summary>
        private async Task DownloadFirmware(object o)
        {
            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Resources.Suite_DownloadFirmware,
                IsProgressVisible = true
            };
            // The dialog is shown before the download starts so the progress callback has a target
            // to report to.
            await _systemInstances.DialogService.ShowProgressDialogAsync(progressDialog);
            // The awaited download result is disposed immediately and not otherwise used. Each
            // percent value from the callback is written straight into the dialog.
            try
            {

                (await _repositoryManager.DownloadFirmware(DocumentInfo, percent => { progressDialog.ProgressPercent = percent; })).Dispose();
                // Completes the dialog before the product refresh, which runs without this
                // progress dialog.
                progressDialog.FireCompleted();
                // Refreshes by the part numbers of all identifiers on the document, including the
                // fallback added in the constructor.
                await _rootModel.RefreshProducts(DocumentInfo.ProductIdentifiers.Select(p => p.PartNumber));
            }
            catch (Exception e)
            {
                Log.Error($"FirmwareStatusViewModel.DownloadFirmware failed ID:{DocumentInfo?.Id}", e);
                // Completes the dialog on the failure path as well, so it is closed before the
                // error message appears.
                progressDialog.FireCompleted();
                // The message combines the exception's Source and Message.
                await _systemInstances.DialogService.ShowMessageDialogAsync($"{e.Source}: {e.Message}",
                                                                            Resources.Suite_FirmwareDownloadFailed,
                                                                            DialogIcon.TextualError, new DialogButton(Resources.Suite_Close, 0));
            }
        }

        /// <summary>
        /// Removes the firmware locally.
        /// Also updates the related ProductViewModel entities
        /// </summary>
        private async Task RemoveFirmware(object o)
        {
            // Remove returns 0 and Cancel returns 1. Only 1 stops here, so any other result goes
            // on to removal.
            int result = await _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_ConfirmFirmwareRemovalQuestion, Resources.Suite_ConfirmFirmwareRemoval, DialogIcon.ConfirmationQuestion, new DialogButton(Resources.Suite_Remove, 0, true), new DialogButton(Suite.Design.Properties.Resources.Suite_Cancel, 1));
            if (result == 1)
                return;

            // Removal reports no percentage, so only the caption is shown.
            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Resources.Suite_RemoveFirmware,
                IsProgressVisible = false
            };
            await _systemInstances.DialogService.ShowProgressDialogAsync(progressDialog);
            try
            {
                await _repositoryManager.RemoveFirmwareLocallyAsync(DocumentInfo);
                progressDialog.FireCompleted();
                // If the identifier collection is null, the null-conditional passes null instead
                // of throwing.
                await _rootModel.RefreshProducts(DocumentInfo.ProductIdentifiers?.Select(p => p.PartNumber));
            }
            catch (Exception e)
            {
                Log.Error($"FirmwareStatusViewModel.RemoveFirmwareLocallyAsync failed ID:{DocumentInfo?.Id}", e);
                progressDialog.FireCompleted();
                // Unlike the download error, only the exception message is shown, without its
                // Source.
                await _systemInstances.DialogService.ShowMessageDialogAsync($"{e.Message}",
                                                                            Resources.Suite_FirmwareRemoveFailed,
                                                                            DialogIcon.TextualError,
                                                                            new DialogButton(Resources.Suite_Close, 0));
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName supplies the calling property's name when none is passed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
