/*
 * Abstract page view model that turns the parameters of the current data models into
 * ParameterWrapper objects and shows them as a ListCollectionView, with five built-in filter view
 * models and optional extra ones supplied by derived classes. Role changes, data model changes and
 * Resume each start a reload on the thread pool. A semaphore lets only one caller at a time stop
 * the running load and start the next, and a stop flag ends the running load early. Suspend stops
 * loading and disposes the wrappers. The update command and the registered group headers gather
 * parameters and, only while online, pass them to the abstract ReadAndUpdateParameters.
 */
using System;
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
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.Views;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Localization;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;


namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterListPage
{
    /// <summary>
    /// DataContext for the <see cref="ParameterListPageView"/> that displays a parameter list
    /// </summary>
    public abstract class ParameterListPageViewModel : DataPageViewModelBase, INeedToolViewService
    {
        #region Fields

        /// <summary>
        /// Key under which the loading indicator is set and reset, and under which the wrappers are
        /// registered with and deregistered from the wrapper manager.
        /// </summary>
        private const string ListKey = "LIST";

        /// <summary>
        /// Cache for CreateAdditionalFilterViewModels, filled on the first read of
        /// AdditionalFilterViewModels.
        /// </summary>
        private IEnumerable<BaseFilterViewModel> _additionalFilterViewModels;
        private IAdditionalParameterFilterCriteria _additionalParameterFilterCriteria;

        private bool _focusListView;
        private bool _focusSearchBox;
        private IdFilterViewModel _idFilterViewModel;
        private bool _isFilterOpen;
        /// <summary>
        /// Background task of the most recent load. StopLoadingTask awaits it and clears it only if
        /// no newer load has replaced it.
        /// </summary>
        private Task _loadingTask;
        /// <summary>
        /// One-slot semaphore: only one caller at a time may stop the old load and start a new one.
        /// It is released before the new load finishes.
        /// </summary>
        private readonly SemaphoreSlim _loadingLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Wrappers of the last completed load, kept apart from ParameterItems so they can be
        /// disposed even before the UI thread has assigned the view.
        /// </summary>
        private ObservableCollection<ParameterWrapper> _loadedWrappers;
        private NameFilterViewModel _nameFilterViewModel;
        private ParameterAdornerFilterViewModel _parameterAdornerFilterViewModel;
        private ListCollectionView _parameterItems;
        private ParameterUnitFilterViewModel _parameterUnitFilterViewModel;
        /// <summary>
        /// Headers taken in by RegisterHeader. SendOnlineStateToHeaders sets their
        /// UpdateItemsEnabled from IsOnline.
        /// </summary>
        private readonly List<ListGroupingControlHeaderRowViewModelBase> _headers = new List<ListGroupingControlHeaderRowViewModelBase>();
        private ValueFilterViewModel _valueFilterViewModel;
        private string _searchText;
        private bool _showHeaders;
        /// <summary>
        /// Set by StopLoadingTask while it awaits the running load. The load checks it before and
        /// during wrapper creation.
        /// </summary>
        private bool _stopLoadingTask;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor for <see cref="ParameterListPageViewModel"/>
        /// </summary>
        protected ParameterListPageViewModel()
        {
            // The filter view models are created first because the ParameterItems setter and
            // FilterViewModelList use them without null checks.
            IdFilterViewModel = new IdFilterViewModel();
            NameFilterViewModel = new NameFilterViewModel();
            ValueFilterViewModel = new ValueFilterViewModel();
            ParameterUnitFilterViewModel = new ParameterUnitFilterViewModel();
            ParameterAdornerFilterViewModel = new ParameterAdornerFilterViewModel();
            ShowHeaders = true;
            UpdateAllCommand = new RelayCommand(UpdateAllCommandExecute);
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// <see cref="RelayCommand"/> for refreshing the listed parameters
        /// </summary>
        public RelayCommand UpdateAllCommand
        {
            get;
        }
        /// <summary>
        /// Gets or sets the text to be searched
        /// </summary>
        public string SearchText
        {
            get => _searchText;
            set
            {
                // Setting the same text again raises no notification and does not call
                // SearchTextChanged. Two nulls also count as equal.
                if (_searchText == value)
                {
                    return;
                }
                _searchText = value;
                OnPropertyChanged();
                // The derived hook runs after the change notification has been raised.
                SearchTextChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets a toggle to focus the search box
        /// </summary>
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
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Gets or sets a toggle to focus the list view
        /// </summary>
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
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Gets or sets the view model used to filter parameters by their adorners
        /// </summary>
        public ParameterAdornerFilterViewModel ParameterAdornerFilterViewModel
        {
            get => _parameterAdornerFilterViewModel;
            set
            {
                if (_parameterAdornerFilterViewModel == value)
                {
                    return;
                }
                _parameterAdornerFilterViewModel = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Gets or sets the view model used to filter parameters by their name
        /// </summary>
        public NameFilterViewModel NameFilterViewModel
        {
            get => _nameFilterViewModel;
            set
            {
                if (_nameFilterViewModel == value)
                {
                    return;
                }
                _nameFilterViewModel = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Gets or sets the view model used to filter parameters by their id
        /// </summary>
        public IdFilterViewModel IdFilterViewModel
        {
            get => _idFilterViewModel;
            set
            {
                if (_idFilterViewModel == value)
                {
                    return;
                }
                _idFilterViewModel = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Gets or sets the view model used to filter parameters by their values
        /// </summary>
        public ValueFilterViewModel ValueFilterViewModel
        {
            get => _valueFilterViewModel;
            set
            {
                if (_valueFilterViewModel == value)
                {
                    return;
                }
                _valueFilterViewModel = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the view model used to filter parameters by their unit symbol
        /// </summary>
        public ParameterUnitFilterViewModel ParameterUnitFilterViewModel
        {
            get => _parameterUnitFilterViewModel;
            set
            {
                if (_parameterUnitFilterViewModel == value)
                {
                    return;
                }
                _parameterUnitFilterViewModel = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="ListCollectionView"/> containing the parameter wrappers
        /// </summary>
        public ListCollectionView ParameterItems
        {
            get => _parameterItems;
            set
            {
                if (_parameterItems == value)
                {
                    return;
                }
                _parameterItems = value;
                // The items are materialised once as a list of IFilteredItem, and items that do
                // not implement it are skipped. When the view is set to null, every filter is
                // configured with null.
                var wrappers = value?.OfType<IFilteredItem>().ToList();

                IdFilterViewModel.ConfigureFilterSetup(wrappers);
                NameFilterViewModel.ConfigureFilterSetup(wrappers);
                ValueFilterViewModel.ConfigureFilterSetup(wrappers);
                ParameterUnitFilterViewModel.ConfigureFilterSetup(wrappers);
                ParameterAdornerFilterViewModel.ConfigureFilterSetup(wrappers);
                OnPropertyChanged();
            }
        }



        /// <summary>
        /// Gets or sets a value indicating whether the filter is open
        /// </summary>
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
                OnPropertyChanged();
                // OpenFilterToolTipText is computed from IsFilterOpen, so its bindings must be
                // told to re-read it as well.
                OnPropertyChanged(nameof(OpenFilterToolTipText));
            }
        }

        /// <summary>
        /// Gets the tooltip text for opening or closing the filter
        /// </summary>
        public string OpenFilterToolTipText => IsFilterOpen ? LocalizedTexts.ExpertListCloseFilterControlToolTip : LocalizedTexts.ExpertListOpenFilterControlToolTip;

        /// <summary>
        /// Gets or sets a value indicating whether the headers are shown
        /// </summary>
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
                OnPropertyChanged();
                // Raising ParameterItems makes bindings on the view re-evaluate when header
                // display is toggled, even though the view itself is unchanged.
                OnPropertyChanged(nameof(ParameterItems));
            }
        }

        /// <summary>
        /// Gets a list of all filter viewmodels
        /// </summary>
        public ObservableCollection<BaseFilterViewModel> FilterViewModelList
        {
            get
            {
                // Each read builds a new collection: the five fixed filters in this order, then
                // every non-null additional filter. Reading AdditionalFilterViewModels may trigger
                // their lazy creation.
                var additionalFilterViewModels = AdditionalFilterViewModels;
                var list = new ObservableCollection<BaseFilterViewModel>
                {
                    IdFilterViewModel,
                    NameFilterViewModel,
                    ValueFilterViewModel,
                    ParameterUnitFilterViewModel,
                    ParameterAdornerFilterViewModel
                };
                if (additionalFilterViewModels != null)
                {
                    foreach (var filterViewModel in additionalFilterViewModels)
                    {
                        if (filterViewModel != null)
                        {
                            list.Add(filterViewModel);
                        }
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Gets or sets the additional parameter filter criteria
        /// </summary>
        public IAdditionalParameterFilterCriteria AdditionalParameterFilterCriteria
        {
            get => _additionalParameterFilterCriteria;
            set
            {
                // The static Equals also handles null on either side.
                if (Equals(value, _additionalParameterFilterCriteria))
                {
                    return;
                }

                _additionalParameterFilterCriteria = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets a value indicating whether cleanup should happen when going into suspend
        /// </summary>
        public bool DoCleanupOnSuspend => true;

        /// <summary>
        /// Gets a collection of additional view models to filter the parameter list
        /// </summary>
        public IEnumerable<BaseFilterViewModel> AdditionalFilterViewModels
        {
            get
            {
                // Because the cache test is null, a factory that returns null (the default) is
                // called again on every read.
                if (_additionalFilterViewModels == null)
                {
                    _additionalFilterViewModels = CreateAdditionalFilterViewModels();
                }

                return _additionalFilterViewModels;
            }
        }


        /// <summary>
        /// Gets or sets the <see cref="Func{TResult}"/> that provides the <see cref="IPluginToolViewService"/>
        /// </summary>
        public Func<IPluginToolViewService> ToolViewService { get; set; }


        #endregion Properties

        #region Methods
        /// <inheritdoc/>
        protected override IEnumerable<string> GetCopyParameterAddressStrings(IComponentAddress componentAddress = null)
        {
            // When an explicit address is given, the base implementation handles it unchanged.
            if (componentAddress != null)
            {
                return base.GetCopyParameterAddressStrings(componentAddress);
            }

            IEnumerable<string> result = null;
            // The view is looked up through the tool view service's active page. result stays null
            // when the service or page is missing or the active view is not a
            // ParameterListPageView.
            ApplicationDispatcher.InvokeOnMainThread(() =>
            {
                if (!(ToolViewService?.Invoke()?.CurrentActivePage.GetView() is ParameterListPageView page))
                {
                    return;
                }

                var paramListView = page.ParameterListControlView;

                // Only the source items that pass the control's current filter conditions are
                // copied, as address strings. A null view or source collection leaves result null.
                result = paramListView.InternalListCollectionView?.SourceCollection?.OfType<IParameterViewerTemplateUser>().Where(x => paramListView.CheckFilterConditions(x)).Select(x => x.Address.ToString()).ToList();
            });

            // If nothing was gathered, the base list with no address is returned instead.
            return result ?? base.GetCopyParameterAddressStrings();
        }

        private void UpdateAllCommandExecute(object obj)
        {
            UpdateAll();
        }

        /// <summary>
        /// Is executed when the search text has changed
        /// </summary>
        /// <param name="newValue">The new text to search for.</param>
        protected virtual void SearchTextChanged(string newValue)
        {
        }

        /// <inheritdoc/>
        protected override void OnlineStateChanged(bool onlineState)
        {
            // Base handling comes first, then the headers' enable flags, then each filter's
            // IsOnlineValue. FilterViewModelList is a new collection, but it holds the same filter
            // instances.
            base.OnlineStateChanged(onlineState);
            SendOnlineStateToHeaders();
            foreach (var x in FilterViewModelList)
            {
                if (x != null)
                {
                    x.IsOnlineValue = onlineState;
                }
            }
        }

        /// <summary>
        /// Creates the additional filter viewmodels
        /// </summary>
        /// <returns>All additional filter viewmodels.</returns>
        protected virtual IEnumerable<BaseFilterViewModel> CreateAdditionalFilterViewModels()
        {
            // By default there are no extra filters, so FilterViewModelList holds only the five
            // built-in ones.
            return null;
        }

        /// <inheritdoc/>
        protected override void ActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
            base.ActiveRoleChanged(dataModel, role);
            // The reload runs on the thread pool and is not awaited, so this handler returns
            // before the list is rebuilt.
            var task = Task.Run(LoadingAsync);
        }

        /// <inheritdoc/>
        protected override void DataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            base.DataModelChanged(dataModel, args);
            var task = Task.Run(LoadingAsync);
        }

        /// <inheritdoc/>
        protected override void Resume()
        {
            base.Resume();
            // DoCleanupOnSuspend is always true, so every Resume starts a reload, whether or not
            // ParameterItems is null.
            if (ParameterItems == null || DoCleanupOnSuspend)
            {
                var task = Task.Run(LoadingAsync);
            }
        }

        /// <inheritdoc />
        protected override void Suspend()
        {
            if (DoCleanupOnSuspend)
            {
                // The calling thread blocks until the running load has stopped. Only then are the
                // wrappers disposed, so disposal never runs while a load is still adding wrappers.
                var task = Task.Run(StopLoadingTask);
                task.Wait();
                DisposeParameterItems();
            }
        }

        private async Task LoadingAsync()
        {
            Task loadingTask;
            await _loadingLock.WaitAsync();
            try
            {
                // StartLoadingAsync returns the inner load task once it has been started. Awaiting
                // it after the release lets a later caller take the lock and stop this load.
                loadingTask = await StartLoadingAsync();
            }
            finally
            {
                _loadingLock.Release();
            }

            await loadingTask;
        }

        private async Task<Task> StartLoadingAsync()
        {
            // Any earlier load is stopped and awaited before the indicator is set, so two loads
            // never build wrappers at the same time.
            await StopLoadingTask();
            await SetIsLoadingAsync(ListKey);

            // The task is kept both locally and in the field. The caller then awaits this
            // particular load even after a newer one has replaced the field.
            var loadingTask = _loadingTask = Task.Run(() =>
            {
                var dataModels = DataModels?.Invoke()?.ToList();

                if (dataModels == null)
                {
                    ResetIsLoadingAsync(ListKey);
                    return;
                }

                // Data models that are null, or that return null from GetParameters, add nothing.
                // For example, two models with 3 and 0 parameters give a list of 3 pairs.
                var parameters = dataModels.SelectMany(dataModel => dataModel?.GetParameters(true)?.Select(y => new ValueTuple<IDataModel, IParameter>(dataModel, y)) ?? Enumerable.Empty<ValueTuple<IDataModel, IParameter>>())
                    .ToList();

                var wrappers = new ObservableCollection<ParameterWrapper>();
                try
                {
                    // The previous list is disposed before the early-exit check, so a stopped or
                    // empty load still clears the old wrappers.
                    DisposeParameterItems();

                    // On this return the finally block still runs and configures the three filters
                    // with the empty collection.
                    if (_stopLoadingTask || !parameters.Any())
                    {
                        ResetIsLoadingAsync(ListKey);
                        return;
                    }

                    foreach (var item in parameters)
                    {
                        // A stop request checked here breaks out of the loop. The partly filled
                        // list then goes through the same registration and display steps below.
                        if (_stopLoadingTask)
                        {
                            break;
                        }

                        // The external sources resolver is invoked again for each wrapper.
                        var parameterWrapper = new ParameterWrapper(item.Item2, ExternalSourcesResolver?.Invoke());

                        wrappers.Add(parameterWrapper);
                    }

                    // Registration uses this instance and ListKey, the same pair that
                    // DisposeParameterItems deregisters.
                    ParameterWrapperManager?.Invoke()?.RegisterParameterWrappers(this, ListKey, wrappers);
                    // The wrappers are stored before the view is queued, so a
                    // DisposeParameterItems call that runs before the UI thread has assigned
                    // ParameterItems still finds them.
                    _loadedWrappers = wrappers;

                    var view = new ListCollectionView(wrappers);

                    // The assignment is queued to the UI thread and not awaited. When it runs, the
                    // setter configures all five filters again with the view's items.
                    _ = ApplicationDispatcher.Current?.InvokeAsync(() => ParameterItems = view);

                    // The derived hook runs on the background thread, possibly before
                    // ParameterItems has been assigned.
                    LoadingFinished(wrappers);
                }
                finally
                {
                    // Runs on every path through the try block, including the early return. The
                    // name and value filters are configured only through the ParameterItems
                    // setter.
                    IdFilterViewModel?.ConfigureFilterSetup(wrappers);
                    ParameterUnitFilterViewModel?.ConfigureFilterSetup(wrappers);
                    ParameterAdornerFilterViewModel?.ConfigureFilterSetup(wrappers);
                }

                // Headers registered during the load get the current online state.
                SendOnlineStateToHeaders();

                // The final reset runs on a separate task that is not awaited, so the load task
                // can complete without waiting for it.
                _ = Task.Run(async () => await ResetIsLoadingAsync(ListKey, 150u));
            });

            return loadingTask;
        }

        /// <summary>
        /// Is executed when the parameter list data has loaded
        /// </summary>
        /// <param name="parameterWrappers">The loaded parameter wrappers.</param>
        protected virtual void LoadingFinished(IEnumerable<ParameterWrapper> parameterWrappers)
        {
        }

        private async Task StopLoadingTask()
        {
            // A local copy keeps the awaited task and the compare-exchange target the same, even
            // if a new load replaces the field in between.
            var loadingTask = _loadingTask;
            if (loadingTask != null)
            {
                // The flag stays set only while the old load is being awaited, so the next load
                // starts with it cleared.
                _stopLoadingTask = true;
                await loadingTask;
                _stopLoadingTask = false;
                // This resets the ListKey constant that SetIsLoadingAsync uses.
                await ResetIsLoadingAsync(ListKey);
                // The field is cleared only if it still holds the task that was stopped. A newer
                // load's task is left in place.
                Interlocked.CompareExchange(ref _loadingTask, null, loadingTask);
            }
        }

        private void DisposeParameterItems()
        {
            // The wrappers of the last load are taken before ParameterItems is cleared, because
            // assigning and clearing are queued to the UI thread and may not have run yet.
            var items = Interlocked.Exchange(ref _loadedWrappers, null)?.ToList() ?? ParameterItems?.SourceCollection?.Cast<ParameterWrapper>().ToList();

            // Clearing the view is queued to the UI thread and not awaited, while the wrappers are
            // disposed right away below.
            _ = ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                ParameterItems = null;
            });

            // The wrappers are removed from the manager before they are disposed.
            ParameterWrapperManager?.Invoke()?.DeregisterParameterWrappers(this, ListKey);

            if (items != null)
            {
                foreach (var x in items)
                {
                    x?.Dispose();
                }
            }
        }

        /// <inheritdoc />
        public override void RegisterHeader(IsHeaderMarker header)
        {
            // Headers of any other type are ignored, so they get no update handler.
            if (!(header is ListGroupingControlHeaderRowViewModelBase vm))
            {
                return;
            }

            // Each header shows its update items, gets the handler, and is enabled from the
            // current IsOnline. Later changes arrive through SendOnlineStateToHeaders.
            vm.UpdateItemsVisible = true;
            vm.UpdateRequested += OnUpdateRequested;
            vm.UpdateItemsEnabled = IsOnline;
            // Registering the same header twice adds it twice and subscribes twice. Each
            // DeregisterHeader call removes one entry and one subscription.
            _headers.Add(vm);
        }

        /// <inheritdoc />
        public override void DeregisterHeader(IsHeaderMarker header)
        {
            if (!(header is ListGroupingControlHeaderRowViewModelBase vm))
            {
                return;
            }

            vm.UpdateItemsVisible = false;
            vm.UpdateRequested -= OnUpdateRequested;
            _headers.Remove(vm);
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetAllEssentialAddressStringsFromInstance()
        {
            // Returns a lazy sequence that is null when there are no data models. A null parameter
            // or address gives a null string entry.
            return DataModels?.Invoke()?.SelectMany(x => x?.GetParameters(true)?.Select(y => y?.ParameterAddress?.ToString()) ?? Array.Empty<string>());
        }

        private void OnUpdateRequested(object sender, ListGroupingControlHeaderEventArgs e)
        {
            // A sender of any other type, or a header without content, gives null.
            // UpdateParameters then reads every parameter of all data models rather than only this
            // group.
            var parameters = (sender as ListGroupingControlHeaderRowViewModel)?.ContentList?.OfType<ParameterWrapper>().Select(x => x.Parameter);
            UpdateParameters(parameters);
        }

        private void UpdateAll()
        {
            // Enumerates the view rather than its source. A null ParameterItems gives null, which
            // again makes UpdateParameters read all parameters.
            var parameters = ParameterItems?.Cast<ParameterWrapper>().Select(x => x.Parameter).ToList();
            UpdateParameters(parameters);
        }

        private void UpdateParameters(IEnumerable<IParameter> parameters)
        {
            // While offline, nothing is read, whatever was requested.
            if (!IsOnline)
            {
                return;
            }

            // A non-null list is passed on as is, even when it is empty.
            if (parameters != null)
            {
                ReadAndUpdateParameters(parameters);
                return;
            }

            var dataModels = DataModels?.Invoke();

            // With no data models provider or result, null is handed to the derived method.
            if (dataModels == null)
            {
                ReadAndUpdateParameters(null);
                return;
            }

            var parameterList = new List<IParameter>();

            foreach (var dataModel in dataModels)
            {
                // Uses the same GetParameters(true) call as the loading path, so the fallback
                // covers the same parameters that loading wraps.
                var dataModelParameters = dataModel?.GetParameters(true);
                if (dataModelParameters != null)
                {
                    parameterList.AddRange(dataModelParameters);
                }
            }

            ReadAndUpdateParameters(parameterList);
        }

        /// <summary>
        /// Reads and updates the provided parameters
        /// </summary>
        /// <param name="parameters">The parameters to update.</param>
        protected abstract void ReadAndUpdateParameters(IEnumerable<IParameter> parameters);

        private void SendOnlineStateToHeaders()
        {
            foreach (var header in _headers)
            {
                header.UpdateItemsEnabled = IsOnline;
            }
        }

        /// <inheritdoc />
        protected override bool HandleKeyboardAction(ModifierKeys modifierKeys, Key dataKey)
        {
            // The base class gets the key first, and a key it handles is not processed here.
            if (base.HandleKeyboardAction(modifierKeys, dataKey))
            {
                return true;
            }

            // Shortcuts take effect only while the page is displayed. Otherwise false is returned.
            if (IsDisplayed)
            {
                // Ctrl+L toggles the filter pane, which also updates the tooltip through
                // IsFilterOpen.
                if (dataKey == Key.L && modifierKeys == ModifierKeys.Control)
                {
                    IsFilterOpen = !IsFilterOpen;
                    return true;
                }

                if (dataKey == Key.F && modifierKeys == ModifierKeys.Control)
                {
                    // Setting true then false pulses the property, so every Ctrl+F raises a change
                    // even when the box already has focus. The property always ends up false.
                    FocusSearchBox = true;
                    FocusSearchBox = false;
                    FocusListView = false;
                    return true;
                }

                // Enter with no modifiers moves focus to the list only while the filter pane is
                // closed. FocusListView is left true, unlike the pulsed search box flag.
                if (dataKey == Key.Return && modifierKeys == ModifierKeys.None && !IsFilterOpen)
                {
                    FocusSearchBox = false;
                    FocusListView = true;
                    return true;
                }
            }

            return false;
        }


        #endregion Methods
    }
}
