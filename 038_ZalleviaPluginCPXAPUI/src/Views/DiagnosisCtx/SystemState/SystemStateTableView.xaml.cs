/*
 * Code-behind for the system state table, a UserControl with no logic beyond loading its XAML
 * layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.SystemState
{
    /// <summary>
    /// Interaction logic for SystemStateTableView.xaml
    /// </summary>
    public partial class SystemStateTableView : UserControl
    {
        public SystemStateTableView()
        {
            InitializeComponent();
        }
    }
}
