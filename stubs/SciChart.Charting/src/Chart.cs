// Stand-in for the SciChart WPF chart library (not served): modifier mouse and key arguments, zoom history, viewport
// manager, render pass, hit test and series info, annotations' events, and the chart messages the commissioning trace UI
// (326) handles. Compile-only (WPF does not run here): the objects hold the values they are given and draw nothing.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Data.Model;

namespace SciChart.Core.Utility.Mouse
{
    /// <summary>The mouse buttons a modifier reacts to.</summary>
    [Flags]
    public enum MouseButtons
    {
        None = 0,
        Left = 1,
        Middle = 2,
        Right = 4
    }

    /// <summary>The keys held with a mouse action.</summary>
    [Flags]
    public enum MouseModifier
    {
        None = 0,
        Shift = 1,
        Ctrl = 2,
        Alt = 4
    }

    /// <summary>A mouse action on a chart, handed to its modifiers.</summary>
    public class ModifierMouseArgs : EventArgs
    {
        public ModifierMouseArgs()
        {
        }

        public ModifierMouseArgs(Point mousePoint, MouseButtons mouseButtons, MouseModifier modifier, bool isMaster)
        {
            MousePoint = mousePoint;
            MouseButtons = mouseButtons;
            Modifier = modifier;
            IsMaster = isMaster;
        }

        public Point MousePoint { get; set; }

        public MouseButtons MouseButtons { get; set; }

        public MouseModifier Modifier { get; set; }

        public ModifierMouseArgs(Point mousePoint, MouseButtons mouseButtons, MouseModifier modifier, int wheelDelta, bool isMaster,
            object source = null)
            : this(mousePoint, mouseButtons, modifier, isMaster)
        {
            Delta = wheelDelta;
            Source = source;
        }

        /// <summary>The mouse wheel turn.</summary>
        public int Delta { get; set; }

        /// <summary>The chart the action happened on.</summary>
        public object Source { get; set; }

        public bool IsMaster { get; set; }

        public bool Handled { get; set; }
    }

    /// <summary>Modifiers of one mouse event group receive each other's mouse events.</summary>
    public static class MouseManager
    {
        public static readonly DependencyProperty MouseEventGroupProperty = DependencyProperty.RegisterAttached(
            "MouseEventGroup", typeof(string), typeof(MouseManager), new PropertyMetadata(null));

        public static void SetMouseEventGroup(DependencyObject element, string group) => element?.SetValue(MouseEventGroupProperty, group);

        public static string GetMouseEventGroup(DependencyObject element) => (string)element?.GetValue(MouseEventGroupProperty);
    }

    /// <summary>A key action on a chart, handed to its modifiers.</summary>
    public class ModifierKeyArgs : EventArgs
    {
        public Key Key { get; set; }

        public bool Handled { get; set; }
    }
}

namespace SciChart.Charting.HistoryManagers
{
    public class HistoryChangedEventArgs : EventArgs
    {
    }

    /// <summary>Identifies an axis (X or Y, by id) in a saved zoom state.</summary>
    public struct AxisKey : IEquatable<AxisKey>
    {
        public AxisKey(string axisId, bool isXAxis)
        {
            AxisId = axisId;
            IsXAxis = isXAxis;
        }

        public string AxisId { get; }

        public bool IsXAxis { get; }

        public bool Equals(AxisKey other) => AxisId == other.AxisId && IsXAxis == other.IsXAxis;

        public override bool Equals(object obj) => obj is AxisKey other && Equals(other);

        public override int GetHashCode() => (AxisId?.GetHashCode() ?? 0) ^ IsXAxis.GetHashCode();
    }

    /// <summary>The zoom steps of a chart, for undo and redo.</summary>
    public interface IZoomHistoryManager
    {
        event EventHandler<HistoryChangedEventArgs> RangeHistoryChanged;

        bool CanUndo();

        bool CanRedo();

        void Undo();

        void Redo();
    }

    public class ZoomHistoryManager : IZoomHistoryManager
    {
        public event EventHandler<HistoryChangedEventArgs> RangeHistoryChanged;

        public TimeSpan AnimationDuration { get; set; }

        public int HistoryDepth { get; set; }

        public bool CanUndo() => false;

        public bool CanRedo() => false;

        public void Undo()
        {
        }

        public void Redo()
        {
        }
    }
}

namespace SciChart.Charting.Services
{
    /// <summary>What one drawing pass of a chart knows.</summary>
    public class RenderPassInfo
    {
        public System.Collections.Generic.IList<IRenderableSeries> RenderableSeries { get; set; } = new System.Collections.Generic.List<IRenderableSeries>();
    }
}

