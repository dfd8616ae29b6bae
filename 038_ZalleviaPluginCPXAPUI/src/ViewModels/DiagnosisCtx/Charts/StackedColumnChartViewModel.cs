/*
 * Builds three parallel column series (in, out and T port) with one column per AP device, ordered
 * by address, and fills each column with the newest nonzero CRC value from that device's
 * snapshots. The constructor appends a NaN column to all three series, records its index by
 * address and then fills it through SetCrcValues. Later calls to SetCrcValues update the same
 * recorded column. The T port value is kept only for the master address; other devices get NaN
 * there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Localization;
using SciChart.Charting.Model.DataSeries;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Charts
{
    public class StackedColumnChartViewModel : Commissioning.Common.ObservableBase
    {
        private readonly ushort _masterApAddress;
        private readonly Dictionary<ushort, int> _columnIndexByAddress = new Dictionary<ushort, int>();
        public StackedColumnChartViewModel(ApAnalysisData data)
        {
            // All three series start empty and grow together by one column per device, so the same
            // index means the same device in each series.
            InPortSeries = new UniformXyDataSeries<double>(1, 1)
            {
                SeriesName = LocalizedTexts.CPX_AP_Diagnosis_Charts_PortIn
            };

            OutPortSeries = new UniformXyDataSeries<double>(1, 1)
            {
                SeriesName = LocalizedTexts.CPX_AP_Diagnosis_Charts_PortOut
            };

            TPortSeries = new UniformXyDataSeries<double>(1, 1)
            {
                SeriesName = LocalizedTexts.CPX_AP_Diagnosis_Charts_PortT
            };

            // With no topology or no master this stays 0, so a device at address 0 is then treated
            // as the master.
            _masterApAddress = data.ApTopology?.ApMaster?.ApAddress ?? 0;

            var devices = data.ApTopology?.Devices.OrderBy(x => x.ApAddress);
            if (devices != null)
            {
                foreach (var device in devices)
                {
                    var deviceData = data.CrcData.Where(x => x.ApAddress == device.ApAddress);

                    // The index is read before AddColumn, so it is the position of the column
                    // about to be appended. Devices at addresses 5 and 2 become column 0 for
                    // address 2 and column 1 for address 5.
                    _columnIndexByAddress[device.ApAddress] = InPortSeries.Count;
                    AddColumn();
                    SetCrcValues(deviceData);
                }
            }
        }

        public UniformXyDataSeries<double> InPortSeries { get; }
        public UniformXyDataSeries<double> OutPortSeries { get; }
        public UniformXyDataSeries<double> TPortSeries { get; }

        private void AddColumn()
        {
            InPortSeries.Append(double.NaN);
            OutPortSeries.Append(double.NaN);
            TPortSeries.Append(double.NaN);
        }

        /// <summary>
        /// Uses the address of the first item for every series, so all items passed in are expected
        /// to share one address. Null or empty input leaves the column as NaN.
        /// </summary>
        internal void SetCrcValues(IEnumerable<IModuleCableQualityDataSnapshots<ushort>> deviceData)
        {
            if (deviceData == null || !deviceData.Any())
            {
                return;
            }

            var apAddress = deviceData.First().ApAddress;

            // Process InPort Data
            AddCrcValueToSeries(apAddress, deviceData, InPortSeries, x => x.InPortSnapshots);

            // Process OutPort Data
            AddCrcValueToSeries(apAddress, deviceData, OutPortSeries, x => x.OutPortSnapshots);

            // Process TPort Data
            if (IsMaster(apAddress))
            {
                AddCrcValueToSeries(apAddress, deviceData, TPortSeries, x => x.TPortSnapshots);
            }
            else
            {
                AddPlaceholder(apAddress, TPortSeries);
            }
        }

        private void AddCrcValueToSeries(
                                        ushort apAddress,
                                        IEnumerable<IModuleCableQualityDataSnapshots<ushort>> deviceData,
                                        UniformXyDataSeries<double> targetDataSeries,
                                        Func<IModuleCableQualityDataSnapshots<ushort>, IEnumerable<IDataSnapshot<ushort>>> selector)
        {
            // Flattens the chosen port's snapshots from all items and takes the newest by
            // timestamp. Value 4 at tick 10 and value 9 at tick 20 give 9; no snapshots give null.
            var crc = deviceData.SelectMany(selector)
                                .OrderBy(x => x.TimestampTicks)
                                .LastOrDefault()?.Value;

            if (ShouldRenderValue(crc))
            {
                // Index is the column appended for the address; an address without a column
                // falls back to address minus 1, so address 3 updates index 2.
                targetDataSeries.Update(GetColumnIndex(apAddress), crc.Value);
            }
            else
            {
                AddPlaceholder(apAddress, targetDataSeries);
            }
        }

        private bool IsMaster(ushort apAddress) => apAddress == _masterApAddress;

        private int GetColumnIndex(ushort apAddress) =>
            _columnIndexByAddress.TryGetValue(apAddress, out var index) ? index : apAddress - 1;

        /// <summary>
        /// A missing value and a value of 0 both mean nothing to show, so the column gets NaN
        /// instead of a zero-height bar.
        /// </summary>
        private static bool ShouldRenderValue(ushort? crc) => crc.HasValue && crc.Value != 0;

        /// <summary>
        /// Writes NaN in place rather than appending, so the column count stays fixed and the
        /// column shows as a gap.
        /// </summary>
        private void AddPlaceholder(ushort apAddress, UniformXyDataSeries<double> targetDataSeries)
        {
            targetDataSeries.Update(GetColumnIndex(apAddress), double.NaN);
        }
    }
}
