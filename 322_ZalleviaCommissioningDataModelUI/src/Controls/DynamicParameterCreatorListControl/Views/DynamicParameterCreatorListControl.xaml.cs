/*
 * Shows a list of wrapped dynamic parameter creator entries with text search, five optional column
 * filters and click-to-toggle column sorting. CheckFilterConditions decides per item whether it
 * stays visible, and RefreshViewAndResetFlags re-runs that check and clears the five
 * refresh-needed flags. Item property changes only raise those flags, on the dispatcher thread.
 * Collection changes, filter popups closed with apply, and the RefreshFilter handler trigger the
 * actual refresh. Column clicks rebuild the InternalListCollectionView sort descriptions each
 * time, and registering the view adds a default ascending sort on the identifier path.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.FilterControls.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;
using System.ComponentModel;
using System.Windows.Data;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.Views;
using Zallevia.ProductDefinition.UI.WPF.Controls;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.DynamicParameterCreatorListControl.Views
{
    public partial class DynamicParameterCreatorListControl : ListGroupingBaseControl
    {
        /// <summary>
        /// InitializeComponent loads the XAML and assigns the named toggle buttons that the popup
        /// handlers below uncheck, so it must run before any handler fires.
        /// </summary>
        public DynamicParameterCreatorListControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// These strings serve as sort property paths and as PropertyChanged names matched in
        /// ItemInListChanged, so they must equal the item properties' names exactly. A mismatched
        /// sort path sorts silently by nothing, and a mismatched change name never raises its flag.
        /// </summary>
        private const string ParameterIdentifierText = "Address";
        private const string NameText = "Name";
        private const string ObjectValueText = "ObjectValue";
        private const string UnitText = "Unit";
        private const string AdornerText = "AdornerOrderCriterion";



        /// <summary>
        /// Each filter view model is optional: when it is null, CheckFilterConditions skips that
        /// filter and ItemInListChanged sets the matching refresh flag to false rather than true.
        /// </summary>
        public static readonly DependencyProperty IdFilterViewModelProperty =
             DependencyProperty.Register("IdFilterViewModel", typeof(IdFilterViewModel), typeof(DynamicParameterCreatorListControl), new PropertyMetadata(null));
        public IdFilterViewModel IdFilterViewModel
        {
            get => (IdFilterViewModel)GetValue(IdFilterViewModelProperty);
            set => SetValue(IdFilterViewModelProperty, value);
        }

        public static readonly DependencyProperty NameFilterViewModelProperty =
            DependencyProperty.Register("NameFilterViewModel", typeof(NameFilterViewModel), typeof(DynamicParameterCreatorListControl), new PropertyMetadata(null));
        public NameFilterViewModel NameFilterViewModel
        {
            get => (NameFilterViewModel)GetValue(NameFilterViewModelProperty);
            set => SetValue(NameFilterViewModelProperty, value);
        }

        public static readonly DependencyProperty ValueFilterViewModelProperty =
             DependencyProperty.Register("ValueFilterViewModel", typeof(ValueFilterViewModel), typeof(DynamicParameterCreatorListControl), new PropertyMetadata(null));
        public ValueFilterViewModel ValueFilterViewModel
        {
            get => (ValueFilterViewModel)GetValue(ValueFilterViewModelProperty);
            set => SetValue(ValueFilterViewModelProperty, value);
        }

        public static readonly DependencyProperty ParameterUnitFilterViewModelProperty =
            DependencyProperty.Register("ParameterUnitFilterViewModel", typeof(ParameterUnitFilterViewModel), typeof(DynamicParameterCreatorListControl), new PropertyMetadata(null));
        public ParameterUnitFilterViewModel ParameterUnitFilterViewModel
        {
            get => (ParameterUnitFilterViewModel)GetValue(ParameterUnitFilterViewModelProperty);
            set => SetValue(ParameterUnitFilterViewModelProperty, value);
        }

        public static readonly DependencyProperty AdornerFilterViewModelProperty =
             DependencyProperty.Register("AdornerFilterViewModel", typeof(ParameterAdornerFilterViewModel), typeof(DynamicParameterCreatorListControl), new PropertyMetadata(null));
        public ParameterAdornerFilterViewModel AdornerFilterViewModel
        {
            get => (ParameterAdornerFilterViewModel)GetValue(AdornerFilterViewModelProperty);
            set => SetValue(AdornerFilterViewModelProperty, value);
        }


        public static readonly DependencyProperty PopUpIdStringProperty =
             DependencyProperty.Register("PopUpIdString", typeof(string), typeof(DynamicParameterCreatorListControl), new PropertyMetadata(null));

        public string PopUpIdString
        {
            get => (string)GetValue(PopUpIdStringProperty);
            set => SetValue(PopUpIdStringProperty, value);
        }

        /// <summary>
        /// The five refresh flags default to false and are all cleared together by
        /// RefreshViewAndResetFlags.
        /// </summary>
        public static readonly DependencyProperty AdornerRefreshNeededProperty =
             DependencyProperty.Register("AdornerRefreshNeeded", typeof(bool), typeof(DynamicParameterCreatorListControl), new PropertyMetadata(false));

        public bool AdornerRefreshNeeded
        {
            get => (bool)GetValue(AdornerRefreshNeededProperty);
            set => SetValue(AdornerRefreshNeededProperty, value);
        }
        public static readonly DependencyProperty NameRefreshNeededProperty =
            DependencyProperty.Register("NameRefreshNeeded", typeof(bool), typeof(DynamicParameterCreatorListControl), new PropertyMetadata(false));

        public bool NameRefreshNeeded
        {
            get => (bool)GetValue(NameRefreshNeededProperty);
            set => SetValue(NameRefreshNeededProperty, value);
        }
        public static readonly DependencyProperty ValueRefreshNeededProperty =
            DependencyProperty.Register("ValueRefreshNeeded", typeof(bool), typeof(DynamicParameterCreatorListControl), new PropertyMetadata(false));

        public bool ValueRefreshNeeded
        {
            get => (bool)GetValue(ValueRefreshNeededProperty);
            set => SetValue(ValueRefreshNeededProperty, value);
        }
        public static readonly DependencyProperty IdentifierRefreshNeededProperty =
             DependencyProperty.Register("IdentifierRefreshNeeded", typeof(bool), typeof(DynamicParameterCreatorListControl), new PropertyMetadata(false));

        public bool IdentifierRefreshNeeded
        {
            get => (bool)GetValue(IdentifierRefreshNeededProperty);
            set => SetValue(IdentifierRefreshNeededProperty, value);
        }
        public static readonly DependencyProperty UnitRefreshNeededProperty =
                 DependencyProperty.Register("UnitRefreshNeeded", typeof(bool), typeof(DynamicParameterCreatorListControl), new PropertyMetadata(false));

        public bool UnitRefreshNeeded
        {
            get => (bool)GetValue(UnitRefreshNeededProperty);
            set => SetValue(UnitRefreshNeededProperty, value);
        }

        /// <summary>
        /// The base refresh runs first, then every flag is cleared, so the flags read false once
        /// the view reflects the current filter state.
        /// </summary>
        protected override void RefreshViewAndResetFlags()
        {
            base.RefreshViewAndResetFlags();
            AdornerRefreshNeeded = false;
            IdentifierRefreshNeeded = false;
            NameRefreshNeeded = false;
            UnitRefreshNeeded = false;
            ValueRefreshNeeded = false;
        }
        #region Filter Commands

        /// <summary>
        /// Each filter has two close handlers. The apply variant unchecks its toggle button and
        /// refreshes, so CheckFilterConditions re-runs with the new filter settings. The plain
        /// variant only unchecks it, leaving the visible items as they were.
        /// </summary>
        private void OnCloseIdFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            IdFilterToggleButton.IsChecked = false;
            RefreshViewAndResetFlags();
        }
        private void OnCloseIdFilterPopup(object sender, EventArgs e)
        {
            IdFilterToggleButton.IsChecked = false;
        }

        private void OnCloseNameFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            NameFilterToggleButton.IsChecked = false;
            RefreshViewAndResetFlags();
        }
        private void OnCloseNameFilterPopup(object sender, EventArgs e)
        {
            NameFilterToggleButton.IsChecked = false;
        }

        private void OnCloseValueFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            ValueFilterToggleButton.IsChecked = false;
            RefreshViewAndResetFlags();

        }
        private void OnCloseValueFilterPopup(object sender, EventArgs e)
        {
            ValueFilterToggleButton.IsChecked = false;
        }

        private void OnCloseUnitFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            UnitFilterToggleButton.IsChecked = false;
            RefreshViewAndResetFlags();

        }
        private void OnCloseUnitFilterPopup(object sender, EventArgs e)
        {
            UnitFilterToggleButton.IsChecked = false;
        }

        private void OnCloseAdornerFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            AdornerFilterToggleButton.IsChecked = false;
            RefreshViewAndResetFlags();

        }
        private void OnCloseAdornerFilterPopup(object sender, EventArgs e)
        {
            AdornerFilterToggleButton.IsChecked = false;
        }
        #endregion

        /// <summary>
        /// An item passes unless a check rejects it, and the first failing check returns false at
        /// once. Items that are not a DynamicParameterCreatorWrapper, or whose
        /// AppendixParameterWrapper container is not an IDynamicParameterCreatorAppendixParameter,
        /// skip every check and are always shown.
        /// </summary>
        public override bool CheckFilterConditions(object item)
        {
            var element = (item as DynamicParameterCreatorWrapper)?.AppendixParameterWrapper;
            var container =  (element?.Container as IDynamicParameterCreatorAppendixParameter);
            if (container != null)
            {
                // Null, empty or whitespace-only search text, such as "  ", disables the text
                // check. Otherwise the container itself is searched, with false passed as the
                // second ContainsText argument.
                if (!string.IsNullOrWhiteSpace(SearchText) && !container.ContainsText(SearchText, false))
                {
                    return false;
                }
                // The filter view models receive the AppendixParameterWrapper element rather than
                // the outer wrapper or its container.
                if (IdFilterViewModel != null && !IdFilterViewModel.FilterApply(element))
                {
                    return false;
                }
                if (NameFilterViewModel != null && !NameFilterViewModel.FilterApply(element))
                {
                    return false;
                }

                if (ValueFilterViewModel != null && !ValueFilterViewModel.FilterApply(element))
                {
                    return false;
                }
                if (ParameterUnitFilterViewModel != null && !ParameterUnitFilterViewModel.FilterApply(element))
                {
                    return false;
                }

                if (AdornerFilterViewModel != null && !AdornerFilterViewModel.FilterApply(element))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// SortDescription is a struct compared by property name and direction, so Contains below
        /// matches any description with the same path and direction, not just this instance.
        /// </summary>
        private readonly SortDescription _sortDescriptionParameterIdentifier = new SortDescription(ParameterIdentifierText, ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionParameterIdentifierDescending = new SortDescription(ParameterIdentifierText, ListSortDirection.Descending);

        /// <summary>
        /// If the ascending identifier sort is absent, the view is switched to ascending; otherwise
        /// it is switched to descending. For example, after registration the ascending sort is
        /// present, so the first Id click sorts descending. The second click finds no ascending
        /// description and goes back to ascending.
        /// </summary>
        private void ColumnDefinitionId_OnClick(object sender, RoutedEventArgs e)
        {

            var view = InternalListCollectionView;
            if (view != null)
            {
                if (!view.SortDescriptions.Contains(_sortDescriptionParameterIdentifier))
                {
                    // The descriptions are cleared before each switch so only one column sort is
                    // active. Any descriptions BaseSortingApply adds come before the column's, so
                    // they take precedence in the sort order.
                    view.SortDescriptions.Clear();
                    BaseSortingApply();
                    view.SortDescriptions.Add(_sortDescriptionParameterIdentifier);
                }
                else
                {
                    view.SortDescriptions.Clear();
                    BaseSortingApply();
                    view.SortDescriptions.Add(_sortDescriptionParameterIdentifierDescending);
                }
            }
            else
            {
                // Only the property getter runs here; no sort is applied when the view is null.
                var _ = InternalListCollectionView;
            }
        }
        private readonly SortDescription _sortDescriptionName = new SortDescription(NameText, ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionNameDescending = new SortDescription(NameText, ListSortDirection.Descending);

        /// <summary>
        /// Uses the same toggle as the Id column on the name path: ascending when the ascending
        /// name sort is absent, descending when it is present.
        /// </summary>
        private void ColumnDefinitionName_OnClick(object sender, RoutedEventArgs e)
        {
            var view = InternalListCollectionView;
            if (view != null)
            {
                if (!view.SortDescriptions.Contains(_sortDescriptionName))
                {
                    view.SortDescriptions.Clear();
                    BaseSortingApply();
                    view.SortDescriptions.Add(_sortDescriptionName);
                }
                else
                {
                    view.SortDescriptions.Clear();
                    BaseSortingApply();
                    view.SortDescriptions.Add(_sortDescriptionNameDescending);
                }
            }
            else
            {
                var _ = InternalListCollectionView;
            }
        }

        private void ColumnDefinitionValue_OnClick(object sender, RoutedEventArgs e)
        {
           // not supported
        }

        private readonly SortDescription _sortDescriptionUnit = new SortDescription(UnitText, ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionUnitDescending = new SortDescription(UnitText, ListSortDirection.Descending);

        /// <summary>
        /// Uses the same toggle on the unit path. An item lacking that property sorts by an
        /// unresolved value rather than failing.
        /// </summary>
        private void ColumnDefinitionUnit_OnClick(object sender, RoutedEventArgs e)
        {
            var view = InternalListCollectionView;
            if (view != null)
            {
                if (!view.SortDescriptions.Contains(_sortDescriptionUnit))
                {
                    view.SortDescriptions.Clear();
                    BaseSortingApply();
                    view.SortDescriptions.Add(_sortDescriptionUnit);
                }
                else
                {
                    view.SortDescriptions.Clear();
                    BaseSortingApply();
                    view.SortDescriptions.Add(_sortDescriptionUnitDescending);
                }
            }
            else
            {
                var _ = InternalListCollectionView;
            }
        }

        private readonly SortDescription _sortDescriptionAdorner = new SortDescription(AdornerText, ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionAdornerDescending = new SortDescription(AdornerText, ListSortDirection.Descending);

        /// <summary>
        /// Uses the same toggle on the adorner order criterion path, which is also the property
        /// name that raises AdornerRefreshNeeded in ItemInListChanged.
        /// </summary>
        private void ColumnDefinitionAdorner_OnClick(object sender, RoutedEventArgs e)
        {
            var view = InternalListCollectionView;
            if (view != null)
            {
                if (!view.SortDescriptions.Contains(_sortDescriptionAdorner))
                {
                    view.SortDescriptions.Clear();
                    BaseSortingApply();
                    view.SortDescriptions.Add(_sortDescriptionAdorner);
                }
                else
                {
                    view.SortDescriptions.Clear();
                    BaseSortingApply();
                    view.SortDescriptions.Add(_sortDescriptionAdornerDescending);
                }
            }
            else
            {
                var _ = InternalListCollectionView;
            }
        }

        #region ListGrouping Overrides

        /// <summary>
        /// The base registration runs first, then the default ascending identifier sort is appended
        /// without clearing, so base descriptions keep priority. Selecting the first entry
        /// afterwards lets the selection follow the sorted order. A null view skips the sort but
        /// still selects.
        /// </summary>
        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);
            internalListCollectionView?.SortDescriptions.Add(_sortDescriptionParameterIdentifier);
            SelectFirstInVisual();
        }

        /// <summary>
        /// An empty or null property name means every property may have changed, so all three
        /// checks match. A named change matches at most one. For example, "Name" with a name filter
        /// set raises NameRefreshNeeded only, leaving the adorner and value flags untouched.
        /// </summary>
        protected override void ItemInListChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
                if (string.IsNullOrEmpty(propertyChangedEventArgs?.PropertyName) ||
                    Equals(propertyChangedEventArgs.PropertyName, AdornerText))
                {

                    // The flag is set through Dispatcher.InvokeAsync, so the dependency property
                    // is written on the UI thread after this handler returns, even when the item
                    // raised the change elsewhere. The flag becomes true only when the matching
                    // filter exists and false otherwise.
                    Dispatcher?.InvokeAsync(() => AdornerRefreshNeeded = AdornerFilterViewModel != null);
                }
                if (string.IsNullOrEmpty(propertyChangedEventArgs?.PropertyName) ||
                    Equals(propertyChangedEventArgs.PropertyName, ObjectValueText))
                {
                    Dispatcher?.InvokeAsync(() => ValueRefreshNeeded = ValueFilterViewModel != null);
                }
                if (string.IsNullOrEmpty(propertyChangedEventArgs?.PropertyName) ||
                    Equals(propertyChangedEventArgs.PropertyName, NameText))
                {
                    Dispatcher?.InvokeAsync(() => NameRefreshNeeded = NameFilterViewModel != null);
                }
        }
        #endregion


        /// <summary>
        /// Any change to the collection, whatever its kind, refreshes the view at once and clears
        /// every flag, so items that were added pass through CheckFilterConditions.
        /// </summary>
        protected override void CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            RefreshViewAndResetFlags();
        }

        /// <summary>
        /// This routed event handler gives a UI action the same refresh-and-clear path as the
        /// filter popups.
        /// </summary>
        private void RefreshFilter(object sender, RoutedEventArgs e)
        {
            RefreshViewAndResetFlags();
        }

        /// <summary>
        /// Every header gets a MergeResultListGroupingControlHeaderRowViewModel built from the
        /// header and its content markers, whatever the header's kind.
        /// </summary>
        protected override ListGroupingControlHeaderRowViewModel CreateListGroupingControlHeaderData(IListGroupingControlHeader header, IEnumerable<IsHeaderContentMarker> list)
        {
            return new MergeResultListGroupingControlHeaderRowViewModel(header, list);
        }
    }
}
