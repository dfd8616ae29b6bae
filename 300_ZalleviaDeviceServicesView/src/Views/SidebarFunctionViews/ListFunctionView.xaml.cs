/*
 * Code-behind for a sidebar user control whose constructor only loads the content defined in its
 * markup.
 */
using System.Windows.Controls;

namespace Zallevia.DeviceServices.View.Views.SidebarFunctionViews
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
