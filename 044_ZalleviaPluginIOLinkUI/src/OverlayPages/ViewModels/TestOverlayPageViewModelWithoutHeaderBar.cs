/*
 * Overlay page view model that matches its base except that it asks for the header bar to be
 * hidden.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Base;

namespace Zallevia.Plugin.IOLink.UI.OverlayPages.ViewModels
{
    public class TestOverlayPageViewModelWithoutHeaderBar : OverlayPageViewModelBase
    {
        public override bool HideOverlayPageHeaderBar => true;
    }
}
