/*
 * Code-behind whose only work is loading the control's XAML-defined content.
 */
using System.Windows.Controls;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.Views
{
    public partial class ParameterDefinitionsView : UserControl
    {
        public ParameterDefinitionsView()
        {
            InitializeComponent();
        }
    }
}
