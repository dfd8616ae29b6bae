using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Zallevia.ToolSuite.SDK.Threading
{
    public class BackgroundItemWorker<T>
    {
        private readonly BlockingCollection<T> _waitingItems;
        /// <summary>
        /// Removal is lazy: items stay in the blocking collection and are skipped when taken, since
        /// BlockingCollection cannot remove arbitrary items.
        /// </summary>
        private readonly HashSet<T> _removedItems;
        private readonly FastReaderWriterLock _lock;
        private readonly CancellationTokenSource _cts;
        private Thread _thread;

        /// <summary>
        /// Initializes a new instance of <see cref="BackgroundItemWorker{T}"/>.
        /// </summary>
        /// <param name="threadName">The name of the thread</param>
        /// <param name="priority">The thread priority</param>
        /// <param name="apartmentState">The apartment state of the thread</param>
        public BackgroundItemWorker(string threadName = null, ThreadPriority priority = ThreadPriority.Normal,
            ApartmentState apartmentState = ApartmentState.STA)
        {
            _waitingItems = new BlockingCollection<T>();
            _removedItems = new HashSet<T>();
            _lock = new FastReaderWriterLock();
            _cts = new CancellationTokenSource();
            // A background thread does not keep the process alive if Shutdown is never called.
            _thread = new Thread(WorkerLoop)
            {
                Name = threadName,
                Priority = priority,
                IsBackground = true
            };
            // TrySet is used so that an unsupported apartment state does not throw; the thread
            // runs in its default apartment instead.
            _thread.TrySetApartmentState(apartmentState);
            _thread.Start();
        }

        // the worker thread loop
        private void WorkerLoop()
        {
            // wait for new items
            while (!_waitingItems.IsCompleted)
            {
                // check if idleing
                IsIdle = _waitingItems.Count == 0;
                // Idle is raised every time the queue is seen empty before blocking, so handlers
                // may run once per drained batch.
                if (IsIdle)
                {
                    // Failures in event handlers are swallowed so the worker loop never dies.
                    try { OnIdle(); } catch { }
                }

                // wait for the next item
                T item;
                try
                {
                    item = _waitingItems.Take(_cts.Token);
                    IsIdle = false;
                }
                catch (OperationCanceledException)
                {
                    // the worker has been cancelled
                    break;
                }
                catch (InvalidOperationException)
                {
                    // the collection has been completed or disposed
                    break;
                }

                try
                {
                    // check if the item has been removed
                    _lock.EnterUpgradeableReadLock();
                    // The write lock is taken only when removals are pending, to keep the common
                    // path on the cheaper upgradeable read lock.
                    if (_removedItems.Count > 0)
                    {
                        try
                        {
                            _lock.EnterWriteLock();
                            // A removed item is dropped once; a duplicate of that item added later
                            // is processed normally.
                            if (_removedItems.Remove(item)) continue;
                        }
                        finally
                        {
                            _lock.ExitWriteLock();
                        }
                    }
                }
                finally
                {
                    _lock.ExitUpgradeableReadLock();
                }

                // process the item
                try
                {
                    OnProcess(item);
                }
                catch (Exception ex)
                {
                    try { OnExceptionOccurred(item, ex); } catch { }
                }
            }
        }

        /// <summary>
        /// Checks whether the calling thread can access this worker thread.
        /// </summary>
        public bool CheckAccess()
        {
            return Thread.CurrentThread == _thread;
        }

        /// <summary>
        /// Occurs when a new item should be processed
        /// </summary>
        public event EventHandler<T> Process;
        /// <summary>
        /// Occurs when no items remain to process
        /// </summary>
        public event EventHandler Idle;
        /// <summary>
        /// Occurs when the worker has an exception
        /// </summary>
        public event EventHandler<ItemExceptionEventArgs<T>> ExceptionOccurred;
        /// <summary>
        /// Raises the Idle event.
        /// </summary>
        protected virtual void OnIdle()
        {
            Idle?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Raises the Process event.
        /// </summary>
        /// <param name="item">The item to process</param>
        protected virtual void OnProcess(T item)
        {
            Process?.Invoke(this, item);
        }
        /// <summary>
        /// Raises the ExceptionOccurred event.
        /// </summary>
        /// <param name="item">The item which caused the error</param>
        /// <param name="ex">The exception</param>
        protected virtual void OnExceptionOccurred(T item, Exception ex)
        {
            ExceptionOccurred?.Invoke(this, new ItemExceptionEventArgs<T>(item, ex));
        }

        /// <summary>
        /// Adds a new item to the worker.
        /// </summary>
        /// <param name="item">The item to add</param>
        public void Add(T item)
        {
            _waitingItems.TryAdd(item);
        }

        /// <summary>
        /// Tries to remove an item from the worker.
        /// </summary>
        /// <param name="item">The item to remove</param>
        /// <returns><value>True</value> if the item has been found and removed successfully; otherwise <value>false</value> is returned.</returns>
        public bool Remove(T item)
        {
            try
            {
                _lock.EnterWriteLock();

                // check if the item exists in the process queue
                return _waitingItems.Contains(item) && _removedItems.Add(item);
            }
            finally
            {
                _lock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Gets all items which are currently waiting for processing.
        /// </summary>
        public IEnumerable<T> GetWaitingItems()
        {
            try
            {
                _lock.EnterReadLock();
                // A snapshot array is returned so that callers do not enumerate the live queue
                // outside the lock.
                return _waitingItems.Where(i => !_removedItems.Contains(i)).ToArray();
            }
            finally
            {
                _lock.ExitReadLock();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the worker is currently idleing.
        /// </summary>
        public bool IsIdle { get; private set; }

        /// <summary>
        /// Shuts down the worker. Wait the specified amount for the background processes to be finished
        /// </summary>
        /// <param name="timeout">The amount of milliseconds to wait for the background processes to complete; specify <value>-1</value> to wait indefinitely.</param>
        public void Shutdown(int timeout = -1)
        {
            // Joining its own thread would deadlock, so this is rejected.
            if (Thread.CurrentThread == _thread)
                throw new InvalidOperationException("Shutdown must not be called from the worker thread!");

            // Completing adding lets the loop drain the remaining items and exit; later Add calls
            // fail silently through TryAdd.
            _waitingItems.CompleteAdding();
            if (_thread == null)
                return;
            if(!_thread.Join(timeout))
            {
                // After the timeout, cancellation stops the wait for the next item, but an item
                // already being processed is still awaited by the unbounded Join.
                _cts.Cancel();
                _thread.Join();
            }
            _thread = null;
        }
    }
}
