/*
 * Supplies the device-specific pieces that the ElectricDriveComponents base class leaves open for
 * this drive: which parameter and internal-value addresses hold the servo drive, motor, axis,
 * gear, mounting-kit, shaft and DC-link settings, and which enumeration entries stand for encoder
 * protocols, zero-angle modes, encoder types and user units. It also names the concrete motor
 * container and validator types to build. The encoder queries answer in two ways. With a
 * configuration container, a user-defined motor is judged by its stored protocol or type value.
 * With a bare motor, or a motor that is not user-defined, the motor's own flags decide.
 */
using System.Collections.Generic;
using System.Composition;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.DriveComponents;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Enumerations = Zallevia.Tool.CmmtAs.CommonLib.Enumerations;
using ParameterAddresses = Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.DriveComponents
{
    [EssentialForLogicModuleAddressStrings(
        "P0.70.0.0",
        "P0.71.0.0",
        "P1.7184.0.0",
        "P1.7182.0.0",
        "P1.7117.0.0",
        "P1.7120.0.0",
        "P1.71421.0.0",
        "P1.7123.0.0",
        "P1.7126.0.0",
        "P1.7135.0.0",
        "P1.7132.0.0",
        "P1.7129.0.0",
        "P1.7111.0.0",
        "P1.718.0.0",
        "P1.71432.0.0",
        "P0.11616.0.0",
        "P1.7159.0.0",
        "P1.7153.0.0",
        "P1.7156.0.0",
        "P1.7165.0.0",
        "P1.7162.0.0",
        "P1.7144.0.0",
        "P0.11618.0.0",
        "P0.3251.1.0",
        "I42",
        "I26",
        "I25",
        "P1.1191.0.0",
        "P1.1192.0.0",
        "P1.1197.0.0",
        "I27",
        "P1.1194.0.0",
        "P1.1195.0.0",
        "P1.2424.0.0",
        "P1.1196.0.0",
        "P1.1199.0.0",
        "P1.1150.0.0",
        "P1.1230.0.0",
        "P1.1231.0.0",
        "P1.1232.0.0",
        "P1.1233.0.0",
        "P1.1234.0.0",
        "P1.1235.0.0",
        "P1.1236.0.0",
        "P1.1237.0.0",
        "P1.1238.0.0",
        "P1.1239.0.0",
        "P1.1240.0.0",
        "P1.1241.0.0",
        "P1.1242.0.0",
        "P1.1243.0.0",
        "P1.1200.0.0",
        "P1.1201.0.0",
        "P1.1202.0.0",
        "P1.1203.0.0",
        "P1.1198.0.0",
        "P1.1207.0.0",
        "P1.8416.0.0",
        "P1.4629.0.0",
        "P1.4630.0.0",
        "P1.1196.0.0",
        "P1.8621.0.0",
        "P1.8631.0.0",
        "P1.4001.0.0",
        "P1.124321.0.0",
        "P1.124322.0.0",
        "I46",
        "P1.1206.0.0")]
    public class CmmtAsDriveComponents : ElectricDriveComponents, IElectricDriveComponents
    {
        // Each override below only returns a fixed address or entry from the device description,
        // so every call yields the same object and nothing here keeps state.
        protected override ParameterAddress ServoDriveIdToolParameterAddress => ParameterAddresses.P0_70_0_0;

        protected override ParameterAddress ServoDriveIdentCodeToolParameterAddress => ParameterAddresses.P0_71_0_0;

        // Typed InternalParameterAddress rather than ParameterAddress, so the supply voltage comes
        // from the internal value set (I57), not from a device parameter.
        protected override InternalParameterAddress SupplyVoltageInternalParameterAddress => InternalParameterAddresses.I57;

        protected override ParameterAddress MotorIdToolParameterAddress => ParameterAddresses.P1_7184_0_0;

        protected override ParameterAddress MotorIdentCodeToolParameterAddress => ParameterAddresses.P1_7182_0_0;

        protected override ParameterAddress MotorRatedCurrentToolParameterAddress => ParameterAddresses.P1_7117_0_0;

        protected override ParameterAddress MotorMaxCurrentToolParameterAddress => ParameterAddresses.P1_7120_0_0;

        // Stillstand current and motor voltage use neighbouring members, P1_71424_0_0 and
        // P1_71421_0_0. Both are ParameterAddress, so swapping them still compiles.
        protected override ParameterAddress MotorStilStandCurrentParameterAddress => ParameterAddresses.P1_71424_0_0;

        protected override ParameterAddress MotorVoltageToolParameterAddress => ParameterAddresses.P1_71421_0_0;

        protected override ParameterAddress MotorMaxRevolutionsToolParameterAddress => ParameterAddresses.P1_7123_0_0;

        protected override ParameterAddress MotorRatedVelocityToolParameterAddress => ParameterAddresses.P1_7126_0_0;

        protected override ParameterAddress MotorTorqueConstantToolParameterAddress => ParameterAddresses.P1_7135_0_0;

        protected override ParameterAddress MotorResistanceToolParameterAddress => ParameterAddresses.P1_7132_0_0;

        protected override ParameterAddress MotorInductanceToolParameterAddress => ParameterAddresses.P1_7129_0_0;

        protected override ParameterAddress MotorRotorInertiaToolParameterAddress => ParameterAddresses.P1_7111_0_0;

        protected override ParameterAddress MotorPolePairsToolParameterAddress => ParameterAddresses.P1_718_0_0;

        protected override ParameterAddress MotorZeroAngleLocationParameterAddress => ParameterAddresses.P1_668_0_0;

        // Motor type comes from P1_71432_0_0, in the same 714xx range as the voltage and
        // stillstand current addresses.
        protected override ParameterAddress MotorTypeToolParameterAddress => ParameterAddresses.P1_71432_0_0;

        // The encoder protocol address sits in the P0 group while the other motor data is in P1.
        protected override ParameterAddress MotorEncoderProtocolToolParameterAddress => ParameterAddresses.P0_11616_0_0;

        protected override ParameterAddress IsBrakeAvailableToolParameterAddress => ParameterAddresses.P1_7159_0_0;

        protected override ParameterAddress MotorTemperatureSensorTypToolParameterAddress => ParameterAddresses.P1_7153_0_0;

        protected override ParameterAddress TemperatureSensorCharacteristicToolParameterAddress => ParameterAddresses.P1_7156_0_0;

        protected override ParameterAddress MotorBrakeOneClosingDelayTimeToolParameterAddress => ParameterAddresses.P1_7165_0_0;

        protected override ParameterAddress MotorBrakeOneOpeningDelayTimeToolParameterAddress => ParameterAddresses.P1_7162_0_0;

        protected override ParameterAddress MotorI2TTimeUserAddress => ParameterAddresses.P1_7144_0_0;

        protected override ParameterAddress TimeConstantVelocityFilterToolParameterAddress => ParameterAddresses.P0_11618_0_0;

        // The gear factor is the only address here whose third number is not zero (P0_3251_1_0).
        protected override ParameterAddress GearFactorToolParameterAddress => ParameterAddresses.P0_3251_1_0;

        // The four internal motor addresses I42, I26, I25 and I46 match by name the four
        // IToolValue parameters of CreateDataModelBasedMotorConfigurationContainer: encoder type,
        // max torque, rated torque and EMK constant.
        protected override InternalParameterAddress MotorEncoderTypeInternalParameterAddress => InternalParameterAddresses.I42;

        protected override InternalParameterAddress MotorMaxTorqueInternalParameterAddress => InternalParameterAddresses.I26;

        protected override InternalParameterAddress MotorRatedTorqueInternalParameterAddress => InternalParameterAddresses.I25;

        protected override InternalParameterAddress MotorEMKConstantInternalParameterAddress => InternalParameterAddresses.I46;

        protected override ParameterAddress MotorCableLengthToolParameterAddress => ParameterAddresses.P1_1206_0_0;

        // Multiturn support is read from a P0 address; HasMotorMultiTurnEncoder below does not use
        // it and compares MotorEncoderType instead.
        protected override ParameterAddress MultiturnSupportToolParameterAddress => ParameterAddresses.P0_103805_0_0;

        protected override ParameterAddress AxisIdToolParameterAddress => ParameterAddresses.P1_1191_0_0;

        protected override ParameterAddress AxisIdentCodeToolParameterAddress => ParameterAddresses.P1_1192_0_0;

        protected override ParameterAddress AxisSetupToolParameterAddress => ParameterAddresses.P1_1197_0_0;

        // The feed constant value is an internal address, while its numerator and denominator
        // below are device parameters in P1_1194 and P1_1195.
        protected override InternalParameterAddress FeedConstantValueParameterAddress => InternalParameterAddresses.I27;

        protected override ParameterAddress FeedConstantNumeratorToolParameterAddress => ParameterAddresses.P1_1194_0_0;

        protected override ParameterAddress FeedConstantDenominatorToolParameterAddress => ParameterAddresses.P1_1195_0_0;

        protected override ParameterAddress UnlimitedToolParameterAddress => ParameterAddresses.P1_2424_0_0;

        // Returns P1_1196_0_0, the same address as WorkingStrokeParameterAddress further down, so
        // both slots refer to one parameter.
        protected override ParameterAddress WorkingStrokeToolParameterAddress => ParameterAddresses.P1_1196_0_0;

        protected override ParameterAddress AxisMaximumTorqueToolParameterAddress => ParameterAddresses.P1_1199_0_0;

        protected override ParameterAddress UserUnitToolParameterAddress => ParameterAddresses.P1_1150_0_0;

        // Software-limit enable, negative limit and positive limit use the consecutive members
        // P1_4628, P1_4629 and P1_4630.
        protected override ParameterAddress SoftwareLimitsEnabledParameterAddress => ParameterAddresses.P1_4628_0_0;

        protected override ParameterAddress AxisZeroPointParameterAddress => ParameterAddresses.P1_8416_0_0;

        protected override ParameterAddress NegativeSoftwareLimitParameterAddress => ParameterAddresses.P1_4629_0_0;

        protected override ParameterAddress PositiveSoftwareLimitParameterAddress => ParameterAddresses.P1_4630_0_0;

        // Same address as WorkingStrokeToolParameterAddress above, P1_1196_0_0.
        protected override ParameterAddress WorkingStrokeParameterAddress => ParameterAddresses.P1_1196_0_0;

        protected override ParameterAddress MovementStrokeParameterAddress => ParameterAddresses.P1_8621_0_0;

        protected override ParameterAddress TestRunMovementStrokeParameterAddress => ParameterAddresses.P1_8631_0_0;

        // The three gears each take four consecutive addresses in the order id, ident code,
        // numerator, denominator: gear 1 uses 1230 to 1233, gear 2 uses 1234 to 1237 and gear 3
        // uses 1238 to 1241. The gear train ratio follows at 1242 and 1243.
        protected override ParameterAddress Gear1IdToolParameterAddress => ParameterAddresses.P1_1230_0_0;

        protected override ParameterAddress Gear1IdentCodeToolParameterAddress => ParameterAddresses.P1_1231_0_0;

        protected override ParameterAddress Gear1NumeratorToolParameterAddress => ParameterAddresses.P1_1232_0_0;

        protected override ParameterAddress Gear1DenominatorToolParameterAddress => ParameterAddresses.P1_1233_0_0;

        protected override ParameterAddress Gear2IdToolParameterAddress => ParameterAddresses.P1_1234_0_0;

        protected override ParameterAddress Gear2IdentCodeToolParameterAddress => ParameterAddresses.P1_1235_0_0;

        protected override ParameterAddress Gear2NumeratorToolParameterAddress => ParameterAddresses.P1_1236_0_0;

        protected override ParameterAddress Gear2DenominatorToolParameterAddress => ParameterAddresses.P1_1237_0_0;

        protected override ParameterAddress Gear3IdToolParameterAddress => ParameterAddresses.P1_1238_0_0;

        protected override ParameterAddress Gear3IdentCodeToolParameterAddress => ParameterAddresses.P1_1239_0_0;

        protected override ParameterAddress Gear3NumeratorToolParameterAddress => ParameterAddresses.P1_1240_0_0;

        protected override ParameterAddress Gear3DenominatorToolParameterAddress => ParameterAddresses.P1_1241_0_0;

        protected override ParameterAddress GearTrainNumeratorToolParameterAddress => ParameterAddresses.P1_1242_0_0;

        protected override ParameterAddress GearTrainDenominatorToolParameterAddress => ParameterAddresses.P1_1243_0_0;

        // Mounting kit id and ident code are P1_1200 and P1_1201, but its inertia is read from
        // P1_124322_0_0.
        protected override ParameterAddress MountingKitIdToolParameterAddress => ParameterAddresses.P1_1200_0_0;

        protected override ParameterAddress MountingKitIdentcodeToolParameterAddress => ParameterAddresses.P1_1201_0_0;

        protected override ParameterAddress MountingKitInertiaToolParameterAddress => ParameterAddresses.P1_124322_0_0;

        // Connection shaft id and ident code are P1_1202 and P1_1203; its length is P1_1198.
        protected override ParameterAddress ConnectionShaftIdToolParameterAddress => ParameterAddresses.P1_1202_0_0;

        protected override ParameterAddress ConnectionShaftIdentcodeToolParameterAddress => ParameterAddresses.P1_1203_0_0;

        protected override ParameterAddress ConnectionShaftLengthToolParameterAddress => ParameterAddresses.P1_1198_0_0;

        protected override ParameterAddress IsDeviceConfiguredToolParameterAddress => ParameterAddresses.P1_1207_0_0;

        protected override ParameterAddress PureOpenLoopToolParameterAddress => ParameterAddresses.P1_4001_0_0;

        protected override ParameterAddress IdSetpointParameterAddress => ParameterAddresses.P1_270_0_0;

        protected override ParameterAddress EncoderIsAlwaysReferencedParameterAddress => ParameterAddresses.P0_3237_0_0;

        // The four DC voltage settings use consecutive P0 addresses: warning 4811, chopper
        // threshold 4812, upper limit 4813, lower limit 4814.
        protected override ParameterAddress DcVoltageWarnUserParameterAddress => ParameterAddresses.P0_4811_0_0;

        protected override ParameterAddress ChopperThresholdUserParameterAddress => ParameterAddresses.P0_4812_0_0;

        protected override ParameterAddress DcVoltageLimitHighUserParameterAddress => ParameterAddresses.P0_4813_0_0;

        protected override ParameterAddress DcVoltageLimitLowUserParameterAddress => ParameterAddresses.P0_4814_0_0;

        // HasMotorEncoder compares a user-defined motor's stored protocol against this entry, so
        // this entry decides what counts as no encoder.
        protected override EnumEntry EncoderProtocolEnccNoneEnumEntry => Enumerations.ENCC_EncoderTypes.ENCC_None;

        protected override EnumEntry EncoderProtocolEnDat22EnumEntry => Enumerations.ENCC_EncoderTypes.ENCC_EnDat22;

        // Zero-angle (ZAD) mode entries come from the device's ZADMode enumeration.
        protected override EnumEntry ZadModeNeverEnumEntry => Enumerations.ZADMode.ZAD_NEVER;

        protected override EnumEntry ZadModeAutomaticEnumEntry => Enumerations.ZADMode.ZAD_AUTOMATIC;

        // Taken from InternalEnumerations rather than the device enumerations, matching the
        // internal encoder type value that HasMotorMultiTurnEncoder compares against it.
        protected override EnumEntry EncoderTypeMultiTurnEnumEntry => InternalEnumerations.EncoderTypeConfiguration.MultiTurn;

        // Public, unlike the protected address overrides, so callers outside the class hierarchy
        // can read the position units and user-unit entries.
        public override PhysicalUnitDefinition PhysicalUnitMeter => PhysicalQuantities.Position.Meter;

        public override PhysicalUnitDefinition PhysicalUnitRevolution => PhysicalQuantities.Position.Revolution;

        // Four user-unit entries from Enumerations.UserUnit: one for meters, two for revolutions
        // (seconds-based and minutes-based) and one for internal increments.
        public override EnumEntry MeterEnumEntry => Enumerations.UserUnit.USER_UNIT_METER_PS_PS2_PS3;

        public override EnumEntry RevolutionSecondsBasedEnumEntry => Enumerations.UserUnit.USER_UNIT_ROUND_PS_PS2_PS3;

        public override EnumEntry RevolutionMinutesBasedEnumEntry => Enumerations.UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2;

        public override EnumEntry IncrementInternalEnumEntry => Enumerations.UserUnit.USER_UNIT_INCI_PS_PS2_PS3;

        // Factory hook that wraps the already resolved motor parameters and internal values into
        // the device-specific CmmtAsMotorConfigurationContainer. It receives 23 IToolParameter or
        // IToolValue arguments plus the ILogic.
        protected override IMotorConfigurationContainer CreateDataModelBasedMotorConfigurationContainer(ILogic logic, 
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
                                                                                                        IToolValue motorMaxTorqueInternalParameter, IToolValue motorRatedTorqueInternalParameter,
                                                                                                        IToolValue motorEmkConstantInternalParameter,
                                                                                                        IToolParameter motorStilStandCurrentToolParameter,
                                                                                                        IToolParameter motorCableLengthToolParameter)
        {
            // Arguments are passed by position in exactly the order of this method's parameter
            // list. Most share the type IToolParameter, so a reordering on either side still
            // compiles but feeds one value into another slot.
            return new CmmtAsMotorConfigurationContainer(logic, motorIdToolParameter, motorIdentCodeToolParameter,
                                                         motorRatedCurrentToolParameter, motorMaxCurrentToolParameter, motorVoltageToolParameter,
                                                         motorMaxRevolutionsToolParameter, motorRatedVelocityToolParameter, motorTorqueConstantToolParameter, 
                                                         motorResistanceToolParameter, motorInductanceToolParameter, motorRotorInertiaToolParameter,
                                                         motorPolePairsToolParameter, motorEncoderProtocolToolParameter, isBrakeAvailableToolParameter, 
                                                         motorTemperatureSensorTypToolParameter, temperatureSensorCharacteristicToolParameter, 
                                                         motorI2TTimeUser, motorTypeToolParameter, 
                                                         motorEncoderTypeInternalParameter, motorMaxTorqueInternalParameter, motorRatedTorqueInternalParameter, motorEmkConstantInternalParameter,
                                                         motorStilStandCurrentToolParameter, motorCableLengthToolParameter);
        }

        // Returns a fresh CmmtAsDriveComponentsValidator bound to the given service on every call;
        // nothing is cached here.
        public override DriveComponentsValidator CreateDriveComponentsValidator(IDriveComponentService service)
        {
            return new CmmtAsDriveComponentsValidator(service);
        }

        // Container overload. A null container, or a motor that is not user-defined and has no
        // Motor object, yields false.
        public override bool HasMotorEncoder(IMotorConfigurationContainer motorConfigurationContainer)
        {
            if (motorConfigurationContainer != null)
            {
                // A user-defined motor has no catalogue flags to ask, so its stored encoder
                // protocol value decides.
                if (motorConfigurationContainer.IsMotorUserDefined)
                {
                    // Uses static object.Equals, so a null ObjectValue compares unequal to a
                    // non-null None entry and counts as having an encoder. A value equal to
                    // ENCC_None yields false; any other protocol, EnDat22 for example, yields
                    // true.
                    return !Equals(motorConfigurationContainer.MotorEncoderProtocol.ObjectValue, this.EncoderProtocolEnccNoneEnumEntry);
                }
                else
                {
                    if (motorConfigurationContainer.Motor != null)
                    {
                        return motorConfigurationContainer.Motor.HasEncoder;
                    }
                }
            }
            return false;
        }

        // Bare motor overload. It has no stored protocol to read, so a user-defined motor always
        // yields false here. The container overload can answer true for the same motor.
        public override bool HasMotorEncoder(IMotor motor)
        {
            if (motor != null)
            {
                if (motor.IsUserDefinedMotor)
                {
                    return false;
                }
                else
                {
                    return motor.HasEncoder;
                }
            }
            return false;
        }

        // Multiturn check on a container. It yields false for a null container, and for a motor
        // that is not user-defined when Motor is null or HasEncoder is false.
        public override bool HasMotorMultiTurnEncoder(IMotorConfigurationContainer motorConfigurationContainer)
        {
            if (motorConfigurationContainer != null)
            {
                if (motorConfigurationContainer.IsMotorUserDefined)
                {
                    // For a user-defined motor, only an encoder type value equal to the internal
                    // MultiTurn entry yields true; a SingleTurn or None value yields false.
                    return Equals(motorConfigurationContainer.MotorEncoderType.ObjectValue, this.EncoderTypeMultiTurnEnumEntry);
                }
                else
                {
                    if (motorConfigurationContainer.Motor != null && motorConfigurationContainer.Motor.HasEncoder)
                    {
                        // HasMultiTurnEncoder is nullable; GetValueOrDefault turns an unknown
                        // value (null) into false.
                        return motorConfigurationContainer.Motor.HasMultiTurnEncoder.GetValueOrDefault();
                    }
                }
            }
            return false;
        }

        // Same rules as the container overload for a motor that is not user-defined; a
        // user-defined motor always yields false because it carries no stored encoder type here.
        public override bool HasMotorMultiTurnEncoder(IMotor motor)
        {
            if (motor != null)
            {
                if (motor.IsUserDefinedMotor)
                {
                    return false;
                }
                else
                {
                    if (motor.HasEncoder)
                    {
                    return motor.HasMultiTurnEncoder.GetValueOrDefault();
                    }

                }
            }

            return false;
        }
        // Maps a motor's encoder flags onto the internal encoder type enumeration. User-defined
        // motors, null motors and motors without an encoder yield None.
        public override EnumEntry GetEncoderTypeOfZalleviaMotor(IMotor motor)
        {
            if (motor != null)
            {
                if (motor.IsUserDefinedMotor)
                {
                    return InternalEnumerations.EncoderTypeConfiguration.None;
                }
                else
                {
                    if (motor.HasEncoder)
                    {
                        // Single-turn is tested first, so a motor with both HasSingleTurnEncoder
                        // and HasMultiTurnEncoder true is reported as SingleTurn. A null flag
                        // compares unequal to true and falls through.
                        if (motor?.HasSingleTurnEncoder == true)
                        {
                          return InternalEnumerations.EncoderTypeConfiguration.SingleTurn;
                        }
                        // Reached only when the single-turn flag is false or null; a true
                        // multiturn flag yields MultiTurn.
                        if (motor?.HasMultiTurnEncoder == true)
                        {
                          return InternalEnumerations.EncoderTypeConfiguration.MultiTurn;
                        }
                    
                    }
                }
            }
            // Also reached when HasEncoder is true but both turn flags are false or null, so such
            // a motor gets None.
            return InternalEnumerations.EncoderTypeConfiguration.None;
        }

        // Picks the device encoder protocol entry for a motor. The checks run in order EnDat,
        // Hiperface, then the ident code; the first match wins, and EnDat22 is returned whenever
        // nothing decides.
        public override EnumEntry GetEncoderProtocolOfZalleviaMotor(IMotor motor)
        {
            if (motor != null)
            {
                if (motor.IsUserDefinedMotor)
                {
                    // A user-defined motor gets EnDat22 without any flag being read, the same
                    // entry as the final default.
                    return Enumerations.ENCC_EncoderTypes.ENCC_EnDat22;
                }
                else
                {
                    if (motor.HasEncoder)
                    {
                        if (motor.HasEnDatEncoder.HasValue)
                        {
                            if(motor.HasEnDatEncoder.Value)
                            {
                                // String.Contains is an ordinal, case-sensitive match. An ident
                                // code containing "EMMT" gives EnDat22, and any other EnDat motor
                                // gives EnDat21. IdentCode is dereferenced directly, so it must be
                                // non-null here.
                                if(motor.IdentCode.Contains("EMMT"))
                                {
                                    return Enumerations.ENCC_EncoderTypes.ENCC_EnDat22;
                                }
                                else
                                {
                                    return Enumerations.ENCC_EncoderTypes.ENCC_EnDat21;
                                }
                                
                            }
                        }

                        // Only reached when the EnDat flag is null or false, so an EnDat motor
                        // never reaches the Hiperface or ident code checks.
                        if(motor.HasHiperfaceEncoder.HasValue)
                        {
                            if(motor.HasHiperfaceEncoder.Value)
                            {
                                return Enumerations.ENCC_EncoderTypes.ENCC_Hiperface;
                            }
                        }

                        // Without EnDat or Hiperface flags, an ident code containing "EMMB"
                        // selects Nikon. IdentCode is again dereferenced without a null check.
                        if (motor.IdentCode.Contains("EMMB"))
                        {
                            return Enumerations.ENCC_EncoderTypes.ENCC_Nikon;
                        }
                    }


                }
            }
            // Fallback for null motors, motors without an encoder and encoder motors that match no
            // rule above. For example, a motor with HasEncoder true, both protocol flags null and
            // an ident code without "EMMB" ends here as EnDat22.
            return Enumerations.ENCC_EncoderTypes.ENCC_EnDat22;
        }
    }
}
