using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.Backstage.Export
{
    /// <summary>
    /// Interaction logic for ExportView.xaml
    /// </summary>
    public partial class ExportView : UserControl
    {
        /// <summary>
        /// Only loads the XAML; the export logic sits in its view model.
        /// </summary>
        public ExportView()
        {
            InitializeComponent();
        }
    }
}
