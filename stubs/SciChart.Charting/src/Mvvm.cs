// Stand-in for the SciChart WPF chart library (not served): the MVVM chart API the commissioning trace UI (326) builds its
// charts with (axis, series and annotation view models, data series, ranges, label and tick providers, modifiers with
// their mouse and key arguments, zoom history, viewport manager, hit-test and series info). Compile-only (WPF does not
// run here): the objects hold the values they are given and draw nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.Axes.LabelProviders;
using SciChart.Charting.Visuals.PointMarkers;
using SciChart.Charting.Numerics.TickProviders;
using SciChart.Data.Model;

namespace SciChart.Data.Model
{
    /// <summary>A range of axis values.</summary>
    public interface IRange : ICloneable
    {
        IComparable Min { get; set; }

        IComparable Max { get; set; }

        /// <summary>Max - Min.</summary>
        IComparable Diff { get; }

        DoubleRange AsDoubleRange();
    }

    public class DoubleRange : IRange
    {
        public DoubleRange()
        {
        }

        public DoubleRange(double min, double max)
        {
            Min = min;
            Max = max;
        }

        public double Min { get; set; }

        public double Max { get; set; }

        IComparable IRange.Min
        {
            get => Min;
            set => Min = Convert.ToDouble(value);
        }

        IComparable IRange.Max
        {
            get => Max;
            set => Max = Convert.ToDouble(value);
        }

        public IComparable Diff => Max - Min;

        public DoubleRange AsDoubleRange() => this;

        public DoubleRange Clone() => new DoubleRange(Min, Max);

        object ICloneable.Clone() => Clone();
    }
}

namespace SciChart.Charting.Model.DataSeries
{
    /// <summary>Extra data attached to one data point.</summary>
    public interface IPointMetadata : INotifyPropertyChanged
    {
        bool IsSelected { get; set; }
    }

    /// <summary>Metadata of one point: whether it is selected, and what it stands for.</summary>
    public class PointMetadata : IPointMetadata
    {
        private bool _isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }

