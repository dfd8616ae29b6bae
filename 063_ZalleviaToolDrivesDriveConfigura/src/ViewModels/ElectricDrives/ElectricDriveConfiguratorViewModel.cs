/*
 * Builds eight part view models over one shared electric drive components object and component
 * service: servo drive, motor, three gears, two mounting kits and axis, each with its wizard. It
 * keeps the highlighted part in step with the components' VisuallySelectedComponentKey. Messenger
 * notifications queue SetSelectionAsync, which maps the key to a part on the UI dispatcher, and
 * assigning CurrentPart writes the key back and marks only that part selected. It hands its
 * messenger and host dialog service to every part, reloads the parts when the online state
 * changes, and locks or unlocks them all. It also shows a gear-train ratio that ResetGearRatio
 * recomputes from the configured gears.
 */
using ApplicationDispatcher = Zallevia.Tool.Drives.UIBase.Helpers.ApplicationDispatcher;
using System;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ComponentsContainer;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Drives.Configuration.Interfaces;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives
{
    // Imported inside the namespace, so that these win over the older generation's classes of the same names in the enclosing ViewModels namespace.
    using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PartViewModels;
    using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PopupWizards;

    public abstract class ElectricDriveConfiguratorViewModel : DriveConfiguratorViewModel, IElectricDriveConfiguratorViewModel, INeedMessenger
    {
        /// <summary>
        /// Backing field for CurrentPart; null until the first selection is made.
        /// </summary>
        private PartViewModelBase _currentPart;
        /// <summary>
        /// Every part in one list, used by SetSelected, LockAllParts and UnlockAllParts; its order
        /// differs from the constructor's but no shown code depends on the order.
        /// </summary>
        private System.Collections.Generic.List<PartViewModelBase> _parts;
        private IDriveComponentService _service;
        /// <summary>
        /// Changed only through the HasGearTrainWarning setter; ResetGearRatio clears it.
        /// </summary>
        private bool _hasGearTrainWarning;

        private RelayCommand _resetGearTrainRatioCommand;

        /// <summary>
        /// Inheriting classes supply these unit entries, which the constructor passes to the
        /// AxisWizard. Because that happens inside this base constructor, an override must not rely
        /// on fields that the inheriting constructor has not yet set.
        /// </summary>
        public abstract EnumEntry InciEnumEntry { get; }
        public abstract EnumEntry InchEnumEntry { get; }
        public abstract EnumEntry MeterEnumEntry { get; }
        /// <summary>
        /// Parts get the messenger before this view model registers its own handlers, so they hold
        /// it by the time the first notification can arrive.
        /// </summary>
        protected override void RegisterMessenger()
        {
            SetMessengerToPartViewModel(ServoDrivePart);
            SetMessengerToPartViewModel(MotorPart);
            SetMessengerToPartViewModel(AxisPart);
            SetMessengerToPartViewModel(MountingKitPart);
            SetMessengerToPartViewModel(AxisMountingKitPart);
            SetMessengerToPartViewModel(GearPart);
            SetMessengerToPartViewModel(AxisInternalGearPart);
            SetMessengerToPartViewModel(AxisExternalGearPart);

            //Register to self messages
            Messenger?.Register<DataMessageArgs<string>>(MessageTypeDefines.DriveConfigurationVisualSelectionChanged, DriveConfigurationVisualSelectionChangedMethod);
            Messenger?.Register(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedMethod);

            // Queues an initial sync so the selection matches the key already stored on the
            // components.
            SetSelectionAsync();
        }


        /// <summary>
        /// The string payload is ignored; the selection is always re-read from
        /// DriveComponents.VisuallySelectedComponentKey.
        /// </summary>
        private void DriveConfigurationVisualSelectionChangedMethod(DataMessageArgs<string> obj)
        {
            SetSelectionAsync();
        }

        /// <summary>
        /// Start a task to set the selection on a UI thread.
        /// </summary>
        private void SetSelectionAsync()
        {
            // InvokeAsync queues the work, so the selection changes after the caller returns; with
            // no current dispatcher nothing happens at all.
            ApplicationDispatcher.Current?.InvokeAsync(new Action(() =>
            {
                // Checked inside the delegate because it runs later, when DriveComponents may no
                // longer be set.
                if (DriveComponents == null)
                    return;
                // An unknown key leaves CurrentPart unchanged. AxisMountingKitPart has no case
                // here, so it is never chosen from the key. The gear keys must match the
                // identifiers given to the gear parts in the constructor.
                switch (DriveComponents.VisuallySelectedComponentKey)
                {
                    case "ServoDrive":
                        CurrentPart = ServoDrivePart;
                        break;
                    case "Motor":
                        CurrentPart = MotorPart;
                        break;
                    case "Axis":
                        CurrentPart = AxisPart;
                        break;
                    case "MountingKit":
                        CurrentPart = MountingKitPart;
                        break;
                    case "Gear1":
                        CurrentPart = GearPart;
                        break;
                    case "Gear2":
                        CurrentPart = AxisInternalGearPart;
                        break;
                    case "Gear3":
                        CurrentPart = AxisExternalGearPart;
                        break;
                }
            }));
        }

        /// <summary>
        /// A configuration change can alter the gear-train tool parameters, so all three computed
        /// gear-train properties are refreshed along with the selection.
        /// </summary>
        private void DriveConfigurationChangedMethod(MessageArgs obj)
        {
            SetSelectionAsync();
            OnPropertyChanged(nameof(GearTrainNumerator));
            OnPropertyChanged(nameof(GearTrainDenominator));
            OnPropertyChanged(nameof(GearTrainRatio));
        }

        /// <summary>
        /// Undoes RegisterMessenger in reverse order: own handlers first, then the parts lose the
        /// messenger.
        /// </summary>
        protected override void DeregisterMessenger()
        {
            Messenger?.Deregister(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedMethod);

            Messenger?.Deregister<DataMessageArgs<string>>(MessageTypeDefines.DriveConfigurationVisualSelectionChanged, DriveConfigurationVisualSelectionChangedMethod);

            ResetMessengerToPartViewModel(ServoDrivePart);
            ResetMessengerToPartViewModel(MotorPart);
            ResetMessengerToPartViewModel(AxisPart);
            ResetMessengerToPartViewModel(MountingKitPart);
            ResetMessengerToPartViewModel(AxisMountingKitPart);
            ResetMessengerToPartViewModel(GearPart);
            ResetMessengerToPartViewModel(AxisInternalGearPart);
            ResetMessengerToPartViewModel(AxisExternalGearPart);
        }

        /// <summary>
        /// Left empty because online-state changes are handled in Reload.
        /// </summary>
        protected override void OnOnlineStateChanged(bool isOnline)
        {
        }

        /// <summary>
        /// For numerator 3 and denominator 2 the text "3:2" fills the translated format's
        /// placeholder.
        /// </summary>
        public string GearTrainRatio => string.Format(Translation.DriveConfiguratorViewModelGearTrainText, GearTrainNumerator + ":" + GearTrainDenominator);

        /// <summary>
        /// Raises PropertyChanged only on an actual change.
        /// </summary>
        public bool HasGearTrainWarning
        {
            get => _hasGearTrainWarning;
            set
            {
                if (_hasGearTrainWarning == value)
                    return;

                _hasGearTrainWarning = value;
                OnPropertyChanged(nameof(HasGearTrainWarning));
            }
        }

        /// <summary>
        /// Falls back to 1 when the components are not electric or the parameter is missing, so the
        /// ratio then reads "1:1".
        /// </summary>
        public int GearTrainNumerator => ElectricDriveComponents?.GearTrainNumeratorToolParameter?.GetAs<int>() ?? 1;
        public int GearTrainDenominator => ElectricDriveComponents?.GearTrainDenominatorToolParameter?.GetAs<int>() ?? 1;

        /// <summary>
        /// The base constructor sets DriveComponents, and ElectricDriveComponents casts it. Every
        /// part and wizard shares that object, the translation container and the service.
        /// </summary>
        public ElectricDriveConfiguratorViewModel(ILogic logic, IElectricDriveComponents driveComponents, ITranslationContainer translationContainer, IDriveComponentService service) : base(logic, driveComponents, translationContainer)
        {
            _service = service;
            Title = Translation.DriveConfiguratorViewModelTitleText;
            // The license command forwards its parameter to OnShowLicense.
            ServoDrivePart = new ServoDrivePartViewModel(ElectricDriveComponents, new ServoDriveWizard(translationContainer, ElectricDriveComponents, service), new RelayCommand((o) => OnShowLicense(o)));
            MotorPart = new MotorPartViewModel(ElectricDriveComponents, new MotorWizard(translationContainer, ElectricDriveComponents, service));
            // The same identifier goes to the gear part and its wizard, which is how the three
            // GearPartViewModel instances are told apart.
            GearPart = new GearPartViewModel("Gear1", ElectricDriveComponents,
                new GearWizard(translationContainer, "Gear1", ElectricDriveComponents, service));
            AxisInternalGearPart = new GearPartViewModel("Gear2", ElectricDriveComponents,
                new GearWizard(translationContainer, "Gear2", ElectricDriveComponents, service));
            AxisExternalGearPart = new GearPartViewModel("Gear3", ElectricDriveComponents,
                new GearWizard(translationContainer, "Gear3", ElectricDriveComponents, service));
            // The two filters are complementary on ClutchType.Id == 2, so each mounting kit is
            // offered by exactly one of the two mounting kit parts.
            MountingKitPart = new MountingKitPartViewModel(ElectricDriveComponents, new MountingKitWizard(translationContainer, ElectricDriveComponents, service))
            {
                Filter = (mk) => mk.Clutch.ClutchType.Id != 2,
            };
            AxisMountingKitPart = new MountingKitPartViewModel(ElectricDriveComponents, new MountingKitWizard(translationContainer, ElectricDriveComponents, service))
            {
                Name = Translation.MkPartViewModelAxisExternalText,
                FallbackText = Translation.MkPartViewModelAxisExternalFallbackText,
                Filter = (mk) => mk.Clutch.ClutchType.Id == 2,
            };
            AxisPart = new AxisPartViewModel(ElectricDriveComponents, new AxisWizard(translationContainer, ElectricDriveComponents, service,
                MeterEnumEntry, InchEnumEntry, InciEnumEntry));

            _parts = new System.Collections.Generic.List<PartViewModelBase>() { ServoDrivePart, MotorPart, AxisInternalGearPart, AxisExternalGearPart, GearPart, AxisMountingKitPart, MountingKitPart, AxisPart };

            // Created once here; the public setter lets it be replaced.
            ResetGearTrainRatioCommand = new RelayCommand(ResetGearRatio);
        }

        /// <summary>
        /// Null parts are skipped so the calls in RegisterMessenger need no guards.
        /// </summary>
        private void SetMessengerToPartViewModel(PartViewModelBase partViewModel)
        {
            if (partViewModel == null)
                return;

            partViewModel.Messenger = this.Messenger;
        }

        /// <summary>
        /// Clears the part's messenger so it stops using this view model's messenger after
        /// deregistration.
        /// </summary>
        private void ResetMessengerToPartViewModel(PartViewModelBase partViewModel)
        {
            if (partViewModel == null)
                return;

            partViewModel.Messenger = null;
        }

        public string DatabaseVersion
        {
            get
            {
                var version = _service?.DatabaseInfo?.Version;
                var exportedDate = _service?.DatabaseInfo?.ExportedDate.ToShortDateString();
                var exportedTime = _service?.DatabaseInfo?.ExportedDate.ToShortTimeString();

                var databaseVersion = "0.0.0.0";
                if (version != null)
                {
                    databaseVersion = $"{version} ({exportedDate} {exportedTime})";
                }

                return databaseVersion;
            }
        }

        public override string WarningBoxTitle => Translation.TestDatabaseTitle;

        /// <summary>
        /// False when the service or its database info is missing.
        /// </summary>
        public bool IsTestDatabase => _service?.DatabaseInfo?.TestDatabase ?? false;

        /// <summary>
        /// Embeds DatabaseVersion, so the warning shows the same fallback when no version is known.
        /// </summary>
        public override string WarningBoxText => string.Format(Translation.TestDatabaseText, DatabaseVersion);



        /// <summary>
        /// False when no service was supplied.
        /// </summary>
        public override bool IsDeveloperModeActive => this._service?.IsDeveloperModeEnabled ?? false;

        /// <summary>
        /// Null when DriveComponents is not an IElectricDriveComponents; every electric-specific
        /// member here then takes its fallback.
        /// </summary>
        public IElectricDriveComponents ElectricDriveComponents => DriveComponents as IElectricDriveComponents;
    
		/// <summary>
		/// Multiplies the numerators and denominators of each gear that is present, skipping absent
		/// gears. For example, Gear1 at 3:1, no Gear2 and Gear3 at 5:2 give 15:2, which is stored
		/// as is without reducing it to lowest terms. With no gears the result is 1:1.
		/// </summary>
		private void ResetGearRatio(object obj)
        {
            var numerator = 1;
            var denominator = 1;
            if (ElectricDriveComponents?.Gear1ConfigurationContainer?.Gear != null)
            {
                numerator *= ElectricDriveComponents?.Gear1ConfigurationContainer?.GearNumeratorConfigValueContainer?.GetAs<int>() ?? 1;
                denominator *= ElectricDriveComponents?.Gear1ConfigurationContainer?.GearDenominatorConfigValueContainer?.GetAs<int>() ?? 1;
            }
            if (ElectricDriveComponents?.Gear2ConfigurationContainer?.Gear != null)
            {
                numerator *= ElectricDriveComponents?.Gear2ConfigurationContainer?.GearNumeratorConfigValueContainer?.GetAs<int>() ?? 1;
                denominator *= ElectricDriveComponents?.Gear2ConfigurationContainer?.GearDenominatorConfigValueContainer?.GetAs<int>() ?? 1;
            }
            if (ElectricDriveComponents?.Gear3ConfigurationContainer?.Gear != null)
            {
                numerator *= ElectricDriveComponents?.Gear3ConfigurationContainer?.GearNumeratorConfigValueContainer?.GetAs<int>() ?? 1;
                denominator *= ElectricDriveComponents?.Gear3ConfigurationContainer?.GearDenominatorConfigValueContainer?.GetAs<int>() ?? 1;
            }

            // Writes the computed ratio into the tool parameters that GearTrainNumerator and
            // GearTrainDenominator read.
            ElectricDriveComponents?.GearTrainNumeratorToolParameter?.SetAs<int>(numerator);
            ElectricDriveComponents?.GearTrainDenominatorToolParameter?.SetAs<int>(denominator);

            // Clears the warning because the ratio now matches the configured gears.
            HasGearTrainWarning = false;
        }

        public override void Reload(bool onlineState)
        {
            // Captured before base.Reload, which may update OnlineState, so the parts are reloaded
            // only when the state actually changed.
            var oldOnlineState = OnlineState;
            base.Reload(onlineState);

            if (oldOnlineState != OnlineState)
            {
                ServoDrivePart?.Reload();
                MotorPart?.Reload();
                GearPart?.Reload();
                AxisInternalGearPart?.Reload();
                AxisExternalGearPart?.Reload();
                MountingKitPart?.Reload();
                AxisMountingKitPart?.Reload();
                AxisPart?.Reload();

                // Workaround for a binding issue on COBC drives, which has sometimes the old (non-selected) style for the initial
                // part (The ServoDrive part) after loading parts for this drive. Setting the new value just again sets the 
                // binding again which results in a unselected ServoDrive item.
                SetSelectionAsync();

            }
        }

        public ServoDrivePartViewModel ServoDrivePart { get; private set; }
        public MotorPartViewModel MotorPart { get; private set; }
        public GearPartViewModel GearPart { get; private set; }
        public GearPartViewModel AxisInternalGearPart { get; private set; }
        public GearPartViewModel AxisExternalGearPart { get; private set; }
        public MountingKitPartViewModel MountingKitPart { get; private set; }
        public MountingKitPartViewModel AxisMountingKitPart { get; private set; }
        public AxisPartViewModel AxisPart { get; private set; }

        /// <summary>
        /// Assigned without null checks because the constructor always creates all eight parts.
        /// </summary>
        protected override void OnHostDialogServiceChanged(IHostDialogService hostDialogService)
        {
            ServoDrivePart.HostDialogService = hostDialogService;
            MotorPart.HostDialogService = hostDialogService;
            MountingKitPart.HostDialogService = hostDialogService;
            AxisMountingKitPart.HostDialogService = hostDialogService;
            AxisPart.HostDialogService = hostDialogService;
            GearPart.HostDialogService = hostDialogService;
            AxisInternalGearPart.HostDialogService = hostDialogService;
            AxisExternalGearPart.HostDialogService = hostDialogService;
        }

        /// <summary>
        /// Sets or gets the current component.
        /// </summary>
        /// <value>The current component.</value>
        public PartViewModelBase CurrentPart
        {
            get { return _currentPart; }
            // Deselects the old part, stores the new one, writes its key back to DriveComponents
            // and marks only it selected. Writing the key back keeps SetSelectionAsync's later
            // reads consistent. Assigning null clears the old highlight but leaves the stored key
            // unchanged. PropertyChanged is raised even when the same part is assigned again.
            set
            {
                if(_currentPart != null)
                {
                    _currentPart.IsSelected = false;
                }

                _currentPart = value;

                if (_currentPart != null && DriveComponents != null)
                {
                    DriveComponents.VisuallySelectedComponentKey = CurrentPart.ComponentIdentifikationKey;
                }

                if (value != null)
                {
                    SetSelected(_currentPart);
                }

                OnPropertyChanged(nameof(CurrentPart));
            }
        }

        /// <summary>
        /// Sets the selected component
        /// </summary>
        public void SetSelected(PartViewModelBase part)
        {
            // Marks exactly one part selected; a part that is not in the list leaves every part
            // deselected.
            foreach (PartViewModelBase currentPart in _parts)
            {
                if (currentPart == part)
                {
                    currentPart.IsSelected = true;
                }
                else
                {
                    currentPart.IsSelected = false;
                }
            }
        }

        public RelayCommand ResetGearTrainRatioCommand
        {
            get { return _resetGearTrainRatioCommand; }
            set { _resetGearTrainRatioCommand = value; }
        }

        /// <summary>
        /// Skips null entries; UnlockAllParts mirrors this and sets IsLocked back to false.
        /// </summary>
        protected override void LockAllParts()
        {
            _parts?.ForEach(x =>
            {
                if (x != null)
                {
                    x.IsLocked = true;
                }
            });
        }

        protected override void UnlockAllParts()
        {
            _parts?.ForEach(x =>
            {
                if (x != null)
                {
                    x.IsLocked = false;
                }
            });
        }
    }
}
