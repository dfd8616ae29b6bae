/*
 * Code-behind for the offline diagnosis page; as a PageViewBase it is hosted as a page, and it
 * only loads its XAML.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using System.Windows;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.OfflineDiagnosis
{
    /// <summary>
    /// Interaction logic for OfflineDiagnosisView.xaml
    /// </summary>
    public partial class OfflineDiagnosisView : PageViewBase
    {
        public OfflineDiagnosisView()
        {
            // Builds the markup-defined element tree.
            InitializeComponent();
        }        
    }
}
