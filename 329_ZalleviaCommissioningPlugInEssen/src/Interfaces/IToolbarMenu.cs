using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // Declared nowhere in the checkout; written from its caller WorkspaceBase and its implementer ToolbarMenuBase.

    /// <summary>
    /// The toolbar menu of a workspace.
    /// </summary>
    public interface IToolbarMenu : IViewContainer
    {
    }
}
