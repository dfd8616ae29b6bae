/*
 * Numeric axis view model that only inherits SciChart's NumericAxisViewModel and adds no behavior
 * of its own.
 */
using SciChart.Charting.Model.ChartSeries;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public class CombinedNumericAxisViewModel  : NumericAxisViewModel
    {
        public CombinedNumericAxisViewModel()
        {
        }
    }
}
