using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.AsyncJobServer;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.AsyncJobServer;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.Common.Interfaces.Telemetry;
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;
using Zallevia.Commissioning.Common.Modules;
using Zallevia.Commissioning.Common.Telemetry;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.Common.ValueHandling;
using Zallevia.Commissioning.Common.ZipContainerHandler;
using CommonMessenger = Zallevia.Commissioning.Common.Messenger.Messenger;

namespace ProductDef.Tests
{
    public class CommissioningCommonTests
    {
        [Fact]
        public void JobServer_RunsQueuedJobsAndAnswers()
        {
            var server = new AsyncJobServerImpl<int>(false, 2);
            try
            {
                var answered = new List<int>();
                var done = new CountdownEvent(2);
                foreach (var value in new[] { 3, 4 })
                {
                    var job = new AsyncJob<int>
                    {
                        ExecuteMethod = _ => value * value,
                        AnswerMethod = (_, result) =>
                        {
                            lock (answered) answered.Add(result);
                            done.Signal();
                        },
                    };
                    server.AsyncJobQueue.Enqueue(job.Priority, job);
                }

                Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
                Assert.Equal(new[] { 9, 16 }, answered.OrderBy(x => x));
            }
            finally
            {
                server.Dispose();
            }
        }

        [Fact]
        public void JobServer_RetriesAFailingJobAndReportsTheError()
        {
            var server = new AsyncJobServerImpl<int>(false);
            try
            {
                var calls = 0;
                var failed = new ManualResetEventSlim();
                var job = new AsyncJob<int>
                {
                    MaxRetries = 2,
                    ExecuteMethod = _ =>
                    {
                        Interlocked.Increment(ref calls);
                        throw new InvalidOperationException("device busy");
                    },
                };
                job.ExecuteExceptionMethod = (j, e) =>
                {
                    if (((IAsyncJob)j).ActualRetry >= 2) failed.Set();
                    else j.State = AsyncJobState.Queued;
                };
                server.AsyncJobQueue.Enqueue(job.Priority, job);

                Assert.True(failed.Wait(TimeSpan.FromSeconds(10)));
                SpinWait.SpinUntil(() => job.State == AsyncJobState.ExecutionError, TimeSpan.FromSeconds(5));
                Assert.Equal(AsyncJobState.ExecutionError, job.State);
                Assert.Equal(2, calls);
            }
            finally
            {
                server.Dispose();
            }
        }

        [Fact]
        public void JobServer_SuspendedServerHoldsJobsUntilResumed()
        {
            var server = new AsyncJobServerImpl<int>(true);
            try
            {
                var ran = new ManualResetEventSlim();
                var job = new AsyncJob<int> { ExecuteMethod = _ => { ran.Set(); return 1; } };
                server.AsyncJobQueue.Enqueue(job.Priority, job);

                Assert.False(ran.Wait(300));
                var resumed = new ManualResetEventSlim();
                server.ResumeAsync(resumed.Set);
                Assert.True(resumed.Wait(TimeSpan.FromSeconds(10)));
                Assert.Equal(AsyncJobServerState.Available, server.State);
                Assert.True(ran.Wait(TimeSpan.FromSeconds(10)));
            }
            finally
            {
                server.Dispose();
            }
        }

        [Fact]
        public void Worker_ASecondSuspendOrResumeRequestLeavesTheNextTransitionFree()
        {
            var queue = new AsyncPriorityQueue<QueuePriority, IAsyncJob<int>>();
            var worker = new AsyncWorker<int>(queue, false);

            worker.SuspendWorker(null);
            var secondSuspend = Task.Run(() => worker.SuspendWorker(null));
            SpinWait.SpinUntil(() => secondSuspend.Status == TaskStatus.Running);
            queue.PulseAndReleaseDequeue();
            Assert.True(secondSuspend.Wait(TimeSpan.FromSeconds(5)));
            Assert.True(Task.Run(() => worker.ResumeWorker(null)).Wait(TimeSpan.FromSeconds(5)));
            Assert.True(Task.Run(() => worker.ResumeWorker(null)).Wait(TimeSpan.FromSeconds(5)));
            Assert.True(Task.Run(() => worker.SuspendWorker(null)).Wait(TimeSpan.FromSeconds(5)));

            queue.PulseAndReleaseDequeue();
            worker.Dispose();
        }

        private static readonly IMessageType<DataMessageArgs<string>> TextMessage = new MessageType<DataMessageArgs<string>>("Text");

