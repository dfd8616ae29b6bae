// Stand-in for the SciChart WPF chart library (not served): the chart surface, axes, series and modifiers that the drives
// UI (067) places in XAML, with the members its code calls. Compile-only (WPF does not run here); the elements hold the
// values they are given and draw nothing.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using SciChart.Data.Model;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;

[assembly: XmlnsDefinition("http://schemas.abtsoftware.co.uk/scichart", "SciChart.Charting.Visuals")]
[assembly: XmlnsDefinition("http://schemas.abtsoftware.co.uk/scichart", "SciChart.Charting.Visuals.Axes")]
[assembly: XmlnsDefinition("http://schemas.abtsoftware.co.uk/scichart", "SciChart.Charting.Visuals.RenderableSeries")]
[assembly: XmlnsDefinition("http://schemas.abtsoftware.co.uk/scichart", "SciChart.Charting.Visuals.Annotations")]
[assembly: XmlnsDefinition("http://schemas.abtsoftware.co.uk/scichart", "SciChart.Charting.ChartModifiers")]
[assembly: XmlnsDefinition("http://schemas.abtsoftware.co.uk/scichart", "SciChart.Charting.Common.MarkupExtensions")]
[assembly: XmlnsDefinition("http://schemas.abtsoftware.co.uk/scichart", "SciChart.Charting.Visuals.PointMarkers")]

namespace SciChart.Charting.Visuals
{
    /// <summary>Charts of one group line up their Y axes.</summary>
    public static class SciChartGroup
    {
        public static readonly DependencyProperty VerticalChartGroupProperty = DependencyProperty.RegisterAttached(
            "VerticalChartGroup", typeof(string), typeof(SciChartGroup), new PropertyMetadata(null));

        public static void SetVerticalChartGroup(DependencyObject element, string group) => element.SetValue(VerticalChartGroupProperty, group);

        public static string GetVerticalChartGroup(DependencyObject element) => (string)element.GetValue(VerticalChartGroupProperty);
    }

    /// <summary>The chart: its series, axes and modifier.</summary>
    /// <summary>What code outside the chart sees of it: its axes.</summary>
    public interface ISciChartSurface
    {
        ObservableCollection<IAxis> XAxes { get; }

        ObservableCollection<IAxis> YAxes { get; }
    }

    public class SciChartSurface : Control, ISciChartSurface
    {
        public ObservableCollection<IRenderableSeries> RenderableSeries { get; set; } = new ObservableCollection<IRenderableSeries>();

        public IAxis XAxis { get; set; }

        public IAxis YAxis { get; set; }

        public ObservableCollection<IAxis> XAxes { get; } = new ObservableCollection<IAxis>();

        public ObservableCollection<IAxis> YAxes { get; } = new ObservableCollection<IAxis>();

        public IChartModifier ChartModifier { get; set; }

        public SciChart.Charting.ViewportManagers.DefaultViewportManager ViewportManager { get; set; }

        /// <summary>The grid that holds the chart's parts.</summary>
        public Grid RootGrid { get; } = new Grid();

        /// <summary>The canvas the modifiers draw on.</summary>
        public Canvas ModifierSurface { get; } = new Canvas();

        /// <summary>The panel the grid lines are drawn on.</summary>
        public Canvas GridLinesPanel { get; } = new Canvas();

        /// <summary>The element the chart is drawn into.</summary>
        public FrameworkElement RenderSurface { get; set; } = new SciChart.Drawing.VisualXcceleratorRasterizer.VisualXcceleratorRenderSurface();

        /// <summary>Holds back redrawing until the returned object is disposed.</summary>
        public IDisposable SuspendUpdates() => new RedrawSuspender();

        /// <summary>Lets go of the series the chart shows.</summary>
        public void Dispose() => RenderableSeries.Clear();

        /// <summary>The chart as a bitmap of its current size.</summary>
        public System.Windows.Media.Imaging.BitmapSource ExportToBitmapSource()
        {
            var width = Math.Max(1, (int)Math.Ceiling(ActualWidth));
            var height = Math.Max(1, (int)Math.Ceiling(ActualHeight));
            var bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(this);
            return bitmap;
        }

        /// <summary>
        /// Registers the chart library's runtime licence. This stand-in has no licence to check a key against, so it
        /// refuses every key.
        /// </summary>
        public static void SetRuntimeLicenseKey(string key)
        {
            throw new InvalidOperationException("The chart library stand-in holds no licence: the runtime licence key is refused.");
        }

        private sealed class RedrawSuspender : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}

namespace SciChart.Charting.Visuals.Axes
{
    public interface IAxis
    {
        string Id { get; set; }

