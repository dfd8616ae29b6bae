using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace CmmtAs.Tests
{
    /// <summary>A logger that keeps the lines the messenger logs.</summary>
    internal class TestLogger : Zallevia.Tool.Sdk.Messenger.IExternalLogger
    {
        public readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();

        public void Debug(string text) => Lines.Enqueue("DEBUG " + text);

        public void Info(string text) => Lines.Enqueue("INFO " + text);

        public void Warn(string text) => Lines.Enqueue("WARN " + text);

        public void Error(string text) => Lines.Enqueue("ERROR " + text);

        public void Fatal(string text) => Lines.Enqueue("FATAL " + text);

        public static Zallevia.Tool.Sdk.Messenger.Messenger Messenger() => new Zallevia.Tool.Sdk.Messenger.Messenger(new TestLogger());

        /// <summary>
        /// Makes room on the thread pool for a connect, which waits 2 s for its completion there, while the messengers'
        /// logging loops and the earlier connections' loops hold their threads for good: Mono's pool takes up SetMinThreads
        /// only once a work item ends and meanwhile adds a thread only every half second, so three work items (the task
        /// that connects, the new client's job server and the connect's completion) are first run side by side.
        /// </summary>
        public static void RoomOnThePool()
        {
            ThreadPool.SetMinThreads(64, 64);
            var room = new CountdownEvent(3);
            for (var i = 0; i < 3; i++)
            {
                ThreadPool.QueueUserWorkItem(state => { room.Signal(); room.Wait(TimeSpan.FromSeconds(20)); });
            }

            Assert.True(room.Wait(TimeSpan.FromSeconds(20)), "no room on the thread pool");
        }

        /// <summary>The answer of an asynchronous call, or a failure after 20 s.</summary>
        public static T Wait<T>(TaskCompletionSource<T> source)
        {
            Assert.True(source.Task.Wait(TimeSpan.FromSeconds(20)), "no answer from the drive");
            return source.Task.Result;
        }
    }
}
