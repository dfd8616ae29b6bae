/*
 * Code-behind for one firmware repository item; the constructor only loads its markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.Backstage.Repositories
{
    /// <summary>
    /// Interaction logic for FirmwareRepositoryItemView.xaml
    /// </summary>
    public partial class FirmwareRepositoryItemView : UserControl
    {
        public FirmwareRepositoryItemView()
        {
            this.InitializeComponent();
        }
    }
}
