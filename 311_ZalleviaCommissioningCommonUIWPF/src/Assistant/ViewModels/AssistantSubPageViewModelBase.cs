/*
 * Base view model for one assistant page that tracks three lifecycle states (initialized,
 * suspended, loading) and the header data shown for the page. InitializeAsync, ResumeAsync and
 * SuspendAsync each run a virtual hook that derived pages override. All three share one
 * in-progress flag, so a call made while another is running returns at once and is not queued.
 * Loading is a set of string keys: the page counts as loading while any key is held, and
 * ResumeAsync holds its own key around the resume hook. IsViewHidden combines both states, so the
 * view stays hidden while the page is suspended or any key is still loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Zallevia.Commissioning.Common.UI.WPF.Assistant.Header;
using Zallevia.Commissioning.Common.UI.WPF.Controls.WaitPageFrame;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Localization;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

#pragma warning disable CA1031 // Do not catch general exception types

namespace Zallevia.Commissioning.Common.UI.WPF.Assistant.ViewModels
{
    public abstract class AssistantSubPageViewModelBase : ViewModelBase, ISuspendableViewModel, IAssistantPageHeaderViewModel, IWaitPageFrameViewModel
    {
        /// <summary>
        /// Loading key that ResumeAsync adds and removes around ResumeViewModelAsync; another
        /// caller using the same string would share this entry, since each key is stored only once.
        /// </summary>
        private const string AssistantSubPageViewModelBaseKey = nameof(AssistantSubPageViewModelBase);

        #region Fields
        private BitmapSource _headerImage;
        private bool _doBigSeparationAfter;
        private bool _isSelected;
        private bool _isValidVisible;
        private string _title;
        private bool _isPageAccessible = true;
        private bool _inProgress;
        private string[] _warnings;
        private bool _isInitialized;
        private bool _isValid = true;
        /// <summary>
        /// Starts true, so a new page is hidden through IsViewHidden until the first successful
        /// ResumeAsync.
        /// </summary>
        private bool _isSuspended = true;
        private string _automationId;
        /// <summary>
        /// Keys of callers that currently report loading, each stored at most once; every access
        /// locks this list because the async methods may continue on thread-pool threads after
        /// ConfigureAwait(false).
        /// </summary>
        private readonly List<string> _isLoadingKeyList = new List<string>();

        #endregion

        #region ctor

        protected AssistantSubPageViewModelBase(string title, string automationId, bool hideHeaderCompletely = false)
        {
            _title = title;
            HideHeaderCompletely = hideHeaderCompletely;
            AutomationId = automationId;
            try
            {
                // Default header image from the assembly's resources; if loading throws, the
                // exception is swallowed and the header image stays null.
                _headerImage = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Commissioning.Common.UI.WPF;component/Resources/ImagePlaceholder.png"));
            }
            catch
            {
                //ignore
            }

            HeaderImage = _headerImage;
        }

        #endregion

        #region IAssistantPageHeaderViewModel

        public virtual bool IsAvailable => true;

        public virtual string IsAvailableMessage => LocalizedTexts.AssistantStepDisabledMessageText;

        public virtual string IsAvailableTitle => LocalizedTexts.AssistantStepDisabledTitle;

        public bool HideHeaderCompletely { get; }

        public BitmapSource HeaderImage
        {
            get => _headerImage;
            set
            {
                if (Equals(value, _headerImage))
                {
                    return;
                }

                _headerImage = value;
                OnPropertyChanged();
            }
        }

        public bool DoBigSeparationAfter
        {
            get => _doBigSeparationAfter;
            set
            {
                if (value.Equals(_doBigSeparationAfter))
                {
                    return;
                }

                _doBigSeparationAfter = value;
                OnPropertyChanged();
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged();
            }
        }

        public bool IsValid
        {
            get => _isValid;
            set
            {
                _isValid = value;
                OnPropertyChanged();
            }
        }

        public bool IsValidVisible
        {
            get => _isValidVisible;
            set
            {
                _isValidVisible = value;
                OnPropertyChanged();
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True only for a non-null array with at least one entry; the Warnings setter raises its
        /// change notification.
        /// </summary>
        public bool HasWarnings => Warnings != null && Warnings.Any();

        public string[] Warnings
        {
            get => _warnings;
            set
            {
                // Arrays compare by reference here, so assigning a new array with the same strings
                // still replaces it and raises both notifications.
                if (Equals(value, _warnings))
                {
                    return;
                }

                _warnings = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(HasWarnings));
            }
        }

        public string AutomationId
        {
            get => _automationId;
            set
            {
                if (value == _automationId)
                {
                    return;
                }

                _automationId = value;
                OnPropertyChanged();
            }
        }

        public bool IsPageAccessible
        {
            get => _isPageAccessible;
            set
            {
                _isPageAccessible = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region ISuspendableViewModel

        public bool IsSuspended
        {
            get => _isSuspended;
            // Changed only by ResumeAsync and SuspendAsync; each change also raises IsViewHidden,
            // which depends on it.
            private set
            {
                if (value == _isSuspended)
                {
                    return;
                }

                _isSuspended = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsViewHidden));
            }
        }

        public async Task ResumeAsync()
        {
            // Returns at once if the page is already resumed or any lifecycle call holds the
            // shared flag, so overlapping calls are dropped.
            if (!IsSuspended || _inProgress)
            {
                return;
            }

            // The key is added before the hook runs, so IsViewHidden stays true for the whole
            // resume even though IsSuspended is cleared inside the try.
            await SetIsLoadingAsync(AssistantSubPageViewModelBaseKey).ConfigureAwait(false);

            _inProgress = true;

            try
            {
                await ResumeViewModelAsync().ConfigureAwait(false);

                // Reached only if the hook completes; if it throws, the page stays suspended and
                // the exception propagates after the finally block.
                IsSuspended = false;
            }
            finally
            {
                // Runs even on failure so the resume key never stays in the loading list; the flag
                // is cleared only afterwards, so no second lifecycle call starts while the key is
                // being removed.
                await ResetIsLoadingAsync(AssistantSubPageViewModelBaseKey).ConfigureAwait(false);

                _inProgress = false;
            }
        }

        public async Task SuspendAsync()
        {
            if (IsSuspended || _inProgress)
            {
                return;
            }

            _inProgress = true;

            try
            {
                await SuspendViewModelAsync().ConfigureAwait(false);

                // Set only after the hook succeeds; suspending uses no loading key, so it raises
                // no IsLoading change.
                IsSuspended = true;
            }
            finally
            {
                _inProgress = false;
            }
        }

        public async Task InitializeAsync()
        {
            if (IsInitialized || _inProgress)
            {
                return;
            }

            _inProgress = true;

            try
            {
                if (IsInitialized)
                {
                    return;
                }

                await InitializeViewModelAsync().ConfigureAwait(false);
            }
            finally
            {
                // Set in finally, so even when InitializeViewModelAsync throws the page counts as
                // initialized, and a later InitializeAsync returns without running the hook again.
                IsInitialized = true;
                _inProgress = false;
            }
        }

        public bool IsInitialized
        {
            get => _isInitialized;
            private set
            {
                if (value == _isInitialized)
                {
                    return;
                }

                _isInitialized = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Hooks for derived pages; the base versions do nothing and complete immediately.
        /// </summary>
        protected virtual Task ResumeViewModelAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual Task SuspendViewModelAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual Task InitializeViewModelAsync()
        {
            return Task.CompletedTask;
        }
        #endregion

        #region IWaitPageFrameViewModel
        public bool IsLoading
        {
            get
            {
                lock (_isLoadingKeyList)
                {
                    return _isLoadingKeyList.Count > 0;
                }
            }
        }

        public bool IsViewHidden
        {
            get
            {
                lock (_isLoadingKeyList)
                {
                    // Example: a resumed page with no keys gives false; adding any key or
                    // suspending the page gives true.
                    return (IsSuspended || _isLoadingKeyList.Any());
                }
            }
        }

        public Task SetIsLoadingAsync(string key)
        {
            // Notifications fire only on the change from no keys to one key and are raised outside
            // the lock; with "A" held, adding "B" or adding "A" again raises nothing.
            var raisePropertyChanged = false;
            lock (_isLoadingKeyList)
            {
                //only change if element wasn't already in list
                if (!_isLoadingKeyList.Contains(key))
                {
                    raisePropertyChanged = !_isLoadingKeyList.Any();
                    _isLoadingKeyList.Add(key);
                }
            }

            if (raisePropertyChanged)
            {
                OnPropertyChanged(nameof(IsLoading));
                OnPropertyChanged(nameof(IsViewHidden));
            }

            return Task.CompletedTask;
        }

        public async Task ResetIsLoadingAsync(string key, uint delayMilliseconds = 0u)
        {
            var willBeEmpty = false;

            lock (_isLoadingKeyList)
            {
                if (_isLoadingKeyList.Contains(key))
                {
                    // True only when this key is present and is the last one; a missing key leaves
                    // it false, so the call removes nothing and raises nothing.
                    willBeEmpty = _isLoadingKeyList.Count == 1;
                }
            }

            // The delay applies only when the last key is removed and the value fits in an int;
            // with only "X" held and a delay of 300, the page stays loading for 300 ms before the
            // key goes and the notifications fire. Removing one of several keys is immediate.
            if (willBeEmpty && delayMilliseconds != 0 && delayMilliseconds <= int.MaxValue)
            {
                await Task.Delay((int)delayMilliseconds).ConfigureAwait(false);
            }

            lock (_isLoadingKeyList)
            {
                // Checked again because another call may have removed the key during the delay.
                if (_isLoadingKeyList.Contains(key))
                {
                    _isLoadingKeyList.Remove(key);
                }
            }

            if (willBeEmpty)
            {
                OnPropertyChanged(nameof(IsLoading));
                OnPropertyChanged(nameof(IsViewHidden));
            }
        }
        #endregion

        #region Cleanup
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Starts suspension without awaiting it; the call returns at once if the page is
            // already suspended or a lifecycle call is running.
            SuspendAsync();
        }
        #endregion
    }
}
