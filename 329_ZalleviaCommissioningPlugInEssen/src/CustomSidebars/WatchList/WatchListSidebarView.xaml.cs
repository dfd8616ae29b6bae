/*
 * Code-behind for a sidebar view built on SidebarViewBase, adding nothing beyond loading its XAML
 * layout.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.WatchList
{
    public partial class WatchListSidebarView : SidebarViewBase
    {
        public WatchListSidebarView()
        {
            // Builds the elements declared in the paired XAML, so without this call the view stays
            // empty.
            this.InitializeComponent();
        }
    }
}
