/*
 * Builds a WPF icon for one suite component by loading each engineering component's stored XAML
 * markup and composing the results into a single Canvas exposed through CustomCanvas. In that
 * markup, connector placeholders become connector views, module placeholders receive the XAML of
 * the component they name, and an address placeholder becomes a label showing the Ap connector's
 * TechAddress. Component, connector, IconMarkup and TechAddress change events do not rebuild at
 * once; they start a 500 ms render-priority timer whose tick rebuilds the canvas and, when
 * component changes set the flag, raises SizeChanged. Connector view models in Connectors are kept
 * in step with the suite component's connectors and bound to the connector views of the current
 * canvas. Dispose detaches these handlers and must run before the component data goes away.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Management.Instrumentation;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Suite.Design.AttachedProperties;
using Zallevia.Suite.Design.Extensions;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.TopologyEditor.Views;
using Zallevia.Tool.ToolToToolContractAgreements;
using Connector = Zallevia.ComponentData.Connector;
using ConnectorView = Zallevia.ToolSuite.TopologyEditor.Views.Connector;
using EngineeringComponent = Zallevia.ComponentData.EngineeringComponent;
using ParameterSet = Zallevia.ComponentData.ParameterSet;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    /// <summary>
    /// Creates the XAML based icon for a tool in the topology editor
    /// </summary>
    internal class TopologyIconMarkup : BindableBase, IDisposable
    {
        private static readonly Log Logger = new Log(typeof(TopologyIconMarkup));

        /// <summary>
        /// Maps each model connector to the connector view placed for it in the current canvas. It
        /// is cleared and refilled on every rebuild, so it only holds views that are in
        /// CustomCanvas.
        /// </summary>
        private readonly SystemInstances _systemInstances;
        private readonly DispatcherTimer _loadMarkupDelay;
        private readonly Dictionary<Connector, ConnectorView> _uiConnectors = new Dictionary<Connector, ConnectorView>();
        private SuiteComponent _suiteComponent;
        private TopologyComponentViewModel _topologyComponentViewModel;
        private FrameworkElement _customCanvas;
        private TopologyIconNotificationStatusViewModel _topologyIconNotificationStatusViewModel;
        /// <summary>
        /// Set by component and IconMarkup changes and consumed by the next timer tick, so a
        /// rebuild caused only by connector or address changes does not raise SizeChanged.
        /// </summary>
        private bool _sizeHasChanged;
        /// <summary>
        /// Captured from the constructing thread so that UpdateConnectors can marshal back onto it
        /// when called from elsewhere.
        /// </summary>
        private readonly Dispatcher _dispatcher;

        public event EventHandler SizeChanged;

        public ObservableCollection<TopologyComponentConnectorViewModel> Connectors { get; } = new ObservableCollection<TopologyComponentConnectorViewModel>();

        public TopologyIconMarkup(SystemInstances systemInstances, SuiteComponent suiteComponent, TopologyComponentViewModel topologyComponentViewModel)
        {
            // Must be read before LoadCustomMarkup below, because that call reaches
            // UpdateConnectors, which uses the dispatcher. Dispatcher.FromThread returns null on a
            // thread without a dispatcher, so construction fails there.
            _dispatcher = Dispatcher.FromThread(System.Threading.Thread.CurrentThread);

            if (_dispatcher == null)
            {
                throw new InstanceNotFoundException();
            }

            _systemInstances = systemInstances;

            _suiteComponent = suiteComponent;
            _topologyComponentViewModel = topologyComponentViewModel;
            // Handlers are attached before the first build so changes that arrive later land in
            // the delay timer; per-component PropertyChanged handlers catch IconMarkup edits.
            _suiteComponent.EngineeringComponents.ConnectorsChanged += EngineeringComponentsOnConnectorsChanged;
            _suiteComponent.EngineeringComponents.Changed += EngineeringComponentsOnChanged;
            foreach (EngineeringComponent comp in _suiteComponent.EngineeringComponents)
            {
                comp.PropertyChanged += EngineeringComponentOnPropertyChanged;
            }

            LoadCustomMarkup();

            // Handlers only restart this timer, so changes that arrive while it is pending are
            // folded into the one rebuild done at the next tick.
            _loadMarkupDelay = new DispatcherTimer(DispatcherPriority.Render)
            {
                Interval = TimeSpan.FromMilliseconds(500)
            };
            _loadMarkupDelay.Tick += (sender, args) =>
            {
                // Stopped first so the tick acts once and the timer stays idle until another
                // change starts it again.
                _loadMarkupDelay.Stop();
                LoadCustomMarkup();

                if (_sizeHasChanged)
                {
                    _sizeHasChanged = false;
                    OnSizeChanged();
                }
            };
        }

        public FrameworkElement CustomCanvas
        {
            get { return _customCanvas; }
            set { SetProperty(ref _customCanvas, value); }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Reverses every subscription made by the constructor, ResolveXaml and SetApAddressLabel,
        /// including those on child components. It also unbinds the connector views from their view
        /// models, and it only runs while _suiteComponent is still set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            _suiteComponent.EngineeringComponents.Changed -= EngineeringComponentsOnChanged;
            _suiteComponent.EngineeringComponents.ConnectorsChanged -= EngineeringComponentsOnConnectorsChanged;

            foreach (EngineeringComponent comp in _suiteComponent.EngineeringComponents)
            {
                comp.PropertyChanged -= EngineeringComponentOnPropertyChanged;
                // Detaches the handler from the first Ap connector of each root component; the
                // recursive call below then removes it from every Ap connector of the component
                // and its children.
                var apConnector = comp.Connectors?.Where(c => c.ConnectionType == ConnectionTypes.ApConnectionTypeId).FirstOrDefault();
                if (apConnector != null)
                {
                    apConnector.ParameterSet.ParametersChanged -= ParameterSetOnParametersChanged;
                }
                RemoveApConnectorEventHandlersRecursive(comp);
            }

            _topologyIconNotificationStatusViewModel?.Dispose();

            foreach (var element in _uiConnectors.Values)
            {
                element.BindConnectorViewModel(null);
            }

            //Set null as last.
            //Otherwise there can be an exception because the data is already deleted
            _suiteComponent = null;
            _topologyComponentViewModel = null;
        }

        /// <summary>
        /// Rebuilds the whole icon from scratch and swaps it into CustomCanvas. Root components are
        /// resolved, module placeholders are filled, the remaining roots are laid out left to
        /// right, and then connector view models are rebound. Errors are logged and rethrown, so a
        /// malformed markup string stops the rebuild and propagates to the constructor or the timer
        /// tick.
        /// </summary>
        private void LoadCustomMarkup()
        {
            if (_suiteComponent == null)
            {
                return;
            }

            try
            {
                Canvas canvas = new Canvas();
                StackPanel stackPanel = new StackPanel { Orientation = Orientation.Horizontal };
                // Shared by reference across all ResolveXaml calls of this rebuild, so only the
                // first component with markup gets the notification status view model.
                bool statusIconsSet = false;
                double sumWidth = 0;
                double sumHeight = 0;

                // Old connector views are unbound before the map is cleared, so a view model is
                // never left attached to a view that is no longer shown.
                foreach (ConnectorView element in _uiConnectors.Values)
                {
                    element.BindConnectorViewModel(null);
                }
                _uiConnectors.Clear();

                List<ResolvedEngineeringComponentElement> resolvedEngineeringComponentTree = new List<ResolvedEngineeringComponentElement>();
                if (_suiteComponent.EngineeringComponents != null)
                {
                    foreach (var engineeringComponent in _suiteComponent.EngineeringComponents)
                    {
                        var resolvedEngineeringComponentElement =
                            ResolveXaml(engineeringComponent, ref statusIconsSet);
                        resolvedEngineeringComponentTree.Add(resolvedEngineeringComponentElement);
                    }

                    // Only a missing component list yields the fallback icon. Components with
                    // empty markup still produce entries, and those entries are skipped below
                    // because their ResolvedXamlElement is null.
                    if (resolvedEngineeringComponentTree.Count == 0)
                    {
                        FrameworkElement fallbackIcon = GetFallbackIcon(ref sumWidth, ref sumHeight);
                        stackPanel.Children.Add(fallbackIcon);
                    }
                    else
                    {
                        // May remove roots from the list when they are placed inside another
                        // root's module placeholder, so only roots that are not nested as modules
                        // reach the stack panel.
                        ResolveModulePlaceholders(resolvedEngineeringComponentTree);
                    }

                    //add all Root-Devices to the gui
                    foreach (var element in resolvedEngineeringComponentTree
                        .Where(element => element.ResolvedXamlElement != null))
                    {
                        // Roots sit side by side, so widths add and the tallest sets the height.
                        // For example, roots of 80x100 and 120x60 give a 200x100 canvas.
                        sumWidth += element.ResolvedXamlElement.Width;
                        sumHeight = Math.Max(sumHeight, element.ResolvedXamlElement.Height);
                        stackPanel.Children.Add(element.ResolvedXamlElement);
                    }
                }

                canvas.Width = sumWidth;
                canvas.Height = sumHeight;
                canvas.Children.Add(stackPanel);

                var notificationStatusControl = _topologyIconNotificationStatusViewModel?.NotificationStatusControlView;
                if (notificationStatusControl != null)
                {
                    // A WPF element can have only one logical parent, so the status control reused
                    // from the previous canvas is detached before being added to the new one.
                    if (LogicalTreeHelper.GetParent(notificationStatusControl) is Panel parent)
                    {
                        parent.Children.Remove(notificationStatusControl);
                    }

                    canvas.Children.Add(notificationStatusControl);
                }

                CustomCanvas = canvas;

                // Runs after CustomCanvas is set because it binds the connector views that were
                // just created for this canvas.
                UpdateConnectors();
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                throw;
            }
        }

        /// <summary>
        /// Turns one component and, depth first, its children into a node holding the parsed XAML
        /// root. During parsing, connector placeholders are replaced and module placeholders are
        /// recorded for ResolveModulePlaceholders. A component with null or empty markup returns a
        /// node with no element and its children are not visited.
        /// </summary>
        private ResolvedEngineeringComponentElement ResolveXaml(EngineeringComponent engineeringComponent,
            ref bool statusIconsSet)
        {
            var resolvedEngineeringComponentElement = new ResolvedEngineeringComponentElement
            {
                SourceEngineeringComponent = engineeringComponent,
                ModulePlaceholderElements = null,
                Children = null,
                ResolvedXamlElement = null
            };

            var xamlString = engineeringComponent.IconMarkup;

            if (string.IsNullOrEmpty(xamlString))
            {
                return resolvedEngineeringComponentElement;
            }

            // Attached properties that are not available are stripped from the markup before
            // parsing, and each removed match is logged as a warning.
            xamlString = SuiteProps.FilterNotAvailableAttachedPropsFromXAML(xamlString, out var removedAttachedProps);
            foreach (Match removedAttachedProp in removedAttachedProps)
            {
                Logger.WarnFormat("Removed invalid attachached-Property in XAML: " + removedAttachedProp.Value);
            }

            using (var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(xamlString)))
            {
                // A root that is not a FrameworkElement leaves ResolvedXamlElement null; the calls
                // below then receive null.
                resolvedEngineeringComponentElement.ResolvedXamlElement = XamlReader.Load(memoryStream) as FrameworkElement;
            }

            CreateConnectorViews(engineeringComponent, resolvedEngineeringComponentElement.ResolvedXamlElement);
            resolvedEngineeringComponentElement.ModulePlaceholderElements =
                FindAllModulePlaceHoldersInVisualChild(resolvedEngineeringComponentElement.ResolvedXamlElement);

            // The status view model is recreated on every rebuild and tied to the first element
            // that has markup; the previous one is disposed so it does not outlive its canvas.
            if (!statusIconsSet)
            {
                _topologyIconNotificationStatusViewModel?.Dispose();
                _topologyIconNotificationStatusViewModel = new TopologyIconNotificationStatusViewModel(_systemInstances, _suiteComponent, resolvedEngineeringComponentElement.ResolvedXamlElement);
                statusIconsSet = true;
            }

            SetApAddressLabel(resolvedEngineeringComponentElement.ResolvedXamlElement, engineeringComponent);

            if (engineeringComponent.Children != null)
            {
                resolvedEngineeringComponentElement.Children = new List<ResolvedEngineeringComponentElement>();

                foreach (var child in engineeringComponent.Children)
                {
                    var resolvedEngineeringComponentChild = ResolveXaml(child, ref statusIconsSet);
                    resolvedEngineeringComponentElement.Children.Add(resolvedEngineeringComponentChild);
                }
            }

            return resolvedEngineeringComponentElement;
        }

        /// <summary>
        /// A placeholder is any element with a connector name set. It is replaced by a connector
        /// view carrying the placeholder's translate offset, and by the style and out direction
        /// named in its attached properties. Unknown style or direction strings leave the view's
        /// defaults.
        /// </summary>
        private void CreateConnectorViews(EngineeringComponent engineeringComponent, FrameworkElement element)
        {
            foreach (var connectorPlaceholder in FindAllConnectorsInVisualChild(element))
            {
                ConnectorView uiConnector = new ConnectorView
                {
                    RenderTransform = new TranslateTransform(
                        SuiteProps.GetTranslateTransformX(connectorPlaceholder),
                        SuiteProps.GetTranslateTransformY(connectorPlaceholder))
                };

                string uiType = SuiteProps.GetUIType(connectorPlaceholder);
                if (!string.IsNullOrEmpty(uiType))
                {
                    switch (uiType)
                    {
                        case "M12":
                            uiConnector.Style = ConnectorView.M12Style;
                            break;

                        case "M8":
                            uiConnector.Style = ConnectorView.M8Style;
                            break;

                        case "RJ45":
                            uiConnector.Style = ConnectorView.RJ45Style;
                            break;

                        case "SubD":
                            uiConnector.Style = ConnectorView.SubDStyle;
                            break;
                    }
                }

                string connectorOutDirection = SuiteProps.GetConnectorOutDirection(connectorPlaceholder);
                if (!string.IsNullOrEmpty(connectorOutDirection))
                {
                    switch (connectorOutDirection)
                    {
                        case "Up":
                            uiConnector.ConnectorOutDirection = ConnectorOutDirection.Up;
                            break;

                        case "Down":
                            uiConnector.ConnectorOutDirection = ConnectorOutDirection.Down;
                            break;

                        case "Left":
                            uiConnector.ConnectorOutDirection = ConnectorOutDirection.Left;
                            break;

                        case "Right":
                            uiConnector.ConnectorOutDirection = ConnectorOutDirection.Right;
                            break;
                    }
                }

                string connectorName = SuiteProps.GetConnectorName(connectorPlaceholder);
                // Placeholders are matched to model connectors by the default value of the
                // connector name. A placeholder with no match is swapped for an empty
                // FrameworkElement, so it is hidden and no view is registered for it.
                var connector = engineeringComponent.Connectors.FirstOrDefault(c => c.Name.DefaultValue == connectorName);

                if (connector != null)
                {
                    connectorPlaceholder.ReplaceWithInVisualTree(uiConnector);
                    // If two placeholders name the same connector, the later view replaces the
                    // earlier one in the map and only the later one gets bound.
                    _uiConnectors[connector] = uiConnector;
                }
                else
                {
                    connectorPlaceholder.ReplaceWithInVisualTree(new FrameworkElement());
                }
            }
        }

        /// <summary>
        /// Keeps Connectors equal to the suite component's connector set and binds each connector
        /// view to the view model for its connector. Calls from other threads are queued onto the
        /// captured dispatcher.
        /// </summary>
        private void UpdateConnectors()
        {
            if (!_dispatcher.CheckAccess())
            {
                _dispatcher.InvokeAsync(UpdateConnectors);
                return;
            }

            Logger.Info("UpdateConnectors");

            var connectors = _suiteComponent.GetConnectors();

            // ToArray takes a snapshot because the collection is changed inside the loop.
            foreach (var cvm in Connectors.Where(cvm => !connectors.Contains(cvm.Connector)).ToArray())
            {
                Connectors.Remove(cvm);
            }

            // Only connectors without a view model get a new one, so existing view models and
            // their bindings survive a rebuild.
            foreach (var connector in connectors.Except(Connectors.Select(c=>c.Connector)).ToArray())
            {
                Connectors.Add(new TopologyComponentConnectorViewModel(_systemInstances.ComponentManager, connector, _topologyComponentViewModel));
            }

            foreach (var connector in _uiConnectors.Keys)
            {
                // Each connector has at most one view model after the two loops above, so
                // SingleOrDefault finds it; views whose connector has none are unbound with null.
                _uiConnectors[connector].BindConnectorViewModel(Connectors.SingleOrDefault(c=>c.Connector == connector));
            }
        }

        /// <summary>
        /// Replaces the element flagged as address placeholder with a 20-wide right-aligned label.
        /// The label shows TechAddress of the component's Ap connector with role PrimaryInOut, or
        /// otherwise of one with role UsedInSlot. It stays empty when neither exists or the value
        /// is empty.
        /// </summary>
        private void SetApAddressLabel(FrameworkElement element, EngineeringComponent engineeringComponent)
        {
            var placeholder = FindIsApAddressPlaceHolder(element);
            if (placeholder == null)
            {
                return;
            }

            // Every rebuild subscribes again, so old subscriptions are removed first to keep one
            // handler per parameter set.
            RemovePossibleApConnectorEventHandlers(engineeringComponent);

            Label apLabel = new Label
            {
                FontSize = 10,
                Width = 20,
                Padding = new Thickness(0),
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Content = ""
            };

            Connector apConnector =
                engineeringComponent.Connectors?.Where(c => c.ConnectionType == ConnectionTypes.ApConnectionTypeId && c.Role == ConnectorRole.PrimaryInOut).FirstOrDefault();
            if (apConnector != null)
            {
                // A later TechAddress change starts the rebuild timer, which rebuilds the label
                // with the new value.
                apConnector.ParameterSet.ParametersChanged += ParameterSetOnParametersChanged;
                SetTechAddressParameterLabel(apConnector.ParameterSet, apLabel);
            }
            else
            {
                Connector apin = engineeringComponent.Connectors?.Where(c => c.ConnectionType == ConnectionTypes.ApConnectionTypeId && c.Role == ConnectorRole.UsedInSlot).FirstOrDefault();
                if (apin != null)
                {
                    apin.ParameterSet.ParametersChanged += ParameterSetOnParametersChanged;
                    SetTechAddressParameterLabel(apin.ParameterSet, apLabel);
                }
            }

            ReplacePlaceHolder(placeholder, apLabel);

        }

        /// <summary>
        /// Both the presence check and TryGetValue must succeed; a null or empty address leaves the
        /// label's empty content unchanged.
        /// </summary>
        private static void SetTechAddressParameterLabel(ParameterSet parameterSet, Label apLabel)
        {
            if (parameterSet.ContainsParameter(ParameterName.TechAddress)
                && Zallevia.ComponentData.Extensions.ParameterSetExtensions.TryGetValue(parameterSet, ParameterName.TechAddress, out string techAddress))
            {
                if (!String.IsNullOrEmpty(techAddress))
                {
                    apLabel.Content = techAddress;
                }
            }
        }


        /// <summary>
        /// Only the placeholders found in root-level elements are processed. Each holds a component
        /// Id as a string; a string that is not a GUID makes Guid.Parse throw, which aborts the
        /// rebuild. The named module is looked up first among the roots and then among that
        /// element's direct children. It is taken out of that list and its XAML is inserted in
        /// place of the placeholder. For example, if root A has a placeholder holding root B's Id,
        /// B disappears from the root list and is drawn inside A.
        /// </summary>
        private static void ResolveModulePlaceholders(List<ResolvedEngineeringComponentElement> resolvedEngineeringComponentTree)
        {
            //iterate through all tree elements, look for modules placeholders in the xaml and replace them with other resolved xaml
            foreach (var element in resolvedEngineeringComponentTree
                .Where(element => element.ModulePlaceholderElements != null).ToArray())
            {
                foreach (var modulePlaceholder in element.ModulePlaceholderElements)
                {
                    Guid slotInEngineeringComponentId = Guid.Parse(SuiteProps.GetModulePlaceHolder(modulePlaceholder));

                    //find module in the current level
                    var module = resolvedEngineeringComponentTree
                        .FirstOrDefault(componentElement => componentElement.SourceEngineeringComponent.Id == slotInEngineeringComponentId);

                    if (module == null)
                    {
                        //find module in the child level
                        module = element.Children?.FirstOrDefault(componentElement => componentElement.SourceEngineeringComponent.Id == slotInEngineeringComponentId);
                        if (module == null)
                        {
                            //module got not found
                            var warnText = "XAML contains invalid Module-placeholder:" + slotInEngineeringComponentId;
                            Logger.Warn(warnText);
                            // An unknown Id is only logged; the placeholder stays in the visual
                            // tree.
                            continue;
                        }

                        //delete the module out of its actual level
                        element.Children.Remove(module);
                    }
                    else
                    {
                        //delete the module out of its actual level
                        resolvedEngineeringComponentTree.Remove(module);
                    }

                    //replace the xaml-placeholder by the xaml-module
                    ReplacePlaceHolder(modulePlaceholder, module.ResolvedXamlElement);
                }
            }
        }

        /// <summary>
        /// The offset is read from the placeholder's attached values after the swap and applied to
        /// the new element, so it appears where the placeholder was. If reading fails, only a
        /// warning is logged and the element keeps its own transform.
        /// </summary>
        private static void ReplacePlaceHolder(FrameworkElement placeholder, FrameworkElement newElement)
        {
            placeholder.ReplaceWithInVisualTree(newElement);
            try
            {
                TranslateTransform tt = new TranslateTransform(SuiteProps.GetTranslateTransformX(placeholder), SuiteProps.GetTranslateTransformY(placeholder));
                newElement.RenderTransform = tt;
            }
            catch (Exception)
            {
                Logger.Warn("SuiteProps.TranslateTransform missing for " + placeholder.Name);
            }
        }
        /// <summary>
        /// ResolveXaml subscribes to Ap connectors at every depth, so removal must walk the whole
        /// child tree.
        /// </summary>
        private void RemoveApConnectorEventHandlersRecursive(EngineeringComponent engineeringComponent)
        {
            RemovePossibleApConnectorEventHandlers(engineeringComponent);
            if (engineeringComponent.Children == null)
            {
                return;
            }

            foreach (var child in engineeringComponent.Children)
            {
                RemoveApConnectorEventHandlersRecursive(child);
            }
        }

        private void RemovePossibleApConnectorEventHandlers(EngineeringComponent engineeringComponent)
        {
            var apConnectors = engineeringComponent.Connectors?.Where(c => c.ConnectionType == ConnectionTypes.ApConnectionTypeId);
            if (apConnectors == null)
            {
                return;
            }

            foreach (var apConnector in apConnectors)
            {
                apConnector.ParameterSet.ParametersChanged -= ParameterSetOnParametersChanged;
            }
        }

        /// <summary>
        /// An element counts as a connector placeholder when its connector name attached value is
        /// non-empty.
        /// </summary>
        private static List<FrameworkElement> FindAllConnectorsInVisualChild(FrameworkElement element)
        {
            bool HasConnectorName(DependencyObject e) =>
                !string.IsNullOrEmpty(SuiteProps.GetConnectorName(e as FrameworkElement));
            return element.FindChildren<FrameworkElement>(HasConnectorName).ToList();
        }

        /// <summary>
        /// An element counts as a module placeholder when its module placeholder value is
        /// non-empty; that value is later parsed as a component Id.
        /// </summary>
        private static List<FrameworkElement> FindAllModulePlaceHoldersInVisualChild(FrameworkElement element)
        {
            bool HasModulePlaceHolder(DependencyObject e) =>
                !string.IsNullOrEmpty(SuiteProps.GetModulePlaceHolder(e as FrameworkElement));
            return element.FindChildren<FrameworkElement>(HasModulePlaceHolder).ToList();
        }

        private static FrameworkElement FindIsApAddressPlaceHolder(FrameworkElement element)
        {
            return element.FindChild<FrameworkElement>(SuiteProps.GetIsApAddressPlaceHolder);
        }

        /// <summary>
        /// Uses the suite component's FallbackIconMarkup parameter when it parses to a
        /// FrameworkElement, adding its width and height to the running sums. Otherwise an 80x100
        /// default is drawn and those numbers are added instead.
        /// </summary>
        private FrameworkElement GetFallbackIcon(ref double sumWidth, ref double sumHeight)
        {
            var fallbackMarkup = _suiteComponent.ParameterSet.GetValue<string>(ParameterName.FallbackIconMarkup);
            if (!string.IsNullOrWhiteSpace(fallbackMarkup))
            {
                using (var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(fallbackMarkup)))
                {
                    if (XamlReader.Load(memoryStream) is FrameworkElement resolvedXamlElement)
                    {
                        sumWidth += resolvedXamlElement.Width;
                        sumHeight = Math.Max(sumHeight, resolvedXamlElement.Height);

                        return resolvedXamlElement;
                    }
                }
            }

            sumWidth += 80;
            sumHeight = Math.Max(sumHeight, 100);

            return MakeDefaultMarkup(80, 100);
        }

        /// <summary>
        /// Draws two 4-thick black diagonals inset 5 from each corner. For w=80 and h=100 they run
        /// from (5,5) to (75,95) and from (5,95) to (75,5), forming an X.
        /// </summary>
        private static Canvas MakeDefaultMarkup(int w, int h)
        {
            Canvas c = new Canvas() { Width = w, Height = h };
            Line line1 = new Line()
            {
                X1 = 5,
                Y1 = 5,
                X2 = w - 5,
                Y2 = h - 5,
                Stroke = Brushes.Black,
                StrokeThickness = 4
            };

            Line line2 = new Line()
            {
                X1 = 5,
                Y1 = h - 5,
                X2 = w - 5,
                Y2 = 5,
                Stroke = Brushes.Black,
                StrokeThickness = 4
            };

            c.Children.Add(line1);
            c.Children.Add(line2);
            return c;
        }

        /// <summary>
        /// Connector changes only rebuild the icon and leave the size flag untouched.
        /// </summary>
        private void EngineeringComponentsOnConnectorsChanged(object sender, ItemListEventArgs<Connector> e)
        {
            Logger.Info($"Connectors changed: Action: {e.Action}");
            _loadMarkupDelay.Start();
        }

        /// <summary>
        /// Keeps the IconMarkup subscriptions in step with the component list and drops Ap handlers
        /// of removed components. It then schedules a rebuild and marks the size as changed, since
        /// the set of root icons may differ.
        /// </summary>
        private void EngineeringComponentsOnChanged(object sender, ItemListEventArgs<EngineeringComponent> e)
        {
            switch (e.Action)
            {
                case ItemListChangeAction.Add:
                    foreach (var item in e.NewItems)
                    {
                        item.PropertyChanged += EngineeringComponentOnPropertyChanged;
                    }
                    break;
                case ItemListChangeAction.Clear:
                case ItemListChangeAction.Remove:
                    foreach (var item in e.OldItems)
                    {
                        item.PropertyChanged -= EngineeringComponentOnPropertyChanged;
                        RemovePossibleApConnectorEventHandlers(item);
                    }
                    break;
                case ItemListChangeAction.Replace:
                    foreach (var item in (e.OldItems))
                    {
                        item.PropertyChanged -= EngineeringComponentOnPropertyChanged;
                        RemovePossibleApConnectorEventHandlers(item);
                    }
                    foreach (var item in e.NewItems)
                    {
                        item.PropertyChanged += EngineeringComponentOnPropertyChanged;
                    }
                    break;
            }

            Logger.Info($"Components changed: Action: {e.Action}");
            _loadMarkupDelay.Start();
            _sizeHasChanged = true;
        }

        private void EngineeringComponentOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(EngineeringComponent.IconMarkup))
            {
                Logger.Info("IconMarkup changed");

                _sizeHasChanged = true;
                _loadMarkupDelay.Start();
            }
        }

        /// <summary>
        /// Other parameter changes are ignored; only TechAddress affects the drawn label.
        /// </summary>
        private void ParameterSetOnParametersChanged(object sender, string[] e)
        {
            if (e.Contains(ParameterName.TechAddress))
            {
                _loadMarkupDelay.Start();
            }
        }

        /// <summary>
        /// Skipped once Dispose has cleared the component, so a tick that fires after disposal
        /// raises no event.
        /// </summary>
        private void OnSizeChanged()
        {
            if (_suiteComponent == null)
            {
                return;
            }
            SizeChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// One node of the resolved tree. ResolvedXamlElement is null when the component has no
        /// markup, and Children is null when the component has no child list.
        /// </summary>
        private class ResolvedEngineeringComponentElement
        {
            public EngineeringComponent SourceEngineeringComponent { get; set; }
            public FrameworkElement ResolvedXamlElement { get; set; }
            public List<FrameworkElement> ModulePlaceholderElements { get; set; }
            public List<ResolvedEngineeringComponentElement> Children { get; set; }
        }
    }
}
