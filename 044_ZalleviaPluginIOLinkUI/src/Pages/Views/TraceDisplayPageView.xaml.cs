/*
 * WPF code-behind for a page view on PageViewBase, not DataPageViewBase.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.IOLink.UI.Pages.Views
{
    public partial class TraceDisplayPageView : PageViewBase
    {
        public TraceDisplayPageView()
        {
            // Loads the XAML markup and builds its controls.
            InitializeComponent();
        }
    }
}
