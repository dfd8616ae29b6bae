/*
 * Code-behind for the import order code view; it only loads its markup, leaving all behaviour to
 * XAML bindings.
 */
using System.Windows.Controls;
using Zallevia.ToolSuite.ViewModels.Backstage.Import;

namespace Zallevia.ToolSuite.Views.Backstage.Import
{
    /// <summary>
    /// Interaction logic for ImportOrderCodeView.xaml
    /// </summary>
    public partial class ImportOrderCodeView : UserControl
    {
        public ImportOrderCodeView()
        {
            InitializeComponent();
        }
    }
}
