/*
 * Code-behind for a repository item control; its constructor only loads the markup and adds no
 * logic.
 */
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.Backstage.Repositories
{
    /// <summary>
    /// Interaction logic for AppRepositoryItemView.xaml
    /// </summary>
    public partial class AppRepositoryItemView : UserControl
    {
        public AppRepositoryItemView()
        {
            InitializeComponent();
        }
    }
}
