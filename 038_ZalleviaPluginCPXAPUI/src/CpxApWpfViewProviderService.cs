using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services;

namespace Zallevia.Plugin.CPX_AP.UI
{
    /// <seealso cref="Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services.PluginWpfViewProviderService" />
    public class CpxApWpfViewProviderService : PluginWpfViewProviderService
    {

    }
}
