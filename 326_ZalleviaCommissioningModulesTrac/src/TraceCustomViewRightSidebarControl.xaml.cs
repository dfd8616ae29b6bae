/*
 * Code-behind for a sidebar control that handles wheel scrolling and channel selection in its
 * lists. A left click on a channel list first records the clicked ListViewItem in
 * _lastClickedItem; when the selection changes, that item is passed to
 * TraceListBox.OnChildListSelectionChanged, and the list's selected channels are copied onto the
 * IsSelected flags of the view model's channels.
 */
using Zallevia.Commissioning.Common.UI.WPF.Extensions;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Helpers;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace 
    Zallevia.Commissioning.Modules.Trace.UI.WPF.Controls
{
    public partial class TraceCustomViewRightSidebarControl : UserControl
    {
        private object _lastClickedItem;
        public TraceCustomViewRightSidebarControl()
        {
            InitializeComponent();
        }

        private void TraceRecordViewListBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var scrollViewer = (sender as DependencyObject).FindVisualChild<ScrollViewer>();
            // Scrolls only when the vertical bar is visible; otherwise the event stays unhandled.
            if (scrollViewer?.ComputedVerticalScrollBarVisibility != Visibility.Visible) return;
            // A positive Delta (wheel forward) lowers the offset, scrolling toward the top.
            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
            e.Handled = true;
        }

        private void ChannelListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(sender is ListView stateListView)) return;
            TraceListBox.OnChildListSelectionChanged(stateListView,_lastClickedItem);
            if (!(stateListView.DataContext is ViewModels.TraceCustomViewRightSidebarTraceViewModel traceViewModel)) return;

            foreach (var channel in traceViewModel.AvailableChannels)
            {
                // Clearing all flags first leaves only the list's current selection marked.
                channel.IsSelected = false;
            }
            foreach (var channel in stateListView.SelectedItems.OfType<Wizards.TraceRecordSelectedChannel>())
            {
                channel.IsSelected = true;
            }
        }

        private void ChannelListView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var listView = sender as ListView;
            _lastClickedItem = null;
            if (listView == null) return;

            if (!(e.OriginalSource is FrameworkElement fe)) return;
            // Null when the clicked element's DataContext is not an item of this list.
            _lastClickedItem = listView.ItemContainerGenerator.ContainerFromItem(fe.DataContext) as ListViewItem;
        }


    }
}
