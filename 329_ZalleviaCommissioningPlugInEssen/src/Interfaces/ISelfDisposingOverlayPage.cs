using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // Implemented by SelfDisposingGenericOverlayPage.

    /// <summary>
    /// An overlay page that is disposed when it is closed.
    /// </summary>
    public interface ISelfDisposingOverlayPage : IPluginOverlayPage
    {
    }
}
