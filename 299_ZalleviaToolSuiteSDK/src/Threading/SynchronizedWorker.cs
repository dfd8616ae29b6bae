using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace Zallevia.ToolSuite.SDK.Threading
{
    /// <summary>
    /// Manages a worker thread which executes all operations in its own <see cref="Dispatcher"/> like UI thread does.
    /// <para/>
    /// This class is thread-safe.
    /// </summary>
    public class SynchronizedWorker
    {
        /// <summary>
        /// _syncRoot guards the shutdown handshake. MessageLoop pulses on it once the dispatcher
        /// loop has ended, and ShutdownAsync waits on it.
        /// </summary>
        private readonly object _syncRoot = new object();
        private Thread _worker;
        private Dispatcher _dispatcher;
        private Task _shutdownTask;

        /// <summary>
        /// Initializes a new instance of the <see cref="SynchronizedWorker"/> class. 
        /// </summary>
        /// <param name="name">The name of the worker thread used for debugging purposes.</param>
        /// <param name="priority">The priority of the worker thread.</param>
        /// <param name="apartmentState">The apartment state of the worker thread.</param>
        public SynchronizedWorker(string name = null, ThreadPriority priority = ThreadPriority.Normal, ApartmentState apartmentState = ApartmentState.STA)
        {
            // The constructor blocks on this event until the worker's dispatcher exists and is
            // pumping, so _dispatcher is set before any member uses it.
            var running = new AutoResetEvent(false);
            _worker = new Thread(MessageLoop) { Name = name, Priority = priority, IsBackground = true };
            // TrySetApartmentState is used so an apartment state the thread cannot accept is
            // ignored rather than making the constructor throw. STA is the default because WPF
            // dispatcher work usually needs it.
            _worker.TrySetApartmentState(apartmentState);
            _worker.Start(running);
            running.WaitOne();
            // The event can be disposed here because the worker has already called Set and does
            // not touch the event again.
            running.Dispose();
        }

        private void MessageLoop(object running)
        {
            // Dispatcher.CurrentDispatcher creates the dispatcher for this new thread, so the
            // dispatcher is bound to the worker thread.
            _dispatcher = Dispatcher.CurrentDispatcher;
            // The signal is queued as a dispatcher operation, not set directly, so the constructor
            // returns only once Dispatcher.Run is actually processing the queue.
            _dispatcher.InvokeAsync(((AutoResetEvent)running).Set);
            // Blocks until the dispatcher shuts down, for example through BeginInvokeShutdown in
            // ShutdownAsync.
            Dispatcher.Run();

            // Clearing the fields and pulsing happen together under the lock. ShutdownAsync holds
            // the lock while it waits, and Monitor.Wait releases it, so this pulse reaches that
            // waiter.
            lock (_syncRoot)
            {
                _worker = null;
                _dispatcher = null;

                // Pulse wakes the waiter in ShutdownAsync, so Monitor.Wait returns true and the
                // thread is not aborted.
                Monitor.Pulse(_syncRoot);
            }

            // Exit is raised after the lock is released and after the fields are cleared, so
            // handlers see HasShutdownCompleted as true.
            OnExit();
        }

        /// <summary>
        /// Occurs after the worker thread has completely shut down.
        /// </summary>
        public event EventHandler Exit;

        /// <summary>
        /// Provides a task scheduler that is associated with the current synchronization context, i.e., the synchronized worker thread.
        /// </summary>
        public TaskScheduler TaskScheduler
        {
            get
            {
                // FromCurrentSynchronizationContext captures the context of the calling thread.
                // Off the worker thread, the call is run on the worker through Invoke so the
                // scheduler posts work to the worker's dispatcher and not to the caller's context.
                var dispatcher = GetDispatcher();
                return dispatcher.CheckAccess() ? TaskScheduler.FromCurrentSynchronizationContext() : dispatcher.Invoke(TaskScheduler.FromCurrentSynchronizationContext);
            }
        }

        /// <summary>
        /// Determines whether the calling thread is the thread associated with this 
        /// synchronized worker thread. 
        /// </summary>
        /// <returns>True whether the calling thread is the worker thread, otherwise false.</returns>
        public bool CheckAccess()
        {
            // After shutdown _dispatcher is null and this returns false.
            var dispatcher = _dispatcher;
            return dispatcher != null && dispatcher.CheckAccess();
        }

        /// <summary>
        /// Throws a <see cref="InvalidOperationException"/> when shutdown has already been started or completed.
        /// </summary>
        private void CheckIfNotShutdown()
        {
            // This check is not taken under _syncRoot, so shutdown can still begin between this
            // check and the following dispatch.
            var dispatcher = _dispatcher;
            if (dispatcher == null || dispatcher.HasShutdownStarted || dispatcher.HasShutdownFinished)
            {
                throw new InvalidOperationException("Synchronized worker is shut down or shutdown is in progress!");
            }
        }

        private Dispatcher GetDispatcher()
        {
            var dispatcher = _dispatcher;
            if (dispatcher == null)
            {
                throw new InvalidOperationException("Synchronized worker is shut down or shutdown is in progress!");
            }
            return dispatcher;
        }

        /// <summary>
        /// Determines whether the shutdown has completed. If the value is false (there is still
        /// an message loop that the synchronized worker is dispatched to), other members should raise
        /// an <see cref="InvalidOperationException"/>.
        /// </summary>
        public bool HasShutdownCompleted
        {
            // This is true only after MessageLoop or a timed out ShutdownAsync has cleared
            // _dispatcher.
            get { return _dispatcher == null; }
        }

        /// <summary>
        /// Determines whether the shutdown has been started for the message loop of this synchronized worker.
        /// </summary>
        public bool HasShutdownStarted
        {
            // _shutdownTask is reset to null when the shutdown task ends. After a shutdown
            // finishes, this reads false and HasShutdownCompleted reads true.
            get { return _shutdownTask != null; }
        }

        /// <summary>
        /// Gets the <see cref="System.Windows.Threading.Dispatcher"/> of the synchronized worker thread.
        /// </summary>
        protected Dispatcher Dispatcher
        {
            get { return _dispatcher; }
        }

        /// <summary>
        /// Executes the specified delegate synchronously on the worker thread.
        /// </summary>
        /// <param name="action">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        public void Invoke(Action action)
        {
            CheckIfNotShutdown();

            DoInvoke(action);
        }

        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments, 
        /// at the specified priority on the worker thread.
        /// </summary>
        /// <param name="action">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        public void Invoke(Action action, DispatcherPriority priority)
        {
            CheckIfNotShutdown();

            DoInvoke(action, priority);
        }

        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments,
        /// at the specified priority on the worker thread.
        /// </summary>
        /// <param name="action">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <param name="token">The CancellationToken to associate with this operation.</param>
        public void Invoke(Action action, DispatcherPriority priority, CancellationToken token)
        {
            CheckIfNotShutdown();

            DoInvoke(action, priority, token);
        }

        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments,
        /// at the specified priority on the worker thread, with a 
        /// time-out.
        /// </summary>
        /// <param name="action">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <param name="token">The CancellationToken to associate with this operation.</param>
        /// <param name="timeout">The amount of time to wait for the operation to complete.</param>
        public void Invoke(Action action, DispatcherPriority priority, CancellationToken token, TimeSpan timeout)
        {
            CheckIfNotShutdown();

            DoInvoke(action, priority, token, timeout);
        }

        /// <summary>
        /// Executes the specified delegate synchronously.
        /// </summary>
        /// <typeparam name="TResult">The result type of the operation.</typeparam>
        /// <param name="func">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <returns>The return value from the delegate being invoked or null if the delegate has no return value.</returns>
        public TResult Invoke<TResult>(Func<TResult> func)
        {
            CheckIfNotShutdown();

            return DoInvoke(func);
        }

        /// <summary>
        /// Executes the specified delegate synchronously on the worker thread.
        /// </summary>
        /// <param name="method">A delegate to a method that takes parameters specified in args, which
        /// is pushed onto the Dispatcher event queue.</param>
        /// <param name="args">An array of objects to pass as arguments to the given method.</param>
        /// <returns>The return value from the delegate being invoked or null if the delegate has no return value.</returns>
        public object Invoke(Delegate method, params object[] args)
        {
            CheckIfNotShutdown();

            return DoInvoke(method, args);
        }

        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments, at the 
        /// specified priority on the worker thread.
        /// </summary>
        /// <typeparam name="TResult">The result type of the operation.</typeparam>
        /// <param name="func">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <returns>The return value from the delegate being invoked or null if the delegate has no return value.</returns>
        public TResult Invoke<TResult>(Func<TResult> func, DispatcherPriority priority)
        {
            CheckIfNotShutdown();

            return DoInvoke(func, priority);
        }

        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments, at the 
        /// specified priority on the worker thread, with the specified token.
        /// </summary>
        /// <typeparam name="TResult">The result type of the operation.</typeparam>
        /// <param name="func">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the call. If this 
        /// operation has already started, the token will be ignored.</param>
        /// <returns>The return value from the delegate being invoked or null if the delegate has no return value.</returns>
        public TResult Invoke<TResult>(Func<TResult> func, DispatcherPriority priority, CancellationToken cancellationToken)
        {
            CheckIfNotShutdown();

            return DoInvoke(func, priority, cancellationToken);
        }

        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments, at the 
        /// specified priority on the worker thread, with the specified token.
        /// </summary>
        /// <typeparam name="TResult">The result type of the operation.</typeparam>
        /// <param name="func">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the call. If this 
        /// operation has already started, the token will be ignored.</param>
        /// <param name="timeout">The amount of time to wait for the operation to complete.</param>
        /// <returns>The return value from the delegate being invoked or null if the delegate has no return value.</returns>
        public TResult Invoke<TResult>(Func<TResult> func, DispatcherPriority priority, CancellationToken cancellationToken, TimeSpan timeout)
        {
            CheckIfNotShutdown();

            return DoInvoke(func, priority, cancellationToken, timeout);
        }

        /// <summary>
        /// Executes the specified delegate asynchronously on the worker thread.
        /// </summary>
        /// <param name="action">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <returns>A DispatcherOperation that represents the result of the Invoke.</returns>
        public DispatcherOperation InvokeAsync(Action action)
        {
            CheckIfNotShutdown();

            return DoInvokeAsync(action);
        }

        /// <summary>
        /// Executes the specified delegate asynchronously on the worker thread.
        /// </summary>
        /// <param name="action">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <returns>A DispatcherOperation that represents the result of the Invoke.</returns>
        public DispatcherOperation InvokeAsync(Action action, DispatcherPriority priority)
        {
            CheckIfNotShutdown();

            return DoInvokeAsync(action, priority);
        }

        /// <summary>
        ///  Executes the specified delegate asynchronously on the worker thread.
        /// </summary>
        /// <param name="action">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the call. If this 
        /// operation has already started, the token will be ignored.</param>
        /// <returns>A DispatcherOperation that represents the result of the Invoke.</returns>
        public DispatcherOperation InvokeAsync(Action action, DispatcherPriority priority, CancellationToken cancellationToken)
        {
            CheckIfNotShutdown();

            return DoInvokeAsync(action, priority, cancellationToken);
        }

        /// <summary>
        /// Executes the specified delegate asynchronously on the worker thread.
        /// </summary>
        /// <typeparam name="TResult">The result type of the operation.</typeparam>
        /// <param name="func">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <returns>A DispatcherOperation that represents the result of the Invoke.</returns>
        public DispatcherOperation<TResult> InvokeAsync<TResult>(Func<TResult> func)
        {
            CheckIfNotShutdown();

            return DoInvokeAsync(func);
        }

        /// <summary>
        /// Executes the specified delegate asynchronously with the specified arguments, 
        /// at the specified priority on the worker thread.
        /// </summary>
        /// <typeparam name="TResult">The result type of the operation.</typeparam>
        /// <param name="func">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <returns>A DispatcherOperation that represents the result of the Invoke.</returns>
        public DispatcherOperation<TResult> InvokeAsync<TResult>(Func<TResult> func, DispatcherPriority priority)
        {
            CheckIfNotShutdown();

            return DoInvokeAsync(func, priority);
        }

        /// <summary>
        /// Executes the specified delegate asynchronously with the specified arguments, 
        /// at the specified priority on the worker thread, with the specified token.
        /// </summary>
        /// <typeparam name="TResult">The result type of the operation.</typeparam>
        /// <param name="func">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the call. If this 
        /// operation has already started, the token will be ignored.</param>
        /// <returns>A DispatcherOperation that represents the result of the Invoke.</returns>
        public DispatcherOperation<TResult> InvokeAsync<TResult>(Func<TResult> func, DispatcherPriority priority, CancellationToken cancellationToken)
        {
            CheckIfNotShutdown();

            return DoInvokeAsync(func, priority, cancellationToken);
        }

        /// <summary>
        /// Clears the <see cref="System.Windows.Threading.Dispatcher"/> event queue of its contents and halts
        /// the asynchronous processing of the threads message loop. Already executing operations are not stopped.
        /// </summary>
        /// <param name="timeout">Specifies a timeout in milliseconds to wait until the shutdown process is 
        /// completed. If the value is -1 the call blocks until the worker thread has stopped or its Dispatcher has stopped.
        /// <para/>
        /// If a timeout occurred the worker thread is aborted and the Dispatcher object is invalidated. All subsequent
        /// operations will throw a <see cref="InvalidOperationException"/>.</param>
        /// <returns>The task that is used for shut down process. Any awaiter is only fired if the worker thread has stopped
        /// or the timeout was exceeded.</returns>
        public Task ShutdownAsync(int timeout = -1)
        {
            // The check and the start of the shutdown task happen under one lock, so two
            // concurrent calls cannot both start a shutdown.
            lock (_syncRoot)
            {
                if (HasShutdownStarted || HasShutdownCompleted)
                {
                    // A second call returns the running shutdown task, or a completed task once
                    // the worker has stopped.
                    return _shutdownTask ?? Task.CompletedTask;
                }

                return _shutdownTask = Task.Run(() =>
                {
                    // The inner task takes the lock again. This is needed because Monitor.Wait
                    // below must own the lock and MessageLoop must take the same lock before it
                    // can pulse.
                    lock (_syncRoot)
                    {
                        try
                        {
                            // The worker may have ended between the outer check and this task
                            // starting, in which case there is nothing to shut down.
                            if (_dispatcher == null)
                            {
                                return;
                            }

                            // Send priority puts the shutdown ahead of queued work, so pending
                            // operations are dropped. An operation that is already running still
                            // finishes first.
                            _dispatcher.BeginInvokeShutdown(DispatcherPriority.Send);

                            // Monitor.Wait releases _syncRoot so MessageLoop can enter and pulse.
                            // A timeout of -1 waits forever. A true result means the worker
                            // cleared its own fields.
                            if (Monitor.Wait(_syncRoot, timeout)) return;

                            try
                            {
                                // Any exception from Abort is swallowed, so the timeout path
                                // always goes on to clear the fields.
                                _worker.Abort();
                            }
                            catch
                            {
                                // ignored
                            }

                            // The fields are cleared by hand because an aborted thread may never
                            // reach the cleanup in MessageLoop. Every later call then fails the
                            // shutdown check.
                            _dispatcher = null;
                            _worker = null;
                        }
                        finally
                        {
                            // This runs on every path and restores HasShutdownStarted to false. It
                            // is safe under the lock because the outer code stores _shutdownTask
                            // only while holding the same lock.
                            _shutdownTask = null;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Raises the <see cref="Exit"/> event.
        /// </summary>
        protected virtual void OnExit()
        {
            // The handler list is copied into a local by the null conditional operator, so a
            // handler removed at the same moment does not cause a null reference.
            Exit?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Executes the specified delegate synchronously on the threads this synchronized worker is associated with.
        /// </summary>
        /// <param name="action">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        protected virtual void DoInvoke(Action action)
        {
            GetDispatcher().Invoke(action);
        }

        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments, at the 
        /// specified priority on the threads this synchronized worker is associated with.
        /// </summary>
        /// <param name="action">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        protected virtual void DoInvoke(Action action, DispatcherPriority priority)
        {
            GetDispatcher().Invoke(action, priority);
        }

        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments, at the specified priority on
        /// the threads this synchronized worker is associated with.
        /// </summary>
        /// <param name="action">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <param name="token">The CancellationToken to associate with this operation.</param>
        protected virtual void DoInvoke(Action action, DispatcherPriority priority, CancellationToken token)
        {
            GetDispatcher().Invoke(action, priority, token);
        }

        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments, at the specified priority on
        /// the threads this synchronized worker is associated with.
        /// </summary>
        /// <param name="action">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <param name="token">The CancellationToken to associate with this operation.</param>
        /// <param name="timeout">The amount of time to wait for the operation to complete.</param>
        protected virtual void DoInvoke(Action action, DispatcherPriority priority, CancellationToken token, TimeSpan timeout)
        {
            GetDispatcher().Invoke(action, priority, token, timeout);
        }

        /// <summary>
        /// Executes the specified delegate synchronously on the threads this synchronized worker is associated with.
        /// </summary>
        /// <param name="method">A delegate to a method that takes parameters specified in args, which
        /// is pushed onto the Dispatcher event queue.</param>
        /// <param name="args">An array of objects to pass as arguments to the given method.</param>
        /// <returns>The return value from the delegate being invoked or null if the delegate has no return value.</returns>
        protected virtual object DoInvoke(Delegate method, params object[] args)
        {
            return GetDispatcher().Invoke(method, args);
        }

        /// <summary>
        /// Executes the specified delegate synchronously on the threads this synchronized worker is associated with.
        /// </summary>
        /// <typeparam name="TResult">The result type of the operation.</typeparam>
        /// <param name="func">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <returns>The return value from the delegate being invoked or null if the delegate has no return value.</returns>
        protected virtual TResult DoInvoke<TResult>(Func<TResult> func)
        {
            return GetDispatcher().Invoke(func);
        }

        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments, at the 
        /// specified priority on the threads this synchronized worker is associated with.
        /// </summary>
        /// <typeparam name="TResult">The result type of the operation.</typeparam>
        /// <param name="func">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <returns>The return value from the delegate being invoked or null if the delegate has no return value.</returns>
        protected virtual TResult DoInvoke<TResult>(Func<TResult> func, DispatcherPriority priority)
        {
            return GetDispatcher().Invoke(func, priority);
        }

        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments, at the 
        /// specified priority on the threads this synchronized worker is associated with.
        /// </summary>
        /// <typeparam name="TResult">The result type of the operation.</typeparam>
        /// <param name="func">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the call. If this 
        /// operation has already started, the token will be ignored.</param>
        /// <returns>The return value from the delegate being invoked or null if the delegate has no return value.</returns>
        protected virtual TResult DoInvoke<TResult>(Func<TResult> func, DispatcherPriority priority, CancellationToken cancellationToken)
        {
            return GetDispatcher().Invoke(func, priority, cancellationToken);
        }

        /// <summary>
        /// Executes the specified delegate synchronously with the specified arguments, at the
        /// specified priority on the worker thread, with the specified token.
        /// </summary>
        /// <typeparam name="TResult">The result type of the operation.</typeparam>
        /// <param name="func">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the call. If this 
        /// operation has already started, the token will be ignored.</param>
        /// <param name="timeout">The amount of time to wait for the operation to complete.</param>
        /// <returns>The return value from the delegate being invoked or null if the delegate has no return value.</returns>
        protected virtual TResult DoInvoke<TResult>(Func<TResult> func, DispatcherPriority priority, CancellationToken cancellationToken, TimeSpan timeout)
        {
            return GetDispatcher().Invoke(func, priority, cancellationToken, timeout);
        }

        /// <summary>
        /// Executes the specified delegate asynchronously on the threads this synchronized worker is associated with.
        /// </summary>
        /// <param name="action">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <returns>A DispatcherOperation that represents the result of the Invoke.</returns>
        protected virtual DispatcherOperation DoInvokeAsync(Action action)
        {
            return GetDispatcher().InvokeAsync(action);
        }

        /// <summary>
        /// Executes the specified delegate asynchronously with the specified arguments, at the 
        /// specified priority on the threads this synchronized worker is associated with.
        /// </summary>
        /// <param name="action">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <returns>A DispatcherOperation that represents the result of the Invoke.</returns>
        protected virtual DispatcherOperation DoInvokeAsync(Action action, DispatcherPriority priority)
        {
            return GetDispatcher().InvokeAsync(action, priority);
        }

        /// <summary>
        /// Executes the specified delegate asynchronously with the specified arguments, 
        /// at the specified priority on the threads this synchronized worker is associated with.
        /// </summary>
        /// <param name="action">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the call. If this 
        /// operation has already started, the token will be ignored.</param>
        /// <returns>A DispatcherOperation that represents the result of the Invoke.</returns>
        protected virtual DispatcherOperation DoInvokeAsync(Action action, DispatcherPriority priority, CancellationToken cancellationToken)
        {
            return GetDispatcher().InvokeAsync(action, priority, cancellationToken);
        }

        /// <summary>
        /// Executes the specified delegate asynchronously on the threads this synchronized worker is associated with.
        /// </summary>
        /// <typeparam name="TResult">The result type of the operation.</typeparam>
        /// <param name="func">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <returns>A DispatcherOperation that represents the result of the Invoke.</returns>
        protected virtual DispatcherOperation<TResult> DoInvokeAsync<TResult>(Func<TResult> func)
        {
            return GetDispatcher().InvokeAsync(func);
        }

        /// <summary>
        /// Executes the specified delegate asynchronously with the specified arguments, 
        /// at the specified priority on the threads this synchronized worker is associated with.
        /// </summary>
        /// <typeparam name="TResult">The result type of the operation.</typeparam>
        /// <param name="func">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <returns>A DispatcherOperation that represents the result of the Invoke.</returns>
        protected virtual DispatcherOperation<TResult> DoInvokeAsync<TResult>(Func<TResult> func, DispatcherPriority priority)
        {
            return GetDispatcher().InvokeAsync(func, priority);
        }

        /// <summary>
        /// Executes the specified delegate asynchronously with the specified arguments, 
        /// at the specified priority on the threads this synchronized worker is associated with.
        /// </summary>
        /// <typeparam name="TResult">The result type of the operation.</typeparam>
        /// <param name="func">A delegate to a method that takes no arguments, which is pushed onto the 
        /// <see cref="Dispatcher"/> event queue.</param>
        /// <param name="priority">The priority, relative to the other pending operations in the
        /// event queue of the Dispatcher.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the call. If this 
        /// operation has already started, the token will be ignored.</param>
        /// <returns>A DispatcherOperation that represents the result of the Invoke.</returns>
        protected virtual DispatcherOperation<TResult> DoInvokeAsync<TResult>(Func<TResult> func, DispatcherPriority priority, CancellationToken cancellationToken)
        {
            return GetDispatcher().InvokeAsync(func, priority, cancellationToken);
        }
    }
}
