/*
 * WPF code-behind for an overlay page that derives from DataOverlayPageViewBase; its constructor
 * only loads the page's markup.
 */
namespace Zallevia.Plugin.IOLink.UI.OverlayPages.Views {
    using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Base;

    /// <summary>
    /// Interaction logic for TestDataOverlayPageView.xaml
    /// </summary>
    public partial class TestDataOverlayPageView : DataOverlayPageViewBase {
        public TestDataOverlayPageView() {
            // Builds the XAML-defined elements, which are unset before this call.
            InitializeComponent();
        }
    }
}
