/*
 * Tree-based configurator view that reports the selected tree item to
 * MockScanConfiguratorViewModel and clears the selection on a mouse press. Selection changes set
 * MockDeviceItemToExtend. The mouse-down handler walks the generated item containers and deselects
 * every one that is selected.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.ToolSuite.ViewModels;

namespace Zallevia.ToolSuite.Views
{
    public partial class MockScanConfigurator
    {
        public MockScanConfigurator()
        {
            InitializeComponent();
        }

        private void TreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var treeView = sender as TreeView;
            if (treeView != null)
            {
                var viewModel = DataContext as MockScanConfiguratorViewModel;
                if (viewModel != null)
                {
                    // Becomes null when nothing is selected or the selected item is not a
                    // MockScanConfiguratorItem.
                    viewModel.MockDeviceItemToExtend = treeView.SelectedItem as MockScanConfiguratorItem;
                }
            }
        }

        private void TreeList_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var treeView = sender as TreeView;
            if (treeView != null)
            {
                // With nothing selected there is nothing to clear, so the container walk is
                // skipped.
                if (treeView.SelectedItem == null)
                {
                    return;
                }

                IEnumerable<TreeViewItem> treeViewListItems = GetTreeViewItems(treeView);
                IEnumerable<TreeViewItem> selectedTreeViewItems = treeViewListItems.Where(i => i.IsSelected);

                foreach (var selectedTreeViewItem in selectedTreeViewItems)
                {
                    selectedTreeViewItem.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// Walks depth-first, parent before children, and yields lazily; ContainerFromIndex returns
        /// null for items without generated containers, such as those under a collapsed node, so
        /// those items and their descendants are skipped.
        /// </summary>
        private IEnumerable<TreeViewItem> GetTreeViewItems(ItemsControl parent)
        {
            for (var i = 0; i < parent.Items.Count; i++)
            {
                var item = parent.ItemContainerGenerator.ContainerFromIndex(i) as TreeViewItem;
                if (item != null)
                {
                    yield return item;

                    foreach (TreeViewItem children in GetTreeViewItems(item))
                    {
                        yield return children;
                    }
                }
            }
        }
    }
}
