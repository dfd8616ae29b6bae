/*
 * Plots logic and load supply voltages as two line series against elapsed time.
 * InitializeRenderableSeries builds the series from the module data given at construction. The
 * AppendData override adds later snapshot batches to the same series, creating a series the first
 * time it gets a valid sample. Each series keeps the timestamp of its own first point as an
 * offset, so X values are measured from that point and stay consistent across batches. Raw values
 * are read as 16-bit integers and divided by 1000.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Localization;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Model.DataSeries;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Charts
{
    internal class VoltageChartViewModel : LineChartViewModelBase
    {
        private readonly IEnumerable<ApModuleData> _apModuleData;
        /// <summary>
        /// Timestamp of the first load sample. It is set once, when the load series is created, and
        /// subtracted from every later timestamp.
        /// </summary>
        private long _loadOffset;
        /// <summary>
        /// Null until a load sample passes IsVoltageValid; the logic offset and series follow the
        /// same rule.
        /// </summary>
        private XyDataSeries<double, double> _loadSeries;
        private long _logicOffset;
        private XyDataSeries<double, double> _logicSeries;

        public VoltageChartViewModel(IEnumerable<ApModuleData> apModuleData)
        {
            _apModuleData = apModuleData;
        }

        protected override void InitializeRenderableSeries()
        {
            // Without construction data no series is created here; AppendData can still create
            // them later.
            if (_apModuleData == null)
            {
                return;
            }

            // Keeps only valid samples, converts them and sorts them by timestamp so the points
            // are appended in rising X order.
            var logicSnapshots = _apModuleData.Where(x => IsVoltageValid(x.Uelsen))
                                              .Select(x => (Voltage: ConvertVoltage(x.Uelsen), x.TimestampTicks))
                                              .OrderBy(x => x.TimestampTicks)
                                              .ToList();

            if (logicSnapshots.Any())
            {
                _logicSeries = CreateVoltageSeries(LocalizedTexts.CPX_AP_Diagnosis_LogicSupply, LogicVoltageColor);
                // The earliest sorted sample becomes the origin, so its point is placed at an
                // elapsed time of zero ticks.
                _logicOffset = logicSnapshots.First().TimestampTicks;
                AppendData(logicSnapshots, _logicSeries, _logicOffset);
            }

            var loadSnapshots = _apModuleData.Where(x => IsVoltageValid(x.Uload))
                                             .Select(x => (Voltage: ConvertVoltage(x.Uload), x.TimestampTicks))
                                             .OrderBy(x => x.TimestampTicks)
                                             .ToList();

            if (loadSnapshots.Any())
            {
                _loadSeries = CreateVoltageSeries(LocalizedTexts.CPX_AP_Diagnosis_LoadSupply, LoadVoltageColor);
                _loadOffset = loadSnapshots.First().TimestampTicks;
                AppendData(loadSnapshots, _loadSeries, _loadOffset);
            }
        }

        /// <summary>
        /// Reads the first two bytes with BitConverter in the machine's byte order, so the array
        /// must hold at least two bytes. Raw values 65534 and 65535 are rejected.
        /// </summary>
        private bool IsVoltageValid(byte[] valueBytes) => valueBytes != null && BitConverter.ToUInt16(valueBytes, 0) < 65534;

        private double ConvertVoltage(byte[] valueBytes)
        {
            if (valueBytes == null)
            {
                return 0;
            }

            // Example: raw 24000 becomes 24.0 and raw 1500 becomes 1.5.
            return BitConverter.ToUInt16(valueBytes, 0) / 1000.0;
        }

        private XyDataSeries<double, double> CreateVoltageSeries(string seriesName, Color color)
        {
            var dataSeries = new XyDataSeries<double, double>
            {
                SeriesName = seriesName
            };

            // Adds the line to the base RenderableSeries right away, so series appear in the order
            // they are first created. When both have data, logic comes before load.
            RenderableSeries.Add(new LineRenderableSeriesViewModel
            {
                StrokeThickness = 2,
                Stroke = color,
                DataSeries = dataSeries,
                StyleKey = "LineSeriesStyle"
            });

            return dataSeries;
        }

        private void AppendData(IEnumerable<(double Voltage, long TimestampTicks)> snapshots, XyDataSeries<double, double> targetSeries, long offset)
        {
            // Holds the series' SyncRoot for the whole batch, so other code locking the same root
            // never sees a half-appended batch.
            lock (targetSeries.SyncRoot)
            {
                foreach (var snapshot in snapshots)
                {
                    // Example: with offset 1,000,000, a sample at 1,500,000 ticks is placed at
                    // TicksToSeconds(500,000).
                    targetSeries.Append(TicksToSeconds(snapshot.TimestampTicks - offset), snapshot.Voltage);
                }
            }
        }

        protected override void InitializeChartAxis()
        {
            YAxisTitle = LocalizedTexts.CPX_AP_Diagnosis_Charts_Voltage;
        }

        internal override void AppendData(IModuleCableQualityData snapshots)
        {
            // Uses the same filter, conversion and sorting as initialization, applied to the new
            // batch only.
            var logicSnapshots = snapshots.ApModuleDataSnapshots.Where(x => IsVoltageValid(x.Uelsen))
                                                                .Select(x => (Voltage: ConvertVoltage(x.Uelsen), x.TimestampTicks))
                                                                .OrderBy(x => x.TimestampTicks)
                                                                .ToList();

            if (logicSnapshots.Any())
            {
                // The offset is set only when the series is first created, so later batches share
                // the origin of the first valid sample rather than restarting at zero.
                if (_logicSeries == null)
                {
                    _logicSeries = CreateVoltageSeries(LocalizedTexts.CPX_AP_Diagnosis_LogicSupply, LogicVoltageColor);
                    _logicOffset = logicSnapshots.First().TimestampTicks;
                }

                AppendData(logicSnapshots, _logicSeries, _logicOffset);
            }

            var loadSnapshots = snapshots.ApModuleDataSnapshots.Where(x => IsVoltageValid(x.Uload))
                                                               .Select(x => (Voltage: ConvertVoltage(x.Uload), x.TimestampTicks))
                                                               .OrderBy(x => x.TimestampTicks)
                                                               .ToList();

            if (loadSnapshots.Any())
            {
                if (_loadSeries == null)
                {
                    _loadSeries = CreateVoltageSeries(LocalizedTexts.CPX_AP_Diagnosis_LoadSupply, LoadVoltageColor);
                    _loadOffset = loadSnapshots.First().TimestampTicks;
                }

                AppendData(loadSnapshots, _loadSeries, _loadOffset);
            }
        }
    }
}
