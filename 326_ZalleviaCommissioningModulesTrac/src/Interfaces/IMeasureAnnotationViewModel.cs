/*
 * Extends SciChart's IAnnotationViewModel with a Box annotation, a read-only Unit, a
 * RemoveAnnotation event, and methods that take ranges, invalidate, finalise or request removal.
 */
using SciChart.Charting.Model.ChartSeries;
using SciChart.Data.Model;
using System;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Interfaces
{
    public interface IMeasureAnnotationViewModel : IAnnotationViewModel
    {
        BoxAnnotationViewModel Box
        {
            get;
            set;
        }

        string Unit
        {
            get;
        }

        event EventHandler RemoveAnnotation;

        void Finialise();

        /// <summary>
        /// Both axes arrive together as SciChart IRange values, X first and then Y.
        /// </summary>
        void Update(IRange xRange, IRange yRange);

        void Invalidate();

        /// <summary>
        /// Implementers decide how this relates to the RemoveAnnotation event.
        /// </summary>
        void InvokeRemove();
    }
}
