/*
 * Code-behind for the page status control, which only loads its XAML.
 */
using System.Windows.Controls;

namespace Zallevia.SuiteFundamentals.Presentation.Sidebar.Views
{
    public partial class PageStatusView : UserControl
    {
        public PageStatusView()
        {
            InitializeComponent();
        }
    }
}
