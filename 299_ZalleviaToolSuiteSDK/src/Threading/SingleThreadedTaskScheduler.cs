/*
 * Schedules tasks onto one BackgroundItemWorker created as an STA thread with the given name and
 * priority. Queued tasks are added to the worker, which hands each one back through its Process
 * event to TryExecuteTask, and its Idle event is raised again as this scheduler's Idle. Inlining
 * is allowed only when the worker's CheckAccess returns true. The Run helpers start delegates here
 * with DenyChildAttach, unwrapping those that return tasks, and Dispose detaches the handlers and
 * shuts the worker down.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Threading
{
    public sealed class SingleThreadedTaskScheduler : TaskScheduler, IDisposable
    {
        private readonly BackgroundItemWorker<Task> _taskWorker;
        private bool _disposed;

        public SingleThreadedTaskScheduler(string threadName = "TaskWorker", ThreadPriority priority = ThreadPriority.Normal)
        {
            _taskWorker = new BackgroundItemWorker<Task>(threadName, priority, ApartmentState.STA);
            _taskWorker.Process += OnProcess;
            _taskWorker.Idle += OnIdle;
        }

        public event EventHandler Idle;

        private void OnIdle(object sender, EventArgs e)
        {
            Idle?.Invoke(this, EventArgs.Empty);
        }

        private void OnProcess(object sender, Task task)
        {
            TryExecuteTask(task);
        }

        public override int MaximumConcurrencyLevel => 1;

        protected override void QueueTask(Task task)
        {
            _taskWorker.Add(task);
        }

        protected override bool TryDequeue(Task task)
        {
            return _taskWorker.Remove(task);
        }

        public bool CheckAccess()
        {
            return _taskWorker.CheckAccess();
        }

        /// <summary>
        /// Returning false leaves the task to the worker; after a queued task runs inline
        /// successfully, it is also removed from the worker's items.
        /// </summary>
        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            if (!_taskWorker.CheckAccess())
            {
                return false;
            }

            var success = TryExecuteTask(task);
            if (success && taskWasPreviouslyQueued)
            {
                _taskWorker.Remove(task);
            }

            return success;
        }


        protected override IEnumerable<Task> GetScheduledTasks()
        {
            return _taskWorker.GetWaitingItems();
        }

        public bool IsIdle
        {
            get => _taskWorker.IsIdle;
        }

        public Task Run(Action action, CancellationToken ct = default)
        {
            return Task.Factory.StartNew(action, ct, TaskCreationOptions.DenyChildAttach, this);
        }
        
        /// <summary>
        /// Unwrap returns a proxy that completes with the task produced by asyncAction, not as soon
        /// as the delegate returns it.
        /// </summary>
        public Task Run(Func<Task> asyncAction, CancellationToken ct = default)
        {
            return Task.Factory.StartNew(asyncAction, ct, TaskCreationOptions.DenyChildAttach, this).Unwrap();
        }
        
        public Task<T> Run<T>(Func<T> func, CancellationToken ct = default)
        {
            return Task.Factory.StartNew(func, ct, TaskCreationOptions.DenyChildAttach, this);
        }
        
        public Task<T> Run<T>(Func<Task<T>> asyncFunc, CancellationToken ct = default)
        {
            return Task.Factory.StartNew(asyncFunc, ct, TaskCreationOptions.DenyChildAttach, this).Unwrap();
        }



        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            // The flag is set first, so any further Dispose call returns at once.
            _disposed = true;

            _taskWorker.Process -= OnProcess;
            _taskWorker.Idle -= OnIdle;
                
            _taskWorker.Shutdown(-1);
        }
    }
}
