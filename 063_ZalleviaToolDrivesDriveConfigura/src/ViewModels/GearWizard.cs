/*
 * Runs a two-step popup wizard for choosing a gear: a list step that shows, filters and ranks the
 * gear catalogue, and a candidate step that confirms the choice. The list step keeps no gear of
 * its own, because its CurrentGear reads and writes the outer wizard's CurrentGear. That outer
 * property loads the full gear record from IDriveComponentService once and copies the gear's
 * IsValid into the candidate step. Search and recommendation updates both rebuild the shared Items
 * collection, and they route Clear and Add through the UI dispatcher when called from another
 * thread. Apply publishes what Clone returns for the chosen gear, first as a changed message and
 * then as a configured message.
 */
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.Wizards;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.WizardPages.WizardSteps;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Messaging;
using Zallevia.Tool.Drives.DriveConfiguration.Model;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public class GearWizard : BaseWizard, IHaveSelectedPart
    {
        private string _searchText;
        private IMessageHub _messageHub;
        private ConfiguredGear _currentGear;
        private IDriveComponentService _service;
        private readonly ConfiguredPartFactory _configuredPartFactory;

        public GearWizard(IMessageHub messageHub, IDriveComponentService service, ConfiguredPartFactory configuredPartFactory)
        {
            // ListStep.CurrentGear reads back this wizard's CurrentGear, so this callback assigns
            // the same gear again. That re-runs the setter's notifications and its validity sync.
            ListStepInstance = new ListStep(service, messageHub, model => CurrentGear = (model as ListStep)?.CurrentGear, configuredPartFactory);
            CandidateStepInstance = new CandidateStep();
            WizardViewModels =
                new System.Collections.ObjectModel.ObservableCollection<IWizardViewModel>
                {
                    ListStepInstance,
                    CandidateStepInstance
                };
            _service = service;
            _configuredPartFactory = configuredPartFactory;
            // Parent is set only after both steps exist. The cast assumes every step is a
            // ChildWizardViewModel. ListStep.CurrentGear and SelectionChanged depend on Parent
            // being this wizard.
            WizardViewModels.ToList().ForEach(v => (v as ChildWizardViewModel).Parent = this);
            _messageHub = messageHub;
            // _searchText is still null here, so this assignment passes the equality guard and
            // calls Search with an empty string. That call replaces the unfiltered list built in
            // the ListStep constructor with a filtered and ranked one.
            SearchText = string.Empty;
        }

        public CandidateStep CandidateStepInstance { get; set; }
        public ListStep ListStepInstance { get; set; }

        public string Header => Translation.GearWizardHeaderText;

        public string ApplyText => Translation.GearWizardApplyText;

        public string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                if (value == _searchText)
                    return;
                _searchText = value;
                // After the notification, the first step is filtered again.
                // WizardViewModels.First() is the list step as built in the constructor, and the
                // null-conditional skips the search if it is not.
                OnPropertyChanged("SearchText");
                (WizardViewModels.First() as ListStep)?.Search(_searchText);
            }
        }

        public bool IsInListStep => CurrentWizardViewModel as ListStep is not null;

        public ConfiguredGear CurrentGear
        {
            get { return _currentGear; }
            set
            {
                // The handler moves with the gear. It is detached from the old instance before the
                // field changes, so IsValid changes on a gear that was replaced no longer reach
                // the candidate step.
                if (_currentGear != null)
                {
                    _currentGear.PropertyChanged -= CurrentGearOnPropertyChanged;
                }

                _currentGear = value;

                if (_currentGear != null)
                {
                    _currentGear.PropertyChanged += CurrentGearOnPropertyChanged;
                }

                // A gear that is not yet loaded gets its Gear replaced by the full record, found
                // by ident code and part number. The IsLoaded flag limits this lookup to once per
                // ConfiguredGear instance.
                if (_currentGear != null && !_currentGear.IsLoaded) // needed for GearDescriptionControl to show correct data
                {                                                   // GearRatio should be loaded for stability control
                    _currentGear.Gear = _service.FindById<IGear>(_currentGear.Gear.IdentCode, _currentGear.Gear.PartNumber);
                    _currentGear.IsLoaded = true;
                }

                OnPropertyChanged("SelectedPart");
                OnPropertyChanged("CurrentGear");
                // The handler treats an empty property name as a catch-all, so this call copies
                // the new gear's IsValid into the candidate step straight away. With a null gear
                // the candidate step's IsValid is left unchanged.
                CurrentGearOnPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
            }
        }

        public ConfiguredDevice SelectedPart => CurrentGear;

        /// <summary>
        /// Only an empty property name or IsValid triggers the sync. All other property changes on
        /// the gear are ignored.
        /// </summary>
        private void CurrentGearOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (string.Equals(propertyChangedEventArgs.PropertyName, string.Empty) || string.Equals(propertyChangedEventArgs.PropertyName, "IsValid"))
            {
                if (CandidateStepInstance != null && CurrentGear != null)
                {
                    CandidateStepInstance.IsValid = CurrentGear.IsValid;
                }
            }
        }

        /// <summary>
        /// Requires a non-null CurrentGear. Both messages carry the same object returned by Clone,
        /// and GearChangedMessage is published before GearConfiguredMessage.
        /// </summary>
        protected override void Apply()
        {
            ConfiguredGear c = CurrentGear.Clone() as ConfiguredGear;
            _messageHub.Publish(new GearChangedMessage(c, this));
            _messageHub.Publish(new GearConfiguredMessage(c, this));
        }

        /// <summary>
        /// Keeps the list step's WasVisited in line with navigation. Returning to the list clears
        /// it, and reaching the candidate step sets it. IsInListStep is raised again so bindings
        /// refresh.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
            OnPropertyChanged("IsInListStep");

            if (CurrentWizardViewModel as ListStep is not null)
            {
                (CurrentWizardViewModel as ListStep).WasVisited = false;
            }

            if (CurrentWizardViewModel as CandidateStep is not null)
            {
                ListStepInstance.WasVisited = true;
            }
        }

        /// <summary>
        /// Lists the gear catalogue, filtered by search text and release state. Gears with an id up
        /// to 10 come first, recommended gears next, and the rest last.
        /// </summary>
        public class ListStep : ChildWizardViewModel
        {
            private ICollection<IGear> _items;
            private IDriveComponentService _service;
            private IMessageHub _messageHub;
            private readonly ConfiguredPartFactory _configuredPartFactory;
            private int _motorIdForRecommendations;  //only update GearRecommendations if motorId changes
            public ListStep(IDriveComponentService service, IMessageHub messageHub, System.Action<IWizardViewModel> prepareNextItemAction, ConfiguredPartFactory configuredPartFactory) : base(prepareNextItemAction)
            {
                Title = Translation.ServoDriveListStepsTitleText;
                this._service = service;
                this._messageHub = messageHub;
                this._configuredPartFactory = configuredPartFactory;

                // Waits on the async catalogue load with .Result, so construction blocks until
                // every gear is wrapped. This first list is neither filtered nor sorted.
                IEnumerable<ConfiguredGear> gears = (_service.GetAllAsync<IGear>().Result).Select(c => configuredPartFactory.NewConfiguredGear(c));

                Items = new System.Collections.ObjectModel.ObservableCollection<ConfiguredGear>(gears);
                // Outside developer mode only released gears are listed; see the release filter in
                // Search.
                ShowOnlyReleased = !service.IsDeveloperModeEnabled;
                // The handler hands the update to the dispatcher. If ApplicationDispatcher.Current
                // is null, the update is dropped.
                _messageHub.Subscribe<UpdateRecommendationsMessage>(m =>
                {
                    ApplicationDispatcher.Current?.Invoke(() =>
                    {
                        SetRecommendedGears(m.PayLoad);
                    });
                });
            }

            private IEnumerable<int> _recommendedIds = new List<int>();
            /// <summary>
            /// Returns early when the motor has the same id as on the last run. A null motor clears
            /// all recommendations and never returns early. Example: motor id 5 arriving twice
            /// updates the list once; a later null clears the flags and sets the remembered id to
            /// 0.
            /// </summary>
            private async void SetRecommendedGears(DriveComponentSet components)
            {
                if (components.Motor != null && components.Motor.Id == _motorIdForRecommendations)
                {
                    return;
                }

                // The snapshot is taken before the await, so Items can afterwards be cleared and
                // refilled from it.
                List<ConfiguredGear> orderedItems = Items.ToList();
                _recommendedIds = components.Motor == null
                    ? new List<int>()
                    : await _service.GetSuitableGearIdsAsync(components.Motor);

                orderedItems.ForEach(g =>
                {
                    if (g.Gear?.IdentificationId.HasValue == true)
                    {
                        // Id 10 is never marked recommended, even if the service returns it. Gears
                        // without an id keep their previous flag.
                        g.IsRecommended = _recommendedIds.Contains(g.Gear.IdentificationId.Value)
                                          && g.Gear.IdentificationId.Value != 10;
                    }
                });

                // Clear and Add act on Items directly when already on the dispatcher thread, and
                // otherwise go through Invoke.
                if (ApplicationDispatcher.Current?.CheckAccess() == true)
                {
                    Items.Clear();
                }
                else
                {
                    ApplicationDispatcher.Current?.Invoke(() =>
                    {
                        Items.Clear();
                    });
                }

                // OrderBy is stable, so items keep their previous order within each rank. Example:
                // id 3, id 42 (recommended) and id 17 (not recommended) sort as 3, 42, 17.
                foreach (ConfiguredGear item
                         in orderedItems.OrderBy(i =>
                         {
                             if (i.Gear?.IdentificationId.HasValue == true
                                 && i.Gear.IdentificationId.Value <= 10)
                             {
                                 return 0;
                             }
                             if (!i.IsRecommended)
                             {
                                 return 2;
                             }

                             return 1;
                         }))
                {
                    if (ApplicationDispatcher.Current?.CheckAccess() == true)
                    {
                        Items.Add(item);
                    }
                    else
                    {
                        ApplicationDispatcher.Current?.Invoke(() =>
                        {
                            Items.Add(item);
                        });
                    }
                }

                // The motor id is stored only after the list is rebuilt. It then acts as the guard
                // for the next call.
                _motorIdForRecommendations = components.Motor == null ? 0 : components.Motor.Id;
            }

            public ICollection<ConfiguredGear> Items { get; set; }

            public override void SelectionChanged(object selectedObject)
            {
                // Selections that are not ConfiguredGear are ignored. The message names the outer
                // wizard as its sender.
                if (selectedObject is ConfiguredGear c)
                {
                    _messageHub.Publish(new GearSelectedMessage(c, Parent));
                }
            }

            /// <summary>
            /// Each read creates a new RelayCommand.
            /// </summary>
            public ICommand ItemSelectCommand => new RelayCommand(SetCurrentGear);
            public ICommand InvokeNextStepCommand => new RelayCommand(InvokeNextStep); //see Togglebutton Click AttachedProperty

            private void InvokeNextStep(object parameter)
            {
                InvokeGoToNextStep();
            }

            private void SetCurrentGear(object parameter)
            {
                // Acts only when the clicked item is the gear that is already current. It then
                // assigns that gear again and moves to the next step.
                if (parameter != CurrentGear)
                    return;

                CurrentGear = parameter as ConfiguredGear;
                InvokeGoToNextStep();
            }

            /// <summary>
            /// Has no backing field. It reads the outer wizard's gear and writes to it.
            /// </summary>
            public ConfiguredGear CurrentGear
            {
                get
                {
                    return (Parent as GearWizard)?.CurrentGear;
                }
                set
                {
                    if (Parent != null)
                    {
                        if (value == null)
                        {
                            ((GearWizard)Parent).CurrentGear = null;
                        }
                        else
                        {
                            // The incoming gear is matched by IdentCode to the list's own
                            // instance, and the first match wins. Its ratio numerator and
                            // denominator are then copied onto that instance. If no item matches,
                            // the wizard's gear stays as it was.
                            ConfiguredGear cgToSet = null;
                            foreach (var cG in Items)
                            {
                                if (cG.Gear.IdentCode == value.Gear.IdentCode)
                                {
                                    cgToSet = cG;
                                    break;
                                }
                            }
                            if (cgToSet != null)
                            {
                                ((GearWizard)Parent).CurrentGear = cgToSet;
                                ((GearWizard)Parent).CurrentGear.GearRatioNumerator = value.GearRatioNumerator;
                                ((GearWizard)Parent).CurrentGear.GearRatioDenominator = value.GearRatioDenominator;
                            }
                        }
                    }

                    OnPropertyChanged("SelectedPart");
                    OnPropertyChanged("CurrentGear");
                    // Validity follows the value passed in, not whether a match was found, and
                    // WasVisited mirrors it.
                    IsValid = value != null;
                    WasVisited = IsValid;
                }
            }
            //needs to lock because otherwise there would be a critical section when clearing the search and changing the current wizard step
            private readonly object _searchTextGearLock = new object();

            public void Search(string searchText)
            {
                // The whole clear-and-refill runs under the lock, so two searches cannot
                // interleave their Clear and Add calls.
                lock (_searchTextGearLock)
                {
                    if (searchText == null)
                        return;

                    // The catalogue is fetched once and cached. Only gears with an id above 6 are
                    // kept, and a null id fails the lifted comparison.
                    if (_items == null)
                        _items = _service.GetAllAsync<IGear>().Result.Where(g => g.IdentificationId > 6).ToList();

                    if (ApplicationDispatcher.Current?.CheckAccess() == true)
                    {
                        Items.Clear();
                    }
                    else
                    {
                        ApplicationDispatcher.Current?.Invoke(() =>
                        {
                            Items.Clear();
                        });
                    }

                    var filtered = new List<ConfiguredGear>();

                    // With ShowOnlyReleased true only released gears pass; with it false,
                    // unreleased gears pass too. Integrated gears and part number "0" are always
                    // left out.
                    foreach (IGear gear in _items.Where(x => x.Released || x.Released == ShowOnlyReleased)
                                                 .Where(x => !x.Integrated)
                                                 .Where(x => x.PartNumber != "0"))
                    {
                        // A non-empty search matches the ident code or the part number, ignoring
                        // case, and needs an id. A part-number match does not count for id 10.
                        // Example: searching "ab" adds a gear with ident code "XAB1".
                        if (!searchText.Equals(string.Empty))
                        {
                            if (gear.IdentificationId.HasValue &&
                                (!string.IsNullOrEmpty(gear.IdentCode) &&
                                 gear.IdentCode.ToLower().Contains(searchText.ToLower()) ||
                                 (!string.IsNullOrEmpty(gear.PartNumber) &&
                                  gear.PartNumber.ToLower().Contains(searchText.ToLower()) &&
                                  gear.IdentificationId.Value != 10)))
                            {
                                filtered.Add(_configuredPartFactory.NewConfiguredGear(gear));
                            }

                            // Checked only when the first test did not add the gear, so an id-10
                            // gear whose ident code also matches is added once.
                            else if (gear.IdentificationId.HasValue &&
                                gear.IdentificationId.Value == 10 &&
                                Translation.UserDefinedAxisLinear.ToLower().Contains(searchText.ToLower()))
                            {
                                filtered.Add(_configuredPartFactory.NewConfiguredGear(gear));
                            }
                        }
                        else if (!string.IsNullOrEmpty(gear.IdentCode) &&
                                 gear.IdentCode.ToLower().Contains(searchText.ToLower()) ||
                                 (!string.IsNullOrEmpty(gear.PartNumber) &&
                                  gear.PartNumber.ToLower().Contains(searchText.ToLower())))
                        {
                            filtered.Add(_configuredPartFactory.NewConfiguredGear(gear));
                        }
                    }

                    // Recommendation flags use the ids from the last SetRecommendedGears run, and
                    // id 10 is excluded there as well.
                    filtered.ForEach(i => i.IsRecommended =
                        _recommendedIds.Contains(i.Gear?.IdentificationId ?? 0) && i.Gear?.IdentificationId != 10);
                    // Uses the same three ranks as SetRecommendedGears: ids up to 10, then
                    // recommended, then the rest.
                    foreach (ConfiguredGear item in filtered
                                                    .OrderBy(i =>
                                                        {
                                                            if (i.Gear?.IdentificationId.HasValue == true
                                                                && i.Gear.IdentificationId.Value <= 10)
                                                            {
                                                                return 0;
                                                            }
                                                            if (!i.IsRecommended)
                                                            {
                                                                return 2;
                                                            }

                                                            return 1;
                                                        }))
                    {
                        if (ApplicationDispatcher.Current?.CheckAccess() == true)
                        {
                            Items.Add(item);
                        }
                        else
                        {
                            ApplicationDispatcher.Current?.Invoke(() =>
                            {
                                Items.Add(item);
                            });
                        }
                    }
                }
            }

            public bool ShowOnlyReleased { get; set; }
        }

        /// <summary>
        /// Starts valid and visited, with a callback that does nothing. The wizard then sets its
        /// IsValid from the current gear.
        /// </summary>
        public class CandidateStep : ChildWizardViewModel
        {
            public CandidateStep() : base(_ => { })
            {
                Title = Translation.ServoDriveCandidateStepsTitleText;
                IsValid = true;
                WasVisited = true;
            }
        }
    }

    /// <summary>
    /// Carries the chosen gear together with the wizard that published it.
    /// </summary>
    public class GearChangedMessage
    {
        public ConfiguredGear ConfiguredGear { get; }
        public GearWizard GearWizard { get; }

        public GearChangedMessage(ConfiguredGear configuredGear, GearWizard gearWizard)
        {
            ConfiguredGear = configuredGear;
            GearWizard = gearWizard;
        }
    }
}
