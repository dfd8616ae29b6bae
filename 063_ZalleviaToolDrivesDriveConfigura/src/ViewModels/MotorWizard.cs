/*
 * Runs a two-page popup wizard for choosing a motor: a searchable list page, then a candidate
 * page, with the chosen motor published on apply. The wizard holds the selected ConfiguredMotor.
 * The list page has no storage of its own and reads and writes the selection through its Parent,
 * so Parent must be set before the page's CurrentMotor is used. Typing into SearchText re-runs the
 * list page's Search, which rebuilds Items from a cached catalogue on the UI dispatcher. The
 * selected motor's validity is copied onto the candidate page, and Apply sends a clone of the
 * selection in two messages.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Messaging;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.Wizards;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    /// <inheritdoc />
    public class MotorWizard : BaseWizard, IHaveSelectedPart
    {
        /// <summary>
        /// Starts as null, so the empty string assigned in the constructor counts as a change and
        /// triggers the first search.
        /// </summary>
        private string _searchText;
        /// <summary>
        /// Backing field for CurrentMotor; while it is non-null this wizard is subscribed to its
        /// PropertyChanged event.
        /// </summary>
        private ConfiguredMotor _currentMotor;
        private readonly IMessageHub _messageHub;
        /// <summary>
        /// Used to load full motor data the first time a not-yet-loaded motor is selected.
        /// </summary>
        private readonly IDriveComponentService _service;

        /// <summary>
        /// Initializes a new instance of the <see cref="MotorWizard"/> class.
        /// </summary>
        /// <param name="messageHub">The message hub.</param>
        /// <param name="service">The service.</param>
        /// <param name="configuredPartFactory">The configured part factory.</param>
        public MotorWizard(IMessageHub messageHub, IDriveComponentService service, ConfiguredPartFactory configuredPartFactory)
        {
            // The callback reads the page's CurrentMotor, which itself reads this wizard's
            // CurrentMotor, and writes it back here. That re-runs the setter below: it
            // resubscribes, loads the motor if needed and raises the change notifications.
            MotorListStepInstance = new MotorListStep(service, messageHub, model => CurrentMotor = (model as MotorListStep)?.CurrentMotor, configuredPartFactory);

            // Needs no services; it only shows whether the current selection is valid.
            CandidateStepInstance = new CandidateStep();

            // The order of this collection is the page order: list first, candidate second.
            WizardViewModels = new ObservableCollection<IWizardViewModel>
                                   {
                                       MotorListStepInstance,
                                       CandidateStepInstance
                                   };
            _service = service;
           
            // Each page needs Parent, because the list page's CurrentMotor getter and setter go
            // through it. Both entries are ChildWizardViewModel instances, so the cast yields
            // non-null here.
            WizardViewModels.ToList().ForEach(v => (v as ChildWizardViewModel).Parent = this);
            _messageHub = messageHub;
            // Changes the value from null to empty, so the setter runs Search(""). Every string
            // contains the empty string, so this fills the list with all motors that pass the
            // filter and have an IdentCode or PartNumber.
            SearchText = string.Empty;
        }
        
        /// <summary>
        /// Gets or sets the candidate step instance.
        /// </summary>
        /// <value>The candidate step instance.</value>
        public CandidateStep CandidateStepInstance { get; set; }
        /// <summary>
        /// Gets or sets the motor list step instance.
        /// </summary>
        /// <value>The motor list step instance.</value>
        public MotorListStep MotorListStepInstance { get; set; }
        
        /// <summary>
        /// Gets the header.
        /// </summary>
        /// <value>The header.</value>
        public string Header => Translation.MotorWizardHeaderText;
        /// <summary>
        /// Gets the apply text.
        /// </summary>
        /// <value>The apply text.</value>
        public string ApplyText => Translation.MotorWizardApplyText;

        /// <summary>
        /// Gets or sets the search text.
        /// </summary>
        /// <value>The search text.</value>
        public string SearchText
        {
            get
            {
                return _searchText;
            }

            set
            {
                // Typing the same text again neither notifies nor searches.
                if(value == _searchText)
                {
                    return;
                }

                _searchText = value;
                OnPropertyChanged(nameof(SearchText));
                // Runs synchronously on the calling thread. Search changes Items through the
                // dispatcher.
                MotorListStepInstance.Search(_searchText);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is in list step.
        /// </summary>
        /// <value><c>true</c> if this instance is in list step; otherwise, <c>false</c>.</value>
        public bool IsInListStep => CurrentWizardViewModel is MotorListStep;

        /// <summary>
        /// Gets or sets the current motor.
        /// </summary>
        /// <value>The current motor.</value>
        public ConfiguredMotor CurrentMotor
        {
            get => _currentMotor;
            set
            {
                // Unhooks the old motor first, so a motor that is no longer selected cannot change
                // the candidate page's validity.
                if (_currentMotor != null)
                {
                    _currentMotor.PropertyChanged -= CurrentMotorOnPropertyChanged;
                }

                _currentMotor = value;
                
                if (_currentMotor != null)
                {
                    _currentMotor.PropertyChanged += CurrentMotorOnPropertyChanged;
                }

                // Lazy load: a list entry holds only basic catalogue data until it is first
                // selected. It is then swapped for the full record fetched by IdentCode and
                // PartNumber, and flagged so the lookup happens once per entry.
                if (_currentMotor != null && _currentMotor.IsLoaded == false)
                {
                    _currentMotor.Motor = _service.FindById<IMotor>(_currentMotor.Motor.IdentCode, _currentMotor.Motor.PartNumber);
                    _currentMotor.IsLoaded = true;
                }

                // SelectedPart is just CurrentMotor, so both notifications are needed for bindings
                // to either name.
                OnPropertyChanged(nameof(SelectedPart));
                OnPropertyChanged(nameof(CurrentMotor));
                // An empty property name means all properties changed, so the handler copies the
                // current IsValid onto the candidate page right away without waiting for an event.
                CurrentMotorOnPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Gets the selected part.
        /// </summary>
        /// <value>The selected part.</value>
        public ConfiguredDevice SelectedPart => CurrentMotor;

        /// <summary>
        /// Reacts only to an empty property name or an IsValid change. Skips quietly when there is
        /// no selection or no candidate page, so a null selection leaves the candidate page's last
        /// IsValid as it was.
        /// </summary>
        private void CurrentMotorOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Equals(e.PropertyName, string.Empty) ||
                Equals(e.PropertyName, nameof(ConfiguredMotor.IsValid)))
            {
                if (CandidateStepInstance != null && CurrentMotor != null)
                {
                    CandidateStepInstance.IsValid = CurrentMotor.IsValid;
                }
            }
        }

        /// <summary>
        /// Applies this instance.
        /// </summary>
        protected override void Apply()
        {
            // With nothing selected, Apply publishes no messages.
            if (CurrentMotor == null)
            {
                return;
            }

            // Both messages carry the same clone, not the wizard's instance. Subscribers to either
            // message get one shared object, and this wizard is the subject of the configured
            // message.
            var clonedMotor = CurrentMotor.Clone() as ConfiguredMotor;
            _messageHub.Publish(new MotorChangedMessage(clonedMotor));
            _messageHub.Publish(new MotorConfiguredMessage(clonedMotor, this));
        }

        /// <inheritdoc/>
        protected override void AfterCurrentWizardViewModelChanged()
        {
            // IsInListStep depends on CurrentWizardViewModel, so it is re-announced on every page
            // change.
            OnPropertyChanged(nameof(IsInListStep));
            // Going back to the list page clears its visited flag.
            if (CurrentWizardViewModel is MotorListStep)
            {
                ((MotorListStep)CurrentWizardViewModel).WasVisited = false;
            }

            // Moving on to the candidate page marks the list page as visited.
            if (CurrentWizardViewModel is CandidateStep)
            {
                MotorListStepInstance.WasVisited = true;
            }
        }

        /// <summary>
        /// MotorListStep
        /// </summary>
        /// <seealso cref="ChildWizardViewModel" />
        public class MotorListStep : ChildWizardViewModel
        {
            /// <summary>
            /// _items
            /// </summary>
            private ICollection<IMotor> _items;

            /// <summary>
            /// The service
            /// </summary>
            private readonly IDriveComponentService _service;
            /// <summary>
            /// The message hub
            /// </summary>
            private readonly IMessageHub _messageHub;
            /// <summary>
            /// The configured part factory
            /// </summary>
            private readonly ConfiguredPartFactory _configuredPartFactory;

            /// <summary>
            /// The search text motor lock
            /// </summary>
            private readonly object searchTextMotorLock = new object();

            /// <summary>
            /// Gets or sets the items.
            /// </summary>
            /// <value>The items.</value>
            public ICollection<ConfiguredMotor> Items { get; set; } = new ObservableCollection<ConfiguredMotor>();
            
            /// <summary>
            /// Initializes a new instance of the <see cref="MotorListStep"/> class.
            /// </summary>
            /// <param name="service">The service.</param>
            /// <param name="messageHub">The message hub.</param>
            /// <param name="prepareNextItemAction">The prepare next item action.</param>
            /// <param name="configuredPartFactory">The configured part factory.</param>
            public MotorListStep(IDriveComponentService service, IMessageHub messageHub, Action<IWizardViewModel> prepareNextItemAction, ConfiguredPartFactory configuredPartFactory)
                : base(prepareNextItemAction)
            {
                // The list page's own constructor uses the servo-drive title text.
                Title = Translation.ServoDriveListStepsTitleText;
                _service = service;
                _messageHub = messageHub;
                _configuredPartFactory = configuredPartFactory;


                // Blocks until the asynchronous catalogue query finishes, then wraps each motor.
                // This first fill is unfiltered, and the wizard's initial Search replaces it.
                var items = service
                    .GetAllAsync<IMotor>().Result
                    .Select(c => _configuredPartFactory.NewConfiguredMotor(c));

                Items = new ObservableCollection<ConfiguredMotor>(items);
                // Set after Items is filled. The first Search, started by the wizard constructor,
                // already sees this flag.
                ShowOnlyReleased = !service.IsDeveloperModeEnabled;  
            }

            /// <summary>
            /// Gets the item select command.
            /// </summary>
            /// <value>The item select command.</value>
            public ICommand ItemSelectCommand => new RelayCommand(SetCurrentMotor);
            /// <summary>
            /// Gets the invoke next step command.
            /// </summary>
            /// <value>The invoke next step command.</value>
            public ICommand InvokeNextStepCommand => new RelayCommand(InvokeNextStep);

            /// <summary>
            /// Both list commands and SetCurrentMotor end here to move to the next page.
            /// </summary>
            private void InvokeNextStep(object parameter)
            {
                InvokeGoToNextStep();
            }
            private void SetCurrentMotor(object parameter)
            {
                if( parameter != CurrentMotor)
                    return;

                // The setter does not store this object itself. It looks up the matching Items
                // entry by IdentCode and copies values onto that entry.
                CurrentMotor = parameter as ConfiguredMotor;
                InvokeNextStep(parameter);
            }

            /// <summary>
            /// Selections the changed.
            /// </summary>
            /// <param name="selectedObject">The selected object.</param>
            public override void SelectionChanged(object selectedObject)
            {
                // Only publishes a MotorSelectedMessage. The wizard's selection is changed
                // elsewhere.
                if (selectedObject is ConfiguredMotor motor)
                {
                    _messageHub.Publish(new MotorSelectedMessage(motor));
                }
            }

            /// <summary>
            /// Gets or sets the current motor.
            /// </summary>
            /// <value>The current motor.</value>
            public ConfiguredMotor CurrentMotor
            {
                // Returns null when Parent is not a MotorWizard, for example before the wizard
                // constructor has assigned Parent.
                get => (Parent as MotorWizard)?.CurrentMotor;
                set
                {
                    if (value == null)
                    {
                        ((MotorWizard)Parent).CurrentMotor = null;
                    }
                    else
                    {
                        // Takes the first Items entry whose catalogue IdentCode equals the
                        // incoming motor's. With duplicate IdentCodes the later entries are never
                        // chosen, and no match leaves the wizard's selection null.
                        ConfiguredMotor found = null;
                        foreach (var item in Items)
                        {
                            if (item.Motor.IdentCode == value.Motor?.IdentCode)
                            {
                                found = item;
                                break;
                            }
                        }
                        ((MotorWizard)Parent).CurrentMotor = found;
                        // Assigning to the wizard first lets its setter lazy-load the entry. The
                        // values below are then copied from the incoming motor onto that same
                        // Items entry, so they stay on the list entry for later selections.
                        if (found != null)
                        {
                            ((MotorWizard)Parent).CurrentMotor.IdentCode = value.IdentCode;
                            ((MotorWizard)Parent).CurrentMotor.RatedCurrent = value.RatedCurrent;
                            ((MotorWizard)Parent).CurrentMotor.MaxCurrent = value.MaxCurrent;
                            ((MotorWizard)Parent).CurrentMotor.RatedVoltage = value.RatedVoltage;
                            ((MotorWizard)Parent).CurrentMotor.MaxRevolutions = value.MaxRevolutions;
                            ((MotorWizard)Parent).CurrentMotor.RatedVelocity = value.RatedVelocity;
                            ((MotorWizard)Parent).CurrentMotor.TorqueConstant = value.TorqueConstant;
                            ((MotorWizard)Parent).CurrentMotor.MaxTorque = value.MaxTorque;
                            ((MotorWizard)Parent).CurrentMotor.RatedTorque = value.RatedTorque;
                            ((MotorWizard)Parent).CurrentMotor.Resistance = value.Resistance;
                            ((MotorWizard)Parent).CurrentMotor.Inductance = value.Inductance;
                            ((MotorWizard)Parent).CurrentMotor.RotorInertia = value.RotorInertia;
                            ((MotorWizard)Parent).CurrentMotor.PolePairs = value.PolePairs;
                            ((MotorWizard)Parent).CurrentMotor.BrakeAvailable = value.BrakeAvailable;
                            ((MotorWizard)Parent).CurrentMotor.MotorI2TTimeUser = value.MotorI2TTimeUser;
                            ((MotorWizard)Parent).CurrentMotor.TemperatureSensorTyp = value.TemperatureSensorTyp;
                            ((MotorWizard)Parent).CurrentMotor.TemperatureSensorCharacteristic = value.TemperatureSensorCharacteristic;
                            ((MotorWizard)Parent).CurrentMotor.EncoderProtocol = value.EncoderProtocol;
                            ((MotorWizard)Parent).CurrentMotor.MotorType = value.MotorType;
                            ((MotorWizard)Parent).CurrentMotor.EncoderTyp = value.EncoderTyp;
                            ((MotorWizard)Parent).CurrentMotor.EMKConstant = value.EMKConstant;
                            ((MotorWizard)Parent).CurrentMotor.ComputingTimeMeasuringSystem = value.ComputingTimeMeasuringSystem;
                        }

                    }

                    OnPropertyChanged(nameof(SelectedPart));
                    OnPropertyChanged(nameof(CurrentMotor));
                    // Both flags follow whether the incoming value was null, not whether a
                    // matching entry was found.
                    WasVisited = IsValid = value != null;
                }
            }

            /// <summary>
            /// Searches the specified search text.
            /// </summary>
            /// <param name="searchText">The search text.</param>
            public void Search(string searchText)
            {
                // Serialises concurrent searches, so two searches cannot clear and fill Items at
                // the same time.
                lock (searchTextMotorLock)
                {
                    if (searchText == null)
                    {
                        return;
                    }

                    // Fetches the catalogue on the first search only and reuses it afterwards, so
                    // later changes in the service are not shown.
                    var items = _items ?? (_items = _service.GetAllAsync<IMotor>().Result.ToList());

                    // Items is bound to the UI, so it is changed directly on the dispatcher thread
                    // and otherwise through a synchronous Invoke. If no dispatcher exists, neither
                    // branch runs and Items is left untouched.
                    if (ApplicationDispatcher.Current?.CheckAccess() == true)
                    {
                        Items.Clear();
                    }
                    else
                    {
                        ApplicationDispatcher.Current?.Invoke(delegate
                        {
                            Items.Clear();
                        });
                    }

                    // nur Motoren anzeigen, die nicht integriert sind
                    var list = items.Where(x => x.Released || x.Released == ShowOnlyReleased).Where(x => x.Integrated == false).OrderBy(x => x.Design).ThenBy(x => x.IsUserDefinedMotor ? 0 : Convert.ToInt32(x.Size.Contains("-") ? (x.Size.Substring(0, x.Size.IndexOf("-", StringComparison.Ordinal))) : (x.Size))).ThenBy(x => x.IdentCode);
                    foreach (var motor in list)
                    {
                        var configuredMotor = _configuredPartFactory.NewConfiguredMotor(motor);
                        // Matching is case-insensitive containment on IdentCode or PartNumber,
                        // since && binds tighter than ||. For example, "ab" matches IdentCode
                        // "XAB12". Null or empty fields never match.
                        if (string.IsNullOrEmpty(motor.IdentCode) == false && motor.IdentCode.ToLower().Contains(searchText.ToLower())
                            || string.IsNullOrEmpty(motor.PartNumber) == false && motor.PartNumber.ToLower().Contains(searchText.ToLower()))
                        {
                            // Motors with Id 6 or 10 must also match their translated user-defined
                            // label to be added. Every other Id is added on the identifier match
                            // alone.
                            switch (motor.Id)
                            {
                                case 6:
                                    if (Translation.UserDefinedMotorWithBrake.ToLower().Contains(searchText.ToLower()))
                                    {
                                        if (ApplicationDispatcher.Current?.CheckAccess() == true)
                                        {
                                            Items.Add(configuredMotor);
                                        }
                                        else
                                        {
                                            ApplicationDispatcher.Current?.Invoke(delegate
                                            {
                                                Items.Add(configuredMotor);
                                            });
                                        }
                                    }
                                    break;
                                case 10:
                                    if (Translation.UserDefinedMotor.ToLower().Contains(searchText.ToLower()))
                                    {
                                        if (ApplicationDispatcher.Current?.CheckAccess() == true)
                                        {
                                            Items.Add(configuredMotor);
                                        }
                                        else
                                        {
                                            ApplicationDispatcher.Current?.Invoke(delegate
                                            {
                                                Items.Add(configuredMotor);
                                            });
                                        }
                                    }
                                    break;
                                default:
                                    if (ApplicationDispatcher.Current?.CheckAccess() == true)
                                    {
                                        Items.Add(configuredMotor);
                                    }
                                    else
                                    {
                                        ApplicationDispatcher.Current?.Invoke(delegate
                                        {
                                            Items.Add(configuredMotor);
                                        });
                                    }

                                    break;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Gets or sets a value indicating whether [show only released].
            /// </summary>
            /// <value><c>true</c> if [show only released]; otherwise, <c>false</c>.</value>
            public bool ShowOnlyReleased { get; set; }
        }

        /// <summary>
        /// CandidateStep
        /// </summary>
        /// <seealso cref="ChildWizardViewModel" />
        public class CandidateStep : ChildWizardViewModel
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="CandidateStep"/> class.
            /// </summary>
            public CandidateStep() : base(_ => { })
            {
                // Starts valid and visited. Its IsValid is later overwritten from the selected
                // motor's validity by the wizard.
                Title = Translation.ServoDriveCandidateStepsTitleText;
                IsValid = true;
                WasVisited = true;
            }
        }
    }
}
