/*
 * Builds and maintains the WPF drawing for one topology component by parsing the XAML icon markup
 * of each of its engineering components and swapping marked placeholder elements for live
 * connectors, nested module drawings, status indicators and an address label. The constructor
 * subscribes to the component, its engineering components, their connectors, the settings manager
 * and the connection service adapter. Most of these change events restart a 500 ms render-priority
 * timer, and its tick rebuilds the canvas through LoadCustomMarkup and can raise RearrangeNeeded.
 * Status comes from adapter notifications or, when there is no adapter, from override parameters.
 * Online device hosts found by device object ids supply module status icons. Dispose detaches the
 * subscriptions and turns later timer ticks into no-ops.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Windows.Markup;
using Zallevia.CoDeSys.Contract;
using Zallevia.Common.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Suite.Design.AttachedProperties;
using Zallevia.Suite.Design.Extensions;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.Tool.ToolToToolContractAgreements.EtherCat;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Connection;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Utils;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.TopologyEditor.Views;
using Zallevia.ToolSuite.Views.TopologyDesigner;
using Connector = Zallevia.ComponentData.Connector;
using ConnectorView = Zallevia.ToolSuite.TopologyEditor.Views.Connector;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    /// <summary>
    /// View model behind one component's icon in the topology designer. CustomCanvas holds the
    /// drawing, Connectors holds the connector view models, and the notification and image
    /// properties serve as binding sources for controls created inside the markup.
    /// </summary>
    public class TopologyIconMarkup : BindableBase, IDisposable
    {
        /// <summary>
        /// Node of the tree built by ResolveXaml, one per engineering component.
        /// ResolvedXamlElement, ModulePlaceholderElements and Children all stay null when the
        /// component has empty markup. Children also stays null when the component has no child
        /// list.
        /// </summary>
        private class ResolvedEngineeringComponentElement
        {
            public EngineeringComponent SourceEngineeringComponent { get; set; }
            public FrameworkElement ResolvedXamlElement { get; set; }
            public List<FrameworkElement> ModulePlaceholderElements { get; set; }
            public List<ResolvedEngineeringComponentElement> Children { get; set; }
        }

        /// <summary>
        /// Holds one view model per connector returned by the component's GetConnectors.
        /// UpdateConnectors keeps this collection and _connectorViewModelMap in step, adding and
        /// removing the same entries in both.
        /// </summary>
        public ObservableCollection<ConnectorViewModel> Connectors { get; } = new ObservableCollection<ConnectorViewModel>();
        /// <summary>
        /// Maps each connector to its view model so that UpdateConnectors can find the entry to
        /// remove and skip connectors that already have one.
        /// </summary>
        private readonly Dictionary<Connector, TopologyComponentConnectorViewModel> _connectorViewModelMap =
            new Dictionary<Connector, TopologyComponentConnectorViewModel>();

        /// <summary>
        /// Connector views created from connector placeholders in the current markup, keyed by
        /// connector. UpdateConnectors binds each one to the view model from
        /// _connectorViewModelMap. When a later markup load creates a new view for the same
        /// connector, ReplaceConnectors unbinds the old view first.
        /// </summary>
        private Dictionary<Connector, ConnectorView> CustomConnectors { get; } =
            new Dictionary<Connector, ConnectorView>();

        private readonly SystemInstances _systemInstances;
        private readonly TopologyComponentViewModel _topologyComponent;
        private readonly ICdsOnlineManager2 _onlineManager;
        /// <summary>
        /// Coalesces bursts of change events into a single markup reload. Handlers only call Start,
        /// and the tick stops the timer before reloading.
        /// </summary>
        private readonly DispatcherTimer _loadMarkupDelay;
        private SuiteComponent _component;
        private FrameworkElement _customCanvas;
        private NotificationStatusControlView _deviceStatusUserControl;
        private ParameterWrapper<int> _overrideNotificationStatusParameterWrapper;
        private ParameterWrapper<string> _overrideNotificationStatusMessageParameterWrapper;
        private IConnectionServiceAdapter _connectionServiceAdapter;
        private NotificationStatus _deviceNotificationStatus;
        private string _deviceNotificationStatusMessage;
        private ICdsOnlineDeviceHost2 _onlineDeviceHostDevice;
        private ICdsOnlineDeviceHost2 _onlineDeviceHostMaster;
        private ICdsOnlineDeviceHost2 _onlineDeviceHostSlave;
        private System.Drawing.Icon _codesysSlaveStatusIcon;
        private System.Drawing.Icon _codesysMasterStatusIcon;
        private System.Drawing.Icon _codesysDeviceStatusIcon;
        private System.Windows.Controls.Image _codesysDeviceStatusImage;
        private System.Windows.Controls.Image _codesysMasterStatusImage;
        private System.Windows.Controls.Image _codesysSlaveStatusImage;
        /// <summary>
        /// Set by changes that can alter the icon's size or layout, such as new markup, a changed
        /// address or an altered component list. The next timer tick consumes it and raises
        /// RearrangeNeeded.
        /// </summary>
        private bool _rearrange;
        private static readonly Log Logger = new Log(typeof(TopologyIconMarkup));

        /// <summary>
        /// Raised after a reload that was triggered by a size-affecting change, once the new canvas
        /// is in CustomCanvas.
        /// </summary>
        public event EventHandler RearrangeNeeded;

        /// <summary>
        /// Sets up every subscription the instance later removes in Dispose. _onlineManager is
        /// resolved before InitCodesysDeviceObjIds runs, because the device host lookups skip their
        /// work when it is null. UpdateConnectors runs before any markup exists, so only view
        /// models are created and there are no custom connector views to bind yet.
        /// </summary>
        public TopologyIconMarkup(SystemInstances systemInstances, SuiteComponent component,
            TopologyComponentViewModel topologyComponent)
        {
            _systemInstances = systemInstances;
            _component = component;
            _topologyComponent = topologyComponent;

            systemInstances.SettingsManager.OnSettingChanged += SettingsManagerOnSettingChanged;

            _component.PropertyChanged += ComponentOnPropertyChanged;
            _component.EngineeringComponents.ConnectorsChanged += EngineeringComponentsOnConnectorsChanged;

            // With an adapter, the status follows its notifications. Without one, the override
            // parameters on the component's parameter set drive the status instead.
            if (_component.ConnectionServiceAdapter != null)
            {
                _connectionServiceAdapter = _component.ConnectionServiceAdapter;
                _connectionServiceAdapter.PropertyChanged += ConnectionServiceAdapterOnPropertyChanged;
            }
            else
            {
                InitOverrideNotification();
            }


            // Resolves to null when there is no Codesys manager, no Codesys instance, or an online
            // manager that is not the version-2 interface. In that case the three device host
            // lookups never query anything.
            _onlineManager = _systemInstances.CodesysManager?.GetCoDeSys()?.OnlineManager as ICdsOnlineManager2;

            UpdateConnectors();
            InitCodesysDeviceObjIds();

            // Each engineering component present now is subscribed individually.
            // EngineeringComponentsOnChanged keeps these subscriptions matched as items are added,
            // removed or refreshed later.
            _component.EngineeringComponents.Changed += EngineeringComponentsOnChanged;
            foreach (var item in _component.EngineeringComponents)
            {
                item.PropertyChanged += EngineeringComponentOnPropertyChanged;
                item.Connectors.Changed += ConnectorsOnChanged;
            }

            // Render priority makes the tick run alongside layout and rendering work on the
            // dispatcher, 500 ms after the last Start while the timer was stopped.
            _loadMarkupDelay = new DispatcherTimer(DispatcherPriority.Render) { Interval = TimeSpan.FromMilliseconds(500) };
            _loadMarkupDelay.Tick += (sender, args) =>
            {
                // Stopping first makes each started interval produce exactly one reload, rather
                // than a reload every 500 ms.
                _loadMarkupDelay.Stop();
                LoadCustomMarkup();
                // The rearrange request is raised only after LoadCustomMarkup has assigned the new
                // canvas, so listeners see the updated size. The flag is cleared before raising
                // the event.
                if (_rearrange)
                {
                    _rearrange = false;
                    OnRearrangeNeeded();
                }
            };
        }

        /// <summary>
        /// Wraps the two override parameters, and any change to either one recomputes the status
        /// through SetOverrideNotificationStatus. The parameters are removed only after both
        /// handlers are attached, so the wrappers are already listening when the parameters
        /// disappear.
        /// </summary>
        private void InitOverrideNotification()
        {
            _overrideNotificationStatusParameterWrapper = new ParameterWrapper<int>(
                parameterSet: _component.ParameterSet,
                parameterName: ParameterName.OverrideNotificationStatus);
            _overrideNotificationStatusParameterWrapper.PropertyChanged += OverrideNotificationStatusParameterWrapperOnPropertyChanged;
            _overrideNotificationStatusMessageParameterWrapper = new ParameterWrapper<string>(
                parameterSet: _component.ParameterSet,
                parameterName: ParameterName.OverrideNotificationStatusMessage);
            _overrideNotificationStatusMessageParameterWrapper.PropertyChanged += OverrideNotificationStatusParameterWrapperOnPropertyChanged;

            RemoveOverrideNotificationParameters();
        }

        private void RemoveOverrideNotificationParameters()
        {
            // Both parameters must exist for removal. If only one of them is present, nothing is
            // removed.
            if (_overrideNotificationStatusParameterWrapper.ParameterExists &&
                _overrideNotificationStatusMessageParameterWrapper.ParameterExists)
            {
                _component.ParameterSet.RemoveParameters(ParameterName.OverrideNotificationStatus,
                    ParameterName.OverrideNotificationStatusMessage);
            }
        }

        private void OverrideNotificationStatusParameterWrapperOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SetOverrideNotificationStatus();
        }

        /// <summary>
        /// Accepts only the four NotificationStatus values Unknown, Ok, Problem and Warning.
        /// Unknown clears the message. The other three take the message parameter when it exists,
        /// for example a value of (int)Warning with the message "x" gives Warning and "x". If the
        /// status parameter is absent, the status falls back to Unknown with an empty message.
        /// </summary>
        private void SetOverrideNotificationStatus()
        {
            if (_overrideNotificationStatusParameterWrapper.ParameterExists)
            {
                if (_overrideNotificationStatusParameterWrapper.ParameterValue == (int)NotificationStatus.Unknown ||
                    _overrideNotificationStatusParameterWrapper.ParameterValue == (int)NotificationStatus.Ok ||
                    _overrideNotificationStatusParameterWrapper.ParameterValue == (int)NotificationStatus.Problem ||
                    _overrideNotificationStatusParameterWrapper.ParameterValue == (int)NotificationStatus.Warning)
                {
                    if (_overrideNotificationStatusParameterWrapper.ParameterValue == (int)NotificationStatus.Unknown)
                    {
                        DeviceNotificationStatus = (NotificationStatus)_overrideNotificationStatusParameterWrapper.ParameterValue;
                        DeviceNotificationStatusMessage = string.Empty;
                    }
                    else
                    {
                        DeviceNotificationStatus = (NotificationStatus)_overrideNotificationStatusParameterWrapper.ParameterValue;
                        // When the message parameter is absent, the previous
                        // DeviceNotificationStatusMessage stays in place.
                        if (_overrideNotificationStatusMessageParameterWrapper.ParameterExists)
                        {
                            DeviceNotificationStatusMessage = _overrideNotificationStatusMessageParameterWrapper.ParameterValue;
                        }
                    }
                }
                else
                {
                    // Thrown from inside a PropertyChanged handler, so the exception reaches
                    // whoever changed the parameter.
                    throw new InvalidDataException($"Parameter {nameof(ParameterName.OverrideNotificationStatus)} has invalid Value.");
                }
            }
            else
            {
                DeviceNotificationStatus = NotificationStatus.Unknown;
                DeviceNotificationStatusMessage = string.Empty;
            }
        }


        /// <summary>
        /// Replaced as a whole on every LoadCustomMarkup. The equality check is by reference, so
        /// each new canvas raises a change.
        /// </summary>
        public FrameworkElement CustomCanvas
        {
            get => _customCanvas;
            set
            {
                if (_customCanvas == value) return;
                _customCanvas = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Bound into the status control by SetStatusUserControl. It is written either by the
        /// override path or by UpdateDeviceNotificationStatus, depending on whether an adapter
        /// exists.
        /// </summary>
        public NotificationStatus DeviceNotificationStatus
        {
            get => _deviceNotificationStatus;
            set
            {
                if (_deviceNotificationStatus == value) return;
                _deviceNotificationStatus = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Bound to the status control's tooltip.
        /// </summary>
        public string DeviceNotificationStatusMessage
        {
            get => _deviceNotificationStatusMessage;
            set
            {
                if (_deviceNotificationStatusMessage == value) return;
                _deviceNotificationStatusMessage = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each getter converts the current icon when read, and returns null while no icon is
        /// known. The Image controls built in SetCodesys*StatusImage bind to these names.
        /// </summary>
        public ImageSource CodesysDeviceStatusImage => _codesysDeviceStatusIcon?.ToImageSource();
        public ImageSource CodesysMasterStatusImage => _codesysMasterStatusIcon?.ToImageSource();
        public ImageSource CodesysSlaveStatusImage => _codesysSlaveStatusIcon?.ToImageSource();


        /// <summary>
        /// Write-only entry point for the device icon. It shows the bound Image only when an icon
        /// is present, then tells the binding to re-read CodesysDeviceStatusImage.
        /// </summary>
        private System.Drawing.Icon CodesysDeviceStatusIcon
        {
            set
            {
                if (_codesysDeviceStatusIcon == value) return;
                _codesysDeviceStatusIcon = value;
                // The image field is null until the first markup load creates it.
                // SetImageVisibility ignores null, and SetStatusIcons reapplies visibility once
                // the images exist.
                SetImageVisibility(_codesysDeviceStatusImage, _codesysDeviceStatusIcon != null);
                OnPropertyChanged(nameof(CodesysDeviceStatusImage));
            }
        }

        private System.Drawing.Icon CodesysMasterStatusIcon
        {
            set
            {
                if (_codesysMasterStatusIcon == value) return;
                _codesysMasterStatusIcon = value;
                SetImageVisibility(_codesysMasterStatusImage, _codesysMasterStatusIcon != null);
                OnPropertyChanged(nameof(CodesysMasterStatusImage));
            }
        }

        private System.Drawing.Icon CodesysSlaveStatusIcon
        {
            set
            {
                if (_codesysSlaveStatusIcon == value) return;
                _codesysSlaveStatusIcon = value;
                SetImageVisibility(_codesysSlaveStatusImage, _codesysSlaveStatusIcon != null);
                OnPropertyChanged(nameof(CodesysSlaveStatusImage));
            }
        }

        /// <summary>
        /// Rebuilds the drawing from scratch. Top-level drawings are laid out left to right in a
        /// horizontal StackPanel, and the status control is placed over them on a Canvas. The
        /// canvas width is the sum of the element widths and the height is the largest height, so
        /// 80x100 and 40x120 give 120x120. Each root element's Width and Height feed these sums
        /// directly, so a root without explicit sizes gives a NaN canvas size.
        /// </summary>
        public void LoadCustomMarkup()
        {
            if (_component == null) return;

            try
            {
                var canvas = new Canvas();
                var stackPanel = new StackPanel() { Orientation = System.Windows.Controls.Orientation.Horizontal };

                // Acts as a placeholder control without bindings. SetStatusIcons replaces it with
                // a bound control as soon as a component with markup is resolved.
                _deviceStatusUserControl = new NotificationStatusControlView();
                // Shared by reference through every ResolveXaml call, including recursive ones, so
                // only the first component with non-empty markup in depth-first order receives the
                // status icons.
                bool statusIconsSet = false;

                double sumWidth = 0;
                double sumHeight = 0;

                List<ResolvedEngineeringComponentElement> resolvedEngineeringComponentTree = new List<ResolvedEngineeringComponentElement>();

                if (_component?.EngineeringComponents != null)
                {
                    foreach (var engineeringComponent in _component.EngineeringComponents)
                    {
                        var resolvedElement = ResolveXaml(engineeringComponent, ref statusIconsSet);
                        resolvedEngineeringComponentTree.Add(resolvedElement);
                    }

                    // The list gets one node per engineering component even when its markup is
                    // empty, so the fallback appears only when there are no engineering components
                    // at all.
                    if (!resolvedEngineeringComponentTree.Any())
                    {
                        var fallbackIcon = GetFallbackIcon(ref sumWidth, ref sumHeight);
                        stackPanel.Children.Add(fallbackIcon);
                    }
                    else
                    {
                        // Moves module drawings into the slots of their parent drawings, removing
                        // them from the top-level list so they are not added to the stack panel a
                        // second time.
                        ResolveModulePlaceholders(resolvedEngineeringComponentTree);
                    }


                    // Nodes whose markup was empty or did not parse to a FrameworkElement add
                    // nothing, so a component made only of such nodes yields a canvas of zero
                    // size.
                    foreach (var resolvedEngineeringComponentElement in resolvedEngineeringComponentTree.Where(element => element.ResolvedXamlElement != null))
                    {
                        sumWidth += resolvedEngineeringComponentElement.ResolvedXamlElement.Width;
                        sumHeight = Math.Max(sumHeight, resolvedEngineeringComponentElement.ResolvedXamlElement.Height);
                        stackPanel.Children.Add(resolvedEngineeringComponentElement.ResolvedXamlElement);
                    }
                }

                canvas.Width = sumWidth;
                canvas.Height = sumHeight;
                // Children added later draw above earlier ones, so the status control sits on top
                // of the icon drawings.
                canvas.Children.Add(stackPanel);
                canvas.Children.Add(_deviceStatusUserControl);

                CustomCanvas = canvas;

                // Binds the connector views created during this load to their view models.
                UpdateConnectors();
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so a failed load leaves the previous CustomCanvas in place
                // and the exception reaches the timer tick on the dispatcher.
                Logger.Error(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the component's FallbackIconMarkup parameter when it holds markup that parses to a
        /// FrameworkElement, adding that element's size to the running totals. Otherwise it draws
        /// an 80x100 cross, so starting from 0 and 0 the totals become 80 and 100.
        /// </summary>
        private FrameworkElement GetFallbackIcon(ref double sumWidth, ref double sumHeight)
        {
            var fallbackIcon =
                _component.ParameterSet.GetValue<string>(ParameterName.FallbackIconMarkup);
            if (!string.IsNullOrWhiteSpace(fallbackIcon))
            {
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(fallbackIcon)))
                {
                    if (XamlReader.Load(stream) is FrameworkElement resolvedFallback)
                    {
                        sumWidth += resolvedFallback.Width;
                        sumHeight = Math.Max(sumHeight, resolvedFallback.Height);
                        return resolvedFallback;
                    }
                }
            }

            sumWidth += 80;
            sumHeight = Math.Max(sumHeight, 100);
            return MakeDefaultMarkup(80, 100);
        }

        /// <summary>
        /// Parses one engineering component's markup and recurses into its children, producing a
        /// tree that mirrors the component hierarchy. The order matters: invalid attached
        /// properties are filtered before parsing, connectors are swapped, module placeholders are
        /// collected, and then the status and address placeholders are replaced in the same
        /// element.
        /// </summary>
        private ResolvedEngineeringComponentElement ResolveXaml(EngineeringComponent engineeringComponent,
            ref bool statusIconsSet)
        {
            ResolvedEngineeringComponentElement ret = new ResolvedEngineeringComponentElement()
            {
                SourceEngineeringComponent = engineeringComponent
            };

            var iconMarkup = engineeringComponent.IconMarkup;
            // Returns before the children are visited, so the children of a component with empty
            // markup are never resolved.
            if (string.IsNullOrEmpty(iconMarkup))
            {
                return ret;
            }

            // Attached properties the filter does not recognise are stripped out of the markup
            // before XamlReader sees it, and each removed match is logged.
            iconMarkup = SuiteProps.FilterNotAvailiableAttachedPropsFromXAML(iconMarkup, out var removedAttachedPropertiesFromXAML);
            foreach (Match match in removedAttachedPropertiesFromXAML)
            {
                Logger.WarnFormat($@"Removed invalid attachached-Property in XAML: {match.Value}");
            }

            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(iconMarkup)))
            {
                // A root that is not a FrameworkElement yields null here.
                ret.ResolvedXamlElement = XamlReader.Load(stream) as FrameworkElement;
            }

            ReplaceConnectors(engineeringComponent, ret.ResolvedXamlElement);
            ret.ModulePlaceholderElements = FindAllModulePlaceHoldersInVisualChild(ret.ResolvedXamlElement);

            // Flips the shared flag once status icons are placed, so later components skip
            // SetStatusIcons even when they carry status placeholders of their own.
            if (!statusIconsSet)
            {
                SetStatusIcons(ret.ResolvedXamlElement);
                statusIconsSet = true;
            }

            SetApAddressLabel(ret.ResolvedXamlElement, engineeringComponent);

            // Children are resolved with the same flag, so a child can receive the status icons
            // when no earlier component had markup.
            if (engineeringComponent.Children != null)
            {
                ret.Children = new List<ResolvedEngineeringComponentElement>();
                foreach (var childEngineeringComponent in engineeringComponent.Children)
                {
                    var resolvedChildElement = ResolveXaml(childEngineeringComponent, ref statusIconsSet);
                    ret.Children.Add(resolvedChildElement);
                }
            }

            return ret;
        }

        /// <summary>
        /// Each module placeholder holds a component Id as text. The matching node is looked up
        /// first in the top-level list and then among this node's own children, and its drawing
        /// takes the placeholder's place and position. Only top-level nodes are scanned, so
        /// placeholders inside child drawings stay as they are. Text that is not a GUID makes
        /// Guid.Parse throw, which aborts the whole load.
        /// </summary>
        private void ResolveModulePlaceholders(List<ResolvedEngineeringComponentElement> resolvedEngineeringComponentTree)
        {
            // The snapshot array lets the loop remove nodes from the live list while iterating. A
            // top-level node removed as a match is still in the snapshot, so its own placeholders
            // are still processed.
            var placeholders = resolvedEngineeringComponentTree.Where(element => element.ModulePlaceholderElements != null).ToArray();
            foreach (var componentElement in placeholders)
            {
                foreach (var modulePlaceholderElement in componentElement.ModulePlaceholderElements)
                {
                    Guid slotInEngineeringComponentId = Guid.Parse(SuiteProps
                        .GetModulePlaceHolder(modulePlaceholderElement));

                    var matchingComponentElement = resolvedEngineeringComponentTree.FirstOrDefault(
                        componentElement => componentElement.SourceEngineeringComponent.Id ==
                                            slotInEngineeringComponentId);

                    if (matchingComponentElement == null)
                    {
                        matchingComponentElement = componentElement.Children?.FirstOrDefault(
                            componentElement => componentElement.SourceEngineeringComponent.Id ==
                                                slotInEngineeringComponentId);
                        if (matchingComponentElement == null)
                        {
                            Logger.Warn("XAML contains invalid Module-placeholder:" + slotInEngineeringComponentId);
                            continue;
                        }

                        // Taking the matched child out of the list records that it has already
                        // been placed in a slot.
                        componentElement.Children.Remove(matchingComponentElement);
                    }
                    else
                    {
                        // Removing the matched top-level node keeps LoadCustomMarkup from adding
                        // the same element to the stack panel again.
                        resolvedEngineeringComponentTree.Remove(matchingComponentElement);
                    }

                    ReplacePlaceHolder(modulePlaceholderElement, matchingComponentElement.ResolvedXamlElement);
                }
            }
        }


        /// <summary>
        /// Matches any FrameworkElement whose module placeholder property is non-empty. A
        /// non-FrameworkElement is passed on as null.
        /// </summary>
        private static bool IsModulePlaceholder(DependencyObject e)
        {
            var fe = e as FrameworkElement;
            return !string.IsNullOrEmpty(SuiteProps.GetModulePlaceHolder(fe));
        }

        private static bool IsConnectorPlaceholder(DependencyObject e)
        {
            var fe = e as FrameworkElement;
            return !string.IsNullOrEmpty(SuiteProps.GetConnectorName(fe));
        }

        /// <summary>
        /// Removes subscriptions in roughly the reverse order they were made and disposes the three
        /// icons. Clearing _component turns any later timer tick into a no-op through the guards in
        /// LoadCustomMarkup and OnRearrangeNeeded.
        /// </summary>
        public void Dispose()
        {
            if (_onlineDeviceHostDevice != null)
            {
                EventHelper.RemoveHandler<ICdsOnlineDeviceHost, CdsModuleStatus>(_onlineDeviceHostDevice.ModuleStatusChanged, OnDeviceStatusChanged);
            }

            if (_onlineDeviceHostMaster != null)
            {
                EventHelper.RemoveHandler<ICdsOnlineDeviceHost, CdsModuleStatus>(_onlineDeviceHostMaster.ModuleStatusChanged, OnMasterModuleStatusChanged);
            }

            if (_onlineDeviceHostSlave != null)
            {
                EventHelper.RemoveHandler<ICdsOnlineDeviceHost, CdsModuleStatus>(_onlineDeviceHostSlave.ModuleStatusChanged, OnSlaveModuleStatusChanged);
            }

            var mainParameterSet = _component.MainEngineeringComponent?.ParameterSet;
            if (mainParameterSet != null)
            {
                mainParameterSet.ParametersChanged -= MainEngineeringComponentOnParameterSetChanged;
            }

            var mainConnectors = _component.MainEngineeringComponent?.Connectors;
            if (mainConnectors != null)
            {
                // Both handlers are removed from every connector of the main component, whichever
                // one was attached. Removing a handler that was never added changes nothing.
                foreach (var connector in mainConnectors)
                {
                    connector.ParameterSet.ParametersChanged -= OnMasterConnectorParameterSetChanged;
                    connector.ParameterSet.ParametersChanged -= OnSlaveConnectorParameterSetChanged;
                }
            }

            if (_connectionServiceAdapter != null)
            {
                _connectionServiceAdapter.PropertyChanged -= ConnectionServiceAdapterOnPropertyChanged;
            }

            // Safe to reach when an adapter existed from the start, because the method checks each
            // wrapper for null.
            RemoveOverrideNotificationWatch();

            foreach (var item in _component.EngineeringComponents)
            {
                item.PropertyChanged -= EngineeringComponentOnPropertyChanged;
                item.Connectors.Changed -= ConnectorsOnChanged;
                // Drops the address-label handlers that SetApAddressLabel added to Ap connectors.
                RemovePossibleApConnectorEventHandlers(item);
            }

            _component.EngineeringComponents.Changed -= EngineeringComponentsOnChanged;
            _component.EngineeringComponents.ConnectorsChanged -= EngineeringComponentsOnConnectorsChanged;
            _systemInstances.SettingsManager.OnSettingChanged -= SettingsManagerOnSettingChanged;
            _component.PropertyChanged -= ComponentOnPropertyChanged;

            _codesysSlaveStatusIcon?.Dispose();
            _codesysMasterStatusIcon?.Dispose();
            _codesysDeviceStatusIcon?.Dispose();

            _component = null;
        }

        /// <summary>
        /// Detaches and disposes the override wrappers, after which override parameter changes no
        /// longer reach SetOverrideNotificationStatus. It is called from Dispose and when an
        /// adapter arrives, and the fields are left as they are.
        /// </summary>
        private void RemoveOverrideNotificationWatch()
        {
            if (_overrideNotificationStatusParameterWrapper != null)
            {
                _overrideNotificationStatusParameterWrapper.PropertyChanged -= OverrideNotificationStatusParameterWrapperOnPropertyChanged;
                _overrideNotificationStatusParameterWrapper.Dispose();
            }

            if (_overrideNotificationStatusMessageParameterWrapper != null)
            {
                _overrideNotificationStatusMessageParameterWrapper.PropertyChanged -= OverrideNotificationStatusParameterWrapperOnPropertyChanged;
                _overrideNotificationStatusMessageParameterWrapper.Dispose();
            }
        }


        /// <summary>
        /// Turns each connector placeholder into a ConnectorView positioned by the placeholder's
        /// translate values. UIType values "M12", "M8", "RJ45" and "SubD" choose a style, direction
        /// values "Up", "Down", "Left" and "Right" choose the out direction, and any other value
        /// keeps the view's defaults. A placeholder with no matching connector is replaced by an
        /// empty element, so its drawing disappears.
        /// </summary>
        private void ReplaceConnectors(EngineeringComponent engineeringComponent, FrameworkElement element)
        {
            foreach (var placeholderElement in FindAllConnectorsInVisualChild(element))
            {
                var canvasConnector = new ConnectorView()
                {
                    RenderTransform =
                        new TranslateTransform(SuiteProps.GetTranslateTransformX(placeholderElement),
                            SuiteProps.GetTranslateTransformY(placeholderElement)),
                };

                var uiType = SuiteProps.GetUIType(placeholderElement);
                if (!string.IsNullOrEmpty(uiType))
                {
                    switch (uiType)
                    {
                        case "M12":
                            canvasConnector.Style = ConnectorView.M12Style;
                            break;
                        case "M8":
                            canvasConnector.Style = ConnectorView.M8Style;
                            break;
                        case "RJ45":
                            canvasConnector.Style = ConnectorView.RJ45Style;
                            break;
                        case "SubD":
                            canvasConnector.Style = ConnectorView.SubDStyle;
                            break;
                    }
                }

                var direction = SuiteProps.GetConnectorOutDirection(placeholderElement);
                if (!string.IsNullOrEmpty(direction))
                {
                    switch (direction)
                    {
                        case "Up":
                            canvasConnector.ConnectorOutDirection = ConnectorOutDirection.Up;
                            break;
                        case "Down":
                            canvasConnector.ConnectorOutDirection = ConnectorOutDirection.Down;
                            break;
                        case "Left":
                            canvasConnector.ConnectorOutDirection = ConnectorOutDirection.Left;
                            break;
                        case "Right":
                            canvasConnector.ConnectorOutDirection = ConnectorOutDirection.Right;
                            break;
                    }
                }

                var connectorName = SuiteProps.GetConnectorName(placeholderElement);

                // The match uses an exact, case-sensitive comparison of the name's default value,
                // and the first match wins.
                Connector connector = engineeringComponent.Connectors.FirstOrDefault(c => c.Name.DefaultValue == connectorName);
                if (connector != null)
                {
                    placeholderElement.ReplaceWithInVisualTree(canvasConnector);
                    // Happens when a reload or a second placeholder with the same name produces a
                    // new view for a connector. The older view is unbound and only the newest one
                    // stays in the map.
                    if (CustomConnectors.TryGetValue(connector, out var replacedConnector))
                    {
                        replacedConnector.BindConnectorViewModel(null);
                    }

                    CustomConnectors[connector] = canvasConnector;
                }
                else
                {
                    placeholderElement.ReplaceWithInVisualTree(new FrameworkElement());
                }
            }
        }

        private static FrameworkElement FindStatusIconPlaceholder(FrameworkElement element)
        {
            return element.FindChildFrameworkElement(SuiteProps.GetIsStatusIconPlaceHolder);
        }

        private static List<FrameworkElement> FindAllModulePlaceHoldersInVisualChild(FrameworkElement element)
        {
            return element.FindChildFrameworkElements(IsModulePlaceholder);
        }

        private static IEnumerable<FrameworkElement> FindAllConnectorsInVisualChild(FrameworkElement element)
        {
            return element.FindChildFrameworkElements(IsConnectorPlaceholder);
        }

        private static FrameworkElement FindCodesysDeviceStatusIconPlaceholder(FrameworkElement element)
        {
            return element.FindChildFrameworkElement(SuiteProps.GetIsCodesysDeviceStatusIconPlaceHolder);
        }

        private static FrameworkElement FindCodesysFieldBusMasterStatusIconPlaceholder(FrameworkElement element)
        {
            return element.FindChildFrameworkElement(SuiteProps.GetIsCodesysFieldbusMasterStatusIconPlaceHolder);
        }

        private static FrameworkElement FindCodesysFieldBusSlaveStatusIconPlaceholder(FrameworkElement element)
        {
            return element.FindChildFrameworkElement(SuiteProps.GetIsCodesysFieldbusSlaveStatusIconPlaceHolder);
        }

        private static FrameworkElement FindIsApAddressPlaceHolder(FrameworkElement element)
        {
            return element.FindChildFrameworkElement(SuiteProps.GetIsApAddressPlaceHolder);
        }


        /// <summary>
        /// Puts the new element where the placeholder was and copies the placeholder's translate
        /// offsets onto it. The attached values remain readable after the placeholder leaves the
        /// tree. If reading them throws, the element stays in place without a transform and a
        /// warning is logged.
        /// </summary>
        private static void ReplacePlaceHolder(FrameworkElement placeholder, FrameworkElement newElement)
        {
            placeholder.ReplaceWithInVisualTree(newElement);
            try
            {
                var transform =
                    new TranslateTransform(SuiteProps.GetTranslateTransformX(placeholder),
                        SuiteProps.GetTranslateTransformY(placeholder));
                newElement.RenderTransform = transform;
            }
            catch (Exception)
            {
                Logger.Warn("SuiteProps.TranslateTransform missing for " + placeholder.Name);
            }
        }


        /// <summary>
        /// Creates a 20x20 image that ignores mouse input and starts collapsed, with its source
        /// bound to CodesysDeviceStatusImage on this instance. It is placed at the markup
        /// placeholder when there is one, otherwise in the status control's panel. With neither
        /// available, the image is returned and tracked but never shown.
        /// </summary>
        private System.Windows.Controls.Image SetCodesysDeviceStatusImage(FrameworkElement placeholder, Panel iconStackPanel)
        {
            var codesysDeviceStatusImage = new System.Windows.Controls.Image()
            {
                Width = 20,
                Height = 20,
                IsHitTestVisible = false,
                Visibility = Visibility.Collapsed,
            };
            var statusSourceBinding = new Binding(nameof(CodesysDeviceStatusImage)) { Source = this };
            codesysDeviceStatusImage.SetBinding(System.Windows.Controls.Image.SourceProperty, statusSourceBinding);
            codesysDeviceStatusImage.SetValue(AutomationProperties.AutomationIdProperty,
                HomeAutomationIds.ComponentMarkupCodesysDeviceStatusImageId);
            if (placeholder != null)
            {
                ReplacePlaceHolder(placeholder, codesysDeviceStatusImage);
            }
            else
            {
                iconStackPanel?.Children.Add(codesysDeviceStatusImage);
            }

            return codesysDeviceStatusImage;
        }

        /// <summary>
        /// Works like the device image, but binds to CodesysMasterStatusImage and uses the master
        /// automation id.
        /// </summary>
        private System.Windows.Controls.Image SetCodesysMasterStatusImage(FrameworkElement placeholder, Panel iconStackPanel)
        {
            var codesysMasterStatusImage = new System.Windows.Controls.Image()
            {
                Width = 20,
                Height = 20,
                IsHitTestVisible = false,
                Visibility = Visibility.Collapsed,
            };
            var statusSourceBinding = new Binding(nameof(CodesysMasterStatusImage)) { Source = this };
            codesysMasterStatusImage.SetBinding(System.Windows.Controls.Image.SourceProperty, statusSourceBinding);
            codesysMasterStatusImage.SetValue(AutomationProperties.AutomationIdProperty,
                HomeAutomationIds.ComponentMarkupCodesysMasterStatusImageId);
            if (placeholder != null)
            {
                ReplacePlaceHolder(placeholder, codesysMasterStatusImage);
            }
            else
            {
                iconStackPanel?.Children.Add(codesysMasterStatusImage);
            }

            return codesysMasterStatusImage;
        }

        /// <summary>
        /// Works like the device image, but binds to CodesysSlaveStatusImage and uses the slave
        /// automation id.
        /// </summary>
        private System.Windows.Controls.Image SetCodesysSlaveStatusImage(FrameworkElement placeholder, Panel iconStackPanel)
        {
            var codesysSlaveStatusImage = new System.Windows.Controls.Image()
            {
                Width = 20,
                Height = 20,
                IsHitTestVisible = false,
                Visibility = Visibility.Collapsed,
            };
            var statusSourceBinding = new Binding(nameof(CodesysSlaveStatusImage)) { Source = this };
            codesysSlaveStatusImage.SetBinding(System.Windows.Controls.Image.SourceProperty, statusSourceBinding);
            codesysSlaveStatusImage.SetValue(AutomationProperties.AutomationIdProperty,
                HomeAutomationIds.ComponentMarkupCodesysSlaveStatusImageId);
            if (placeholder != null)
            {
                ReplacePlaceHolder(placeholder, codesysSlaveStatusImage);
            }
            else
            {
                iconStackPanel?.Children.Add(codesysSlaveStatusImage);
            }

            return codesysSlaveStatusImage;
        }

        /// <summary>
        /// The status control is built first because its named panel is where images without a
        /// placeholder go. The final visibility calls matter because icons fetched before this load
        /// have already set their fields while no image existed to show them.
        /// </summary>
        private void SetStatusIcons(FrameworkElement element)
        {
            var deviceStatusPlaceholder = FindStatusIconPlaceholder(element);
            _deviceStatusUserControl = SetStatusUserControl(deviceStatusPlaceholder, element);

            // The lookup relies on an element named statusIconStackPanel in the control's own
            // namescope. If it is missing, the result is null and images without placeholders are
            // not shown.
            var iconStackPanel = _deviceStatusUserControl.FindName("statusIconStackPanel") as StackPanel;

            var codeSysDevicePlaceholder = FindCodesysDeviceStatusIconPlaceholder(element);
            _codesysDeviceStatusImage = SetCodesysDeviceStatusImage(codeSysDevicePlaceholder, iconStackPanel);
            var codeSysMasterPlaceholder = FindCodesysFieldBusMasterStatusIconPlaceholder(element);
            _codesysMasterStatusImage = SetCodesysMasterStatusImage(codeSysMasterPlaceholder, iconStackPanel);
            var codeSysSlavePlaceholder = FindCodesysFieldBusSlaveStatusIconPlaceholder(element);
            _codesysSlaveStatusImage = SetCodesysSlaveStatusImage(codeSysSlavePlaceholder, iconStackPanel);
            SetImageVisibility(_codesysDeviceStatusImage, _codesysDeviceStatusIcon != null);
            SetImageVisibility(_codesysMasterStatusImage, _codesysMasterStatusIcon != null);
            SetImageVisibility(_codesysSlaveStatusImage, _codesysSlaveStatusIcon != null);
        }

        /// <summary>
        /// Puts a small right-aligned label showing the tech address where the address placeholder
        /// is. The address is read from the component's Ap input connector, or from its Ap output
        /// connector when there is no input. Handlers from earlier loads are removed first, so
        /// repeated reloads attach one handler per connector. When there is no Ap connector, the
        /// label stays empty.
        /// </summary>
        private void SetApAddressLabel(FrameworkElement element, EngineeringComponent engineeringComponent)
        {
            var apPlaceHolder = FindIsApAddressPlaceHolder(element);
            if (apPlaceHolder != null)
            {
                RemovePossibleApConnectorEventHandlers(engineeringComponent);

                var apLabel = new System.Windows.Controls.Label
                {
                    FontSize = 10,
                    Width = 20,
                    Padding = new Thickness(0),
                    HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
                    Content = string.Empty
                };
                var apConnector = engineeringComponent.Connectors?.Where(c =>
                    c.ConnectionType == ConnectionTypes.ApConnectionTypeId &&
                    c.Role == ConnectorRole.Input).FirstOrDefault();
                if (apConnector != null)
                {
                    // A later TechAddress change on this connector triggers a reload through
                    // ParameterSetOnParametersChanged.
                    apConnector.ParameterSet.ParametersChanged += ParameterSetOnParametersChanged;
                    SetTechAddressParameterLabel(apConnector.ParameterSet, apLabel);
                }
                else
                {
                    var opConnector = engineeringComponent.Connectors?.Where(c =>
                        c.ConnectionType == ConnectionTypes.ApConnectionTypeId &&
                        c.Role == ConnectorRole.Output).FirstOrDefault();
                    if (opConnector != null)
                    {
                        opConnector.ParameterSet.ParametersChanged += ParameterSetOnParametersChanged;
                        SetTechAddressParameterLabel(opConnector.ParameterSet, apLabel);
                    }
                }

                ReplacePlaceHolder(apPlaceHolder, apLabel);
            }
        }

        /// <summary>
        /// The label keeps its empty content unless the parameter exists, reads as a string and is
        /// non-empty.
        /// </summary>
        private void SetTechAddressParameterLabel(ParameterSet parameterSet, System.Windows.Controls.Label apLabel)
        {
            if (parameterSet.ContainsParameter(ParameterName.TechAddress) &&
                parameterSet[ParameterName.TechAddress].TryGetValue(out string techAddress) &&
                !string.IsNullOrEmpty(techAddress))
            {
                apLabel.Content = techAddress;
            }
        }

        /// <summary>
        /// Unsubscribes from every Ap-type connector of the component, whatever its role, which
        /// covers both connectors SetApAddressLabel may have used.
        /// </summary>
        private void RemovePossibleApConnectorEventHandlers(EngineeringComponent engineeringComponent)
        {
            var apConnectors = engineeringComponent.Connectors?
                .Where(c => c.ConnectionType == ConnectionTypes.ApConnectionTypeId);
            if (apConnectors != null)
            {
                foreach (var apConnector in apConnectors)
                {
                    apConnector.ParameterSet.ParametersChanged -= ParameterSetOnParametersChanged;
                }
            }
        }

        /// <summary>
        /// Binds the status and tooltip to this instance's notification properties. When there is a
        /// placeholder, it is swapped for an empty element, and the control takes the placeholder's
        /// offsets instead of its position in the tree. LoadCustomMarkup adds the control to the
        /// root canvas, so those offsets count from the canvas origin.
        /// </summary>
        private NotificationStatusControlView SetStatusUserControl(FrameworkElement placeholder, FrameworkElement element)
        {
            var deviceStatusUserControl = new NotificationStatusControlView();
            var statusSourceBinding = new Binding(nameof(DeviceNotificationStatus)) { Source = this };
            var statusMessageSourceBinding = new Binding(nameof(DeviceNotificationStatusMessage)) { Source = this };
            deviceStatusUserControl.SetBinding(NotificationStatusControlView.NotificationStatusProperty, statusSourceBinding);
            deviceStatusUserControl.SetBinding(FrameworkElement.ToolTipProperty, statusMessageSourceBinding);
            deviceStatusUserControl.SetValue(AutomationProperties.AutomationIdProperty,
                HomeAutomationIds.ComponentMarkupDeviceStatusUserControlId);
            if (placeholder != null)
            {
                placeholder.ReplaceWithInVisualTree(new FrameworkElement());
                deviceStatusUserControl.RenderTransform = new TranslateTransform(SuiteProps.GetTranslateTransformX(placeholder), SuiteProps.GetTranslateTransformY(placeholder));
            }
            else
            {
                deviceStatusUserControl.Margin = new Thickness(2);
            }

            return deviceStatusUserControl;
        }

        /// <summary>
        /// Called once from the constructor. It watches the main component's parameter set for its
        /// device id, the first EtherCAT output connector for the master id, and one input
        /// connector for the slave id. Each watched set is also evaluated right away. The async
        /// lookups start without being awaited, so the constructor returns before they finish.
        /// </summary>
        private void InitCodesysDeviceObjIds()
        {
            var mainEngineeringComponent = _component.MainEngineeringComponent;
            if (mainEngineeringComponent == null)
            {
                return;
            }

            var mainParameterSet = mainEngineeringComponent?.ParameterSet;
            if (mainParameterSet != null)
            {
                mainParameterSet.ParametersChanged += MainEngineeringComponentOnParameterSetChanged;
                UpdateDeviceConnectionState(mainParameterSet);
            }

            // Connectors is used here without a null check, because mainEngineeringComponent is
            // known to be non-null at this point.
            var etherCatConnector = mainEngineeringComponent?.Connectors
                .FirstOrDefault(c =>
                    c.Role == ConnectorRole.Output &&
                    c.ConnectionType == ConnectorFactory.EtherCatConnectionGuid);

            var masterParameterSet = etherCatConnector?.ParameterSet;
            if (masterParameterSet != null)
            {
                masterParameterSet.ParametersChanged += OnMasterConnectorParameterSetChanged;
                UpdateMasterDeviceConnectionStateAsync(masterParameterSet);
            }

            // There are two possible Input-Connectors: Search for EtherCat or ethernet Connector type
            // Find EtherCAT Connection
            Connector slaveConnector = mainEngineeringComponent?.Connectors
                .FirstOrDefault(c =>
                    c.Role == ConnectorRole.Input &&
                    c.ConnectionType == ConnectorFactory.EtherCatConnectionGuid);
            // Find ethernet Connection
            slaveConnector ??= mainEngineeringComponent?.Connectors
                .FirstOrDefault(c =>
                    c.Role == ConnectorRole.Input &&
                    c.ConnectionType == ConnectorFactory.EthernetConnectionGuid);

            // If no ethernet Connection preset, find profinet connection
            if (slaveConnector == null)
            {
                slaveConnector = mainEngineeringComponent?.Connectors
                    .FirstOrDefault(c =>
                        c.Role == ConnectorRole.Input &&
                        c.ConnectionType == ConnectorFactory.ProfinetConnectionGuid);
            }

            // Without a slave connector, only the device and master hosts are tracked.
            var slaveParameterSet = slaveConnector?.ParameterSet;
            if (slaveParameterSet == null)
            {
                return;
            }

            slaveParameterSet.ParametersChanged += OnSlaveConnectorParameterSetChanged;
            UpdateSlaveDeviceConnectionStateAsync(slaveParameterSet);
        }


        /// <summary>
        /// Calls from other threads are re-queued on the dispatcher and run this method again
        /// there, because Visibility may only be set on the UI thread. A null image means the
        /// markup has not created it yet.
        /// </summary>
        private void SetImageVisibility(System.Windows.UIElement image, bool visibility)
        {
            if (image == null)
            {
                return;
            }
            if (!_systemInstances.Dispatcher.CheckAccess())
            {
                _systemInstances.Dispatcher.InvokeAsync(() =>
                {
                    SetImageVisibility(image, visibility);
                    return true;
                });
                return;
            }

            image.Visibility =
                visibility
                    ? Visibility.Visible
                    : Visibility.Collapsed;
        }

        /// <summary>
        /// Ranks Error first, then Warning, then everything else. OrderBy keeps input order among
        /// equal ranks, so for Info, Warning A, Warning B the result is Warning A. An empty
        /// sequence gives null. The list is built so the source is enumerated only once.
        /// </summary>
        private static DeviceNotification? GetMostImportantNotification(
            IEnumerable<DeviceNotification> notifications)
        {
            var notificationList = notifications.ToList();
            if (!notificationList.Any())
            {
                return null;
            }

            return notificationList.OrderBy(n =>
                    n.NotificationType == NotificationType.Error
                        ? 1
                        : n.NotificationType == NotificationType.Warning
                            ? 2
                            : 3)
                .First();
        }

        /// <summary>
        /// Returns whichever argument is non-null when only one is. When both are present, the one
        /// with the smaller NotificationType value wins, and a tie goes to the device notification.
        /// </summary>
        private static DeviceNotification? GetMoreImportantNotification(
            DeviceNotification? deviceNotification,
            DeviceNotification? groupNotification)
        {
            if (!deviceNotification.HasValue)
            {
                return groupNotification;
            }

            if (!groupNotification.HasValue)
            {
                return deviceNotification;
            }

            return deviceNotification.Value.NotificationType <= groupNotification.Value.NotificationType
                ? deviceNotification
                : groupNotification;
        }

        /// <summary>
        /// Maps Error to Problem, Warning to Warning and Info to Ok. Any other type becomes
        /// Unknown.
        /// </summary>
        private static NotificationStatus ConvertNotificationTypeToStatus(NotificationType notificationType)
        {
            var status = NotificationStatus.Unknown;
            if (notificationType == NotificationType.Error)
                status = NotificationStatus.Problem;
            else if (notificationType == NotificationType.Warning)
                status = NotificationStatus.Warning;
            else if (notificationType == NotificationType.Info)
                status = NotificationStatus.Ok;
            return status;
        }

        /// <summary>
        /// Draws a cross inset 5 units from each edge. For 80x100 the lines run from (5,5) to
        /// (75,95) and from (5,95) to (75,5).
        /// </summary>
        private static Canvas MakeDefaultMarkup(int w, int h)
        {
            var defaultCanvas = new Canvas() { Width = w, Height = h };
            var line1 = new Line() { X1 = 5, Y1 = 5, X2 = w - 5, Y2 = h - 5, Stroke = Brushes.Black, StrokeThickness = 4 };
            var line2 = new Line() { X1 = 5, Y1 = h - 5, X2 = w - 5, Y2 = 5, Stroke = Brushes.Black, StrokeThickness = 4 };

            defaultCanvas.Children.Add(line1);
            defaultCanvas.Children.Add(line2);

            return defaultCanvas;
        }

        /// <summary>
        /// Does nothing without an adapter, since the override parameters drive the status then.
        /// When connected, the status comes from the more important of the active and group
        /// notifications. When not connected, it comes only from the group notification. If a group
        /// notification exists, the combined one does too, so its description always becomes the
        /// message.
        /// </summary>
        private void UpdateDeviceNotificationStatus()
        {
            if (_connectionServiceAdapter == null)
            {
                return;
            }

            var groupNotification = GetMostImportantNotification(_connectionServiceAdapter.GroupNotifications);
            var notifications = GetMostImportantNotification(_connectionServiceAdapter.ActiveNotifications);
            var activeNotification = GetMoreImportantNotification(notifications, groupNotification);

            // Hide Device status UserControl when the alarm is for the same IP and the setting is disabled.
            // First, update UI visibility
            UpdateDeviceStatusUserControlVisibility();


            // Connected with a Warning notification and no group notification gives Warning status
            // with the connected-with-warnings message. Connected with no notification at all
            // gives Ok with the plain connected message.
            if (_connectionServiceAdapter.State2 == ConnectionState2.Connected)
            {
                if (activeNotification != null)
                {
                    DeviceNotificationStatus = ConvertNotificationTypeToStatus(activeNotification.Value.NotificationType);
                    // A group notification shows its own description, while other notifications
                    // show a generic text chosen by severity.
                    if (GroupNotificationIdentifier.IsGroupNotification(activeNotification.Value))
                    {
                        DeviceNotificationStatusMessage = activeNotification.Value.Description;
                    }
                    else if (activeNotification?.NotificationType == NotificationType.Error)
                    {
                        DeviceNotificationStatusMessage = Properties.Resources.Suite_OnlineStatusConnectedWithFailures;
                    }
                    else if (activeNotification?.NotificationType == NotificationType.Warning)
                    {
                        DeviceNotificationStatusMessage = Properties.Resources.Suite_OnlineStatusConnectedWithWarnings;
                    }
                    else
                    {
                        DeviceNotificationStatusMessage = Properties.Resources.Suite_OnlineStatusConnected;
                    }

                    return;
                }

                DeviceNotificationStatus = NotificationStatus.Ok;
                DeviceNotificationStatusMessage = Properties.Resources.Suite_OnlineStatusConnected;
            }
            else
            {
                if (groupNotification != null)
                {
                    DeviceNotificationStatus = ConvertNotificationTypeToStatus(groupNotification.Value.NotificationType);
                    if (activeNotification != null)
                    {
                        DeviceNotificationStatusMessage = activeNotification.Value.Description;
                    }
                }
                else
                {
                    DeviceNotificationStatus = NotificationStatus.Unknown;
                    DeviceNotificationStatusMessage = string.Empty;
                }
            }
        }

        /// <summary>
        /// Swaps the host watched for the main device's module status. The old handler is removed
        /// first, and when the id is empty or there is no online manager the old host reference is
        /// kept but no longer watched. Being async void, it returns to the caller at the first
        /// await.
        /// </summary>
        private async void UpdateDeviceConnectionState(IParameterSet parameterSet)
        {
            var deviceObjectId =
                parameterSet.GetValue<Guid>(EtherCatMasterOutConnectorParameters
                    .CodesysEtherCatMasterDeviceObjectIdParameter);

            if (_onlineDeviceHostDevice != null)
            {
                EventHelper.RemoveHandler<ICdsOnlineDeviceHost, CdsModuleStatus>(_onlineDeviceHostDevice.ModuleStatusChanged, OnDeviceStatusChanged);
            }

            if (deviceObjectId != Guid.Empty && _onlineManager != null)
            {
                var onlineDeviceHostDevice =
                    await _systemInstances.CodesysManager.TaskRunner.Run(() => _onlineManager.GetDeviceConnectionStatus(deviceObjectId) as ICdsOnlineDeviceHost2);

                // Another call can finish and store a host while this one awaits the lookup, so
                // the stored host is detached again before being overwritten.
                if (_onlineDeviceHostDevice != null)
                {
                    EventHelper.RemoveHandler<ICdsOnlineDeviceHost, CdsModuleStatus>(_onlineDeviceHostDevice.ModuleStatusChanged, OnDeviceStatusChanged);
                }

                _onlineDeviceHostDevice = onlineDeviceHostDevice;

                if (_onlineDeviceHostDevice == null)
                {
                    return;
                }

                // From here on, module status changes refresh the icon through
                // OnDeviceStatusChanged. The current icon is fetched once immediately.
                EventHelper.AddHandler<ICdsOnlineDeviceHost, CdsModuleStatus>(_onlineDeviceHostDevice.ModuleStatusChanged, OnDeviceStatusChanged);

                CodesysDeviceStatusIcon = await _systemInstances.CodesysManager.TaskRunner.Run(() => _onlineDeviceHostDevice.GetModuleStatusIcon<System.Drawing.Icon>());
            }
        }

        /// <summary>
        /// Runs on the dispatcher thread, re-queuing itself when called from elsewhere. Hidden
        /// rather than Collapsed keeps the control's space in the layout while it is not drawn.
        /// </summary>
        private void UpdateDeviceStatusUserControlVisibility()
        {
            if (!_systemInstances.Dispatcher.CheckAccess())
            {
                _systemInstances.Dispatcher.InvokeAsync(() =>
                {
                    UpdateDeviceStatusUserControlVisibility();
                    return Task.CompletedTask;
                });
                return;
            }

            if (_deviceStatusUserControl == null)
            {
                return;
            }

            if (_connectionServiceAdapter == null)
            {
                return;
            }

            var groupNotification = GetMostImportantNotification(_connectionServiceAdapter.GroupNotifications);

            if (!_systemInstances.SettingsManager.SameIpAddressNotificationEnable)
            {
                // The control is hidden only when the setting is off and the most important group
                // notification carries this identifier. Every other case shows it.
                if (groupNotification?.Identifier == "@FAS-DuplicateAddress")
                {
                    _deviceStatusUserControl.Visibility = Visibility.Hidden;
                    return;
                }
            }

            _deviceStatusUserControl.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Same flow as UpdateDeviceConnectionState, but reads the master device id and tracks the
        /// master host and icon. The callers do not await the returned Task.
        /// </summary>
        private async Task UpdateMasterDeviceConnectionStateAsync(IParameterSet parameterSet)
        {
            var deviceObjectId =
                parameterSet.GetValue<Guid>(EtherCatMasterOutConnectorParameters
                    .CodesysEtherCatMasterDeviceObjectIdParameter);

            if (_onlineDeviceHostMaster != null)
            {
                EventHelper.RemoveHandler<ICdsOnlineDeviceHost, CdsModuleStatus>(_onlineDeviceHostMaster.ModuleStatusChanged, OnMasterModuleStatusChanged);
            }

            if (deviceObjectId != Guid.Empty && _onlineManager != null)
            {
                var onlineDeviceHostMaster =
                    await _systemInstances.CodesysManager.TaskRunner.Run(() => _onlineManager.GetDeviceConnectionStatus(deviceObjectId) as ICdsOnlineDeviceHost2);

                if (_onlineDeviceHostMaster != null)
                {
                    EventHelper.RemoveHandler<ICdsOnlineDeviceHost, CdsModuleStatus>(_onlineDeviceHostMaster.ModuleStatusChanged, OnMasterModuleStatusChanged);
                }

                _onlineDeviceHostMaster = onlineDeviceHostMaster;

                if (_onlineDeviceHostMaster == null)
                {
                    return;
                }

                EventHelper.AddHandler<ICdsOnlineDeviceHost, CdsModuleStatus>(_onlineDeviceHostMaster.ModuleStatusChanged, OnMasterModuleStatusChanged);

                CodesysMasterStatusIcon = await _systemInstances.CodesysManager.TaskRunner.Run(() => _onlineDeviceHostMaster.GetModuleStatusIcon<System.Drawing.Icon>());
            }
        }

        /// <summary>
        /// Same flow for the slave, reading the slave device id parameter.
        /// </summary>
        private async Task UpdateSlaveDeviceConnectionStateAsync(IParameterSet parameterSet)
        {
            var deviceObjectId =
                parameterSet.GetValue<Guid>(EtherCatSlaveInConnectorParameters
                    .CodesysEtherCatSlaveDeviceObjectIdParameter);

            if (_onlineDeviceHostSlave != null)
            {
                EventHelper.RemoveHandler<ICdsOnlineDeviceHost, CdsModuleStatus>(_onlineDeviceHostSlave.ModuleStatusChanged, OnSlaveModuleStatusChanged);
            }

            if (deviceObjectId != Guid.Empty && _onlineManager != null)
            {
                var onlineDeviceHostSlave =
                    await _systemInstances.CodesysManager.TaskRunner.Run(() => _onlineManager.GetDeviceConnectionStatus(deviceObjectId) as ICdsOnlineDeviceHost2);

                if (_onlineDeviceHostSlave != null)
                {
                    EventHelper.RemoveHandler<ICdsOnlineDeviceHost, CdsModuleStatus>(_onlineDeviceHostSlave.ModuleStatusChanged, OnSlaveModuleStatusChanged);
                }

                _onlineDeviceHostSlave = onlineDeviceHostSlave;

                if (_onlineDeviceHostSlave == null)
                {
                    return;
                }

                EventHelper.AddHandler<ICdsOnlineDeviceHost, CdsModuleStatus>(_onlineDeviceHostSlave.ModuleStatusChanged, OnSlaveModuleStatusChanged);

                CodesysSlaveStatusIcon = await _systemInstances.CodesysManager.TaskRunner.Run(() => _onlineDeviceHostSlave.GetModuleStatusIcon<System.Drawing.Icon>());
            }
        }

        /// <summary>
        /// Brings the connector view models in line with the component's current connectors, then
        /// binds every custom connector view to its view model. Runs on the application dispatcher
        /// because Connectors is an observable collection that the UI binds to. For example, if
        /// connector B is removed and C added, B's entries leave all three collections and C gets a
        /// new view model.
        /// </summary>
        private void UpdateConnectors()
        {
            Logger.Info("UpdateConnectors");
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.InvokeAsync(UpdateConnectors);
                return;
            }

            var connectors = _component.GetConnectors().ToHashSet();

            // ToArray takes a snapshot so Connectors can be changed inside the loop. Only entries
            // of type TopologyComponentConnectorViewModel are considered.
            foreach (var item in Connectors.OfType<TopologyComponentConnectorViewModel>().Select(cvm => cvm.Connector)
                         .Where(connector => !connectors.Contains(connector)).ToArray())
            {
                CustomConnectors.Remove(item);
                Connectors.Remove(_connectorViewModelMap[item]);
                _connectorViewModelMap.Remove(item);
            }

            foreach (var connector in connectors.Where(connector => !_connectorViewModelMap.ContainsKey(connector)))
            {
                var cvm = new TopologyComponentConnectorViewModel(_systemInstances.ComponentManager, connector, _topologyComponent);
                _connectorViewModelMap.Add(connector, cvm);
                Connectors.Add(cvm);
            }

            // Every custom view is bound again, so views created by the latest markup load get
            // their view models even when the connector set did not change.
            foreach (var item in CustomConnectors.Keys)
            {
                CustomConnectors[item].BindConnectorViewModel(_connectorViewModelMap[item]);
            }
        }

        /// <summary>
        /// May be raised off the UI thread, so the icon is fetched and assigned on the dispatcher,
        /// reading whichever host is stored when the queued action runs.
        /// </summary>
        private void OnDeviceStatusChanged(object sender, CdsModuleStatus e)
        {
            _systemInstances.Dispatcher.InvokeAsync(() => CodesysDeviceStatusIcon = _onlineDeviceHostDevice.GetModuleStatusIcon<System.Drawing.Icon>());
        }

        private void OnMasterModuleStatusChanged(object sender, CdsModuleStatus e)
        {
            _systemInstances.Dispatcher.InvokeAsync(() => CodesysMasterStatusIcon = _onlineDeviceHostMaster.GetModuleStatusIcon<System.Drawing.Icon>());
        }

        /// <summary>
        /// Any parameter change on the master connector triggers a fresh host lookup. The Task is
        /// not awaited.
        /// </summary>
        private void OnMasterConnectorParameterSetChanged(object sender, string[] e)
        {
            UpdateMasterDeviceConnectionStateAsync(sender as ParameterSet);
        }

        private void OnSlaveConnectorParameterSetChanged(object sender, string[] e)
        {
            UpdateSlaveDeviceConnectionStateAsync(sender as ParameterSet);
        }

        private void OnSlaveModuleStatusChanged(object sender, CdsModuleStatus e)
        {
            _systemInstances.Dispatcher.InvokeAsync(() => CodesysSlaveStatusIcon = _onlineDeviceHostSlave.GetModuleStatusIcon<System.Drawing.Icon>());
        }

        /// <summary>
        /// Only IconMarkup changes trigger a reload, and the flag asks for a rearrange afterwards.
        /// </summary>
        private void EngineeringComponentOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(EngineeringComponent.IconMarkup))
            {
                Logger.Info("IconMarkup changed");
                _rearrange = true;
                _loadMarkupDelay.Start();
            }
        }

        /// <summary>
        /// Reloads the markup so connector placeholders match the new list. A rearrange flag
        /// already set by another event is kept.
        /// </summary>
        private void ConnectorsOnChanged(object sender, ItemListEventArgs<Connector> e)
        {
            Logger.Info($"Connectors changed: Action: {e.Action}");
            _loadMarkupDelay.Start();
        }

        private void MainEngineeringComponentOnParameterSetChanged(object sender, string[] e)
        {
            UpdateDeviceConnectionState(sender as ParameterSet);
        }

        /// <summary>
        /// Keeps the per-item subscriptions in step with the list. Append subscribes the new items,
        /// Clear and Remove unsubscribe the old ones, and Refresh does both. Every action,
        /// including ones not listed, reloads the markup and requests a rearrange.
        /// </summary>
        private void EngineeringComponentsOnChanged(object sender, ItemListEventArgs<EngineeringComponent> e)
        {
            switch (e.Action)
            {
                case ItemListChangeAction.Append:
                    foreach (var item in e.NewItems)
                    {
                        item.PropertyChanged += EngineeringComponentOnPropertyChanged;
                        item.Connectors.Changed += ConnectorsOnChanged;
                    }

                    break;
                case ItemListChangeAction.Clear:
                case ItemListChangeAction.Remove:
                    foreach (var item in e.OldItems)
                    {
                        item.PropertyChanged -= EngineeringComponentOnPropertyChanged;
                        item.Connectors.Changed -= ConnectorsOnChanged;
                        RemovePossibleApConnectorEventHandlers(item);
                    }

                    break;
                case ItemListChangeAction.Refresh:
                    foreach (var item in e.OldItems)
                    {
                        item.PropertyChanged -= EngineeringComponentOnPropertyChanged;
                        item.Connectors.Changed -= ConnectorsOnChanged;
                        RemovePossibleApConnectorEventHandlers(item);
                    }

                    foreach (var item in e.NewItems)
                    {
                        item.PropertyChanged += EngineeringComponentOnPropertyChanged;
                        item.Connectors.Changed += ConnectorsOnChanged;
                    }

                    break;
            }

            Logger.Info($"Components changed: Action: {e.Action}");
            _loadMarkupDelay.Start();
            _rearrange = true;
        }

        /// <summary>
        /// Only refreshes the connector view models, without reloading the markup.
        /// </summary>
        private void EngineeringComponentsOnConnectorsChanged(object sender, ItemListEventArgs<Connector> e)
        {
           UpdateConnectors();
        }

        /// <summary>
        /// Reacts only when the change includes TechAddress, because that is what the address label
        /// shows.
        /// </summary>
        private void ParameterSetOnParametersChanged(object sender, string[] e)
        {
            if (e.Contains(ParameterName.TechAddress))
            {
                _rearrange = true;
                _loadMarkupDelay.Start();
            }
        }

        private void SettingsManagerOnSettingChanged(SettingChangedEventArgs e)
        {
            if (e.SettingName == "SameIpAddressNotificationEnable")
            {
                UpdateDeviceStatusUserControlVisibility();
            }
        }

        /// <summary>
        /// When a new adapter appears, the old one is detached, the new one attached, and the
        /// override watch is stopped, since the adapter now drives the status. If the property
        /// turns null, the stored adapter stays subscribed and keeps feeding
        /// UpdateDeviceNotificationStatus.
        /// </summary>
        private void ComponentOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SuiteComponent.ConnectionServiceAdapter))
            {
                if (_component.ConnectionServiceAdapter != null)
                {
                    if (_connectionServiceAdapter != null)
                    {
                        _connectionServiceAdapter.PropertyChanged -= ConnectionServiceAdapterOnPropertyChanged;
                    }

                    _connectionServiceAdapter = _component.ConnectionServiceAdapter;

                    _connectionServiceAdapter.PropertyChanged += ConnectionServiceAdapterOnPropertyChanged;

                    RemoveOverrideNotificationWatch();
                }

                UpdateDeviceNotificationStatus();
            }
        }

        /// <summary>
        /// Recomputes the status only for the three adapter properties it depends on.
        /// </summary>
        private void ConnectionServiceAdapterOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IConnectionServiceAdapter.ActiveNotifications)
                || e.PropertyName == nameof(IConnectionServiceAdapter.GroupNotifications)
                || e.PropertyName == nameof(IConnectionServiceAdapter.State2))
            {
                UpdateDeviceNotificationStatus();
            }
        }

        /// <summary>
        /// Suppressed after Dispose, because a timer tick can still arrive once _component has been
        /// cleared.
        /// </summary>
        protected virtual void OnRearrangeNeeded()
        {
            if (_component == null)
            {
                return;
            }
            RearrangeNeeded?.Invoke(this, EventArgs.Empty);
        }
    }
}
