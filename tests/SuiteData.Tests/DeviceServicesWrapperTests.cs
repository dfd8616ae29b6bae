using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using log4net.Appender;
using log4net.Core;
using Xunit;
using Zallevia.Ethercat.DotNet;
using Zallevia.FunctionTool.DeviceServices.Ethercat;
using Zallevia.FunctionTool.DeviceServices.Logging;

namespace SuiteData.Tests
{
    /// <summary>
    /// Part 251: the EtherCAT wrapper over the API's SDO reads and writes of a slave, and the tool's logging appender that
    /// forwards the events on a thread of its own.
    /// </summary>
    public class DeviceServicesWrapperTests
    {
        [Fact]
        public void AnEthercatNameShorterThanItsEntryIsRead()
        {
            var api = new SdoSlave();
            api.Objects[(25859, 0)] = System.Text.Encoding.ASCII.GetBytes("feeder");
            api.Objects[(8451, 2)] = System.Text.Encoding.ASCII.GetBytes("CMMT-AS\0");

            var wrapper = new EthercatServiceWrapper(api);

            Assert.Equal("feeder", wrapper.ReadDeviceName(1));
            Assert.Equal("CMMT-AS", wrapper.ReadDeviceType(1));
        }

        [Fact]
        public async Task AnEthercatSaveTheSlaveNeverStartsIsReportedAsFailed()
        {
            // the save status stays idle (0) whatever the control says
            var api = new SdoSlave();
            api.Objects[(8197, 2)] = new byte[] { 0 };

            var result = await new EthercatServiceWrapper(api).SaveParametersAsync(1);

            Assert.NotEqual(0, result);
        }

        [Fact]
        public void ClosingTheAppenderForwardsTheEventsStillQueued()
        {
            var appender = new ThreadedForwardingAppender();
            var target = new HeldAppender();
            appender.AddAppender(target);

            appender.DoAppend(Event("first"));
            target.Holding.Wait();
            appender.DoAppend(Event("second"));
            appender.DoAppend(Event("third"));

            // the worker is still forwarding the first event when the appender closes
            var closing = Task.Run(() => appender.Close());
            var run = typeof(ThreadedForwardingAppender).GetField("_run", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.True(SpinWait.SpinUntil(() => !(bool)run.GetValue(appender), 10000));
            target.Release.Set();
            Assert.True(closing.Wait(10000));

            Assert.Equal(new[] { "first", "second", "third" }, target.Messages);
        }

        private static LoggingEvent Event(string message) =>
            new LoggingEvent(new LoggingEventData { Message = message, Level = Level.Info, LoggerName = "test", TimeStampUtc = DateTime.UtcNow });

        /// <summary>An appender that holds the first event until it is released.</summary>
        private sealed class HeldAppender : AppenderSkeleton
        {
            public ManualResetEventSlim Holding { get; } = new ManualResetEventSlim();

            public ManualResetEventSlim Release { get; } = new ManualResetEventSlim();

            public List<string> Messages { get; } = new List<string>();

            protected override void Append(LoggingEvent loggingEvent)
            {
                Messages.Add(loggingEvent.RenderedMessage);
                Holding.Set();
                Release.Wait();
            }
        }

        /// <summary>One slave's SDO entries as the EtherCAT API reads and writes them: a read gives the entry as written.</summary>
        private sealed class SdoSlave : IEcatApi
        {
            public Dictionary<(ushort Index, byte SubIndex), byte[]> Objects { get; } = new Dictionary<(ushort, byte), byte[]>();

            public byte[] SdoRead(ushort slaveNr, ushort index, byte subIndex, ref int size)
            {
                var data = Objects[(index, subIndex)];
                size = data.Length;
                return data.ToArray();
            }

            public void SdoWrite(ushort slaveNr, ushort index, byte subIndex, byte[] data) => Objects[(index, subIndex)] = data;

            public void Init(string device)
            {
            }

            public void Close()
            {
            }

            public SlaveInfo[] GetSlaveInfos() => new SlaveInfo[0];

            public EtherCatState CheckState(ushort slaveNr, EtherCatState state) => state;

            public int SetSlaveState(ushort slaveNr, EtherCatState state) => 1;

            public void Dispose()
            {
            }
        }
    }
}
