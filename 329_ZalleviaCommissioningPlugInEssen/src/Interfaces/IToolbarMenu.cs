using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // Used by WorkspaceBase; implemented by ToolbarMenuBase.

    /// <summary>
    /// The toolbar menu of a workspace.
    /// </summary>
    public interface IToolbarMenu : IViewContainer
    {
    }
}