        [Fact]
        public void Messenger_DeliversToRegisteredCallbacksUntilDeregistered()
        {
            var parent = new object();
            var messenger = new CommonMessenger(parent, null, null);
            try
            {
                var received = new List<(object sender, string text)>();
                Action<object, DataMessageArgs<string>> callback = (sender, args) => received.Add((sender, args.Data));

                messenger.Register(TextMessage, callback);
                messenger.Register(TextMessage, callback);
                messenger.Send(TextMessage, this, new DataMessageArgs<string>("first"));
                messenger.Deregister(TextMessage, callback);
                messenger.Send(TextMessage, this, new DataMessageArgs<string>("second"));

                Assert.Equal(new[] { ((object)this, "first") }, received);
                Assert.False(messenger.ContainsCallback(TextMessage, callback));
            }
            finally
            {
                messenger.Dispose(parent);
            }
        }

        [Fact]
        public void Messenger_RequestIsAnsweredByTheRegisteredReceiver()
        {
            var parent = new object();
            var messenger = new CommonMessenger(parent, null, null);
            try
            {
                var request = new RequestMessageType<int>("Count");
                messenger.RegisterRequest(request, (sender, args) => args.AnswerMethod(42));
                var answer = 0;

                Assert.True(messenger.SendRequest(request, this, new RequestMessageArgs<int>(x => answer = x)));
                Assert.Equal(42, answer);
                Assert.False(messenger.SendRequest(new RequestMessageType<int>("Unknown"), this, new RequestMessageArgs<int>(x => answer = x)));
            }
            finally
            {
                messenger.Dispose(parent);
            }
        }

        [Fact]
        public void TimeMeasureManager_CollectsMeasurementsSentThroughTheMessenger()
        {
            var parent = new object();
            var messenger = new CommonMessenger(parent, null, null);
            try
            {
                var manager = new TimeMeasureInformationManager { Messenger = messenger };
                var changed = 0;
                manager.TimeMeasureInformationListChanged += (s, e) => changed++;

                var information = new TimeMeasureInformation(10000, 50000, "Load product definition");
                messenger.Send(CommonMessageTypeDefines.SendTimeMeasureInformation, this, new DataMessageArgs<ITimeMeasureInformation>(information));
                messenger.Send(CommonMessageTypeDefines.SendTimeMeasureInformation, this, new DataMessageArgs<ITimeMeasureInformation>(information));

                var measured = Assert.Single(manager.TimeMeasureInformationList);
                Assert.Equal(4, measured.Duration);
                Assert.Equal(1, changed);
            }
            finally
            {
                messenger.Dispose(parent);
            }
        }

        [Fact]
        public void ZipContainer_DeflateAndLzmaArchivesRoundTrip()
        {
            var handler = new ZipContainerHandler();
            var files = new Dictionary<string, byte[]>
            {
                { "device.apdd", Encoding.UTF8.GetBytes("{ \"Description\": {} }") },
                { "texts.csv", Encoding.UTF8.GetBytes("Id;de;en") },
            };

            foreach (var archive in new[] { handler.ZipDeflateCompress(files), handler.ZipLZMACompress(files) })
            {
                var unpacked = handler.Decompress(archive);
                Assert.Equal(files.Keys.OrderBy(x => x), unpacked.Keys.OrderBy(x => x));
                Assert.Equal(files["texts.csv"], unpacked["texts.csv"]);
                Assert.Equal(files["device.apdd"], handler.ExtractSingleFileFromZipFile(archive, "device.apdd").data);
            }
        }

        [Fact]
        public void ZipContainer_RejectsEmptyAndUnknownContent()
        {
            var handler = new ZipContainerHandler();

            Assert.Equal(ZipError.FileNullOrEmpty, Assert.Throws<ZipException>(() => handler.Decompress(new byte[0])).ZipError);
            Assert.Equal(ZipError.FileFormatNotSupported, Assert.Throws<ZipException>(() => handler.Decompress(Encoding.ASCII.GetBytes("no archive"))).ZipError);
        }

        private class Workflow : SimpleWorkflow
        {
            public Workflow(IEnumerable<IWorkflowStep> steps, Action<uint?, string> progress)
                : base(steps, null, progress, null)
            {
            }
        }

