using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Localization;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.FilterControls.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.FilterControls.Views;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.Views;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers.Arrays;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.UI.WPF.Controls;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.Views;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterAndMethodListControl.Views
{
    /// <summary>
    /// This control shows a list of parameters including id, name and (optional) value, unit or hex-value. The data-source has to be passed as internalListCollectionView.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [SuppressMessage("Microsoft.Maintainability", "CA1506: AvoidExcessiveClassCoupling", Justification = "Constructor is just called once. If control is added to the resource section it is called more often.")]
    public partial class ParameterAndMethodListControl
    {
        #region fields

        // ParameterAndMethodListControl
        private IEnumerable<ParameterArrayWrapper> _currentArrayHeaders;

        // Sort
        private readonly SortDescription _sortDescriptionArrayHeader = new SortDescription("IsArrayHeader", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionAdorner = new SortDescription("AdornerOrderCriterion", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionAdornerDescending = new SortDescription("AdornerOrderCriterion", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionName = new SortDescription("Name", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionNameDescending = new SortDescription("Name", ListSortDirection.Descending);
        /// <summary>
        /// The ascending and descending instances are reused so that Contains can detect which
        /// direction is currently active.
        /// </summary>
        private readonly SortDescription _sortDescriptionParameterIdentifier = new SortDescription("Address.IndifferentAddressOrderer", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionParameterIdentifierDescending = new SortDescription("Address.IndifferentAddressOrderer", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionUnit = new SortDescription("Unit", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionUnitDescending = new SortDescription("Unit", ListSortDirection.Descending);

        /// <summary>
        /// These strings must match the property names raised by the wrapped items, since
        /// ItemInListChanged compares them literally.
        /// </summary>
        private const string ParameterIdentifierText = "Address.IndifferentAddressOrderer";
        private const string NameText = "Name";
        private const string ObjectValueText = "BindableValueText";
        private const string UnitText = "Unit";
        private const string AdornerText = "AdornerOrderCriterion";

        /// <summary>
        /// This is the sort key for array grouping. It must match the wrapper property that
        /// CreateAdditionalMarkers groups by.
        /// </summary>
        private const string ParameterArrayName = "ParameterArrayAddress";

        #endregion

        #region constructor

        public ParameterAndMethodListControl()
        {
            InitializeComponent();
        }

        #endregion

        #region properties

        private IEnumerable<ParameterArrayWrapper> CurrentArrayHeaders
        {
            get => _currentArrayHeaders;
            set
            {
                // The handlers are removed from the old headers before the field is replaced.
                // Otherwise discarded headers would keep the control subscribed, and a header
                // assigned twice would refresh twice. Assigning null only unsubscribes.
                if (_currentArrayHeaders != null)
                {
                    foreach (var arrayHeader in _currentArrayHeaders)
                    {
                        arrayHeader.PropertyChanged -= HandlePropertyIsArrayExpandedChanged;
                    }
                }

                _currentArrayHeaders = value;
                if (value != null)
                {
                    foreach (var arrayHeader in value)
                    {
                        arrayHeader.PropertyChanged += HandlePropertyIsArrayExpandedChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Collection of additional filter criteria
        /// </summary>
        public IEnumerable<BaseFilterViewModel> AdditionalFilterViewModels
        {
            get => (IEnumerable<BaseFilterViewModel>)GetValue(AdditionalFilterViewModelsProperty);
            set => SetValue(AdditionalFilterViewModelsProperty, value);
        }

        /// <summary>
        /// AdditionalParameterFilterCriteria
        /// </summary>
        public IAdditionalParameterFilterCriteria AdditionalParameterFilterCriteria
        {
            get => (IAdditionalParameterFilterCriteria)GetValue(AdditionalParameterFilterCriteriaProperty);
            set => SetValue(AdditionalParameterFilterCriteriaProperty, value);
        }

        /// <summary>
        /// ViewModel referring to the Adorner-filter
        /// </summary>
        public ParameterAdornerFilterViewModel AdornerFilterViewModel
        {
            get => (ParameterAdornerFilterViewModel)GetValue(AdornerFilterViewModelProperty);
            set => SetValue(AdornerFilterViewModelProperty, value);
        }

        /// <summary>
        /// Indicates that Adorner was changed, so the filter needs a refresh
        /// </summary>
        public bool AdornerRefreshNeeded
        {
            get => (bool)GetValue(AdornerRefreshNeededProperty);
            set => SetValue(AdornerRefreshNeededProperty, value);
        }

        /// <summary>
        /// Command for copying the (filtered) list to the clipboard
        /// </summary>
        public RelayCommand CopyParametersToClipboardCommand
        {
            get => (RelayCommand)GetValue(CopyParametersToClipboardCommandProperty);
            set => SetValue(CopyParametersToClipboardCommandProperty, value);
        }

        /// <summary>
        /// Indicates that Identifier was changed, so the filter needs a refresh
        /// </summary>
        public bool IdentifierRefreshNeeded
        {
            get => (bool)GetValue(IdentifierRefreshNeededProperty);
            set => SetValue(IdentifierRefreshNeededProperty, value);
        }

        /// <summary>
        /// ViewModel referring to the Id-filter
        /// </summary>
        public IdFilterViewModel IdFilterViewModel
        {
            get => (IdFilterViewModel)GetValue(IdFilterViewModelProperty);
            set => SetValue(IdFilterViewModelProperty, value);
        }

        /// <summary>
        /// ViewModel referring to the Name-filter
        /// </summary>
        public NameFilterViewModel NameFilterViewModel
        {
            get => (NameFilterViewModel)GetValue(NameFilterViewModelProperty);
            set => SetValue(NameFilterViewModelProperty, value);
        }

        /// <summary>
        /// Indicates that Name was changed, so the filter needs a refresh
        /// </summary>
        public bool NameRefreshNeeded
        {
            get => (bool)GetValue(NameRefreshNeededProperty);
            set => SetValue(NameRefreshNeededProperty, value);
        }

        /// <summary>
        /// AddressId of Popup for test purpose
        /// </summary>
        public string PopUpIdString
        {
            get => (string)GetValue(PopUpIdStringProperty);
            set => SetValue(PopUpIdStringProperty, value);
        }

        /// <summary>
        /// Gets or sets whether a dedicated copy-paste-manager for ParameterLists is in use
        /// </summary>
        public bool IsDedicatedParameterListCopyPasteManagerAvailable
        {
            get => (bool)GetValue(IsDedicatedParameterListCopyPasteManagerAvailableProperty);
            set => SetValue(IsDedicatedParameterListCopyPasteManagerAvailableProperty, value);
        }

        /// <summary>
        /// ViewModel holding filter-informations for the Unit-filter
        /// </summary>
        public ParameterUnitFilterViewModel UnitFilterViewModel
        {
            get => (ParameterUnitFilterViewModel)GetValue(UnitFilterViewModelProperty);
            set => SetValue(UnitFilterViewModelProperty, value);
        }

        /// <summary>
        /// Indicates that Unit was changed, so the filter needs a refresh
        /// </summary>
        public bool UnitRefreshNeeded
        {
            get => (bool)GetValue(UnitRefreshNeededProperty);
            set => SetValue(UnitRefreshNeededProperty, value);
        }

        /// <summary>
        /// ViewModel holding filter-informations for the Value-filter
        /// </summary>
        public ValueFilterViewModel ValueFilterViewModel
        {
            get => (ValueFilterViewModel)GetValue(ValueFilterViewModelProperty);
            set => SetValue(ValueFilterViewModelProperty, value);
        }

        /// <summary>
        /// Indicates that Value was changed, so the filter needs a refresh
        /// </summary>
        public bool ValueRefreshNeeded
        {
            get => (bool)GetValue(ValueRefreshNeededProperty);
            set => SetValue(ValueRefreshNeededProperty, value);
        }

        #endregion

        #region methods

        /// <summary>
        /// Is called if the <see cref="AdornerFilterViewModel"/> changed
        /// </summary>
        /// <param name="d">Object the PropertyChanged Event belongs to</param>
        /// <param name="e">EventArgs with Informations about changed value</param>
        private static void AdornerFilterViewModelPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var parameterAndMethodListControl = (ParameterAndMethodListControl)d;

            // Register to PropertyChanged Event if is called first time, unregister if old value is not null
            if (e.OldValue is ParameterAdornerFilterViewModel parameterAdornerFilterViewModel)
            {
                parameterAdornerFilterViewModel.PropertyChanged -= parameterAndMethodListControl.HandleAdornerFilterViewModelPropertyChanged;
            }

            if (e.NewValue is ParameterAdornerFilterViewModel newParameterAdornerFilterViewModel)
            {
                newParameterAdornerFilterViewModel.PropertyChanged += parameterAndMethodListControl.HandleAdornerFilterViewModelPropertyChanged;
            }
        }

        /// <summary>
        /// If <see cref="AdornerFilterViewModel"/> is changed, refresh view
        /// </summary>
        /// <param name="sender">Object the PropertyChanged Event belongs to, usually the AdornerFilterViewModel because it is subscribed in the callback above</param>
        /// <param name="e">EventArgs with Information about changed value</param>
        private void HandleAdornerFilterViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of IsOnlineValue, or a notification for all properties (a null or
            // empty name), can affect the adorner filter. Other property changes on the view model
            // are ignored.
            if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != "IsOnlineValue")
            {
                return;
            }

            // The flag is set on the dispatcher, so it works even when the notification arrives
            // from another thread. Dispatcher is null-checked, and if it is null nothing is
            // flagged.
            Dispatcher?.InvokeAsync(() =>
            {
                // The flag is OR-ed, so once it is set it stays set until RefreshViewAndResetFlags
                // clears it. It is raised only while the adorner filter is active, since an
                // inactive filter cannot change the visible rows.
                AdornerRefreshNeeded |= (AdornerFilterViewModel?.IsFilterActive).GetValueOrDefault();
            });
        }

        /// <summary>
        /// UserControl is only call at first usage. Further initiations line within the dataTemplate are only adjusting TargetType but not the UserControl itself.
        /// </summary>
        /// <param name="d">Object the PropertyChanged Event belongs to</param>
        /// <param name="e">EventArgs with Informations about changed value</param>
        private static void AdditionalParameterFilterCriteriaPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            //if something old value is null, if something new value is null or if something old value is set but new value
            //is not set - in all these three cases:
            //Unsubscribe old listener and subscribe new listener if values are not null

            var parameterListControl = (ParameterAndMethodListControl)d;
            // The same swap applies to the additional criteria: the old subscription is removed
            // and the new one added, and null on either side is skipped.
            if (e.OldValue is IAdditionalParameterFilterCriteria oldValue)
            {
                oldValue.FilterCriteriaChanged -= parameterListControl.AdditionalParameterFilterCriteriaOnFilterCriteriaChanged;
            }

            if (e.NewValue is IAdditionalParameterFilterCriteria newValue)
            {
                newValue.FilterCriteriaChanged += parameterListControl.AdditionalParameterFilterCriteriaOnFilterCriteriaChanged;
            }
        }

        private void AdditionalParameterFilterCriteriaOnFilterCriteriaChanged(object sender, EventArgs e)
        {
            // A change of the additional criteria re-filters immediately, but it does not reset
            // the column refresh flags.
            RefreshView();
        }

        private void HandlePropertyIsArrayExpandedChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name means all properties may have changed, so it is
            // treated like a change of IsArrayExpanded.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(IParameterArrayGrouping.IsArrayExpanded))
            {
                RefreshView();
            }
        }

        protected override void RefreshViewAndResetFlags()
        {
            // The flags are cleared after the base refresh because the visible rows now reflect
            // all current values. Every refresh button and every applied pop-up goes through here.
            base.RefreshViewAndResetFlags();
            AdornerRefreshNeeded = false;
            IdentifierRefreshNeeded = false;
            NameRefreshNeeded = false;
            UnitRefreshNeeded = false;
            ValueRefreshNeeded = false;
        }

        /// <summary>
        /// Closes the pop-up window and invokes ApplyFilter()
        /// </summary>
        /// <param name="sender">Filter control</param>
        /// <param name="e">EventArgs</param>
        private void OnCloseIdFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            // The pop-up closes by unchecking its toggle button, because the pop-up's IsOpen is
            // bound two-way to IsChecked. Setting IsOpen directly would leave the button checked.
            IdFilterToggleButton.IsChecked = false;
            // The pop-up is closed first, and then the list is re-filtered with the new criteria.
            RefreshViewAndResetFlags();
        }

        /// <summary>
        /// Closes the pop-up window
        /// </summary>
        /// <param name="sender">Filter control</param>
        /// <param name="e">EventArgs</param>
        private void OnCloseIdFilterPopup(object sender, EventArgs e)
        {
            // Cancelling only closes the pop-up. The list is not re-filtered and the refresh flags
            // stay as they are.
            IdFilterToggleButton.IsChecked = false;
        }

        /// <summary>
        /// Closes the pop-up window and invokes ApplyFilter()
        /// </summary>
        /// <param name="sender">Filter control</param>
        /// <param name="e">EventArgs</param>
        private void OnCloseNameFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            NameFilterToggleButton.IsChecked = false;
            RefreshViewAndResetFlags();
        }

        /// <summary>
        /// Closes the pop-up window
        /// </summary>
        /// <param name="sender">Filter control</param>
        /// <param name="e">EventArgs</param>
        private void OnCloseNameFilterPopup(object sender, EventArgs e)
        {
            NameFilterToggleButton.IsChecked = false;
        }

        /// <summary>
        /// Closes the pop-up window and invokes ApplyFilter()
        /// </summary>
        /// <param name="sender">Filter control</param>
        /// <param name="e">EventArgs</param>
        private void OnCloseValueFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            ValueFilterToggleButton.IsChecked = false;
            RefreshViewAndResetFlags();
        }

        /// <summary>
        /// Closes the pop-up window
        /// </summary>
        /// <param name="sender">Filter control</param>
        /// <param name="e">EventArgs</param>
        private void OnCloseValueFilterPopup(object sender, EventArgs e)
        {
            ValueFilterToggleButton.IsChecked = false;
        }

        /// <summary>
        /// Closes the pop-up window and invokes ApplyFilter()
        /// </summary>
        /// <param name="sender">Filter control</param>
        /// <param name="e">EventArgs</param>
        private void OnCloseUnitFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            UnitFilterToggleButton.IsChecked = false;
            RefreshViewAndResetFlags();
        }

        /// <summary>
        /// Closes the pop-up window
        /// </summary>
        /// <param name="sender">Filter control</param>
        /// <param name="e">EventArgs</param>
        private void OnCloseUnitFilterPopup(object sender, EventArgs e)
        {
            UnitFilterToggleButton.IsChecked = false;
        }

        /// <summary>
        /// Closes the pop-up window and invokes ApplyFilter()
        /// </summary>
        /// <param name="sender">Filter control</param>
        /// <param name="e">EventArgs</param>
        private void OnCloseAdornerFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            AdornerFilterToggleButton.IsChecked = false;
            RefreshViewAndResetFlags();
        }

        /// <summary>
        /// Closes the pop-up window
        /// </summary>
        /// <param name="sender">Filter control</param>
        /// <param name="e">EventArgs</param>
        private void OnCloseAdornerFilterPopup(object sender, EventArgs e)
        {
            AdornerFilterToggleButton.IsChecked = false;
        }

        protected override bool CheckHeaderFilterConditions(object item)
        {
            // A member of an array stays hidden while its group is collapsed. The array header
            // also implements the grouping interface, so it is excluded here and stays visible,
            // which lets the user expand it again.
            if (item is IParameterArrayGrouping arrayGrouping &&
                !(item is ParameterArrayWrapper) &&
                !arrayGrouping.IsArrayExpanded)
            {
                return false;
            }

            return base.CheckHeaderFilterConditions(item);
        }

        /// <summary>
        /// Applying Filter every time any filter text changes and return filtered data.
        /// </summary>
        /// <param name="item">Item that checks the filter conditions</param>
        /// <returns>value is true if filter-conditions are fulfilled</returns>
        public override bool CheckFilterConditions(object item)
        {
            if (item is ParameterArrayWrapper arrayHeader)
            {
                // An array header passes only when at least one of its members passes the content
                // filters. An array with no matching member therefore disappears along with its
                // header. An empty member list yields false.
                return arrayHeader.Items.Any(CheckContentFilterConditions);
            }

            return CheckContentFilterConditions(item);
        }

        /// <summary>
        /// Applying Filter every time any filter text changes and return filtered data.
        /// </summary>
        /// <param name="item">Item that checks the filter conditions</param>
        /// <returns>value is true if filter-conditions are fulfilled</returns>
        private bool CheckContentFilterConditions(object item)
        {
            // Anything that is neither a parameter nor a method, such as group markers or array
            // headers passed in directly, always passes the content filters.
            if (!(item is ParameterWrapper || item is MethodWrapper))
            {
                return true;
            }

            var parameter = (item as ParameterWrapper)?.Parameter;
            // A null, empty or whitespace search text disables text matching. The second argument
            // of ContainsText is passed as true for both parameters and methods.
            if (parameter != null &&
                !string.IsNullOrWhiteSpace(SearchText) &&
                !parameter.ContainsText(SearchText, true))
            {
                return false;
            }

            var method = (item as MethodWrapper)?.MethodDefinition;
            if (method != null &&
                !string.IsNullOrWhiteSpace(SearchText) &&
                !method.ContainsText(SearchText, true))
            {
                return false;
            }

            // The column filters run in a fixed order and stop at the first rejection. A filter
            // view model that was never set places no restriction.
            if (IdFilterViewModel != null && !IdFilterViewModel.FilterApply(item))
            {
                return false;
            }

            if (NameFilterViewModel != null && !NameFilterViewModel.FilterApply(item))
            {
                return false;
            }

            if (ValueFilterViewModel != null && !ValueFilterViewModel.FilterApply(item))
            {
                return false;
            }

            if (UnitFilterViewModel != null && !UnitFilterViewModel.FilterApply(item))
            {
                return false;
            }

            if (AdornerFilterViewModel != null && !AdornerFilterViewModel.FilterApply(item))
            {
                return false;
            }

            // Additional filter criteria
            if (AdditionalFilterViewModels != null && AdditionalFilterViewModels.Any(filter => !filter.FilterApply(item)))
            {
                return false;
            }

            // For a MethodWrapper, parameter is null, so the additional criteria receive null for
            // methods. With no criteria set, the item passes.
            return AdditionalParameterFilterCriteria?.CheckAdditionalFilterConditions(parameter) ?? true;
        }

        private void ColumnDefinitionId_OnClick(object sender, RoutedEventArgs e)
        {
            if (InternalListCollectionView is { } internalListCollectionView)
            {
                // Clicking a column header sorts it ascending unless that ascending sort is
                // already active, in which case it switches to descending. A third click returns
                // to ascending, because the descending description does not match the ascending
                // one. Contains relies on SortDescription comparing by property name and
                // direction.
                if (!internalListCollectionView.SortDescriptions.Contains(_sortDescriptionParameterIdentifier)) // Not in collection
                {
                    // The descriptions are rebuilt in a fixed order: the base sorting, then the
                    // array address, then header-before-members, and only then the clicked column.
                    // The column sort is therefore only the last tie-breaker. Members of one array
                    // stay together under their header whatever column is chosen.
                    internalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    LocalBaseSortingApply();
                    internalListCollectionView.SortDescriptions.Add(_sortDescriptionParameterIdentifier);
                }
                else
                {
                    internalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    LocalBaseSortingApply();
                    internalListCollectionView.SortDescriptions.Add(_sortDescriptionParameterIdentifierDescending);
                }
            }
        }

        private void ColumnDefinitionName_OnClick(object sender, RoutedEventArgs e)
        {
            if (InternalListCollectionView is { } internalListCollectionView)
            {
                if (!internalListCollectionView.SortDescriptions.Contains(_sortDescriptionName)) // Not in collection
                {
                    internalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    LocalBaseSortingApply();
                    internalListCollectionView.SortDescriptions.Add(_sortDescriptionName);
                }
                else
                {
                    internalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    LocalBaseSortingApply();
                    internalListCollectionView.SortDescriptions.Add(_sortDescriptionNameDescending);
                }
            }
        }

        /// <summary>
        /// The value column has no sort. The handler exists only because the XAML wires the click
        /// event.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1801: RemoveUnusedParameters", Justification = "Delegate")]
        private void ColumnDefinitionValue_OnClick(object sender, RoutedEventArgs e)
        {
        }

        private void ColumnDefinitionUnit_OnClick(object sender, RoutedEventArgs e)
        {
            // The descending instance is added only when the ascending one is already active.
            // Otherwise the ascending one is added.
            SortDescription currentSortDescription;

            if (InternalListCollectionView is { } internalListCollectionView)
            {
                if (!internalListCollectionView.SortDescriptions.Contains(_sortDescriptionUnit))
                {
                    currentSortDescription = _sortDescriptionUnit;
                    internalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    LocalBaseSortingApply();
                    internalListCollectionView.SortDescriptions.Add(currentSortDescription);
                }
                else
                {
                    currentSortDescription = _sortDescriptionUnitDescending;
                    internalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    LocalBaseSortingApply();
                    internalListCollectionView.SortDescriptions.Add(currentSortDescription);
                }
            }
        }

        private void ColumnDefinitionAdorner_OnClick(object sender, RoutedEventArgs e)
        {
            SortDescription currentSortDescription;

            if (InternalListCollectionView is { } internalListCollectionView)
            {
                if (!internalListCollectionView.SortDescriptions.Contains(_sortDescriptionAdorner))
                {
                    currentSortDescription = _sortDescriptionAdorner;
                    internalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    LocalBaseSortingApply();
                    internalListCollectionView.SortDescriptions.Add(currentSortDescription);
                }
                else
                {
                    currentSortDescription = _sortDescriptionAdornerDescending;
                    internalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    LocalBaseSortingApply();
                    internalListCollectionView.SortDescriptions.Add(currentSortDescription);
                }
            }
        }

        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);

            // The initial order is ascending by address, added after the array-grouping
            // descriptions so that arrays stay together. The first click on the ID column
            // therefore switches to descending.
            LocalBaseSortingApply();
            internalListCollectionView?.SortDescriptions.Add(_sortDescriptionParameterIdentifier);

            // The first item is selected only once the sort descriptions are in place, so it is
            // the first row in sorted order.
            SelectFirstInVisual();
        }

        private void LocalBaseSortingApply()
        {
            // The array address is sorted in the same direction as the groups. Members of the same
            // array become adjacent, and parameters that belong to no array share one key.
            InternalListCollectionView?.SortDescriptions.Add(new SortDescription(ParameterArrayName, GroupListSortDirection));
            // IsArrayHeader sorted descending puts true before false, so the header row comes
            // directly above the members of its array.
            InternalListCollectionView?.SortDescriptions.Add(_sortDescriptionArrayHeader);
        }

        protected override void ItemInListChanged(object item, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A null or empty property name means any property of the item may have changed. The
            // adorner, value and name flags are raised together, but identifier and unit are not.
            if (string.IsNullOrEmpty(propertyChangedEventArgs?.PropertyName))
            {
                Dispatcher?.InvokeAsync(() =>
                {
                    AdornerRefreshNeeded |= (AdornerFilterViewModel?.IsFilterActive).GetValueOrDefault();
                    ValueRefreshNeeded |= (ValueFilterViewModel?.IsFilterActive).GetValueOrDefault();
                    NameRefreshNeeded |= (NameFilterViewModel?.IsFilterActive).GetValueOrDefault();
                });

                return;
            }

            // A changed property only raises the refresh flag of the column it affects, and only
            // if that column's filter is active. The list is not re-filtered here; the user
            // applies it with the refresh button.
            if (Equals(propertyChangedEventArgs.PropertyName, NameText)) // if property is 'Name'
            {
                Dispatcher?.InvokeAsync(() =>
                {
                    NameRefreshNeeded |= (NameFilterViewModel?.IsFilterActive).GetValueOrDefault();
                });
                return;
            }

            // The value text also feeds the adorner filter, so both flags are raised.
            if (Equals(propertyChangedEventArgs.PropertyName, ObjectValueText)) // if property is 'BindableValueText'
            {
                Dispatcher?.InvokeAsync(() =>
                {
                    ValueRefreshNeeded |= (ValueFilterViewModel?.IsFilterActive).GetValueOrDefault();
                    AdornerRefreshNeeded |= (AdornerFilterViewModel?.IsFilterActive).GetValueOrDefault();
                });
                return;
            }

            if (Equals(propertyChangedEventArgs.PropertyName, UnitText)) // if property is 'Unit'
            {
                Dispatcher?.InvokeAsync(() =>
                {
                    UnitRefreshNeeded |= (UnitFilterViewModel?.IsFilterActive).GetValueOrDefault();
                });
                return;
            }

            // Property names that match none of the constants raise no flag at all.
            if (Equals(propertyChangedEventArgs.PropertyName, AdornerText)) // if property is 'Adorner'
            {
                Dispatcher?.InvokeAsync(() =>
                {
                    AdornerRefreshNeeded |= (AdornerFilterViewModel?.IsFilterActive).GetValueOrDefault();
                });
            }
        }

        protected override void CollectionChanged(object collection, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Any change to the collection re-filters immediately and clears all pending refresh
            // flags, instead of only flagging a column.
            RefreshViewAndResetFlags();
        }

        private void RefreshFilter(object sender, RoutedEventArgs e)
        {
            RefreshViewAndResetFlags();
        }

        protected override ListGroupingControlHeaderRowViewModel CreateListGroupingControlHeaderData(IListGroupingControlHeader header, IEnumerable<IsHeaderContentMarker> list)
        {
            // The search-text entry is always offered.
            var groupContextMenuItems = new ObservableCollection<ContextMenuItemViewModel> { new ContextMenuItemViewModel(header, Localization.Localization.LocalizedTexts.ParameterListControlContextMenuGroupSelectionText, new RelayCommand(SetGroupSelectionSearchText)) };
            // The copy entry is added only when a copy command is set and a dedicated copy manager
            // is declared available.
            if (CopyParametersToClipboardCommand != null && IsDedicatedParameterListCopyPasteManagerAvailable)
            {
                groupContextMenuItems.Add(new ContextMenuItemViewModel(header, Localization.Localization.LocalizedTexts.ParameterListControlCopyParametersToClipboardText, CopyParametersToClipboardCommand, "copy2"));
            }

            return new ParameterListGroupingControlHeaderRowViewModel(header, list) { ContextMenuItems = groupContextMenuItems };
        }

        private void SetGroupSelectionSearchText(object obj)
        {
            // Only component address headers set the search text. Other header types are ignored.
            // If the header has no component address, the search text becomes null, which turns
            // text search off.
            if (obj is Zallevia.ProductDefinition.UI.WPF.Controls.ComponentAddressListGroupingControlHeader header)
            {
                SearchText = header.ComponentAddress?.GetPath().Value;
            }
        }

        protected override IEnumerable<object> CreateAdditionalMarkers(IReadOnlyCollection<object> items)
        {
            // Parameters are grouped by their array address. Parameters whose address is null
            // belong to no array and get no header.
            var arrayHeaders = items.OfType<ParameterWrapper>().ToLookup(x => x.ParameterArrayAddress);
            // Markers from the base class come first, and the array headers are appended after
            // them. A null result from the base is treated as empty.
            var result = new List<object>(base.CreateAdditionalMarkers(items) ?? Array.Empty<object>());
            var newArrayHeaders = arrayHeaders.Where(x => x.Key != null).Select(x => new ParameterArrayWrapper(x.ToList())).ToList();
            result.AddRange(newArrayHeaders);

            // Save expansion-state
            if (CurrentArrayHeaders != null)
            {
                foreach (var arrayHeader in newArrayHeaders)
                {
                    // Once an array is expanded, it shall stay open if something else in the list is changed, so we need to remember the last value
                    var currentArrayHeader = CurrentArrayHeaders.FirstOrDefault(x => Equals(x.ParameterArrayAddress, arrayHeader.ParameterArrayAddress));
                    if (currentArrayHeader != null)
                    {
                        // The state is copied before the new headers are subscribed below. This
                        // assignment therefore raises no refresh through
                        // HandlePropertyIsArrayExpandedChanged.
                        arrayHeader.IsArrayExpanded = currentArrayHeader.IsArrayExpanded;
                    }
                }
            }

            // Assigning through the property unsubscribes the previous headers and subscribes the
            // new ones. The old header objects then no longer trigger refreshes.
            CurrentArrayHeaders = newArrayHeaders;
            return result;
        }

        protected override void CleanupHeaders()
        {
            base.CleanupHeaders();
            // Clearing the headers here detaches the expansion handlers. It also means the next
            // rebuild cannot restore any expanded state.
            CurrentArrayHeaders = null;
        }

        protected override void HandleDoubleClick(object item, MouseButtonEventArgs e)
        {
            base.HandleDoubleClick(item, e);
            // The expansion is toggled only when the click count is below two. If e is null, the
            // lifted comparison yields false and nothing toggles. The base handling runs first in
            // every case.
            if ((item as ListViewItem)?.Content is ParameterArrayWrapper arrayHeader && e?.ClickCount < 2)
            {
                // Toggling IsArrayExpanded raises PropertyChanged, which refreshes the view
                // through HandlePropertyIsArrayExpandedChanged so the members show or hide.
                arrayHeader.IsArrayExpanded = !arrayHeader.IsArrayExpanded;
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // The array headers are detached on disposal so they no longer call back into this
            // control.
            CurrentArrayHeaders = null;
            if (AdornerFilterViewModel != null)
            {
                AdornerFilterViewModel.PropertyChanged -= HandleAdornerFilterViewModelPropertyChanged;
            }

            if (AdditionalParameterFilterCriteria != null)
            {
                AdditionalParameterFilterCriteria.FilterCriteriaChanged -= AdditionalParameterFilterCriteriaOnFilterCriteriaChanged;
            }
        }



        #endregion

        #region DependencyProperty

        /// <summary>
        /// IdFilterViewModel Dependency Property
        /// </summary>
        public static readonly DependencyProperty IdFilterViewModelProperty = DependencyProperty.Register
        (
            "IdFilterViewModel",                           // Name des Properties
            typeof(IdFilterViewModel),                     // Type des Properties
            typeof(ParameterAndMethodListControl),                     // Parent-Klasse
            new PropertyMetadata(null)
        );

        /// <summary>
        /// NameFilterViewModel Dependency Property
        /// </summary>
        public static readonly DependencyProperty NameFilterViewModelProperty = DependencyProperty.Register
        (
            "NameFilterViewModel",                         // Name des Properties
            typeof(NameFilterViewModel),                   // Type des Properties
            typeof(ParameterAndMethodListControl),                     // Parent-Klasse
            new PropertyMetadata(null)
        );

        /// <summary>
        /// ValueFilterViewModel Dependency Property
        /// </summary>
        public static readonly DependencyProperty ValueFilterViewModelProperty = DependencyProperty.Register
        (
            "ValueFilterViewModel",                      // Name des Properties
            typeof(ValueFilterViewModel),                // Type des Properties
            typeof(ParameterAndMethodListControl),                    // Parent-Klasse
            new PropertyMetadata(null)
        );

        /// <summary>
        /// UnitFilterViewModel Dependency Property
        /// </summary>
        public static readonly DependencyProperty UnitFilterViewModelProperty = DependencyProperty.Register
        (
            "UnitFilterViewModel",                      // Name des Properties
            typeof(ParameterUnitFilterViewModel),       // Type des Properties
            typeof(ParameterAndMethodListControl),                    // Parent-Klasse
            new PropertyMetadata(null)
        );

        /// <summary>
        /// AdornerFilterViewModel Dependency Property
        /// </summary>
        public static readonly DependencyProperty AdornerFilterViewModelProperty = DependencyProperty.Register
        (
            "AdornerFilterViewModel",                      // Name des Properties
            typeof(ParameterAdornerFilterViewModel),       // Type des Properties
            typeof(ParameterAndMethodListControl),                    // Parent-Klasse
            new PropertyMetadata(null, AdornerFilterViewModelPropertyChangedCallback)
        );

        /// <summary>
        /// CopyParametersToClipboardCommand Dependency Property
        /// </summary>
        public static readonly DependencyProperty CopyParametersToClipboardCommandProperty = DependencyProperty.Register
        (
            "CopyParametersToClipboardCommand",    // Name des Properties
            typeof(RelayCommand),                  // Type des Properties
            typeof(ParameterAndMethodListControl),              // Parent-Klasse
            new PropertyMetadata(null)
        );

        /// <summary>
        /// PopUpIdString Dependency Property
        /// </summary>
        public static readonly DependencyProperty PopUpIdStringProperty = DependencyProperty.Register
        (
            "PopUpIdString",                     // Name des Properties
            typeof(string),                      // Type des Properties
            typeof(ParameterAndMethodListControl),                    // Parent-Klasse
            new PropertyMetadata(null)
        );

        /// <summary>
        /// AdornerRefreshNeeded Dependency Property
        /// </summary>
        public static readonly DependencyProperty AdornerRefreshNeededProperty = DependencyProperty.Register
        (
            "AdornerRefreshNeeded",                       // Name des Properties
            typeof(bool),                                 // Type des Properties
            typeof(ParameterAndMethodListControl),                        // Parent-Klasse
            new PropertyMetadata(false)
        );

        /// <summary>
        /// NameRefreshNeeded Dependency Property
        /// </summary>
        public static readonly DependencyProperty NameRefreshNeededProperty = DependencyProperty.Register
        (
            "NameRefreshNeeded",                           // Name des Properties
            typeof(bool),                                  // Type des Properties
            typeof(ParameterAndMethodListControl),                    // Parent-Klasse
            new PropertyMetadata(false)
        );

        /// <summary>
        /// ValueRefreshNeeded Dependency Property
        /// </summary>
        public static readonly DependencyProperty ValueRefreshNeededProperty = DependencyProperty.Register
        (
            "ValueRefreshNeeded",                      // Name des Properties
            typeof(bool),                              // Type des Properties
            typeof(ParameterAndMethodListControl),                    // Parent-Klasse
            new PropertyMetadata(false)
        );

        /// <summary>
        /// IdentifierRefreshNeeded Dependency Property
        /// </summary>
        public static readonly DependencyProperty IdentifierRefreshNeededProperty = DependencyProperty.Register
        (
            "IdentifierRefreshNeeded",                            // Name des Properties
            typeof(bool),                                         // Type des Properties
            typeof(ParameterAndMethodListControl),                            // Parent-Klasse
            new PropertyMetadata(false)
        );

        /// <summary>
        /// UnitRefreshNeeded Dependency Property
        /// </summary>
        public static readonly DependencyProperty UnitRefreshNeededProperty = DependencyProperty.Register
        (
            "UnitRefreshNeeded",                      // Name des Properties
            typeof(bool),                              // Type des Properties
            typeof(ParameterAndMethodListControl),                    // Parent-Klasse
            new PropertyMetadata(false)
        );

        /// <summary>
        /// AdditionalFilterCriteria Dependency Property
        /// </summary>
        public static readonly DependencyProperty AdditionalParameterFilterCriteriaProperty = DependencyProperty.Register
        (
            "AdditionalParameterFilterCriteria",                              // Name des Properties
            typeof(IAdditionalParameterFilterCriteria),                       // Type des Properties
            typeof(ParameterAndMethodListControl),                            // Parent-Klasse
            new PropertyMetadata(null, AdditionalParameterFilterCriteriaPropertyChangedCallback)
        );

        /// <summary>
        /// AdditionalFilterViewModels Dependency Property
        /// </summary>
        public static readonly DependencyProperty AdditionalFilterViewModelsProperty = DependencyProperty.Register
        (
            "AdditionalFilterViewModels",        // Name des Properties
            typeof(IEnumerable<BaseFilterViewModel>), // Type des Properties
            typeof(ParameterAndMethodListControl),              // Parent-Klasse
            new PropertyMetadata(null)
        );

        /// <summary>
        /// IsDedicatedParameterListCopyPasteManagerAvailable
        /// </summary>
        public static readonly DependencyProperty IsDedicatedParameterListCopyPasteManagerAvailableProperty = DependencyProperty.Register
        (
            "IsDedicatedParameterListCopyPasteManagerAvailable", // Name des Properties
            typeof(bool),                                        // Type des Properties
            typeof(ParameterAndMethodListControl),                           // Parent-Klasse
            new PropertyMetadata(false)
        );

        #endregion
    }
}
