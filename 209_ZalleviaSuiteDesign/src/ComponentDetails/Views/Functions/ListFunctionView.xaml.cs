/*
 * Code-behind for the list function view; the constructor only loads its XAML layout, and the
 * aliases pin ListBox and ScrollBar to the WPF control types.
 */
using System.Windows.Controls;
using ListBox = System.Windows.Controls.ListBox;
using ScrollBar = System.Windows.Controls.Primitives.ScrollBar;

namespace Zallevia.Suite.Design.ComponentDetails.Views.Functions
{
    /// <summary>
    /// Interaction logic for ListFunctionView.xaml
    /// </summary>
    public partial class ListFunctionView : UserControl
    {
        public ListFunctionView()
        {
            InitializeComponent();
        }
    }
}
