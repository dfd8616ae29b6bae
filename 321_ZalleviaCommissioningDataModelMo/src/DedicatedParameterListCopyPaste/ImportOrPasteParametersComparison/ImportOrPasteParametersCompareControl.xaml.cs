/*
 * Sorts, filters and groups parameter comparison entries in a grouping list control, adding two
 * inner header levels below the base grouping. CreateAdditionalMarkers builds second- and
 * third-level header rows from the items, copies expanded states over from the previous rows and
 * subscribes to their expand events. Those events refresh the view, so CheckHeaderFilterConditions
 * can hide the rows of collapsed groups. Each column header click rebuilds the sort list from
 * scratch: base sorting, then the local grouping and priority keys, then the chosen column in
 * ascending or descending order.
 */
#region Usings

using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

#endregion

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison
{
    /// <summary>
    ///     Interaction logic for ImportOrPasteParametersCompareControl.xaml
    /// </summary>
    public partial class ImportOrPasteParametersCompareControl
    {
        #region Methods

        /// <summary>
        /// Toggles the checked-column sort. If the ascending key is absent (no sort on this column
        /// yet, or it is descending), the list is rebuilt ending in ascending; otherwise it ends in
        /// descending. Clearing first means only one column key is active at a time, and it always
        /// comes after the grouping keys, so it orders rows only within a group.
        /// </summary>
        private void ColumnDefinitionSelection_OnClick(object sender, RoutedEventArgs e)
        {
            if (InternalListCollectionView != null)
            {
                if (!InternalListCollectionView.SortDescriptions.Contains(_sortDescriptionParameterIsChecked))
                {
                    InternalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    LocalBaseSortingApply();
                    InternalListCollectionView.SortDescriptions.Add(_sortDescriptionParameterIsChecked);
                }
                else
                {
                    InternalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    LocalBaseSortingApply();

                    InternalListCollectionView.SortDescriptions.Add(_sortDescriptionParameterIsCheckedDescending);
                }
            }
        }

        /// <summary>
        /// Same toggle for the Id column, which sorts by Address.
        /// RegisterInternalListCollectionView adds the ascending Address key, so the first click
        /// after loading switches to descending.
        /// </summary>
        private void ColumnDefinitionId_OnClick(object sender, RoutedEventArgs e)
        {
            if (InternalListCollectionView != null)
            {
                if (!InternalListCollectionView.SortDescriptions.Contains(_sortDescriptionParameterIdentifier))
                {
                    InternalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    LocalBaseSortingApply();
                    InternalListCollectionView.SortDescriptions.Add(_sortDescriptionParameterIdentifier);
                }
                else
                {
                    InternalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    LocalBaseSortingApply();

                    InternalListCollectionView.SortDescriptions.Add(_sortDescriptionParameterIdentifierDescending);
                }
            }
        }

        /// <summary>
        /// Same toggle for the Name column.
        /// </summary>
        private void ColumnDefinitionName_OnClick(object sender, RoutedEventArgs e)
        {
            if (InternalListCollectionView != null)
            {
                if (!InternalListCollectionView.SortDescriptions.Contains(_sortDescriptionName))
                {
                    InternalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    LocalBaseSortingApply();
                    InternalListCollectionView.SortDescriptions.Add(_sortDescriptionName);
                }
                else
                {
                    InternalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    LocalBaseSortingApply();

                    InternalListCollectionView.SortDescriptions.Add(_sortDescriptionNameDescending);
                }
            }
        }

        #endregion
    }

    [ExcludeFromCodeCoverage]
    public partial class ImportOrPasteParametersCompareControl
    {
        #region Fields

        /// <summary>
        /// Property paths on the list items used as column sort keys, each with an ascending and a
        /// descending description below. SortDescription compares by property name and direction,
        /// so Contains in the click handlers matches equal values, not just these instances.
        /// </summary>
        private const string ParameterIsCheckedText = "IsChecked";
        private const string ParameterIdentifierText = "Address";
        private const string NameText = "Name";

        private readonly SortDescription _sortDescriptionParameterIsChecked =
            new SortDescription(ParameterIsCheckedText, ListSortDirection.Ascending);

        private readonly SortDescription _sortDescriptionParameterIsCheckedDescending =
            new SortDescription(ParameterIsCheckedText, ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionParameterIdentifier = new SortDescription(ParameterIdentifierText,
            ListSortDirection.Ascending);

        private readonly SortDescription _sortDescriptionParameterIdentifierDescending =
            new SortDescription(ParameterIdentifierText, ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionName = new SortDescription(NameText, ListSortDirection.Ascending);

        private readonly SortDescription _sortDescriptionNameDescending =
            new SortDescription(NameText, ListSortDirection.Descending);
        /// <summary>
        /// Descending on a bool puts true first, so safety parameters come ahead of the others.
        /// </summary>
        private readonly SortDescription _sortDescriptionIsSafety =
            new SortDescription(nameof(ImportOrPasteParameterComparisonEntry.IsSafetyParameter), ListSortDirection.Descending);

        /// <summary>
        /// Entries whose new value differs come ahead of unchanged ones.
        /// </summary>
        private readonly SortDescription _sortDescriptionValuesDifferent = new SortDescription(
            nameof(ImportOrPasteParameterComparisonEntry.NewValueIsDifferent),
            ListSortDirection.Descending);

        /// <summary>
        /// Header rows (IsSecondHeader or IsThirdHeader true) sort ahead of the content of their
        /// group.
        /// </summary>
        private readonly SortDescription _sortDescriptionSecondHeader = new SortDescription(
            nameof(ImportOrPasteParameterComparisonEntry.IsSecondHeader),
            ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionThirdHeader = new SortDescription(
            nameof(ImportOrPasteParameterComparisonEntry.IsThirdHeader),
            ListSortDirection.Descending);

        /// <summary>
        /// Header rows from the last CreateAdditionalMarkers call, kept to carry expanded states
        /// into the next rebuild and to detach the refresh handler later.
        /// </summary>
        private IEnumerable<IsSecondHeaderMarker> _currentSecondHeaders;
        private IEnumerable<IsThirdHeaderMarker> _currentThirdHeaders;

        #endregion

        #region Constructors

        public ImportOrPasteParametersCompareControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties, Indexers

        /// <summary>
        /// The setter detaches the refresh handler from each old row before attaching it to each
        /// new one. A fresh delegate can remove the earlier one because delegates with the same
        /// target and method compare equal. Setting null only detaches, releasing the old rows'
        /// references to this control.
        /// </summary>
        private IEnumerable<IsSecondHeaderMarker> CurrentSecondHeaders
        {
            get => _currentSecondHeaders;
            set
            {
                var eventHandler = new EventHandler(HandlePropertyIsInnerHeaderExpandedChanged);
                if (_currentSecondHeaders != null)
                {
                    foreach (var currentSecondHeader in _currentSecondHeaders)
                    {
                        currentSecondHeader.SecondExpandedChanged -= eventHandler;
                    }
                }

                _currentSecondHeaders = value;
                if (value != null)
                {
                    foreach (var currentSecondHeader in value)
                    {
                        currentSecondHeader.SecondExpandedChanged += eventHandler;
                    }
                }
            }
        }

        /// <summary>
        /// Same subscription swap for third-level rows and ThirdExpandedChanged.
        /// </summary>
        private IEnumerable<IsThirdHeaderMarker> CurrentThirdHeaders
        {
            get => _currentThirdHeaders;
            set
            {
                var eventHandler = new EventHandler(HandlePropertyIsInnerHeaderExpandedChanged);
                if (_currentThirdHeaders != null)
                {
                    foreach (var currentThirdHeader in _currentThirdHeaders)
                    {
                        currentThirdHeader.ThirdExpandedChanged -= eventHandler;
                    }
                }

                _currentThirdHeaders = value;
                if (value != null)
                {
                    foreach (var currentThirdHeader in value)
                    {
                        currentThirdHeader.ThirdExpandedChanged += eventHandler;
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// An expand or collapse changes which rows pass CheckHeaderFilterConditions, so the whole
        /// view is refreshed to reapply the filter.
        /// </summary>
        private void HandlePropertyIsInnerHeaderExpandedChanged(object sender, EventArgs e)
        {
            RefreshView();
        }

        protected override bool CheckHeaderFilterConditions(object item)
        {
            // A second-level header shows only while its own IsExpanded is set and at least one
            // plain content item passes the search. Third-level header rows are also in its
            // content, because they were grouped in with it, so they are skipped. Example: a group
            // whose entries all fail the search disappears along with its header.
            if (item is IsSecondHeaderMarker header)
            {
                return header.IsExpanded &&
                       header.ContentList.Any(x => !(x is IsThirdHeaderMarker) && CheckParameterWrapperFilterConditions(x));
            }

            // A third-level header also needs its parent second-level group expanded. The cast
            // works because these rows are content of a second-level header as well.
            if (item is IsThirdHeaderMarker subHeader)
            {
                return subHeader.IsExpanded && ((IsSecondHeaderContentMarker)subHeader).IsSecondExpanded &&
                       subHeader.ContentList.Any(CheckParameterWrapperFilterConditions);
            }

            // Entries inside a collapsed group are hidden; anything else falls through to the base
            // rules.
            if (item is IsSecondHeaderContentMarker headerItem && !headerItem.IsSecondExpanded)
            {
                return false;
            }

            if (item is IsThirdHeaderContentMarker subHeaderItem && !subHeaderItem.IsThirdExpanded)
            {
                return false;
            }

            return base.CheckHeaderFilterConditions(item);
        }

        public override bool CheckFilterConditions(object item)
        {
            return CheckParameterWrapperFilterConditions(item);
        }

        /// <summary>
        /// Only comparison entries can fail: when there is a parameter and non-blank search text,
        /// the parameter must contain that text. Other items, entries with no wrapper, and a blank
        /// search all pass. The casts throw if the wrapper is not a ParameterWrapper or the
        /// parameter is not ISearchable.
        /// </summary>
        private bool CheckParameterWrapperFilterConditions(object item)
        {
            if (item is ImportOrPasteParameterComparisonEntry parameterComparisonEntry)
            {
                var parameter = ((ParameterWrapper)parameterComparisonEntry.ParameterWrapper)?.Parameter;

                if (parameter != null && !string.IsNullOrWhiteSpace(SearchText))
                {
                    if (!((ISearchable)parameter).ContainsText(SearchText, true))
                    {
                        return false;
                    }
                }

                return true;
            }

            return true;
        }

        /// <summary>
        /// Sets up the default order: the local grouping keys, then ascending Address; afterwards
        /// the first visible row is selected.
        /// </summary>
        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);
            LocalBaseSortingApply();

            internalListCollectionView?.SortDescriptions.Add(_sortDescriptionParameterIdentifier);

            SelectFirstInVisual();
        }

        /// <summary>
        /// Appends the inner grouping keys after whatever keys are already present. With headers
        /// shown, rows sort by second-header value, header rows before content, then by
        /// third-header value, again header rows first. In every case, changed entries and then
        /// safety parameters precede the column key.
        /// </summary>
        private void LocalBaseSortingApply()
        {
            if (ShowHeaders)
            {
                // Uses the base group direction, so inner groups follow the same order as the
                // outer grouping.
                InternalListCollectionView.SortDescriptions.Add(new SortDescription(nameof(ImportOrPasteParameterComparisonEntry.SecondHeader),
                    GroupListSortDirection));
            }

            InternalListCollectionView.SortDescriptions.Add(_sortDescriptionSecondHeader);

            if (ShowHeaders)
            {
                InternalListCollectionView.SortDescriptions.Add(new SortDescription(nameof(ImportOrPasteParameterComparisonEntry.ThirdHeader),
                    GroupListSortDirection));
            }

            InternalListCollectionView.SortDescriptions.Add(_sortDescriptionThirdHeader);

            InternalListCollectionView.SortDescriptions.Add(_sortDescriptionValuesDifferent);
            InternalListCollectionView.SortDescriptions.Add(_sortDescriptionIsSafety);
        }

        protected override IEnumerable<object> CreateAdditionalMarkers(IReadOnlyCollection<object> items)
        {
            if (!ShowHeaders)
            {
                return base.CreateAdditionalMarkers(items);
            }

            // Works on copies so the added header rows never change the caller's collection; null
            // becomes empty.
            var itemsList = new List<object>(items ?? Array.Empty<object>());
            var resultListInclInner = new List<object>(base.CreateAdditionalMarkers(items) ?? Array.Empty<object>());

            // Builds one third-level row per distinct non-null ThirdHeader, labeled with the first
            // entry's Header and SecondHeader; entries without a ThirdHeader get no row. These
            // rows are built first and added to itemsList so the second-level grouping below takes
            // them in as content.
            var newHeaderItemsThird = itemsList
                .OfType<IsThirdHeaderContentMarker>()
                .ToLookup(x => x.ThirdHeader)
                .Where(x => x.Key != null)
                .Select(x => new ListGroupingControlThirdHeaderRowViewModel(x.First().Header, x.First().SecondHeader, x.Key, x))
                .ToList();
            itemsList.AddRange(newHeaderItemsThird);
            resultListInclInner.AddRange(newHeaderItemsThird);

            // Builds one second-level row per distinct non-null SecondHeader; its content includes
            // the matching third-level rows.
            var newHeaderItems = itemsList
                .OfType<IsSecondHeaderContentMarker>()
                .ToLookup(x => x.SecondHeader)
                .Where(x => x.Key != null)
                .Select(x => new ListGroupingControlSecondHeaderRowViewModel(x.First().Header, x.Key, x))
                .ToList();
            itemsList.AddRange(newHeaderItems);
            resultListInclInner.AddRange(newHeaderItems);

            // Copies the expanded state from the previous row with an equal SecondHeader, so a
            // group collapsed before a reload stays collapsed. This runs before the new rows are
            // subscribed, so these assignments do not reach the refresh handler.
            if (CurrentSecondHeaders != null)
            {
                foreach (var newSecondHeader in newHeaderItems)
                {
                    var markedOldHeader = CurrentSecondHeaders
                        .FirstOrDefault(x => Equals(((IsSecondHeaderContentMarker)x).SecondHeader,
                            ((IsSecondHeaderContentMarker)newSecondHeader).SecondHeader));
                    if (markedOldHeader != null)
                    {
                        newSecondHeader.IsSecondExpanded = ((IsSecondHeaderContentMarker)markedOldHeader).IsSecondExpanded;
                    }
                }
            }

            if (CurrentThirdHeaders != null)
            {
                // Third-level rows are matched by ThirdHeader alone; the first old row with an
                // equal key supplies the state.
                foreach (var newThirdHeader in newHeaderItemsThird)
                {
                    var markedOldHeaderInternal = CurrentThirdHeaders
                        .FirstOrDefault(x => Equals(((IsThirdHeaderContentMarker)x).ThirdHeader,
                            ((IsThirdHeaderContentMarker)newThirdHeader).ThirdHeader));

                    if (markedOldHeaderInternal != null)
                    {
                        newThirdHeader.IsThirdExpanded = ((IsThirdHeaderContentMarker)markedOldHeaderInternal).IsThirdExpanded;
                    }
                }
            }

            // Assigning the properties moves the refresh handler from the old rows to the new
            // ones.
            CurrentSecondHeaders = newHeaderItems;
            CurrentThirdHeaders = newHeaderItemsThird;

            // The result holds the base markers, then the third-level rows, then the second-level
            // rows; their order on screen comes from the sort keys, not this list.
            return resultListInclInner;
        }

        /// <summary>
        /// After base cleanup, detaches the refresh handler from the second-level rows.
        /// </summary>
        protected override void CleanupHeaders()
        {
            base.CleanupHeaders();
            CurrentSecondHeaders = null;
        }

        /// <summary>
        /// After base handling, flips a second-level header's expanded state only when ClickCount
        /// is below 2. A null e gives a null comparison, which is false, so nothing toggles.
        /// </summary>
        protected override void HandleDoubleClick(object item, MouseButtonEventArgs e)
        {
            base.HandleDoubleClick(item, e);

            if (item is ListViewItem { Content: IsSecondHeaderMarker parameterWrapperGroupingControlListHeaderViewModel } &&
                e?.ClickCount < 2)
            {
                ((IsSecondHeaderContentMarker)parameterWrapperGroupingControlListHeaderViewModel).IsSecondExpanded =
                    !((IsSecondHeaderContentMarker)parameterWrapperGroupingControlListHeaderViewModel).IsSecondExpanded;
            }
        }

        /// <summary>
        /// Detaches the second-level refresh handlers when disposing.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            CurrentSecondHeaders = null;
        }

        #endregion
    }
}
