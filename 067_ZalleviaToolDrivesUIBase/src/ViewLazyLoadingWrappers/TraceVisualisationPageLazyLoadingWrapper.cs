/*
 * Lazy-loading wrapper for the trace visualisation page: after the base class registers its
 * messenger, it passes the Messenger to SciChartInitialiser.Init. TTypeViewModel must be a
 * BasePageViewModel with a parameterless constructor.
 */
using Zallevia.SuiteUI.Contract.UI.LazyLoading;
using Zallevia.Tool.Drives.Interfaces;

using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Views.Diagnosis;

namespace Zallevia.Tool.Drives.UIBase.ViewLazyLoadingWrappers
{
    public sealed class TraceVisualisationPageLazyLoadingWrapper<TTypeViewModel> : GenericPageLazyLoadingWrapper<TraceVisualisationPage, TTypeViewModel>
        where TTypeViewModel : ViewModels.BasePageViewModel, new()
    {
        public TraceVisualisationPageLazyLoadingWrapper(string name, string helpPageKey)
            : base(name, helpPageKey)
        {
        }

        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();
            SciChartInitialiser.Init(Messenger);
        }
    }
}
