using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using SciChart.Charting.Visuals.Axes;
using SciChart.Core.Extensions;
using SciChart.Data.Model;
using System;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

/// <summary>
/// Keeps the X axis scrolling in a fixed 10 s window while live, then fits the whole recording once
/// the trace ends and leaves user zoom and pan alone after that.
/// </summary>
public sealed class IoLinkViewPortManager : ZalleviaViewPortManager
{
    private readonly ILiveTraceDataSink _liveTraceDataSink;
    private volatile bool _autoFitDone;
    private const double DefaultWindowMs = 10000;
    private const double RightBufferMs = 1000;
    private volatile bool _isLiveActive = true;
    private double _liveWindowMax = double.NaN;
    private double _liveWindowMin = double.NaN;

    /// <summary>
    /// The sink is stored only when the trace is still live; otherwise the manager starts in the
    /// completed state and never reads the sink.
    /// </summary>
    public IoLinkViewPortManager(ILiveTraceDataSink liveTraceDataSink)
    {
        if (liveTraceDataSink.IsLiveTraceActive)
        {
            _liveTraceDataSink = liveTraceDataSink;
            liveTraceDataSink.LiveTraceEnded += OnLiveTraceEnded;
        }
        else
            SetTraceEnded();
    }

    private void OnLiveTraceEnded(object sender, EventArgs e)
    {
        //remove eventhandler, so we don't use it later on again if it was somehow triggered again
        _liveTraceDataSink.LiveTraceEnded -= OnLiveTraceEnded;

        SetTraceEnded();

        InvalidateParentSurface();
    }


    /// <summary>
    /// Clearing the auto-fit flag makes the next range calculation snap to the full recording.
    /// </summary>
    public void SetTraceEnded()
    {
        _isLiveActive = false;
        _autoFitDone = false;
    }

    protected override IRange OnCalculateNewXRange(IAxis xAxis)
    {
        if (xAxis?.DataRange == null)
            return base.OnCalculateNewXRange(xAxis);

        return CalculateRange(xAxis);
    }

    /// <summary>
    /// The live branch reads the sink, so it must only be reached when the sink was stored in the
    /// constructor.
    /// </summary>
    internal IRange CalculateRange(IAxis xAxis)
    {
        //Safety net if data source is ended but we are still LiveActive for some reason
        if (_isLiveActive && !_liveTraceDataSink.IsLiveTraceActive)
            SetTraceEnded();

        if (!_isLiveActive)
            return CalculateCompletedRange(xAxis);

        return CalculateLiveRange(xAxis);
    }

    internal IRange CalculateLiveRange(IAxis xAxis)
    {
        double dataMin = xAxis.DataRange.Min.ToDouble();
        double dataMax = xAxis.DataRange.Max.ToDouble();

        // NaN marks an uninitialised window, so the first call anchors it at the earliest data
        // point.
        InitialiseLiveWindowIfNeeded(dataMin);

        // Advance when new data touches or crosses the current right edge
        if (dataMax >= _liveWindowMax)
            AdvanceWindow(dataMin, dataMax);

        return new DoubleRange(_liveWindowMin, _liveWindowMax);
    }

    private void InitialiseLiveWindowIfNeeded(double dataMin)
    {
        if (!double.IsNaN(_liveWindowMin))
            return;

        _liveWindowMin = dataMin;
        _liveWindowMax = dataMin + DefaultWindowMs;
    }

    /// <summary>
    /// Example: dataMin 0, dataMax 12300 gives max 13000 and min 3000; dataMax 4000 gives max 10000
    /// and min 0.
    /// </summary>
    private void AdvanceWindow(double dataMin, double dataMax)
    {
        // Grow the window until the new max fits, rounded up to the next RightBufferMs boundary
        _liveWindowMax = Math.Max(CeilToNextSecond(dataMax), dataMin + DefaultWindowMs);

        // Keep the window at DefaultWindowMs wide, left edge never goes below dataMin
        _liveWindowMin = Math.Max(dataMin, _liveWindowMax - DefaultWindowMs);
    }

    /// <summary>
    /// Example: 12300 becomes 13000, and 12000 stays 12000 because it already sits on a boundary.
    /// </summary>
    internal static double CeilToNextSecond(double milliseconds) =>
        Math.Ceiling(milliseconds / RightBufferMs) * RightBufferMs;

    internal IRange CalculateCompletedRange(IAxis xAxis)
    {
        double dataMin = xAxis.DataRange.Min.ToDouble();
        double dataMax = xAxis.DataRange.Max.ToDouble();

        // Empty or single-point data gives a default 10 s window and re-arms auto-fit for when
        // real data arrives.
        if (dataMax <= dataMin)
        {
            _autoFitDone = false;
            return new DoubleRange(dataMin, dataMin + DefaultWindowMs);
        }

        // Example: dataMax 12300 gives 14000, one extra second of space to the right of the last
        // point.
        double autoFitMax = CeilToNextSecond(dataMax) + RightBufferMs;

        //first call after live end, no prior autofit, or a degenerate range: snap to full trace window
        if (!_autoFitDone || xAxis.VisibleRange == null)
        {
            _autoFitDone = true;
            return new DoubleRange(dataMin, autoFitMax);
        }

        // Preserve zoom/pan — current behaviour for all subsequent calls
        return new DoubleRange(xAxis.VisibleRange.Min.ToDouble(), xAxis.VisibleRange.Max.ToDouble());
    }
}
