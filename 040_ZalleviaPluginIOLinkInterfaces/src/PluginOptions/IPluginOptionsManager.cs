using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Plugin.IOLink.Interfaces.PluginOptions
{
    /// <summary>
    /// PluginOptions Manager interface.
    /// </summary>
    public interface IPluginOptionsManager : INeedInitialization, INeedMessenger
    {
        /// <summary>
        /// Gets a value indicating whether DebugMode is enabled.
        /// </summary>
        bool IsDebugModeEnabled { get; }
    }
}
