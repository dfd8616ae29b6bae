/*
 * Keeps the pages of one navigation context together, passes data-model, role, online and
 * clipboard changes to each of them, and rolls their parameter issues up into error, warning and
 * changed-value counts. Messenger events and the public change methods call
 * ExecuteValidationAsync, but only after StartValidation has set ValidationStarted. That call
 * restarts a short debounce timer, and when it fires the timer chains ParametersInPageValidation
 * onto a single worker task. Each validation pass fills the issue keys of every normal page first,
 * then the all-parameters page, then the counts and the ValidationChanged event. The page list is
 * guarded by one lock, and most methods take a snapshot of it before they call into the pages.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.WPF.Contract;


namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages
{
    using Zallevia.Commissioning.Common;
    using Zallevia.Commissioning.Common.Interfaces.Messenger;
    using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
    using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
    using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Timers;

    /// <summary>
    /// Class managing all views for a context
    /// e.g. Basic settings, general
    /// </summary>
    public class PageManager : DisablableBase, IPageManager
    {
    #region Members

        /// <summary>
        /// Makes whole validation passes run one at a time, so two runs cannot interleave their key
        /// and count updates.
        /// </summary>
        private readonly object _parametersInPageValidationLock = new();
        /// <summary>
        /// Registered pages in the order they were added; read or changed only under _pageListLock,
        /// and AddPage keeps it free of duplicates.
        /// </summary>
        private readonly List<IPluginPage> _pageList = new();
        private readonly object _pageListLock = new();
        /// <summary>
        /// Copied into each added page's ContextKey; it stays null when the constructor without
        /// navigation is used.
        /// </summary>
        private readonly string _contextNavigationKey;
        private IMessenger _messenger;
        private bool _isOnline;
        private string _allParametersPageKey;
        /// <summary>
        /// Replaced on every ExecuteValidationAsync call, so that a burst of triggers inside 100 ms
        /// leads to a single validation pass.
        /// </summary>
        private Timer? _debounceTimer;

    #endregion

    #region Constructors

        /// <summary>
        /// Navigation supplies the link tree that ApplyValidationOnContext uses to add child page
        /// issues to their parent pages.
        /// </summary>
        public PageManager(PluginPageNavigation navigation, string contextNavigationKey, Action<object> resolveNeeds)
        {
            Navigation = navigation;
            ResolveNeeds = resolveNeeds;
            _contextNavigationKey = contextNavigationKey;
        }

        /// <summary>
        /// With this constructor Navigation and the context key stay null, so each page's counts
        /// cover only its own keys and pages get a null ContextKey.
        /// </summary>
        public PageManager(Action<object> resolveNeeds)
        {
            ResolveNeeds = resolveNeeds;
        }

    #endregion

    #region Event handling

        /// <summary>
        /// Raised after the counts are recomputed, and also after Disable sets them to zero.
        /// </summary>
        public event EventHandler? ValidationChanged;

    #endregion

    #region Properties

        public string AllParametersPageKey
        {
            get => _allParametersPageKey;
            set
            {
                // The field is assigned first because the lookup and ValidateAllParametersPage
                // read the new key.
                _allParametersPageKey = value;
                IPluginPage? allParametersPage = null;
                lock (_pageListLock)
                {
                    if (AllParametersPageKey is not null)
                        allParametersPage =
                            _pageList.FirstOrDefault(x => string.Equals(x.PageKey, _allParametersPageKey, StringComparison.Ordinal));
                }
                // This validates the all-parameters page right away, even before StartValidation,
                // but it does not update counts; those change on the next
                // ApplyValidationOnContext. With a null key or no matching page, nothing is set on
                // any page.
                ValidateAllParametersPage(allParametersPage);
            }
        }

        /// <summary>
        /// Returns a copy, so callers can enumerate it while pages are added or removed.
        /// </summary>
        public IReadOnlyList<IPluginPage> PageList
        {
            get
            {
                lock (_pageListLock)
                    return _pageList.ToList();
            }
        }

        private PluginPageNavigation? Navigation { get; }

        /// <summary>
        /// Called by AddPage with each newly added page.
        /// </summary>
        public Action<object>? ResolveNeeds { get; }
        /// <inheritdoc />
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Setting the same instance again returns early, so handlers are never registered
                // twice on one messenger.
                if (ReferenceEquals(_messenger, value))
                    return;

                // Every handler is removed from the old messenger, so it no longer reaches this
                // manager, and then the derived-class hook runs.
                if (_messenger is not null)
                {
                    _messenger.Deregister<MessageArgs>(PlugInEssentialsMessageTypeDefines.ClipboardChanged, HandleClipboardChanged);
                    _messenger.Deregister<DataMessageArgs<IEnumerable<IParameter>>>(DataModelMessageTypeDefines.DataActiveValueIsDifferentStateChanged,
                                                                                    DataActiveValueIsDifferentStateChangedMethod);
                    _messenger.Deregister<DataMessageArgs<IEnumerable<IParameter>>>(DataModelMessageTypeDefines.DataWarningStateChanged,
                                                                                    DataWarningStateChangedMethod);
                    _messenger.Deregister<DataMessageArgs<IEnumerable<IParameter>>>(DataModelMessageTypeDefines.DataErrorStateChanged,
                                                                                    DataErrorStateChangedMethod);
                    _messenger.Deregister<DataMessageArgs<IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged, ActiveRoleChangedMethod);
                    _messenger.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);

                    _messenger.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded, DataModelChangedMethod);
                    _messenger.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, DataModelChangedMethod);
                    DeregisterMessenger(_messenger);
                }

                _messenger = value;

                if (_messenger is not null)
                {
                    // The derived-class hook runs before this class adds its own handlers. Setting
                    // null, as DisposeManaged does, only deregisters.
                    RegisterMessenger(_messenger);
                    _messenger.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, DataModelChangedMethod);
                    _messenger.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded, DataModelChangedMethod);
                    _messenger.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                    _messenger.Register<DataMessageArgs<IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged, ActiveRoleChangedMethod);
                    _messenger.Register<DataMessageArgs<IEnumerable<IParameter>>>(DataModelMessageTypeDefines.DataErrorStateChanged, DataErrorStateChangedMethod);
                    _messenger.Register<DataMessageArgs<IEnumerable<IParameter>>>(DataModelMessageTypeDefines.DataWarningStateChanged, DataWarningStateChangedMethod);
                    _messenger.Register<DataMessageArgs<IEnumerable<IParameter>>>(DataModelMessageTypeDefines.DataActiveValueIsDifferentStateChanged,
                                                                                  DataActiveValueIsDifferentStateChangedMethod);
                    _messenger.Register<MessageArgs>(PlugInEssentialsMessageTypeDefines.ClipboardChanged, HandleClipboardChanged);
                }
            }
        }

        /// <inheritdoc/>
        public bool IsOnline
        {
            get => _isOnline;
            // The value is pushed to the pages at once; AddPage and ResumeViewAsync later copy it
            // onto pages that join or resume.
            set
            {
                _isOnline = value;
                SetOnlineState(value);
            }
        }
    #endregion

    #region Method handling
        private void HandleClipboardChanged(object? sender, MessageArgs args)
        {
            List<IPluginPage> pageListCopy;
            // The snapshot is taken under the lock and iterated outside it, so page callbacks run
            // without holding the lock and the list can change meanwhile.
            lock (_pageListLock)
                pageListCopy = _pageList.ToList();

            foreach (var page in pageListCopy)
                page.ClipboardChanged();
        }

        private void DataModelChangedMethod(object? sender, DataMessageArgs<IDataModel> args)
        {
            var dataModel = args.Data;
            if (dataModel is null) return;

            // Adding or removing a model is handled as a full load; the task is started without
            // being awaited.
            _ = DataModelChangedAsync(dataModel, new FullDataModelLoadedMessageArgs());
        }

        private void ActiveRoleChangedMethod(object? sender, DataMessageArgs<IRoleDefinition> args)
        {
            // The role message carries no model, so only a sender that is itself an IDataModel is
            // handled.
            if (sender is not IDataModel dataModel)
                return;
            ActiveRoleChangedAsync(dataModel, args.Data).ConfigureAwait(false);
        }

        /// <summary>
        /// Unlike the add/remove handler, this passes the received load arguments through
        /// unchanged.
        /// </summary>
        private void DataModelLoadedMethod(object? sender, DataModelLoadedMessageArgs args)
        {
            if (sender is not IDataModel dataModel)
                return;
            DataModelChangedAsync(dataModel, args).ConfigureAwait(false);
        }

        /// <summary>
        /// Hook for derived managers to add their own messenger subscriptions; the Messenger setter
        /// calls it with each new messenger.
        /// </summary>
        protected virtual void RegisterMessenger(IMessenger messenger)
        { }

        protected virtual void DeregisterMessenger(IMessenger? messenger)
        { }

        /// <summary>
        /// Null entries are skipped.
        /// </summary>
        private void SetOnlineState(bool isOnline)
        {
            List<IPluginPage> pageListCopy;
            lock (_pageListLock)
                pageListCopy = _pageList.ToList();

            foreach (var page in pageListCopy)
            {
                if (page is not null)
                    page.IsOnline = isOnline;
            }
        }
    #endregion

        /// <inheritdoc />
        public object? GetView(Guid guid)
        {
            // Matches either a page's main view id or its menu view id; the first page in list
            // order that matches wins.
            List<IPluginPage>? pageListCopy;
            lock (_pageListLock)
                pageListCopy = _pageList?.ToList();

            if (pageListCopy is null) return null;

            foreach (var page in pageListCopy)
            {
                if (guid == page?.ViewId)
                    return page.GetView();

                if (guid == page?.PageMenuViewId)
                    return page.GetMenuView();
            }
            return null;
        }

    #region Manager interface implementations

        /// <inheritdoc />
        public async Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition? role)
        {
            List<IPluginPage> pageListCopy;

            lock (_pageListLock)
                pageListCopy = _pageList.ToList();

            // Pages are notified one after another and each one is awaited, then a validation is
            // requested if it has started.
            foreach (var page in pageListCopy)
                await page.ActiveRoleChangedAsync(dataModel, role).ConfigureAwait(false);

            if (!ValidationStarted)
                return;

            ExecuteValidationAsync();
        }

        /// <inheritdoc />
        public async Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            List<IPluginPage> pageListCopy;

            lock (_pageListLock)
                pageListCopy = _pageList.ToList();

            // Each page finishes its update before the next begins, so validation is queued only
            // after all pages have seen the new model.
            foreach (var page in pageListCopy)
                await page.DataModelChangedAsync(dataModel, args).ConfigureAwait(false);

            if (!ValidationStarted)
                return;

            ExecuteValidationAsync();
        }

        /// <inheritdoc />
        public bool IsInitialized { get; private set; }

        /// <inheritdoc />
        public void Initialize()
        {
            // IsInitialized is set whether or not validation has started.
            if (ValidationStarted)
                ExecuteValidationAsync();

            IsInitialized = true;
        }

        /// <inheritdoc />
        public void ExecuteFullValidation()
        {
            // Does nothing until StartValidation has been called; the check itself runs at once,
            // after the debounce delay.
            if (!ValidationStarted)
                return;

            ExecuteValidationAsync();
        }

        /// <inheritdoc />
        public async Task<bool> ResumeViewAsync(Guid guid)
        {
            // Looks a page up by ViewId only; a menu view id returns false.
            var localPageCopy = GetPluginPageById(guid);
            if (localPageCopy != null)
            {
                // Brings the page up to the current online state, which may have changed while it
                // was suspended.
                localPageCopy.IsOnline = IsOnline;
                Messenger?.Logger?.Info($"Resumed: " + localPageCopy.PageKey, "", "ResumeViewAsync");
                return await localPageCopy.ResumeAsync().ConfigureAwait(false);
            }
            return false;
        }

        /// <inheritdoc />
        public async Task<bool> SuspendViewAsync(Guid guid)
        {
            var localPageCopy = GetPluginPageById(guid);
            if (localPageCopy != null)
            {
                Messenger?.Logger?.Info($"Suspended: " + localPageCopy.PageKey, "", "SuspendViewAsync");
                var result = await localPageCopy.SuspendAsync().ConfigureAwait(false);
                // A full garbage collection is forced after each suspend, so resources the page
                // let go of are freed at once.
                GC.Collect();
                return result;
            }
            return false;
        }

        /// <inheritdoc />
        public async Task<bool> DisposeViewAsync(Guid guid)
        {
            var localPageCopy = GetPluginPageById(guid);
            if (localPageCopy != null)
            {
                // The disposed page stays in the page list; RemovePage takes it out.
                await localPageCopy.DisposeAsync().ConfigureAwait(false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches on ViewId only and returns the first hit, or null when none matches.
        /// </summary>
        private IPluginPage? GetPluginPageById(Guid guid)
        {
            List<IPluginPage>? pageListCopy;

            lock (_pageListLock)
                pageListCopy = _pageList.ToList();

            foreach (var page in pageListCopy)
            {
                if (page.ViewId == guid)
                    return page;
            }

            return null;
        }

        /// <summary>
        /// Builds the all-parameters page's keys from two sources. The first is the keys that other
        /// pages already hold. The second is fresh issues for model parameters that no normal page
        /// shows. It returns true when any of the three key sets was replaced.
        /// </summary>
        private bool ValidateAllParametersPage(IPluginPage? allParametersPage)
        {
            var errors = new List<string>();
            var warnings = new List<string>();
            var activeValueIsDifferent = new List<string>();
            var normalPageAddresses = new List<string>();

            var hasChanges = false;
            List<IPluginPage> pageListCopy;
            lock (_pageListLock)
                pageListCopy = _pageList.ToList();

            // These issue managers decide which models the page covers; with a null page they and
            // the id list are null.
            var issueManagers = allParametersPage?.DataIssueManagers?.Invoke()?.ToList();

            var dataModelIds = issueManagers?
                                             .Select(x => x?.DataModel?.DataModelId.ToString())
                                             .ToList();

            foreach (var page in pageListCopy)
            {
                if (Equals(page, allParametersPage)) continue;

                var pageAddresses = page?.GetParameterAddresses()?.ToList();
                if (pageAddresses?.Count > 0)
                    normalPageAddresses.AddRange(pageAddresses);

                // A key is kept only if it starts with one of the covered model ids; for example,
                // "7:Motor.Speed" is kept when the ids include "7". If the id list is null, the
                // `?? true` keeps every key.
                if (page?.ErrorKeys is not null)
                    errors.AddRange(page.ErrorKeys.Where(x => dataModelIds?.Any(y => x?.StartsWith(y) ?? false) ?? true));

                if (page?.WarningKeys is not null)
                    warnings.AddRange(page.WarningKeys.Where(x => dataModelIds?.Any(y => x?.StartsWith(y) ?? false) ?? true));

                if (page?.ActiveValueIsDifferentKeys is not null)
                    activeValueIsDifferent.AddRange(page.ActiveValueIsDifferentKeys.Where(x => dataModelIds?.Any(y => x?.StartsWith(y) ?? false) ?? true));
            }

            // Get issues for the all parameters page
            var normalParameters = new List<string>();
            // Collects every parameter address of each covered model, using GetParameters(true),
            // as the set that might still need checking.
            foreach (var dataModel in issueManagers?.Select(x => x.DataModel) ?? Enumerable.Empty<IDataModel>())
            {
                var parameterAddresses = dataModel?.GetParameters(true)?.Select(x => x?.ParameterAddress?.ToString());
                if (parameterAddresses is not null)
                    normalParameters.AddRange(parameterAddresses!);
            }

            // URG-41274: workaround: The "All Parameters" page is shown in the tree view and in the tab control with the same address for the parameter.
            //            This workaround will fix it for parameters used in the "normal" AISuite page for preventing counting the parameters twice.

            if (normalPageAddresses.Count > 0)
            {
                normalPageAddresses = normalPageAddresses.Distinct().ToList();  // Make sure the list is unique.
                // Addresses already on a normal page are dropped, because their issues came in
                // above through that page's keys. For example, model {A,B,C} minus page addresses
                // {A,B} leaves only C to query, so A and B are not counted twice.
                normalParameters = normalParameters.Except(normalPageAddresses).ToList();
            }

            // Each issue manager is asked only about the remaining addresses, and the results come
            // back as "modelId:address" keys, the same form the normal pages use.
            var issueResults = issueManagers?
                                           .Select(x => (DataModel: x.DataModel,
                                                         IssueResult: x.GetParameterIssues(normalParameters)));

            if(issueResults is not null)
            foreach (var (dataModel, issueResult) in issueResults)
            {
                if (issueResult?.ParameterErrorAddresses is not null)
                    errors.AddRange(issueResult.ParameterErrorAddresses.Select(x => $"{dataModel.DataModelId}:{x}"));

                if (issueResult?.ParameterWarningAddresses is not null)
                    warnings.AddRange(issueResult.ParameterWarningAddresses.Select(x => $"{dataModel.DataModelId}:{x}"));

                if (issueResult?.ParameterActiveValueIsDifferentAddresses is not null)
                    activeValueIsDifferent.AddRange(issueResult.ParameterActiveValueIsDifferentAddresses.Select(x => $"{dataModel.DataModelId}:{x}"));
            }

            // Keys are de-duplicated before the compare. SequenceEqual is order-sensitive, so the
            // same keys in a different order still count as a change and are set again.
            activeValueIsDifferent = activeValueIsDifferent.Distinct().ToList();
            // A null page or null current keys make the condition true, but the `?.` setter then
            // does nothing for a null page.
            if (!allParametersPage?.ActiveValueIsDifferentKeys?.SequenceEqual(activeValueIsDifferent) ?? true)
            {
                allParametersPage?.SetActiveValueIsDifferentKeys(activeValueIsDifferent);
                hasChanges = true;
            }

            warnings = warnings.Distinct().ToList();
            if (!allParametersPage?.WarningKeys?.SequenceEqual(warnings) ?? true)
            {
                allParametersPage?.SetWarningKeys(warnings);
                hasChanges = true;
            }

            errors = errors.Distinct().ToList();
            if (!allParametersPage?.ErrorKeys?.SequenceEqual(errors) ?? true)
            {
                allParametersPage?.SetErrorKeys(errors);
                hasChanges = true;
            }

            return hasChanges;
        }

        /// <summary>
        /// Check if there is an issue within a page and mark the page
        /// </summary>
        protected void ParametersInPageValidation()
        {
            IPluginPage? allParametersPage;
            List<IPluginPage> pageListCopy;

            lock (_pageListLock)
                pageListCopy = _pageList.ToList();

            // Validates all normal pages, then the all-parameters page, then applies the counts.
            // The last two depend on the normal pages' keys being final.
            lock (_parametersInPageValidationLock)
            {
                allParametersPage = null;
                // Normal pages are validated in parallel, so ValidateNormalPage must not depend on
                // another page's result.
                Parallel.ForEach(pageListCopy, page =>
                {
                    // The all-parameters page is only remembered here; its validation waits until
                    // the parallel loop ends, because it reads the other pages' keys.
                    if (AllParametersPageKey is not null)
                    {
                        if (string.Equals(page?.PageKey, AllParametersPageKey, StringComparison.Ordinal))
                        {
                            allParametersPage = page;
                            return;
                        }
                    }

                    var addresses = page?.GetParameterAddresses()?.ToList();
                    ValidateNormalPage(page, addresses);
                });
                ValidateAllParametersPage(allParametersPage);
                ApplyValidationOnContext();
            }
        }

        /// <summary>
        /// Asks each of the page's issue managers about the page's own addresses and stores the
        /// results as "modelId:address" keys. Each key set is written only when it differs from the
        /// current one, in the same order-sensitive way as the all-parameters page.
        /// </summary>
        private void ValidateNormalPage(IPluginPage? page, IEnumerable<string>? addresses)
        {
            var errors = new List<string>();
            var warnings = new List<string>();
            var activeValueIsDifferent = new List<string>();

            // A null page, or a page without issue managers, gives null here, so nothing is
            // computed or set.
            var issueManager = page?.DataIssueManagers?.Invoke()?.ToList();
            var issueResults = issueManager?
                                           .Select(x => (DataModel: x.DataModel,
                                                         IssueResult: x.GetParameterIssues(addresses)));
            if(issueResults is not null)
            foreach (var (dataModel, issueResult) in issueResults)
            {
                if (issueResult?.ParameterErrorAddresses is not null)
                    errors.AddRange(issueResult.ParameterErrorAddresses.Select(x => $"{dataModel.DataModelId}:{x}"));

                if (issueResult?.ParameterWarningAddresses is not null)
                    warnings.AddRange(issueResult.ParameterWarningAddresses.Select(x => $"{dataModel.DataModelId}:{x}"));

                if (issueResult?.ParameterActiveValueIsDifferentAddresses is not null)
                    activeValueIsDifferent.AddRange(issueResult.ParameterActiveValueIsDifferentAddresses.Select(x => $"{dataModel.DataModelId}:{x}"));
            }

            activeValueIsDifferent = activeValueIsDifferent.Distinct().ToList();
            if (!page?.ActiveValueIsDifferentKeys?.SequenceEqual(activeValueIsDifferent) ?? true)
                page?.SetActiveValueIsDifferentKeys(activeValueIsDifferent);

            warnings = warnings.Distinct().ToList();
            if (!page?.WarningKeys?.SequenceEqual(warnings) ?? true)
                page?.SetWarningKeys(warnings);

            errors = errors.Distinct().ToList();
            if (!page?.ErrorKeys?.SequenceEqual(errors) ?? true)
                page?.SetErrorKeys(errors.Distinct());
        }

        /// <summary>
        /// Turns stored keys into counts and does not query issue managers again. While disabled it
        /// does nothing, so the zero counts set by Disable stay in place.
        /// </summary>
        private void ApplyValidationOnContext()
        {
            if (IsDisabled) return;

            List<IPluginPage> pageListCopy;
            lock (_pageListLock)
                pageListCopy = _pageList.ToList();

            IPluginPage? allParametersPage = null;

            foreach (var page in pageListCopy)
            {
                if (AllParametersPageKey is not null)
                {
                    if (string.Equals(page?.PageKey, AllParametersPageKey, StringComparison.Ordinal))
                        allParametersPage = page;
                }

                // With no navigation, or a page absent from the link tree, the link is null and
                // the page counts only its own keys.
                var childLink = FindLink(page, Navigation?.Links);
                var children = GetAllChildren(childLink).ToList();

                var errors = new List<string>();
                var warnings = new List<string>();
                var changeable = new List<string>();

                if (page?.ErrorKeys is not null)
                    errors.AddRange(page.ErrorKeys);

                if (page?.WarningKeys is not null)
                    warnings.AddRange(page.WarningKeys);

                if (page?.ActiveValueIsDifferentKeys is not null)
                    changeable.AddRange(page.ActiveValueIsDifferentKeys);

                // A parent's counts include every descendant page in the navigation tree, so an
                // issue under a child shows on each ancestor. Children that are not IPluginPage
                // add nothing.
                foreach (var child in children)
                {
                    var childPage = child as IPluginPage;
                    if (childPage?.ErrorKeys is not null)
                        errors.AddRange(childPage.ErrorKeys);

                    if (childPage?.WarningKeys is not null)
                        warnings.AddRange(childPage.WarningKeys);

                    if (childPage?.ActiveValueIsDifferentKeys is not null)
                        changeable.AddRange(childPage.ActiveValueIsDifferentKeys);
                }

                // Distinct makes an issue that appears on the parent and on a child, or on two
                // children, count once.
                page?.SetErrorCount(errors.Distinct().Count());
                page?.SetWarningCount(warnings.Distinct().Count());
                page?.SetActiveValueIsDifferentCount(changeable.Distinct().Count());
            }

            // The loop counted the all-parameters page like any other; these calls overwrite that
            // with the size of its own key sets.
            if (allParametersPage is not null)
            {
                allParametersPage.SetErrorCount(allParametersPage.ErrorKeys?.Count() ?? 0);
                allParametersPage.SetWarningCount(allParametersPage.WarningKeys?.Count() ?? 0);
                allParametersPage.SetActiveValueIsDifferentCount(allParametersPage.ActiveValueIsDifferentKeys?.Count() ?? 0);
            }

            ValidationChanged?.Invoke(this, EventArgs.Empty);
        }

        public NavigationIssues GetAllIssuesCount()
        {
            // Adds up the distinct error and warning keys across every page of the context.
            List<IPluginPage> pageListCopy;

            lock (_pageListLock)
                pageListCopy = _pageList.ToList();

            var errors = new List<string>();
            var warnings = new List<string>();
            IPluginPage? allParametersPage = null;
            foreach (var page in pageListCopy)
            {
                if (page is not null)
                {
                    if (AllParametersPageKey is not null && string.Equals(page.PageKey, AllParametersPageKey, StringComparison.Ordinal))
                        allParametersPage = page;
                    if (page.ErrorKeys is not null)
                        errors.AddRange(page.ErrorKeys);

                    if (page.WarningKeys is not null)
                        warnings.AddRange(page.WarningKeys);
                }
            }

            // The all-parameters page's keys were already added in the loop; adding them again
            // leaves the result unchanged because of Distinct.
            if (allParametersPage is not null)
            {
                if(allParametersPage.ErrorKeys is not null)
                    errors.AddRange(allParametersPage.ErrorKeys);

                if(allParametersPage.WarningKeys is not null)
                    warnings.AddRange(allParametersPage.WarningKeys);
            }

            return new NavigationIssues(errors.Distinct(), warnings.Distinct());
        }

        public bool RemovePage(IPluginPage page)
        {
            // Returns true only if the page was in the list; it does not dispose the page or clear
            // its counts.
            if (page is null) return false;

            bool returnValue;
            lock (_pageListLock)
                returnValue = _pageList.Remove(page);
            return returnValue;
        }

        internal static IEnumerable<IPage> GetAllChildren(IPageLink? link)
        {
            // Goes down the tree depth first and adds each child after its own descendants; for
            // example, child C with child D gives [D, C]. The start link's own page is not
            // included.
            var children = new List<IPage>();
            if (link is null)
                return children;

            if (link.Children is not null)
            {
                foreach (var child in link.Children)
                {
                    children.AddRange(GetAllChildren(child));
                    children.Add(child.Page);
                }
            }

            return children;
        }

        internal static IPageLink? FindLink(IPage? page, IEnumerable<IPageLink>? links)
        {
            // Depth-first search that checks a link before its children and returns the first link
            // whose Page equals the given page.
            var linkList = links?.ToList();
            if (linkList is null)
                return null;

            foreach (var link in linkList)
            {
                if (Equals(link.Page, page))
                    return link;

                var foundLink = FindLink(page, link.Children);
                if (foundLink is not null)
                    return foundLink;
            }

            return null;
        }

        public bool AddPage(IPluginPage page)
        {
            // Returns false only for null; a page that is already listed is not added twice but is
            // set up again and still returns true.
            if(page is null) return false;

            lock (_pageListLock)
            {
                if (!_pageList.Contains(page))
                    _pageList.Add(page);
            }

            // This setup runs outside the lock, so ResolveNeeds may call back into the manager.
            page.ContextKey = _contextNavigationKey;
            page.IsOnline = IsOnline;
            ResolveNeeds?.Invoke(page);

            return true;
        }

        protected Task ExecuteValidationAsync()
        {
            // Debounces triggers: each call stops the pending timer and starts a new 100 ms one,
            // so only the last call in a burst leads to a validation.
            lock (_workerTaskLock)
            {
                _debounceTimer?.Stop();
                _debounceTimer = new(100);
                _debounceTimer.Elapsed += (s, e) =>
                {
                    _debounceTimer.Stop();
                    // When the timer fires, the validation is chained onto the previous worker
                    // task, so passes run in order and never overlap.
                    _workerTask = _workerTask.ContinueWith(task =>
                                                           {
                                                               ParametersInPageValidation();
                                                           }, TaskScheduler.Current);
                };
                _debounceTimer.Start();

                // The task returned is the chain as it is now and does not include the validation
                // that the timer will add later.
                return _workerTask;
            }
        }

        /// <summary>
        /// Tail of the validation chain; it starts completed, and it is read and replaced only
        /// under _workerTaskLock.
        /// </summary>
        private Task _workerTask = Task.CompletedTask;
        private readonly object _workerTaskLock = new();


        /// <summary>
        /// All three issue-state handlers ignore which parameters changed and request a full
        /// validation once it has started.
        /// </summary>
        private void DataActiveValueIsDifferentStateChangedMethod(object? sender, DataMessageArgs<IEnumerable<IParameter>> obj)
        {
            if (!ValidationStarted)
                return;
            ExecuteValidationAsync();
        }

        private void DataWarningStateChangedMethod(object? sender, DataMessageArgs<IEnumerable<IParameter>> obj)
        {
            if (!ValidationStarted)
                return;
            ExecuteValidationAsync();
        }

        private void DataErrorStateChangedMethod(object? sender, DataMessageArgs<IEnumerable<IParameter>> obj)
        {
            if (!ValidationStarted)
                return;
            ExecuteValidationAsync();
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Setting the messenger to null removes every handler before the pages are let go.
            Messenger = null!;

            // RemovePage takes the same lock again; C# locks are re-entrant, so this runs without
            // deadlocking, and it iterates a copy while removing.
            lock (_pageListLock)
            {
                var pageList = _pageList.ToList();
                foreach (var page in pageList)
                    RemovePage(page);
            }
        }

        /// <summary>
        /// Hook for derived managers; it does nothing here.
        /// </summary>
        public virtual void SuspendNotifications()
        { }

        public virtual void ResumeNotifications()
        { }

        /// <summary>
        /// Stays false until StartValidation is called. Until then, messages and change methods
        /// update pages but never request a validation.
        /// </summary>
        internal bool ValidationStarted { get; private set; }

        internal void StartValidation()
        {
            // Runs only once; later calls do nothing, and the first call at once queues a full
            // validation.
            if (ValidationStarted)
                return;
            ValidationStarted = true;

            ExecuteFullValidation();
        }

        /// <summary>
        /// Zeroes every page's three counts but keeps their stored keys, so Enable can rebuild the
        /// counts without a new validation.
        /// </summary>
        protected override void Disable()
        {
            List<IPluginPage> pageListCopy;
            lock (_pageListLock)
                pageListCopy = _pageList.ToList();

            foreach (var page in pageListCopy)
            {
                page?.SetErrorCount(0);
                page?.SetWarningCount(0);
                page?.SetActiveValueIsDifferentCount(0);
            }

            ValidationChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void Enable()
        {
            // Recomputes counts from the keys kept during the disabled period; keys are not
            // refreshed.
            ApplyValidationOnContext();
        }
    #endregion
    }
}
