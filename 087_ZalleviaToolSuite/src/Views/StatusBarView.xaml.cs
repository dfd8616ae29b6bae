using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    /// Interaction logic for StatusBarView.xaml
    /// </summary>
    public partial class StatusBarView
    {
        public StatusBarView()
        {
            InitializeComponent();
        }
    }
}
