/*
 * Code-behind that does nothing beyond loading the control's XAML-defined content on construction.
 */
using System.Windows.Controls;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.Views
{
    public partial class DynamicParameterCreatorDefinitionsView : UserControl
    {

        public DynamicParameterCreatorDefinitionsView()
        {
            InitializeComponent();
        }
    }
}
