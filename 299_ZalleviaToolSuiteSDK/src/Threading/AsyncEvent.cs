/*
 * Keeps a list of asynchronous handlers that is never changed in place. AddHandler and
 * RemoveHandler build a new list and swap it in with a compare-and-exchange, so InvokeAsync can
 * run over a snapshot without a lock. InvokeAsync runs the handlers one after another or all at
 * once, as set by the constructor flag. It gathers each handler failure through InvokeHandlerAsync
 * and turns them into one exception at the end.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Threading
{
    public class AsyncEvent<TEventArgs> : IAsyncEvent<TEventArgs>
    {
        private readonly bool _parallel;
        /// <summary>
        /// Null means there are no handlers; each change replaces the whole list, so a published
        /// list is never modified.
        /// </summary>
        private List<AsyncEventHandler<TEventArgs>> _handlers;

        public AsyncEvent(bool parallel = false)
        {
            _parallel = parallel;
        }

        /// <inheritdoc />
        public void AddHandler(AsyncEventHandler<TEventArgs> handler, bool insert = false)
        {
            if (handler == null) return;

            // Retries when another thread swapped _handlers between the read and the exchange,
            // rebuilding from the newer snapshot.
            do
            {
                var handlers = _handlers;
                List<AsyncEventHandler<TEventArgs>> items;
                if (handlers != null)
                {
                    items = new List<AsyncEventHandler<TEventArgs>>(handlers.Count + 1);
                    // With insert the new handler runs first, otherwise last; the same handler may
                    // be added more than once.
                    if (insert)
                    {
                        items.Add(handler);
                        items.AddRange(handlers);
                    }
                    else
                    {
                        items.AddRange(handlers);
                        items.Add(handler);
                    }
                }
                else items = new List<AsyncEventHandler<TEventArgs>>(1) {handler};

                if (Interlocked.CompareExchange(ref _handlers, items, handlers) == handlers) break;
            } while (true);
        }

        /// <inheritdoc />
        public bool RemoveHandler(AsyncEventHandler<TEventArgs> handler)
        {
            if (handler == null) return false;

            do
            {
                var handlers = _handlers;
                if (handlers == null) return false;
                var items = new List<AsyncEventHandler<TEventArgs>>(handlers.Count);
                var isFound = false;
                // Only the first equal entry is dropped, so a handler added twice must be removed
                // twice.
                foreach (var h in handlers)
                {
                    if (!isFound && handler.Equals(h)) isFound = true;
                    else items.Add(h);
                }
                if (!isFound) return false;
                if (Interlocked.CompareExchange(ref _handlers, items, handlers) == handlers) return true;
            } while (true);
        }

        /// <inheritdoc />
        public void Clear()
        {
            Interlocked.Exchange(ref _handlers, null);
        }

        /// <inheritdoc />
        public Task InvokeAsync(object sender, TEventArgs args)
        {
            return InvokeAsync(sender, args, CancellationToken.None);
        }

        /// <inheritdoc />
        public async Task InvokeAsync(object sender, TEventArgs args, CancellationToken cancellationToken)
        {
            // A single snapshot is used, so handlers added or removed during this call do not
            // affect it.
            var handlers = Volatile.Read(ref _handlers);
            if (handlers == null) return;

            // A concurrent bag is used because parallel handlers may fail and add at the same
            // time.
            var exceptions = new ConcurrentBag<Exception>();
            if (_parallel)
            {
                var tasks = new List<Task>();

                // In parallel mode the token is never checked; every handler starts before any is
                // awaited.
                foreach (var h in handlers)
                {
                    tasks.Add(InvokeHandlerAsync(h, sender, args, exceptions));
                }

                await Task.WhenAll(tasks);
            }
            else
            {
                foreach (var h in handlers)
                {
                    // This throw skips the handlers not yet run and the exceptions gathered so
                    // far.
                    cancellationToken.ThrowIfCancellationRequested();
                    await InvokeHandlerAsync(h, sender, args, exceptions);
                }
            }

            if (exceptions.Count <= 0) return;
            // Cancellations count only when nothing else failed. One InvalidOperationException
            // plus one OperationCanceledException rethrows the former alone; two other failures
            // become an AggregateException.
            var ex = exceptions.Where(e => !(e is OperationCanceledException)).ToList();
            if (ex.Count > 0)
            {
                if (ex.Count == 1) throw ex[0];
                throw new AggregateException(ex);
            }

            throw new TaskCanceledException();
        }

        private static async Task InvokeHandlerAsync(AsyncEventHandler<TEventArgs> h, object sender, TEventArgs args,
            ConcurrentBag<Exception> exceptions)
        {
            try
            {
                var task = h(sender, args);
                // A handler returning null counts as finished; synchronous throws and faulted
                // tasks both land in the bag.
                if (task != null) await task;
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);
            }
        }
    }
}
