/*
 * Keeps a drive configurator view model and the electric drive components data model in step,
 * reaching the data model through the logic request delegate each time it is needed. Resume builds
 * a DriveComponentSet of value wrappers from the data model's configuration containers and creates
 * the configurator through the derived class. It then registers messenger handlers, subscribes to
 * data-model and configurator events, and loads the set into the view; Suspend removes those
 * subscriptions again. A user change or clear in the view is copied into the matching data-model
 * container, all parts are locked, and an asynchronous apply or remove call runs whose completion
 * callback unlocks them. Data-model change events rebuild the set through Reload, while
 * _driveConfigurationChanging and _disabled track whether an operation is in flight and whether
 * those events are attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.Drives.DriveConfiguration.Model;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.CustomEventArgs;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Microsoft.Win32;

namespace Zallevia.Tool.Drives.DriveConfiguration
{
    /// <summary>
    /// Derived classes only supply the configurator view model; subscriptions, data flow and
    /// locking all live here. An instance is meant to cycle through Resume and Suspend, and most
    /// members use DriveConfigurator and the delegate's result without null checks, so they assume
    /// Resume has already run.
    /// </summary>
    public abstract class DriveConfigurationHandler : INotifyPropertyChanged
    {
        /// <summary>
        /// Invoked again on every access instead of caching its result, so each read of
        /// DriveComponents sees whatever logic object the delegate returns at that moment; several
        /// methods invoke it more than once within one call.
        /// </summary>
        private LogicRequestDelegate _logicRequestDelegate;
        /// <summary>
        /// Replaced by a new instance on every Resume; Suspend unsubscribes from it but keeps the
        /// reference, so after Suspend it still points to the last view model.
        /// </summary>
        private IDriveConfiguratorViewModel _driveConfigurator;

        private ITranslationContainer _translationContainer;

        /// <summary>
        /// Kept here so it survives configurator replacement: Resume and Reload pass it into
        /// LoadConfiguration, and the property setter pushes changes into an existing configurator.
        /// </summary>
        private bool _onlineState = false;
        private IMessenger _messenger = null;

        private readonly IHostDialogService _hostDialogService;

        /// <summary>
        /// Set to true by LockAllParts and back to false by UnlockAllParts, which runs inside the
        /// completion callbacks of the asynchronous apply and remove calls;
        /// DriveConfigurationChangingRequestMethod answers other modules with this value.
        /// </summary>
        private bool _driveConfigurationChanging = false;
        /// <summary>
        /// Guards the enable and disable messages so that repeated messages of the same kind do
        /// nothing; true means the data-model change events are detached and data-model changes no
        /// longer reload the view.
        /// </summary>
        private bool _disabled = false;

        /// <summary>
        /// Factory class for creating configured parts
        /// </summary>
        protected ConfiguredPartFactory _configuredPartFactory;

        /// <summary>
        /// Holds the set built by the latest CreateComponentSet call; Reload replaces it as a whole
        /// rather than updating it, so any reference to an older set keeps that set's wrappers and
        /// factory lambdas.
        /// </summary>
        private DriveComponentSet _driveComponentSet = null;

        /// <summary>
        /// Called once per Resume; Resume dereferences the result at once to set the host dialog
        /// service, so the implementation must not return null.
        /// </summary>
        protected abstract IDriveConfiguratorViewModel CreateNewDriveConfiguratorViewModel();

        /// <summary>
        /// Only stores the dependencies; the data model is first touched in Resume, so nothing here
        /// requires the logic behind the delegate to be ready.
        /// </summary>
        public DriveConfigurationHandler(LogicRequestDelegate logicRequestDelegate, ITranslationContainer translationContainer,
            IMessenger messenger, IHostDialogService hostDialogService)
        {
            // Goes through the property, whose setter only stores the value, so this has the same
            // effect as assigning the field.
            LogicRequestDelegate = logicRequestDelegate;
            _translationContainer = translationContainer;
            _messenger = messenger;
            _hostDialogService = hostDialogService;
        }

        /// <summary>
        /// Current configurator view contains user given drive settings.
        /// </summary>
        public IDriveConfiguratorViewModel DriveConfigurator
        {
            get => _driveConfigurator;
            set => _driveConfigurator = value;
        }

        /// <summary>
        /// Delegate for Drive Logic 
        /// Attention: if DriveConfigurationHandler is stored for later use you should grant the
        /// livetime of the Drive.Logic!
        /// </summary>
        public LogicRequestDelegate LogicRequestDelegate
        {
            get => _logicRequestDelegate;
            set => _logicRequestDelegate = value;
        }

        /// <summary>
        /// Translation container - stores translation manager and translator and internally manages the
        /// connection between the two.
        /// </summary>
        public ITranslationContainer TranslationContainer
        {
            get => _translationContainer;
            set => _translationContainer = value;
        }

        public IMessenger Messenger
        {
            get => _messenger;
            set => _messenger = value;
        }

        public bool OnlineState
        {
            get => _onlineState;
            // Stores the value first and forwards it only when a configurator exists; otherwise
            // the next Resume or Reload delivers it through LoadConfiguration.
            set
            {
                _onlineState = value;
                if (DriveConfigurator != null)
                {
                    DriveConfigurator.OnlineState = value;
                }
            }
        }

        /// <summary>
        /// AxisConfigurationToDataModel reads the motor factory lambdas from this set, so it has to
        /// be built before any configurator event can fire; Resume builds it before creating the
        /// configurator.
        /// </summary>
        public DriveComponentSet ComponentSet
        {
            get => _driveComponentSet;
            set => _driveComponentSet = value;
        }

        /// <summary>
        /// Subscribes events and passes the current product data to DriveConfigurator.
        /// </summary>
        public void Resume()
        {
            // CreateComponentSet throws InvalidOperationException when no electric drive
            // components are available; thrown here, it leaves no subscription behind because none
            // has been made yet.
            ComponentSet = CreateComponentSet();
            DriveConfigurator = CreateNewDriveConfiguratorViewModel();
            // Handed over before any loading or event wiring, so dialogs the configurator opens
            // while loading or handling events go through the host service.
            DriveConfigurator.HostDialogService = _hostDialogService;
            // The changing request is answered from _driveConfigurationChanging, so other modules
            // can query the state as soon as Resume has registered this handler.
            Messenger.RegisterRequest(MessageTypeDefines.DriveConfigurationChangingRequest, DriveConfigurationChangingRequestMethod);
            Messenger.Register(MessageTypeDefines.DisableDriveConfiguration, DisableDriveConfigurationMethod);
            Messenger.Register(MessageTypeDefines.EnableDriveConfiguration, EnableDriveConfigurationMethod);
            // Attaching ends with Reload, which rebuilds ComponentSet and loads it into the newly
            // created configurator; the LoadConfiguration call that follows loads that same set
            // once more with the current OnlineState.
            AttachDriveComponentEvents();
            DriveConfigurator.LoadConfiguration(ComponentSet, OnlineState);
            // The configurator events are subscribed only after loading, so events the
            // configurator raises while loading the set do not reach these handlers. Every
            // subscription here has a matching removal in Suspend, and a new event needs both.
            DriveConfigurator.ServoDriveConfigurationChanged += ServoConfigurationToDataModel;
            DriveConfigurator.MotorConfigurationChanged += MotorConfigurationToDataModel;
            DriveConfigurator.AxisConfigurationChanged += AxisConfigurationToDataModel;
            DriveConfigurator.Gear1ConfigurationChanged += Gear1ConfigurationToDataModel;
            DriveConfigurator.Gear2ConfigurationChanged += Gear2ConfigurationToDataModel;
            DriveConfigurator.Gear3ConfigurationChanged += Gear3ConfigurationToDataModel;
            DriveConfigurator.AxisConfigurationAndMountingKitConfigurationChanged +=
                AxisConfigurationAndMountingKitConfigurationToDataModel;
            DriveConfigurator.MotorConfigurationAndMountingKitConfigurationChanged +=
                MotorConfigurationAndMountingKitConfigurationToDataModel;
            DriveConfigurator.MountingKitConfigurationChanged += MountingKitConfigurationToDataModel;
            // The connection shaft change shares the mounting kit handler, so a configured
            // connection shaft is written into MountingKitConfigurationContainer and applied
            // through ApplyMountingKitConfigurationContainerAsync.
            DriveConfigurator.ConnectionShaftConfigurationChanged += MountingKitConfigurationToDataModel;
            // The servo drive clear event is wired to a handler that throws instead of removing
            // anything.
            DriveConfigurator.ServoDriveConfigurationCleared += OnServoDriveConfigurationCleared;
            DriveConfigurator.MotorConfigurationCleared += OnMotorConfigurationCleared;
            DriveConfigurator.AxisConfigurationCleared += OnAxisConfigurationCleared;
            DriveConfigurator.Gear1ConfigurationCleared += OnGear1ConfigurationCleared;
            DriveConfigurator.Gear2ConfigurationCleared += OnGear2ConfigurationCleared;
            DriveConfigurator.Gear3ConfigurationCleared += OnGear3ConfigurationCleared;
            DriveConfigurator.MountingKitConfigurationCleared += OnMountingKitConfigurationCleared;
            DriveConfigurator.ConnectionShaftConfigurationCleared += OnConnectionShaftConfigurationCleared;
            DriveConfigurator.ShowLicense += DriveConfigurator_ShowLicense;
            DriveConfigurator.GearTrainConfigurationChanged += OnGearTrainConfigurationChanged;
            // Raised last, so bindings that react to DriveConfigurator see an instance that is
            // already loaded and fully wired.
            OnPropertyChanged(nameof(DriveConfigurator));
        }

        /// <summary>
        /// Copies the configurator's gear train ratio into the two tool parameters as integers,
        /// numerator first; for example, a configurator showing 3 over 1 sets the numerator
        /// parameter to 3 and the denominator to 1. Unlike the part handlers it neither locks the
        /// parts nor raises Applying. If the data model raises GearTrainChanged as a result while
        /// the data-model events are attached, the view reloads.
        /// </summary>
        private void OnGearTrainConfigurationChanged(object sender, EventArgs e)
        {
            // Requires the logic's DriveComponents to implement IElectricDriveComponents, since
            // the result of the cast is used directly.
            IElectricDriveComponents driveComponents = LogicRequestDelegate().DriveComponents as IElectricDriveComponents;
            driveComponents.GearTrainNumeratorToolParameter.SetAs<int>(DriveConfigurator.GearTrainNumerator);
            driveComponents.GearTrainDenominatorToolParameter.SetAs<int>(DriveConfigurator.GearTrainDenominator);
        }

        /// <summary>
        /// Enables drive configuration.
        /// </summary>
        private void EnableDriveConfigurationMethod(IMessageArgs obj)
        {
            // Only acts after an earlier disable, so an enable message on its own or a second
            // enable in a row neither reattaches nor reloads.
            if (!_disabled)
            {
                return;
            }
            _disabled = false;
            // Detaching first keeps each handler attached only once; Attach then reloads, so
            // data-model changes made while disabled reach the view.
            DetachDriveComponentEvents();
            AttachDriveComponentEvents();
        }

        /// <summary>
        /// Disables drive configuration.
        /// </summary>
        private void DisableDriveConfigurationMethod(IMessageArgs obj)
        {
            // A second disable message in a row is ignored.
            if (_disabled)
            {
                return;
            }
            _disabled = true;
            // Only the path from the data model to the view is cut; the configurator events stay
            // subscribed, so user edits still flow into the data model while disabled.
            DetachDriveComponentEvents();
        }

        /// <summary>
        /// Both data-model events lead to the same handler, which rebuilds the whole set. When
        /// DriveComponents is null nothing is subscribed, yet Reload still runs and
        /// CreateComponentSet then throws InvalidOperationException.
        /// </summary>
        private void AttachDriveComponentEvents()
        {
            if (LogicRequestDelegate().DriveComponents != null)
            {
                (LogicRequestDelegate().DriveComponents as IElectricDriveComponents).GearTrainChanged += DriveComponentsConfigurationContainerChanged;
                LogicRequestDelegate().DriveComponents.ConfigurationContainerChanged += DriveComponentsConfigurationContainerChanged;
            }
            Reload();
        }

        /// <summary>
        /// If Drive-Configuration is changing detour the boolean state.
        /// </summary>
        /// <param name="requestMessageArgs"></param>
        private void DriveConfigurationChangingRequestMethod(RequestMessageArgs<bool> requestMessageArgs)
        {
            // Answers synchronously with the current flag, which is true from a LockAllParts call
            // until the matching UnlockAllParts.
            requestMessageArgs.AnswerMethod(_driveConfigurationChanging);
        }

        /// <summary>
        /// Unsubscribes event and clears current drive configurator.
        /// </summary>
        public void Suspend()
        {
            // Reverses Resume and must only follow it, since DriveConfigurator and the delegate's
            // DriveComponents are dereferenced without null checks. _disabled is not reset here,
            // and Resume attaches the data-model events whatever its value.
            Messenger.DeregisterRequest(MessageTypeDefines.DriveConfigurationChangingRequest, DriveConfigurationChangingRequestMethod);
            Messenger.Deregister(MessageTypeDefines.DisableDriveConfiguration, DisableDriveConfigurationMethod);
            Messenger.Deregister(MessageTypeDefines.EnableDriveConfiguration, EnableDriveConfigurationMethod);
            // Detach removes GearTrainChanged only when DriveComponents is not null; the removal
            // after the Gear3 line repeats it without that check, so Suspend expects the logic to
            // still have drive components.
            DetachDriveComponentEvents();
            DriveConfigurator.ServoDriveConfigurationChanged -= ServoConfigurationToDataModel;
            DriveConfigurator.MotorConfigurationChanged -= MotorConfigurationToDataModel;
            DriveConfigurator.AxisConfigurationChanged -= AxisConfigurationToDataModel;
            DriveConfigurator.Gear1ConfigurationChanged -= Gear1ConfigurationToDataModel;
            DriveConfigurator.Gear2ConfigurationChanged -= Gear2ConfigurationToDataModel;
            DriveConfigurator.Gear3ConfigurationChanged -= Gear3ConfigurationToDataModel;
            (LogicRequestDelegate().DriveComponents as IElectricDriveComponents).GearTrainChanged -= DriveComponentsConfigurationContainerChanged;
            DriveConfigurator.MountingKitConfigurationChanged -=
                MountingKitConfigurationToDataModel;
            DriveConfigurator.AxisConfigurationAndMountingKitConfigurationChanged -=
                AxisConfigurationAndMountingKitConfigurationToDataModel;
            DriveConfigurator.MotorConfigurationAndMountingKitConfigurationChanged -=
                MotorConfigurationAndMountingKitConfigurationToDataModel;
            DriveConfigurator.ConnectionShaftConfigurationChanged -= MountingKitConfigurationToDataModel;
            DriveConfigurator.ServoDriveConfigurationCleared -= OnServoDriveConfigurationCleared;
            DriveConfigurator.MotorConfigurationCleared -= OnMotorConfigurationCleared;
            DriveConfigurator.AxisConfigurationCleared -= OnAxisConfigurationCleared;
            DriveConfigurator.Gear1ConfigurationCleared -= OnGear1ConfigurationCleared;
            DriveConfigurator.Gear2ConfigurationCleared -= OnGear2ConfigurationCleared;
            DriveConfigurator.Gear3ConfigurationCleared -= OnGear3ConfigurationCleared;
            DriveConfigurator.MountingKitConfigurationCleared -= OnMountingKitConfigurationCleared;
            DriveConfigurator.ConnectionShaftConfigurationCleared -= OnConnectionShaftConfigurationCleared;
            DriveConfigurator.ShowLicense -= DriveConfigurator_ShowLicense;
            DriveConfigurator.GearTrainConfigurationChanged -= OnGearTrainConfigurationChanged;
        }

        /// <summary>
        /// Detaches from whatever DriveComponents object the delegate returns now; this has to be
        /// the object Attach subscribed to for the handlers to come off it.
        /// </summary>
        private void DetachDriveComponentEvents()
        {
            if (LogicRequestDelegate().DriveComponents != null)
            {
                (LogicRequestDelegate().DriveComponents as IElectricDriveComponents).GearTrainChanged -= DriveComponentsConfigurationContainerChanged;
                LogicRequestDelegate().DriveComponents.ConfigurationContainerChanged -=
                    DriveComponentsConfigurationContainerChanged;
            }
        }

        /// <summary>
        /// Load the data model properties and create the Wrap-Models 
        /// </summary>
        private DriveComponentSet CreateComponentSet()
        {
            //collect current data model properties
            var driveComponents = LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents;
            // Throws when the delegate is null, returns null, has no DriveComponents, or its
            // DriveComponents is not electric; Resume, Reload and, through Reload,
            // AttachDriveComponentEvents let the exception propagate.
            if (driveComponents == null) throw new InvalidOperationException($"CreateComponentSet called without a valid DriveComponents object");

            // Each container is read once here and captured by the lambdas below. Any of them may
            // be null; the wrapper builders use null-conditional access, so a missing container
            // yields a wrapper built from null metadata and a null source value.
            var servoDriveConfigurationContainer = driveComponents.ServoDriveConfigurationContainer;
            var motorConfigurationContainer = driveComponents.MotorConfigurationContainer;
            var axisConfigurationContainer = driveComponents.AxisConfigurationContainer;
            var mountingKitConfigurationContainer = driveComponents.MountingKitConfigurationContainer;
            var connectionShaftConfigurationContainer = driveComponents.ConnectionShaftConfigurationContainer;
            var gear1ConfigurationContainer = driveComponents.Gear1ConfigurationContainer;
            var gear2ConfigurationContainer = driveComponents.Gear2ConfigurationContainer;
            var gear3ConfigurationContainer = driveComponents.Gear3ConfigurationContainer;
            var gearTrainNumerator = driveComponents.GearTrainNumeratorToolParameter;
            var gearTrainDenominator = driveComponents.GearTrainDenominatorToolParameter;

            // Identifiers are read with null propagation, so a part with no selection, for example
            // no motor, passes null for its id. The three gears supply IdentificationId while the
            // other parts supply Id, and the connection shaft id comes from the MountingKit of its
            // own container and is passed last.
            var driveComponentSet = new DriveComponentSet(servoDriveConfigurationContainer?.ServoDrive?.Id, motorConfigurationContainer?.Motor?.Id,
                axisConfigurationContainer?.Axis?.Id, mountingKitConfigurationContainer?.MountingKit?.Id,
                gear1ConfigurationContainer?.Gear?.IdentificationId, gear2ConfigurationContainer?.Gear?.IdentificationId, gear3ConfigurationContainer?.Gear?.IdentificationId,
                connectionShaftConfigurationContainer?.MountingKit?.Id);
            // Each property gets a newly built wrapper holding the container's current value; the
            // same builder methods are reused by the lambdas below.
            driveComponentSet.MotorIdentCode = CreateMotorIdentCodeWrapper(motorConfigurationContainer);
            driveComponentSet.MotorRatedCurrent = CreateMotorRatedCurrentWrapper(motorConfigurationContainer);
            driveComponentSet.MotorMaxCurrent = CreateMotorMaxCurrentWrapper(motorConfigurationContainer);
            driveComponentSet.MotorRatedVoltage = CreateMotorRatedVoltageWrapper(motorConfigurationContainer);
            driveComponentSet.MotorMaxRevolutions = CreateMotorMaxRevolutionsWrapper(motorConfigurationContainer);
            driveComponentSet.MotorRatedVelocity = CreateMotorRatedVelocityWrapper(motorConfigurationContainer);
            driveComponentSet.MotorTorqueConstant = CreateMotorTorqueConstantWrapper(motorConfigurationContainer);
            driveComponentSet.MotorResistance = CreateMotorResistanceWrapper(motorConfigurationContainer);
            driveComponentSet.MotorInductance = CreateMotorInductanceWrapper(motorConfigurationContainer);
            driveComponentSet.MotorRotorInertia = CreateMotorRotorInertiaWrapper(motorConfigurationContainer);
            driveComponentSet.MotorPolePairs = CreateMotorPolePairsWrapper(motorConfigurationContainer);
            driveComponentSet.MotorEncoderProtocol = CreateMotorEncoderTypWrapper(motorConfigurationContainer);
            driveComponentSet.MotorBrakeAvailable = CreateMotorBrakeAvailableWrapper(motorConfigurationContainer);
            driveComponentSet.MotorTemperatureSensorTyp = CreateMotorTemperatureSensorTypWrapper(motorConfigurationContainer);
            driveComponentSet.MotorTemperatureSensorCharacteristic =
                CreateMotorTemperatureSensorCharacteristicWrapper(motorConfigurationContainer);
            driveComponentSet.MotorI2TTimeUser = CreateMotorI2TTimeUserWrapper(motorConfigurationContainer);
            driveComponentSet.MotorType = CreateMotorTypeWrapper(motorConfigurationContainer);
            driveComponentSet.MotorEncoderType = CreateMotorEncoderTypeWrapper(motorConfigurationContainer);
            driveComponentSet.MotorMaxTorque = CreateMotorMaxTorqueWrapper(motorConfigurationContainer);
            driveComponentSet.MotorRatedTorque = CreateMotorRatedTorqueWrapper(motorConfigurationContainer);
            driveComponentSet.MotorEMKConstant = CreateMotorEMKConastantWrapper(motorConfigurationContainer);
            driveComponentSet.ComputingTimeMeasuringSystem = CreatMotorComputingTimeMeasuringSystemWrapper(motorConfigurationContainer);

            // These lambdas capture the motor container object read above, so a wrapper they build
            // later reads that object at call time, not a container the data model may hold after
            // a replacement. Reload builds new lambdas from the current containers, and
            // AxisConfigurationToDataModel passes them to
            // ConfiguredMotor.InitializeValueContainers.
            driveComponentSet.createMotorIdentCode = () => { return CreateMotorIdentCodeWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorRatedCurrent = () => { return CreateMotorRatedCurrentWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorMaxCurrent = () => { return CreateMotorMaxCurrentWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorRatedVoltage = () => { return CreateMotorRatedVoltageWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorMaxRevolutions = () => { return CreateMotorMaxRevolutionsWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorRatedVelocity = () => { return CreateMotorRatedVelocityWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorTorqueConstant = () => { return CreateMotorTorqueConstantWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorResistance = () => { return CreateMotorResistanceWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorInductance = () => { return CreateMotorInductanceWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorRotorInertia = () => { return CreateMotorRotorInertiaWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorPolePairs = () => { return CreateMotorPolePairsWrapper(motorConfigurationContainer); };
            // createMotorEncoderProtocol calls CreateMotorEncoderTypWrapper, which reads
            // MotorEncoderProtocol, while createMotorEncoderType calls
            // CreateMotorEncoderTypeWrapper, which reads MotorEncoderType; the two builder names
            // differ by a single letter.
            driveComponentSet.createMotorEncoderProtocol = () => { return CreateMotorEncoderTypWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorBrakeAvailable = () => { return CreateMotorBrakeAvailableWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorTemperatureSensorTyp = () => { return CreateMotorTemperatureSensorTypWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorTemperatureSensorCharacteristic = () =>
            {
                return CreateMotorTemperatureSensorCharacteristicWrapper(motorConfigurationContainer);
            };
            driveComponentSet.createMotorI2TTimeUser = () => { return CreateMotorI2TTimeUserWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorType = () => { return CreateMotorTypeWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorEncoderType = () => { return CreateMotorEncoderTypeWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorMaxTorque = () => { return CreateMotorMaxTorqueWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorRatedTorque = () => { return CreateMotorRatedTorqueWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorEMKConstant = () => { return CreateMotorEMKConastantWrapper(motorConfigurationContainer); };
            driveComponentSet.createMotorComputingTimeMeasuringSystem =
                () => { return CreatMotorComputingTimeMeasuringSystemWrapper(motorConfigurationContainer); };

            // Axis values come from the axis container; gear 1 feeds the GearRatio pair, gear 2
            // the AxisInternal pair, gear 3 the AxisExternal pair, and the gear train pair comes
            // from the two tool parameters.
            driveComponentSet.AxisIdentCode = CreateAxisIdentCodeConfigValueContainerWrapper(axisConfigurationContainer);
            driveComponentSet.AxisSetup = CreateAxisSetupConfigValueContainerWrapper(axisConfigurationContainer);
            driveComponentSet.AxisUserUnit = CreateAxisUserUnitConfigValueContainerWrapper(axisConfigurationContainer);
            driveComponentSet.AxisWorkingStroke = CreateAxisWorkingStrokeWrapper(axisConfigurationContainer);
            driveComponentSet.AxisWorkingStrokeMM = CreateAxisWorkingStrokeMmWrapper(axisConfigurationContainer);
            driveComponentSet.AxisWorkingStrokeU = CreateAxisWorkingStrokeUWrapper(axisConfigurationContainer);
            driveComponentSet.FeedConstant = CreateFeedConstantWrapper(axisConfigurationContainer);
            driveComponentSet.Unlimited = CreateUnlimitedWrapper(axisConfigurationContainer);
            driveComponentSet.GearRatioNumerator = CreateGearRatioNumeratorWrapper(gear1ConfigurationContainer);
            driveComponentSet.GearRatioDenominator = CreateGearRatioDenominatorWrapper(gear1ConfigurationContainer);
            driveComponentSet.AxisInternalGearRatioNumerator = CreateAxisInternalGearRatioNumeratorWrapper(gear2ConfigurationContainer);
            driveComponentSet.AxisInternalGearRatioDenominator = CreateAxisInternalGearRatioDenominatorWrapper(gear2ConfigurationContainer);
            driveComponentSet.AxisExternalGearRatioNumerator = CreateAxisExternalGearRatioNumeratorWrapper(gear3ConfigurationContainer);
            driveComponentSet.AxisExternalGearRatioDenominator = CreateAxisExternalGearRatioDenominatorWrapper(gear3ConfigurationContainer);
            driveComponentSet.GearTrainNumerator = CreateGearTrainNumeratorWrapper(gearTrainNumerator);
            driveComponentSet.GearTrainDenominator = CreateGearTrainDenominatorWrapper(gearTrainDenominator);

            // Same capture rule as the motor lambdas; the names differ from the property names
            // above, for example CreateSetup builds the AxisSetup wrapper and CreateGear1Numerator
            // the GearRatioNumerator wrapper.
            driveComponentSet.CreateAxisIdentCode = () => { return CreateAxisIdentCodeConfigValueContainerWrapper(axisConfigurationContainer); };
            driveComponentSet.CreateSetup = () => { return CreateAxisSetupConfigValueContainerWrapper(axisConfigurationContainer); };
            driveComponentSet.CreateUserUnit = () => { return CreateAxisUserUnitConfigValueContainerWrapper(axisConfigurationContainer); };
            driveComponentSet.CreateWorkingStroke = () => { return CreateAxisWorkingStrokeWrapper(axisConfigurationContainer); };
            driveComponentSet.CreateWorkingStrokeMM = () => { return CreateAxisWorkingStrokeMmWrapper(axisConfigurationContainer); };
            driveComponentSet.CreateWorkingStrokeU = () => { return CreateAxisWorkingStrokeUWrapper(axisConfigurationContainer); };
            driveComponentSet.CreateFeedConstant = () => { return CreateFeedConstantWrapper(axisConfigurationContainer); };
            driveComponentSet.CreateUnlimited = () => { return CreateUnlimitedWrapper(axisConfigurationContainer); };
            driveComponentSet.CreateGear1Numerator = () => { return CreateGearRatioNumeratorWrapper(gear1ConfigurationContainer); };
            driveComponentSet.CreateGear1Denominator = () => { return CreateGearRatioDenominatorWrapper(gear1ConfigurationContainer); };
            driveComponentSet.CreateGear2Numerator = () => { return CreateAxisInternalGearRatioNumeratorWrapper(gear2ConfigurationContainer); };
            driveComponentSet.CreateGear2Denominator = () => { return CreateAxisInternalGearRatioDenominatorWrapper(gear2ConfigurationContainer); };
            driveComponentSet.CreateGear3Numerator = () => { return CreateAxisExternalGearRatioNumeratorWrapper(gear3ConfigurationContainer); };
            driveComponentSet.CreateGear3Denominator = () => { return CreateAxisExternalGearRatioDenominatorWrapper(gear3ConfigurationContainer); };
            driveComponentSet.CreateGearTrainNumerator = () => { return CreateGearTrainNumeratorWrapper(gearTrainNumerator); };
            driveComponentSet.CreateGearTrainDenominator = () => { return CreateGearTrainDenominatorWrapper(gearTrainDenominator); };

            // The set is returned without being stored; each caller assigns it to ComponentSet
            // itself.
            return driveComponentSet;
        }

        /// <summary>
        /// Builds a unit-aware value container from the parameter's info, user-unit converter and
        /// selected physical unit, wraps it with the translation container, then copies the
        /// parameter's current value in. With a null parameter all three arguments are null and
        /// SetValueOf receives null.
        /// </summary>
        private ConfigValueContainerWrapper CreateGearTrainNumeratorWrapper(IToolParameter gearTrainNumerator)
        {
            ConfigValueContainerWrapper wrapper = new ConfigValueContainerWrapper(ConfigValueContainerFactory.Create(gearTrainNumerator?.ParameterInfo, gearTrainNumerator?.UserUnitConverter, gearTrainNumerator?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(gearTrainNumerator);
            return wrapper;
        }

        /// <summary>
        /// Same construction as the numerator wrapper, fed from the denominator tool parameter.
        /// </summary>
        private ConfigValueContainerWrapper CreateGearTrainDenominatorWrapper(IToolParameter gearTrainDenominator)
        {
            ConfigValueContainerWrapper wrapper = new ConfigValueContainerWrapper(ConfigValueContainerFactory.Create(gearTrainDenominator?.ParameterInfo, gearTrainDenominator?.UserUnitConverter, gearTrainDenominator?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(gearTrainDenominator);
            return wrapper;
        }

        /// <summary>
        /// Every motor builder follows this pattern: metadata from one member of the motor
        /// container, then SetValueOf from that same member. Only the wrapper class differs:
        /// Lockable for most, InternalLockable for encoder type, max torque, rated torque and EMK
        /// constant, and Internal for the computing time.
        /// </summary>
        private LockableConfigValueContainerWrapper CreateMotorTypeWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorType?.ParameterInfo,
                    motorConfigurationContainer?.MotorType?.UserUnitConverter, motorConfigurationContainer?.MotorType?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorType);
            return wrapper;
        }
        
        /// <summary>
        /// InternalLockable wrapper over MotorEncoderType; this is the builder behind
        /// MotorEncoderType and createMotorEncoderType.
        /// </summary>
        private InternalLockableConfigValueContainerWrapper CreateMotorEncoderTypeWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            InternalLockableConfigValueContainerWrapper wrapper = new InternalLockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorEncoderType?.ParameterInfo,
                    motorConfigurationContainer?.MotorEncoderType?.UserUnitConverter, motorConfigurationContainer?.MotorEncoderType?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorEncoderType);
            return wrapper;
        }

        /// <summary>
        /// InternalLockable wrapper over MotorMaxTorque, following the common motor builder
        /// pattern.
        /// </summary>
        private InternalLockableConfigValueContainerWrapper CreateMotorMaxTorqueWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            InternalLockableConfigValueContainerWrapper wrapper =
                new InternalLockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorMaxTorque?.ParameterInfo,
                    motorConfigurationContainer?.MotorMaxTorque?.UserUnitConverter, motorConfigurationContainer?.MotorMaxTorque?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorMaxTorque);
            return wrapper;
        }
        
        /// <summary>
        /// InternalLockable wrapper over MotorRatedTorque, following the common motor builder
        /// pattern.
        /// </summary>
        private InternalLockableConfigValueContainerWrapper CreateMotorRatedTorqueWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            InternalLockableConfigValueContainerWrapper wrapper =
                new InternalLockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorRatedTorque?.ParameterInfo,
                    motorConfigurationContainer?.MotorRatedTorque?.UserUnitConverter, motorConfigurationContainer?.MotorRatedTorque?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorRatedTorque);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateMotorI2TTimeUserWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorI2TTimeUser?.ParameterInfo,
                    motorConfigurationContainer?.MotorI2TTimeUser?.UserUnitConverter, motorConfigurationContainer?.MotorI2TTimeUser?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorI2TTimeUser);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateMotorTemperatureSensorCharacteristicWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorTemperatureSensorCharacteristic?.ParameterInfo,
                    motorConfigurationContainer?.MotorTemperatureSensorCharacteristic?.UserUnitConverter, motorConfigurationContainer?.MotorTemperatureSensorCharacteristic?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorTemperatureSensorCharacteristic);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateMotorTemperatureSensorTypWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorTemperatureSensorTyp?.ParameterInfo,
                    motorConfigurationContainer?.MotorTemperatureSensorTyp?.UserUnitConverter, motorConfigurationContainer?.MotorTemperatureSensorTyp?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorTemperatureSensorTyp);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateMotorBrakeAvailableWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorBrakeAvailable?.ParameterInfo,
                    motorConfigurationContainer?.MotorBrakeAvailable?.UserUnitConverter, motorConfigurationContainer?.MotorBrakeAvailable?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorBrakeAvailable);
            return wrapper;
        }

        /// <summary>
        /// Despite the name ending in Typ, this builder reads MotorEncoderProtocol and feeds
        /// MotorEncoderProtocol in the set.
        /// </summary>
        private LockableConfigValueContainerWrapper CreateMotorEncoderTypWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorEncoderProtocol?.ParameterInfo,
                    motorConfigurationContainer?.MotorEncoderProtocol?.UserUnitConverter, motorConfigurationContainer?.MotorEncoderProtocol?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorEncoderProtocol);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateMotorPolePairsWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorPolePairs?.ParameterInfo,
                    motorConfigurationContainer?.MotorPolePairs?.UserUnitConverter, motorConfigurationContainer?.MotorPolePairs?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorPolePairs);
            return wrapper;
        }

        /// <summary>
        /// The only builder that passes alternatveUnitText, here "kgcm²"; it is a named argument,
        /// so its position in Create's parameter list does not matter.
        /// </summary>
        private LockableConfigValueContainerWrapper CreateMotorRotorInertiaWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorRotorInertia?.ParameterInfo,
                    motorConfigurationContainer?.MotorRotorInertia?.UserUnitConverter, motorConfigurationContainer?.MotorRotorInertia?.SelectedPhysicalUnitDefinition, alternatveUnitText: "kgcm²"), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorRotorInertia);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateMotorInductanceWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorInductance?.ParameterInfo,
                    motorConfigurationContainer?.MotorInductance?.UserUnitConverter, motorConfigurationContainer?.MotorInductance?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorInductance);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateMotorResistanceWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorResistance?.ParameterInfo,
                    motorConfigurationContainer?.MotorResistance?.UserUnitConverter, motorConfigurationContainer?.MotorResistance?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorResistance);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateMotorTorqueConstantWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorTorqueConstant?.ParameterInfo,
                    motorConfigurationContainer?.MotorTorqueConstant?.UserUnitConverter, motorConfigurationContainer?.MotorTorqueConstant?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorTorqueConstant);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateMotorRatedVelocityWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorRatedVelocity?.ParameterInfo,
                    motorConfigurationContainer?.MotorRatedVelocity?.UserUnitConverter, motorConfigurationContainer?.MotorRatedVelocity?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorRatedVelocity);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateMotorMaxRevolutionsWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorMaxRevolutions?.ParameterInfo,
                    motorConfigurationContainer?.MotorMaxRevolutions?.UserUnitConverter, motorConfigurationContainer?.MotorMaxRevolutions?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorMaxRevolutions);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateMotorRatedVoltageWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorRatedVoltage?.ParameterInfo,
                    motorConfigurationContainer?.MotorRatedVoltage?.UserUnitConverter, motorConfigurationContainer?.MotorRatedVoltage?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorRatedVoltage);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateMotorMaxCurrentWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorMaxCurrent?.ParameterInfo,
                    motorConfigurationContainer?.MotorMaxCurrent?.UserUnitConverter, motorConfigurationContainer?.MotorMaxCurrent?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorMaxCurrent);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateMotorRatedCurrentWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorRatedCurrent?.ParameterInfo,
                    motorConfigurationContainer?.MotorRatedCurrent?.UserUnitConverter, motorConfigurationContainer?.MotorRatedCurrent?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorRatedCurrent);
            return wrapper;
        }

        /// <summary>
        /// The EMK container this wrapper reads may have been filled from the torque constant
        /// instead, depending on the rule in MotorConfigurationToMotorContainer.
        /// </summary>
        private InternalLockableConfigValueContainerWrapper CreateMotorEMKConastantWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            InternalLockableConfigValueContainerWrapper wrapper =
                new InternalLockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorEMKConstant?.ParameterInfo,
                    motorConfigurationContainer?.MotorEMKConstant?.UserUnitConverter, motorConfigurationContainer?.MotorEMKConstant?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorEMKConstant);
            return wrapper;
        }

        /// <summary>
        /// The only motor value wrapped in a plain InternalConfigValueContainerWrapper; note the
        /// builder's name begins with Creat.
        /// </summary>
        private InternalConfigValueContainerWrapper CreatMotorComputingTimeMeasuringSystemWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            InternalConfigValueContainerWrapper wrapper =
                new InternalConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorComputingTimeMeasuringSystem?.ParameterInfo,
                    motorConfigurationContainer?.MotorComputingTimeMeasuringSystem?.UserUnitConverter, motorConfigurationContainer?.MotorComputingTimeMeasuringSystem?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorComputingTimeMeasuringSystem);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateMotorIdentCodeWrapper(IMotorConfigurationContainer motorConfigurationContainer)
        {
            LockableConfigValueContainerWrapper wrapper =
                new LockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(motorConfigurationContainer?.MotorIdentCode?.ParameterInfo,
                    motorConfigurationContainer?.MotorIdentCode?.UserUnitConverter, motorConfigurationContainer?.MotorIdentCode?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(motorConfigurationContainer?.MotorIdentCode);
            return wrapper;
        }

        /// <summary>
        /// The three gears share one container shape, GearNumeratorConfigValueContainer and
        /// GearDenominatorConfigValueContainer, so the six gear builders differ only in which gear
        /// container they are given.
        /// </summary>
        private LockableConfigValueContainerWrapper CreateAxisExternalGearRatioDenominatorWrapper(IGearConfigurationContainer gear3ConfigurationContainer)
        {
            var wrapper = new LockableConfigValueContainerWrapper(ConfigValueContainerFactory
                .Create(gear3ConfigurationContainer?.GearDenominatorConfigValueContainer?.ParameterInfo,
                    gear3ConfigurationContainer?.GearDenominatorConfigValueContainer?.UserUnitConverter,
                    gear3ConfigurationContainer?.GearDenominatorConfigValueContainer?.SelectedPhysicalUnitDefinition),
                TranslationContainer);
            wrapper.SetValueOf(gear3ConfigurationContainer?.GearDenominatorConfigValueContainer);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateAxisExternalGearRatioNumeratorWrapper(IGearConfigurationContainer gear3ConfigurationContainer)
        {
            var wrapper = new LockableConfigValueContainerWrapper(ConfigValueContainerFactory
                .Create(gear3ConfigurationContainer?.GearNumeratorConfigValueContainer?.ParameterInfo,
                    gear3ConfigurationContainer?.GearNumeratorConfigValueContainer?.UserUnitConverter,
                    gear3ConfigurationContainer?.GearNumeratorConfigValueContainer?.SelectedPhysicalUnitDefinition),
                TranslationContainer);
            wrapper.SetValueOf(gear3ConfigurationContainer?.GearNumeratorConfigValueContainer);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateAxisInternalGearRatioDenominatorWrapper(IGearConfigurationContainer gear2ConfigurationContainer)
        {
            var wrapper = new LockableConfigValueContainerWrapper(ConfigValueContainerFactory
                .Create(gear2ConfigurationContainer?.GearDenominatorConfigValueContainer?.ParameterInfo,
                    gear2ConfigurationContainer?.GearDenominatorConfigValueContainer?.UserUnitConverter,
                    gear2ConfigurationContainer?.GearDenominatorConfigValueContainer?.SelectedPhysicalUnitDefinition),
                TranslationContainer);
            wrapper.SetValueOf(gear2ConfigurationContainer?.GearDenominatorConfigValueContainer);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateAxisInternalGearRatioNumeratorWrapper(IGearConfigurationContainer gear2ConfigurationContainer)
        {
            var wrapper = new LockableConfigValueContainerWrapper(ConfigValueContainerFactory
                .Create(gear2ConfigurationContainer?.GearNumeratorConfigValueContainer?.ParameterInfo,
                    gear2ConfigurationContainer?.GearNumeratorConfigValueContainer?.UserUnitConverter,
                    gear2ConfigurationContainer?.GearNumeratorConfigValueContainer?.SelectedPhysicalUnitDefinition),
                TranslationContainer);
            wrapper.SetValueOf(gear2ConfigurationContainer?.GearNumeratorConfigValueContainer);
            return wrapper;
        }

        /// <summary>
        /// Gear 1 builders carry the plain GearRatio names, while gears 2 and 3 use the
        /// AxisInternal and AxisExternal names.
        /// </summary>
        private LockableConfigValueContainerWrapper CreateGearRatioDenominatorWrapper(IGearConfigurationContainer gear1ConfigurationContainer)
        {
            var wrapper = new LockableConfigValueContainerWrapper(ConfigValueContainerFactory
                .Create(gear1ConfigurationContainer?.GearDenominatorConfigValueContainer?.ParameterInfo,
                    gear1ConfigurationContainer?.GearDenominatorConfigValueContainer?.UserUnitConverter,
                    gear1ConfigurationContainer?.GearDenominatorConfigValueContainer?.SelectedPhysicalUnitDefinition),
                TranslationContainer);
            wrapper.SetValueOf(gear1ConfigurationContainer?.GearDenominatorConfigValueContainer);
            return wrapper;
        }

        private LockableConfigValueContainerWrapper CreateGearRatioNumeratorWrapper(IGearConfigurationContainer gear1ConfigurationContainer)
        {
            var wrapper = new LockableConfigValueContainerWrapper(ConfigValueContainerFactory
                .Create(gear1ConfigurationContainer?.GearNumeratorConfigValueContainer?.ParameterInfo,
                    gear1ConfigurationContainer?.GearNumeratorConfigValueContainer?.UserUnitConverter,
                    gear1ConfigurationContainer?.GearNumeratorConfigValueContainer?.SelectedPhysicalUnitDefinition),
                TranslationContainer);
            wrapper.SetValueOf(gear1ConfigurationContainer?.GearNumeratorConfigValueContainer);
            return wrapper;
        }

        /// <summary>
        /// Plain ConfigValueContainerWrapper over UnlimitedConfigValueContainer.
        /// </summary>
        private ConfigValueContainerWrapper CreateUnlimitedWrapper(IAxisConfigurationContainer axisConfigurationContainer)
        {
            ConfigValueContainerWrapper wrapper =
                new ConfigValueContainerWrapper(ConfigValueContainerFactory.Create(axisConfigurationContainer?.UnlimitedConfigValueContainer?.ParameterInfo,
                    axisConfigurationContainer?.UnlimitedConfigValueContainer?.UserUnitConverter, axisConfigurationContainer?.UnlimitedConfigValueContainer?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(axisConfigurationContainer?.UnlimitedConfigValueContainer);
            return wrapper;
        }

        /// <summary>
        /// Reads FeedConstantInternalConfigValueContainer and wraps it as InternalLockable.
        /// </summary>
        private InternalLockableConfigValueContainerWrapper CreateFeedConstantWrapper(IAxisConfigurationContainer axisConfigurationContainer)
        {
            InternalLockableConfigValueContainerWrapper wrapper =
                new InternalLockableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(axisConfigurationContainer?.FeedConstantInternalConfigValueContainer?.ParameterInfo,
                    axisConfigurationContainer?.FeedConstantInternalConfigValueContainer?.UserUnitConverter, axisConfigurationContainer?.FeedConstantInternalConfigValueContainer?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(axisConfigurationContainer?.FeedConstantInternalConfigValueContainer);
            return wrapper;
        }

        /// <summary>
        /// The U and MM working stroke values use plain wrappers, while the base working stroke
        /// uses a Readable one.
        /// </summary>
        private ConfigValueContainerWrapper CreateAxisWorkingStrokeUWrapper(IAxisConfigurationContainer axisConfigurationContainer)
        {
            ConfigValueContainerWrapper wrapper =
                new ConfigValueContainerWrapper(ConfigValueContainerFactory.Create(axisConfigurationContainer?.WorkingStrokeUConfigValueContainer?.ParameterInfo,
                    axisConfigurationContainer?.WorkingStrokeUConfigValueContainer?.UserUnitConverter, axisConfigurationContainer?.WorkingStrokeUConfigValueContainer?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(axisConfigurationContainer?.WorkingStrokeUConfigValueContainer);
            return wrapper;
        }

        private ConfigValueContainerWrapper CreateAxisWorkingStrokeMmWrapper(IAxisConfigurationContainer axisConfigurationContainer)
        {
            ConfigValueContainerWrapper wrapper =
                new ConfigValueContainerWrapper(ConfigValueContainerFactory.Create(axisConfigurationContainer?.WorkingStrokeMMConfigValueContainer?.ParameterInfo,
                    axisConfigurationContainer?.WorkingStrokeMMConfigValueContainer?.UserUnitConverter, axisConfigurationContainer?.WorkingStrokeMMConfigValueContainer?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(axisConfigurationContainer?.WorkingStrokeMMConfigValueContainer);
            return wrapper;
        }

        /// <summary>
        /// Readable wrapper over WorkingStrokeConfigValueContainer; AxisConfigurationToDataModel
        /// writes this container from the configured axis's WorkingStrokeWrapper.
        /// </summary>
        private ReadableConfigValueContainerWrapper CreateAxisWorkingStrokeWrapper(IAxisConfigurationContainer axisConfigurationContainer)
        {
            ReadableConfigValueContainerWrapper wrapper =
                new ReadableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(axisConfigurationContainer?.WorkingStrokeConfigValueContainer?.ParameterInfo,
                    axisConfigurationContainer?.WorkingStrokeConfigValueContainer?.UserUnitConverter, axisConfigurationContainer?.WorkingStrokeConfigValueContainer?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(axisConfigurationContainer?.WorkingStrokeConfigValueContainer);
            return wrapper;
        }

        /// <summary>
        /// The only Writeable wrapper in the set, built over UserUnitConfigValueContainer.
        /// </summary>
        private WriteableConfigValueContainerWrapper CreateAxisUserUnitConfigValueContainerWrapper(IAxisConfigurationContainer axisConfigurationContainer)
        {
            WriteableConfigValueContainerWrapper wrapper =
                new WriteableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(axisConfigurationContainer?.UserUnitConfigValueContainer?.ParameterInfo,
        axisConfigurationContainer?.UserUnitConfigValueContainer?.UserUnitConverter, axisConfigurationContainer?.UserUnitConfigValueContainer?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(axisConfigurationContainer?.UserUnitConfigValueContainer);
            return wrapper;
        }

        /// <summary>
        /// Readable wrapper over AxisSetupConfigValueContainer, exposed in the set as AxisSetup and
        /// through CreateSetup.
        /// </summary>
        private ReadableConfigValueContainerWrapper CreateAxisSetupConfigValueContainerWrapper(IAxisConfigurationContainer axisConfigurationContainer)
        {
            ReadableConfigValueContainerWrapper wrapper =
                new ReadableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(axisConfigurationContainer?.AxisSetupConfigValueContainer?.ParameterInfo,
        axisConfigurationContainer?.AxisSetupConfigValueContainer?.UserUnitConverter, axisConfigurationContainer?.AxisSetupConfigValueContainer?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(axisConfigurationContainer?.AxisSetupConfigValueContainer);
            return wrapper;
        }

        /// <summary>
        /// Readable wrapper over AxisIdentCodeConfigValueContainer.
        /// </summary>
        private ReadableConfigValueContainerWrapper CreateAxisIdentCodeConfigValueContainerWrapper(IAxisConfigurationContainer axisConfigurationContainer)
        {
            ReadableConfigValueContainerWrapper wrapper =
                new ReadableConfigValueContainerWrapper(ConfigValueContainerFactory.Create(axisConfigurationContainer?.AxisIdentCodeConfigValueContainer?.ParameterInfo,
 axisConfigurationContainer?.AxisIdentCodeConfigValueContainer?.UserUnitConverter, axisConfigurationContainer?.AxisIdentCodeConfigValueContainer?.SelectedPhysicalUnitDefinition), TranslationContainer);
            wrapper.SetValueOf(axisConfigurationContainer?.AxisIdentCodeConfigValueContainer);
            return wrapper;
        }

        /// <summary>
        /// Reloads the current configurator view.
        /// </summary>
        public void Reload()
        {
            // Always rebuilds every wrapper rather than patching the old set, and throws like
            // CreateComponentSet when no data model is available. Called before any configurator
            // exists, it only updates ComponentSet.
            ComponentSet = CreateComponentSet();
            DriveConfigurator?.LoadConfiguration(ComponentSet, OnlineState);
        }

        private void DriveComponentsConfigurationContainerChanged(object sender, EventArgs eventArgs)
        {
            // Both data-model events land here, so each structural or gear train change in the
            // data model gives the view a freshly built set.
            Reload();
        }

        private void OnConnectionShaftConfigurationCleared(object sender, EventArgs e)
        {
            // Unlike the other clear handlers, no part's ApplyingData flag is set and Applying is
            // not raised; the parts are only locked until removal completes.
            LockAllParts();
            (LogicRequestDelegate().DriveComponents as IElectricDriveComponents).RemoveConnectionShaftConfigurationContainerAsync(() =>
            {
                UnlockAllParts();
            });
        }

        private void OnMountingKitConfigurationCleared(object sender, EventArgs e)
        {
            // Order: the part is flagged as applying, all parts are locked, then removal starts;
            // the completion callback undoes this in reverse, unlocking first and then clearing
            // the flag.
            SetMountingKitApplyData(true);
            LockAllParts();
            (LogicRequestDelegate().DriveComponents as IElectricDriveComponents).RemoveMountingKitConfigurationContainerAsync(() =>
            {
                UnlockAllParts();
                SetMountingKitApplyData(false);
            }, true, true);
        }

        private void OnGear3ConfigurationCleared(object sender, EventArgs e)
        {
            // Gear 3 maps to AxisExternalGearPart for the applying flag; its removal call, like
            // those for gear 1 and the axis, passes no extra flags.
            SetAxisExternalGearPartApplyData(true);
            LockAllParts();
            (LogicRequestDelegate().DriveComponents as IElectricDriveComponents).RemoveGear3ConfigurationContainerAsync(() =>
            {
                UnlockAllParts();
                SetAxisExternalGearPartApplyData(false);
            });
        }

        private void OnGear2ConfigurationCleared(object sender, EventArgs e)
        {
            // Gear 2 maps to AxisInternalGearPart; like the motor and mounting kit removals, its
            // call passes two true flags along with the callback.
            SetAxisInternalGearPartApplyData(true);
            LockAllParts();
            (LogicRequestDelegate().DriveComponents as IElectricDriveComponents).RemoveGear2ConfigurationContainerAsync(() =>
            {
                UnlockAllParts();
                SetAxisInternalGearPartApplyData(false);
            }, true, true);
        }

        private void OnGear1ConfigurationCleared(object sender, EventArgs e)
        {
            // Gear 1 maps to GearPart for the applying flag.
            SetGearPartApplyData(true);
            LockAllParts();
            (LogicRequestDelegate().DriveComponents as IElectricDriveComponents).RemoveGear1ConfigurationContainerAsync(() =>
            {
                UnlockAllParts();
                SetGearPartApplyData(false);
            });
        }

        private void OnAxisConfigurationCleared(object sender, EventArgs e)
        {
            // Same sequence as the gear handlers, flagged on AxisPart.
            SetAxisPartApplyData(true);
            LockAllParts();
            (LogicRequestDelegate().DriveComponents as IElectricDriveComponents).RemoveAxisConfigurationContainerAsync(() =>
            {
                UnlockAllParts();
                SetAxisPartApplyData(false);
            });
        }

        private void OnMotorConfigurationCleared(object sender, EventArgs e)
        {
            // Same sequence, flagged on MotorPart, with two true flags passed to the removal call.
            SetMotorPartApplyData(true);
            LockAllParts();
            (LogicRequestDelegate().DriveComponents as IElectricDriveComponents).RemoveMotorConfigurationContainerAsync(() =>
            {
                UnlockAllParts();
                SetMotorPartApplyData(false);
            }, true, true);
        }

        private void OnServoDriveConfigurationCleared(object sender, EventArgs e)
        {
            // The servo drive cannot be cleared; the exception is thrown inside the event handler,
            // so it surfaces in the configurator code that raised ServoDriveConfigurationCleared.
            throw new ApplicationException($"The ServoDriveConfigurationContainer must not be removed.");
        }

        /// <summary>
        /// Serves both mounting kit and connection shaft changes; the selected kit is written into
        /// MountingKitConfigurationContainer and applied with two true flags.
        /// </summary>
        private void MountingKitConfigurationToDataModel(object sender, ConfiguredMountingKit e)
        {
            SetMountingKitApplyData(true);
            LockAllParts();
            IElectricDriveComponents driveComponents = this.LogicRequestDelegate().DriveComponents as IElectricDriveComponents;

            if (driveComponents == null)
            {
                return;
            }

            // Only a non-null kit leads to an apply call and so to the callback that unlocks the
            // parts.
            if (e.MountingKit != null)
            {
                IMountingKitConfigurationContainer mountingKitConfigurationContainer = driveComponents.MountingKitConfigurationContainer;
                // The data model's own container is changed in place before the apply call, which
                // then receives that same object.
                mountingKitConfigurationContainer.MountingKit = e.MountingKit;
                driveComponents.ApplyMountingKitConfigurationContainerAsync(mountingKitConfigurationContainer, () =>
                {
                    UnlockAllParts();
                    SetMountingKitApplyData(false);
                }, true, true);
            }
        }

        /// <summary>
        /// Applying is raised only when the configurator has a mounting kit part, and the event and
        /// the part's flag always carry the same value.
        /// </summary>
        private void SetMountingKitApplyData(bool value)
        {
            if (DriveConfigurator?.MountingKitPart != null)
            {
                // Applying is shared by all parts: listeners see a true and later a false per
                // operation but not which part caused them.
                this.Applying?.Invoke(this, new BooleanEventArgs { State = value });
                DriveConfigurator.MountingKitPart.ApplyingData = value;
            }
        }

        #region Apply data to Data Model

        /// <summary>
        /// Writes the selected gear and its ratio into the existing gear 1 container, then applies
        /// it; completion unlocks and clears the GearPart flag.
        /// </summary>
        private void Gear1ConfigurationToDataModel(object sender, ConfiguredGear e)
        {
            SetGearPartApplyData(true);
            LockAllParts();
            IElectricDriveComponents driveComponents = this.LogicRequestDelegate().DriveComponents as IElectricDriveComponents;

            if (driveComponents == null)
            {
                return;
            }

            if (e.Gear != null)
            {
                var gear1ConfigurationContainer = driveComponents.Gear1ConfigurationContainer;
                gear1ConfigurationContainer.Gear = e.Gear;
                // Copies from the configured wrapper into the data-model container, the reverse
                // direction of the wrapper builders used by CreateComponentSet.
                gear1ConfigurationContainer.GearNumeratorConfigValueContainer.SetValueOf(e.GearRatioNumerator);
                gear1ConfigurationContainer.GearDenominatorConfigValueContainer.SetValueOf(e.GearRatioDenominator);
                driveComponents.ApplyGear1ConfigurationContainerAsync(gear1ConfigurationContainer, () =>
                {
                    UnlockAllParts();
                    SetGearPartApplyData(false);
                });
            }
        }

        private void SetGearPartApplyData(bool value)
        {
            if (DriveConfigurator?.GearPart != null)
            {
                this.Applying?.Invoke(this, new BooleanEventArgs { State = value });
                DriveConfigurator.GearPart.ApplyingData = value;
            }
        }

        /// <summary>
        /// Same as the gear 1 handler but for gear 2, flagged on AxisInternalGearPart and applied
        /// with two true flags.
        /// </summary>
        private void Gear2ConfigurationToDataModel(object sender, ConfiguredGear e)
        {
            SetAxisInternalGearPartApplyData(true);
            LockAllParts();
            IElectricDriveComponents driveComponents = this.LogicRequestDelegate().DriveComponents as IElectricDriveComponents;

            if (driveComponents == null)
            {
                return;
            }

            if (e.Gear != null)
            {
                var gear2ConfigurationContainer = driveComponents.Gear2ConfigurationContainer;
                gear2ConfigurationContainer.Gear = e.Gear;
                gear2ConfigurationContainer.GearNumeratorConfigValueContainer.SetValueOf(e.GearRatioNumerator);
                gear2ConfigurationContainer.GearDenominatorConfigValueContainer.SetValueOf(e.GearRatioDenominator);
                driveComponents.ApplyGear2ConfigurationContainerAsync(gear2ConfigurationContainer, () =>
                {
                    UnlockAllParts();
                    SetAxisInternalGearPartApplyData(false);
                }, true, true);
            }
        }

        /// <summary>
        /// Raised by the Set…ApplyData helpers with State true when an operation starts and false
        /// when its callback runs, and only when the corresponding part exists on the configurator.
        /// </summary>
        public event EventHandler<BooleanEventArgs> Applying;

        private void SetAxisInternalGearPartApplyData(bool value)
        {
            if (DriveConfigurator?.AxisInternalGearPart != null)
            {
                this.Applying?.Invoke(this, new BooleanEventArgs { State = value });
                DriveConfigurator.AxisInternalGearPart.ApplyingData = value;
            }
        }

        /// <summary>
        /// Same as the gear 1 handler but for gear 3, flagged on AxisExternalGearPart.
        /// </summary>
        private void Gear3ConfigurationToDataModel(object sender, ConfiguredGear e)
        {
            SetAxisExternalGearPartApplyData(true);
            LockAllParts();
            IElectricDriveComponents driveComponents = this.LogicRequestDelegate().DriveComponents as IElectricDriveComponents;

            if (driveComponents == null)
            {
                return;
            }

            if (e.Gear != null)
            {
                var gear3ConfigurationContainer = driveComponents.Gear3ConfigurationContainer;
                gear3ConfigurationContainer.Gear = e.Gear;
                gear3ConfigurationContainer.GearNumeratorConfigValueContainer.SetValueOf(e.GearRatioNumerator);
                gear3ConfigurationContainer.GearDenominatorConfigValueContainer.SetValueOf(e.GearRatioDenominator);
                driveComponents.ApplyGear3ConfigurationContainerAsync(gear3ConfigurationContainer, () =>
                {
                    UnlockAllParts();
                    SetAxisExternalGearPartApplyData(false);
                });
            }
        }

        private void SetAxisExternalGearPartApplyData(bool value)
        {
            if (DriveConfigurator?.AxisExternalGearPart != null)
            {
                this.Applying?.Invoke(this, new BooleanEventArgs { State = value });
                DriveConfigurator.AxisExternalGearPart.ApplyingData = value;
            }
        }

        /// <summary>
        /// Writes the configured axis into the axis container and, when the axis has an internal
        /// motor, also prepares the motor container, then applies both in one call.
        /// </summary>
        private void AxisConfigurationToDataModel(object sender, ConfiguredAxis e)
        {
            SetAxisPartApplyData(true);
            LockAllParts();
            IElectricDriveComponents driveComponents = this.LogicRequestDelegate().DriveComponents as IElectricDriveComponents;

            if (driveComponents == null)
            {
                return;
            }

            if (e.Axis != null)
            {
                var axisConfigurationContainer = driveComponents.AxisConfigurationContainer;
                axisConfigurationContainer.Axis = e.Axis;
                // All eight axis values are copied; the configured axis's WorkingStrokeWrapper
                // goes into WorkingStrokeConfigValueContainer, and Setup into
                // AxisSetupConfigValueContainer.
                axisConfigurationContainer.AxisIdentCodeConfigValueContainer.SetValueOf(e.AxisIdentCode);
                axisConfigurationContainer.WorkingStrokeConfigValueContainer.SetValueOf(e.WorkingStrokeWrapper);
                axisConfigurationContainer.WorkingStrokeMMConfigValueContainer.SetValueOf(e.WorkingStrokeMM);
                axisConfigurationContainer.WorkingStrokeUConfigValueContainer.SetValueOf(e.WorkingStrokeU);
                axisConfigurationContainer.AxisSetupConfigValueContainer.SetValueOf(e.Setup);
                axisConfigurationContainer.FeedConstantInternalConfigValueContainer.SetValueOf(e.FeedConstant);
                axisConfigurationContainer.UserUnitConfigValueContainer.SetValueOf(e.UserUnit);
                axisConfigurationContainer.UnlimitedConfigValueContainer.SetValueOf(e.Unlimited);
                // Stays null unless an internal motor is found below, and is passed to the apply
                // call as it stands.
                IMotorConfigurationContainer newMotorConfigurationContainer = null;
                // Example: InternalMotorPresent true with InternalMotorIdentificationId 0 skips
                // the lookup and passes a null motor container; an id of 42 looks the motor up by
                // the string "42".
                if (axisConfigurationContainer?.Axis != null && axisConfigurationContainer.Axis.InternalMotorPresent &&
                    axisConfigurationContainer.Axis.InternalMotorIdentificationId > 0)
                {
                    // The id is passed as a string with null as the second argument, and the
                    // result goes straight to the part factory.
                    IMotor internalMotor = LogicRequestDelegate().DriveComponentService.FindById<IMotor>(axisConfigurationContainer.Axis
                        .InternalMotorIdentificationId.ToString(), null);
                    // _configuredPartFactory is never assigned in this class, so a derived class
                    // has to set it before an axis with an internal motor is applied.
                    var configuredMotor = _configuredPartFactory.NewConfiguredMotor(internalMotor);
                    // Uses the lambdas of the current ComponentSet, so the new motor's wrappers
                    // are built from the motor container captured at the last Reload or Resume.
                    configuredMotor.InitializeValueContainers(ComponentSet.createMotorIdentCode, ComponentSet.createMotorRatedCurrent,
                        ComponentSet.createMotorMaxCurrent, ComponentSet.createMotorRatedVoltage, ComponentSet.createMotorMaxRevolutions,
                        ComponentSet.createMotorRatedVelocity, ComponentSet.createMotorTorqueConstant, ComponentSet.createMotorResistance,
                        ComponentSet.createMotorInductance, ComponentSet.createMotorRotorInertia, ComponentSet.createMotorPolePairs,
                        ComponentSet.createMotorEncoderProtocol, ComponentSet.createMotorBrakeAvailable, ComponentSet.createMotorTemperatureSensorTyp,
                        ComponentSet.createMotorTemperatureSensorCharacteristic, ComponentSet.createMotorI2TTimeUser, ComponentSet.createMotorType,
                        ComponentSet.createMotorEncoderType, ComponentSet.createMotorMaxTorque, ComponentSet.createMotorRatedTorque,
                        ComponentSet.createMotorEMKConstant, ComponentSet.createMotorComputingTimeMeasuringSystem);
                    // Fill runs only after the wrappers are created from the lambdas, loading the
                    // found motor's values into them.
                    configuredMotor.Fill(internalMotor);
                    // Writes into the data model's existing motor container and returns that same
                    // object, so the container is already changed before the apply call runs.
                    newMotorConfigurationContainer = MotorConfigurationToMotorContainer(configuredMotor,
                        driveComponents.MotorConfigurationContainer);
                }
                // Axis and the optional motor are applied together; completion unlocks all parts
                // and clears the AxisPart flag.
                driveComponents.ApplyAxisConfigurationContainerAsync(axisConfigurationContainer, newMotorConfigurationContainer, () =>
                {
                    UnlockAllParts();
                    SetAxisPartApplyData(false);
                });
            }
        }

        /// <summary>
        /// Two steps: the pair's Value, the mounting kit, is applied first with flags true and
        /// false, and its callback then runs the axis handler with the pair's Key. The parts are
        /// therefore unlocked between the steps, and DriveConfigurationChanging is sent false and
        /// then true again.
        /// </summary>
        private void AxisConfigurationAndMountingKitConfigurationToDataModel(object sender, KeyValuePair<ConfiguredAxis, ConfiguredMountingKit> e)
        {
            SetMountingKitApplyData(true);
            LockAllParts();
            IElectricDriveComponents driveComponents = this.LogicRequestDelegate().DriveComponents as IElectricDriveComponents;

            if (driveComponents == null)
            {
                return;
            }

            // With no kit in the pair, neither the kit nor the axis is applied.
            if (e.Value.MountingKit != null)
            {
                IMountingKitConfigurationContainer mountingKitConfigurationContainer = driveComponents.MountingKitConfigurationContainer;
                mountingKitConfigurationContainer.MountingKit = e.Value.MountingKit;
                driveComponents.ApplyMountingKitConfigurationContainerAsync(mountingKitConfigurationContainer, () =>
                {
                    UnlockAllParts();
                    SetMountingKitApplyData(false);
                    // Runs the single-axis path with the same sender, which locks again and flags
                    // AxisPart for the second step.
                    AxisConfigurationToDataModel(sender, e.Key);
                }, true, false);
            }
        }

        /// <summary>
        /// Flags AxisPart and raises Applying, only when the configurator has an axis part.
        /// </summary>
        private void SetAxisPartApplyData(bool value)
        {
            if (DriveConfigurator?.AxisPart != null)
            {
                this.Applying?.Invoke(this, new BooleanEventArgs { State = value });
                DriveConfigurator.AxisPart.ApplyingData = value;
            }
        }

        /// <summary>
        /// Locks all parts in the drive configuration
        /// </summary>
        private void LockAllParts()
        {
            // The flag is set before the message is sent, so handlers that answer a
            // DriveConfigurationChangingRequest during the broadcast already see true.
            _driveConfigurationChanging = true;
            Messenger.Send(MessageTypeDefines.DriveConfigurationChanging, new BoolMessageArgs(true));
            // The configurator call is null-safe; the flag and message still happen when no
            // configurator exists.
            DriveConfigurator?.LockAllParts();
        }

        /// <summary>
        /// Unlocks all parts in the drive configuration
        /// </summary>
        private void UnlockAllParts()
        {
            // Reverse order of LockAllParts: the view is unlocked first, then the flag is cleared
            // and false is broadcast.
            DriveConfigurator?.UnlockAllParts();
            _driveConfigurationChanging = false;
            Messenger.Send(MessageTypeDefines.DriveConfigurationChanging, new BoolMessageArgs(false));
        }

        /// <summary>
        /// Unlike the other change handlers, no presence check is made here;
        /// MotorConfigurationToMotorContainer skips the copy when the configured motor has no
        /// Motor, and the apply call still runs with two true flags.
        /// </summary>
        private void MotorConfigurationToDataModel(object sender, ConfiguredMotor e)
        {
            SetMotorPartApplyData(true);
            LockAllParts();
            IElectricDriveComponents driveComponents = this.LogicRequestDelegate().DriveComponents as IElectricDriveComponents;

            if (driveComponents == null)
            {
                return;
            }

            IMotorConfigurationContainer motorConfigurationContainer = driveComponents.MotorConfigurationContainer;
            motorConfigurationContainer = MotorConfigurationToMotorContainer(e, motorConfigurationContainer);
            driveComponents.ApplyMotorConfigurationContainerAsync(motorConfigurationContainer, () =>
            {
                UnlockAllParts();
                SetMotorPartApplyData(false);
            }, true, true);
        }

        /// <summary>
        /// Copies every value of the configured motor into the given container in place and returns
        /// that same container; when the configured motor has no Motor, the container comes back
        /// untouched.
        /// </summary>
        private IMotorConfigurationContainer MotorConfigurationToMotorContainer(ConfiguredMotor configuredMotor, IMotorConfigurationContainer motorConfigurationContainer)
        {
            if (configuredMotor.Motor != null)
            {
                // The Motor reference is set before its values, and callers rely only on the
                // returned object, which is the one passed in.
                motorConfigurationContainer.Motor = configuredMotor.Motor;
                motorConfigurationContainer.MotorIdentCode.SetValueOf(configuredMotor.IdentCode);
                motorConfigurationContainer.MotorRatedCurrent.SetValueOf(configuredMotor.RatedCurrent);
                motorConfigurationContainer.MotorMaxCurrent.SetValueOf(configuredMotor.MaxCurrent);
                motorConfigurationContainer.MotorRatedVoltage.SetValueOf(configuredMotor.RatedVoltage);
                motorConfigurationContainer.MotorMaxRevolutions.SetValueOf(configuredMotor.MaxRevolutions);
                motorConfigurationContainer.MotorRatedVelocity.SetValueOf(configuredMotor.RatedVelocity);
                motorConfigurationContainer.MotorTorqueConstant.SetValueOf(configuredMotor.TorqueConstant);
                motorConfigurationContainer.MotorResistance.SetValueOf(configuredMotor.Resistance);
                motorConfigurationContainer.MotorInductance.SetValueOf(configuredMotor.Inductance);
                motorConfigurationContainer.MotorRotorInertia.SetValueOf(configuredMotor.RotorInertia);
                motorConfigurationContainer.MotorPolePairs.SetValueOf(configuredMotor.PolePairs);
                motorConfigurationContainer.MotorType.SetValueOf(configuredMotor.MotorType);
                motorConfigurationContainer.MotorBrakeAvailable.SetValueOf(configuredMotor.BrakeAvailable);
                motorConfigurationContainer.MotorI2TTimeUser.SetValueOf(configuredMotor.MotorI2TTimeUser);
                motorConfigurationContainer.MotorEncoderProtocol.SetValueOf(configuredMotor.EncoderProtocol);
                motorConfigurationContainer.MotorTemperatureSensorTyp.SetValueOf(configuredMotor.TemperatureSensorTyp);
                motorConfigurationContainer.MotorTemperatureSensorCharacteristic.SetValueOf(configuredMotor.TemperatureSensorCharacteristic);
                motorConfigurationContainer.MotorEncoderType.SetValueOf(configuredMotor.EncoderTyp);
                motorConfigurationContainer.MotorMaxTorque.SetValueOf(configuredMotor.MaxTorque);
                motorConfigurationContainer.MotorRatedTorque.SetValueOf(configuredMotor.RatedTorque);
                // For a user-defined motor whose MotorType reads as the integer 1, the EMK
                // container gets the torque constant; otherwise it gets the configured EMK
                // constant. Example: user-defined with MotorType 1 and TorqueConstant 0.5 stores
                // 0.5 as the EMK value.
                if (configuredMotor.Motor.IsUserDefinedMotor && configuredMotor.MotorType.GetAs<int>() == 1)
                {
                    motorConfigurationContainer.MotorEMKConstant.SetValueOf(configuredMotor.TorqueConstant);
                }
                else
                {
                    motorConfigurationContainer.MotorEMKConstant.SetValueOf(configuredMotor.EMKConstant);
                }

                // The computing time is copied last, whichever EMK branch was taken.
                motorConfigurationContainer.MotorComputingTimeMeasuringSystem.SetValueOf(configuredMotor.ComputingTimeMeasuringSystem);
            }

            return motorConfigurationContainer;
        }


        /// <summary>
        /// Same two-step scheme as the axis pair: the mounting kit is applied with flags true and
        /// false, and its callback runs the motor handler with the pair's Key.
        /// </summary>
        private void MotorConfigurationAndMountingKitConfigurationToDataModel(object sender, KeyValuePair<ConfiguredMotor, ConfiguredMountingKit> e)
        {
            SetMountingKitApplyData(true);
            LockAllParts();
            IElectricDriveComponents driveComponents = this.LogicRequestDelegate().DriveComponents as IElectricDriveComponents;

            if (driveComponents == null)
            {
                return;
            }

            if (e.Value.MountingKit != null)
            {
                IMountingKitConfigurationContainer mountingKitConfigurationContainer = driveComponents.MountingKitConfigurationContainer;
                mountingKitConfigurationContainer.MountingKit = e.Value.MountingKit;
                driveComponents.ApplyMountingKitConfigurationContainerAsync(mountingKitConfigurationContainer, () =>
                {
                    UnlockAllParts();
                    SetMountingKitApplyData(false);
                    // The motor step locks the parts again and is applied with two true flags.
                    MotorConfigurationToDataModel(sender, e.Key);
                }, true, false);
            }
        }

        /// <summary>
        /// Flags MotorPart and raises Applying, only when the configurator has a motor part.
        /// </summary>
        private void SetMotorPartApplyData(bool value)
        {
            if (DriveConfigurator?.MotorPart != null)
            {
                this.Applying?.Invoke(this, new BooleanEventArgs { State = value });
                DriveConfigurator.MotorPart.ApplyingData = value;
            }
        }

        /// <summary>
        /// Writes the selected servo drive into the data model's container and applies it;
        /// completion unlocks and clears the ServoDrivePart flag.
        /// </summary>
        private void ServoConfigurationToDataModel(object sender, ConfiguredServoDrive e)
        {
            SetServoDrivePartApplyData(true);
            LockAllParts();
            IElectricDriveComponents driveComponents = this.LogicRequestDelegate().DriveComponents as IElectricDriveComponents;

            if (driveComponents == null)
            {
                return;
            }

            // Only a non-null servo drive leads to an apply call.
            if (e.ServoDrive != null)
            {
                IServoDriveConfigurationContainer servoDriveConfigurationContainer = driveComponents.ServoDriveConfigurationContainer;
                servoDriveConfigurationContainer.ServoDrive = e.ServoDrive;
                driveComponents.ApplyServoDriveConfigurationContainerAsync(servoDriveConfigurationContainer, () =>
                {
                    UnlockAllParts();
                    SetServoDrivePartApplyData(false);
                });
            }
        }

        /// <summary>
        /// Flags ServoDrivePart and raises Applying, only when the configurator has a servo drive
        /// part.
        /// </summary>
        private void SetServoDrivePartApplyData(bool value)
        {
            if (DriveConfigurator?.ServoDrivePart != null)
            {
                this.Applying?.Invoke(this, new BooleanEventArgs { State = value });
                DriveConfigurator.ServoDrivePart.ApplyingData = value;
            }
        }

        #endregion Apply data to Data Model

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling member's name when no argument is given; Resume
        /// passes nameof(DriveConfigurator) explicitly.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Asks the logic to read the default license file asynchronously and, when text comes
        /// back, writes it to a temporary HTML file on the application dispatcher and starts that
        /// file.
        /// </summary>
        private void DriveConfigurator_ShowLicense(object sender, EventArgs e)
        {
            // The null-conditional guards only the delegate; its result is used directly for the
            // read call.
            LogicRequestDelegate?.Invoke().ReadDefaultLicenseFileAsync((string result) =>
            {
                // A null result means nothing is written or started.
                if (result != null)
                {
                    // Runs asynchronously on the application dispatcher; when no current
                    // dispatcher exists, nothing is written.
                    ApplicationDispatcher.Current?.InvokeAsync(() =>
                    {
                        // The name is fixed, so each request overwrites the previous license file
                        // in the temporary folder.
                        string filePath = $"{Path.GetTempPath()}\\{"license.htm"}";
                        File.WriteAllText(filePath, result);
                        // Process.Start(string) launches by path; whether the shell's file
                        // association is used depends on the runtime's UseShellExecute default.
                        Process.Start(filePath);
                    });
                }
            });
        }

        /// <summary>
        /// Looks up the default browser executable in the registry: first the per-user UserChoice
        /// ProgId and its open command, otherwise the HTTP open command, then the per-user URL
        /// association. Any exception along the way returns an empty string.
        /// </summary>
        public static string GetDefaultBrowserPath()
        {
            // Opened under CurrentUser, both with the UserChoice suffix and, as a last resort,
            // without it.
            string urlAssociation = @"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http";
            // The $BROWSER$ placeholder is replaced with the ProgId read from UserChoice.
            string browserPathKey = @"$BROWSER$\shell\open\command";

            try
            {
                // Read default browser path from userChoice Key
                RegistryKey userChoiceKey = Registry.CurrentUser.OpenSubKey(urlAssociation + @"\UserChoice", false);

                // If user choice was not found, try machine default
                if (userChoiceKey == null)
                {
                    // Read default browser path from Win XP registry key
                    var browserKey = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command", false);

                    // If browser path wasn’t found, try Win Vista (and newer) registry key
                    if (browserKey == null)
                    {
                        // If this key is also missing, browserKey stays null, the GetValue call
                        // below throws, and the catch returns an empty string.
                        browserKey = Registry.CurrentUser.OpenSubKey(urlAssociation, false);
                    }

                    // GetValue(null) reads the key's default value, the command line that
                    // CleanifyBrowserPath reduces to an executable path.
                    var path = CleanifyBrowserPath(browserKey.GetValue(null) as string);
                    browserKey.Close();

                    return path;
                }
                else
                {
                    // If user choice was found, get browser path
                    // Get browser name from userChoice Key
                    string browserName = userChoiceKey.GetValue("ProgId").ToString();
                    userChoiceKey.Close();

                    // Get browser path from browser name
                    string keyPath = browserPathKey.Replace("$BROWSER$", browserName);
                    RegistryKey pathKey = Registry.ClassesRoot.OpenSubKey(keyPath, false);

                    // Clean path
                    string path = CleanifyBrowserPath(pathKey.GetValue(null) as string);
                    pathKey.Close();

                    return path;
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Reduces a command line to its executable only when it starts with a quote; an unquoted
        /// string longer than two characters is returned unchanged, arguments included, and two
        /// characters or fewer return null. A null input throws on Length, which
        /// GetDefaultBrowserPath's catch turns into an empty string.
        /// </summary>
        private static string CleanifyBrowserPath(string path)
        {
            if (path.Length > 2)
            {
                if (path[0] != '"')
                {
                    return path;
                }
                // Example: "\"C:\\B\\b.exe\" -- \"%1\"" loses its leading quote, the next quote is
                // found right after b.exe, and C:\B\b.exe is returned.
                path = path.Substring(1);
                int i = path.IndexOf('"');
                path = path.Substring(0, i);
                return path;
            }
            return null;
        }
    }
}
