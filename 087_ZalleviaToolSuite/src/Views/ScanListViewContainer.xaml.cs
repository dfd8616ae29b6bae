/*
 * Hosts one ScanListView that is kept in a static field and shared by every container instance.
 * The first container creates it and attaches it only after its own DataContext first changes,
 * handing that context over. Later containers attach it right away. Each container empties its
 * grid on unload so the view can move to the next host.
 */
using System.Windows;
using Zallevia.DeviceServices.View.Views;
using Zallevia.MyProjects.Facade;
using System.Windows.Controls;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    /// Interaction logic for ScanListViewContainer.xaml
    /// </summary>
    public partial class ScanListViewContainer : UserControl
    {
        private static ScanListView _scanListView;

        public ScanListViewContainer()
        {
            InitializeComponent();
            if (_scanListView == null)
            {
                _scanListView = new ScanListView();
                // Only the creating instance waits for a DataContext change, so the shared view
                // keeps the first context it receives.
                DataContextChanged += OnDataContextChanged;
            }
            else
            {
                ScanListViewContainerGrid.Children.Add(_scanListView);
            }
            Unloaded += OnUnloaded;
            IsVisibleChanged += ScanListViewContainer_OnIsVisibleChanged;
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // The shared view cannot be added to another container's grid while it still has this
            // parent, so it is detached here.
            ScanListViewContainerGrid.Children.Clear();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _scanListView.DataContext = this.DataContext;
            DataContextChanged -= OnDataContextChanged;
            ScanListViewContainerGrid.Children.Add(_scanListView);
        }

        private void ScanListViewContainer_OnIsVisibleChanged(object sender,
            DependencyPropertyChangedEventArgs e)
        {
            // Tracks a tab event each time the container becomes visible while its DataContext is
            // a ScanTreeViewModel.
            if ((bool) e.NewValue && DataContext is ScanTreeViewModel viewModel)
            {
                viewModel.TrackTabEvent();
            }
        }
    }
}
