using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Extensions;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Behaviors;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Controls
{
    public partial class MultiTraceRecordCustomViewControl : UserControl
    {
        public MultiTraceRecordCustomViewControl()
        {
            InitializeComponent();

            DataContextChanged += (s, e) => AttachCollectionChanged();
        }

        private void AttachCollectionChanged()
        {
            if (!(DataContext is MultiTraceRecordViewModel vm))
                return;

            // One handler is added each time the data context becomes a MultiTraceRecordViewModel
            // and none is removed, so the old view model keeps its handler after a change.
            vm.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(MultiTraceRecordViewModel.SelectedCustomView))
                {
                    var selectedCustomView = vm.SelectedCustomView;
                    if (selectedCustomView != null)
                    {
                        // This removes a newly created lambda that was never added, so it detaches
                        // nothing, and handlers build up when a view is selected again.
                        selectedCustomView.PropertyChanged -= (sender, eventArgs) =>
                        {
                            if(eventArgs.PropertyName == nameof(MultiTraceRecordCustomViewViewModel.TraceRecordViewModels))
                            {
                                selectedCustomView.SetMultiChartControl(MultiTraceMultiChartGraphGrid);
                            }
                        };
                        // When the custom view replaces its trace list, the chart grid has to be
                        // attached again so the charts show the new recordings.
                        selectedCustomView.PropertyChanged += (sender, eventArgs) =>
                        {
                            if (eventArgs.PropertyName == nameof(MultiTraceRecordCustomViewViewModel.TraceRecordViewModels))
                            {
                                selectedCustomView.SetMultiChartControl(MultiTraceMultiChartGraphGrid);
                            }
                        };
                        // Removing before adding keeps exactly one reset handler on this view even
                        // when it is selected several times.
                        selectedCustomView.ResetGridRequested -= ResetGridSplitterRowDefinitionsToDefault;
                        selectedCustomView.ResetGridRequested += ResetGridSplitterRowDefinitionsToDefault;
                        // The grid is attached right away, because the current trace list does not
                        // raise a change of its own.
                        selectedCustomView.SetMultiChartControl(MultiTraceMultiChartGraphGrid);
                    }
                }
            };
        }

        private void ResetGridSplitterRowDefinitionsToDefault()
        {
            var resetDefinitions = GetGridSplitterRowsBehavior();
            // Does nothing if the grid has no splitter-rows behavior.
            resetDefinitions?.ResetToDefaultSize();
        }

        private TraceResultGridSplitterRowsBehavior GetGridSplitterRowsBehavior()
        {
            var grid = MultiTraceMultiChartGraphGrid;
            var graphControlBehaviors = Microsoft.Xaml.Behaviors.Interaction.GetBehaviors(grid);
            var resetDefinitions = graphControlBehaviors
                .OfType<TraceResultGridSplitterRowsBehavior>().FirstOrDefault();
            return resetDefinitions;
        }

        private void MultiTraceRecordWrappersGroupingControl_OnSelectedItemsChanged(object sender, System.EventArgs e)
        {
            if (sender is TraceRecordsMultiSelectListBoxBehaviour behavior)
            {
                if (behavior.ListBox.DataContext is MultiTraceRecordGraphViewModel traceRecordGraphViewModel)
                {
                    traceRecordGraphViewModel.SelectTraceRecordChannelViewModel(behavior.SelectedItems);
                }
            }
        }

        private void MultiTraceRecordViewListBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {                
            //if sender scrollview ScrollableAreaIsVisible

            var scrollviewer = (sender as DependencyObject).FindVisualChild<ScrollViewer>();
            // Without a visible vertical scroll bar the event is left unhandled, so the wheel goes
            // on to the parent.
            if (scrollviewer?.ComputedVerticalScrollBarVisibility != Visibility.Visible)
                return;
            // A standard notch with a delta of 120 scrolls 40 units, and a positive delta moves
            // the view up.
            scrollviewer.ScrollToVerticalOffset(scrollviewer.VerticalOffset - e.Delta / 3.0);
            e.Handled = true;
        }
    }
}
