/*
 * Code-behind whose only work is loading the control's XAML-defined content.
 */
using System.Windows.Controls;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.Views
{
    public partial class DiagnosisDefinitionsView : UserControl
    {
        public DiagnosisDefinitionsView()
        {
            InitializeComponent();
        }

    }
}
