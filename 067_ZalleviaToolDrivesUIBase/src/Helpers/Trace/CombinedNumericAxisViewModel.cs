/*
 * A SciChart numeric axis view model subclass that adds no members of its own.
 */
using SciChart.Charting.Model.ChartSeries;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    public class CombinedNumericAxisViewModel : NumericAxisViewModel
    {
        public CombinedNumericAxisViewModel()
        {
        }
    }
}
