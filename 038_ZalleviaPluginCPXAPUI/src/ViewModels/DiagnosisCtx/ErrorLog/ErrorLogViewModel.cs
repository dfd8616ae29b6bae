using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Common.Contract.Log;
using Zallevia.Engp.Methods.AP.Diagnosis.ErrorLog;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.Logic.Diagnosis;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.ErrorLog
{
    /// <summary>
    /// View model for the error log page; the definition provider and device adapter must be
    /// injected through their setters before Initialize runs, or it throws.
    /// </summary>
    public class ErrorLogViewModel : PageViewModelBase, INeedDeviceCommunicationCancellationToken, INeedHostDialogService
    {
        #region Fields

        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(ErrorLogViewModel));

        private IDiagnosisDefinitionProvider _diagnosisDefinitionProvider;
        private IErrorMessagesDeviceAdapter _errorMessagesDeviceAdapter;

        bool _isCurrentSessionMessages;
        bool _areErrorsAvailable;

        bool _isErrorLogLoaded;

        #endregion

        #region Commands

        /// <summary>
        /// Definition of the <see cref="FilterErrorLogCommand"/>.
        /// </summary>
        public RelayCommand FilterErrorLogCommand { get; }

        /// <summary>
        /// Definition of the <see cref="RefreshErrorLogCommand"/>.
        /// </summary>
        public RelayCommand RefreshErrorLogCommand { get; }

        /// <summary>
        /// Definition of the <see cref="DeleteErrorLogCommand"/>.
        /// </summary>
        public RelayCommand DeleteErrorLogCommand { get; }

        #endregion

        #region Ctor

        public ErrorLogViewModel()
        {
            // RelayCommand takes a synchronous delegate, so these async lambdas run
            // fire-and-forget; exceptions are caught inside the called methods rather than by the
            // command.
            FilterErrorLogCommand = new RelayCommand(async o => await UpdateErrorLogAsync());
            RefreshErrorLogCommand = new RelayCommand(async o => await RefreshErrorLogAsync());
            DeleteErrorLogCommand = new RelayCommand(async o => await DeleteErrorLogAsync());
        }

        #endregion

        #region Method(s)

        /// <summary>
        /// Set a property to inject <see cref="IDiagnosisDefinitionProvider"/> in explicit mode.
        /// </summary>
        /// <param name="provider">Instance of <see cref="IDiagnosisDefinitionProvider"/> to set-up.</param>
        public void SetDiagnosisDefinitionProvider(IDiagnosisDefinitionProvider provider)
        {
            _diagnosisDefinitionProvider = provider;
        }

        /// <summary>
        /// Set a property to inject the <see cref="IErrorMessagesDeviceAdapter"/> instance in explicit mode.
        /// </summary>
        /// <param name="adapter">Explicit instance of <see cref="IErrorMessagesDeviceAdapter"/>.</param>
        public void SetErrorMessageDeviceAdapter(IErrorMessagesDeviceAdapter adapter)
        {
            _errorMessagesDeviceAdapter = adapter;
        }

        #endregion

        #region Property(s)

        /// <summary>
        /// Gets or sets a value indicating whether the log should be restricted to current session's entries.
        /// </summary>
        public bool IsCurrentSessionMessages
        {
            get => _isCurrentSessionMessages;
            set
            {
                // Changing the flag does not reload the log by itself; the filter command has to
                // run for the new setting to take effect.
                _isCurrentSessionMessages = value;
                OnPropertyChanged(nameof(IsCurrentSessionMessages));
            }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="ErrorLogEntryViewModels"/> contains at least one element.
        /// </summary>
        public bool AreErrorsAvailable
        {
            get => _areErrorsAvailable;
            set
            {
                _areErrorsAvailable = value;
                OnPropertyChanged(nameof(AreErrorsAvailable));
                // The inverse property is computed, so its change has to be raised here, or
                // bindings to it would go stale.
                OnPropertyChanged(nameof(AreErrorsNotAvailable));
            }
        }

        /// <summary>
        /// Gets a value whether <see cref="ErrorLogEntryViewModels"/>  contains no elements.
        /// </summary>
        public bool AreErrorsNotAvailable => !AreErrorsAvailable;

        /// <summary>
        /// Gets or sets a value indicating whether the error log is fully loaded from device.
        /// </summary>            
        public bool IsErrorLogLoaded
        {
            get => _isErrorLogLoaded;
            set
            {
                _isErrorLogLoaded = value;
                // IsNotErrorLogLoaded is computed but never raised here, so bindings to it do not
                // refresh when this flag changes.
                OnPropertyChanged(nameof(IsErrorLogLoaded));
            }
        }

        /// <summary>
        /// Gets a value whether the error log is not fully loaded from device.
        /// </summary>        
        public bool IsNotErrorLogLoaded => !IsErrorLogLoaded;

        /// <summary>
        /// Gets a list of diagnosis messages.
        /// </summary>
        public ObservableCollection<ErrorLogEntryViewModel> ErrorLogEntryViewModels { get; private set; }


        /// <summary>
        /// Gets or sets currently used <see cref="CancellationToken"/> from device page.
        /// </summary>
        public Func<CancellationToken> GetCancellationToken { get; set; }

        /// <summary>
        /// Gets or sets function which returns the <see cref="IToolHostDialogService"/> instance.
        /// </summary>
        public Func<IToolHostDialogService> HostDialogService { get; set; }

        #endregion

        #region Base members

        protected override void Initialize()
        {
            base.Initialize();

            if (_diagnosisDefinitionProvider == null)
            {
                throw new InvalidOperationException(
                    "DiagnosisDefinitionProvider was not set for this class instance.");
            }

            if (_errorMessagesDeviceAdapter == null)
            {
                throw new InvalidOperationException(
                    "ErrorMessagesDeviceAdapter was not set for this class instance.");
            }

            // The collection is created only here, so ClearAndDisposeEntries must tolerate a null
            // collection if it runs before Initialize.
            ErrorLogEntryViewModels = new ObservableCollection<ErrorLogEntryViewModel>();

            if (IsOnline)
            {
                // Loading is queued on the UI thread instead of awaited, so Initialize returns
                // before the device is read.
                ApplicationDispatcher.InvokeAsyncOnMainThread(async () => await UpdateErrorLogAsync());
            }
        }


        protected override void OnlineStateChanged(bool onlineState)
        {
            base.OnlineStateChanged(onlineState);

            ApplicationDispatcher.InvokeAsyncOnMainThread(async () =>
            {
                if (IsOnline)
                {
                    await UpdateErrorLogAsync();
                }
                else
                {
                    // Going offline drops cached definitions and the cached log, so the next
                    // online load reads fresh data from the device.
                    _diagnosisDefinitionProvider.InvalidateDiagnosisDefinitions();
                    _errorMessagesDeviceAdapter.InvalidateErrorLog();
                    ClearAndDisposeEntries();                  
                }
            });
        }

        #endregion


        /// <summary>
        /// Invalidates the adapter's cache first, so the following update reads from the device
        /// instead of reusing cached entries.
        /// </summary>
        private async Task RefreshErrorLogAsync()
        {
            _errorMessagesDeviceAdapter.InvalidateErrorLog();
            await UpdateErrorLogAsync();
        }

        #region Private

        private async Task UpdateErrorLogAsync()
        {
            // Acts as a busy flag for the view; the finally block always resets it, even when
            // loading fails or is cancelled.
            IsErrorLogLoaded = false;

            try
            {
                var errorLogFilterSettings = new ErrorLogFilterSettings.Builder()
                    .ForCurrentSession(IsCurrentSessionMessages)
                    .Build();

                // Without a token provider the read cannot be cancelled.
                var diagnosisMessages = await _errorMessagesDeviceAdapter.GetErrorLogEntriesFilteredAsync(errorLogFilterSettings, GetCancellationToken?.Invoke() ?? CancellationToken.None);

                // Convert error log entry models to view models.
                await UpdateViewModelsFromModelAsync(diagnosisMessages.ToList());
            }
            catch (Exception ex)
            {
                // Errors are only logged; the previous entries stay visible because the collection
                // is replaced only on success.
                Logger.Error("Exception updating error log list from device.", ex);
            }
            finally
            {
                IsErrorLogLoaded = true;
            }
        }

        private async Task DeleteErrorLogAsync()
        {
            // Display confirm dialog.
            if (HostDialogService?.Invoke() is { } hostDialogService &&
                await hostDialogService.ShowMessageDialogAsync(LocalizedTexts.CPX_AP_ErrorLogViewDeleteDialogText, LocalizedTexts.CPX_AP_ErrorLogViewDeleteText, Zallevia.SuiteUI.Contract.Dialog.DialogIcon.Question, DialogButtons.YesNo) != (int)Zallevia.SuiteUI.Contract.Dialog.DialogResult.Yes)
            {
                return;
            }
            
            IsErrorLogLoaded = false;

            try
            {
                await _errorMessagesDeviceAdapter.ResetErrorLogEntriesAsync(GetCancellationToken?.Invoke() ?? CancellationToken.None);

                // Update the error log display
                await UpdateErrorLogAsync();
            }
            catch (Exception ex)
            {
                Logger.Error("Exception removing error log from device.", ex);
                // On success UpdateErrorLogAsync resets the busy flag itself; only the failure
                // path has to reset it here.
                IsErrorLogLoaded = true;
            }
        }

        /// <summary>
        /// Null or empty input still runs the UI update, so the list is cleared and
        /// AreErrorsAvailable becomes false.
        /// </summary>
        private async Task UpdateViewModelsFromModelAsync(IReadOnlyList<ApErrorLogEntry> diagnosisMessages)
        {
            List<ErrorLogEntryViewModel> newViewModels = new List<ErrorLogEntryViewModel>();

            if (diagnosisMessages?.Any() == true)
            {
                // Get diagnosis definitions
                var diagnosisDefinitions = await Task.WhenAll(diagnosisMessages.Select(x => _diagnosisDefinitionProvider.GetDiagnosisDefinitionAsync(x.DiagnosisId)).ToList());

                newViewModels = diagnosisMessages
                    .Zip(diagnosisDefinitions, (msg, def) => new ErrorLogEntryViewModel(def, msg))
                    .ToList();

                // Sort the diagnosis messages
                newViewModels.Sort();
            }

            // Make sure we only set up from the main thread
            ApplicationDispatcher.InvokeOnMainThread(() =>
            {
                // Clear and dispose existing view models.
                ClearAndDisposeEntries();

                // Add new vms to collection.
                foreach (var newViewModel in newViewModels)
                {
                    ErrorLogEntryViewModels.Add(newViewModel);
                }

                // Update whether any errors are available.
                AreErrorsAvailable = ErrorLogEntryViewModels.Any();
            });
            
        }

        /// <summary>
        /// Disposes each entry before clearing, because Clear alone would leave the removed view
        /// models undisposed.
        /// </summary>
        private void ClearAndDisposeEntries()
        {
            if (ErrorLogEntryViewModels == null)
            {
                return;
            }

            foreach (var existingWrapper in ErrorLogEntryViewModels)
            {
                existingWrapper.Dispose();
            }
            ErrorLogEntryViewModels.Clear();

            AreErrorsAvailable = false;
        }

        #endregion

    }
}
