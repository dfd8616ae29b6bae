/*
 * Runs a two-step popup wizard that picks a motor for an electric drive, shows its parameters and
 * then applies them. The list step loads motors from the component service, filters and searches
 * them, and reports a selection back to the wizard. The wizard then builds a new motor
 * configuration container for that motor, filled with database values. The wizard's
 * CurrentMotorContainer setter is the hub: it pushes the container into the list step's current
 * item and into the candidate step, and keeps validity in step through PropertyChanged
 * subscriptions. The candidate step wraps the container's motor values in lockable wrappers,
 * unlocked only for a user-defined motor, and Apply hands the container to the drive components.
 */
namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Input;
    using System.Windows.Threading;
    using CommonUIComponents.Helpers;
    using CommonUIComponents.PopupWizard.WizardPages;
    using Zallevia.Drives.Configuration.Interfaces;
    using Zallevia.Tool.Drives.UIBase.Helpers;
    using Interfaces.Configuration;
    using Interfaces.Logic.DriveComponents;
    using Localisation;
    using Helpers.ElectricDrives.ListItems;

    /// <summary>
    /// Owns both steps and the container being edited; the steps reach back to it through their
    /// Parent, which the constructor sets on each ChildWizardViewModel.
    /// </summary>
    public class MotorWizard : ElectricDriveConfiguratorWizard
    {
        private readonly IDriveComponentService _service;
        /// <summary>
        /// Backing field for CurrentMotorContainer; assign it only through the property, so the
        /// PropertyChanged subscription moves with it and both steps receive the new container.
        /// </summary>
        private IMotorConfigurationContainer _currentMotorContainer;

        /// <summary>
        /// Both steps are created before anything touches CurrentMotorContainer, because its setter
        /// dereferences ListStepInstance and CandidateStepInstance without null checks; InitWizard
        /// therefore runs last.
        /// </summary>
        public MotorWizard(
            ITranslationContainer translationContainer, 
            IElectricDriveComponents driveComponents, 
            IDriveComponentService service) 
            : base(translationContainer, driveComponents)
        {
            ListStepInstance = new MotorListStep(
                driveComponents, service,
                model => 
                    {
                        // The callback receives the list step itself from SelectionChanged and
                        // reads its CurrentMotor; a null step or a null current item passes null
                        // on to SetNewCurrentMotor.
                        MotorListStep s = model as MotorListStep; 
                        SetNewCurrentMotor(s?.CurrentMotor?.Parent); 
                    })
            {
                TranslationContainer = translationContainer
            };
            CandidateStepInstance = new CandidateStep()
            {
                TranslationContainer = translationContainer
            };
            WizardViewModels = new ObservableCollection<IWizardViewModel>
            {
                ListStepInstance,
                CandidateStepInstance
            };
            _service = service;

            //Set Parent for childs
            foreach (IWizardViewModel wizardViewModel in WizardViewModels.ToList())
            {
                // MotorListStep.SetCurrentMotor needs this Parent to be the MotorWizard before it
                // can rebuild the container; both steps derive from ChildWizardViewModel, so both
                // get it.
                if (wizardViewModel is ChildWizardViewModel child)
                {
                    child.Parent = this;
                }
            }

            InitWizard();
        }

        /// <summary>
        /// Each call reloads the list, clears SearchText and takes CurrentMotorContainer from
        /// Clone() on the drive's container rather than from the container itself. IsInEdit is then
        /// set on the children from whether that container already holds a motor.
        /// </summary>
        public override void InitWizard()
        {
            // update list on init
            ListStepInstance.UpdateItems();
            // do not keep the search text of a closed search
            SearchText = string.Empty;
            // This is null when DriveComponents or its container is null; the setter then gives
            // both steps a null current motor.
            CurrentMotorContainer = DriveComponents?.MotorConfigurationContainer?.Clone();

            // With an existing motor every child starts in edit mode. Nothing in this class sets
            // IsInEdit again after InitWizard, so a later selection does not change it here.
            if (CurrentMotorContainer?.Motor != null)
            {
                // enable advanced values view
                foreach (var wizardViewModel in WizardViewModels.ToList())
                {
                    if (wizardViewModel is ChildWizardViewModel child)
                    {
                        child.IsInEdit = true;
                    }
                }
            }
            else
            {
                // Disable all wizard inputs to make the user choose a motor first.
                foreach (var wizardViewModel in WizardViewModels.ToList())
                {
                    if (wizardViewModel is ChildWizardViewModel child)
                    {
                        child.IsInEdit = false;
                    }
                }
            }
        }

        /// <summary>
        /// The current container is replaced rather than edited: DriveComponents supplies a new
        /// container, which is filled with the database values for the selected motor and assigned
        /// through the property. If DriveComponents is null, the wizard's container becomes null.
        /// </summary>
        private void SetNewCurrentMotor(IMotor selectedMotor)
        {
            IMotorConfigurationContainer newContainer = DriveComponents?.GetNewMotorConfigurationContainer();
            newContainer?.FillWithDatabaseValues(selectedMotor);
            CurrentMotorContainer = newContainer;
        }

        /// <summary>
        /// Both step properties are set once in the constructor, and the CurrentMotorContainer
        /// setter assumes that neither is null.
        /// </summary>
        public CandidateStep CandidateStepInstance { get; set; }
        public MotorListStep ListStepInstance { get; set; }

        public override string Header
        {
            get { return Translation.MotorWizardHeaderText; }
        }

        public override string ApplyText
        {
            get { return Translation.MotorWizardApplyText; }
        }

        /// <summary>
        /// The base wizard's search text is passed to the list step, which rebuilds Items from the
        /// service; a null text is ignored there.
        /// </summary>
        protected override void OnSearchTextChanged(string searchText)
        {
            ListStepInstance?.Search(searchText);
        }

        public IMotorConfigurationContainer CurrentMotorContainer
        {
            get { return _currentMotorContainer; }
            set
            {
                // The handler is unhooked from the old container before the field changes, so only
                // the current container can update the candidate step's validity.
                if (_currentMotorContainer != null)
                {
                    _currentMotorContainer.PropertyChanged -= CurrentMotorContainerOnPropertyChanged;
                }
                _currentMotorContainer = value;
                if (_currentMotorContainer != null)
                {
                    _currentMotorContainer.PropertyChanged += CurrentMotorContainerOnPropertyChanged;
                }

                // A container without a Motor is treated as no selection, and both steps get null.
                // Otherwise the list step receives a new list item around the container's Motor,
                // and its CurrentMotor setter updates IsValid and WasVisited from that item.
                ListStepInstance.CurrentMotor = _currentMotorContainer?.Motor == null 
                    ? null 
                    : new MotorDriveConfigListItem(_currentMotorContainer?.Motor);

                CandidateStepInstance.CurrentMotorContainer = _currentMotorContainer?.Motor == null
                    ? null 
                    : _currentMotorContainer;

                // SelectedPart returns this same container, so both names are raised.
                OnPropertyChanged(nameof(SelectedPart));
                OnPropertyChanged(nameof(CurrentMotorContainer));
                // The empty property name counts as "everything changed" in the handler, which
                // copies the new container's IsValid onto the candidate step straight away.
                CurrentMotorContainerOnPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Gives the base wizard CurrentMotorContainer under the general configuration container
        /// type.
        /// </summary>
        public override IElectricDriveConfigurationContainer SelectedPart
        {
            get { return CurrentMotorContainer; }
        }

        /// <summary>
        /// Computed from the current page, so AfterCurrentWizardViewModelChanged raises it after
        /// every page change.
        /// </summary>
        public override bool IsInListStep => CurrentWizardViewModel is MotorListStep;

        /// <summary>
        /// Only an empty name or IsValid is handled. The container's validity is copied to the
        /// candidate step, and nothing happens while either of them is null.
        /// </summary>
        private void CurrentMotorContainerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Equals(e.PropertyName, string.Empty) || Equals(e.PropertyName, nameof(CurrentMotorContainer.IsValid)))
            {
                if (CandidateStepInstance != null && CurrentMotorContainer != null)
                {
                    CandidateStepInstance.IsValid = CurrentMotorContainer.IsValid;
                }
            }
        }

        protected override void Apply()
        {
            // The wizard's container goes to the drive components with an empty completion
            // callback and both flags set to true.
            DriveComponents?.ApplyMotorConfigurationContainerAsync(CurrentMotorContainer, () => { }, true, true);
        }

        /// <summary>
        /// Runs after each page change. Returning to the list resets WasVisited, and the
        /// CurrentMotor setter sets it true again once a real motor is chosen; moving to the
        /// candidate page sets it true directly.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
            OnPropertyChanged(nameof(IsInListStep));

            if (CurrentWizardViewModel is MotorListStep)
            {
                //when visiting it again - reevaluate the next button
                ((MotorListStep)CurrentWizardViewModel).WasVisited = false;
            }

            if (CurrentWizardViewModel is CandidateStep)
            {
                // when navigating to the candidate step - mark the list step as visited
                ListStepInstance.WasVisited = true;
            }

        }

        /// <summary>
        /// Holds the filtered motor list and the chosen item; IsValid and WasVisited follow whether
        /// the chosen item wraps a real motor.
        /// </summary>
        public class MotorListStep : ChildWizardViewModel
        {
            /// <summary>
            /// Search treats motors with these Id values specially: such a motor is listed only
            /// when the search text also appears in the translated name for that entry.
            /// </summary>
            private const int UserDefinedMotorWithBrakeId = 6;
            private const int UserDefinedMotorId = 10;

            private readonly IElectricDriveComponents _driveComponents;
            private readonly IDriveComponentService _service;
            private MotorDriveConfigListItem _currentMotor;
            private ICollection<MotorDriveConfigListItem> _items;
            private ICollection<MotorDriveConfigListItem> _originalItems;

            /// <summary>
            /// Serialises Search calls, so one call's Clear and Adds cannot interleave with another
            /// call's.
            /// </summary>
            readonly object _searchTextMotorLock = new object();

            /// <summary>
            /// prepareNextItemAction is called from SelectionChanged with this step; the wizard
            /// uses it to build a new container for the selection.
            /// </summary>
            public MotorListStep(IElectricDriveComponents driveComponents, IDriveComponentService service, Action<IWizardViewModel> prepareNextItemAction)
                : base(prepareNextItemAction)
            {
                Title = Translation.ServoDriveListStepsTitleText;
                _driveComponents = driveComponents;
                _service = service;

                // Items are loaded at construction, and the wizard's InitWizard calls UpdateItems
                // again.
                UpdateItems();
            }

            /// <summary>
            /// Waits on the Result of the service's GetAllAsync, wraps each motor in a list item
            /// and replaces Items with a new ObservableCollection. Unlike Search, it keeps the
            /// service's order and does not sort.
            /// </summary>
            internal void UpdateItems()
            {
                var motors = _service.GetAllAsync<IMotor>().Result.Select(x => new MotorDriveConfigListItem(x)).ToList();

                // Example: Released true always passes, and Released false passes only when
                // ShowOnlyReleased is false. A null Parent yields null, which fails both tests, so
                // the Integrated check never sees a null Parent.
                Items = new ObservableCollection<MotorDriveConfigListItem>(
                    motors.Where(x => x?.Parent?.Released == true || x?.Parent?.Released == ShowOnlyReleased).Where(x => !x.Parent.Integrated));

                // ShowOnlyReleased is computed from the service, so its change is announced
                // together with the reload.
                OnPropertyChanged(nameof(ShowOnlyReleased));
            }

            /// <summary>
            /// selectedObject is ignored; the callback reads CurrentMotor, so CurrentMotor must
            /// already hold the new selection when this runs.
            /// </summary>
            public override void SelectionChanged(object selectedObject)
            {
                PrepareNextItemAction?.Invoke(this);
            }

            public ICollection<MotorDriveConfigListItem> Items
            {
                get { return _items; }
                set
                {
                    _items = value;
                    OnPropertyChanged(nameof(Items));
                }
            }

            public ICollection<MotorDriveConfigListItem> OriginalItems
            {
                get { return _originalItems; }
                set
                {
                    _originalItems = value;
                    OnPropertyChanged(nameof(OriginalItems));
                }
            }

            /// <summary>
            /// Each get returns a new RelayCommand over SetCurrentMotor, and InvokeNextStepCommand
            /// does the same over InvokeNextStep.
            /// </summary>
            public ICommand ItemSelectCommand
            {
                get
                {
                    return new RelayCommand(
                        SetCurrentMotor);
                }
            }

            public ICommand InvokeNextStepCommand
            {
                get
                {
                    return new RelayCommand(
                        InvokeNextStep);
                }
            }

            private void InvokeNextStep(object parameter)
            {
                InvokeGoToNextStep();
            }

            /// <summary>
            /// The != compares object references, so the method goes on only for the item that
            /// already is CurrentMotor, and any other parameter returns. With nothing selected, a
            /// null parameter matches and goes on without a motor. It then rebuilds the wizard's
            /// container for that motor and moves to the next step.
            /// </summary>
            private void SetCurrentMotor(object parameter)
            {
                if (parameter != CurrentMotor)
                {
                    //don't navigate and return, if motor is selected nonselected
                    return;
                }

                // The value is the same reference as before, so the CurrentMotor setter's Equals
                // check returns early here.
                CurrentMotor = parameter as MotorDriveConfigListItem;
                if (Parent is MotorWizard motorWizard)
                {
                    motorWizard.SetNewCurrentMotor(CurrentMotor?.Parent);
                }
                InvokeGoToNextStep();
            }

            /// <summary>
            /// Equal values return early, so IsValid and WasVisited change only on a real change.
            /// Both become true only for an item whose Parent motor is not null, and a null item
            /// makes both false.
            /// </summary>
            public MotorDriveConfigListItem CurrentMotor
            {
                get { return _currentMotor; }
                set
                {
                    if (Equals(_currentMotor, value))
                    {
                        return;
                    }

                    _currentMotor = value;
                    OnPropertyChanged(nameof(CurrentMotor));

                    // Check if selected motor is actually a motor.
                    IsValid = value?.Parent != null;
                    WasVisited = value?.Parent != null;
                }
            }

            /// <summary>
            /// Reloads motors from the service on every call, clears the existing Items collection
            /// and adds the matches back in sorted order, instead of assigning a new collection.
            /// </summary>
            public void Search(string searchText)
            {
                lock (_searchTextMotorLock)
                {
                    // A null text leaves Items untouched. An empty string matches every motor with
                    // a non-empty IdentCode or PartNumber, because every string contains the empty
                    // string.
                    if (searchText == null)
                    {
                        return;
                    }

                    var motors = _service.GetAllAsync<IMotor>().Result.Select(x => new MotorDriveConfigListItem(x)).ToList();

                    // Items is changed on the dispatcher thread: directly when already on it,
                    // otherwise through Invoke. With no ApplicationDispatcher.Current, neither
                    // branch runs and Items is left as it is.
                    if (ApplicationDispatcher.Current?.CheckAccess() ?? false)
                    {
                        Items.Clear();
                    }
                    else
                    {
                        ApplicationDispatcher.Current?.Invoke(() => { Items.Clear(); });
                    }

                    // Uses the same release and integration filter as UpdateItems, then sorts by
                    // Design, by a numeric size and then by IdentCode. The size is the number
                    // before the first hyphen: "12-3" sorts as 12 and "8" as 8, so 8 comes before
                    // 12, unlike a text sort. User-defined motors use 0, which puts them ahead of
                    // any positive size within a Design. Convert.ToInt32 throws on text that is
                    // not a number.
                    foreach (MotorDriveConfigListItem motor in motors
                        .Where(x => x?.Parent?.Released == true || x?.Parent?.Released == ShowOnlyReleased)
                        .Where(x => !x.Parent.Integrated)
                        .OrderBy(x => x.Parent.Design)
                        .ThenBy(x => !x.Parent.IsUserDefinedMotor ? !x.Parent.Size.Contains("-") ? Convert.ToInt32(x.Parent.Size) : Convert.ToInt32(x.Parent.Size.Substring(0,x.Parent.Size.IndexOf("-", StringComparison.Ordinal))) : 0)
                        .ThenBy(x => x.Parent.IdentCode))
                    {
                        // The match ignores case by applying ToLower to both sides, and the text
                        // must appear inside a non-empty IdentCode or PartNumber.
                        if ((!string.IsNullOrEmpty(motor.Parent.IdentCode) &&
                             motor.Parent.IdentCode.ToLower().Contains(searchText.ToLower()))
                            || (!string.IsNullOrEmpty(motor.Parent.PartNumber) &&
                                motor.Parent.PartNumber.ToLower().Contains(searchText.ToLower())))
                        {
                            // For the two special Id values, the translated display name must also
                            // contain the text, or continue skips the motor. For example, a text
                            // that matches the IdentCode but not the translation leaves that entry
                            // out.
                            switch (motor.Parent.Id)
                            {
                                case UserDefinedMotorWithBrakeId:
                                    if (!Translation.UserDefinedMotorWithBrake.ToLower().Contains(searchText.ToLower()))
                                        continue;
                                    if (ApplicationDispatcher.Current?.CheckAccess() ?? false)
                                        Items.Add(motor);
                                    else
                                        ApplicationDispatcher.Current?.Invoke(() => { Items.Add(motor); });
                                    break;
                                case UserDefinedMotorId:
                                    if (!Translation.UserDefinedMotor.ToLower().Contains(searchText.ToLower()))
                                        continue;
                                    if (ApplicationDispatcher.Current?.CheckAccess() ?? false)
                                        Items.Add(motor);
                                    else
                                        ApplicationDispatcher.Current?.Invoke(() => { Items.Add(motor); });
                                    break;
                                // Every other motor is added on the IdentCode or PartNumber match
                                // alone.
                                default:
                                    if (ApplicationDispatcher.Current?.CheckAccess() ?? false)
                                        Items.Add(motor);
                                    else
                                        ApplicationDispatcher.Current?.Invoke(() => { Items.Add(motor); });
                                    break;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// True only when the service reports developer mode off. With developer mode on, or
            /// with a null service (null == false is false), it is false and unreleased motors are
            /// listed too.
            /// </summary>
            public bool ShowOnlyReleased
            {
                get => _service?.IsDeveloperModeEnabled == false;
            }
        }

        /// <summary>
        /// Shows the container's motor values through one wrapper per value, rebuilt whenever a
        /// different container is assigned, and takes its validity from the container.
        /// </summary>
        public class CandidateStep : ChildWizardViewModel
        {
            /// <summary>
            /// IsServoMotor compares the MotorType value against this constant.
            /// </summary>
            private const int ServoMotorTypeValue = 2;

            private IMotorConfigurationContainer _currentMotorContainer;
            private LockableConfigValueContainerWrapper _timeConstantVelocityFilter;
            private LockableConfigValueContainerWrapper _temperatureSensorCharacteristic;
            private LockableConfigValueContainerWrapper _brakeAvailable;
            private LockableConfigValueContainerWrapper _temperatureSensorTyp;
            private LockableConfigValueContainerWrapper _encoderProtocol;
            private LockableConfigValueContainerWrapper _polePairs;
            private LockableConfigValueContainerWrapper _rotorInertia;
            private LockableConfigValueContainerWrapper _inductance;
            private LockableConfigValueContainerWrapper _resistance;
            private LockableConfigValueContainerWrapper _torqueConstant;
            private LockableConfigValueContainerWrapper _ratedVelocity;
            private LockableConfigValueContainerWrapper _maxRevolutions;
            private LockableConfigValueContainerWrapper _ratedVoltage;
            private LockableConfigValueContainerWrapper _maxCurrent;
            private LockableConfigValueContainerWrapper _stilStandCurrent;
            private LockableConfigValueContainerWrapper _ratedCurrent;
            private LockableConfigValueContainerWrapper _identCode;
            private LockableConfigValueContainerWrapper _motorType;
            private InternalLockableConfigValueContainerWrapper _encoderTyp;
            private InternalLockableConfigValueContainerWrapper _maxTorque;
            private InternalLockableConfigValueContainerWrapper _ratedTorque;
            private InternalLockableConfigValueContainerWrapper _emkConstant;

            /// <summary>
            /// The step starts valid and visited. Once a container is assigned, IsValid follows
            /// that container, and a null container assigned after a real one makes it false.
            /// Assigning null while the value is already null returns early, so IsValid stays true.
            /// </summary>
            public CandidateStep()
                : base(_ => { })
            {
                Title = Translation.ServoDriveCandidateStepsTitleText;
                IsValid = true;
                WasVisited = true;
            }

            public IMotorConfigurationContainer CurrentMotorContainer
            {
                get { return _currentMotorContainer; }
                set
                {
                    // Assigning the same container again does nothing, so wrappers and lock states
                    // are rebuilt only on a real change.
                    if (Equals(_currentMotorContainer, value))
                    {
                        return;
                    }

                    // The old wrappers are cleared before the subscription moves; their setters
                    // also unhook the MotorType and BrakeAvailable handlers.
                    CleanupWrappers();

                    if (_currentMotorContainer != null)
                    {
                        _currentMotorContainer.PropertyChanged -= CurrentMotorContainerOnPropertyChanged;
                    }
                    _currentMotorContainer = value;
                    if (_currentMotorContainer != null)
                    {
                        _currentMotorContainer.PropertyChanged += CurrentMotorContainerOnPropertyChanged;
                    }

                    OnPropertyChanged(nameof(CurrentMotorContainer));

                    // Wrappers are built before lock states are set, since SetContainerLockStates
                    // skips null wrappers. Values are unlocked only when the container reports a
                    // user-defined motor; a null container means locked, though no wrappers exist
                    // then.
                    InitWrappers();
                    SetContainerLockStates(!(_currentMotorContainer?.IsMotorUserDefined ?? false));
                    // The empty property name makes the handler read IsValid from the new
                    // container.
                    CurrentMotorContainerOnPropertyChanged(null, new PropertyChangedEventArgs(string.Empty));
                }
            }

            /// <summary>
            /// nameof(IsValid) gives "IsValid", the same name the container raises for its own
            /// validity. A null container sets IsValid to false.
            /// </summary>
            private void CurrentMotorContainerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName == string.Empty || e.PropertyName == nameof(IsValid))
                {
                    IsValid = CurrentMotorContainer?.IsValid ?? false;
                }
            }

            public InternalLockableConfigValueContainerWrapper EncoderTyp
            {
                get { return _encoderTyp; }
                set
                {
                    _encoderTyp = value;
                    OnPropertyChanged(nameof(EncoderTyp));
                }
            }

            public InternalLockableConfigValueContainerWrapper MaxTorque
            {
                get { return _maxTorque; }
                set
                {
                    _maxTorque = value;
                    OnPropertyChanged(nameof(MaxTorque));
                }
            }

            public InternalLockableConfigValueContainerWrapper RatedTorque
            {
                get { return _ratedTorque; }
                set
                {
                    _ratedTorque = value;
                    OnPropertyChanged(nameof(RatedTorque));
                }
            }

            /// <summary>
            /// The handler moves to the new wrapper, so IsServoMotor is raised again whenever the
            /// motor type value changes.
            /// </summary>
            public LockableConfigValueContainerWrapper MotorType
            {
                get { return _motorType; }
                set
                {
                    if (_motorType != null)
                    {
                        _motorType.PropertyChanged -= MotorTypeOnPropertyChanged;
                    }
                    _motorType = value;
                    if (_motorType != null)
                    {
                        _motorType.PropertyChanged += MotorTypeOnPropertyChanged;
                    }
                    OnPropertyChanged(nameof(MotorType));
                    OnPropertyChanged(nameof(IsServoMotor));
                }
            }

            /// <summary>
            /// Only ObjectValue or an empty name counts as a change of the wrapped value.
            /// </summary>
            private void MotorTypeOnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName == string.Empty || e.PropertyName == nameof(LockableConfigValueContainerWrapper.ObjectValue))
                {
                    OnPropertyChanged(nameof(IsServoMotor));
                }
            }

            public LockableConfigValueContainerWrapper MotorI2TTimeUser
            {
                get { return _timeConstantVelocityFilter; }
                set
                {
                    _timeConstantVelocityFilter = value;
                    OnPropertyChanged(nameof(MotorI2TTimeUser));
                }
            }

            public LockableConfigValueContainerWrapper TemperatureSensorCharacteristic
            {
                get { return _temperatureSensorCharacteristic; }
                set
                {
                    _temperatureSensorCharacteristic = value;
                    OnPropertyChanged(nameof(TemperatureSensorCharacteristic));
                }
            }

            /// <summary>
            /// The handler moves to the new wrapper, so BrakeDisplayText is raised again whenever
            /// the brake value changes.
            /// </summary>
            public LockableConfigValueContainerWrapper BrakeAvailable
            {
                get { return _brakeAvailable; }
                set
                {
                    if (_brakeAvailable != null)
                    {
                        _brakeAvailable.PropertyChanged -= BrakeAvailableOnPropertyChanged;
                    }
                    _brakeAvailable = value;
                    if (_brakeAvailable != null)
                    {
                        _brakeAvailable.PropertyChanged += BrakeAvailableOnPropertyChanged;
                    }
                    OnPropertyChanged(nameof(BrakeAvailable));
                    OnPropertyChanged(nameof(BrakeDisplayText));
                }
            }

            /// <summary>
            /// Only ObjectValue or an empty name counts as a change of the wrapped value.
            /// </summary>
            private void BrakeAvailableOnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName == string.Empty || e.PropertyName == nameof(LockableConfigValueContainerWrapper.ObjectValue))
                {
                    OnPropertyChanged(nameof(BrakeDisplayText));
                }
            }

            public LockableConfigValueContainerWrapper TemperatureSensorTyp
            {
                get { return _temperatureSensorTyp; }
                set
                {
                    _temperatureSensorTyp = value;
                    OnPropertyChanged(nameof(TemperatureSensorTyp));
                }
            }

            public LockableConfigValueContainerWrapper EncoderProtocol
            {
                get { return _encoderProtocol; }
                set
                {
                    _encoderProtocol = value;
                    OnPropertyChanged(nameof(EncoderProtocol));
                }
            }

            public LockableConfigValueContainerWrapper PolePairs
            {
                get { return _polePairs; }
                set
                {
                    _polePairs = value;
                    OnPropertyChanged(nameof(PolePairs));
                }
            }

            public LockableConfigValueContainerWrapper RotorInertia
            {
                get { return _rotorInertia; }
                set
                {
                    _rotorInertia = value;
                    OnPropertyChanged(nameof(RotorInertia));
                }
            }

            public LockableConfigValueContainerWrapper Inductance
            {
                get { return _inductance; }
                set
                {
                    _inductance = value;
                    OnPropertyChanged(nameof(Inductance));
                }
            }

            public LockableConfigValueContainerWrapper Resistance
            {
                get { return _resistance; }
                set
                {
                    _resistance = value;
                    OnPropertyChanged(nameof(Resistance));
                }
            }

            public LockableConfigValueContainerWrapper TorqueConstant
            {
                get { return _torqueConstant; }
                set
                {
                    _torqueConstant = value;
                    OnPropertyChanged(nameof(TorqueConstant));
                }
            }

            public LockableConfigValueContainerWrapper RatedVelocity
            {
                get { return _ratedVelocity; }
                set
                {
                    _ratedVelocity = value;
                    OnPropertyChanged(nameof(RatedVelocity));
                }
            }

            public LockableConfigValueContainerWrapper MaxRevolutions
            {
                get { return _maxRevolutions; }
                set
                {
                    _maxRevolutions = value;
                    OnPropertyChanged(nameof(MaxRevolutions));
                }
            }

            public LockableConfigValueContainerWrapper RatedVoltage
            {
                get { return _ratedVoltage; }
                set
                {
                    _ratedVoltage = value;
                    OnPropertyChanged(nameof(RatedVoltage));
                }
            }

            public LockableConfigValueContainerWrapper MaxCurrent
            {
                get { return _maxCurrent; }
                set
                {
                    _maxCurrent = value;
                    OnPropertyChanged(nameof(MaxCurrent));
                }
            }

            public LockableConfigValueContainerWrapper StilStandCurrent
            {
                get { return _stilStandCurrent; }
                set
                {
                    _stilStandCurrent = value;
                    OnPropertyChanged(nameof(StilStandCurrent));
                }
            }

            public LockableConfigValueContainerWrapper RatedCurrent
            {
                get { return _ratedCurrent; }
                set
                {
                    _ratedCurrent = value;
                    OnPropertyChanged(nameof(RatedCurrent));
                }
            }

            public LockableConfigValueContainerWrapper IdentCode
            {
                get { return _identCode; }
                set
                {
                    _identCode = value;
                    OnPropertyChanged(nameof(IdentCode));
                }
            }


            public InternalLockableConfigValueContainerWrapper EMKConstant
            {
                get { return _emkConstant; }
                set
                {
                    _emkConstant = value;
                    OnPropertyChanged(nameof(EMKConstant));
                }
            }

            /// <summary>
            /// A missing BrakeAvailable wrapper counts as no brake and shows the false text.
            /// </summary>
            public string BrakeDisplayText
            {
                get
                {
                    return (BrakeAvailable?.GetAs<bool>() ?? false)
                        ? Translation.ConfiguredMotorBrakeTrueText
                        : Translation.ConfiguredMotorBrakeFalseText;
                }
            }

            /// <summary>
            /// Without a MotorType wrapper the left side is null, which never equals
            /// ServoMotorTypeValue, so the result is false.
            /// </summary>
            public bool IsServoMotor
            {
                get
                {
                    return MotorType?.GetAs<int>() == ServoMotorTypeValue;
                }
            }

            /// <summary>
            /// Does nothing without a container. Otherwise each container value is wrapped with
            /// this step's TranslationContainer and assigned through its property setter, so each
            /// wrapper raises its change and MotorType and BrakeAvailable get their handlers.
            /// EncoderTyp, MaxTorque, RatedTorque and EMKConstant use
            /// InternalLockableConfigValueContainerWrapper.
            /// </summary>
            private void InitWrappers()
            {
                if (CurrentMotorContainer == null)
                {
                    return;
                }

                IdentCode = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorIdentCode, TranslationContainer);

                RatedCurrent = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorRatedCurrent, TranslationContainer);

                MaxCurrent = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorMaxCurrent, TranslationContainer);

                StilStandCurrent = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorStilStandCurrent, TranslationContainer);

                RatedVoltage = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorRatedVoltage, TranslationContainer);

                MaxRevolutions = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer.MotorMaxRevolutions, TranslationContainer);

                RatedVelocity = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorRatedVelocity, TranslationContainer);

                TorqueConstant = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorTorqueConstant, TranslationContainer);

                Resistance = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorResistance, TranslationContainer);

                Inductance = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorInductance, TranslationContainer);

                RotorInertia = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer.MotorRotorInertia, TranslationContainer);

                PolePairs = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorPolePairs, TranslationContainer);

                BrakeAvailable = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorBrakeAvailable, TranslationContainer);

                MotorI2TTimeUser = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorI2TTimeUser, TranslationContainer);

                TemperatureSensorTyp = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorTemperatureSensorTyp, TranslationContainer);

                TemperatureSensorCharacteristic = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorTemperatureSensorCharacteristic, TranslationContainer);

                EncoderProtocol = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorEncoderProtocol, TranslationContainer);

                MotorType = new LockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorType, TranslationContainer);

                EncoderTyp = new InternalLockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorEncoderType, TranslationContainer);

                MaxTorque = new InternalLockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorMaxTorque, TranslationContainer);

                RatedTorque = new InternalLockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorRatedTorque, TranslationContainer);

                EMKConstant = new InternalLockableConfigValueContainerWrapper(
                    CurrentMotorContainer?.MotorEMKConstant, TranslationContainer);
            }

            /// <summary>
            /// Sets every wrapper to null through its setter, so the view sees each one go and the
            /// MotorType and BrakeAvailable handlers are detached from the old wrappers.
            /// </summary>
            private void CleanupWrappers()
            {
                IdentCode = null;
                RatedCurrent = null;
                MaxCurrent = null;
                StilStandCurrent = null;
                RatedVoltage = null;
                MaxRevolutions = null;
                RatedVelocity = null;
                TorqueConstant = null;
                Resistance = null;
                Inductance = null;
                RotorInertia = null;
                PolePairs = null;

                BrakeAvailable = null;
                MotorI2TTimeUser = null;
                TemperatureSensorTyp = null;
                TemperatureSensorCharacteristic = null;
                EncoderProtocol = null;

                MotorType = null;
                EncoderTyp = null;
                MaxTorque = null;
                RatedTorque = null;
                EMKConstant = null;
            }

            /// <summary>
            /// Applies locked to every wrapper except EMKConstant, and the null-conditional calls
            /// skip wrappers that were not built. For a user-defined motor, locked is false, so
            /// every other value can be edited.
            /// </summary>
            private void SetContainerLockStates(bool locked)
            {
                IdentCode?.SetLocked(locked);
                RatedCurrent?.SetLocked(locked);
                MaxCurrent?.SetLocked(locked);
                StilStandCurrent?.SetLocked(locked);
                RatedVoltage?.SetLocked(locked);
                MaxRevolutions?.SetLocked(locked);
                RatedVelocity?.SetLocked(locked);
                TorqueConstant?.SetLocked(locked);
                Resistance?.SetLocked(locked);
                Inductance?.SetLocked(locked);
                RotorInertia?.SetLocked(locked);
                PolePairs?.SetLocked(locked);
                EncoderProtocol?.SetLocked(locked);

                BrakeAvailable?.SetLocked(locked);
                TemperatureSensorTyp?.SetLocked(locked);
                TemperatureSensorCharacteristic?.SetLocked(locked);

                // EMKConstant ignores the argument and is locked in every case.
                EMKConstant?.SetLocked(true);

                MotorI2TTimeUser?.SetLocked(locked);
                MotorType?.SetLocked(locked);
                EncoderTyp?.SetLocked(locked);
                MaxTorque?.SetLocked(locked);
                RatedTorque?.SetLocked(locked);
            }
        }
    }
}