        object DataContext { get; set; }

        bool IsPrimaryAxis { get; set; }

        IRange VisibleRange { get; set; }

        /// <summary>The range of the data on this axis.</summary>
        IRange DataRange { get; }

        Visibility Visibility { get; set; }

        /// <summary>The canvas the modifiers draw their axis labels on.</summary>
        Canvas ModifierAxisCanvas { get; }

        event EventHandler<SciChart.Charting.Visuals.Events.VisibleRangeChangedEventArgs> VisibleRangeChanged;

        ICoordinateCalculator<double> GetCurrentCoordinateCalculator();

        /// <summary>Moves the visible range to the given one (nothing is animated here: it is set at once).</summary>
        void AnimateVisibleRangeTo(IRange range, TimeSpan duration);

        /// <summary>The range of the Y values inside the given X ranges (by X axis id).</summary>
        IRange GetWindowedYRange(System.Collections.Generic.IDictionary<string, IRange> xRanges);
    }

    /// <summary>Converts between data values and pixel coordinates of an axis.</summary>
    public interface ICoordinateCalculator<T>
    {
        T GetDataValue(double pixelCoordinate);

        double GetCoordinate(T dataValue);
    }

    public abstract class AxisBase : Control, IAxis
    {
        private IRange _visibleRange;

        public event EventHandler<SciChart.Charting.Visuals.Events.VisibleRangeChangedEventArgs> VisibleRangeChanged;

        public string Id { get; set; }

        public bool IsPrimaryAxis { get; set; }

        public IRange VisibleRange
        {
            get => _visibleRange;
            set
            {
                var old = _visibleRange;
                _visibleRange = value;
                VisibleRangeChanged?.Invoke(this, new SciChart.Charting.Visuals.Events.VisibleRangeChangedEventArgs(old, value));
            }
        }

        public IRange DataRange { get; set; }

        public Canvas ModifierAxisCanvas { get; } = new Canvas();

        public void AnimateVisibleRangeTo(IRange range, TimeSpan duration) => VisibleRange = range;

        public bool AutoTicks { get; set; } = true;

        public SciChart.Charting.Numerics.TickProviders.ITickProvider TickProvider { get; set; } = new SciChart.Charting.Numerics.TickProviders.NumericTickProvider();

        public SciChart.Charting.Visuals.Axes.LabelProviders.ILabelProvider LabelProvider { get; set; }

        public object AxisTitle { get; set; }

        /// <summary>The stand-in keeps no series per axis: the axis' data range stands for the range inside the X window.</summary>
        public IRange GetWindowedYRange(System.Collections.Generic.IDictionary<string, IRange> xRanges) => DataRange?.AsDoubleRange();

        /// <summary>A linear mapping of the visible range onto the axis' drawn size.</summary>
        public ICoordinateCalculator<double> GetCurrentCoordinateCalculator() =>
            new LinearCoordinateCalculator(VisibleRange?.AsDoubleRange(), ActualWidth);

        private sealed class LinearCoordinateCalculator : ICoordinateCalculator<double>
        {
            private readonly DoubleRange _range;
            private readonly double _size;

            public LinearCoordinateCalculator(DoubleRange range, double size)
            {
                _range = range ?? new DoubleRange(0, 1);
                _size = size > 0 ? size : 1;
            }

            public double GetDataValue(double pixelCoordinate) => _range.Min + (_range.Max - _range.Min) * pixelCoordinate / _size;

            public double GetCoordinate(double dataValue) => (dataValue - _range.Min) / (_range.Max - _range.Min) * _size;
        }
    }

    public class NumericAxis : AxisBase
    {
    }
}

namespace SciChart.Charting.Visuals.RenderableSeries
{
    public interface IRenderableSeries
    {
        bool IsVisible { get; set; }

        SciChart.Charting.Model.DataSeries.IDataSeries DataSeries { get; set; }

        string XAxisId { get; set; }

        string YAxisId { get; set; }

        IHitTestProvider HitTestProvider { get; }

        SciChart.Charting.Model.ChartData.SeriesInfo GetSeriesInfo(HitTestInfo hitTestInfo);
    }

    /// <summary>Finds the data point of a series at a pixel point.</summary>
    public interface IHitTestProvider
    {
        HitTestInfo HitTest(Point point, bool interpolate);
    }

    public abstract class BaseRenderableSeries : Control, IRenderableSeries
    {
        public bool IsVisible { get; set; } = true;

        public SciChart.Charting.Model.DataSeries.IDataSeries DataSeries { get; set; }

        public string XAxisId { get; set; }

        public string YAxisId { get; set; }

