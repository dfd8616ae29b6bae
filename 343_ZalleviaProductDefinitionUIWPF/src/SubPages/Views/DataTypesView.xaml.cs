/*
 * Sorts a list of data type definitions by the column header the user clicks, working on the
 * InternalListCollectionView from the list grouping base control. Each header handler toggles one
 * property path between an ascending and a descending sort description.
 * RegisterInternalListCollectionView seeds the view with ascending Id once the view is handed
 * over. Every handler that finds a view clears its sort descriptions and calls BaseSortingApply
 * before adding its own, so any descriptions BaseSortingApply adds rank ahead of the clicked
 * column.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.Views
{
    public partial class DataTypesView : ListGroupingBaseControl
    {
        /// <summary>
        /// Each path is resolved against every list item through its Definition property.
        /// SortDescription is a value type compared by property name and direction, so the Contains
        /// checks below match on those two values, and each column keeps one ascending and one
        /// descending instance.
        /// </summary>
        private readonly SortDescription _sortDescriptionBitSize = new SortDescription("Definition.BitCount", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionBitSizeDescending = new SortDescription("Definition.BitCount", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionId = new SortDescription("Definition.Id", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionIdDescending = new SortDescription("Definition.Id", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionName = new SortDescription("Definition.Name.Value", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionNameDescending = new SortDescription("Definition.Name.Value", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionType = new SortDescription("Definition.Type.Name", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionTypeDescending = new SortDescription("Definition.Type.Name", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionValueSigned = new SortDescription("Definition.IsSigned", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionValueSignedDescending = new SortDescription("Definition.IsSigned", ListSortDirection.Descending);


        public DataTypesView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Toggles the sort. If ascending Id is absent, because another column is sorted or Id is
        /// descending, it switches to ascending; otherwise it switches to descending. Registration
        /// seeds ascending Id, so the first click here gives descending Id and the next click gives
        /// ascending again.
        /// </summary>
        private void ColumnDefinitionId_OnClick(object sender, RoutedEventArgs e)
        {
            // The pattern match also skips the whole handler while no view is registered, because
            // the property is then null.
            if (InternalListCollectionView is ICollectionView cv)
            {
                if (!cv.SortDescriptions.Contains(_sortDescriptionId))
                {
                    cv.SortDescriptions.Clear();
                    BaseSortingApply();
                    cv.SortDescriptions.Add(_sortDescriptionId);
                    return;
                }
                cv.SortDescriptions.Clear();
                BaseSortingApply();
                cv.SortDescriptions.Add(_sortDescriptionIdDescending);
                return;
            }
            _ = InternalListCollectionView;
        }

        /// <summary>
        /// Same toggle on Definition.Name.Value. A first click after startup gives ascending Name
        /// and replaces the seeded Id sort.
        /// </summary>
        private void ColumnDefinitionName_OnClick(object sender, RoutedEventArgs e)
        {
            if (InternalListCollectionView is ICollectionView cv)
            {
                if (!cv.SortDescriptions.Contains(_sortDescriptionName))
                {
                    cv.SortDescriptions.Clear();
                    BaseSortingApply();
                    cv.SortDescriptions.Add(_sortDescriptionName);
                    return;
                }
                cv.SortDescriptions.Clear();
                BaseSortingApply();
                cv.SortDescriptions.Add(_sortDescriptionNameDescending);
                return;
            }
            _ = InternalListCollectionView;
        }

        /// <summary>
        /// Same toggle on Definition.Type.Name. Clearing first drops the previous column's order
        /// instead of keeping it as a tie-breaker.
        /// </summary>
        private void ColumnDefinitionType_OnClick(object sender, RoutedEventArgs e)
        {
            if (InternalListCollectionView is ICollectionView cv)
            {
                if (!cv.SortDescriptions.Contains(_sortDescriptionType))
                {
                    cv.SortDescriptions.Clear();
                    BaseSortingApply();
                    cv.SortDescriptions.Add(_sortDescriptionType);
                    return;
                }
                cv.SortDescriptions.Clear();
                BaseSortingApply();
                cv.SortDescriptions.Add(_sortDescriptionTypeDescending);
                return;
            }
            _ = InternalListCollectionView;
        }

        /// <summary>
        /// Same toggle on Definition.BitCount.
        /// </summary>
        private void ColumnDefinitionBitSize_OnClick(object sender, RoutedEventArgs e)
        {
            if (InternalListCollectionView is ICollectionView cv)
            {
                if (!cv.SortDescriptions.Contains(_sortDescriptionBitSize))
                {
                    cv.SortDescriptions.Clear();
                    BaseSortingApply();
                    cv.SortDescriptions.Add(_sortDescriptionBitSize);
                    return;
                }
                cv.SortDescriptions.Clear();
                BaseSortingApply();
                cv.SortDescriptions.Add(_sortDescriptionBitSizeDescending);
                return;
            }
            _ = InternalListCollectionView;
        }

        /// <summary>
        /// Same toggle on Definition.IsSigned.
        /// </summary>
        private void ColumnDefinitionValueSigned_OnClick(object sender, RoutedEventArgs e)
        {
            if (InternalListCollectionView is ICollectionView cv)
            {
                if (!cv.SortDescriptions.Contains(_sortDescriptionValueSigned))
                {
                    cv.SortDescriptions.Clear();
                    BaseSortingApply();
                    cv.SortDescriptions.Add(_sortDescriptionValueSigned);
                    return;
                }
                cv.SortDescriptions.Clear();
                BaseSortingApply();
                cv.SortDescriptions.Add(_sortDescriptionValueSignedDescending);
                return;
            }
            _ = InternalListCollectionView;
        }

        private void ColumnDefinitionAdorner_OnClick(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Lets the base register the view first, then adds ascending Id as the order shown before
        /// any header click. A null view is still passed to the base but gets no sort.
        /// </summary>
        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);
            internalListCollectionView?.SortDescriptions.Add(_sortDescriptionId);
        }

    }
}
