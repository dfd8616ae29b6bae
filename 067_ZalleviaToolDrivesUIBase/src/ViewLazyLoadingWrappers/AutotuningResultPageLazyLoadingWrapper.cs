/*
 * Page wrapper for the autotuning result page that also initialises the chart helper with the
 * wrapper's messenger when the messenger is registered.
 */
namespace Zallevia.Tool.Drives.UIBase.ViewLazyLoadingWrappers
{
    using Zallevia.Tool.Drives.UIBase.Helpers;

    using Zallevia.Tool.Drives.UIBase.Views.Diagnosis;
    using SciChart.Charting.Visuals;

    public sealed class AutotuningResultPageLazyLoadingWrapper : GenericPageLazyLoadingWrapper<AutotuningResultPage>
    {
        public AutotuningResultPageLazyLoadingWrapper(string name, string helpPageKey) : base(name, helpPageKey)
        {
        }

        /// <inheritdoc />
        protected override void RegisterMessenger()
        {
            // Base registration runs first, then SciChartInitialiser receives the messenger.
            base.RegisterMessenger();

            SciChartInitialiser.Init(this.Messenger);
        }
    }
}
