/*
 * Awaitable that continues an async method on a Dispatcher's thread at a chosen priority, Normal
 * by default.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Threading;

namespace Zallevia.ToolSuite.SDK.Threading
{
    public sealed class ToUIContextAwaiter : INotifyCompletion
    {
        private readonly Dispatcher _dispatcher;
        private readonly DispatcherPriority _priority;

        public ToUIContextAwaiter(Dispatcher dispatcher)
            : this(dispatcher, DispatcherPriority.Normal)
        {
        }

        public ToUIContextAwaiter(Dispatcher dispatcher, DispatcherPriority priority)
        {
            _dispatcher = dispatcher;
            _priority = priority;
        }

        /// <summary>
        /// True on the dispatcher's own thread, so the method then goes on without switching.
        /// </summary>
        public bool IsCompleted => _dispatcher.CheckAccess();

        public void OnCompleted(Action continuation)
        {
            if (_dispatcher.CheckAccess())
            {
                continuation();
            }
            else
            {
                // From any other thread the continuation is queued and runs once the dispatcher
                // reaches that priority.
                _dispatcher.InvokeAsync(continuation, _priority);
            }
        }

        public void GetResult()
        {
            //nothing
        }

        public ToUIContextAwaiter GetAwaiter()
        {
            return this;
        }
    }
}
