/*
 * Subclasses PluginActionService with an empty constructor and adds no behaviour of its own.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services;

namespace Zallevia.Plugin.IOLink
{
    public class ActionService : PluginActionService
    {
        public ActionService()
        {
        }
    }
}
