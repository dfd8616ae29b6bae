/*
 * Code-behind for a WPF user control that connects a TraceRecordViewModel's selected custom view
 * to the TraceMultiChartGraphGrid in its layout. When the DataContext changes, the control
 * subscribes to the view model's PropertyChanged event. Each time SelectedCustomView changes, it
 * subscribes to that custom view's events and passes it the grid. It passes the grid again
 * whenever the custom view's TraceRecordViewModels changes. It also scrolls the record list with
 * the mouse wheel and forwards multi-select changes to the graph view model.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Extensions;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Behaviors;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using Microsoft.Xaml.Behaviors;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Controls
{
    public partial class TraceRecordCustomViewControl : UserControl
    {
        public TraceRecordCustomViewControl()
        {
            this.InitializeComponent();
            // The handler removes itself from the outgoing view model so that view model no longer
            // drives this control, then attaches to the new DataContext if it is a
            // TraceRecordViewModel.
            this.DataContextChanged += (s, e) =>
            {
                if (e.OldValue is TraceRecordViewModel oldVm)
                {
                    oldVm.PropertyChanged -= OnViewModelPropertyChanged;
                }

                AttachCollectionChanged();
            };
        }

        private void AttachCollectionChanged()
        {
            if (this.DataContext is TraceRecordViewModel vm)
            {
                // Removing before adding keeps at most one subscription per view model, even if
                // this runs more than once for the same instance.
                vm.PropertyChanged -= OnViewModelPropertyChanged;
                vm.PropertyChanged += OnViewModelPropertyChanged;
            }
        }

        private void OnSelectedCustomViewPropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            if (eventArgs.PropertyName == nameof(TraceRecordCustomViewViewModel.TraceRecordViewModels)
                && sender is TraceRecordCustomViewViewModel selectedCustomView)
            {
                // When the collection is replaced, the custom view is given the grid again so it
                // can work with the new records.
                selectedCustomView.SetMultiChartControl(TraceMultiChartGraphGrid);
            }
        }

        private void OnViewModelPropertyChanged(object s, PropertyChangedEventArgs e)
        {
            if (s is TraceRecordViewModel vm)
            {
                {
                    if (e.PropertyName == nameof(vm.SelectedCustomView))
                    {
                        var selectedCustomView = vm.SelectedCustomView;
                        // A null selection is ignored, so a cleared selection leaves the grid's
                        // wiring unchanged.
                        if (selectedCustomView != null)
                        {
                            selectedCustomView.PropertyChanged -= OnSelectedCustomViewPropertyChanged;
                            selectedCustomView.PropertyChanged += OnSelectedCustomViewPropertyChanged;

                            selectedCustomView.ResetGridRequested -= OnResetGridRequested;
                            selectedCustomView.ResetGridRequested += OnResetGridRequested;
                            selectedCustomView.SetMultiChartControl(TraceMultiChartGraphGrid);
                        }
                    }
                }
            }
        }

        private TraceResultGridSplitterRowsBehavior GetGridSplitterRowsBehavior()
        {
            var behaviors =
                Interaction.GetBehaviors(TraceMultiChartGraphGrid)
                    .OfType<TraceResultGridSplitterRowsBehavior>();
            // Returns null if no such behavior is attached to the grid, and the reset request is
            // then a no-op.
            return behaviors.FirstOrDefault();
        }

        private void OnResetGridRequested()
        {
            this.GetGridSplitterRowsBehavior()?.ResetToDefaultSize();
        }

        private void TraceRecordViewListBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var scrollviewer = (sender as DependencyObject)?.FindVisualChild<ScrollViewer>();
            // With no ScrollViewer or no visible vertical bar, the event is left unhandled and
            // normal routing continues.
            if (scrollviewer?.ComputedVerticalScrollBarVisibility != Visibility.Visible)
            {
                return;
            }

            // Delta 120 (one wheel notch up) lowers the offset by 40, scrolling up. Marking the
            // event handled suppresses the default scroll step.
            scrollviewer.ScrollToVerticalOffset(scrollviewer.VerticalOffset - (e.Delta / 3.0));
            e.Handled = true;
        }

        private void TraceRecordWrappersGroupingControl_OnSelectedItemsChanged(object sender, System.EventArgs e)
        {
            if (sender is TraceRecordsMultiSelectListBoxBehaviour behaviour)
            {
                // Selection is forwarded only when the list box's DataContext is a
                // TraceRecordGraphViewModel.
                if (behaviour.ListBox.DataContext is TraceRecordGraphViewModel graphViewModel)
                {
                    graphViewModel.SelectTraceRecordChannelViewModel(behaviour.SelectedItems);
                }
            }
        }
    }
}