        public object Tag { get; set; }
    }

    /// <summary>The points a series draws.</summary>
    public interface IDataSeries
    {
        string SeriesName { get; set; }

        int Count { get; }

        IComparable YMin { get; }

        IComparable YMax { get; }

        IRange YRange { get; }

        /// <summary>Holds back change notifications until the returned object is disposed.</summary>
        IDisposable SuspendUpdates();
    }

    /// <summary>A data series' change notifications are held back until this is disposed.</summary>
    internal sealed class UpdateSuspender : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class XyDataSeries<TX, TY> : IDataSeries
        where TX : IComparable where TY : IComparable
    {
        public XyDataSeries()
        {
        }

        public XyDataSeries(int capacity)
        {
        }

        /// <summary>Whether X values may come in any order.</summary>
        public bool AcceptsUnsortedData { get; set; }

        public IComparable YMin => _yValues.Count == 0 ? null : (IComparable)_yValues.Min();

        public IComparable YMax => _yValues.Count == 0 ? null : (IComparable)_yValues.Max();

        public IRange YRange => _yValues.Count == 0 ? null : new DoubleRange(Convert.ToDouble(YMin), Convert.ToDouble(YMax));

        public IDisposable SuspendUpdates() => new UpdateSuspender();

        public void Append(IEnumerable<TX> x, IEnumerable<TY> y)
        {
            foreach (var (xValue, yValue) in x.Zip(y, (a, b) => (a, b)))
            {
                Append(xValue, yValue);
            }
        }

        public void Append(IEnumerable<TX> x, IEnumerable<TY> y, IEnumerable<IPointMetadata> metadata)
        {
            var metadataList = metadata?.ToList() ?? new List<IPointMetadata>();
            var index = 0;
            foreach (var (xValue, yValue) in x.Zip(y, (a, b) => (a, b)))
            {
                Append(xValue, yValue, index < metadataList.Count ? metadataList[index] : null);
                index++;
            }
        }

        private readonly List<TX> _xValues = new List<TX>();
        private readonly List<TY> _yValues = new List<TY>();
        private readonly List<IPointMetadata> _metadata = new List<IPointMetadata>();

        public string SeriesName { get; set; }

        /// <summary>The object writers lock while they change the series.</summary>
        public object SyncRoot { get; } = new object();

        public int Count => _xValues.Count;

        public IList<TX> XValues => _xValues;

        public IList<TY> YValues => _yValues;

        public IList<IPointMetadata> Metadata => _metadata;

        public void Append(TX x, TY y)
        {
            _xValues.Add(x);
            _yValues.Add(y);
            _metadata.Add(null);
        }

        public void Append(TX x, TY y, IPointMetadata metadata)
        {
            _xValues.Add(x);
            _yValues.Add(y);
            _metadata.Add(metadata);
        }

        public void Clear()
        {
            _xValues.Clear();
            _yValues.Clear();
            _metadata.Clear();
        }
    }

    /// <summary>Y values at evenly spaced X values.</summary>
    public class UniformXyDataSeries<TY> : XyDataSeries<double, TY> where TY : IComparable
    {
        public UniformXyDataSeries()
        {
        }

        public UniformXyDataSeries(double xStart, double? xStep = null)
        {
            XStart = xStart;
            XStep = xStep ?? 1;
        }

        public double XStart { get; set; }

        public double XStep { get; set; }

        public void Append(TY y) => Append(XStart + XStep * Count, y);

        /// <summary>Replaces the Y value at the given index.</summary>
        public void Update(int index, TY y) => YValues[index] = y;

        public void Append(IEnumerable<TY> y, IEnumerable<IPointMetadata> metadata)
        {
            var metadataList = metadata?.ToList() ?? new List<IPointMetadata>();
            var index = 0;
            foreach (var yValue in y)
            {
                Append(XStart + XStep * Count, yValue, index < metadataList.Count ? metadataList[index] : null);
                index++;
            }
        }
    }

    public class BoxPlotDataSeries<TX, TY> : IDataSeries
        where TX : IComparable where TY : IComparable
    {
        private readonly List<TX> _xValues = new List<TX>();

        public IComparable YMin => MinimumValues.Count == 0 ? null : (IComparable)MinimumValues.Min();

        public IComparable YMax => MaximumValues.Count == 0 ? null : (IComparable)MaximumValues.Max();

        public IRange YRange => MinimumValues.Count == 0 ? null : new DoubleRange(Convert.ToDouble(YMin), Convert.ToDouble(YMax));

        public IDisposable SuspendUpdates() => new UpdateSuspender();

        public string SeriesName { get; set; }

        public int Count => _xValues.Count;

        public IList<TX> XValues => _xValues;

        public IList<TY> MedianValues { get; } = new List<TY>();

        public IList<TY> MinimumValues { get; } = new List<TY>();

        public IList<TY> LowerQuartileValues { get; } = new List<TY>();

        public IList<TY> UpperQuartileValues { get; } = new List<TY>();

        public IList<TY> MaximumValues { get; } = new List<TY>();

        public void Append(TX x, TY median, TY minimum, TY lowerQuartile, TY upperQuartile, TY maximum)
        {
            _xValues.Add(x);
            MedianValues.Add(median);
            MinimumValues.Add(minimum);
            LowerQuartileValues.Add(lowerQuartile);
            UpperQuartileValues.Add(upperQuartile);
            MaximumValues.Add(maximum);
        }
    }
}

namespace SciChart.Charting.Visuals.Axes.LabelProviders
{
    /// <summary>Formats the labels of an axis.</summary>
    public interface ILabelProvider
    {
        string FormatLabel(IComparable dataValue);

        string FormatCursorLabel(IComparable dataValue);
    }

    public abstract class LabelProviderBase : ILabelProvider
    {
        public IAxisCore ParentAxis { get; private set; }

        public virtual void Init(IAxisCore parentAxis)
        {
            ParentAxis = parentAxis;
        }

        public virtual void OnBeginAxisDraw()
        {
        }

        public abstract string FormatLabel(IComparable dataValue);

        public abstract string FormatCursorLabel(IComparable dataValue);
    }

