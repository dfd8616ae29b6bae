// The drive configurator module (DriveConfiguratorModule) creates it over the logic's drive components, its message hub,
// part factory and component-set validator; the configurator view (DriveConfiguratorView) shows its parts and positions
// the open part's wizard by CurrentPart; the drive configuration handler loads the configured components into it and
// listens to its change and clear events (IDriveConfiguratorViewModel). It joins the part tiles and their wizards, which
// talk over the message hub, to those events. The newer generation holds an abstract class of this name in ViewModels/
// (the base of ElectricDriveConfiguratorViewModel); this older, concrete one stands in the namespace of the module and the
// view that create and show it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Logic;
using Zallevia.Tool.Drives.DriveConfiguration.Messaging;
using Zallevia.Tool.Drives.DriveConfiguration.Model;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.DriveConfiguration
{
    public class DriveConfiguratorViewModel : PropertyChangedBase, IDriveConfiguratorViewModel
    {
        private readonly IDriveComponents _driveComponents;
        private readonly IMessageHub _messageHub;
        private readonly IDriveComponentService _service;
        private readonly DriveComponentSetValidator _validator;
        private DriveComponentSet _componentSet;
        private ConfiguredServoDrive _servoDrive;
        private PartViewModelBase _currentPart;
        private IHostDialogService _hostDialogService;
        private bool _onlineState;
        private int _gearTrainNumerator = 1;
        private int _gearTrainDenominator = 1;

        public DriveConfiguratorViewModel(IDriveComponents driveComponents, IMessageHub messageHub, ITranslationContainer translationContainer,
            IDriveComponentService service, ConfiguredPartFactory partFactory, DriveComponentSetValidator validator)
        {
            _driveComponents = driveComponents;
            _messageHub = messageHub;
            _service = service;
            _validator = validator;
            PartFactory = partFactory;

            ServoDrivePart = new ServoDrivePartViewModel(messageHub, new ServoDriveWizard(messageHub, service, partFactory));
            MotorPart = new MotorPartViewModel(messageHub, new MotorWizard(messageHub, service, partFactory));
            GearPart = new GearPartViewModel(Component.Gear1, messageHub, new GearWizard(messageHub, service, partFactory));
            AxisInternalGearPart = new GearPartViewModel(Component.Gear2, messageHub, new GearWizard(messageHub, service, partFactory));
            AxisExternalGearPart = new GearPartViewModel(Component.Gear3, messageHub, new GearWizard(messageHub, service, partFactory));
            MountingKitPart = new MountingKitPartViewModel(messageHub, new MountingKitWizard(messageHub, service, partFactory));
            AxisMountingKitPart = new MountingKitPartViewModel(messageHub, new MountingKitWizard(messageHub, service, partFactory));
            AxisPart = new AxisPartViewModel(messageHub, new AxisWizard(messageHub, service, partFactory));

            ResetGearTrainRatioCommand = new RelayCommand(_ =>
            {
                GearTrainNumerator = 1;
                GearTrainDenominator = 1;
            });

            // A tile's select command publishes the tile; it becomes the current part and opens its wizard.
            messageHub.Subscribe<PartViewModelBase>(part =>
            {
                CurrentPart = part;
                part?.Activate();
            });

            messageHub.Subscribe<ServoDriveChangedMessage>(m =>
            {
                ServoDrive = m.CurrentServoDrive;
                ServoDriveConfigurationChanged?.Invoke(this, m.CurrentServoDrive);
            });
            messageHub.Subscribe<MotorChangedMessage>(m => MotorConfigurationChanged?.Invoke(this, m.CurrentMotor));
            messageHub.Subscribe<AxisChangedMessage>(m => AxisConfigurationChanged?.Invoke(this, m.CurrentAxis));
            messageHub.Subscribe<GearChangedMessage>(m => GearChanged(m.GearWizard)?.Invoke(this, m.ConfiguredGear));
            messageHub.Subscribe<MountingKitChangedMessage>(m =>
            {
                var changed = m.MountingKitWizard == AxisMountingKitPart.Wizard ? ConnectionShaftConfigurationChanged : MountingKitConfigurationChanged;
                changed?.Invoke(this, m.CurrentMountingKit);
            });

            messageHub.Subscribe<ServoDriveClearedMessage>(_ =>
            {
                ServoDrive = null;
                ServoDriveConfigurationCleared?.Invoke(this, EventArgs.Empty);
            });
            messageHub.Subscribe<MotorClearedMessage>(_ => MotorConfigurationCleared?.Invoke(this, EventArgs.Empty));
            messageHub.Subscribe<AxisClearedMessage>(_ => AxisConfigurationCleared?.Invoke(this, EventArgs.Empty));
            messageHub.Subscribe<GearClearedMessage>(m => GearCleared(m.Wizard)?.Invoke(this, EventArgs.Empty));
            messageHub.Subscribe<MountingKitClearedMessage>(_ => MountingKitConfigurationCleared?.Invoke(this, EventArgs.Empty));
            messageHub.Subscribe<ShowLicenceMessage>(_ => ShowLicense?.Invoke(this, EventArgs.Empty));

            // A part picked in a wizard's list gets the value containers of the configured set, filled from its data sheet.
            messageHub.Subscribe<MotorSelectedMessage>(m => InitializeMotor(m.PayLoad));
            messageHub.Subscribe<GearSelectedMessage>(m => InitializeGear(m.PayLoad, m.Subject as GearWizard));
            messageHub.Subscribe<AxisSelectedMessage>(m => InitializeAxis(m.PayLoad));
        }

        public event EventHandler<ConfiguredServoDrive> ServoDriveConfigurationChanged;
        public event EventHandler<ConfiguredMotor> MotorConfigurationChanged;
        public event EventHandler<ConfiguredAxis> AxisConfigurationChanged;
        public event EventHandler<ConfiguredGear> Gear1ConfigurationChanged;
        public event EventHandler<ConfiguredGear> Gear2ConfigurationChanged;
        public event EventHandler<ConfiguredGear> Gear3ConfigurationChanged;
        public event EventHandler GearTrainConfigurationChanged;
        public event EventHandler<KeyValuePair<ConfiguredAxis, ConfiguredMountingKit>> AxisConfigurationAndMountingKitConfigurationChanged;
        public event EventHandler<KeyValuePair<ConfiguredMotor, ConfiguredMountingKit>> MotorConfigurationAndMountingKitConfigurationChanged;
        public event EventHandler<ConfiguredMountingKit> MountingKitConfigurationChanged;
        public event EventHandler<ConfiguredMountingKit> ConnectionShaftConfigurationChanged;
        public event EventHandler ServoDriveConfigurationCleared;
        public event EventHandler MotorConfigurationCleared;
        public event EventHandler AxisConfigurationCleared;
        public event EventHandler Gear1ConfigurationCleared;
        public event EventHandler Gear2ConfigurationCleared;
        public event EventHandler Gear3ConfigurationCleared;
        public event EventHandler MountingKitConfigurationCleared;
        public event EventHandler ConnectionShaftConfigurationCleared;
        public event EventHandler ShowLicense;

        public ServoDrivePartViewModel ServoDrivePart { get; }
        public MotorPartViewModel MotorPart { get; }
        public GearPartViewModel GearPart { get; }
        public GearPartViewModel AxisInternalGearPart { get; }
        public GearPartViewModel AxisExternalGearPart { get; }
        public MountingKitPartViewModel MountingKitPart { get; }
        public MountingKitPartViewModel AxisMountingKitPart { get; }
        public AxisPartViewModel AxisPart { get; }

        public ConfiguredPartFactory PartFactory { get; }

        public ICommand ResetGearTrainRatioCommand { get; }

        private IEnumerable<PartViewModelBase> Parts => new PartViewModelBase[]
        {
            ServoDrivePart, MotorPart, GearPart, AxisInternalGearPart, AxisExternalGearPart, MountingKitPart, AxisMountingKitPart, AxisPart
        };

        /// <summary>The part whose wizard is open; the view places the wizard beside it.</summary>
        public PartViewModelBase CurrentPart
        {
            get => _currentPart;
            set
            {
                _currentPart = value;
                foreach (var part in Parts)
                {
                    part.IsSelected = part == value;
                }

                OnPropertyChanged(nameof(CurrentPart));
            }
        }

        public IHostDialogService HostDialogService
        {
            get => _hostDialogService;
            set
            {
                _hostDialogService = value;
                foreach (var part in Parts)
                {
                    part.HostDialogService = value;
                }
            }
        }

        public bool OnlineState
        {
            get => _onlineState;
            set
            {
                _onlineState = value;
                foreach (var part in Parts)
                {
                    part.IsOnline = value;
                }

                OnPropertyChanged(nameof(OnlineState));
            }
        }

        public int GearTrainNumerator
        {
            get => _gearTrainNumerator;
            set
            {
                if (SetProperty(ref _gearTrainNumerator, value))
                {
                    GearTrainConfigurationChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public int GearTrainDenominator
        {
            get => _gearTrainDenominator;
            set
            {
                if (SetProperty(ref _gearTrainDenominator, value))
                {
                    GearTrainConfigurationChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>The configured servo drive; its licence button is forwarded as ShowLicense.</summary>
        private ConfiguredServoDrive ServoDrive
        {
            set
            {
                if (_servoDrive != null)
                {
                    _servoDrive.ShowLicence -= OnServoDriveShowLicence;
                }

                _servoDrive = value;
                if (_servoDrive != null)
                {
                    _servoDrive.ShowLicence += OnServoDriveShowLicence;
                }
            }
        }

        private void OnServoDriveShowLicence(object sender, EventArgs e) => ShowLicense?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Shows the given configuration: looks its parts up in the database, hands each configured part (with the set's
        /// value containers) to its tile and checks the drive chain, whose findings the tiles show under their component key.
        /// </summary>
        public void LoadConfiguration(DriveComponentSet components, bool onlineState)
        {
            _componentSet = components;
            OnlineState = onlineState;
            if (components == null)
            {
                return;
            }

            if (_service != null)
            {
                components.Initialize(_service);
            }

            if (components.ServoDrive != null)
            {
                var servoDrive = PartFactory.NewConfiguredServoDrive(components.ServoDrive);
                ServoDrive = servoDrive;
                _messageHub.Publish(new ServoDriveConfiguredMessage(servoDrive));
            }

            if (components.Motor != null)
            {
                var motor = PartFactory.NewConfiguredMotor(components.Motor);
                SetMotorContainers(motor, components);
                _messageHub.Publish(new MotorConfiguredMessage(motor, MotorPart.Wizard));
            }

            LoadGear(components.Gear1, GearPart, components.GearRatioNumerator, components.GearRatioDenominator);
            LoadGear(components.Gear2, AxisInternalGearPart, components.AxisInternalGearRatioNumerator, components.AxisInternalGearRatioDenominator);
            LoadGear(components.Gear3, AxisExternalGearPart, components.AxisExternalGearRatioNumerator, components.AxisExternalGearRatioDenominator);

            if (components.MountingKit != null)
            {
                _messageHub.Publish(new MountingKitConfiguredMessage(PartFactory.NewConfiguredMountingKit(components.MountingKit), MountingKitPart.Wizard));
            }

            if (components.ConnectionShaft != null)
            {
                _messageHub.Publish(new MountingKitConfiguredMessage(PartFactory.NewConfiguredMountingKit(components.ConnectionShaft), AxisMountingKitPart.Wizard));
            }

            if (components.Axis != null)
            {
                var axis = PartFactory.NewConfiguredAxis(components.Axis);
                axis.AxisIdentCode = components.AxisIdentCode;
                axis.Setup = components.AxisSetup;
                axis.UserUnit = components.AxisUserUnit;
                axis.WorkingStrokeWrapper = components.AxisWorkingStroke;
                axis.WorkingStrokeMM = components.AxisWorkingStrokeMM;
                axis.WorkingStrokeU = components.AxisWorkingStrokeU;
                axis.FeedConstant = components.FeedConstant;
                axis.Unlimited = components.Unlimited;
                axis.Reinit();
                _messageHub.Publish(new AxisConfiguredMessage(axis));
            }

            _gearTrainNumerator = components.GearTrainNumerator?.GetAs<int>() ?? 1;
            _gearTrainDenominator = components.GearTrainDenominator?.GetAs<int>() ?? 1;
            OnPropertyChanged(nameof(GearTrainNumerator));
            OnPropertyChanged(nameof(GearTrainDenominator));

            _messageHub.Publish(new UpdateRecommendationsMessage(components));
            Validate();
        }

        /// <summary>Hands each tile the errors and warnings the validator keeps under the tile's component key.</summary>
        private void Validate()
        {
            var result = _validator?.Validate(_driveComponents as IElectricDriveComponents);
            if (result == null)
            {
                return;
            }

            foreach (var part in Parts)
            {
                part.Errors = result.Errors.TryGetValue(part.ComponentIdentifikationKey, out var errors) ? errors : new List<string>();
                part.Warnings = result.Warnings.TryGetValue(part.ComponentIdentifikationKey, out var warnings) ? warnings : new List<string>();
            }
        }

        public void LockAllParts()
        {
            foreach (var part in Parts)
            {
                part.IsLocked = true;
            }
        }

        public void UnlockAllParts()
        {
            foreach (var part in Parts)
            {
                part.IsLocked = false;
            }
        }

        private void LoadGear(IGear gear, GearPartViewModel part, LockableConfigValueContainerWrapper numerator, LockableConfigValueContainerWrapper denominator)
        {
            if (gear == null)
            {
                return;
            }

            var configuredGear = PartFactory.NewConfiguredGear(gear);
            configuredGear.IsInternalGear = part == AxisInternalGearPart;
            configuredGear.GearRatioNumerator = numerator;
            configuredGear.GearRatioDenominator = denominator;
            configuredGear.Reinit();
            _messageHub.Publish(new GearConfiguredMessage(configuredGear, part.Wizard));
        }

        private EventHandler<ConfiguredGear> GearChanged(GearWizard wizard) =>
            wizard == AxisInternalGearPart.Wizard ? Gear2ConfigurationChanged
            : wizard == AxisExternalGearPart.Wizard ? Gear3ConfigurationChanged
            : Gear1ConfigurationChanged;

        private EventHandler GearCleared(GearWizard wizard) =>
            wizard == AxisInternalGearPart.Wizard ? Gear2ConfigurationCleared
            : wizard == AxisExternalGearPart.Wizard ? Gear3ConfigurationCleared
            : Gear1ConfigurationCleared;

        private void InitializeMotor(ConfiguredMotor motor)
        {
            var set = _componentSet;
            if (motor?.Motor == null || set == null)
            {
                return;
            }

            motor.InitializeValueContainers(set.createMotorIdentCode, set.createMotorRatedCurrent, set.createMotorMaxCurrent, set.createMotorRatedVoltage,
                set.createMotorMaxRevolutions, set.createMotorRatedVelocity, set.createMotorTorqueConstant, set.createMotorResistance,
                set.createMotorInductance, set.createMotorRotorInertia, set.createMotorPolePairs, set.createMotorEncoderProtocol,
                set.createMotorBrakeAvailable, set.createMotorTemperatureSensorTyp, set.createMotorTemperatureSensorCharacteristic,
                set.createMotorI2TTimeUser, set.createMotorType, set.createMotorEncoderType, set.createMotorMaxTorque, set.createMotorRatedTorque,
                set.createMotorEMKConstant, set.createMotorComputingTimeMeasuringSystem);
        }

        private void InitializeGear(ConfiguredGear gear, GearWizard wizard)
        {
            var set = _componentSet;
            if (gear?.Gear == null || set == null)
            {
                return;
            }

            if (wizard == AxisInternalGearPart.Wizard)
            {
                gear.InitializeValueContainers(set.CreateGear2Numerator, set.CreateGear2Denominator);
            }
            else if (wizard == AxisExternalGearPart.Wizard)
            {
                gear.InitializeValueContainers(set.CreateGear3Numerator, set.CreateGear3Denominator);
            }
            else
            {
                gear.InitializeValueContainers(set.CreateGear1Numerator, set.CreateGear1Denominator);
            }
        }

        private void InitializeAxis(ConfiguredAxis axis)
        {
            var set = _componentSet;
            if (axis?.Axis == null || set == null)
            {
                return;
            }

            axis.InitializeValueContainers(set.CreateAxisIdentCode, set.CreateSetup, set.CreateUserUnit, set.CreateWorkingStroke,
                set.CreateWorkingStrokeMM, set.CreateWorkingStrokeU, set.CreateFeedConstant, set.CreateUnlimited);
        }

        private static void SetMotorContainers(ConfiguredMotor motor, DriveComponentSet set)
        {
            motor.IdentCode = set.MotorIdentCode;
            motor.RatedCurrent = set.MotorRatedCurrent;
            motor.MaxCurrent = set.MotorMaxCurrent;
            motor.RatedVoltage = set.MotorRatedVoltage;
            motor.MaxRevolutions = set.MotorMaxRevolutions;
            motor.RatedVelocity = set.MotorRatedVelocity;
            motor.TorqueConstant = set.MotorTorqueConstant;
            motor.Resistance = set.MotorResistance;
            motor.Inductance = set.MotorInductance;
            motor.RotorInertia = set.MotorRotorInertia;
            motor.PolePairs = set.MotorPolePairs;
            motor.EncoderProtocol = set.MotorEncoderProtocol;
            motor.BrakeAvailable = set.MotorBrakeAvailable;
            motor.TemperatureSensorTyp = set.MotorTemperatureSensorTyp;
            motor.TemperatureSensorCharacteristic = set.MotorTemperatureSensorCharacteristic;
            motor.MotorI2TTimeUser = set.MotorI2TTimeUser;
            motor.MotorType = set.MotorType;
            motor.EncoderTyp = set.MotorEncoderType;
            motor.MaxTorque = set.MotorMaxTorque;
            motor.RatedTorque = set.MotorRatedTorque;
            motor.EMKConstant = set.MotorEMKConstant;
            motor.ComputingTimeMeasuringSystem = set.ComputingTimeMeasuringSystem;
        }
    }
}
