using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // Declared nowhere in the checkout; written from its implementer WorkspaceBase.

    /// <summary>
    /// A standard workspace of a plug-in context.
    /// </summary>
    public interface IPluginWorkspace : IStandardWorkspace2
    {
    }
}
