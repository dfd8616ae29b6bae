/*
 * Abstract base for sidebar view models that returns null for both the default disabled title and
 * the default disabled message.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.Base
{
    public abstract class SidebarViewModelBase : PlugInEssentialsViewModelBase
    {
        protected override string DefaultDisabledTitle => null;

        protected override string DefaultDisabledMessage => null;
    }
}
