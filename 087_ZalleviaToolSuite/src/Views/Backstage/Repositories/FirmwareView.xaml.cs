/*
 * Code-behind whose constructor only builds the XAML-defined content through InitializeComponent.
 */
using Zallevia.ToolSuite.ViewModels.Backstage.Repositories;
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.Backstage.Repositories
{
    public partial class FirmwareView
    {
        public FirmwareView()
        {
            InitializeComponent();
        }
    }
}
