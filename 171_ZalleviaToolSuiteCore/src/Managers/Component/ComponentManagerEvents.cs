/*
 * Re-raises every IComponentManager event through its own events, marshalled onto the thread of a
 * UIContext. The constructor reuses or creates one SynchronizedTaskRunner for each UIContext, kept
 * in a static dictionary, so all proxies on the same context share one runner. Each forwarded
 * event goes through RaiseEvent. In Sync mode RaiseEvent runs the handlers inline on the UI thread
 * or blocks until the runner has run them; in other modes it queues the call and returns.
 * SafeInvoke calls the handlers one by one and reports failures through EventException.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Core.Managers.Component
{
    /// <summary>
    /// <see cref="IComponentManager"/> events surrogate, providing a unified event proxy interface
    /// with thread-safe and sequential event invocation.
    /// </summary>
    /// <remarks>
    /// All events are raised on the thread that runs the message pump of the given <see cref="UIContext"/>.
    /// </remarks>
    internal class ComponentManagerEvents : IComponentManagerEvents
    {
        private readonly UIContext _uiContext;
        private readonly SynchronizedTaskRunner _eventRunner;
        private readonly EventInvokeMode _mode;

        internal ComponentManagerEvents(UIContext uiContext, IComponentManager componentManager, EventInvokeMode mode)
        {
            _uiContext = uiContext;

            // The lock makes lookup and add one atomic step, so two proxies created at the same
            // time for the same context share a single runner.
            lock (EventRunners)
            {
                if (!EventRunners.TryGetValue(uiContext, out _eventRunner))
                {
                    TaskScheduler uiScheduler = null;
                    // Dispatcher.Invoke runs this on the context's thread and blocks until it
                    // finishes, so the scheduler is taken from that thread's
                    // SynchronizationContext. If there is none, the thread-pool
                    // TaskScheduler.Default is used instead.
                    _uiContext.Dispatcher.Invoke(() => uiScheduler = System.Threading.SynchronizationContext.Current != null
                        ? TaskScheduler.FromCurrentSynchronizationContext()
                        : TaskScheduler.Default);
                    _eventRunner = new SynchronizedTaskRunner(null, uiScheduler, TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);
                    EventRunners.Add(uiContext, _eventRunner);
                }
            }

            _mode = mode;

            // Each lambda reads the event field when it is raised, so subscribers added after
            // construction are still reached; RaiseEvent ignores a field that is still null.
            componentManager.ComponentAdding += (sender, args) => RaiseEvent(ComponentAdding, sender, args);
            componentManager.ComponentAdded += (sender, args) => RaiseEvent(ComponentAdded, sender, args);
            componentManager.ComponentRemoving += (sender, args) => RaiseEvent(ComponentRemoving, sender, args);
            componentManager.ComponentRemoved += (sender, args) => RaiseEvent(ComponentRemoved, sender, args);
            componentManager.ConnectionAdded += (sender, args) => RaiseEvent(ConnectionAdded, sender, args);
            componentManager.ConnectionRemoved += (sender, args) => RaiseEvent(ConnectionRemoved, sender, args);
            componentManager.Cleared += (sender, args) => RaiseEvent(Cleared, sender, args);
            componentManager.Clearing += (sender, args) => RaiseEvent(Clearing, sender, args);
            // The args of Refreshed are replaced with EventArgs.Empty before forwarding.
            componentManager.Refreshed += (sender, args) => RaiseEvent(Refreshed, sender, EventArgs.Empty);
            componentManager.ComponentToolDestroyed += (sender, args) => RaiseEvent(ComponentToolDestroyed, sender, args);
            componentManager.ComponentToolDestroying += (sender, args) => RaiseEvent(ComponentToolDestroying, sender, args);
            componentManager.ComponentToolDisposed += (sender, args) => RaiseEvent(ComponentToolDisposed, sender, args);
            componentManager.ComponentToolCreated += (sender, args) => RaiseEvent(ComponentToolCreated, sender, args);
            componentManager.ComponentToolCreating += (sender, args) => RaiseEvent(ComponentToolCreating, sender, args);
            componentManager.ToolCreationProgress += (sender, args) => RaiseEvent(ToolCreationProgress, sender, args);
            componentManager.UnhandledException += (sender, args) => RaiseEvent(UnhandledException, sender, args);
        }

        private void RaiseEvent(Delegate eventHandler, params object[] args)
        {
            if (eventHandler == null)
            {
                return;
            }

            switch (_mode)
            {
                case EventInvokeMode.Sync:
                {
                    // On the UI thread the handlers run inline, because queuing and then waiting
                    // would block the very thread a UI-bound runner needs.
                    if (_uiContext.Dispatcher.CheckAccess())
                    {
                        SafeInvoke(eventHandler, args);
                    }
                    else
                    {
                        // From any other thread, Sync mode blocks the caller until the runner has
                        // executed the handlers.
                        _eventRunner.Run(() => SafeInvoke(eventHandler, args)).Wait();
                    }
                    break;
                }

                default:
                {
                    // Other modes queue the invocation and return without waiting for it.
                    _eventRunner.Run(() => SafeInvoke(eventHandler, args));
                    break;
                }
            }
        }

        private void SafeInvoke(Delegate eventHandler, params object[] args)
        {
            // Handlers are called one at a time so that a failure can be traced to its delegate d.
            foreach (var d in eventHandler.GetInvocationList())
            {
                try
                {
                    // DynamicInvoke wraps an exception thrown by a handler in
                    // TargetInvocationException, so the inner exception is the one reported.
                    d.DynamicInvoke(args);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    // Outside Sync mode, the first failing handler ends the loop, so later
                    // subscribers miss this raise.
                    OnEventException(d, ex.InnerException);

                    if (_mode == EventInvokeMode.Sync)
                    {
                        // rethrow synchronous invokations
                        throw ex.InnerException;
                    }
                    break;
                }
                catch (Exception ex)
                {
                    // Exceptions caught here come from DynamicInvoke itself, for example when the
                    // argument count or types do not match.
                    OnEventException(d, ex);

                    if (_mode == EventInvokeMode.Sync)
                    {
                        // rethrow synchronous invokations
                        throw;
                    }
                    break;
                }
            }
        }

        private void OnEventException(Delegate d, Exception ex)
        {
            try
            {
                // The sender is this proxy, and the tuple pairs the failing delegate with the
                // unwrapped exception.
                EventException?.Invoke(this, (d, ex));
            }
            // Eat all errors, do not fail on exceptions
            catch { }
        }

        #region IComponentManagerEvents

        public event EventHandler<ToolCreationProgressEventArgs> ToolCreationProgress;

        public event EventHandler<SuiteComponent> ComponentToolCreating;

        public event EventHandler<SuiteComponent> ComponentToolCreated;

        public event EventHandler<SuiteComponent> ComponentToolDestroying;

        public event EventHandler<SuiteComponent> ComponentToolDisposed;

        public event EventHandler<SuiteComponent> ComponentToolDestroyed;

        public event EventHandler<SuiteComponent> ComponentAdding;

        public event EventHandler<SuiteComponent> ComponentAdded;

        public event EventHandler<SuiteComponent> ComponentRemoving;

        public event EventHandler<SuiteComponent> ComponentRemoved;

        public event EventHandler<SuiteConnection> ConnectionAdded;

        public event EventHandler<SuiteConnection> ConnectionRemoved;

        public event EventHandler Clearing;

        public event EventHandler Cleared;

        public event EventHandler Refreshed;

        public event EventHandler<(SuiteComponent component, ErrorReport report)> UnhandledException;

        /// <summary>
        /// This event is fired whenever an exception occured while invoking one of the attached events.
        /// <para/>
        /// All event handlers attached to this event should <b>never</b> throw an exception.
        /// </summary>
        public event EventHandler<(Delegate d, Exception ex)> EventException;

        #endregion

        /// <summary>
        /// Static and keyed by UIContext, so every instance on the same context shares one runner;
        /// this class never removes entries.
        /// </summary>
        private static readonly Dictionary<UIContext, SynchronizedTaskRunner> EventRunners = new Dictionary<UIContext, SynchronizedTaskRunner>();
    }

    /// <summary>
    /// Carries one tool-creation progress update; Component and Message are null when they are not
    /// given.
    /// </summary>
    public class ToolCreationProgressEventArgs : EventArgs
    {
        public ToolCreationProgressEventArgs(ProgressState state, SuiteComponent component = null, string message = null)
        {
            State = state;
            Component = component;
            Message = message;
        }

        // Progress state
        public ProgressState State { get; }

        // Component that is affected by the progress
        public SuiteComponent Component { get; }

        // Info message
        public string Message { get; }
    }
}
