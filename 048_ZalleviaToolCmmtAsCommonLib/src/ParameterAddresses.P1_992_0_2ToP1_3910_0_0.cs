using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// PilotControlSink - Process commands of the cyclic control word sink.
        /// </summary>
        public static ParameterAddress P1_992_0_2 => new ParameterAddress("FLOAT32", 1, 992, 0, 2);
        /// <summary>
        /// canOpenSinkCw - CAN-CW Sink(DS402 object 0x6040)
        /// </summary>
        public static ParameterAddress P1_993_0_0 => new ParameterAddress("FLOAT32", 1, 993, 0, 0);
        /// <summary>
        /// canOpenSinkCw - CAN-CW Sink(DS402 object 0x6040)
        /// </summary>
        public static ParameterAddress P1_993_0_1 => new ParameterAddress("FLOAT32", 1, 993, 0, 1);
        /// <summary>
        /// canOpenSinkCw - CAN-CW Sink(DS402 object 0x6040)
        /// </summary>
        public static ParameterAddress P1_993_0_2 => new ParameterAddress("FLOAT32", 1, 993, 0, 2);
        /// <summary>
        /// ControlWordEnableMask - Control word mask for enable parameter identified by bit
        /// </summary>
        public static ParameterAddress P1_994_0_0 => new ParameterAddress("FLOAT32", 1, 994, 0, 0);
        /// <summary>
        /// ControlWordEnableMask - Control word mask for enable parameter identified by bit
        /// </summary>
        public static ParameterAddress P1_994_0_1 => new ParameterAddress("FLOAT32", 1, 994, 0, 1);
        /// <summary>
        /// ControlWordEnableMask - Control word mask for enable parameter identified by bit
        /// </summary>
        public static ParameterAddress P1_994_0_2 => new ParameterAddress("FLOAT32", 1, 994, 0, 2);
        /// <summary>
        /// manualOverrideSrc - Binary source for state manual override
        /// </summary>
        public static ParameterAddress P1_995_0_0 => new ParameterAddress("FLOAT32", 1, 995, 0, 0);
        /// <summary>
        /// manualOverrideSrc - Binary source for state manual override
        /// </summary>
        public static ParameterAddress P1_995_0_1 => new ParameterAddress("FLOAT32", 1, 995, 0, 1);
        /// <summary>
        /// manualOverrideSrc - Binary source for state manual override
        /// </summary>
        public static ParameterAddress P1_995_0_2 => new ParameterAddress("FLOAT32", 1, 995, 0, 2);
        /// <summary>
        /// motionWordMode - Motion word mode
        /// </summary>
        public static ParameterAddress P1_996_0_0 => new ParameterAddress("FLOAT32", 1, 996, 0, 0);
        /// <summary>
        /// motionWordMode - Motion word mode
        /// </summary>
        public static ParameterAddress P1_996_0_1 => new ParameterAddress("FLOAT32", 1, 996, 0, 1);
        /// <summary>
        /// motionWordMode - Motion word mode
        /// </summary>
        public static ParameterAddress P1_996_0_2 => new ParameterAddress("FLOAT32", 1, 996, 0, 2);
        /// <summary>
        /// plcopen_sink - PLCopen motion control sink signals
        /// </summary>
        public static ParameterAddress P1_997_0_0 => new ParameterAddress("FLOAT32", 1, 997, 0, 0);
        /// <summary>
        /// plcopen_sink - PLCopen motion control sink signals
        /// </summary>
        public static ParameterAddress P1_997_0_1 => new ParameterAddress("FLOAT32", 1, 997, 0, 1);
        /// <summary>
        /// plcopen_sink - PLCopen motion control sink signals
        /// </summary>
        public static ParameterAddress P1_997_0_2 => new ParameterAddress("FLOAT32", 1, 997, 0, 2);
        /// <summary>
        /// drive_sink - drive interface sink signals
        /// </summary>
        public static ParameterAddress P1_998_0_0 => new ParameterAddress("FLOAT32", 1, 998, 0, 0);
        /// <summary>
        /// drive_sink - drive interface sink signals
        /// </summary>
        public static ParameterAddress P1_998_0_1 => new ParameterAddress("FLOAT32", 1, 998, 0, 1);
        /// <summary>
        /// drive_sink - drive interface sink signals
        /// </summary>
        public static ParameterAddress P1_998_0_2 => new ParameterAddress("FLOAT32", 1, 998, 0, 2);
        /// <summary>
        /// drive_source - drive interface source signals
        /// </summary>
        public static ParameterAddress P1_999_0_0 => new ParameterAddress("FLOAT32", 1, 999, 0, 0);
        /// <summary>
        /// drive_source - drive interface source signals
        /// </summary>
        public static ParameterAddress P1_999_0_1 => new ParameterAddress("FLOAT32", 1, 999, 0, 1);
        /// <summary>
        /// drive_source - drive interface source signals
        /// </summary>
        public static ParameterAddress P1_999_0_2 => new ParameterAddress("FLOAT32", 1, 999, 0, 2);
        /// <summary>
        /// ack
        /// </summary>
        public static ParameterAddress P1_9910_0_0 => new ParameterAddress("BOOL", 1, 9910, 0, 0);
        /// <summary>
        /// seqCtr
        /// </summary>
        public static ParameterAddress P1_9911_0_0 => new ParameterAddress("FLOAT32", 1, 9911, 0, 0);
        /// <summary>
        /// inpToL2
        /// </summary>
        public static ParameterAddress P1_9912_0_0 => new ParameterAddress("FLOAT32", 1, 9912, 0, 0);
        /// <summary>
        /// DiagnosisLevel - diagnosis level handling inside blocks won't be suppressed
        /// </summary>
        public static ParameterAddress P1_9913_0_0 => new ParameterAddress("DiagnosisLevel", 1, 9913, 0, 0);
        /// <summary>
        /// DiagnosisLevel - outgoing diagnosis will be suppressed
        /// </summary>
        public static ParameterAddress P1_9914_0_0 => new ParameterAddress("DiagnosisOptions", 1, 9914, 0, 0);
        /// <summary>
        /// SignalGeneratorType - Signal generator signal type
        /// </summary>
        public static ParameterAddress P1_3256_0_0 => new ParameterAddress("SignalGeneratorTypes", 1, 3256, 0, 0);
        /// <summary>
        /// amplitude - Amplitude of the output sine signal
        /// </summary>
        public static ParameterAddress P1_3257_0_0 => new ParameterAddress("FLOAT32", 1, 3257, 0, 0);
        /// <summary>
        /// numberOfPeriods - Number of periods that the output sine signal will have. If set to zero then the signal will have positive amplitude
        /// </summary>
        public static ParameterAddress P1_3258_0_0 => new ParameterAddress("FLOAT32", 1, 3258, 0, 0);
        /// <summary>
        /// inputSink - Extend output value with the current input value (setpoint value). The sync function block must be in idle state, that is it won't output anything (velocity output equals zero) if it has not been activated
        /// </summary>
        public static ParameterAddress P1_3259_0_0 => new ParameterAddress("FeedForwardSink", 1, 3259, 0, 0);
        /// <summary>
        /// velocityDerivativeFactor - Gain on derivative part of the velocity controller tuning
        /// </summary>
        public static ParameterAddress P1_3260_0_0 => new ParameterAddress("FLOAT32", 1, 3260, 0, 0);
        /// <summary>
        /// accelerationFeedForwardFactor - Gain on the acceleration feed forward for smooth movement
        /// </summary>
        public static ParameterAddress P1_3261_0_0 => new ParameterAddress("FLOAT32", 1, 3261, 0, 0);
        /// <summary>
        /// mocCw - MOC control word
        /// </summary>
        public static ParameterAddress P1_1140_0_0 => new ParameterAddress("SINT64", 1, 1140, 0, 0);
        /// <summary>
        /// acceleration - Acceleration
        /// </summary>
        public static ParameterAddress P1_1141_0_0 => new ParameterAddress("FLOAT32", 1, 1141, 0, 0);
        /// <summary>
        /// deceleration - "Deceleration
        /// </summary>
        public static ParameterAddress P1_1142_0_0 => new ParameterAddress("FLOAT32", 1, 1142, 0, 0);
        /// <summary>
        /// velocity - Velocity
        /// </summary>
        public static ParameterAddress P1_1143_0_0 => new ParameterAddress("FLOAT32", 1, 1143, 0, 0);
        /// <summary>
        /// destinationPosition - Destination position
        /// </summary>
        public static ParameterAddress P1_1144_0_0 => new ParameterAddress("FLOAT32", 1, 1144, 0, 0);
        /// <summary>
        /// referencePosition - Interpolation reference position
        /// </summary>
        public static ParameterAddress P1_1145_0_0 => new ParameterAddress("FLOAT32", 1, 1145, 0, 0);
        /// <summary>
        /// synchSrc - Synchronous interpolation mode
        /// </summary>
        public static ParameterAddress P1_1146_0_0 => new ParameterAddress("SynchInterpolationMode", 1, 1146, 0, 0);
        /// <summary>
        /// homingSrc - Synchronous interpolation mode
        /// </summary>
        public static ParameterAddress P1_1147_0_0 => new ParameterAddress("SynchInterpolationMode", 1, 1147, 0, 0);
        /// <summary>
        /// synchSrcMocId - Instance id for active function block
        /// </summary>
        public static ParameterAddress P1_1148_0_0 => new ParameterAddress("UINT32", 1, 1148, 0, 0);
        /// <summary>
        /// homingSrcMocId - Instance id for active function block
        /// </summary>
        public static ParameterAddress P1_1149_0_0 => new ParameterAddress("UINT32", 1, 1149, 0, 0);
        /// <summary>
        /// synchState -  Current state of the synchronous interpolation
        /// </summary>
        public static ParameterAddress P1_11410_0_0 => new ParameterAddress("SynchInterpolationState", 1, 11410, 0, 0);
        /// <summary>
        /// synchStateId - Instance id for active function block
        /// </summary>
        public static ParameterAddress P1_11411_0_0 => new ParameterAddress("UINT32", 1, 11411, 0, 0);
        /// <summary>
        /// leftSwLimit - Left hardware limit switch position
        /// </summary>
        public static ParameterAddress P1_11417_0_0 => new ParameterAddress("SINT32", 1, 11417, 0, 0);
        /// <summary>
        /// rightSwLimit - Right hardware limit switch position
        /// </summary>
        public static ParameterAddress P1_11418_0_0 => new ParameterAddress("SINT32", 1, 11418, 0, 0);
        /// <summary>
        /// mocCw - Motor motion control word
        /// </summary>
        public static ParameterAddress P1_290_0_0 => new ParameterAddress("SINT64", 1, 290, 0, 0);
        /// <summary>
        /// velLimit  - Velocity limit of the motor motion control profile (negative value with negative output)
        /// </summary>
        public static ParameterAddress P1_291_0_0 => new ParameterAddress("FLOAT32", 1, 291, 0, 0);
        /// <summary>
        /// acceleration - Acceleration limit of the motor motion control profile
        /// </summary>
        public static ParameterAddress P1_292_0_0 => new ParameterAddress("FLOAT32", 1, 292, 0, 0);
        /// <summary>
        /// deceleration - Deceleration limit of the motor motion control profile
        /// </summary>
        public static ParameterAddress P1_293_0_0 => new ParameterAddress("FLOAT32", 1, 293, 0, 0);
        /// <summary>
        /// velSetpInp - Velocity setpoint inside the interpolation
        /// </summary>
        public static ParameterAddress P1_294_0_0 => new ParameterAddress("FLOAT32", 1, 294, 0, 0);
        /// <summary>
        /// posSetpInp - Velocity setpoint inside the interpolation
        /// </summary>
        public static ParameterAddress P1_295_0_0 => new ParameterAddress("FLOAT32", 1, 295, 0, 0);
        /// <summary>
        /// mocSt - State variable of the active motor motion control function block
        /// </summary>
        public static ParameterAddress P1_296_0_0 => new ParameterAddress("MocSt", 1, 296, 0, 0);
        /// <summary>
        /// mocOp - Operation mode of the active motor motion control function block
        /// </summary>
        public static ParameterAddress P1_297_0_0 => new ParameterAddress("MocOp", 1, 297, 0, 0);
        /// <summary>
        /// state - State of the signal generator
        /// </summary>
        public static ParameterAddress P1_298_0_0 => new ParameterAddress("SmGenState", 1, 298, 0, 0);
        /// <summary>
        /// numberOfPeriods - Number of periods that the signal generator has been running
        /// </summary>
        public static ParameterAddress P1_298_0_1 => new ParameterAddress("SmGenState", 1, 298, 0, 1);
        /// <summary>
        /// output - output value of the signal generator
        /// </summary>
        public static ParameterAddress P1_298_0_2 => new ParameterAddress("SmGenState", 1, 298, 0, 2);
        /// <summary>
        /// time - time value of the signal generator
        /// </summary>
        public static ParameterAddress P1_298_0_3 => new ParameterAddress("SmGenState", 1, 298, 0, 3);
        /// <summary>
        /// phase - phase that the output signal is in
        /// </summary>
        public static ParameterAddress P1_298_0_4 => new ParameterAddress("SmGenState", 1, 298, 0, 4);
        /// <summary>
        /// id - Instance Id (that is instance number for MOC, being : the second number in the code(not version) 1.0.0)
        /// </summary>
        public static ParameterAddress P1_43_0_0 => new ParameterAddress("MocSt", 1, 43, 0, 0);
        /// <summary>
        /// vel - Velocity
        /// </summary>
        public static ParameterAddress P1_270_0_0 => new ParameterAddress("FLOAT32", 1, 270, 0, 0);
        /// <summary>
        /// velLimit - Velocity limit value applied for velocity profile generator
        /// </summary>
        public static ParameterAddress P1_662_0_0 => new ParameterAddress("FLOAT32", 1, 662, 0, 0);
        /// <summary>
        /// benable - Enable motor after input signal cooidbenable
        /// </summary>
        public static ParameterAddress P1_4001_0_0 => new ParameterAddress("BOOL", 1, 4001, 0, 0);
        /// <summary>
        /// GlobalMode - Global mode
        /// </summary>
        public static ParameterAddress P1_4002_0_0 => new ParameterAddress("MocSt", 1, 4002, 0, 0);
        /// <summary>
        /// LocalMode - Local mode
        /// </summary>
        public static ParameterAddress P1_4003_0_0 => new ParameterAddress("MocSt", 1, 4003, 0, 0);
        /// <summary>
        /// HomingMode - State variable of the active motor motion control function block
        /// </summary>
        public static ParameterAddress P1_4004_0_0 => new ParameterAddress("MocSt", 1, 4004, 0, 0);
        /// <summary>
        /// GlobalCtrlMode - Input to select global mode
        /// </summary>
        public static ParameterAddress P1_4005_0_0 => new ParameterAddress("StructureControlMode", 1, 4005, 0, 0);
        /// <summary>
        /// LocalCtrlMode - Input to select local mode
        /// </summary>
        public static ParameterAddress P1_4006_0_0 => new ParameterAddress("StructureControlMode", 1, 4006, 0, 0);
        /// <summary>
        /// HomingCtrlMode - Input to select homing mode
        /// </summary>
        public static ParameterAddress P1_4007_0_0 => new ParameterAddress("StructureControlMode", 1, 4007, 0, 0);
        /// <summary>
        /// inpVelLimit - Velocity limit for global mode (smMoUpdate)
        /// </summary>
        public static ParameterAddress P1_4008_0_0 => new ParameterAddress("FLOAT32", 1, 4008, 0, 0);
        /// <summary>
        /// inpAcc - Acceleration limit for global mode (smMoUpdate)
        /// </summary>
        public static ParameterAddress P1_4009_0_0 => new ParameterAddress("FLOAT32", 1, 4009, 0, 0);
        /// <summary>
        /// inpDec - Deceleration limit for global mode (smMoUpdate)
        /// </summary>
        public static ParameterAddress P1_4010_0_0 => new ParameterAddress("FLOAT32", 1, 4010, 0, 0);
        /// <summary>
        /// smMoUpdatediagLvl - The diagnosis level handling inside blocks will not be suppressed
        /// </summary>
        public static ParameterAddress P1_4020_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4020, 0, 0);
        /// <summary>
        /// smMoUpdatediagOpt - Outgoing diagnosis will be suppressed
        /// </summary>
        public static ParameterAddress P1_4021_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4021, 0, 0);
        /// <summary>
        /// DiagnosisLevel - bNoRestartL0L2
        /// </summary>
        public static ParameterAddress P1_4022_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4022, 0, 0);
        /// <summary>
        /// DiagnosisOptions - bNoRestartL0L2
        /// </summary>
        public static ParameterAddress P1_4023_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4023, 0, 0);
        /// <summary>
        /// DiagnosisLevel - SinhereDiag
        /// </summary>
        public static ParameterAddress P1_4024_0_0 => new ParameterAddress("DiagnosisLevel", 1, 4024, 0, 0);
        /// <summary>
        /// DiagnosisOptions - SinhereDiag
        /// </summary>
        public static ParameterAddress P1_4025_0_0 => new ParameterAddress("DiagnosisOptions", 1, 4025, 0, 0);
        /// <summary>
        /// valueOut - valueOut
        /// </summary>
        public static ParameterAddress P1_4026_0_0 => new ParameterAddress("BOOL", 1, 4026, 0, 0);
        /// <summary>
        /// inpLim - inpLim
        /// </summary>
        public static ParameterAddress P1_4027_0_0 => new ParameterAddress("FLOAT32", 1, 4027, 0, 0);
        /// <summary>
        /// torque_lim - torque_lim
        /// </summary>
        public static ParameterAddress P1_4028_0_0 => new ParameterAddress("FLOAT32", 1, 4028, 0, 0);
        /// <summary>
        /// SetpValueRaw - range : -2147483648 to 2147483647 (32 bit signed integer)
        /// </summary>
        public static ParameterAddress P1_6694_0_0 => new ParameterAddress("FLOAT32", 1, 6694, 0, 0);
        /// <summary>
        /// setpValueIn - Our scaling 1000 units = 360°
        /// </summary>
        public static ParameterAddress P1_12201_0_0 => new ParameterAddress("SINT64", 1, 12201, 0, 0);
        /// <summary>
        /// inputSetpoint - Any number input value, or any input source
        /// </summary>
        public static ParameterAddress P1_12202_0_0 => new ParameterAddress("FLOAT32", 1, 12202, 0, 0);
        /// <summary>
        /// stmoStatus - Setpoint moc control state
        /// </summary>
        public static ParameterAddress P1_12205_0_0 => new ParameterAddress("StmoStatus", 1, 12205, 0, 0);
        /// <summary>
        /// setpoint - Unscaled setpoint value
        /// </summary>
        public static ParameterAddress P1_12206_0_0 => new ParameterAddress("FLOAT32", 1, 12206, 0, 0);
        /// <summary>
        /// highLimit - Upper limit of the ramp output
        /// </summary>
        public static ParameterAddress P1_390_0_0 => new ParameterAddress("FLOAT32", 1, 390, 0, 0);
        /// <summary>
        /// lowLimit - Lower limit of the ramp output
        /// </summary>
        public static ParameterAddress P1_391_0_0 => new ParameterAddress("FLOAT32", 1, 391, 0, 0);
        /// <summary>
        /// waitTimeMax - Waiting time between the assertion of the LimitMax output until the ramp starts going downward.
        /// </summary>
        public static ParameterAddress P1_392_0_0 => new ParameterAddress("UINT32", 1, 392, 0, 0);
        /// <summary>
        /// waitTimeMin - Waiting time between the assertion of the LimitMin output until the ramp starts going upward.
        /// </summary>
        public static ParameterAddress P1_393_0_0 => new ParameterAddress("UINT32", 1, 393, 0, 0);
        /// <summary>
        /// waitTimeMinMax - Waiting time when switching direction from lower to upper limit or vice versa.
        /// </summary>
        public static ParameterAddress P1_394_0_0 => new ParameterAddress("UINT32", 1, 394, 0, 0);
        /// <summary>
        /// diagnosisLevel - Threshold for diagnosis messages to be considered
        /// </summary>
        public static ParameterAddress P1_395_0_0 => new ParameterAddress("DiagnosisLevel", 1, 395, 0, 0);
        /// <summary>
        /// diagnosisOptions - Options that apply to the reporting of the function block's diagnosis messages.
        /// </summary>
        public static ParameterAddress P1_396_0_0 => new ParameterAddress("DiagnosisOptions", 1, 396, 0, 0);
        /// <summary>
        /// MaxLevel - Diagnosis level
        /// </summary>
        public static ParameterAddress P1_397_0_0 => new ParameterAddress("DiagnosisLevel", 1, 397, 0, 0);
        /// <summary>
        /// MaxOptions - DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_398_0_0 => new ParameterAddress("DiagnosisOptions", 1, 398, 0, 0);
        /// <summary>
        /// MinLevel - DiagnosisLevel
        /// </summary>
        public static ParameterAddress P1_399_0_0 => new ParameterAddress("DiagnosisLevel", 1, 399, 0, 0);
        /// <summary>
        /// MinOptions - DiagnosisOptions
        /// </summary>
        public static ParameterAddress P1_3910_0_0 => new ParameterAddress("DiagnosisOptions", 1, 3910, 0, 0);
    }
}
