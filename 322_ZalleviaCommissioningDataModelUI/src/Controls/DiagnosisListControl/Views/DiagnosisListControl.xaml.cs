/*
 * Sorts a diagnosis list by whichever column header the user clicks. Each click handler reads the
 * inherited InternalListCollectionView and returns early if it is null. Otherwise it clears the
 * view's sort descriptions, calls BaseSortingApply, then adds one description for its column:
 * ascending if the ascending one was not already present, otherwise descending. When the base
 * class registers the collection view, the override sorts it ascending by diagnosis address before
 * calling SelectFirstInVisual. Header rows are created as
 * MergeResultListGroupingControlHeaderRowViewModel instances.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.ProductDefinition.UI.WPF.Controls;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.DiagnosisListControl.Views
{
    /// <summary>
    /// Interaction logic for DiagnosisListControl.xaml.
    /// </summary>
    // ReSharper disable once PartialTypeWithSinglePart
    public partial class DiagnosisListControl
    {
        /// <summary>
        /// Each column has a fixed ascending and descending pair. SortDescription compares by
        /// property name and direction, so Contains finds a matching description even when it is a
        /// different instance.
        /// </summary>
        private readonly SortDescription _sortDescriptionId = new SortDescription("DiagnosisDefinition.Address", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionIdDescending = new SortDescription("DiagnosisDefinition.Address", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionName = new SortDescription("Name", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionNameDescending = new SortDescription("Name", ListSortDirection.Descending);
        /// <summary>
        /// The remaining pairs sort on the property path strings exactly as written; only the
        /// direction differs within a pair.
        /// </summary>
        private readonly SortDescription _sortDescriptionLogSetting = new SortDescription("DiagnosisLogSetting.ToString()", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionLogSettingDescending = new SortDescription("DiagnosisLogSetting.ToString()", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionErrorReaction = new SortDescription("ErrorReaction.ToString()", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionErrorReactionDescending = new SortDescription("ErrorReaction.ToString()", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionAcknowledgementType = new SortDescription("AcknowledgementType.ToString()", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionAcknowledgementTypeDescending = new SortDescription("AcknowledgementType.ToString()", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionRestartBehaviour = new SortDescription("RestartBehaviour.ToString()", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionRestartBehaviourDescending = new SortDescription("RestartBehaviour.ToString()", ListSortDirection.Descending);
        private readonly SortDescription _sortDescriptionSeverity = new SortDescription("Severity.ToString()", ListSortDirection.Ascending);
        private readonly SortDescription _sortDescriptionSeverityDescending = new SortDescription("Severity.ToString()", ListSortDirection.Descending);

        /// <summary>
        ///     Initializes a new instance of the <see cref="DiagnosisListControl"/> class.
        /// </summary>
        public DiagnosisListControl()
        {
            // Builds the XAML-defined content, which wires the column header click handlers below.
            InitializeComponent();
        }

        /// <summary>
        /// Toggles the address sort. Trace: the view starts with ascending Id from
        /// RegisterInternalListCollectionView, so the first click finds ascending and switches to
        /// descending. The second click no longer finds ascending and goes back to ascending.
        /// </summary>
        private void ColumnDefinitionId_OnClick(object sender, RoutedEventArgs e)
        {
            // Reads the property once, so the null check and every later use refer to the same
            // view.
            var internalListCollectionView = InternalListCollectionView;

            if (internalListCollectionView == null)
                return;

            // Only the ascending description is tested, so a descending sort or another column's
            // sort both lead to ascending. This produces the alternating toggle.
            if (!internalListCollectionView.SortDescriptions.Contains(_sortDescriptionId))
            {
                // Clearing first leaves exactly one column sort in effect. Any descriptions
                // BaseSortingApply adds come before the column's own description, and sort
                // descriptions are applied in list order.
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions.Add(_sortDescriptionId);
            }
            else
            {
                // The same clear-then-BaseSortingApply order is kept in the descending branch, so
                // both directions share the same leading descriptions.
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions.Add(_sortDescriptionIdDescending);
            }
        }

        /// <summary>
        /// Same toggle for the name column. Because the view starts sorted by address, the first
        /// click here always gives ascending name order.
        /// </summary>
        private void ColumnDefinitionName_OnClick(object sender, RoutedEventArgs e)
        {
            var internalListCollectionView = InternalListCollectionView;

            if (internalListCollectionView == null)
                return;

            // A descending name sort does not contain the ascending description, so a click from
            // descending returns to ascending.
            if (!internalListCollectionView.SortDescriptions.Contains(_sortDescriptionName))
            {
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions.Add(_sortDescriptionName);
            }
            else
            {
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions.Add(_sortDescriptionNameDescending);
            }
        }

        /// <summary>
        /// Same toggle for the error reaction column, using its ToString() path pair.
        /// </summary>
        private void ColumnDefinitionErrorReaction_OnClick(object sender, RoutedEventArgs e)
        {
            var internalListCollectionView = InternalListCollectionView;

            if (internalListCollectionView == null)
                return;

            if (!internalListCollectionView.SortDescriptions.Contains(_sortDescriptionErrorReaction))
            {
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions.Add(_sortDescriptionErrorReaction);
            }
            else
            {
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions.Add(_sortDescriptionErrorReactionDescending);
            }
        }

        /// <summary>
        /// Same toggle for the log setting column, using its ToString() path pair.
        /// </summary>
        private void ColumnDefinitionLogSetting_OnClick(object sender, RoutedEventArgs e)
        {
            var internalListCollectionView = InternalListCollectionView;

            if (internalListCollectionView == null)
                return;

            if (!internalListCollectionView.SortDescriptions.Contains(_sortDescriptionLogSetting))
            {
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions.Add(_sortDescriptionLogSetting);
            }
            else
            {
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions.Add(_sortDescriptionLogSettingDescending);
            }
        }

        /// <inheritdoc />
        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            // The base registration runs first, before the default sort is added to the view.
            base.RegisterInternalListCollectionView(internalListCollectionView);

            // The null-conditional skips the default sort when no view is passed, but
            // SelectFirstInVisual is still called. This ascending address sort is what the first
            // Id header click finds.
            internalListCollectionView?.SortDescriptions.Add(_sortDescriptionId);
            SelectFirstInVisual();
        }
        /// <summary>
        /// Same toggle for the acknowledgement type column.
        /// </summary>
        private void ColumnDefinitionAcknowledgementType_OnClick(object sender, RoutedEventArgs e)
        {
            var internalListCollectionView = InternalListCollectionView;

            if (internalListCollectionView == null)
                return;

            if (!internalListCollectionView.SortDescriptions.Contains(_sortDescriptionAcknowledgementType))
            {
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions.Add(_sortDescriptionAcknowledgementType);
            }
            else
            {
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions.Add(_sortDescriptionAcknowledgementTypeDescending);
            }
        }

        /// <summary>
        /// Same toggle for the restart behaviour column.
        /// </summary>
        private void ColumnDefinitionRestartBehaviour_OnClick(object sender, RoutedEventArgs e)
        {
            var internalListCollectionView = InternalListCollectionView;

            if (internalListCollectionView == null)
                return;

            // Only the ascending restart-behaviour description is tested, so a descending
            // restart-behaviour sort or any other column's sort leads to the ascending branch.
            if (!internalListCollectionView.SortDescriptions.Contains(_sortDescriptionRestartBehaviour))
            {
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions.Add(_sortDescriptionRestartBehaviour);
            }
            else
            {
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions.Add(_sortDescriptionRestartBehaviourDescending);
            }
        }

        /// <summary>
        /// Same toggle for the severity column.
        /// </summary>
        private void ColumnDefinitionSeverity_OnClick(object sender, RoutedEventArgs e)
        {
            var internalListCollectionView = InternalListCollectionView;

            if (internalListCollectionView == null)
                return;

            // The test is against the ascending severity description, so a click on an already
            // descending severity list switches it back to ascending.
            if (!internalListCollectionView.SortDescriptions.Contains(_sortDescriptionSeverity))
            {
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions.Add(_sortDescriptionSeverity);
            }
            else
            {
                // Clears the ascending description before BaseSortingApply adds its own, so the
                // descending one replaces it rather than being appended after it.
                internalListCollectionView.SortDescriptions.Clear();
                BaseSortingApply();
                internalListCollectionView.SortDescriptions.Add(_sortDescriptionSeverityDescending);
            }
        }

        /// <inheritdoc />
        protected override ListGroupingControlHeaderRowViewModel CreateListGroupingControlHeaderData(IListGroupingControlHeader header, IEnumerable<IsHeaderContentMarker> list) => new MergeResultListGroupingControlHeaderRowViewModel(header, list);
    }
}
