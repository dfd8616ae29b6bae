/*
 * Code-behind of a diagnosis definition list whose two column headers sort the shared collection
 * view. The view is sorted by ascending address when it is registered, and the first item is then
 * selected. Each header click clears the sort descriptions, calls BaseSortingApply, then adds the
 * column's own description, toggling between ascending and descending.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Theme;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.DiagnosisDefinitionListControl.Views
{
    /// <summary>
    /// Interaction logic for DiagnosisDefinitionListControl.xaml
    /// </summary>
    public partial class DiagnosisDefinitionListControl
    {
        /// <summary>
        /// Address sorting reads the nested DiagnosisDefinition.Address path of each item, while
        /// name sorting uses the item's own Name.
        /// </summary>
        private readonly SortDescription _sortDescriptionId = new SortDescription("DiagnosisDefinition.Address", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionIdDescending = new SortDescription("DiagnosisDefinition.Address", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionName = new SortDescription("Name", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionNameDescending = new SortDescription("Name", ListSortDirection.Descending);

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagnosisDefinitionListControl" /> class.
        /// </summary>
        public DiagnosisDefinitionListControl()
        {
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        private void ColumnDefinitionId_OnClick(object sender, RoutedEventArgs e)
        {
            if (InternalListCollectionView?.SortDescriptions != null)
            {
                // Only the ascending instance is tested: when the list is sorted by address
                // ascending a click gives descending, and any other state, including descending or
                // a name sort, gives ascending.
                if (!InternalListCollectionView.SortDescriptions.Contains(_sortDescriptionId))
                {
                    InternalListCollectionView.SortDescriptions.Clear();
                    // Anything BaseSortingApply adds lands before the column's description and so
                    // takes precedence over it.
                    BaseSortingApply();
                    InternalListCollectionView.SortDescriptions.Add(_sortDescriptionId);
                }
                else
                {
                    InternalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    InternalListCollectionView.SortDescriptions.Add(_sortDescriptionIdDescending);
                }
            }
        }

        private void ColumnDefinitionName_OnClick(object sender, RoutedEventArgs e)
        {
            if (InternalListCollectionView?.SortDescriptions != null)
            {
                // Same toggle as the address column, applied to Name.
                if (!InternalListCollectionView.SortDescriptions.Contains(_sortDescriptionName))
                {
                    InternalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    InternalListCollectionView.SortDescriptions.Add(_sortDescriptionName);
                }
                else
                {
                    InternalListCollectionView.SortDescriptions.Clear();
                    BaseSortingApply();
                    InternalListCollectionView.SortDescriptions.Add(_sortDescriptionNameDescending);
                }
            }
        }

        protected override void RegisterInternalListCollectionView(System.Windows.Data.ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);
            // A null view skips the default sort, but SelectFirstInVisual still runs.
            internalListCollectionView?.SortDescriptions?.Add(_sortDescriptionId);
            SelectFirstInVisual();
        }

        protected override ListGroupingControlHeaderRowViewModel CreateListGroupingControlHeaderData(IListGroupingControlHeader header,
            System.Collections.Generic.IEnumerable<IsHeaderContentMarker> list)
        {
            // Header rows are built as MergeResultListGroupingControlHeaderRowViewModel over the
            // given header and its items.
            return new MergeResultListGroupingControlHeaderRowViewModel(header, list);
        }
    }
}
