using Zallevia.Theme;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace Zallevia.Tool.Drives.UIBase.Controls.DiagnosisManagementListControl
{
    /// <summary>
    /// Interaction logic for DiagnosisManagementListControl.xaml
    /// </summary>
    public partial class DiagnosisManagementListControl
    {
        /// <summary>
        /// The sort description for the Id
        /// </summary>
        private readonly SortDescription _sortDescriptionId = new SortDescription(@"DiagnosisDefinition.DiagnosisIdentifier", ListSortDirection.Ascending);

        /// <summary>
        /// The sort description for a descending Id
        /// </summary>
        private readonly SortDescription _sortDescriptionIdDescending = new SortDescription(@"DiagnosisDefinition.DiagnosisIdentifier", ListSortDirection.Descending);

        /// <summary>
        /// The sort description for the name
        /// </summary>
        private readonly SortDescription _sortDescriptionName = new SortDescription(@"Name", ListSortDirection.Ascending);

        /// <summary>
        /// The sort description for a descending name
        /// </summary>
        private readonly SortDescription _sortDescriptionNameDescending = new SortDescription(@"Name", ListSortDirection.Descending);

        /// <summary>
        /// The sort description for the level
        /// </summary>
        private readonly SortDescription _sortDescriptionLevelConfiguredIndex = new SortDescription(@"LevelConfiguredIndex", ListSortDirection.Ascending);

        /// <summary>
        /// The sort description for a descending level
        /// </summary>
        private readonly SortDescription _sortDescriptionLevelConfiguredIndexDescending = new SortDescription(@"LevelConfiguredIndex", ListSortDirection.Descending);

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagnosisManagementListControl"/> class.
        /// </summary>
        public DiagnosisManagementListControl()
        {
            ApplicationResourceManager.LoadApplicationResources(this);

            InitializeComponent();
        }

        /// <summary>
        /// Handles the <see cref="E:ColumnDefinitionId_Click" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void ColumnDefinitionId_OnClick(object sender, RoutedEventArgs e)
        {
            // Each header toggles its own column. The first click sorts ascending, a second click
            // sorts descending while the ascending description is present, and clicking another
            // column resets that column to ascending.
            var internalListCollectionView = InternalListCollectionView;
            if (internalListCollectionView != null)
            {
                if (!internalListCollectionView.SortDescriptions.Contains(_sortDescriptionId))
                {
                    // The descriptions are cleared so that only one column sorts at a time.
                    // BaseSortingApply runs between the clear and the add, so the base class sees
                    // the emptied state before the new key is set.
                    internalListCollectionView.SortDescriptions.Clear();

                    // persist the settings
                    BaseSortingApply();

                    internalListCollectionView.SortDescriptions?.Add(_sortDescriptionId);
                }
                else
                {
                    // Contains found the ascending entry, so it is replaced by the descending one.
                    // A later click finds no ascending entry and goes back to ascending.
                    internalListCollectionView.SortDescriptions.Clear();

                    // persist the settings
                    BaseSortingApply();

                    internalListCollectionView.SortDescriptions?.Add(_sortDescriptionIdDescending);
                }
            }
        }

        /// <summary>
        /// Handles the <see cref="E:ColumnDefinitionName_Click" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void ColumnDefinitionName_OnClick(object sender, RoutedEventArgs e)
        {
            var internalListCollectionView = InternalListCollectionView;
            if (internalListCollectionView != null)
            {
                if (!internalListCollectionView.SortDescriptions.Contains(_sortDescriptionName))
                {
                    internalListCollectionView.SortDescriptions.Clear();

                    // persist the settings
                    BaseSortingApply();

                    internalListCollectionView.SortDescriptions?.Add(_sortDescriptionName);
                }
                else
                {
                    internalListCollectionView.SortDescriptions.Clear();

                    // persist the settings
                    BaseSortingApply();

                    internalListCollectionView.SortDescriptions?.Add(_sortDescriptionNameDescending);
                }
            }
        }

        /// <summary>
        /// Handles the <see cref="E:ColumnDefinitionLevel_Click" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void ColumnDefinitionLevel_OnClick(object sender, RoutedEventArgs e)
        {
            var internalListCollectionView = InternalListCollectionView;
            if (internalListCollectionView != null)
            {
                if (!internalListCollectionView.SortDescriptions.Contains(_sortDescriptionLevelConfiguredIndex))
                {
                    internalListCollectionView.SortDescriptions.Clear();

                    // persist the settings
                    BaseSortingApply();

                    internalListCollectionView.SortDescriptions?.Add(_sortDescriptionLevelConfiguredIndex);
                }
                else
                {
                    internalListCollectionView.SortDescriptions.Clear();

                    // persist the settings
                    BaseSortingApply();

                    internalListCollectionView.SortDescriptions?.Add(_sortDescriptionLevelConfiguredIndexDescending);
                }
            }
        }

        /// <summary>
        /// This sets the default view sorting.
        /// </summary>
        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);

            // The list sorts by identifier ascending by default. A first click on the ID header
            // therefore goes straight to descending.
            internalListCollectionView?.SortDescriptions?.Add(_sortDescriptionId);

            // The first item is selected after the sort is set, so the selection is the first item
            // in sorted order.
            SelectFirstInVisual();
        }
    }
}
