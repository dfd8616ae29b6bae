using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Zallevia.Commissioning.Common.UI.WPF
{
    /// <summary>
    /// Extension methods for <see cref="Dispatcher"/> Invocations.
    /// <br /><strong>!! PLEASE CALL <see cref="Cleanup"/> WHEN CLOSING THE APPLICATION !!</strong>
    /// </summary>
    public static class ApplicationDispatcher
    {
        private static Dispatcher _current;
        public static Dispatcher Current
        {
            // Falls back to the application's dispatcher whenever no dispatcher was set or after
            // Cleanup, so callers still reach the UI thread; null only when there is no
            // Application.
            get => _current ?? Application.Current?.Dispatcher;
            set
            {
                // Assigning null is ignored, so Cleanup is the only way to clear the stored
                // dispatcher.
                if (value is not null && !Equals(_current, value))
                {
                    _current = value;
                }
            }
        }

        /// <summary>
        /// Releases the reference to the <see cref="Current"/> <see cref="Dispatcher"/> to prevent memory leaks.
        /// </summary>
        public static void Cleanup()
        {
            _current = null;
        }

        /// <summary>
        /// Invokes an extension(!) <see cref="Action"/> on the Main\UI-thread.
        /// <br />If already on the Main\UI-thread, invokes it directly.
        /// </summary>
        /// <param name="toInvoke">The <see cref="Action"/> you want to be executed on the Main\UI-thread.</param>
        public static void InvokeOnMainThread(this Action toInvoke)
        {
            if (toInvoke is null)
            {
                return;
            }

            // With no dispatcher at all, the action runs on the calling thread rather than being
            // dropped.
            if (Current is null || Current.CheckAccess())
            {
                toInvoke();
            }
            else
            {
                // Blocks the caller until the action finishes on the UI thread; calling this while
                // the UI thread waits on the caller deadlocks.
                Current.Invoke(toInvoke);
            }
        }

        /// <summary>
        /// Invokes an extension(!) <see cref="Func{Task}"/> on the Main\UI-thread in an asynchronous manner.
        /// </summary>
        /// <param name="toInvoke">The <see cref="Func{Task}"/> to executed asynchronously on the Main\UI-thread.</param>
        public static async Task InvokeAsyncOnMainThread(this Func<Task> toInvoke)
        {
            if (toInvoke is null)
            {
                return;
            }

            if (Current is null || Current.CheckAccess())
            {
                // ConfigureAwait(false) lets the code after the await continue off the UI thread,
                // which is fine because nothing here touches UI state afterwards.
                await toInvoke().ConfigureAwait(false);
            }
            else
            {
                // InvokeAsync only runs the delegate and hands back the Task it started, so that
                // Task is awaited on its own to wait for the async work to finish.
                Task invoked = await Current.InvokeAsync(toInvoke);
                if (invoked is not null)
                {
                    await invoked;
                }
            }
        }

        /// <summary>
        /// Invokes an extension(!) <see cref="Action"/> on the Main\UI-thread in an asynchronous manner.<br />
        /// <strong>It is recommended to use <see cref="InvokeAsyncOnMainThread(Func{Task})"/> instead to avoid "async void".</strong>
        /// </summary>
        /// <param name="toInvoke">The <see cref="Action"/> to executed asynchronously on the Main\UI-thread.</param>
        public static async Task InvokeAsyncOnMainThread(this Action toInvoke)
        {
            if (toInvoke is null)
            {
                return;
            }

            if (Current is null || Current.CheckAccess())
            {
                toInvoke();
            }
            else
            {
                // Completes once the action has run on the UI thread.
                await Current.InvokeAsync(toInvoke);
            }
        }
    }
}
