using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using log4net.Core;
using Newtonsoft.Json;
using Xunit;
using Zallevia.Tool.Common;
using Zallevia.Tool.Common.Interfaces.Telemetry;
using Zallevia.Tool.Common.Telemetry;
using Zallevia.Tool.Common.ValueHandling;
using Zallevia.Tool.Manifest.ManifestHelpers;
using Zallevia.Tool.Sdk.AsyncJobServer;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using ToolMessenger = Zallevia.Tool.Sdk.Messenger.Messenger;

namespace Sdk.Tests
{
    public class MessengerTests
    {
        private static readonly MessageType<DataMessageArgs<int>> Counted = new MessageType<DataMessageArgs<int>>("Counted");
        private static readonly MessageType<MessageArgs> OnlyFromOthers = new MessageType<MessageArgs>("Restricted", typeof(IDisposable));
        private static readonly MessageType<MessageArgs> FromTestsOnly = new MessageType<MessageArgs>("FromTests", typeof(MessengerTests));
        private static readonly RequestMessageType<string> AskName = new RequestMessageType<string>("AskName");

        [Fact]
        public void SendsMessagesAndAnswersRequests()
        {
            IMessenger messenger = new ToolMessenger(null, null);
            var received = new List<int>();
            Action<DataMessageArgs<int>> handler = a => received.Add(a.Data);
            messenger.Register(Counted, handler);
            messenger.Register(Counted, handler); // second registration is ignored
            Assert.Equal(1, messenger.CallbacksCount);

            messenger.Send(Counted, new DataMessageArgs<int>(5, LoggingLevel.None, null));
            Assert.Equal(new[] { 5 }, received);

            messenger.RegisterRequest(AskName, (Action<RequestMessageArgs<string>>)(r => r.AnswerMethod("tool")));
            string answer = null;
            messenger.SendRequest(AskName, new RequestMessageArgs<string>(a => answer = a, LoggingLevel.Information, "asking"));
            Assert.Equal("tool", answer);

            messenger.Deregister(Counted, handler);
            messenger.Send(Counted, new DataMessageArgs<int>(6, LoggingLevel.None, null));
            Assert.Single(received);
        }

        [Fact]
        public void MessageIsDroppedForCallerOutsideTheAllowedTypes()
        {
            IMessenger messenger = new ToolMessenger(null, null);
            var count = 0;
            messenger.Register(OnlyFromOthers, (Action<MessageArgs>)(a => count++));
            messenger.Send(OnlyFromOthers, new MessageArgs(LoggingLevel.None, null));
            Assert.Equal(0, count);

            messenger.Register(FromTestsOnly, (Action<MessageArgs>)(a => count++));
            messenger.Send(FromTestsOnly, new MessageArgs(LoggingLevel.None, null));
            Assert.Equal(1, count);
        }

        [Fact]
        public void HandlerListTakenFromReadOnlyCallbacksIsNotChangedByALaterRegistration()
        {
            IMessenger messenger = new ToolMessenger(null, null);
            messenger.Register(Counted, (Action<DataMessageArgs<int>>)(a => { }));
            var handlers = messenger.ReadOnlyCallbacks.Single().Value;
            foreach (var handler in handlers)
                messenger.Register(Counted, (Action<DataMessageArgs<int>>)(a => { }));
            Assert.Single(handlers);
        }
    }

    public class AsyncJobServerTests
    {
        [Fact]
        public void ServerWithoutWorkersSuspendsAndResumes()
        {
            using (var server = new AsyncJobServerImpl<int>(0, false))
            {
                var suspended = new ManualResetEventSlim();
                var resumed = new ManualResetEventSlim();
                server.SuspendAsync(suspended.Set);
                Assert.True(suspended.Wait(5000));
                Assert.Equal(AsyncJobServerState.Suspended, server.State);
                server.ResumeAsync(resumed.Set);
                Assert.True(resumed.Wait(5000));
                Assert.Equal(AsyncJobServerState.Running, server.State);
            }
        }

