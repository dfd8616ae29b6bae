// Stand-in for the SciChart WPF chart library (not served): the chart surface, axes, series and modifiers that the drives
// UI (067) places in XAML, with the members its code calls. Compile-only (WPF does not run here); the elements hold the
// values they are given and draw nothing.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using SciChart.Charting.ChartModifiers;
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
    /// <summary>The chart: its series, axes and modifier.</summary>
    public class SciChartSurface : Control
    {
        public ObservableCollection<IRenderableSeries> RenderableSeries { get; set; } = new ObservableCollection<IRenderableSeries>();

        public IAxis XAxis { get; set; }

        public IAxis YAxis { get; set; }

        public IChartModifier ChartModifier { get; set; }
    }
}

namespace SciChart.Charting.Visuals.Axes
{
    public interface IAxis
    {
        string Id { get; set; }
    }

    public abstract class AxisBase : Control, IAxis
    {
        public string Id { get; set; }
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
    }

    public abstract class BaseRenderableSeries : Control, IRenderableSeries
    {
        public bool IsVisible { get; set; } = true;
    }

    public class StackedColumnRenderableSeries : BaseRenderableSeries
    {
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
    }

    public abstract class ChartModifierBase : FrameworkElement, IChartModifier
    {
    }

    [ContentProperty(nameof(ChildModifiers))]
    public class ModifierGroup : ChartModifierBase
    {
        public ObservableCollection<IChartModifier> ChildModifiers { get; } = new ObservableCollection<IChartModifier>();
    }

    public class RolloverModifier : ChartModifierBase
    {
    }

    public class XAxisDragModifier : ChartModifierBase
    {
    }

    public class YAxisDragModifier : ChartModifierBase
    {
    }

    public class MouseWheelZoomModifier : ChartModifierBase
    {
    }

    public class ZoomPanModifier : ChartModifierBase
    {
    }

    public class RubberBandXyZoomModifier : ChartModifierBase
    {
    }
}

namespace SciChart.Charting.Visuals.Annotations { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.Common.MarkupExtensions { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.Visuals.PointMarkers { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.Model.ChartSeries { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.Model.ChartData { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.Model.DataSeries { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.Numerics.TickProviders { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.Services { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.Utility { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.ViewportManagers { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.HistoryManagers { internal static class NamespaceAnchor { } }
namespace SciChart.Charting.Visuals.Axes.LabelProviders { internal static class NamespaceAnchor { } }
namespace SciChart.Charting { internal static class NamespaceAnchor { } }
namespace SciChart.Core.Extensions { internal static class NamespaceAnchor { } }
namespace SciChart.Core.Utility.Mouse { internal static class NamespaceAnchor { } }
namespace SciChart.Data.Model { internal static class NamespaceAnchor { } }
