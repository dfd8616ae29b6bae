/*
 * Builds on the list grouping base control and adds two header click handlers. It does not
 * override RegisterInternalListCollectionView, so this class adds no default sort to its view.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.Views
{
    public partial class RolesView : ListGroupingBaseControl
    {

        public RolesView()
        {
            InitializeComponent();
        }

        private void ColumnDefinitionText_OnClick(object sender, RoutedEventArgs e)
        {

        }

        private void ColumnDefinitionType_OnClick(object sender, RoutedEventArgs e)
        {
        }
    }
}
