using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // Implemented by WorkspaceBase.

    /// <summary>
    /// A standard workspace of a plug-in context.
    /// </summary>
    public interface IPluginWorkspace : IStandardWorkspace2
    {
    }
}
