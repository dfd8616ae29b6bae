/*
 * Detail view control for a topology item; its constructor only loads the XAML-defined content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace Zallevia.ToolSuite.TopologyEditor.Views
{
    /// <summary>
    /// Interaction logic for TopologyItemDetailView.xaml
    /// </summary>
    public partial class TopologyItemDetailView : UserControl
    {
        public TopologyItemDetailView()
        {
            InitializeComponent();
        }
    }
}
