/*
 * Loads the license entries of one device and shows them as child items of a sidebar list.
 * Activation calls LoadLicensesAsync, which cancels any earlier load, asks the device for its
 * license containers and may prompt for credentials first. It then fills the items either from one
 * online query through the license service wrapper, when that wrapper has a refresh token handler,
 * or from the product items read from the device for each container. Results are added on the
 * captured UI dispatcher, and errors show a message dialog. A token-handler change reruns the load
 * while the view is active, and the command button asks the mediator for a login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Theme.Infrastructure;
using log4net;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    public class SidebarRscLicenseListViewModel : ListFunctionViewModel
    {
        private static readonly ILog Log = LogManager.GetLogger("SidebarRscLicenseListViewModel");
        private readonly SystemInstancesBase _systemInstances;
        private readonly IDialogService _dialogService;
        private readonly Device _device;
        /// <summary>
        /// Captured from the constructing thread; DisplayLicenses adds items through this
        /// dispatcher, so the construction thread decides where the list is changed.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        /// <summary>
        /// Serializes IsConnectedAsync so overlapping loads do not show two password dialogs or
        /// connect twice at the same time.
        /// </summary>
        private readonly MutexSlim _mutex = new MutexSlim();
        /// <summary>
        /// Guards the swap of the current cancellation token source between overlapping
        /// LoadLicensesAsync calls.
        /// </summary>
        private object _lock = new object();
        private bool _isSearching;
        private bool _noLicensesAvailable;
        private IRscLicenseHandlingFunction _rscLicenseHandlingFunction;
        private readonly ILicenseServiceWrapper _licenseServiceWrapper;
        /// <summary>
        /// Source of the load now running, or null when none is running; replaced by each new load
        /// and cleared only by the load that owns it.
        /// </summary>
        private CancellationTokenSource _loadLicensesCancellationTokenSource;

        public SidebarRscLicenseListViewModel(ILicenseServiceWrapper licenseServiceWrapper, IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, SystemInstancesBase systemInstances, IDialogService dialogService, Device device)
            : base(functionHost, previousFunctionViewModel, Resources.Suite_DeviceServicesView_Licenses, DeviceServiceAutomationIds.DeviceActionsLicensingId)
        {
            _licenseServiceWrapper = licenseServiceWrapper;
            // Removed again in Dispose.
            _licenseServiceWrapper.OnTokenHandlerChanged += UserLoginStatusChangedHandler;
            _systemInstances = systemInstances;
            _dialogService = dialogService;
            _device = device;
            InitialSelection = true;
            CommandButtonSettings.Title = Resources.Suite_DeviceServicesView_Licensing_QueryLicenses;
            // Disables itself so repeated clicks send only one login request. Only
            // LoadLicensesFromDeviceAsync enables it again; an online load hides it.
            CommandButtonSettings.ActivateCommand = new RelayCommand(o =>
            {
                CommandButtonSettings.IsEnabled = false;
                _systemInstances.TelemetryManager?.TrackEvent(TelemetryNames.BackstageLogin);
                _systemInstances.Mediator.NotifyColleagues("Login", true);
            });
        }

        /// <summary>
        /// Does nothing while the view is inactive. Because this runs as an event handler, load
        /// failures are logged here instead of being thrown to the sender.
        /// </summary>
        private void UserLoginStatusChangedHandler(object sender, Func<bool, Task<string>> refreshTokenHandler)
        {
            if (!IsActive)
            {
                return;
            }

            LoadLicensesAsync().ApplyExceptionHandler(e =>
            {
                Log.Error("Could not load Licenses", e);
            });
        }

        #region Properties

        public bool IsSearching
        {
            get => _isSearching;
            set
            {
                if (value == _isSearching) return;
                _isSearching = value;
                OnPropertyChanged(nameof(IsSearching));
            }
        }

        public bool NoLicensesAvailable
        {
            get => _noLicensesAvailable;
            set
            {
                if (value == _noLicensesAvailable) return;
                _noLicensesAvailable = value;
                OnPropertyChanged(nameof(NoLicensesAvailable));
            }
        }

        #endregion

        public async Task LoadLicensesAsync()
        {
            CancellationTokenSource loadLicensesCts;

            // Cancelling the previous source makes the older load skip its error dialog and its
            // display step, so only the newest load changes the list.
            lock (_lock)
            {
                _loadLicensesCancellationTokenSource?.Cancel();
                _loadLicensesCancellationTokenSource = null;

                loadLicensesCts = new CancellationTokenSource();
                _loadLicensesCancellationTokenSource = loadLicensesCts;
            }

            // The list is emptied before the device is queried, so it stays empty while
            // IsSearching is true.
            ClearItems();

            var items = new List<LicenseItems>();

            try
            {
                IsSearching = true;

                var containerInfos =
                    await GetContainerInfoFromDevice(loadLicensesCts.Token);
                // An early return still runs the finally block. When the load was not cancelled,
                // it displays an empty list, which sets NoLicensesAvailable.
                if (containerInfos == null || containerInfos.Count == 0 || loadLicensesCts.IsCancellationRequested) return;

                // A refresh token handler chooses the online query. Without one, licenses are read
                // from the device container by container.
                if (_licenseServiceWrapper.RefreshTokenHandler != null)
                {
                    // online licensing
                    await LoadLicensesOnlineAsync(containerInfos, items, loadLicensesCts.Token);
                }
                else
                {
                    // offline licensing
                    await LoadLicensesFromDeviceAsync(containerInfos, items, loadLicensesCts.Token);
                }
            }
            catch (Exception e)
            {
                // Exceptions from a load that a newer one superseded, including its cancellation
                // exceptions, are dropped without a log entry.
                if (!loadLicensesCts.IsCancellationRequested)
                {
                    Log.Error("Could not load Licenses", e);
                    HandleLoadLicensesError(e.Message);
                }
            }
            finally
            {
                // Example: load A is waiting on the device when load B starts and cancels A. When
                // A finishes, it skips this block, so only B's results are shown.
                if (!loadLicensesCts.IsCancellationRequested)
                {
                    IsSearching = false;
                    DisplayLicenses(items);
                }

                loadLicensesCts.Dispose();

                // Clears the field only if no newer load has replaced it, so a running load's
                // source is never removed.
                if (loadLicensesCts == _loadLicensesCancellationTokenSource)
                {
                    _loadLicensesCancellationTokenSource = null;
                }
            }
        }

        /// <summary>
        /// Fetches a single online response, then keeps for each container the items that match its
        /// CmActId, FirmCode and ContainerId.
        /// </summary>
        private async Task LoadLicensesOnlineAsync(List<LicenseContainerInfo> containerInfos, List<LicenseItems> items,
            CancellationToken token)
        {
            CommandButtonSettings.IsVisible = false;
            CommandButtonSettings.IsEnabled = false;

            var response = await _licenseServiceWrapper.QueryLicensesOnlineAsync(token);
            foreach (var licenseContainerInfo in containerInfos)
            {
                items.AddRange(_licenseServiceWrapper.GetMatchingLicenseItems(response, licenseContainerInfo.CmActId,
                    licenseContainerInfo.FirmCode, licenseContainerInfo.ContainerId));
            }
        }

        /// <summary>
        /// Queries the device once per container, in order. Each product becomes one LicenseItems
        /// with a single ticket under the key "unknown", carrying the device's activation time.
        /// </summary>
        private async Task LoadLicensesFromDeviceAsync(List<LicenseContainerInfo> containerInfos, List<LicenseItems> items,
            CancellationToken token)
        {
            foreach (var licenseContainerInfo in containerInfos)
            {
                var productItems =
                    await GetLicensesFromDevice(licenseContainerInfo, token);
                var licenseProductItems = productItems.Select(i => new LicenseItems
                {
                    ContainerId = licenseContainerInfo.ContainerId,
                    ItemId = i.ProductCode.ToString(),
                    Name = i.Text,
                    ContainerName = licenseContainerInfo.Name,
                    CmactId = licenseContainerInfo.CmActId,
                    FirmCode = licenseContainerInfo.FirmCode,
                    Tickets = new Dictionary<string, List<TicketLicenseEntry>>
                    {
                        {
                            "unknown", new List<TicketLicenseEntry>()
                            {
                                new TicketLicenseEntry
                                {
                                    LicenseId = -1,
                                    ActionMask = ActionMask.Execute,
                                    ActivationTime = i.ActivationTime
                                }
                            }
                        }
                    }
                });
                items.AddRange(licenseProductItems);
            }

            // Shows the command button again after an offline load so the login command can be
            // used.
            CommandButtonSettings.IsVisible = true;
            CommandButtonSettings.IsEnabled = true;
        }

        /// <summary>
        /// The message dialog is not awaited. After this, the finally block in LoadLicensesAsync
        /// still displays any items collected before the failure.
        /// </summary>
        private void HandleLoadLicensesError(string message)
        {
            _dialogService.ShowMessageDialogAsync(message, Resources.Suite_DeviceServicesView_Error, DialogIcon.Error);
            if (Items.Count == 0)
            {
                NoLicensesAvailable = true;
                _functionHost.FocusToBackButton();
            }
        }

        /// <summary>
        /// Resolves the device function again on each call and stores it in the field that
        /// IsConnectedAsync and Dispose use. Returns an empty list when not connected or cancelled,
        /// and null when the device returns null, which the caller treats as no containers.
        /// </summary>
        private async Task<List<LicenseContainerInfo>> GetContainerInfoFromDevice(CancellationToken ct)
        {
            var items = new List<LicenseContainerInfo>();

            _rscLicenseHandlingFunction = _device.GetDeviceFunction<IRscLicenseHandlingFunction>();

            var connected = await IsConnectedAsync(ct);
            if (!connected || ct.IsCancellationRequested) return items;

            var containerInfos = await _rscLicenseHandlingFunction.GetContainerInformationAsync(ct);
            items = containerInfos?.ToList();

            return items;
        }

        /// <summary>
        /// Always returns a list, never null, so the Select in LoadLicensesFromDeviceAsync can
        /// enumerate it directly.
        /// </summary>
        private async Task<List<LicenseProductItem>> GetLicensesFromDevice(LicenseContainerInfo licenseContainerInfoItem, CancellationToken ct)
        {
            var items = new List<LicenseProductItem>();

            _rscLicenseHandlingFunction = _device.GetDeviceFunction<IRscLicenseHandlingFunction>();

            var connected = await IsConnectedAsync(ct);
            if (!connected)
            {
                return items;
            }

            var productItems = await _rscLicenseHandlingFunction.GetProductItemsAsync(licenseContainerInfoItem.ContainerId, licenseContainerInfoItem.FirmCode, ct);
            if (productItems != null && productItems.Length != 0)
            {
                items.AddRange(productItems);
            }
            return items;
        }
        /// <summary>
        /// Returns false only when the user declines the password dialog. A failing or timed-out
        /// ConnectAsync throws to LoadLicensesAsync, whose catch shows the error. A cancelled wait
        /// throws before the try block, so Release runs only after the mutex was acquired.
        /// </summary>
        private async Task<bool> IsConnectedAsync(CancellationToken ct)
        {
            await _mutex.WaitAsync(ct);
            try
            {
                var isConnected = await _rscLicenseHandlingFunction.IsConnectedAsync(ct);

                if (!isConnected)
                {
                    // The dialog is pre-filled with the user name "admin".
                    var extendedPasswordDialog = new ExtendedPasswordDialogViewModel(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_LicensingLoginQueryText, Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_LicensingLoginQueryCaption, "admin");
                    var result = await _dialogService.ShowExtendedPasswordDialogAsync(extendedPasswordDialog);

                    if (result.dialogResult != DialogResult.Yes)
                    {
                        return false;
                    }

                    // This 30-second timeout is not linked to ct, so cancelling the load does not
                    // stop a connection attempt already running.
                    using (var connectCancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(30)))
                    {
                        await _rscLicenseHandlingFunction.ConnectAsync(result.user, result.password, connectCancellationTokenSource.Token);
                    }
                }

                return true;
            }
            finally
            {
                _mutex.Release();
            }
        }


        /// <summary>
        /// When called off the UI thread, it re-invokes itself synchronously on the dispatcher.
        /// With no items, it sets NoLicensesAvailable and focuses the back button instead of
        /// selecting. Exceptions are only logged.
        /// </summary>
        private void DisplayLicenses(List<LicenseItems> items)
        {
            try
            {
                if (!_uiContext.Dispatcher.CheckAccess())
                {
                    _uiContext.Dispatcher.Invoke(() => DisplayLicenses(items));
                    return;
                }

                foreach (var lic in items)
                {
                    AddItem(new SidebarRscLicenseViewModel(_functionHost, this, _device, lic, _dialogService,
                        _licenseServiceWrapper));
                }

                if (Items.Count == 0)
                {
                    NoLicensesAvailable = true;
                    _functionHost.FocusToBackButton();
                    return;
                }

                SetInitialSelection();
                SetFocus();
            }
            catch (Exception e)
            {
                Log.Error("Could not display licenses", e);
            }
        }


        protected override void ActivateAction(object o)
        {
            base.ActivateAction(o);
            ActivateActionAsync().ApplyExceptionHandler();
        }

        private async Task ActivateActionAsync()
        {
            // The load starts before SetContent, so the list content can appear while licenses are
            // still loading.
            var licensesLoaded = LoadLicensesAsync();

            //the licenses are lazy loaded
            _functionHost.SetContent(this, true);
            await licensesLoaded;
            
            // Runs again after loading, because DisplayLicenses sets focus only when it has items.
            SetFocus();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the device function that was resolved last, if a load ever ran.
            _rscLicenseHandlingFunction?.Dispose();
            _licenseServiceWrapper.OnTokenHandlerChanged -= UserLoginStatusChangedHandler;
            base.Dispose(disposing);
        }
    }
}
