/*
 * Holds the geometry of a connection line between a source connector view model and a sink, which
 * is either another component connector or a virtual preview connector. Changes flow one way:
 * connector Point or component Left/Top events call ConnectionReposition, which sets SourceA and
 * SourceB. Each endpoint setter rebuilds Area, and a changed Area asks the PathFinder for new
 * ConnectionPoints. Init must set Parent and PathFinder before the connector view models, because
 * their setters can reach UpdateConnectionPoints. Dispose clears both connector view models so
 * their setters detach every handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Zallevia.ToolSuite.TopologyEditor.Helpers;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public class TopologyConnectionViewModelBase : SelectableTopologyItemViewModelBase
    {
        private TopologyComponentConnectorViewModel _sourceConnectorViewModel;
        private ConnectorViewModelBase _sinkConnectorViewModel;
        private ConnectionPoint _sourceB;
        private ConnectionPoint _sourceA;
        private IEnumerable<Point> _connectionPoints;
        private Rect _area;
        private Vector _deltaPosition;

        /// <summary>
        /// Both constructors defer to Init; only this one passes an id and parent to the base
        /// constructor.
        /// </summary>
        public TopologyConnectionViewModelBase(int id, TopologyDesignerViewModel parent, TopologyComponentConnectorViewModel sourceConnectorViewModel, TopologyComponentConnectorViewModel sinkConnectorViewModel)
            : base(id, parent)
        {
            Init(sourceConnectorViewModel, sinkConnectorViewModel);
        }

        public TopologyConnectionViewModelBase(TopologyComponentConnectorViewModel sourceConnectorViewModel, ConnectorViewModelBase sinkConnectorViewModel)
        {
            Init(sourceConnectorViewModel, sinkConnectorViewModel);
        }

        public IPathFinder PathFinder { get; set; }

        /// <summary>
        /// Falls back to Guid.Empty when there is no source view model.
        /// </summary>
        public virtual Guid Type => _sourceConnectorViewModel?.Type ?? new Guid();

        public override string Name => _sourceConnectorViewModel?.Name;

        public virtual string ToolTip => string.Empty;

        public virtual bool Enabled => true;

        /// <summary>
        /// False while the sink is a VirtualConnectorViewModel preview or null, which sends
        /// UpdateConnectionPoints down its partial-path branch.
        /// </summary>
        public bool IsFullConnection => SinkConnectorViewModel is TopologyComponentConnectorViewModel;

        /// <summary>
        /// Assigning an endpoint recomputes Area before raising its own change, so listeners see an
        /// up-to-date rectangle.
        /// </summary>
        public ConnectionPoint SourceA
        {
            get { return _sourceA; }
            set
            {
                if (_sourceA == value)
                    return;

                _sourceA = value;

                UpdateArea();
                OnPropertyChanged(nameof(SourceA));
            }
        }

        public ConnectionPoint SourceB
        {
            get { return _sourceB; }
            set
            {
                if (_sourceB == value)
                    return;

                _sourceB = value;

                UpdateArea();
                OnPropertyChanged(nameof(SourceB));
            }
        }

        /// <summary>
        /// Compared by reference, so each new array from the path finder or from the moving branch
        /// raises a change.
        /// </summary>
        public IEnumerable<Point> ConnectionPoints
        {
            get { return _connectionPoints; }
            private set
            {
                if (ReferenceEquals(_connectionPoints, value))
                    return;

                _connectionPoints = value;
                OnPropertyChanged(nameof(ConnectionPoints));
            }
        }

        /// <summary>
        /// Set only through UpdateArea; the path is recomputed only when the rectangle really
        /// differs.
        /// </summary>
        public Rect Area
        {
            get { return _area; }
            private set
            {
                if (_area == value)
                    return;

                _area = value;
                UpdateConnectionPoints();
                OnPropertyChanged(nameof(Area));
            }
        }

        public TopologyComponentConnectorViewModel SourceConnectorViewModel
        {
            get { return _sourceConnectorViewModel; }
            set
            {
                if (ReferenceEquals(_sourceConnectorViewModel, value))
                    return;

                // Setting null only detaches the old handler and leaves SourceA as it was.
                if (_sourceConnectorViewModel != null)
                    _sourceConnectorViewModel.PropertyChanged -= Connector_PropertyChanged;

                _sourceConnectorViewModel = value;

                if (_sourceConnectorViewModel != null)
                {
                    _sourceConnectorViewModel.PropertyChanged += Connector_PropertyChanged;
                    SourceA = new ConnectionPoint(SourceConnectorViewModel.Point);
                }

                OnPropertyChanged(nameof(SourceConnectorViewModel));
            }
        }

        public ConnectorViewModelBase SinkConnectorViewModel
        {
            get { return _sinkConnectorViewModel; }
            set
            {
                if (ReferenceEquals(_sinkConnectorViewModel, value))
                    return;


                // Only component connector sinks were ever subscribed, so only they need
                // detaching.
                if (_sinkConnectorViewModel is TopologyComponentConnectorViewModel oldSinkComponentConnectorViewModel)
                {
                    oldSinkComponentConnectorViewModel.DataItem.PropertyChanged -= ConnectorViewModel_PropertyChanged;
                    oldSinkComponentConnectorViewModel.PropertyChanged -= Connector_PropertyChanged;
                }

                _sinkConnectorViewModel = value;

                TopologyComponentConnectorViewModel sinkConnectorViewModel =
                    _sinkConnectorViewModel as TopologyComponentConnectorViewModel;

                if (sinkConnectorViewModel != null)
                {
                    // A component sink is tracked through both its own Point and its component's
                    // Left/Top changes.
                    SourceB = new ConnectionPoint(sinkConnectorViewModel.Point);
                    sinkConnectorViewModel.DataItem.PropertyChanged += ConnectorViewModel_PropertyChanged;
                    sinkConnectorViewModel.PropertyChanged += Connector_PropertyChanged;
                }

                VirtualConnectorViewModel virtualConnectorPreview = _sinkConnectorViewModel as VirtualConnectorViewModel; // Special case for blank connector preview
                if (virtualConnectorPreview != null)
                {
                    // The preview sink is not subscribed; SourceB takes its location once, when it
                    // is assigned.
                    SourceB = new ConnectionPoint(virtualConnectorPreview.CurrentLocation);
                }

                OnPropertyChanged(nameof(SinkConnectorViewModel));
                OnPropertyChanged(nameof(IsFullConnection));
            }
        }

        private void Connector_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(TopologyComponentConnectorViewModel.Point))
                ConnectionReposition();
        }

        public override void Dispose()
        {
            // Going through the setters detaches every connector and data item handler.
            SourceConnectorViewModel = null;
            SinkConnectorViewModel = null;
        }

        private void UpdateArea()
        {
            // A Rect built from two points is their bounding box in either order; e.g. (10,20) and
            // (4,8) give X 4, Y 8, width 6, height 12.
            Area = new Rect(SourceA.Point, SourceB.Point);
        }

        public void UpdateConnectionPoints()
        {
            if (IsFullConnection)
            {
                // Ensures we have a fixed path during non-moving
                if (!((TopologyComponentConnectorViewModel)SinkConnectorViewModel).DataItem.IsMoving ||
                    !_sourceConnectorViewModel.DataItem.IsMoving)
                    ConnectionPoints = PathFinder.GetConnectionLine(SourceConnectorViewModel,
                        (TopologyComponentConnectorViewModel)SinkConnectorViewModel);
                else // Tweaked connectionPoint during moving
                {
                    // When both components are moving, the old path is shifted instead of
                    // rerouted. ConnectionReposition assigns SourceA and then SourceB, and each
                    // assignment that changes Area runs this method, so two half shifts add up to
                    // the full delta; e.g. a delta of (10,0) moves every point by (5,0) twice.
                    var points = new List<Point>();
                    foreach (var point in ConnectionPoints)
                    {
                        var p = point + _deltaPosition / 2;
                        points.Add(p);
                    }

                    ConnectionPoints = points.ToArray();
                }
            }
            else
            {
                // A partial connection is routed to the free SourceB point rather than to a
                // connector.
                ConnectionPoints = PathFinder.GetConnectionLine(SourceConnectorViewModel, SourceB);
            }
        }

        private void ConnectorViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A Left or Top change of the sink's component moves its connector, so the line is
            // repositioned.
            if (e.PropertyName == nameof(TopologyComponentViewModelBase.Left) || e.PropertyName == nameof(TopologyComponentViewModelBase.Top))
                ConnectionReposition();
        }

        private void ConnectionReposition()
        {
            var point = new ConnectionPoint(SourceConnectorViewModel.Point);
            // The delta is measured against the previous SourceA before it is replaced; the moving
            // branch of UpdateConnectionPoints shifts the path by this value.
            _deltaPosition = point.Point - SourceA.Point;
            SourceA = point;

            if (SinkConnectorViewModel is TopologyComponentConnectorViewModel sinkConnectorViewModel)
                SourceB = new ConnectionPoint(sinkConnectorViewModel.Point);
        }

        private void Init(TopologyComponentConnectorViewModel sourceConnectorViewModel, ConnectorViewModelBase sinkConnectorViewModel)
        {
            // Parent and PathFinder come first because the connector setters can lead to
            // UpdateConnectionPoints, which uses PathFinder.
            Parent = sourceConnectorViewModel.DataItem.Parent;
            PathFinder = Parent.PathFinder;
            SourceConnectorViewModel = sourceConnectorViewModel;
            SinkConnectorViewModel = sinkConnectorViewModel;
        }
    }
}
