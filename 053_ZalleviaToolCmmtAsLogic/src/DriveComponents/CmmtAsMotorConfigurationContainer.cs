// Written for this build from its callers (CmmtAsDriveComponents, which creates it from the motor's tool parameters and
// internal values; ElectricDriveComponents 066, which applies, validates and clones it; the drive configurator 063, which
// fills it from the database and shows its values) and the other component containers of 066 it follows.
using System.Collections.Generic;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.DriveComponents;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Enumerations = Zallevia.Tool.CmmtAs.CommonLib.Enumerations;

namespace Zallevia.Tool.CmmtAs.Logic.DriveComponents
{
    /// <summary>
    /// The motor of a CMMT-AS drive: its database record (none for a user-defined motor) and copies of the motor's
    /// parameter values, which a wizard edits before they are applied.
    /// </summary>
    public class CmmtAsMotorConfigurationContainer : ElectricDriveConfigurationContainerBase, IMotorConfigurationContainer
    {
        private readonly IToolParameter[] _parameters;
        private readonly IToolValue[] _values;
        private IMotor _motor;

        public CmmtAsMotorConfigurationContainer(ILogic logic, IToolParameter motorIdToolParameter, IToolParameter motorIdentCodeToolParameter,
            IToolParameter motorRatedCurrentToolParameter, IToolParameter motorMaxCurrentToolParameter, IToolParameter motorVoltageToolParameter,
            IToolParameter motorMaxRevolutionsToolParameter, IToolParameter motorRatedVelocityToolParameter, IToolParameter motorTorqueConstantToolParameter,
            IToolParameter motorResistanceToolParameter, IToolParameter motorInductanceToolParameter, IToolParameter motorRotorInertiaToolParameter,
            IToolParameter motorPolePairsToolParameter, IToolParameter motorEncoderProtocolToolParameter, IToolParameter isBrakeAvailableToolParameter,
            IToolParameter motorTemperatureSensorTypToolParameter, IToolParameter temperatureSensorCharacteristicToolParameter,
            IToolParameter motorI2TTimeUser, IToolParameter motorTypeToolParameter,
            IToolValue motorEncoderTypeInternalParameter, IToolValue motorMaxTorqueInternalParameter, IToolValue motorRatedTorqueInternalParameter,
            IToolValue motorEmkConstantInternalParameter, IToolParameter motorStilStandCurrentToolParameter, IToolParameter motorCableLengthToolParameter)
            : base(logic)
        {
            _parameters = new[]
            {
                motorIdToolParameter, motorIdentCodeToolParameter, motorRatedCurrentToolParameter, motorMaxCurrentToolParameter, motorVoltageToolParameter,
                motorMaxRevolutionsToolParameter, motorRatedVelocityToolParameter, motorTorqueConstantToolParameter, motorResistanceToolParameter,
                motorInductanceToolParameter, motorRotorInertiaToolParameter, motorPolePairsToolParameter, motorEncoderProtocolToolParameter,
                isBrakeAvailableToolParameter, motorTemperatureSensorTypToolParameter, temperatureSensorCharacteristicToolParameter, motorI2TTimeUser,
                motorTypeToolParameter, motorStilStandCurrentToolParameter, motorCableLengthToolParameter
            };
            _values = new[] { motorEncoderTypeInternalParameter, motorMaxTorqueInternalParameter, motorRatedTorqueInternalParameter, motorEmkConstantInternalParameter };

            var id = IdOf(motorIdToolParameter);
            var identCode = motorIdentCodeToolParameter?.ObjectValue as string;
            if (!string.IsNullOrEmpty(id) && id != "0")
            {
                _motor = Service?.FindById<IMotor>(id, null);
            }
            else if (!string.IsNullOrEmpty(identCode))
            {
                _motor = Service?.FindById<IMotor>(identCode, null);
            }

            MotorIdentCode = CreateContainer(motorIdentCodeToolParameter);
            MotorRatedCurrent = CreateContainer(motorRatedCurrentToolParameter);
            MotorMaxCurrent = CreateContainer(motorMaxCurrentToolParameter);
            MotorStilStandCurrent = CreateContainer(motorStilStandCurrentToolParameter);
            MotorRatedVoltage = CreateContainer(motorVoltageToolParameter);
            MotorMaxRevolutions = CreateContainer(motorMaxRevolutionsToolParameter);
            MotorRatedVelocity = CreateContainer(motorRatedVelocityToolParameter);
            MotorTorqueConstant = CreateContainer(motorTorqueConstantToolParameter);
            MotorResistance = CreateContainer(motorResistanceToolParameter);
            MotorInductance = CreateContainer(motorInductanceToolParameter);
            MotorRotorInertia = CreateContainer(motorRotorInertiaToolParameter);
            MotorPolePairs = CreateContainer(motorPolePairsToolParameter);
            MotorEncoderProtocol = CreateContainer(motorEncoderProtocolToolParameter);
            MotorBrakeAvailable = CreateContainer(isBrakeAvailableToolParameter);
            MotorTemperatureSensorTyp = CreateContainer(motorTemperatureSensorTypToolParameter);
            MotorTemperatureSensorCharacteristic = CreateContainer(temperatureSensorCharacteristicToolParameter);
            MotorI2TTimeUser = CreateContainer(motorI2TTimeUser);
            MotorType = CreateContainer(motorTypeToolParameter);
            MotorCableLength = CreateContainer(motorCableLengthToolParameter);
            MotorEncoderType = CreateContainer(motorEncoderTypeInternalParameter);
            MotorMaxTorque = CreateContainer(motorMaxTorqueInternalParameter);
            MotorRatedTorque = CreateContainer(motorRatedTorqueInternalParameter);
            MotorEMKConstant = CreateContainer(motorEmkConstantInternalParameter);
        }

