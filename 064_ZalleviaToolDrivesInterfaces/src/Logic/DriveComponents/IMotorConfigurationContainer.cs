/*
 * Wraps one IMotor for the motor slot and exposes its ratings, such as currents, voltage,
 * velocity, torque constant, inertia, pole pairs, brake and encoder settings, as value containers.
 * Like the other component containers, it can be cloned and refilled from a database IMotor.
 */
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.CommonLibBase; 
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;



namespace Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents
{
    public interface IMotorConfigurationContainer : IElectricDriveConfigurationContainer
    {
        IMotor Motor { get; set; }

        IConfigValueContainer MotorIdentCode { get; }
        IConfigValueContainer MotorRatedCurrent { get; }
        IConfigValueContainer MotorMaxCurrent { get; }
        IConfigValueContainer MotorStilStandCurrent { get; }
        IConfigValueContainer MotorRatedVoltage { get; }
        IConfigValueContainer MotorMaxRevolutions { get; }
        IConfigValueContainer MotorRatedVelocity { get; }
        IConfigValueContainer MotorTorqueConstant { get; }
        IConfigValueContainer MotorResistance { get; }
        IConfigValueContainer MotorInductance { get; }
        IConfigValueContainer MotorRotorInertia { get; }
        IConfigValueContainer MotorPolePairs { get; }
        IConfigValueContainer MotorEncoderProtocol { get; }
        IConfigValueContainer MotorBrakeAvailable { get; }
        IConfigValueContainer MotorTemperatureSensorTyp { get; }
        IConfigValueContainer MotorTemperatureSensorCharacteristic { get; }
        IConfigValueContainer MotorI2TTimeUser { get; }
        IConfigValueContainer MotorType { get; }

        #region Internals

        /// <summary>
        /// These five values use IInternalConfigValueContainer rather than IConfigValueContainer,
        /// which sets them apart from the block above.
        /// </summary>
        IInternalConfigValueContainer MotorEncoderType { get; }
        IInternalConfigValueContainer MotorMaxTorque { get; }
        IInternalConfigValueContainer MotorRatedTorque { get; }
        IInternalConfigValueContainer MotorEMKConstant { get; }
        IInternalConfigValueContainer MotorComputingTimeMeasuringSystem { get; }

        #endregion

        /// <summary>
        /// Cable length sits outside both blocks and uses the ordinary IConfigValueContainer.
        /// </summary>
        IConfigValueContainer MotorCableLength { get; }

        /// <summary>
        /// IsMotorUserDefined has no setter; it only reports the state.
        /// </summary>
        bool IsMotorUserDefined { get; }

        string BrakeDisplayText { get; }

        /// <summary>
        /// These are two fixed enum entries for temperature sensor types, an encoder one and a
        /// generic linear one, exposed next to MotorTemperatureSensorTyp.
        /// </summary>
        EnumEntry TemperatureSensorTypeEncoder { get; }

        EnumEntry TemperatureSensorTypeGenericLinear { get; }

        IMotorConfigurationContainer Clone();

        void FillWithDatabaseValues(IMotor motor);
    }
}
