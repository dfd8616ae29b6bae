using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Document;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Connection;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Threading;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Extensions;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.TopologyEditor.Extensions;
using Zallevia.ToolSuite.ViewModels.TopologyDesigner.FunctionViewModels;
using Zallevia.ToolSuite.ViewModels.Telemetry.Events;
using Zallevia.Theme.Infrastructure;
using Zallevia.SuiteFundamentals.Presentation.Properties;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    /// <summary>
    /// Class for items that are displayed in the topology items
    /// </summary>
    public class TopologyComponentViewModel : TopologyComponentViewModelBase
    {
        /// <summary>
        /// Positions are doubles, so equality checks use this tolerance: moves smaller than 0.01 on
        /// both axes count as no change.
        /// </summary>
        private const double FloatTolerance = 0.01;

        private readonly SystemInstances _systemInstances;
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        private TopologyIconMarkup _topologyIconMarkup;
        private IConnectionServiceAdapter _connectionServiceAdapter;
        private readonly Lazy<ScanPopupViewModel> _scanPopupViewModel;
        private ListFunctionViewModel _detailMainList;
        private FrameworkElement _customCanvas;
        private BitmapSource _detailImage;
        private string _nameUnderEdit;
        private string _toolTip;
        private bool _isMissing;
        private bool _inEditMode;
        private bool _isCopied;
        private bool _needsTwoLines;

        private bool _hasDetailsInitialized;
        private string _imageKey;
        private TopologyItemDetailViewModel _detail;
        private string _progressText;

        /// <summary>
        /// Initializes a new instance of the TopologyComponentViewModel class.
        /// </summary>
        /// <param name="systemInstances">References to the ToolSuite services</param>
        /// <param name="id">A unique id to identify the item.</param> 
        /// <param name="parent">Back reference to the parent collection viewmodel.</param>
        /// <param name="component">Corresponding model of the viewmodel</param>
        public TopologyComponentViewModel(SystemInstances systemInstances, int id, TopologyDesignerViewModel parent, SuiteComponent component) : base(id, parent, component.Position.X, component.Position.Y)
        {
            // Services must be stored before anything below that reads them, such as IsBusy or the
            // detail view model.
            _systemInstances = systemInstances;
            Component = component;
            // Detail is created before the initial property replays, because replaying "Name"
            // calls RefreshDetails, which reads Detail.
            Detail = new TopologyItemDetailViewModel(systemInstances);
            // Copies the component's flag so the view model starts with the same placement intent
            // as the model.
            IsPositionSetIntentionally = component.IsPositionSetIntentionally;

            //intialize commands
            OpenComponentCommand = new RelayCommand(OpenComponentAction, o => Component != null && !Component.IsToollessComponent);

            // Subscribes before the replays below, so later component changes are handled by the
            // same switch the replays use.
            Component.PropertyChanged += ComponentOnPropertyChanged;

            // Replays these property names by hand so the view model starts with the component's
            // current name, busy state and progress text. Without the replay they would only be
            // set after the first change.
            ComponentOnPropertyChanged("Name");
            ComponentOnPropertyChanged("ConnectionServiceAdapter");
            ComponentOnPropertyChanged("IsBusy");
            ComponentOnPropertyChanged("ProgressText");

            // Replaying "ConnectionServiceAdapter" above already subscribes when the adapter is
            // non-null; this block only subscribes when that has not happened.
            if (Component.ConnectionServiceAdapter != null && _connectionServiceAdapter != Component.ConnectionServiceAdapter)
            {
                _connectionServiceAdapter = Component.ConnectionServiceAdapter;
                _connectionServiceAdapter.PropertyChanged += ConnectionServiceAdapterOnPropertyChanged;
            }

            // The markup builds the icon canvas and connectors from the component. Its events keep
            // the canvas, tooltip and size in step with the icon.
            _topologyIconMarkup = new TopologyIconMarkup(_systemInstances, component, this);
            _topologyIconMarkup.PropertyChanged += TopologyIconMarkupOnPropertyChanged;
            _topologyIconMarkup.SizeChanged += TopologyIconMarkupOnSizeChanged;

            CustomCanvas = _topologyIconMarkup.CustomCanvas;

            SetToolTip();

            // Each step of the chain may be null, which leaves DetailImage null; the setter then
            // refreshes the sidebar details.
            DetailImage = Component?.MainEngineeringComponent?.IconMarkup?.CreateDetailImageFromMarkup();
            // Width is the canvas plus 6 and at least 65. A canvas 40 wide gives 65; one 100 wide
            // gives 106.
            Width = Math.Max(CustomCanvas.Width + 6, 65);
            // Height adds room below the icon for the name label: 32 for one line or 43 for two. A
            // canvas 50 high gives 82 or 93.
            Height = NeedsTwoLines ? CustomCanvas.Height + 43 : CustomCanvas.Height + 32;
        }

        #region Commands
        /// <summary>
        /// Gets the command to open the component in the main navigator
        /// </summary>
        public ICommand OpenComponentCommand { get; }

        /// <summary>
        /// Gets the command to manage temp verification results.
        /// Currently only used to delete temp verification results
        /// </summary>
        public ICommand VerificationCommand => new RelayCommand(o =>
        {
            // Only a string array is acted on; any other parameter, or null, returns without
            // effect.
            string[] data = o as string[];
            if (data == null)
                return;

            if (string.IsNullOrWhiteSpace(data[0]))
                data[0] = null;
        });
        #endregion

        /// <summary>
        /// Gets or sets the canvas that displays the icon of the element.
        /// </summary>
        public FrameworkElement CustomCanvas
        {
            get { return _customCanvas; }
            set { this.SetProperty(ref this._customCanvas, value, "CustomCanvas"); }
        }

        /// <summary>
        /// Gets the suite component to be displayed.
        /// </summary>
        public SuiteComponent Component { get; private set; }

        /// <summary>
        /// Gets the scan popup viewmodel used to store information about IP adress scanning.
        /// </summary>
        public ScanPopupViewModel ScanPopupViewModel => _scanPopupViewModel.Value;

        /// <summary>
        /// Gets or sets the detail image of that component.
        /// </summary>
        public BitmapSource DetailImage
        {
            get { return _detailImage; }
            set
            {
                // Reference comparison; setting the same bitmap again neither raises a change nor
                // refreshes the details.
                if (_detailImage == value)
                    return;

                _detailImage = value;
                OnPropertyChanged();
                // The sidebar shows the detail image, so it is refreshed whenever the image is
                // replaced.
                RefreshDetails();
            }
        }

        /// <summary>
        /// Gets the collection of connectors that belong to this device.
        /// </summary>
        public ObservableCollection<TopologyComponentConnectorViewModel> Connectors => _topologyIconMarkup.Connectors;

        /// <summary>
        /// Gets the collection of topology connections that are displayed for the component.
        /// Note: The control does not update these, they are only prepared to be used elsewhere, if a future feature should require it.
        /// </summary>
        public List<TopologyConnectionViewModel> Connections { get; } = new List<TopologyConnectionViewModel>();

        /// <summary>
        /// Gets a value indicating if the component is online.
        /// </summary>
        public bool IsOnline => Component.IsOnline;

        /// <summary>
        /// Gets or sets a value indicating if the corresponding component is missing.
        /// </summary>
        public bool IsMissing
        {
            get { return _isMissing; }
            set { this.SetProperty(ref this._isMissing, value, "IsMissing"); }
        }

        /// <summary>
        /// Gets a value indicating if the corresponding component is busy.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                // Busy is only reported when the setting to keep the UI responsive during
                // component init is on; otherwise it is always false, even if the component is
                // busy.
                bool isBusy = _systemInstances.SettingsManager.KeepUIResponsiveOnComponentInit && Component?.IsBusy == true;
                return isBusy;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if the corresponding component is copied
        /// </summary>
        public bool IsCopied
        {
            get => _isCopied;
            set => this.SetProperty(ref _isCopied, value, "IsCopied");
        }

        /// <summary>
        /// Switching between one and two label lines adjusts Height by 11, but only when Height
        /// still matches the default for the current line count, within the tolerance. A height set
        /// any other way is left alone.
        /// </summary>
        public bool NeedsTwoLines
        {
            get => _needsTwoLines;
            set
            {
                // Without a canvas no height can be derived, so the value is dropped and stays
                // unchanged.
                if (CustomCanvas == null)
                    return;

                if (value == _needsTwoLines)
                    return;

                _needsTwoLines = value;
                // With a canvas 50 high, a height of 82 becomes 93 when switching to two lines,
                // and a height of 93 becomes 82 when switching back.
                if (Math.Abs(this.Height - (CustomCanvas.Height + 32)) < FloatTolerance && _needsTwoLines)
                    Height += 11;
                else if (Math.Abs(this.Height - (CustomCanvas.Height + 43)) < FloatTolerance && !_needsTwoLines)
                    Height -= 11;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if the componentviewmodel is in editmode
        /// </summary>
        public bool InEditMode
        {
            get => _inEditMode;
            set => this.SetProperty(ref _inEditMode, value, "InEditMode");
        }

        /// <summary>
        /// Get or sets a value indicating if the componentviewmodel is in editmode and the name is currently edited
        /// </summary>
        public string NameUnderEdit
        {
            get => _nameUnderEdit;
            set => this.SetProperty(ref _nameUnderEdit, value, "NameUnderEdit");
        }

        /// <summary>
        /// Gets or sets the info text that should be displayed when hovering over the item.
        /// </summary>
        public string ToolTip
        {
            get => _toolTip;
            set => this.SetProperty(ref _toolTip, value, "ToolTip");
        }

        /// <summary>
        /// Gets or Sets the progress Text of the underlying Component
        /// </summary>
        public string ProgressText
        {
            get { return _progressText; }
            set { this.SetProperty(ref this._progressText, value, "ProgressText"); }
        }

        /// <summary>
        /// Gets or sets the image key to be displayed.
        /// </summary>
        public string ImageKey
        {
            get => _imageKey;
            set => this.SetProperty(ref _imageKey, value, "ImageKey");
        }

        /// <summary>
        /// Gets the component detail view model.
        /// </summary>
        public TopologyItemDetailViewModel Detail
        {
            get { return _detail; }
            private set { this.SetProperty(ref this._detail, value, "Detail"); }
        }

        /// <summary>Sets the position of the viewmodel and passes it on to the component.</summary>
        public override void SetPosition(double x, double y)
        {
            // Skipping near-identical positions stops a round trip: writing the component position
            // raises "Position", which calls back into SetPosition.
            if (Math.Abs(x - this.Left) < FloatTolerance && Math.Abs(y - this.Top) < FloatTolerance)
                return;

            Left = x;
            Top = y;
            // Left and Top are assigned before this call so that the component receives the new
            // pair and not the old one.
            OnPositionChanged();
        }

        /// <summary>Adds the x and y to the current position of the viewmodel.</summary>
        public override void Translate(double x, double y)
        {
            // Goes through SetPosition so the tolerance check and the component update apply to
            // relative moves as well.
            SetPosition(this.Left + x, this.Top + y);
        }

        /// <summary>
        /// Check whether the renaming is allowed presently.
        /// </summary>
        /// <returns>if renaming is allowed</returns>
        public bool CheckRenameAllowed()
        {
            return _systemInstances.ComponentManager.CheckRenameAllowed(Component);
        }

        /// <summary>
        /// Begin the renaming of a Component, if renaming is allowed
        /// </summary>
        public void BeginRename()
        {
            // The component manager decides whether renaming is allowed. If it is not, an error
            // dialog is shown and edit mode stays off.
            if (CheckRenameAllowed())
            {
                this.InEditMode = true;
            }
            else
            {
                // The dialog task is not awaited, so BeginRename returns before the user closes
                // it.
                _systemInstances.DialogService.ShowMessageDialogAsync(
                    Regex.Unescape(Resource.SuiteFundamentals_RenamingIsNotAllowed),
                    Resource.SuiteFundamentals_RenamingNotPossible,
                    DialogIcon.Error,
                    DialogButtons.Ok);
            }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            // Every change of Name is written through to the component. Its own "Name" event then
            // writes the same value back, and that ends the loop, since setting an equal value
            // raises no further change.
            if (propertyName == nameof(Name))
            {
                this.Component.Name = this.Name;
            }

            // Fall back to the ToolGuid if the ImageKey cannot be converted
            if (propertyName == nameof(ImageKey) && !Zallevia.ToolSuite.Converters.NameToImageConverter.Instance.IsConvertable(ImageKey))
            {
                // Assigning ImageKey here re-enters OnPropertyChanged. This only stops if the
                // ToolGuid string can itself be converted.
                ImageKey = Component.ToolGuid.ToString();
            }

            base.OnPropertyChanged(propertyName);
        }

        public override void Dispose()
        {
            // Handlers are removed before Component is cleared, because the unsubscribe needs the
            // component reference.
            if (Component != null)
            {
                // EngineeringComponents is only subscribed once the details have been initialized;
                // removing a handler that was never added has no effect.
                if (Component.EngineeringComponents != null)
                    Component.EngineeringComponents.Changed -= EngineeringComponentsOnChanged;

                Component.PropertyChanged -= ComponentOnPropertyChanged;
            }

            if (_connectionServiceAdapter != null)
                _connectionServiceAdapter.PropertyChanged -= ConnectionServiceAdapterOnPropertyChanged;

            Component = null;

            if (_detailMainList != null)
            {
                _detailMainList.PropertyChanged -= DetailMainList_PropertyChanged;
                // The items are disposed one by one before the list itself.
                foreach (BaseListItemFunctionViewModel item in _detailMainList.Items)
                {
                    item.Dispose();
                }
                _detailMainList.Dispose();
            }

            if (_topologyIconMarkup != null)
            {
                _topologyIconMarkup.PropertyChanged -= TopologyIconMarkupOnPropertyChanged;
                _topologyIconMarkup.SizeChanged -= TopologyIconMarkupOnSizeChanged;

                // The markup is disposed and set to null after its handlers are removed, so that
                // no size or canvas event arrives during disposal.
                _topologyIconMarkup.Dispose();
                _topologyIconMarkup = null;
            }

            Detail?.Dispose();

            base.Dispose();
        }

        protected override void OnIsSelectedChanged(bool oldValue, bool newValue)
        {
            // The sidebar details are built lazily, on the first selection only. Later selections
            // reuse them and deselection never tears them down.
            if (newValue && !_hasDetailsInitialized)
            {
                _hasDetailsInitialized = true;
                InitDetailsWithComponent();
            }
        }

        protected internal void DeactivateEditMode()
        {
            // The edited name is only committed while in edit mode, and only when it is not blank,
            // as in OpenComponentAction.
            if (InEditMode && !string.IsNullOrWhiteSpace(NameUnderEdit))
                Name = NameUnderEdit;
            InEditMode = false;
        }
        protected virtual void OnPositionChanged()
        {
            // Writing the model raises its "Position" change, which the SetPosition tolerance
            // check then treats as no change.
            Component.Position = new Point(Left, Top);
        }

        private void ComponentOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ComponentOnPropertyChanged(e.PropertyName);
        }

        private void ComponentOnPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case "Name":
                    // Setting Name runs the OnPropertyChanged override, which writes back to the
                    // component; the value is the same there.
                    Name = Component.Name;
                    SetToolTip();
                    RefreshDetails();
                    break;
                case "ConnectionServiceAdapter":
                    // A null adapter keeps the previous subscription. The old handler is removed
                    // before subscribing to the new adapter, so events are never handled twice.
                    if (Component.ConnectionServiceAdapter != null)
                    {
                        if (_connectionServiceAdapter != null)
                            _connectionServiceAdapter.PropertyChanged -= ConnectionServiceAdapterOnPropertyChanged;

                        _connectionServiceAdapter = Component.ConnectionServiceAdapter;
                        _connectionServiceAdapter.PropertyChanged += ConnectionServiceAdapterOnPropertyChanged;
                    }

                    break;
                case "IsBusy":
                    // IsBusy is computed from the component, so only the change notification needs
                    // to be forwarded.
                    OnPropertyChanged(nameof(IsBusy));
                    break;
                case "ProgressText":
                    ProgressText = Component.ProgressText;
                    break;
                case "Position":
                    // set position already on the viewmodel, if is a round trip
                    var pos = Component.Position;
                    // Component events may arrive on another thread, so the position is applied on
                    // the UI dispatcher, which blocks until it is done.
                    _uiContext.Dispatcher.Invoke(() => { SetPosition(pos.X, pos.Y); });
                    break;
            }
        }

        private void ConnectionServiceAdapterOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only State2 changes are forwarded, as IsOnline.
                case nameof(IConnectionServiceAdapter.State2):
                    OnPropertyChanged(nameof(IsOnline));
                    break;
            }
        }

        private void TopologyIconMarkupOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A new canvas changes the tooltip source, the detail image and the size. This repeats
            // the constructor's setup with the same formulas.
            if (e.PropertyName.Equals("CustomCanvas"))
            {
                CustomCanvas = _topologyIconMarkup.CustomCanvas;

                SetToolTip();
                DetailImage = Component?.MainEngineeringComponent?.IconMarkup?.CreateDetailImageFromMarkup();
                Width = Math.Max(CustomCanvas.Width + 6, 65);
                Height = NeedsTwoLines ? CustomCanvas.Height + 43 : CustomCanvas.Height + 32;
            }
        }

        private void TopologyIconMarkupOnSizeChanged(object sender, EventArgs e)
        {
            // A size change lets the parent rearrange this item in the diagram.
            this.Parent.RearrangeItem(this);
        }

        private void SetToolTip()
        {
            // A component with more than one engineering component lists each device under the
            // name, one per line, with no trailing newline. With one or none the tooltip is just
            // the name.
            if (Component?.EngineeringComponents?.Count > 1)
            {
                string tooltipText = Component.Name + "\n";
                tooltipText += "----------\n";
                tooltipText += Resources.Suite_DeviceDetailDeviceList + "\n";

                for (var index = 0; index < Component.EngineeringComponents.Count; index++)
                {
                    tooltipText += Component.EngineeringComponents[index].DeviceText();
                    if (index < Component.EngineeringComponents.Count - 1)
                        tooltipText += "\n";
                }

                ToolTip = tooltipText;
            }
            else
            {
                ToolTip = Name;
            }
        }

        private void RefreshDetails()
        {
            // Detail refreshes can come from component events on other threads, so they are
            // marshalled to the UI dispatcher and run synchronously.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(RefreshDetails);
                return;
            }

            // Reads Component.Name, so this must not run after Dispose has set Component to null.
            this.Detail.ComponentDetailsViewModel.RefreshData(this._detailImage, this.Component.Name, string.Empty, true);
        }

        private void InitDetailsWithComponent()
        {
            // The sidebar's action button is bound to OpenComponentCommand, so it follows the same
            // enablement rule as the command.
            this._detailMainList = new ListFunctionViewModel(
                this.Detail.ComponentDetailsViewModel,
                null,
                Resources.Suite_DetailMainList,
                "ComponentDetails")
            {
                CommandButtonSettings = new CommandButtonSettings
                {
                    Title = Resources.Suite_OpenPlugin,
                    IsEnabled = true,
                    IsVisible = true,
                    AutomationId = Zallevia.ToolSuite.AutomationIds.HomeAutomationIds.ComponentDetailsActionButtonId,
                    ActivateCommand = this.OpenComponentCommand
                }
            };

            // this function is needed to get the engineering assembly gui and the number of channels
            this._detailMainList.AddItem(new DeviceDetailFunctionViewModel(
                this.Detail.ComponentDetailsViewModel,
                this._detailMainList,
                this._systemInstances,
                this.Component));

            // The part numbers are captured once here and refreshed later through the
            // EngineeringComponents.Changed handler. The name is passed as a delegate so it is
            // read at use time.
            var supportListVM = new SupportListFunctionViewModel(
                this.Detail.ComponentDetailsViewModel,
                this._detailMainList,
                this._systemInstances,
                this._systemInstances.DialogService,
                this._systemInstances.UpdateManager,
                this._systemInstances.ProjectManager,
                this._systemInstances.CodesysManager,
                this.GetPartnumbers(),
                () => this.Component.Name,
                "7A6BC684-7627-4D93-8F3A-DA8B8196C6A2",
                null);

            // Subscribed only here, once per instance, which Dispose relies on when it
            // unsubscribes.
            Component.EngineeringComponents.Changed += EngineeringComponentsOnChanged;

            this._detailMainList.AddItem(supportListVM);
            this.Detail.ComponentDetailsViewModel.Init(this._detailImage, this._detailMainList, this.Component.Name, string.Empty);
            // Subscribed after Init, so changes raised during setup are not reported to telemetry.
            _detailMainList.PropertyChanged += DetailMainList_PropertyChanged;
        }

        private void DetailMainList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ListFunctionViewModel.IsActive))
            {
                // A tab event is recorded when the list becomes inactive, based on the function
                // selected at that moment.
                if (sender is ListFunctionViewModel viewModel && viewModel.IsActive == false)
                {
                    if (_detailMainList.SelectedFunction is SupportListFunctionViewModel)
                    {
                        _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarTabDeviceDetailsSupport);
                    }
                    if (_detailMainList.SelectedFunction is DeviceDetailFunctionViewModel)
                    {
                        _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarTabDeviceDetailsDeviceDetails);
                    }
                }
            }
        }

        private void EngineeringComponentsOnChanged(object sender, ItemListEventArgs<EngineeringComponent> e)
        {
            // Collection changes may come from another thread. Off the UI thread the refresh is
            // queued without waiting.
            if (!_uiContext.Dispatcher.CheckAccess())
                _uiContext.Dispatcher.InvokeAsync(RefreshPartnumberList);
            else
                RefreshPartnumberList();
        }

        private void RefreshPartnumberList()
        {
            // Finds no support list if the details were never built with one; the call below then
            // does nothing.
            var supportListVM = this._detailMainList.Items.OfType<SupportListFunctionViewModel>().FirstOrDefault();

            supportListVM?.RefreshPartnumberList(GetPartnumbers());
        }

        private List<string> GetPartnumbers()
        {
            var partnumbers = new List<string>();
            // Products that are null are skipped; the part number of a present product is added
            // even if it is null, and duplicates are kept.
            foreach (var product in this.Component.EngineeringComponents.Select(c => c.Product).Where(p => p != null))
            {
                partnumbers.Add(product.PartNumber);
            }

            return partnumbers;
        }

        #region Open Component Command and subfunctions

        private void OpenComponentAction(object obj)
        {
            // Toolless components have no configuration tool, so only an information dialog is
            // shown.
            if (Component.IsToollessComponent)
            {
                _systemInstances.DialogService.ShowMessageDialogAsync(
                    string.Format(Core.Properties.Resources.SuiteCore_NoPlugInLinkForComponent, Component.Name),
                    Core.Properties.Resources.SuiteCore_NoPlugInForComponentCaption,
                    DialogIcon.Information,
                    DialogButtons.Ok);
            }
            else
            {
                // A pending rename is committed before opening, but only when the name is not
                // blank; edit mode ends either way.
                if (InEditMode)
                {
                    if (!string.IsNullOrWhiteSpace(NameUnderEdit))
                        this.Name = NameUnderEdit;
                    InEditMode = false;
                }

                // Fire and forget: failures are routed to the exception handler instead of being
                // thrown to the command.
                InternalActivateComponentAsync(this.Component).ApplyExceptionHandler();
            }
        }

        private Task InternalActivateComponentAsync(SuiteComponent component)
        {
            // The workflow handles product installation and telemetry for the single component and
            // opens it as a main navigator tab.
            var wf = new ActivateComponentsWorkflow(
                    _systemInstances.ProductInstallationHelper,
                    _systemInstances.ComponentManager,
                    _systemInstances.TelemetryManager,
                    new[] { component },
                    (component1, progress) => _systemInstances.MainNavigator.AddTabAsync(component1, progress));
            return wf.ExecuteAsync();
        }
        #endregion

    }
}
