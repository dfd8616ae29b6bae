/*
 * ListBox that publishes, in SelectedTabSidebarItem, the TabSidebarItem rendered inside the
 * selected item's container. It resolves that element after each selection change and also on
 * every layout pass until a container has been found. On those layout passes it selects the first
 * item when nothing is selected. If the container's content is not built yet, the lookup is queued
 * again at application-idle priority.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Zallevia.CustomControls
{
    public class TabSidebar : ListBox
    {
        public static readonly DependencyProperty SelectedTabSidebarItemProperty =
            DependencyProperty.Register("SelectedTabSidebarItem", typeof(TabSidebarItem), typeof(TabSidebar),
                new PropertyMetadata(null));

        /// <summary>
        /// Stays null until a container for the selected item has been found; while it is null,
        /// each LayoutUpdated tries again.
        /// </summary>
        private ListBoxItem? _selectedListBoxItem;

        static TabSidebar()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TabSidebar), new FrameworkPropertyMetadata(typeof(TabSidebar)));
        }

        public TabSidebar()
        {
            LayoutUpdated += OnLayoutUpdated;
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            UpdateSelectedItem();
        }

        private void OnLayoutUpdated(object sender, System.EventArgs eventArgs)
        {
            if (_selectedListBoxItem == null && HasItems)
            {
                if (this.SelectedItem == null)
                {
                    this.SelectedIndex = 0;
                }
                UpdateSelectedItem();
            }
        }

        private void UpdateSelectedItem()
        {
            // ContainerFromItem gives null when no container has been generated yet, for example
            // before the first layout pass.
            _selectedListBoxItem = ItemContainerGenerator.ContainerFromItem(this.SelectedItem) as ListBoxItem;
            if (_selectedListBoxItem == null)
            {
                return;
            }

            var contentPresenter = FindVisualChild<ContentPresenter>(_selectedListBoxItem);
            if (contentPresenter == null || VisualTreeHelper.GetChildrenCount(contentPresenter) == 0)
            {
                // Queued at ApplicationIdle so it runs after pending layout and rendering have
                // built the presenter's content.
                Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(UpdateSelectedItem), DispatcherPriority.ApplicationIdle);
                return;
            }

            // Only the presenter's first visual child is checked; if that child is not a
            // TabSidebarItem, the property becomes null.
            var tabSidebarItem = VisualTreeHelper.GetChild(contentPresenter, 0) as TabSidebarItem;
            SetValue(SelectedTabSidebarItemProperty, tabSidebarItem);
        }

        /// <summary>
        /// Depth-first search that checks each child before that child's descendants, returns the
        /// first match in child order, and returns null when nothing matches.
        /// </summary>
        private TChildItem? FindVisualChild<TChildItem>(DependencyObject obj) where TChildItem : DependencyObject
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                if (child is TChildItem item)
                {
                    return item;
                }
                var childOfChild = FindVisualChild<TChildItem>(child);
                if (childOfChild != null)
                {
                    return childOfChild;
                }
            }
            return null;
        }
    }
}
