/*
 * Code-behind for the page navigation user control; its constructor only loads the XAML through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using Control = System.Windows.Controls.Control;
using TreeViewItem = System.Windows.Controls.TreeViewItem;

namespace Zallevia.SuiteFundamentals.Presentation.Sidebar.Views
{
    public partial class PageNavigationView : UserControl
    {
        public PageNavigationView()
        {
            InitializeComponent();
        }
    }
}
