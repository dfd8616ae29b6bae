/*
 * WPF code-behind for a page view on PageViewBase, not DataPageViewBase.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.IOLink.UI.Pages.Views
{
    public partial class TraceConfigurationPageView : PageViewBase
    {
        public TraceConfigurationPageView()
        {
            // Creates the element tree from the paired XAML.
            InitializeComponent();
        }
    }
}
