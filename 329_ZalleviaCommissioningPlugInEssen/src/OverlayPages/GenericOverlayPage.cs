/*
 * Connects the abstract overlay page to concrete view and view-model types. Each factory method
 * builds a new instance through the parameterless constructor that the generic constraints
 * require, and all caching and wiring stay in the base class.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Interfaces;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages
{
    public class GenericOverlayPage<TView, TViewModel> : OverlayPageBase
        where TView : OverlayPageViewBase, new()
        where TViewModel : Pages.Base.PageViewModelBase, IOverlayPageViewModel, new()
    {
        public GenericOverlayPage(string name, System.Action<object> resolveNeeds, bool keepActiveOnSuspended = false)
            : base(name, resolveNeeds, keepActiveOnSuspended)
        {
        }

        protected override OverlayPageViewBase CreatePageView()
        {
            return new TView();
        }

        protected override IOverlayPageViewModel CreatePageViewModel()
        {
            return new TViewModel();
        }
    }
}
