/*
 * Wraps a motor record as a set of bindable, lockable parameter containers and keeps them
 * consistent as values change. The constructor stores the motor and service.
 * InitializeValueContainers then creates any missing containers, locks them for catalog motors,
 * and either resets them to defaults (user-defined motors) or copies the record through Fill,
 * which also derives torque, encoder and temperature entries. Each container assigned through its
 * property reports to one shared handler, which relays validity and recomputes the torques from
 * current and torque constant. Clone builds a subclass instance with fresh containers and copies
 * every value into it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Contracts;
using Zallevia.Drives.Configuration.Contract.Common;

using Zallevia.Tool.Drives.Localisation;

using Zallevia.Tool.Drives.UIBase.Helpers;

using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;

using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Configuration;

namespace Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts
{
    /// <summary>
    /// Abstract base for a configured motor. Subclasses supply the enum entries written for motor
    /// type, encoder type, encoder protocol and temperature sensor, and they create the blank
    /// instance that Clone fills. Containers are assigned through their properties, so each one is
    /// hooked to the change handler before any value is written into it.
    /// </summary>
    public abstract class ConfiguredMotor : ConfiguredDevice, ICloneable
    {
        #region members
        /// <summary>
        /// Motor record the containers are filled from. Most display members read it without a null
        /// check, so they need a motor to be set.
        /// </summary>
        private IMotor _motor;

        /// <summary>
        /// Each of these containers holds one motor parameter. The delegates in
        /// InitializeValueContainers create them, UnlockContainers locks them for catalog motors,
        /// and InitCloneObject gives a clone its own set.
        /// </summary>
        private LockableConfigValueContainerWrapper _identCode;
        private LockableConfigValueContainerWrapper _ratedCurrent;
        private LockableConfigValueContainerWrapper _maxCurrent;
        private LockableConfigValueContainerWrapper _ratedVoltage;
        private LockableConfigValueContainerWrapper _maxRevolutions;
        private LockableConfigValueContainerWrapper _ratedVelocity;
        private LockableConfigValueContainerWrapper _torqueConstant;
        private LockableConfigValueContainerWrapper _resistance;
        private LockableConfigValueContainerWrapper _inductance;
        private LockableConfigValueContainerWrapper _rotorInertia;
        private LockableConfigValueContainerWrapper _polePairs;
        private LockableConfigValueContainerWrapper _brakeAvailable;
        /// <summary>
        /// Backing field of MotorI2TTimeUser.
        /// </summary>
        private LockableConfigValueContainerWrapper _timeConstantVelocityFilter;
        private LockableConfigValueContainerWrapper _temperatureSensorTyp;
        private LockableConfigValueContainerWrapper _temperatureSensorCharacteristic;
        private LockableConfigValueContainerWrapper _encoderProtocol;

        /// <summary>
        /// Read by IsServoMotor. For user-defined motors it receives InternalMotorType, and for
        /// catalog motors the integer motor type.
        /// </summary>
        private LockableConfigValueContainerWrapper _motorType;
        private InternalLockableConfigValueContainerWrapper _encoderTyp;

        /// <summary>
        /// Derived torque containers. The change handler rewrites them from current times torque
        /// constant, and Fill and InitCloneObject overwrite them after the inputs are set.
        /// </summary>
        private InternalLockableConfigValueContainerWrapper _maxTorque;
        private InternalLockableConfigValueContainerWrapper _ratedTorque;

        /// <summary>
        /// Used here only by Image, to fetch picture bytes by image id.
        /// </summary>
        protected IDriveComponentService _service;

        /// <summary>
        /// Cached picture. It stays null until Image first decodes it, and the Motor setter clears
        /// it so the next read loads the new motor's picture.
        /// </summary>
        private BitmapSource _image;

        /// <summary>
        /// Text shown for the motor. The constructor and the Motor setter seed it from
        /// DisplayNameForList, and callers may overwrite it.
        /// </summary>
        private string _displayName;

        private bool _isReadOnly;

        /// <summary>
        /// These two containers are assigned without a change subscription, so edits inside them
        /// raise neither IsValid nor a torque recalculation here.
        /// </summary>
        private InternalLockableConfigValueContainerWrapper _emkConstant;
        private InternalConfigValueContainerWrapper _computingTimeMeasuringSystem;
        #endregion

        #region internal properties
        /// <summary>
        /// Enum entries supplied by the subclass. InternalMotorType goes into MotorType for
        /// user-defined motors. The encoder-type entries are picked by SetEncoderTyp and
        /// SetStepperEncoderProperties.
        /// </summary>
        protected abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry InternalMotorType { get; }
        protected abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry EncoderTypeSingleTurnEnumEntry { get; }
        protected abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry EncoderTypeMultiTurnEnumEntry { get; }
        protected abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry EncoderTypeRelativeEnumEntry { get; }
        protected abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry EncoderTypeNoneEnumEntry { get; }

        /// <summary>
        /// Encoder protocol entries written into EncoderProtocol by the two encoder selection
        /// methods.
        /// </summary>
        protected abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry EncoderProtocolEnccNone { get; }        
        protected abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry EncoderProtocolEnccEndat22 { get; }
        protected abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry EncoderProtocolEnccEndat21 { get; }
        protected abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry EncoderProtocolEnccHiperface { get; }
        protected abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry EncoderProtocolEnccNikon { get; }
        protected abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry EncoderProtocolEnccIncrement { get; }
        protected abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry EncoderProtocolEnccBissC { get; }

        /// <summary>
        /// Temperature sensor entries, picked by SetTemperatureTyp from the motor's ident code.
        /// </summary>
        protected abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry TemperatureSensorTypePTC { get; }
        protected abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry TemperatureSensorTypeEncoder { get; }
        protected abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry TemperatureSensorTypeNotConnected { get; }
        #endregion

        #region external properties
        /// <summary>
        /// Stores the motor and service, then sets DisplayName from DisplayNameForList. That
        /// property reads Motor members, so motor must not be null here. All containers stay null
        /// until InitializeValueContainers runs.
        /// </summary>
        public ConfiguredMotor(IMotor motor, IDriveComponentService service)
        {
            _motor = motor;
            _service = service;
            DisplayName = DisplayNameForList;
        }
        public IMotor Motor
        {
            get { return _motor; }
            set
            {
                // SetProperty stores the value and notifies. The cached image is then dropped, and
                // the dependent properties are announced again so bound views refresh the picture,
                // list name and part number.
                SetProperty(ref _motor, value);
                _image = null;
                OnPropertyChanged("Image");
                OnPropertyChanged("DisplayNameForList");
                OnPropertyChanged("PartNumber");
                // DisplayNameForList cannot be read while the motor is null, so in that case the
                // previous name is kept.
                DisplayName = _motor != null ? DisplayNameForList : _displayName;
            }
        }
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                OnPropertyChanged(nameof(DisplayName));
            }
        }
        /// <summary>
        /// Catalog motors that are neither user-defined nor integrated show their ident code. Every
        /// other motor gets one of four translated labels chosen by brake and integration; for
        /// example, a user-defined motor with a brake shows UserDefinedMotorWithBrake.
        /// </summary>
        public string DisplayNameForList
        {
            get
            {
                // The same user-defined-or-integrated split decides PartAndKey.
                if (!Motor.IsUserDefinedMotor && !Motor.Integrated)
                {
                    return Motor.IdentCode;
                }
                else
                {
                    if (Motor.Brake)
                    {
                        if(!Motor.Integrated)
                        {
                            return Translation.UserDefinedMotorWithBrake;
                        }
                        return Translation.IntegratedMotorWithBrake;
                    }
                    else
                    {
                        if (!Motor.Integrated)
                        {
                            return Translation.UserDefinedMotor;
                        }
                        return Translation.IntegratedMotor;
                    }
                }
            }
        }
        /// <summary>
        /// True only when MotorType holds the integer 2. A null container yields a null int?, which
        /// does not equal 2, so the result is false.
        /// </summary>
        public bool IsServoMotor
        {
            get
            {
                return MotorType?.GetAs<int>() == 2;
            }
        }
        /// <summary>
        /// A missing container and a false value both give the no-brake text.
        /// </summary>
        public string BrakeDisplayText
        {
            get
            {
                if ((BrakeAvailable?.GetAs<bool>() ?? false) == false)
                    return Translation.ConfiguredMotorBrakeFalseText;

                return Translation.ConfiguredMotorBrakeTrueText;
            }
        }
        /// <summary>
        /// Empty for user-defined or integrated motors; otherwise the catalog part number.
        /// </summary>
        public string PartAndKey
        {
            get
            {
                if (Motor.IsUserDefinedMotor || Motor.Integrated)
                {
                    return string.Empty;
                }
                return PartNumber;
            }
        }
        /// <summary>
        /// Returns null while no motor is set.
        /// </summary>
        public string PartNumber
        {
            get { return _motor?.PartNumber; }
        }
        /// <summary>
        /// Loads the picture lazily. Bytes are fetched from the service only on a read that finds a
        /// motor, no cached picture and a non-null MotorImageId, and the result is then kept in
        /// _image. Without an image id the result stays null and the check repeats on every read.
        /// </summary>
        public object Image
        {
            get
            {
                if (Motor != null)
                {
                    if (_image == null)
                    {
                        if (Motor.MotorImageId != null)
                        {
                            byte[] img = _service.FindMotorImage(Motor.MotorImageId.Value);
                            // ImageSourceConverter turns the byte array into an image source, and
                            // the cast expects it to be a BitmapSource.
                            _image = (BitmapSource)new ImageSourceConverter().ConvertFrom(img);
                        }
                    }
                }
                return _image;
            }
        }

        /// <summary>
        /// Calls a delegate only for a container that is still null, so a second call keeps the
        /// existing containers and their subscriptions. Motor must be set before the call.
        /// Assignment goes through the properties, which attach the change handler before any value
        /// below is written.
        /// </summary>
        public void InitializeValueContainers(Func<LockableConfigValueContainerWrapper> createIdentCode, Func<LockableConfigValueContainerWrapper> createRatedCurrent, Func<LockableConfigValueContainerWrapper> createMaxCurrent,
                                              Func<LockableConfigValueContainerWrapper> createRatedVoltage, Func<LockableConfigValueContainerWrapper> createMaxRevolutions, Func<LockableConfigValueContainerWrapper> createRatedVelocity,
                                              Func<LockableConfigValueContainerWrapper> createTorqueConstant, Func<LockableConfigValueContainerWrapper> createResistance, Func<LockableConfigValueContainerWrapper> createInductance, 
                                              Func<LockableConfigValueContainerWrapper> createRotorInertia, Func<LockableConfigValueContainerWrapper> createPolePairs, Func<LockableConfigValueContainerWrapper> createEncoderProtocol,
                                              Func<LockableConfigValueContainerWrapper> createBrakeAvailable,
                                              Func<LockableConfigValueContainerWrapper> createTemperatureSensorTyp, Func<LockableConfigValueContainerWrapper> createTemperatureSensorCharacteristic,
                                              Func<LockableConfigValueContainerWrapper> createMotorI2TTimeUser,
                                              Func<LockableConfigValueContainerWrapper> createMotorType,
                                              Func<InternalLockableConfigValueContainerWrapper> createEncoderType,
                                              Func<InternalLockableConfigValueContainerWrapper> createMaxTorque,
                                              Func<InternalLockableConfigValueContainerWrapper> createRatedTorque,
                                              Func<InternalLockableConfigValueContainerWrapper> createEMKConstant,
                                              Func<InternalConfigValueContainerWrapper> createComputingTimeMeasuringSystem)
        {
            // Each null check runs on its own, so a partly initialised object receives only the
            // containers it lacks.
            if (IdentCode == null)
                IdentCode = createIdentCode();
            if (RatedCurrent == null)
                RatedCurrent = createRatedCurrent();
            if (MaxCurrent == null)
                MaxCurrent = createMaxCurrent();
            if (RatedVoltage == null)
                RatedVoltage = createRatedVoltage();
            if (MaxRevolutions == null)
                MaxRevolutions = createMaxRevolutions();
            if (RatedVelocity == null)
                RatedVelocity = createRatedVelocity();
            if (TorqueConstant == null)
                TorqueConstant = createTorqueConstant();
            if (Resistance == null)
                Resistance = createResistance();
            if (Inductance == null)
                Inductance = createInductance();
            if (RotorInertia == null)
                RotorInertia = createRotorInertia();
            if (PolePairs == null)
                PolePairs = createPolePairs();
            if (EncoderProtocol == null)
                EncoderProtocol = createEncoderProtocol();
            if (BrakeAvailable == null)
                BrakeAvailable = createBrakeAvailable();
            if (TemperatureSensorTyp == null)
                TemperatureSensorTyp = createTemperatureSensorTyp();
            if (TemperatureSensorCharacteristic == null)
                TemperatureSensorCharacteristic = createTemperatureSensorCharacteristic();
            if (MotorI2TTimeUser == null)
                MotorI2TTimeUser = createMotorI2TTimeUser();

            // The type, torque, EMK and computing-time containers use the internal wrapper types
            // required by their properties.
            if (MotorType == null)
                MotorType = createMotorType();
            if (EncoderTyp == null)
                EncoderTyp = createEncoderType();
            if (MaxTorque == null)
                MaxTorque = createMaxTorque();
            if (RatedTorque == null)
                RatedTorque = createRatedTorque();
            if (EMKConstant == null)
                EMKConstant = createEMKConstant();
            if (ComputingTimeMeasuringSystem == null)
                ComputingTimeMeasuringSystem = createComputingTimeMeasuringSystem();

            // The argument goes straight to SetLocked, so catalog motors are locked and
            // user-defined motors stay editable. This happens before any values are written.
            UnlockContainers(!Motor.IsUserDefinedMotor);

            // User-defined motors start from each container's ObjectDefault, take the brake flag
            // from the record and take the subclass motor type. The ident code is the tail of
            // Design from the first "Motor" onward: for "Custom Motor A", IndexOf gives 7, so
            // Substring(7, 7) yields "Motor A".
            if (Motor.IsUserDefinedMotor)
            {
                // Custom Motor
                IdentCode?.SetAs(Motor.Design.Substring(Motor.Design.IndexOf("Motor"), Motor.Design.Length - Motor.Design.IndexOf("Motor")));
                RatedCurrent?.SetAs(RatedCurrent.ObjectDefault);
                MaxCurrent?.SetAs(MaxCurrent.ObjectDefault);
                RatedVoltage?.SetAs(RatedVoltage.ObjectDefault);
                MaxRevolutions?.SetAs(MaxRevolutions.ObjectDefault);
                RatedVelocity?.SetAs(RatedVelocity.ObjectDefault);
                TorqueConstant?.SetAs(TorqueConstant.ObjectDefault);
                Resistance?.SetAs(Resistance.ObjectDefault);
                Inductance?.SetAs(Inductance.ObjectDefault);
                RotorInertia?.SetAs(RotorInertia.ObjectDefault);
                PolePairs?.SetAs(PolePairs.ObjectDefault);
                // The brake flag comes from the record even here, so BrakeDisplayText matches the
                // Brake flag that DisplayNameForList reads.
                BrakeAvailable?.SetAs(Motor.Brake);
                MotorI2TTimeUser?.SetAs(MotorI2TTimeUser.ObjectDefault);

                // MotorType receives the subclass's own enum entry rather than the container
                // default.
                MotorType?.SetAs(InternalMotorType);
                TemperatureSensorTyp?.SetAs(TemperatureSensorTyp.ObjectDefault);
                EncoderProtocol?.SetAs(EncoderProtocol.ObjectDefault);
                EncoderTyp?.SetAs(EncoderTyp.ObjectDefault);
                MaxTorque?.SetAs(MaxTorque.ObjectDefault);
                RatedTorque?.SetAs(RatedTorque.ObjectDefault);
                EMKConstant?.SetAs(EMKConstant.ObjectDefault);
                ComputingTimeMeasuringSystem?.SetAs(ComputingTimeMeasuringSystem.ObjectDefault);
            }
            else
            {
                // Catalog motors take every value from the record through Fill.
                Fill(Motor);
            }

            // In both branches the protocol container's name and description are replaced with the
            // same translated text.
            EncoderProtocol?.Container?.SetNameOverride(Translation.MotorEncoderProtocol);
            EncoderProtocol?.Container?.SetDescriptionOverride(Translation.MotorEncoderProtocol);

            // Announces dependents whose inputs may have changed during initialisation.
            OnPropertyChanged("BrakeDisplayText");
            OnPropertyChanged("PartNumber");
            OnPropertyChanged("Image");
            OnPropertyChanged("DisplayName");
        }

        /// <summary>
        /// Copies catalog values into the containers and skips any container that is null. Order
        /// matters: MaxTorque and RatedTorque are written after MaxCurrent, RatedCurrent and
        /// TorqueConstant. Any product the change handler computed from those inputs is therefore
        /// replaced by the values set further down.
        /// </summary>
        public void Fill(IMotor motor)
        {
            IdentCode?.SetAs(motor.IdentCode);
            RatedCurrent?.SetAs(motor.RatedCurrent);
            MaxCurrent?.SetAs(motor.MaximumCurrent);
            RatedVoltage?.SetAs(motor.Voltage);
            MaxRevolutions?.SetAs(motor.MaximumRotationSpeed);
            RatedVelocity?.SetAs(motor.RatedRotationSpeed);
            TorqueConstant?.SetAs(motor.TorqueConstant);
            Resistance?.SetAs(motor.MotorResistor);
            Inductance?.SetAs(motor.MotorInductor);
            RotorInertia?.SetAs(motor.RotorMomentOfInertia);
            PolePairs?.SetAs(motor.PolePairs);
            BrakeAvailable?.SetAs(motor.Brake);

            // These two containers have no change subscription, so these writes trigger no
            // recalculation.
            EMKConstant?.SetAs(motor.EMKConstant);
            ComputingTimeMeasuringSystem?.SetAs(motor.ComputingTimeMeasuringSystem);

            // A null or zero I2TUp resets the container to its default. Any other value is divided
            // by 1000, so 3000 is stored as 3.
            if (motor.I2TUp != null && motor.I2TUp != 0)
            {
                MotorI2TTimeUser?.SetAs(motor.I2TUp.Value / 1000);
            }
            else
            {
                MotorI2TTimeUser?.Container.ResetValueToDefault();
            }

            // A missing motor type is stored as 0; otherwise the enum's integer value is stored.
            MotorType?.SetAs(motor.MotorType.HasValue ? (int)motor.MotorType : 0);
            // A missing maximum torque becomes 0.
            MaxTorque?.SetAs(motor.MaximumTorque.HasValue ? (double)motor.MaximumTorque : 0);
            // Rated torque is the EMK constant times the rated current; for example, 0.8 × 5 =
            // 4.0. If either value is null, 0.0 is stored.
            RatedTorque?.SetAs(motor.EMKConstant != null && motor.RatedCurrent != null ? motor.EMKConstant * motor.RatedCurrent : (double?)0.0);

            // Temperature and encoder entries are derived last, from the ident code and the
            // encoder flags.
            SetTemperatureTyp(motor);
            SetEncoderTyp(motor);
        }
        /// <summary>
        /// Passes the flag to SetLocked on each container, so true locks them, and null containers
        /// are skipped. MotorType and ComputingTimeMeasuringSystem are not touched.
        /// </summary>
        private void UnlockContainers(bool locked)
        {
            IdentCode?.SetLocked(locked);
            RatedCurrent?.SetLocked(locked);
            MaxCurrent?.SetLocked(locked);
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
            EMKConstant?.SetLocked(locked);
            MotorI2TTimeUser?.SetLocked(locked);
            EncoderTyp?.SetLocked(locked);
            MaxTorque?.SetLocked(locked);
            RatedTorque?.SetLocked(locked);
        }

        /// <summary>
        /// Container setter pattern shared by the properties below: detach the handler from the old
        /// container, store the new one, attach the handler to it, then announce the property and
        /// IsValid. Detaching first means a replaced container no longer drives this object and
        /// never ends up subscribed twice.
        /// </summary>
        public InternalLockableConfigValueContainerWrapper EncoderTyp
        {
            get { return _encoderTyp; ; }
            set
            {
                if (_encoderTyp != null)
                    _encoderTyp.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _encoderTyp = value;

                if (_encoderTyp != null)
                    _encoderTyp.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("EncoderTyp");
                OnPropertyChanged("IsValid");
            }
        }

        /// <summary>
        /// Target of the max-torque recalculation in ConfigValueContainerPropertyChanged. Its own
        /// value changes only relay IsValid.
        /// </summary>
        public InternalLockableConfigValueContainerWrapper MaxTorque
        {
            get { return _maxTorque; ; }
            set
            {
                if (_maxTorque != null)
                    _maxTorque.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _maxTorque = value;

                if (_maxTorque != null)
                    _maxTorque.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("MaxTorque");
                OnPropertyChanged("IsValid");
            }
        }

        /// <summary>
        /// Target of the rated-torque recalculation in ConfigValueContainerPropertyChanged.
        /// </summary>
        public InternalLockableConfigValueContainerWrapper RatedTorque
        {
            get { return _ratedTorque; ; }
            set
            {
                if (_ratedTorque != null)
                    _ratedTorque.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _ratedTorque = value;

                if (_ratedTorque != null)
                    _ratedTorque.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("RatedTorque");
                OnPropertyChanged("IsValid");
            }
        }

        /// <summary>
        /// Its setter announces IsValid, but IsValid itself does not include this container in its
        /// checks.
        /// </summary>
        public LockableConfigValueContainerWrapper MotorType
        {
            get { return _motorType; ; }
            set
            {
                if (_motorType != null)
                    _motorType.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _motorType = value;

                if (_motorType != null)
                    _motorType.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("MotorType");
                OnPropertyChanged("IsValid");
            }
        }
        /// <summary>
        /// Stored in _timeConstantVelocityFilter. Fill writes I2TUp divided by 1000 into it, or
        /// resets it to its default.
        /// </summary>
        public LockableConfigValueContainerWrapper MotorI2TTimeUser
        {
            get { return _timeConstantVelocityFilter; ; }
            set
            {
                if (_timeConstantVelocityFilter != null)
                    _timeConstantVelocityFilter.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _timeConstantVelocityFilter = value;

                if (_timeConstantVelocityFilter != null)
                    _timeConstantVelocityFilter.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("MotorI2TTimeUser");
                OnPropertyChanged("IsValid");
            }
        }
        /// <summary>
        /// SetTemperatureTyp writes 0 or 1 here, as a float, together with the sensor type.
        /// </summary>
        public LockableConfigValueContainerWrapper TemperatureSensorCharacteristic
        {
            get { return _temperatureSensorCharacteristic; ; }
            set
            {
                if (_temperatureSensorCharacteristic != null)
                    _temperatureSensorCharacteristic.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _temperatureSensorCharacteristic = value;

                if (_temperatureSensorCharacteristic != null)
                    _temperatureSensorCharacteristic.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("TemperatureSensorCharacteristic");
                OnPropertyChanged("IsValid");
            }
        }
        /// <summary>
        /// Its value drives BrakeDisplayText.
        /// </summary>
        public LockableConfigValueContainerWrapper BrakeAvailable
        {
            get { return _brakeAvailable; ; }
            set
            {
                if (_brakeAvailable != null)
                    _brakeAvailable.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _brakeAvailable = value;

                if (_brakeAvailable != null)
                    _brakeAvailable.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("BrakeAvailable");
                OnPropertyChanged("IsValid");
            }
        }
        public LockableConfigValueContainerWrapper TemperatureSensorTyp
        {
            get { return _temperatureSensorTyp; ; }
            set
            {
                if (_temperatureSensorTyp != null)
                    _temperatureSensorTyp.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _temperatureSensorTyp = value;

                if (_temperatureSensorTyp != null)
                    _temperatureSensorTyp.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("TemperatureSensorTyp");
                OnPropertyChanged("IsValid");
            }
        }

        /// <summary>
        /// InitializeValueContainers gives it a translated name and description, and the encoder
        /// selection methods set its value.
        /// </summary>
        public LockableConfigValueContainerWrapper EncoderProtocol
        {
            get { return _encoderProtocol; ; }
            set
            {
                if (_encoderProtocol != null)
                    _encoderProtocol.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _encoderProtocol = value;

                if (_encoderProtocol != null)
                    _encoderProtocol.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("EncoderProtocol");
                OnPropertyChanged("IsValid");
            }
        }
        public LockableConfigValueContainerWrapper PolePairs
        {
            get { return _polePairs; ; }
            set
            {
                if (_polePairs != null)
                    _polePairs.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _polePairs = value;

                if (_polePairs != null)
                    _polePairs.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("PolePairs");
                OnPropertyChanged("IsValid");
            }
        }
        /// <summary>
        /// Same subscription pattern, but this setter announces only its own name. Reinit rescales
        /// its value.
        /// </summary>
        public LockableConfigValueContainerWrapper RotorInertia
        {
            get { return _rotorInertia; ; }
            set
            {
                if (_rotorInertia != null)
                    _rotorInertia.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _rotorInertia = value;

                if (_rotorInertia != null)
                    _rotorInertia.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("RotorInertia");
            }
        }

        public LockableConfigValueContainerWrapper Inductance
        {
            get { return _inductance; }
            set
            {
                if (_inductance != null)
                    _inductance.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _inductance = value;

                if (_inductance != null)
                    _inductance.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("Inductance");
                OnPropertyChanged("IsValid");
            }
        }

        public LockableConfigValueContainerWrapper Resistance
        {
            get { return _resistance; }
            set
            {
                if(_resistance != null)
                    _resistance.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _resistance = value;

                if (_resistance != null)
                    _resistance.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("Resistance");
                OnPropertyChanged("IsValid");
            }
        }
        /// <summary>
        /// A value change here recalculates both MaxTorque and RatedTorque through the shared
        /// handler.
        /// </summary>
        public LockableConfigValueContainerWrapper TorqueConstant
        {
            get { return _torqueConstant; }
            set
            {
                if (_torqueConstant != null)
                    _torqueConstant.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _torqueConstant = value;

                if (_torqueConstant != null)
                    _torqueConstant.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("TorqueConstant");
                OnPropertyChanged("IsValid");
            }
        }
        public LockableConfigValueContainerWrapper RatedVelocity
        {
            get { return _ratedVelocity; }
            set
            {
                if (_ratedVelocity != null)
                    _ratedVelocity.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _ratedVelocity = value;

                if (_ratedVelocity != null)
                    _ratedVelocity.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("RatedVelocity");
                OnPropertyChanged("IsValid");
            }
        }
        public LockableConfigValueContainerWrapper MaxRevolutions
        {
            get { return _maxRevolutions; }
            set
            {
                if (_maxRevolutions != null)
                    _maxRevolutions.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _maxRevolutions = value;

                if (_maxRevolutions != null)
                    _maxRevolutions.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("MaxRevolutions");
                OnPropertyChanged("IsValid");
            }
        }
        public LockableConfigValueContainerWrapper RatedVoltage
        {
            get { return _ratedVoltage; }
            set
            {
                if (_ratedVoltage != null)
                    _ratedVoltage.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _ratedVoltage = value;

                if (_ratedVoltage != null)
                    _ratedVoltage.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("RatedVoltage");
                OnPropertyChanged("IsValid");
            }
        }
        /// <summary>
        /// A value change here recalculates MaxTorque.
        /// </summary>
        public LockableConfigValueContainerWrapper MaxCurrent
        {
            get { return _maxCurrent; }
            set
            {
                if (_maxCurrent != null)
                    _maxCurrent.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _maxCurrent = value;

                if (_maxCurrent != null)
                    _maxCurrent.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("MaxCurrent");
                OnPropertyChanged("IsValid");
            }
        }
        /// <summary>
        /// A value change here recalculates RatedTorque.
        /// </summary>
        public LockableConfigValueContainerWrapper RatedCurrent
        {
            get { return _ratedCurrent; }
            set
            {
                if (_ratedCurrent != null)
                    _ratedCurrent.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _ratedCurrent = value;

                if (_ratedCurrent != null)
                    _ratedCurrent.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("RatedCurrent");
                OnPropertyChanged("IsValid");
            }
        }
        public LockableConfigValueContainerWrapper IdentCode
        {
            get { return _identCode; }
            set
            {
                if (_identCode != null)
                    _identCode.PropertyChanged -= ConfigValueContainerPropertyChanged;

                _identCode = value;

                if (_identCode != null)
                    _identCode.PropertyChanged += ConfigValueContainerPropertyChanged;

                OnPropertyChanged("IdentCode");
                OnPropertyChanged("IsValid");
            }
        }

        /// <summary>
        /// Assigned without a change subscription, so this container never feeds IsValid or the
        /// torque handler.
        /// </summary>
        public InternalConfigValueContainerWrapper ComputingTimeMeasuringSystem
        {
            get { return _computingTimeMeasuringSystem; }
            set
            {
                _computingTimeMeasuringSystem = value;
                OnPropertyChanged("ComputingTimeMeasuringSystem");
            }
        }

        /// <summary>
        /// Assigned without a change subscription. Fill writes the motor's EMK constant here and
        /// also uses it to compute RatedTorque.
        /// </summary>
        public InternalLockableConfigValueContainerWrapper EMKConstant
        {
            get { return _emkConstant; }
            set
            {
                _emkConstant = value;
                OnPropertyChanged("EMKConstant");
            }
        }

        /// <summary>
        /// Shared handler for every subscribed container. A child's IsValid change is raised again
        /// as this object's IsValid.
        /// </summary>
        private void ConfigValueContainerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsValid")
            {
                OnPropertyChanged(nameof(IsValid));
            }


            // An ObjectValue change, or an empty property name (by convention, all properties
            // changed), from MaxCurrent or TorqueConstant sets MaxTorque to their product. For
            // example, 10 × 0.5 = 5. MaxTorque must exist at that point.
            if ((e.PropertyName == "ObjectValue") || (e.PropertyName == string.Empty))
            {
                if ((sender == MaxCurrent) || (sender == TorqueConstant))
                {
                    MaxTorque.SetAs(MaxCurrent.GetAs<double>() * TorqueConstant.GetAs<double>());
                }
            }
            // This check stands apart from the one above, so a TorqueConstant change updates both
            // torques. RatedTorque becomes RatedCurrent × TorqueConstant; for example, 4 × 0.5 =
            // 2.
            if ((e.PropertyName == "ObjectValue") || (e.PropertyName == string.Empty))
            {
                if ((sender == RatedCurrent) || (sender == TorqueConstant))
                {
                    RatedTorque.SetAs(RatedCurrent.GetAs<double>() * TorqueConstant.GetAs<double>());
                }
            }
        }

        /// <summary>
        /// False while any of the eighteen checked containers is null; otherwise true only if every
        /// one of them reports valid. MotorType, EncoderTyp, EMKConstant and
        /// ComputingTimeMeasuringSystem are not part of this check.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (IdentCode == null || RatedCurrent == null || MaxCurrent == null || RatedVoltage == null ||
                    MaxRevolutions == null || RatedVelocity == null || TorqueConstant == null || Resistance == null ||
                    Inductance == null || RotorInertia == null || PolePairs == null || EncoderProtocol == null ||
                    BrakeAvailable == null || TemperatureSensorTyp == null || TemperatureSensorCharacteristic == null ||
                    MotorI2TTimeUser == null || MaxTorque == null || RatedTorque == null)
                {
                    return false;
                }
                return IdentCode.IsValid && RatedCurrent.IsValid && MaxCurrent.IsValid && RatedVoltage.IsValid &&
                       MaxRevolutions.IsValid && RatedVelocity.IsValid && TorqueConstant.IsValid && Resistance.IsValid &&
                       Inductance.IsValid && RotorInertia.IsValid && PolePairs.IsValid && EncoderProtocol.IsValid &&
                       BrakeAvailable.IsValid && TemperatureSensorTyp.IsValid && TemperatureSensorCharacteristic.IsValid &&
                       MotorI2TTimeUser.IsValid && MaxTorque.IsValid && RatedTorque.IsValid;
            }
        }        public bool IsOnline { get; set; }

        /// <summary>
        /// Only stored and announced; nothing in this class reads it.
        /// </summary>
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                _isReadOnly = value;
                OnPropertyChanged("IsReadOnly");
            }
        }

        /// <summary>
        /// Picks the encoder type and protocol entries. Stepper motors go to
        /// SetStepperEncoderProperties whether HasEncoder is true or not. Other motors with an
        /// encoder get a type and a protocol from the flag and ident-code checks below, and motors
        /// without one get the none type with the EnDat 2.2 protocol.
        /// </summary>
        private void SetEncoderTyp(IMotor motor)
        {
            if (motor != null)
            {
                if (motor.HasEncoder == true)
                {
                    if (motor.MotorType == Zallevia.Drives.Configuration.Contract.MotorType.Stepper)
                    {
                        SetStepperEncoderProperties(motor);
                    }
                    else
                    {
                        // Single-turn is tested first, so a motor flagged as both single-turn and
                        // multi-turn gets single-turn.
                        if (motor?.HasSingleTurnEncoder == true)
                        {
                            EncoderTyp?.SetAs(EncoderTypeSingleTurnEnumEntry);
                        }
                        else if (motor?.HasMultiTurnEncoder == true)
                        {
                            EncoderTyp?.SetAs(EncoderTypeMultiTurnEnumEntry);
                        }
                        else
                        {
                            EncoderTyp?.SetAs(EncoderTypeNoneEnumEntry);
                        }
                        // EnDat takes precedence over Hiperface. Within EnDat, the ident-code
                        // marker picks the 2.2 entry and any other code picks 2.1.
                        if (motor.HasEnDatEncoder == true)
                        {
                            if (motor.IdentCode.Contains("EMMT"))
                            {
                                EncoderProtocol?.SetAs(EncoderProtocolEnccEndat22);
                            }
                            else
                            {
                                EncoderProtocol?.SetAs(EncoderProtocolEnccEndat21);
                            }
                        }
                        else if (motor.HasHiperfaceEncoder == true)
                        {
                            EncoderProtocol?.SetAs(EncoderProtocolEnccHiperface);
                        }
                        else
                        {
                            // With neither protocol flag set, the ident-code marker picks the
                            // Nikon entry, and anything else gets EnDat 2.2.
                            if (motor.IdentCode.Contains("EMMB"))
                            {
                                EncoderProtocol?.SetAs(EncoderProtocolEnccNikon);
                            }
                            else
                            {
                                EncoderProtocol?.SetAs(EncoderProtocolEnccEndat22);
                            }
                        }
                    }
                }
                else
                {
                    // Steppers without the encoder flag still go through the stepper rules, where
                    // the ident-code check can still pick single-turn.
                    if (motor.MotorType == Zallevia.Drives.Configuration.Contract.MotorType.Stepper)
                    {
                        SetStepperEncoderProperties(motor);
                    }
                    else
                    {
                        EncoderTyp?.SetAs(EncoderTypeNoneEnumEntry);
                        EncoderProtocol?.SetAs(EncoderProtocolEnccEndat22);
                    }                   
                }
            }
            else
            {
                // With no motor, the same entries as the no-encoder branch are written.
                EncoderTyp.SetAs(EncoderTypeNoneEnumEntry);
                EncoderProtocol.SetAs(EncoderProtocolEnccEndat22);
            }
        }

        /// <summary>
        /// The ident-code marker is checked before HasEncoder, so a matching stepper gets
        /// single-turn with BiSS-C even when HasEncoder is not true. Otherwise an encoder means
        /// relative type with the incremental protocol, and no encoder means the none entries for
        /// both.
        /// </summary>
        private void SetStepperEncoderProperties(IMotor motor)
        {
            if (motor.IdentCode.Contains("EMCS"))
            {
                EncoderTyp?.SetAs(EncoderTypeSingleTurnEnumEntry);
                EncoderProtocol?.SetAs(EncoderProtocolEnccBissC);
            }
            else if(motor.HasEncoder == true)
            {
                EncoderTyp?.SetAs(EncoderTypeRelativeEnumEntry);
                EncoderProtocol?.SetAs(EncoderProtocolEnccIncrement);
            }
            else
            {
                EncoderTyp?.SetAs(EncoderTypeNoneEnumEntry);
                EncoderProtocol?.SetAs(EncoderProtocolEnccNone);
            }
        }

        /// <summary>
        /// Picks the sensor type and characteristic from substrings of the ident code, and the
        /// first matching check wins, so order matters. Only the second check sets the
        /// characteristic to 1. Every other case, including a null motor, sets 0 and falls through
        /// to the not-connected entry when nothing matches.
        /// </summary>
        private void SetTemperatureTyp(IMotor motor)
        {
            if ((motor != null) && (motor.IdentCode.Contains("EMMS-AS")))
            {
                TemperatureSensorTyp?.SetAs(TemperatureSensorTypePTC);
                TemperatureSensorCharacteristic?.SetAs((float)0);
            }
            else if ((motor != null) && (motor.IdentCode.Contains("EMMT")))
            {
                TemperatureSensorTyp?.SetAs(TemperatureSensorTypeEncoder);
                TemperatureSensorCharacteristic?.SetAs((float)1);
            }
            else if ((motor != null) && (motor.IdentCode.Contains("EMMB")))
            {
                TemperatureSensorTyp?.SetAs(TemperatureSensorTypeEncoder);
                TemperatureSensorCharacteristic?.SetAs((float)0);
            }
            else
            {
                TemperatureSensorTyp?.SetAs(TemperatureSensorTypeNotConnected);
                TemperatureSensorCharacteristic?.SetAs((float)0);
            }
        }
        /// <summary>
        /// When a motor is set, multiplies the current rotor inertia by 10000 (for example, 0.0003
        /// becomes 3) and then applies the lock state again for catalog or user-defined motors. The
        /// cast expects ObjectValue to hold a boxed float.
        /// </summary>
        public void Reinit()
        {
            if (Motor != null)
            {
                RotorInertia.SetAs((float)RotorInertia.ObjectValue * 10000);
                UnlockContainers(!Motor.IsUserDefinedMotor);
            }
        }
        #endregion

        #region methods
        #region clone
        /// <summary>
        /// Gives the clone fresh containers built from each source container's parameter info, unit
        /// converter and selected unit. They are assigned through the clone's setters, so its
        /// change handler is attached. Every source container must be non-null here. Subclasses can
        /// override this method to add their own containers.
        /// </summary>
        protected virtual void InitCloneObject(ConfiguredMotor clone)
        {
            clone.IdentCode = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    IdentCode.ParameterInfo,
                    IdentCode.Container.UserUnitConverter,
                    IdentCode.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), IdentCode.TranslationContainer);

            clone.RatedCurrent = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    RatedCurrent.ParameterInfo,
                    RatedCurrent.Container.UserUnitConverter,
                    RatedCurrent.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), RatedCurrent.TranslationContainer);

            clone.MaxCurrent = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    MaxCurrent.ParameterInfo,
                    MaxCurrent.Container.UserUnitConverter,
                    MaxCurrent.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), MaxCurrent.TranslationContainer);

            clone.RatedVoltage = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    RatedVoltage.ParameterInfo,
                    RatedVoltage.Container.UserUnitConverter,
                    RatedVoltage.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), RatedVoltage.TranslationContainer);

            clone.MaxRevolutions = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    MaxRevolutions.ParameterInfo,
                    MaxRevolutions.Container.UserUnitConverter,
                    MaxRevolutions.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), MaxRevolutions.TranslationContainer);

            clone.RatedVelocity = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    RatedVelocity.ParameterInfo,
                    RatedVelocity.Container.UserUnitConverter,
                    RatedVelocity.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), RatedVelocity.TranslationContainer);

            clone.TorqueConstant = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    TorqueConstant.ParameterInfo,
                    TorqueConstant.Container.UserUnitConverter,
                    TorqueConstant.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), TorqueConstant.TranslationContainer);

            clone.Resistance = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    Resistance.ParameterInfo,
                    Resistance.Container.UserUnitConverter,
                    Resistance.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), Resistance.TranslationContainer);

            clone.Inductance = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    Inductance.ParameterInfo,
                    Inductance.Container.UserUnitConverter,
                    Inductance.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), Inductance.TranslationContainer);

            // Rotor inertia is the only container here that is created with a unit text instead of
            // null.
            clone.RotorInertia = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    RotorInertia.ParameterInfo,
                    RotorInertia.Container.UserUnitConverter,
                    RotorInertia.Container.SelectedPhysicalUnitDefinition,
                    1,
                    "kgcm²"), RotorInertia.TranslationContainer);

            clone.PolePairs = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    PolePairs.ParameterInfo,
                    PolePairs.Container.UserUnitConverter,
                    PolePairs.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), PolePairs.TranslationContainer);

            clone.BrakeAvailable = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    BrakeAvailable.ParameterInfo,
                    BrakeAvailable.Container.UserUnitConverter,
                    BrakeAvailable.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), BrakeAvailable.TranslationContainer);

            clone.MotorI2TTimeUser = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    MotorI2TTimeUser.ParameterInfo,
                    MotorI2TTimeUser.Container.UserUnitConverter,
                    MotorI2TTimeUser.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), MotorI2TTimeUser.TranslationContainer);

            clone.TemperatureSensorTyp = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    TemperatureSensorTyp.ParameterInfo,
                    TemperatureSensorTyp.Container.UserUnitConverter,
                    TemperatureSensorTyp.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), TemperatureSensorTyp.TranslationContainer);

            clone.TemperatureSensorCharacteristic = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    TemperatureSensorCharacteristic.ParameterInfo,
                    TemperatureSensorCharacteristic.Container.UserUnitConverter,
                    TemperatureSensorCharacteristic.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), TemperatureSensorCharacteristic.TranslationContainer);

            clone.EncoderProtocol = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    EncoderProtocol.ParameterInfo,
                    EncoderProtocol.Container.UserUnitConverter,
                    EncoderProtocol.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), EncoderProtocol.TranslationContainer);

            clone.MotorType = new LockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    MotorType.ParameterInfo,
                    MotorType.Container.UserUnitConverter,
                    MotorType.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), MotorType.TranslationContainer);

            // These containers are rebuilt with the internal wrapper types their properties
            // require.
            clone.EncoderTyp = new InternalLockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    EncoderTyp.ParameterInfo,
                    EncoderTyp.Container.UserUnitConverter,
                    EncoderTyp.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), EncoderTyp.TranslationContainer);

            clone.MaxTorque = new InternalLockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    MaxTorque.ParameterInfo,
                    MaxTorque.Container.UserUnitConverter,
                    MaxTorque.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), MaxTorque.TranslationContainer);

            clone.RatedTorque = new InternalLockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    RatedTorque.ParameterInfo,
                    RatedTorque.Container.UserUnitConverter,
                    RatedTorque.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), RatedTorque.TranslationContainer);

            clone.EMKConstant = new InternalLockableConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    EMKConstant.ParameterInfo,
                    EMKConstant.Container.UserUnitConverter,
                    EMKConstant.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), EMKConstant.TranslationContainer);

            clone.ComputingTimeMeasuringSystem = new InternalConfigValueContainerWrapper(
                ConfigValueContainerFactory.Create(
                    ComputingTimeMeasuringSystem.ParameterInfo,
                    ComputingTimeMeasuringSystem.Container.UserUnitConverter,
                    ComputingTimeMeasuringSystem.Container.SelectedPhysicalUnitDefinition,
                    1,
                    null), ComputingTimeMeasuringSystem.TranslationContainer);

            // Values are copied only after all containers exist. MaxTorque and RatedTorque are
            // copied after the currents and the torque constant, so the source torques replace
            // anything the clone's handler derived from those copies.
            clone.IdentCode.SetValueOf(IdentCode as ICalculatable);
            clone.RatedCurrent.SetValueOf(RatedCurrent as ICalculatable);
            clone.MaxCurrent.SetValueOf(MaxCurrent as ICalculatable);
            clone.RatedVoltage.SetValueOf(RatedVoltage as ICalculatable);
            clone.MaxRevolutions.SetValueOf(MaxRevolutions as ICalculatable);
            clone.RatedVelocity.SetValueOf(RatedVelocity as ICalculatable);
            clone.TorqueConstant.SetValueOf(TorqueConstant as ICalculatable);
            clone.Resistance.SetValueOf(Resistance as ICalculatable);
            clone.Inductance.SetValueOf(Inductance as ICalculatable);
            clone.RotorInertia.SetValueOf(RotorInertia as ICalculatable);
            clone.PolePairs.SetValueOf(PolePairs as ICalculatable);
            clone.BrakeAvailable.SetValueOf(BrakeAvailable as ICalculatable);
            clone.MotorI2TTimeUser.SetValueOf(MotorI2TTimeUser as ICalculatable);
            clone.TemperatureSensorTyp.SetValueOf(TemperatureSensorTyp as ICalculatable);
            clone.TemperatureSensorCharacteristic.SetValueOf(TemperatureSensorCharacteristic as ICalculatable);
            clone.EncoderProtocol.SetValueOf(EncoderProtocol as ICalculatable);

            clone.MotorType.SetValueOf(MotorType as ICalculatable);
            clone.EncoderTyp.SetValueOf(EncoderTyp as ICalculatable);
            clone.MaxTorque.SetValueOf(MaxTorque as ICalculatable);
            clone.RatedTorque.SetValueOf(RatedTorque as ICalculatable);
            clone.EMKConstant.SetValueOf(EMKConstant as ICalculatable);

            clone.ComputingTimeMeasuringSystem.SetValueOf(ComputingTimeMeasuringSystem as ICalculatable);
        }        

        /// <summary>
        /// Creates the subclass instance through GetNewObject and then fills its containers. The
        /// result is returned as object, as ICloneable requires.
        /// </summary>
        public object Clone()
        {
            ConfiguredMotor newObj = GetNewObject();
            InitCloneObject(newObj);
            return newObj;
        }

        /// <summary>
        /// Each subclass implements this to create the empty instance that InitCloneObject fills.
        /// </summary>
        protected abstract ConfiguredMotor GetNewObject();
        #endregion
        #endregion
    }
}
