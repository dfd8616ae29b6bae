
namespace Zallevia.Plugin.CPX_AP.UI
{
    /// <summary>
    /// This class holds helper methods for <see cref="Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.PluginPageNavigation"/>.
    /// </summary>
    public static class PluginPageNavigationExtensions
    {
        /// <summary>
        /// Determines whether the given page is selected in the plugin page navigation
        /// </summary>
        /// <param name="pluginPageNavigation"></param>
        /// <param name="navigationKey"></param>
        /// <returns></returns>
        public static bool IsPageSelected(this Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.PluginPageNavigation pluginPageNavigation, string navigationKey)
        {
            // Returns false when nothing is selected; keys are compared with ordinal,
            // case-sensitive string equality.
            return pluginPageNavigation.SelectedLink != null && pluginPageNavigation.SelectedLink.NavigationKey == navigationKey;
        }
    }
}
