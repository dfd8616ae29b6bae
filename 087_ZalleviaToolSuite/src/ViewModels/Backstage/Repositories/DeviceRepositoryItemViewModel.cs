/*
 * View model for one entry in a device repository list. It copies version, release date and the
 * local flag from an IDeviceDescription, exposes a command that runs the description's action and
 * a command that loads details, and updates itself when the repository forwards description
 * property changes to OnDeviceDescriptionPropertyChanged. Running the action shows a cancellable
 * LazyProgressDialog fed by the action's progress reports, reports failures in a message dialog,
 * and finally asks the repository to refresh its update count.
 */
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Common.Contract;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.Suite.Design;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.DialogService;
using Zallevia.Theme.Infrastructure;
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using DialogButtons = Zallevia.DialogService.DialogButtons;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class DeviceRepositoryItemViewModel : BindableBase, IDisposable
    {
        private readonly DeviceRepositoryViewModelBase _repository;
        private readonly IDeviceDescription _description;
        private readonly IDialogService _dialogService;

        private string _actionCommandName;
        private DateTime _date;
        private bool _isDetailsExpanded;
        private bool _isLocal;
        private string _details;

        public DeviceRepositoryItemViewModel(
            Guid id,
            DeviceRepositoryViewModelBase repository,
            IDeviceDescription description,
            IDialogService dialogService)
        {
            _repository = repository;
            _description = description;
            Id = id;
            Version = description.DeviceIdentification.Version;
            IsLocal = _description.IsLocal;
            _date = description.ReleaseDate;
            _dialogService = dialogService;

            ToggleDetailsCommand = new AsyncRelayCommand(ExecuteToggleDetailsAsync);
            ActionCommand = new AsyncRelayCommand(ExecuteActionAsync);
            // A null name means the description has no action, which makes IsActionVisible false;
            // the field is set directly, so no change notification is raised here.
            _actionCommandName = _description.Action?.Name.UIValue;
        }

        /// <summary>
        /// Without a repository, local file installation counts as supported.
        /// </summary>
        public bool IsLocalFileInstallationSupported => _repository?.IsLocalFileInstallationSupported ?? true;

        public IDeviceDescription DeviceDescription { get => _description; }
        public ICommand ActionCommand { get; }

        public ICommand ToggleDetailsCommand { get; }

        public Guid Id { get; }

        public bool IsActionVisible => ActionCommandName != null;

        public string ActionCommandName
        {
            get => _actionCommandName;
            set
            {
                SetProperty(ref _actionCommandName, value);
                // IsActionVisible is computed from ActionCommandName, so it needs its own
                // notification; it is raised even when SetProperty saw no change.
                RaisePropertyChanged(nameof(IsActionVisible));
            }
        }

        public string Version { get; }

        public string Details
        {
            get => _details;
            private set => SetProperty(ref _details, value);
        }

        /// <summary>
        /// German UI cultures get day.month.year and all others month/day/year, so the fifth of
        /// March shows as 05.03 or 03/05 before the year; InvariantCulture keeps the dot and slash
        /// separators literal.
        /// </summary>
        public string Date => _date.ToString(
            CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de" ? "dd.MM.yyyy" : "MM/dd/yyyy",
            CultureInfo.InvariantCulture);

        public bool IsDetailsExpanded
        {
            get => _isDetailsExpanded;
            set => SetProperty(ref _isDetailsExpanded, value);
        }

        public bool IsLocal
        {
            get => _isLocal;
            set => SetProperty(ref _isLocal, value);
        }

        private async Task ExecuteToggleDetailsAsync(object obj)
        {
            // Details are fetched only while collapsed, and fetched again on every expand; this
            // method never changes IsDetailsExpanded itself.
            if (!IsDetailsExpanded)
            {
                Details = await _description.GetDetailsAsync(CultureInfo.CurrentUICulture);
            }
        }

        private async Task ExecuteActionAsync(object arg)
        {
            // Everything after this point, including the action and the waits, runs on the thread
            // pool.
            await TaskContext.ToThreadPool();
            // The latest progress report sets this to 1000 when its caption is not blank and to 0
            // otherwise; the finally block passes it to KeepVisibleFor.
            var keepVisibleFor = 0;
            var ctSource = new CancellationTokenSource();
            // The cancel button cancels ctSource, which cancels both the action and the one-second
            // delay below.
            LazyProgressDialog progressDialog = new LazyProgressDialog(_dialogService, new ProgressDialogViewModel { IsProgressVisible = true, IsCancelCommandVisible = true, CancelCommand = new RelayCommand(o => ctSource.Cancel()) }, 500);
            try
            {
                Task actionTask = _description.Action.ExecuteAsync(ctSource.Token, new AsyncProgress<DeviceProgress>(
                    async p => await progressDialog.UpdateAsync(pd =>
                    {
                        // Each report copies its title and percentage into the dialog.
                        pd.Caption = p.Title.UIValue;
                        pd.ProgressPercent = p.Percentage;
                        keepVisibleFor = string.IsNullOrWhiteSpace(pd.Caption) ? 0 : 1000;
                    }), progressDialog.SuspendAsync, progressDialog.ResumeAsync));
                //Show the "Waiting for the device to switch context" message after 1 second. By then the action is likely to be finished...
                Task delayTask = Task.Delay(1000, ctSource.Token);
                // If the delay wins, the action is still running, and the waiting caption is set
                // only if no progress report has supplied a caption yet.
                if (await Task.WhenAny(actionTask, delayTask) == delayTask)
                {
                    await progressDialog.UpdateAsync(pd =>
                    {
                        if (pd.Caption == null)
                        {
                            pd.Caption = Resources.Suite_DeviceServicesView_Waiting;
                        }
                    });
                }
                // Awaiting rethrows the action's exception or cancellation, so the catch blocks
                // below see it.
                await actionTask;
            }
            catch (OperationCanceledException)
            {
                //Nothing special to do, the in-built Cancel button has already explained the situation.
            }
            catch (Exception exception)
            {
                // The progress dialog is disposed before the error message is shown, and the
                // finally block calls DisposeAsync on it again.
                await progressDialog.DisposeAsync();
                await _dialogService.ShowMessageDialogAsync(exception.Message, Zallevia.ToolSuite.Properties.Resources.Suite_Error, DialogIcon.Error, DialogButtons.Ok);
            }
            finally
            {
                await progressDialog.KeepVisibleFor(keepVisibleFor);
                await progressDialog.DisposeAsync();
                ctSource.Dispose();
                // Runs after success, cancellation and failure alike.
                _repository.RefreshUpdateCount();
            }
        }

        internal void OnDeviceDescriptionPropertyChanged(string e)
        {
            // Only the IsLocal and Action names are handled, and any other name is ignored; nameof
            // yields just the member name, so the cases match plain property names.
            switch (e)
            {
                case nameof(_description.IsLocal):
                    IsLocal = _description.IsLocal;
                    break;
                case nameof(_description.Action):
                    ActionCommandName = _description.Action?.Name.UIValue;
                    break;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not checked, so both commands are disposed on every call.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            (ActionCommand as IDisposable)?.Dispose();
            (ToggleDetailsCommand as IDisposable)?.Dispose();
        }
    }
}
