/*
 * Presents the results of a network device scan as a list of selectable items, each with its own
 * details view model. A scan first clears the current selection and stops the background refresh
 * thread. Devices reported through the scan service's DeviceFound event are collected in a raw
 * list. Once the scan completes, they are merged by Mac into a persistent list of item view
 * models: items that vanished are disposed and items that reappear are reused. A dictionary keyed
 * by Mac holds one details view model per listed item, and selecting an item swaps that entry into
 * DetailsViewModel. After each successful scan, a worker thread refreshes every item's properties
 * about once a second until the next scan or disposal stops it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Collections.ObjectModel;
using Zallevia.Common.Utilities.Extensions;
using Zallevia.Connection.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Scan;
using Zallevia.DeviceServices.View.Core;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DialogService;
using Zallevia.MyPS.Contract;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Theme.Infrastructure;
using Zallevia.ProductImages.Caching;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Jobs;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    public class ScanListViewModel : INotifyPropertyChanged, IDisposable
    {
        private static readonly Log _logger = new Log(typeof(ScanListViewModel));
        private readonly IDeviceScanService _deviceScan;
        private readonly IDialogService _dialogService;
        private readonly IInfoApiHandlerFts _dataApiHandler;
        private readonly IContentHandler _contentHandler;
        private readonly IJobStore _jobStore;
        private readonly Action<IDevice> _addDeviceToProject;
        /// <summary>
        /// One details view model per listed device, keyed by Mac; entries are added and removed in
        /// the same steps that add and remove items in _foundDevices.
        /// </summary>
        private readonly Dictionary<string, DataGridDeviceDetailsViewModel> _deviceVmDict = new Dictionary<string, DataGridDeviceDetailsViewModel>();
        /// <summary>
        /// Raw devices reported during the current scan; cleared when a scan starts and converted
        /// into item view models only after ScanDevicesAsync completes.
        /// </summary>
        private readonly List<IDevice> _innerDeviceList = new List<IDevice>();
        /// <summary>
        /// Item view models that survive across scans and are matched by Mac on each scan;
        /// FoundDevices is the bound copy that is emptied at scan start and refilled from this
        /// list.
        /// </summary>
        private readonly List<ListItemDeviceViewModel> _foundDevices = new List<ListItemDeviceViewModel>();

        private ListItemDeviceViewModel _selectedDevice;
        private DataGridDeviceDetailsViewModel _detailsViewModel;
        /// <summary>
        /// Stop signal for the refresh thread; a new non-signalled instance is created for each
        /// worker and disposed by StopUpdateThread.
        /// </summary>
        private ManualResetEvent _updateResetEvent;
        private Thread _updateWorker;
        private bool _showDetails;
        private ObservableCollection<ListItemDeviceViewModel> _selectedDevices;
        private bool _scanning;
        /// <summary>
        /// Backing field of FoundDevices, separate from _foundDevices despite the similar name.
        /// </summary>
        private ObservableCollection<ListItemDeviceViewModel> _foundDevices1;

        /// <summary>
        /// addDeviceToProject may be null and is passed unchanged to every details view model
        /// created during scans.
        /// </summary>
        public ScanListViewModel(IDeviceScanService deviceScan, IDialogService dialogService, IInfoApiHandlerFts dataApiHandler, IContentHandler contentHandler, IJobStore jobStore, Action<IDevice> addDeviceToProject = null)
        {
            _logger.Info("Initializing Scanlist");
            _dialogService = dialogService;
            _addDeviceToProject = addDeviceToProject;
            _deviceScan = deviceScan;
            _dataApiHandler = dataApiHandler;
            _contentHandler = contentHandler;
            _jobStore = jobStore;

            SelectedDevices = new ObservableCollection<ListItemDeviceViewModel>();
            FoundDevices = new ObservableCollection<ListItemDeviceViewModel>();

            ScanCommand = new RelayCommand(ScanDevices);
        }

        ~ScanListViewModel()
        {
            // All cleanup sits under the disposing branch, so the finalizer path releases nothing.
            Dispose(false);
        }

        public bool Scanning
        {
            get { return _scanning; }
            set
            {
                if (value == _scanning)
                {
                    return;
                }
                _scanning = value;
                OnPropertyChanged();
            }
        }

        public bool SetFocused { get; set; }

        public DataGridDeviceDetailsViewModel DetailsViewModel
        {
            get { return _detailsViewModel; }
            set
            {
                if (Equals(value, _detailsViewModel))
                {
                    return;
                }
                _detailsViewModel = value;
                OnPropertyChanged();
            }
        }

        public bool ShowDetails
        {
            get { return _showDetails; }
            set
            {
                if (value == _showDetails)
                {
                    return;
                }
                _showDetails = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// SelectedDevices follows the items' IsSelected flags via OnDevicePropertyChanged; with
        /// three checked items this is true and DetailTitle shows the fixed multi-selection text
        /// instead of SelectedDevice's name.
        /// </summary>
        public bool IsMultipleSelected => SelectedDevices.Count > 1;

        public string DetailTitle => !IsMultipleSelected ? SelectedDevice?.DeviceName : "Multiple Selection";

        public ObservableCollection<ListItemDeviceViewModel> SelectedDevices
        {
            get { return _selectedDevices; }
            set
            {
                if (Equals(value, _selectedDevices))
                {
                    return;
                }
                _selectedDevices = value;
                OnPropertyChanged();
            }
        }

        public ListItemDeviceViewModel SelectedDevice
        {
            get { return _selectedDevice; }
            set
            {
                if (Equals(value, _selectedDevice))
                {
                    return;
                }
                // Unhook the previous item so name changes on a device that is no longer selected
                // stop raising title notifications.
                if (_selectedDevice != null)
                {
                    _selectedDevice.PropertyChanged -= SelectedDeviceOnPropertyChanged;
                }
                _selectedDevice = value;
                if (value != null)
                {
                    _selectedDevice.PropertyChanged += SelectedDeviceOnPropertyChanged;
                    ShowDetails = true;

                    // If the Mac has no details entry, ShowDetails still turns true but
                    // DetailsViewModel keeps its previous value.
                    if (_deviceVmDict.TryGetValue(value.Mac, out DataGridDeviceDetailsViewModel viewModel))
                    {
                        DetailsViewModel = _deviceVmDict[value.Mac];

                        OnPropertyChanged(nameof(DetailTitle));
                        OnPropertyChanged(nameof(IsMultipleSelected));
                    }
                }
                else
                {
                    // Clearing the selection hides the details panel but leaves DetailsViewModel
                    // assigned.
                    ShowDetails = false;
                }
                OnPropertyChanged();
            }
        }

        private void SelectedDeviceOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Renaming the selected device changes DetailTitle, so bindings to the title must be
            // refreshed.
            if (propertyChangedEventArgs.PropertyName == nameof(ListItemDeviceViewModel.DeviceName))
            {
                OnPropertyChanged(nameof(DetailTitle));
                OnPropertyChanged(nameof(IsMultipleSelected));
            }
        }

        public RelayCommand ScanCommand { get; }

        public ObservableCollection<ListItemDeviceViewModel> FoundDevices
        {
            get { return _foundDevices1; }
            set
            {
                if (Equals(value, _foundDevices1))
                {
                    return;
                }
                _foundDevices1 = value;
                OnPropertyChanged();
            }
        }

        private void DeviceScanOnDeviceFound(object sender, DeviceEventArgs deviceEventArgs)
        {
            // Every report is added, repeats included; when the same Mac is reported twice, the
            // merge in ScanDevices keeps one item and the later Desc wins.
            _innerDeviceList.Add(deviceEventArgs.Device);
        }

        private void StartUpdateWorker()
        {
            // Start must follow StopUpdateThread, which disposes the previous event. The thread
            // uses default settings and is therefore a foreground thread until it is stopped.
            _updateResetEvent = new ManualResetEvent(false);
            _updateWorker = new Thread(UpdateListViewModels);
            _updateWorker.Start();
        }

        private void StopUpdateThread()
        {
            // No worker exists before the first successful scan, so there is nothing to stop.
            if (_updateWorker == null)
            {
                return;
            }
            _updateResetEvent.Set();
            // Gives the worker up to 5000 ms to notice the signal and leave its loop before
            // falling back to Abort.
            if (!_updateWorker.Join(5 * 1000))
            {
                _updateWorker.Abort();
            }
            _updateResetEvent.Dispose();
            _updateWorker = null;
        }

        private void UpdateListViewModels(object o)
        {
            // The snapshot is taken once when the thread starts. Because StartUpdateWorker runs
            // after the merge, it covers exactly the list produced by that scan.
            var deviceViewModels = _foundDevices.ToArray();

            // WaitOne(1000) returns false on timeout, so one refresh pass runs per second until
            // the event is set.
            while (!_updateResetEvent.WaitOne(1000))
            {
                foreach (var viewModel in deviceViewModels)
                {
                    // Checking between items means a stop request is noticed after at most one
                    // item's update rather than after a full pass.
                    if (_updateResetEvent.WaitOne(1))
                    {
                        break;
                    }

                    viewModel.UpdateProperties();
                }
            }
        }

        /// <summary>
        /// Runs as the scan command. The Scanning guard rejects a second click while a scan is
        /// still awaiting.
        /// </summary>
        private async void ScanDevices(object o)
        {
            if (Scanning)
            {
                return;
            }

            var cts = new CancellationTokenSource();
            _innerDeviceList.Clear();
            // The handler is attached only for the duration of this scan and is detached on both
            // the failure and success paths, so repeated scans do not stack subscriptions.
            _deviceScan.DeviceFound += DeviceScanOnDeviceFound;

            Scanning = true;
            // The previous selection is kept so it can be restored by Mac after the merge, even
            // though its item may be replaced.
            var selected = SelectedDevice;
            SelectedDevice = null;
            SelectedDevices.Clear();
            FoundDevices.Clear();
            // Unchecking raises IsSelected changes whose handler would remove items from
            // SelectedDevices; that collection is already empty here.
            _foundDevices.ForEach(d => d.IsSelected = false);

            // The refresh thread is stopped before the merge so it does not update items that are
            // about to be disposed.
            StopUpdateThread();

            _logger.Info("Start Scan");
            try
            {
                await _deviceScan.ScanDevicesAsync(_deviceScan.DefaultParameters, cts);

            }
            catch (Exception e)
            {
                _deviceScan.DeviceFound -= DeviceScanOnDeviceFound;
                // Flattening and taking InnerException reports the first underlying failure of an
                // AggregateException; any other exception is reported as is.
                var ex = e is AggregateException ? (e as AggregateException).Flatten().InnerException : e;
                _logger.Error("Scan failed");
                _logger.Info(ex?.Message, ex);

                await _dialogService.ShowMessageDialogAsync(ex?.Message, Resources.Suite_ExceptionWhileScanning);

                Scanning = false;
                return;
            }

            try
            {
                _deviceScan.DeviceFound -= DeviceScanOnDeviceFound;
                // Every reported device becomes a new item, including ones already listed; the
                // duplicates are disposed in the merge below.
                var foundDevices = _innerDeviceList.ToList().ConvertAll(deviceDesc => new ListItemDeviceViewModel(deviceDesc));

                // Listed items whose Mac is missing from this scan are removed together with their
                // details view model and handler. Iterating a ToList copy allows removal during
                // the loop. Example: listed A, B; scan finds B, C; A is removed, B keeps its item
                // with the new Desc, and C is added.
                foreach (var device in _foundDevices.ToList().Where(device => foundDevices.All(item => item.Mac != device.Mac)))
                {
                    _foundDevices.Remove(device);

                    _deviceVmDict[device.Mac].Dispose();
                    _deviceVmDict.Remove(device.Mac);

                    device.PropertyChanged -= OnDevicePropertyChanged;
                    device.Dispose();
                }

                foreach (var device in foundDevices)
                {
                    var found = _foundDevices.FirstOrDefault(item => item.Mac == device.Mac); // Has device to list?

                    if (found == null)
                    {
                        _foundDevices.Add(device);
                        _deviceVmDict.Add(device.Mac, new DataGridDeviceDetailsViewModel(_dialogService, _dataApiHandler, _contentHandler, _jobStore, _addDeviceToProject) { ActualDevice = device.Desc });

                        device.PropertyChanged += OnDevicePropertyChanged;
                    }
                    else
                    {
                        found.Desc = device.Desc; // Update which Device is selected, if device already find but apear now at new network interface.
                        _deviceVmDict[device.Mac].ActualDevice = device.Desc;
                        // The existing item and its details view model are kept, so the freshly
                        // created duplicate is no longer needed.
                        device.Dispose();
                    }
                }

                // Refill order is the survivors in their old order, followed by newly found
                // devices.
                foreach (var device in _foundDevices)
                {
                    FoundDevices.Add(device);
                }

                // Restore the previous selection by Mac, or fall back to the first item. Setting
                // IsSelected makes OnDevicePropertyChanged add the item to SelectedDevices.
                SelectedDevice = FoundDevices.FirstOrDefault(item => item.Mac == selected?.Mac);
                if (SelectedDevice == null)
                {
                    if (FoundDevices.Count > 0)
                    {
                        SelectedDevice = FoundDevices[0];
                        FoundDevices[0].IsSelected = true;
                    }
                }
                else
                {
                    SelectedDevice.IsSelected = true;
                }

                // The worker restarts only after a successful merge; when ScanDevicesAsync fails,
                // it stays stopped.
                StartUpdateWorker();

                Scanning = false;
            }
            catch (Exception ex)
            {
                _logger.Error("Scan failed");
                if (ex is AggregateException)
                {
                    Exception e = ex;
                    // Walks to the innermost exception, unlike the first catch, which flattens. On
                    // this path Scanning is not reset before rethrowing.
                    for (; e.InnerException != null; e = e.InnerException)
                    {
                    }

                    _logger.Info($"Exception Text: {e.Message}", e);
                }
                else
                {
                    _logger.Info(ex.Message, ex);
                }

                throw;
            }

            _logger.Info("Finished scan!");
        }
        private void OnDevicePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Only item view models are handled; the handler is attached to each item when it is
            // first added to _foundDevices.
            if (!(sender is ListItemDeviceViewModel device))
            {
                return;
            }

            if (args.PropertyName == nameof(ListItemDeviceViewModel.IsSelected))
            {
                if (device.IsSelected)
                {
                    // The Contains check prevents a second entry if IsSelected is raised again
                    // while already true.
                    if (!SelectedDevices.Contains(device))
                    {
                        SelectedDevices.Add(device);
                    }
                }
                else
                {
                    // Removing an item that is not in the collection leaves it unchanged.
                    SelectedDevices.Remove(device);
                }
                OnPropertyChanged(nameof(DetailTitle));
                OnPropertyChanged(nameof(IsMultipleSelected));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Disposes the objects properly.
        /// </summary>
        /// <param name="disposing">Defines weather the disabling comes from the destructor or from the implicit Disposable call.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stop the worker first so it no longer calls UpdateProperties on items disposed
                // below.
                StopUpdateThread();

                if (_foundDevices != null)
                {
                    foreach (var deviceViewModel in _foundDevices)
                    {
                        deviceViewModel?.Dispose();
                    }
                    _foundDevices.Clear();
                }

                _selectedDevice?.Dispose();
                _selectedDevice = null;

                foreach (var detailsViewModel in _deviceVmDict.Values)
                {
                    // The current details view model is skipped here and disposed once afterwards,
                    // since it normally also sits in the dictionary.
                    if (!ReferenceEquals(detailsViewModel, _detailsViewModel))
                    {
                        detailsViewModel?.Dispose();
                    }
                }
                _deviceVmDict.Clear();

                _detailsViewModel?.Dispose();
                _detailsViewModel = null;

                ScanCommand?.Dispose();
            }
        }

        /// <summary>
        /// Implicit call of Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, and the finalizer would only call Dispose(false), so
            // finalization is skipped.
            GC.SuppressFinalize(this);
        }
    }
}
