/*
 * List control that shows text entries sorted alphabetically by their Text property, layered on
 * the collection view that the grouping base control hands in.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Data;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using Zallevia.Theme;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.TextListControl
{
    [ExcludeFromCodeCoverage]
    public partial class TextListControl : ListGroupingBaseControl
    {
        public TextListControl()
        {
            // Application resources are loaded before InitializeComponent parses this control's
            // XAML.
            ApplicationResourceManager.LoadApplicationResources(this);

            InitializeComponent();
        }

        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);

            // The sort is added after the base registration, and SelectFirstInVisual is called
            // only once this ascending Text sort is in place.
            var propSortDescription = new SortDescription(nameof(TextContent.Text), ListSortDirection.Ascending);
            internalListCollectionView.SortDescriptions.Add(propSortDescription);

            SelectFirstInVisual();
        }
    }
}
