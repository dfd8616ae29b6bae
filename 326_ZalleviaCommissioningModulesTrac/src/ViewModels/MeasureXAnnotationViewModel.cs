using System;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Data.Model;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    // The measure distance modifier draws it with Shift+Alt and a left-click drag, the trace record view model shows
    // and removes it.

    /// <summary>
    /// A measurement of the time distance between two points: a box across the chart from X1 to X2.
    /// </summary>
    public class MeasureXAnnotationViewModel : AnnotationBaseViewModel, IMeasureAnnotationViewModel
    {
        private BoxAnnotationViewModel _box;

        public MeasureXAnnotationViewModel(IAxisViewModel xAxis)
        {
            XAxis = xAxis;
            XAxisId = xAxis?.Id;
        }

        public event EventHandler RemoveAnnotation;

        /// <summary>
        /// The X axis the distance is measured on.
        /// </summary>
        public IAxisViewModel XAxis { get; }

        /// <summary>
        /// The box that shows the measured area; taking a box takes its corners.
        /// </summary>
        public BoxAnnotationViewModel Box
        {
            get => _box;
            set
            {
                _box = value;
                if (value != null)
                {
                    X1 = value.X1;
                    X2 = value.X2;
                    Y1 = value.Y1;
                    Y2 = value.Y2;
                }

                OnPropertyChanged(nameof(Box));
            }
        }

        /// <summary>
        /// The unit of the X axis.
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// The measured distance along X.
        /// </summary>
        public double DeltaX => Math.Abs(ToDouble(X2) - ToDouble(X1));

        /// <summary>
        /// The text the annotation shows.
        /// </summary>
        public virtual string MeasureText => $"Δx = {DeltaX} {Unit}".TrimEnd();

        /// <summary>
        /// Whether the box is drawn to its end.
        /// </summary>
        public bool IsFinished { get; private set; }

        /// <summary>
        /// Ends the drawing: the box keeps its corners.
        /// </summary>
        public void Finialise()
        {
            IsFinished = true;
            Invalidate();
        }

        /// <summary>
        /// The box of a time-only measurement spans the whole visible Y range.
        /// </summary>
        public virtual void Update(IRange xRange, IRange yRange)
        {
            if (yRange != null)
            {
                Y1 = yRange.Max;
                Y2 = yRange.Min;
            }

            Invalidate();
        }

        /// <summary>
        /// Moves the box to the annotation's corners and announces the new distance.
        /// </summary>
        public void Invalidate()
        {
            if (Box != null)
            {
                Box.X1 = X1;
                Box.X2 = X2;
                Box.Y1 = Y1;
                Box.Y2 = Y2;
            }

            OnPropertyChanged(nameof(DeltaX));
            OnPropertyChanged(nameof(MeasureText));
        }

        /// <summary>
        /// Asks the owner to remove the annotation.
        /// </summary>
        public void InvokeRemove()
        {
            RemoveAnnotation?.Invoke(this, EventArgs.Empty);
        }

        protected static double ToDouble(IComparable value) => value == null ? 0 : Convert.ToDouble(value);
    }
}
