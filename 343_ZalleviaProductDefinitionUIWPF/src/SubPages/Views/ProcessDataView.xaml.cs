/*
 * The constructor's single step loads the control's XAML-defined content; the class holds no other
 * logic.
 */
using System.Windows.Controls;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.Views
{
    /// <summary>
    /// Interaction logic for ProcessDataView.xaml
    /// </summary>
    public partial class ProcessDataView : UserControl
    {
        public ProcessDataView()
        {
            InitializeComponent();
        }
    }
}
