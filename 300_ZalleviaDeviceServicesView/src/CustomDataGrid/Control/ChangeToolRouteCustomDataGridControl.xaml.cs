/*
 * Code-behind for a sortable device list built on the base grid's internal view. Clicking a column
 * header toggles a single ascending or descending sort on that column, replacing any other
 * column's sort. When the base grid builds a new view, this class adds an ascending status sort
 * and selects the first non-header row. Selection changes from the inner list are re-raised
 * through SelectionChanged, and SelectedItem is a plain bindable slot with no change callback.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;


namespace Zallevia.DeviceServices.View.CustomDataGrid.Control
{
    public partial class ChangeToolRouteCustomDataGridControl
    {
        public static readonly DependencyProperty SelectedItemProperty =
              DependencyProperty.Register(
                "SelectedItem",
                typeof(object),
                typeof(ChangeToolRouteCustomDataGridControl),
                  new PropertyMetadata(null));

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>
        /// Ascending and descending sorts are paired per column. SortDescription compares by
        /// property name and direction, so Contains in the click handlers matches these by value.
        /// </summary>
        private readonly SortDescription _sortDescriptionStatusIdentifier = new SortDescription(StatusText, ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionStatusIdentifierDescending = new SortDescription(StatusText, ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionName = new SortDescription(NameText, ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionNameDescending = new SortDescription(NameText, ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionDeviceType = new SortDescription(DeviceTypeText, ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionDeviceTypeDescending = new SortDescription(DeviceTypeText, ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionAddress = new SortDescription(AddressText, ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionAddressDescending = new SortDescription(AddressText, ListSortDirection.Descending);

        /// <summary>
        /// These names are constants, so the field initializers above may use them even though they
        /// appear earlier in the class. The address column sorts on AddrSort.
        /// </summary>
        private const string StatusText = "Status";
        private const string NameText = "DeviceName";
        private const string DeviceTypeText = "DeviceType";
        private const string AddressText = "AddrSort";


        public ChangeToolRouteCustomDataGridControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Works on the default collection view of ItemsSource; with no ItemsSource, GetDefaultView
        /// returns null and the click does nothing. If the ascending status sort is present, the
        /// list switches to descending. Otherwise (unsorted, sorted on another column, or already
        /// descending) it becomes ascending. Clear runs first so only one sort remains.
        /// </summary>
        private void ColumnDefinitionStatus_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            if (CollectionViewSource.GetDefaultView(ItemsSource) is CollectionView view)
            {
                if (!view.SortDescriptions.Contains(_sortDescriptionStatusIdentifier))
                {
                    view.SortDescriptions.Clear();
                    view.SortDescriptions.Add(_sortDescriptionStatusIdentifier);
                }
                else
                {
                    view.SortDescriptions.Clear();
                    view.SortDescriptions.Add(_sortDescriptionStatusIdentifierDescending);
                }
            }
        }

        /// <summary>
        /// Same toggle as the status column, on DeviceName: a first click sorts ascending, a second
        /// descending, a third ascending again.
        /// </summary>
        private void ColumnDefinitionName_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            if (CollectionViewSource.GetDefaultView(ItemsSource) is CollectionView view)
            {
                if (!view.SortDescriptions.Contains(_sortDescriptionName))
                {
                    view.SortDescriptions.Clear();
                    view.SortDescriptions.Add(_sortDescriptionName);
                }
                else
                {
                    view.SortDescriptions.Clear();
                    view.SortDescriptions.Add(_sortDescriptionNameDescending);
                }
            }
        }

        /// <summary>
        /// Same toggle on DeviceType; clicking it drops any sort set by another column.
        /// </summary>
        private void ColumnDefinitionDeviceType_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            if (CollectionViewSource.GetDefaultView(ItemsSource) is CollectionView view)
            {
                if (!view.SortDescriptions.Contains(_sortDescriptionDeviceType))
                {
                    view.SortDescriptions.Clear();
                    view.SortDescriptions.Add(_sortDescriptionDeviceType);
                }
                else
                {
                    view.SortDescriptions.Clear();
                    view.SortDescriptions.Add(_sortDescriptionDeviceTypeDescending);
                }
            }
        }

        /// <summary>
        /// Same toggle on AddrSort.
        /// </summary>
        private void ColumnDefinitionAddress_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            if (CollectionViewSource.GetDefaultView(ItemsSource) is CollectionView view)
            {
                if (!view.SortDescriptions.Contains(_sortDescriptionAddress))
                {
                    view.SortDescriptions.Clear();
                    view.SortDescriptions.Add(_sortDescriptionAddress);
                }
                else
                {
                    view.SortDescriptions.Clear();
                    view.SortDescriptions.Add(_sortDescriptionAddressDescending);
                }
            }
        }

        /// <summary>
        /// Runs after the base has applied its group and IsHeader sorts, so the status sort is
        /// added last and only orders rows within those. The null-conditional guards a missing
        /// view, and the first real row is selected once sorting is in place.
        /// </summary>
        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);
            internalListCollectionView?.SortDescriptions.Add(_sortDescriptionStatusIdentifier);
            SelectFirstInVisual();
        }

        /// <summary>
        /// Raised with the original sender and arguments unchanged, so handlers see the inner list,
        /// not this control, as sender.
        /// </summary>
        public event System.Windows.Controls.SelectionChangedEventHandler SelectionChanged;

        private void ListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectionChanged?.Invoke(sender, e);
        }
    }
}