namespace SciChart.Charting.ViewportManagers
{
    /// <summary>The base of the viewport managers.</summary>
    public abstract class ViewportManagerBase
    {
        /// <summary>Asks the chart of the element to draw again.</summary>
        public virtual void InvalidateElement()
        {
        }

        /// <summary>Asks the chart surface the manager belongs to to draw again (the IO-Link trace view, 044).</summary>
        protected void InvalidateParentSurface()
        {
            InvalidateElement();
        }
    }

    /// <summary>Decides the visible ranges of a chart's axes.</summary>
    public class DefaultViewportManager : ViewportManagerBase
    {
        protected virtual IRange OnCalculateNewXRange(IAxis xAxis) => null;

        protected virtual IRange OnCalculateNewYRange(IAxis yAxis, SciChart.Charting.Services.RenderPassInfo renderPassInfo) => null;
    }
}

namespace SciChart.Charting.Model.ChartData
{
    /// <summary>What a series shows at a hit point.</summary>
    public class SeriesInfo
    {
        public SeriesInfo(IRenderableSeries renderableSeries)
        {
            RenderableSeries = renderableSeries;
        }

        public IRenderableSeries RenderableSeries { get; }

        public string SeriesName { get; set; }
    }

    public class XySeriesInfo : SeriesInfo
    {
        public XySeriesInfo(IRenderableSeries renderableSeries, HitTestInfo hitTestInfo)
            : base(renderableSeries)
        {
        }
    }

    /// <summary>The series info a cursor shows.</summary>
    public class ChartDataObject
    {
        public ChartDataObject(IEnumerable<SeriesInfo> seriesInfo)
        {
            SeriesInfo = new List<SeriesInfo>(seriesInfo);
        }

        public IList<SeriesInfo> SeriesInfo { get; }
    }
}

namespace SciChart.Charting.Visuals.RenderableSeries
{
    /// <summary>The result of a hit test on a series.</summary>
    public struct HitTestInfo
    {
        public bool IsHit { get; set; }

        public IComparable XValue { get; set; }

        public IComparable YValue { get; set; }

        public Point HitTestPoint { get; set; }

        public int DataSeriesIndex { get; set; }

        public IPointMetadata Metadata { get; set; }
    }

    /// <summary>The line series a series view model is shown with.</summary>
    public class FastLineRenderableSeriesForMvvm : FastLineRenderableSeries
    {
    }
}

namespace SciChart.Charting.Visuals.Annotations
{
    /// <summary>The layer an annotation is drawn on.</summary>
    public enum AnnotationCanvas
    {
        AboveChart,
        BelowChart,
        Background,
        RenderableSeries
    }

    /// <summary>Which point of an annotation stands at its X coordinate.</summary>
    public enum HorizontalAnchorPoint
    {
        Left,
        Center,
        Right
    }

    /// <summary>Which point of an annotation stands at its Y coordinate.</summary>
    public enum VerticalAnchorPoint
    {
        Top,
        Center,
        Bottom
    }

    /// <summary>Where the label of a line annotation stands.</summary>
    public enum LabelPlacement
    {
        Auto,
        Axis,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    /// <summary>How an annotation's coordinates are read.</summary>
    public enum AnnotationCoordinateMode
    {
        Absolute,
        Relative,
        RelativeX,
        RelativeY
    }

    public class AnnotationEventArgs : EventArgs
    {
        public AnnotationEventArgs(object annotation)
        {
            Annotation = annotation;
        }

        public object Annotation { get; }
    }
}

namespace SciChart.Charting.Visuals.Events
{
    public class VisibleRangeChangedEventArgs : EventArgs
    {
        public VisibleRangeChangedEventArgs(IRange oldVisibleRange, IRange newVisibleRange)
        {
            OldVisibleRange = oldVisibleRange;
            NewVisibleRange = newVisibleRange;
        }

        public IRange OldVisibleRange { get; }

        public IRange NewVisibleRange { get; }
    }
}

namespace SciChart.Charting.Utility
{
    /// <summary>Sent when a chart has drawn itself.</summary>
    public class SciChartRenderedMessage
    {
        public SciChartRenderedMessage(object sender)
        {
            Sender = sender;
        }

        public object Sender { get; }
    }
}

namespace SciChart.Charting.Visuals
{
    /// <summary>The zoom state of a chart.</summary>
    public enum ZoomStates
    {
        None,
        AtExtents
    }

    /// <summary>A control that takes its look from a template.</summary>
    public class TemplatableControl : ContentControl
    {
    }
}
