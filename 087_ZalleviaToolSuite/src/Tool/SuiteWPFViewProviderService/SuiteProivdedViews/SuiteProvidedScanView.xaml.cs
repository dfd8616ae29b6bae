/*
 * Code-behind for the scan view; it only loads the view's XAML-defined content.
 */
namespace Zallevia.ToolSuite.Tool.SuiteWPFViewProviderService.SuiteProivdedViews
{
    using System.Windows.Controls;

    public partial class SuiteProvidedScanView : UserControl
    {
        public SuiteProvidedScanView()
        {
            this.InitializeComponent();
        }
    }
}
