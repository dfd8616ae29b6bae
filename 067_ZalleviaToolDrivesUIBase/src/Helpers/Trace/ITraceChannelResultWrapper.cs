using System.Collections.Generic;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.UIBase.Controls;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CommonUIComponents.Helpers;
using SciChart.Charting;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Axes.LabelProviders;
using SciChart.Charting.Numerics.TickProviders;
using System;
using System.Collections;
using System.Windows;
using System.Windows.Media;
using Zallevia.Tool.Drives.Interfaces.UserInterface;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    /// <summary>Represents an Interface for TraceChannelResultWrapper.</summary>
    public interface ITraceChannelResultWrapper
    {
        /// <summary>Gets a value for the ITraceChannelResult.</summary>
        ITraceChannelResult TraceChannelResult { get; }

        /// <summary>Gets a value depicting the DataPoints of this wrapper.</summary>          
        IReadOnlyList<KeyValuePair<int, IDataValue>> DataPoints { get; }

        /// <summary>Gets a value depicting the ordered DataPoints of this wrapper.</summary>
        IReadOnlyList<KeyValuePair<int, IDataValue>> OrderedDataPoints { get; }

        /// <summary>Gets a value depicting the DisplayName for this TraceChannel.</summary>
        string DisplayName { get; }

        /// <summary>Gets a value depicting the Name for this TraceChannel.</summary>
        string Name { get; }

        /// <summary>Gets a value depicting the ParameterAddress for this TraceChannel.</summary>
        string ParameterAddress { get; }
        
        /// <summary>Gets a value depicting the Unit for this TraceChannel.</summary>
        string Unit { get; }

        /// <summary>Gets a value depicting the PhysicalUnitDefinition for this TraceChannel.</summary>
        PhysicalUnitDefinition PhysicalUnitDefinition { get; }

        /// <summary>Gets or sets a value determining whether this TraceChannel is the PrimaryAxis.</summary>
        bool IsPrimaryAxis { get; set; }

        /// <summary>Gets or sets a value determining whether this TraceChannel is the XAxis.</summary>
        bool IsXAxis { get; set; }

        /// <summary>Gets or sets a value determining whether this TraceChannel is combined.</summary>
        bool IsCombined { get; set; }

        /// <summary>Gets or sets a value determining whether this TraceChannel is visible.</summary>
        bool IsVisible { get; set; }

        /// <summary>Gets or sets a value determining the Color for this TraceChannel.</summary>
        Color Color { get; set; }

        /// <summary>Gets or sets a value determining the Id of the AxisGroup for this TraceChannel.</summary>
        uint? AxisGroupId { get; set; }

        /// <summary>Gets a value determining whether this TraceChannel is a ComputedChannel.</summary>
        bool IsComputedChannel { get; }

        /// <summary>Gets or sets the command to Edit this TraceChannel.</summary>
        RelayCommand EditCommand { get; set; }

        /// <summary>Gets or sets the command to set this TraceChannel as PrimaryAxis.</summary>
        RelayCommand SetAsPrimaryAxisCommand { get; set; }

        /// <summary>Gets or sets the command to set this TraceChannel as XAxis.</summary>
        RelayCommand SetAsXAxisCommand { get; set; }

        /// <summary>Gets or sets the command to split this TraceChannel to an independant axis.</summary>
        RelayCommand SplitAxisCommand { get; set; }

        /// <summary>Gets or sets the command to remove this TraceChannel.</summary>
        RelayCommand RemoveCommand { get; set; }

        /// <summary>Gets or sets the IRenderableSeriesViewModel for this TraceChannel.</summary>
        IRenderableSeriesViewModel SeriesViewModel { get; set; }

        /// <summary>Gets or sets the IAxisViewModel for this TraceChannel.</summary>
        IAxisViewModel AxisViewModel { get; set; }

        /// <summary>Gets or sets the IChartModifier for the DragModifier of this TraceChannel.</summary>
        IChartModifier AxisDragModifier { get; set; }

        /// <summary>
        /// Creates a data series from x values and the data wrappers Data Points values
        /// if number of data points is different x values it will be interpolated.
        /// </summary>
        /// <param name="xValues">X values.</param>
        /// <param name="isXUnsorted">Indicates whether the xValues are unsorted (Default = false).</param>
        IDataSeries CreateDataSeries(IEnumerable<IDataValue> xValues, bool isXUnsorted = false);

        /// <summary>Method to Sort the TraceChannel by Values.</summary>
        void SortByValues();

        /// <summary>
        /// Sorts the wrapper by an array of keys (int).
        /// </summary>
        /// <param name="orderArray">The array of keys to order by.</param>
        void SortByKeyArrayOrder(IEnumerable<int> orderArray);

        /// <summary>
        /// Gets a new LineRenderableSeriesViewModel for this TraceChannel.
        /// </summary>
        /// <param name="traceResult">The trace result.</param>
        /// <param name="xAxisId">The x axis identifier.</param>
        /// <param name="yAxisId">The y axis identifier.</param>
        /// <returns>A LineRenderableSeriesViewModel.</returns>
        LineRenderableSeriesViewModel GetNewLineSeries(ITraceResult traceResult, string xAxisId, string yAxisId);

        /// <summary>
        /// Gets a new AxisViewModel for this TraceChannel.
        /// </summary>
        /// <param name="xAxisId">The x axis identifier.</param>
        /// <param name="isLegendVisible">Whether the Axis should be visible or not.</param>
        /// <returns>A AxisViewModel</returns>
        IAxisViewModel GetNewAxis(string xAxisId, bool isLegendVisible = false);

        /// <summary>
        /// Gets a new AxisDragModifierBase for this TraceChannel.
        /// </summary>
        /// <param name="xAxisId">The x axis identifier.</param>
        /// <param name="yAxisId">The y axis identifier.</param>
        /// <returns>A AxisDragModifierBase.</returns>
        AxisDragModifierBase GetNewAxisModifier(string xAxisId, string yAxisId);

        /// <summary>Method to get a LabelProvider and a TickProvider for this TraceChannel.</summary>
        /// <returns>A Tuple of ILabelProvider and ITickProvider.</returns>
        Tuple<ILabelProvider, ITickProvider> GetNewLabelProvider();
    }
}
