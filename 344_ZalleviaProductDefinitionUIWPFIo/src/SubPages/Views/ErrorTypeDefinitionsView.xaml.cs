/*
 * Code-behind for the error type list, which sorts its items by Address ascending and selects the
 * first entry whenever a list view is registered.
 */
using System.Windows.Data;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;

namespace Zallevia.ProductDefinition.UI.WPF.IoddHandling.SubPages.Views
{
    /// <summary>
    /// Interaction logic for ErrorTypeDefinitionsView.xaml
    /// </summary>
    public partial class ErrorTypeDefinitionsView : ListGroupingBaseControl
    {
        public ErrorTypeDefinitionsView()
        {
            InitializeComponent();
        }

        private readonly System.ComponentModel.SortDescription _sortDescriptionId = new System.ComponentModel.SortDescription("Address",
            System.ComponentModel.ListSortDirection.Ascending);

        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);
            // The base registration runs first; a null view skips sorting, but SelectFirstInVisual
            // is still called.
            internalListCollectionView?.SortDescriptions.Add(_sortDescriptionId);
            SelectFirstInVisual();
        }
    }
}
