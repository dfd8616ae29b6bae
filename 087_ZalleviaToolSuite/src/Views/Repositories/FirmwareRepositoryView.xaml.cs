/*
 * UserControl code-behind with no logic of its own; the constructor only loads its XAML-defined
 * content through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.ToolSuite.ViewModels.Backstage.Repositories;

namespace Zallevia.ToolSuite.Views.Repositories
{
    public partial class FirmwareRepositoryView : UserControl
    {
        public FirmwareRepositoryView()
        {
            InitializeComponent();
        }
    }
}
