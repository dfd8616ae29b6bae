/*
 * Two-step wizard for picking a servo drive: a list step that shows and filters the drives offered
 * by the component service, and a candidate step that is valid from the start. The wizard owns the
 * current selection, and the list step reads and writes it through its Parent. Selecting a drive
 * whose data is not yet loaded fetches that data from the service. Changing SearchText refilters
 * the list, and Apply publishes the changed message and then the configured message for the
 * current drive.
 */
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Messaging;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.Wizards;
using Zallevia.Tool.Drives.UIBase.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public class ServoDriveWizard : BaseWizard, IHaveSelectedPart
    {
        private string _searchText;
        private IMessageHub _messageHub;
        private ConfiguredServoDrive _currentServoDrive;
        private IDriveComponentService _service;

        /// <summary>
        /// Parent must be set on both steps before anything reads ListStep.CurrentServoDrive, which
        /// casts Parent to this wizard. Setting SearchText last moves it from null to empty, which
        /// runs the first Search and rebuilds the list.
        /// </summary>
        public ServoDriveWizard(IMessageHub messageHub, IDriveComponentService service, ConfiguredPartFactory configuredPartFactory)
        {
            ListStepInstance = new ListStep(service, PrepareNextItemAction, configuredPartFactory);
            CandidateStepInstance = new CandidateStep();
            WizardViewModels = new ObservableCollection<IWizardViewModel>
            {
                ListStepInstance,
                CandidateStepInstance
            };
            _service = service;
            WizardViewModels.ToList().ForEach(v => (v as ChildWizardViewModel).Parent = this);
            _messageHub = messageHub;
            SearchText = String.Empty;
        }

        /// <summary>
        /// Handed to the list step as its next-item action; it copies the step's selection into the
        /// wizard, or null when the model is not a ListStep.
        /// </summary>
        private void PrepareNextItemAction(IWizardViewModel model)
        {
            var listStep = model as ListStep;
            CurrentServoDrive = listStep?.CurrentServoDrive;
        }

        public CandidateStep CandidateStepInstance { get; set; }

        public ListStep ListStepInstance { get; set; }

        public string Header => Translation.ServoDriveWizardHeaderText;

        public string ApplyText => Translation.ServoDriveWizardApplyText;

        public string SearchText
        {
            get => _searchText;
            set
            {
                // Assigning the text it already holds returns early and does not refilter.
                if (value == _searchText)
                {
                    return;
                }

                _searchText = value;
                OnPropertyChanged(nameof(SearchText));
                ListStepInstance?.Search(_searchText);
            }
        }

        public bool IsInListStep => CurrentWizardViewModel is ListStep;

        public ConfiguredServoDrive CurrentServoDrive
        {
            get => _currentServoDrive;
            set
            {
                _currentServoDrive = value;
                // For an unloaded drive, ServoDrive is replaced by a service lookup using its
                // current name and part number, and IsLoaded prevents a second lookup.
                if (_currentServoDrive != null && !_currentServoDrive.IsLoaded)
                {
                    _currentServoDrive.ServoDrive = (_service.FindById<IController>(_currentServoDrive.ServoDrive.Name, _currentServoDrive.PartNumber));
                    _currentServoDrive.IsLoaded = true;
                }

                // SelectedPart is notified as well, since it just returns CurrentServoDrive.
                OnPropertyChanged(nameof(SelectedPart));
                OnPropertyChanged(nameof(CurrentServoDrive));
            }
        }

        public ConfiguredDevice SelectedPart
        {
            get =>
                CurrentServoDrive;
        }

        protected override void Apply()
        {
            // The changed message goes out before the configured one, which
            // ServoDrivePartViewModel handles.
            _messageHub.Publish(new ServoDriveChangedMessage(CurrentServoDrive));
            _messageHub.Publish(new Messaging.ServoDriveConfiguredMessage(CurrentServoDrive));
        }

        /// <summary>
        /// Entering the list step clears its WasVisited flag and reaching the candidate step sets
        /// it, so the list step only counts as visited once the user has moved past it.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
            OnPropertyChanged(nameof(IsInListStep));
            if (CurrentWizardViewModel is ListStep)
            {
                (CurrentWizardViewModel as ListStep).WasVisited = false;
            }

            if (CurrentWizardViewModel is CandidateStep)
            {
                ListStepInstance.WasVisited = true;
            }
        }

        public class ListStep : ChildWizardViewModel
        {
            public ListStep(IDriveComponentService service, Action<IWizardViewModel> prepareNextItemAction, ConfiguredPartFactory configuredPartFactory)
               : base(prepareNextItemAction)
            {
                Title = Translation.ServoDriveListStepsTitleText;
                _service = service;
                _configuredPartFactory = configuredPartFactory;
                // The initial list holds every controller the service returns, unfiltered.
                // ShowOnlyReleased, true unless developer mode is on, only takes effect when
                // Search rebuilds Items.
                var drives = service.GetAllAsync<IController>().Result.Select(c => configuredPartFactory.NewConfiguredServoDrive(c));
                Items = new ObservableCollection<ConfiguredServoDrive>(drives);
                ShowOnlyReleased = !service.IsDeveloperModeEnabled;
            }

            public ICollection<ConfiguredServoDrive> Items { get; set; }

            public ICommand ItemSelectCommand => new RelayCommand(SetCurrentServoDrive);

            public ICommand InvokeNextStepCommand => new RelayCommand(InvokeNextStep);

            private void InvokeNextStep(object parameter)
            {
                InvokeGoToNextStep();
            }

            private void SetCurrentServoDrive(object parameter)
            {
                if (parameter != CurrentServoDrive)
                {
                    return;
                }

                CurrentServoDrive = parameter as ConfiguredServoDrive;
                InvokeGoToNextStep();
            }

            public ConfiguredServoDrive CurrentServoDrive
            {
                get => ((ServoDriveWizard)Parent).CurrentServoDrive;
                // The value is resolved to the entry in Items with the same ident code, so the
                // wizard keeps the list's own instance. A value not found in Items yields null,
                // yet WasVisited and IsValid follow only whether a value was passed.
                set
                {
                    ((ServoDriveWizard)Parent).CurrentServoDrive = value == null ? null : Items.FirstOrDefault(i => i.ServoDrive.IdentCode == value.ServoDrive.IdentCode);
                    OnPropertyChanged(nameof(CurrentServoDrive));
                    WasVisited = IsValid = (value != null);
                }
            }

            private readonly object _searchTextServoDriveLock = new object();
            private System.Collections.Generic.ICollection<Zallevia.Drives.Configuration.Contract.IController> _items;
            private IDriveComponentService _service;
            private readonly ConfiguredPartFactory _configuredPartFactory;

            public void Search(string searchText)
            {
                if (searchText == null)
                {
                    return;
                }

                // The lock serialises searches around the cached controller list, which is fetched
                // on the first search and reused by every later one.
                lock (_searchTextServoDriveLock)
                {
                    _items = _items ?? _service.GetAllAsync<IController>().Result.ToList();

                    // Items is changed directly on the dispatcher thread and through Invoke from
                    // any other thread; with no current dispatcher neither path runs and Items
                    // stays unchanged.
                    if (ApplicationDispatcher.Current?.CheckAccess() ?? false)
                    {
                        Items.Clear();
                    }
                    else
                    {
                        ApplicationDispatcher.Current?.Invoke(() => Items.Clear());
                    }

                    // A release filter comes first, then a case-insensitive match on name or
                    // non-empty part number. With ShowOnlyReleased false every drive passes, since
                    // an unreleased one gives false == false. With it true, an unreleased one
                    // gives false || false and is dropped. An empty search text matches every
                    // name.
                    foreach (var servoDrive in _items.Where(x => x.Released || x.Released == ShowOnlyReleased)
                                                                        .Where(r => r.Name.ToLower().Contains(searchText.ToLower())
                                                                        || (!string.IsNullOrEmpty(r.PartNumber)
                                                                        && r.PartNumber.ToLower().Contains(searchText.ToLower()))))
                    {
                        if (ApplicationDispatcher.Current?.CheckAccess() ?? false)
                        {
                            Items.Add(_configuredPartFactory.NewConfiguredServoDrive(servoDrive));
                        }
                        else
                        {
                            ApplicationDispatcher.Current?.Invoke(() => Items.Add(_configuredPartFactory.NewConfiguredServoDrive(servoDrive)));
                        }
                    }
                }
            }

            public bool ShowOnlyReleased { get; set; }
        }

        /// <summary>
        /// Final step with no state of its own; it starts valid and visited, and
        /// ServoDrivePartViewModel sets its IsValid from the chosen drive.
        /// </summary>
        public class CandidateStep : ChildWizardViewModel
        {
            public CandidateStep()
                : base(_ => { })
            {
                Title = Translation.ServoDriveCandidateStepsTitleText;
                IsValid = true;
                WasVisited = true;
            }
        }
    }
}
