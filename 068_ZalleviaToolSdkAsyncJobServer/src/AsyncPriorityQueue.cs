using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Tool.Sdk.AsyncJobServer
{
    /// <summary>
    /// Lower value is higher priority: the SortedDictionary orders keys ascending, so High (1)
    /// dequeues first.
    /// </summary>
    public enum QueuePriority
    {
        High = 1,
        Medium = 2,
        Low = 3,
    }

    /// <summary>
    /// AsyncPriorityQueue - Also used for usage with real-time capable Hid Tool Components.
    /// </summary>
    /// <typeparam name="TPriority">The priority type of the <see cref="AsyncPriorityQueue{TPriority,TValue}"/>. Also used as a key in the underlying sorted list.</typeparam>
    /// <typeparam name="TValue">The value type of the <see cref="AsyncPriorityQueue{TPriority,TValue}"/>. TValue needs to implement <see cref="IAsyncJob"/>Interface.</typeparam>
    public class AsyncPriorityQueue<TPriority, TValue> : IDisposable
        where TValue : IAsyncJob
    {
        private const int DequeueTimeout = 500;
        private const int TaskDelay = 10;
        private readonly object _queueAccessLock = new object();
        private readonly AutoResetEvent _queueAcceessLockEvent = new AutoResetEvent(false);
        private bool _releaseDequeue;

        private SortedDictionary<TPriority, List<TValue>> _asyncSortedDictionary = new SortedDictionary<TPriority, List<TValue>>();
        /// <summary>
        /// The total sum of queue items over all priorities
        /// </summary>
        public int Count => DetermineTotalQueueItems();

        /// <summary>
        /// Check if <see cref="AsyncPriorityQueue{TPriority,TValue}"/> got disposed
        /// </summary>
        public bool IsDisposed { get; set; }

        /// <summary>
        /// Adds an <see cref="IAsyncJob"/> to the queue
        /// </summary>
        /// <param name="priority">Determines the priority of the <see cref="AsyncJob{T}"/> in the queue.</param>
        /// <param name="value"><see cref="AsyncJob{T}"/> to enqueue.</param>
        public void Enqueue(TPriority priority, TValue value)
        {
            lock (_queueAccessLock)
            {
                List<TValue> tempList = null;
                if (!_asyncSortedDictionary.TryGetValue(priority, out tempList))
                {
                    tempList = new List<TValue>();
                    _asyncSortedDictionary.Add(priority, tempList);
                }
                // Re-enqueueing always resets the job to Pending, which makes it eligible for
                // dequeue again.
                value.State = AsyncJobState.Pending;
                value.EnqueueTime = DateTime.UtcNow;
                tempList?.Add(value);
            }
            // Signalled outside the lock so a waiting Dequeue can take the lock at once.
            _queueAcceessLockEvent.Set();
        }


        /// <summary>
        /// Interrupts the dequeing process
        /// </summary>
        public void PulseAndReleaseDequeue()
        {
            // Makes a blocked Dequeue return default instead of a job, letting its worker react to
            // state changes.
            _releaseDequeue = true;
            _queueAcceessLockEvent.Set();
        }

        /// <summary>
        /// Removes the next <see cref="AsyncJob{T}"/> in <see cref="AsyncPriorityQueue{TPriority,TValue}"/> (sorted by <see cref="TPriority"/>) with <see cref="AsyncJobState.Pending"/>
        /// and returns it to the caller. If there are only <see cref="AsyncJob{T}"/>s with another <see cref="IAsyncJob"/> State, these will be removed but not returned.
        /// </summary>
        /// /// <param name="asyncWorker">
        /// The owner of the dequeue operation
        /// </param>
        /// <typeparam name="Tintern">
        /// The asynchronous job type.
        /// </typeparam>
        /// <returns>The TValue Object (will be <see cref="AsyncJob{T}"/>) or <b>default(TValue)</b> of <typeparamref name="TValue"/></returns>
        public TValue Dequeue<Tintern>(AsyncWorker<Tintern> asyncWorker)
        {
            // Clears any earlier release, so a pulse sent before this call has no effect.
            _releaseDequeue = false;
            // Waits in 500 ms slices; a signal ends the wait, and after a timeout the loop checks
            // the queue again.
            while (((_asyncSortedDictionary?.Count ?? 0) == 0) && (!_releaseDequeue) && (!IsDisposed))
            {
                var timeout = _queueAcceessLockEvent.WaitOne(DequeueTimeout);
                Task.Delay(TaskDelay).Wait();
                if (timeout) break;
            }

            if (_releaseDequeue || IsDisposed) return default(TValue);

            TValue returnAsyncJob = default(TValue);
            lock (_queueAccessLock)
            {
                while (_asyncSortedDictionary?.Count > 0)
                {
                    // First key is the highest priority; within it jobs leave in enqueue order.
                    var sortedDictionaryEntry = _asyncSortedDictionary.First();
                    returnAsyncJob = sortedDictionaryEntry.Value[0];
                    sortedDictionaryEntry.Value.RemoveAt(0);
                    if (returnAsyncJob != null) returnAsyncJob.DequeueTime = DateTime.UtcNow;

                    // Empty priority lists are removed so Count == 0 means the queue is empty.
                    if (sortedDictionaryEntry.Value.Count == 0)
                    {
                        sortedDictionaryEntry.Value.TrimExcess();
                        _asyncSortedDictionary.Remove(sortedDictionaryEntry.Key);
                    }

                    // Jobs that are no longer Pending, such as aborted ones, are discarded; if
                    // none is Pending the last one removed is returned and the worker skips it.
                    if (returnAsyncJob?.State == AsyncJobState.Pending)
                        break;
                }
            }
            return returnAsyncJob;
        }

        /// <summary>
        /// Determinates the current content of the queue.
        /// </summary>
        /// <returns>A list representing all queue entries across different priorities</returns>
        public List<TValue> GetCurrentQueueContent()
        {
            var response = new List<TValue>();

            lock (_queueAccessLock)
            {
                // After Dispose the dictionary is null, so an empty list is returned.
                if (_asyncSortedDictionary == null) return response;

                foreach (var priorityEntry in _asyncSortedDictionary)
                {
                    response.AddRange(priorityEntry.Value);
                }
            }

            return response;
        }

        /// <summary>
        /// Disposes the <see cref="AsyncPriorityQueue{TPriority,TValue}"/> - ends all dequeue processes
        /// </summary>
        public void Dispose()
        {
            PulseAndReleaseDequeue();
            IsDisposed = true;
            lock (_queueAccessLock)
            {
                _asyncSortedDictionary = null;
            }
        }

        private int DetermineTotalQueueItems()
        {
            var total = 0;
            lock (_queueAccessLock)
            {
                if (_asyncSortedDictionary != null)
                {
                    total += _asyncSortedDictionary.Sum(listEntry => listEntry.Value.Count);
                }
            }
            return total;
        }
    }
}
