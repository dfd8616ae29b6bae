/*
 * A WPF control that marks one connection point on a topology component. BindConnectorViewModel
 * hands the control's size, out-direction and canvas position to a
 * TopologyComponentConnectorViewModel, and each layout pass is forwarded to that view model. A
 * left click starts a connection by setting the control as the SourceConnector of the enclosing
 * TopologyDesignerCanvas. A tooltip bound to the view model's ToolTip property opens after the
 * system's initial show delay through the single shared timer in ToolTipHelper, and closes on
 * mouse leave.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.ToolSuite.SDK.Environment;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;

namespace Zallevia.ToolSuite.TopologyEditor.Views
{
    public class Connector : Control
    {
        /// <summary>
        /// Created once per control and rebound whenever DataContext changes, so its content
        /// follows the current view model.
        /// </summary>
        private readonly ToolTip _toolTip;

        /// <summary>
        /// These lookups run once, when the type is first used, so Application.Current and its
        /// resources must exist by then. FindResource throws for a missing key, and the as-cast
        /// gives null for a resource that is not a Style.
        /// </summary>
        public static Style M12Style = Application.Current.FindResource("M12") as Style;

        public static Style M8Style = Application.Current.FindResource("M8") as Style;

        public static Style RJ45Style = Application.Current.FindResource("RJ45") as Style;

        public static Style SubDStyle = Application.Current.FindResource("SubD") as Style;

        public Connector()
        {
            _toolTip = new ToolTip
                       {
                           FontWeight = FontWeights.Bold,
                       };

            ConnectorOutDirection = ConnectorOutDirection.None;
            // The handler only forwards, so the view model is told about every layout pass of this
            // control.
            LayoutUpdated += Connector_LayoutUpdated;
        }

        private void Connector_LayoutUpdated(object sender, EventArgs e)
        {
            (DataContext as TopologyComponentConnectorViewModel)?.ConnectorUI_LayoutUpdated(sender, e);
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == DataContextProperty)
            {
                // The old binding is cleared first so the tooltip keeps no content from a previous
                // DataContext. With no DataContext the Content stays unbound, so the timer tick in
                // OnMouseEnter finds it null and leaves the tooltip closed.
                BindingOperations.ClearBinding(_toolTip, ContentControl.ContentProperty);
                if (DataContext != null)
                {
                    BindingOperations.SetBinding(_toolTip, ContentControl.ContentProperty, new Binding("ToolTip")
                                                                            {
                                                                                Source = DataContext,
                                                                                Mode = BindingMode.OneWay
                                                                            });
                }
            }
        }

        public ConnectorOutDirection ConnectorOutDirection { get; set; }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            var designerCanvas = GetDesignerCanvas(this);
            var viewModel = DataContext as TopologyComponentConnectorViewModel;

            // A connection starts only inside a designer canvas. A connector with no view model is
            // accepted; otherwise the view model must accept a connection with no partner yet.
            if (designerCanvas != null && (viewModel == null || viewModel.TestValidForConnectionWith(null)))
            {
                designerCanvas.SourceConnector = this;
            }
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            // Assigning the shared timer stops and drops any countdown still pending from another
            // connector, so only one tooltip countdown runs at a time.
            ToolTipHelper.ToolTipTimer = new DispatcherTimer(DispatcherPriority.Normal)
                                         {
                                             Interval = TimeSpan.FromMilliseconds(ToolTipService.GetInitialShowDelay(this)),
                                        };
            // On the first tick the tooltip opens only if its bound content is not null, and the
            // reset stops the timer so it fires once.
            ToolTipHelper.ToolTipTimer.Tick += (_, _) =>
                                               {
                                                   if (_toolTip.Content != null)
                                                   {
                                                       _toolTip.IsOpen = true;
                                                   }
                                                   ToolTipHelper.ResetToolTipTimer();
                                               };
            ToolTipHelper.ToolTipTimer.Start();
        }

        /// <summary>
        /// Passing null detaches: the old view model's direction goes back to None and it loses its
        /// position callback before DataContext is cleared. Otherwise TopLeft is read lazily
        /// through GetTopLeftFunc, while Height, Width and direction are copied only at this
        /// moment.
        /// </summary>
        internal void BindConnectorViewModel(TopologyComponentConnectorViewModel? connectorViewModel)
        {
            if (connectorViewModel == null)
            {
                if (DataContext is TopologyComponentConnectorViewModel oldModel)
                {
                    oldModel.ConnectorOutDirection = ConnectorOutDirection.None;
                    oldModel.GetTopLeftFunc = null;
                }
                DataContext = null;
                return;
            }

            connectorViewModel.GetTopLeftFunc = () => TopLeft;
            connectorViewModel.Height         = Height;
            connectorViewModel.Width          = Width;
            connectorViewModel.ConnectorOutDirection = ConnectorOutDirection;
            DataContext                              = connectorViewModel;
        }

        /// <summary>
        /// The control's top-left corner in the coordinates of the enclosing
        /// TopologyDesignerCanvas, or (0, 0) when no canvas is found above it.
        /// </summary>
        public Point TopLeft
        {
            get
            {
                var designerCanvas = GetDesignerCanvas(this);
                if (designerCanvas != null)
                {
                    return TranslatePoint(new Point(0, 0), designerCanvas);
                }
                return new Point(0, 0);
            }
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            (DataContext as TopologyComponentConnectorViewModel)?.TestValidForConnectionWith(null);
            // Leaving closes an open tooltip and stops a countdown that has not fired yet.
            _toolTip.IsOpen = false;

            ToolTipHelper.ResetToolTipTimer();
        }

        /// <summary>
        /// Walks up the visual tree, returning the element itself if it is the canvas, or null once
        /// the root has been passed.
        /// </summary>
        private TopologyDesignerCanvas? GetDesignerCanvas(DependencyObject? element)
        {
            while (element != null && element is not TopologyDesignerCanvas)
            {
                element = System.Windows.Media.VisualTreeHelper.GetParent(element);
            }

            return element as TopologyDesignerCanvas;
        }
    }
}
