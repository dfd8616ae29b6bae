/*
 * Code-behind for the system state page; as a PageViewBase it is a page, and its constructor only
 * loads the XAML-defined layout.
 */
using System.Windows;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.SystemState
{
    /// <summary>
    /// Interaction logic for SystemStateView.xaml
    /// </summary>
    public partial class SystemStateView: PageViewBase
    {
        public SystemStateView()
        {
            InitializeComponent();
        }
    }
}
