/*
 * Builds and maintains a filterable list of parameter and method wrappers for a page, drawn from
 * every data model the base class supplies, and adds keyboard shortcuts, copying of filtered
 * addresses and value updates. Loading runs on the thread pool: LoadingAsync stops any running
 * worker, disposes the previous wrappers, builds new ParameterWrapper and MethodWrapper items,
 * registers the parameter wrappers and hands a ListCollectionView to the UI dispatcher. Role
 * changes, data model changes and Resume start a reload, and Suspend waits for the worker and then
 * disposes the items. Online state flows to header rows, filter view models and the shared method
 * command. Derived classes supply the actual parameter reads and method execution.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.FilterControls.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterAndMethodListControl.Views;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Localization;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterAndMethodListPage
{
    /// <summary>
    ///     View model base class for a generic <see cref="IDataPageView" />.
    /// </summary>
    public abstract class
        ParameterAndMethodListPageViewModel : DataPageViewModelBase, INeedToolViewService
    {
        /// <summary>
        /// Key under which this page sets and resets its loading state and registers its parameter
        /// wrappers with the wrapper manager, so the registration and its removal must use the same
        /// value.
        /// </summary>
        private const string ListKey = "LIST";

        #region Fields

        private IEnumerable<BaseFilterViewModel> _additionalFilterViewModels;
        private IAdditionalParameterFilterCriteria _additionalParameterFilterCriteria;

        private bool _focusListView;

        private bool _focusSearchBox;

        private IdFilterViewModel _idFilterViewModel;

        private bool _isFilterOpen;

        /// <summary>
        /// Current worker started by LoadingAsync; null when no load has run, or after
        /// StopLoadingTask has awaited it.
        /// </summary>
        private Task _loadingTask;

        /// <summary>
        /// Lets only one LoadingAsync at a time stop the old worker and start a new one. It is
        /// released once the worker has been started, not when the worker finishes, so a later load
        /// can enter and stop it.
        /// </summary>
        private readonly SemaphoreSlim _loadingLock = new(1, 1);

        /// <summary>
        /// Wrappers of the last successful load, kept so DisposeParameterItems can dispose them
        /// even when the dispatcher has not yet assigned ParameterAndMethodItems.
        /// </summary>
        private IEnumerable _loadedWrappers;

        private NameFilterViewModel _nameFilterViewModel;

        private ParameterAdornerFilterViewModel _adornerFilterViewModel;

        private ListCollectionView _parameterAndMethodItems;

        private ParameterUnitFilterViewModel _unitFilterViewModel;

        private ValueFilterViewModel _valueFilterViewModel;

        private string _searchText;

        private bool _showHeaders;

        /// <summary>
        /// Cooperative stop flag set by StopLoadingTask and polled by the worker and both wrapper
        /// builders; it is cleared only after the worker has been awaited.
        /// </summary>
        private bool _stopLoadingTask;

        /// <summary>
        /// One command instance shared by every MethodWrapper; it can execute only while online,
        /// and OnlineStateChanged asks it to re-evaluate.
        /// </summary>
        private readonly RelayCommand _executeMethodRelayCommand = default!;
        #endregion
        #region Instances

        protected ParameterAndMethodListPageViewModel()
        {
            // The filter view models are created before anything can set ParameterAndMethodItems,
            // because that setter calls ConfigureFilterSetup on each of them without a null check.
            IdFilterViewModel = new IdFilterViewModel();
            NameFilterViewModel = new NameFilterViewModel();
            ValueFilterViewModel = new ValueFilterViewModel();
            UnitFilterViewModel = new ParameterUnitFilterViewModel();
            AdornerFilterViewModel = new ParameterAdornerFilterViewModel();
            ShowHeaders = true;
            UpdateAllCommand = new RelayCommand(UpdateAllCommandExecute, null);

            _executeMethodRelayCommand = new RelayCommand(GenericMethodExecute, () => IsOnline);
        }
        #endregion

        #region UI Commands

        public RelayCommand UpdateAllCommand { get; }

        #endregion

        #region Search

        public string SearchText
        {
            get => _searchText;
            set
            {
                // Equal text returns early, so SearchTextChanged runs only on a real change and
                // only after the binding notification.
                if (_searchText == value)
                {
                    return;
                }

                _searchText = value;
                OnPropertyChanged(nameof(SearchText));
                SearchTextChanged(value);
            }
        }

        public bool FocusSearchBox
        {
            get => _focusSearchBox;
            set
            {
                if (_focusSearchBox == value)
                {
                    return;
                }

                _focusSearchBox = value;
                OnPropertyChanged(nameof(FocusSearchBox));
            }
        }

        public bool FocusListView
        {
            get => _focusListView;
            set
            {
                if (_focusListView == value)
                {
                    return;
                }

                _focusListView = value;
                OnPropertyChanged(nameof(FocusListView));
            }
        }

        /// <summary>
        /// Hook for derived classes; the base does nothing with the search text.
        /// </summary>
        protected virtual void SearchTextChanged(string newValue)
        {
        }

        /// <summary>
        /// Factory for the tool view service; GetCopyParameterAddressStrings uses it to reach the
        /// view of the currently active page.
        /// </summary>
        public Func<IPluginToolViewService> ToolViewService { get; set; } = default!;

        #endregion

        #region Filter Functionality

        public ParameterAdornerFilterViewModel AdornerFilterViewModel
        {
            get => _adornerFilterViewModel;
            set
            {
                if (ReferenceEquals(_adornerFilterViewModel, value))
                {
                    return;
                }

                _adornerFilterViewModel = value;
                OnPropertyChanged(nameof(AdornerFilterViewModel));
            }
        }


        public NameFilterViewModel NameFilterViewModel
        {
            get => _nameFilterViewModel;
            set
            {
                if (ReferenceEquals(_nameFilterViewModel, value))
                {
                    return;
                }

                _nameFilterViewModel = value;
                OnPropertyChanged(nameof(NameFilterViewModel));
            }
        }

        public IdFilterViewModel IdFilterViewModel
        {
            get => _idFilterViewModel;
            set
            {
                if (ReferenceEquals(_idFilterViewModel, value))
                {
                    return;
                }

                _idFilterViewModel = value;
                OnPropertyChanged(nameof(IdFilterViewModel));
            }
        }

        public ValueFilterViewModel ValueFilterViewModel
        {
            get => _valueFilterViewModel;
            set
            {
                if (ReferenceEquals(_valueFilterViewModel, value))
                {
                    return;
                }

                _valueFilterViewModel = value;
                OnPropertyChanged(nameof(ValueFilterViewModel));
            }
        }

        public ParameterUnitFilterViewModel UnitFilterViewModel
        {
            get => _unitFilterViewModel;
            set
            {
                if (ReferenceEquals(_unitFilterViewModel, value))
                {
                    return;
                }

                _unitFilterViewModel = value;
                OnPropertyChanged(nameof(UnitFilterViewModel));
            }
        }

        public ListCollectionView ParameterAndMethodItems
        {
            get => _parameterAndMethodItems;
            set
            {
                if (ReferenceEquals(_parameterAndMethodItems, value))
                {
                    return;
                }

                _parameterAndMethodItems = value;

                // The filters are configured from the IFilteredItem entries of the new view. A
                // null view passes a null list, which is what happens when DisposeParameterItems
                // clears the view.
                var list = value?.OfType<IFilteredItem>().ToList();
                IdFilterViewModel.ConfigureFilterSetup(list);
                NameFilterViewModel.ConfigureFilterSetup(list);
                ValueFilterViewModel.ConfigureFilterSetup(list);
                UnitFilterViewModel.ConfigureFilterSetup(list);
                AdornerFilterViewModel.ConfigureFilterSetup(list);

                OnPropertyChanged(nameof(ParameterAndMethodItems));
            }
        }
        public bool IsFilterOpen
        {
            get => _isFilterOpen;
            set
            {
                if (_isFilterOpen == value)
                {
                    return;
                }

                _isFilterOpen = value;
                OnPropertyChanged(nameof(IsFilterOpen));
                // The tooltip text is derived from IsFilterOpen, so its change is raised here as
                // well.
                OnPropertyChanged(nameof(OpenFilterToolTipText));
            }
        }

        public string OpenFilterToolTipText
        {
            get
            {
                if (!IsFilterOpen)
                {
                    return LocalizedTexts.ExpertListOpenFilterControlToolTip;
                }
                else
                {
                    return LocalizedTexts.ExpertListCloseFilterControlToolTip;
                }
            }
        }

        public bool ShowHeaders
        {
            get => _showHeaders;
            set
            {
                if (_showHeaders == value)
                {
                    return;
                }

                _showHeaders = value;
                OnPropertyChanged(nameof(ShowHeaders));
                // Raising ParameterAndMethodItems makes bindings read the list again after the
                // header setting has changed.
                OnPropertyChanged(nameof(ParameterAndMethodItems));
            }
        }
        #endregion

        #region Common

        /// <summary>
        /// A new collection is built on every access: the five built-in filters in fixed order,
        /// followed by any non-null additional filters; a null AdditionalFilterViewModels adds
        /// none.
        /// </summary>
        public ObservableCollection<BaseFilterViewModel> FilterViewModelList =>
            new ObservableCollection<BaseFilterViewModel>(
                new[]
                {
                    (IdFilterViewModel as BaseFilterViewModel)!,
                    NameFilterViewModel,
                    ValueFilterViewModel,
                    UnitFilterViewModel,
                    AdornerFilterViewModel
                }.Concat((AdditionalFilterViewModels ?? Enumerable.Empty<BaseFilterViewModel>()).Where(x => x is not null)));

        public IAdditionalParameterFilterCriteria AdditionalParameterFilterCriteria
        {
            get => _additionalParameterFilterCriteria;
            set
            {
                if (Equals(value, _additionalParameterFilterCriteria))
                {
                    return;
                }

                _additionalParameterFilterCriteria = value;
                OnPropertyChanged(nameof(AdditionalParameterFilterCriteria));
            }
        }

        #endregion

        #region SuiteIo

        /// <summary>
        /// Constant true, so Suspend always disposes the list and Resume always reloads it.
        /// </summary>
        public bool DoCleanupOnSuspend => true;

        /// <summary>
        /// Created lazily on first access. Because ??= keeps only a non-null result, a factory that
        /// returns null, as the default does, is called again on every access.
        /// </summary>
        public IEnumerable<BaseFilterViewModel> AdditionalFilterViewModels => _additionalFilterViewModels ??= CreateAdditionalFilterViewModels();

        protected override IEnumerable<string> GetCopyParameterAddressStrings(IComponentAddress componentAddress = null)
        {
            // A given component address bypasses the list and uses the base implementation.
            if (componentAddress is not null)
            {
                return base.GetCopyParameterAddressStrings(componentAddress);
            }

            IEnumerable<string> result = null;

            // The lookup of the active view runs on the main thread because it touches WPF view
            // objects.
            ApplicationDispatcher.InvokeOnMainThread(() =>
            {
                if (ToolViewService?.Invoke()?.CurrentActivePage.GetView() is ParameterAndMethodListPageView dataView)
                {
                    var parameterAndMethodListControlView = dataView.ParameterAndMethodListControlView;
                    // Only IParameterViewerTemplateUser items of the control's full source
                    // collection are taken, and the control's filter conditions are applied to
                    // each one, so method items and filtered-out parameters are not copied.
                    result = parameterAndMethodListControlView?.InternalListCollectionView?.SourceCollection?.OfType<IParameterViewerTemplateUser>()
                        .Where(x => parameterAndMethodListControlView.CheckFilterConditions(x)).Select(x => x.Address.ToString()).ToList();
                }
            });

            // When the active page's view is not of this type, or the control chain yields null,
            // the base implementation without an address supplies the result.
            return result ?? base.GetCopyParameterAddressStrings();
        }

        /// <summary>
        /// Executes the full update command and starts a value update of all viewed parameters.
        /// </summary>
        private void UpdateAllCommandExecute(object obj)
        {
            UpdateAll();
        }

        /// <inheritdoc />
        protected override void OnlineStateChanged(bool onlineState)
        {
            base.OnlineStateChanged(onlineState);
            // Headers, filters and the method command all follow the online state: headers enable
            // their update action, filters receive IsOnlineValue and the method command re-checks
            // IsOnline.
            SendOnlineStateToHeaders();

            foreach (var filterViewModel in FilterViewModelList)
            {
                if (filterViewModel is not null)
                {
                    filterViewModel.IsOnlineValue = onlineState;
                }
            }

            _executeMethodRelayCommand.InvalidateCanExecuteAsync();
        }

        /// <summary>
        /// Returns null by default; derived classes override it to add their own filters to
        /// FilterViewModelList.
        /// </summary>
        protected virtual IEnumerable<BaseFilterViewModel> CreateAdditionalFilterViewModels()
        {
            return default;
        }

        protected override void ActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
            base.ActiveRoleChanged(dataModel, role);
            // The reload is started without being awaited, so the role change returns before the
            // list is rebuilt.
            Task.Run(LoadingAsync);
        }

        protected override void DataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            base.DataModelChanged(dataModel, args);
            Task.Run(LoadingAsync);
        }

        protected override void Resume()
        {
            base.Resume();

            // Because DoCleanupOnSuspend is true, this condition always holds and every resume
            // rebuilds the list.
            if (ParameterAndMethodItems is null || DoCleanupOnSuspend)
            {
                Task.Run(LoadingAsync);
            }
        }

        protected override void Suspend()
        {
            if (DoCleanupOnSuspend)
            {
                // Blocks the calling thread until any running worker has finished, so the items
                // are not disposed while the worker is still creating or registering wrappers.
                StopLoadingTask().Wait();
                DisposeParameterItems();
            }
        }

        private async Task LoadingAsync()
        {
            // Taking the lock first turns stopping the old worker and starting the new one into a
            // single step, so two concurrent reloads cannot both start workers against the same
            // fields.
            await _loadingLock.WaitAsync().ConfigureAwait(false);
            try
            {
                await StopLoadingTask().ConfigureAwait(false);
                await SetIsLoadingAsync(ListKey).ConfigureAwait(false);
            }
            catch
            {
                // The lock is normally released after the worker has started; this path releases
                // it when stopping the old worker or setting the loading state throws, then
                // rethrows the exception.
                _loadingLock.Release();
                throw;
            }

            _loadingTask = Task.Run(() =>
            {
                // The data models are read here only for the emptiness check; the wrapper builders
                // query DataModels again.
                var dataModels = DataModels?.Invoke();

                var parameters = new List<(IDataModel, IParameter)>();
                if (dataModels is null)
                {
                    // With no data models the loading state is cleared and the previous items are
                    // kept, because DisposeParameterItems is never reached.
                    _ = ResetIsLoadingAsync(ListKey);
                    return;
                }

                // The collected pairs serve only to test whether any parameter exists; the
                // wrappers themselves are built from a second query.
                foreach (var dataModel in dataModels)
                {
                    var parametersTMP = dataModel?.GetParameters()
                        ?.Select(y => (dataModel, y));
                    if (parametersTMP is not null)
                    {
                        parameters.AddRange(parametersTMP);
                    }
                }

                var parameterAndMethodWrappers = new List<IFilteredItem>();

                try
                {
                    // The previous wrappers are disposed and deregistered before the new ones are
                    // built.
                    DisposeParameterItems();

                    // A stop request or zero parameters ends the load with an empty list even when
                    // the data models have methods. For example, one data model with two methods
                    // and no parameters shows nothing. The finally block still runs and configures
                    // every filter with the empty list.
                    if (_stopLoadingTask || !parameters.Any())
                    {
                        _ = ResetIsLoadingAsync(ListKey);
                        return;
                    }

                    var parameterWrappers = GetParameterWrappers();
                    var methodWrappers = GetMethodWrappers();

                    if (parameterWrappers is not null)
                    {
                        parameterAndMethodWrappers.AddRange(parameterWrappers);

                        // Only parameter wrappers are registered with the manager;
                        // DisposeParameterItems deregisters them under the same key.
                        ParameterWrapperManager?.Invoke()?.RegisterParameterWrappers(this, ListKey, parameterWrappers);
                    }

                    if (methodWrappers is not null)
                    {
                        parameterAndMethodWrappers.AddRange(methodWrappers);
                    }

                    _loadedWrappers = parameterAndMethodWrappers;
                    var view = new ListCollectionView(parameterAndMethodWrappers);
                    // The view is assigned on the dispatcher without waiting, so
                    // ParameterAndMethodItems may still be null when LoadingFinished runs.
                    ApplicationDispatcher.Current?.InvokeAsync(() => ParameterAndMethodItems = view);
                    LoadingFinished(parameterAndMethodWrappers);
                }
                finally
                {
                    // Runs on every exit after the dispose step, including the early return, so
                    // the filters always match the list just built, whether empty or not.
                    AdornerFilterViewModel?.ConfigureFilterSetup(parameterAndMethodWrappers);
                    UnitFilterViewModel?.ConfigureFilterSetup(parameterAndMethodWrappers);

                    IdFilterViewModel?.ConfigureFilterSetup(parameterAndMethodWrappers);
                    NameFilterViewModel?.ConfigureFilterSetup(parameterAndMethodWrappers);
                    ValueFilterViewModel?.ConfigureFilterSetup(parameterAndMethodWrappers);
                }

                // Reached only on a completed load, so headers created for the new list receive
                // the current online state.
                SendOnlineStateToHeaders();

                // The loading state is reset on its own task, which is not awaited, so the worker
                // ends without waiting for it.
                _ = Task.Run(async () => { await ResetIsLoadingAsync(ListKey, 150); });
            });
            // The worker is copied into a local before the lock is released, because the next
            // LoadingAsync may replace or clear _loadingTask as soon as it holds the lock.
            var loadingTask = _loadingTask;
            _loadingLock.Release();

            // Each caller of LoadingAsync waits for its own worker, not for one started later.
            await loadingTask.ConfigureAwait(false);
        }

        private ObservableCollection<ParameterWrapper> GetParameterWrappers()
        {
            if (_stopLoadingTask)
            {
                return null;
            }

            // A data model that returns null parameters contributes none instead of breaking the
            // flattening.
            var parameters = DataModels?.Invoke()?.SelectMany(x => x.GetParameters() ?? Array.Empty<IParameter>());
            if (parameters is null)
            {
                return null;
            }

            var parameterWrappers = new ObservableCollection<ParameterWrapper>();

            foreach (var p in parameters)
            {
                // A stop request in the middle of the loop returns the wrappers built so far
                // rather than null.
                if (_stopLoadingTask)
                {
                    break;
                }

                parameterWrappers.Add(new ParameterWrapper(p));
            }

            return parameterWrappers;
        }

        private ObservableCollection<MethodWrapper> GetMethodWrappers()
        {
            if (_stopLoadingTask)
            {
                return null;
            }

            // Produces one entry per data model, pairing it with its method definitions, so each
            // MethodWrapper is given the data model that owns the method.
            var methods = DataModels?.Invoke()?.Select(x => (DataModel: x, Method: x.GetMethodDefinitions() ?? Array.Empty<IMethodDefinition>()));
            if (methods is null)
            {
                return null;
            }

            var methodWrappers = new ObservableCollection<MethodWrapper>();

            foreach (var method in methods)
            {
                if (_stopLoadingTask)
                {
                    break;
                }

                if (method.Method is not null)
                {
                    foreach (var m in method.Method)
                    {
                        // Every method wrapper shares the page's execute command and starts with
                        // its arguments collapsed.
                        methodWrappers.Add(new MethodWrapper(method.DataModel, m, _executeMethodRelayCommand) { IsArgumentsExpanded = false });
                    }
                }
            }

            return methodWrappers;
        }

        /// <summary>
        /// Hook called on the worker thread with the full wrapper list after a successful load; the
        /// base does nothing.
        /// </summary>
        protected virtual void LoadingFinished(IEnumerable<IFilteredItem> parameterAndMethodWrappers)
        {
        }

        /// <summary>
        /// Waits for the end of the current list loading task (or a worker that started by the <see cref="LoadingAsync"/>).
        /// </summary>
        private async Task StopLoadingTask()
        {
            // Without a worker there is nothing to stop, and the loading state is left untouched.
            if (_loadingTask is null)
            {
                return;
            }

            _stopLoadingTask = true;
            await _loadingTask.ConfigureAwait(false);

            // The flag is cleared only after the worker has ended, so the next worker starts
            // without a stale stop request.
            _stopLoadingTask = false;

            await ResetIsLoadingAsync(ListKey).ConfigureAwait(false);

            // Clearing the field marks that no worker is running, so a second call returns at
            // once.
            _loadingTask = null;
        }

        /// <summary>
        /// Disposes all parameters from the <see cref="ParameterAndMethodItems"/>.
        /// </summary>
        private void DisposeParameterItems()
        {
            // The items of the last built list (or of the view) are captured before the view is
            // cleared on the dispatcher, since that clear may run later and would otherwise leave
            // nothing to dispose. Every item in the source collection is expected to implement
            // IDisposable.
            var list = (_loadedWrappers ?? ParameterAndMethodItems?.SourceCollection)?.Cast<IDisposable>().ToList();
            // With the field cleared, a later call falls back to the items still held by the view.
            _loadedWrappers = null;
            // The view is cleared on the dispatcher without waiting; its setter then resets every
            // filter with a null list.
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                var view = default(ListCollectionView);
                ParameterAndMethodItems = view;
            });

            // Removes the registration the load made under ListKey before the wrappers are
            // disposed.
            ParameterWrapperManager?.Invoke()?.DeregisterParameterWrappers(this, ListKey);

            if (list is not null)
            {
                foreach (var item in list)
                {
                    item?.Dispose();
                }
            }
        }

        public override void RegisterHeader(IsHeaderMarker header)
        {
            // Only list grouping header rows are handled; both registering and deregistering
            // ignore any other header marker.
            if (header is not ListGroupingControlHeaderRowViewModelBase headerMarker)
            {
                return;
            }

            // A registered header shows its update action, routes requests to OnUpdateRequested,
            // starts enabled only when online and is kept in _headers so later online changes
            // reach it.
            headerMarker.UpdateItemsVisible = true;
            headerMarker.UpdateRequested += OnUpdateRequested;

            headerMarker.UpdateItemsEnabled = IsOnline;

            _headers.Add(headerMarker);
        }

        public override void DeregisterHeader(IsHeaderMarker header)
        {
            if (header is not ListGroupingControlHeaderRowViewModelBase headerMarker)
            {
                return;
            }

            // Reverses RegisterHeader: it hides the update action, unsubscribes the handler and
            // stops forwarding online changes.
            headerMarker.UpdateItemsVisible = false;
            headerMarker.UpdateRequested -= OnUpdateRequested;

            _headers.Remove(headerMarker);
        }

        public override IEnumerable<string> GetAllEssentialAddressStringsFromInstance()
        {
            // Flattens the address strings of all parameters of all data models; a null parameter
            // or address yields a null string, and a null DataModels yields null.
            return DataModels?.Invoke()?.SelectMany(x => x?.GetParameters()?.Select(y => y?.ParameterAddress?.ToString()) ?? Array.Empty<string>());
        }

        private void OnUpdateRequested(object sender, ListGroupingControlHeaderEventArgs e)
        {
            // If the sender is not a ListGroupingControlHeaderRowViewModel or has no content list,
            // parameters is null and UpdateParameters falls back to every parameter of every data
            // model.
            var parameters = (sender as ListGroupingControlHeaderRowViewModel)?.ContentList?.OfType<ParameterWrapper>().Select(x => x.Parameter);
            UpdateParameters(parameters);
        }

        private void UpdateAll()
        {
            // Enumerating the ListCollectionView yields only the items that pass its current
            // filter, so only listed parameters are updated; with no view the list is null and all
            // parameters are read.
            var parameters = ParameterAndMethodItems?.OfType<ParameterWrapper>().Select(x => x.Parameter).ToList();
            UpdateParameters(parameters);
        }

        private void UpdateParameters(IEnumerable<IParameter> parameters)
        {
            // While offline no read is started at all.
            if (!IsOnline)
            {
                return;
            }

            // A non-null list is passed on unchanged, even when it is empty.
            if (parameters is not null)
            {
                ReadAndUpdateParameters(parameters);
                return;
            }

            var dataModels = DataModels?.Invoke();
            if (dataModels is null)
            {
                // With no data models the derived implementation receives null.
                ReadAndUpdateParameters(null);
                return;
            }

            var allParameters = new List<IParameter>();
            foreach (var dataModel in dataModels)
            {
                var dataModelParameters = dataModel?.GetParameters();
                if (dataModelParameters is not null)
                {
                    allParameters.AddRange(dataModelParameters);
                }
            }

            ReadAndUpdateParameters(allParameters);
        }

        #region Multi ParameterList Extension

        /// <summary>
        /// Abstract method that needs to be implemented. Updates the values of a parameter list.
        /// </summary>
        protected abstract void ReadAndUpdateParameters(IEnumerable<IParameter> parameters);

        /// <summary>
        /// Target of the command shared by all method wrappers; derived classes perform the actual
        /// method call with the command parameter.
        /// </summary>
        protected abstract void GenericMethodExecute(object obj);

        private readonly List<ListGroupingControlHeaderRowViewModelBase> _headers = new();

        /// <summary>
        /// Called on online changes and by the load worker; sets the update action of each tracked
        /// header to the current online state.
        /// </summary>
        private void SendOnlineStateToHeaders()
        {
            foreach (var item in _headers)
            {
                item.UpdateItemsEnabled = IsOnline;
            }
        }

        #endregion

        /// <inheritdoc/>
        protected override bool HandleKeyboardAction(ModifierKeys modifierKeys, Key dataKey)
        {
            // The base class handles shortcuts first; only keys it leaves unhandled reach the page
            // shortcuts, and only while the page is displayed.
            if (base.HandleKeyboardAction(modifierKeys, dataKey))
            {
                return true;
            }

            if (IsDisplayed)
            {
                //Show Filter
                if (dataKey == Key.L && modifierKeys == ModifierKeys.Control)
                {
                    IsFilterOpen = !IsFilterOpen;

                    return true;
                }

                //Focus search box
                else if (dataKey == Key.F && modifierKeys == ModifierKeys.Control)
                {
                    // FocusSearchBox is pulsed true and then false because its setter ignores
                    // equal values, so each Ctrl+F raises a change notification again.
                    FocusSearchBox = true;
                    FocusSearchBox = false;
                    // FocusListView is reset so that a later Enter raises a change from false to
                    // true.
                    FocusListView = false;

                    return true;
                }

                //Go into list view
                else if (dataKey == Key.Enter &&
                         modifierKeys == ModifierKeys.None &&
                         !IsFilterOpen)
                {
                    // Enter moves focus into the list only while the filter panel is closed, and
                    // clears the search box focus first.
                    FocusSearchBox = false;
                    FocusListView = true;

                    return true;
                }
            }

            return false;
        }

        #endregion
    }
}
