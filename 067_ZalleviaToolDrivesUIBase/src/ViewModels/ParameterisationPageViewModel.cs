/*
 * Shows the parameters of one parameter group as a filtered, bindable list and keeps a page's
 * list, diagram or page view in step with a shared page state. PreInitialiseViewModel fetches the
 * group definition by ParameterGroupKey, and assigning it subscribes to the group's item changes.
 * Resume, data-model changes and item changes call LoadingAsync, which builds wrappers on a
 * background task and then posts a new ListCollectionView to the UI dispatcher as ParameterItems.
 * Suspension stops that task, deregisters the fast update set and disposes the wrappers. The
 * displayed page state is kept locally and mirrored to UserInterface, and the
 * _localPageStateDisplayChange flag stops values that came from UserInterface from being written
 * back to it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.LogicBase.SelectionBase;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.ViewModels;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterIdentifier = Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterIdentifier;

namespace Zallevia.Tool.Drives.UIBase.ViewModels
{
    /// <summary>
    /// Derived pages must implement the data-model, role and resume/suspend overrides. This base
    /// handles loading and disposing the parameter list, the five column filters and the keyboard
    /// shortcuts.
    /// </summary>
    public abstract class ParameterisationPageViewModel : BasePageViewModel, IHaveThreeStateViewModel, INotifyPropertyChanged
    {
        #region MemberVariables

        /// <summary>
        /// Backing fields for the five column filters, which the constructor creates;
        /// FilterViewModelList exposes them together.
        /// </summary>
        private AdornerFilterViewModel _adornerFilterViewModel;
        private NameFilterViewModel _nameFilterViewModel;
        private IdFilterViewModel _idFilterViewModel;
        private ValueFilterViewModel _valueFilterViewModel;
        private UnitFilterViewModel _unitFilterViewModel;

        /// <summary>
        /// Null until a load finishes, and queued back to null by DisposeParameterItems.
        /// </summary>
        private ListCollectionView _parameterItems;
        private bool _isFilterOpen;
        private bool _showHeaders;
        private PageState _pageStateDisplay;
        private bool _focusSearchBox;
        private bool _focusListView;
        private IParameterGroupDefinition _parameterGroupDefinition;
        /// <summary>
        /// Guards DisabledControlInfoBoxWrappers while the queued add and remove actions run.
        /// </summary>
        private readonly Object _disabledControlInfoBoxWrappersLockObject = new Object();

        /// <summary>
        /// The only running load; StopLoadingTask waits for it before another one starts.
        /// </summary>
        private Task _loadingTask;
        private string _searchText;
        /// <summary>
        /// Read by the background loop between items; it is true only while StopLoadingTask is
        /// waiting.
        /// </summary>
        private bool _stopLoadingTask;
        /// <summary>
        /// True while PageStateDisplay is assigned from the UserInterface side, so the setter does
        /// not push the value back into PageStateSystem.
        /// </summary>
        private bool _localPageStateDisplayChange;

        #endregion
        #region Constructor
        /// <summary>
        /// Wires the PropertyChanged handler before ShowHeaders is set, so later
        /// TranslationContainer changes reach the filters. Setting ShowHeaders to true raises
        /// change notices for both ShowHeaders and ParameterItems.
        /// </summary>
        protected ParameterisationPageViewModel()
        {
            IdFilterViewModel = new IdFilterViewModel() { Title = Localisation.Translation.ParameterPageViewModelIdFilterText };
            NameFilterViewModel = new NameFilterViewModel() { Title = Localisation.Translation.ParameterPageViewModelNameFilterText };
            ValueFilterViewModel = new ValueFilterViewModel() { Title = Localisation.Translation.ParameterPageViewModelValueFilterText };
            UnitFilterViewModel = new UnitFilterViewModel() { Title = Localisation.Translation.ParameterPageViewModelUnitFilterText };
            AdornerFilterViewModel = new AdornerFilterViewModel() { Title = Localisation.Translation.ParameterPageViewModelValidFilterText };
            PropertyChanged += ParameterPageViewModel_PropertyChanged;
            ShowHeaders = true;
            // Created once and never replaced, so bindings to it stay valid; it changes only
            // through the two methods below.
            DisabledControlInfoBoxWrappers = new ObservableCollection<DisabledControlInfoBoxWrapper>();
        }

        #endregion Constructor
        #region DisabledControlInfoBoxWrappers

        public ObservableCollection<DisabledControlInfoBoxWrapper> DisabledControlInfoBoxWrappers { get; }

        /// <summary>
        /// Queues the add on the UI dispatcher, so the caller returns before the wrapper appears;
        /// adding a wrapper that is already present does nothing. Nothing is queued when
        /// ApplicationDispatcher.Current is null.
        /// </summary>
        protected void AddDisabledControlInfoBoxWrapper(DisabledControlInfoBoxWrapper wrapper)
        {
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                lock (_disabledControlInfoBoxWrappersLockObject)
                {
                    if (!DisabledControlInfoBoxWrappers.Contains(wrapper))
                    {
                        DisabledControlInfoBoxWrappers.Add(wrapper);
                    }
                }
            });
        }

        /// <summary>
        /// Mirrors AddDisabledControlInfoBoxWrapper: the removal is queued on the dispatcher, and
        /// removing a wrapper that is absent does nothing.
        /// </summary>
        protected void RemoveDisabledControlInfoBoxWrapper(DisabledControlInfoBoxWrapper wrapper)
        {
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                lock (_disabledControlInfoBoxWrappersLockObject)
                {
                    if (DisabledControlInfoBoxWrappers.Contains(wrapper))
                    {
                        DisabledControlInfoBoxWrappers.Remove(wrapper);
                    }
                }
            });
        }
        #endregion DisabledControlInfoBoxWrappers
        #region Properties

        /// <summary>
        /// Nothing is cached; each read sends a request. The result is whatever the callback stores
        /// before SendRequest returns, and it stays false when Messenger is null or the callback
        /// has not run yet. Views re-read it when PostResumeAsync or an
        /// IsApplyingDriveComponentChanged message raises the change notice.
        /// </summary>
        public bool IsApplyingDriveComponent
        {
            get
            {
                bool result = false;
                Messenger?.SendRequest(MessageTypeDefines.IsApplyingDriveComponentRequest,
                    new RequestMessageArgs<bool>(
                        (value) =>
                        {
                            result = value;
                        }));

                return result;
            }
        }


        /// <summary>
        /// Virtual so that derived pages can react to search input; it raises a notice only for a
        /// new value.
        /// </summary>
        public virtual string SearchText
        {
            get { return _searchText; }
            set
            {
                if (_searchText == value)
                    return;

                _searchText = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Must be set before PreInitialiseViewModel runs, because that method uses it to fetch the
        /// group definition.
        /// </summary>
        public string ParameterGroupKey { get; set; }

        /// <summary>
        /// The state this page currently shows. A direct assignment, such as one from a binding, is
        /// also written to PageStateSystem. Assignments made with _localPageStateDisplayChange set
        /// change only the local value.
        /// </summary>
        public PageState PageStateDisplay
        {
            get { return _pageStateDisplay; }
            set
            {
                if (_pageStateDisplay == value)
                    return;

                _pageStateDisplay = value;
                if (!_localPageStateDisplayChange)
                {
                    PageStateSystem = value;
                }
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The shared state held by UserInterface. Reads return List when there is no
        /// UserInterface. Writes are dropped when there is no UserInterface or the value is
        /// unchanged.
        /// </summary>
        public PageState PageStateSystem
        {
            get
            {
                return UserInterface?.ParameterPageState ?? PageState.List;
            }
            set
            {
                if (UserInterface == null || UserInterface.ParameterPageState == value)
                {
                    return;
                }

                UserInterface.ParameterPageState = value;
            }
        }

        /// <summary>
        /// Changes only the local display. For example, with the shared state at List, this method
        /// sets PageStateDisplay to Page and PageStateSystem stays List. The two methods that
        /// follow behave the same way for List and Diagram.
        /// </summary>
        public void SetPageStatePageDisplayed()
        {
            _localPageStateDisplayChange = true;
            PageStateDisplay = PageState.Page;
            _localPageStateDisplayChange = false;
        }

        public void SetPageStateListDisplayed()
        {
            _localPageStateDisplayChange = true;
            PageStateDisplay = PageState.List;
            _localPageStateDisplayChange = false;
        }

        public void SetPageStateDiagramDisplayed()
        {
            _localPageStateDisplayChange = true;
            PageStateDisplay = PageState.Diagram;
            _localPageStateDisplayChange = false;
        }

        /// <summary>
        /// Used as a pulse: Ctrl+F sets it to true and then straight back to false. That raises two
        /// notices, and the next Ctrl+F can change it again.
        /// </summary>
        public bool FocusSearchBox
        {
            get { return _focusSearchBox; }
            set
            {
                if (_focusSearchBox == value)
                    return;

                _focusSearchBox = value;
                OnPropertyChanged();
            }
        }

        public bool FocusListView
        {
            get { return _focusListView; }
            set
            {
                if (_focusListView == value)
                    return;

                _focusListView = value;
                OnPropertyChanged();
            }
        }

        private bool _showListView = true;

        /// <summary>
        /// Whether the page shows its parameter list; a page that draws its own view (notch filter, drive
        /// configuration) hides it.
        /// </summary>
        public bool ShowListView
        {
            get { return _showListView; }
            set
            {
                if (_showListView == value)
                    return;

                _showListView = value;
                OnPropertyChanged();
            }
        }

        public AdornerFilterViewModel AdornerFilterViewModel
        {
            get { return _adornerFilterViewModel; }
            set
            {
                if (_adornerFilterViewModel == value)
                    return;

                _adornerFilterViewModel = value;
                OnPropertyChanged();
            }
        }

        public NameFilterViewModel NameFilterViewModel
        {
            get { return _nameFilterViewModel; }
            set
            {
                if (_nameFilterViewModel == value)
                    return;

                _nameFilterViewModel = value;
                OnPropertyChanged();
            }
        }

        public IdFilterViewModel IdFilterViewModel
        {
            get { return _idFilterViewModel; }
            set
            {
                if (_idFilterViewModel == value)
                    return;

                _idFilterViewModel = value;
                OnPropertyChanged();
            }
        }

        public ValueFilterViewModel ValueFilterViewModel
        {
            get { return _valueFilterViewModel; }
            set
            {
                if (_valueFilterViewModel == value)
                    return;

                _valueFilterViewModel = value;
                OnPropertyChanged();
            }
        }

        public UnitFilterViewModel UnitFilterViewModel
        {
            get { return _unitFilterViewModel; }
            set
            {
                if (_unitFilterViewModel == value)
                    return;

                _unitFilterViewModel = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The order matters. Units are recomputed for the new view, including null, and each
        /// wrapper gets its writability before listeners are told that the view has changed.
        /// </summary>
        public ListCollectionView ParameterItems
        {
            get { return _parameterItems; }
            set
            {
                if (_parameterItems == value)
                    return;

                _parameterItems = value;
                UnitFilterViewModel?.DetermineFilterUnits(value);
                CheckForParametersWritable();
                OnPropertyChanged();
            }
        }

        public bool IsFilterOpen
        {
            get { return _isFilterOpen; }
            set
            {
                if (_isFilterOpen == value)
                    return;

                _isFilterOpen = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Also raises a notice for ParameterItems, so the bound list is refreshed with the new
        /// header setting.
        /// </summary>
        public bool ShowHeaders
        {
            get { return _showHeaders; }
            set
            {
                if (_showHeaders == value)
                    return;

                _showHeaders = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(ParameterItems));
            }
        }

        /// <summary>
        /// Builds a new collection on every read, in the order Id, Name, Value, Unit, Adorner, so
        /// changes made to the returned collection are lost. An entry is null if that filter
        /// property was set to null.
        /// </summary>
        public ObservableCollection<BaseFilterViewModel> FilterViewModelList => new ObservableCollection<BaseFilterViewModel> { IdFilterViewModel, NameFilterViewModel, ValueFilterViewModel, UnitFilterViewModel, AdornerFilterViewModel };

        /// <summary>
        /// The old definition is detached before the new one is attached, so only the current group
        /// triggers reloads. There is no equality check: assigning the same instance detaches and
        /// then re-attaches it once, and assigning null only detaches.
        /// </summary>
        public IParameterGroupDefinition ParameterGroupDefinition
        {
            get { return _parameterGroupDefinition; }
            set
            {
                if (_parameterGroupDefinition != null)
                {
                    _parameterGroupDefinition.ParameterItemsChanged -= ParameterGroupDefinitionOnParameterItemsChanged;
                }

                _parameterGroupDefinition = value;

                if (_parameterGroupDefinition != null)
                {
                    _parameterGroupDefinition.ParameterItemsChanged += ParameterGroupDefinitionOnParameterItemsChanged;
                }
            }
        }

        #endregion Properties
        #region Overrides

        protected abstract override void DeviceDataModelChanged();

        protected abstract override void InternalDataModelChanged();

        protected abstract override void ActiveRoleChanged();

        protected abstract override void ResumeAsync();

        protected abstract override void SuspendAsync();

        /// <summary>
        /// Returns the addresses of every item in the group, including items that are not
        /// user-readable or fall outside the indexer filter. Returns null when there is no group or
        /// no items.
        /// </summary>
        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            if (ParameterGroupDefinition?.ParameterItems != null)
            {
                return ParameterGroupDefinition.ParameterItems.Select(x => x.ParameterIdentifier.ParameterAddress);
            }

            return null;
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }

        /// <summary>
        /// Marks the page as loading before the base resume runs; the LoadingAsync started in
        /// PostResumeAsync clears the flag when it finishes.
        /// </summary>
        protected override void PreResumeAsync()
        {
            SetIsLoadingAsync();
            base.PreResumeAsync();
        }

        protected override void PreDeviceDataModelChanged()
        {
            SetIsLoadingAsync();
            base.PreDeviceDataModelChanged();
        }

        protected override void ConfigurationIsValidChanged()
        {
        }

        /// <summary>
        /// Reloads only when the page is displayed and the logic is available. Otherwise it clears
        /// the loading flag set in PreDeviceDataModelChanged with a delay of 0.
        /// </summary>
        protected override void PostDeviceDataModelChanged()
        {
            base.PostDeviceDataModelChanged();

            if (IsDisplayed && LogicRequestDelegate?.Invoke() != null)
            {
                LoadingAsync();
            }
            else
            {
                ResetIsLoadingAsync(0);
            }
        }

        /// <inheritdoc />
        protected override void PostResumeAsync()
        {
            base.PostResumeAsync();
            // Reloads only after the base resume has finished. The change notice then makes the
            // view query IsApplyingDriveComponent again.
            LoadingAsync();
            OnPropertyChanged(nameof(IsApplyingDriveComponent));
        }

        protected override void PreSuspendAsync()
        {
            // Queued on the dispatcher, so it can run after base.PreSuspendAsync has returned.
            ApplicationDispatcher.Current?.InvokeAsync(() => IsViewHidden = true);

            base.PreSuspendAsync();
        }

        protected override void PostSuspendAsync()
        {
            base.PostSuspendAsync();

            // Stops the load first, so a running task cannot publish a new list after the disposal
            // below. The fast update set is deregistered only when the group has items, matching
            // GetAdditionalFastUpdateParameterAddresses.
            StopLoadingTask();

            if (ParameterGroupDefinition?.ParameterItems != null)
            {
                LogicRequestDelegate?.Invoke()?.LiveModeManager?.DeregisterFastUpdateSet(this);
            }

            DisposeParameterItems();
        }

        /// <inheritdoc />
        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
            // Shortcuts act only while the page is displayed. Ctrl+L toggles the filter panel in
            // list mode, Ctrl+F6, Ctrl+F5 and Ctrl+F4 select List, Diagram and Page, Ctrl+F opens
            // the list with the search box focused, and Return moves focus to the list.
            if (IsDisplayed)
            {
                if (dataKey == Key.L && (modifierKeys == ModifierKeys.Control) &&
                    PageStateDisplay == PageState.List)
                {
                    IsFilterOpen = !IsFilterOpen;
                }
                else if (dataKey == Key.F6 && (modifierKeys == ModifierKeys.Control))
                {
                    // These branches set the shared state, not PageStateDisplay; the display is
                    // updated in UserInterfaceOnParameterPageStateChanged.
                    PageStateSystem = PageState.List;
                }
                else if (dataKey == Key.F5 && (modifierKeys == ModifierKeys.Control))
                {
                    PageStateSystem = PageState.Diagram;
                }
                else if (dataKey == Key.F4 && (modifierKeys == ModifierKeys.Control))
                {
                    PageStateSystem = PageState.Page;
                }
                else if (dataKey == Key.OemPlus && (modifierKeys == ModifierKeys.Control) &&
                    PageStateDisplay == PageState.List)
                {
                    
                }
                else if (dataKey == Key.OemMinus && (modifierKeys == ModifierKeys.Control) &&
                    PageStateDisplay == PageState.List)
                {
                    
                }
                else if (dataKey == Key.F && (modifierKeys == ModifierKeys.Control))
                {
                    PageStateSystem = PageState.List;
                    FocusSearchBox = true;
                    FocusSearchBox = false;
                    FocusListView = false;
                }
                else if (dataKey == Key.Return && modifierKeys == ModifierKeys.None &&
                    PageStateDisplay == PageState.List && !IsFilterOpen)
                {
                    // Return moves focus from the search box to the list, but only in list mode
                    // with the filter panel closed.
                    FocusSearchBox = false;
                    FocusListView = true;
                }
            }
        }

        #endregion Overrides
        #region Messenger

        /// <inheritdoc />
        protected override void RegisterMessenger()
        {
            // The base registers first. The same method groups are removed in DeregisterMessenger,
            // so the two lists must stay matched.
            base.RegisterMessenger();

            Messenger?.Register(MessageTypeDefines.UnitsHaveChanged, UnitsHaveChangedMethod);
            Messenger?.Register(MessageTypeDefines.IsApplyingDriveComponentChanged,
                IsApplyingDriveComponentChangedMethod);
        }

        /// <inheritdoc />
        protected override void DeregisterMessenger()
        {
            base.DeregisterMessenger();

            Messenger?.Deregister(MessageTypeDefines.UnitsHaveChanged, UnitsHaveChangedMethod);
            Messenger?.Deregister(MessageTypeDefines.IsApplyingDriveComponentChanged,
                IsApplyingDriveComponentChangedMethod);
        }

        /// <summary>
        /// Only raises the notice; the getter queries the current value again.
        /// </summary>
        private void IsApplyingDriveComponentChangedMethod(DataMessageArgs<bool> dataMessageArgs)
        {
            OnPropertyChanged(nameof(IsApplyingDriveComponent));
        }

        #endregion Messenger
        #region Initialisation

        protected override void PreInitialiseViewModel()
        {
            // When the logic is unavailable this sets the definition to null, which also detaches
            // any earlier subscription.
            ParameterGroupDefinition = LogicRequestDelegate?.Invoke()?.GetParameterGroupDefinition(ParameterGroupKey);
        }

        protected override void InitialiseViewModel()
        {
        }

        protected override void OnTranslationContainerChanged()
        {
        }

        /// <summary>
        /// Called by the ParameterItems setter. Pages that carry ConfigurationNotMandatoryAttribute
        /// leave wrapper writability as it is. Otherwise each ToolParameterWrapper in the view
        /// receives ParametersWritable, and items of other types are skipped.
        /// </summary>
        protected override void CheckForParametersWritable()
        {
            base.CheckForParametersWritable();

            if (GetType().GetCustomAttributes(typeof(ConfigurationNotMandatoryAttribute)).FirstOrDefault() is ConfigurationNotMandatoryAttribute)
            {
                return;
            }

            if (ParameterItems == null)
            {
                return;
            }

            foreach (var item in ParameterItems)
            {
                if (item is ToolParameterWrapper wrapper)
                {
                    wrapper.IsConfiguredWriteable = ParametersWritable;
                }
            }
        }

        #endregion Initialisation
        #region EventMethods

        private void UnitsHaveChangedMethod(MessageArgs messageArgs)
        {
            // Recomputes the unit filter choices from the current view; it does so for a null view
            // as well.
            UnitFilterViewModel?.DetermineFilterUnits(ParameterItems);
        }

        private void ParameterGroupDefinitionOnParameterItemsChanged(object sender, EventArgs eventArgs)
        {
            // Uses the same decision as PostDeviceDataModelChanged: reload when displayed with the
            // logic available, otherwise clear the loading flag without delay.
            if (IsDisplayed && LogicRequestDelegate?.Invoke() != null)
            {
                LoadingAsync();
            }
            else
            {
                ResetIsLoadingAsync(0);
            }
        }

        #endregion Eventmethods
        #region Methods

        /// <summary>
        /// Marks the page as loading and blocks until any earlier load ends. It then selects the
        /// user-readable items and, when FilterComponentIndexer is set, only those with that
        /// indexer. For example, with the filter at 2, items with indexer 2 are kept, while those
        /// with 3 or no indexer are dropped. The wrappers are then built on a background task.
        /// </summary>
        private void LoadingAsync()
        {
            SetIsLoadingAsync();
            StopLoadingTask();

            // The null-conditional with a false default drops null items as well as items that are
            // not user-readable.
            var values = ParameterGroupDefinition?.ParameterItems?.Where(x => x?.IsUserReadable ?? false);

            if (values != null)
            {
                if (FilterComponentIndexer != null)
                {
                    // An item with no identifier or no indexer gives null here, so it never
                    // matches a set filter.
                    values = values.Where(x => (decimal?)x.ParameterIdentifier?.Indexer == FilterComponentIndexer);
                }
            }

            // LINQ is deferred, so this materialises the selection on the calling thread, before
            // the task starts.
            values = values?.ToArray();

            _loadingTask = Task.Run(() =>
            {
                try
                {
                    // Clears the old list first, so an empty or stopped load still leaves no stale
                    // wrappers bound.
                    DisposeParameterItems();

                    // With nothing to show, ParameterItems stays at the null that
                    // DisposeParameterItems queued.
                    if (_stopLoadingTask || values == null || !values.Any())
                    {
                        return;
                    }

                    ObservableCollection<ToolParameterWrapper> list = new ObservableCollection<ToolParameterWrapper>();

                    foreach (IToolParameter value in values)
                    {
                        // Checked before each wrapper is created, so StopLoadingTask, which waits
                        // on this task, does not wait for the whole list.
                        if (_stopLoadingTask)
                        {
                            break;
                        }

                        ToolParameterWrapper wrapper = new ToolParameterWrapper(value, TranslationContainer);
                        list.Add(wrapper);
                    }

                    if (!_stopLoadingTask)
                    {
                        foreach (ToolParameterWrapper value in list)
                        {
                            if (_stopLoadingTask)
                            {
                                break;
                            }

                            // The messenger is set in a second pass, after every wrapper has been
                            // created.
                            value.Messenger = Messenger;
                        }
                    }

                    // ParameterItems is bound to the view and its setter touches the unit filter
                    // and writability, so it is assigned on the UI dispatcher. The view is
                    // created there too, so it belongs to the UI thread that binds it.
                    ApplicationDispatcher.Current?.InvokeAsync(() =>
                    {
                        ListCollectionView view = new ListCollectionView(list);
                        ParameterItems = view;
                        return view;
                    });
                }
                finally
                {
                    // This finally block runs on the task whether the load finished, stopped early
                    // or threw, so the loading flag set at the start is reset here. Other callers
                    // of ResetIsLoadingAsync pass 0.
                    UnitFilterViewModel.DetermineFilterUnits(ParameterItems);
                    ResetIsLoadingAsync(150);
                }
            });
        }

        /// <summary>
        /// Stopps the Loading Task
        /// </summary>
        private void StopLoadingTask()
        {
            // Blocks the caller until the task ends. The flag is cleared afterwards so the next
            // load starts without a pending stop, and the task reference is dropped so a second
            // call does nothing.
            if (_loadingTask != null)
            {
                _stopLoadingTask = true;
                _loadingTask.Wait();
                _stopLoadingTask = false;
                _loadingTask = null;
            }
        }

        /// <summary>
        /// This method is responsible for disposing all parameter items that are bound correctly
        /// </summary>
        private void DisposeParameterItems()
        {
            // Takes the current wrappers before the null assignment is queued. They are therefore
            // disposed even though the view itself is cleared later on the dispatcher.
            var parameterItemsList = ParameterItems?.SourceCollection?.Cast<ToolParameterWrapperBase>().ToList();

            // remove binding on main thread to notify ui asynchronously
            ApplicationDispatcher.Current?.InvokeAsync(() =>
            {
                ListCollectionView parameterItems = null;
                ParameterItems = parameterItems;
                return parameterItems;
            });

            if (parameterItemsList != null)
            {
                foreach (ToolParameterWrapperBase item in parameterItemsList)
                {
                    // Null entries in the source collection are skipped.
                    item?.Dispose();
                }
            }
        }

        #endregion Methods

        private void ParameterPageViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Passes the new container to each non-null filter. FilterViewModelList is rebuilt on
            // every read, so it reflects the current filter properties.
            if (e.PropertyName == nameof(TranslationContainer))
            {
                FilterViewModelList.Where(item => item != null).ToList().ForEach(item =>
                {
                    item.TranslationContainer = TranslationContainer;
                });
            }
        }

        /// <summary>
        /// Compares the indexers as int?. For example, with no indexer set, a value of 3 is stored
        /// and the hook is called; setting 3 again returns straight away. This method does not
        /// reload the list.
        /// </summary>
        public void SetComponentIndexer(ushort componentIndexer)
        {
            if ((int?)FilterComponentIndexer == componentIndexer)
            {
                return;
            }

            FilterComponentIndexer = componentIndexer;
            FilterComponentIndexerChanged();
        }

        /// <summary>
        /// A hook for derived pages; the base does nothing.
        /// </summary>
        protected virtual void FilterComponentIndexerChanged()
        {
        }

        /// <summary>
        /// Subscribes first, then copies the shared state into the display under the flag so that
        /// it is not written back. A notice for PageStateSystem follows for bindings. Without a
        /// UserInterface the display becomes List.
        /// </summary>
        protected override void RegisterUserInterface()
        {
            base.RegisterUserInterface();

            if (UserInterface != null)
            {
                UserInterface.ParameterPageStateChanged += UserInterfaceOnParameterPageStateChanged;
            }

            _localPageStateDisplayChange = true;
            PageStateDisplay = PageStateSystem;
            OnPropertyChanged(nameof(PageStateSystem));
            _localPageStateDisplayChange = false;
        }

        private void UserInterfaceOnParameterPageStateChanged(object sender, Drives.CommonLibBase.CustomEventArgs.ObjectEventArgs<PageState> e)
        {
            // The event arguments are not used; the state is read again from UserInterface and
            // applied the same way as in RegisterUserInterface.
            _localPageStateDisplayChange = true;
            PageStateDisplay = PageStateSystem;
            OnPropertyChanged(nameof(PageStateSystem));
            _localPageStateDisplayChange = false;
        }

        protected override void DeregisterUserInterface()
        {
            // Only unsubscribes; PageStateDisplay keeps its last value.
            base.DeregisterUserInterface();

            if (UserInterface != null)
            {
                UserInterface.ParameterPageStateChanged -= UserInterfaceOnParameterPageStateChanged;
            }
        }
    }
}
