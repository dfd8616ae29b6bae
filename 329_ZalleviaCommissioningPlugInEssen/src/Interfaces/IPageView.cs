
namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // Declared nowhere in the checkout; written from its implementers (SidebarViewBase, UserControlWithDisabledInfoTextControlBase).

    /// <summary>
    /// A view of a page or sidebar.
    /// </summary>
    public interface IPageView
    {
    }
}
