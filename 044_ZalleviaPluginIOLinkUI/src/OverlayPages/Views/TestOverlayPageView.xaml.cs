/*
 * WPF code-behind for an overlay page on OverlayPageViewBase, not the data variant; it only loads
 * the markup.
 */
namespace Zallevia.Plugin.IOLink.UI.OverlayPages.Views {
    using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Base;

    /// <summary>
    /// Interaction logic for TestOverlayPageView.xaml
    /// </summary>
    public partial class TestOverlayPageView : OverlayPageViewBase {
        public TestOverlayPageView() {
            // Runs in the constructor so the XAML elements exist before use.
            InitializeComponent();
        }
    }
}
