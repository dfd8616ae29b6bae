/*
 * WPF code-behind whose visual content is defined in XAML.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.IOLink.UI.Pages.Views
{
    public partial class IOLinkPageView : DataPageViewBase
    {
        public IOLinkPageView()
        {
            // Loads that markup and builds its element tree.
            InitializeComponent();
        }
    }
}
