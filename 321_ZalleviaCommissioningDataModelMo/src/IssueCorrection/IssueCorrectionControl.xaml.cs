/*
 * Code-behind for a WPF control that shows a sortable list of items and lets the user reorder it
 * through five click handlers. Each handler reads InternalListCollectionView from the base class,
 * clears its SortDescriptions, calls BaseSortingApply, then adds keys from the paired ascending
 * and descending fields below, so repeated clicks flip the direction. The view's first order,
 * adorner criterion descending then Address ascending, is set when the base class passes the view
 * to RegisterInternalListCollectionView. A dependency property controls whether the issue counter
 * is shown.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Zallevia.Theme;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.IssueCorrection
{
    /// <summary>
    /// Interaction logic for IssueCorrectionControl.xaml
    /// </summary>
    public partial class IssueCorrectionControl
    {
        /// <summary>
        /// Dependency property specifies whether the visualization of Issue counter should visible on UI.
        /// </summary>
        public static readonly DependencyProperty ShowIssueCounterProperty =
            DependencyProperty.Register(nameof(ShowIssueCounter), typeof(bool), typeof(IssueCorrectionControl), new PropertyMetadata(true));

        /// <summary>
        /// Property specifies whether the visualization of Issue counter should visible on UI.
        /// </summary>
        public bool ShowIssueCounter
        {
            get => (bool)GetValue(ShowIssueCounterProperty);
            set => SetValue(ShowIssueCounterProperty, value);
        }

        /// <summary>
        /// Ascending and descending pairs of sort keys shared by the click handlers.
        /// SortDescription compares by property name and direction, so the
        /// SortDescriptions.Contains checks below can tell which column and direction are active.
        /// Dotted paths are resolved on each item in the view, reaching into its
        /// OriginalParameterWrapper.
        /// </summary>
        private readonly SortDescription _sortDescriptionCheckBox = new SortDescription(
            "IsChecked",
            ListSortDirection.Ascending);

        private readonly SortDescription _sortDescriptionCheckBoxDescending = new SortDescription(
            "IsChecked",
            ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionCurrentValueAdornerOrderCriterion = new SortDescription(
            "OriginalParameterWrapper.AdornerOrderCriterion",
            ListSortDirection.Ascending);

        private readonly SortDescription _sortDescriptionCurrentValueAdornerOrderCriterionDescending = new SortDescription(
            "OriginalParameterWrapper.AdornerOrderCriterion",
            ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionId = new SortDescription(
            "OriginalParameterWrapper.Address",
            ListSortDirection.Ascending);

        private readonly SortDescription _sortDescriptionIdDescending = new SortDescription(
            "OriginalParameterWrapper.Address",
            ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionName = new SortDescription(
            "OriginalParameterWrapper.Name",
            ListSortDirection.Ascending);

        private readonly SortDescription _sortDescriptionNameDescending = new SortDescription(
            "OriginalParameterWrapper.Name",
            ListSortDirection.Descending);

        private readonly SortDescription _sortDescriptionUnit = new SortDescription(
            "OriginalParameterWrapper.Unit",
            ListSortDirection.Ascending);

        private readonly SortDescription _sortDescriptionUnitDescending = new SortDescription(
            "OriginalParameterWrapper.Unit",
            ListSortDirection.Descending);

        /// <summary>
        /// Constructor for issue correction control
        /// </summary>
        public IssueCorrectionControl()
        {
            // Runs before InitializeComponent, so whatever it loads is in place when the XAML
            // markup is loaded.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        /// <summary>
        /// Toggles direction. After registration the view holds the descending criterion, so the
        /// first click finds no ascending key and sorts ascending, a second click sorts descending,
        /// and a third sorts ascending again. Address is added as a second key in the same
        /// direction to order items whose criterion is equal.
        /// </summary>
        private void ExecuteSortByAdornerOrderCriteria_OnClick(object sender, RoutedEventArgs e)
        {
            ListCollectionView listCollectionView = InternalListCollectionView;
            if (listCollectionView != null)
            {
                if (!listCollectionView.SortDescriptions.Contains(_sortDescriptionCurrentValueAdornerOrderCriterion))
                {
                    // Clearing first removes keys left by an earlier column. Calling
                    // BaseSortingApply between the clear and the adds places anything it
                    // contributes ahead of the column keys.
                    listCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    listCollectionView.SortDescriptions.Add(_sortDescriptionCurrentValueAdornerOrderCriterion);
                    listCollectionView.SortDescriptions.Add(_sortDescriptionId);
                    return;
                }

                listCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                listCollectionView.SortDescriptions.Add(_sortDescriptionCurrentValueAdornerOrderCriterionDescending);
                listCollectionView.SortDescriptions.Add(_sortDescriptionIdDescending);
            }
        }

        /// <summary>
        /// Name uses a single key with no Address tiebreak. A null view makes the click do nothing.
        /// </summary>
        private void ExecuteSortByName_OnClick(object sender, RoutedEventArgs e)
        {
            ListCollectionView listCollectionView = InternalListCollectionView;
            if (listCollectionView != null)
            {
                if (!listCollectionView.SortDescriptions.Contains(_sortDescriptionName))
                {
                    listCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    listCollectionView.SortDescriptions.Add(_sortDescriptionName);
                    return;
                }

                listCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                listCollectionView.SortDescriptions.Add(_sortDescriptionNameDescending);
            }
        }

        private void ExecuteSortById_OnClick(object sender, RoutedEventArgs e)
        {
            ListCollectionView listCollectionView = InternalListCollectionView;
            if (listCollectionView != null)
            {
                // Other sorts also add the ascending Address key as a tiebreak, so checking only
                // for that key would send the first Id click straight to descending. For example,
                // the registered start state holds descending criterion plus ascending Address,
                // and the third check makes the first Id click sort ascending. Sorting descending
                // needs the ascending Address key to be present without any criterion or checked
                // key.
                if (!listCollectionView.SortDescriptions.Contains(_sortDescriptionId)
                    || listCollectionView.SortDescriptions.Contains(_sortDescriptionCurrentValueAdornerOrderCriterion)
                    || listCollectionView.SortDescriptions.Contains(_sortDescriptionCurrentValueAdornerOrderCriterionDescending)
                    || listCollectionView.SortDescriptions.Contains(_sortDescriptionCheckBox))
                {
                    listCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    listCollectionView.SortDescriptions.Add(_sortDescriptionId);
                    return;
                }

                listCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                listCollectionView.SortDescriptions.Add(_sortDescriptionIdDescending);
            }
        }

        /// <summary>
        /// Groups items by IsChecked, with Address ordering each group in the same direction as the
        /// checked key.
        /// </summary>
        private void ExecuteSortByChecked_OnClick(object sender, RoutedEventArgs e)
        {
            ListCollectionView listCollectionView = InternalListCollectionView;
            if (listCollectionView != null)
            {
                if (!listCollectionView.SortDescriptions.Contains(_sortDescriptionCheckBox))
                {
                    listCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    listCollectionView.SortDescriptions.Add(_sortDescriptionCheckBox);
                    listCollectionView.SortDescriptions.Add(_sortDescriptionId);
                    return;
                }

                listCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                listCollectionView.SortDescriptions.Add(_sortDescriptionCheckBoxDescending);
                listCollectionView.SortDescriptions.Add(_sortDescriptionIdDescending);
            }
        }

        /// <summary>
        /// Same toggle as Name, keyed on the item's Unit with no tiebreak.
        /// </summary>
        private void ExecuteSortByUnit_OnClick(object sender, RoutedEventArgs e)
        {
            ListCollectionView listCollectionView = InternalListCollectionView;
            if (listCollectionView != null)
            {
                if (!listCollectionView.SortDescriptions.Contains(_sortDescriptionUnit))
                {
                    listCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    listCollectionView.SortDescriptions.Add(_sortDescriptionUnit);
                    return;
                }

                listCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                listCollectionView.SortDescriptions.Add(_sortDescriptionUnitDescending);
            }
        }

        /// <inheritdoc />
        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            // The base call runs first, so the view passed in is already registered before the
            // default keys are added.
            base.RegisterInternalListCollectionView(internalListCollectionView);
            // The start order is descending criterion with ascending Address, and BaseSortingApply
            // is not called on this path. If the view is null, nothing is added, but
            // SelectFirstInVisual still runs.
            internalListCollectionView?.SortDescriptions.Add(_sortDescriptionCurrentValueAdornerOrderCriterionDescending);
            internalListCollectionView?.SortDescriptions.Add(_sortDescriptionId);
            // Refresh runs before SelectFirstInVisual so the selection is made against the sorted
            // order.
            internalListCollectionView?.Refresh();
            SelectFirstInVisual();
        }

        private void CheckBox_OnClick(object sender, RoutedEventArgs e)
        {
            // Marks the routed Click as handled, so handlers on containing elements that ignore
            // handled events don't receive the check box's click.
            e.Handled = true;
        }
    }
}
