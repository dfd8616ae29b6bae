/*
 * Code-behind for the import view; the constructor only loads the markup through
 * InitializeComponent.
 */
using System.Windows.Controls;
using Zallevia.ToolSuite.ViewModels.Backstage.Import;
using log4net;

namespace Zallevia.ToolSuite.Views.Backstage.Import
{
    /// <summary>
    /// Interaction logic for ImportView.xaml
    /// </summary>
    public partial class ImportView : UserControl
    {
        public ImportView()
        {
            InitializeComponent();
        }
    }
}
