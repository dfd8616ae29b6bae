using System;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Data.Model;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    // The measure distance modifier draws it with Shift and a left-click drag, the trace record view model shows and
    // removes it.

    /// <summary>
    /// A measurement of the distance between two points in time and value: a box from (X1, Y1) to (X2, Y2).
    /// </summary>
    public class MeasureXyAnnotationViewModel : MeasureXAnnotationViewModel
    {
        public MeasureXyAnnotationViewModel(IAxisViewModel xAxis, IAxisViewModel yAxis)
            : base(xAxis)
        {
            YAxis = yAxis;
            YAxisId = yAxis?.Id;
        }

        /// <summary>
        /// The Y axis the value distance is measured on.
        /// </summary>
        public IAxisViewModel YAxis { get; }

        /// <summary>
        /// The unit of the Y axis.
        /// </summary>
        public string YUnit { get; set; }

        /// <summary>
        /// The measured distance along Y.
        /// </summary>
        public double DeltaY => Math.Abs(ToDouble(Y2) - ToDouble(Y1));

        public override string MeasureText => $"{base.MeasureText}, Δy = {DeltaY} {YUnit}".TrimEnd();

        /// <summary>
        /// A measurement of both distances keeps its corners when the visible ranges change.
        /// </summary>
        public override void Update(IRange xRange, IRange yRange)
        {
            Invalidate();
        }
    }
}
