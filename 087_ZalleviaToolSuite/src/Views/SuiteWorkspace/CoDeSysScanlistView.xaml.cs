/*
 * Code-behind for a scan list. Double-clicking a selected, valid scanned device asks the control's
 * view model to add the selected devices to the project. Clicking empty list space moves keyboard
 * focus back to the selected item or to the list. A flag stops the double-click path from running
 * again while the add call is still in progress.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using static Zallevia.ToolSuite.ViewModels.SuiteWorkspace.CoDeSysScanlistViewModel;

namespace Zallevia.ToolSuite.Views.SuiteWorkspace
{
    /// <summary>
    /// Interaction logic for CoDeSysScanlistView.xaml
    /// </summary>
    public partial class CoDeSysScanlistView : UserControl
    {
        /// <summary>
        /// This is set only while AddSelectedDevicesToProject runs. A second double-click that
        /// arrives during that call returns early instead of adding the devices again.
        /// </summary>
        private bool _multiInvocationBlock;

        public CoDeSysScanlistView()
        {
            InitializeComponent();
        }

        private void ItemsListView_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // OriginalSource is the element that was actually hit, and its DataContext is the
            // row's item. A double-click on anything whose DataContext is not a selected, valid
            // device item does nothing.
            if (e.OriginalSource is FrameworkElement frameworkElement
                && frameworkElement.DataContext is CdsScannedDeviceItem scannedDeviceItem
                && scannedDeviceItem.IsSelectedAndValid)
            {
                if (_multiInvocationBlock)
                    return;

                _multiInvocationBlock = true;
                try
                {
                    if (!(DataContext is IScanlistViewModel scanlistViewModel))
                        return;
                    scanlistViewModel.AddSelectedDevicesToProject();
                }
                finally
                {
                    // The flag is cleared in finally, so an exception from the add call, or the
                    // early return when DataContext is not a scan list view model, cannot leave
                    // double-clicks blocked for good.
                    _multiInvocationBlock = false;
                }
            }
        }

        private void ItemsListView_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.OriginalSource is ListBoxItem)
                return;

            // A click on empty list space moves focus to the container of the selected item, or to
            // the list if no item is selected or its container does not exist.
            var selectedItem = ItemsListView?.SelectedItem;
            if (!((selectedItem != null ? ItemsListView.ItemContainerGenerator.ContainerFromItem(selectedItem) : null) is ListBoxItem selectedListBoxItem))
                ItemsListView?.Focus();
            else
                selectedListBoxItem.Focus();
        }
    }
}
