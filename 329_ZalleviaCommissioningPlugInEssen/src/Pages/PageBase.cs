/*
 * Provides an abstract base for a plug-in page that creates its WPF view and its page view model
 * lazily, through factories that subclasses supply. The view model is built once and then receives
 * the page's title, keys, help data, messenger and online state, and whatever ResolveNeeds
 * injects. The first GetView call attaches the view model and starts its initialization and resume
 * on a background task, and `_viewCreated` stays false until that task finishes. Error, warning
 * and active-value-differs keys are copied into lists and turned into boolean flags on the view
 * model, both when they are set and on every resume.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages
{
    /// <summary>
    /// Subclasses implement CreatePageView and CreatePageViewModel. Most setters raise a change
    /// notification only when the stored value actually changes.
    /// </summary>
    public abstract class PageBase : ViewContainer, IPluginPage, INeedDataIssueManagers
    {
        /// <summary>
        /// Caches the result of the attribute scan. It stays null until a scan returns a list and
        /// is never cleared afterwards, so the scan runs once per page once it succeeds.
        /// </summary>
        private List<string> _attributedParameterAddressStrings;
        /// <summary>
        /// The content and header references are created once with fresh view GUIDs. ViewId and
        /// PageMenuViewId read their GUIDs from them.
        /// </summary>
        private readonly ViewReference _content;
        private readonly ViewReference _contentHeader;
        private string _name;
        private bool _isUndocked;
        private int _errorCount;
        private int _warningCount;
        private int _infoCount;
        private PageStatus _status;
        private string _statusMessage = string.Empty;
        private bool _pageIsSelected;
        private IEnumerable<string> _errorKeys;
        private IEnumerable<string> _warningKeys;
        private IEnumerable<string> _activeValueIsDifferentKeys;
        private string _pageKey;
        private string _contextKey;
        private string _fullQualifiedHelpPageName;
        private bool _isSafety;
        private bool _isSafetyActive;
        private SafetyPageStatus _safetyPageStatus;
        /// <summary>
        /// Becomes true only when the view model has finished initializing and resuming, or at once
        /// when there is no view model. Until then, SuspendAsync and ResumeAsync return true
        /// without doing anything.
        /// </summary>
        private bool _viewCreated;
        private IPageViewModel _viewModel;

        /// <summary>
        /// Only metadata is stored here. No view or view model is built until GetView or
        /// GetOrCreateViewModel is called, and each instance gets its own new Id.
        /// </summary>
        protected PageBase(string name, string pageKey, Func<string> helpFileName, string fullQualifiedHelpPageName, Action<object> resolveNeeds, bool keepActiveOnSuspended = false) : base(keepActiveOnSuspended)
        {
            Name = name;
            PageKey = pageKey;
            HelpFileName = helpFileName;
            FullQualifiedHelpPageName = fullQualifiedHelpPageName;
            ResolveNeeds = resolveNeeds;
            Id = Guid.NewGuid();
            _content = new ViewReference(Guid.NewGuid(), Guid.Empty);
            _contentHeader = new ViewReference(Guid.NewGuid(), Guid.Empty);
        }

        protected PageViewBase View { get; private set; }

        public override IViewModel ViewModel => _viewModel;

        public string FullQualifiedHelpPageName
        {
            get => _fullQualifiedHelpPageName;
            set
            {
                if (_fullQualifiedHelpPageName == value)
                {
                    return;
                }

                _fullQualifiedHelpPageName = value;
                OnPropertyChanged(nameof(FullQualifiedHelpPageName));
            }
        }

        /// <summary>
        /// Joins the prefix, the context key and the page key. For example, ContextKey "ctx" and
        /// PageKey "pg" give "&lt;prefix&gt;:ctx/pg", and a null key leaves an empty segment.
        /// </summary>
        public string NavigationUrl => NavigationServiceStatics.SuiteContextPathPrefix + ":" + ContextKey + "/" + PageKey;


        public string PageKey
        {
            get => _pageKey;
            set
            {
                if (_pageKey == value)
                {
                    return;
                }

                _pageKey = value;
                OnPropertyChanged(nameof(PageKey));
            }
        }

        public Func<string> HelpFileName { get; }

        public string ContextKey
        {
            get => _contextKey;
            set
            {
                if (_contextKey == value)
                {
                    return;
                }

                _contextKey = value;
                OnPropertyChanged(nameof(ContextKey));
            }
        }

        protected Action<object> ResolveNeeds { get; }

        public Guid Id { get; }

        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public virtual string IconKey => null;

        public virtual bool IsUndockAllowed => true;

        /// <summary>
        /// The setter ignores assignments, so the reference created in the constructor is the only
        /// one the page uses.
        /// </summary>
        public ViewReference ContentHeader
        {
            get => _contentHeader;
            set { }
        }

        /// <summary>
        /// Assignments are ignored in the same way as for ContentHeader, which keeps ViewId stable.
        /// </summary>
        public ViewReference Content
        {
            get => _content;
            set { }
        }

        public PageStatus Status
        {
            get => _status;
            set
            {
                if (_status == value)
                {
                    return;
                }

                _status = value;
                OnPropertyChanged(nameof(Status));
            }
        }

        public string StatusMessage
        {
            get => _statusMessage;
            set
            {
                if (_statusMessage == value)
                {
                    return;
                }

                _statusMessage = value;
                OnPropertyChanged(nameof(StatusMessage));
            }
        }

        /// <summary>
        /// IssueCount has no field of its own, so the ErrorCount setter also raises the change
        /// notification for IssueCount.
        /// </summary>
        public int IssueCount => ErrorCount;

        public bool IsUndocked
        {
            get => _isUndocked;
            set
            {
                if (value == _isUndocked)
                {
                    return;
                }

                _isUndocked = value;

                OnPropertyChanged(nameof(IsUndocked));

                // The notification is raised before the view model is told about the change and
                // ContentHeaderRefresh fires, so listeners see the new value first.
                SetIsPageUndocked(value);
            }
        }

        private void SetIsPageUndocked(bool value)
        {
            _viewModel?.SetIsPageUndocked(value);
            ContentHeaderRefresh?.Invoke(this, EventArgs.Empty);
        }

        public int ErrorCount
        {
            get => _errorCount;
            set
            {
                if (value == _errorCount)
                {
                    return;
                }

                _errorCount = value;
                OnPropertyChanged(nameof(ErrorCount));
                OnPropertyChanged(nameof(IssueCount));
            }
        }

        public int WarningCount
        {
            get => _warningCount;
            set
            {
                if (value == _warningCount)
                {
                    return;
                }

                _warningCount = value;
                OnPropertyChanged(nameof(WarningCount));
            }
        }

        public int InfoCount
        {
            get => _infoCount;
            set
            {
                if (value == _infoCount)
                {
                    return;
                }

                _infoCount = value;
                OnPropertyChanged(nameof(InfoCount));
            }
        }

        public event EventHandler ContentHeaderRefresh;
        public int MinHeight => 400;

        public int MinWidth => 600;

        /// <summary>
        /// Returns null until the view model exists, and SetAttribute does nothing until then.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> Attributes => _viewModel?.SuiteAttributes;

        public void SetAttribute(string key, string value)
        {
            _viewModel?.SetSuiteAttribute(key, value);
        }

        public bool IsSafety
        {
            get => _isSafety;
            set
            {
                if (value == _isSafety)
                {
                    return;
                }

                _isSafety = value;
                OnPropertyChanged(nameof(IsSafety));
            }
        }

        public bool IsSafetyActive
        {
            get => _isSafetyActive;
            set
            {
                if (value == _isSafetyActive)
                {
                    return;
                }

                _isSafetyActive = value;
                OnPropertyChanged(nameof(IsSafetyActive));
            }
        }

        public SafetyPageStatus SafetyPageStatus
        {
            get => _safetyPageStatus;
            set
            {
                if (value == _safetyPageStatus)
                {
                    return;
                }

                _safetyPageStatus = value;
                OnPropertyChanged(nameof(SafetyPageStatus));
            }
        }

        public override Guid ViewId => Content.ViewGuid;

        public Guid PageMenuViewId => ContentHeader.ViewGuid;

        /// <summary>
        /// The setter is internal. SuspendAsync sets it to false and ResumeAsync sets it to true.
        /// </summary>
        public bool PageIsSelected
        {
            get => _pageIsSelected;
            internal set
            {
                if (_pageIsSelected == value)
                {
                    return;
                }

                _pageIsSelected = value;
                OnPropertyChanged(nameof(PageIsSelected));
            }
        }


        /// <summary>
        /// Calls GetView, which can create the view and start initialization as a side effect. The
        /// menu shares the page's view model as its DataContext, and the result is null when the
        /// view is not a PageViewBase or has no menu.
        /// </summary>
        public virtual object GetMenuView()
        {
            var pageMenu = (GetView() as PageViewBase)?.PageMenu;
            if (pageMenu != null)
            {
                pageMenu.DataContext = GetOrCreateViewModel();
            }

            return pageMenu;
        }

        /// <summary>
        /// Creates the view model if it is missing so that its runtime type can be inspected. When
        /// no view model can be created, the type is null.
        /// </summary>
        public virtual IEnumerable<string> GetParameterAddresses()
        {
            var type = GetOrCreateViewModel()?.GetType();
            return GetAllEssentialAddressStrings(type);
        }

        /// <summary>
        /// An inherited ParameterAddressSourceAttribute whose Source is ViewModelInstance makes the
        /// view model instance report its own addresses. Any other case, including a missing
        /// attribute or a null type, falls back to the cached attribute scan.
        /// </summary>
        protected IEnumerable<string> GetAllEssentialAddressStrings(Type type)
        {
            if (type?.GetCustomAttributes(typeof(ParameterAddressSourceAttribute), true).FirstOrDefault() is
                    ParameterAddressSourceAttribute addressSourceAttribute)
            {
                if (addressSourceAttribute.Source == ParameterAddressesSource.ViewModelInstance)
                {
                    return (GetOrCreateViewModel() as IDataViewModel)?.GetAllEssentialAddressStringsFromInstance();
                }
            }

            return CollectAttributedParameterAddressStrings(type)?.ToList();
        }

        public IEnumerable<string> ErrorKeys
        {
            get => _errorKeys;
            private set
            {
                // Equals compares list references here. The Set methods always pass a new list, so
                // every non-null call raises a notification, while two nulls in a row raise none.
                if (Equals(_errorKeys, value))
                {
                    return;
                }

                _errorKeys = value;
                OnPropertyChanged(nameof(ErrorKeys));
            }
        }

        public IEnumerable<string> WarningKeys
        {
            get => _warningKeys;
            private set
            {
                if (Equals(_warningKeys, value))
                {
                    return;
                }

                _warningKeys = value;
                OnPropertyChanged(nameof(WarningKeys));
            }
        }

        public IEnumerable<string> ActiveValueIsDifferentKeys
        {
            get => _activeValueIsDifferentKeys;
            private set
            {
                if (Equals(_activeValueIsDifferentKeys, value))
                {
                    return;
                }

                _activeValueIsDifferentKeys = value;
                OnPropertyChanged(nameof(ActiveValueIsDifferentKeys));
            }
        }

        public bool ForceResume { get; private set; }

        public void SetForceResume()
        {
            ForceResume = true;
        }

        /// <summary>
        /// The incoming sequence is copied, so later changes to the caller's collection do not
        /// affect the page. The view model flag is true only when at least one key exists, and a
        /// null argument clears it.
        /// </summary>
        public void SetErrorKeys(IEnumerable<string> errorKeys)
        {
            ErrorKeys = errorKeys?.ToList();
            _viewModel?.SetHasPageError(ErrorKeys?.Any() == true);
        }

        public void SetWarningKeys(IEnumerable<string> warningKeys)
        {
            WarningKeys = warningKeys?.ToList();
            _viewModel?.SetHasPageWarning(WarningKeys?.Any() == true);
        }

        public void SetActiveValueIsDifferentKeys(IEnumerable<string> activeValueIsDifferentKeys)
        {
            ActiveValueIsDifferentKeys = activeValueIsDifferentKeys?.ToList();
            _viewModel?.SetHasPageActiveValueIsDifferent(ActiveValueIsDifferentKeys?.Any() == true);
        }

        public void SetErrorCount(int errorCount)
        {
            ErrorCount = errorCount;
        }

        public void SetWarningCount(int warningCount)
        {
            WarningCount = warningCount;
        }

        /// <summary>
        /// This count is stored in InfoCount, so InfoCount is the property that raises the change
        /// notification.
        /// </summary>
        public void SetActiveValueIsDifferentCount(int activeValueIsDifferentCount)
        {
            InfoCount = activeValueIsDifferentCount;
        }

        /// <summary>
        /// The integers are cast straight to WPF ModifierKeys and Key values. Without a view model,
        /// the result is false, meaning the action was not handled.
        /// </summary>
        public bool ProcessKeyboardAction(int modifierKeys, int dataKey)
        {
            return _viewModel?.ProcessKeyboardAction((System.Windows.Input.ModifierKeys)modifierKeys, (System.Windows.Input.Key)dataKey) ??
                   false;
        }

        /// <summary>
        /// Later calls return the cached view. A null result from CreatePageView is not cached, so
        /// the next call tries again.
        /// </summary>
        public override object GetView()
        {
            if (View != null)
            {
                return View;
            }

            View = CreatePageView();

            if (View == null)
            {
                return null;
            }

            var viewModel = GetOrCreateViewModel();
            // The DataContext is set before the background initialization starts, so bindings can
            // see a view model that is not yet initialized.
            View.DataContext = viewModel;

            if (viewModel == null)
            {
                _viewCreated = true;
                return View;
            }

            // The view is returned before this task completes. The pre-initialize hook,
            // InitializeViewModelAsync and ResumeAsync run in that order on the thread pool.
            Task.Run(async () =>
                     {
                         SpecificViewModelPreInitialize(viewModel);
                         await InitializeViewModelAsync(viewModel).ConfigureAwait(false);
                         await viewModel.ResumeAsync().ConfigureAwait(false);
                         _viewCreated = true;
                     }).ContinueWith(task => { Messenger?.Logger?.Fatal(task?.Exception?.InnerException?.ToString()); }, TaskContinuationOptions.OnlyOnFaulted);

            return View;
        }

        /// <summary>
        /// Returns false when no view exists. It returns true without side effects when the page
        /// stays active while suspended or has not finished initializing.
        /// </summary>
        public override async Task<bool> SuspendAsync()
        {
            if (View == null)
            {
                return false;
            }

            if (KeepActiveOnSuspended)
            {
                return true;
            }

            if (!_viewCreated)
            {
                return true;
            }

            // The page is deselected before the base suspend runs, and the view itself is
            // suspended last.
            PageIsSelected = false;

            var result = await base.SuspendAsync();
            View?.Suspend();

            return result;
        }

        /// <summary>
        /// The guards mirror SuspendAsync, but resuming runs in the reverse order: the view resumes
        /// before the base, and the page is selected after it.
        /// </summary>
        public override async Task<bool> ResumeAsync()
        {
            if (View == null)
            {
                return false;
            }

            if (KeepActiveOnSuspended)
            {
                return true;
            }

            if (!_viewCreated)
            {
                return true;
            }

            // Clears the flag set by SetForceResume once a real resume takes place.
            ForceResume = false;
            View.Resume();

            var result = await base.ResumeAsync();

            PageIsSelected = true;

            // Pushes the three issue flags again from the current keys, so the view model matches
            // them after each resume.
            ViewModelIssuesUpdate();

            return result;
        }

        /// <summary>
        /// Each flag is true only for a non-null, non-empty key collection, so null keys count as
        /// no issues.
        /// </summary>
        private void ViewModelIssuesUpdate()
        {
            _viewModel?.SetHasPageError(ErrorKeys?.Any() == true);
            _viewModel?.SetHasPageWarning(WarningKeys?.Any() == true);
            _viewModel?.SetHasPageActiveValueIsDifferent(ActiveValueIsDifferentKeys?.Any() == true);
        }

        /// <summary>
        /// Builds the view model once and reuses it. A null result from CreatePageViewModel is not
        /// cached, so the next call tries again.
        /// </summary>
        public IPageViewModel GetOrCreateViewModel()
        {
            if (_viewModel == null)
            {
                _viewModel = CreatePageViewModel();
                if (_viewModel == null)
                {
                    return null;
                }

                // Subscribes the overridable handler, which DisposeManaged removes again.
                _viewModel.PropertyChanged += ViewModelOnPropertyChanged;

                // Applies any issue keys that were set before the view model existed.
                ViewModelIssuesUpdate();

                if (_viewModel != null)
                {
                    _viewModel.Title = Name;
                    _viewModel.PageKey = PageKey;
                    _viewModel.PageKey = PageKey;
                }

                // ResolveNeeds runs before Messenger, IsOnline, ContextKey and the help values are
                // assigned, so code run by it cannot rely on those values yet.
                ResolveNeeds?.Invoke(_viewModel);

                _viewModel.Messenger = Messenger;
                _viewModel.IsOnline = IsOnline;
                _viewModel.ContextKey = ContextKey;
                _viewModel.HelpFileName = HelpFileName;
                _viewModel.FullQualifiedHelpPageName = FullQualifiedHelpPageName;
            }

            return _viewModel;
        }

        protected abstract PageViewBase CreatePageView();
        protected abstract IPageViewModel CreatePageViewModel();

        /// <summary>
        /// An overridable hook that runs on the background task right before
        /// InitializeViewModelAsync and does nothing by default.
        /// </summary>
        protected virtual void SpecificViewModelPreInitialize(IPageViewModel pageViewModel) { }

        protected virtual void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e) { }

        /// <summary>
        /// Unsubscribes from the view model so that it no longer calls back into this page after
        /// disposal.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            }
        }

        /// <summary>
        /// A view model that already exists provides its own StaticClassAnalysis. Without one, a
        /// new analysis is built from the type, and when both are null nothing is computed and null
        /// is returned.
        /// </summary>
        protected virtual IEnumerable<string> CollectAttributedParameterAddressStrings(Type viewModelType)
        {
            if (_attributedParameterAddressStrings == null)
            {
                if (_viewModel != null)
                {
                    _attributedParameterAddressStrings =
                        CheckAttributeEssentialsHelper
                            .GetAllEssentialAddressStrings(viewModelType, _viewModel, _viewModel.StaticClassAnalysis)
                            ?.ToList();
                }
                else if (viewModelType != null)
                {
                    _attributedParameterAddressStrings = CheckAttributeEssentialsHelper
                        .GetAllEssentialAddressStrings(viewModelType, _viewModel, new StaticClassAnalysis(viewModelType))
                        ?.ToList();
                }
            }

            return _attributedParameterAddressStrings;
        }

        public Func<IEnumerable<IDataIssueManager>> DataIssueManagers { get; set; }
    }
}
