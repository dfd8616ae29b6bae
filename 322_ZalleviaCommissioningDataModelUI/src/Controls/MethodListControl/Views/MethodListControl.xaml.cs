/*
 * Holds the code-behind of a list control for method entries, exposing filter view models and
 * refresh flags as dependency properties that bindings can set. Column header clicks rebuild the
 * sort of the internal ListCollectionView, toggling one key between ascending and descending.
 * Items are kept or hidden by CheckFilterConditions, which applies the search text and then each
 * filter view model in turn. Filter popups close through their toggle buttons, and applying a
 * filter refreshes the view and clears all three refresh flags together.
 */
namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.MethodListControl.Views
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Data;
    using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;
    using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
    using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
    using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels;
    using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
    using Zallevia.Commissioning.DataModel.UI.WPF.Controls.MethodListControl.ViewModels;
    using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
    using Zallevia.ProductDefinition.UI.WPF.Controls;
    using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;

    public partial class MethodListControl
    {
        /// <summary>
        /// A null value skips the name filter in CheckFilterConditions, and the Id, parameters and
        /// additional filter properties follow the same rule.
        /// </summary>
        public NameFilterViewModel NameFilterViewModel
        {
            get => (NameFilterViewModel)this.GetValue(NameFilterViewModelProperty);
            set => this.SetValue(NameFilterViewModelProperty, value);
        }

        /// <summary>
        /// Set back to false after each refresh by RefreshViewAndResetFlags, together with the
        /// identifier and parameters flags; nothing in this class sets it to true.
        /// </summary>
        public bool NameRefreshNeeded
        {
            get => (bool)this.GetValue(NameRefreshNeededProperty);
            set => this.SetValue(NameRefreshNeededProperty, value);
        }

        public MethodParametersFilterViewModel MethodParametersFilterViewModel
        {
            get => (MethodParametersFilterViewModel)this.GetValue(MethodParametersFilterViewModelProperty);
            set => this.SetValue(MethodParametersFilterViewModelProperty, value);
        }

        public bool MethodParametersRefreshNeeded
        {
            get => (bool)this.GetValue(MethodParametersRefreshNeededProperty);
            set => this.SetValue(MethodParametersRefreshNeededProperty, value);
        }

        public IdFilterViewModel IdFilterViewModel
        {
            get => (IdFilterViewModel)this.GetValue(IdFilterViewModelProperty);
            set => this.SetValue(IdFilterViewModelProperty, value);
        }

        public bool IdentifierRefreshNeeded
        {
            get => (bool)this.GetValue(IdentifierRefreshNeededProperty);
            set => this.SetValue(IdentifierRefreshNeededProperty, value);
        }

        /// <summary>
        /// Applied after the three fixed filters: any one returning false hides the item, and a
        /// null sequence adds no condition.
        /// </summary>
        public IEnumerable<BaseFilterViewModel> AdditionalFilterViewModels
        {
            get => (IEnumerable<BaseFilterViewModel>)this.GetValue(AdditionalFilterViewModelsProperty);
            set => this.SetValue(AdditionalFilterViewModelsProperty, value);
        }

        /// <summary>
        /// Each filter property defaults to null and each flag below to false, so a fresh control
        /// filters only by search text until these are set.
        /// </summary>
        public static readonly DependencyProperty IdFilterViewModelProperty = DependencyProperty.Register(
            "IdFilterViewModel",
            typeof(IdFilterViewModel),
            typeof(MethodListControl),
            new PropertyMetadata(default(IdFilterViewModel)));

        public static readonly DependencyProperty NameFilterViewModelProperty = DependencyProperty.Register(
            "NameFilterViewModel",
            typeof(NameFilterViewModel),
            typeof(MethodListControl),
            new PropertyMetadata(default(NameFilterViewModel)));

        public static readonly DependencyProperty MethodParametersFilterViewModelProperty = DependencyProperty.Register(
            "MethodParametersFilterViewModel",
            typeof(MethodParametersFilterViewModel),
            typeof(MethodListControl),
            new PropertyMetadata(default(MethodParametersFilterViewModel)));

        public static readonly DependencyProperty AdditionalFilterViewModelsProperty = DependencyProperty.Register(
           "AdditionalFilterViewModels",
           typeof(IEnumerable<BaseFilterViewModel>),
           typeof(MethodListControl),
           new PropertyMetadata(default(IEnumerable<BaseFilterViewModel>)));

        public static readonly DependencyProperty NameRefreshNeededProperty = DependencyProperty.Register(
            "NameRefreshNeeded",
            typeof(bool),
            typeof(MethodListControl),
            new PropertyMetadata(false));

        public static readonly DependencyProperty MethodParametersRefreshNeededProperty = DependencyProperty.Register(
            "MethodParametersRefreshNeeded",
            typeof(bool),
            typeof(MethodListControl),
            new PropertyMetadata(false));

        public static readonly DependencyProperty IdentifierRefreshNeededProperty = DependencyProperty.Register(
            "IdentifierRefreshNeeded",
            typeof(bool),
            typeof(MethodListControl),
            new PropertyMetadata(false));

        public MethodListControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each key has an ascending and a descending SortDescription; the click handlers test for
        /// the ascending one with Contains, which matches on both property name and direction.
        /// </summary>
        private readonly SortDescription _sortDescriptionId = new SortDescription("MethodAddress", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionIdDescending = new SortDescription("MethodAddress", ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionName = new SortDescription("Name", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionNameDescending = new SortDescription("Name", ListSortDirection.Descending);

        /// <summary>
        /// The property path sorts by the number of entries in each item's Parameters collection,
        /// not by their content.
        /// </summary>
        private readonly SortDescription _sortDescriptionParams = new SortDescription("Parameters.Count", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionParamsDescending = new SortDescription("Parameters.Count", ListSortDirection.Descending);

        /// <summary>
        /// Example: the first click finds no ascending parameters key, so the view ends up sorted
        /// by Parameters.Count ascending; a second click finds it and switches to descending; a
        /// third click finds only the descending entry and goes back to ascending. Clicking another
        /// column's header clears this key entirely.
        /// </summary>
        private void ExecuteSortByParameters_OnClick(object sender, RoutedEventArgs e)
        {
            // A null view, checked below, makes the click do nothing.
            var view = this.InternalListCollectionView;

            if (view != null)
            {
                if (!view.SortDescriptions.Contains(_sortDescriptionParams))
                {
                    // Clear drops any earlier key so only one column sorts at a time;
                    // BaseSortingApply runs before the Add, so any description it inserts sits
                    // ahead of the column key and takes precedence.
                    view.SortDescriptions.Clear();
                    this.BaseSortingApply();

                    view.SortDescriptions.Add(_sortDescriptionParams);
                }
                else
                {
                    view.SortDescriptions.Clear();
                    this.BaseSortingApply();

                    view.SortDescriptions.Add(_sortDescriptionParamsDescending);
                }
            }
        }

        /// <summary>
        /// Same toggle as the parameters handler, keyed on Name.
        /// </summary>
        private void ExecuteSortByName_OnClick(object sender, RoutedEventArgs e)
        {
            var view = this.InternalListCollectionView;

            if (view != null)
            {
                if (!view.SortDescriptions.Contains(_sortDescriptionName))
                {
                    view.SortDescriptions.Clear();
                    this.BaseSortingApply();

                    view.SortDescriptions.Add(_sortDescriptionName);
                }
                else
                {
                    view.SortDescriptions.Clear();
                    this.BaseSortingApply();

                    view.SortDescriptions.Add(_sortDescriptionNameDescending);
                }
            }
        }

        /// <summary>
        /// Same toggle keyed on MethodAddress, which is also the default key added at registration,
        /// so the first click on this header finds ascending already present and switches to
        /// descending.
        /// </summary>
        private void ExecuteSortById_OnClick(object sender, RoutedEventArgs e)
        {
            var view = this.InternalListCollectionView;

            if (view != null)
            {
                if (!view.SortDescriptions.Contains(_sortDescriptionId))
                {
                    view.SortDescriptions.Clear();
                    this.BaseSortingApply();

                    view.SortDescriptions.Add(_sortDescriptionId);
                }
                else
                {
                    view.SortDescriptions.Clear();
                    this.BaseSortingApply();

                    view.SortDescriptions.Add(_sortDescriptionIdDescending);
                }
            }
        }

        /// <summary>
        /// Refreshes the view with the current filters and clears the three refresh flags.
        /// </summary>
        private void RefreshFilter(object sender, RoutedEventArgs e)
        {
            this.RefreshViewAndResetFlags();
        }

        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);

            // The default MethodAddress ascending key is added after base registration, and only
            // when a view was given.
            if (internalListCollectionView != null)
            {
                internalListCollectionView.SortDescriptions.Add(this._sortDescriptionId);
            }

            // Runs whether or not the view is null.
            this.SelectFirstInVisual();
        }

        /// <summary>
        /// Header rows are built as MergeResultListGroupingControlHeaderRowViewModel instances,
        /// named in full, from each header and its content list.
        /// </summary>
        protected override ListGroupingControlHeaderRowViewModel CreateListGroupingControlHeaderData(IListGroupingControlHeader header, IEnumerable<IsHeaderContentMarker> list)
        {
            return new Zallevia.ProductDefinition.UI.WPF.Controls.MergeResultListGroupingControlHeaderRowViewModel(header, list);
        }

        /// <summary>
        /// The close-and-apply handlers uncheck the matching toggle button and refresh the view;
        /// the plain close handlers only uncheck, leaving the current filtering as it was.
        /// </summary>
        private void OnCloseIdFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            this.IdFilterToggleButton.IsChecked = false;

            this.RefreshViewAndResetFlags();
        }

        private void OnCloseIdFilterPopup(object sender, System.EventArgs e)
        {
            this.IdFilterToggleButton.IsChecked = false;
        }

        private void OnCloseNameFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            this.NameFilterToggleButton.IsChecked = false;

            this.RefreshViewAndResetFlags();
        }

        private void OnCloseNameFilterPopup(object sender, System.EventArgs e)
        {
            this.NameFilterToggleButton.IsChecked = false;
        }

        private void OnCloseMethodParametersFilterPopupAndApplyFilter(object sender, BaseFilterViewModelEventArgs e)
        {
            this.MethodParametersFilterToggleButton.IsChecked = false;

            this.RefreshViewAndResetFlags();
        }

        private void OnCloseMethodParametersFilterPopup(object sender, System.EventArgs e)
        {
            this.MethodParametersFilterToggleButton.IsChecked = false;
        }

        /// <summary>
        /// The flags are reset only after the base refresh has run, so anything the base refresh
        /// reads still sees their old values.
        /// </summary>
        protected override void RefreshViewAndResetFlags()
        {
            base.RefreshViewAndResetFlags();

            this.IdentifierRefreshNeeded = false;
            this.NameRefreshNeeded = false;
            this.MethodParametersRefreshNeeded = false;
        }

        /// <summary>
        /// Order: non-method items, search text, Id, Name, parameters, then additional filters; the
        /// first failing test returns false and later ones are not evaluated.
        /// </summary>
        public override bool CheckFilterConditions(object item)
        {
            // Items that are not MethodWrapper are never filtered out, whatever the search text or
            // filters say.
            if (!(item is MethodWrapper mw))
            {
                return true;
            }

            IMethodDefinition methodDefinition = mw.MethodDefinition;

            // With a null MethodDefinition the search text is ignored and only the filter view
            // models decide.
            if (methodDefinition != null)
            {
                ////Search
                if (!string.IsNullOrWhiteSpace(this.SearchText))
                {
                    // Blank or whitespace-only search text skips this test; the false argument is
                    // passed to ContainsText as given.
                    if (!methodDefinition.ContainsText(this.SearchText, false))
                    {
                        return false;
                    }
                }
            }

            //// Filter
            if (this.IdFilterViewModel != null)
            {
                if (!this.IdFilterViewModel.FilterApply(mw))
                {
                    return false;
                }
            }

            if (this.NameFilterViewModel != null)
            {
                if (!this.NameFilterViewModel.FilterApply(mw))
                {
                    return false;
                }
            }

            if (this.MethodParametersFilterViewModel != null)
            {
                if (!this.MethodParametersFilterViewModel.FilterApply(mw))
                {
                    return false;
                }
            }

            var additionalFilterViewModels = this.AdditionalFilterViewModels;

            if (additionalFilterViewModels != null)
            {
                // The sequence is enumerated on every call, so once for each item the view
                // filters.
                foreach (var filterViewModel in additionalFilterViewModels)
                {
                    bool filterResult = filterViewModel.FilterApply(mw);

                    if (filterResult == false)
                    {
                        return false;
                    }
                }
            }

            // Reached only when every non-null filter accepted the item.
            return true;
        }
    }
}
