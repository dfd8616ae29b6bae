/*
 * Keeps the UI SynchronizationContext and the Dispatcher of the thread it runs on, set once by
 * Init. It also gives an awaiter that switches to that context. Init must run before ToUiContext
 * or Dispatcher are used, and a second call throws.
 */
using System;
using System.Threading;
using System.Windows.Threading;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Core
{
    public static class AppHelper
    {
        private static bool _initialized;

        public static void Init(SynchronizationContext uiContext)
        {
            if (_initialized)
                throw new InvalidOperationException("AppHelper already initialized!");

            UiContext = uiContext; // store reference to UI context
            // store reference to UI Dispatcher
            uiContext.Send(state => Dispatcher = Dispatcher.FromThread(Thread.CurrentThread), null);

            // Set only after both steps succeed, so an Init that threw can be called again.
            _initialized = true;
        }

        public static ToSyncContextAwaiter ToUiContext() => TaskContext.ToSyncContext(UiContext);

        public static SynchronizationContext UiContext { get; private set; }

        public static Dispatcher Dispatcher { get; private set; }
    }

}
