// The servo drive and gear wizards: the servo drive or gear is picked from the drive-component database in a searchable
// list, then applied to the drive. ElectricDriveConfiguratorViewModel makes the gear slots and the servo drive slot with
// them; GearPartViewModel and ServoDrivePartViewModel open, clear and apply them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.DriveConfiguration.Helpers.ElectricDrives.ListItems;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards
{
    /// <summary>The list step of a part wizard: the database's parts of one kind, filtered by the search text.</summary>
    public class PartListStep<TPart, TItem> : ChildWizardViewModel
        where TPart : class, IDevice
        where TItem : DriveConfigListItem<TPart>
    {
        private readonly IDriveComponentService _service;
        private readonly Func<TPart, TItem> _createItem;
        private readonly Func<TItem, string[]> _searchTexts;
        private readonly Action<TPart> _partSelected;
        private TItem _current;
        private ICollection<TItem> _items = new ObservableCollection<TItem>();

        public PartListStep(IDriveComponentService service, Func<TPart, TItem> createItem, Func<TItem, string[]> searchTexts,
            Action<TPart> partSelected, Action<IWizardViewModel> prepareNextItemAction)
            : base(prepareNextItemAction)
        {
            Title = Translation.ServoDriveListStepsTitleText;
            _service = service;
            _createItem = createItem;
            _searchTexts = searchTexts;
            _partSelected = partSelected;
            ItemSelectCommand = new RelayCommand(SetCurrent);
            InvokeNextStepCommand = new RelayCommand(o => InvokeGoToNextStep());
        }

        public ICollection<TItem> Items
        {
            get => _items;
            private set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public ICommand ItemSelectCommand { get; }

        public ICommand InvokeNextStepCommand { get; }

        public TItem Current
        {
            get => _current;
            set
            {
                if (Equals(_current, value))
                {
                    return;
                }

                _current = value;
                OnPropertyChanged(nameof(Current));
                IsValid = value?.Parent != null;
                WasVisited = value?.Parent != null;
            }
        }

        /// <summary>Released parts only, unless the database is in developer mode.</summary>
        public bool ShowOnlyReleased => _service?.IsDeveloperModeEnabled == false;

        public override void SelectionChanged(object selectedObject)
        {
            PrepareNextItemAction?.Invoke(this);
        }

        internal void UpdateItems() => Search(string.Empty);

        /// <summary>The parts whose texts (ident code, part number, name) hold the search text, ignoring case.</summary>
        public void Search(string searchText)
        {
            if (searchText == null || _service == null)
            {
                return;
            }

            var text = searchText.ToLowerInvariant();
            Items = new ObservableCollection<TItem>(_service.GetAllAsync<TPart>().Result
                .Select(_createItem)
                .Where(x => x?.Parent != null && (IsReleased(x.Parent) || !ShowOnlyReleased))
                .Where(x => _searchTexts(x).Any(t => !string.IsNullOrEmpty(t) && t.ToLowerInvariant().Contains(text))));
        }

        private static bool IsReleased(TPart part) => part is IGear gear ? gear.Released : !(part is IController controller) || controller.Released;

        private void SetCurrent(object parameter)
        {
            Current = parameter as TItem;
            _partSelected(Current == null ? default(TPart) : Current.Parent);
            InvokeGoToNextStep();
        }
    }

    /// <summary>Picks the gear of one of the train's gear slots ("Gear1", "Gear2": the axis' internal gear, "Gear3": its external one).</summary>
    public class GearWizard : ElectricDriveConfiguratorWizard
    {
        private readonly string _slot;
        private IGearConfigurationContainer _currentGearContainer;

        public GearWizard(ITranslationContainer translationContainer, string slot, IElectricDriveComponents driveComponents, IDriveComponentService service)
            : base(translationContainer, driveComponents)
        {
            _slot = slot;
            ListStepInstance = new GearListStep(service, SetNewCurrentGear) { TranslationContainer = translationContainer, Parent = this };
            WizardViewModels = new ObservableCollection<IWizardViewModel> { ListStepInstance };
            InitWizard();
        }

        public GearListStep ListStepInstance { get; }

        public override string Header => Translation.GearWizardHeaderText;

        public override string ApplyText => Translation.GearWizardApplyText;

        public override bool IsInListStep => CurrentWizardViewModel is GearListStep;

        public override IElectricDriveConfigurationContainer SelectedPart => CurrentGearContainer;

        public IGearConfigurationContainer CurrentGearContainer
        {
            get => _currentGearContainer;
            set
            {
                _currentGearContainer = value;
                ListStepInstance.CurrentGear = value?.Gear == null ? null : new GearDriveConfigListItem(value.Gear);
                OnPropertyChanged(nameof(CurrentGearContainer));
                OnPropertyChanged(nameof(SelectedPart));
            }
        }

        public override void InitWizard()
        {
            ListStepInstance.UpdateItems();
            SearchText = string.Empty;
            CurrentGearContainer = SlotContainer()?.Clone();
        }

        protected override void OnSearchTextChanged(string searchText) => ListStepInstance.Search(searchText);

        protected override void Apply()
        {
            switch (_slot)
            {
                case "Gear2":
                    DriveComponents?.ApplyGear2ConfigurationContainerAsync(CurrentGearContainer);
                    break;
                case "Gear3":
                    DriveComponents?.ApplyGear3ConfigurationContainerAsync(CurrentGearContainer);
                    break;
                default:
                    DriveComponents?.ApplyGear1ConfigurationContainerAsync(CurrentGearContainer);
                    break;
            }
        }

        private IGearConfigurationContainer SlotContainer() =>
            _slot == "Gear2" ? DriveComponents?.Gear2ConfigurationContainer
            : _slot == "Gear3" ? DriveComponents?.Gear3ConfigurationContainer
            : DriveComponents?.Gear1ConfigurationContainer;

        private void SetNewCurrentGear(IGear gear)
        {
            var container = _slot == "Gear2" ? DriveComponents?.GetNewGear2ConfigurationContainer()
                : _slot == "Gear3" ? DriveComponents?.GetNewGear3ConfigurationContainer()
                : DriveComponents?.GetNewGear1ConfigurationContainer();
            if (gear != null)
            {
                container?.FillWithDatabaseValues(gear);
            }

            CurrentGearContainer = container;
        }

        public class GearListStep : PartListStep<IGear, GearDriveConfigListItem>
        {
            public GearListStep(IDriveComponentService service, Action<IGear> gearSelected)
                : base(service, g => new GearDriveConfigListItem(g), i => new[] { i.DisplayName, i.Parent.PartNumber }, gearSelected, null)
            {
            }

            public GearDriveConfigListItem CurrentGear
            {
                get => Current;
                set => Current = value;
            }
        }
    }

    /// <summary>Picks the servo drive of the train.</summary>
    public class ServoDriveWizard : ElectricDriveConfiguratorWizard
    {
        private IServoDriveConfigurationContainer _currentServoDriveContainer;

        public ServoDriveWizard(ITranslationContainer translationContainer, IElectricDriveComponents driveComponents, IDriveComponentService service)
            : base(translationContainer, driveComponents)
        {
            ListStepInstance = new ServoDriveListStep(service, SetNewCurrentServoDrive) { TranslationContainer = translationContainer, Parent = this };
            WizardViewModels = new ObservableCollection<IWizardViewModel> { ListStepInstance };
            InitWizard();
        }

        public ServoDriveListStep ListStepInstance { get; }

        public override string Header => Translation.ServoDriveWizardHeaderText;

        public override string ApplyText => Translation.ServoDriveWizardApplyText;

        public override bool IsInListStep => CurrentWizardViewModel is ServoDriveListStep;

        public override IElectricDriveConfigurationContainer SelectedPart => CurrentServoDriveContainer;

        public IServoDriveConfigurationContainer CurrentServoDriveContainer
        {
            get => _currentServoDriveContainer;
            set
            {
                _currentServoDriveContainer = value;
                ListStepInstance.CurrentServoDrive = value?.ServoDrive == null ? null : new ServoDriveConfigListItem(value.ServoDrive);
                OnPropertyChanged(nameof(CurrentServoDriveContainer));
                OnPropertyChanged(nameof(SelectedPart));
            }
        }

        public override void InitWizard()
        {
            ListStepInstance.UpdateItems();
            SearchText = string.Empty;
            CurrentServoDriveContainer = DriveComponents?.ServoDriveConfigurationContainer?.Clone();
        }

        protected override void OnSearchTextChanged(string searchText) => ListStepInstance.Search(searchText);

        protected override void Apply()
        {
            DriveComponents?.ApplyServoDriveConfigurationContainerAsync(CurrentServoDriveContainer);
        }

        private void SetNewCurrentServoDrive(IController servoDrive)
        {
            var container = DriveComponents?.GetNewServoDriveConfigurationContainer();
            if (servoDrive != null)
            {
                container?.FillWithDatabaseValues(servoDrive);
            }

            CurrentServoDriveContainer = container;
        }

        public class ServoDriveListStep : PartListStep<IController, ServoDriveConfigListItem>
        {
            public ServoDriveListStep(IDriveComponentService service, Action<IController> servoDriveSelected)
                : base(service, c => new ServoDriveConfigListItem(c), i => new[] { i.DisplayName, i.Parent.IdentCode, i.Parent.PartNumber }, servoDriveSelected, null)
            {
            }

            public ServoDriveConfigListItem CurrentServoDrive
            {
                get => Current;
                set => Current = value;
            }
        }
    }
}
