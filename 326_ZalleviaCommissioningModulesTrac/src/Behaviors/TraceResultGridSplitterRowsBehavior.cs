using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Zallevia.Commissioning.Common.UI.WPF.Extensions;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Converters;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using Microsoft.Xaml.Behaviors;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Behaviors
{
    /// <summary>
    /// Behavior to show a grid with autoscaled min-height rows and equal star rows, including GridSplitters in between for resize.
    /// </summary>
    public class TraceResultGridSplitterRowsBehavior : Behavior<Grid>
    {
        /// <summary>
        /// Identifies the <see cref="ItemsSource"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(TraceResultGridSplitterRowsBehavior),
            new PropertyMetadata(null, OnItemsSourceChanged));

        /// <summary>
        /// Identifies the <see cref="ItemTemplate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register(
            nameof(ItemTemplate), typeof(DataTemplate), typeof(TraceResultGridSplitterRowsBehavior));


        /// <summary>
        /// Identifies the <see cref="SplitterDragCompletedCommand"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SplitterDragCompletedCommandProperty = DependencyProperty.Register(
            nameof(SplitterDragCompletedCommand), typeof(ICommand), typeof(TraceResultGridSplitterRowsBehavior));

        /// <summary>
        /// Identifies the <see cref="ParentControl"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ParentControlProperty = DependencyProperty.Register(
            nameof(ParentControl), typeof(FrameworkElement), typeof(TraceResultGridSplitterRowsBehavior));

        private bool _isMouseDown;
        private DispatcherTimer _scrollFinishedTimer;

        /// <summary>
        /// Gets or sets the items source.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>
        /// Gets or sets the item template.
        /// </summary>
        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        /// <summary>
        /// Gets or sets the parent control (needed if we place the result grid inside a scrollviewer).
        /// </summary>
        public FrameworkElement ParentControl
        {
            get => (FrameworkElement)GetValue(ParentControlProperty);
            set => SetValue(ParentControlProperty, value);
        }

        /// <summary>
        /// Gets or sets the command that is called when the splitter drag is completed.
        /// </summary>
        public ICommand SplitterDragCompletedCommand
        {
            get => (ICommand)GetValue(SplitterDragCompletedCommandProperty);
            set => SetValue(SplitterDragCompletedCommandProperty, value);
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TraceResultGridSplitterRowsBehavior behavior)
            {
                behavior.BuildGrid();
            }
        }

        /// <summary>
        /// Resets all rows to their default size by rebuilding the grid with min-height and star sizing.
        /// </summary>
        internal void ResetToDefaultSize()
        {
            // Star sizing and the minimum height are only set while the rows are built, so a
            // rebuild is the only way to undo splitter drags.
            BuildGrid();
        }

        private void BuildGrid()
        {
            // Before attach there is no grid, and with a null source the current layout stays as
            // it is; an empty source clears the grid.
            if (AssociatedObject == null || ItemsSource == null) return;

            var grid = AssociatedObject;
            // Rows and children are cleared first, so a rebuild also throws away any heights that
            // splitters have set.
            grid.RowDefinitions.Clear();
            grid.Children.Clear();

            var itemList = ItemsSource.Cast<object>().ToList();
            if (itemList.Count == 0) return;

            // Get the converter from resources
            var converter = (IMultiValueConverter)Application.Current.FindResource("DivideByContentHeightMaxDivideByThreeConverter");
            // This check returns only if the resource holds null, because FindResource throws when
            // the key is missing.
            if (converter == null)
                return;

            // Find ScrollViewer parent if exists
            var scrollViewer = grid.FindVisualParent<ScrollViewer>();
            if (scrollViewer != null)
            {
                // Removing each handler before adding it keeps one subscription per ScrollViewer,
                // since the grid is rebuilt on every ItemsSource change and on every reset.
                scrollViewer.ScrollChanged -= ScrollViewer_ScrollChanged;
                scrollViewer.ScrollChanged += ScrollViewer_ScrollChanged;
                scrollViewer.PreviewMouseLeftButtonUp -= PreviewMouseLeftButtonUp;
                scrollViewer.PreviewMouseLeftButtonUp += PreviewMouseLeftButtonUp;
                scrollViewer.PreviewMouseLeftButtonDown -= PreviewMouseLeftButtonDown;
                scrollViewer.PreviewMouseLeftButtonDown += PreviewMouseLeftButtonDown;
            }

            // ParentControl is used when it is set, because a grid inside a ScrollViewer can be
            // measured with unbounded height; ActualHeight is 0 before the first layout pass.
            var height = ParentControl?.ActualHeight ?? grid.ActualHeight;
            var averageHeight = Convert.ToDouble(converter.Convert(new object[] { height, itemList.Count }, typeof(double), null, System.Globalization.CultureInfo.CurrentCulture));
            // Each star row may not shrink below half the converter's result and never below 1 px.
            // If the converter returns 90 for the height and count, every chart row keeps at least
            // 45 px.
            var minHeight = Math.Max(1, averageHeight / 2);

            for (int i = 0; i < itemList.Count; i++)
            {
                // Add a row with star sizing
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star), MinHeight = minHeight });

                TextBlock addChannelTipo = null;
                if (itemList[i] is TraceRecordViewModel traceRecordViewModel)
                {
                    // The hint is created only when no channel is on the primary axis when the
                    // grid is built; after that, the binding hides or shows it as
                    // TraceRecordChannels changes.
                    var channelsExists = traceRecordViewModel.TraceRecord.TraceRecordChannels.Any(o => o.IsPrimaryAxis);
                    if (!channelsExists)
                    {
                        // add tipo
                        addChannelTipo = new TextBlock
                        {
                            HorizontalAlignment = HorizontalAlignment.Center,
                            VerticalAlignment = VerticalAlignment.Center,
                            Text = LocalizedTexts.PleaseAddChannelText,
                            DataContext = traceRecordViewModel.TraceRecord
                        };

                        var visibilityBinding = new Binding
                        {
                            Path = new PropertyPath("TraceRecordChannels"),
                            Mode = BindingMode.OneWay,
                            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                            Converter = new TraceRecordChannelsPrimaryAxisVisibilityConverter()
                        };
                        addChannelTipo.SetBinding(UIElement.VisibilityProperty, visibilityBinding);
                    }
                }

                var contentControl = new ContentControl
                {
                    Content = itemList[i],
                    ContentTemplate = ItemTemplate,
                    VerticalAlignment = VerticalAlignment.Stretch,
                    HorizontalAlignment = HorizontalAlignment.Stretch
                };

                // Set the row index for the content and add it to the grid
                Grid.SetRow(contentControl, grid.RowDefinitions.Count - 1);
                grid.Children.Add(contentControl);

                if (addChannelTipo != null)
                {
                    // Set the row index for the tipo and add it to the grid
                    Grid.SetRow(addChannelTipo, grid.RowDefinitions.Count - 1);
                    grid.Children.Add(addChannelTipo);
                }

                // Only between two chart rows: n items give n chart rows and n - 1 fixed 5 px
                // splitter rows, so chart i sits in grid row 2 * i and a splitter sits in each odd
                // row.
                if (i < itemList.Count - 1)
                {
                    // Add a row for the splitter
                    grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(5) });

                    // Add a GridSplitter
                    var splitter = new GridSplitter
                    {
                        Height = 5,
                        HorizontalAlignment = HorizontalAlignment.Stretch,
                        VerticalAlignment = VerticalAlignment.Center,
                        ResizeDirection = GridResizeDirection.Rows,
                        ResizeBehavior = GridResizeBehavior.PreviousAndNext,
                        Background = (Brush)grid.FindResource("ZalleviaColors.ControlBorderBrush"),
                        ShowsPreview = true
                    };
                    splitter.DragCompleted += Splitter_DragCompleted;

                    // Set the row index for the splitter and add it to the grid
                    Grid.SetRow(splitter, grid.RowDefinitions.Count - 1);
                    grid.Children.Add(splitter);
                }
            }

            // A snap is scheduled after a rebuild as well, so a chart that ends up partly visible
            // after layout is brought into view.
            StartTimerForScrollFinished();
        }

        private void PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _isMouseDown = true;
        }

        private void PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var scrollViewer = AssociatedObject.FindVisualParent<ScrollViewer>();
            var partiallyVisibleControl = GetPartiallyVisibleControls(AssociatedObject, scrollViewer);
            // BringIntoView on a partly visible chart scrolls it fully into view; when nothing is
            // partly visible it does nothing.
            partiallyVisibleControl?.BringIntoView();
            _isMouseDown = false;
        }

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Note: Sometimes the offset is 0. This happens when you scroll down a 
            // grid to the end with show all charts active and 5 charts in the stack panel. In this case
            // the BringIntoView is not called when the scroll ended, so we need to call it manually with 
            // the timer hack.

            // For some reason scrolling ends when the actual scrolling end and about 500 ms later
            // sometimes with a offset of zero. Maybe inertia buggy code from Microsoft.
            // With a timer we could wait for the event to fire the real target and can get the right
            // visible/partially visible results.

            // This if throw away wrong events
            if (Math.Abs(e.VerticalOffset) < 0.0001 || _isMouseDown)
                return;

            StartTimerForScrollFinished();
        }

        private void StartTimerForScrollFinished()
        {
            if (_scrollFinishedTimer == null)
            {
                _scrollFinishedTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(1000) };
                _scrollFinishedTimer.Tick += ScrollFinishedTimer_Tick;
            }

            // Stop and then Start restarts the interval, so a new scroll event within one second
            // postpones the snap, and it runs one second after the last event.
            _scrollFinishedTimer.Stop();
            _scrollFinishedTimer.Start();
        }

        private void ScrollFinishedTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped so the snap runs once per scroll pause instead of every second.
            _scrollFinishedTimer.Stop();
            var scrollViewer = AssociatedObject.FindVisualParent<ScrollViewer>();
            var partiallyVisibleControl = GetPartiallyVisibleControls(AssociatedObject, scrollViewer);
            partiallyVisibleControl?.BringIntoView();
        }

        private static ContentControl GetPartiallyVisibleControls(Grid grid, ScrollViewer scrollViewer)
        {
            // Note: The next rows disappears when scrolling down, so we can scroll to that down next to check
            // for partially visible. 
            // Use case ScrollViewer - StackPanel - Trace - Scroll to end with multiple charts visible. 
            ContentControl partiallyVisible = null;
            var partiallyVisibleAmount = 0.0;

            if (scrollViewer == null)
                return partiallyVisible;

            // Only ContentControl children are candidates, so the hint TextBlocks and the
            // splitters are never chosen.
            var contentControls = grid.Children
                .OfType<ContentControl>();

            foreach (var control in contentControls)
            {
                // Hidden controls are skipped because TransformToAncestor needs the control to sit
                // in the ScrollViewer's visual tree.
                if (control.IsVisible)
                {
                    // Check if partially visible
                    var bounds = GetElementBoundsRelativeTo(control, scrollViewer);
                    // Only the part between 0 and ViewportHeight counts. Example: a chart from -40
                    // to 160 in a 300 px viewport shows 160 px of 200, so it is partly visible.
                    var visibleHeight = Math.Min(bounds.Bottom, scrollViewer.ViewportHeight) - Math.Max(bounds.Top, 0);

                    // Charts that are fully visible (visibleHeight equals the height) or not
                    // visible at all are skipped; among the rest, the one with the most visible
                    // height wins.
                    if (visibleHeight > 0 && visibleHeight < bounds.Height && visibleHeight > partiallyVisibleAmount)
                    {
                        partiallyVisibleAmount = visibleHeight;
                        partiallyVisible = control;
                    }
                }
            }

            return partiallyVisible;
        }

        private static Rect GetElementBoundsRelativeTo(FrameworkElement element, ScrollViewer scrollViewer)
        {
            var transform = element.TransformToAncestor(scrollViewer);
            var topLeft = transform.Transform(new Point(0, 0));
            // The bounds come from two transformed corners, which holds only for translation or
            // scale, not for rotation.
            var bottomRight = transform.Transform(new Point(element.ActualWidth, element.ActualHeight));

            return new Rect(topLeft, bottomRight);
        }

        private void Splitter_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            // Stops a pending snap so it cannot call BringIntoView while the rows are being
            // resized.
            _scrollFinishedTimer?.Stop();

            // Splitter fix for InertiaDecelerationX/ExpansionX Bug
            // Bug: After drag with Grid Splitter, a bounce-back of approximately 100 pixels is observed once there is no 
            // more mouse movement. This bounce back is faster the larger the mouse movement was and with the SC.ChartModifierBase.WantsHandledEvents="True" option.
            // The inertia then did not end properly, because it provides a new ExpansionX of about A + p * X and then decelerates.
            // In the next call of the event handler, ExpansionX is about A + p * Expansion again and thus unclean termination and an endless loop is reached

            // Fix: deregistering completely stops the Grid Splitter inertia and the "Bounce back" effect can no longer occur.
            var scrollViewer = AssociatedObject.FindVisualParent<ScrollViewer>();
            if (scrollViewer != null)
            {
                // Once a splitter drag has completed, scroll changes and mouse presses no longer
                // trigger a snap; only the next BuildGrid attaches these handlers again.
                scrollViewer.ScrollChanged -= ScrollViewer_ScrollChanged;
                scrollViewer.PreviewMouseLeftButtonUp -= PreviewMouseLeftButtonUp;
                scrollViewer.PreviewMouseLeftButtonDown -= PreviewMouseLeftButtonDown;
            }

            SplitterDragCompletedCommand?.Execute(e);
        }
    }
}
