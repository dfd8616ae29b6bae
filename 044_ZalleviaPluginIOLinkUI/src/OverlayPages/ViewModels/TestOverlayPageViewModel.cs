/*
 * Declares an overlay page view model that adds nothing to its base class.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Base;

namespace Zallevia.Plugin.IOLink.UI.OverlayPages.ViewModels
{
    public class TestOverlayPageViewModel : OverlayPageViewModelBase
    {

    }
}
