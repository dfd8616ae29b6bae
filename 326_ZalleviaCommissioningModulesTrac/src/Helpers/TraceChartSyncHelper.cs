/*
 * Keeps the time axes of a set of trace charts in step: when one chart's visible X range changes,
 * the same range is pushed to every other chart in the set. UpdateMultiChartGroup stores the set
 * and the sync flag in static fields that all callers share. It puts each chart surface and its
 * modifier into a named mouse and vertical group and hooks the range handler onto each X axis.
 * With sync off it passes a null group, detaches the handler and zooms each chart to its own
 * extents. Only one set is managed at a time, and each call replaces the previous one.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.ViewportManagers;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.Events;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Core.Utility.Mouse;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Helpers
{
    /// <summary>
    /// Manages synchronization of X axis (time-axis) between charts in a multi-chart group.
    /// </summary>
    public static class TraceChartSyncHelper

    {
        #region: Members
        /// <summary>
        /// Re-entrancy flag, true only while the handler writes ranges to the other axes, so the
        /// range events those writes raise are ignored.
        /// </summary>
        private static bool _isSyncingXAxis;
        /// <summary>
        /// The last sync flag passed to UpdateMultiChartGroup; the handler checks it too, so a
        /// handler still attached does nothing once sync is off.
        /// </summary>
        private static bool _syncMultiCharts;
        /// <summary>
        /// The set currently managed; the subscribe, unsubscribe and handler methods all iterate
        /// this field rather than taking a parameter.
        /// </summary>
        private static IEnumerable<TraceRecordViewModel> _traceRecordViewModels;
        #endregion

        #region: Public Methods
        /// <summary>
        /// Updates the chart group and X axis sync behavior.
        /// </summary>
        /// <param name="traceRecordViewModels">All trace record view models in the group.</param>
        /// <param name="syncMultiCharts">Whether to synchronize X axis or not.</param>
        /// <param name="groupName">The group identifier for sync.</param>
        public static void UpdateMultiChartGroup( IEnumerable<TraceRecordViewModel> traceRecordViewModels, bool syncMultiCharts, string groupName )

        {
            // Axes of the previous group are detached before the group is replaced.
            if( _traceRecordViewModels != null )
            {
                UnsubscribeXAxisSyncEvents();
            }

            _traceRecordViewModels = traceRecordViewModels;
            _syncMultiCharts = syncMultiCharts;
            // A null set leaves nothing attached, since the old axes were already detached above.
            if( _traceRecordViewModels == null )
            {
                return;
            }

            // With sync off every chart is given a null group rather than groupName.
            var effectiveGroup = _syncMultiCharts
                ? groupName
                : null;
            foreach( var traceRecordViewModel in _traceRecordViewModels )

            {
                var chartSurface = traceRecordViewModel
                                   .TraceChartControl
                                   ?.ChartSurface;
                if( chartSurface == null )
                {
                    continue;
                }

                MouseManager.SetMouseEventGroup( chartSurface.ChartModifier as System.Windows.DependencyObject,
                                                 effectiveGroup );
                SciChartGroup.SetVerticalChartGroup( chartSurface,
                                                     effectiveGroup );
                if( !_syncMultiCharts )
                {
                    // Without sync each chart zooms to its own data extents, so a range copied in
                    // while synced does not stay on it.
                    traceRecordViewModel.ZoomToExtentsCommand
                                        ?.Execute( null );
                }

                if( _syncMultiCharts )
                {
                    // Subscribes every axis in the group on each pass of the outer loop; each pass
                    // removes the handler before adding it, so an axis holds it only once.
                    // Unsubscribing runs N times per call.
                    SubscribeXAxisSyncEvents();
                }
                else
                {
                    UnsubscribeXAxisSyncEvents();
                }

                ( (ViewportManagerBase)traceRecordViewModel.ViewportManager )?.InvalidateElement();
            }
        }
        private static void SubscribeXAxisSyncEvents()

        {
            foreach( var viewModel in _traceRecordViewModels )

            {
                var axis = viewModel
                           .TraceChartControl
                           ?.ChartSurface
                           ?.XAxis;
                if( axis != null )
                {
                    axis.VisibleRangeChanged -= Chart_XAxis_VisibleRangeChanged;
                    axis.VisibleRangeChanged += Chart_XAxis_VisibleRangeChanged;
                }
            }
        }

        private static void UnsubscribeXAxisSyncEvents()

        {
            foreach( var viewModel in _traceRecordViewModels )

            {
                var axis = viewModel
                           .TraceChartControl
                           ?.ChartSurface
                           ?.XAxis;
                if( axis != null )
                {
                    axis.VisibleRangeChanged -= Chart_XAxis_VisibleRangeChanged;
                }
            }
        }

        private static void Chart_XAxis_VisibleRangeChanged(object sender, VisibleRangeChangedEventArgs e)

        {
            // Assigning a range to another axis raises this event again for that axis; the flag
            // turns those nested calls into no-ops. Example: with charts A, B and C, panning A
            // sets B and C, and their events return here at once.
            if( !_syncMultiCharts || _isSyncingXAxis )
            {
                return;
            }

            _isSyncingXAxis = true;
            var sourceAxis = sender as IAxis;
            // The range is cloned once, and that single copy is assigned to every other axis,
            // while the source axis keeps its own instance.
            var sourceRange = ( sourceAxis
                                    ?.VisibleRange as ICloneable )
                ?.Clone();
            // A range that is not ICloneable gives null here, so nothing is copied, and the flag
            // must be reset before leaving or all later events would be skipped.
            if( sourceRange == null )
            {
                _isSyncingXAxis = false;
                return;
            }

            foreach( var viewModel in _traceRecordViewModels )

            {
                var axis = viewModel
                           .TraceChartControl
                           ?.ChartSurface
                           ?.XAxis;
                // The source axis is skipped so it is not assigned a copy of its own range.
                if( axis != null && !ReferenceEquals( axis,
                                                      sourceAxis ) )
                {
                    axis.VisibleRange = sourceRange as SciChart.Data.Model.IRange;
                }
            }

            _isSyncingXAxis = false;
        }
        #endregion
    }
}
