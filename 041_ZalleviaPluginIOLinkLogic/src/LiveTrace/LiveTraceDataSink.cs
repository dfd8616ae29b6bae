/*
 * Feeds live process data into a trace record. BeginLiveTrace marks the manager as live, builds a
 * time channel plus one channel per given parameter, and registers the new record with the
 * manager. AppendLiveSample and AppendLiveTimestamp then push values into that record.
 * EndLiveTrace clears the live flag and the record and raises LiveTraceEnded. Appends made before
 * BeginLiveTrace or after EndLiveTrace are ignored because the current record is null.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Modules.Trace;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Parameters;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Localization;

namespace Zallevia.Plugin.IOLink.Logic.LiveTrace
{
    /// <summary>
    /// Handles the creation and population of a TraceRecord for live IO-Link PD data.
    /// </summary>
    public class LiveTraceDataSink : ILiveTraceDataSink
    {
        private readonly TraceRecordManager _traceRecordManager;
        private TraceRecord _currentLiveRecord;
        private CommonColorPicker _liveColorPicker;

        public event EventHandler LiveTraceEnded;

        public LiveTraceDataSink(TraceRecordManager traceRecordManager)
        {
            _traceRecordManager = traceRecordManager ?? throw new ArgumentNullException(nameof(traceRecordManager));
        }

        /// <summary>
        /// Reads the live flag from the shared manager, so it reflects whoever last set it, not
        /// only this sink.
        /// </summary>
        public bool IsLiveTraceActive => _traceRecordManager.IsLiveTraceActive;

        internal ITraceRecord CurrentLiveRecord => _currentLiveRecord;

        public void BeginLiveTrace(string variantName, string variantAddress, IReadOnlyList<TraceParameter> channels)
        {
            _traceRecordManager.IsLiveTraceActive = true;

            // The time channel and the record share int.MinValue as their data set id, which keeps
            // it apart from the parameter channels numbered from zero.
            var dataSetId = int.MinValue;
            // A fresh color picker for each trace gives each new record its own color sequence;
            // the same picker is also passed to the record.
            _liveColorPicker = new CommonColorPicker();

            var channelIndex = 0;

            // Channel 0: time axis
            var traceChannels = new List<ITraceRecordChannel>
            {
                new TraceRecordChannel(
                    dataSetId,
                    addressString: null,
                    name: "time",
                    unit: "ms",
                    decimalPointShift: 0,
                    dataValues: new List<IDataValue>(),
                    type: typeof(double),
                    color: CommonColorPicker.DefaultColor,
                    isVisible: true,
                    false,
                    true)
            };

            // One channel per PD parameter
            foreach (var ch in channels)
            {
                // Parameter channels get ids 0, 1, 2 and so on in input order; a missing type
                // defaults to double.
                traceChannels.Add(new TraceRecordChannel(
                    channelIndex++,
                    ch.ParameterAddress,
                    ch.Name,
                    ch.Unit,
                    ch.DecimalPointShift,
                    new List<IDataValue>(),
                    ch.Type ?? typeof(double),
                    _liveColorPicker.Next(),
                    isVisible: true));
            }

            _currentLiveRecord = new TraceRecord(
                traceRecordName: LocalizedTexts.TraceRecordName,
                dataSource: LocalizedTexts.TraceRecordName,
                variantName: variantName,
                variantAddress: variantAddress,
                timestamp: DateTime.Now,
                traceRecordChannels: traceChannels,
                dataSetId: dataSetId,
                trigger: null,
                colorPicker: _liveColorPicker,
                Array.Empty<ITraceRecordCustomView>(),
                null);

            _traceRecordManager.AddTraceRecord(_currentLiveRecord);
        }

        public void AppendLiveSample(IDataValue dataValue)
        {
            _currentLiveRecord?.UpdateTraceChannel(dataValue);
        }

        public void AppendLiveTimestamp(double timestampMs)
        {
            // Timestamps are sent as a double value named time in ms, matching the time channel's
            // name and unit.
            _currentLiveRecord?.UpdateTraceChannel(
                new DataValue(timestampMs, typeof(double), 0, "time", "ms"));
        }

        public void EndLiveTrace()
        {
            _traceRecordManager.IsLiveTraceActive = false;
            // The record stays registered with the manager; only this sink's reference to it is
            // dropped.
            _currentLiveRecord = null;
            _liveColorPicker = null;
            LiveTraceEnded?.Invoke(this, EventArgs.Empty);
        }
    }
}
