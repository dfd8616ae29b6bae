/*
 * Keeps the sidebars and page validation state of a parameter workspace in step with messages from
 * the logic layer. The messenger setter subscribes to connection, error, warning, data model and
 * internal parameter messages; each handler funnels into ParametersInPageValidation, which asks
 * the logic's DataIssueManager for the issues of each registered page's parameter addresses and
 * stores them as error and warning keys on the page wrappers. After each pass the keys of a page
 * and all its descendants in the navigation tree are merged into per-page counts, and
 * ValidationChanged is raised. The connection state also decides whether the real-time values
 * sidebar is in the right sidebar list. Derived classes supply pages through CreatePageLink, the
 * context key and extra messenger subscriptions.
 */
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.PlugInSide.ToolView;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DataIssueHandler;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace Zallevia.Tool.Drives.UIBase.ToolViewService
{
    public abstract class BaseWorkspace : IStandardWorkspace
    {
        private IList<ISidebar> _rightSidebars = new List<ISidebar>();
        private IList<ISidebar> _leftSidebars = new List<ISidebar>();
        private IMessenger _messenger;
        protected readonly PageNavigation Navigation;
        private readonly List<IPageLazyLoadingWrapper> _pagesList = new List<IPageLazyLoadingWrapper>();
        /// <summary>
        /// Backing field for RealTimeValuesSidebar; the setter also adds or removes the sidebar
        /// from the right list depending on the connection state.
        /// </summary>
        private Sidebar _realTimeValuesSidebar;

        /// <summary>
        /// Validated separately from the registered pages: it receives the keys of every page plus
        /// those of any logic data not covered by a page, and its counts are taken straight from
        /// its own keys.
        /// </summary>
        protected IParameterPageLazyLoadingWrapper ExpertListPage;
        private Task _validationTask = Task.Delay(0);
        private DateTime _validationWaitTime;
        private readonly object _validationWaitTimeLock = new object();
        private readonly object _validationTaskContinueLock = new object();
        private readonly object _parametersInPageValidationLock = new object();
        private int _delayCounter;
        private Thread _delayThread;
        private readonly object _validationInternalWaitTimeLock = new object();
        private List<ParameterAddress> _parameterAddressesForValidation = new List<ParameterAddress>();
        private List<InternalParameterAddress> _internalParameterAddressesForValidation = new List<InternalParameterAddress>();
        private int _delayInternalCounter;
        private Thread _delayInternalThread;

        public BaseWorkspace(LogicRequestDelegate logicRequestDelegate, IMessenger messenger)
        {
            // The delegate is assigned before the messenger so that any handler or online query
            // triggered during construction can already reach the logic.
            LogicRequestDelegate = logicRequestDelegate;
            Messenger = messenger;
            Navigation = new PageNavigation();
            // The sidebar is assigned after the messenger, because its setter queries IsOnline
            // through the messenger to decide whether to show it right away.
            RealTimeValuesSidebar = new Sidebar
            {
                Name = Translation.ParameterisationWorkspaceRealTimeValuesText,
                IconKey = "meter-slow",
                Content = ViewReferences.RealTimeValuesView,
                IsVisible = true // Default value if logic would not open it
            };
        }

        /// <summary>
        /// Gets a value indicating whether this instance is online.
        /// </summary>
        /// <value> <c>true</c> if this instance is online; otherwise, <c>false</c>. </value>
        public bool IsOnline
        {
            // Only true if the messenger runs the answer callback before SendRequest returns; with
            // no messenger, or a callback that runs later, the result stays false.
            get
            {
                var isOnline = false;
                Messenger?.SendRequest(MessageTypeDefines.LogicConnectionStateRequest,
                    new RequestMessageArgs<LogicOnlineState>(answerData => {
                        // Connecting counts as online as well, so the real-time values sidebar is
                        // shown before the connection is fully established.
                        isOnline = answerData is LogicOnlineState.Connected or LogicOnlineState.Connecting;
                    }, default(LoggingLevel), "Logic Connection State Request"));
                return isOnline;
            }
        }


        /// <summary>
        /// Gets or sets the real time values sidebar.
        /// </summary>
        /// <value> The real time values sidebar. </value>
        public Sidebar RealTimeValuesSidebar
        {
            get => _realTimeValuesSidebar;
            set
            {
                _realTimeValuesSidebar = value;
                // Setting the sidebar immediately places or removes it according to the current
                // connection state.
                UpdateRealTimeValuesSidebar(IsOnline);
            }
        }

        /// <summary>
        /// Gets the left sidebars.
        /// </summary>
        /// <value> The left sidebars. </value>
        public IEnumerable<ISidebar> LeftSidebars => _leftSidebars;

        /// <summary>
        /// Gets the right sidebars.
        /// </summary>
        /// <value> The right sidebars. </value>
        public IEnumerable<ISidebar> RightSidebars => _rightSidebars;

        /// <summary>
        /// Adds to the end of the right sidebar.
        /// </summary>
        /// <param name="sidebar"> The sidebar. </param>
        public void AddToRightSidebarEnd(ISidebar sidebar)
        {
            // A sidebar already in the list is ignored and no change event is raised, so repeated
            // calls during connection changes keep one entry.
            if (_rightSidebars == null || _rightSidebars.Contains(sidebar))
            {
                return;
            }

            _rightSidebars?.Add(sidebar);
            OnSidebarsChanged();
        }

        /// <summary>
        /// Adds to right sidebar.
        /// </summary>
        /// <param name="sidebar"> The sidebar. </param>
        public void AddToRightSidebarBeginning(ISidebar sidebar)
        {
            // Same duplicate rule as AddToRightSidebarEnd, but the sidebar goes to position 0, in
            // front of existing entries.
            if (_rightSidebars == null || _rightSidebars.Contains(sidebar))
            {
                return;
            }

            _rightSidebars?.Insert(0, sidebar);
            OnSidebarsChanged();
        }

        /// <summary>
        /// Removes from right sidebar.
        /// </summary>
        /// <param name="sidebar"> The sidebar. </param>
        public void RemoveFromRightSidebar(ISidebar sidebar)
        {
            // A sidebar that is not in the list, or a missing list, leaves everything unchanged
            // and raises no event.
            if (!_rightSidebars?.Contains(sidebar) ?? true)
            {
                return;
            }

            _rightSidebars?.Remove(sidebar);
            OnSidebarsChanged();
        }

        /// <summary>
        /// Adds to left sidebar.
        /// </summary>
        /// <param name="sidebar"> The sidebar. </param>
        public void AddToLeftSidebar(ISidebar sidebar)
        {
            // Duplicates are ignored without an event, as on the right side.
            if (_leftSidebars == null || _leftSidebars.Contains(sidebar))
            {
                return;
            }

            _leftSidebars?.Add(sidebar);
            OnSidebarsChanged();
        }

        /// <summary>
        /// Removes from left sidebar.
        /// </summary>
        /// <param name="sidebar"> The sidebar. </param>
        public void RemoveFromLeftSidebar(ISidebar sidebar)
        {
            // Nothing happens and no event is raised when the sidebar is not present.
            if (!_leftSidebars?.Contains(sidebar) ?? true)
            {
                return;
            }

            _leftSidebars?.Remove(sidebar);
            OnSidebarsChanged();
        }

        /// <summary>
        /// Gets the start page.
        /// </summary>
        /// <value> The start page. </value>
        public IPage StartPage { get; protected set; }

        /// <summary>
        /// Gets the page navigation.
        /// </summary>
        /// <value> The page navigation. </value>
        public IPageNavigation PageNavigation { get; protected set; }

        /// <summary>
        /// The setter is private and is called once from the constructor, so the abstract
        /// RegisterMessenger of a derived class runs before that class's own constructor body and
        /// must not rely on fields set there.
        /// </summary>
        public IMessenger Messenger
        {
            get => _messenger;
            private set
            {
                // The old messenger is released first, base handlers before the derived ones, and
                // the new one is registered in the reverse order; a handler added here must appear
                // in both the deregister and register lists.
                _messenger?.Deregister<ChangedDataMessageArgs<LogicOnlineState>>(
                    MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);
                _messenger?.Deregister<DataMessageArgs<Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>>>(
                    MessageTypeDefines.DataErrorStateChanged, DataErrorStateChangedMethod);
                _messenger?.Deregister<DataMessageArgs<Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>>>(
                    MessageTypeDefines.DataWarningStateChanged, DataWarningStateChangedMethod);
                _messenger?.Deregister<MessageArgs>(
                    MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                _messenger?.Deregister<MessageArgs>(
                    MessageTypeDefines.InternalParametersChanged, InternalParametersChangedMethod);
                DeregisterMessenger();

                _messenger = value;

                RegisterMessenger();
                _messenger?.Register<ChangedDataMessageArgs<LogicOnlineState>>(
                    MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);
                _messenger?.Register<DataMessageArgs<Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>>>(
                    MessageTypeDefines.DataErrorStateChanged, DataErrorStateChangedMethod);
                _messenger?.Register<DataMessageArgs<Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>>>(
                    MessageTypeDefines.DataWarningStateChanged, DataWarningStateChangedMethod);
                _messenger?.Register<MessageArgs>(
                    MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                _messenger?.Register<MessageArgs>(
                    MessageTypeDefines.InternalParametersChanged, InternalParametersChangedMethod);
            }
        }

        /// <summary>
        /// Item1 carries the device parameters and Item2 the internal parameters whose warning
        /// state changed; a null message or payload turns into a full revalidation of every page.
        /// </summary>
        private void DataWarningStateChangedMethod(DataMessageArgs<Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>> obj)
        {
            ParametersInPageValidation(obj?.Data?.Item1, obj?.Data?.Item2);
        }

        /// <summary>
        /// Same routing as the warning handler, since one validation pass recomputes both error and
        /// warning keys.
        /// </summary>
        private void DataErrorStateChangedMethod(DataMessageArgs<Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>> obj)
        {
            ParametersInPageValidation(obj?.Data?.Item1, obj?.Data?.Item2);
        }

        /// <summary>
        /// All issues count.
        /// </summary>
        /// <value> All issues count. </value>
        public int AllIssuesCount => GetAllIssuesCount().Key?.Count() ?? 0;

        /// <summary>
        /// Raised at the end of every validation pass, on the thread that delivered the triggering
        /// message and while the validation lock is held.
        /// </summary>
        public event EventHandler ValidationChanged;

        private void LogicConnectionStateChangedMethod(DataMessageArgs<LogicOnlineState> obj)
        {
            // The sidebar is refreshed for every state change, while revalidation below only
            // follows a settled Connected or Disconnected state, not Connecting.
            UpdateRealTimeValuesSidebar(IsOnline);

            if (LogicRequestDelegate?.Invoke()?.LogicOnlineState == LogicOnlineState.Connected ||
                LogicRequestDelegate?.Invoke()?.LogicOnlineState == LogicOnlineState.Disconnected)
            {
                ParametersInPageValidation(null, null);
            }
        }


        public event EventHandler SidebarsChanged;

        /// <summary>
        /// Runs a full validation over the pages registered so far, so pages should be created
        /// through CreatePageLink before this is called.
        /// </summary>
        public virtual void Initialise()
        {
            ParametersInPageValidation(null,null);
        }

        /// <summary>
        /// Internal parameter changes carry no list of affected values, so every page is
        /// revalidated.
        /// </summary>
        private void InternalParametersChangedMethod(MessageArgs messageArgs)
        {
            ParametersInPageValidation(null,null);
        }

        /// <summary>
        /// A newly loaded data model can change every issue, so all pages are revalidated.
        /// </summary>
        private void DataModelLoadedMethod(MessageArgs messageArgs)
        {
            ParametersInPageValidation(null,null);
        }

        /// <summary>
        /// Logic request delegate
        /// </summary>
        /// <value> The logic request delegate. </value>
        protected LogicRequestDelegate LogicRequestDelegate { get; set; }

        /// <summary>
        /// Called when [sidebars changed].
        /// </summary>
        private void OnSidebarsChanged()
        {
            // Note: Task.Run is used here to make sure the EventHanlder is sent to the WPF Dispatcher thread.
            // Otherwise an Exception is thrown when trying to add a view in the main thread (on rightSidebarEnd or leftSidebarEnd)
            Task.Run(() =>
            {
                // The event runs on a thread-pool thread after the add or remove has returned, so
                // several quick changes may reach handlers in any order.
                SidebarsChanged?.Invoke(this, EventArgs.Empty);
            });
        }


        /// <summary>
        /// Updates the state of the real time values sidebar.
        /// </summary>
        /// <param name="isOnline"> if set to <c>true</c> [is online]. </param>
        private void UpdateRealTimeValuesSidebar(bool isOnline)
        {
            // Leans on the duplicate and absence checks of the add and remove methods, so calling
            // this repeatedly with the same state changes nothing.
            if (!isOnline)
            {
                RemoveFromRightSidebar(RealTimeValuesSidebar);
            }
            else
            {
                AddToRightSidebarEnd(RealTimeValuesSidebar);
            }
        }

        /// <summary>
        /// Gathers the keys of every parameter page, then queries the logic only for data addresses
        /// that no page covers, and returns whether the expert list keys were replaced.
        /// </summary>
        private bool ValidateExpertListParameterPage(IParameterPageLazyLoadingWrapper expertListLazyLoadingWrapper)
        {
            List<string> issueKeys = new();
            List<string> warningKeys = new();
            List<string> checkedAddresses = new();
            var changed = false;

            foreach (var page in _pagesList)
            {
                //Avoid duplicates by checking if all parameters addresses have been checked before. For this get parameters.
                if (page is IParameterPageLazyLoadingWrapper parameterPageLazyLoadingWrapper)
                {
                    // Addresses from every parameter page are gathered first so that they can be
                    // excluded from the second issue query below.
                    checkedAddresses.AddRange(parameterPageLazyLoadingWrapper.GetParameterAddresses().Select(x => x.Key));
                }
                
                if (page is IParameterPageLazyLoadingWrapper && ((IParameterPageLazyLoadingWrapper)page).ErrorKeys != null)
                {
                    issueKeys.AddRange(((IParameterPageLazyLoadingWrapper)page).ErrorKeys);
                }

                if (page is IParameterPageLazyLoadingWrapper && ((IParameterPageLazyLoadingWrapper)page).WarningKeys != null)
                {
                    warningKeys.AddRange(((IParameterPageLazyLoadingWrapper)page).WarningKeys);
                }
            }

            // Null data entries become null addresses rather than being dropped, and they stay in
            // the list passed to the issue manager.
            var addresses = LogicRequestDelegate?.Invoke()?.GetDataList(true)?.Select(x =>
            {
                if (x == null) return null;
                return x.ParameterIdentifier?.ParameterAddress.ToString();
            }).ToList();

            // Example: if the pages cover P1 and P2 and the logic lists P1, P2 and P3, only P3 is
            // queried here, while P1 and P2 issues arrive through the page keys.
            addresses?.RemoveAll(x => checkedAddresses.Contains(x));

            // The result splits issues into device and internal addresses for errors and warnings;
            // each group is turned into strings to match the page keys.
            var newIssueCounts = LogicRequestDelegate?.Invoke()?.DataIssueManager.GetParameterAddressArraysIssues(addresses);

            if (newIssueCounts?.DeviceParameterErrorAddresses != null)
            {
                issueKeys.AddRange(newIssueCounts.DeviceParameterErrorAddresses.Select(x =>
                {
                    if (x == null) return null;
                    return $"{x}";
                }));
            }

            if (newIssueCounts?.InternalParameterErrorAddresses != null)
            {
                issueKeys.AddRange(newIssueCounts.InternalParameterErrorAddresses.Select(x =>
                {
                    if (x == null) return null;
                    return $"{x}";
                }));
            }

            if (newIssueCounts?.DeviceParameterWarningAddresses != null)
            {
                warningKeys.AddRange(newIssueCounts.DeviceParameterWarningAddresses.Select(x =>
                {
                    if (x == null) return null;
                    return $"{x}";
                }));
            }

            if (newIssueCounts?.InternalParameterWarningAddresses != null)
            {
                warningKeys.AddRange(newIssueCounts.InternalParameterWarningAddresses.Select(x =>
                {
                    if (x == null) return null;
                    return $"{x}";
                }));
            }

            // A null expert wrapper or null keys count as a difference, so changed becomes true
            // even though the setter call is then skipped.
            if (expertListLazyLoadingWrapper?.WarningKeys?.SequenceEqual(warningKeys) != true)
            {
                // The expert list keeps only distinct keys that start with "P"; other warning keys
                // collected from pages or the logic are left out.
                expertListLazyLoadingWrapper?.SetWarningKeys(warningKeys.Distinct().Where(x => x.StartsWith("P")));
                changed = true;
            }

            if (expertListLazyLoadingWrapper?.ErrorKeys?.SequenceEqual(issueKeys) != true)
            {
                // Errors follow the same filter as warnings: distinct keys starting with "P".
                expertListLazyLoadingWrapper?.SetErrorKeys(issueKeys.Distinct().Where(x => x.StartsWith("P")));
                changed = true;
            }

            return changed;
        }

        /// <summary>
        /// The lock serialises validation passes from different message threads, so page keys and
        /// counts are never recomputed by two passes at once.
        /// </summary>
        protected void ParametersInPageValidation(IEnumerable<IToolParameter> deviceParameters,
            IEnumerable<IToolValue> internalParameters)
        {
            lock (_parametersInPageValidationLock)
            {
                foreach (var page in _pagesList)
                {
                    // Page addresses are compared as strings with the ToString form of each
                    // changed parameter's address.
                    var addresses = page?.GetParameterAddresses()?.Select(x => x.Key);
                    // A page is revalidated when a changed device or internal parameter lies on
                    // it, or when both lists are null. Example: a change to a parameter on page A
                    // alone revalidates only A, yet the expert list and all counts below are still
                    // recomputed.
                    if (deviceParameters != null && deviceParameters.Any(x => addresses?.Contains(x?.ParameterIdentifier?.ParameterAddress?.ToString()) == true))
                        ValidateNormalPage(page, addresses);
                    else if (internalParameters != null && internalParameters.Any(x => addresses?.Contains(x?.InternalParameterAddress.ToString()) == true))
                        ValidateNormalPage(page, addresses);
                    else if (deviceParameters == null && internalParameters == null)
                        ValidateNormalPage(page, addresses);
                }
                // Runs after the normal pages, as it reads the error and warning keys they have
                // just received.
                ValidateExpertListParameterPage(ExpertListPage);
                // Counts are built only after all keys are current, because a page's count
                // includes its descendants' keys.
                ApplyValidationOnContext();
            }
        }

        /// <summary>
        /// Queries the issue manager for exactly the given addresses and stores the results as the
        /// page's keys, without any prefix filter.
        /// </summary>
        private void ValidateNormalPage(IPageLazyLoadingWrapper wrapper, IEnumerable<string> addresses)
        {
            List<string> issueKeys = new();
            List<string> warningKeys = new();
            
            // Without a logic, or with a null result, both key lists stay empty, which clears any
            // keys the page held before.
            var newIssueCounts = LogicRequestDelegate?.Invoke()?.DataIssueManager.GetParameterAddressArraysIssues(addresses);

            if (newIssueCounts?.DeviceParameterErrorAddresses != null)
            {
                issueKeys.AddRange(newIssueCounts.DeviceParameterErrorAddresses.Select(x =>
                {
                    if (x == null) return null;
                    return $"{x}";
                }));
            }

            if (newIssueCounts?.InternalParameterErrorAddresses != null)
            {
                issueKeys.AddRange(newIssueCounts.InternalParameterErrorAddresses.Select(x =>
                {
                    if (x == null) return null;
                    return $"{x}";
                }));
            }

            if (newIssueCounts?.DeviceParameterWarningAddresses != null)
            {
                warningKeys.AddRange(newIssueCounts.DeviceParameterWarningAddresses.Select(x =>
                {
                    if (x == null) return null;
                    return $"{x}";
                }));
            }

            if (newIssueCounts?.InternalParameterWarningAddresses != null)
            {
                warningKeys.AddRange(newIssueCounts.InternalParameterWarningAddresses.Select(x =>
                {
                    if (x == null) return null;
                    return $"{x}";
                }));
            }

            // The keys are only replaced when they differ in content or order, or when the wrapper
            // has none yet; the stored list has duplicates removed.
            if (wrapper?.WarningKeys?.SequenceEqual(warningKeys) != true)
            {
                wrapper?.SetWarningKeys(warningKeys.Distinct());
            }

            if (wrapper?.ErrorKeys?.SequenceEqual(issueKeys) != true)
            {
                wrapper?.SetErrorKeys(issueKeys.Distinct());
            }
        }

        /// <summary>
        /// Turns the keys into displayed counts: each registered page counts the distinct keys of
        /// itself and all its descendants in the navigation tree.
        /// </summary>
        private void ApplyValidationOnContext()
        {
            foreach (var page in _pagesList)
            {
                // A page without a link in the navigation tree gets no children, so its counts
                // come from its own keys only.
                var pageLink = FindLink(page, Navigation?.Links);

                List<IPage> outList = new List<IPage>();
                GetAllChildren(pageLink, outList);

                List<string> issueKeys = new();
                List<string> warningKeys = new();

                if (page?.ErrorKeys != null)
                {
                    issueKeys.AddRange(page.ErrorKeys);
                }

                if (page?.WarningKeys != null)
                {
                    warningKeys.AddRange(page.WarningKeys);
                }

                // Descendants that are not lazy-loading wrappers add nothing. Example: a parent
                // with error P1 and a child with P1 and P2 gets an issue count of 2, since shared
                // keys count once.
                foreach (var resultedPages in outList)
                {
                    if(resultedPages is IPageLazyLoadingWrapper wrapper)
                    {
                        if (wrapper.ErrorKeys != null)
                        {
                            issueKeys.AddRange(wrapper.ErrorKeys);
                        }

                        if (wrapper.WarningKeys != null)
                        {
                            warningKeys.AddRange(wrapper.WarningKeys);
                        }
                    }
                }

                // Descendants added with addToPageList set to false are not validated themselves,
                // but any keys they already hold still feed into their ancestors' counts here.
                page?.SetIssueCount((issueKeys?.Distinct()).Count());
                page?.SetWarningCount((warningKeys?.Distinct()).Count());
            }

            (ExpertListPage as IPageLazyLoadingWrapper)?.SetIssueCount((ExpertListPage as IPageLazyLoadingWrapper)?.ErrorKeys?.Count() ?? 0);
            (ExpertListPage as IPageLazyLoadingWrapper)?.SetWarningCount((ExpertListPage as IPageLazyLoadingWrapper)?.WarningKeys?.Count() ?? 0);
            
            // Raised once per pass, after all page counts and the expert list counts are set.
            ValidationChanged?.Invoke(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// Collects every descendant depth first; a child's own descendants are added before the
        /// child, and the starting link's page is not included.
        /// </summary>
        private void GetAllChildren(IPageLink link, List<IPage> list)
        {
            if (link == null) return;
            if (link.Children != null)
            {
                foreach (var pageLink in link.Children)
                {
                    GetAllChildren(pageLink, list);
                    list.Add(pageLink.Page);
                }
            }
        }

        /// <summary>
        /// Depth-first search that returns the first link whose page equals the given one, or null
        /// when no branch holds it.
        /// </summary>
        private IPageLink FindLink(IPage wrapper, IEnumerable<IPageLink> links)
        {
            foreach (var pageLink in links)
            {
                if (Equals(pageLink.Page, wrapper))
                    return pageLink;
                var result = FindLink(wrapper, pageLink.Children);
                if (result != null)
                    return result;
            }
            return null;
        }

        /// <summary>
        /// Key holds the distinct error keys and Value the distinct warning keys across the
        /// registered pages and the expert list, so a key reported by several pages counts once.
        /// </summary>
        private KeyValuePair<IEnumerable<string>, IEnumerable<string>> GetAllIssuesCount()
        {
            List<string> issueKeys = new();
            List<string> warningKeys = new();

            foreach(var page in _pagesList)
            {
                if (page != null)
                {
                    if (page.ErrorKeys != null)
                    {
                        issueKeys.AddRange(page.ErrorKeys);
                    }

                    if (page.WarningKeys != null)
                    {
                        warningKeys.AddRange(page.WarningKeys);
                    }
                }
            }

            if (ExpertListPage != null)
            {
                if (ExpertListPage.ErrorKeys != null)
                {
                    issueKeys.AddRange(ExpertListPage.ErrorKeys);
                }

                if (ExpertListPage.WarningKeys != null)
                {
                    warningKeys.AddRange(ExpertListPage.WarningKeys);
                }
            }

            return new KeyValuePair<IEnumerable<string>, IEnumerable<string>>(
                issueKeys.Distinct(),
                warningKeys.Distinct());
        }

        /// <summary>
        /// Pages registered here take part in validation and counting; with addToPageList false
        /// only the link is built. A null wrapper still yields a link with an empty key.
        /// </summary>
        protected PageLink CreatePageLink(IPageLazyLoadingWrapper pageLazyLoadingWrapper, bool addToPageList = true)
        {
            if (addToPageList)
            {
                _pagesList.Add(pageLazyLoadingWrapper);
            }
            var key = string.Empty;
            if (pageLazyLoadingWrapper != null)
            {
                key = pageLazyLoadingWrapper.PageKey;
            }
            var result = new PageLink(pageLazyLoadingWrapper, Navigation, key);
            
            // The derived class's context key is read at this moment and stamped on the wrapper.
            if (pageLazyLoadingWrapper != null) pageLazyLoadingWrapper.ContextKey = ContextNavigationKey;

            return result;
        }

        /// <summary>
        /// Supplied by the derived workspace and copied onto every wrapper that passes through
        /// CreatePageLink.
        /// </summary>
        protected abstract string ContextNavigationKey { get; }

        /// <summary>
        /// Called from the messenger setter after the new messenger is assigned and before the base
        /// handlers are registered.
        /// </summary>
        public abstract void RegisterMessenger();
        /// <summary>
        /// Called from the messenger setter after the base handlers of the old messenger are
        /// removed and before the new messenger is assigned.
        /// </summary>
        public abstract void DeregisterMessenger();
    }
}
