/*
 * Base for diagnosis line charts, holding the series collection and Y axis title that the chart
 * binds to, plus connector and voltage colors resolved once from the color service.
 * InitializeChart calls the derived axis setup and then the series setup, and AppendData lets
 * derived charts add later cable quality snapshots.
 */
using System.Collections.ObjectModel;
using Zallevia.Commissioning.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using static Zallevia.Plugin.UI.Controls.Helper.ZalleviaColorHelper;
using JetBrains.Annotations;
using SciChart.Charting.Model.ChartSeries;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Charts
{
    internal abstract class LineChartViewModelBase : ObservableBase
    {
        #region Constants

        /// <summary>
        /// Static readonly, so each color is looked up once by key and shared by all instances.
        /// </summary>
        protected static readonly System.Windows.Media.Color
            OutConnectorColor = ZalleviaColorService.GetColor("Sucaerul");

        protected static readonly System.Windows.Media.Color InConnectorColor =
            ZalleviaColorService.GetColor("Highlight");

        protected static readonly System.Windows.Media.Color
            TConnectorColor = ZalleviaColorService.GetColor("ControlDarkDark");

        protected static readonly System.Windows.Media.Color LoadVoltageColor =
            ZalleviaColorService.GetColor("IoLinkWiredDefault");

        protected static readonly System.Windows.Media.Color LogicVoltageColor =
            ZalleviaColorService.GetColor("EthercatSelected");

        #endregion

        #region Properties

        public ObservableCollection<IRenderableSeriesViewModel> RenderableSeries { get; protected set; } =
            new ObservableCollection<IRenderableSeriesViewModel>();

        public string YAxisTitle { get; protected set; }

        #endregion

        #region Methods

        protected abstract void InitializeRenderableSeries();

        /// <summary>
        /// Sets up the axis before the series, which are then added to RenderableSeries.
        /// </summary>
        internal void InitializeChart()
        {
            InitializeChartAxis();
            InitializeRenderableSeries();
        }

        /// <summary>
        /// Divides by 10,000,000, the .NET tick count per second, truncating toward zero:
        /// 15,000,000 ticks give 1 and -5,000,000 give 0.
        /// </summary>
        protected long TicksToSeconds(long ticks)
        {
            return ticks / 10000000;
        }

        protected abstract void InitializeChartAxis();

        internal abstract void AppendData(IModuleCableQualityData snapshots);

        #endregion
    }
}
