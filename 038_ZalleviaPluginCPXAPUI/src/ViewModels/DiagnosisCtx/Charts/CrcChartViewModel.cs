/*
 * Builds the line series for a chart of ushort snapshot values per port (IN, OUT and, for a master
 * only, T) against time, titled with the localized errors text. InitializeRenderableSeries charts
 * the snapshots already collected in the constructor data. The public AppendData then adds live
 * batches to the same series. Each port gets its series on the first snapshot seen, and its x
 * values are seconds since that first snapshot. Both paths share one helper to register a series
 * and one to append points under the series lock.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Localization;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Model.DataSeries;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Charts
{
    internal class CrcChartViewModel : LineChartViewModelBase
    {
        /// <summary>
        /// Per-module snapshot sets read only by InitializeRenderableSeries; when null, the chart
        /// starts without series until AppendData adds some.
        /// </summary>
        private readonly IEnumerable<IModuleCableQualityDataSnapshots<ushort>> _crcData;
        private readonly bool _isMaster;

        /// <summary>
        /// Each port keeps its series and the tick timestamp of its first plotted snapshot. A null
        /// series means that port has not been seen yet, and the offset makes that first point x =
        /// TicksToSeconds(0).
        /// </summary>
        private long _inOffset;
        private XyDataSeries<double, double> _inSeries;
        private long _outOffset;
        private XyDataSeries<double, double> _outSeries;
        private long _tOffset;
        private XyDataSeries<double, double> _tSeries;


        public CrcChartViewModel(IEnumerable<IModuleCableQualityDataSnapshots<ushort>> crcData, bool isMaster)
        {
            _crcData = crcData;
            _isMaster = isMaster;
        }


        protected override void InitializeRenderableSeries()
        {
            // Null data gives no series at all; empty data also gives none, because each port is
            // checked with Any before a series is created.
            if (_crcData == null)
            {
                return;
            }

            //IN DataSeries
            var inSnapshots = _crcData.SelectMany(x => x.InPortSnapshots).OrderBy(x => x.TimestampTicks).ToList();
            // All modules' snapshots for the port are merged and sorted by time so points go in
            // with ascending x; with ticks 5000 and 15000, the first sets the offset and the
            // points map to TicksToSeconds(0) and TicksToSeconds(10000).
            if (inSnapshots.Any())
            {
                _inSeries = InitializeSeries("IN", InConnectorColor);
                _inOffset = inSnapshots.First().TimestampTicks;
                AppendData(inSnapshots, _inSeries, _inOffset);
            }

            //OUT DataSeries
            var outSnapshots = _crcData.SelectMany(x => x.OutPortSnapshots).OrderBy(x => x.TimestampTicks).ToList();
            if (outSnapshots.Any())
            {
                _outSeries = InitializeSeries("OUT", OutConnectorColor);
                _outOffset = outSnapshots.First().TimestampTicks;
                AppendData(outSnapshots, _outSeries, _outOffset);
            }

            //T DataSeries
            if (_isMaster)
            {
                // The T port is only charted for a master; for other devices its snapshots are
                // never read.
                var tSnapshots = _crcData.SelectMany(x => x.TPortSnapshots).OrderBy(x => x.TimestampTicks).ToList();
                if (tSnapshots.Any())
                {
                    _tSeries = InitializeSeries("T", TConnectorColor);
                    _tOffset = tSnapshots.First().TimestampTicks;
                    AppendData(tSnapshots, _tSeries, _tOffset);
                }
            }
        }


        //helper do init the series
        private XyDataSeries<double, double> InitializeSeries(string nameSuffix, Color color)
        {
            // The series name is the localized errors text followed by the port suffix, so the
            // lines differ in name only by IN, OUT or T.
            string seriesName = $"{LocalizedTexts.CPX_AP_Diagnosis_Charts_Errors} {nameSuffix}";
            var series = new XyDataSeries<double, double> {SeriesName = seriesName};
            // Each call adds one more line to the chart, so callers create a port's series only
            // once, guarded by the null check or by running once per port.
            RenderableSeries.Add(
                new LineRenderableSeriesViewModel
                {
                    StrokeThickness = 2,
                    Stroke = color,
                    DataSeries = series,
                    StyleKey = "LineSeriesStyle"
                }
            );
            return series;
        }

        //helper do append datapoints
        private void AppendData(
            IEnumerable<IDataSnapshot<ushort>> snapshots,
            XyDataSeries<double, double> targetSeries,
            long offset)
        {
            // Holding the series' SyncRoot appends the whole batch without interleaving with other
            // code that locks the same root, such as SciChart reading the series to draw it.
            lock (targetSeries.SyncRoot)
            {
                foreach (var snapshot in snapshots)
                {
                    // X is seconds since the port's offset, and the ushort snapshot value becomes
                    // y.
                    targetSeries.Append((double) TicksToSeconds(snapshot.TimestampTicks - offset),
                        snapshot.Value);
                }
            }
        }


        protected override void InitializeChartAxis()
        {
            // The axis title uses the same localized text that prefixes every series name.
            YAxisTitle = LocalizedTexts.CPX_AP_Diagnosis_Charts_Errors;
        }

        /// <summary>
        /// Adds a live batch, creating a port's series on its first non-empty batch. The offset is
        /// set only then, so later batches continue the same time axis instead of restarting at
        /// zero. Sorting covers this batch only, and its points go after those already in the
        /// series.
        /// </summary>
        internal override void AppendData(IModuleCableQualityData snapshots)
        {
            //IN DataSeries
            var inSnapshots = snapshots.CrcErrorDataSnapshots.InPortSnapshots.OrderBy(x => x.TimestampTicks);
            // The sorted query is not stored in a list, so Any, First and the append each
            // enumerate and sort it again.
            if (inSnapshots.Any())
            {
                if (_inSeries == null)
                {
                    _inSeries = InitializeSeries("IN", InConnectorColor);
                    _inOffset = inSnapshots.First().TimestampTicks;
                }

                AppendData(inSnapshots, _inSeries, _inOffset);
            }

            //OUT DataSeries
            var outSnapshots = snapshots.CrcErrorDataSnapshots.OutPortSnapshots.OrderBy(x => x.TimestampTicks);
            if (outSnapshots.Any())
            {
                if (_outSeries == null)
                {
                    _outSeries = InitializeSeries("OUT", OutConnectorColor);
                    _outOffset = outSnapshots.First().TimestampTicks;
                }

                AppendData(outSnapshots, _outSeries, _outOffset);
            }

            //T DataSeries
            if (_isMaster)
            {
                // Same master-only rule for the T port as in InitializeRenderableSeries.
                var tSnapshots = snapshots.CrcErrorDataSnapshots.TPortSnapshots.OrderBy(x => x.TimestampTicks);
                if (tSnapshots.Any())
                {
                    if (_tSeries == null)
                    {
                        _tSeries = InitializeSeries("T", TConnectorColor);
                        _tOffset = tSnapshots.First().TimestampTicks;
                    }

                    AppendData(tSnapshots, _tSeries, _tOffset);
                }
            }
        }
    }
}
