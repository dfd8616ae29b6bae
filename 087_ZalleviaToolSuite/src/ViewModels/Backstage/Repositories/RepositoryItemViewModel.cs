/*
 * Backstage item that shows a count as a badge and lets derived repository items recompute it.
 * RefreshUpdateCount does nothing while suspended; otherwise it runs the overridable
 * RefreshUpdateCountImpl on the UI dispatcher thread. Suspend and resume calls nest through a
 * shared counter.
 */
using System.Threading;
using System.Windows;

using Zallevia.CustomWindow.BackstageViewModels;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class RepositoryItemViewModel : BackstageItemViewModel
    {
        private int _updateCount;
        private int _refreshSuspendCount;

        public int UpdateCount
        {
            get => _updateCount;
            set
            {
                if (value == _updateCount)
                {
                    return;
                }
                _updateCount = value;
                // The badge is updated before the property notification, for every real change of
                // the count.
                this.MapUpdateCountToBadge(value);
                OnPropertyChanged(nameof(UpdateCount));
            }
        }

        protected void SuspendRefreshUpdateCount()
        {
            Interlocked.Increment(ref _refreshSuspendCount);
        }

        protected void ResumeRefreshUpdateCount()
        {
            // A decrement below zero is undone, so surplus resume calls leave the counter at zero
            // rather than cancelling a later suspend in advance.
            if (Interlocked.Decrement(ref _refreshSuspendCount) < 0)
            {
                Interlocked.Increment(ref _refreshSuspendCount);
            }
        }

        public void RefreshUpdateCount()
        {
            // Checked before any dispatch, so a suspended refresh never reaches the UI thread.
            if (_refreshSuspendCount > 0)
            {
                return;
            }

            if (Application.Current.Dispatcher.CheckAccess())
            {
                RefreshUpdateCountImpl();
            }
            else
            {
                Application.Current.Dispatcher.Invoke(RefreshUpdateCountImpl);
            }
        }

        protected virtual void RefreshUpdateCountImpl()
        {
        }
    }
}
