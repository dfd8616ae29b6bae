/*
 * Holds jobs in one list per priority key, kept in a SortedDictionary, so Dequeue always takes
 * from the first key in the dictionary's sort order and, within a key, in insertion order. Enqueue
 * and Dequeue share a lock for the dictionary and an AutoResetEvent that wakes a waiting consumer.
 * PulseAndReleaseDequeue makes a waiting Dequeue return the default value instead of a job, which
 * the server uses to interrupt idle workers.
 */
namespace Zallevia.Commissioning.Common.AsyncJobServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Interfaces.AsyncJobServer;

    public class AsyncPriorityQueue<TPriority, TValue> : IDisposable where TValue : IAsyncJob
    {
        private const int DequeueTimeout = 500;
        private const int TaskDelay = 10;

        private readonly object _queueAccessLock = new object();
        /// <summary>
        /// An AutoResetEvent wakes only one waiting Dequeue per Set, so one enqueue releases one
        /// consumer.
        /// </summary>
        private readonly AutoResetEvent _queueAccessLockEvent = new AutoResetEvent(false);
        private SortedDictionary<TPriority, List<TValue>> _asyncSortedDictionary = new SortedDictionary<TPriority, List<TValue>>();
        /// <summary>
        /// Raised by PulseAndReleaseDequeue and cleared at the start of every Dequeue, so a pulse
        /// sent while no consumer is waiting is lost at the next call.
        /// </summary>
        private bool _releaseDequeue;

        public int Count => this.DetermineTotalQueueItems();

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            this.PulseAndReleaseDequeue();
            // The dictionary is set to null after the pulse; Count and GetCurrentQueueContent then
            // report an empty queue.
            this._asyncSortedDictionary = null;
            this.IsDisposed = true;
            this._queueAccessLockEvent.Dispose();
        }

        public void Enqueue(TPriority priority, TValue value)
        {
            lock (this._queueAccessLock)
            {
                if (!this._asyncSortedDictionary.TryGetValue(priority, out var queueValue))
                {
                    queueValue = new List<TValue>();
                    this._asyncSortedDictionary.Add(priority, queueValue);
                }

                // Re-enqueuing marks the job Queued, so a job that was aborted becomes runnable
                // again.
                value.State = AsyncJobState.Queued;
                value.EnqueueTime = DateTime.UtcNow;
                queueValue?.Add(value);
            }

            // The event is set outside the lock, after the job is already visible in the
            // dictionary.
            this._queueAccessLockEvent.Set();
        }

        public void PulseAndReleaseDequeue()
        {
            this._releaseDequeue = true;
            this._queueAccessLockEvent.Set();
        }

        /// <summary>
        /// Waits while the queue is empty, in 500 ms timeouts followed by a 10 ms pause each time.
        /// A signal ends the wait even if another consumer has already taken the item, and then
        /// default is returned.
        /// </summary>
        public TValue Dequeue()
        {
            this._releaseDequeue = false;

            while (this._asyncSortedDictionary.Count == 0  && !this._releaseDequeue)
            {
                // reduce CPU load with tasks
                var signaled = this._queueAccessLockEvent.WaitOne(DequeueTimeout);

                Task.Delay(TaskDelay).Wait();

                if (signaled)
                {
                    break;
                }
            }

            // A released Dequeue returns default (null for reference jobs), so callers must treat
            // null as no work.
            if (this._releaseDequeue)
            {
                return default;
            }

            TValue value = default;
            lock (this._queueAccessLock)
            {
                // Skips and discards jobs that are no longer Queued, such as aborted ones; if all are discarded, the
                // last skipped job is returned.
                while (this._asyncSortedDictionary.Count > 0)
                {
                    // First() returns the lowest priority key under the key type's default
                    // comparer.
                    var topPriorityQueue = this._asyncSortedDictionary.First();
                    value = topPriorityQueue.Value[0];
                    topPriorityQueue.Value?.RemoveAt(0);

                    if (value != null)
                    {
                        value.DequeueTime = DateTime.UtcNow;
                    }

                    if (topPriorityQueue.Value?.Count == 0)
                    {
                        topPriorityQueue.Value.TrimExcess();
                        this._asyncSortedDictionary.Remove(topPriorityQueue.Key);
                    }

                    // Only a job still in the Queued state ends the search; for example, with a
                    // queue holding [aborted, queued], the aborted job is removed and the queued
                    // one is returned.
                    if (value != null && value.State == AsyncJobState.Queued)
                    {
                        break;
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Returns a copy in priority order that can include jobs no longer Queued, because those
        /// are only removed when Dequeue reaches them.
        /// </summary>
        public List<TValue> GetCurrentQueueContent()
        {
            var retVal = new List<TValue>();

            if (this._asyncSortedDictionary == null)
            {
                return retVal;
            }

            lock (this._queueAccessLock)
            {
                foreach (var queue in this._asyncSortedDictionary)
                {
                    retVal.AddRange(queue.Value);
                }
            }

            return retVal;
        }

        private int DetermineTotalQueueItems()
        {
            var totalQueueItems = 0;

            lock (this._queueAccessLock)
            {
                if (this._asyncSortedDictionary != null)
                {
                    totalQueueItems += this._asyncSortedDictionary.Sum(listEntry => listEntry.Value.Count);
                }
            }

            return totalQueueItems;
        }
    }
}
