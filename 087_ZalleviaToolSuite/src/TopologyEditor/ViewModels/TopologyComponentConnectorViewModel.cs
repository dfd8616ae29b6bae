/*
 * Adapts one connector of a topology component for the editor canvas: it derives the connector's
 * position, its tooltip and whether it may take part in a new connection. The position comes from
 * a function supplied later through GetTopLeftFunc; layout updates raise Point only when that
 * value really moves. GetOutConnectionPoint picks a side of the owning component (nearest edge,
 * cached once computed) and steps out from it, staggering by how many sibling connectors lie
 * further along that side. Property changes on the connector and its component are forwarded as
 * change notifications for Name, ToolTip, Type and ValidForConnection.
 */
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.TopologyEditor.Views;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Connector = Zallevia.ComponentData.Connector;
using ConnectionResult = Zallevia.ToolSuite.Core.Managers.Component.ConnectionResult;


namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public class TopologyComponentConnectorViewModel : ConnectorViewModelBase, ITopologyConnectionPoint
    {
        #region Field Members

        /// <summary>
        /// Captured on the constructing thread so that revalidation after an Enabled change can be
        /// queued back onto that thread's dispatcher.
        /// </summary>
        private readonly SDK.Threading.UIContext _uiContext = SDK.Threading.UIContext.FromCurrentThread();
        private SuiteComponent _component;
        private bool _isNetworkOffline;
        /// <summary>
        /// Last position reported through Point; starts at (0, 0), the same value Point yields
        /// before a real position is available.
        /// </summary>
        private Point _prevPoint = new Point(0, 0);
        private bool _validForConnection = true;
        private ConnectorOutDirection _connectorOutDirection;

        #endregion

        #region Constructors

        public TopologyComponentConnectorViewModel(IComponentManager componentManager, Connector connector, TopologyComponentViewModel componentViewModel)
        {
            // The connector starts in offline mode, so ValidForConnection keeps its initial true
            // until Enabled or IsNetworkOffline changes.
            _isNetworkOffline = true;
            ComponentManager = componentManager;
            _component = componentViewModel.Component;
            ComponentViewModel = componentViewModel;
            DataItem = componentViewModel;
            Connector = connector;
            // Both subscriptions go through the WPF weak event manager and an empty property name,
            // so every property change of the connector and the component reaches the handlers
            // below.
            PropertyChangedEventManager.AddHandler(Connector, Connector_PropertyChanged, string.Empty);
            PropertyChangedEventManager.AddHandler(_component, Component_PropertyChanged, string.Empty);
        }

        #endregion

        #region Properties

        public TopologyComponentViewModel DataItem { get; }

        public bool ValidForConnection
        {
            get { return _validForConnection; }
            protected set
            {
                if (_validForConnection == value) return;

                _validForConnection = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Steps 10 units out from the chosen edge and shifts along that edge by 10 per blocking
        /// connector. Example: component Left 100, connector Point (95, 40) sized 10×10 gives
        /// center (100, 45); on the Left side with one blocking connector the result is (90, 55).
        /// </summary>
        public Point GetOutConnectionPoint()
        {
            var center = new Point(Point.X + Width / 2, Point.Y + Height / 2);
            var targetPoint = new Point();
            double space = 10;
            switch (GetConnectionDirection())
            {
                case ConnectorOutDirection.Left:
                {
                    int noBlockingConnectors = NumberOfBlockingConnectors(ConnectorOutDirection.Left);
                    targetPoint.X = DataItem.Left - space;
                    targetPoint.Y = center.Y + (noBlockingConnectors * space);
                    break;
                }
                case ConnectorOutDirection.Right:
                {
                    int noBlockingConnectors = NumberOfBlockingConnectors(ConnectorOutDirection.Right);
                    targetPoint.X = DataItem.Left + DataItem.Width + space;
                    targetPoint.Y = center.Y + (noBlockingConnectors * space);
                    break;
                }
                case ConnectorOutDirection.Up:
                {
                    int noBlockingConnectors = NumberOfBlockingConnectors(ConnectorOutDirection.Up);
                    targetPoint.X = center.X + (noBlockingConnectors * space);
                    targetPoint.Y = DataItem.Top - space;
                    break;
                }
                case ConnectorOutDirection.Down:
                {
                    int noBlockingConnectors = NumberOfBlockingConnectors(ConnectorOutDirection.Down);
                    targetPoint.X = center.X + (noBlockingConnectors * space);
                    targetPoint.Y = DataItem.Top + DataItem.Height + space;
                    break;
                }
            }
            return targetPoint;
        }

        /// <summary>
        /// Calculates how many connectors of the same component lie beyond this connector in the given direction.
        /// </summary>
        /// <param name="direction">The direction of the source connector.</param>
        private int NumberOfBlockingConnectors(ConnectorOutDirection direction)
        {
            var targetPoints = DataItem.Connectors.ToList().Select(c => c.Point);
            // Materializes the sequence once so the loop works on a fixed list of points.
            targetPoints = targetPoints.ToList();
            int noBlockingConnectors = 0;
            foreach (var targetPoint in targetPoints)
            {
                switch (direction)
                {
                    case ConnectorOutDirection.Left:
                        if (Helpers.CanvasPositions.AreCloseEnoughToBeEqual(targetPoint.Y, Point.Y) && targetPoint.X < Point.X)
                        {
                            noBlockingConnectors += 1;
                        }
                        break;
                    case ConnectorOutDirection.Right:
                        if (Helpers.CanvasPositions.AreCloseEnoughToBeEqual(targetPoint.Y, Point.Y) && targetPoint.X > Point.X)
                        {
                            noBlockingConnectors += 1;
                        }
                        break;
                    case ConnectorOutDirection.Up:
                        if (targetPoint.Y < Point.Y && Helpers.CanvasPositions.AreCloseEnoughToBeEqual(targetPoint.X, Point.X))
                        {
                            noBlockingConnectors += 1;
                        }
                        break;
                    case ConnectorOutDirection.Down:
                        if (targetPoint.Y > Point.Y && Helpers.CanvasPositions.AreCloseEnoughToBeEqual(targetPoint.X, Point.X))
                        {
                            noBlockingConnectors += 1;
                        }
                        break;
                }
            }
            return noBlockingConnectors;
        }

        /// <summary>
        /// Setting None makes the next GetConnectionDirection call recompute the side; any other
        /// value is used as is.
        /// </summary>
        public ConnectorOutDirection ConnectorOutDirection
        {
            get
            {
                return _connectorOutDirection;
            }
            set
            {
                _connectorOutDirection = value;
            }
        }

        /// <summary>
        /// Chooses the component edge nearest to the connector's center and stores it, so later
        /// calls return the stored side until it is reset to None. Ties go to the earlier test in
        /// the order Left, Right, Up, Down because each comparison is strict. Example: component
        /// Left 100, Top 0, Width 80, Height 60 and center (100, 45) give distances 0, 80, 45 and
        /// 15, so Left wins.
        /// </summary>
        private ConnectorOutDirection GetConnectionDirection()
        {
            if (ConnectorOutDirection != ConnectorOutDirection.None)
            {
                return _connectorOutDirection;
            }

            var center = new Point(Point.X + Width / 2, Point.Y + Height / 2);

            double minDistance = center.X - DataItem.Left;
            _connectorOutDirection = ConnectorOutDirection.Left;

            if (DataItem.Left + DataItem.Width - center.X < minDistance)
            {
                minDistance = DataItem.Left + DataItem.Width - center.X;
                _connectorOutDirection = ConnectorOutDirection.Right;
            }

            if (center.Y - DataItem.Top < minDistance)
            {
                minDistance = center.Y - DataItem.Top;
                _connectorOutDirection = ConnectorOutDirection.Up;
            }

            // minDistance needs no update here because this is the last comparison.
            if (DataItem.Top + DataItem.Height - center.Y < minDistance)
            {
                _connectorOutDirection = ConnectorOutDirection.Down;
            }

            return _connectorOutDirection;
        }

        /// <summary>
        /// Raises Point only when the position moved by at least 1e-8 on either axis and is not (0,
        /// 0), so layout passes before a real position exists, or without any movement, do not
        /// trigger rebinding.
        /// </summary>
        internal void ConnectorUI_LayoutUpdated(object sender, EventArgs e)
        {
            if (Math.Abs(_prevPoint.X - Point.X) < 0.00000001 && Math.Abs(_prevPoint.Y - Point.Y) < 0.00000001)
                return;

            if (!Point.Equals(new Point(0, 0)))
            {
                _prevPoint = Point;
                OnPropertyChanged(nameof(Point));
            }
        }

        /// <summary>
        /// Falls back to (0, 0) while no GetTopLeftFunc has been assigned.
        /// </summary>
        public Point Point => GetTopLeftFunc?.Invoke() ?? new Point();

        #endregion

        #region Destructors

        /// <summary>
        /// Removes the two handlers registered in the constructor and drops the references to the
        /// connector and the component.
        /// </summary>
        ~TopologyComponentConnectorViewModel()
        {
            PropertyChangedEventManager.RemoveHandler(Connector, Connector_PropertyChanged, string.Empty);
            PropertyChangedEventManager.RemoveHandler(_component, Component_PropertyChanged, string.Empty);
            Connector = null;
            _component = null;
        }

        #endregion

        #region ITopologyConnectionPoint

        /// <summary>
        /// Get or set the function that shall be called when Point is updated to get
        /// the actual TopLeft from the connection point.<br/>
        /// A fixed value is available for group/set items.<br/>
        /// This must be dynamic to pull the value from the MDI canvas connection point.
        /// </summary>
        internal Func<Point> GetTopLeftFunc;

        public Connector Connector { get; private set; }

        public string Name => Connector?.Name.DefaultValue;

        /// <summary>
        /// Online mode always shows the online message. An enabled connector shows its own tooltip,
        /// or else its name with the role in parentheses. A disabled one says it cannot be changed
        /// if it already has connections and cannot be created otherwise, followed by the component
        /// name and the tooltip, enabled reason or a generic reason, in that order of preference.
        /// </summary>
        public string ToolTip =>
            !IsNetworkOffline ? Resources.Suite_ConnectionCannotBeCreatedInOnlineMode
            : Connector.Enabled ? Connector.ToolTip.UIValue ?? Connector.Name.UIValue + " (" + Connector.Role.ToString() + ")"
            : (ComponentManager.GetConnections(Connector).Any() ? Resources.Suite_ConnectionCannotBeChanged : Resources.Suite_ConnectionCannotBeCreated)
                + " (" + _component.Name + " : " + (Connector.ToolTip.UIValue ?? Connector.EnabledReason.UIValue ?? Resources.Suite_UnknownReason) + ")";

        public Guid Type => Connector.ConnectionType;

        public string AutomationId => $"{Connector.ConnectionType}_{Connector.Role}_{Connector.Name}";

        public IComponentManager ComponentManager { get; }

        public TopologyComponentViewModel ComponentViewModel { get; }

        /// <summary>
        /// Tests if this connector can be used for a new connection with the source connector
        /// and sets <see cref="ValidForConnection"/> accordingly.
        /// </summary>
        /// <param name="sourceViewModel">Source connector view model.<br/>
        /// May be null to test if the connector itself is valid for a connection.</param>
        /// <returns><c>true</c> if the connector is valid for the connection with the source,
        /// <c>false</c> otherwise.</returns>
        public bool TestValidForConnectionWith(TopologyComponentConnectorViewModel sourceViewModel)
        {
            if (sourceViewModel == null)
            {
                return ValidForConnection = Connector.Enabled && IsNetworkOffline;
            }

            ConnectionResult connectionResult;

            if (ComponentManager.SwapRequired(sourceViewModel.Connector, Connector))
            {
                connectionResult = ComponentManager.CanConnect(Connector, sourceViewModel.Connector);
            }
            else
            {
                connectionResult = ComponentManager.CanConnect(sourceViewModel.Connector, Connector);
            }

            return ValidForConnection = connectionResult == ConnectionResult.Success;
        }

        #endregion

        public bool IsNetworkOffline
        {
            get { return _isNetworkOffline; }
            set
            {
                if (value == _isNetworkOffline) return;

                _isNetworkOffline = value;
                // Uses the same rule as TestValidForConnectionWith(null), so going online always
                // clears ValidForConnection.
                ValidForConnection = value && Connector.Enabled;
                OnPropertyChanged();
                // ToolTip depends on the offline state and must be refreshed with it.
                OnPropertyChanged(nameof(ToolTip));
            }
        }

        [SuppressMessage("Performance", "SEC0110:equals is always false", Justification = "<Pending>")]
        private void Component_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The component name appears in the disabled-connector tooltip.
            if (e.PropertyName == nameof(SuiteComponent.Name))
            {
                OnPropertyChanged(nameof(ToolTip));
            }
        }

        [SuppressMessage("Performance", "SEC0110:equals is always false", Justification = "<Pending>")]
        private void Connector_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case nameof(Connector.Enabled):
                    // Revalidation is queued on the captured dispatcher rather than run inline,
                    // while the ToolTip notification is raised at once.
                    _uiContext.Dispatcher.InvokeAsync(() => TestValidForConnectionWith(null));
                    OnPropertyChanged(nameof(ToolTip));
                    break;

                case nameof(Connector.Name):
                // Role changes also raise Name, so bindings that show the name together with the
                // role refresh; the tooltip shows both.
                case nameof(Connector.Role):
                    OnPropertyChanged(nameof(Name));
                    OnPropertyChanged(nameof(ToolTip));
                    break;

                case nameof(Connector.ConnectionType):
                    OnPropertyChanged(nameof(Type));
                    break;

                case nameof(Connector.ToolTip):
                    OnPropertyChanged(nameof(ToolTip));
                    break;
            }
        }
    }
}