        private CmmtAsMotorConfigurationContainer(CmmtAsMotorConfigurationContainer other)
            : this(other.Logic, other._parameters[0], other._parameters[1], other._parameters[2], other._parameters[3], other._parameters[4],
                other._parameters[5], other._parameters[6], other._parameters[7], other._parameters[8], other._parameters[9], other._parameters[10],
                other._parameters[11], other._parameters[12], other._parameters[13], other._parameters[14], other._parameters[15], other._parameters[16],
                other._parameters[17], other._values[0], other._values[1], other._values[2], other._values[3], other._parameters[18], other._parameters[19])
        {
            _motor = other._motor;
            CopyValuesFrom(other);
        }

        public IMotor Motor
        {
            get => _motor;
            set
            {
                _motor = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public IConfigValueContainer MotorIdentCode { get; }
        public IConfigValueContainer MotorRatedCurrent { get; }
        public IConfigValueContainer MotorMaxCurrent { get; }
        public IConfigValueContainer MotorStilStandCurrent { get; }
        public IConfigValueContainer MotorRatedVoltage { get; }
        public IConfigValueContainer MotorMaxRevolutions { get; }
        public IConfigValueContainer MotorRatedVelocity { get; }
        public IConfigValueContainer MotorTorqueConstant { get; }
        public IConfigValueContainer MotorResistance { get; }
        public IConfigValueContainer MotorInductance { get; }
        public IConfigValueContainer MotorRotorInertia { get; }
        public IConfigValueContainer MotorPolePairs { get; }
        public IConfigValueContainer MotorEncoderProtocol { get; }
        public IConfigValueContainer MotorBrakeAvailable { get; }
        public IConfigValueContainer MotorTemperatureSensorTyp { get; }
        public IConfigValueContainer MotorTemperatureSensorCharacteristic { get; }
        public IConfigValueContainer MotorI2TTimeUser { get; }
        public IConfigValueContainer MotorType { get; }
        public IConfigValueContainer MotorCableLength { get; }
        public IInternalConfigValueContainer MotorEncoderType { get; }
        public IInternalConfigValueContainer MotorMaxTorque { get; }
        public IInternalConfigValueContainer MotorRatedTorque { get; }
        public IInternalConfigValueContainer MotorEMKConstant { get; }

        /// <summary>None: the CMMT-AS internal parameters hold no computing time of the measuring system.</summary>
        public IInternalConfigValueContainer MotorComputingTimeMeasuringSystem { get; }

        /// <summary>A motor the user entered by its values (a user-defined record or none from the database).</summary>
        public bool IsMotorUserDefined => _motor == null ? MotorRatedCurrent?.ObjectValue != null && !Equals(MotorRatedCurrent.ObjectValue, MotorRatedCurrent.ObjectDefault) : _motor.IsUserDefinedMotor;

        /// <summary>A missing brake value counts as "no brake".</summary>
        public string BrakeDisplayText => (MotorBrakeAvailable?.ObjectValue is bool brake && brake) ? Translation.ConfiguredMotorBrakeTrueText : Translation.ConfiguredMotorBrakeFalseText;

        public EnumEntry TemperatureSensorTypeEncoder => Enumerations.TemperatureSensorType.TEMPSENSOR_TYPE_ENCODER;

        public EnumEntry TemperatureSensorTypeGenericLinear => Enumerations.TemperatureSensorType.TEMPSENSOR_TYPE_GENERIC_LINEAR;

        protected override IEnumerable<ICalculatable> ValueContainers => new ICalculatable[]
        {
            MotorIdentCode, MotorRatedCurrent, MotorMaxCurrent, MotorStilStandCurrent, MotorRatedVoltage, MotorMaxRevolutions, MotorRatedVelocity,
            MotorTorqueConstant, MotorResistance, MotorInductance, MotorRotorInertia, MotorPolePairs, MotorEncoderProtocol, MotorBrakeAvailable,
            MotorTemperatureSensorTyp, MotorTemperatureSensorCharacteristic, MotorI2TTimeUser, MotorType, MotorCableLength, MotorEncoderType,
            MotorMaxTorque, MotorRatedTorque, MotorEMKConstant
        };

        public override object Image => _motor == null ? null : Service?.FindMotorImage(_motor.MotorImageId ?? _motor.Id);

        public override string DisplayName => _motor?.Name ?? _motor?.TypeCode;

        public override string PartNumber => _motor?.PartNumber;

        public override bool IsConfigured => _motor != null || IsMotorUserDefined;

        public IMotorConfigurationContainer Clone() => new CmmtAsMotorConfigurationContainer(this);

        /// <summary>Takes the motor and the values its database record holds.</summary>
        public void FillWithDatabaseValues(IMotor motor)
        {
            Motor = motor;
            if (motor == null)
            {
                return;
            }

            SetValue(MotorIdentCode, motor.IdentCode);
            SetValue(MotorRatedCurrent, motor.RatedCurrent);
            SetValue(MotorMaxCurrent, motor.MaximumCurrent);
            SetValue(MotorRatedVoltage, motor.Voltage);
            SetValue(MotorMaxRevolutions, motor.MaximumRotationSpeed);
            SetValue(MotorRatedVelocity, motor.RatedRotationSpeed);
            SetValue(MotorTorqueConstant, motor.TorqueConstant);
            SetValue(MotorResistance, motor.MotorResistor);
            SetValue(MotorInductance, motor.MotorInductor);
            SetValue(MotorRotorInertia, motor.RotorMomentOfInertia);
            SetValue(MotorPolePairs, motor.PolePairs);
            SetValue(MotorBrakeAvailable, motor.Brake);
            SetValue(MotorMaxTorque, motor.MaximumTorque);
            SetValue(MotorRatedTorque, motor.RatedTorque);
            SetValue(MotorEMKConstant, motor.EMKConstant);
            OnPropertyChanged(string.Empty);
        }

        protected override void ClearComponent() => _motor = null;
    }
}
