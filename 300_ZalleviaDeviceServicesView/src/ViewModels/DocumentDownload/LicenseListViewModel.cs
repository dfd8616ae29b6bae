/*
 * Fetches license tickets for one device and exposes them as a bindable list of LicenseViewModel
 * entries. Initialize uses a lock around IsSearching to block overlapping runs, reads the device's
 * "ProductKey" entry and awaits the license handler. It then passes the result to
 * CompletedHandler, which moves to the UI dispatcher, rebuilds Items from the first ticket's
 * licenses and clears IsSearching. NoLicensesAvailable is set when the list ends empty, either
 * after a failed fetch or when no licenses came back. Assigning SelectedItem forwards the entry to
 * the breadcrumb host and then clears the stored selection.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zallevia.Cloud.Interfaces;
using Zallevia.Common.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;

namespace Zallevia.DeviceServices.View.ViewModels.DocumentDownload
{
    /// <summary>
    ///     LicenseListViewModel: List of entries that can be displayed in the license view
    /// </summary>
    public class LicenseListViewModel : IFunctionViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Receives every selection through SetFunctionViewModel and is also handed to each
        /// LicenseViewModel that CompletedHandler creates.
        /// </summary>
        private readonly IBreadCrumbViewModel _functionHost;
        private IFunctionViewModel _selectedItem;
        private ILicenseHandler _licenseHandler;
        private IDialogService _dialogService;
        private IDevice _device;
        private bool _isVisible;
        private bool _isSearching;
        private bool _noLicensesAvailable;
        /// <summary>
        /// Guards only the check-and-set of IsSearching. The lock is released before the await,
        /// because C# does not allow await inside a lock.
        /// </summary>
        private readonly object _loadListLock = new object();

        public virtual string Title { get; } = Resources.Suite_DeviceServicesView_Licenses;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="host"></param>
        /// <param name="dialogService"></param>
        /// <param name="licenseHandler"></param>
        /// <param name="actualDevice"></param>
        public LicenseListViewModel(IBreadCrumbViewModel host, IDialogService dialogService,
            ILicenseHandler licenseHandler, IDevice actualDevice)
        {
            // The four dependencies are checked in the order host, licenseHandler, actualDevice,
            // dialogService. The first null one is logged as fatal and causes an
            // ArgumentNullException, so later parameters are not checked.
            if (_log.IsDebugEnabled)
            {
                _log.Debug("LicenseListViewModel(IBreadCrumbViewModel, IDialogService,ILicenseService, IDevice, List<DocumentInfo>, string) - Entered constructor.");
            }

            if (host == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("LicenseListViewModel(IBreadCrumbViewModel, IDialogService,ILicenseService, IDevice, List<DocumentInfo>, string) - Parameter missing: host.");
                }

                throw new ArgumentNullException(nameof(host));
            }

            if (licenseHandler == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("LicenseListViewModel(IBreadCrumbViewModel, IDialogService,ILicenseService, IDevice, List<DocumentInfo>, string) - Parameter missing: licenseHandler.");
                }

                throw new ArgumentNullException(nameof(licenseHandler));
            }

            if (actualDevice == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("LicenseListViewModel(IBreadCrumbViewModel, IDialogService,ILicenseService, IDevice, List<DocumentInfo>, string) - Parameter missing: actualDevice.");
                }

                throw new ArgumentNullException(nameof(actualDevice));
            }

            if (dialogService == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("LicenseListViewModel(IBreadCrumbViewModel, IDialogService,ILicenseService, IDevice, List<DocumentInfo>, string) - Parameter missing: dialogService.");
                }

                throw new ArgumentNullException(nameof(dialogService));
            }

            _functionHost = host;
            _licenseHandler = licenseHandler;
            _dialogService = dialogService;
            _device = actualDevice;
            // Created once and getter-only, so bindings keep the same collection instance;
            // CompletedHandler clears and refills it in place.
            Items = new ObservableCollection<IFunctionViewModel>();
            // Closing only hides the view by setting IsVisible to false; the command parameter is
            // ignored.
            CloseCommand = new RelayCommand((o) => { IsVisible = false; });
        }

        #region Properties

        /// <summary>
        /// There is no equality check, so each assignment, including null, raises the notification
        /// and is forwarded to the host.
        /// </summary>
        public IFunctionViewModel SelectedItem
        {
            get
            {
                return _selectedItem;
            }

            set
            {
                _selectedItem = value;
                OnPropertyChanged(nameof(SelectedItem));
                _functionHost.SetFunctionViewModel(value);
                // The backing field is cleared without a notification, so the getter returns null
                // afterwards even though the last PropertyChanged carried the chosen item.
                _selectedItem = null;
            }
        }

        /// <summary>
        /// All entries that can be displayed. For every production type
        /// </summary>
        public ObservableCollection<IFunctionViewModel> Items { get; }

        /// <summary>
        /// IsVisible
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                if (value == _isVisible) return;
                _isVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True while fetching licenses
        /// </summary>
        public bool IsSearching
        {
            get
            {
                return _isSearching;
            }

            set
            {
                if (value == _isSearching)
                {
                    return;
                }

                _isSearching = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True if there are no licenses
        /// </summary>
        public bool NoLicensesAvailable
        {
            get
            {
                return _noLicensesAvailable;
            }

            set
            {
                if (value == _noLicensesAvailable)
                {
                    return;
                }

                _noLicensesAvailable = value;
                OnPropertyChanged();
            }
        }

        #region Command

        /// <summary>
        /// Gets the close command.
        /// </summary>
        public ICommand CloseCommand { get; set; }

        #endregion

        #endregion

        #region Functions

        /// <summary>
        /// Initialize LicenseListView
        /// </summary>
        /// <returns></returns>
        public async Task Initialize()
        {
            lock (_loadListLock)
            {
                // A second call made while a fetch is still running returns immediately and does
                // nothing.
                if (IsSearching)
                {
                    return;
                }

                IsSearching = true;
            }

            // The key is matched with Equals. If no entry has that key, FirstOrDefault returns the
            // default pair, and its Value is passed on to the handler.
            var productKey = _device.AdditionalInformation.FirstOrDefault(kv => kv.Key.Equals("ProductKey"));
            try
            {
                // A default cancellation token is passed, so this request cannot be cancelled from
                // here.
                var result = await _licenseHandler.GetWibuTicketsAsync(productKey.Value, null, default(System.Threading.CancellationToken));

                // CompletedHandler runs inside the try, so exceptions thrown while building the
                // list also reach the catch below.
                CompletedHandler(this, result);
            }
            catch (Exception)
            {
                // Every exception is swallowed here. Clearing IsSearching lets Initialize run
                // again, and any Items from an earlier successful fetch are kept.
                IsSearching = false;

                if (Items.Count == 0)
                {
                    NoLicensesAvailable = true;
                }
            }
        }

        /// <summary>
        /// Completed event handler for LicenseHandler.GetWibuTicketsAsync
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="result"></param>
        private void CompletedHandler(object sender, ServiceResult<System.Collections.Generic.IList<Ticket>> result)
        {
            // Items is bound to the UI, so it must be changed on the dispatcher thread. Off that
            // thread, the method re-invokes itself synchronously through Dispatcher.Invoke and
            // returns, so the body below runs exactly once, on the UI thread.
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    CompletedHandler(sender, result);
                });
                return;
            }

            // The list is cleared first, so a repeated Initialize replaces the earlier entries
            // instead of adding to them.
            Items.Clear();

            // Only Data[0] is read. For example, two tickets with 3 and 2 licenses yield 3 items,
            // all tagged with the first ticket's Id. An empty Data list makes the indexer throw,
            // which the catch in Initialize handles.
            foreach (License license in result.Data[0].Licenses)
            {
                Items.Add(new LicenseViewModel(_functionHost, _device, result.Data[0].Id, license, _licenseHandler, _dialogService, false));
            }

            // IsSearching is cleared only after the list is complete, so a waiting Initialize call
            // cannot start while the list is being rebuilt.
            IsSearching = false;

            if (Items.Count == 0)
            {
                NoLicensesAvailable = true;
            }

            // The result is disposed only after its licenses have been copied into view models.
            result.Dispose();
        }

        #endregion

        #region Property changed notification

        /// <summary>
        ///     Notification events on property changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///     Raises the property changed event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// A static logger shared by all instances, used by the constructor's debug and fatal
        /// messages.
        /// </summary>
        private static readonly Log _log = new Log("LicenseListViewModel");
        #endregion
    }
}
