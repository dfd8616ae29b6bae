
namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // Implemented by SidebarViewBase and UserControlWithDisabledInfoTextControlBase.

    /// <summary>
    /// A view of a page or sidebar.
    /// </summary>
    public interface IPageView
    {
    }
}
