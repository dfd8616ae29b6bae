using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Threading
{
    /// <summary>
    /// Encapsulates a <see cref="Task"/> chain and provides a <see cref="Run(Action,CancellationToken,TaskScheduler)"/>
    /// method to execute multiple background jobs one by one without requiring complex Wait() mechanisms.
    /// <para/>
    /// This class is thread-safe.
    /// </summary>
    public class SynchronizedTaskRunner
    {
        /// <summary>
        /// PreferFairness hints the scheduler to run tasks roughly in queue order, and
        /// DenyChildAttach keeps tasks started inside a job from attaching to it, so a job's task
        /// completes when its own delegate returns.
        /// </summary>
        public const TaskContinuationOptions DefaultContinuationOptions = TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach | TaskContinuationOptions.LazyCancellation;
        readonly object _syncRoot = new object();
        readonly Action<Exception> _unhandledExceptionLogAction;
        readonly TaskContinuationOptions _defaultContinuationOptions;
        readonly TaskScheduler _defaultScheduler;
        /// <summary>
        /// The chain starts from an already completed task, so the first job queued can start at
        /// once. The field is only read or written under _syncRoot.
        /// </summary>
        Task _lastScheduledTask = Task.CompletedTask;

        /// <summary>
        /// Initializes a new instance of the <see cref="SynchronizedTaskRunner"/> class.
        /// </summary>
        /// <param name="unhandledExceptionLogAction">An action that is called on a background thread in order to log a potential exception.</param>
        /// <param name="defaultScheduler">Default <see cref="TaskScheduler"/> used for start the given tasks.</param>
        /// <param name="defaultContinuationOptions">Task continuation options used for the story board tasks.</param>
        public SynchronizedTaskRunner(Action<Exception> unhandledExceptionLogAction = null, TaskScheduler defaultScheduler = null, TaskContinuationOptions defaultContinuationOptions = DefaultContinuationOptions)
        {
            _unhandledExceptionLogAction = unhandledExceptionLogAction;
            _defaultContinuationOptions = defaultContinuationOptions;
            // A null scheduler falls back to the thread pool scheduler, so _defaultScheduler is
            // never null.
            _defaultScheduler = defaultScheduler ?? TaskScheduler.Default;
        }

        /// <summary>
        /// The last task in the story board which is on hold if all remaining <see cref="Task"/>s are executed.
        /// <para/>
        /// Note that the value could change if a new task is scheduled.
        /// </summary>
        public Task LastScheduledTask
        {
            get
            {
                // The lock makes a read from another thread see the latest task written by Run and
                // not a stale reference.
                lock (_syncRoot)
                {
                    return _lastScheduledTask;
                }
            }
        }

        /// <summary>
        /// Appends an action to the task chain which is executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <param name="action">The delegate to execute.</param>
        /// <returns>The newly scheduled <see cref="T:System.Threading.Tasks.Task" />.</returns>
        public Task Run(Action action)
        {
            return Run(action, CancellationToken.None, _defaultScheduler);
        }

        /// <summary>
        /// Appends an asynchronous action to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <param name="asyncFunc">The instance of <see cref="Func{Task}"/> to execute.</param>
        /// <returns>The newly scheduled <see cref="Task" />. Note that this method doesn't wait for initialization of inner task.</returns>
        /// <seealso cref="System.Threading.Tasks.TaskExtensions.Unwrap(Task{Task})"/>
        public Task Run(Func<Task> asyncFunc)
        {
            return Run(asyncFunc, CancellationToken.None, _defaultScheduler);
        }

        /// <summary>
        /// Appends an action to the task chain which is executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <param name="action">The delegate to execute.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <returns>The newly scheduled <see cref="T:System.Threading.Tasks.Task" />.</returns>
        public Task Run(Action action, CancellationToken cancellationToken)
        {
            return Run(action, cancellationToken, _defaultScheduler);
        }

        /// <summary>
        /// Appends an action to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <param name="action">The delegate to execute.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <param name="taskScheduler">The <see cref="T:System.Threading.Tasks.TaskScheduler" />
        /// that is used to schedule the task that executes the runner upon any cancellation requests.</param>
        /// <returns>The newly scheduled <see cref="T:System.Threading.Tasks.Task" />.</returns>
        public Task Run(Action action, CancellationToken cancellationToken, TaskScheduler taskScheduler)
        {
            Task t;

            // Reading the tail, chaining the new job onto it and storing the new tail happen as
            // one step under the lock. Two callers racing here would otherwise both continue from
            // the same tail and their jobs could run in parallel or out of order.
            lock (_syncRoot)
            {
                // Swapping a finished tail for Task.CompletedTask drops the reference to the
                // finished task and its result, so a long idle runner does not keep the last job's
                // result or exception alive.
                ReleaseTaskChain();
                // The continuation runs whether the previous job succeeded, failed or was
                // cancelled, because no OnlyOnRanToCompletion style option is set. One failing job
                // therefore never blocks the jobs queued after it.
                t = _lastScheduledTask.ContinueWith(_ => action(), cancellationToken, _defaultContinuationOptions, taskScheduler);
                _lastScheduledTask = t;
            }

            // The log action is attached outside the lock, because attaching it does not change
            // the chain order and so does not need the lock.
            if (_unhandledExceptionLogAction != null)
            {
                t.ApplyExceptionHandler(_unhandledExceptionLogAction);
            }

            return t;
        }

        /// <summary>
        /// Appends an action with state to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <param name="action">The delegate to execute.</param>
        /// <param name="state">An object representing data to be used by the action.</param>
        /// <returns>The newly scheduled <see cref="T:System.Threading.Tasks.Task" />.</returns>
        public Task Run(Action<object> action, object state)
        {
            return Run(action, state, CancellationToken.None, _defaultScheduler);
        }

        /// <summary>
        /// Appends an action with state to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <param name="action">The delegate to execute.</param>
        /// <param name="state">An object representing data to be used by the action.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <returns>The newly scheduled <see cref="T:System.Threading.Tasks.Task" />.</returns>
        public Task Run(Action<object> action, object state, CancellationToken cancellationToken)
        {
            return Run(action, state, cancellationToken, _defaultScheduler);
        }

        /// <summary>
        /// Appends an action with state to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <param name="action">The delegate to execute.</param>
        /// <param name="state">An object representing data to be used by the action.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <param name="taskScheduler">The <see cref="T:System.Threading.Tasks.TaskScheduler" />
        /// that is used to schedule the task that executes the runner upon any cancellation requests.</param>
        /// <returns>The newly scheduled <see cref="T:System.Threading.Tasks.Task" />.</returns>
        public Task Run(Action<object> action, object state, CancellationToken cancellationToken, TaskScheduler taskScheduler)
        {
            Task t;

            lock (_syncRoot)
            {
                ReleaseTaskChain();
                // The state overload passes state through ContinueWith so the lambda captures only
                // action and not the state value.
                t = _lastScheduledTask.ContinueWith((_, s) => action(s), state, cancellationToken, _defaultContinuationOptions, taskScheduler);
                _lastScheduledTask = t;
            }

            if (_unhandledExceptionLogAction != null)
            {
                t.ApplyExceptionHandler(_unhandledExceptionLogAction);
            }

            return t;
        }

        /// <summary>
        /// Appends an asynchronous action to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <param name="asyncFunc">An instance of <see cref="Func{Task}"/> to execute.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <returns>The newly scheduled <see cref="Task" />. Note that this method doesn not wait for initialization of inner task.</returns>
        /// <seealso cref="System.Threading.Tasks.TaskExtensions.Unwrap(Task{Task})"/>
        public Task Run(Func<Task> asyncFunc, CancellationToken cancellationToken)
        {
            return Run(asyncFunc, cancellationToken, _defaultScheduler);
        }

        /// <summary>
        /// Appends an asynchronous action to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <param name="asyncFunc">An instance of <see cref="Func{Task}"/> to execute.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <param name="taskScheduler">The <see cref="T:System.Threading.Tasks.TaskScheduler" />
        /// that is used to schedule the task that executes the runner upon any cancellation requests.</param>
        /// <returns>The newly scheduled <see cref="Task" />. Note that this method doesn't wait for initialization of inner task.</returns>
        /// <seealso cref="System.Threading.Tasks.TaskExtensions.Unwrap(Task{Task})"/>
        public Task Run(Func<Task> asyncFunc, CancellationToken cancellationToken, TaskScheduler taskScheduler)
        {
            Task t;

            lock (_syncRoot)
            {
                ReleaseTaskChain();
                // Unwrap makes the chain tail the inner task returned by asyncFunc. The next job
                // then waits for the whole asynchronous job, not only for the point where
                // asyncFunc returned its first unfinished task.
                t = _lastScheduledTask.ContinueWith(_ => asyncFunc(), cancellationToken, _defaultContinuationOptions, taskScheduler).Unwrap();
                _lastScheduledTask = t;
            }

            if (_unhandledExceptionLogAction != null)
            {
                t.ApplyExceptionHandler(_unhandledExceptionLogAction);
            }

            return t;
        }

        /// <summary>
        /// Appends an asynchronous action with state to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <param name="asyncFunc">An instance of <see cref="Func{Task}"/> to execute.</param>
        /// <param name="state">An object representing data to be used by the action.</param>
        /// <returns>The newly scheduled <see cref="Task" />. Note that this method doesn't wait for initialization of inner task.</returns>
        /// <seealso cref="System.Threading.Tasks.TaskExtensions.Unwrap(Task{Task})"/>
        public Task Run(Func<object, Task> asyncFunc, object state)
        {
            return Run(asyncFunc, state, CancellationToken.None, _defaultScheduler);
        }

        /// <summary>
        /// Appends an asynchronous action with state to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <param name="asyncFunc">An instance of <see cref="Func{Task}"/> to execute.</param>
        /// <param name="state">An object representing data to be used by the action.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <returns>The newly scheduled <see cref="Task" />. Note that this method doesn't wait for initialization of inner task.</returns>
        /// <seealso cref="System.Threading.Tasks.TaskExtensions.Unwrap(Task{Task})"/>
        public Task Run(Func<object, Task> asyncFunc, object state, CancellationToken cancellationToken)
        {
            return Run(asyncFunc, state, cancellationToken, _defaultScheduler);
        }

        /// <summary>
        /// Appends an asynchronous action with state to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <param name="asyncFunc">An instance of <see cref="Func{Task}"/> to execute.</param>
        /// <param name="state">An object representing data to be used by the action.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <param name="taskScheduler">The <see cref="T:System.Threading.Tasks.TaskScheduler" />
        /// that is used to schedule the task that executes the runner upon any cancellation requests.</param>
        /// <returns>The newly scheduled <see cref="Task" />. Note that this method doesn't wait for initialization of inner task.</returns>
        /// <seealso cref="System.Threading.Tasks.TaskExtensions.Unwrap(Task{Task})"/>
        public Task Run(Func<object, Task> asyncFunc, object state, CancellationToken cancellationToken, TaskScheduler taskScheduler)
        {
            Task t;

            lock (_syncRoot)
            {
                ReleaseTaskChain();
                // As in the stateless async overload, Unwrap keeps the next job waiting until the
                // task returned by asyncFunc completes.
                t = _lastScheduledTask.ContinueWith((_, s) => asyncFunc(s), state, cancellationToken, _defaultContinuationOptions, taskScheduler).Unwrap();
                _lastScheduledTask = t;
            }

            if (_unhandledExceptionLogAction != null)
            {
                t.ApplyExceptionHandler(_unhandledExceptionLogAction);
            }

            return t;
        }

        /// <summary>
        /// Appends an action to the task chain which is executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <typeparam name="T">Type of results of the given function.</typeparam>
        /// <param name="func">The function to execute.</param>
        /// <returns>The newly scheduled <see cref="T:System.Threading.Tasks.Task" />.</returns>
        public Task<T> Run<T>(Func<T> func)
        {
            return Run(func, CancellationToken.None, _defaultScheduler);
        }

        /// <summary>
        /// Appends an action to the task chain which is executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <typeparam name="T">Type of results of the given function.</typeparam>
        /// <param name="func">The function to execute.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <returns>The newly scheduled <see cref="T:System.Threading.Tasks.Task" />.</returns>
        public Task<T> Run<T>(Func<T> func, CancellationToken cancellationToken)
        {
            return Run(func, cancellationToken, _defaultScheduler);
        }

        /// <summary>
        /// Appends an action to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <typeparam name="T">Type of results of the given function.</typeparam>
        /// <param name="func">The function to execute.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <param name="taskScheduler">The <see cref="T:System.Threading.Tasks.TaskScheduler" />
        /// that is used to schedule the task that executes the runner upon any cancellation requests.</param>
        /// <returns>The newly scheduled <see cref="T:System.Threading.Tasks.Task" />.</returns>
        public Task<T> Run<T>(Func<T> func, CancellationToken cancellationToken, TaskScheduler taskScheduler)
        {
            Task<T> t;

            lock (_syncRoot)
            {
                ReleaseTaskChain();
                // Task<T> is stored as the tail. Following jobs continue from it whatever its
                // outcome, so a faulted T result stays visible only through the returned task.
                t = _lastScheduledTask.ContinueWith(_ => func(), cancellationToken, _defaultContinuationOptions, taskScheduler);
                _lastScheduledTask = t;
            }

            if (_unhandledExceptionLogAction != null)
            {
                t.ApplyExceptionHandler(_unhandledExceptionLogAction);
            }

            return t;
        }

        /// <summary>
        /// Appends an action with state to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <typeparam name="T">Type of results of the given function.</typeparam>
        /// <param name="func">The delegate to execute.</param>
        /// <param name="state">An object representing data to be used by the action.</param>
        /// <returns>The newly scheduled <see cref="T:System.Threading.Tasks.Task" />.</returns>
        public Task<T> Run<T>(Func<object, T> func, object state)
        {
            return Run(func, state, CancellationToken.None, _defaultScheduler);
        }

        /// <summary>
        /// Appends an action with state to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <typeparam name="T">Type of results of the given function.</typeparam>
        /// <param name="func">The delegate to execute.</param>
        /// <param name="state">An object representing data to be used by the action.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <returns>The newly scheduled <see cref="T:System.Threading.Tasks.Task" />.</returns>
        public Task<T> Run<T>(Func<object, T> func, object state, CancellationToken cancellationToken)
        {
            return Run(func, state, cancellationToken, _defaultScheduler);
        }

        /// <summary>
        /// Appends an action with state to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <typeparam name="T">Type of results of the given function.</typeparam>
        /// <param name="func">The delegate to execute.</param>
        /// <param name="state">An object representing data to be used by the action.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <param name="taskScheduler">The <see cref="T:System.Threading.Tasks.TaskScheduler" />
        /// that is used to schedule the task that executes the runner upon any cancellation requests.</param>
        /// <returns>The newly scheduled <see cref="T:System.Threading.Tasks.Task" />.</returns>
        public Task<T> Run<T>(Func<object, T> func, object state, CancellationToken cancellationToken, TaskScheduler taskScheduler)
        {
            Task<T> t;

            lock (_syncRoot)
            {
                ReleaseTaskChain();
                t = _lastScheduledTask.ContinueWith((_, s) => func(s), state, cancellationToken, _defaultContinuationOptions, taskScheduler);
                _lastScheduledTask = t;
            }

            if (_unhandledExceptionLogAction != null)
            {
                t.ApplyExceptionHandler(_unhandledExceptionLogAction);
            }

            return t;
        }

        /// <summary>
        /// Appends an asynchronous action to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <typeparam name="T">Type of results of the given function.</typeparam>
        /// <param name="asyncFunc">The delegate to execute.</param>
        /// <returns>The newly scheduled <see cref="Task" />. Note that this method doesn't wait for initialization of inner task.</returns>
        /// <seealso cref="System.Threading.Tasks.TaskExtensions.Unwrap{TResult}(Task{Task{TResult}})"/>
        public Task<T> Run<T>(Func<Task<T>> asyncFunc)
        {
            return Run(asyncFunc, CancellationToken.None, _defaultScheduler);
        }

        /// <summary>
        /// Appends an asynchronous action to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <typeparam name="T">Type of results of the given function.</typeparam>
        /// <param name="asyncFunc">The delegate to execute.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <returns>The newly scheduled <see cref="Task" />. Note that this method doesn't wait for initialization of inner task.</returns>
        /// <seealso cref="System.Threading.Tasks.TaskExtensions.Unwrap{TResult}(Task{Task{TResult}})"/>
        public Task<T> Run<T>(Func<Task<T>> asyncFunc, CancellationToken cancellationToken)
        {
            return Run(asyncFunc, cancellationToken, _defaultScheduler);
        }

        /// <summary>
        /// Appends an asynchronous action to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <typeparam name="T">Type of results of the given function.</typeparam>
        /// <param name="asyncFunc">The delegate to execute.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <param name="taskScheduler">The <see cref="T:System.Threading.Tasks.TaskScheduler" />
        /// that is used to schedule the task that executes the runner upon any cancellation requests.</param>
        /// <returns>The newly scheduled <see cref="Task" />. Note that this method doesn't wait for initialization of inner task.</returns>
        /// <seealso cref="System.Threading.Tasks.TaskExtensions.Unwrap{TResult}(Task{Task{TResult}})"/>
        public Task<T> Run<T>(Func<Task<T>> asyncFunc, CancellationToken cancellationToken, TaskScheduler taskScheduler)
        {
            Task<T> t;

            lock (_syncRoot)
            {
                ReleaseTaskChain();
                // Unwrap keeps the next job waiting for the inner Task<T>. Without it a job would
                // count as done when asyncFunc only returned its first unfinished task.
                t = _lastScheduledTask.ContinueWith(_ => asyncFunc(), cancellationToken, _defaultContinuationOptions, taskScheduler).Unwrap();
                _lastScheduledTask = t;
            }

            if (_unhandledExceptionLogAction != null)
            {
                t.ApplyExceptionHandler(_unhandledExceptionLogAction);
            }

            return t;
        }

        /// <summary>
        /// Appends an asynchronous action with state to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <typeparam name="T">Type of results of the given function.</typeparam>
        /// <param name="asyncFunc">The delegate to execute.</param>
        /// <param name="state">An object representing data to be used by the action.</param>
        /// <returns>The newly scheduled <see cref="Task" />. Note that this method doesn't wait for initialization of inner task.</returns>
        /// <seealso cref="System.Threading.Tasks.TaskExtensions.Unwrap{TResult}(Task{Task{TResult}})"/>
        public Task<T> Run<T>(Func<object, Task<T>> asyncFunc, object state)
        {
            return Run(asyncFunc, state, CancellationToken.None, _defaultScheduler);
        }

        /// <summary>
        /// Appends an asynchronous action with state to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <typeparam name="T">Type of results of the given function.</typeparam>
        /// <param name="asyncFunc">The delegate to execute.</param>
        /// <param name="state">An object representing data to be used by the action.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <returns>The newly scheduled <see cref="Task" />. Note that this method doesn't wait for initialization of inner task.</returns>
        /// <seealso cref="System.Threading.Tasks.TaskExtensions.Unwrap{TResult}(Task{Task{TResult}})"/>
        public Task<T> Run<T>(Func<object, Task<T>> asyncFunc, object state, CancellationToken cancellationToken)
        {
            return Run(asyncFunc, state, cancellationToken, _defaultScheduler);
        }

        /// <summary>
        /// Appends an asynchronous action with state to the task chain to be executed in the specified <see cref="T:System.Threading.Tasks.TaskScheduler" />.
        /// </summary>
        /// <typeparam name="T">Type of results of the given function.</typeparam>
        /// <param name="asyncFunc">The delegate to execute.</param>
        /// <param name="state">An object representing data to be used by the action.</param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" />
        /// that is used to cancel the new continuation task.</param>
        /// <param name="taskScheduler">The <see cref="T:System.Threading.Tasks.TaskScheduler" />
        /// that is used to schedule the task that executes the runner upon any cancellation requests.</param>
        /// <returns>The newly scheduled <see cref="Task" />. Note that this method doesn't wait for initialization of inner task.</returns>
        /// <seealso cref="System.Threading.Tasks.TaskExtensions.Unwrap{TResult}(Task{Task{TResult}})"/>
        public Task<T> Run<T>(Func<object, Task<T>> asyncFunc, object state, CancellationToken cancellationToken, TaskScheduler taskScheduler)
        {
            Task<T> t;

            lock (_syncRoot)
            {
                ReleaseTaskChain();
                t = _lastScheduledTask.ContinueWith((_, s) => asyncFunc(s), state, cancellationToken, _defaultContinuationOptions, taskScheduler).Unwrap();
                _lastScheduledTask = t;
            }

            if (_unhandledExceptionLogAction != null)
            {
                t.ApplyExceptionHandler(_unhandledExceptionLogAction);
            }

            return t;
        }

        /// <summary>
        /// Must be called only while holding _syncRoot. Every caller in Run already holds it, which
        /// is why the field access here has no lock of its own.
        /// </summary>
        private void ReleaseTaskChain()
        {
            //ReSharper disable once InconsistentlySynchronizedField
            if (_lastScheduledTask.IsCompleted)
            {
                // Replacing a completed tail does not change ordering, because a continuation on a
                // completed task and on Task.CompletedTask both start at once.
                _lastScheduledTask = Task.CompletedTask;
            }
        }
    }
}
