/*
 * Base for an asynchronous operation that can run only once at a time. ExecuteAsync takes an
 * interlocked lock and runs PreExecuteAsync, MainExecuteAsync and PostExecuteAsync in order,
 * stopping at the first false. OnUnhandledExceptionAsync may absorb exceptions other than
 * cancellation. Afterwards FinalizeAsync always runs, the progress handler is ended if one is set,
 * and the lock is released. Message and progress handlers can be passed in, set later, or created
 * on first access through static factory hooks with defaults as fallback.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Workflows
{
    public abstract class Workflow : IWorkflow
    {
        /// <summary>
        /// 0 means idle and 1 means executing; the value changes only through
        /// Interlocked.CompareExchange.
        /// </summary>
        private int _lock;
        private IProgressHandler _progressHandler;
        private IMessageHandler _messageHandler;

        protected Workflow()
        {
        }

        protected Workflow(IMessageHandler messageHandler = null, IProgressHandler progressHandler = null)
        {
            _messageHandler = messageHandler;
            _progressHandler = progressHandler;
        }

        /// <summary>
        /// Static hooks are shared by all workflows and are consulted only when a handler property
        /// is read while no handler is set.
        /// </summary>
        public static Func<Workflow, IProgressHandler> CreateProgressHandler { get; set; }

        public static Func<Workflow, IMessageHandler> CreateMessageHandler { get; set; }

        protected bool IsLocked => _lock != 0;

        public async Task<bool> ExecuteAsync(CancellationToken ct = default)
        {
            // Lock is taken before the try, so a concurrent call throws here without reaching the
            // finally, which would otherwise release the running execution's lock.
            Lock();
            // This stays false on an early false return or a handled exception, so FinalizeAsync
            // receives true only when all three stages succeeded.
            var result = false;
            try
            {
                try
                {
                    if (!await PreExecuteAsync(ct))
                    {
                        return false;
                    }
                    if (!await MainExecuteAsync(ct))
                    {
                        return false;
                    }
                    result = await PostExecuteAsync(ct);
                    return result;
                }
                catch (OperationCanceledException)
                {
                    // Cancellation, including TaskCanceledException, is rethrown before the
                    // general catch, so OnUnhandledExceptionAsync never sees it.
                    throw;
                }
                catch (Exception ex)
                {
                    // The default handler returns false, so the exception is rethrown with its
                    // stack trace; an override returning true turns it into a false result.
                    if (!await OnUnhandledExceptionAsync(ex, ct))
                    {
                        throw;
                    }
                    return false;
                }
            }
            finally
            {
                try
                {
                    // Nested finally blocks make EndProgressAsync and Unlock run even if
                    // FinalizeAsync or EndProgressAsync throws.
                    await FinalizeAsync(result);
                }
                finally
                {
                    try
                    {
                        // The field is read rather than the ProgressHandler property, so a handler
                        // is never created just to be ended.
                        if (_progressHandler != null)
                        {
                            await _progressHandler.EndProgressAsync();
                        }
                    }
                    finally
                    {
                        Unlock();
                    }
                }
            }
        }

        protected abstract Task<bool> MainExecuteAsync(CancellationToken ct);

        protected virtual Task<bool> OnUnhandledExceptionAsync(Exception ex, CancellationToken ct)
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// TryLock succeeds only on a 0-to-1 change, and TryUnlock only on a 1-to-0 change.
        /// </summary>
        protected bool TryLock() => Interlocked.CompareExchange(ref _lock, 1, 0) == 0;
        protected bool TryUnlock() => Interlocked.CompareExchange(ref _lock, 0, 1) == 1;

        protected void Lock()
        {
            if (!TryLock())
            {
                throw new InvalidOperationException("Could not acquire lock! (workflow probably executing)");
            }
        }

        protected void Unlock()
        {
            // Calling Unlock while not locked throws instead of leaving the state unchanged.
            if (!TryUnlock())
            {
                throw new InvalidOperationException("Could not release lock! (probably asymmetric call)");
            }
        }

        public string LastError { get; protected set; }

        public static readonly IMessageHandler DefaultMessageHandler = new DefaultMessageHandler();

        /// <summary>
        /// The explicit handler is used first, then the factory's result, and then a new
        /// DefaultProgressHandler for this workflow; whichever is chosen is cached in the field.
        /// </summary>
        protected IProgressHandler ProgressHandler => _progressHandler ?? (_progressHandler = CreateProgressHandler?.Invoke(this) ?? new DefaultProgressHandler());

        /// <summary>
        /// Setting null makes the next ProgressHandler read create a handler again through the
        /// fallback chain.
        /// </summary>
        public void SetProgressHandler(IProgressHandler progressHandler)
        {
            _progressHandler = progressHandler;
        }

        /// <summary>
        /// Unlike the progress handler, the fallback here is one static DefaultMessageHandler
        /// shared by all workflows.
        /// </summary>
        protected IMessageHandler MessageHandler => _messageHandler ?? (_messageHandler = CreateMessageHandler?.Invoke(this) ?? DefaultMessageHandler);

        public void SetMessageHandler(IMessageHandler messageHandler)
        {
            _messageHandler = messageHandler;
        }

        protected virtual Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            return Task.FromResult(true);
        }

        protected virtual Task<bool> PostExecuteAsync(CancellationToken ct)
        {
            return Task.FromResult(true);
        }

        protected virtual Task FinalizeAsync(bool result)
        {
            return Task.CompletedTask;
        }

        internal Task SuspendProgressAsync()
        {
            // The field is copied to a local so that a handler set to null between the check and
            // the call cannot cause a null dereference; no handler is created here.
            var progressHandler = _progressHandler;
            if (progressHandler == null)
            {
                return Task.CompletedTask;
            }
            return progressHandler.SuspendProgressAsync();
        }

        internal Task ResumeProgressAsync()
        {
            var progressHandler = _progressHandler;
            if (progressHandler == null)
            {
                return Task.CompletedTask;
            }
            return progressHandler.ResumeProgressAsync();
        }

        internal Task WaitProgressAsync()
        {
            var progressHandler = _progressHandler;
            if (progressHandler == null)
            {
                return Task.CompletedTask;
            }
            return progressHandler.WaitProgressAsync();
        }
    }
}
