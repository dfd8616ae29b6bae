/*
 * Holds the view model of one tool page: its Content and ContentHeader views, minimum size, safety
 * flags and device name, all kept current by events from the page and its component. The
 * constructor records the page's current view guids and subscribes to the page, to its component
 * and, for IPage2 pages, to the header refresh event. Page property changes go through the
 * dispatcher of the constructing thread, where view changes run UpdateViewsAsync.
 * LoadOrResumeViews creates or resumes views and SuspendViewsAsync suspends them through the suite
 * view provider. Dispose removes the subscriptions and disposes the views.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteFundamentals.Presentation.Sidebar.ViewModels;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.SuiteFundamentals.Presentation.Views;
using Zallevia.ToolSuite.Core;
using log4net;

namespace Zallevia.SuiteFundamentals.Presentation.ViewModels
{
    public class PageViewModel : BindableBase, IDisposable
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PageViewModel));

        protected readonly ToolObjects _toolObjects;
        /// <summary>
        /// View guid the Content slot was built for; when the page reports a different guid,
        /// UpdateViewsAsync rebuilds the slot.
        /// </summary>
        protected Guid _contentGuid;
        private FrameworkElement _content;
        protected Guid _contentHeaderGuid;
        private FrameworkElement _contentHeader;
        /// <summary>
        /// Captured from the thread running the constructor; page events raised on other threads
        /// are handled through its dispatcher.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        private double _minWidth;
        private double _minHeight;

        #region Constructor
        /// <summary>
        /// toolObjects must be non-null, or an ArgumentNullException is thrown after logging.
        /// toolPage must be non-null as well, since its Content is read right away.
        /// </summary>
        public PageViewModel(IPage toolPage, ToolObjects toolObjects)
        {
            if (toolObjects == null)
            {
                _logger.Error($"{nameof(toolObjects)} equal null");
                throw new ArgumentNullException(nameof(toolObjects));
            }

            _toolObjects = toolObjects;
            _toolObjects.Component.PropertyChanged += Component_PropertyChanged;
            ToolPage = toolPage;
            _contentGuid = toolPage.Content.ViewGuid;
            _contentHeaderGuid = toolPage.ContentHeader.ViewGuid;
            PageStatus = new PageStatusViewModel(ToolPage);
            // Pages without IPage3 get a fixed 600 by 400 minimum. IPage3 pages start at 0 and
            // take their sizes from later MinWidth and MinHeight change events.
            if (!(ToolPage is IPage3))
            {
                MinHeight = 400;
                MinWidth = 600;
            }

            ToolPage.PropertyChanged += OnToolPagePropertyChanged;
            if (ToolPage is IPage2 page2)
            {
                page2.ContentHeaderRefresh += Page2OnContentHeaderRefresh;
            }
        }

        private void Component_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // nameof of a member access yields only its last name, so this matches the plain
            // "Name" property of the component.
            if (e.PropertyName == nameof(ToolObjects.Component.Name))
            {
                OnPropertyChanged(nameof(DeviceName));
            }
        }

        private void Page2OnContentHeaderRefresh(object sender, EventArgs e)
        {
            UpdateContentHeaderAsync().ApplyExceptionHandler();
        }

        private async Task UpdateContentHeaderAsync()
        {
            // Uses the same resource key as LoadOrResumeViews, so a refreshed header is built the
            // same way as the first one.
            ContentHeader = await GetView(ToolPage.ContentHeader, "ZalleviaColors.Caption");
        }

        ~PageViewModel()
        {
            Dispose(false);
        }
        #endregion //Constructor

        #region Properties

        public SinglePageWindow UndockedWindow { get; set; }

        public double MinWidth
        {
            get
            {
                return _minWidth;
            }
            set
            {
                if (value.Equals(_minWidth))
                {
                    return;
                }

                _minWidth = value;
                OnPropertyChanged();
            }
        }

        public double MinHeight
        {
            get
            {
                return _minHeight;
            }
            set
            {
                if (value.Equals(_minHeight))
                {
                    return;
                }

                _minHeight = value;
                OnPropertyChanged();
            }
        }

        public IPage ToolPage { get; }
        public PageStatusViewModel PageStatus { get; }
        public string DeviceName => _toolObjects?.Component.Name;

        public FrameworkElement Content
        {
            get
            {
                return _content;
            }
            set
            {
                if (Equals(value, _content))
                {
                    return;
                }

                _content = value;
                OnPropertyChanged(nameof(Content));
            }
        }

        public FrameworkElement ContentHeader
        {
            get
            {
                return _contentHeader;
            }
            set
            {
                if (Equals(value, _contentHeader))
                {
                    return;
                }

                _contentHeader = value;
                OnPropertyChanged(nameof(ContentHeader));
            }
        }
        #endregion

        private async Task UpdateViewsAsync()
        {
            // A slot is rebuilt only when the page's guid differs from the stored one. The stored
            // guid is updated first, so a repeated event with the same guid does nothing.
            if (_contentGuid != ToolPage.Content.ViewGuid)
            {
                _contentGuid = ToolPage.Content.ViewGuid;
                // Empty guid clears the slot, the loading guid shows a local LoadingView, and any
                // other guid asks the provider. In each case the old view is disposed if it is
                // IDisposable, and a RemotingException from that is ignored so the slot is still
                // replaced.
                if (_contentGuid == Guid.Empty)
                {
                    try
                    {
                        (Content as IDisposable)?.Dispose();
                    }
                    catch (System.Runtime.Remoting.RemotingException) { }
                    Content = null;
                }
                else if (_contentGuid == TypeGuids.ViewGuids.LoadingView)
                {
                    try
                    {
                        (Content as IDisposable)?.Dispose();
                    }
                    catch (System.Runtime.Remoting.RemotingException) { }
                    Content = new LoadingView();
                }
                else
                {
                    // The new view is fetched before the old one is disposed, so the old view
                    // stays in the slot for the whole await.
                    var newContent = await _toolObjects.SuiteViewProvider.GetViewAsync(ToolPage.Content);
                    try
                    {
                        (Content as IDisposable)?.Dispose();
                    }
                    catch (System.Runtime.Remoting.RemotingException) { }
                    Content = newContent;
                }
            }

            if (_contentHeaderGuid != ToolPage.ContentHeader.ViewGuid)
            {
                _contentHeaderGuid = ToolPage.ContentHeader.ViewGuid;
                if (_contentHeaderGuid == Guid.Empty)
                {
                    try
                    {
                        (ContentHeader as IDisposable)?.Dispose();
                    }
                    catch (System.Runtime.Remoting.RemotingException) { }
                    ContentHeader = null;
                }
                else if (_contentHeaderGuid == TypeGuids.ViewGuids.LoadingView)
                {
                    ContentHeader = new LoadingView();
                }
                else
                {
                    ContentHeader = await _toolObjects.SuiteViewProvider.GetViewAsync(ToolPage.ContentHeader, "ZalleviaColors.Caption");
                }
            }
        }

        protected async Task<FrameworkElement> GetView(ViewReference viewRef, string resourceKey = null)
        {
            _logger.Debug($"GetView from Tool {_toolObjects.Component?.Name}({_toolObjects.Component?.Id}) SourceGuid: {viewRef.SourceGuid} ViewGuid: {viewRef.ViewGuid}");
            FrameworkElement retValue;

            // The loading guid is answered locally with a LoadingView, without calling the
            // provider.
            if (viewRef.ViewGuid == TypeGuids.ViewGuids.LoadingView)
            {
                retValue = new LoadingView();
            }
            else
            {
                // Provider errors are logged with the tool's name, id and both guids, then
                // rethrown unchanged to the caller.
                try
                {
                    // A null, empty or whitespace key selects the overload without a resource key.
                    if (!string.IsNullOrWhiteSpace(resourceKey))
                    {
                        // Important! async for "resourceKey" - version must be used, otherwise measure error on FrameworkElement will occur!
                        retValue = await _toolObjects.SuiteViewProvider.GetViewAsync(viewRef, resourceKey);
                    }
                    else
                    {
                        retValue = await _toolObjects.SuiteViewProvider.GetViewAsync(viewRef);
                    }
                }
                catch (Exception e)
                {
                    _logger.Error($"Error while GetView from Tool {_toolObjects.Component?.Name}({_toolObjects.Component?.Id}) SourceGuid: {viewRef.SourceGuid} ViewGuid: {viewRef.ViewGuid}", e);
                    throw;
                }
            }

            _logger.Debug($"GetView from Tool {_toolObjects.Component?.Name}({_toolObjects.Component?.Id}) SourceGuid: {viewRef.SourceGuid} ViewGuid: {viewRef.ViewGuid} finished!");
            return retValue;
        }

        /// <summary>
        /// The first call builds each slot through GetView; later calls find a view already held
        /// and resume it instead of building a new one. Content is always handled before
        /// ContentHeader.
        /// </summary>
        public virtual async Task LoadOrResumeViews()
        {
            if (Content == null)
            {
                _logger.Debug("PageViewModel.cs (189) BeforeGetView");
                Content = await GetView(ToolPage.Content);
                _logger.Debug($"PageViewModel.cs (189) AfterGetView ({ToolPage.Name})");
            }
            else
            {
                await _toolObjects.SuiteViewProvider.ResumeViewAsync(Content);
            }

            if (ContentHeader == null)
            {
                ContentHeader = await GetView(ToolPage.ContentHeader, "ZalleviaColors.Caption");
            }
            else
            {
                await _toolObjects.SuiteViewProvider.ResumeViewAsync(ContentHeader);
            }
        }

        /// <summary>
        /// Slots that were never filled are skipped. The views stay held, so a later
        /// LoadOrResumeViews resumes them rather than rebuilding them.
        /// </summary>
        public virtual async Task SuspendViewsAsync()
        {
            if (Content != null)
            {
                await _toolObjects.SuiteViewProvider.SuspendViewAsync(Content);
            }

            if (ContentHeader != null)
            {
                await _toolObjects.SuiteViewProvider.SuspendViewAsync(ContentHeader);
            }
        }

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool IsDisposing { get; private set; }

        /// <summary>
        /// Only the explicit Dispose does work; a call from the finalizer returns at once.
        /// IsDisposing is set before anything is torn down.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            IsDisposing = true;

            // An undocked window is closed and dropped before the event handlers are removed.
            if (UndockedWindow != null)
            {
                UndockedWindow.Close();
                UndockedWindow = null;
            }

            PageStatus.Dispose();
            if (ToolPage != null)
            {
                ToolPage.PropertyChanged -= OnToolPagePropertyChanged;
                if (ToolPage is IPage2 page)
                {
                    page.ContentHeaderRefresh -= Page2OnContentHeaderRefresh;
                }
            }

            // Removing this handler matters because the component's event holds a reference to
            // this object and would otherwise keep it alive as long as the component lives.
            _toolObjects.Component.PropertyChanged -= Component_PropertyChanged;
            try
            {
                (Content as IDisposable)?.Dispose();
                // Clearing each slot after disposing its view leaves no disposed element held by
                // this object.
                Content = null;

                (ContentHeader as IDisposable)?.Dispose();
                ContentHeader = null;
            }
            catch (System.Runtime.Remoting.RemotingException) { }
        }
        #endregion

        #region PageDefinition


        public string Name => ToolPage.Name;

        public bool IsSafety => ToolPage is IPage4 page && page.IsSafety;

        /// <summary>
        /// Pages without IPage4 count as safety-active, while IsSafety treats them as false.
        /// </summary>
        public bool IsSafetyActive => !(ToolPage is IPage4 page) || page.IsSafetyActive;

        public SafetyPageStatus SafetyPageStatus
        {
            get
            {
                if (ToolPage is IPage4 page)
                {
                    return page.SafetyPageStatus;
                }

                // Pages without IPage4 report Undefined.
                return SafetyPageStatus.Undefined;
            }
        }

        #endregion //PageDefinition

        private void OnToolPagePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // All handling goes through the dispatcher of the UI context captured at construction,
            // so the slots and raised properties are changed on that context's thread.
            _uiContext.Dispatcher.InvokeAsyncIfRequired(() =>
            {
                switch (args.PropertyName)
                {
                    // Resolves to "Name", so a page name change is raised as this model's Name.
                    case nameof(ToolObjects.Component.Name):
                        OnPropertyChanged(nameof(Name));
                        break;

                    case nameof(IPage.Content):
                    case nameof(IPage.ContentHeader):
                        // Not awaited: errors from the view update go to the exception handler.
                        UpdateViewsAsync().ApplyExceptionHandler();
                        break;
                    // A size is applied only when the sender is an IPage3 and its value is a
                    // non-null int; otherwise the current minimum is kept.
                    case nameof(IPage3.MinWidth):
                        if ((sender as IPage3)?.MinWidth is int minWidth)
                        {
                            MinWidth = minWidth;
                        }
                        break;
                    case nameof(IPage3.MinHeight):
                        if ((sender as IPage3)?.MinHeight is int minHeight)
                        {
                            MinHeight = minHeight;
                        }
                        break;
                    case nameof(IPage4.IsSafety):
                        OnPropertyChanged(nameof(IsSafety));
                        break;
                    case nameof(IPage4.IsSafetyActive):
                        OnPropertyChanged(nameof(IsSafetyActive));
                        break;
                    case nameof(IPage4.SafetyPageStatus):
                        OnPropertyChanged(nameof(SafetyPageStatus));
                        break;
                    // Any other page property is raised here under the same name, so bindings to a
                    // property of that name on this model refresh.
                    default:
                        OnPropertyChanged(args.PropertyName);
                        break;
                }
            });
        }

        private void DeviceNameHelperOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            OnPropertyChanged(propertyChangedEventArgs.PropertyName);
        }
    }
}
