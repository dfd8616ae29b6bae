/*
 * Runs a subclass's workflow as the Pre, Main and Post stages in that order, stopping at the first
 * stage that returns false. An atomic flag stops overlapping runs on one instance. FinalizeAsync
 * runs after each run that acquired the flag, and then the flag is cleared.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK
{
    public abstract class Workflow
    {
        /// <summary>
        /// 0 means idle and 1 means executing; it changes only through compare-exchange.
        /// </summary>
        private int _lock = 0;
        protected abstract Task<bool> MainExecuteAsync(CancellationToken ct);
        protected bool IsLocked => _lock != 0;

        public async Task<bool> ExecuteAsync(CancellationToken ct = default)
        {
            // Locking before the try means an overlapping call throws here without reaching the
            // finally, so it cannot release the running call's lock.
            Lock();
            bool res = false;

            try
            {
                if (!await PreExecuteAsync(ct)) return false;
                if (!await MainExecuteAsync(ct)) return false;
                // res is set only here, so FinalizeAsync gets true only when all three stages
                // succeed; an early false or an exception leaves it false.
                return res = await PostExecuteAsync(ct);
            }
            finally
            {
                try
                {
                    await FinalizeAsync(res);
                }
                finally
                {
                    // This inner finally still releases the lock when FinalizeAsync throws.
                    Unlock();
                }
            }
        }

        protected bool TryLock()
            => (Interlocked.CompareExchange(ref _lock, 1, 0) == 0);

        protected bool TryUnlock()
            => (Interlocked.CompareExchange(ref _lock, 0, 1) == 1);

        protected void Lock()
        {
            if (!TryLock())
                throw new System.InvalidOperationException("Could not acquire lock! (workflow probably executing)");
        }

        protected void Unlock()
        {
            if (!TryUnlock())
                throw new System.InvalidOperationException("Could not release lock! (probably asymmetric call)");
        }

        public string LastError { get; protected set; } = null;
        protected virtual Task<bool> PreExecuteAsync(CancellationToken ct) => Task.FromResult(true);
        protected virtual Task<bool> PostExecuteAsync(CancellationToken ct) => Task.FromResult(true);
        protected virtual Task FinalizeAsync(bool result) => Task.CompletedTask;
    }

}
