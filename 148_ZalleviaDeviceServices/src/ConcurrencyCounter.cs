using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.DeviceServices
{
    using System;

    /// <summary>
    /// Stores named counters as int value. Can be used to store something like this: "as many DVMs are running, as counter value".
    /// Write-access is accessible via <see cref="Increment"/>, <see cref="Decrement"/> and <see cref="Clear"/>.
    /// Read-access is done via the indexer.
    /// The <see cref="Changed"/> event is raised via <see cref="RaiseChangedAsync"/>.
    /// </summary>
    public class ConcurrencyCounter
    {
        #region Private Members
        /// <summary>
        /// Contains the named counters.
        /// </summary>
        private readonly Dictionary<string, int> _counters = new Dictionary<string, int>();

        /// <summary>
        /// Async event runner; runner behavior:
        /// * PreferFairness (such that early subscribers get called first)
        /// * DenyChildAttach (such that event handlers that call RaiseChangedAsync again don't break)
        /// </summary>
        private readonly SynchronizedTaskRunner _eventRunner = new SynchronizedTaskRunner(
            null, null,
            TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);
        #endregion

        #region Public Members
        /// <summary>
        /// Increments the named counter.
        /// </summary>
        public void Increment(string counter)
        {
            // The whitespace check sits inside the lock but touches no shared state; the lock only
            // guards the dictionary.
            lock (_counters)
            {
                if (string.IsNullOrWhiteSpace(counter))
                {
                    return;
                }
                // A missing counter starts at 1, so counters are created on first increment and
                // never hold zero.
                if (!_counters.ContainsKey(counter))
                {
                    _counters.Add(counter, 1);
                    return;
                }
                // No upper bound; at int.MaxValue this wraps in the default unchecked context.
                ++_counters[counter];
            }
        }
        /// <summary>
        /// Decrements the named counter and removes it when it reaches zero.
        /// </summary>
        public void Decrement(string counter)
        {
            lock (_counters)
            {
                if (string.IsNullOrWhiteSpace(counter))
                {
                    return;
                }
                // Decrementing an unknown counter is ignored, so a counter never drops below zero
                // while stored.
                if (!_counters.ContainsKey(counter))
                {
                    return;
                }
                --_counters[counter];
                // Removing at zero keeps the dictionary limited to active counters; the indexer
                // then reports 0 for them.
                if (_counters[counter] <= 0)// It's not a hard error when getting "below zero" - but it means some code isn't written quite well...
                {
                    _counters.Remove(counter);
                }
            }
        }
        /// <summary>
        /// Gets the value of the named counter, or 0 if it does not exist.
        /// </summary>
        public int this[string counter]
        {
            get
            {
                lock (_counters)
                {
                    if (string.IsNullOrWhiteSpace(counter))
                    {
                        // Null or whitespace names never have a counter, so they always read as 0.
                        return 0; // nothing to do...
                    }
                    return !_counters.ContainsKey(counter)
                        ? 0
                        : _counters[counter];
                }
            }
        }
        /// <summary>
        /// Clear all counters.
        /// </summary>
        public void Clear()
        {
            lock (_counters)
            {
                // Clearing does not raise Changed; callers must call RaiseChangedAsync themselves.
                _counters.Clear();
            }
        }
        /// <summary>
        /// Signaled whenever a counter changes.
        /// </summary>
        public event EventHandler Changed
        {
            add
            {
                // Handlers are kept through a weak multicast delegate instead of a plain event
                // field.
                WeakMulticastDelegate.Combine(ref _changed, value);
            }
            remove
            {
                WeakMulticastDelegate.Remove(ref _changed, value);
            }
        }
        private WeakMulticastDelegate _changed;
        #endregion

        /// <summary>
        /// Raises the event associated with <see cref="Changed"/> in a thread-safe way.
        /// </summary>
        public Task RaiseChangedAsync()
        {
            // _changed is null until the first subscriber; with none the task runs and does
            // nothing.
            return _eventRunner.Run(() =>
                _changed?.Invoke(this, EventArgs.Empty));
        }
    }
}
