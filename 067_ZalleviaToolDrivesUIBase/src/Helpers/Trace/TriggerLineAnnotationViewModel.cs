using System.Windows;
using SciChart.Charting.Model.ChartSeries;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    /// <summary>
    /// Represents a trigger line annotation
    /// </summary>
    public class TriggerLineAnnotationViewModel : VerticalLineAnnotationViewModel
    {
        private ITraceTriggerResultWrapper _traceTriggerResultWrapper;

        /// <summary>
        /// Trace trigger result wrapper which is associated with this line annotation
        /// </summary>
        public ITraceTriggerResultWrapper TraceTriggerResultWrapper
        {
            get => _traceTriggerResultWrapper;
            set
            {
                _traceTriggerResultWrapper = value;
                OnPropertyChanged("TraceTriggerResultWrapper");
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Throws when no wrapper has been assigned.
            return TraceTriggerResultWrapper.DisplayName;
        }

        /// <summary>
        /// Highlights the selected line annotation
        /// </summary>
        public void Highlight()
        {
            // Selected lines are drawn at double thickness and bold; call again after selection
            // changes, as it is not triggered automatically here.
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