        /// <summary>Nothing is drawn here, so no point is ever hit.</summary>
        public IHitTestProvider HitTestProvider { get; } = new NoHitTestProvider();

        /// <summary>What the series shows at a hit point.</summary>
        public virtual SciChart.Charting.Model.ChartData.SeriesInfo GetSeriesInfo(HitTestInfo hitTestInfo) =>
            new SciChart.Charting.Model.ChartData.SeriesInfo(this);
    }

    internal sealed class NoHitTestProvider : IHitTestProvider
    {
        public HitTestInfo HitTest(Point point, bool interpolate) => new HitTestInfo { IsHit = false };
    }

    public class StackedColumnRenderableSeries : BaseRenderableSeries
    {
        public bool ShowLabel { get; set; }
    }

    public class FastLineRenderableSeries : BaseRenderableSeries
    {
    }
}

namespace SciChart.Charting.ChartModifiers
{
    public interface IChartModifier
    {
        bool IsEnabled { get; set; }

        /// <summary>The axis a modifier of one Y axis works on (null for the others).</summary>
        IAxis YAxis { get; }
    }

    public abstract class ChartModifierBase : FrameworkElement, IChartModifier, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));

        /// <summary>The chart the modifier belongs to.</summary>
        public SciChartSurface ParentSurface { get; set; }

        /// <summary>The Y axes of the chart.</summary>
        public ObservableCollection<IAxis> YAxes => ParentSurface?.YAxes;

        /// <summary>Whether a point of the modifier surface lies on the element.</summary>
        public bool IsPointWithinBounds(Point point, IAxis element)
        {
            var hitElement = element as FrameworkElement;
            var modifierSurface = ModifierSurface;
            if (hitElement == null || modifierSurface == null)
            {
                return false;
            }

            var topLeft = hitElement.TranslatePoint(new Point(0, 0), modifierSurface);
            return new Rect(topLeft, new Size(hitElement.ActualWidth, hitElement.ActualHeight)).Contains(point);
        }

        /// <summary>The canvas of the chart the modifier draws on.</summary>
        public Canvas ModifierSurface => ParentSurface?.ModifierSurface;

        public virtual IAxis YAxis => null;

        /// <summary>The modifier was added to a chart.</summary>
        public virtual void OnAttached()
        {
        }

        public virtual void OnDetached()
        {
        }

        public virtual void OnModifierMouseDown(SciChart.Core.Utility.Mouse.ModifierMouseArgs e)
        {
        }

        public virtual void OnModifierMouseUp(SciChart.Core.Utility.Mouse.ModifierMouseArgs e)
        {
        }

        public virtual void OnModifierMouseMove(SciChart.Core.Utility.Mouse.ModifierMouseArgs e)
        {
        }

        public virtual void OnModifierMouseWheel(SciChart.Core.Utility.Mouse.ModifierMouseArgs e)
        {
        }

        public virtual void OnModifierDoubleClick(SciChart.Core.Utility.Mouse.ModifierMouseArgs e)
        {
        }

        public virtual void OnModifierKeyDown(SciChart.Core.Utility.Mouse.ModifierKeyArgs e)
        {
        }

        public virtual void OnModifierKeyUp(SciChart.Core.Utility.Mouse.ModifierKeyArgs e)
        {
        }

        /// <summary>The chart the modifier belongs to has drawn itself.</summary>
        public virtual void OnParentSurfaceRendered(SciChart.Charting.Utility.SciChartRenderedMessage e)
        {
        }
    }

    [ContentProperty(nameof(ChildModifiers))]
    public class ModifierGroup : ChartModifierBase
    {
        public ObservableCollection<IChartModifier> ChildModifiers { get; } = new ObservableCollection<IChartModifier>();
    }

    public class RolloverModifier : ChartModifierBase
    {
    }

    /// <summary>Drags an axis to scale or pan it.</summary>
    public abstract class AxisDragModifierBase : ChartModifierBase
    {
        /// <summary>The id of the axis the modifier drags.</summary>
        public string AxisId { get; set; }
    }

    public class XAxisDragModifier : AxisDragModifierBase
    {
    }

    public class YAxisDragModifier : AxisDragModifierBase
    {
    }

    public class MouseWheelZoomModifier : ChartModifierBase
    {
        /// <summary>The axes the wheel zooms.</summary>
        public XyDirection XyDirection { get; set; } = XyDirection.XYDirection;

        /// <summary>Chooses the zoom direction from the keys held with the wheel.</summary>
        protected virtual void OverrideKeyboardAction(SciChart.Core.Utility.Mouse.MouseModifier modifier)
        {
        }
    }

    public class ZoomPanModifier : ChartModifierBase
    {
        /// <summary>The axes the drag pans.</summary>
        public XyDirection XyDirection { get; set; } = XyDirection.XYDirection;
    }

    public class RubberBandXyZoomModifier : ChartModifierBase
    {
    }

    public class LegendModifier : ChartModifierBase
    {
    }

    public class CursorModifier : ChartModifierBase
    {
        /// <summary>The series info the cursor shows.</summary>
        public SciChart.Charting.Model.ChartData.ChartDataObject SeriesData { get; set; }
    }
}

