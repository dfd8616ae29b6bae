/*
 * Code-behind for this import view variant; the constructor only loads the markup, so its
 * behaviour comes from bindings.
 */
using System.Windows.Controls;
using Zallevia.ToolSuite.ViewModels.Backstage.Import;
using log4net;

namespace Zallevia.ToolSuite.Views.Backstage.Import
{
    /// <summary>
    /// Interaction logic for ImportView_HGO.xaml
    /// </summary>
    public partial class ImportView_HGO : UserControl
    {
        public ImportView_HGO()
        {
            InitializeComponent();
        }
    }
}
