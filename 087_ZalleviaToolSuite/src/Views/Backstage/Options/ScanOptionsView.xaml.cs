/*
 * Code-behind for the scan options view; the constructor only loads the markup, so all behaviour
 * comes from XAML and bindings.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Threading;
using Zallevia.ToolSuite.ViewModels.Backstage.Options;
using Zallevia.ToolSuite.ViewModels.Backstage.Repositories;

namespace Zallevia.ToolSuite.Views.Backstage.Options
{
    public partial class ScanOptionsView : UserControl
    {
        public ScanOptionsView()
        {
            this.InitializeComponent();
        }
    }
}
