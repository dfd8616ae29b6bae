/*
 * Runs a two-step popup wizard for choosing an axis and editing its settings. The first step lists
 * the axes that IDriveComponentService returns, filtered by release state and by search text. The
 * second step edits the chosen axis through a set of value wrappers. AxisWizard is the shared
 * state between them: its CurrentAxisContainer setter pushes every new container into both steps
 * and keeps their validity in step with the container's IsValid. Apply then passes the container
 * to IElectricDriveComponents, together with a matching motor container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Zallevia.Drives.Configuration.Interfaces;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.DriveConfiguration.Helpers.ElectricDrives.ListItems;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.CommonLibBase;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards
{
    /// <summary>
    /// Parent wizard that owns both steps. Selecting an axis in AxisListStep builds a new container
    /// through SetNewCurrentAxis, and CandidateStep then shows and edits that container.
    /// </summary>
    public class AxisWizard : ElectricDriveConfiguratorWizard
    {
        /// <summary>
        /// Backing field for CurrentAxisContainer. The wizard's PropertyChanged handler is attached
        /// only to the container stored here, so replace it only through the property setter.
        /// </summary>
        private IAxisConfigurationContainer _currentAxisContainer;
        /// <summary>
        /// Used by Apply to look up the internal motor by its identification id.
        /// </summary>
        private readonly IDriveComponentService _service;

        public AxisListStep AxisListStepInstance { get; set; }
        public CandidateStep CandidateStepInstance { get; set; }
        /// <summary>
        /// Unit entries that CandidateStep removes from the user-unit choices. Inci is removed for
        /// every axis, and Meter and Inch are removed as well for rotative axes.
        /// </summary>
        public EnumEntry InciEnumEntry { get; }
        public EnumEntry InchEnumEntry { get; }
        public EnumEntry MeterEnumEntry { get; }


        /// <summary>
        /// Order matters here. The steps are created, the unit entries are stored and each step's
        /// Parent is set before InitWizard runs, because InitWizard sets CurrentAxisContainer and
        /// CandidateStep's setter reads Parent and these entries to filter the units.
        /// </summary>
        public AxisWizard(ITranslationContainer translationContainer, IElectricDriveComponents driveComponents, IDriveComponentService service, EnumEntry meterEnumEntry, EnumEntry inchEnumEntry, EnumEntry inciEnumEntry) : base(translationContainer, driveComponents)
        {

            // The callback passed as prepareNextItemAction runs from
            // AxisListStep.SelectionChanged. It rebuilds the wizard's container from the database
            // axis behind the selected list item.
            AxisListStepInstance = new AxisListStep(service, driveComponents, (model) =>
            {
                // If the model is not an AxisListStep or nothing is selected, null reaches
                // SetNewCurrentAxis.
                var axisListStepModel = model as AxisListStep;
                SetNewCurrentAxis(axisListStepModel?.CurrentAxis?.Parent);
            })
            {
                TranslationContainer = translationContainer
            };

            CandidateStepInstance = new CandidateStep(driveComponents)
            {
                TranslationContainer = translationContainer
            };

            // The order in this collection is the step order: the axis list comes first and the
            // candidate settings come second.
            WizardViewModels = new System.Collections.ObjectModel.ObservableCollection<IWizardViewModel>()
            {
                AxisListStepInstance,
                CandidateStepInstance
            };

            _service = service;
            MeterEnumEntry = meterEnumEntry;
            InchEnumEntry = inchEnumEntry;
            InciEnumEntry = inciEnumEntry;

            // Both steps are ChildWizardViewModel instances, so each gets this wizard as Parent.
            // They need it for the unit filtering and for the call to SetNewCurrentAxis.
            foreach (var model in WizardViewModels.ToList())
            {
                if (model is ChildWizardViewModel childModel)
                {
                    childModel.Parent = this;
                }
            }

            // Runs after every field is set. This also means AxisListStep loads its items twice
            // during construction, once in its own constructor and once here.
            InitWizard();
        }

        /// <summary>
        /// Reloads the axis list and takes the configured axis container through Clone(). Both
        /// steps are put into edit mode only when that container already holds an axis; otherwise
        /// they start in new-selection mode.
        /// </summary>
        public override void InitWizard()
        {
            AxisListStepInstance.UpdateItems();
            SearchText = string.Empty;
            // Assigning through the property wires the change handler and updates both steps
            // before the edit-mode check below reads Axis.
            CurrentAxisContainer = DriveComponents?.AxisConfigurationContainer?.Clone();

            if (CurrentAxisContainer?.Axis != null)
            {
                foreach (var model in WizardViewModels.ToList())
                {
                    if (model is ChildWizardViewModel childModel)
                    {
                        childModel.IsInEdit = true;
                    }
                }
            }
            else
            {
                foreach (var model in WizardViewModels.ToList())
                {
                    if (model is ChildWizardViewModel childModel)
                    {
                        childModel.IsInEdit = false;
                    }
                }
            }

            CurrentAxisContainer = DriveComponents?.AxisConfigurationContainer?.Clone();
        }

        /// <summary>
        /// Builds a new container from DriveComponents and fills it from the chosen database axis.
        /// When DriveComponents is null the container becomes null, which clears the current axis
        /// in both steps.
        /// </summary>
        private void SetNewCurrentAxis(IAxis selectedAxis)
        {
            var axisContainer = DriveComponents?.GetNewAxisConfigurationContainer();
            axisContainer?.FillWithDatabaseValues(selectedAxis);
            CurrentAxisContainer = axisContainer;
        }

        /// <summary>
        /// Setter moves the PropertyChanged subscription from the old container to the new one, so
        /// only one container raises events into this wizard at a time.
        /// </summary>
        public IAxisConfigurationContainer CurrentAxisContainer
        {
            get
            {
                return this._currentAxisContainer;
            }
            set
            {
                if (this._currentAxisContainer != null)
                {
                    this._currentAxisContainer.PropertyChanged -= CurrentAxisContainerOnPropertyChanged;
                }

                this._currentAxisContainer = value;

                if (this._currentAxisContainer != null)
                {
                    this._currentAxisContainer.PropertyChanged += CurrentAxisContainerOnPropertyChanged;
                }

                // The list step receives a new AxisDriveConfigListItem built around the
                // container's axis. A container with no axis counts as no selection in both steps.
                AxisListStepInstance.CurrentAxis =
                    _currentAxisContainer?.Axis == null
                        ? null
                        : new AxisDriveConfigListItem(_currentAxisContainer?.Axis);
                CandidateStepInstance.CurrentAxisContainer =
                    _currentAxisContainer?.Axis == null
                        ? null
                        : _currentAxisContainer;
                
                // SelectedPart returns CurrentAxisContainer, so its change is raised together with
                // the container's own change.
                OnPropertyChanged("SelectedPart");
                OnPropertyChanged("CurrentAxisContainer");

                // An empty property name matches the "refresh everything" branch of the handler,
                // so CandidateStep.IsValid is set at once from the new container.
                CurrentAxisContainerOnPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
            }
        }

        public override IElectricDriveConfigurationContainer SelectedPart => CurrentAxisContainer;

        /// <summary>
        /// True while the axis list is the active step. It is raised again in
        /// AfterCurrentWizardViewModelChanged.
        /// </summary>
        public override bool IsInListStep => CurrentWizardViewModel is AxisListStep;

        public override string Header => Translation.AxisWizardHeaderText;

        public override string ApplyText => Translation.AxisWizardApplyText;

        /// <summary>
        /// Each change of search text rebuilds the list step's Items through Search.
        /// </summary>
        protected override void OnSearchTextChanged(string searchText)
        {
            AxisListStepInstance?.Search(searchText);
        }

        /// <summary>
        /// Copies the container's IsValid into CandidateStep. This happens when IsValid changes, or
        /// when the property name is empty, which the setter above uses to force a refresh.
        /// </summary>
        private void CurrentAxisContainerOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (object.Equals(propertyChangedEventArgs.PropertyName, string.Empty) ||
                object.Equals(propertyChangedEventArgs.PropertyName, "IsValid"))
            {
                if (CurrentAxisContainer != null && CandidateStepInstance != null)
                {
                    CandidateStepInstance.IsValid = CurrentAxisContainer.IsValid;
                }
            }
        }

        /// <summary>
        /// If the axis has an internal motor with an id above zero, a new motor container is built
        /// from the database motor with that id. If no motor with that id is found, motor stays
        /// null. For any other axis the motor container that is already configured is reused.
        /// </summary>
        protected override void Apply()
        {
            IMotorConfigurationContainer motor = null;
            if (CurrentAxisContainer?.Axis != null && CurrentAxisContainer.Axis.InternalMotorPresent &&
                CurrentAxisContainer.Axis.InternalMotorIdentificationId > 0)
            {
                // FindById takes the id as a string, so an id of 42 is looked up as "42".
                var motorInDB =
                    _service?.FindById<IMotor>(CurrentAxisContainer.Axis.InternalMotorIdentificationId.ToString());
                if (motorInDB != null)
                {
                    motor = this.DriveComponents.GetNewMotorConfigurationContainer();
                    motor.FillWithDatabaseValues(motorInDB);
                }
            }
            else
            {
                motor = this.DriveComponents?.MotorConfigurationContainer;
            }
            // Passes an empty completion callback, so Apply does nothing further once the
            // asynchronous apply finishes.
            DriveComponents?.ApplyAxisConfigurationContainerAsync(CurrentAxisContainer, motor, () => { });
        }

        /// <summary>
        /// Entering the list step clears its WasVisited flag. Moving to the candidate step marks
        /// the list step as visited.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
            OnPropertyChanged("IsInListStep");

            if (CurrentWizardViewModel is AxisListStep)
            {
                (CurrentWizardViewModel as AxisListStep).WasVisited = false;
            }

            if (CurrentWizardViewModel is CandidateStep)
            {
                AxisListStepInstance.WasVisited = true;
            }
        }

        /// <summary>
        /// First wizard step. It shows database axes as AxisDriveConfigListItem entries and reports
        /// the selected one back to AxisWizard.
        /// </summary>
        public class AxisListStep : ChildWizardViewModel
        {
            private IDriveComponentService _service;
            /// <summary>
            /// Lets only one Search rebuild Items at a time.
            /// </summary>
            private readonly object _searchTextAxisLock = new object();
            private readonly IElectricDriveComponents _driveComponents;
            private AxisDriveConfigListItem _currentAxis;
            private System.Collections.Generic.ICollection<AxisDriveConfigListItem> _items;

            /// <summary>
            /// Loads the items at once, so the constructor waits until the service has returned all
            /// axes.
            /// </summary>
            public AxisListStep(IDriveComponentService service, IElectricDriveComponents driveComponents, Action<IWizardViewModel> prepareNextItemAction) : base(prepareNextItemAction)
            {
                Title = Translation.ServoDriveListStepsTitleText;
                _service = service;
                _driveComponents = driveComponents;
                UpdateItems();
            }

            /// <summary>
            /// Waits synchronously on GetAllAsync and replaces Items with a new
            /// ObservableCollection. That collection type gives Search a list it can Clear and Add
            /// to.
            /// </summary>
            public void UpdateItems()
            {
                var axesInDatabase = _service.GetAllAsync<IAxis>().Result
                    .Select(x => new AxisDriveConfigListItem(x)).ToList();
                // Keeps released axes always, and unreleased ones only when ShowOnlyReleased is
                // false. Example: with developer mode on, ShowOnlyReleased is false and Released
                // == false passes. Items without a Parent give null on both tests and are dropped.
                // That is why the ordering can read x.Parent without a null check. Sorting on
                // !IsUserDefinedAxis puts user-defined axes first, because false sorts before
                // true; Family and then Size break ties.
                this.Items = new System.Collections.ObjectModel.ObservableCollection<AxisDriveConfigListItem>(axesInDatabase
                    .Where(x => x?.Parent?.Released == true || x?.Parent?.Released == ShowOnlyReleased)
                    .OrderBy(x => !x.Parent.IsUserDefinedAxis).ThenBy(x => x.Parent.Family).ThenBy(x => x.Parent.Size));
                // ShowOnlyReleased reads the developer-mode flag each time it is read, so its
                // binding is refreshed whenever the items are reloaded.
                OnPropertyChanged("ShowOnlyReleased");
            }

            public override void SelectionChanged(object selectedObject)
            {
                PrepareNextItemAction?.Invoke(this);
            }

            /// <summary>
            /// False when developer mode is on. It is also false when _service is null, because
            /// null == false evaluates to false.
            /// </summary>
            public bool ShowOnlyReleased => _service?.IsDeveloperModeEnabled == false;


            public ICollection<AxisDriveConfigListItem> Items
            {
                get { return _items; }
                set
                {
                    _items = value; 
                    OnPropertyChanged("Items");
                }
            }
            /// <summary>
            /// A new RelayCommand is created each time the property is read.
            /// </summary>
            public ICommand ItemSelectCommand => new RelayCommand(SetCurrentAxis);
            
            public ICommand InvokeNextStepCommand => new RelayCommand(InvokeNextStep);

            private void InvokeNextStep(object parameter)
            {
                InvokeGoToNextStep();
            }
            
            /// <summary>
            /// Continues only when parameter is the same object as CurrentAxis. Because parameter
            /// is typed object, the != test compares references. When it continues, the wizard's
            /// container is rebuilt from that axis and the wizard moves to the next step.
            /// </summary>
            private void SetCurrentAxis(object parameter)
            {
                if (parameter != CurrentAxis)
                {
                    return;
                }
                this.CurrentAxis = parameter as AxisDriveConfigListItem;
                (Parent as AxisWizard)?.SetNewCurrentAxis(CurrentAxis?.Parent);
                InvokeGoToNextStep();
            }

            /// <summary>
            /// Setting an item with a Parent marks the step as visited and valid. Setting null, or
            /// an item whose Parent is null, makes it invalid. An equal value is ignored and raises
            /// nothing.
            /// </summary>
            public AxisDriveConfigListItem CurrentAxis
            {
                get { return _currentAxis; }
                set
                {
                    if (object.Equals(_currentAxis, value))
                    {
                        return;
                    }
                    _currentAxis = value;
                    OnPropertyChanged("CurrentAxis");
                    WasVisited = IsValid = (value?.Parent == null)? false : true;
                }
            }

            /// <summary>
            /// Rebuilds Items from a fresh database read rather than filtering the current list, so
            /// an empty search restores items that an earlier search removed. Null search text
            /// leaves Items unchanged.
            /// </summary>
            public void Search(string searchText)
            {
                lock (_searchTextAxisLock)
                {
                    if (searchText == null)
                    {
                        return;
                    }

                    // Uses the same release filter and sort order as UpdateItems. Items must
                    // already hold the collection that UpdateItems created.
                    var axesInDatabase = _service.GetAllAsync<IAxis>().Result
                        .Select(x => new AxisDriveConfigListItem(x)).ToList();

                    // Items is changed only on the dispatcher thread. Off that thread the change
                    // is marshalled with Invoke, and the same pattern repeats for each Add below.
                    if (ApplicationDispatcher.Current?.CheckAccess() == true)
                    {
                        Items.Clear();
                    }
                    else
                    {
                        ApplicationDispatcher.Current?.Invoke(() => { Items.Clear(); });
                    }
                    
                    foreach (var axis in axesInDatabase
                        .Where(x => x?.Parent?.Released == true || x?.Parent?.Released == ShowOnlyReleased)
                        .OrderBy(x => !x.Parent.IsUserDefinedAxis).ThenBy(x => x.Parent.Family).ThenBy(x => x.Parent.Size))
                    {
                        // Text that is not empty matches, ignoring case, on the ident code or on a
                        // substring of the part number. An axis that matches neither is still
                        // listed when its Id is 6 or 46 and the matching translated user-defined
                        // axis name contains the text.
                        if (searchText.Equals(string.Empty) == false)
                        {
                            // Both strings are lower-cased here, so IdentCodeContains always
                            // receives lower-case input.
                            if (((string.IsNullOrEmpty(axis.Parent.IdentCode) == false) && IdentCodeContains(axis.Parent.IdentCode.ToLower(),
                                    searchText.ToLower())) ||
                                ((string.IsNullOrEmpty(axis.Parent.PartNumber) == false) && axis.Parent.PartNumber.ToLower().Contains(searchText.ToLower())))
                            {
                                
                                if (ApplicationDispatcher.Current?.CheckAccess() == true)
                                {
                                    Items.Add(axis);
                                }
                                else
                                {
                                    ApplicationDispatcher.Current?.Invoke(() => { Items.Add(axis); });
                                }
                            }
                            else
                            {
                                // The axis with Id 6 is matched against the linear user-defined
                                // name, and the axis with Id 46 against the rotative one.
                                if (axis.Parent.Id == 6)
                                {
                                    if (Translation.UserDefinedAxisLinear.ToLower().Contains(searchText.ToLower()))
                                    {
                                        if (ApplicationDispatcher.Current?.CheckAccess() == true)
                                        {
                                            Items.Add(axis);
                                        }
                                        else
                                        {
                                            ApplicationDispatcher.Current?.Invoke(() => { Items.Add(axis); });
                                        }
                                    }
                                }
                                else 
                                    if (axis.Parent.Id == 46)
                                {
                                    if (Translation.UserDefinedAxisRotative.ToLower().Contains(searchText.ToLower()))
                                    {
                                        if (ApplicationDispatcher.Current?.CheckAccess() == true)
                                        {
                                            Items.Add(axis);
                                        }
                                        else
                                        {
                                            ApplicationDispatcher.Current?.Invoke(() => { Items.Add(axis); });
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An empty search lists every filtered axis that has an ident code or
                            // a part number. Axes with neither are hidden until a search names
                            // them.
                            if(string.IsNullOrEmpty(axis.Parent.IdentCode) == false || string.IsNullOrEmpty(axis.Parent.PartNumber) == false)
                                if (ApplicationDispatcher.Current?.CheckAccess() == true)
                                {
                                    Items.Add(axis);
                                }
                                else
                                {
                                    ApplicationDispatcher.Current?.Invoke(() => { Items.Add(axis); });
                                }
                        }
                    }
                }
            }

            /// <summary>
            /// Numeric search text never matches an ident code. Example: "12" parses as an int, so
            /// only part numbers can match it. int.TryParse also accepts a sign and surrounding
            /// whitespace, as in " -5".
            /// </summary>
            private bool IdentCodeContains(string identCode, string searchText)
            {
                var wizardSearch = new AxisWizardSearch();

                int number;
                if (int.TryParse(searchText, out number))
                {
                    return false;
                }

                // Ident codes that contain "%%" are matched by AxisWizardSearch.NocCodeContains
                // instead of a plain substring test.
                if (identCode?.Contains("%%") == true)
                {
                    return wizardSearch.NocCodeContains(identCode, searchText);
                }
                if (searchText == null)
                {
                    return true;
                }
                return identCode?.Contains(searchText) ?? false;
            }
        }

        /// <summary>
        /// Second wizard step. It wraps the values of the current axis container for editing and
        /// shows read-only facts about the axis.
        /// </summary>
        public class CandidateStep : ChildWizardViewModel
        {
            private readonly IElectricDriveComponents _driveComponents;
            private IAxisConfigurationContainer _currentAxisContainer;
            /// <summary>
            /// Each wrapper is recreated from the current container whenever the container changes,
            /// and set to null first.
            /// </summary>
            private WriteableConfigValueContainerWrapper _userUnit;
            private InternalLockableConfigValueContainerWrapper _feedConstant;
            private ConfigValueContainerWrapper _unlimited;
            private ReadableConfigValueContainerWrapper _setup;
            private ReadableConfigValueContainerWrapper _workingStrokeWrapper;
            private ConfigValueContainerWrapper _workingStrokeMm;
            private ConfigValueContainerWrapper _workingStrokeU;
            private ReadableConfigValueContainerWrapper _axisIdentCode;

            /// <summary>
            /// Passes a no-op callback as prepareNextItemAction, because this step has no step
            /// after it.
            /// </summary>
            public CandidateStep(IElectricDriveComponents driveComponents) : base((_) => {})
            {
                _driveComponents = driveComponents;
                Title = Translation.ServoDriveCandidateStepsTitleText;

                IsValid = (Parent as AxisWizard)?.CurrentAxisContainer?.IsValid == true; 
                
                // This step starts as visited; only the list step's WasVisited is reset on
                // navigation.
                WasVisited = true;
            }

            /// <summary>
            /// The order in this setter is: clear the old wrappers, move the change subscription,
            /// build new wrappers, lock or unlock the feed constant, filter the user units, then
            /// refresh. The unit filter needs the new UserUnit wrapper and a Parent of type
            /// AxisWizard.
            /// </summary>
            public IAxisConfigurationContainer CurrentAxisContainer
            {
                get => _currentAxisContainer;
                set
                {
                    // Assigning the same container again does nothing, so wrappers and unit
                    // overrides are not rebuilt.
                    if (Equals(_currentAxisContainer, value))
                    {
                        return;
                    }
                    CleanupWrappers();
                    if (_currentAxisContainer != null)
                    {
                        _currentAxisContainer.PropertyChanged -= CurrentAxisContainerOnPropertyChanged;
                    }
                    _currentAxisContainer = value;
                    if (_currentAxisContainer != null)
                    {
                        _currentAxisContainer.PropertyChanged += CurrentAxisContainerOnPropertyChanged;
                    }
                    InitWrappers();
                    // The feed constant is locked for database axes and left editable for
                    // user-defined ones. With no axis the comparison is false, so nothing is
                    // locked.
                    SetContainerLockStates(CurrentAxisContainer?.Axis?.IsUserDefinedAxis == false);

                    var wizard = Parent as AxisWizard;
                    // When Linear is null because there is no axis or no container, the legal unit
                    // list is left as the wrapper builds it.
                    if (CurrentAxisContainer?.Axis?.Linear == false && wizard != null)
                    {   
                        // Rotative axes lose the Meter and Inch entries through the Where filter,
                        // and the Inci entry through Remove. Linear axes below lose only Inci.
                        var filteredList = UserUnit?.LegalPossibilities?.Cast<object>().ToList().Where(x => !((object.Equals(x, wizard.MeterEnumEntry)) || (object.Equals(x, wizard.InchEnumEntry)))).ToList();
                        filteredList?.Remove(wizard.InciEnumEntry);
                        UserUnit?.SetLegalPossibilitiesOverride(filteredList);
                    }
                    else if (CurrentAxisContainer?.Axis?.Linear == true && wizard != null)
                    {
                        var sourceList = UserUnit?.LegalPossibilities?.Cast<object>().ToList();
                        sourceList?.Remove(((AxisWizard) Parent)?.InciEnumEntry);
                        UserUnit?.SetLegalPossibilitiesOverride(sourceList);
                    }
                    
                    // Pushes the container's validity and working-stroke flags into this step
                    // straight away.
                    CurrentAxisContainerOnPropertyChanged(null, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
                    // An empty property name tells bindings that every property changed. This
                    // refreshes Motion, Technology, Size and the Show flags, which raise no
                    // notifications of their own.
                    this.OnPropertyChanged(string.Empty);
                }
            }

            private void SetContainerLockStates(bool locked)
            {
                this.FeedConstant?.SetLocked(locked);
            }

            private void InitWrappers()
            {
                // With no container every wrapper stays null, as CleanupWrappers left it.
                if (CurrentAxisContainer == null)
                {
                    return;
                }
                Setup = new ReadableConfigValueContainerWrapper(CurrentAxisContainer?.AxisSetupConfigValueContainer, TranslationContainer);
                WorkingStrokeWrapper = new ReadableConfigValueContainerWrapper(CurrentAxisContainer?.WorkingStrokeConfigValueContainer, TranslationContainer);
                WorkingStrokeMM = new ConfigValueContainerWrapper(CurrentAxisContainer?.WorkingStrokeMMConfigValueContainer, TranslationContainer);
                WorkingStrokeU = new ConfigValueContainerWrapper(CurrentAxisContainer?.WorkingStrokeUConfigValueContainer, TranslationContainer);
                AxisIdentCode = new ReadableConfigValueContainerWrapper(CurrentAxisContainer?.AxisIdentCodeConfigValueContainer, TranslationContainer);
                
                Unlimited = new ConfigValueContainerWrapper(CurrentAxisContainer?.UnlimitedConfigValueContainer, TranslationContainer);
                
                // FeedConstant must exist before SetContainerLockStates is called; otherwise the
                // null-conditional call there does nothing.
                FeedConstant = new InternalLockableConfigValueContainerWrapper(CurrentAxisContainer?.FeedConstantInternalConfigValueContainer, TranslationContainer);
                UserUnit = new WriteableConfigValueContainerWrapper(CurrentAxisContainer?.UserUnitConfigValueContainer, TranslationContainer);
            }


            public WriteableConfigValueContainerWrapper UserUnit
            {
                get => _userUnit;
                set
                {
                    _userUnit = value;
                    OnPropertyChanged("UserUnit");
                }
            }

            public InternalLockableConfigValueContainerWrapper FeedConstant
            {
                get => _feedConstant;
                set
                {
                    _feedConstant = value;
                    OnPropertyChanged("FeedConstant");
                }
            }

            public ConfigValueContainerWrapper Unlimited
            {
                get => _unlimited;
                set
                {
                    _unlimited = value;
                    OnPropertyChanged("Unlimited");
                }
            }

            public ReadableConfigValueContainerWrapper AxisIdentCode
            {
                get => _axisIdentCode;
                set
                {
                    _axisIdentCode = value;
                    OnPropertyChanged("AxisIdentCode");
                }
            }

            public ConfigValueContainerWrapper WorkingStrokeU
            {
                get => _workingStrokeU;
                set
                {
                    _workingStrokeU = value;
                    OnPropertyChanged("WorkingStrokeU");
                }
            }

            public ConfigValueContainerWrapper WorkingStrokeMM
            {
                get => _workingStrokeMm;
                set
                {
                    _workingStrokeMm = value;
                    OnPropertyChanged("WorkingStrokeMM");
                }
            }

            public ReadableConfigValueContainerWrapper WorkingStrokeWrapper
            {
                get => _workingStrokeWrapper;
                set
                {
                    _workingStrokeWrapper = value;
                    OnPropertyChanged("WorkingStrokeWrapper");
                }
            }

            public ReadableConfigValueContainerWrapper Setup
            {
                get => _setup;
                set
                {
                    _setup = value;
                    OnPropertyChanged("Setup");
                }
            }

            /// <summary>
            /// Returns "Rotative" whenever Linear is not true, including when no axis is set.
            /// </summary>
            public string Motion
            {
                get
                {
                    if (this.CurrentAxisContainer?.Axis?.Linear == true)
                    {
                        return "Linear";
                    }

                    return "Rotative";
                }
            }
            /// <summary>
            /// Maps the force-transfer principle id to its translated name. An id of 7, or any id
            /// not listed, gives the unknown text, as does a null principle. It returns null only
            /// when there is no axis.
            /// </summary>
            public string Technology
            {
                get
                {
                    if (this.CurrentAxisContainer?.Axis != null)
                    {
                        if (this.CurrentAxisContainer?.Axis.ForceTransferPrincipleID != null)
                        {
                            switch (this.CurrentAxisContainer?.Axis.ForceTransferPrincipleID.Id)
                            {
                                case 0:
                                    return Translation.Drives_Database_ForceTransferPrinciple_Unkown;
                                case 1:
                                    return Translation.Drives_Database_ForceTransferPrinciple_Toothbelt;
                                case 2:
                                    return Translation.Drives_Database_ForceTransferPrinciple_SpindleBall;
                                case 3:
                                    return Translation.Drives_Database_ForceTransferPrinciple_SpindleLead;
                                case 4:
                                    return Translation.Drives_Database_ForceTransferPrinciple_SpindleBallCentralSupport;
                                case 5:
                                    return Translation.Drives_Database_ForceTransferPrinciple_AxisDirect;
                                case 6:
                                    return Translation.Drives_Database_ForceTransferPrinciple_SpindleBallRace;
                                case 8:
                                    return Translation.Drives_Database_ForceTransferPrinciple_Cogwheel;
                                case 9:
                                    return Translation.Drives_Database_ForceTransferPrinciple_Pneumatical;
                                default:
                                    return Translation.Drives_Database_ForceTransferPrinciple_Unkown;
                            }
                        }

                        return Translation.Drives_Database_ForceTransferPrinciple_Unkown;
                    }
                    return null;
                }
            }
            /// <summary>
            /// Null when there is no axis or no size.
            /// </summary>
            public string Size => this.CurrentAxisContainer?.Axis?.Size?.ToString();

            /// <summary>
            /// True for user-defined axes and for rotative axes; false for a linear database axis
            /// or when no axis is set.
            /// </summary>
            public bool ShowUnlimited =>
                (this.CurrentAxisContainer?.Axis != null &&
                 (this.CurrentAxisContainer.Axis.IsUserDefinedAxis || this.CurrentAxisContainer.Axis.Linear == false));

            /// <summary>
            /// Reads the Unlimited wrapper directly. It returns false while no container has been
            /// assigned, because Unlimited is null until InitWrappers runs.
            /// </summary>
            public bool ShowUnlimitedText => this.Unlimited?.GetAs<bool>() == true;

            /// <summary>
            /// The three working-stroke flags come from the container and are refreshed through the
            /// container's change notifications.
            /// </summary>
            public bool ShowWorkingStroke => CurrentAxisContainer?.ShowWorkingStroke == true;

            public bool ShowWorkingStrokeMM => CurrentAxisContainer?.ShowWorkingStrokeMM == true;

            public bool ShowWorkingStrokeU => CurrentAxisContainer?.ShowWorkingStrokeU == true;

            /// <summary>
            /// Each assignment raises its own PropertyChanged, so bindings let go of the old
            /// wrappers before new ones are created.
            /// </summary>
            private void CleanupWrappers()
            {
                this.UserUnit = null;
                this.FeedConstant = null;
                this.Unlimited = null;

                this.AxisIdentCode = null;
                this.WorkingStrokeU = null;
                this.WorkingStrokeMM = null;
                this.WorkingStrokeWrapper = null;
                this.Setup = null;
            }

            /// <summary>
            /// Forwards the container's IsValid and working-stroke notifications as this step's
            /// own. An empty property name, used by the setter, refreshes all four.
            /// </summary>
            private void CurrentAxisContainerOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                // A missing container makes the step invalid.
                if (e.PropertyName == string.Empty || e.PropertyName == "IsValid")
                {
                    IsValid = CurrentAxisContainer?.IsValid ?? false;
                }

                if (e.PropertyName == string.Empty || e.PropertyName == "ShowWorkingStroke")
                {
                    this.OnPropertyChanged("ShowWorkingStroke");
                }

                if (e.PropertyName == string.Empty || e.PropertyName == "ShowWorkingStrokeMM")
                {
                    this.OnPropertyChanged("ShowWorkingStrokeMM");
                }

                if (e.PropertyName == string.Empty || e.PropertyName == "ShowWorkingStrokeU")
                {
                    this.OnPropertyChanged("ShowWorkingStrokeU");
                }
            }
        }
    }
}