        [Fact]
        public void NegativePoolSizeCreatesNoWorkers()
        {
            using (var server = new AsyncJobServerImpl<int>(-1, false))
            {
                Assert.Equal(0, server.WorkerPoolSize);
            }
        }

        [Fact]
        public void DequeueOnADisposedQueueReturnsNoJob()
        {
            var queue = new AsyncPriorityQueue<QueuePriority, IAsyncJob<int>>();
            queue.Dispose();
            Assert.Null(queue.Dequeue<int>(null));
        }

        [Fact]
        public void QueuedJobsRunOnWorkersAndAnswer()
        {
            using (var server = new AsyncJobServerImpl<int>(2, false))
            {
                var answers = new List<int>();
                var done = new CountdownEvent(3);
                for (var i = 1; i <= 3; i++)
                {
                    var n = i;
                    server.AsyncJobQueue.Enqueue(QueuePriority.Medium, new AsyncJob<int>
                    {
                        ExecuteMethod = job => n * 10,
                        AnswerMethod = (job, result) => { lock (answers) answers.Add(result); done.Signal(); }
                    });
                }
                Assert.True(done.Wait(10000));
                Assert.Equal(new[] { 10, 20, 30 }, answers.OrderBy(x => x));
            }
        }

        [Fact]
        public void FailingJobIsRetriedUpToMaxRetriesThenMarkedFailed()
        {
            using (var server = new AsyncJobServerImpl<int>(1, false))
            {
                var attempts = 0;
                var errors = 0;
                var job = new AsyncJob<int>
                {
                    MaxRetries = 3,
                    ExecuteMethod = j => { Interlocked.Increment(ref attempts); throw new InvalidOperationException("no device"); },
                    ExecuteExceptionMethod = (j, ex) => Interlocked.Increment(ref errors),
                    AnswerMethod = (j, r) => throw new Exception("never answered"),
                };
                server.AsyncJobQueue.Enqueue(QueuePriority.High, job);
                Assert.True(SpinWait.SpinUntil(() => job.State == AsyncJobState.Failed, 10000));
                Assert.Equal(3, attempts);
                Assert.Equal(3, errors);
            }
        }

        [Fact]
        public void JobWhoseAnswerThrowsIsTriedAgainThenEndsFailed()
        {
            using (var server = new AsyncJobServerImpl<int>(1, false))
            {
                var answers = 0;
                var job = new AsyncJob<int>
                {
                    MaxRetries = 2,
                    ExecuteMethod = j => 1,
                    AnswerMethod = (j, r) => { Interlocked.Increment(ref answers); throw new InvalidOperationException("view gone"); },
                };
                server.AsyncJobQueue.Enqueue(QueuePriority.High, job);
                Assert.True(SpinWait.SpinUntil(() => job.State == AsyncJobState.Failed, 10000));
                Assert.Equal(2, answers);
            }
        }
    }

    public class Log4NetWrapperTests
    {
        [Fact]
        public void IdLoggerRoutesEntriesToTheRegisteredDelegate()
        {
            var appender = new Zallevia.ToolLog4Net.DelegateAppender();
            log4net.Config.BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(Log4NetWrapperTests).Assembly), appender);
            var seven = new List<string>();
            var eight = new List<string>();
            appender.Register(7, e => seven.Add(e.RenderedMessage));
            appender.Register(8, e => eight.Add(e.RenderedMessage));

            var log = Zallevia.ToolLog4Net.LogManager.GetLogger(7, typeof(Log4NetWrapperTests).Assembly, "tool");
            log.Info("started: now");
            Assert.Equal(new[] { "started: now" }, seven);
            Assert.Empty(eight);

