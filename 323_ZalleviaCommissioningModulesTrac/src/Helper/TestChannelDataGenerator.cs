namespace Zallevia.Commissioning.Modules.Trace.Helper;

using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;
using Zallevia.Commissioning.Modules.Trace.Parameters;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

/// <summary>
/// Test class implementation for testing MultiTrace.
/// </summary>
public class TestChannelDataGenerator
{
    private readonly Action<object> _resolveNeeds;

    private readonly TraceRecordManager _traceRecordManager;

    private readonly ITraceRecordSerializer _traceRecordSerializer;

    private int _index = 0;

    private ITraceRecord _traceRecord;

    /// <summary>
    /// Initializes a new instance of the <see cref="TestChannelDataGenerator"/> class.
    /// </summary>
    /// <param name="traceRecordManager">The trace record manager.</param>
    /// <param name="traceRecordSerializer">The trace record serializer.</param>
    /// <param name="resolveNeeds">A method for the need for resolution requests.</param>
    public TestChannelDataGenerator(TraceRecordManager traceRecordManager, ITraceRecordSerializer traceRecordSerializer, Action<object> resolveNeeds)
    {
        _traceRecordManager = traceRecordManager;
        _traceRecordSerializer = traceRecordSerializer;
        _resolveNeeds = resolveNeeds;
    }

    /// <summary>
    /// Deserializes the trace record.
    /// </summary>
    public void CreateSeriesOfChannelsFromFile()
    {
        // The file name is relative, so the file is looked up in the process's current directory.
        // A missing file throws from ReadAllBytes.
        var workBuffer = File.ReadAllBytes("Trace_CMMT-AS-TestFile.fmd");
        _traceRecord = _traceRecordSerializer.Deserialize(workBuffer, false);
        _resolveNeeds.Invoke(_traceRecordManager);
        // Replay starts at row 1, so row 0 of the recording is never sent by UpdateChannels.
        _index = 1;
    }

    /// <summary>
    /// Subscribes to channels.
    /// </summary>
    public void SubscribeToChannels()
    {
        var customColorPicker = new CommonColorPicker();
        // The trigger waits for "channel 3" to fall below threshold 0. The named value is test
        // data.
        var trigger = new TraceRecordDataTrigger(TriggerEvent.FallingEdge, 0, (int)CommonColorPicker.TriggerColor, true, "channel 3", new NamedDataValue("one", 1, typeof(int), 0, "named values", string.Empty));
        // Without a channel named "time", no record is added and UpdateChannels keeps replaying
        // into whatever records already exist.
        var xChannel = _traceRecord.TraceRecordChannels.FirstOrDefault(x => x.Name == "time");
        if (xChannel == null)
        {
            return;
        }

        // The result needs CreateSeriesOfChannelsFromFile to have run first, because _traceRecord
        // is dereferenced without a null check.
        var xChannelId = xChannel.ChannelId;

        var newTestTraceRecord = new TraceRecord(
            $"Test data:{1}", // name
            "created test data", // description
            "Test Order Code", // #OrderCode
            "Test Part Number", // #PartNumber
            DateTime.Now, // when
            new List<ITraceRecordChannel>(), // channels
            xChannelId, // xchannelId
            trigger, // trigger
            customColorPicker, // Colors colorPicker
            new List<ITraceRecordCustomView>(), // CustomViews
            null); // ConfigParams
        foreach (var channel in _traceRecord.TraceRecordChannels)
        {
            // Each channel is copied with an empty value list and a double value type. Values
            // arrive later through UpdateChannels.
            newTestTraceRecord.TraceRecordChannels.Add(new TraceRecordChannel(
                channel.ChannelId, // ChannelId
                channel.Address, // Address
                channel.Name, // name
                channel.Unit, // Unit
                channel.DecimalPointShift, // DecimalPointShift
                new List<DataValue>(), // values
                typeof(double), // valueType
                channel.Color, // color
                channel.IsVisible, // isVisible
                channel.IsPrimaryAxis, // isPrimaryAxis
                channel.IsXAxis, // isXAxis
                channel.IsCombined, // isCombined
                channel.AxisGroupId)); // shareValueAxisId
        }

        _traceRecordManager.AddTraceRecord(newTestTraceRecord);
        _resolveNeeds.Invoke(_traceRecordManager);
    }

    /// <summary>
    /// Updates the channels of the trace record.
    /// </summary>
    /// <returns>
    /// True if there are channels available, otherwise false.
    /// </returns>
    public bool UpdateChannels()
    {
        var channels = _traceRecord?.TraceRecordChannels;
        if (channels == null || channels.Count == 0)
        {
            return false;
        }

        // The row count is taken from the first channel only. Shorter channels are skipped by the
        // check below once their values run out.
        var numberOfRows = channels[0].Values.Count;
        if (_index >= numberOfRows)
        {
            return false;
        }

        foreach (var channel in channels)
        {
            if (_index < channel.Values.Count)
            {
                var value = channel.Values[_index];
                var traceRecords = _traceRecordManager?.TraceRecordList;
                foreach (var traceRecord in traceRecords ?? Enumerable.Empty<ITraceRecord>())
                {
                    // The recorded time value is replaced by the row index, so the x axis advances
                    // by 1 per call. Every record in the manager receives the same values.
                    var updatedValues = value.ChannelName == "time" ? new DataValue(_index, typeof(double), 0, "time", "ms") as IDataValue : value;
                    traceRecord.UpdateTraceChannel(updatedValues);
                }
            }
        }

        // The index advances only after a row was sent. Once it reaches the row count, every
        // further call returns false.
        _index++;
        return true;
    }
}
