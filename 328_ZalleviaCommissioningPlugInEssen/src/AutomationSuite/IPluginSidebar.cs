/*
 * Contract for a plug-in sidebar view container with a menu view and write-only visibility.
 */
namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite
{
  using Zallevia.SuiteUI.Contract.ToolView;

  public interface IPluginSidebar : ISidebar2, IViewContainer
  {
    object GetMenuView();

    bool IsVisible { set; }
  }
}
