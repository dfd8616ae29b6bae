namespace Zallevia.ProductDefinition.UI.WPF.SubPages.Views
{
    using System.ComponentModel;
    using System.Windows.Data;

    /// <summary>
    /// The <see cref="ChannelDefinitionsView"/>.
    /// </summary>
    /// <seealso cref="Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ListGroupingBaseControl" />
    public partial class ChannelDefinitionsView
    {
        /// <summary>
        /// Sorts by the ComponentAddress property of the bound items; renaming that property breaks
        /// the sort without any compile error.
        /// </summary>
        private readonly SortDescription _sortDescriptionId = new SortDescription("ComponentAddress", ListSortDirection.Ascending);

        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelDefinitionsView"/> class.
        /// </summary>
        public ChannelDefinitionsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers the internal list collection view.
        /// </summary>
        /// <param name="internalListCollectionView">The internal list collection view.</param>
        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);

            // The sort is added before the first item is selected, so the selection lands on the
            // first item in sorted order. With a null view nothing is sorted, but selection is
            // still attempted.
            internalListCollectionView?.SortDescriptions.Add(_sortDescriptionId);
            SelectFirstInVisual();
        }
    }
}
