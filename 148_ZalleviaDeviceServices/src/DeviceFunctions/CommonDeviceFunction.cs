/*
 * Base for device functions that may only run while the CanExecute flag is true. Work starts
 * through TryStartConcurrency or WaitStartConcurrencyAsync, which call the StartConcurrency hook
 * only while the flag is set. Otherwise a caller parks a TaskCompletionSource in _waitingTasks.
 * When the flag flips from false to true, the setter completes every parked task and drops the
 * list, and each woken caller tries again. The flag, the list and the start hook all share one
 * lock. Subclasses react to GlobalConcurrencies changes by overriding
 * OnGlobalConcurrenciesChanged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    public abstract partial class CommonDeviceFunction : ServiceBase, IDeviceFunction
    {
        protected ILog Logger { get; } = ToolLog4Net.LogManager.GetLogger(12345, "BugLogger");
        public virtual KeyValuePair<string, string>[] Headers { get; set; } = null;

        bool _canExecute = true;
        /// <summary>
        /// Created on the first wait and reset to null once its tasks are released, so null means
        /// nobody is waiting.
        /// </summary>
        List<TaskCompletionSource<bool>> _waitingTasks = null;
        readonly FastReaderWriterLock _lock = new FastReaderWriterLock();

        protected CommonDeviceFunction(string name = "UnknownDeviceFunction")
        {
            Name = name;
            // Changed keeps its handlers' targets weakly, so this subscription does not keep the
            // instance alive.
            GlobalConcurrencies.Changed += (s, e) => OnGlobalConcurrenciesChanged();
        }

        protected virtual void OnGlobalConcurrenciesChanged()
        {
        }

        /// <summary>
        /// Returns a completed task while CanExecute is true, and otherwise a task that finishes at
        /// the next flip to true. The check and the enlisting run under the same lock as the
        /// setter, so a flip cannot happen in between and leave the new task waiting forever.
        /// </summary>
        protected Task WaitCanExecuteAsync()
        {
            return _lock.DoWrite(() =>
            {
                if (CanExecute)
                {
                    return Task.CompletedTask;
                }

                if (_waitingTasks == null)
                {
                    _waitingTasks = new List<TaskCompletionSource<bool>>();
                }

                var tcs = new TaskCompletionSource<bool>();
                _waitingTasks.Add(tcs);

                return tcs.Task;
            });
        }

        /// <summary>
        /// Loops because a woken caller can find the flag false again when it retries, for example
        /// when another woken caller started first and a subclass cleared the flag in response.
        /// </summary>
        protected async Task WaitStartConcurrencyAsync()
        {
            while (true)
            {
                if (TryStartConcurrency())
                {
                    break;
                }

                await WaitCanExecuteAsync();
            }
        }

        /// <summary>
        /// StartConcurrency runs inside the lock, so no setter call can land between the check and
        /// the start.
        /// </summary>
        protected bool TryStartConcurrency()
        {
            return _lock.DoWrite(() =>
            {
                if (CanExecute)
                {
                    StartConcurrency();
                    return true;
                }

                return false;
            });
        }

        protected virtual void StartConcurrency()
        {
        }

        protected virtual void StopConcurrency()
        {
        }

        public bool CanExecute
        {
            get { return _canExecute; }
            set
            {
                _lock.EnterWriteLock();
                try
                {
                    if (value == this._canExecute)
                    {
                        return;
                    }

                    _canExecute = value;
                    // Handlers run while the write lock is still held.
                    CanExecuteChanged?.Invoke(this, EventArgs.Empty);

                    // A flip to false, or a flip with nobody waiting, has nothing to release, and
                    // parked tasks stay pending until the next flip to true.
                    if (!_canExecute || _waitingTasks == null)
                    {
                        return;
                    }

                    foreach (var task in _waitingTasks)
                    {
                        task.TrySetResult(true);
                    }

                    _waitingTasks = null;
                }
                finally
                {
                    _lock.ExitWriteLock();
                }
            }
        }

        public virtual string Name { get; }

        public event EventHandler CanExecuteChanged;
    }
}
