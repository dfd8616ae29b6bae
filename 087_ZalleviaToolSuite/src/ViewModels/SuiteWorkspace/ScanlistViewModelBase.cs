/*
 * Base for scan list view models, generic over the scanned device type. Every found item is kept
 * in Devices, and FilteredDevices is a ListCollectionView over it that subclasses narrow by
 * overriding Filter. Changes to the collection and to the filter text raise notifications for the
 * count, the count text and the Title, so bound text stays current. The selection setter keeps
 * each item's IsSelected flag in step with SelectedItem. The hero button records telemetry and
 * then calls the abstract AddSelectedDevicesToProject behind a re-entry flag. Dispose unsubscribes
 * from both collections and disposes each item. The nested DeviceItemBase wraps one device and
 * builds its context menu lazily.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using GongSolutions.Wpf.DragDrop;
using Zallevia.DeviceServices.Model;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ContextMenu;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Properties;
using SuiteResources = Zallevia.ToolSuite.Properties.Resources;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public abstract class ScanlistViewModelBase<TDevice> : FunctionViewModelBase, IDragSource, IScanlistViewModel
    {
        private DeviceItemBase _selectedItem;
        private bool _isScanning;
        private bool _multiInvocationBlock;

        public abstract Task ScanAsync();

        public abstract Task ScanAsyncAfterReboot(ScanlistViewModel.DeviceItem device, int scanLengthSec);

        public abstract void AddSelectedDevicesToProject();

        protected ScanlistViewModelBase(SystemInstances systemInstances, IFunctionViewModel previousFunctionViewModel, IScanFunctionHost functionHost) : base(functionHost, previousFunctionViewModel)
        {
            Devices = new ObservableCollection<DeviceItemBase>();
            // The view shares Devices as its source, so items added to Devices show up in it
            // unless the current Filter rejects them.
            FilteredDevices = new ListCollectionView(Devices);
            CanScan = true;
            Devices.CollectionChanged += OnDevicesOnCollectionChanged;
            ((System.Collections.Specialized.INotifyCollectionChanged)FilteredDevices).CollectionChanged += OnViewCollectionChanged;
            SystemInstances = systemInstances;
            FunctionHost = functionHost;
            CommandButtonSettings = new CommandButtonSettings
            {
                IsHeroStyle = true,
                IsEnabled = true,
                IsVisible = true,
                AutomationId = BackstageAutomationIds.DesignerScanAddToProjektButtonId,
                Title = Resources.SuiteCore_AddDevice,
                ActivateCommand = new RelayCommand(AddSelectedDevicesToProject,
                    o => !((SelectedItem as ScanlistViewModel.DeviceItem)?.ShowMessage ?? false)),
            };
        }

        private void AddSelectedDevicesToProject(object obj)
        {
            // Telemetry is sent only for ScanlistViewModel.DeviceItem selections. It is sent
            // before the re-entry check, so a blocked nested call still records an event.
            if (SelectedItem is ScanlistViewModel.DeviceItem deviceItem)
            {
                SystemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarTabScanAddDevice,
                    new Dictionary<string, string>
                    {
                        {"InsertionType", "HeroButton"},
                        {"AddedDeviceType", deviceItem.Device.Type}
                    });
            }

            // The flag is a plain bool that is set and cleared around a synchronous call. It
            // blocks a second invocation on the same call path while the abstract overload is
            // running, and finally clears it even if that call throws.
            if (_multiInvocationBlock) return;

            _multiInvocationBlock = true;

            try
            {
                AddSelectedDevicesToProject();
            }
            finally
            {
                _multiInvocationBlock = false;
            }
        }

        private void OnDevicesOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
        {
            // Any add, remove or clear changes both counts and the text built from them, so every
            // dependent property is raised together.
            OnPropertyChanged(nameof(DevicesCount));
            OnPropertyChanged(nameof(DevicesCountText));
            OnPropertyChanged(nameof(FilteredDevicesCount));
            OnPropertyChanged(nameof(Title));
        }

        public string CurrentfilterText { get; private set; }

        public void SetFilterText(string filterText)
        {
            // The text is lowercased once here, so overriding Filter methods must compare against
            // lowercased item text. A null filter text stays null.
            CurrentfilterText = filterText?.ToLower();
            // Clearing the filter first means null or empty text shows every item. Otherwise the
            // view runs Filter again over each item with the new text.
            FilteredDevices.Filter = null;
            if (!string.IsNullOrEmpty(CurrentfilterText))
            {
                FilteredDevices.Filter = Filter;
            }
            OnPropertyChanged(nameof(FilteredDevices));
            OnPropertyChanged(nameof(FilteredDevicesCount));
            OnPropertyChanged(nameof(DevicesCountText));
            OnPropertyChanged(nameof(Title));
        }

        protected virtual bool Filter(object o)
        {
            // The base rejects every item. It is used only when the filter text is non-empty, so a
            // subclass that does not override it shows nothing for any filter.
            return false;
        }

        public ListCollectionView FilteredDevices { get; }

        public ObservableCollection<DeviceItemBase> Devices { get; }

        public int DevicesCount => Devices.Count;

        public int FilteredDevicesCount => FilteredDevices.Count;

        public string DevicesCountText
        {
            get
            {
                // For example, 5 devices with no filter gives Suite_DevicesFound with 5. If a
                // filter leaves 2 of them, Suite_ScanFilteredDevicesFound is formatted with 5 and
                // 2, and if it leaves exactly 1, Suite_ScanFilteredDeviceFound is used.
                if (FilteredDevicesCount == DevicesCount)
                {
                    return DevicesCount == 1
                        ? SuiteResources.Suite_1DeviceFound
                        : string.Format(SuiteResources.Suite_DevicesFound, DevicesCount);
                }
                else
                {
                    return FilteredDevicesCount == 1
                        ? string.Format(SuiteResources.Suite_ScanFilteredDeviceFound, DevicesCount, FilteredDevicesCount)
                        : string.Format(SuiteResources.Suite_ScanFilteredDevicesFound, DevicesCount, FilteredDevicesCount);
                }
            }
        }

        public virtual void CancelScan()
        { }

        public bool IsScanning
        {
            get => _isScanning;
            set
            {
                // Notification is raised only on a real change, so setting the same value again
                // causes no binding updates.
                if (_isScanning != value)
                {
                    _isScanning = value;
                    OnPropertyChanged();
                }
            }
        }

        protected virtual void OnViewCollectionChanged(object o, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        { }

        public bool CanScan { get; set; }

        public virtual bool IsDeviceSelected => SelectedItem != null;

        public DeviceItemBase SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (_selectedItem != value)
                {
                    // The old item's flag is cleared before the new one is set. Selecting through
                    // this setter leaves at most one item flagged, and assigning null just clears
                    // the current item.
                    if (_selectedItem != null)
                    {
                        _selectedItem.IsSelected = false;
                    }
                    _selectedItem = value;
                    if (_selectedItem != null)
                    {
                        _selectedItem.IsSelected = true;
                    }
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(IsDeviceSelected));
                }
            }
        }

        public SystemInstances SystemInstances { get; }

        protected override void Dispose(bool disposing)
        {
            // Handlers are removed before the items are cleared, so clearing Devices during
            // teardown raises no count or title notifications.
            if (FilteredDevices != null)
            {
                ((System.Collections.Specialized.INotifyCollectionChanged)FilteredDevices).CollectionChanged -= OnViewCollectionChanged;
            }

            if (Devices != null)
            {
                Devices.CollectionChanged -= OnDevicesOnCollectionChanged;

                foreach (var item in Devices)
                {
                    // Each item drops its device reference. The collection is then emptied, and
                    // disposed items are not reused.
                    item.Dispose();
                }

                Devices.Clear();
            }
            base.Dispose(disposing);
        }

        public IScanFunctionHost FunctionHost { get; }

        /// <summary>
        /// Counts all found devices, not just those the current filter shows.
        /// </summary>
        public virtual bool HasScanResults => DevicesCount > 0;

        public virtual void StartDrag(IDragInfo dragInfo)
        { }

        public virtual bool CanStartDrag(IDragInfo dragInfo)
        {
            // Dragging is off by default, so the other drag members only matter in subclasses that
            // return true here.
            return false;
        }

        public virtual void Dropped(IDropInfo dropInfo) 
        { }

        public void DragDropOperationFinished(DragDropEffects operationResult, IDragInfo dragInfo)
        { }

        public virtual void DragCancelled()
        { }

        public bool TryCatchOccurredException(Exception exception)
        {
            // Only one level of AggregateException is unwrapped, through its InnerException. If
            // that is null, both checks below are false.
            if (exception is AggregateException)
            {
                exception = exception.InnerException;
            }

            // For example, an AggregateException wrapping a TaskCanceledException returns true,
            // because TaskCanceledException derives from OperationCanceledException. Any other
            // exception type returns false.
            return exception is OperationCanceledException ||
                   exception is System.Runtime.InteropServices.COMException;
        }

        /// <summary>
        /// One scanned device as a list item. It raises its own property changes and holds the
        /// host, the parent view model and the system instances it was created with.
        /// </summary>
        public class DeviceItemBase : IHaveContextMenu, INotifyPropertyChanged, IDisposable
        {
            private List<ContextMenuItemBaseViewModel> _contextMenuItems;
            protected bool _isSelected;
            protected bool _isValid;

            public DeviceItemBase(TDevice device, IScanFunctionHost scanFunctionHost, IFunctionViewModel parent, SystemInstances systemInstances)
            {
                SystemInstances = systemInstances;
                ScanFunctionHost = scanFunctionHost;
                Parent = parent;
                Device = device;
            }

            public string AutomationId { get; protected set; }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            protected virtual void Dispose(bool disposing)
            {
                // The device reference is reset to default. After disposal, Device is null for
                // reference types.
                Device = default;
            }

            protected virtual IEnumerable<ContextMenuItemBaseViewModel> BuildContextMenuItems()
            {
                return Enumerable.Empty<ContextMenuItemBaseViewModel>();
            }

            public TDevice Device { get; private set; }

            public virtual bool IsSelected
            {
                get => _isSelected;
                set
                {
                    if (_isSelected != value)
                    {
                        _isSelected = value;
                        OnPropertyChanged(nameof(IsSelected));
                    }
                }
            }

            /// <summary>
            /// Every item counts as valid unless a subclass overrides this.
            /// </summary>
            public virtual bool IsValid => true;

            public virtual bool Filter(string filter)
            {
                // Items accept any filter text by default.
                return true;
            }

            public virtual IList<ContextMenuItemBaseViewModel> ContextMenuItems
            {
                get
                {
                    // The list is built once, on the first read, from BuildContextMenuItems. Later
                    // reads return the same list instance.
                    if (_contextMenuItems == null)
                    {
                        _contextMenuItems = new List<ContextMenuItemBaseViewModel>(BuildContextMenuItems());
                    }

                    foreach (var contextMenuItem in _contextMenuItems)
                    {
                        // Each read refreshes every entry, so the state of each menu item is
                        // re-evaluated whenever the menu is fetched.
                        contextMenuItem.Refresh();
                    }

                    return _contextMenuItems;
                }
            }

            public SystemInstances SystemInstances { get; }

            public IScanFunctionHost ScanFunctionHost { get; }

            public IFunctionViewModel Parent { get; }

            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void OnPropertyChanged(string propertyName = null)
            {
                // Handlers run synchronously on the caller's thread.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
