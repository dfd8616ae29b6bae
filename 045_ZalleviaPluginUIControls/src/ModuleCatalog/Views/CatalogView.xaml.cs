using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.Base;

namespace Zallevia.Plugin.UI.Controls.ModuleCatalog.Views
{
    /// <summary>
    /// The module catalog sidebar: modules are picked or dragged from it onto the terminal.
    /// </summary>
    public partial class CatalogView : SidebarViewBase
    {
        public CatalogView()
        {
            InitializeComponent();
        }
    }
}
