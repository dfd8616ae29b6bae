/*
 * Sidebar list item for one device description that shows its version, status and details and
 * offers an install command when the description is not local. The constructor sets up the command
 * button, derives the status and the button's visibility from IsLocal, and starts an asynchronous
 * details load. A continuation of that load fills SupportedProducts, Revision, Filename and
 * ReleaseDate. Installing runs the description's action on the thread pool behind a progress
 * dialog, then returns to the captured context before the dialog lingers and the button is
 * re-enabled.
 */
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DialogService;
using Zallevia.Suite.Design;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.SDK.Threading;
using System;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.DeviceDescription
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class SidebarDDItemViewModel
        : BaseListItemFunctionViewModel, IVersionedItem
    {
        private readonly IDialogService _dialogService;
        private readonly IDeviceDescription _deviceDescription;
        private string _filename;
        private DDStatus _status;

        public SidebarDDItemViewModel(
            IFunctionHost functionHost,
            IFunctionViewModel previousFunctionViewModel,
            IDeviceDescription deviceDescription,
            IDialogService dialogService,
            string automationId
        )
            : base(functionHost, previousFunctionViewModel, automationId)
        {
            _dialogService = dialogService;

            //CommandButton properties
            CommandButtonSettings.Title = Resources.Suite_DeviceServicesView_Install;
            CommandButtonSettings.IsEnabled = true;
            CommandButtonSettings.IsHeroStyle = true;
            // The command delegate is synchronous, so the task from InstallAsync is handed to
            // ApplyExceptionHandler instead of being awaited.
            CommandButtonSettings.ActivateCommand = new RelayCommand(
                o => InstallAsync().ApplyExceptionHandler()
            );

            // Initialize from Model
            _deviceDescription = deviceDescription;
            // A local description gets Local status and a hidden install button, and a remote one
            // gets Remote status with the button shown.
            Status = deviceDescription.IsLocal ? DDStatus.Local : DDStatus.Remote;
            Version = deviceDescription.DeviceIdentification.Version;
            CommandButtonSettings.IsVisible = !deviceDescription.IsLocal;
            // The continuation runs whatever the outcome of the details task. If that task faults,
            // reading t.Result throws, InitTask faults, and the fields below are not assigned.
            InitTask = deviceDescription.GetDetailsAsync(System.Globalization.CultureInfo.CurrentUICulture)
                           .ContinueWith(t =>
                           {
                               SupportedProducts = t.Result;
                               // Missing Revision or Filename entries become empty strings.
                               // ReleaseDate has no such fallback.
                               Revision = deviceDescription.ParameterSet.GetValue<string>("Revision") ??
                                          string.Empty;
                               Filename = deviceDescription.ParameterSet.GetValue<string>("Filename") ??
                                          string.Empty;
                               ReleaseDate = deviceDescription.ParameterSet.GetValue<DateTime>("ReleaseDate");
                           });
        }

        public Task InitTask { get; }

        public string Version { get; }
        public DateTime VersionDate { get; }

        public string Filename
        {
            get => _filename;
            private set => SetProperty(ref _filename, value);
        }

        public DateTime ReleaseDate
        {
            get => _releaseDate;
            set => SetProperty(ref _releaseDate, value);
        }

        public string Revision
        {
            get => _revision;
            set => SetProperty(ref _revision, value);
        }

        public DDStatus Status
        {
            get => _status;
            set => SetProperty(ref _status, value);
        }

        public string SupportedProducts { get; private set; }
        public IDeviceDescription DeviceDescription => _deviceDescription;
        private string _revision;
        private DateTime _releaseDate;

        private async Task InstallAsync()
        {
            // Disabling the button for the whole install stops a second click from starting a
            // parallel run. The outer finally restores it even when the action throws.
            CommandButtonSettings.IsEnabled = false;
            try
            {
                using (var lazyProgress = new LazyProgressDialog(_dialogService, new ProgressDialogViewModel { IsProgressVisible = true }))
                {
                    var progress = new AsyncDeviceProgress(lazyProgress);
                    // The context is captured before ToThreadPool because it is needed afterwards
                    // to get back to the calling context.
                    var syncContext = System.Threading.SynchronizationContext.Current;

                    await TaskContext.ToThreadPool();
                    try
                    {
                        await _deviceDescription.Action.ExecuteAsync(System.Threading.CancellationToken.None, progress);
                    }
                    finally
                    {
                        // Switching back inside finally means the dialog disposal and the button
                        // reset run on the captured context even after a failed action.
                        await TaskContext.ToSyncContext(syncContext);
                    }
                    // This line is reached only when the action succeeded, and it keeps the
                    // progress dialog open for 2000 ms before disposal closes it.
                    await lazyProgress.KeepVisibleFor(2000);
                }
            }
            finally
            {
                CommandButtonSettings.IsEnabled = true;
            }
        }

        /// <summary>
        /// After the base handling, activation makes this item the host's displayed content and
        /// moves focus to it.
        /// </summary>
        protected override void ActivateAction(object o)
        {
            base.ActivateAction(o);
            _functionHost.SetContent(this);
            SetFocus();
        }
    }
}
