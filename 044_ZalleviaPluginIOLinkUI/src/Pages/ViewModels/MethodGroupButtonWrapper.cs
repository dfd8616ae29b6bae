/*
 * Holds the title, description and command of one method button. Setting them raises no change
 * notification.
 */
using Zallevia.Commissioning.Common.UI.WPF.Helpers;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

public class MethodGroupButtonWrapper : Commissioning.Common.ObservableBase
{
    public string Title { get; set; }
    public string Description { get; set; }
    public RelayCommand Command { get; set; }
}
