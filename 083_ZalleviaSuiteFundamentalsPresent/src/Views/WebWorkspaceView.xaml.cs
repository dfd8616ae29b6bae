using System.Windows.Controls;

namespace Zallevia.SuiteFundamentals.Presentation.Views
{
    /// <summary>
    /// Interaction logic for WebWorkspaceView.xaml
    /// </summary>
    public partial class WebWorkspaceView
    {
        public WebWorkspaceView()
        {
            InitializeComponent();
        }
    }
}
