using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Xunit;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.Modules.Trace;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;
using Zallevia.Commissioning.Modules.Trace.MetaInfos;
using Zallevia.Commissioning.Modules.Trace.Parameters;
using Zallevia.Commissioning.Modules.Trace.Serialization;

namespace CommissioningTrace.Tests
{
    // Part 325: trace records saved to and read from FMD files (1.0, 1.1), multi-trace MFMD files and CSV exports.
    public class TraceSerializationTests
    {
        public TraceSerializationTests()
        {
            // Display texts use the culture's decimal separator.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        private static TraceRecord RecordWithComputedChannelTriggerAndView()
        {
            var state = new TraceRecordChannel(1, "P1", "State", null, 0,
                new IDataValue[] { new NamedDataValue("Ready", 1, typeof(int), 0, "State", null), new DataValue(6, typeof(int), 0, "State", null), new DataValue(-3, typeof(int), 0, "State", null) },
                typeof(int), new Color(255, 208, 0, 25), true, true, false, true, 4);
            var current = TraceData.Channel(0, "Current", "A", 2, (short)-150, (short)20, (short)315);
            var record = new TraceRecord("Homing", "axis 1", "ORDER-1", "1234567", new DateTime(2024, 3, 1, 12, 0, 0),
                new ITraceRecordChannel[] { TraceData.TimeChannel(3), current, state }, TraceData.TimeChannelId,
                new TraceRecordDataTrigger(TriggerEvent.AbsGreater, 1.5, 0x7D8187, true, "P0", new DataValue((short)300, typeof(short), 2, "Current", "A")),
                null, new List<ITraceRecordCustomView>());
            record.AddComputedChannel(new ComputedTraceRecordChannel(record.CreateNewTraceRecordChannelId(), "State bit 1", state, null,
                new BitMaskComputationMetaInfo(1), new Color(255, 0, 150, 60), true, false, false, false, null));

            var graph = new TraceRecordGraph(new List<ITraceRecordViewGraphChannels>()) { Name = "Graph 1", GraphType = GraphType.Histogram };
            graph.AddTraceRecordChannel(record.Id.ToString(), new[] { 0, 2 });
            record.Views.Add(new TraceRecordCustomView(new[] { graph }) { Name = "View 1" });
            return record;
        }

        [Fact]
        public void Fmd11_KeepsChannelsComputedChannelsTriggerAndViews()
        {
            var serializer = new TraceRecordSerializer("Drive", "1.2.3");
            var record = RecordWithComputedChannelTriggerAndView();

            var bytes = serializer.Serialize(record, FileFormat.FMD_V1_1);
            Assert.True(serializer.Supports(bytes));
            var read = serializer.Deserialize(bytes, true);

            Assert.Equal(record.Id, read.Id);
            Assert.Equal(record.CreationDateTime, read.CreationDateTime);
            Assert.Equal(new[] { "time", "Current", "State", "State bit 1" }, read.TraceRecordChannels.Select(c => c.Name));
            var current = read.TraceRecordChannels[1];
            Assert.Equal(typeof(short), current.ValueType);
            Assert.Equal(new[] { "-1.50", "0.20", "3.15" }, current.Values.Select(v => v.DisplayText));
            var state = read.TraceRecordChannels[2];
            Assert.Equal(new object[] { 1, 6, -3 }, state.Values.Select(v => v.Value));
            Assert.Equal("Ready", ((NamedDataValue)state.Values[0]).ValueAliasName);
            Assert.Equal((4u, true, true), (state.AxisGroupId.Value, state.IsPrimaryAxis, state.IsCombined));
            Assert.Equal(new Color(255, 208, 0, 25), state.Color);

            // The computed channel is built again from its source.
            var bit = Assert.IsAssignableFrom<IComputedTraceRecordChannel>(read.TraceRecordChannels[3]);
            Assert.Same(state, bit.SourceTraceRecordChannel);
            Assert.Equal(new[] { false, true, false }, bit.Values.Select(v => (bool)v.Value));

            var trigger = Assert.IsType<TraceRecordDataTrigger>(read.TraceRecordTrigger);
            Assert.Equal((TriggerType.Data, TriggerEvent.AbsGreater, 1.5, "P0"), (trigger.TriggerType, trigger.TriggerEvent, trigger.PreTriggerTime, trigger.Address));
            Assert.Equal("3.00", trigger.Threshold.DisplayText);

            var graph = read.Views.Single().Graphs.Single();
            Assert.Equal(("View 1", "Graph 1", GraphType.Histogram), (read.Views[0].Name, graph.Name, graph.GraphType));
            Assert.Equal(new[] { 0, 2 }, graph.GraphData.Single().TraceRecordChannelInfo[record.Id.ToString()]);
        }

        [Fact]
        public void Fmd10_IsReadByItsOwnVersionWithoutViews()
        {
            var serializer = new TraceRecordSerializer("Drive", "1.2.3");
            var record = TraceData.Record("Jog", 4);
            var diagnosisTrigger = new TraceRecordDiagnosisTrigger(TriggerEvent.ValueChange, 0, 0x112233, false, "Following error", "D17");
            record = new TraceRecord(record.Name, record.Description, record.OrderCode, record.PartNumber, record.RecordingDateTime,
                record.TraceRecordChannels, record.TimeChannelId, diagnosisTrigger, null, new[] { new TraceRecordCustomView(new ITraceRecordGraph[0]) { Name = "View 1" } });

            var bytes = serializer.Serialize(record, FileFormat.FMD_V1_0);
            Assert.Equal("1.0", Newtonsoft.Json.Linq.JObject.Parse(Encoding.UTF8.GetString(bytes))["Version"].ToString());
            var read = serializer.Deserialize(bytes, false);

            Assert.Equal(record.Id, read.Id);
            Assert.Equal(new object[] { 0, 1, 2, 3 }, read.TraceRecordChannels[1].Values.Select(v => v.Value));
            var trigger = Assert.IsType<TraceRecordDiagnosisTrigger>(read.TraceRecordTrigger);
            Assert.Equal(("Following error", "D17", TriggerEvent.ValueChange, false), (trigger.Name, trigger.Address, trigger.TriggerEvent, trigger.IsVisible));
            Assert.Empty(read.Views);
        }

        [Fact]
        public void Mfmd_KeepsTheRecordsOfAMultiTraceAndItsViews()
        {
            var serializer = new MultiTraceRecordSerializer("Drive", "1.2.3");
            var axis1 = TraceData.Record("Axis 1", 3);
            var axis2 = RecordWithComputedChannelTriggerAndView();
            var graph = new TraceRecordGraph(new List<ITraceRecordViewGraphChannels>()) { Name = "Graph 1" };
            graph.AddTraceRecordChannel(axis1.Id.ToString(), new[] { 0 });
            graph.AddTraceRecordChannel(axis2.Id.ToString(), new[] { 3 });
            var multi = new MultiTraceRecord("Both axes", "compare", new DateTime(2024, 3, 2), new ITraceRecord[] { axis1, axis2 },
                new ITraceRecordCustomView[] { new TraceRecordCustomView(new[] { graph }) { Name = "View 1" } });

            Assert.Throws<ArgumentOutOfRangeException>(() => serializer.Serialize(multi, FileFormat.FMD_V1_0));
            var bytes = serializer.Serialize(multi, FileFormat.MFMD_V1_0);
            Assert.True(serializer.Supports(bytes));
            var read = serializer.Deserialize(bytes, true);

            Assert.Equal(("Both axes", "compare"), (read.Name, read.Description));
            Assert.Equal(new[] { axis1.Id, axis2.Id }, read.TraceRecords.Select(r => r.Id));
            Assert.Equal(new[] { false, true, false }, read.TraceRecords[1].TraceRecordChannels.OfType<IComputedTraceRecordChannel>().Single().Values.Select(v => (bool)v.Value));
            Assert.Equal(TriggerEvent.AbsGreater, read.TraceRecords[1].TraceRecordTrigger.TriggerEvent);
            var graphData = read.Views.Single().Graphs.Single().GraphData;
            Assert.Equal(new[] { 3 }, graphData.Single(d => d.TraceRecordChannelInfo.ContainsKey(axis2.Id.ToString())).TraceRecordChannelInfo[axis2.Id.ToString()]);
        }

        [Fact]
        public void Csv_ExportsOneColumnPerChannelInChannelOrder()
        {
            var serializer = new TraceRecordSerializer("Drive", "1.2.3");
            var record = TraceData.Record("Export", TraceData.Channel(1, "Ready", null, 0, true, false),
                TraceData.Channel(0, "Current", "A", 2, -150, 5), TraceData.TimeChannel(2));

            var text = Encoding.UTF8.GetString(serializer.Serialize(record, FileFormat.CSV_V1_0));

            Assert.Equal("time [ms];Current [A];Ready\n0;-1.50;True\n1;0.05;False", text);
        }

        [Fact]
        public void Deserialize_RefusesUnknownVersionsAndUnresolvableComputedChannels()
        {
            var serializer = new TraceRecordSerializer("Drive", "1.2.3");
            Assert.Null(serializer.Deserialize(Encoding.UTF8.GetBytes("{\"Version\":\"9.0\"}"), false));
            Assert.False(serializer.Supports(Encoding.UTF8.GetBytes("not json")));

            // A computed channel whose source is not in the file can't be built.
            var json = Newtonsoft.Json.Linq.JObject.Parse(Encoding.UTF8.GetString(serializer.Serialize(RecordWithComputedChannelTriggerAndView(), FileFormat.FMD_V1_1)));
            json["TraceRecordChannels"][3]["ComputationSourceChannelId"] = 99;
            Assert.Throws<FormatException>(() => serializer.Deserialize(Encoding.UTF8.GetBytes(json.ToString()), false));
        }

        [Fact]
        public void Mfmd_RefusesAComputedChannelWhoseSourceIsMissing_InsteadOfHanging()
        {
            var serializer = new MultiTraceRecordSerializer("Drive", "1.2.3");
            var multi = new MultiTraceRecord("Axis", "one", new DateTime(2024, 3, 2), new ITraceRecord[] { RecordWithComputedChannelTriggerAndView() },
                new ITraceRecordCustomView[0]);
            var json = Newtonsoft.Json.Linq.JObject.Parse(Encoding.UTF8.GetString(serializer.Serialize(multi, FileFormat.MFMD_V1_0)));
            json["TraceRecords"][0]["TraceRecordChannels"][3]["ComputationSourceChannelId"] = 99;
            var bytes = Encoding.UTF8.GetBytes(json.ToString());

            var reading = System.Threading.Tasks.Task.Run(() => serializer.Deserialize(bytes, false));

            Assert.True(reading.ContinueWith(_ => { }).Wait(TimeSpan.FromSeconds(20)), "Deserialize did not return.");
            Assert.IsType<Newtonsoft.Json.JsonSerializationException>(reading.Exception?.InnerException);
        }
    }
}
