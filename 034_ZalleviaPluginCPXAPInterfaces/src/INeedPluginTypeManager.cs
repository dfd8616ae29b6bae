/*
 * Holds the plugin type manager behind a settable lazy wrapper whose Value may be null.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Logic;

    public interface INeedPluginTypeManager
    {
        ILazyRequest<IPluginTypeManager> PluginTypeManager { get; set; }
    }
}
