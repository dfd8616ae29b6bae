using System.Threading;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class RepositoryViewModel : BackstageItemViewModel
    {
        /// <summary>
        /// Captured when the instance is constructed, so it is expected to be created on the UI
        /// thread whose dispatcher RefreshUpdateCount later marshals to.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        private int _updateCount;
        private int _refreshSuspendCount;

        private int _recentRepositoriesPluginsWidth;
        private int _recentRepositoriesExtensionsWidth;
        private int _recentRepositoriesWidth;

        public UIContext UIContext => _uiContext;

        public int UpdateCount
        {
            get => _updateCount;

            set
            {
                // Equal values return early so the badge and listeners are not notified without a
                // change.
                if (value == _updateCount)
                    return;

                _updateCount = value;
                this.MapUpdateCountToBadge(value);

                OnPropertyChanged(nameof(UpdateCount));
            }
        }

        public int RecentRepositoriesPluginsWidth
        {
            get => _recentRepositoriesPluginsWidth;
            set
            {
                _recentRepositoriesPluginsWidth = value;
                OnPropertyChanged(nameof(RecentRepositoriesPluginsWidth));
            }
        }

        public int RecentRepositoriesExtensionsWidth
        {
            get => _recentRepositoriesExtensionsWidth;
            set
            {
                _recentRepositoriesExtensionsWidth = value;
                OnPropertyChanged(nameof(RecentRepositoriesExtensionsWidth));
            }
        }

        public int RecentRepositoriesWidth
        {
            get => _recentRepositoriesWidth;
            set
            {
                _recentRepositoriesWidth = value;
                OnPropertyChanged(nameof(RecentRepositoriesWidth));
            }
        }

        protected void SuspendRefreshUpdateCount()
        {
            Interlocked.Increment(ref _refreshSuspendCount);
        }

        protected void ResumeRefreshUpdateCount()
        {
            // Unbalanced resumes are undone so the counter never stays below zero, keeping a later
            // suspend effective.
            if (Interlocked.Decrement(ref _refreshSuspendCount) < 0)
            {
                Interlocked.Increment(ref _refreshSuspendCount);
            }
        }

        /// <remarks>
        /// Don't want to add an abstract method here where the implementation could be simple methods only.
        /// </remarks>
        public void RefreshUpdateCount()
        {
            // While any suspend is outstanding, refresh requests are dropped, not queued; callers
            // must refresh again after the last resume.
            if (_refreshSuspendCount > 0)
                return;

            // On the UI thread the refresh runs directly, because a synchronous Invoke from there
            // is not needed.
            if (_uiContext.Dispatcher.CheckAccess())
            {
                RefreshUpdateCountImpl();
                return;
            }

            // Invoke blocks the calling thread until the UI thread has run the refresh.
            _uiContext.Dispatcher.Invoke(RefreshUpdateCountImpl);
        }

        /// <summary>
        /// Refreshes the <see cref="UpdateCount" /> property and hence allows this class to report on other repositories
        /// (such as iodd repository) that are available for updating and for which there is there is a list of updates
        /// owned by that repo's view-model.
        /// </summary>
        protected virtual void RefreshUpdateCountImpl()
        {
        }
    }
}