    public class NumericLabelProvider : LabelProviderBase
    {
        public override string FormatLabel(IComparable dataValue) => Convert.ToDouble(dataValue).ToString();

        public override string FormatCursorLabel(IComparable dataValue) => FormatLabel(dataValue);
    }
}

namespace SciChart.Charting.Numerics.TickProviders
{
    /// <summary>Gives the ticks of an axis.</summary>
    public interface ITickProvider
    {
        void Init(IAxisParams axis);

        IList<double> GetMajorTicks(IAxisParams axis);
    }

    public abstract class TickProvider<T> : ITickProvider where T : IComparable
    {
        public IAxisCore ParentAxis { get; private set; }

        public virtual void Init(IAxisParams axis)
        {
            ParentAxis = axis as IAxisCore;
        }

        public virtual IList<T> GetMinorTicks(IAxisParams axis) => new List<T>();

        public virtual IList<T> GetMajorTicks(IAxisParams axis) => new List<T>();

        IList<double> ITickProvider.GetMajorTicks(IAxisParams axis) => GetMajorTicks(axis).Select(x => Convert.ToDouble(x)).ToList();
    }

    public class NumericTickProvider : TickProvider<double>
    {
    }

    public class LogarithmicNumericTickProvider : NumericTickProvider
    {
    }
}

namespace SciChart.Charting.Visuals.Axes
{
    /// <summary>The values an axis hands to its tick provider.</summary>
    public interface IAxisParams
    {
        IRange VisibleRange { get; set; }

        IComparable MajorDelta { get; set; }
    }

    public interface IAxisCore : IAxisParams
    {
        string Id { get; set; }

        bool AutoTicks { get; set; }

        object AxisTitle { get; set; }

        ITickProvider TickProvider { get; set; }
    }

    /// <summary>How an axis sets its visible range from the data.</summary>
    public enum AutoRange
    {
        Once,
        Always,
        Never
    }

    /// <summary>Where an axis stands beside the chart.</summary>
    public enum AxisAlignment
    {
        Default,
        Left,
        Right,
        Top,
        Bottom
    }
}

namespace SciChart.Charting.Model.ChartSeries
{
    /// <summary>The view model of a chart axis.</summary>
    public interface IAxisViewModel : INotifyPropertyChanged
    {
        string Id { get; set; }

        object AxisTitle { get; set; }

        bool IsPrimaryAxis { get; set; }

        bool? DrawMajorBands { get; set; }

        bool? DrawMajorGridLines { get; set; }

        bool? DrawMinorGridLines { get; set; }

        ILabelProvider LabelProvider { get; set; }

        Visibility Visibility { get; set; }

        IRange VisibleRange { get; set; }
    }

    public abstract class AxisBaseViewModel : DependencyObject, IAxisViewModel
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string Id { get; set; }

        public object AxisTitle { get; set; }

        public bool IsPrimaryAxis { get; set; }

        public bool? DrawMajorBands { get; set; }

        public bool? DrawMajorGridLines { get; set; }

        public bool? DrawMinorGridLines { get; set; }

        public bool? DrawMajorTicks { get; set; } = true;

        public ILabelProvider LabelProvider { get; set; }

        public ITickProvider TickProvider { get; set; }

        public Visibility Visibility { get; set; }

        public IRange VisibleRange { get; set; }

        public AutoRange AutoRange { get; set; }

        public AxisAlignment AxisAlignment { get; set; }

        public Color AxisBandsFill { get; set; }

        public Brush BorderBrush { get; set; }

        public Thickness BorderThickness { get; set; }

        public Brush TickTextBrush { get; set; }

        public FontWeight FontWeight { get; set; }

        public double FontSize { get; set; }

        public IComparable MajorDelta { get; set; }

        /// <summary>The key of the style the axis control takes.</summary>
        public string StyleKey { get; set; }

        protected void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public class NumericAxisViewModel : AxisBaseViewModel
    {
    }

    /// <summary>The view model of a chart series.</summary>
    public interface IRenderableSeriesViewModel : INotifyPropertyChanged
    {
        IDataSeries DataSeries { get; set; }

        bool AntiAliasing { get; set; }