            // untagged entries go to every delegate
            log4net.LogManager.GetLogger(typeof(Log4NetWrapperTests).Assembly, "plain").Info("broadcast");
            Assert.Equal("broadcast", seven.Last());
            Assert.Equal("broadcast", eight.Last());
            appender.Unregister(7);
            appender.Unregister(8);
        }
    }

    public class ManifestConverterTests
    {
        public class Manifest
        {
            [JsonConverter(typeof(LanguageConverter))] public ILanguage Language { get; set; }
            [JsonConverter(typeof(ProductIdentifierConverter))] public IProductIdentifier Product { get; set; }
        }

        [Fact]
        public void ReadsInterfaceTypedManifestEntries()
        {
            var manifest = JsonConvert.DeserializeObject<Manifest>(
                "{\"Language\":{\"language\":\"de\",\"title\":\"Werkzeug\"},\"Product\":{\"partNumber\":\"8000\",\"typeCode\":\"CPX\"}}");
            Assert.Equal("Werkzeug", manifest.Language.title);
            Assert.Equal("CPX", manifest.Product.typeCode);
            Assert.Contains("\"partNumber\":\"8000\"", JsonConvert.SerializeObject(manifest));
            Assert.False(new LanguageConverter().CanConvert(typeof(Language)));
        }
    }

    public class ToolCommonTests
    {
        private class RecordingTelemetry : ITelemetry
        {
            public readonly List<string> Events = new List<string>();
            public void TrackEvent(string trackName, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null)
            {
                Events.Add(trackName + "|" + string.Join(",", (properties ?? new Dictionary<string, string>()).Select(p => p.Key + "=" + p.Value))
                           + "|" + string.Join(",", (metrics ?? new Dictionary<string, double>()).Select(p => p.Key + "=" + p.Value)));
            }
            public void TrackMetric(string metricName, double value, Dictionary<string, string> properties = null)
            {
                Events.Add("metric " + metricName + "=" + value);
            }
        }

        [Fact]
        public void CachedTelemetryEventIsSentOnCommit()
        {
            var telemetry = new RecordingTelemetry();
            var provider = new TelemetryProvider(telemetry);
            provider.AppendOrUpdateCachedTelemetryEvent("Download", new Dictionary<string, string> { { "Device", "A" } }, new Dictionary<string, double> { { "Bytes", 1 } });
            provider.AppendOrUpdateCachedTelemetryEvent("Download", new Dictionary<string, string> { { "Device", "B" } });
            provider.UpdateMetricsFromCachedTelemetryEvent("Download", m => m["Bytes"] += 9);
            Assert.Empty(telemetry.Events);
            provider.CommitEvent("Download");
            provider.CommitEvent("Download"); // already sent
            provider.TrackMetric("Speed", 2.5);
            Assert.Equal(new[] { "Download|Device=B|Bytes=10", "metric Speed=2.5" }, telemetry.Events);
        }

        [Fact]
        public void ValueLimitsAndIssueTextsAreAvailable()
        {
            Assert.Equal(short.MinValue, MinimumValueHelper.GetMinimumValueOf<short>());
            Assert.Equal(ushort.MaxValue, MaximumValueHelper.GetMaximumValueOf<ushort>());
            Assert.Equal("The text contains illegal characters.", Zallevia.Tool.Common.ValueHandling.IssueHandling.IssueCause.ValueIllegalSignsError.IssueCauseInformationText);
            Assert.Equal(Zallevia.Tool.Common.ValueHandling.IssueHandling.IssueCause.ValueForMinimumWarning,
                new Zallevia.Tool.Common.ValueHandling.IssueHandling.IssueCause("ValueTooSmallWarning", "other text"));
        }

        [Fact]
        public void CleansIntegralNumberText()
        {
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            Assert.Equal("-12", CommonValueKnowledge.ClearIntegralNumberText(" -0012.00 ", ci));
            Assert.Equal("0", CommonValueKnowledge.ClearIntegralNumberText("000", ci));
        }
    }
}
