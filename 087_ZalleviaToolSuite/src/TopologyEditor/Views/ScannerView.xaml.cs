/*
 * ZoomBox is a templated control that connects a slider in its template to a scale transform on a
 * target element. It also keeps a scroll viewer's offsets in two-way sync with bindable
 * properties. The Diagram property supplies both the ScrollViewer and the ZoomElement through its
 * LinkedScrollViewer and LinkedZoomElement values, and updates them on property change. Moving the
 * slider, directly or with Ctrl and the mouse wheel, scales the transform by the ratio of new to
 * old value and then scrolls so the zoom pivot stays put. Lock flags keep property callbacks and
 * event handlers from feeding changes back into each other. Other flags classify scrolls and zooms
 * for workspace telemetry.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.TopologyEditor.Views
{
    public class ZoomBox : Control
    {
        public static readonly DependencyProperty ZoomElementProperty =
            DependencyProperty.Register("ZoomElement", typeof (FrameworkElement), typeof (ZoomBox),
                                        new FrameworkPropertyMetadata(null, OnZoomElementChanged));


        /// <summary>
        /// Zoom equals the transform's scale. The slider shows it multiplied by the slider's value
        /// when the template was applied, so 1.5 with a starting value of 100 shows 150.
        /// </summary>
        public static readonly DependencyProperty ZoomProperty = DependencyProperty.Register("Zoom", typeof (double),
                                                                                             typeof (ZoomBox),
                                                                                             new FrameworkPropertyMetadata
                                                                                                 (1d, OnZoomChanged)
                                                                                                 {
                                                                                                     BindsTwoWayByDefault
                                                                                                         = true
                                                                                                 });


        /// <summary>
        /// The two-way offsets let a bound view model store and restore the scroll position; the
        /// change callback pushes outside writes into the scroll viewer.
        /// </summary>
        public static readonly DependencyProperty VerticalScrollOffsetProperty =
            DependencyProperty.Register("VerticalScrollOffset", typeof (double),
                                        typeof (ZoomBox),
                                        new FrameworkPropertyMetadata(OnVerticalOffsetChanged)
                                        {
                                            BindsTwoWayByDefault = true
                                        });

        public double VerticalScrollOffset
        {
            get { return (double) GetValue(VerticalScrollOffsetProperty); }
            set { SetValue(VerticalScrollOffsetProperty, value); }
        }

        public static readonly DependencyProperty HorizontalScrollOffsetProperty =
            DependencyProperty.Register("HorizontalScrollOffset", typeof (double),
                                        typeof (ZoomBox),
                                        new FrameworkPropertyMetadata(OnHorizontalOffsetChanged)
                                        {
                                            BindsTwoWayByDefault = true
                                        });

        public double HorizontalScrollOffset
        {
            get { return (double) GetValue(HorizontalScrollOffsetProperty); }
            set { SetValue(HorizontalScrollOffsetProperty, value); }
        }

        private ScrollViewer _scrollViewer;

        public ScrollViewer ScrollViewer
        {
            get { return _scrollViewer; }
            set
            {
                // Switching viewers moves the three handlers from the old viewer to the new one,
                // so only the current viewer reports input and scroll events.
                if (Equals(_scrollViewer, value))
                    return;
                if (_scrollViewer != null)
                {
                    _scrollViewer.PreviewMouseDown -= ScrollViewerOnPreviewMouseDown;
                    _scrollViewer.PreviewMouseWheel -= ScrollViewerOnPreviewMouseWheel;
                    _scrollViewer.ScrollChanged -= ScrollViewerOnScrollChanged;
                }
                _scrollViewer = value;
                if (_scrollViewer != null)
                {
                    _scrollViewer.PreviewMouseDown += ScrollViewerOnPreviewMouseDown;
                    _scrollViewer.PreviewMouseWheel += ScrollViewerOnPreviewMouseWheel;
                    _scrollViewer.ScrollChanged += ScrollViewerOnScrollChanged;
                    // A newly attached viewer is scrolled to the stored offsets so it opens at the
                    // bound position.
                    _scrollRecursionLock = true;
                    ScrollViewer.ScrollToVerticalOffset(VerticalScrollOffset);
                    ScrollViewer.ScrollToHorizontalOffset(HorizontalScrollOffset);
                    _scrollRecursionLock = false;
                }
            }
        }

        private void ScrollViewerOnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            _isMouseWheel = true;
        }

        /// <summary>
        /// Any mouse press inside the viewer is counted as a scrollbar interaction for telemetry.
        /// </summary>
        private void ScrollViewerOnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            _isScrollbar = true;
        }

        /// <summary>
        /// One shared transform, set as the LayoutTransform of each zoom element; the slider
        /// handler multiplies its ScaleX and ScaleY.
        /// </summary>
        private readonly ScaleTransform _scaleTransform = new ScaleTransform();
        private Slider _zoomSlider;
        /// <summary>
        /// _recursionLock stops OnZoomChanged from writing Zoom back into the slider while the
        /// slider handler is setting Zoom.
        /// </summary>
        private bool _recursionLock;
        /// <summary>
        /// _scrollRecursionLock stops the offset callbacks from scrolling the viewer while offsets
        /// are being copied from it.
        /// </summary>
        private bool _scrollRecursionLock;
        /// <summary>
        /// _factor is the slider value captured when the template was applied; it converts Zoom
        /// into slider units.
        /// </summary>
        private double _factor;
        /// <summary>
        /// _mouseWheelActive tells the slider handler that a change came from Ctrl plus wheel, so
        /// the handler pivots on the cursor; the two flags below mark the source of the next
        /// scroll.
        /// </summary>
        private bool _mouseWheelActive;
        private bool _isScrollbar;
        private bool _isMouseWheel;


        public FrameworkElement ZoomElement
        {
            get { return (FrameworkElement) GetValue(ZoomElementProperty); }
            set { SetValue(ZoomElementProperty, value); }
        }

        public Zallevia.ToolSuite.TopologyEditor.ViewModels.TopologyDesignerViewModel Diagram
        {
            get
            {
                return (Zallevia.ToolSuite.TopologyEditor.ViewModels.TopologyDesignerViewModel) GetValue(DiagramProperty);
            }
            set { SetValue(DiagramProperty, value); }
        }

        public double Zoom
        {
            get { return (double) GetValue(ZoomProperty); }
            set { SetValue(ZoomProperty, value); }
        }

        public static readonly DependencyProperty DiagramProperty =
            DependencyProperty.Register("Diagram",
                                        typeof (ViewModels.TopologyDesignerViewModel),
                                        typeof (ZoomBox),
                                        new FrameworkPropertyMetadata(null, OnDiagramChanged));

        public ZoomBox()
        {
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template must contain a Slider named PART_ZoomSlider, or the control throws,
            // because every zoom path goes through the slider.
            _zoomSlider = Template.FindName("PART_ZoomSlider", this) as Slider;
            if (_zoomSlider == null)
                throw new Exception("PART_ZoomSlider template is missing!");

            // The slider's starting value becomes the unit that corresponds to Zoom 1.
            _factor = _zoomSlider.Value;
            _zoomSlider.ValueChanged += ZoomSlider_ValueChanged;
        }

        protected virtual void OnZoomElementChanged(FrameworkElement oldFrameworkElement,
                                                    FrameworkElement newFrameworkElement)
        {
            if (oldFrameworkElement != null)
                oldFrameworkElement.MouseWheel -= ZoomElement_MouseWheel;
            if (newFrameworkElement != null)
            {
                newFrameworkElement.MouseWheel += ZoomElement_MouseWheel;

                // Each new zoom element gets the shared transform, so the current scale carries
                // over; the slider is then resynced from Zoom if the template is already applied.
                newFrameworkElement.LayoutTransform = _scaleTransform;
                _recursionLock = true;
                if (_zoomSlider != null)
                    _zoomSlider.Value = Zoom*_factor;
                _recursionLock = false;
            }
        }

        protected virtual void OnDiagramChanged(ViewModels.TopologyDesignerViewModel oldDiagram,
                                                ViewModels.TopologyDesignerViewModel newDiagram)
        {
            if (oldDiagram != null)
            {
                oldDiagram.PropertyChanged -= Diagram_ValueChanged;
                Diagram_ValueChanged(oldDiagram, new System.ComponentModel.PropertyChangedEventArgs("LinkedScrollViewer"));
                Diagram_ValueChanged(oldDiagram, new System.ComponentModel.PropertyChangedEventArgs("LinkedZoomElement"));
            }
            if (newDiagram != null)
            {
                newDiagram.PropertyChanged += Diagram_ValueChanged;
                // Replaying the two names makes the control pick up the linked viewer and element
                // at once, instead of waiting for the diagram to raise them.
                Diagram_ValueChanged(newDiagram, new System.ComponentModel.PropertyChangedEventArgs("LinkedScrollViewer"));
                Diagram_ValueChanged(newDiagram, new System.ComponentModel.PropertyChangedEventArgs("LinkedZoomElement"));
            }
        }

        private static void OnZoomElementChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var zoomScrollViewer = (ZoomBox) d;
            zoomScrollViewer.OnZoomElementChanged((FrameworkElement) e.OldValue, zoomScrollViewer.ZoomElement);
        }

        private static void OnDiagramChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var zoomScrollViewer = (ZoomBox)d;
            zoomScrollViewer.OnDiagramChanged((ViewModels.TopologyDesignerViewModel)e.OldValue, zoomScrollViewer.Diagram);
        }

        private static void OnZoomChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var zoomScrollViewer = (ZoomBox) d;
            // Clearing the wheel flag on every zoom change means a scroll triggered by zooming is
            // not reported as a mouse-wheel scroll, even if a wheel preview set the flag.
            zoomScrollViewer._isMouseWheel = false;
            // An outside Zoom change reaches the slider only when the template and a viewer are
            // present and no slider-driven update is running; the slider handler then applies the
            // scale. For example, Zoom 2 with _factor 100 sets the slider to 200.
            if (zoomScrollViewer._recursionLock ||
                zoomScrollViewer._zoomSlider == null ||
                zoomScrollViewer.ScrollViewer == null ||
                zoomScrollViewer._scaleTransform == null)
                return;

            zoomScrollViewer._zoomSlider.Value = (double) e.NewValue*zoomScrollViewer._factor;
        }

        private void Diagram_ValueChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "LinkedScrollViewer":
                    {
                        // A non-null linked value that is not a ScrollViewer throws
                        // InvalidCastException here; assigning the value rewires handlers through
                        // the ScrollViewer setter.
                        ScrollViewer = (ScrollViewer)((ViewModels.TopologyDesignerViewModel)sender).LinkedScrollViewer;
                        break;
                    }
                case "LinkedZoomElement":
                    {
                        if (ZoomElement != null)
                            ZoomElement.MouseWheel -= ZoomElement_MouseWheel;
                        ZoomElement = (FrameworkElement)((ViewModels.TopologyDesignerViewModel)sender).LinkedZoomElement;
                        break;
                    }
            }
        }

        private void ScrollViewerOnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Telemetry is sent only when a wheel turn or mouse press came before the scroll; a
            // scroll with neither flag set goes untracked.
            if (_isMouseWheel || _isScrollbar)
            {
                if (this.DataContext is Zallevia.ToolSuite.ViewModels.SuiteWorkspace.WorkSpaceViewModel workspace)
                {
                    workspace.TrackViewportScrollingEventAsync(_isMouseWheel ? "Mouse" : "Scrollbar");
                }
            }
            _isMouseWheel = false;
            _isScrollbar = false;
            // The viewer's offsets are copied into the bound properties under the lock, so their
            // callbacks do not scroll the viewer back.
            _scrollRecursionLock = true;
            HorizontalScrollOffset = ((ScrollViewer) sender).HorizontalOffset;
            VerticalScrollOffset = ((ScrollViewer) sender).VerticalOffset;
            _scrollRecursionLock = false;
        }

        private static void OnVerticalOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var zoomScrollViewer = (ZoomBox) d;

            // Writes coming from ScrollViewerOnScrollChanged are skipped by the lock; any other
            // write scrolls the attached viewer.
            if (zoomScrollViewer._scrollRecursionLock ||
                zoomScrollViewer.ScrollViewer == null)
                return;
            zoomScrollViewer.ScrollViewer.ScrollToVerticalOffset((double) e.NewValue);
        }

        private static void OnHorizontalOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var zoomScrollViewer = (ZoomBox) d;

            if (zoomScrollViewer._scrollRecursionLock ||
                zoomScrollViewer.ScrollViewer == null)
                return;
            zoomScrollViewer.ScrollViewer.ScrollToHorizontalOffset((double) e.NewValue);
        }

        private void ZoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // zoom is the ratio of new to old slider value, which then multiplies the current
            // scale; for example, 100 to 110 gives 1.1.
            var zoom = e.NewValue/e.OldValue;
            var mouse = _mouseWheelActive;

            double relativeX;
            double relativeY;
            double oldX;
            double oldY;

            // With Ctrl plus wheel, the pivot is the cursor; otherwise it is the viewport centre.
            // Either way the point is converted to unscaled coordinates by dividing by the old
            // value over 100.
            if (_mouseWheelActive)
            {
                double x = Mouse.GetPosition(ScrollViewer).X;
                relativeY = Mouse.GetPosition(ScrollViewer).Y;

                relativeX = (x + ScrollViewer.HorizontalOffset)/(e.OldValue/100);
                relativeY = (relativeY + ScrollViewer.VerticalOffset)/(e.OldValue/100);

                _mouseWheelActive = false;
            }
            else
            {
                double x = ScrollViewer.ViewportWidth/2;
                relativeY = ScrollViewer.ViewportHeight/2;

                // For example, with viewport width 800, horizontal offset 200 and old value 100, x
                // is 400 and relativeX is 600.
                relativeX = (x + ScrollViewer.HorizontalOffset) / (e.OldValue / 100);
                relativeY = (relativeY + ScrollViewer.VerticalOffset) / (e.OldValue / 100);
            

            // Only in the non-wheel case does a single selected component's centre replace the
            // viewport centre as the pivot.
            if (Managers.Selection.SelectionManager.Instance.
                TryGetSingleSelectedItem(out ViewModels.TopologyComponentViewModelBase selectedComponent))
            {
                relativeX = selectedComponent.Left + selectedComponent.Width / 2;
                relativeY = selectedComponent.Top + selectedComponent.Height / 2;
            }
            }

            _scaleTransform.ScaleX *= zoom;
            _scaleTransform.ScaleY *= zoom;

            // Zoom is written under the lock so OnZoomChanged does not push it back into the
            // slider.
            _recursionLock = true;
            Zoom = _scaleTransform.ScaleX;
            _recursionLock = false;

            // The pivot's growth is added to the current offset. Continuing the example with a new
            // value of 110, oldX = 600 * 10 / 100 + 200 = 260, so the point at 600, now scaled to
            // 660, stays 400 from the viewport's left edge.
            oldX = (relativeX * (e.NewValue - e.OldValue)/ 100) + ScrollViewer.HorizontalOffset;
            oldY = (relativeY * (e.NewValue - e.OldValue)/ 100) + ScrollViewer.VerticalOffset;

            if (this.DataContext is Zallevia.ToolSuite.ViewModels.SuiteWorkspace.WorkSpaceViewModel workSpaceViewModel)
            {
                    workSpaceViewModel.TrackZoomEventAsync(mouse ? "Mouse" : "Slider").ApplyExceptionHandler();
            }

            ScrollViewer.ScrollToHorizontalOffset(oldX);
            ScrollViewer.ScrollToVerticalOffset(oldY);
        }

        private void ZoomElement_MouseWheel(object sender, EventArgs e)
        {
            var mouseWheelArgs = (MouseWheelEventArgs) e;
            // Only Ctrl on its own zooms; any other modifier state leaves the event unhandled so
            // normal scrolling goes ahead.
            if (Keyboard.Modifiers != ModifierKeys.Control)
            {
                mouseWheelArgs.Handled = false;
                return;
            }

            // Marking the event handled stops further routing, so the wheel turn does not also
            // scroll.
            mouseWheelArgs.Handled = true;
            _mouseWheelActive = true;

            // Each wheel event moves the slider by at most 10 in either direction; a delta of 120
            // counts as 10.
            double maxFator = Math.Max(Math.Min(mouseWheelArgs.Delta, 10), -10);
            double newZoom = _zoomSlider.Value + maxFator;

            // With a delta of plus or minus 120, off-grid values snap to the next multiple of 10
            // in the wheel's direction. 73 goes up to 80 or down to 70, while 70 goes to 80 or 60.
            int currentZoom = (int) (_zoomSlider.Value%10);

            if (currentZoom != 0)
            {
                if (maxFator >= 0)
                    newZoom -= currentZoom;
                else
                    newZoom += 10 - currentZoom;
            }

            _zoomSlider.Value = newZoom;
        }
    }
}