        bool IsSelected { get; set; }

        bool IsVisible { get; set; }

        Color Stroke { get; set; }

        string XAxisId { get; set; }

        string YAxisId { get; set; }
    }

    public abstract class BaseRenderableSeriesViewModel : DependencyObject, IRenderableSeriesViewModel
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public IDataSeries DataSeries { get; set; }

        public bool AntiAliasing { get; set; }

        public bool IsSelected { get; set; }

        public bool IsVisible { get; set; } = true;

        public Color Stroke { get; set; }

        public int StrokeThickness { get; set; } = 1;

        public string XAxisId { get; set; }

        public string YAxisId { get; set; }

        public object Tag { get; set; }

        /// <summary>The key of the style the series control takes.</summary>
        public string StyleKey { get; set; }

        public IPointMarker PointMarker { get; set; }

        public IPointMarker SelectedPointMarker { get; set; }

        protected void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public class LineRenderableSeriesViewModel : BaseRenderableSeriesViewModel
    {
        /// <summary>The series control the view model is shown with.</summary>
        public virtual Type ViewType => typeof(SciChart.Charting.Visuals.RenderableSeries.FastLineRenderableSeriesForMvvm);
    }

    public class ColumnRenderableSeriesViewModel : BaseRenderableSeriesViewModel
    {
        public Brush Fill { get; set; }
    }

    public class BoxPlotRenderableSeriesViewModel : BaseRenderableSeriesViewModel
    {
        public Brush Fill { get; set; }
    }

    /// <summary>The view model of a chart annotation.</summary>
    public interface IAnnotationViewModel : INotifyPropertyChanged
    {
        bool IsHidden { get; set; }

        bool IsSelected { get; set; }

        IComparable X1 { get; set; }

        IComparable X2 { get; set; }

        IComparable Y1 { get; set; }

        IComparable Y2 { get; set; }

        string XAxisId { get; set; }

        string YAxisId { get; set; }
    }

    public abstract class AnnotationBaseViewModel : DependencyObject, IAnnotationViewModel
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsHidden { get; set; }

        public bool IsSelected { get; set; }

        public bool IsEditable { get; set; }

        public IComparable X1 { get; set; }

        public IComparable X2 { get; set; }

        public IComparable Y1 { get; set; }

        public IComparable Y2 { get; set; }

        public string XAxisId { get; set; }

        public string YAxisId { get; set; }

        public SciChart.Charting.Visuals.Annotations.AnnotationCoordinateMode CoordinateMode { get; set; }

        public SciChart.Charting.Visuals.Annotations.AnnotationCanvas AnnotationCanvas { get; set; }

        public Brush Background { get; set; }

        public Brush BorderBrush { get; set; }

        public Thickness BorderThickness { get; set; }

        public Brush Foreground { get; set; }

        public FontWeight FontWeight { get; set; }

        public VerticalAlignment VerticalAlignment { get; set; }

        public HorizontalAlignment HorizontalAlignment { get; set; }

        /// <summary>The key of the style the annotation control takes.</summary>
        public string StyleKey { get; set; }

        protected void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public class BoxAnnotationViewModel : AnnotationBaseViewModel
    {
    }

    public class TextAnnotationViewModel : AnnotationBaseViewModel
    {
        public string Text { get; set; }

        public SciChart.Charting.Visuals.Annotations.HorizontalAnchorPoint HorizontalAnchorPoint { get; set; }

        public SciChart.Charting.Visuals.Annotations.VerticalAnchorPoint VerticalAnchorPoint { get; set; }
    }

    public class LineAnnotationViewModel : AnnotationBaseViewModel
    {
        public Color Stroke { get; set; }

        public double StrokeThickness { get; set; } = 1;

        public DoubleCollection StrokeDashArray { get; set; }
    }

    public class VerticalLineAnnotationViewModel : LineAnnotationViewModel
    {
        public bool ShowLabel { get; set; }

        public object LabelValue { get; set; }

        public SciChart.Charting.Visuals.Annotations.LabelPlacement LabelPlacement { get; set; }

        public Orientation LabelsOrientation { get; set; }
    }
}
