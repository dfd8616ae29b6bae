using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// Begrenzte Liste von ParameterAddress Objekten
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// CiA402MotorPhaseSequenceError
        /// </summary>
        public static ParameterAddress P1_11280040_0_56 { get => new ParameterAddress("UINT16", 1, 11280040, 0, 56); }
        /// <summary>
        /// CiA402MotorOverTemperatureError
        /// </summary>
        public static ParameterAddress P1_11280040_0_57 { get => new ParameterAddress("UINT16", 1, 11280040, 0, 57); }
        /// <summary>
        /// CiA402MotorTemperatureSensorError
        /// </summary>
        public static ParameterAddress P1_11280040_0_58 { get => new ParameterAddress("UINT16", 1, 11280040, 0, 58); }
        /// <summary>
        /// CiA402TorqueController1SoftwareWatchdog
        /// </summary>
        public static ParameterAddress P1_11280040_0_59 { get => new ParameterAddress("UINT16", 1, 11280040, 0, 59); }
        /// <summary>
        /// CiA402TorqueController2SoftwareWatchdog
        /// </summary>
        public static ParameterAddress P1_11280040_0_60 { get => new ParameterAddress("UINT16", 1, 11280040, 0, 60); }
        /// <summary>
        /// CiA402DCLinkOvervoltage
        /// </summary>
        public static ParameterAddress P1_11280040_0_61 { get => new ParameterAddress("UINT16", 1, 11280040, 0, 61); }
        /// <summary>
        /// Motor was not controlled before first held enable received
        /// </summary>
        public static ParameterAddress P1_11280040_0_62 { get => new ParameterAddress("UINT16", 1, 11280040, 0, 62); }
        /// <summary>
        /// CiA402MotorPhaseUOrVOrWShortCircuitError
        /// </summary>
        public static ParameterAddress P1_11280040_0_63 { get => new ParameterAddress("UINT16", 1, 11280040, 0, 63); }
        /// <summary>
        /// CiA402BleederResetOvertemperatureError
        /// </summary>
        public static ParameterAddress P1_11280041_0_0 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 0); }
        /// <summary>
        /// CiA402BleederIxtLoadLimitExceededError
        /// </summary>
        public static ParameterAddress P1_11280041_0_1 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 1); }
        /// <summary>
        /// CiA402BleederFixedRampErrorError
        /// </summary>
        public static ParameterAddress P1_11280041_0_2 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 2); }
        /// <summary>
        /// CiA402BleederOvervoltageError
        /// </summary>
        public static ParameterAddress P1_11280041_0_3 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 3); }
        /// <summary>
        /// CiA402BleederError
        /// </summary>
        public static ParameterAddress P1_11280041_0_4 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 4); }
        /// <summary>
        /// CiA402TemperatureCapControlPowerStageTemperatureDerating
        /// </summary>
        public static ParameterAddress P1_11280041_0_5 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 5); }
        /// <summary>
        /// CiA402TemperatureCapControlControlboardTemperatureDerating
        /// </summary>
        public static ParameterAddress P1_11280041_0_6 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 6); }
        /// <summary>
        /// CiA402TemperatureCapControlPowerstageOverTemperatureError
        /// </summary>
        public static ParameterAddress P1_11280041_0_7 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 7); }
        /// <summary>
        /// CiA402TemperatureCapControlControlboardOvertemperatureError
        /// </summary>
        public static ParameterAddress P1_11280041_0_8 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 8); }
        /// <summary>
        /// CiA402TemperatureCapControlWarning
        /// </summary>
        public static ParameterAddress P1_11280041_0_9 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 9); }
        /// <summary>
        /// Resistypower values are written to wrong table (from DriveSA only affect
        /// parameters in CAT 4, ignored in CAT 5)
        /// </summary>
        public static ParameterAddress P1_11280041_0_10 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 10); }
        /// <summary>
        /// Resistypower values are written to old table (parmeters 4004, 4005 and 4006 are no
        /// longer supported)
        /// </summary>
        public static ParameterAddress P1_11280041_0_11 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 11); }
        public static ParameterAddress P1_11280041_0_12 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 12); }
        public static ParameterAddress P1_11280041_0_13 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 13); }
        /// <summary>
        /// CiA402DecelerationStop6060Error
        /// </summary>
        public static ParameterAddress P1_11280041_0_14 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 14); }
        /// <summary>
        /// CiA402DecelerationStopError
        /// </summary>
        public static ParameterAddress P1_11280041_0_15 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 15); }
        /// <summary>
        /// CiA402IxTMonitoringError
        /// </summary>
        public static ParameterAddress P1_11280041_0_16 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 16); }
        /// <summary>
        /// CiA402PositionFeedbackError
        /// </summary>
        public static ParameterAddress P1_11280041_0_17 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 17); }
        /// <summary>
        /// CiA402DCLinkMaximumDifferenceTeNeeError
        /// </summary>
        public static ParameterAddress P1_11280041_0_18 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 18); }
        /// <summary>
        /// CiA402RatioError
        /// </summary>
        public static ParameterAddress P1_11280041_0_19 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 19); }
        /// <summary>
        /// CiA402MotorDatasetError
        /// </summary>
        public static ParameterAddress P1_11280041_0_20 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 20); }
        /// <summary>
        /// CiA402PhaseSequenceError
        /// </summary>
        public static ParameterAddress P1_11280041_0_21 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 21); }
        /// <summary>
        /// CiA402InverterError
        /// </summary>
        public static ParameterAddress P1_11280041_0_22 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 22); }
        /// <summary>
        /// CiA402PhaseOrOvercurrentError
        /// </summary>
        public static ParameterAddress P1_11280041_0_23 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 23); }
        /// <summary>
        /// CiA402MotionModeProfilePositioningError
        /// </summary>
        public static ParameterAddress P1_11280041_0_24 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 24); }
        /// <summary>
        /// CiA402DCLinkUndervoltage
        /// </summary>
        public static ParameterAddress P1_11280041_0_25 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 25); }
        /// <summary>
        /// CiA402MotionContouringError
        /// </summary>
        public static ParameterAddress P1_11280041_0_26 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 26); }
        public static ParameterAddress P1_11280041_0_27 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 27); }
        /// <summary>
        /// The internal brake controller has found an invalid state
        /// </summary>
        public static ParameterAddress P1_11280041_0_28 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 28); }
        /// <summary>
        /// No Digital Sensor available
        /// </summary>
        public static ParameterAddress P1_11280041_0_29 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 29); }
        /// <summary>
        /// No or noisy resolver signal
        /// </summary>
        public static ParameterAddress P1_11280041_0_30 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 30); }
        /// <summary>
        /// Feedback position to large, Overflow of parameter 4497
        /// </summary>
        public static ParameterAddress P1_11280041_0_31 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 31); }
        /// <summary>
        /// Software Error detected !
        /// </summary>
        public static ParameterAddress P1_11280041_0_32 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 32); }
        /// <summary>
        /// AC Supply voltage reduced or phase error, DC Linkvoltage not constant
        /// </summary>
        public static ParameterAddress P1_11280041_0_33 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 33); }
        /// <summary>
        /// Detection of wrong stepper hardware resulting in incompatible torque runtime errors
        /// </summary>
        public static ParameterAddress P1_11280041_0_34 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 34); }
        /// <summary>
        /// Resolver Signal Phase Error (wrong number of poles)
        /// </summary>
        public static ParameterAddress P1_11280041_0_35 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 35); }
        public static ParameterAddress P1_11280041_0_36 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 36); }
        public static ParameterAddress P1_11280041_0_37 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 37); }
        public static ParameterAddress P1_11280041_0_38 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 38); }
        /// <summary>
        /// Interrupted power supply of electronical type plate
        /// </summary>
        public static ParameterAddress P1_11280041_0_39 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 39); }
        /// <summary>
        /// The PLC Tasks are deactivated, but an enabled command was issued to the drive
        /// </summary>
        public static ParameterAddress P1_11280041_0_40 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 40); }
        public static ParameterAddress P1_11280041_0_41 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 41); }
        /// <summary>
        /// Free PlcOpen Function Block Runtime Error
        /// </summary>
        public static ParameterAddress P1_11280041_0_42 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 42); }
        /// <summary>
        /// Free PlcOpen Function Block Runtime Error
        /// </summary>
        public static ParameterAddress P1_11280041_0_43 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 43); }
        /// <summary>
        /// Free PlcOpen Function Block Runtime Error
        /// </summary>
        public static ParameterAddress P1_11280041_0_44 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 44); }
        /// <summary>
        /// illegal or missing Motor Associated Nominal Speed
        /// </summary>
        public static ParameterAddress P1_11280041_0_45 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 45); }
        /// <summary>
        /// illegal or missing Motor Associated supply voltage
        /// </summary>
        public static ParameterAddress P1_11280041_0_46 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 46); }
        /// <summary>
        /// noise or errors on Sensor signals
        /// (ref!!!parameter2008)
        /// </summary>
        public static ParameterAddress P1_11280041_0_47 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 47); }
        /// <summary>
        /// Unusually high number of errors during Sensor data transmission
        /// </summary>
        public static ParameterAddress P1_11280041_0_48 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 48); }
        /// <summary>
        /// motor spins too fast for the biss transmission alg.
        /// </summary>
        public static ParameterAddress P1_11280041_0_49 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 49); }
        public static ParameterAddress P1_11280041_0_50 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 50); }
        public static ParameterAddress P1_11280041_0_51 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 51); }
        public static ParameterAddress P1_11280041_0_52 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 52); }
        public static ParameterAddress P1_11280041_0_53 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 53); }
        public static ParameterAddress P1_11280041_0_54 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 54); }
        public static ParameterAddress P1_11280041_0_55 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 55); }
        public static ParameterAddress P1_11280041_0_56 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 56); }
        public static ParameterAddress P1_11280041_0_57 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 57); }
        public static ParameterAddress P1_11280041_0_58 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 58); }
        public static ParameterAddress P1_11280041_0_59 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 59); }
        public static ParameterAddress P1_11280041_0_60 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 60); }
        public static ParameterAddress P1_11280041_0_61 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 61); }
        public static ParameterAddress P1_11280041_0_62 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 62); }
        public static ParameterAddress P1_11280041_0_63 { get => new ParameterAddress("UINT32", 1, 11280041, 0, 63); }
        /// <summary>
        /// reserved
        /// </summary>
        public static ParameterAddress P1_11280042_0_0 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 0); }
        /// <summary>
        /// CiA402SerialCommunicationError
        /// </summary>
        public static ParameterAddress P1_11280042_0_1 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 1); }
        /// <summary>
        /// CiA402PositionSensorError
        /// </summary>
        public static ParameterAddress P1_11280042_0_2 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 2); }
        /// <summary>
        /// CiA402CommunicationError
        /// </summary>
        public static ParameterAddress P1_11280042_0_3 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 3); }
        /// <summary>
        /// reserved
        /// </summary>
        public static ParameterAddress P1_11280042_0_4 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 4); }
        /// <summary>
        /// ControlboardOvertemperature_1
        /// </summary>
        public static ParameterAddress P1_11280042_0_5 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 5); }
        public static ParameterAddress P1_11280042_0_6 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 6); }
        /// <summary>
        /// CiA402ControlboardOvertemperatureError
        /// </summary>
        public static ParameterAddress P1_11280042_0_7 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 7); }
        /// <summary>
        /// MotorOvertemperature
        /// </summary>
        public static ParameterAddress P1_11280042_0_8 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 8); }
        /// <summary>
        /// MotorPhaseInvalid
        /// </summary>
        public static ParameterAddress P1_11280042_0_9 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 9); }
        /// <summary>
        /// MotorPhasePaused
        /// </summary>
        public static ParameterAddress P1_11280042_0_10 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 10); }
        /// <summary>
        /// CiA402MotorPhaseError
        /// </summary>
        public static ParameterAddress P1_11280042_0_11 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 11); }
        /// <summary>
        /// CiA402DriveIllegalPhaseError
        /// </summary>
        public static ParameterAddress P1_11280042_0_12 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 12); }
        /// <summary>
        /// VoltageSupplyInvalid
        /// </summary>
        public static ParameterAddress P1_11280042_0_13 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 13); }
        /// <summary>
        /// VoltageSupplyPaused
        /// </summary>
        public static ParameterAddress P1_11280042_0_14 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 14); }
        /// <summary>
        /// CiA402HardwareFeatureError
        /// </summary>
        public static ParameterAddress P1_11280042_0_15 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 15); }
        /// <summary>
        /// TorqueController2SoftwareWatchdog
        /// </summary>
        public static ParameterAddress P1_11280042_0_16 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 16); }
        /// <summary>
        /// CiA402VoltageSupplyError
        /// </summary>
        public static ParameterAddress P1_11280042_0_17 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 17); }
        /// <summary>
        /// CiA402TemperatureControllerError
        /// </summary>
        public static ParameterAddress P1_11280042_0_18 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 18); }
        /// <summary>
        /// CiA402TorqueOrForceControllerError
        /// </summary>
        public static ParameterAddress P1_11280042_0_19 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 19); }
        /// <summary>
        /// CiA402InternalPCError
        /// </summary>
        public static ParameterAddress P1_11280042_0_20 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 20); }
        /// <summary>
        /// CiA402MotionModeHomingError
        /// </summary>
        public static ParameterAddress P1_11280042_0_21 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 21); }
        /// <summary>
        /// CiA402PositionDeviationError
        /// </summary>
        public static ParameterAddress P1_11280042_0_22 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 22); }
        /// <summary>
        /// CiA402PowerStageSefetyOvertemperature
        /// </summary>
        public static ParameterAddress P1_11280042_0_23 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 23); }
        public static ParameterAddress P1_11280042_0_24 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 24); }
        /// <summary>
        /// reserved
        /// </summary>
        public static ParameterAddress P1_11280042_0_25 { get => new ParameterAddress("UINT16", 1, 11280042, 0, 25); }
    }
}
