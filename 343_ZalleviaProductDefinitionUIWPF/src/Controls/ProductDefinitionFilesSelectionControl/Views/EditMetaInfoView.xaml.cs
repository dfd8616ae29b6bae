/*
 * Code-behind for the metadata editing view, deriving from ListGroupingBaseControl; its
 * constructor only loads the XAML-defined layout through InitializeComponent.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ProductDefinitionFilesSelectionControl.Views
{
    /// <summary>
    /// Interaction logic for EditMetaInfoView.xaml
    /// </summary>
    public partial class EditMetaInfoView : ListGroupingBaseControl
    {
        public EditMetaInfoView()
        {
            InitializeComponent();
        }

        private void ColumnDefinitionKey_OnClick(object sender, RoutedEventArgs e)
        {
        }

        private void ColumnDefinitionValue_OnClick(object sender, RoutedEventArgs e)
        {
        }

        private void ColumnDefinitionRemoveButton_OnClick(object sender, RoutedEventArgs e)
        {
        }
    }
}
