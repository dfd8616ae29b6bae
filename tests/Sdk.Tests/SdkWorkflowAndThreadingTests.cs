using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Sdk.Tests
{
    public class WorkflowTests
    {
        private class AskingWorkflow : Workflow<string>
        {
            public readonly List<string> Steps = new List<string>();
            public bool FailMain;
            public AskingWorkflow(IMessageHandler messages) : base(messages) { }

            protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
            {
                Steps.Add("pre");
                var answer = await MessageHandler.ShowMessageAsync("Overwrite?", "Save", SeverityLevel.Question, MessageOptions.YesNo);
                return answer == MessageOption.Yes;
            }

            protected override Task<bool> MainExecuteAsync(CancellationToken ct)
            {
                Steps.Add("main");
                if (FailMain)
                    throw new IOException("disk full");
                Result = "saved";
                return Task.FromResult(true);
            }

            protected override Task FinalizeAsync(bool result)
            {
                Steps.Add("final:" + result);
                return Task.CompletedTask;
            }
        }

        [Fact]
        public async Task RunsStagesAndStopsWhenUserSaysNo()
        {
            var yes = new AskingWorkflow(new FixedAnswer(MessageOption.Yes));
            Assert.True(await yes.ExecuteAsync());
            Assert.Equal("saved", yes.Result);
            Assert.Equal(new[] { "pre", "main", "final:True" }, yes.Steps);

            var no = new AskingWorkflow(new FixedAnswer(MessageOption.No));
            Assert.False(await no.ExecuteAsync());
            Assert.Null(no.Result);
            Assert.Equal(new[] { "pre", "final:False" }, no.Steps);
        }

        [Fact]
        public async Task UnhandledErrorIsRethrownAndWorkflowCanRunAgain()
        {
            var wf = new AskingWorkflow(new FixedAnswer(MessageOption.Yes)) { FailMain = true };
            await Assert.ThrowsAsync<IOException>(() => wf.ExecuteAsync());
            Assert.Equal("final:False", wf.Steps.Last());
            wf.FailMain = false;
            Assert.True(await wf.ExecuteAsync());
        }

        [Fact]
        public async Task DefaultHandlerAnswersWithTheDefaultOption()
        {
            var handler = new DefaultMessageHandler();
            var answer = await handler.ShowMessageAsync("m", "c", SeverityLevel.Warning, MessageOptions.OkCancel);
            Assert.Equal(MessageOption.Ok, answer);
            Assert.Single(handler.Messages);
            var file = await handler.SelectFileToOpenAsync("c", new FileFilter("Text", ".txt"), ".txt");
            Assert.Null(file.fileName);
            Assert.Equal(MessageOption.Cancel, file.option);
        }

        private class FixedAnswer : DefaultMessageHandler, IMessageHandler
        {
            private readonly MessageOption _answer;
            public FixedAnswer(MessageOption answer) { _answer = answer; }
            Task<MessageOption> IMessageHandler.ShowMessageAsync(string message, string caption, SeverityLevel severity,
                IEnumerable<MessageOption> messageOptions, MessageOption defaultResult)
            {
                return Task.FromResult(_answer);
            }
        }

        private class RecordingHandler : WorkflowHandler
        {
            public readonly List<string> Calls = new List<string>();
            public bool HandleErrors;
            public override Task OnPreExecuteAsync(object workflow, CancellationToken ct) { Calls.Add("pre"); return Task.CompletedTask; }
            public override Task OnPostExecuteAsync(object workflow, CancellationToken ct) { Calls.Add("post"); return Task.CompletedTask; }
            public override Task<bool> OnExecuteExceptionAsync(object workflow, Exception ex, CancellationToken ct) { Calls.Add("error:" + ex.Message); return Task.FromResult(HandleErrors); }
            public override Task OnFinalizeAsync(object workflow, bool result) { Calls.Add("final:" + result); return Task.CompletedTask; }
        }

        private class CountingWorkflow : Workflow<RecordingHandler, int>
        {
            public bool Fail;
            public CountingWorkflow(RecordingHandler handler) : base(handler) { }
            protected override Task<bool> MainExecuteAsync(CancellationToken ct)
            {
                if (Fail) throw new InvalidOperationException("broken");
                Result = 42;
                return Task.FromResult(true);
            }
        }

        [Fact]
        public async Task WorkflowWithHandlerNotifiesItAroundTheMainRoutine()
        {
            var handler = new RecordingHandler();
            var wf = new CountingWorkflow(handler);
            Assert.True(await wf.ExecuteAsync());
            Assert.Equal(42, wf.Result);
            Assert.Equal(new[] { "pre", "post", "final:True" }, handler.Calls);

            var failing = new RecordingHandler { HandleErrors = true };
            Assert.False(await new CountingWorkflow(failing) { Fail = true }.ExecuteAsync());
            Assert.Equal(new[] { "pre", "error:broken", "final:False" }, failing.Calls);
        }

        [Fact]
        public void FileFiltersFormatAndParse()
        {
            Assert.Equal("Text(*.txt;*.log)|*.txt;*.log", new FileFilterItem("Text", ".txt", "log").ToString());
            var parsed = FileFilter.Parse("Text (*.txt)|*.txt|All|*.*");
            Assert.Equal(2, parsed.Items.Count);
            Assert.Equal("Text", parsed.Items[0].Caption);
            Assert.Throws<FormatException>(() => FileFilterItem.Parse("no pipe"));
            Assert.Throws<ArgumentException>(() => new FileFilterItem("Bad", "a/b"));
        }
    }

    public class ThreadingTests
    {
        [Fact]
        public async Task AsyncEventRunsHandlersInOrderAndCollectsFailures()
        {
            var ev = new AsyncEvent<int>();
            var seen = new List<string>();
            AsyncEventHandler<int> first = async (s, a) => { await Task.Yield(); seen.Add("first" + a); };
            ev.AddHandler(first);
            ev.AddHandler((s, a) => { seen.Add("second" + a); return Task.CompletedTask; });
            ev.AddHandler((s, a) => { seen.Add("inserted"); return Task.CompletedTask; }, insert: true);
            await ev.InvokeAsync(this, 1);
            Assert.Equal(new[] { "inserted", "first1", "second1" }, seen);

            Assert.True(ev.RemoveHandler(first));
            Assert.False(ev.RemoveHandler(first));
            ev.AddHandler((s, a) => throw new InvalidOperationException("boom"));
            await Assert.ThrowsAsync<InvalidOperationException>(() => ev.InvokeAsync(this, 2));
        }

        [Fact]
        public void ReaderWriterLockLetsReadersShareAndWriterWait()
        {
            var rw = new FastReaderWriterLock();
            rw.EnterReadLock();
            rw.EnterReadLock();
            Assert.Equal(2, rw.State);

            var writerDone = false;
            var writer = Task.Run(() => rw.DoWrite(() => writerDone = true));
            Thread.Sleep(100);
            Assert.False(writerDone);
            rw.ExitReadLock();
            rw.ExitReadLock();
            Assert.True(writer.Wait(5000));
            Assert.True(writerDone);
            Assert.Throws<InvalidOperationException>(() => rw.ExitReadLock());
        }

        [Fact]
        public async Task AsyncLockSerialisesWork()
        {
            var gate = new AsyncLock();
            var inside = 0;
            var maxInside = 0;
            var tasks = Enumerable.Range(0, 5).Select(_ => gate.RunAsync(async () =>
            {
                var now = Interlocked.Increment(ref inside);
                maxInside = Math.Max(maxInside, now);
                await Task.Delay(10);
                Interlocked.Decrement(ref inside);
            })).ToArray();
            await Task.WhenAll(tasks);
            Assert.Equal(1, maxInside);
        }

        [Fact]
        public async Task AsyncLockHandleInheritedByATaskIsNotReenteredAfterItsRelease()
        {
            var gate = new AsyncLock();
            var go = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var enteredAtOnce = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var first = await gate.LockAsync();
            var child = Task.Run(async () =>
            {
                await go.Task;
                var pending = gate.LockAsync();
                enteredAtOnce.SetResult(pending.IsCompleted);
                (await pending).Dispose();
            });
            first.Dispose();
            var second = await gate.LockAsync();
            go.SetResult(true);
            Assert.False(await enteredAtOnce.Task);
            second.Dispose();
            await child;
        }

        [Fact]
        public async Task AsyncAutoResetEventKeepsASetThatFollowsATimedOutWait()
        {
            var ev = new AsyncAutoResetEvent();
            await Assert.ThrowsAsync<TimeoutException>(() => ev.WaitAsync(timeout: 10));
            ev.Set();
            Assert.True(ev.WaitAsync().IsCompleted);
        }

        [Fact]
        public async Task SynchronizedTaskRunnerKeepsACancelledJobInLineUntilThePreviousJobEnds()
        {
            var runner = new SynchronizedTaskRunner();
            var gate = new ManualResetEventSlim();
            var first = runner.Run(() => gate.Wait());
            var cts = new CancellationTokenSource();
            var cancelled = runner.Run(() => { }, cts.Token);
            var next = runner.Run(() => first.IsCompleted);
            cts.Cancel();
            Assert.False(cancelled.IsCompleted);
            gate.Set();
            Assert.True(await next);
            Assert.True(cancelled.IsCanceled);
        }
    }

    public class WorkerTests
    {
        [Fact]
        public async Task SingleThreadedSchedulerRunsEverythingOnItsOwnThread()
        {
            using (var scheduler = new SingleThreadedTaskScheduler("worker"))
            {
                var threadIds = await Task.WhenAll(Enumerable.Range(0, 5).Select(_ => scheduler.Run(() => Thread.CurrentThread.ManagedThreadId)));
                Assert.Single(threadIds.Distinct());
                Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, threadIds[0]);
                Assert.True(await scheduler.Run(() => scheduler.CheckAccess()));
                Assert.False(scheduler.CheckAccess());
            }
        }

        [Fact]
        public void BackgroundItemWorkerProcessesItemsInOrderAndReportsFailures()
        {
            var worker = new BackgroundItemWorker<int>("items");
            var processed = new List<int>();
            var failed = new List<int>();
            var done = new CountdownEvent(4);
            worker.Process += (s, item) =>
            {
                if (item == 3) throw new InvalidOperationException("bad item");
                lock (processed) processed.Add(item);
                done.Signal();
            };
            worker.ExceptionOccurred += (s, e) => { lock (failed) failed.Add(e.Item); done.Signal(); };
            foreach (var i in new[] { 1, 2, 3, 4 })
                worker.Add(i);
            Assert.True(done.Wait(5000));
            Assert.Equal(new[] { 1, 2, 4 }, processed);
            Assert.Equal(new[] { 3 }, failed);
            worker.Shutdown(5000);
        }
    }

    public class DataTests
    {
        [Fact]
        public void ByteOrderAwareWriterAndReaderSwapBigEndian()
        {
            var stream = new MemoryStream();
            using (var writer = new ByteOrderAwareBinaryWriter(stream, System.Text.Encoding.UTF8, true, false))
            {
                writer.Write((int)0x01020304);
                writer.Write((ushort)0xA0B0);
            }
            Assert.Equal(new byte[] { 1, 2, 3, 4, 0xA0, 0xB0 }, stream.ToArray());
            stream.Position = 0;
            using (var reader = new ByteOrderAwareBinaryReader(stream, false))
            {
                Assert.Equal(0x01020304, reader.ReadInt32());
                Assert.Equal((ushort)0xA0B0, reader.ReadUInt16());
            }
            stream = new MemoryStream(new byte[] { 4, 3, 2, 1 });
            Assert.Equal(0x01020304, new LittleEndianBinaryReader(stream).ReadInt32());
        }

        [Fact]
        public void LinkedFileBufferTracksOpenStreamsAndRespectsReadOnly()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bin");
            try
            {
                var buffer = new LinkedFileBuffer(new FileInfo(path), false) { Name = "data" };
                using (var s = buffer.Open())
                {
                    Assert.True(buffer.IsOpen);
                    s.Write(new byte[] { 1, 2, 3 }, 0, 3);
                }
                Assert.False(buffer.IsOpen);
                Assert.Equal(3, buffer.Length);

                var readOnly = new LinkedFileBuffer(new FileInfo(path), true);
                using (var s = readOnly.Open())
                    Assert.Throws<NotSupportedException>(() => s.WriteByte(9));
                buffer.Dispose();
                Assert.Throws<ObjectDisposedException>(() => buffer.Open());
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
