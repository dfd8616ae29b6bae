/*
 * Base for the custom grids. It copies ItemsSource into a private ListCollectionView, optionally
 * adds one header row per distinct ComponentPathTextual, and exposes that view through
 * InternalListCollectionView for binding. Setting ItemsSource rebuilds the headers, the item
 * observer and the view in that order, because the view build appends the stored headers; toggling
 * ShowHeaders rebuilds only the view. The view is sorted by group and then header-first, and it is
 * filtered so that collapsed groups hide their content. Subclasses plug in through the register
 * and deregister hooks, CheckFilterConditions and the change handlers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;


namespace Zallevia.DeviceServices.View.CustomDataGrid.Control
{
    public class DataGridBaseControl : UserControl
    {
        /// <summary>
        /// Any change rebuilds the view from the current ItemsSource and the last built Headers, so
        /// headers can be switched on or off without regrouping.
        /// </summary>
        public static readonly DependencyProperty ShowHeadersProperty =
           DependencyProperty.Register(
               "ShowHeaders",
               typeof(bool),
               typeof(DataGridBaseControl),
               new PropertyMetadata(false, PropertyChangedCallback));

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(
                "ItemsSource",
                typeof(IEnumerable),
                typeof(DataGridBaseControl),
                 new PropertyMetadata(null, ItemsSourcePropertyChangedCallback));

        public static readonly DependencyProperty InternalListCollectionViewProperty =
            DependencyProperty.Register(
                "InternalListCollectionView",
                typeof(ListCollectionView),
                typeof(DataGridBaseControl),
                new PropertyMetadata(null));

        /// <summary>
        /// Read only when the view is built; a later change has no effect until the next rebuild.
        /// </summary>
        public static readonly DependencyProperty GroupListSortDirectionProperty =
               DependencyProperty.Register(
                   "GroupListSortDirection",
                   typeof(ListSortDirection),
                   typeof(DataGridBaseControl),
                   new PropertyMetadata(ListSortDirection.Ascending));

        /// <summary>
        /// Snapshot of the items in ItemsSource, kept so the handlers attached to each item's
        /// PropertyChanged can be detached on the next rebuild.
        /// </summary>
        private ObservableCollection<object> _parametersObserserver;

        private static void PropertyChangedCallback(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var tableControl = (DataGridBaseControl)dependencyObject;
            tableControl.BuildNewInternalListCollectionView();
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public bool ShowHeaders
        {
            get => (bool)GetValue(ShowHeadersProperty);
            set => SetValue(ShowHeadersProperty, value);
        }

        // The ListView can bind here for source.
        public ListCollectionView InternalListCollectionView
        {
            get => (ListCollectionView)GetValue(InternalListCollectionViewProperty);
            set => SetValue(InternalListCollectionViewProperty, value);
        }

        public ListSortDirection GroupListSortDirection
        {
            get => (ListSortDirection)GetValue(GroupListSortDirectionProperty);
            set => SetValue(GroupListSortDirectionProperty, value);
        }

        /// <summary>
        /// One DataGridHeaderData per group, set by the ItemsSource callback before the view is
        /// built; null until a non-null ItemsSource arrives.
        /// </summary>
        private List<IsHeaderMarker> Headers { get; set; }

        public string GroupName => "ComponentPathTextual"; // Members via Reflection

        public void RefreshView()
        {
            InternalListCollectionView?.Refresh();
        }

        /// <summary>
        /// Requires InternalListCollectionView to be set. The group sort comes first, then IsHeader
        /// descending, so within each group the header precedes its content: items A1 and A2 in
        /// group A with header HA sort as HA, A1, A2. Without headers, only the IsHeader sort is
        /// added.
        /// </summary>
        protected void BaseSortingApply()
        {
            if (ShowHeaders)
            {
                InternalListCollectionView.SortDescriptions.Add(new SortDescription(GroupName, GroupListSortDirection));
            }

            InternalListCollectionView.SortDescriptions.Add(_sortDescriptionHeader);
        }

        /// <summary>
        /// Focus handler that selects the row receiving keyboard focus; sender must be a
        /// ListViewItem or the cast throws.
        /// </summary>
        protected void SelectCurrentItem(object sender, KeyboardFocusChangedEventArgs e)
        {
            ((ListViewItem)sender).IsSelected = true;
        }

        /// <summary>
        /// Headers are tested first because DataGridHeaderData also implements
        /// IsHeaderContentMarker. A collapsed header therefore stays visible while its content is
        /// hidden, and a header disappears only when none of its content passes
        /// CheckFilterConditions.
        /// </summary>
        private bool FilterHandler(object item)
        {
            if (item is DataGridHeaderData headerData)
            {
                return headerData.ContentList.Any(CheckFilterConditions);
            }

            if (item is IsHeaderContentMarker isHeaderContentMarkerItem && !isHeaderContentMarkerItem.IsExpanded)
            {
                return false; // Header is collapsed. No content is visible.
            }

            return CheckFilterConditions(item);
        }

        /// <summary>
        /// Override to filter rows; the base lets every row through, so headers show whenever they
        /// have any content.
        /// </summary>
        protected virtual bool CheckFilterConditions(object item)
        {
            return true; // In case of no filter condition implemented.
        }

        /// <summary>
        /// Scans the filtered, sorted view in order and makes the first non-header row current; if
        /// there is no such row, null is passed and no row becomes current.
        /// </summary>
        protected void SelectFirstInVisual()
        {
            var view = InternalListCollectionView;
            if (view != null)
            {
                object moveTo = null;
                for (var indexViewItems = 0; moveTo == null && view.Count > indexViewItems; indexViewItems++)
                {
                    var filteredItem = view.GetItemAt(indexViewItems);

                    if (!(filteredItem is DataGridHeaderData))
                    {
                        moveTo = filteredItem;
                    }
                }

                view.MoveCurrentTo(moveTo);
            }
        }

        /// <summary>
        /// Called after each new view is built, filtered and base-sorted; overrides can add
        /// lower-priority sorts and select rows.
        /// </summary>
        protected virtual void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
        }

        protected virtual void DeregisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
        }

        /// <summary>
        /// Runs after ItemsSource already holds the new value, so BuildObserver and the view build
        /// read it. Items are grouped by ComponentPathTextual in order of first appearance, and
        /// Equals also matches null paths. For example, paths A, B, A give two headers: A with two
        /// items and B with one. Setting ItemsSource to null skips this block and leaves the
        /// earlier view and headers in place.
        /// </summary>
        private static void ItemsSourcePropertyChangedCallback(DependencyObject o, DependencyPropertyChangedEventArgs args)
        {
            if (((DataGridBaseControl)o).InternalListCollectionView is { } currentView)
            {
                // Detaches the filter from the outgoing view so it no longer calls FilterHandler.
                currentView.Filter = null;
            }

            if (args.NewValue is IEnumerable newExpertList)
            {
                // Only items implementing IsHeaderContentMarker take part in grouping; other items
                // stay in the view without a header.
                var tempList = new List<object>(newExpertList.Cast<object>()).
                    Where(x => x is IsHeaderContentMarker).ToList();
                var headers = tempList.Cast<IsHeaderContentMarker>().ToList();
                var tempHeaderList = new List<IsHeaderMarker>();

                foreach (var item in headers)
                {
                    var groupText = item?.ComponentPathTextual;

                    if (!tempHeaderList.Any(x => Equals(x.ComponentPathTextual, groupText)))
                    {
                        var workstepList = new List<IsHeaderContentMarker>(headers.Where(x => Equals(x.ComponentPathTextual, groupText)));
                        var headerData = new DataGridHeaderData(groupText, workstepList);
                        // Expanding or collapsing a header refreshes the control's current view,
                        // so FilterHandler re-evaluates which rows of that group are visible.
                        headerData.ExpandedChanged += (sender, eventArgs) =>
                        {
                            ((DataGridBaseControl)o).RefreshView();
                        };

                        tempHeaderList.Add(headerData);
                    }
                }

                ((DataGridBaseControl)o).Headers = tempHeaderList;
                ((DataGridBaseControl)o).BuildObserver();
                ((DataGridBaseControl)o).BuildNewInternalListCollectionView();
            }
        }

        /// <summary>
        /// Detaches handlers from the previous snapshot first, so items that appear in successive
        /// sources are not subscribed twice.
        /// </summary>
        private void BuildObserver()
        {
            if (_parametersObserserver != null)
            {
                _parametersObserserver.CollectionChanged -= CollectionChanged;
                foreach (var item in _parametersObserserver)
                {
                    if (item is INotifyPropertyChanged parameter)
                    {
                        parameter.PropertyChanged -= ParameterInListChanged;
                    }
                }
            }

            _parametersObserserver = null;

            if (ItemsSource == null)
            {
                return;
            }
            _parametersObserserver = new ObservableCollection<object>(ItemsSource.Cast<object>());
            _parametersObserserver.CollectionChanged += CollectionChanged;
            foreach (var item in _parametersObserserver)
            {
                if (item is INotifyPropertyChanged parameter)
                {
                    parameter.PropertyChanged += ParameterInListChanged;
                }
            }
        }

        protected virtual void ParameterInListChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
        }

        protected virtual void CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            RefreshView();
        }

        /// <summary>
        /// Deregister receives the old view before it is cleared. Headers are appended to a copy of
        /// the items, so their position comes only from the sort. The filter is assigned before
        /// sorting and registration.
        /// </summary>
        protected virtual void BuildNewInternalListCollectionView()
        {
            DeregisterInternalListCollectionView(InternalListCollectionView);

            InternalListCollectionView = null;

            if (ItemsSource == null)
            {
                return;
            }

            var tempList = new List<object>(ItemsSource.Cast<object>());
            if (ShowHeaders)
            {
                tempList.AddRange(Headers);
            }
            var view = new ListCollectionView(tempList)
            {
                Filter = FilterHandler
            };

            InternalListCollectionView = view;
            BaseSortingApply();
            RegisterInternalListCollectionView(view);
        }

        /// <summary>
        /// DataGridHeaderData reports IsHeader true, and descending order puts true before false,
        /// so headers lead their group.
        /// </summary>
        private readonly SortDescription _sortDescriptionHeader = new SortDescription("IsHeader", ListSortDirection.Descending);
    }
}
