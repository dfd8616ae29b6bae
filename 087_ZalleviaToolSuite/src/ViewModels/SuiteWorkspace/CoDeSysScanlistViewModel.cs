/*
 * Shows CODESYS devices found by a scan under a host and tracks which catalog product each one
 * maps to. The list hands a CodesysScan to its base class, and each row is a CdsScannedDeviceItem
 * that wraps a CodesysDeviceWrapper. A row is valid only when its device is known and either a
 * product has been chosen or no catalog product matches. IsDeviceSelected and the row's add-device
 * context menu entry both follow that rule. The row's status text is recomputed whenever the
 * device reports a new chosen product.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ContextMenu;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.DeviceServices;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public class CoDeSysScanlistViewModel : SubDeviceScanListViewModel<CodesysDeviceWrapper>
    {
        public CoDeSysScanlistViewModel(SystemInstances systemInstances, IFunctionViewModel prev,
            IScanFunctionHost functionHost, bool canDrag = true) : base(Resources.Suite_CodesysDevices, systemInstances,
            prev,
            functionHost, new CodesysScan(systemInstances))
        {
        }

        public override bool HasScanResults => false;

        /// <summary>
        /// True only when at least one selected scanned row exists and every selected row is
        /// IsSelectedAndValid. It is false with no selection, or when one selected row still needs
        /// a product choice. Rows of other item types are not counted.
        /// </summary>
        public override bool IsDeviceSelected
        {
            get
            {
                var scannedDevices = FilteredDevices.OfType<CdsScannedDeviceItem>()
                    .Where(d => d.IsSelected).ToList();

                if (scannedDevices.Count > 0)
                {
                    //check if all selected -> valid
                    if (scannedDevices.All(item => item.IsSelectedAndValid))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        #region DeviceItem

        public class CdsScannedDeviceItem : ScanlistViewModelBase<CodesysDeviceWrapper>.DeviceItemBase
        {
            private readonly SystemInstances _systemInstances;
            private readonly SubDeviceScanListViewModel<CodesysDeviceWrapper> _parentList;
            /// <summary>
            /// Context menu entry for adding the device to the project;
            /// CheckHeroButtonContextMenuItem shows it only while the row is valid.
            /// </summary>
            private readonly ChangingContextMenuItemViewModel _herobuttonContextMenuItem;

            public CdsScannedDeviceItem(CodesysDeviceWrapper device, IScanFunctionHost scanFunctionHost,
                SubDeviceScanListViewModel<CodesysDeviceWrapper> parent, SystemInstances systemInstances) : base(device,
                scanFunctionHost, parent, systemInstances)
            {
                _parentList = parent;
                _systemInstances = systemInstances;
                ChooseProductCommand = new RelayCommand(ChooseProductAction);
                // Given order 1, against order 2 for the choose-product entry built in
                // BuildContextMenuItems.
                _herobuttonContextMenuItem = new ChangingContextMenuItemViewModel(CheckHeroButtonContextMenuItem,
                    Core.Properties.Resources.SuiteCore_AddDevice, 1,
                    ScanFunctionHost.AddDeviceToProject, this,
                    AutomationIds.HomeAutomationIds.CheckHeroButtonContextId);

                // Subscribed before the first status computation so that later product choices
                // keep the text current; Dispose removes this handler again.
                device.ChosenProductChanged += DeviceOnChosenProductChanged;

                CheckProductStatusText();
            }

            private void DeviceOnChosenProductChanged(object sender, System.EventArgs e)
            {
                OnPropertyChanged(nameof(NoSpecificProductFound));
                OnPropertyChanged(nameof(OneSpecificProductFound));

                CheckProductStatusText();
            }

            /// <summary>
            /// The checks run in sequence and later ones overwrite earlier ones. Matching products
            /// with none chosen give the generic status. No matching products give the no-plugin
            /// text for a known device and the no-CODESYS-device text otherwise. A chosen product
            /// always wins with its order code, so a device with two matching products and one
            /// chosen ends with the order-code text.
            /// </summary>
            private void CheckProductStatusText()
            {
                if (NoSpecificProductFound)
                {
                    ProductStatusText = Resources.Suite_ScanProductStatus;
                }

                if (!MatchingProductsFound)
                {
                    if (Device.IsDeviceKnown)
                    {
                        ProductStatusText = Resources.Suite_ScanProductStatusNoPlugin;
                    }
                    else
                    {
                        ProductStatusText = Resources.Suite_ScanProductStatusNoCodesysDevice;
                    }
                }

                if (Device.ChosenProduct != null)
                {
                    ProductStatusText =
                        string.Format(Resources.Suite_ScanProductStatusProduct, Device.ChosenProduct.OrderCode);
                }

                // Raised here because the ProductStatusText setter does not notify on its own.
                OnPropertyChanged(nameof(ProductStatusText));
            }

            private void CheckHeroButtonContextMenuItem()
            {
                if (!IsValid)
                {
                    _herobuttonContextMenuItem.IsVisible = false;
                    return;
                }

                _herobuttonContextMenuItem.IsVisible = true;
            }

            /// <summary>
            /// Opens a chooser in the host that lists the device's matching products. If a product
            /// is already chosen, the entry whose device equals it is preselected; nothing is
            /// preselected when no entry matches.
            /// </summary>
            private void ChooseProductAction(object obj)
            {
                var productChooser = new ScanCodesysScanListProductChooserViewModel(Device.GetMatchingProducts(), Device,
                    _systemInstances, Parent, ScanFunctionHost);

                if (Device.ChosenProduct != null)
                {
                    productChooser.SelectedItem = productChooser.Devices.FirstOrDefault(scannedCatalogDeviceItem =>
                        (SuiteCatalogItem)scannedCatalogDeviceItem.Device == Device.ChosenProduct);
                }

                ScanFunctionHost.SetContent(productChooser);
            }

            protected override IEnumerable<ContextMenuItemBaseViewModel> BuildContextMenuItems()
            {
                const int order = 2;

                // The add-device entry is always yielded; its visibility flag decides whether it
                // shows.
                yield return _herobuttonContextMenuItem;

                if (NoSpecificProductFound)
                {
                    yield return new ContextMenuItemBaseViewModel(Resources.Suite_ScanChooseProduct, order,
                        ChooseProductCommand, this, AutomationIds.HomeAutomationIds.ScanChooseProductContextId);
                }
            }

            public bool MatchingProductsFound => Device.GetMatchingProducts().Any();
            public bool NoSpecificProductFound => MatchingProductsFound && Device.ChosenProduct == null;
            public bool WarningIconVisibility => NoSpecificProductFound || !Device.IsDeviceKnown;
            public bool OneSpecificProductFound => Device.GetMatchingProducts().Count > 1 && Device.ChosenProduct != null;
            public bool IsSelectedAndValid => IsSelected && IsValid;

            /// <summary>
            /// Example: a known device with three matching products and none chosen stays invalid
            /// until a product is picked. A known device with no matching products is valid as is,
            /// and an unknown device is never valid.
            /// </summary>
            public override bool IsValid =>
                Device.IsDeviceKnown && (Device.ChosenProduct != null || !MatchingProductsFound);

            public string ProductStatusText { get; set; }
            public ICommand ChooseProductCommand { get; }

            /// <summary>
            /// Notifies and refreshes the parent list's command buttons only on a real change, so
            /// assigning the same value again does nothing.
            /// </summary>
            public override bool IsSelected
            {
                get => _isSelected;
                set
                {
                    if (_isSelected != value)
                    {
                        _isSelected = value;
                        OnPropertyChanged(nameof(IsSelected));
                        _parentList.UpdateCommandButtonSettings();
                    }
                }
            }

            /// <summary>
            /// Matches when the lowercased device type name or the lowercased device name contains
            /// the filter text.
            /// </summary>
            public override bool Filter(string filter)
            {
                return Device.DeviceTypeName.ToLower().Contains(filter) ||
                       Device.DeviceName.ToLower().Contains(filter);
            }

            /// <summary>
            /// Detaches from the device's ChosenProductChanged event so the device no longer holds
            /// a reference to this row; this step is skipped when Device is null.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (Device != null)
                {
                    Device.ChosenProductChanged -= DeviceOnChosenProductChanged;
                }

                base.Dispose(disposing);
            }
        }

        #endregion
    }
}
