/*
 * Builds line series that plot byte snapshot values from cable quality data: one series for IN,
 * one for OUT and, only when the instance is created as master, one for T.
 * InitializeRenderableSeries loads the snapshots given to the constructor, and the AppendData
 * override adds later batches, creating a series the first time its port has data. Each series
 * keeps its own offset, the timestamp of the first snapshot it received, so its x values are whole
 * seconds since that point. Y values are scaled by 100/127, so 127 plots as 100 and 64 as about
 * 50.4.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Localization;
using static Zallevia.Plugin.UI.Controls.Helper.ZalleviaColorHelper;
using JetBrains.Annotations;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Model.DataSeries;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Charts
{
    internal class EvmChartViewModel : LineChartViewModelBase
    {
        #region Fields

        /// <summary>
        /// May be null, in which case initialization adds no series, but AppendData can still
        /// create them later.
        /// </summary>
        private readonly IEnumerable<IModuleCableQualityDataSnapshots<byte>> _evmData;
        private readonly bool _isMaster;
        /// <summary>
        /// Each offset is set only when its series is created and is never reset afterwards.
        /// </summary>
        private long _inOffset;
        private XyDataSeries<double, double> _inSeries;
        private long _outOffset;
        private XyDataSeries<double, double> _outSeries;
        private long _tOffset;
        private XyDataSeries<double, double> _tSeries;

        #endregion

        #region Constructor and destructor

        public EvmChartViewModel(IEnumerable<IModuleCableQualityDataSnapshots<byte>> evmData, bool isMaster)
        {
            _evmData = evmData;
            _isMaster = isMaster;
        }

        #endregion

        #region Methods

        protected override void InitializeRenderableSeries()
        {
            if (_evmData == null)
            {
                return;
            }

            // Flattens the IN snapshots of every snapshot set into one list sorted by timestamp,
            // so First() is the earliest and becomes the x origin.
            var datas = _evmData.SelectMany(x => x.InPortSnapshots).OrderBy(x => x.TimestampTicks).ToList();
            if (datas.Any())
            {
                _inSeries = InitializeSeries("IN", InConnectorColor);
                _inOffset = datas.First().TimestampTicks;
                AppendData(datas, _inSeries, _inOffset);
            }
            datas = _evmData.SelectMany(x => x.OutPortSnapshots).OrderBy(x => x.TimestampTicks).ToList();
            if (datas.Any())
            {
                _outSeries = InitializeSeries("OUT", OutConnectorColor);
                _outOffset = datas.First().TimestampTicks;
                AppendData(datas, _outSeries, _outOffset);
            }

            // The T port is charted only for a master, both here and in AppendData.
            if (_isMaster)
            {
                datas = _evmData.SelectMany(x => x.TPortSnapshots).OrderBy(x => x.TimestampTicks).ToList();
                if (datas.Any())
                {
                    _tSeries = InitializeSeries("T", TConnectorColor);
                    _tOffset = datas.First().TimestampTicks;
                    AppendData(datas, _tSeries, _tOffset);
                }
            }
        }

        private XyDataSeries<double, double> InitializeSeries(string nameSuffix, Color color)
        {
            // The series name is the localized link-info text, a space and the port suffix, e.g.
            // "… IN".
            var name = $"{LocalizedTexts.CPX_AP_Diagnosis_Charts_LinkInfo} {nameSuffix}";
            var xyData = new XyDataSeries<double, double>
            {
                SeriesName = name
            };
            RenderableSeries.Add(new LineRenderableSeriesViewModel
            {
                StrokeThickness = 2,
                Stroke = color,
                DataSeries = xyData,
                StyleKey = "LineSeriesStyle"
            });
            return xyData;
        }

        private void AppendData(IEnumerable<IDataSnapshot<byte>> snapshots,XyDataSeries<double, double> targetSeries, long offset)
        {
            // Holds the series' SyncRoot for the whole batch so the points are appended as one
            // block rather than interleaved with other access to the series.
            lock (targetSeries.SyncRoot)
            {
                foreach (var evmSnapshot in snapshots)
                {
                    // Example: a timestamp 25,000,000 ticks after the offset gives x = 2 by
                    // integer division, and a value of 127 gives y = 127 * 100.0 / 127 = 100.0.
                    targetSeries.Append(TicksToSeconds(evmSnapshot.TimestampTicks-offset),
                        evmSnapshot.Value * 100.0 / 127 );
                }
            }
        }

        /// <summary>
        /// The Y axis uses the same localized text that prefixes each series name.
        /// </summary>
        protected override void InitializeChartAxis()
        {
            YAxisTitle = LocalizedTexts.CPX_AP_Diagnosis_Charts_LinkInfo;
        }

        internal override void AppendData(IModuleCableQualityData snapshots)
        {
            // The OrderBy query is deferred, so Any, First and the append loop each enumerate it
            // again.
            var datas = snapshots.EvmDataSnapshots.InPortSnapshots.OrderBy(x => x.TimestampTicks);
            if (datas.Any())
            {
                if (_inSeries == null)
                {
                    _inSeries = InitializeSeries("IN", InConnectorColor);
                    // Only the first batch sets the offset, so a snapshot older than it in a later
                    // batch gets a negative x.
                    _inOffset = datas.First().TimestampTicks;
                }
                AppendData(datas, _inSeries, _inOffset);
            }

            datas = snapshots.EvmDataSnapshots.OutPortSnapshots.OrderBy(x => x.TimestampTicks);
            if (datas.Any())
            {
                if (_outSeries == null)
                {
                    _outSeries = InitializeSeries("OUT", OutConnectorColor);
                    _outOffset = datas.First().TimestampTicks;
                }
                AppendData(datas, _outSeries, _outOffset);
            }

            if (_isMaster)
            {
                datas = snapshots.EvmDataSnapshots.TPortSnapshots.OrderBy(x => x.TimestampTicks);
                if (datas.Any())
                {
                    if (_tSeries == null)
                    {
                        _tSeries = InitializeSeries("T", TConnectorColor);
                        _tOffset = datas.First().TimestampTicks;
                    }

                    AppendData(datas, _tSeries, _tOffset);
                }
            }
        }

        #endregion
    }
}
