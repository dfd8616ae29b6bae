/*
 * Code-behind for a WPF page view deriving from PageViewBase; its constructor only loads the
 * content declared in its XAML.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DisablableStatePages.Base
{
    /// <summary>
    /// View of the page.
    /// </summary>
    public partial class DisablableStatePageView : PageViewBase
    {
        public DisablableStatePageView()
        {
            // Without this call the elements declared in the XAML are never created, leaving the
            // view empty.
            this.InitializeComponent();
        }
    }
}
