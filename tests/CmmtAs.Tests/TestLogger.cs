using System;
using System.Collections.Concurrent;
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

        /// <summary>The answer of an asynchronous call, or a failure after 20 s.</summary>
        public static T Wait<T>(TaskCompletionSource<T> source)
        {
            Assert.True(source.Task.Wait(TimeSpan.FromSeconds(20)), "no answer from the drive");
            return source.Task.Result;
        }
    }
}
