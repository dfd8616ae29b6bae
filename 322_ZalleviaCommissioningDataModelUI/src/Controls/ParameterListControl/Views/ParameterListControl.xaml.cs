/*
 * Code-behind for a WPF parameter list built on the grouping list base control; it filters, sorts
 * and groups parameter wrappers and shows collapsible array headers. Each item passes through
 * CheckFilterConditions: an array header survives if any of its members passes, and each parameter
 * must pass, in turn, the search text, the five column filter view models, any extra filter view
 * models and the optional criteria object. Changes to items and to the adorner filter only raise
 * per-column RefreshNeeded flags on the dispatcher. The view is refreshed and all flags are
 * cleared when a filter popup applies, when the collection changes or when RefreshFilter fires.
 * Array headers are rebuilt in CreateAdditionalMarkers, keep their expanded state by array
 * address, and are watched so that expanding or collapsing one refreshes the view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Localization;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.FilterControls.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers.Arrays;
using Zallevia.ProductDefinition.UI.WPF.Controls;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.Views
{
    [ExcludeFromCodeCoverage]
    public partial class ParameterListControl : ListGroupingBaseControl
    {
        /// <summary>
        /// InitializeComponent loads the XAML, which creates the named toggle buttons that the
        /// popup handlers below uncheck, so it must run before any of those handlers can fire.
        /// </summary>
        public ParameterListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the array headers made by the latest CreateAdditionalMarkers call. The setter
        /// moves the PropertyChanged subscription from the old set to the new one, so only the
        /// current headers can trigger a refresh, and assigning null drops every subscription.
        /// </summary>
        private IEnumerable<ParameterArrayWrapper> CurrentArrayHeaders
        {
            get { return _currentArrayHeaders; }
            set
            {
                // Unsubscribing first stops discarded headers from calling back into this control
                // and from keeping it reachable through their events.
                if (_currentArrayHeaders is not null)
                {
                    foreach (var arrayHeader in _currentArrayHeaders)
                    {
                        arrayHeader.PropertyChanged -= HandlePropertyIsArrayExpandedChanged;
                    }
                }

                _currentArrayHeaders = value;

                if (value is not null)
                {
                    foreach (var arrayHeader in value)
                    {
                        arrayHeader.PropertyChanged += HandlePropertyIsArrayExpandedChanged;
                    }
                }
            }
        }

        #region Dependency properties

        /// <summary>
        /// Filter view models for the identifier, name, value and unit columns. Each is optional,
        /// and a null one lets every parameter through in CheckParameterWrapperFilterConditions.
        /// </summary>
        public static readonly DependencyProperty IdFilterViewModelProperty = DependencyProperty.Register(nameof(IdFilterViewModel), typeof(IdFilterViewModel), typeof(ParameterListControl), new PropertyMetadata(null));
        public static readonly DependencyProperty NameFilterViewModelProperty = DependencyProperty.Register(nameof(NameFilterViewModel), typeof(NameFilterViewModel), typeof(ParameterListControl), new PropertyMetadata(null));
        public static readonly DependencyProperty ValueFilterViewModelProperty = DependencyProperty.Register(nameof(ValueFilterViewModel), typeof(ValueFilterViewModel), typeof(ParameterListControl), new PropertyMetadata(null));
        public static readonly DependencyProperty UnitFilterViewModelProperty = DependencyProperty.Register(nameof(UnitFilterViewModel), typeof(ParameterUnitFilterViewModel), typeof(ParameterListControl), new PropertyMetadata(null));

        /// <summary>
        /// Unlike the other column filters, this one has a change callback, so its PropertyChanged
        /// event can be watched for online value changes.
        /// </summary>
        public static readonly DependencyProperty AdornerFilterViewModelProperty = DependencyProperty.Register(nameof(AdornerFilterViewModel), typeof(ParameterAdornerFilterViewModel), typeof(ParameterListControl), new PropertyMetadata(null, AdornerFilterViewModelPropertyChangedCallback));

        /// <summary>
        /// The copy command only appears in a header context menu when
        /// IsDedicatedParameterListCopyPasteManagerAvailable is also true; both are read in
        /// CreateListGroupingControlHeaderData at the time each header row is created.
        /// </summary>
        public static readonly DependencyProperty CopyParametersToClipboardCommandProperty = DependencyProperty.Register(nameof(CopyParametersToClipboardCommand), typeof(RelayCommand), typeof(ParameterListControl), new PropertyMetadata(null));
        public static readonly DependencyProperty PopUpIdStringProperty = DependencyProperty.Register(nameof(PopUpIdString), typeof(string), typeof(ParameterListControl), new PropertyMetadata(null));

        /// <summary>
        /// Per-column flags that this control only ever raises with |= while the matching filter is
        /// active, and that are all cleared together in RefreshViewAndResetFlags. No change
        /// callback is registered for them, and IdentifierRefreshNeeded is cleared here but never
        /// raised.
        /// </summary>
        public static readonly DependencyProperty AdornerRefreshNeededProperty = DependencyProperty.Register(nameof(AdornerRefreshNeeded), typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false));
        public static readonly DependencyProperty NameRefreshNeededProperty = DependencyProperty.Register(nameof(NameRefreshNeeded), typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false));
        public static readonly DependencyProperty ValueRefreshNeededProperty = DependencyProperty.Register(nameof(ValueRefreshNeeded), typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false));
        public static readonly DependencyProperty IdentifierRefreshNeededProperty = DependencyProperty.Register(nameof(IdentifierRefreshNeeded), typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false));
        public static readonly DependencyProperty UnitRefreshNeededProperty = DependencyProperty.Register(nameof(UnitRefreshNeeded), typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false));

        /// <summary>
        /// Its change callback moves the FilterCriteriaChanged subscription to the new object, so a
        /// criteria change refreshes the view at once rather than through a flag.
        /// </summary>
        public static readonly DependencyProperty AdditionalParameterFilterCriteriaProperty = DependencyProperty.Register(nameof(AdditionalParameterFilterCriteria), typeof(IAdditionalParameterFilterCriteria), typeof(ParameterListControl), new PropertyMetadata(null, AdditionalParameterFilterCriteriaPropertyChangedCallback));

        /// <summary>
        /// Every view model in this sequence must accept a parameter for it to stay visible; a null
        /// sequence adds no condition.
        /// </summary>
        public static readonly DependencyProperty AdditionalFilterViewModelsProperty = DependencyProperty.Register(nameof(AdditionalFilterViewModels), typeof(IEnumerable<BaseFilterViewModel>), typeof(ParameterListControl), new PropertyMetadata(null));

        public static readonly DependencyProperty IsDedicatedParameterListCopyPasteManagerAvailableProperty = DependencyProperty.Register(nameof(IsDedicatedParameterListCopyPasteManagerAvailable), typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false));

        public IEnumerable<BaseFilterViewModel> AdditionalFilterViewModels
        {
            get { return (IEnumerable<BaseFilterViewModel>)GetValue(AdditionalFilterViewModelsProperty); }
            set { SetValue(AdditionalFilterViewModelsProperty, value); }
        }

        public IAdditionalParameterFilterCriteria AdditionalParameterFilterCriteria
        {
            get { return (IAdditionalParameterFilterCriteria)GetValue(AdditionalParameterFilterCriteriaProperty); }
            set { SetValue(AdditionalParameterFilterCriteriaProperty, value); }
        }

        public ParameterAdornerFilterViewModel AdornerFilterViewModel
        {
            get { return (ParameterAdornerFilterViewModel)GetValue(AdornerFilterViewModelProperty); }
            set { SetValue(AdornerFilterViewModelProperty, value); }
        }

        public bool AdornerRefreshNeeded
        {
            get { return (bool)GetValue(AdornerRefreshNeededProperty); }
            set { SetValue(AdornerRefreshNeededProperty, value); }
        }

        public RelayCommand CopyParametersToClipboardCommand
        {
            get { return (RelayCommand)GetValue(CopyParametersToClipboardCommandProperty); }
            set { SetValue(CopyParametersToClipboardCommandProperty, value); }
        }

        public bool IdentifierRefreshNeeded
        {
            get { return (bool)GetValue(IdentifierRefreshNeededProperty); }
            set { SetValue(IdentifierRefreshNeededProperty, value); }
        }

        public IdFilterViewModel IdFilterViewModel
        {
            get { return (IdFilterViewModel)GetValue(IdFilterViewModelProperty); }
            set { SetValue(IdFilterViewModelProperty, value); }
        }

        public NameFilterViewModel NameFilterViewModel
        {
            get { return (NameFilterViewModel)GetValue(NameFilterViewModelProperty); }
            set { SetValue(NameFilterViewModelProperty, value); }
        }

        public bool NameRefreshNeeded
        {
            get { return (bool)GetValue(NameRefreshNeededProperty); }
            set { SetValue(NameRefreshNeededProperty, value); }
        }

        public string PopUpIdString
        {
            get { return (string)GetValue(PopUpIdStringProperty); }
            set { SetValue(PopUpIdStringProperty, value); }
        }

        public bool IsDedicatedParameterListCopyPasteManagerAvailable
        {
            get { return (bool)GetValue(IsDedicatedParameterListCopyPasteManagerAvailableProperty); }
            set { SetValue(IsDedicatedParameterListCopyPasteManagerAvailableProperty, value); }
        }

        public ParameterUnitFilterViewModel UnitFilterViewModel
        {
            get { return (ParameterUnitFilterViewModel)GetValue(UnitFilterViewModelProperty); }
            set { SetValue(UnitFilterViewModelProperty, value); }
        }

        public bool UnitRefreshNeeded
        {
            get { return (bool)GetValue(UnitRefreshNeededProperty); }
            set { SetValue(UnitRefreshNeededProperty, value); }
        }

        public ValueFilterViewModel ValueFilterViewModel
        {
            get { return (ValueFilterViewModel)GetValue(ValueFilterViewModelProperty); }
            set { SetValue(ValueFilterViewModelProperty, value); }
        }

        public bool ValueRefreshNeeded
        {
            get { return (bool)GetValue(ValueRefreshNeededProperty); }
            set { SetValue(ValueRefreshNeededProperty, value); }
        }

        #endregion Dependency properties

        #region Property changed callback handlers

        /// <summary>
        /// The cast of d holds because the property is registered only on ParameterListControl. The
        /// old view model is detached before the new one is attached, so a swap never leaves both
        /// subscribed.
        /// </summary>
        private static void AdornerFilterViewModelPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is ParameterAdornerFilterViewModel oldViewModel)
            {
                oldViewModel.PropertyChanged -= ((ParameterListControl)d).HandleAdornerFilterViewModelPropertyChanged;
            }

            if (e.NewValue is ParameterAdornerFilterViewModel newViewModel)
            {
                newViewModel.PropertyChanged += ((ParameterListControl)d).HandleAdornerFilterViewModelPropertyChanged;
            }
        }

        private void HandleAdornerFilterViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a full-change notification (null or empty name) or an IsOnlineValue change gets
            // past this point; any other property name returns without touching the flag.
            if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != "IsOnlineValue")
            {
                return;
            }

            // The update is posted to the dispatcher so it runs on the UI thread. It can only turn
            // the flag on, and only while the adorner filter is active: an inactive filter leaves
            // a false flag false and a true flag true.
            Dispatcher?.InvokeAsync(() => { AdornerRefreshNeeded |= AdornerFilterViewModel is not null && AdornerFilterViewModel.IsFilterActive; });
        }

        private static void AdditionalParameterFilterCriteriaPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var thisInstance = (ParameterListControl)d;
            // Detaching from the old criteria object stops it from refreshing this control after
            // it has been replaced.
            if (e.OldValue is IAdditionalParameterFilterCriteria oldValue)
            {
                oldValue.FilterCriteriaChanged -= thisInstance.AdditionalParameterFilterCriteriaOnFilterCriteriaChanged;
            }

            if (e.NewValue is IAdditionalParameterFilterCriteria newValue)
            {
                newValue.FilterCriteriaChanged += thisInstance.AdditionalParameterFilterCriteriaOnFilterCriteriaChanged;
            }
        }

        #endregion Property changed callback handlers

        #region Filter Events

        /// <summary>
        /// Puts array headers (IsArrayHeader true) ahead of their members, since descending order
        /// places true before false.
        /// </summary>
        private readonly SortDescription _sortDescriptionArrayHeader = new("IsArrayHeader", ListSortDirection.Descending);

        /// <summary>
        /// Each sortable column has an ascending and a descending description. The click handlers
        /// test Contains on the ascending one to decide which of the pair to add next.
        /// </summary>
        private readonly SortDescription _sortDescriptionAdorner = new("AdornerOrderCriterion", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionAdornerDescending = new("AdornerOrderCriterion", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionName = new("Name", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionNameDescending = new("Name", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionParameterIdentifier = new(ParameterIdentifierText, ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionParameterIdentifierDescending = new(ParameterIdentifierText, ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionUnit = new("Unit", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionUnitDescending = new("Unit", ListSortDirection.Descending);

        /// <summary>
        /// Calls RefreshView directly rather than RefreshViewAndResetFlags, so this handler does
        /// not itself clear the RefreshNeeded flags.
        /// </summary>
        private void AdditionalParameterFilterCriteriaOnFilterCriteriaChanged(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void HandlePropertyIsArrayExpandedChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Refreshes on a full-change notification or an IsArrayExpanded change, so collapsing
            // a header re-runs CheckHeaderFilterConditions and hides its members.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(ParameterArrayWrapper.IsArrayExpanded))
            {
                RefreshView();
            }
        }

        /// <summary>
        /// The base refresh runs first, then all five column flags are cleared, since the refreshed
        /// view now reflects every pending item change.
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

        /// <summary>
        /// Each apply handler unchecks its column's toggle button and then refreshes. The matching
        /// plain close handler only unchecks the button and leaves the view and the flags
        /// unchanged.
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

        protected override bool CheckHeaderFilterConditions(object item)
        {
            // Member parameters of a collapsed array are hidden before the base checks run. The
            // array header itself is excluded by the type test, so a collapsed header stays
            // visible. Items that don't implement IParameterArrayGrouping go straight to the base
            // checks.
            if (item is IParameterArrayGrouping parameter and not ParameterArrayWrapper && !parameter.IsArrayExpanded)
            {
                return false;
            }

            return base.CheckHeaderFilterConditions(item);
        }

        public override bool CheckFilterConditions(object item)
        {
            if (item is ParameterArrayWrapper parameterArrayWrapper)
            {
                // A header is kept when at least one member passes the parameter checks, so no
                // header shows for an array whose members are all filtered out; an array with no
                // items gives false.
                return parameterArrayWrapper.Items.Any(CheckParameterWrapperFilterConditions);
            }

            return CheckParameterWrapperFilterConditions(item);
        }

        private bool CheckParameterWrapperFilterConditions(object item)
        {
            // Any item that is not a parameter wrapper always passes.
            if (item is not ParameterWrapper parameterWrapper)
            {
                return true;
            }

            var parameter = parameterWrapper.Parameter;

            // The search text applies only when it has non-whitespace content and the wrapper
            // holds a parameter. A null parameter skips this check but still goes through the
            // filters below.
            if (parameter is not null && !string.IsNullOrWhiteSpace(SearchText))
            {
                if (!parameter.ContainsText(SearchText, true))
                {
                    return false;
                }
            }

            // The checks run in a fixed order and stop at the first filter that rejects, so later
            // filters are never evaluated for a rejected parameter.
            if (IdFilterViewModel is not null && !IdFilterViewModel.FilterApply(parameterWrapper))
            {
                return false;
            }

            if (NameFilterViewModel is not null && !NameFilterViewModel.FilterApply(parameterWrapper))
            {
                return false;
            }

            if (ValueFilterViewModel is not null && !ValueFilterViewModel.FilterApply(parameterWrapper))
            {
                return false;
            }

            if (UnitFilterViewModel is not null && !UnitFilterViewModel.FilterApply(parameterWrapper))
            {
                return false;
            }

            if (AdornerFilterViewModel is not null && !AdornerFilterViewModel.FilterApply(parameterWrapper))
            {
                return false;
            }

            if (AdditionalFilterViewModels is not null)
            {
                // Any stops at the first extra filter that rejects, and an empty sequence rejects
                // nothing.
                if (AdditionalFilterViewModels.Any(additionalFilterViewModel => !additionalFilterViewModel.FilterApply(parameterWrapper)))
                {
                    return false;
                }
            }

            // The criteria object is read once into a local, and it receives the possibly null
            // Parameter, not the wrapper.
            var internalFilterCriteria = AdditionalParameterFilterCriteria;

            return internalFilterCriteria is null || internalFilterCriteria.CheckAdditionalFilterConditions(parameter);
        }

        #endregion Filter Events

        #region Look and Search Events

        /// <summary>
        /// A click toggles the sort. If the ascending identifier sort is absent (first click, or
        /// after descending), ascending is added; otherwise descending is added. Repeated clicks
        /// therefore go ascending, descending, ascending. The list is cleared and the base and
        /// array sorts are re-added first, so the clicked column only orders items within each
        /// array group.
        /// </summary>
        private void ColumnDefinitionId_OnClick(object sender, RoutedEventArgs e)
        {
            var collectionView = InternalListCollectionView;

            if (collectionView is null)
            {
                return;
            }

            if (!collectionView.SortDescriptions.Contains(_sortDescriptionParameterIdentifier))
            {
                collectionView.SortDescriptions.Clear();
                BaseSortingApply();
                LocalBaseSortingApply();
                collectionView.SortDescriptions.Add(_sortDescriptionParameterIdentifier);
            }
            else
            {
                collectionView.SortDescriptions.Clear();
                BaseSortingApply();
                LocalBaseSortingApply();
                collectionView.SortDescriptions.Add(_sortDescriptionParameterIdentifierDescending);
            }
        }

        /// <summary>
        /// Same toggle on Name. Because the list is cleared, clicking this column replaces any
        /// other column's sort.
        /// </summary>
        private void ColumnDefinitionName_OnClick(object sender, RoutedEventArgs e)
        {
            var collectionView = InternalListCollectionView;

            if (collectionView is null)
            {
                return;
            }

            if (!collectionView.SortDescriptions.Contains(_sortDescriptionName))
            {
                collectionView.SortDescriptions.Clear();
                BaseSortingApply();
                LocalBaseSortingApply();
                collectionView.SortDescriptions.Add(_sortDescriptionName);
            }
            else
            {
                collectionView.SortDescriptions.Clear();
                BaseSortingApply();
                LocalBaseSortingApply();
                collectionView.SortDescriptions.Add(_sortDescriptionNameDescending);
            }
        }

        private void ColumnDefinitionValue_OnClick(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Same toggle on Unit, again ordering items only within the array grouping sorts.
        /// </summary>
        private void ColumnDefinitionUnit_OnClick(object sender, RoutedEventArgs e)
        {
            var collectionView = InternalListCollectionView;

            if (collectionView is null)
            {
                return;
            }

            if (!collectionView.SortDescriptions.Contains(_sortDescriptionUnit))
            {
                collectionView.SortDescriptions.Clear();
                BaseSortingApply();
                LocalBaseSortingApply();
                collectionView.SortDescriptions.Add(_sortDescriptionUnit);
            }
            else
            {
                collectionView.SortDescriptions.Clear();
                BaseSortingApply();
                LocalBaseSortingApply();
                collectionView.SortDescriptions.Add(_sortDescriptionUnitDescending);
            }
        }

        /// <summary>
        /// Same toggle on AdornerOrderCriterion, the property whose changes also raise the adorner
        /// flag in ItemInListChanged.
        /// </summary>
        private void ColumnDefinitionAdorner_OnClick(object sender, RoutedEventArgs e)
        {
            var collectionView = InternalListCollectionView;

            if (collectionView is null)
            {
                return;
            }

            if (!collectionView.SortDescriptions.Contains(_sortDescriptionAdorner))
            {
                collectionView.SortDescriptions.Clear();
                BaseSortingApply();
                LocalBaseSortingApply();
                collectionView.SortDescriptions.Add(_sortDescriptionAdorner);
            }
            else
            {
                collectionView.SortDescriptions.Clear();
                BaseSortingApply();
                LocalBaseSortingApply();
                collectionView.SortDescriptions.Add(_sortDescriptionAdornerDescending);
            }
        }

        /// <summary>
        /// The default order this produces is array address, then header before members, then
        /// ascending identifier. This is the same order that a click on the identifier column
        /// rebuilds when that column has no ascending sort yet.
        /// </summary>
        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);

            LocalBaseSortingApply();

            // A null view skips the identifier sort, as LocalBaseSortingApply skips its sorts.
            internalListCollectionView?.SortDescriptions.Add(_sortDescriptionParameterIdentifier);

            // Selection happens last, so the first item is chosen from the view after the sorts
            // are in place.
            SelectFirstInVisual();
        }

        private void LocalBaseSortingApply()
        {
            // The array address sort reads the current GroupListSortDirection and is created anew
            // on every rebuild, so a direction change takes effect the next time sorts are
            // reapplied.
            InternalListCollectionView?.SortDescriptions.Add(new SortDescription(ParameterArrayName, GroupListSortDirection));
            InternalListCollectionView?.SortDescriptions.Add(_sortDescriptionArrayHeader);
        }

        /// <summary>
        /// Maps a changed item property to the filters it can affect and raises those flags instead
        /// of refreshing. For example, a Name change with an active name filter sets
        /// NameRefreshNeeded, and a value change also raises the adorner flag. Any property name
        /// not matched below raises nothing.
        /// </summary>
        protected override void ItemInListChanged(object item, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A null event argument also counts as empty through the null-conditional, so it takes
            // this branch, which raises adorner, value and name but not unit or identifier.
            if (string.IsNullOrEmpty(propertyChangedEventArgs?.PropertyName))
            {
                // The flags are written on the UI thread, and each filter's active state is read
                // when the posted action runs, not when the change happened.
                Dispatcher?.InvokeAsync(() =>
                {
                    AdornerRefreshNeeded |= AdornerFilterViewModel is not null && AdornerFilterViewModel.IsFilterActive;
                    ValueRefreshNeeded |= ValueFilterViewModel is not null && ValueFilterViewModel.IsFilterActive;
                    NameRefreshNeeded |= NameFilterViewModel is not null && NameFilterViewModel.IsFilterActive;
                });
            }
            else if (Equals(propertyChangedEventArgs.PropertyName, NameText))
            {
                Dispatcher?.InvokeAsync(() =>
                {
                    NameRefreshNeeded |= NameFilterViewModel is not null && NameFilterViewModel.IsFilterActive;
                });
            }
            else if (Equals(propertyChangedEventArgs.PropertyName, ObjectValueText))
            {
                Dispatcher?.InvokeAsync(() =>
                {
                    ValueRefreshNeeded |= ValueFilterViewModel is not null && ValueFilterViewModel.IsFilterActive;
                    AdornerRefreshNeeded |= AdornerFilterViewModel is not null && AdornerFilterViewModel.IsFilterActive;
                });
            }

            else if (Equals(propertyChangedEventArgs.PropertyName, AdornerText))
            {
                Dispatcher?.InvokeAsync(() => { AdornerRefreshNeeded |= AdornerFilterViewModel is not null && AdornerFilterViewModel.IsFilterActive; });
            }
            else if (Equals(propertyChangedEventArgs.PropertyName, UnitText))
            {
                Dispatcher?.InvokeAsync(() => { UnitRefreshNeeded |= UnitFilterViewModel is not null && UnitFilterViewModel.IsFilterActive; });
            }
        }

        protected override void CollectionChanged(object collection, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Any collection change refreshes the view and clears the flags, without looking at
            // the event arguments.
            RefreshViewAndResetFlags();
        }

        /// <summary>
        /// Routed event handler that forces the same refresh and flag reset on demand.
        /// </summary>
        private void RefreshFilter(object sender, RoutedEventArgs e)
        {
            RefreshViewAndResetFlags();
        }

        #endregion Look and Search Events

        protected override ListGroupingControlHeaderRowViewModel CreateListGroupingControlHeaderData(IListGroupingControlHeader header, IEnumerable<IsHeaderContentMarker> list)
        {
            // Every header row gets the group selection item, which puts that group's address into
            // the search text.
            var contextMenuItems = new ObservableCollection<ContextMenuItemViewModel>
            {
                new(header, Localization.Localization.LocalizedTexts.ParameterListControlContextMenuGroupSelectionText, new RelayCommand(SetGroupSelectionSearchText))
            };

            // The copy item is added only when a command is set and the dedicated copy-paste
            // manager flag is true.
            if (CopyParametersToClipboardCommand is not null && IsDedicatedParameterListCopyPasteManagerAvailable)
            {
                contextMenuItems.Add(new ContextMenuItemViewModel(header, Localization.Localization.LocalizedTexts.ParameterListControlCopyParametersToClipboardText, CopyParametersToClipboardCommand, "copy2"));
            }

            return new ParameterListGroupingControlHeaderRowViewModel(header, list) { ContextMenuItems = contextMenuItems };
        }

        private void SetGroupSelectionSearchText(object obj)
        {
            // Only component address headers fill the search box, using the path value of their
            // address. Such a header with no address sets SearchText to null, and any other object
            // leaves it unchanged.
            if (obj is ComponentAddressListGroupingControlHeader componentAddressListGroupingControlHeader)
            {
                SearchText = componentAddressListGroupingControlHeader.ComponentAddress?.GetPath().Value;
            }
        }

        /// <summary>
        /// Returns the base markers followed by one new array header for each distinct non-null
        /// ParameterArrayAddress among the items; parameters without an array address get no
        /// header. For example, five items where three share address A and two have none give the
        /// base markers plus one header wrapping the three.
        /// </summary>
        protected override IEnumerable<object> CreateAdditionalMarkers(IReadOnlyCollection<object> items)
        {
            var arrayHeadersForItem = items.OfType<ParameterWrapper>().ToLookup(x => x.ParameterArrayAddress);

            // A null result from the base is treated as having no markers.
            var list = new List<object>(base.CreateAdditionalMarkers(items) ?? Array.Empty<object>());

            var newArrayHeaders = arrayHeadersForItem.Where(x => x.Key is not null).Select(x => new ParameterArrayWrapper(x.ToList())).ToList();

            list.AddRange(newArrayHeaders);

            // Merge expanded state (IsArrayExpanded)
            if (CurrentArrayHeaders is not null)
            {
                // Expanded state is copied before CurrentArrayHeaders is replaced. These
                // assignments therefore happen while the new headers are not yet subscribed and
                // trigger no refresh. A header with no old match keeps its default state.
                foreach (var newArrayHeader in newArrayHeaders)
                {
                    var oldArrayHeader = CurrentArrayHeaders.FirstOrDefault(x => Equals(x.ParameterArrayAddress, newArrayHeader.ParameterArrayAddress));

                    if (oldArrayHeader is not null)
                    {
                        newArrayHeader.IsArrayExpanded = oldArrayHeader.IsArrayExpanded;
                    }
                }
            }

            // Swapping here unsubscribes the old headers and subscribes the new ones.
            CurrentArrayHeaders = newArrayHeaders;

            return list;
        }

        protected override void CleanupHeaders()
        {
            // Dropping the current headers also removes their subscriptions, and a later
            // CreateAdditionalMarkers then has no expanded state to carry over.
            base.CleanupHeaders();

            CurrentArrayHeaders = null;
        }

        private IEnumerable<ParameterArrayWrapper> _currentArrayHeaders;
        /// <summary>
        /// Property names shared by the sort descriptions and by the change matching in
        /// ItemInListChanged. They are matched as strings, so they must equal the wrapper property
        /// names exactly.
        /// </summary>
        private const string ParameterIdentifierText = "Address";
        private const string NameText = "Name";
        private const string ObjectValueText = "BindableValueText";
        private const string UnitText = "Unit";
        private const string AdornerText = "AdornerOrderCriterion";
        private const string ParameterArrayName = "ParameterArrayAddress";

        protected override void HandleDoubleClick(object item, MouseButtonEventArgs e)
        {
            base.HandleDoubleClick(item, e);

            if (item is not ListViewItem listViewItem)
            {
                return;
            }

            // Toggles the header's expanded state only when the event is present and its click
            // count is below 2; a null e makes the comparison false. The handler attached through
            // CurrentArrayHeaders then refreshes the view when IsArrayExpanded is reported as
            // changed.
            if (listViewItem.Content is ParameterArrayWrapper header && e?.ClickCount < 2)
            {
                header.IsArrayExpanded = !header.IsArrayExpanded;
            }
        }

        protected override void DisposeManaged()
        {
            // Clearing the headers after the base cleanup detaches this control from their
            // PropertyChanged events.
            base.DisposeManaged();

            CurrentArrayHeaders = null;
        }
    }
}
