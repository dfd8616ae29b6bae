using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Interfaces
{
    // Implemented by SelfDisposingGenericPluginCustomDialog.

    /// <summary>
    /// A custom dialog that is disposed when it is closed.
    /// </summary>
    public interface ISelfDisposingPluginCustomDialog : IPluginCustomDialog
    {
    }
}
