/*
 * Keeps one topology designer item in step with its SuiteComponent model. Name changes are copied
 * in both directions, canvas moves are written back to the model's Position, and State2 changes on
 * the connection service adapter are raised again as IsOnline. When the icon markup publishes a
 * new CustomCanvas, the item rebuilds its tooltip, renders a detail bitmap from the component's
 * XAML icon and resizes itself; setting DetailImage then refreshes the details panel. The CoDeSys,
 * AP and IO-Link scan popups share one open flag and one ScanViewModel slot, and closing the popup
 * cancels all three scan lists. Dispose detaches the component, adapter and icon markup handlers
 * and disposes the detail list items and the markup.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Document;
using Zallevia.DialogService;
using Zallevia.Suite.Design.AttachedProperties;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.SuiteFundamentals.Presentation.Properties;
using Zallevia.SuiteFundamentals.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Converters;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.DeviceServices;
using Zallevia.ToolSuite.Core.Managers.Connection;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.ToolManagement.Manifests;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using Zallevia.ToolSuite.ViewModels.TopologyDesigner.FunctionViewModels;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    public class TopologyComponentViewModel : TopologyItemViewModel, IPopupInfo
    {
#pragma warning disable 1591
        /// <summary>
        /// Supplies Connectors and CustomCanvas. Its PropertyChanged and RearrangeNeeded events are
        /// handled here, and it is disposed together with this item.
        /// </summary>
        private readonly TopologyIconMarkup _topologyIconMarkup;
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        private static readonly Log Logger = new(typeof(TopologyComponentViewModel));

        /// <summary>
        /// The three sidebar view models below are never shown at once: each popup method places
        /// its own one into ScanViewModel.
        /// </summary>
        private readonly ScanRightSidebarViewModel _codesysScanRightSidebarViewModel;
        private readonly ScanRightSidebarViewModel _apScanRightSidebarViewModel;
        private readonly ScanRightSidebarViewModel _ioLinkRightSidebarViewModel;
        /// <summary>
        /// The three scan lists are started by the popup methods and cancelled in OnPropertyChanged
        /// when IsScanPopupOpen turns false.
        /// </summary>
        private SubDeviceScanListViewModel<CodesysDeviceWrapper> _coDeSysScanListViewModel;
        private SubDeviceScanListViewModel<Device> _apScanListViewModel;
        private SubDeviceScanListViewModel<Device> _ioLinkScanListViewModel;
        /// <summary>
        /// Kept so its handler can be detached when the component reports a new adapter, and again
        /// in Dispose.
        /// </summary>
        private IConnectionServiceAdapter _connectionServiceAdapter;
        /// <summary>
        /// Built in InitDetailsWithComponent. Its items are disposed in Dispose, and the
        /// part-number refresh finds its support list here.
        /// </summary>
        private ListFunctionViewModel _detailMainList;
        public ICommand OpenComponentCommand { get; }
        public ICommand PopupCloseCommand { get; }

        private ScanRightSidebarViewModel _scanViewModel;
        private FrameworkElement _customCanvas;
        private BitmapSource _detailImage;
        /// <summary>
        /// The sign of X decides IsPopupInverted, and Y feeds PopupPointerDisplacement.
        /// </summary>
        private Point _popupRelativePosition;
        private double _zoom;
        private double _popupHeight;
        private string _popupHeader;
        private string _nameUnderEdit;
        private string _toolTip;
        /// <summary>
        /// Backing field of IsScanPopupOpen despite its name; IsPopupOpen reads the same value.
        /// </summary>
        private bool _isCatalogPopupOpen;
        private bool _isMissing;
        private bool _inEditMode;
        private bool _isCopied;
        private bool _needsTwoLines;
#pragma warning restore 1591

        /// <summary>
        /// Gets or sets the custom canvas.
        /// </summary>
        public FrameworkElement CustomCanvas
        {
            get => _customCanvas;
            set
            {
                if (_customCanvas == value)
                {
                    return;
                }
                _customCanvas = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public SuiteComponent Component { get; private set; }

        /// <summary>
        /// Gets or sets the scan view model.
        /// </summary>
        public ScanRightSidebarViewModel ScanViewModel
        {
            get => _scanViewModel;
            set
            {
                if (value == _scanViewModel)
                {
                    return;
                }
                _scanViewModel = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the popup relative position.
        /// </summary>
        public Point PopupRelativePosition
        {
            get => _popupRelativePosition;
            set
            {
                if (_popupRelativePosition == value)
                {
                    return;
                }
                _popupRelativePosition = value;
                OnPropertyChanged();
                // IsPopupInverted and PopupPointerDisplacement are computed from the position, so
                // their bindings are told to reread.
                OnPropertyChanged(nameof(IsPopupInverted));
                OnPropertyChanged(nameof(PopupPointerDisplacement));
            }
        }

        /// <summary>
        /// Gets or sets the detail image.
        /// </summary>
        public BitmapSource DetailImage
        {
            get => _detailImage;
            set
            {
                if (_detailImage == value)
                {
                    return;
                }
                _detailImage = value;
                OnPropertyChanged();
                // A new image is pushed to the details panel along with Component.Name, so
                // Component must be set whenever the image changes.
                RefreshDetails();
            }
        }

        /// <summary>
        /// Gets the connectors.
        /// </summary>
        public ObservableCollection<ConnectorViewModel> Connectors => _topologyIconMarkup.Connectors;

        /// <summary>
        /// Gets the connections.
        /// </summary>
        public List<TopologyConnectionViewModel> Connections { get; }

        /// <summary>
        /// Gets or sets the height of the popup.
        /// </summary>
        public double PopupHeight
        {
            get => _popupHeight;
            set
            {
                if (_popupHeight == value)
                {
                    return;
                }
                _popupHeight = value;
                OnPropertyChanged();
                // PopupHeight caps the pointer offset, so the displacement must be recomputed when
                // it changes.
                OnPropertyChanged(nameof(PopupPointerDisplacement));
            }
        }

        /// <summary>
        /// Gets or sets the header of the popup.
        /// </summary>
        public string PopupHeader
        {
            get => _popupHeader;
            set
            {
                if (_popupHeader == value)
                {
                    return;
                }
                _popupHeader = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the catalog popup is open.
        /// </summary>
        public bool IsScanPopupOpen
        {
            get => _isCatalogPopupOpen;
            set
            {
                if (_isCatalogPopupOpen == value)
                {
                    return;
                }

                // A close request is refused while any context menu is open. The field keeps true,
                // but the notification is still raised so a binding that just pushed false rereads
                // true and the popup stays open.
                if (!value && AttachedContextMenuProperty.IsAnyContextMenuOpen)
                {
                    OnPropertyChanged();
                    return;
                }
                _isCatalogPopupOpen = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public bool IsPopupOpen => IsScanPopupOpen;

        /// <inheritdoc />
        public bool IsPopupInverted => PopupRelativePosition.X < 0;

        /// <inheritdoc />
        public Thickness PopupPointerDisplacement => new Thickness(0.0, Math.Max(Math.Min((50 * Zoom) - 9 - PopupRelativePosition.Y, PopupHeight - 18), 0), 0.0, 0.0);

        /// <inheritdoc />
        public double Zoom 
        { 
            get => _zoom; 
            set
            {
                if (_zoom == value)
                {
                    return;
                }
                _zoom = value;
                OnPropertyChanged();
                // InvertedZoom is computed in double arithmetic, so a Zoom of 0 yields positive
                // infinity rather than an exception.
                OnPropertyChanged(nameof(InvertedZoom));
                OnPropertyChanged(nameof(PopupPointerDisplacement));
            }
        }

        /// <inheritdoc />
        public double InvertedZoom => 1 / Zoom;

        /// <summary>
        /// Gets a value indicating whether the topology component is online.
        /// </summary>
        public bool IsOnline => Component.IsOnline;

        /// <summary>
        /// Gets or sets a value indicating whether the component is missing.
        /// </summary>
        public bool IsMissing
        {
            get => _isMissing;
            set
            {
                if (_isMissing == value)
                {
                    return;
                }
                _isMissing = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the component is copied.
        /// </summary>
        public bool IsCopied
        {
            get => _isCopied;
            set
            {
                if (_isCopied == value)
                {
                    return;
                }
                _isCopied = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the device needs two lines.
        /// This is the case when a second device is added to the device.
        /// </summary>
        public bool NeedsTwoLines
        {
            get => _needsTwoLines;
            set
            {
                if (value == _needsTwoLines)
                {
                    return;
                }
                _needsTwoLines = value;
                // Height is only adjusted when it still matches the one-line or two-line default
                // (canvas height plus 32 or plus 43), so a height the user or layout has changed
                // is left alone; CustomCanvas must be set before this runs or the comparison
                // throws.
                if (Math.Abs(Height - (CustomCanvas.Height + 32)) < 0.01 && _needsTwoLines)
                {
                    // Example: with a canvas height of 40, a Height of 72 becomes 83 when two
                    // lines are switched on. Switching them off turns 83 back into 72.
                    Height += 11;
                }
                else if (Math.Abs(Height - (CustomCanvas.Height + 43)) < 0.01 && !_needsTwoLines)
                {
                    Height -= 11;
                }
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the topology component is in edit mode or not.
        /// </summary>
        public bool InEditMode
        {
            get => _inEditMode;
            set
            {
                if (_inEditMode == value)
                {
                    return;
                }
                _inEditMode = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the name while editing.
        /// </summary>
        public string NameUnderEdit
        {
            get => _nameUnderEdit;
            set
            {
                if (_nameUnderEdit == value)
                {
                    return;
                }
                _nameUnderEdit = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the ToolTip of the device.
        /// </summary>
        public string ToolTip
        {
            get => _toolTip;
            set
            {
                if (value == _toolTip)
                {
                    return;
                }
                _toolTip = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Popup the CoDeSys scan for slaves.
        /// </summary>
        /// <param name="masterDeviceType">Device type of the master device CoDeSys.</param>
        [SuppressMessage("Style", "VSTHRD100:Avoid async void methods")]
        public async void PopupScanCoDeSysSlaves(int masterDeviceType)
        {
            // Telemetry is tracked before any check, so each call is counted, including ones that
            // are ignored or rejected.
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TopologyEditorWorkspacePopupEtherCatScanOpen);
            // While a scan popup is already open, a second request is ignored, and the current
            // ScanViewModel and scan stay in place.
            if (IsScanPopupOpen)
            {
                return;
            }

            // A blank connection string means the device has no address yet, so the user is warned
            // instead of a scan starting.
            if (string.IsNullOrWhiteSpace(Component.ConnectionString.Value))
            {
                await _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_DeviceNotYetConfiguredNoScanPossible, Resources.Suite_Error, DialogIcon.Warning, DialogButtons.Ok);
                return;
            }

            // The connection string must parse as a literal IP address; a host name fails this
            // check and gets the invalid-address warning.
            if (!IPAddress.TryParse(Component.ConnectionString.Value, out _))
            {
                await _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_InvalidHostAddress, Component.ConnectionString.Value), Resources.Suite_Error, DialogIcon.Warning, DialogButtons.Ok);
                return;
            }

            // The sidebar is set first so the popup shows the right scan. The scan task is not
            // awaited, so the popup opens while the scan runs.
            ScanViewModel = _codesysScanRightSidebarViewModel;
            _coDeSysScanListViewModel.ScanAsync(Component);
            IsScanPopupOpen = true;
        }

        /// <summary>
        /// Popup the scan for Ap Devices.
        /// </summary>
        [SuppressMessage("Style", "VSTHRD100:Avoid async void methods")]
        public async void PopupScanApSlaves()
        {
            // Same sequence as the CoDeSys popup: telemetry, the already-open guard, address
            // checks, then sidebar, scan and open.
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TopologyEditorWorkspacePopupApDeviceScanOpen);
            if (IsScanPopupOpen)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(Component.ConnectionString.Value))
            {
                await _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_DeviceNotYetConfiguredNoScanPossible, Resources.Suite_Error, DialogIcon.Warning, DialogButtons.Ok);
                return;
            }

            if (!IPAddress.TryParse(Component.ConnectionString.Value, out _))
            {
                await _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_InvalidHostAddress, Component.ConnectionString.Value), Resources.Suite_Error, DialogIcon.Warning, DialogButtons.Ok);
                return;
            }

            ScanViewModel = _apScanRightSidebarViewModel;
            _apScanListViewModel.ScanAsync(Component);
            IsScanPopupOpen = true;
        }

        /// <summary>
        /// Popup the scan for IOLink Devices.
        /// </summary>
        [SuppressMessage("Style", "VSTHRD100:Avoid async void methods")]
        public async void PopupScanIOLinkSlaves()
        {
            // Same sequence as the other two popups, using the IO-Link sidebar and scan list.
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TopologyEditorWorkspacePopupIOLinkDeviceScanOpen);
            if (IsScanPopupOpen)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(Component.ConnectionString.Value))
            {
                await _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_DeviceNotYetConfiguredNoScanPossible, Resources.Suite_Error, DialogIcon.Warning, DialogButtons.Ok);
                return;
            }

            if (!IPAddress.TryParse(Component.ConnectionString.Value, out _))
            {
                await _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_InvalidHostAddress, Component.ConnectionString.Value), Resources.Suite_Error, DialogIcon.Warning, DialogButtons.Ok);
                return;
            }

            ScanViewModel = _ioLinkRightSidebarViewModel;
            _ioLinkScanListViewModel.ScanAsync(Component);
            IsScanPopupOpen = true;
        }

        /// <summary>
        /// Checks if the renaming of this item will be allowed.
        /// </summary>
        /// <returns>Returns true, if renaming is allowed.</returns>
        public bool CheckRenameAllowed()
        {
            // The decision rests entirely with ComponentManager for this component.
            if (_systemInstances.ComponentManager.CheckRenameAllowed(Component))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Activate rename mode.
        /// </summary>
        public void BeginRename()
        {
            if (CheckRenameAllowed())
            {
                InEditMode = true;
            }
            else
            {
                // The dialog is started without awaiting it. Regex.Unescape turns escape sequences
                // in the resource text, such as \n, into real characters.
                _systemInstances.DialogService.ShowMessageDialogAsync(Regex.Unescape(Resource.SuiteFundamentals_RenamingIsNotAllowed), Resource.SuiteFundamentals_RenamingNotPossible, DialogIcon.Information, DialogButtons.Ok);
            }
        }

        /// <inheritdoc />
        protected override void OnPropertyChanged(string propertyName = null)
        {
            // The CoDeSys, AP and IO-Link scans started by the popup methods are cancelled when
            // the popup closes.
            if (propertyName == nameof(IsScanPopupOpen) && !IsScanPopupOpen)
            {
                _coDeSysScanListViewModel.CancelScan();
                _apScanListViewModel.CancelScan();
                _ioLinkScanListViewModel.CancelScan();
            }
            // Name set on the view model is pushed into the model. ComponentOnPropertyChanged
            // copies model name changes back, so the two stay in sync in both directions.
            if (propertyName == nameof(Name))
            {
                Component.Name = Name;
            }
            // When the image converter cannot handle the key, the component's tool GUID string is
            // used as the key instead.
            if (propertyName == nameof(ImageKey) && !NameToImageConverter.Instance.IsConvertable(ImageKey))
            {
                ImageKey = Component.ToolGuid.ToString();
            }

            // The base notification runs after the local side effects, so listeners already see
            // Component updated and the scans cancelled.
            base.OnPropertyChanged(propertyName);
        }

        /// <inheritdoc />
        public override void Dispose()
        {
            // Component and its EngineeringComponents are null-checked before their handlers are
            // detached.
            if (Component != null)
            {
                if (Component.EngineeringComponents != null)
                {
                    Component.EngineeringComponents.Changed -= EngineeringComponentsOnChanged;
                }
                Component.PropertyChanged -= ComponentOnPropertyChanged;
            }

            if (_connectionServiceAdapter != null)
            {
                _connectionServiceAdapter.PropertyChanged -= ConnectionServiceAdapterOnPropertyChanged;
            }
            // Component is cleared after its handlers are removed. IsOnline, RefreshDetails and
            // OnPositionChanged read Component and cannot work after this.
            Component = null;

            if (_detailMainList != null)
            {
                foreach (BaseListItemFunctionViewModel baseListItemFunctionViewModel in _detailMainList.Items)
                {
                    baseListItemFunctionViewModel.Dispose();
                }
            }

            if (_topologyIconMarkup != null)
            {
                _topologyIconMarkup.PropertyChanged -= TopologyIconMarkupOnPropertyChanged;
                _topologyIconMarkup.RearrangeNeeded -= TopologyIconMarkupOnRearrangeNeeded;
                _topologyIconMarkup.Dispose();
            }
        }

        /// <inheritdoc />
        protected internal override void DeactivateEditMode()
        {
            // Leaving edit mode commits NameUnderEdit as the name only when it is not blank,
            // as OpenComponentAction does.
            if (InEditMode && !string.IsNullOrWhiteSpace(NameUnderEdit))
            {
                Name = NameUnderEdit;
            }
            // Edit mode always ends, so a blank NameUnderEdit simply discards the edit.
            InEditMode = false;
        }

        /// <inheritdoc />
        protected override void OnPositionChanged()
        {
            base.OnPositionChanged();

            // Each move copies the canvas Left and Top into the model.
            Component.Position = new Point(Left, Top);
        }

        private void ComponentOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(SuiteComponent.Name):
                    // The model's name drives the view name, the tooltip text and the details
                    // panel header.
                    Name = Component.Name;
                    SetToolTip();
                    RefreshDetails();
                    break;
                case nameof(SuiteComponent.ConnectionServiceAdapter):
                    if (Component.ConnectionServiceAdapter != null)
                    {
                        // The old adapter's handler is detached before the new one is attached, so
                        // only the current adapter drives IsOnline.
                        if (_connectionServiceAdapter != null)
                        {
                            _connectionServiceAdapter.PropertyChanged -= ConnectionServiceAdapterOnPropertyChanged;
                        }
                        _connectionServiceAdapter = Component.ConnectionServiceAdapter;
                        _connectionServiceAdapter.PropertyChanged += ConnectionServiceAdapterOnPropertyChanged;
                    }
                    break;
            }
        }

        private void ConnectionServiceAdapterOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only State2 matters here; raising IsOnline makes bindings reread the model's online
            // flag.
            if (e.PropertyName == nameof(IConnectionServiceAdapter.State2))
            {
                OnPropertyChanged(nameof(IsOnline));
            }
        }

        private void TopologyIconMarkupOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(nameof(TopologyIconMarkup.CustomCanvas)))
            {
                CustomCanvas = _topologyIconMarkup.CustomCanvas;
                SetToolTip();
                // Setting DetailImage triggers RefreshDetails, so the details panel gets the newly
                // rendered icon.
                DetailImage = CreateDetailImageFromMarkup(Component?.MainEngineeringComponent?.IconMarkup);
                // The width is the canvas width plus 6, with 65 as a minimum: a 40-wide canvas
                // gives 65, and a 100-wide canvas gives 106.
                Width = Math.Max(CustomCanvas.Width + 6, 65);
                // Uses plus 43 for two lines, the height the NeedsTwoLines setter compares against.
                Height = NeedsTwoLines ? CustomCanvas.Height + 43 : CustomCanvas.Height + 32;
            }
        }

        private void TopologyIconMarkupOnRearrangeNeeded(object sender, EventArgs e)
        {
            // The owning topology lays this item out again.
            Parent.RearrangeItem(this);
        }

        private void SetToolTip()
        {
            // A multi-line tooltip appears only with two or more engineering components. It holds
            // the name, a dash line, the list header, then one device text per line, with no
            // newline after the last one. Otherwise the tooltip is just the view model's Name.
            if (Component?.EngineeringComponents?.Count > 1)
            {
                var text = Component.Name + "\n";
                text += "----------\n";
                text += Resources.Suite_DeviceDetailDeviceList + "\n";
                for (var i = 0; i < Component.EngineeringComponents.Count; i++)
                {
                    text += Component.EngineeringComponents[i].DeviceText();
                    if (i < Component.EngineeringComponents.Count - 1)
                    {
                        text += "\n";
                    }
                }
                ToolTip = text;
            }
            else
            {
                ToolTip = Name;
            }
        }

        private BitmapSource CreateDetailImageFromMarkup(string iconMarkup)
        {
            // Attached properties that are not available are stripped from the XAML before
            // parsing; the reported matches are discarded.
            iconMarkup = SuiteProps.FilterNotAvailiableAttachedPropsFromXAML(iconMarkup, out MatchCollection _);

            FrameworkElement element = null;
            if (!string.IsNullOrWhiteSpace(iconMarkup))
            {
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(iconMarkup)))
                {
                    // If the root of the markup is not a FrameworkElement, the result is null and
                    // the method returns after the warning below.
                    element = XamlReader.Load(stream) as FrameworkElement;
                }
            }

            if (element == null)
            {
                Logger.Warn("CreateDetailImageFromMarkup(): element == null.");
                return null;
            }

            var viewbox = new Viewbox { Child = element };
            // Measure and Arrange give the Viewbox a layout at the element's own size;
            // RenderTargetBitmap draws only what has been laid out.
            viewbox.Measure(new Size(element.Width, element.Height));
            viewbox.Arrange(new Rect(0, 0, element.Width, element.Height));

            // Pixel sizes are truncated, so a width of 47.8 renders 47 pixels wide.
            var width = (int) element.Width;
            var height = (int) element.Height;
            // 96 DPI maps one WPF device-independent unit to one pixel, so the bitmap matches the
            // element's declared size.
            const double dpi = 96.0;
            var pixelFormat = PixelFormats.Default;

            var image = new RenderTargetBitmap(width, height, dpi, dpi, pixelFormat);
            image.Render(viewbox);

            return image;
        }

        private void RefreshDetails()
        {
            if (!_systemInstances.Dispatcher.CheckAccess())
            {
                // Invoke runs the refresh on the dispatcher thread and blocks the caller until it
                // has finished.
                _systemInstances.Dispatcher.Invoke(RefreshDetails);
            }
            else
            {
                Detail.ComponentDetailsViewModel.RefreshData(_detailImage, Component.Name, string.Empty, true);
            }
        }

        private void InitDetailsWithComponent()
        {
            // The button captures OpenComponentCommand as it is at this moment, so the command has
            // to be assigned before this method runs.
            _detailMainList = new ListFunctionViewModel(Detail.ComponentDetailsViewModel, null, Resources.Suite_DetailMainList, "ComponentDetails")
            {
                CommandButtonSettings = new CommandButtonSettings
                {
                    Title = Resources.Suite_OpenPlugin,
                    IsEnabled = true,
                    IsVisible = true,
                    AutomationId = HomeAutomationIds.ComponentDetailsActionButtonId,
                    ActivateCommand = OpenComponentCommand,
                }
            };

            DeviceDetailFunctionViewModel deviceDetail = new DeviceDetailFunctionViewModel(Detail.ComponentDetailsViewModel, _detailMainList, _systemInstances, Component);
            _detailMainList.AddItem(deviceDetail);

            // The part numbers are taken now. Later changes to the engineering components reach
            // the support list through EngineeringComponentsOnChanged.
            SupportListFunctionViewModel supportList = new SupportListFunctionViewModel(Detail.ComponentDetailsViewModel, _detailMainList, _systemInstances, _systemInstances.DialogService, GetPartnumbers(), "7A6BC684-7627-4D93-8F3A-DA8B8196C6A2");
            // This subscription is removed in Dispose.
            Component.EngineeringComponents.Changed += EngineeringComponentsOnChanged;
            _detailMainList.AddItem(supportList);
            
            // Init receives the image as it is now; later image changes arrive through
            // RefreshDetails.
            Detail.ComponentDetailsViewModel.Init(_detailImage, _detailMainList, Component.Name);

            _detailMainList.PropertyChanged += DetailMainList_PropertyChanged;
        }

        private void DetailMainList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(BaseListItemFunctionViewModel.IsActive))
            {
                // Telemetry fires only when the list itself becomes inactive. It records whichever
                // function is selected at that moment.
                if (sender is ListFunctionViewModel { IsActive: false })
                {
                    if (_detailMainList.SelectedFunction is SupportListFunctionViewModel)
                    {
                        _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarTabDeviceDetailsSupport);
                    }
                    else if (_detailMainList.SelectedFunction is DeviceDetailFunctionViewModel)
                    {
                        _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarTabDeviceDetailsDeviceDetails);
                    }
                }
            }
        }

        private void EngineeringComponentsOnChanged(object sender, ItemListEventArgs<EngineeringComponent> e)
        {
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                // Unlike RefreshDetails, this marshals to the application dispatcher
                // asynchronously, so the event raiser does not wait for the refresh.
                Application.Current.Dispatcher.InvokeAsync(RefreshPartnumberList);
            }
            else
            {
                RefreshPartnumberList();
            }
        }

        private void RefreshPartnumberList()
        {
            // If the list holds no support function, nothing is refreshed.
            SupportListFunctionViewModel supportList = _detailMainList.Items.OfType<SupportListFunctionViewModel>().FirstOrDefault();
            supportList?.RefreshPartnumberList(GetPartnumbers());
        }

        private List<string> GetPartnumbers()
        {
            var list = new List<string>();
            // Components without a product are skipped. The list follows EngineeringComponents
            // order and keeps duplicate part numbers.
            foreach (EngineeringProduct product in Component.EngineeringComponents.Select(c => c.Product).Where(p => p != null))
            {
                list.Add(product.PartNumber);
            }
            return list;
        }

        private void OpenComponentAction(object obj)
        {
            // A toolless component has no plug-in to open, so only an error dialog is shown and no
            // activation takes place.
            if (Component.IsToollessComponent)
            {
                _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(Core.Properties.Resources.SuiteCore_NoPlugInLinkForComponent, Component.Name), Core.Properties.Resources.SuiteCore_NoPlugInForComponentCaption, DialogIcon.Error, DialogButtons.Ok);
            }
            else
            {
                // A pending rename is committed first, by the same rule as DeactivateEditMode.
                if (InEditMode)
                {
                    if (!string.IsNullOrWhiteSpace(NameUnderEdit))
                    {
                        Name = NameUnderEdit;
                    }
                    InEditMode = false;
                }

                // The returned task is not awaited, so the command returns while activation is
                // still running.
                InternalActivateComponentAsync(Component);
            }
        }

        private Task InternalActivateComponentAsync(SuiteComponent component)
        {
            var installProductSupport = new InstallProductSupport(_systemInstances);
            // A new workflow is built for each call, holding only this component. Its callback
            // opens the component in a tab through MainNavigator and reports progress.
            var workflow = new ActivateComponentsWorkflow(installProductSupport, _systemInstances.ComponentManager, _systemInstances.TelemetryManager, _systemInstances.ToolManager, _systemInstances.JobStore, new[] { component }, (component1, progress) => _systemInstances.MainNavigator.AddTabAsync(component1, progress));

            // A default cancellation token is passed, so the activation cannot be cancelled from
            // here.
            return workflow.ExecuteAsync(default);
        }
    }
}
