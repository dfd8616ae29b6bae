/*
 * Holds an electric drive's component setup: configuration containers for the servo drive, motor,
 * axis, mounting kit, up to three gears and a connection shaft, plus cached references to the tool
 * parameters and tool values behind them. Concrete subclasses supply every parameter address,
 * physical unit, enum entry, the motor container factory, the validator factory and the encoder
 * queries, so this base class holds no device-specific addresses. State is shared through
 * per-component lock objects and "is in apply" flags. The public flag setters broadcast a
 * Messenger notification only when the value actually changes, so listeners see one message per
 * transition.
 */
using System;
using System.Text.RegularExpressions;
using Zallevia.Drives.Configuration.Common;
using Zallevia.Drives.Configuration.Enums;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DPWebOpExchangeDefinition;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using AxisDirection = Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents.AxisDirection;

namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    public abstract partial class ElectricDriveComponents : DriveComponents, IElectricDriveComponents
    {
        /// <summary>
        /// The seven container fields below are internal rather than private, so other types in the
        /// same assembly can read or replace them directly; the connection shaft container is the
        /// only one kept private.
        /// </summary>
        internal IServoDriveConfigurationContainer _servoDriveConfigurationContainer;
        internal IMotorConfigurationContainer _motorConfigurationContainer;
        internal IAxisConfigurationContainer _axisConfigurationContainer;
        internal IMountingKitConfigurationContainer _mountingKitConfigurationContainer;
        internal IGearConfigurationContainer _gear1ConfigurationContainer;
        internal IGearConfigurationContainer _gear2ConfigurationContainer;
        internal IGearConfigurationContainer _gear3ConfigurationContainer;
        private IConnectionShaftConfigurationContainer _connectionShaftConfigurationContainer;
        /// <summary>
        /// Cached tool parameter references, one per parameter address declared further down;
        /// IToolParameter fields pair with ParameterAddress properties and IToolValue fields with
        /// InternalParameterAddress properties.
        /// </summary>
        private IToolParameter _servoDriveIdToolParameter;
        private IToolParameter _servoDriveIdentCodeToolParameter;
        /// <summary>
        /// One of six IToolValue fields, matching the six InternalParameterAddress properties:
        /// supply voltage, encoder type, max torque, rated torque, EMK constant and feed constant
        /// value.
        /// </summary>
        private IToolValue _servoDriveSupplyVoltageValueParameter;
        private IToolParameter _motorIdToolParameter;
        private IToolParameter _motorIdentCodeToolParameter;
        private IToolParameter _motorRatedCurrentToolParameter;
        private IToolParameter _motorMaxCurrentToolParameter;
        private IToolParameter _motorVoltageToolParameter;
        private IToolParameter _motorMaxRevolutionsToolParameter;
        private IToolParameter _motorRatedVelocityToolParameter;
        private IToolParameter _motorTorqueConstantToolParameter;
        private IToolParameter _motorResistanceToolParameter;
        private IToolParameter _motorInductanceToolParameter;
        private IToolParameter _motorRotorInertiaToolParameter;
        private IToolParameter _motorPolePairsToolParameter;
        private IToolParameter _motorEncoderProtocolToolParameter;
        private IToolParameter _isBrakeAvailableToolParameter;
        private IToolParameter _motorTemperatureSensorTypToolParameter;
        private IToolParameter _temperatureSensorCharacteristicToolParameter;
        private IToolParameter _motorBrakeOneClosingDelayTimeToolParameter;
        private IToolParameter _motorBrakeOneOpeningDelayTimeToolParameter;
        private IToolParameter _motori2TTimeUser;
        private IToolParameter _motorTypeToolParameter;
        private IToolParameter _timeConstantVelocityFilterToolParameter;
        private IToolParameter _gearFactorToolParameter;
        private IToolValue _motorEncoderTypeInternalParameter;
        private IToolValue _motorMaxTorqueInternalParameter;
        private IToolValue _motorRatedTorqueInternalParameter;
        private IToolParameter _motorCableLengthToolParameter;
        private IToolParameter _axisIdToolParameter;
        private IToolParameter _axisIdentCodeToolParameter;
        /// <summary>
        /// The feed constant exists both as a single internal value and as a numerator/denominator
        /// pair of tool parameters.
        /// </summary>
        private IToolValue _feedConstantValueParameter;
        private IToolParameter _feedConstantNumeratorToolParameter;
        private IToolParameter _feedConstantDenominatorToolParameter;
        private IToolParameter _workingStrokeToolParameter;
        private IToolParameter _unlimitedToolParameter;
        private IToolParameter _axisSetupToolParameter;
        private IToolParameter _userUnitToolParameter;
        private IToolParameter _axisMaximumTorqueToolParameter;
        private IToolParameter _gear1IdToolParameter;
        private IToolParameter _gear1IdentCodeToolParameter;
        private IToolParameter _gear1NumeratorToolParameter;
        private IToolParameter _gear1DenominatorToolParameter;
        private IToolParameter _gear2IdToolParameter;
        private IToolParameter _gear2IdentCodeToolParameter;
        private IToolParameter _gear2NumeratorToolParameter;
        private IToolParameter _gear2DenominatorToolParameter;
        /// <summary>
        /// Gear 2 is the only gear with an extra boolean flag next to its id, ident code, numerator
        /// and denominator fields.
        /// </summary>
        private bool _isGear2Integrated;
        private IToolParameter _gear3IdToolParameter;
        private IToolParameter _gear3IdentCodeToolParameter;
        private IToolParameter _gear3NumeratorToolParameter;
        private IToolParameter _gear3DenominatorToolParameter;
        private IToolParameter _mountingKitIdToolParameter;
        private IToolParameter _mountingKitIdentcodeToolParameter;
        private IToolParameter _mountingKitInertiaToolParameter;
        private IToolParameter _connectionShaftIdToolParameter;
        private IToolParameter _connectionShaftIdentcodeToolParameter;
        private IToolParameter _connectionShaftLengthToolParameter;
        private IToolParameter _isDeviceConfiguredToolParameter;
        /// <summary>
        /// Splits a type code into named groups: Design must be the literal prefix at the start of
        /// the input, Size is the digits after the first dash, one \w+ segment follows, and
        /// Extension takes everything after the next dash to the end. Because \w excludes '-', the
        /// middle segment stops at the first dash, so for prefix-70-M-AB-C the groups are Size "70"
        /// and Extension "AB-C". ExplicitCapture keeps only the named groups, and Singleline lets
        /// Extension run across newlines. There is no end anchor. The regex is built once per
        /// instance, not shared statically.
        /// </summary>
        private readonly Regex _emmsAsSizeRegex = new Regex("(?<Design>^EMMS-AS)-(?<Size>\\d+)-\\w+-(?<Extension>.*)", RegexOptions.ExplicitCapture | RegexOptions.Singleline);
        private bool _isApplyingComponent;
        /// <summary>
        /// Without an access modifier this field is private, and it starts as false like the other
        /// flags.
        /// </summary>
        bool _eventingDisabled = false;
        private IToolParameter _gearTrainNumeratorToolParameter;
        private IToolParameter _gearTrainDenominatorToolParameter;
        private IToolParameter _pureOpenLoopToolParameter;
        private IToolParameter _idSetpointParameter;
        private IToolParameter _motorZeroAngleLocationParameter;
        private IToolParameter _encoderIsAlwaysReferencedToolParameter;
        private IToolValue _motorEmkConstantInternalParameter;
        private IToolParameter _motorStilStandCurrentToolParameter;
        private IToolParameter _multiturnSupportToolParameter;

        /// <summary>
        /// Runs after the base DriveComponents constructor, so this key replaces whatever selection
        /// the base set up.
        /// </summary>
        public ElectricDriveComponents()
        {
            VisuallySelectedComponentKey = "ServoDrive";
        }

        /// <summary>
        /// Evaluated on every access with an "as" cast, so it yields null whenever Logic is null or
        /// does not implement IElectricDriveLogic; callers must check for null before use.
        /// </summary>
        private IElectricDriveLogic ElectricDriveLogic => Logic as IElectricDriveLogic;

        #region ParameterAdresses

        /// <summary>
        /// Each address is abstract so a concrete drive type decides where every value lives.
        /// Properties typed ParameterAddress locate tool parameters, and those typed
        /// InternalParameterAddress locate internal values.
        /// </summary>
        protected abstract ParameterAddress ServoDriveIdToolParameterAddress { get; }
        protected abstract ParameterAddress ServoDriveIdentCodeToolParameterAddress { get; }
        protected abstract InternalParameterAddress SupplyVoltageInternalParameterAddress { get; }

        protected abstract ParameterAddress MotorIdToolParameterAddress { get; }
        protected abstract ParameterAddress MotorIdentCodeToolParameterAddress { get; }
        protected abstract ParameterAddress MotorRatedCurrentToolParameterAddress { get; }
        protected abstract ParameterAddress MotorMaxCurrentToolParameterAddress { get; }
        protected abstract ParameterAddress MotorStilStandCurrentParameterAddress { get; }
        protected abstract ParameterAddress MotorVoltageToolParameterAddress { get; }
        protected abstract ParameterAddress MotorMaxRevolutionsToolParameterAddress { get; }
        protected abstract ParameterAddress MotorRatedVelocityToolParameterAddress { get; }
        protected abstract ParameterAddress MotorTorqueConstantToolParameterAddress { get; }
        protected abstract ParameterAddress MotorResistanceToolParameterAddress { get; }
        protected abstract ParameterAddress MotorInductanceToolParameterAddress { get; }
        protected abstract ParameterAddress MotorRotorInertiaToolParameterAddress { get; }
        protected abstract ParameterAddress MotorPolePairsToolParameterAddress { get; }
        protected abstract ParameterAddress MotorZeroAngleLocationParameterAddress { get; }
        protected abstract ParameterAddress MotorTypeToolParameterAddress { get; }
        protected abstract ParameterAddress MotorEncoderProtocolToolParameterAddress { get; }
        protected abstract ParameterAddress IsBrakeAvailableToolParameterAddress { get; }
        protected abstract ParameterAddress MotorTemperatureSensorTypToolParameterAddress { get; }
        protected abstract ParameterAddress TemperatureSensorCharacteristicToolParameterAddress { get; }
        protected abstract ParameterAddress MotorBrakeOneClosingDelayTimeToolParameterAddress { get; }
        protected abstract ParameterAddress MotorBrakeOneOpeningDelayTimeToolParameterAddress { get; }
        protected abstract ParameterAddress MotorI2TTimeUserAddress { get; }
        protected abstract ParameterAddress TimeConstantVelocityFilterToolParameterAddress { get; }
        protected abstract ParameterAddress GearFactorToolParameterAddress { get; }
        protected abstract InternalParameterAddress MotorEncoderTypeInternalParameterAddress { get; }
        protected abstract InternalParameterAddress MotorMaxTorqueInternalParameterAddress { get; }
        protected abstract InternalParameterAddress MotorRatedTorqueInternalParameterAddress { get; }
        protected abstract InternalParameterAddress MotorEMKConstantInternalParameterAddress { get; }        
        protected abstract ParameterAddress MotorCableLengthToolParameterAddress { get; }
        protected abstract ParameterAddress MultiturnSupportToolParameterAddress { get; }

        protected abstract ParameterAddress AxisIdToolParameterAddress { get; }
        protected abstract ParameterAddress AxisIdentCodeToolParameterAddress { get; }
        protected abstract ParameterAddress AxisSetupToolParameterAddress { get; }
        protected abstract InternalParameterAddress FeedConstantValueParameterAddress { get; }
        protected abstract ParameterAddress FeedConstantNumeratorToolParameterAddress { get; }
        protected abstract ParameterAddress FeedConstantDenominatorToolParameterAddress { get; }
        protected abstract ParameterAddress UnlimitedToolParameterAddress { get; }
        protected abstract ParameterAddress WorkingStrokeToolParameterAddress { get; }
        protected abstract ParameterAddress AxisMaximumTorqueToolParameterAddress { get; }
        protected abstract ParameterAddress UserUnitToolParameterAddress { get; }
        /// <summary>
        /// This block, and the DC voltage block further down, are addresses without a matching
        /// cached field in the list above.
        /// </summary>
        protected abstract ParameterAddress SoftwareLimitsEnabledParameterAddress { get; }
        protected abstract ParameterAddress AxisZeroPointParameterAddress { get; }
        protected abstract ParameterAddress NegativeSoftwareLimitParameterAddress { get; }
        protected abstract ParameterAddress PositiveSoftwareLimitParameterAddress { get; }
        protected abstract ParameterAddress WorkingStrokeParameterAddress { get; }
        protected abstract ParameterAddress MovementStrokeParameterAddress { get; }
        protected abstract ParameterAddress TestRunMovementStrokeParameterAddress { get; }

        protected abstract ParameterAddress Gear1IdToolParameterAddress { get; }
        protected abstract ParameterAddress Gear1IdentCodeToolParameterAddress { get; }
        protected abstract ParameterAddress Gear1NumeratorToolParameterAddress { get; }
        protected abstract ParameterAddress Gear1DenominatorToolParameterAddress { get; }

        protected abstract ParameterAddress Gear2IdToolParameterAddress { get; }
        protected abstract ParameterAddress Gear2IdentCodeToolParameterAddress { get; }
        protected abstract ParameterAddress Gear2NumeratorToolParameterAddress { get; }
        protected abstract ParameterAddress Gear2DenominatorToolParameterAddress { get; }

        protected abstract ParameterAddress Gear3IdToolParameterAddress { get; }
        protected abstract ParameterAddress Gear3IdentCodeToolParameterAddress { get; }
        protected abstract ParameterAddress Gear3NumeratorToolParameterAddress { get; }
        protected abstract ParameterAddress Gear3DenominatorToolParameterAddress { get; }

        protected abstract ParameterAddress GearTrainNumeratorToolParameterAddress { get; }
        protected abstract ParameterAddress GearTrainDenominatorToolParameterAddress { get; }

        protected abstract ParameterAddress MountingKitIdToolParameterAddress { get; }
        protected abstract ParameterAddress MountingKitIdentcodeToolParameterAddress { get; }
        protected abstract ParameterAddress MountingKitInertiaToolParameterAddress { get; }

        protected abstract ParameterAddress ConnectionShaftIdToolParameterAddress { get; }
        protected abstract ParameterAddress ConnectionShaftIdentcodeToolParameterAddress { get; }
        protected abstract ParameterAddress ConnectionShaftLengthToolParameterAddress { get; }

        protected abstract ParameterAddress PureOpenLoopToolParameterAddress { get; }

        protected abstract ParameterAddress IdSetpointParameterAddress { get; }

        protected abstract ParameterAddress EncoderIsAlwaysReferencedParameterAddress { get; }

        protected abstract ParameterAddress DcVoltageWarnUserParameterAddress { get; }
        protected abstract ParameterAddress ChopperThresholdUserParameterAddress { get; }
        protected abstract ParameterAddress DcVoltageLimitHighUserParameterAddress { get; }
        protected abstract ParameterAddress DcVoltageLimitLowUserParameterAddress { get; }
        #endregion

        #region ParameterUnitDefinitions
        /// <summary>
        /// Unlike the parameter addresses, the unit definitions and unit enum entries are public,
        /// so code outside the class hierarchy can read them.
        /// </summary>
        public abstract PhysicalUnitDefinition PhysicalUnitMeter { get; }

        public abstract PhysicalUnitDefinition PhysicalUnitRevolution { get; }

        public abstract EnumEntry MeterEnumEntry { get; }
        public abstract EnumEntry RevolutionSecondsBasedEnumEntry { get; }
        public abstract EnumEntry RevolutionMinutesBasedEnumEntry { get; }
        public abstract EnumEntry IncrementInternalEnumEntry { get; }
        #endregion

        #region ParameterEnumEntrys
        /// <summary>
        /// These enum entries are protected and device-specific, so each subclass returns the entry
        /// its own parameter enums use for these encoder protocol, zero-angle mode and encoder type
        /// cases.
        /// </summary>
        protected abstract EnumEntry EncoderProtocolEnccNoneEnumEntry { get; }
        protected abstract EnumEntry EncoderProtocolEnDat22EnumEntry { get; }
        protected abstract EnumEntry ZadModeNeverEnumEntry { get; }
        protected abstract EnumEntry ZadModeAutomaticEnumEntry { get; }
        protected abstract EnumEntry EncoderTypeMultiTurnEnumEntry { get; }
        #endregion

        #region ElectricDriveComponents

        /// <summary>
        /// The subclass builds a motor container backed by the data model from the given parameter
        /// references; argument order matters because most arguments share one type. Not every
        /// cached motor field is passed: brake delay times, velocity filter time, gear factor, zero
        /// angle location and multiturn support are not arguments, while the internal max torque,
        /// rated torque, encoder type and EMK values come in as IToolValue.
        /// </summary>
        protected abstract IMotorConfigurationContainer CreateDataModelBasedMotorConfigurationContainer(ILogic logic,
            IToolParameter motorIdToolParameter,
            IToolParameter motorIdentCodeToolParameter,
            IToolParameter motorRatedCurrentToolParameter,
            IToolParameter motorMaxCurrentToolParameter,
            IToolParameter motorVoltageToolParameter,
            IToolParameter motorMaxRevolutionsToolParameter,
            IToolParameter motorRatedVelocityToolParameter,
            IToolParameter motorTorqueConstantToolParameter,
            IToolParameter motorResistanceToolParameter,
            IToolParameter motorInductanceToolParameter,
            IToolParameter motorRotorInertiaToolParameter,
            IToolParameter motorPolePairsToolParameter,
            IToolParameter motorEncoderProtocolToolParameter,
            IToolParameter isBrakeAvailableToolParameter,
            IToolParameter motorTemperatureSensorTypToolParameter,
            IToolParameter temperatureSensorCharacteristicToolParameter,
            IToolParameter motorI2TTimeUser,
            IToolParameter motorTypeToolParameter,
            IToolValue motorEncoderTypeInternalParameter,
            IToolValue motorMaxTorqueInternalParameter,
            IToolValue motorRatedTorqueInternalParameter,
            IToolValue motorEmkConstantInternalParameter,
            IToolParameter motorStilStandCurrentToolParameter,
            IToolParameter motorCableLengthToolParameter);

        /// <summary>
        /// Receives the component service it validates against; the result matches the type of the
        /// _driveComponentsValidator field below.
        /// </summary>
        public abstract DriveComponentsValidator CreateDriveComponentsValidator(IDriveComponentService service);

        /// <summary>
        /// Each encoder query comes in two overloads, one taking a configuration container and one
        /// taking an IMotor, so both a configured container and a raw motor record can be checked.
        /// </summary>
        public abstract bool HasMotorEncoder(IMotorConfigurationContainer motorConfigurationContainer);
        public abstract bool HasMotorEncoder(IMotor motor);
        public abstract bool HasMotorMultiTurnEncoder(IMotorConfigurationContainer motorConfigurationContainer);
        public abstract bool HasMotorMultiTurnEncoder(IMotor motor);
        public abstract EnumEntry GetEncoderTypeOfZalleviaMotor(IMotor motor);
        public abstract EnumEntry GetEncoderProtocolOfZalleviaMotor(IMotor motor);

        /// <summary>
        /// Declared without custom add/remove, so it is null until a handler subscribes and raisers
        /// must null-check it.
        /// </summary>
        public event EventHandler GearTrainChanged;

        #endregion


        /// <summary>
        /// Both auto-reset flags start true; they are plain fields with no notification attached.
        /// </summary>
        private bool _initialUserUnitAutoReset = true;
        private bool _initialWorkingStrokeAutoReset = true;

        /// <summary>
        /// Each container kind has its own lock object, so holding the lock for one component does
        /// not serialise work on another.
        /// </summary>
        private object servoDriveContainerCreationLock = new object();
        private object motorContainerCreationLock = new object();
        private object axisContainerCreationLock = new object();
        private object mountingKitContainerCreationLock = new object();
        private object gear1ContainerCreationLock = new object();
        private object gear2ContainerCreationLock = new object();
        private object gear3ContainerCreationLock = new object();
        private object connectionShaftContainerCreationLock = new object();
        /// <summary>
        /// Backing fields for the public IsInApply properties; they start false, and only the
        /// public setters change them with a notification.
        /// </summary>
        private bool _isInApplyServoDriveConfigurationContainer;
        private bool _isInApplyAxisConfigurationContainer;
        private bool _isInApplyGear1ConfigurationContainer;
        private bool _isInApplyGear2ConfigurationContainer;
        private bool _isInApplyGear3ConfigurationContainer;
        private bool _isInApplyMountingKitConfigurationContainer;
        private bool _isInApplyConnectionShaftConfigurationContainer;
        private bool _isInApplyMotorConfigurationContainer;
        private DriveComponentsValidator _driveComponentsValidator;
        /// <summary>
        /// The previous gear train fraction as a long pair; both start at 0 until assigned.
        /// </summary>
        private long _oldGearTrainNumerator;
        private long _oldGearTrainDenominator;

        /// <summary>
        /// A private auto-property separate from the public
        /// IsInApplyServoDriveConfigurationContainer; setting it sends no message and does not
        /// touch the public flag's backing field.
        /// </summary>
        private bool IsInApplyServoDriveConfigurationContainerInternal { get; set; }

        public bool IsInApplyServoDriveConfigurationContainer
        {
            get => _isInApplyServoDriveConfigurationContainer;
            set
            {
                // The early return keeps repeated assignments of the same value from sending
                // duplicate messages, for example setting true twice sends only one notification.
                if (_isInApplyServoDriveConfigurationContainer == value)
                    return;

                _isInApplyServoDriveConfigurationContainer = value;

                // The message carries the new value at Trace logging level, with the message
                // type's own name as its text.
                Messenger.Send(MessageTypeDefines.DriveConfigurationIsInApplyServoDriveChanged,
                    new BoolMessageArgs(value, Sdk.Messenger.Interfaces.LoggingLevel.Trace,
                        nameof(MessageTypeDefines.DriveConfigurationIsInApplyServoDriveChanged)));
            }
        }

        /// <summary>
        /// Private, silent counterpart of the public axis flag below; the two hold independent
        /// values.
        /// </summary>
        private bool IsInApplyAxisConfigurationContainerInternal { get; set; }

        public bool IsInApplyAxisConfigurationContainer
        {
            get => _isInApplyAxisConfigurationContainer;
            set
            {
                // As with the servo drive flag, only a real change of value reaches the Messenger.
                if (_isInApplyAxisConfigurationContainer == value)
                    return;

                _isInApplyAxisConfigurationContainer = value;

                // The axis notification uses its own message type, so subscribers can tell axis
                // apply state apart from servo drive apply state.
                Messenger.Send(MessageTypeDefines.DriveConfigurationIsInApplyAxisChanged,
                    new BoolMessageArgs(value, Sdk.Messenger.Interfaces.LoggingLevel.Trace,
                        nameof(MessageTypeDefines.DriveConfigurationIsInApplyAxisChanged)));
            }
        }

        /// <summary>
        /// Private, silent flag for the first gear; it has no public notifying counterpart here,
        /// unlike the servo drive and axis flags.
        /// </summary>
        private bool IsInApplyGear1ConfigurationContainerInternal { get; set; }
    }
}
