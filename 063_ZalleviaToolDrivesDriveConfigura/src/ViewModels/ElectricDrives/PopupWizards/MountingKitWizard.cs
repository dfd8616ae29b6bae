/*
 * Runs a two-step popup wizard for picking a mounting kit and editing its configuration. The list
 * step loads kits from the component service, keeps those matching release state, integration flag
 * and the wizard's optional Filter, and orders them with the user-defined kit first, recommended
 * kits next, then the rest. Choosing a kit makes the wizard build a new configuration container
 * filled from the database and push it to both steps. The candidate step wraps that container's
 * inertia value in a lockable wrapper and mirrors the container's validity. Apply hands the
 * current container to the drive components.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Zallevia.Drives.Configuration.Interfaces;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.DriveConfiguration.Properties;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.DriveConfiguration.Helpers.ElectricDrives.ListItems;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards
{
    public class MountingKitWizard : ElectricDriveConfiguratorWizard
    {
        /// <summary>
        /// First wizard step: shows the selectable kits, rebuilds them on search, and reports the
        /// chosen kit to the parent wizard.
        /// </summary>
        public class MountingKitListStep : ChildWizardViewModel
        {
            
            /// <summary>
            /// The kit with this Id is sorted to the top, is never flagged as recommended, and is
            /// matched in searches only against a translated label.
            /// </summary>
            private const int UserDefinedMountingKitId = 6;

            private readonly IElectricDriveComponents _driveComponents;

            private readonly IDriveComponentService _service;

            private MountingKitDriveConfigListItem _currentMountingKit;

            private ICollection<MountingKitDriveConfigListItem> _items;
            /// <summary>
            /// Filled by SetRecommendedMountingKits and reused by Search to re-flag recommended
            /// kits after text filtering.
            /// </summary>
            private List<int> _recommendedIds = new List<int>();

            /// <summary>
            /// Serialises Search calls so two searches cannot clear and refill Items at the same
            /// time.
            /// </summary>
            private readonly object _searchTextLock = new object();

            public MountingKitListStep(IElectricDriveComponents driveComponents, IDriveComponentService service,
                Action<IWizardViewModel> prepareNextItemAction) :
                base(prepareNextItemAction)
            {
                _driveComponents = driveComponents;
                Title = Translation.ServoDriveListStepsTitleText;
                _service = service;
                // Parent is not yet assigned here, so this first load runs without the wizard's
                // Filter; the wizard's InitWizard reloads the list once Parent is set.
                UpdateItems();
            }

            public override void SelectionChanged(object selectedObject)
            {
                // The parent wizard's PrepareNextItem receives this step and rebuilds its
                // container from CurrentMountingKit.
                PrepareNextItemAction?.Invoke(this);
            }

            public void UpdateItems()
            {
                // Blocks on the async service call through Result and wraps each kit in a list
                // item.
                var allItems = _service.GetAllAsync<IMountingKit>().Result.Select(x => new MountingKitDriveConfigListItem(x));

                Items = new System.Collections.ObjectModel.ObservableCollection<MountingKitDriveConfigListItem>(SetRecommendedMountingKits(allItems));

                // ShowOnlyReleased is read from the service's developer mode and has no setter, so
                // it is re-announced on every reload.
                OnPropertyChanged(nameof(ShowOnlyReleased));
                
            }

            /// <summary>
            /// Filters, flags and orders the kits and refreshes _recommendedIds; returns an empty
            /// list when no drive components were given.
            /// </summary>
            private IEnumerable<MountingKitDriveConfigListItem> SetRecommendedMountingKits(IEnumerable<MountingKitDriveConfigListItem> items)
            {
                var resultList = new List<MountingKitDriveConfigListItem>();

                if (_driveComponents == null)
                {
                    return resultList;
                }

                var motor = _driveComponents?.MotorConfigurationContainer?.Motor;
                var axis = _driveComponents?.AxisConfigurationContainer?.Axis;

                // Filter is null while Parent is unset or no filter was assigned, and a null
                // filter lets every kit through.
                var filter = (Parent as MountingKitWizard)?.Filter;
                // The release test keeps released kits always; when ShowOnlyReleased is false
                // (developer mode), kits with Released == false also pass. Kits with a null parent
                // or null Released are dropped in both cases.
                var allMountingKits = items?.Where(x => x?.Parent?.Released == true || x?.Parent?.Released == (ShowOnlyReleased))
                    .Where(x => !x.Parent.IsIntegrated && (filter == null || filter(x.Parent)))
                    .OrderBy(x => x.Parent.Family).ThenBy(x => x.Parent.IdentCode).ToList();


                // Recommendations need both motor and axis; if either is missing no kit is
                // flagged. The relevant gear is passed along and may be null.
                _recommendedIds = motor == null || axis == null
                    ? new List<int>()
                    : _service.GetSuitableMountingKitIdsAsync(motor, axis, _driveComponents?.RelevantGear).Result.ToList();

                // A kit is recommended when its Id is in the suitable list, except the
                // user-defined kit, which is always false.
                allMountingKits?.ForEach(m => m.IsRecommended = _recommendedIds.Contains(m.Parent.Id) && m.Parent.Id != UserDefinedMountingKitId);
                if (allMountingKits != null)
                    foreach (var item in allMountingKits.Where(x => !x.Parent.IsIntegrated && x.Parent.PartNumber != "0")
                        .OrderBy(i => i.Parent.Id == UserDefinedMountingKitId ? 0 : i.IsRecommended ? 1 : 2))
                    {
                        resultList.Add(item);
                    }

                return resultList;
            }

            public bool ShowOnlyReleased
            {
                // True only when a service exists and developer mode is off; a null service gives
                // false, which lets unreleased kits through.
                get { return _service?.IsDeveloperModeEnabled == false; }
            }

            public ICollection<MountingKitDriveConfigListItem> Items
            {
                get { return _items; }
                set
                {
                    _items = value;
                    OnPropertyChanged(nameof(Items));
                }
            }

            public ICommand ItemSelectCommand
            {
                // Each read creates a new command object.
                get { return new RelayCommand(SetCurrentMountingKit); }
            }

            public ICommand InvokeNextStepCommand
            {
                get { return new RelayCommand(InvokeNextStep); }
            }

            private void InvokeNextStep(object parameter)
            {
                InvokeGoToNextStep();
            }

            private void SetCurrentMountingKit(object parameter)
            {
                // The handler goes on only when the parameter is the same object as
                // CurrentMountingKit; for any other parameter it returns at once.
                if (parameter != CurrentMountingKit)
                {
                    return;
                }

                CurrentMountingKit = parameter as MountingKitDriveConfigListItem;

                if (Parent is MountingKitWizard mountingKitWizard)
                {
                    // The wizard builds a fresh container for the kit, which in turn sets
                    // CurrentMountingKit again with a new list item.
                    mountingKitWizard.SetNewCurrentMountingKit(CurrentMountingKit?.Parent);
                }

                InvokeGoToNextStep();
            }

            public MountingKitDriveConfigListItem CurrentMountingKit
            {
                get { return _currentMountingKit; }
                set
                {
                    // Even when the value is unchanged, validity is refreshed so the step stays
                    // valid only while the item wraps a kit; setting null makes it invalid and
                    // unvisited.
                    if (Equals(_currentMountingKit, value))
                    {
                        WasVisited = IsValid = value?.Parent != null;
                        return;
                    }

                    _currentMountingKit = value;

                    // SelectedPart is raised as well so views bound to it refresh along with the
                    // current kit.
                    OnPropertyChanged(nameof(SelectedPart));
                    OnPropertyChanged(nameof(CurrentMountingKit));
                    WasVisited = IsValid = value?.Parent != null;
                }
            }

            /// <summary>
            /// Rebuilds Items in place from a fresh service load instead of replacing the
            /// collection, keeping existing bindings to Items.
            /// </summary>
            public void Search(string searchText)
            {
                lock (_searchTextLock)
                {
                    if (searchText == null) searchText = string.Empty;

                    var allItems = _service.GetAllAsync<IMountingKit>().Result.Select(x => new MountingKitDriveConfigListItem(x)).ToList().ToList();

                    // Applies the same release, integration, part number and Filter rules as
                    // UpdateItems and refreshes _recommendedIds.
                    allItems = SetRecommendedMountingKits(allItems).ToList();


                    // Changes to the bound collection are made on the dispatcher thread; when
                    // there is no dispatcher, neither branch touches Items and the old list stays.
                    if (ApplicationDispatcher.Current?.CheckAccess() ?? false)
                    {
                        Items.Clear();
                    }
                    else
                    {
                        ApplicationDispatcher.Current?.Invoke(() => { Items.Clear(); });
                    }

                    var tmpList = new List<MountingKitDriveConfigListItem>();

                    foreach (var item in allItems?.Where(x => x?.Parent?.Released == true || x?.Parent?.Released == (ShowOnlyReleased))
                        .Where(x => !x.Parent.IsIntegrated)
                        .OrderBy(x => x.Parent.Family).ThenBy(x => x.Parent.IdentCode))
                    {
                        // Matching is case-insensitive via ToLower. Ident code is tried before
                        // part number through else-if, so a normal kit is added at most once. The
                        // user-defined kit is matched only against the translated label, e.g.
                        // searching "lin" finds it only if that label contains "lin".
                        if (!searchText.Equals(string.Empty))
                        {
                            if (!string.IsNullOrEmpty(item?.Parent?.IdentCode) &&
                                item.Parent.IdentCode.ToLower().Contains(searchText.ToLower()) &&
                                item?.Parent?.Id != UserDefinedMountingKitId)
                            {
                                tmpList.Add(item);
                            }
                            else if (!string.IsNullOrEmpty(item?.Parent?.PartNumber) &&
                                     item.Parent.PartNumber.ToLower().Contains(searchText.ToLower()) &&
                                     item?.Parent?.Id != UserDefinedMountingKitId)
                            {
                                tmpList.Add(item);
                            }
                            if (item?.Parent?.Id == UserDefinedMountingKitId && Translation.UserDefinedAxisLinear.ToLower().Contains(searchText.ToLower()))
                            {
                                tmpList.Add(item);
                            }
                        }
                        else if ((!string.IsNullOrEmpty(item?.Parent?.IdentCode)) || (!string.IsNullOrEmpty(item?.Parent?.PartNumber)))
                        {
                            tmpList.Add(item);
                        }
                    }

                    // Recomputed because the list items were newly created by this search.
                    tmpList.ForEach(i => i.IsRecommended = _recommendedIds.Contains(i.Parent.Id) && (i.Parent.Id != UserDefinedMountingKitId));

                    // Same ordering as UpdateItems: user-defined kit, then recommended kits, then
                    // the others.
                    foreach (var item in tmpList.OrderBy(i => i.Parent.Id == UserDefinedMountingKitId ? 0 : i.IsRecommended ? 1 : 2))
                    {
                        if (ApplicationDispatcher.Current?.CheckAccess() ?? false)
                        {
                            Items.Add(item);
                        }
                        else
                        {
                            ApplicationDispatcher.Current?.Invoke(() => { Items.Add(item); });
                        }
                    }
                }
            }

            /// <summary>
            /// Re-runs the search with the wizard's current text, so a new Filter takes effect
            /// without losing the search.
            /// </summary>
            internal async void ResetItems()
            {
                Search((Parent as MountingKitWizard)?.SearchText);
            }
        }

        /// <summary>
        /// Second wizard step: shows the chosen kit's clutch type and its inertia value, which can
        /// be edited only for the user-defined kit.
        /// </summary>
        public class MountingKitCandidateStep : ChildWizardViewModel
        {
            private const int UserDefinedMountingKitId = 6;

            private IMountingKitConfigurationContainer _currentMountingKitContainer;

            private LockableConfigValueContainerWrapper _inertia;

            /// <summary>
            /// Has no next-step action and starts valid and visited; validity is later taken from
            /// the assigned container.
            /// </summary>
            public MountingKitCandidateStep() : base(_ => { })
            {
                Title = Translation.ServoDriveCandidateStepsTitleText;

                IsValid = true;
                WasVisited = true;
            }

            public IMountingKitConfigurationContainer CurrentMountingKitContainer
            {
                get { return _currentMountingKitContainer; }
                set
                {
                    // Returns early for the same container, so the wrapper and event subscription
                    // are not rebuilt.
                    if (Equals(_currentMountingKitContainer, value))
                    {
                        return;
                    }

                    // Old wrapper and handler are dropped before switching, so events from the
                    // previous container no longer change this step.
                    CleanupWrappers();

                    if (_currentMountingKitContainer != null)
                    {
                        _currentMountingKitContainer.PropertyChanged -= CurrentMountingKitContainerOnPropertyChanged;
                    }

                    _currentMountingKitContainer = value;

                    if (_currentMountingKitContainer != null)
                    {
                        _currentMountingKitContainer.PropertyChanged += CurrentMountingKitContainerOnPropertyChanged;
                    }

                    InitWrappers();
                    // Inertia is locked for every catalogue kit and unlocked only for the
                    // user-defined one.
                    SetContainerLockStates(!IsUserDefined);

                    // An empty property name stands for all properties and forces IsValid to be
                    // recomputed from the new container; a null container makes the step invalid.
                    CurrentMountingKitContainerOnPropertyChanged(null, new PropertyChangedEventArgs(string.Empty));

                    OnPropertyChanged(nameof(ClutchType));
                }
            }

            public LockableConfigValueContainerWrapper Inertia
            {
                get { return _inertia; }
                set
                {
                    _inertia = value;

                    OnPropertyChanged(nameof(Inertia));
                }
            }

            public bool IsUserDefined
            {
                get { return _currentMountingKitContainer?.MountingKit?.Id == UserDefinedMountingKitId; }
            }

            public string ClutchType
            {
                get
                {
                    // Missing kit, clutch or clutch type is treated as Id 0. Ids 0, 1 and 2 map to
                    // standard, parallel and connecting-shaft text; any other Id falls back to
                    // standard.
                    var clutchType = CurrentMountingKitContainer?.MountingKit?.Clutch?.ClutchType?.Id ?? 0;

                    switch (clutchType)
                    {
                        case 0:
                            return Translation.Drives_Database_ClutchType_Standard;

                        case 1:
                            return Translation.Drives_Database_ClutchType_Parallel;

                        case 2:
                            return Translation.Drives_Database_ClutchType_ConnectingShaft;

                        default: return Translation.Drives_Database_ClutchType_Standard;
                    }
                }
            }

            private void SetContainerLockStates(bool locked)
            {
                Inertia?.SetLocked(locked);
            }

            private void InitWrappers()
            {
                // With no container, Inertia stays null after CleanupWrappers and
                // SetContainerLockStates does nothing.
                if (CurrentMountingKitContainer == null)
                {
                    return;
                }

                Inertia = new LockableConfigValueContainerWrapper(
                    CurrentMountingKitContainer?.MountingKitInertiaContainer, TranslationContainer);
            }

            private void CleanupWrappers()
            {
                Inertia = null;
            }

            private void CurrentMountingKitContainerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Only a full refresh, the Empty property or the IsValid property updates this
                // step's validity.
                if (string.IsNullOrEmpty(e.PropertyName) ||
                    e.PropertyName == nameof(CurrentMountingKitContainer.Empty) ||
                    e.PropertyName == nameof(CurrentMountingKitContainer.IsValid))
                {
                    IsValid = CurrentMountingKitContainer?.IsValid ?? false;
                }
            }
        }
        
        /// <summary>
        /// Container being edited; it is replaced on each kit selection and is the one handed to
        /// Apply.
        /// </summary>
        private IMountingKitConfigurationContainer _currentMountingKitContainer;
        private readonly IDriveComponentService _service;
        private Func<IMountingKit, bool> _filter;
        private bool _isInListStep;

        public MountingKitWizard(ITranslationContainer translationContainer,
            IElectricDriveComponents driveComponents, IDriveComponentService service)
            : base(translationContainer, driveComponents)
        {
            ListStepInstance = new MountingKitListStep(driveComponents, service, this.PrepareNextItem)
            {
                TranslationContainer = translationContainer
            };
            CandidateStepInstance = new MountingKitCandidateStep()
            {
                TranslationContainer = translationContainer
            };
            // Step order in this collection sets the wizard order: the list first, the candidate
            // second.
            WizardViewModels = new System.Collections.ObjectModel.ObservableCollection<IWizardViewModel>(){ListStepInstance, CandidateStepInstance};
            _service = service;

            foreach (var viewModel in WizardViewModels.ToList())
            {
                if (viewModel is ChildWizardViewModel childWizardViewModel)
                {
                    // Parent must be set before InitWizard so the list step can read Filter and
                    // SearchText.
                    childWizardViewModel.Parent = this;
                }
            }

            InitWizard();
        }

        /// <summary>
        /// Reloads the list, clears the search, and works on a clone of the drive's current
        /// mounting kit container.
        /// </summary>
        public override void InitWizard()
        {
            ListStepInstance.UpdateItems();
            SearchText = string.Empty;

            CurrentMountingKitContainer = DriveComponents?.MountingKitConfigurationContainer?.Clone();

            // Steps go into edit mode only when the drive already has a kit; otherwise they start
            // as a fresh selection.
            if (CurrentMountingKitContainer?.MountingKit != null)
            {
                foreach (var viewModel in WizardViewModels.ToList())
                {
                    if (viewModel is ChildWizardViewModel childWizardViewModel)
                    {
                        childWizardViewModel.IsInEdit = true;
                    }
                }
            }
            else
            {
                foreach (var viewModel in WizardViewModels.ToList())
                {
                    if (viewModel is ChildWizardViewModel childWizardViewModel)
                    {
                        childWizardViewModel.IsInEdit = false;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new container from the drive components and fills it with the chosen kit's
        /// database values; with no drive components the container becomes null.
        /// </summary>
        private void SetNewCurrentMountingKit(IMountingKit selectedMountingKit)
        {
            var newContainer = DriveComponents?.GetNewMountingKitConfigurationContainer();
            newContainer?.FillWithDatabaseValues(selectedMountingKit);

            CurrentMountingKitContainer = newContainer;
        }

        public MountingKitCandidateStep CandidateStepInstance { get; set; }

        public MountingKitListStep ListStepInstance { get; set; }

        public override string Header
        {
            get { return Translation.MountingKitWizardHeaderText; }
        }

        public override string ApplyText
        {
            get { return Translation.MountingKitWizardApplyText; }
        }

        /// <summary>
        /// Each change to the wizard's search text refreshes the list step's items.
        /// </summary>
        protected override void OnSearchTextChanged(string searchText)
        {
            ListStepInstance?.Search(searchText);
        }

        public IMountingKitConfigurationContainer CurrentMountingKitContainer
        {
            get { return _currentMountingKitContainer; }
            // No equality check here: each assignment rewires the handler and pushes the value to
            // both steps.
            set
            {
                if (_currentMountingKitContainer != null)
                {
                    _currentMountingKitContainer.PropertyChanged -=
                        CurrentMountingKitContainerOnPropertyChanged;
                }

                _currentMountingKitContainer = value;

                if (_currentMountingKitContainer != null)
                {
                    _currentMountingKitContainer.PropertyChanged += CurrentMountingKitContainerOnPropertyChanged;
                }

                // The list step gets a new list item wrapping the kit, or null when the container
                // has no kit.
                ListStepInstance.CurrentMountingKit =
                    _currentMountingKitContainer?.MountingKit == null
                        ? null
                        : new MountingKitDriveConfigListItem(_currentMountingKitContainer?.MountingKit);
                // The candidate step receives null rather than a container without a kit, so its
                // inertia wrapper is not built for an empty selection.
                CandidateStepInstance.CurrentMountingKitContainer =
                    _currentMountingKitContainer?.MountingKit == null ? null : _currentMountingKitContainer;

                OnPropertyChanged(nameof(SelectedPart));
                OnPropertyChanged(nameof(CurrentMountingKitContainer));
            }
        }

        public override IElectricDriveConfigurationContainer SelectedPart
        {
            get { return CurrentMountingKitContainer; }
        }
        public override bool IsInListStep
        {
            get { return CurrentWizardViewModel is MountingKitListStep; }
        }

        /// <summary>
        /// The candidate step also listens to this container, so both handlers write its IsValid;
        /// this one skips the Empty property.
        /// </summary>
        private void CurrentMountingKitContainerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Equals(e.PropertyName, string.Empty) || Equals(e.PropertyName, nameof(CurrentMountingKitContainer.IsValid)))
            {

                if (CandidateStepInstance != null && CurrentMountingKitContainer != null)
                {
                    CandidateStepInstance.IsValid = CurrentMountingKitContainer.IsValid;
                }
                
            }
        }
        public Func<IMountingKit, bool> Filter
        {
            get { return _filter; }
            // Setting a filter reloads the list at once; Single throws unless the steps hold
            // exactly one list step.
            set
            {
                _filter = value;
                WizardViewModels.OfType<MountingKitListStep>().Single().ResetItems();
            }
        }

        protected override void Apply()
        {
            // Hands the edited container to the drive components with an empty completion
            // callback.
            DriveComponents?.ApplyMountingKitConfigurationContainerAsync(CurrentMountingKitContainer, () =>
            {
            }, true, true);
        }

        /// <summary>
        /// Going back to the list clears its visited flag; reaching the candidate step marks the
        /// list as visited.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
            OnPropertyChanged(nameof(IsInListStep));

            if (CurrentWizardViewModel is MountingKitListStep mountingKitListStep)
            {
                mountingKitListStep.WasVisited = false;
            }
            if (CurrentWizardViewModel is MountingKitCandidateStep mountingKitCandidateStep)
            {
                ListStepInstance.WasVisited = true;
            }
        }

        /// <summary>
        /// Called by the list step on a selection change; a null or non-list step gives
        /// SetNewCurrentMountingKit a null kit.
        /// </summary>
        private void PrepareNextItem(IWizardViewModel model)
        {
            var ml = model as MountingKitListStep;
            SetNewCurrentMountingKit(ml?.CurrentMountingKit?.Parent);
        }
    }
}
