using System;
using System.ComponentModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Data.Model;

namespace Zallevia.Tool.Drives.UIBase.Controls.TraceControls
{
    /// <summary>Represents Interface for MeasureAnnotationViewModel.</summary>
    public interface IMeasureAnnotationViewModel : IAnnotationViewModel, INotifyPropertyChanged
    {
        /// <summary>Event triggered when RemoveAnnotation is called.</summary>
        event EventHandler RemoveAnnotation;

        /// <summary>Gets or sets a value determining the BoxAnnotationViewModel.</summary>
        BoxAnnotationViewModel Box { get; set; }

        /// <summary>Gets a value determining the Unit as String.</summary>
        string Unit { get; }

        /// <summary>Gets or sets a value depicting the PhysicalUnitDefinition.</summary>
        PhysicalUnitDefinition PhysicalUnitDefinition { get; set; }

        /// <summary>Method to Finialise the MeasureAnnotationViewModel.</summary>
        void Finialise();

        /// <summary>
        /// Updates the MeasureAnnotationViewModel.
        /// </summary>
        /// <param name="xRange">The x range.</param>
        /// <param name="yRange">The y range.</param>
        void Update(IRange xRange, IRange yRange);

        /// <summary>Method to invalidate the MeasureAnnotationViewModel.</summary>
        void Invalidate();

        /// <summary>Method that invokes Removal of the MeasureAnnotationViewModel.</summary>
        void InvokeRemove();
    }
}
