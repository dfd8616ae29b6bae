/*
 * Page view model that holds a margin fixed at construction and a settable visibility flag, and
 * offers a command that sends the suite to the backstage CODESYS extensions repository page
 * through the navigation service inherited from the base page.
 */
using System;
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.SuiteUI.Contract.Navigation;

namespace Zallevia.Plugin.UI.Controls.CodesysEditor.ViewModels;

public class CodesysNotAvailableViewModel : PageViewModelBase
{
    /// <summary>
    /// The margin defaults to an all-zero Thickness when the caller passes none.
    /// </summary>
    public CodesysNotAvailableViewModel(Thickness margin = new())
    {
        CodesysNotAvailableViewMargin = margin;
    }

    public Thickness CodesysNotAvailableViewMargin { get; }

    public RelayCommand GoToRepositoriesCommand
    {
        get
        {
            return new RelayCommand(o => GoToRepositories(), null);
        }
    }

    public bool IsVisible { get; set; }

    private void GoToRepositories()
    {
        NavigationService().NavigateToAsync(new Uri("backstage:repositories/extensions/codesys"));
    }
}
