/*
 * Code-behind for a plain UserControl table whose constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.OfflineDiagnosis
{    
    public partial class TableView : UserControl
    {
        public TableView()
        {
            InitializeComponent();
        }
    }
}
