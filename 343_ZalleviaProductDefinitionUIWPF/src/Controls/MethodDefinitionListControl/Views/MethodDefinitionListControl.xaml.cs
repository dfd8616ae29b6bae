/*
 * List control for method definitions. It combines a free-text search with the ID and name filter
 * view models and offers toggle sorting by address, name and argument count. The filter view
 * models and refresh flags are dependency properties, so they can be bound. CheckFilterConditions
 * overrides the base per-item predicate, and RefreshViewAndResetFlags refreshes the view and then
 * clears both flags. Popup close handlers uncheck the matching toggle button, and their apply
 * variants also refresh. When the base registers the list view, an ascending address sort is added
 * and the first item is selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;
using ListGroupingControlHeaderRowViewModel = Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels.ListGroupingControlHeaderRowViewModel;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.MethodDefinitionListControl.Views
{
    /// <summary>
    /// Interaction logic for MethodDefinitionListControl.xaml
    /// </summary>
    public partial class MethodDefinitionListControl : ListGroupingBaseControl
    {
        /// <summary>
        /// Property for the IdFilterViewModel.
        /// </summary>
        public static readonly DependencyProperty IdFilterViewModelProperty =
            DependencyProperty.Register("IdFilterViewModel", typeof(IdFilterViewModel),
                                        typeof(MethodDefinitionListControl), new PropertyMetadata(null));

        /// <summary>
        /// Property for the NameFilterViewModel.
        /// </summary>
        public static readonly DependencyProperty NameFilterViewModelProperty =
            DependencyProperty.Register("NameFilterViewModel", typeof(NameFilterViewModel),
                                        typeof(MethodDefinitionListControl), new PropertyMetadata(null));

        /// <summary>
        /// Property to check if the method need to recreate the filter Name.
        /// </summary>
        public static readonly DependencyProperty NameRefreshNeededProperty =
            DependencyProperty.Register("NameRefreshNeeded", typeof(bool),
                                        typeof(MethodDefinitionListControl), new PropertyMetadata(false));

        /// <summary>
        /// Property to check if the method need to recreate the filter ID.
        /// </summary>
        public static readonly DependencyProperty IdentifierRefreshNeededProperty =
            DependencyProperty.Register("IdentifierRefreshNeeded", typeof(bool),
                                        typeof(MethodDefinitionListControl),
                                        new PropertyMetadata(false));

        /// <summary>
        /// Each column has an ascending and a descending description, and the click handlers test
        /// for the ascending one to choose the direction. SortDescription is a value type compared
        /// by property name and direction, so Contains matches any equal entry, not just this
        /// field.
        /// </summary>
        private readonly SortDescription _sortDescriptionId = new SortDescription
        {
            Direction = ListSortDirection.Ascending,
            PropertyName = "Address",
        };

        private readonly SortDescription _sortDescriptionIdDescending = new SortDescription
        {
            Direction = ListSortDirection.Descending,
            PropertyName = "Address",
        };

        private readonly SortDescription _sortDescriptionName = new SortDescription
        {
            Direction = ListSortDirection.Ascending,
            PropertyName = "Name",
        };

        private readonly SortDescription _sortDescriptionNameDescending = new SortDescription
        {
            Direction = ListSortDirection.Descending,
            PropertyName = "Name",
        };

        private readonly SortDescription _sortDescriptionParams = new SortDescription
        {
            Direction = ListSortDirection.Ascending,
            PropertyName = "ArgumentsCount",
        };

        private readonly SortDescription _sortDescriptionParamsDescending = new SortDescription
        {
            Direction = ListSortDirection.Descending,
            PropertyName = "ArgumentsCount",
        };

        public MethodDefinitionListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Get or Sets the IdFilterViewModel.
        /// </summary>
        public IdFilterViewModel IdFilterViewModel
        {
            // These wrappers only call GetValue and SetValue, so values supplied by bindings or
            // styles are read and written the same way.
            get => (IdFilterViewModel) GetValue(IdFilterViewModelProperty);
            set => SetValue(IdFilterViewModelProperty, value);
        }

        /// <summary>
        /// Get or Sets the NameFilterViewModel.
        /// </summary>
        public NameFilterViewModel NameFilterViewModel
        {
            get => (NameFilterViewModel) GetValue(NameFilterViewModelProperty);
            set => SetValue(NameFilterViewModelProperty, value);
        }

        /// <summary>
        /// Get or sets the refresh Id filter flag.
        /// </summary>
        public bool IdentifierRefreshNeeded
        {
            get => (bool) GetValue(IdentifierRefreshNeededProperty);
            set => SetValue(IdentifierRefreshNeededProperty, value);
        }

        /// <summary>
        /// Get or sets the refresh Name filter flag.
        /// </summary>
        public bool NameRefreshNeeded
        {
            get => (bool) GetValue(NameRefreshNeededProperty);
            set => SetValue(NameRefreshNeededProperty, value);
        }

        /// <summary>
        /// The base refresh runs first and then both flags are cleared, so anything bound to them
        /// reads false after each refresh.
        /// </summary>
        protected override void RefreshViewAndResetFlags()
        {
            base.RefreshViewAndResetFlags();
            IdentifierRefreshNeeded = false;
            NameRefreshNeeded = false;
        }

        /// <summary>
        /// The apply variant unchecks the ID toggle button and then reapplies filtering through
        /// RefreshViewAndResetFlags.
        /// </summary>
        private void OnCloseIdFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            IdFilterToggleButton.IsChecked = false;
            RefreshViewAndResetFlags();
        }

        /// <summary>
        /// This only unchecks the toggle button. No refresh happens, so the list keeps its current
        /// filtering until the next refresh.
        /// </summary>
        private void OnCloseIdFilterPopup(object sender, EventArgs e)
        {
            IdFilterToggleButton.IsChecked = false;
        }

        /// <summary>
        /// The name filter's apply variant works the same way as the ID one, but for the name
        /// toggle button.
        /// </summary>
        private void OnCloseNameFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            NameFilterToggleButton.IsChecked = false;
            RefreshViewAndResetFlags();
        }

        private void OnCloseNameFilterPopup(object sender, EventArgs e)
        {
            NameFilterToggleButton.IsChecked = false;
        }

        /// <summary>
        /// Items other than MethodDefinitionWrapper always pass. The checks run in order (search
        /// text, ID filter, name filter), and the first failure rejects the item. A blank or
        /// whitespace SearchText or a null MethodDefinition skips the search check, and a null
        /// filter view model skips its own check.
        /// </summary>
        public override bool CheckFilterConditions(object item)
        {
            if (item is MethodDefinitionWrapper wrapper)
            {
                var methodDefinition = wrapper.MethodDefinition;
                if (methodDefinition != null &&
                    !string.IsNullOrWhiteSpace(SearchText) &&
                    !methodDefinition.ContainsText(SearchText, false))
                {
                    return false;
                }

                // FilterApply also refreshes that filter's IsFilterActive, and that happens only
                // for items that passed the earlier checks.
                if (IdFilterViewModel != null && !IdFilterViewModel.FilterApply(wrapper))
                {
                    return false;
                }

                if (NameFilterViewModel != null && !NameFilterViewModel.FilterApply(wrapper))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// This toggles the direction: if the ascending argument-count sort is present, the view
        /// gets the descending one; otherwise it gets the ascending one. Descriptions are cleared
        /// first, and BaseSortingApply runs before the column sort is added, so anything it adds is
        /// ordered ahead of the column sort.
        /// </summary>
        private void ExecuteSortByParameters_OnClick(object sender, RoutedEventArgs e)
        {
            ListCollectionView readOnlyListView = InternalListCollectionView;

            if (readOnlyListView != null)
            {
                if (!readOnlyListView.SortDescriptions.Contains(_sortDescriptionParams))
                {
                    readOnlyListView.SortDescriptions.Clear();
                    BaseSortingApply();
                    readOnlyListView.SortDescriptions.Add(_sortDescriptionParams);
                }
                else
                {
                    readOnlyListView.SortDescriptions.Clear();
                    BaseSortingApply();
                    readOnlyListView.SortDescriptions.Add(_sortDescriptionParamsDescending);
                }
            }
        }

        /// <summary>
        /// For example, the first click adds Name ascending. The second click finds it and switches
        /// to descending. The third click no longer finds the ascending entry and goes back to
        /// ascending.
        /// </summary>
        private void ExecuteSortByName_OnClick(object sender, RoutedEventArgs e)
        {
            ListCollectionView readOnlyListView = InternalListCollectionView;

            if (readOnlyListView != null)
            {
                if (!readOnlyListView.SortDescriptions.Contains(_sortDescriptionName))
                {
                    readOnlyListView.SortDescriptions.Clear();
                    BaseSortingApply();
                    readOnlyListView.SortDescriptions.Add(_sortDescriptionName);
                }
                else
                {
                    readOnlyListView.SortDescriptions.Clear();
                    BaseSortingApply();
                    readOnlyListView.SortDescriptions.Add(_sortDescriptionNameDescending);
                }
            }
        }

        /// <summary>
        /// RegisterInternalListCollectionView starts the view with ascending Address, so the first
        /// click on this column switches it to descending.
        /// </summary>
        private void ExecuteSortById_OnClick(object sender, RoutedEventArgs e)
        {
            ListCollectionView readOnlyListView = InternalListCollectionView;

            if (readOnlyListView != null)
            {
                if (!readOnlyListView.SortDescriptions.Contains(_sortDescriptionId))
                {
                    readOnlyListView.SortDescriptions.Clear();
                    BaseSortingApply();
                    readOnlyListView.SortDescriptions.Add(_sortDescriptionId);
                }
                else
                {
                    readOnlyListView.SortDescriptions.Clear();
                    BaseSortingApply();
                    readOnlyListView.SortDescriptions.Add(_sortDescriptionIdDescending);
                }
            }
        }

        /// <summary>
        /// Base registration runs first. The default ascending Address sort is added only for a
        /// non-null view, while SelectFirstInVisual is called in either case.
        /// </summary>
        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);
            if (internalListCollectionView != null)
            {
                internalListCollectionView.SortDescriptions.Add(_sortDescriptionId);
            }

            SelectFirstInVisual();
        }

        [SuppressMessage("Design", "CA1062: Validate arguments of public methods",
                         Justification = "This is an overridden inherited method")]
        protected override void CollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Any change to the source collection refreshes the view and clears both refresh
            // flags, after the base handling has run.
            base.CollectionChanged(sender, notifyCollectionChangedEventArgs);
            RefreshViewAndResetFlags();
        }

        /// <summary>
        /// This routed event handler reapplies filtering and clears both refresh flags.
        /// </summary>
        private void RefreshFilter(object sender, RoutedEventArgs e)
        {
            RefreshViewAndResetFlags();
        }

        /// <summary>
        /// Every header row in this list is a MergeResultListGroupingControlHeaderRowViewModel
        /// built from the header and its content list.
        /// </summary>
        protected override
            ListGroupingControlHeaderRowViewModel
            CreateListGroupingControlHeaderData(IListGroupingControlHeader header, IEnumerable<IsHeaderContentMarker> list)
        {
            return new MergeResultListGroupingControlHeaderRowViewModel(header, list);
        }
    }
}
