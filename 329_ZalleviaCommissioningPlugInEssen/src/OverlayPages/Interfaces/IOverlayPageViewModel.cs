/*
 * Extends the page view-model contract for overlay pages with a Finished event, a close command, a
 * settable title and a header-bar hiding flag.
 */
using System;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Interfaces
{
    public interface IOverlayPageViewModel : IPageViewModel
    {
        event EventHandler Finished;
        bool HideOverlayPageHeaderBar { get; }
        RelayCommand CloseCommand { get; }
        String Title { get; set; }
    }
}
