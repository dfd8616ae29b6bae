/*
 * WPF page view built on PageViewBase; its constructor only loads the XAML that defines the page.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.LinkListPage
{
    /// <summary>
    ///     Interaction logic for LinkListPageView.xaml
    /// </summary>
    public partial class LinkListPageView : PageViewBase
    {
        public LinkListPageView()
        {
            InitializeComponent();
        }
    }
}
