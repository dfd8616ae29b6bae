/*
 * Code-behind for the identification page view; the constructor only loads its XAML content.
 */
using System.Windows.Controls;

namespace Zallevia.ProductDefinition.UI.WPF.IoddHandling.SubPages.Views
{
    /// <summary>
    /// Interaction logic for IdentificationView.xaml
    /// </summary>
    public partial class IdentificationView : UserControl
    {
        public IdentificationView()
        {
            InitializeComponent();
        }
    }
}
