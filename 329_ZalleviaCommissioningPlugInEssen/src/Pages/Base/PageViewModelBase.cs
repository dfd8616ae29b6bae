using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.NavigationService;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Localization;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base
{
    /// <summary>
    /// Base class which should be extended by every page viewmodel.
    /// </summary>
    public abstract class PageViewModelBase : PlugInEssentialsViewModelBase, IPageViewModel
    {
        /// <summary>
        /// Gets the suite attributes.
        /// </summary>
        /// <value>
        /// The suite attributes.
        /// </value>
        public IDictionary<string, string> SuiteAttributes { get; } = new Dictionary<string, string>();
        /// <summary>
        /// Held as a factory so the service is resolved only when help is opened; a null factory or
        /// null result makes F1 do nothing.
        /// </summary>
        private Func<IToolNavigationService> _navigationService;
        private Func<string> _helpFileName;
        private string _fullQualifiedHelpPageName;
        private bool _hasPageError;
        private bool _hasPageWarning;
        private bool _hasPageActiveValueIsDifferent;
        private bool _isPageUndocked;
        private string _title;
        private string _pageKey;
        /// <summary>
        /// Each key is one outstanding loading reason; the page counts as loading while any key is
        /// present. Also used as the lock object, since it is accessed from several threads.
        /// </summary>
        private readonly List<string> _isLoadingKeyList = new List<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="PageViewModelBase"/> class.
        /// </summary>
        protected PageViewModelBase() => OpenContextHelpCommand = new RelayCommand(d =>
        {
            // The URI always names the help file; a null HelpFileName leaves the part after the
            // prefix empty.
            var path = new Uri($"{NavigationServiceStatics.SuiteHelpPathPrefix}:{HelpFileName?.Invoke()}");

            if (!string.IsNullOrWhiteSpace(FullQualifiedHelpPageName))
            {
                // With a page name the URI also points inside the help file at that page, built
                // from the prefix, file name, page argument, page name and postfix constants.
                path =
                    new Uri(
                        $"{NavigationServiceStatics.SuiteHelpPathPrefix}:{HelpFileName?.Invoke()}{NavigationServiceStatics.HyperTextPageArgument}{FullQualifiedHelpPageName}{NavigationServiceStatics.HelpPageNamePostfix}");
            }

            // Navigation is started but not awaited, so failures do not reach the command.
            NavigationService?.Invoke()?.NavigateToAsync(path);
        });

        /// <summary>
        /// <para>
        /// The amount of time the page control must be loaded until the busy indicator is visible.
        /// </para>
        /// <para>(100ms by default)</para>
        /// </summary>
        protected internal virtual uint IsLoadingDelayTimeInMs => 100;

        /// <summary>
        /// Titles which will be overwrite the one in the configuration.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title
        {
            get
            {
                return _title;
            }

            set
            {
                // Equal values return early, so no change notification is raised for them.
                if (value == _title)
                {
                    return;
                }

                _title = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the key of the page, could be used as identification of the page through suite-plug-ins.
        /// </summary>
        public string PageKey
        {
            get
            {
                return _pageKey;
            }

            set
            {
                if (value == _pageKey)
                {
                    return;
                }

                _pageKey = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the open context help command.
        /// </summary>
        public RelayCommand OpenContextHelpCommand { get; }

        /// <summary>
        /// Default text
        /// </summary>
        protected override string DefaultDisabledTitle => LocalizedTexts.PageDisabledTitle;

        /// <summary>
        /// Default text
        /// </summary>
        protected override string DefaultDisabledMessage => LocalizedTexts.PageDisabledMessageText;

        /// <summary>
        /// So overriden methods could handle the key input.
        /// </summary>
        /// <param name="modifierKeys">The modifier keys.</param>
        /// <param name="dataKey">The data key.</param>
        /// <returns>
        /// True if handled
        /// </returns>
        protected virtual bool HandleKeyboardAction(ModifierKeys modifierKeys, Key dataKey) => false;

        /// <summary>
        /// Gets or sets a value indicating whether [page has error].
        /// </summary>
        public bool HasPageError
        {
            get
            {
                return _hasPageError;
            }

            set
            {
                if (_hasPageError == value)
                {
                    return;
                }

                _hasPageError = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [page has warning].
        /// </summary>
        public bool HasPageWarning
        {
            get
            {
                return _hasPageWarning;
            }

            set
            {
                if (_hasPageWarning == value)
                {
                    return;
                }

                _hasPageWarning = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [page has active value is different].
        /// </summary>
        public bool HasPageActiveValueIsDifferent
        {
            get
            {
                return _hasPageActiveValueIsDifferent;
            }

            set
            {
                if (_hasPageActiveValueIsDifferent == value)
                {
                    return;
                }

                _hasPageActiveValueIsDifferent = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the full qualified help page URL (i.e. HelpPage/pageName.html).
        /// </summary>
        public string FullQualifiedHelpPageName
        {
            get
            {
                return _fullQualifiedHelpPageName;
            }

            set
            {
                _fullQualifiedHelpPageName = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the help file name.
        /// </summary>
        public Func<string> HelpFileName
        {
            get
            {
                return _helpFileName;
            }

            set
            {
                _helpFileName = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the navigation service.
        /// </summary>
        public Func<IToolNavigationService> NavigationService
        {
            get
            {
                return _navigationService;
            }

            set
            {
                _navigationService = value;
                OnPropertyChanged();
            }
        }
        #region RegisterHeaders
        /// <summary>
        /// Override to use
        /// </summary>
        /// <param name="header">The header.</param>
        public virtual void RegisterHeader(IsHeaderMarker header)
        {
        }

        /// <summary>
        /// Override to use
        /// </summary>
        /// <param name="header">The header.</param>
        public virtual void DeregisterHeader(IsHeaderMarker header)
        {
        }
        #endregion
        /// <summary>
        /// Processes the keyboard action.
        /// </summary>
        /// <param name="modifierKeys">The modifier.</param>
        /// <param name="dataKey">The data.</param>
        /// <returns></returns>
        public bool ProcessKeyboardAction(ModifierKeys modifierKeys, Key dataKey)
        {
            // Key handling applies only to the displayed page, so hidden pages never react to
            // shortcuts.
            if (IsDisplayed)
            {
                if (dataKey == Key.F1 &&
                    modifierKeys == ModifierKeys.None)
                {
                    // F1 with no modifiers opens context help and marks the key as handled.
                    OpenContextHelpCommand?.Execute(null);

                    return true;
                }

                // Ctrl+F7 and Ctrl+Shift+F7 are reported as handled without doing anything, so
                // HandleKeyboardAction in derived pages never receives them.
                if (dataKey == Key.F7 &&
                    modifierKeys == ModifierKeys.Control)
                {
                    return true;
                }

                if (dataKey == Key.F7 &&
                    modifierKeys == (ModifierKeys.Control | ModifierKeys.Shift))
                {
                    return true;
                }

                // Any other key is left to derived pages.
                return HandleKeyboardAction(modifierKeys, dataKey);
            }

            return false;
        }

        /// <summary>
        /// Sets the suite attribute.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public virtual void SetSuiteAttribute(string key, string value)
        {
            // Adds or overwrites, so setting an existing key replaces its value instead of
            // throwing.
            if (SuiteAttributes.ContainsKey(key))
            {
                SuiteAttributes[key] = value;
            }
            else
            {
                SuiteAttributes.Add(key, value);
            }
        }

        /// <summary>
        /// Sets a value indicating whether [page has error].
        /// </summary>
        /// <param name="hasError">if set to <c>true</c> [page has error].</param>
        public virtual void SetHasPageError(bool hasError) => HasPageError = hasError;

        /// <summary>
        /// Sets a value indicating whether [page has warning].
        /// </summary>
        /// <param name="hasWarning">if set to <c>true</c> [page has warning].</param>
        public virtual void SetHasPageWarning(bool hasWarning) => HasPageWarning = hasWarning;

        /// <summary>
        /// Sets a value indicating whether [page has active value is different].
        /// </summary>
        /// <param name="hasActiveValueIsDifferent">if set to <c>true</c> [page has active value is different].</param>
        public void SetHasPageActiveValueIsDifferent(bool hasActiveValueIsDifferent) => HasPageActiveValueIsDifferent = hasActiveValueIsDifferent;

        /// <summary>
        /// Đetermines if the page-content is loaded or not.
        /// </summary>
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

        /// <summary>
        /// Determines if the view is hidden or not.
        /// </summary>
        public bool IsViewHidden
        {
            get
            {
                lock (_isLoadingKeyList)
                {
                    // Hidden when the page is not displayed or while any loading key is
                    // outstanding.
                    return IsDisplayed is false || _isLoadingKeyList.Any();
                }
            }
        }

        /// <summary>
        /// Sets the is loading property to true
        /// </summary>
        /// <param name="key">The key.</param>
        /// <remarks>
        /// Don't forget to reset IsLoading afterwards, for example set to false after the page was suspended ;-)
        /// </remarks>
        public Task SetIsLoadingAsync(string key)
        {
            // Set only when the list goes from empty to one key; notifications fire only on that
            // transition.
            var isLastInList = false;
            lock (_isLoadingKeyList)
            {
                // Duplicate keys are ignored, so repeated calls with one key need a single reset.
                if (!_isLoadingKeyList.Contains(key))
                {
                    isLastInList = !_isLoadingKeyList.Any();
                    _isLoadingKeyList.Add(key);
                }
            }

            if (isLastInList)
            {
                // Raised outside the lock so handlers cannot deadlock against other callers of the
                // list.
                OnPropertyChanged(nameof(IsLoading));
                OnPropertyChanged(nameof(IsViewHidden));
            }

            // Completes synchronously; the Task return only keeps it awaitable by callers.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Resets the is loading property to false
        /// </summary>
        /// <remarks>
        /// Sets the IsLoading to false and could be awaited.
        /// </remarks>
        public async Task ResetIsLoadingAsync(string key, uint delayMilliseconds = 0)
        {
            var willBeEmpty = false;
            lock (_isLoadingKeyList)
            {
                if (_isLoadingKeyList.Contains(key))
                {
                    // Checked before the delay so the busy indicator stays on only when this key
                    // is the last one.
                    willBeEmpty = _isLoadingKeyList.Count == 1;
                }
            }

            // A delay of zero skips waiting; values above int.MaxValue skip it too, because
            // Task.Delay takes an int. Example: 100 waits 100 ms before the key is removed.
            if (willBeEmpty && delayMilliseconds != 0 && delayMilliseconds <= int.MaxValue)
            {
                // The continuation can run off the UI thread, so the notifications below may be
                // raised from a worker thread.
                await Task.Delay((int) delayMilliseconds).ConfigureAwait(false);
            }

            // Checked again after the delay, because another caller may have removed the key
            // meanwhile.
            lock (_isLoadingKeyList)
            {
                if (_isLoadingKeyList.Contains(key))
                {
                    _isLoadingKeyList.Remove(key);
                }
            }

            // Uses the decision made before the delay; if another key was added during it,
            // IsLoading may still be true when this fires.
            if (willBeEmpty)
            {
                OnPropertyChanged(nameof(IsLoading));
                OnPropertyChanged(nameof(IsViewHidden));
            }
        }

        /// <summary>
        /// Suspend preProces
        /// </summary>
        protected override void PreSuspend()
        {
            base.PreSuspend();
            lock (_isLoadingKeyList)
            {
                // Removes only the base class's own key, so keys set by derived pages survive a
                // suspend, and it raises no change notification.
                _isLoadingKeyList.RemoveAll(x => x is nameof(PageViewModelBase));
            }
        }

        /// <summary>
        /// Initialize prepocess
        /// </summary>
        protected override void PreInitialize()
        {
            // The loading key is set before base initialization so the page shows as loading
            // throughout; it is not reset here.
            SetIsLoadingAsync(nameof(PageViewModelBase));
            base.PreInitialize();
        }

        /// <summary>
        /// Resume preProcess
        /// </summary>
        protected override void PreResume()
        {
            SetIsLoadingAsync(nameof(PageViewModelBase));
            base.PreResume();
        }

        /// <summary>
        /// Resume postProcess
        /// </summary>
        protected override void PostResume()
        {
            base.PostResume();
            // Not awaited, so PostResume returns before the key is removed after the delay.
            ResetIsLoadingAsync(nameof(PageViewModelBase), IsLoadingDelayTimeInMs);
        }

        /// <summary>
        /// Sets the is page undocked.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        public void SetIsPageUndocked(bool value) => IsPageUndocked = value;

        /// <summary>
        /// Gets a value indicating whether this instance is page undocked.
        /// </summary>
        public bool IsPageUndocked
        {
            get
            {
                return _isPageUndocked;
            }

            private set
            {
                if (_isPageUndocked == value)
                {
                    return;
                }

                _isPageUndocked = value;
                // The hook runs before the property notification, so listeners see state the
                // override already updated.
                IsPageUndockedChanged();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Virtual method is fired if IsPageUndocked changed.
        /// </summary>
        protected virtual void IsPageUndockedChanged() { }

        /// <summary>
        /// <see cref="INotifyPropertyChanged"/>
        /// </summary>
        /// <param name="propertyName"></param>
        protected override void HandlePropertyChanges(string propertyName)
        {
            base.HandlePropertyChanges(propertyName);
            if (propertyName == nameof(IsDisplayed))
            {
                // IsViewHidden depends on IsDisplayed, so its binding must be refreshed too.
                OnPropertyChanged(nameof(IsViewHidden));
            }
        }
    }
}
