using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.Backstage.Export
{
    /// <summary>
    /// Interaction logic for L5XExportView.xaml
    /// </summary>
    public partial class L5XExportView : UserControl
    {
        /// <summary>
        /// Code-behind only; the component list is the ComponentListView in the markup.
        /// </summary>
        public L5XExportView()
        {
            InitializeComponent();
        }
    }
}
