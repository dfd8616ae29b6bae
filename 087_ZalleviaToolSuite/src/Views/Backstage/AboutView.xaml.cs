using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.Backstage
{
    /// <summary>
    /// Interaction logic for AboutView.xaml
    /// </summary>
    public partial class AboutView : UserControl
    {
        /// <summary>
        /// Markup-only view; the constructor just loads the XAML.
        /// </summary>
        public AboutView()
        {
            InitializeComponent();
        }
    }
}
