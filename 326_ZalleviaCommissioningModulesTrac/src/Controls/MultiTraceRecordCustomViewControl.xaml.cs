/*
 * Code-behind that connects a MultiTraceRecordViewModel to the chart grid of this view. When the
 * data context changes, it moves its PropertyChanged handler from the old view model to the new
 * one. When that view model reports a new SelectedCustomView, it subscribes to the custom view's
 * property changes and grid-reset requests and passes it the chart grid. A later change to the
 * custom view's TraceRecordViewModels passes the grid again. Grid resets go through the
 * TraceResultGridSplitterRowsBehavior attached to the grid. The file also forwards list box
 * multi-selection to the graph view model and turns mouse-wheel input into vertical scrolling.
 */
using System.ComponentModel;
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

            // An old value that is not a MultiTraceRecordViewModel, including null, has nothing to
            // detach.
            DataContextChanged += (s, e) =>
            {
                if (e.OldValue is MultiTraceRecordViewModel oldVm)
                    oldVm.PropertyChanged -= OnViewModelPropertyChanged;
                // This runs for every new value, and AttachCollectionChanged returns early when
                // the new context is null or of another type.
                AttachCollectionChanged();
            };
        }

        private void AttachCollectionChanged()
        {
            if (!(DataContext is MultiTraceRecordViewModel vm))
                return;

            // Removing before adding keeps exactly one handler on this view model; the handler on
            // the previous view model is removed when the data context changes.
            vm.PropertyChanged -= OnViewModelPropertyChanged;
            vm.PropertyChanged += OnViewModelPropertyChanged;
        }

        private void OnViewModelPropertyChanged(object s, PropertyChangedEventArgs e)
        {
            if (!(s is MultiTraceRecordViewModel vm))
                return;

            // Only SelectedCustomView changes are acted on, and all other property names are
            // ignored.
            if (e.PropertyName == nameof(MultiTraceRecordViewModel.SelectedCustomView))
            {
                var selectedCustomView = vm.SelectedCustomView;
                // When the selection is cleared to null, nothing is subscribed and the grid is not
                // passed on.
                if (selectedCustomView != null)
                {
                    // When the custom view replaces its trace list, the chart grid has to be
                    // attached again so the charts show the new recordings. Removing before adding
                    // keeps exactly one such handler when a view is selected again.
                    selectedCustomView.PropertyChanged -= OnCustomViewPropertyChanged;
                    selectedCustomView.PropertyChanged += OnCustomViewPropertyChanged;
                    selectedCustomView.ResetGridRequested -= ResetGridSplitterRowDefinitionsToDefault;
                    selectedCustomView.ResetGridRequested += ResetGridSplitterRowDefinitionsToDefault;
                    selectedCustomView.SetMultiChartControl(MultiTraceMultiChartGraphGrid);
                }
            }
        }

        private void OnCustomViewPropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            // Only a replaced TraceRecordViewModels list passes the grid again, and other property
            // changes on the custom view are ignored.
            if (eventArgs.PropertyName == nameof(MultiTraceRecordCustomViewViewModel.TraceRecordViewModels)
                && sender is MultiTraceRecordCustomViewViewModel selectedCustomView)
            {
                selectedCustomView.SetMultiChartControl(MultiTraceMultiChartGraphGrid);
            }
        }

        private void ResetGridSplitterRowDefinitionsToDefault()
        {
            var resetDefinitions = GetGridSplitterRowsBehavior();
            // GetGridSplitterRowsBehavior returns null when no such behavior is attached to the
            // grid, and the null-conditional call then turns the reset into a no-op.
            resetDefinitions?.ResetToDefaultSize();
        }

        private TraceResultGridSplitterRowsBehavior GetGridSplitterRowsBehavior()
        {
            var grid = MultiTraceMultiChartGraphGrid;
            // Only the first TraceResultGridSplitterRowsBehavior in the grid's behavior collection
            // is used.
            var graphControlBehaviors = Microsoft.Xaml.Behaviors.Interaction.GetBehaviors(grid);
            var resetDefinitions = graphControlBehaviors
                .OfType<TraceResultGridSplitterRowsBehavior>().FirstOrDefault();
            return resetDefinitions;
        }

        private void MultiTraceRecordWrappersGroupingControl_OnSelectedItemsChanged(object sender, System.EventArgs e)
        {
            // The selection is forwarded only when the sender is the multi-select behavior and its
            // list box is bound to a MultiTraceRecordGraphViewModel, and otherwise the change is
            // dropped.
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
            // If no ScrollViewer is found or its vertical bar is hidden, the event is left
            // unhandled and normal wheel processing continues.
            if (scrollviewer?.ComputedVerticalScrollBarVisibility != Visibility.Visible)
                return;
            // Dividing by 3.0 means one standard notch of 120 moves the offset by 40 units, and a
            // positive delta (wheel up) lowers the offset.
            scrollviewer.ScrollToVerticalOffset(scrollviewer.VerticalOffset - e.Delta / 3.0);
            // Marking the event handled keeps the default wheel handling from scrolling the same
            // notch a second time.
            e.Handled = true;
        }
    }
}
