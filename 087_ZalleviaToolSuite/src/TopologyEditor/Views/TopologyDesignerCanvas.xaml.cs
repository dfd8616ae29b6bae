/*
 * Hosts the topology editor's items on a canvas and turns raw mouse and keyboard input into
 * panning, rubber-band selection and connection dragging. A connection drag spans three calls that
 * share state: the SourceConnector setter adds a temporary connection, OnMouseMove moves its loose
 * end and hit-tests for a target in _lastConnectorHit, and OnMouseUp replaces it with a real
 * connection or removes it. Holding Space switches the mouse to panning, which MoveCanvas does by
 * shifting the ScrollViewer offsets. When DataContext changes, the canvas moves its ItemMoved
 * subscription and mediator registration to the new view model and hands it the linked
 * ScrollViewer and ZoomElement.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.TopologyEditor.Adorners;
using Zallevia.ToolSuite.TopologyEditor.Helpers;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;

namespace Zallevia.ToolSuite.TopologyEditor.Views
{
    public class TopologyDesignerCanvas : Canvas
    {
        /// <summary>
        /// Shown while a pan is in progress; built once per canvas instance from an embedded
        /// resource.
        /// </summary>
        private readonly Cursor _grabbingHandCursor = CursorHelper.FromByteArray(Zallevia.ToolSuite.Properties.Resources.HandGrabbing);

        /// <summary>
        /// Shown while Space is held but no button is down, to signal that dragging will pan.
        /// </summary>
        private readonly Cursor _openHandCursor = CursorHelper.FromByteArray(Zallevia.ToolSuite.Properties.Resources.HandOpened);

        /// <summary>
        /// Changes are forwarded to the view model's LinkedScrollViewer, and MoveCanvas scrolls
        /// this viewer, so it must be set before any panning.
        /// </summary>
        public static readonly DependencyProperty ScrollViewerProperty = DependencyProperty.Register(
            "ScrollViewer", typeof(ScrollViewer), typeof(TopologyDesignerCanvas),
            new FrameworkPropertyMetadata(null, OnScrollViewerLinkChanged));

        /// <summary>
        /// Changes are forwarded to the view model's LinkedZoomElement; the canvas itself does
        /// nothing else with it.
        /// </summary>
        public static readonly DependencyProperty ZoomElementProperty = DependencyProperty.Register(
            "ZoomElement", typeof(FrameworkElement), typeof(TopologyDesignerCanvas),
            new FrameworkPropertyMetadata(null, OnZoomElementLinkChanged));

        /// <summary>
        /// Temporary connection whose sink is a VirtualConnectorViewModel that follows the mouse
        /// during a connection drag; null when no drag is active.
        /// </summary>
        private TopologyConnectionViewModelBase _partialConnection;

        /// <summary>
        /// Connector under the mouse that accepted the current source in the last hit test, or
        /// null; OnMouseUp reads it to pick the target.
        /// </summary>
        private Connector _lastConnectorHit;
        private Connector _sourceConnector;

        /// <summary>
        /// Canvas-relative point where the left button went down; a rubber band is started from it
        /// only while the button stays pressed.
        /// </summary>
        private Point? _rubberBandSelectionStartPoint;

        private IMediator _mediator;

        /// <summary>
        /// Mouse position relative to ScrollViewer at the previous pan step; MoveCanvas uses it to
        /// compute how far the mouse moved.
        /// </summary>
        private Point _lastCursorPosition;

        public TopologyDesignerCanvas()
        {
            DataContextChanged += TopologyDesignerCanvas_DataContextChanged;
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Announces the canvas through the mediator; if DataContext was not set before
            // loading, _mediator is null and nothing is sent.
            _mediator?.NotifyColleagues("SetCanvasMessage", this);
            // Unsubscribing makes the announcement happen only on the first load, not on later
            // reloads.
            Loaded -= OnLoaded;
        }

        [SuppressMessage("WPF", "AvoidDependencyPropertyRegistrationWithTypeOwnerAsReadOnlyHiddenWarningChecker.Sdk", Justification = "Using name property of base class for wpf purposes")]
        public ScrollViewer ScrollViewer
        {
            get => (ScrollViewer)GetValue(ScrollViewerProperty);
            set => SetValue(ScrollViewerProperty, value);
        }

        [SuppressMessage("WPF", "AvoidDependencyPropertyRegistrationWithTypeOwnerAsReadOnlyHiddenWarningChecker.Sdk", Justification = "Using name property of base class for wpf purposes")]
        public FrameworkElement ZoomElement
        {
            get => (FrameworkElement)GetValue(ZoomElementProperty);
            set => SetValue(ZoomElementProperty, value);
        }

        public Connector SourceConnector
        {
            get => _sourceConnector;

            // Setting the same connector again does nothing, so the temporary connection is not
            // duplicated; null, or a connector without a view model, only drops the temporary
            // connection.
            set
            {
                if (Equals(_sourceConnector, value))
                {
                    return;
                }

                _sourceConnector = value;
                var sourceConnectorViewModel = (TopologyComponentConnectorViewModel)_sourceConnector?.DataContext;
                if (sourceConnectorViewModel == null)
                {
                    _partialConnection = null;
                    return;
                }

                // The sink starts as a virtual connector at (0,0) and is replaced on the first
                // mouse move with one at the cursor.
                _partialConnection =
                    new TopologyConnectionViewModelBase(sourceConnectorViewModel,
                        new VirtualConnectorViewModel(new Point(0, 0)));
                sourceConnectorViewModel.DataItem.Parent.AddItemCommand.Execute(_partialConnection);
            }
        }

        public void SendMouseDown(MouseButtonEventArgs e)
        {
            // Running the move handler with the same arguments at once lets a pan or rubber band
            // react to the press without waiting for the next real move.
            OnMouseDown(e);
            OnMouseMove(e);
        }

        public void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Space)
            {
                return;
            }

            // Either button may already be down when Space is pressed, so the cursor shows a pan
            // in progress rather than a ready state.
            if (Mouse.LeftButton == MouseButtonState.Pressed || Mouse.MiddleButton == MouseButtonState.Pressed)
            {
                Cursor = _grabbingHandCursor;
            }
            else
            {
                Cursor = _openHandCursor;
            }
        }

        public void OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Space)
            {
                return;
            }

            Cursor = Cursors.Arrow;
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                // Only a right click on the empty canvas itself clears the selection; clicks that
                // land on child items are left alone.
                if (e.RightButton == MouseButtonState.Pressed && e.OriginalSource != null && e.OriginalSource.Equals(this))
                {
                    SelectionManager.Instance.ClearSelection(this);
                }

                if (e.MiddleButton == MouseButtonState.Pressed && Keyboard.IsKeyDown(Key.Space))
                {
                    Cursor = _grabbingHandCursor;
                    // Middle-button panning starts here, recording the position MoveCanvas
                    // measures its first delta against.
                    _lastCursorPosition = Mouse.GetPosition(ScrollViewer);
                }

                return;
            }

            _rubberBandSelectionStartPoint = e.GetPosition(this);

            DependencyObject parent = this;
            // Focuses the nearest enclosing TopologyDesigner so later key events, such as Space
            // for panning, reach the editor.
            while ((parent = VisualTreeHelper.GetParent(parent)) != null)
            {
                if (parent is TopologyDesigner td)
                {
                    td.Focus();
                    break;
                }
            }

            if (Keyboard.IsKeyDown(Key.Space))
            {
                Cursor = _grabbingHandCursor;
                _lastCursorPosition = Mouse.GetPosition(ScrollViewer);
            }
            else
            {
                Cursor = Cursors.Arrow;
                // Holding either Ctrl key keeps the existing selection so the click can add to it.
                if (!Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    SelectionManager.Instance.ClearSelection(this);
                }
            }

            e.Handled = true;
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);

            if (Equals(Mouse.Captured, this))
            {
                // Capture is released through the dispatcher, after the current input event has
                // finished, rather than inside the handler.
                Dispatcher.InvokeAsync(() => Mouse.Capture(null, CaptureMode.SubTree));
            }

            if (Keyboard.IsKeyDown(Key.Space))
            {
                Cursor = _openHandCursor;
            }
            else 
            { 
                Cursor = Cursors.Arrow;
            }

            if (_sourceConnector != null)
            {
                TopologyComponentConnectorViewModel connection1 =
                    _sourceConnector.DataContext as TopologyComponentConnectorViewModel;

                // A drop on a different connector that passed the hit test completes the
                // connection; a drop anywhere else, or back on the source, only removes the
                // temporary one.
                if (_lastConnectorHit != null && !Equals(_lastConnectorHit, _sourceConnector))
                {
                    TopologyComponentConnectorViewModel connection2 =
                        _lastConnectorHit.DataContext as TopologyComponentConnectorViewModel;

                    if (connection2 != null)
                    {
                        // The last entry of the target connector parent's Items is removed before
                        // the real connection is added to that same collection.
                        var sinkIndexBeforeI = connection2.DataItem.Parent.Items.Count - 1;

                        connection2.DataItem.Parent.DeleteItemCommand.Execute(
                            connection2.DataItem.Parent.Items[sinkIndexBeforeI]);

                        var topologyDesignerViewModel = DataContext as TopologyDesignerViewModel;
                        TopologyConnectionViewModelBase currentConnection;
                        // Without a ConnectionFactory the event is not tracked and a plain base
                        // connection is created.
                        if (topologyDesignerViewModel?.ConnectionFactory != null)
                        {
                            topologyDesignerViewModel.TrackEvent(connection1, connection2);
                            currentConnection = topologyDesignerViewModel.ConnectionFactory.CreateConnection(connection1, connection2);
                        }
                        else
                        {
                            currentConnection = new TopologyConnectionViewModelBase(connection1, connection2);
                        }

                        connection2.DataItem.Parent.AddItemCommand.Execute(currentConnection);
                    }
                }
                else
                {
                    if (connection1 != null)
                    {
                        // The drag ends without a target, so the last entry of the source parent's
                        // Items is removed.
                        var sinkIndexStart = connection1.DataItem.Parent.Items.Count - 1;

                        connection1.DataItem.Parent.DeleteItemCommand.Execute(
                            connection1.DataItem.Parent.Items[sinkIndexStart]);
                    }
                }
            }

            // Resets the drag state for the next gesture; the backing field is set directly, so
            // the setter's handling is skipped.
            _lastConnectorHit = null;
            _sourceConnector = null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (Keyboard.IsKeyDown(Key.Space))
            {
                // A pan returns early, so while Space and a button are held no connection drag or
                // rubber band is updated.
                if (Mouse.LeftButton == MouseButtonState.Pressed || Mouse.MiddleButton == MouseButtonState.Pressed)
                {
                    MoveCanvas();
                    return;
                }
            }

            if (SourceConnector != null)
            {
                if (e.LeftButton == MouseButtonState.Pressed && _partialConnection != null)
                {
                    var mousePosition = e.GetPosition(this);

                    // A new virtual sink at the cursor is set on every move so the drawn
                    // connection follows the mouse.
                    _partialConnection.SinkConnectorViewModel = new VirtualConnectorViewModel(mousePosition);

                    HitTesting(mousePosition);
                }
            }
            else
            {
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    // Releasing the button ends the rubber-band gesture; a new start point is
                    // needed from the next left press.
                    _rubberBandSelectionStartPoint = null;
                }
                else if (_rubberBandSelectionStartPoint != null)
                {
                    var adornerLayer = AdornerLayer.GetAdornerLayer(this);

                    if (adornerLayer != null)
                    {
                        var mediator = (DataContext as TopologyDesignerViewModel)?.Mediator;
                        // While the left button is held and a start point exists, each move adds a
                        // new RubberbandAdorner with that start point and passes this move event
                        // to it.
                        RubberbandAdorner rubberbandAdorner = new RubberbandAdorner(this,
                            mediator, _rubberBandSelectionStartPoint);

                        adornerLayer.Add(rubberbandAdorner);
                        rubberbandAdorner.SendMouseMove(e);
                    }
                }
            }

            e.Handled = true;
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            // If the mouse leaves during a connection drag with nothing captured, capturing the
            // subtree keeps move and up events arriving here, so the drag can still finish or be
            // cancelled.
            if (e.LeftButton == MouseButtonState.Pressed && Equals(Mouse.Captured, null) && SourceConnector != null)
            {
                Dispatcher.InvokeAsync(() => Mouse.Capture(this, CaptureMode.SubTree));
            }
        }

        protected override Size MeasureOverride(Size constraint)
        {
            Size size = new Size(0, 0);

            // The canvas reports the extent of its children, so an enclosing ScrollViewer can
            // scroll over all items.
            foreach (UIElement element in InternalChildren)
            {
                double left = GetLeft(element);
                double top = GetTop(element);
                // Unset Canvas.Left or Top is NaN and counts as 0; for example, a child at
                // (100,50) with desired size 200x80 gives an extent of 300x130.
                left = double.IsNaN(left) ? 0 : left;
                top = double.IsNaN(top) ? 0 : top;

                element.Measure(constraint);
                var desiredSize = element.DesiredSize;
                if (!double.IsNaN(desiredSize.Width) && !double.IsNaN(desiredSize.Height))
                {
                    size.Width = Math.Max(size.Width, left + desiredSize.Width);
                    size.Height = Math.Max(size.Height, top + desiredSize.Height);
                }
            }

            // A 10-unit margin is added to the extent, so the example above returns 310x140; with
            // no children the result is 10x10.
            size.Width += 10;
            size.Height += 10;

            return size;
        }

        [SuppressMessage("WPF", "AvoidDependencyPropertyRegistrationWithTypeOwnerAsReadOnlyHiddenWarningChecker.Sdk", Justification = "Using name property of base class for wpf purposes"),
         SuppressMessage("WPF", "AvoidDependencyPropertyRegistrationWithTypeOwnerNameMismatchWarningChecker.Sdk", Justification = "Using name property of base class for wpf purposes")]
        private static void OnScrollViewerLinkChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TopologyDesignerCanvas)d).TopologyDesignerCanvas_OnScrollViewerChanged();
        }

        [SuppressMessage("WPF", "AvoidDependencyPropertyRegistrationWithTypeOwnerAsReadOnlyHiddenWarningChecker.Sdk", Justification = "Using name property of base class for wpf purposes"),
         SuppressMessage("WPF", "AvoidDependencyPropertyRegistrationWithTypeOwnerNameMismatchWarningChecker.Sdk", Justification = "Using name property of base class for wpf purposes")]
        private static void OnZoomElementLinkChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TopologyDesignerCanvas)d).TopologyDesignerCanvas_OnZoomElementChanged();
        }

        private void TopologyDesignerCanvas_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var newVm = e.NewValue as TopologyDesignerViewModel;
            var oldVm = e.OldValue as TopologyDesignerViewModel;

            // The old view model's subscription and mediator registration are removed before the
            // new ones are made, so events from the previous model stop reaching this canvas.
            if (oldVm != null)
            {
                oldVm.ItemMoved -= OnItemMoved;
                _mediator.Unregister(this);
                _mediator = null;
            }

            if (newVm != null)
            {
                newVm.ItemMoved += OnItemMoved;
                _mediator = newVm.Mediator;
                _mediator.Register(this);
            }

            // The new view model does not yet have the linked elements, so both are pushed again
            // even when the properties themselves did not change.
            TopologyDesignerCanvas_OnZoomElementChanged();
            TopologyDesignerCanvas_OnScrollViewerChanged();
        }

        public void OnGotKeyboardFocus(object sender, KeyboardEventArgs e)
        {
            // Fix a problem with the Busy Indicator: if the user switch to another app,
            // switch back and then click the app, the Busy Indicator is clearing an invalid
            // value when the cursor is invalid.

            // For more info: http://wpftoolkit.codeplex.com/workitem/20623 and
            // http://stackoverflow.com/questions/8819180/wpf-set-mouse-override-cursor-and-switch-window-results-in-an-exception
            Mouse.OverrideCursor = null;
        }

        private void TopologyDesignerCanvas_OnZoomElementChanged()
        {
            // Without a designer view model there is nothing to link, and the value is pushed
            // again when DataContext changes.
            if (DataContext is not TopologyDesignerViewModel designerViewModel)
            {
                return;
            }

            designerViewModel.LinkedZoomElement = ZoomElement;
        }

        private void TopologyDesignerCanvas_OnScrollViewerChanged()
        {
            if (DataContext is not TopologyDesignerViewModel designerViewModel)
            {
                return;
            }

            designerViewModel.LinkedScrollViewer = ScrollViewer;
        }

        private void OnItemMoved(object sender, List<TopologyComponentViewModelBase> e)
        {
            // Only the first moved item is scrolled into view, so the list must not be empty.
            var preferredItem = e[0];
            BringIntoView(new Rect(new Point(preferredItem.Left, preferredItem.Top),
                new Size(preferredItem.Width, preferredItem.Height)));
            // Moving an item can change the children's extent, so the canvas size is recomputed.
            InvalidateMeasure();
        }

        private void HitTesting(Point hitPoint)
        {
            var hit = InputHitTest(hitPoint) as DependencyObject;
            // Walks up the visual tree from the element under the point until it reaches a
            // TopologyDesignerCanvas, skipping the source connector so it cannot be chosen as its
            // own target.
            while (hit != null && hit.GetType() != typeof(TopologyDesignerCanvas))
            {
                if (Equals(hit, SourceConnector))
                {
                    hit = VisualTreeHelper.GetParent(hit);
                    continue;
                }

                Connector connector = hit as Connector;

                if (connector?.DataContext is TopologyComponentConnectorViewModel otherConnectorViewModel)
                {
                    TopologyComponentConnectorViewModel sourceConnectorViewModel =
                        SourceConnector?.DataContext as TopologyComponentConnectorViewModel;

                    // The first ancestor connector that accepts the source wins; if the walk
                    // reaches the canvas or the tree root, the target is cleared.
                    if (otherConnectorViewModel.TestValidForConnectionWith(sourceConnectorViewModel))
                    {
                        _lastConnectorHit = connector;
                        return;
                    }
                }

                hit = VisualTreeHelper.GetParent(hit);
            }

            _lastConnectorHit = null;
        }

        public void MoveCanvas()
        {
            Point relativeMouseLocation = Mouse.GetPosition(ScrollViewer);

            // For example, if the last position was (100,100) and the mouse is now at (110,95),
            // the move is (10,-5) and the offsets change by -10 horizontally and +5 vertically, so
            // the content follows the hand.
            Vector move = relativeMouseLocation - _lastCursorPosition;

            var horizontalOffset = ScrollViewer.HorizontalOffset - move.X;
            var verticalOffset = ScrollViewer.VerticalOffset - move.Y;

            // The stored position is updated before scrolling so each call handles only the
            // movement since the previous one.
            _lastCursorPosition = relativeMouseLocation;
            ScrollViewer.ScrollToHorizontalOffset(horizontalOffset);
            ScrollViewer.ScrollToVerticalOffset(verticalOffset);
        }
    }
}
