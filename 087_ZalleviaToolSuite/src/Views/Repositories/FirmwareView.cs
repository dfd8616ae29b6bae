/*
 * Code-behind for a WPF user control; its constructor only loads the layout defined in XAML.
 */
using Zallevia.DialogService;
using Zallevia.ToolSuite.ViewModels.Backstage.Repositories;
using System.Windows.Controls;
using Zallevia.Common.Utilities;

namespace Zallevia.ToolSuite.Views.Repositories
{
    public partial class FirmwareView : UserControl
    {
        public FirmwareView()
        {
            InitializeComponent();
        }
    }
}
