/*
 * Shows parameter definitions in a grouped list that can be sorted and filtered, with one filter
 * popup per column, opened by the Id, Name, Value, Unit and Adorner toggle buttons. The filter
 * view models and the per-column refresh flags are dependency properties. CheckFilterConditions
 * combines the free search text with each filter that is set, and every refresh through
 * RefreshViewAndResetFlags clears all five flags. A click on a column header switches that
 * column's sort between ascending and descending on the internal collection view. When registered,
 * that view starts sorted ascending by address. Header rows are built as a nested view model type
 * that has the same property names the sorts use.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using Zallevia.Commissioning.Common.UI.WPF.Extensions;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.Views;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;
using System.Windows.Controls;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.Views
{
    /// <summary>
    /// Interaktionslogik für ParameterDefinitionListControl.xaml
    /// </summary>
    public partial class ParameterDefinitionListControl : ListGroupingBaseControl
    {
        /// <summary>
        /// Property paths for the sort descriptions; they must match property names on the sorted
        /// items, and the nested header row type has properties with exactly these names.
        /// </summary>
        private const string ParameterIdentifierText = "Address";
        private const string NameText = "Name";
        private const string UnitText = "PhysicalQuantitySymbol";

        /// <summary>
        /// One ascending and one descending description per sortable column. The header click
        /// handlers test for the ascending instance to decide which of the pair to apply next.
        /// </summary>
        private readonly SortDescription _sortDescriptionName = new SortDescription(NameText, ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionNameDescending = new SortDescription(NameText, ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionParameterIdentifier = new SortDescription(ParameterIdentifierText, ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionParameterIdentifierDescending = new SortDescription(ParameterIdentifierText, ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionUnit = new SortDescription(UnitText, ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionUnitDescending = new SortDescription(UnitText, ListSortDirection.Descending);

        /// <summary>
        /// Filter view models for the five columns; null is the default and means
        /// CheckFilterConditions skips that filter entirely.
        /// </summary>
        public static readonly DependencyProperty IdFilterViewModelProperty = DependencyProperty.Register("IdFilterViewModel", typeof(IdFilterViewModel), typeof(ParameterDefinitionListControl), new PropertyMetadata((object)null));
        public static readonly DependencyProperty NameFilterViewModelProperty = DependencyProperty.Register("NameFilterViewModel", typeof(NameFilterViewModel), typeof(ParameterDefinitionListControl), new PropertyMetadata((object)null));
        public static readonly DependencyProperty DefaultValueFilterViewModelProperty = DependencyProperty.Register("DefaultValueFilterViewModel", typeof(ParameterDefinitionDefaultValueFilterViewModel), typeof(ParameterDefinitionListControl), new PropertyMetadata((object)null));
        public static readonly DependencyProperty QuantityFilterViewModelProperty = DependencyProperty.Register("QuantityFilterViewModel", typeof(ParameterDefinitionQuantityFilterViewModel), typeof(ParameterDefinitionListControl), new PropertyMetadata((object)null));
        public static readonly DependencyProperty AdornerFilterViewModelProperty = DependencyProperty.Register("AdornerFilterViewModel", typeof(ParameterDefinitionAdornerFilterViewModel), typeof(ParameterDefinitionListControl), new PropertyMetadata((object)null));

        /// <summary>
        /// Per-column flags, false by default; RefreshViewAndResetFlags sets all of them back to
        /// false on every refresh path in this class.
        /// </summary>
        public static readonly DependencyProperty AdornerRefreshNeededProperty = DependencyProperty.Register("AdornerRefreshNeeded", typeof(bool), typeof(ParameterDefinitionListControl), new PropertyMetadata((object)false));
        public static readonly DependencyProperty NameRefreshNeededProperty = DependencyProperty.Register("NameRefreshNeeded", typeof(bool), typeof(ParameterDefinitionListControl), new PropertyMetadata((object)false));
        public static readonly DependencyProperty DefaultValueRefreshNeededProperty = DependencyProperty.Register("DefaultValueRefreshNeeded", typeof(bool), typeof(ParameterDefinitionListControl), new PropertyMetadata((object)false));
        public static readonly DependencyProperty IdentifierRefreshNeededProperty = DependencyProperty.Register("IdentifierRefreshNeeded", typeof(bool), typeof(ParameterDefinitionListControl), new PropertyMetadata((object)false));
        public static readonly DependencyProperty QuantityRefreshNeededProperty = DependencyProperty.Register("QuantityRefreshNeeded", typeof(bool), typeof(ParameterDefinitionListControl), new PropertyMetadata((object)false));

        public ParameterDefinitionListControl()
        {
            this.InitializeComponent();
        }

        public ParameterDefinitionAdornerFilterViewModel AdornerFilterViewModel
        {
            get => (ParameterDefinitionAdornerFilterViewModel)this.GetValue(AdornerFilterViewModelProperty);
            set => this.SetValue(AdornerFilterViewModelProperty, (object)value);
        }

        public bool AdornerRefreshNeeded
        {
            get => (bool)this.GetValue(AdornerRefreshNeededProperty);
            set => this.SetValue(AdornerRefreshNeededProperty, (object)value);
        }

        public bool IdentifierRefreshNeeded
        {
            get => (bool)this.GetValue(IdentifierRefreshNeededProperty);
            set => this.SetValue(IdentifierRefreshNeededProperty, (object)value);
        }

        public IdFilterViewModel IdFilterViewModel
        {
            get => (IdFilterViewModel)this.GetValue(IdFilterViewModelProperty);
            set => this.SetValue(IdFilterViewModelProperty, (object)value);
        }

        public NameFilterViewModel NameFilterViewModel
        {
            get => (NameFilterViewModel)this.GetValue(NameFilterViewModelProperty);
            set => this.SetValue(NameFilterViewModelProperty, (object)value);
        }

        public bool NameRefreshNeeded
        {
            get => (bool)this.GetValue(NameRefreshNeededProperty);
            set => this.SetValue(NameRefreshNeededProperty, (object)value);
        }

        public ParameterDefinitionQuantityFilterViewModel QuantityFilterViewModel
        {
            get => (ParameterDefinitionQuantityFilterViewModel)this.GetValue(QuantityFilterViewModelProperty);
            set => this.SetValue(QuantityFilterViewModelProperty, (object)value);
        }

        public bool QuantityRefreshNeeded
        {
            get => (bool)this.GetValue(QuantityRefreshNeededProperty);
            set => this.SetValue(QuantityRefreshNeededProperty, (object)value);
        }

        public ParameterDefinitionDefaultValueFilterViewModel DefaultValueFilterViewModel
        {
            get => (ParameterDefinitionDefaultValueFilterViewModel)this.GetValue(DefaultValueFilterViewModelProperty);
            set => this.SetValue(DefaultValueFilterViewModelProperty, (object)value);
        }

        public bool DefaultValueRefreshNeeded
        {
            get => (bool)this.GetValue(DefaultValueRefreshNeededProperty);
            set => this.SetValue(DefaultValueRefreshNeededProperty, (object)value);
        }

        protected override void RefreshViewAndResetFlags()
        {
            // The base refresh runs first and the flags are cleared afterwards, so they are still
            // set while the base refresh runs.
            base.RefreshViewAndResetFlags();

            this.AdornerRefreshNeeded = false;
            this.IdentifierRefreshNeeded = false;
            this.NameRefreshNeeded = false;
            this.QuantityRefreshNeeded = false;
            this.DefaultValueRefreshNeeded = false;
        }

        /// <summary>
        /// Each column has two handlers. Both uncheck that column's toggle button. The ApplyFilter
        /// variant also refreshes the view so the changed filter is taken into account, while the
        /// plain variant leaves the view as it is.
        /// </summary>
        private void OnCloseIdFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            this.IdFilterToggleButton.IsChecked = false;
            this.RefreshViewAndResetFlags();
        }

        /// <summary>
        /// Plain close for the Id column: only the toggle button changes and the view is not
        /// refreshed.
        /// </summary>
        private void OnCloseIdFilterPopup(object sender, EventArgs e)
        {
            this.IdFilterToggleButton.IsChecked = false;
        }

        private void OnCloseNameFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            this.NameFilterToggleButton.IsChecked = false;
            this.RefreshViewAndResetFlags();
        }

        private void OnCloseNameFilterPopup(object sender, EventArgs e)
        {
            this.NameFilterToggleButton.IsChecked = false;
        }

        private void OnCloseValueFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            this.ValueFilterToggleButton.IsChecked = false;
            this.RefreshViewAndResetFlags();
        }

        private void OnCloseValueFilterPopup(object sender, EventArgs e)
        {
            this.ValueFilterToggleButton.IsChecked = false;
        }

        private void OnCloseUnitFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            this.UnitFilterToggleButton.IsChecked = false;
            this.RefreshViewAndResetFlags();
        }

        private void OnCloseUnitFilterPopup(object sender, EventArgs e)
        {
            this.UnitFilterToggleButton.IsChecked = false;
        }

        private void OnCloseAdornerFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            this.AdornerFilterToggleButton.IsChecked = false;
            this.RefreshViewAndResetFlags();
        }

        private void OnCloseAdornerFilterPopup(object sender, EventArgs e)
        {
            this.AdornerFilterToggleButton.IsChecked = false;
        }

        /// <summary>
        /// Non-wrapper items always pass. A wrapper passes only if it satisfies the search text and
        /// every filter view model that is not null. The checks run in a fixed order and stop at
        /// the first failure, so later filters are not evaluated for an item already rejected.
        /// </summary>
        public override bool CheckFilterConditions(object item)
        {
            if(item is ParameterDefinitionWrapper parameterDefinitionWrapper)
            {
                // The search text only applies when the wrapper holds an IParameterDefinition and
                // the text is not null, empty or whitespace; a wrapper without a definition skips
                // this check and goes on to the column filters.
                if(parameterDefinitionWrapper.ParameterDefinition is IParameterDefinition parameterDefinition && !string.IsNullOrWhiteSpace(this.SearchText) && !parameterDefinition.ContainsText(this.SearchText, false))
                {
                    return false;
                }

                if(this.IdFilterViewModel != null && !this.IdFilterViewModel.FilterApply(parameterDefinitionWrapper))
                {
                    return false;
                }

                if(this.NameFilterViewModel != null && !this.NameFilterViewModel.FilterApply(parameterDefinitionWrapper))
                {
                    return false;
                }

                if(this.DefaultValueFilterViewModel != null && !this.DefaultValueFilterViewModel.FilterApply(parameterDefinitionWrapper))
                {
                    return false;
                }

                if(this.QuantityFilterViewModel != null && !this.QuantityFilterViewModel.FilterApply((object)parameterDefinitionWrapper))
                {
                    return false;
                }

                if(this.AdornerFilterViewModel != null && !this.AdornerFilterViewModel.FilterApply((object)parameterDefinitionWrapper))
                {
                    return false;
                }
            }

            // Reached by every non-wrapper item and by each wrapper that no check rejected.
            return true;
        }

        /// <summary>
        /// Header click toggle, example: with no Address sort present, the first click gives
        /// ascending. The second click finds the ascending description and switches to descending.
        /// A third click no longer finds the ascending one and so goes back to ascending. Clicking
        /// another column in between resets this one to ascending next time.
        /// </summary>
        private void ColumnDefinitionId_OnClick(object sender, RoutedEventArgs e)
        {
            var view = this.InternalListCollectionView;

            // No view yet means the click does nothing.
            if(view != null)
            {
                if(!view.SortDescriptions.Contains(this._sortDescriptionParameterIdentifier))
                {
                    // Clearing first removes any earlier column sort, so only one column sort is
                    // ever added by these handlers; BaseSortingApply then runs before the column
                    // sort is appended, so anything it adds comes first and ranks ahead of the
                    // column sort.
                    view.SortDescriptions.Clear();
                    this.BaseSortingApply();
                    view.SortDescriptions.Add(this._sortDescriptionParameterIdentifier);
                }
                else
                {
                    view.SortDescriptions.Clear();
                    this.BaseSortingApply();
                    view.SortDescriptions.Add(this._sortDescriptionParameterIdentifierDescending);
                }
            }
        }

        /// <summary>
        /// Same ascending and descending toggle as the Id column, using the Name path.
        /// </summary>
        private void ColumnDefinitionName_OnClick(object sender, RoutedEventArgs e)
        {
            var view = this.InternalListCollectionView;

            if(view != null)
            {
                if(!view.SortDescriptions.Contains(this._sortDescriptionName))
                {
                    view.SortDescriptions.Clear();
                    this.BaseSortingApply();
                    view.SortDescriptions.Add(this._sortDescriptionName);
                }
                else
                {
                    view.SortDescriptions.Clear();
                    this.BaseSortingApply();
                    view.SortDescriptions.Add(this._sortDescriptionNameDescending);
                }
            }
        }

        /// <summary>
        /// Same toggle again, using the PhysicalQuantitySymbol path.
        /// </summary>
        private void ColumnDefinitionUnit_OnClick(object sender, RoutedEventArgs e)
        {
            var view = this.InternalListCollectionView;

            if(view != null)
            {
                if(!view.SortDescriptions.Contains(this._sortDescriptionUnit))
                {
                    view.SortDescriptions.Clear();
                    this.BaseSortingApply();
                    view.SortDescriptions.Add(this._sortDescriptionUnit);
                }
                else
                {
                    view.SortDescriptions.Clear();
                    this.BaseSortingApply();
                    view.SortDescriptions.Add(this._sortDescriptionUnitDescending);
                }
            }
        }

        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            // The base registration runs first; after it, the view gets its initial ascending
            // Address sort, added without clearing, so it sits after any descriptions already on
            // the view.
            base.RegisterInternalListCollectionView(internalListCollectionView);

            if(internalListCollectionView != null)
            {
                internalListCollectionView.SortDescriptions.Add(this._sortDescriptionParameterIdentifier);
            }

            // Called even when the view is null, after the initial sort, so the first item
            // selected is the first in sorted order when a view exists.
            this.SelectFirstInVisual();
        }

        /// <summary>
        /// Any change to the source collection, whatever its kind, triggers a full view refresh and
        /// clears all refresh flags; the event arguments are not inspected.
        /// </summary>
        protected override void CollectionChanged(object collection, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            this.RefreshViewAndResetFlags();
        }

        /// <summary>
        /// Routed event handler that gives the same refresh and flag reset as the popup apply
        /// handlers, without touching any toggle button.
        /// </summary>
        private void RefreshFilter(object sender, RoutedEventArgs e)
        {
            this.RefreshViewAndResetFlags();
        }

        /// <summary>
        /// Overrides the base factory so that header rows get the nested type below, built from the
        /// same header and content arguments.
        /// </summary>
        protected override ListGroupingControlHeaderRowViewModel CreateListGroupingControlHeaderData(IListGroupingControlHeader header, IEnumerable<IsHeaderContentMarker> list)
        {
            return new ParameterDefinitionListMergeResultListGroupingControlHeaderRowViewModel(header, list);
        }

        /// <summary>
        /// Header row view model whose extra properties are named like the three sort paths,
        /// Address, Name and PhysicalQuantitySymbol.
        /// </summary>
        private class ParameterDefinitionListMergeResultListGroupingControlHeaderRowViewModel : MergeResultListGroupingControlHeaderRowViewModel
        {
            public ParameterDefinitionListMergeResultListGroupingControlHeaderRowViewModel(IListGroupingControlHeader header, IEnumerable<IsHeaderContentMarker> content)
                : base(header, content)
            {
            }

            /// <summary>
            /// Get-only properties with no setter and no assignment in the constructor, so they
            /// keep their default values.
            /// </summary>
            public Zallevia.ProductDefinition.Interfaces.Addresses.IAddress Address { get; }

            public string Name { get; }

            public string PhysicalQuantitySymbol { get; }
        }
    }
}
