using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    ///     Interaction logic for LoginView.xaml
    /// </summary>
    public partial class LoginView : UserControl
    {
        public LoginView()
        {
            // Code-behind only builds the XAML-defined view; no logic lives here.
            InitializeComponent();
        }
    }
}
