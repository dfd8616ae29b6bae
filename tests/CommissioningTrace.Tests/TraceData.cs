using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.Modules.Trace;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Parameters;

namespace CommissioningTrace.Tests
{
    // Trace records as a device trace hands them over: a time channel (id int.MinValue, in ms) and value channels.
    internal static class TraceData
    {
        public const int TimeChannelId = int.MinValue;

        public static TraceRecordChannel TimeChannel(int count) =>
            new TraceRecordChannel(TimeChannelId, null, "time", "ms", 0,
                Enumerable.Range(0, count).Select(i => new DataValue((double)i, typeof(double), 0, "time", "ms")),
                typeof(double), CommonColorPicker.DefaultColor, true, false, true);

        public static TraceRecordChannel Channel<T>(int id, string name, string unit, int decimalPointShift, params T[] values) =>
            new TraceRecordChannel(id, "P" + id, name, unit, decimalPointShift,
                values.Select(v => new DataValue(v, typeof(T), decimalPointShift, name, unit)),
                typeof(T), new Color(255, 0, 145, 205));

        public static TraceRecord Record(string name, params ITraceRecordChannel[] channels) =>
            new TraceRecord(name, "recorded on the test bench", "ORDER-1", "1234567", new DateTime(2024, 3, 1, 12, 0, 0),
                channels, TimeChannelId, null, new CommonColorPicker(), new List<ITraceRecordCustomView>());

        public static TraceRecord Record(string name, int samples) =>
            Record(name, TimeChannel(samples), Channel(0, "Speed", "rpm", 0, Enumerable.Range(0, samples).ToArray()));

        /// <summary>
        /// A messenger (the commissioning one, synchronous) and a needs resolver that hands it to every view and graph.
        /// </summary>
        public static IMessenger Messenger() => new Messenger(new object(), null, null);

        public static Action<object> ResolveNeeds(IMessenger messenger) => o =>
        {
            if (o is INeedMessenger needMessenger)
            {
                needMessenger.Messenger = messenger;
            }
        };
    }
}
