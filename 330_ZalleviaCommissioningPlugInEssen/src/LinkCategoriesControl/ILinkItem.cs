/*
 * Describes one link entry as a displayed title, an automation identifier and a GoToPage command.
 */
using Zallevia.Commissioning.Common.UI.WPF.Helpers;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.LinkCategoriesControl
{
    public interface ILinkItem
    {
        string Title { get; }

        string AutomationId { get; }

        RelayCommand GoToPage { get; }
    }
}
