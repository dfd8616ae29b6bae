using System.Linq;
using Xunit;
using Zallevia.Commissioning.Modules.Trace;
using Zallevia.Commissioning.Modules.Trace.Parameters;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Logic.LiveTrace;

namespace IoLink.Tests
{
    /// <summary>
    /// 041: a live trace of process values goes into the suite's trace records: a time channel and one channel per traced
    /// value, filled as samples arrive, until the trace ends.
    /// </summary>
    public class LiveTraceTests
    {
        [Fact]
        public void LiveSamplesFillTheChannelsOfOneTraceRecord()
        {
            var records = new TraceRecordManager();
            var sink = new LiveTraceDataSink(records);
            var ended = false;
            sink.LiveTraceEnded += (s, e) => ended = true;

            sink.BeginLiveTrace("PS-10", "PS-10", new[] { new TraceParameter { ParameterAddress = "PD1", Name = "Pressure", Unit = "bar", Type = typeof(double) } });
            Assert.True(sink.IsLiveTraceActive);
            sink.AppendLiveTimestamp(0);
            sink.AppendLiveSample(new DataValue(1.25, typeof(double), 0, "Pressure", "bar"));
            sink.AppendLiveTimestamp(20);
            sink.AppendLiveSample(new DataValue(1.5, typeof(double), 0, "Pressure", "bar"));
            sink.EndLiveTrace();

            var record = Assert.Single(records.TraceRecordList);
            Assert.Equal(new[] { 0.0, 20.0 }, record.TraceRecordChannels.Single(c => c.Name == "time").Values.Select(v => (double)v.Value));
            Assert.Equal(new[] { 1.25, 1.5 }, record.TraceRecordChannels.Single(c => c.Name == "Pressure").Values.Select(v => (double)v.Value));
            Assert.False(sink.IsLiveTraceActive);
            Assert.True(ended);

            // samples after the end go nowhere
            sink.AppendLiveSample(new DataValue(2.0, typeof(double), 0, "Pressure", "bar"));
            Assert.Equal(2, record.TraceRecordChannels.Single(c => c.Name == "Pressure").Values.Count);
        }
    }
}
