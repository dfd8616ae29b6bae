using System.Windows;
using SciChart.Charting.Model.ChartSeries;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    // The trigger view model draws its trigger as this line, as the same-named annotation of the drives UI (067) does.

    /// <summary>
    /// The vertical line that marks a trace record's trigger in the chart.
    /// </summary>
    public class TriggerLineAnnotationViewModel : VerticalLineAnnotationViewModel
    {
        private TraceRecordTriggerViewModel _traceRecordTriggerViewModel;

        /// <summary>
        /// The trigger the line belongs to.
        /// </summary>
        public TraceRecordTriggerViewModel TraceRecordTriggerViewModel
        {
            get => _traceRecordTriggerViewModel;
            set
            {
                _traceRecordTriggerViewModel = value;
                OnPropertyChanged(nameof(TraceRecordTriggerViewModel));
            }
        }

        public override string ToString() => TraceRecordTriggerViewModel?.DisplayName;

        /// <summary>
        /// Draws the selected line thicker and its label bold.
        /// </summary>
        public void Highlight()
        {
            if (IsSelected)
            {
                StrokeThickness = 4;
                FontWeight = FontWeights.Bold;
            }
            else
            {
                StrokeThickness = 2;
                FontWeight = FontWeights.Normal;
            }
        }
    }
}
