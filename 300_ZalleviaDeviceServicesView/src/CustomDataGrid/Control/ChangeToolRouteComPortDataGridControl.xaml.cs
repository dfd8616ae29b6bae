/*
 * Toggles the sort order of the grid's items when a column header is clicked, and exposes a
 * bindable SelectedItem. Both click handlers pass a pair of prebuilt sort descriptions to one
 * helper. That helper reads the default collection view of ItemsSource and replaces its sort with
 * a single entry.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Zallevia.DeviceServices.View.CustomDataGrid.Control
{
    /// <summary>
    /// Interaction logic for ChangeToolRouteComPortDataGridControl.xaml
    /// </summary>
    public partial class ChangeToolRouteComPortDataGridControl
    {
        private const string SortPropertyName = "DeviceName";
        private const string SortPropertyDescription = "DeviceDescription";
        /// <summary>
        /// These are built once so that Contains in SetSortDescription can match them by property
        /// name and direction.
        /// </summary>
        private readonly SortDescription _sortNameAscending = new SortDescription(SortPropertyName, ListSortDirection.Ascending);
        private readonly SortDescription _sortNameDescending = new SortDescription(SortPropertyName, ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionAscending = new SortDescription(SortPropertyDescription, ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionDescending = new SortDescription(SortPropertyDescription, ListSortDirection.Descending);

        public ChangeToolRouteComPortDataGridControl()
        {
            InitializeComponent();
        }

        public object SelectedItem
        {
            get
            {
                return GetValue(SelectedItemProperty);
            }
            set
            {
                SetValue(SelectedItemProperty, value);
            }
        }

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(ChangeToolRouteComPortDataGridControl), new PropertyMetadata(null));

        /// <summary>
        /// Sorts by DeviceName, the property held in SortPropertyName.
        /// </summary>
        private void ColumnDefinitionPort_OnClick(object sender, RoutedEventArgs e)
        {
            SetSortDescription(_sortNameAscending, _sortNameDescending);
        }

        /// <summary>
        /// Sorts by DeviceDescription.
        /// </summary>
        private void ColumnDefinitionName_OnClick(object sender, RoutedEventArgs e)
        {
            SetSortDescription(_sortDescriptionAscending, _sortDescriptionDescending);
        }

        private void SetSortDescription(SortDescription sortAscending, SortDescription sortDescending)
        {
            var view = CollectionViewSource.GetDefaultView(ItemsSource);

            // The helper does nothing when there is no view, the view cannot sort, or it has no
            // items.
            if (view is null)
            {
                return;
            }

            if (!view.CanSort)
            {
                return;
            }

            if (view.IsEmpty)
            {
                return;
            }

            // Only the exact ascending entry flips to descending. Any other state, including
            // descending or another column's sort, yields ascending, so repeated clicks go
            // ascending, descending, ascending.
            var sortDescription = view.SortDescriptions.Contains(sortAscending)
                ? sortDescending
                : sortAscending;

            // Clearing first keeps a single sort key, so clicking another column drops the
            // previous one.
            view.SortDescriptions.Clear();
            view.SortDescriptions.Add(sortDescription);
        }
    }
}
