using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using JetBrains.Annotations;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Charts
{
    /// <summary>
    ///     Overview page view model.
    /// </summary>
    public class OverviewViewModel : PageViewModelBase
    {
        #region Properties

        public StackedColumnChartViewModel ColumnChartViewModel { get; private set; }

        /// <summary>
        ///     Initializes the current instance with the specified data.
        /// </summary>
        /// <param name="data">The collection of diagnosis data to initialize the instance with. Cannot be null.</param>
        public virtual void Initialise(ApAnalysisData data)
        {
            ColumnChartViewModel = new StackedColumnChartViewModel(data);
        }

        #endregion
    }
}
