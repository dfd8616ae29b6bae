using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DebugCtx
{
    /// <summary>
    /// View model of the AP/ENGx generic debug page.
    /// </summary>
    internal class DebugApENGxGenericViewModel : PageViewModelBase
    {
    }
}
