/*
 * Keeps the scan view model's StaysOpen flag set while the grid's context menu is open and clears
 * it when the menu closes. The view model used is the one cached on each data context change.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;

namespace Zallevia.DeviceServices.View.Views.DataGridViews
{
    public partial class DeviceConnectionScanView : UserControl
    {
        private DeviceConnectionScanViewModel _vm;
        
        public DeviceConnectionScanView()
        {
            DataContextChanged += OnDataContextChanged;
            InitializeComponent();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            // This becomes null when the new data context is not a scan view model.
            _vm = this.DataContext as DeviceConnectionScanViewModel;
        }

        private void ScanDataGrid_OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            _vm.StaysOpen = true;
        }

        private void DataGrid_OnContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            _vm.StaysOpen = false;
        }
    }
}