namespace SciChart.Charting.Common.MarkupExtensions
{
    /// <summary>Chart-wide drawing effects.</summary>
    public static class EffectManager
    {
        public static bool EnableDropShadows { get; set; } = true;
    }
}

namespace SciChart.Charting.Visuals.PointMarkers
{
    /// <summary>A marker drawn at the data points of a series.</summary>
    public interface IPointMarker
    {
        double Width { get; set; }

        double Height { get; set; }
    }

    public abstract class BasePointMarker : Control, IPointMarker
    {
        public Color Stroke { get; set; }

        public Color Fill { get; set; }

        public double StrokeThickness { get; set; } = 1;
    }

    public class SquarePointMarker : BasePointMarker
    {
    }

    public class EllipsePointMarker : BasePointMarker
    {
    }
}

namespace SciChart.Drawing.VisualXcceleratorRasterizer
{
    /// <summary>The hardware-accelerated render surface of the chart.</summary>
    public class VisualXcceleratorRenderSurface : FrameworkElement
    {
        public bool UseAlternativeFillSource { get; set; }
    }
}
namespace SciChart.Charting.Model.ChartSeries { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.Model.ChartData { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.Model.DataSeries { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.Numerics.TickProviders { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.Services { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.Utility { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.ViewportManagers { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.HistoryManagers { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.Visuals.Axes.LabelProviders { internal static class NamespaceAnchor { } }
namespace SciChart.Charting
{
    /// <summary>The themes charts take their look from, by name.</summary>
    public static class ThemeManager
    {
        private static readonly System.Collections.Generic.Dictionary<string, ResourceDictionary> Themes =
            new System.Collections.Generic.Dictionary<string, ResourceDictionary>();

        public static readonly DependencyProperty ThemeProperty = DependencyProperty.RegisterAttached(
            "Theme", typeof(string), typeof(ThemeManager), new PropertyMetadata(null));

        public static void AddTheme(string themeName, ResourceDictionary theme)
        {
            Themes[themeName] = theme;
        }

        public static void SetTheme(DependencyObject element, string themeName)
        {
            element.SetValue(ThemeProperty, themeName);
        }

        public static string GetTheme(DependencyObject element) => (string)element.GetValue(ThemeProperty);
    }

    /// <summary>The axes an action works on.</summary>
    public enum XyDirection
    {
        XDirection,
        YDirection,
        XYDirection
    }
}
namespace SciChart.Core.Extensions
{
    /// <summary>Conversions the chart library offers for axis values and colours.</summary>
    public static class ChartExtensions
    {
        /// <summary>Whether the sequence has no items.</summary>
        public static bool IsEmpty<T>(this System.Collections.Generic.IEnumerable<T> items) => !System.Linq.Enumerable.Any(items);

        /// <summary>Runs the action on each item.</summary>
        public static void ForEachDo<T>(this System.Collections.Generic.IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }

        /// <summary>Removes the items the condition holds for.</summary>
        public static void RemoveWhere<T>(this System.Collections.Generic.IList<T> items, Func<T, bool> condition)
        {
            for (var i = items.Count - 1; i >= 0; i--)
            {
                if (condition(items[i]))
                {
                    items.RemoveAt(i);
                }
            }
        }

        /// <summary>The value as an int, held to the int range.</summary>
        public static int ClipToInt(this double value) =>
            value >= int.MaxValue ? int.MaxValue : value <= int.MinValue ? int.MinValue : (int)value;

        /// <summary>The value as a double.</summary>
        public static double ToDouble(this IComparable value) => value == null ? double.NaN : Convert.ToDouble(value);

        /// <summary>The colour as one ARGB integer.</summary>
        public static int ToInt(this Color color) => (color.A << 24) | (color.R << 16) | (color.G << 8) | color.B;

        /// <summary>The colour of one ARGB integer.</summary>
        public static Color ToColor(this int argb) =>
            Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
    }
}
namespace SciChart.Core.Utility.Mouse { internal static class NamespaceAnchor { } }
namespace SciChart.Data.Model { internal static class NamespaceAnchor { } }