        [Fact]
        public async Task Workflow_RunsStepsInOrderAndStopsAtTheFirstFailure()
        {
            var log = new List<string>();
            var progress = new List<uint?>();
            var workflow = new Workflow(
                new IWorkflowStep[]
                {
                    new DelegateWorkflowStep((p, r, ct) => { log.Add("read"); return Task.FromResult<IResult>(new Result(true)); }, "Read"),
                    new DelegateWorkflowStep((p, r, ct) => { log.Add("check"); return Task.FromResult<IResult>(new Result(false)); }, "Check"),
                    new DelegateWorkflowStep((p, r, ct) => { log.Add("write"); return Task.FromResult<IResult>(new Result(true)); }, "Write"),
                },
                (percentage, text) => progress.Add(percentage));

            var result = await workflow.ExecuteAsync();

            Assert.False(result.Successful);
            Assert.Equal("The workflow step failed: Check", result.Message);
            Assert.Equal(new[] { "read", "check" }, log);
            Assert.Equal(new uint?[] { 0, 33, 33 }, progress);
        }

        [Fact]
        public void ContinuedFraction_FindsTheBestApproximationWithinLimits()
        {
            var fraction = new ContinuedFraction(0.75);

            Assert.Equal((3L, 4L), (fraction.GetOriginalFraction().Numerator, fraction.GetOriginalFraction().Denominator));
            var approximation = new ContinuedFraction(1.0 / 7).GetBestApproximation(10, 10);
            Assert.Equal((1L, 7L), (approximation.Numerator, approximation.Denominator));
            Assert.Throws<Exception>(() => new ContinuedFraction(5.5).GetBestApproximation(2, 1));
            fraction = new ContinuedFraction(-0.75);
            Assert.Equal((-3L, 4L), (fraction.GetOriginalFraction().Numerator, fraction.GetOriginalFraction().Denominator));
        }

        [Fact]
        public void ContinuedFraction_ApproximatesAValueWhoseScaledFormPassesTheIntRange()
        {
            var approximation = new ContinuedFraction(Math.PI).GetBestApproximation(400, 200);
            Assert.Equal((355L, 113L), (approximation.Numerator, approximation.Denominator));
        }

        [Fact]
        public void ValueHelpers_GiveTheLimitsAndDefaultsOfEachValueType()
        {
            Assert.Equal(short.MinValue, MinimumValueHelper.GetMinimumValueOf<short>());
            Assert.Equal(uint.MaxValue, MaximumValueHelper.GetMaximumValueOf<uint>());
            Assert.Equal(0.0, DefaultValueHelper.GetDefaultValueOf<double>());
            Assert.False(MaximumValueHelper.GetMaximumValueOf<bool>() && MinimumValueHelper.GetMinimumValueOf<bool>());
        }

        private sealed class HostTelemetry : IToolTelemetry
        {
            public List<(string Name, Dictionary<string, string> Properties, Dictionary<string, double> Metrics)> Events { get; } = new List<(string, Dictionary<string, string>, Dictionary<string, double>)>();

            public List<(string Name, double Value)> Metrics { get; } = new List<(string, double)>();

            public void TrackEvent(string trackName, Dictionary<string, string> properties = null, Dictionary<string, double> metrics = null) =>
                Events.Add((trackName, properties, metrics));

            public void TrackMetric(string metricName, double value, Dictionary<string, string> properties = null) => Metrics.Add((metricName, value));
        }

        [Fact]
        public void Telemetry_CachesAnEventUntilItIsCommittedToTheHost()
        {
            var host = new HostTelemetry();
            var telemetry = new TelemetryProvider(host);

            telemetry.AppendOrUpdateCachedTelemetryEvent("Commissioning", new Dictionary<string, string> { { "Device", "Servo" } });
            telemetry.AppendOrUpdateCachedTelemetryEvent("Commissioning", new Dictionary<string, string> { { "Firmware", "2.1" } }, new Dictionary<string, double> { { "Steps", 1 } });
            Assert.True(telemetry.AddOrUpdateMetricValueOfCachedTelemetryEvent("Commissioning", "Steps", 4));
            Assert.False(telemetry.AddOrUpdateMetricValueOfCachedTelemetryEvent("Unknown", "Steps", 4));
            Assert.Equal(4, telemetry.GetMetricValueOfCachedTelemetryEvent("Commissioning", "Steps"));
            Assert.Empty(host.Events);

            telemetry.CommitEvent("Commissioning");
            telemetry.TrackMetric("Duration", 2.5);

            var committed = host.Events.Single();
            Assert.Equal("Commissioning", committed.Name);
            Assert.Equal(new[] { "Device", "Firmware" }, committed.Properties.Keys.OrderBy(x => x));
            Assert.Equal(4, committed.Metrics["Steps"]);
            Assert.Null(telemetry.GetMetricValueOfCachedTelemetryEvent("Commissioning", "Steps"));
            Assert.Equal(("Duration", 2.5), host.Metrics.Single());
        }
    }
}
