/*
 * Code-behind for a page view that only loads its markup-defined layout when constructed.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.CPX_AP.UI.Views.Base
{
    public partial class LinkListPageView : PageViewBase
    {
		public LinkListPageView()
        {
			this.InitializeComponent();
		}
	}
}
