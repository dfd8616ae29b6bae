using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Autotuning;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Logic.Formulas;
using Zallevia.Tool.Drives.Interfaces.Logic.ParameterRestrictions;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.LogicBase.CamTable;
using Zallevia.Tool.Drives.LogicBase.ClosedLoopTable;
using Zallevia.Tool.Drives.LogicBase.ConnectionHandler;
using Zallevia.Tool.Drives.LogicBase.DeviceEngpXmlHandler;
using Zallevia.Tool.Drives.LogicBase.DriveComponents;
using Zallevia.Tool.Drives.LogicBase.ExtendedProcessData;
using Zallevia.Tool.Drives.LogicBase.ParameterGroupDefinitions;
using Zallevia.Tool.Drives.LogicBase.RecordTable;
using Zallevia.Tool.Drives.LogicBase.ReInitHandler;
using Zallevia.Tool.Drives.LogicBase.ToolConnectionHandler;
using Zallevia.Tool.Drives.LogicBase.ToolOptionsHandler;
using Zallevia.Tool.Drives.LogicBase.TraceConfiguration;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using Zallevia.Tool.Drives.LogicBase;
using ParameterAddresses = Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses;
using Enumerations = Zallevia.Tool.CmmtAs.CommonLib.Enumerations;

namespace Zallevia.Tool.CmmtAs.Logic
{
    /// <summary>
    /// This class is the common logic of the CmmtAs Plugin.
    /// </summary>
    [Export(typeof(ILogic))]
    [Shared]
    public class CmmtAsLogic : ElectricDriveLogicBase
    {
        /// <summary>
        /// Observable parameters which are displayed on main view.
        /// </summary>
        private List<ParameterAddress> _observableParameterAddresses;

        /// <summary>
        /// Gets the plugin type of the CmmtAs plugin.
        /// </summary>
        public override string PluginType =>
            Zallevia.Tool.CmmtAs.CommonLib.Properties.Resources.applicationName;

        /// <summary>
        /// Gets the additional parameter addresses for synchronisation of the device name.
        /// </summary>
        protected override IEnumerable<ParameterAddress> AdditionalParameterAddressesForSync
        {
            get
            {
                // The device name address is synchronised in addition to the base set, and it is
                // the same address as DeviceNameParameterAddress.
                return new[] { ParameterAddresses.P0_902_0_0 };
            }
        }

        public override ParameterAddress PartNumberControllerParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_70_0_0;
            }
        }

        /// <summary>
        /// Gets the NOC code controller parameter address.
        /// </summary>
        public override ParameterAddress NocCodeControllerParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_71_0_0;
            }
        }

        /// <summary>
        /// Gets the encoder type parameter address
        /// </summary>
        public override ParameterAddress EepromEncoderTypeParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_320_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific encoder type parameter address
        /// </summary>
        public override ParameterAddress CustomerSpecificEncoderTypeParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_321_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address for indicating that customer specific are configured
        /// </summary>
        public override ParameterAddress UseUserMotorConfigParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_14_0_0;
            }
        }

        /// <summary>
        /// Gets the supply voltage eeprom parameter address
        /// </summary>
        public override ParameterAddress SupplyVoltageEeprompParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_323_0_0;
            }
        }

        /// <summary>
        /// Gets the supply voltage user configuration parameter address
        /// </summary>
        public override ParameterAddress SupplyVoltageUserConfigurationParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_324_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom marks per revolution parameter address
        /// </summary>
        public override ParameterAddress EepromMarksPerRevolutionParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_329_0_0;
            }
        }

        /// <summary>
        /// Gets the trace state parameter address
        /// </summary>
        public override ParameterAddress TraceStateParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_556_0_0;
            }
        }

        /// <summary>
        /// Gets the pure open loop parameter address
        /// </summary>
        public override ParameterAddress PureOpenLoopParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_4001_0_0;
            }
        }

        public override ParameterAddress EncoderIsAlwaysReferencedToolParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_3237_0_0;
            }
        }

        /// <summary>
        /// Gets the production key parameter address
        /// </summary>
        public override ParameterAddress ProductKeyParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_710_0_0;
            }
        }

        /// <summary>
        /// Gets the motor eeprom noc code parameter address
        /// </summary>
        public override ParameterAddress MotorEepromNocCodeParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_711_0_0;
            }
        }

        /// <summary>
        /// Gets the part number EEPROM Motor parameter address.
        /// </summary>
        public override ParameterAddress MotorEepromPartNumberParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_712_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom motor serial number parameter address
        /// </summary>
        public override ParameterAddress SerialNumberParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_713_0_0;
            }
        }

        /// <summary>
        /// Gets the NumberPolePair EEPROM parameter address
        /// </summary>
        public override ParameterAddress EepromNumberPolePairParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_717_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific number pole pair
        /// </summary>
        public override ParameterAddress CustomerSpecificNumberPolePairParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_718_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific encoder MarksPerRevolution
        /// </summary>
        public override ParameterAddress CustomerSpecificMarksPerRevolutionParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_3210_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom multi turn capability parameter address
        /// </summary>
        public override ParameterAddress EepromMultiTurnCapabilityParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_3212_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific multi turn capability parameter address
        /// </summary>
        public override ParameterAddress CustomerSpecificMultiTurnCapabilityParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_3213_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address showing if the EEPROM parameters are taken for the multi turn bits
        /// </summary>
        public override ParameterAddress EepromMultiTurnParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_3215_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address showing if the customer parameters are taken for the multi turn bits
        /// </summary>
        public override ParameterAddress CustomerSpecificMultiTurnParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_3216_0_0;
            }
        }

        /// <summary>
        /// Gets the zero offset eeprom parameter address
        /// </summary>
        public override ParameterAddress ZeroOffsetEEPROMParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_3221_0_0;
            }
        }

        /// <summary>
        /// Gets the Zero Offset user configuration parameter address
        /// </summary>
        public override ParameterAddress ZeroOffsetUserConfigurationParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_3223_0_0;
            }
        }

        /// <summary>
        /// Gets the EEPROM parameter address is Referenced
        /// </summary>
        public override ParameterAddress IsReferencedEEPROMParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_3225_0_0;
            }
        }

        /// <summary>
        /// Gets the User Configuration parameter address is Reference
        /// </summary>
        public override ParameterAddress IsReferencedUserConfigurationParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_3226_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address for the Eeprom Zero Angle Offset
        /// </summary>
        public override ParameterAddress IsZeroAngleOffsetDeterminedEEPROMParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_3228_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address for the trace timestamp.
        /// </summary>
        public override ParameterAddress TraceEndTimeStampParameterAddress
        {
            get
            {
                // The trace end timestamp (P0_5518_0_0) is also part of the monitor mode list.
                return ParameterAddresses.P0_5518_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address for the counter clockwise phase sequence for HiperFace.
        /// </summary>
        public override ParameterAddress CustomerSpecificCounterClockwisePhaseSequenceForHiperFaceParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_6452_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address for the type label zero angle offset for HiperFace.
        /// </summary>
        public override ParameterAddress CustomerSpecificCmmpTypeLabelZeroAngleOffsetForHiperFaceParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_6453_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address for the counter clockwise phase sequence for EnDat.
        /// </summary>
        public override ParameterAddress CustomerSpecificCounterClockwisePhaseSequenceForEnDatParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_6917_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address for the type label zero angle offset for EnDat.
        /// </summary>
        public override ParameterAddress CustomerSpecificCmmpTypeLabelZeroAngleOffsetForEnDatParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_6918_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom rotor inertia parameter address
        /// </summary>
        public override ParameterAddress EepromRotorInertialParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7110_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom counter clockwise phase sequence parameter address
        /// </summary>
        public override ParameterAddress EepromCounterClockwisePhaseSequenceParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7113_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom rated current parameter address
        /// </summary>
        public override ParameterAddress EepromIRatedParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7116_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom maximum current parameter address
        /// </summary>
        public override ParameterAddress EepromIMaxparameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7119_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom rated speed parameter address
        /// </summary>
        public override ParameterAddress EepromMaxParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7122_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom winding voltage parameter address
        /// </summary>
        public override ParameterAddress EepromVRatedParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7125_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom winding inductance parameter address
        /// </summary>
        public override ParameterAddress EepromWindingInductanceParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7128_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom winding resistance parameter address
        /// </summary>
        public override ParameterAddress EepromWindingResistanceParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7131_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom torque constant parameter address
        /// </summary>
        public override ParameterAddress EepromTorqueConstantParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7134_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom time constant parameter address
        /// </summary>
        public override ParameterAddress EepromTimeConstantParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7143_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom maximum winding temperature EEPROM parameter address
        /// </summary>
        public override ParameterAddress EepromMaximumWindingTemperatureParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7146_0_0;
            }
        }

        /// <summary>
        /// Gets the motor gear factor parameter address
        /// </summary>
        public override ParameterAddress CustomerSpecificGearFactorParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_3251_1_0;
            }
        }

        /// <summary>
        /// Gets the customer specific maximum winding temperature parameter address
        /// </summary>
        public override ParameterAddress CustomerSpecificMaximumWindingTemperatureParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7147_0_0;
            }
        }

        /// <summary>
        /// Gets the nominal voltage rate parameter address
        /// </summary>
        public override ParameterAddress EepromNominalVoltageRateParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7149_0_0;
            }
        }

        /// <summary>
        /// Gets the hardware version major parameter address
        /// </summary>
        public override ParameterAddress HardwareVersionMajorParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7150_0_0;
            }
        }

        /// <summary>
        /// Gets the hardware version minor parameter address
        /// </summary>
        public override ParameterAddress HardwareVersionMinorParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7151_0_0;
            }
        }

        /// <summary>
        /// Gets the sensor type eeprom parameter address
        /// </summary>
        public override ParameterAddress EepromSensorTypeParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7152_0_0;
            }
        }

        /// <summary>
        /// Gets the sensor type user configuration parameter address
        /// </summary>
        public override ParameterAddress CustomerSpecificSensorTypeParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7153_0_0;
            }
        }

        /// <summary>
        /// Gets the temperature sensor characteristic eeprom parameter address
        /// </summary>
        public override ParameterAddress EepromTemperatureSensorCharacteristicParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7155_0_0;
            }
        }

        /// <summary>
        /// Gets the temperature sensor characteristic configuration parameter address
        /// </summary>
        public override ParameterAddress CustomerSpecificTemperatureSensorCharacteristicParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7156_0_0;
            }
        }

        /// <summary>
        /// Gets the Brake availability eeprom parameter address
        /// </summary>
        public override ParameterAddress EepromIsBrakeAvailableParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7158_0_0;
            }
        }

        /// <summary>
        /// Gets the brake availability user configuration parameter address
        /// </summary>
        public override ParameterAddress CustomerSpecificIsBrakeAvailableParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7159_0_0;
            }
        }

        /// <summary>
        /// Gets the EEPROM brake turn-on delay parameter address
        /// </summary>
        public override ParameterAddress EepromBrakeTurnOnDelayParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7161_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific brake turn-on delay
        /// </summary>
        public override ParameterAddress CustomerSpecificBrakeTurnOnDelayParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7162_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific motor type
        /// </summary>
        public override ParameterAddress CustomerMotorTypeParameterAddress
        {
            get
            {
                // The customer motor type address uses P1_71432 while the EEPROM motor type uses
                // P0_7430, so the two do not follow the usual neighbouring-number pattern.
                return ParameterAddresses.P1_71432_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom motor type
        /// </summary>
        public override ParameterAddress EepromMotorTypeParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7430_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom brake turn-off delay
        /// </summary>
        public override ParameterAddress EepromBrakeTurnOffDelayParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7164_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific brake turn-off delay
        /// </summary>
        public override ParameterAddress CustomerSpecificBrakeTurnOffDelayParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7165_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom standstill current parameter address
        /// </summary>
        public override ParameterAddress EepromContinuousStandstillCurrentRatedParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7181_0_0;
            }
        }

        /// <summary>
        /// Gets the eeprom motor database identifier
        /// </summary>
        public override ParameterAddress EepromMotorDataBaseIdentifierParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7183_0_0;
            }
        }

        /// <summary>
        /// Gets the motor data set version major parameter address
        /// </summary>
        public override ParameterAddress MotorDatabasetVersionMajorParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7186_0_0;
            }
        }

        /// <summary>
        /// Gets the motor data set version minor parameter address
        /// </summary>
        public override ParameterAddress MotorDataSetVersionMinorParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_7187_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address for the parameter that indicate that a ReInit is requested.
        /// </summary>
        public override ParameterAddress ReInitIsRequestedParameterAddress
        {
            get
            {
                // The ReInit request flag (P0_10322_0_0) is also part of the monitor mode list.
                return ParameterAddresses.P0_10322_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address for the parameter that indicate that a ReInit is in progress.
        /// </summary>
        public override ParameterAddress ReInitInProgressParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_10323_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address for the parameter that indicate that a Reboot is requested for ReInit.
        /// </summary>
        public override ParameterAddress ReInitIsRebootRequiredParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_10324_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address for the default target speed.
        /// </summary>
        public override ParameterAddress DefaultTargetSpeedParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_10366_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address for the ReInit request.
        /// </summary>
        public override ParameterAddress ReInitRequestParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_10329_0_0;
            }
        }

        /// <summary>
        /// Gets the ReInit counter parameter address.
        /// </summary>
        public override ParameterAddress ReInitCounterParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_10330_0_0;
            }
        }

        /// <summary>
        /// Gets the DefaultValueMaximumSpeed parameter address.
        /// </summary>
        public override ParameterAddress DefaultValueMaximumSpeedParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_10362_0_0;
            }
        }

        /// <summary>
        /// Gets the DefaultValueMaximumAcceleration parameter address.
        /// </summary>
        public override ParameterAddress DefaultValueMaximumAccelerationParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_10363_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address for the default value for the maximum delay address.
        /// </summary>
        public override ParameterAddress DefaultValueMaximumDelayParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_10364_0_0;
            }
        }

        /// <summary>
        /// Gets the parameter address for the default value for the maximum jerk.
        /// </summary>
        public override ParameterAddress DefaultValueMaximumJerkParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_10365_0_0;
            }
        }

        /// <summary>
        /// Gets the default motor zero angle offset parameter address.
        /// </summary>
        public override ParameterAddress ZeroAngleOffsetEEPROMParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_11608_0_0;
            }
        }

        public override ParameterAddress VelocityFilterTimeFFPParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_958_0_0;
            }
        }

        public override ParameterAddress MotorCableLengthParameterAddress
        {
            get
            {
                // This device maps no motor cable length parameter; callers must handle a null
                // address.
                return null;
            }
        }

        public override ParameterAddress MotorCableCrossSectionParameterAddress
        {
            get
            {
                // This device maps no motor cable cross-section parameter; callers must handle a
                // null address.
                return null;
            }
        }

        /// <summary>
        /// Gets the Kpd parameter address
        /// </summary>
        public override ParameterAddress KpdParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_80_0_0;
            }
        }

        /// <summary>
        /// Gets the InertiaRatio parameter address
        /// </summary>
        public override InternalParameterAddress InertiaRatioParameterAddress
        {
            get
            {
                // This returns an internal address from InternalParameterAddresses rather than a
                // device parameter address.
                return InternalParameterAddresses.I55;
            }
        }

        /// <summary>
        /// Gets the Kid parameter address
        /// </summary>
        public override ParameterAddress KidParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_81_0_0;
            }
        }

        /// <summary>
        /// Gets the TotalInertia parameter address
        /// </summary>
        public override ParameterAddress TotalInertiaParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_973_0_0;
            }
        }

        /// <summary>
        /// Get Total Inertia parameter address for set 1.
        /// </summary>
        public override ParameterAddress TotalInertia1ParameterAddress
        {
            get
            {
                // The three total inertia sets differ only in the last address index: 0, 1 and 2
                // for sets 1 to 3.
                return ParameterAddresses.P1_2227_0_0;
            }
        }

        /// <summary>
        /// Get Total Inertia parameter address for set 2.
        /// </summary>
        public override ParameterAddress TotalInertia2ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2227_0_1;
            }
        }

        /// <summary>
        /// Get Total Inertia parameter address for set 3.
        /// </summary>
        public override ParameterAddress TotalInertia3ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2227_0_2;
            }
        }

        /// <summary>
        /// Gets the Kpq parameter address
        /// </summary>
        public override ParameterAddress KpqParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_82_0_0;
            }
        }

        /// <summary>
        /// Gets the synchronize active current to reactive current parameter address
        /// </summary>
        public override ParameterAddress SynchronizeActiveCurrentToReactiveCurrentParamterAddress
        {
            get
            {
                return ParameterAddresses.P1_819_0_0;
            }
        }

        /// <summary>
        /// Gets the Kiq parameter address
        /// </summary>
        public override ParameterAddress KiqParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_83_0_0;
            }
        }

        /// <summary>
        /// Gets the Kpd parameter address for ControllerSet1
        /// </summary>
        public override ParameterAddress Kpd1ParameterAddress
        {
            get
            {
                // The controller set addresses follow one pattern: the last index is 0, 1 or 2 for
                // sets 1, 2 and 3.
                return ParameterAddresses.P1_2225_0_0;
            }
        }

        /// <summary>
        /// Gets the Kid parameter address for ControllerSet1
        /// </summary>
        public override ParameterAddress Kid1ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2226_0_0;
            }
        }

        /// <summary>
        /// Gets the Kpq parameter address for ControllerSet1
        /// </summary>
        public override ParameterAddress Kpq1ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2223_0_0;
            }
        }

        /// <summary>
        /// Gets the Kiq parameter address for ControllerSet1
        /// </summary>
        public override ParameterAddress Kiq1ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2224_0_0;
            }
        }

        /// <summary>
        /// Gets the Time Constants Velocity Filter parameter address for ControllerSet1
        /// </summary>
        public override ParameterAddress TimeConstantVelocityFilter1ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2228_0_0;
            }
        }

        /// <summary>
        /// Gets the Kpd parameter address for ControllerSet2
        /// </summary>
        public override ParameterAddress Kpd2ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2225_0_1;
            }
        }

        /// <summary>
        /// Gets the Kid parameter address for ControllerSet2
        /// </summary>
        public override ParameterAddress Kid2ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2226_0_1;
            }
        }

        /// <summary>
        /// Gets the Kpq parameter address for ControllerSet2
        /// </summary>
        public override ParameterAddress Kpq2ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2223_0_1;
            }
        }

        /// <summary>
        /// Gets the Kiq parameter address for ControllerSet2
        /// </summary>
        public override ParameterAddress Kiq2ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2224_0_1;
            }
        }

        /// <summary>
        /// Gets the Time Constants Velocity Filter parameter address for ControllerSet2
        /// </summary>
        public override ParameterAddress TimeConstantVelocityFilter2ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2228_0_1;
            }
        }

        /// <summary>
        /// Gets the Kpd parameter address for ControllerSet3
        /// </summary>
        public override ParameterAddress Kpd3ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2225_0_2;
            }
        }

        /// <summary>
        /// Gets the Kid parameter address for ControllerSet3
        /// </summary>
        public override ParameterAddress Kid3ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2226_0_2;
            }
        }

        /// <summary>
        /// Gets the Kpq parameter address for ControllerSet3
        /// </summary>
        public override ParameterAddress Kpq3ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2223_0_2;
            }
        }

        /// <summary>
        /// Gets the Kiq parameter address for ControllerSet3
        /// </summary>
        public override ParameterAddress Kiq3ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2224_0_2;
            }
        }

        /// <summary>
        /// Gets the Time Constants Velocity Filter parameter address for ControllerSet3
        /// </summary>
        public override ParameterAddress TimeConstantVelocityFilter3ParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_2228_0_2;
            }
        }

        /// <summary>
        /// Gets the ActiveUserUnit parameter address
        /// </summary>
        public override ParameterAddress ActiveUserUnitParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_1150_0_0;
            }
        }

        /// <summary>
        /// Gets the NextUserUnit parameter address
        /// </summary>
        public override ParameterAddress NextUserUnitParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_1151_0_0;
            }
        }

        /// <summary>
        /// Gets the FeedNumerator parameter address
        /// </summary>
        public override ParameterAddress FeedNumeratorParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_1194_0_0;
            }
        }

        /// <summary>
        /// Gets the FeedDenomeratorParameter parameter address
        /// </summary>
        public override ParameterAddress FeedDenomeratorParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_1195_0_0;
            }
        }

        /// <summary>
        /// Gets the Default Limit maximun delay config parameter address
        /// </summary>
        public override ParameterAddress DefaultLimitMaximumDelayParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_1196_0_0;
            }
        }

        /// <summary>
        /// Gets DeviceConfigured parameter address
        /// </summary>
        public override ParameterAddress DeviceConfiguredParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_1207_0_0;
            }
        }

        /// <summary>
        /// Gets GearRatioMotorSide parameter address
        /// </summary>
        public override ParameterAddress GearRatioMotorSideParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_1242_0_0;
            }
        }

        /// <summary>
        /// Gets Gear RatioDrivingShaft parameter address
        /// </summary>
        public override ParameterAddress GearRatioDrivingShaftParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_1243_0_0;
            }
        }

        /// <summary>
        /// Gets the NocCode motor parameter address
        /// </summary>
        public override ParameterAddress CustomerSpecificNocCodeMotorParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7182_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific motor database identifier
        /// </summary>
        public override ParameterAddress CustomerSpecificMotorDataBaseIdentifierParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7184_0_0;
            }
        }

        /// <summary>
        /// Gets the current record index parameter address
        /// </summary>
        public override ParameterAddress CurrentRecordIndexParameterAddress
        {
            get
            {
                // The current record index (P1_1837_0_0) is also part of the monitor mode list.
                return ParameterAddresses.P1_1837_0_0;
            }
        }

        /// <summary>
        /// Gets the touch probe reference parameter address.
        /// </summary>
        public override ParameterAddress TouchProbeReferenceParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_113000_0_0;
            }
        }

        /// <summary>
        /// Gets the operation mode parameter address.
        /// </summary>
        protected override ParameterAddress OperationModeParameterAddress
        {
            get
            {
                // The same address, P1_42_0_0, is also polled in MonitorParameterAddresses.
                return ParameterAddresses.P1_42_0_0;
            }
        }

        /// <summary>
        /// Gets the rotor inertia user config parameter address
        /// </summary>
        public override ParameterAddress CustomerSpecificRotorInertialParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7111_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific rated current
        /// </summary>
        public override ParameterAddress CustomeSpecificIRatedParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7117_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific maximum current
        /// </summary>
        public override ParameterAddress CustomerSpecificIMaxparameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7120_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific rated speed
        /// </summary>
        public override ParameterAddress CustomerSpecificVMaxParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7123_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific winding voltage
        /// </summary>
        public override ParameterAddress CustomerSpecificVRatedParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7126_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific winding inductance
        /// </summary>
        public override ParameterAddress CustomerSpecificWindingInductanceParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7129_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific winding resistance
        /// </summary>
        public override ParameterAddress CustomeSpecificWindingResistanceParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7132_0_0;
            }
        }

        /// <summary>
        /// Gets the motor Encoder Protocol tool parameter address
        /// </summary>
        protected override ParameterAddress MotorEncoderProtocolToolParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_11616_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific torque constant parameter address
        /// </summary>
        public override ParameterAddress CustomerSpecificTorqueConstantParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7135_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific time constant parameter address
        /// </summary>
        public override ParameterAddress CustomerSpecificTimeConstantParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_7144_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific rotation speed parameter address
        /// </summary>
        public override ParameterAddress CustomerSpecificRotationSpeedParameterAddress
        {
            // This returns the same address as CustomerSpecificVMaxParameterAddress (P1_7123_0_0),
            // so both properties read and write one parameter.
            get
            {
                return ParameterAddresses.P1_7123_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific nominal voltage rate parameter address
        /// </summary>
        public override ParameterAddress CustomerSpecificNominalVoltageRateParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_71421_0_0;
            }
        }

        /// <summary>
        /// Gets the customer specific standstill current parameter address
        /// </summary>
        public override ParameterAddress CustomerSpecificContinuousStandstillCurrentRatedParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_71424_0_0;
            }
        }

        /// <summary>
        /// Gets the scalled Kpv parameter address
        /// </summary>
        public override ParameterAddress ScKpvParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_224_0_0;
            }
        }

        /// <summary>
        /// Gets the scalled Kiv parameter address
        /// </summary>
        public override ParameterAddress ScKivParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_225_0_0;
            }
        }

        /// <summary>
        /// Gets the time constant velocity filter parameter address
        /// </summary>
        public override ParameterAddress TimeConstantVelocityFilterParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_11618_0_0;
            }
        }

        /// <summary>
        /// Gets the position controller Kpp parameter address
        /// </summary>
        public override ParameterAddress PcKppParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_220_0_0;
            }
        }

        /// <summary>
        /// Gets the position controller deadzone parameter address
        /// </summary>
        public override ParameterAddress PcDeadZoneParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_221_0_0;
            }
        }

        /// <summary>
        /// Gets the Id setpoint parameter address
        /// </summary>
        public override ParameterAddress IdSetpointParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_270_0_0;
            }
        }

        /// <summary>
        /// Gets the closed loop status internal parameter address.
        /// </summary>
        public override InternalParameterAddress ClosedLoopStatusInternalParameterAddress
        {
            get
            {
                // This is an internal address, not a device parameter.
                return InternalParameterAddresses.I24;
            }
        }

        public override InternalParameterAddress CalculationStatusInternalParameterAddress
        {
            get
            {
                // This is the internal address for the calculation status.
                return InternalParameterAddresses.I30;
            }
        }

        /// <summary>
        /// Gets the motor encoder type internal parameter address.
        /// </summary>
        protected override InternalParameterAddress MotorEncoderTypeInternalParameterAddress
        {
            get
            {
                return InternalParameterAddresses.I42;
            }
        }

        /// <summary>
        /// Gets the motor max torque internal parameter address.
        /// </summary>
        protected override InternalParameterAddress MotorMaxTorqueInternalParameterAddress
        {
            get
            {
                return InternalParameterAddresses.I26;
            }
        }

        /// <summary>
        /// Gets the motor rated torque internal parameter address.
        /// </summary>
        protected override InternalParameterAddress MotorRatedTorqueInternalParameterAddress
        {
            get
            {
                return InternalParameterAddresses.I25;
            }
        }

        protected override InternalParameterAddress MotorEMKConstantInternalParameterAddress
        {
            get
            {
                // This is the internal address for the motor EMK constant.
                return InternalParameterAddresses.I46;
            }
        }

        /// <summary>
        /// Gets the low state enum entry for brakes.
        /// </summary>
        public override EnumEntry BrakeClosedEnumEntry
        {
            get
            {
                // The brake closed and brake open entries come from the BMStatus enumeration.
                return Enumerations.BMStatus.BM_CLOSED;
            }
        }

        /// <summary>
        /// Gets the high state enum entry for brakes.
        /// </summary>
        public override EnumEntry BrakeOpenedEnumEntry
        {
            get
            {
                return Enumerations.BMStatus.BM_OPEN;
            }
        }

        /// <summary>
        /// Gets fft real middle type.
        /// </summary>
        public override EnumEntry FFTRealMiddle
        {
            get
            {
                return Enumerations.AutotuningMeasurementChannel.fftRealMiddle;
            }
        }

        /// <summary>
        /// Gets the fft imaginary middle type.
        /// </summary>
        public override EnumEntry FFTImagMiddle
        {
            get
            {
                return Enumerations.AutotuningMeasurementChannel.fftImagMiddle;
            }
        }

        /// <summary>
        /// Gets the fft absolute value of the middle type.
        /// </summary>
        public override EnumEntry FFTAbsMiddle
        {
            get
            {
                return Enumerations.AutotuningMeasurementChannel.fftAbsValMiddle;
            }
        }

        /// <summary>
        /// Gets power stage is off enum entry.
        /// </summary>
        protected override EnumEntry PowerstageOffEnumEntry
        {
            get
            {
                // The power stage off state is taken from the MocOp enumeration entry MOC_OP_Off.
                return Enumerations.MocOp.MOC_OP_Off;
            }
        }

        /// <summary>
        /// Gets the PhysicalQuantityPosition.
        /// </summary>
        protected override PhysicalQuantity PhysicalQuantityPosition
        {
            get
            {
                return PhysicalQuantities.Position.Definition;
            }
        }

        /// <summary>
        /// Gets the PhysicalQuantitySpeed.
        /// </summary>
        protected override PhysicalQuantity PhysicalQuantitySpeed
        {
            get
            {
                return PhysicalQuantities.Speed.Definition;
            }
        }

        /// <summary>
        /// Gets the PhysicalQuantityAcceleration.
        /// </summary>
        protected override PhysicalQuantity PhysicalQuantityAcceleration
        {
            get
            {
                return PhysicalQuantities.Acceleration.Definition;
            }
        }

        /// <summary>
        /// Gets the PhysicalQuantityJerk.
        /// </summary>
        protected override PhysicalQuantity PhysicalQuantityJerk
        {
            get
            {
                return PhysicalQuantities.Jerk.Definition;
            }
        }

        /// <summary>
        /// Gets the internal user name address.
        /// </summary>
        protected override InternalParameterAddress UserNameAddress
        {
            get
            {
                // The user name, password and user role use internal addresses I28, I29 and I18.
                return InternalParameterAddresses.I28;
            }
        }

        /// <summary>
        /// Gets the internal password address.
        /// </summary>
        protected override InternalParameterAddress PasswordAddress
        {
            get
            {
                return InternalParameterAddresses.I29;
            }
        }

        /// <summary>
        /// Gets the internal user role address.
        /// </summary>
        protected override InternalParameterAddress UserRoleAddress
        {
            get
            {
                return InternalParameterAddresses.I18;
            }
        }

        /// <summary>
        /// Gets the Device Name parameter address
        /// </summary>
        public override ParameterAddress DeviceNameParameterAddress
        {
            get
            {
                // This returns the same address as AdditionalParameterAddressesForSync.
                return ParameterAddresses.P0_902_0_0;
            }
        }

        /// <summary>
        /// Gets the definition of the PC's cam controller mode enumeration.
        /// </summary>
        public override EnumDefinition CamControllerModeEnumDefinition
        {
            get
            {
                return Enumerations.PositionTriggerTrackOpMode.Definition;
            }
        }

        /// <summary>
        /// Gets the definition of the PC's touch probe mode enumeration.
        /// </summary>
        public override EnumDefinition TouchProbeModeEnumDefinition
        {
            get
            {
                return Enumerations.PositionCaptureMode.Definition;
            }
        }

        /// <summary>
        /// Gets the weight parameter address
        /// </summary>
        protected override ParameterAddress WeightParameterAddress
        {
            get
            {
                return ParameterAddresses.P1_1193_0_0;
            }
        }


        /// <summary>
        /// Creates the CmmtAs camtable manager
        /// </summary>
        /// <returns>the created camtable manager</returns>
        protected override ICamTableManager CreateCamTablesManager(ILogic logic)
        {
            // A new manager is created on each call. The base class decides when and how often
            // this is called.
            return new CamTable.CmmtAsCamTableManager(logic);
        }

        protected override IManager CreateTouchProbeManager(ILogic logic)
        {
            // The second argument is passed to the touch probe manager as 2.
            return new TouchProbe.CmmtAsTouchProbeManager(logic, 2);
        }

        protected override IParameterRestrictionsManager CreateParameterRestictionsManager(ILogic logic)
        {
            return new ParameterRestrictions.CmmtAsParameterRestrictionsManager(logic);
        }

        protected override ConnectionManager CreateConnectionManager(Zallevia.Tool.Drives.LogicBase.LogicBase logic)
        {
            return new ConnectionHandler.CmmtAsConnectionManager(logic);
        }

        protected override ToolConnectionManager CreateToolConnectionManager(ILogic logic)
        {
            return new ContractServices.ToolConnection.CmmtAsToolConnectionManager(logic);
        }

        protected override ToolOptionsManager CreateToolOptionsManager(ILogic logic)
        {
            return new ToolOptionsHandler.CmmtAsToolOptionsManager(logic);
        }

        protected override DeviceEngpXmlManager CreateDeviceEngpXmlManager(ILogic logic)
        {
            return new DeviceEngpXmlHandler.CmmtAsDeviceEngpXmlManager(logic);
        }

        protected override IFormulasManager CreateFormulasManager(ILogic logic)
        {
            return new Formulas.CmmtAsFormulasManager(logic);
        }

        protected override ITraceConfigurationManager CreateTraceConfigurationManager(ILogic logic)
        {
            // The trace configuration type for this device is supplied through the generic
            // argument, while the manager itself comes from the shared base.
            return new TraceConfigurationManager<TraceConfiguration.CmmtAsTraceConfiguration>(logic);
        }

        protected override IExtendedProcessDataManager CreateExtendedProcessDataManager(ILogic logic)
        {
            return new ExtendedProcessDataManager<ExtendedProcessData.CmmtAsProcessChannelConfiguration>(logic);
        }

        protected override ITraceResultManager CreateTraceResultManager(ILogic logic)
        {
            return new TraceRecord.CmmtAsTraceResultManager(logic);
        }

        protected override IAutotuningResultManager CreateAutotuningResultManager(ILogic logic)
        {
            return new Autotuning.CmmtAsAutotuningResultManager(logic);
        }

        protected override IReInitManager CreateReInitManager(ILogic logic)
        {
            return new ReInitManager<ReInitHandler.CmmtAsReInitHandler>(logic);
        }

        protected override IRecordTableManager CreateRecordTableManager(ILogic logic)
        {
            // Record and transition table types are supplied as generic arguments to the shared
            // record table manager.
            return new RecordTableManager<RecordTable.CmmtAsRecordTable, RecordTable.CmmtAsTransitionTable>(logic);
        }

        protected override ParameterGroupManager CreateParameterGroupManager(ILogic logic)
        {
            return new ParameterGroupDefinitions.CmmtAsParameterGroupManager(logic);
        }

        protected override IDriveComponentsManager CreateDriveComponentsManager(ILogic logic)
        {
            return
                new DriveComponentsManager<DriveComponents.CmmtAsDriveComponents>(logic);
        }

        protected override IClosedLoopTableManager CreateClosedLoopTableManager(ILogic logic)
        {
            return new ClosedLoopTableManager<ClosedLoopTable.CmmtAsClosedLoopTable>(logic);
        }

        /// <summary>
        /// Gets the observable parameter addresses. They become automatically updated (observed mode).
        /// </summary>
		public override IEnumerable<ParameterAddress> ObservableParameterAddresses
        {
            get
            {
                // The fixed part of the list is built once and cached. Fieldbus-specific entries
                // are added to a fresh copy on every read, so the cache is never changed and
                // always reflects the current configuration.
                if (_observableParameterAddresses == null)
                {
                    // P1_814_0_0 appears twice in this list. Consumers receive the duplicate as it
                    // stands.
                    _observableParameterAddresses = new List<ParameterAddress>
                    {
                        ParameterAddresses.P1_172_0_0,
                        ParameterAddresses.P1_840_0_0,
                        ParameterAddresses.P1_90_0_0,
                        ParameterAddresses.P1_128_0_0,
                        ParameterAddresses.P1_2216_0_0,
                        ParameterAddresses.P1_1210_0_0,
                        ParameterAddresses.P1_86_0_0,
                        ParameterAddresses.P1_814_0_0,
                        ParameterAddresses.P1_634_0_0,
                        ParameterAddresses.P1_6310_0_0,
                        ParameterAddresses.P0_653_0_0,
                        ParameterAddresses.P1_4688_0_0,
                        ParameterAddresses.P0_480_0_0,
                        ParameterAddresses.P0_491_0_0,
                        ParameterAddresses.P0_520_0_0,
                        ParameterAddresses.P0_920_0_0,
                        ParameterAddresses.P0_930_0_0,
                        ParameterAddresses.P1_940_0_0,
                        ParameterAddresses.P1_87_0_0,
                        ParameterAddresses.P1_814_0_0,
                        ParameterAddresses.P1_2220_0_0,
                    };
                }

                // The list is copied so that the Add calls below never grow the cached list across
                // repeated reads.
                var list = new List<ParameterAddress>(_observableParameterAddresses);

                var electricDriveComponents = DriveComponents as IElectricDriveComponents;

                // A null DriveComponents object, or one that is not IElectricDriveComponents,
                // leaves supportedFieldBuses null. In that case only the fixed list is returned.
                var supportedFieldBuses = electricDriveComponents?.ServoDriveConfigurationContainer.SupportedFieldBuses;

                if (supportedFieldBuses != null && supportedFieldBuses.Contains(FieldBus.Analog))
                {
                    list.Add(ParameterAddresses.P1_730_0_0);
                    list.Add(ParameterAddresses.P1_731_0_0);
                }

                // When both EtherCAT and ProfiNet are supported, the addresses they share are
                // added once per bus, so the returned list can contain duplicates.
                if (supportedFieldBuses != null && supportedFieldBuses.Contains(FieldBus.EtherCAT))
                {
                    list.Add(ParameterAddresses.P1_1149990_0_0);
                    list.Add(ParameterAddresses.P1_1149990_1_0);
                    list.Add(ParameterAddresses.P1_112411990_0_0);
                    list.Add(ParameterAddresses.P1_112414990_0_0);
                    list.Add(ParameterAddresses.P1_1147990_0_0);
                    list.Add(ParameterAddresses.P1_1148990_0_0);
                }


                // This block repeats several of the EtherCAT addresses, such as P1_1149990_0_0 and
                // P1_1147990_0_0, so that a ProfiNet-only device still observes them.
                if (supportedFieldBuses != null && supportedFieldBuses.Contains(FieldBus.ProfiNet))
                {
                    list.Add(ParameterAddresses.P1_1147990_0_0);
                    list.Add(ParameterAddresses.P1_1148990_0_0);
                    list.Add(ParameterAddresses.P1_112415990_0_0);
                    list.Add(ParameterAddresses.P1_112417990_0_0);
                    list.Add(ParameterAddresses.P1_112411990_0_0);
                    list.Add(ParameterAddresses.P1_112414990_0_0);
                    list.Add(ParameterAddresses.P1_1145990_0_0);
                    list.Add(ParameterAddresses.P1_1146990_0_0);
                    list.Add(ParameterAddresses.P1_112416990_0_0);
                    list.Add(ParameterAddresses.P1_112412990_0_0);
                    list.Add(ParameterAddresses.P1_112413990_0_0);
                    list.Add(ParameterAddresses.P1_11280502_0_0);
                    list.Add(ParameterAddresses.P1_1129990_0_0);
                    list.Add(ParameterAddresses.P1_1127990_0_0);
                    list.Add(ParameterAddresses.P1_1126990_0_0);
                    list.Add(ParameterAddresses.P1_1149990_0_0);
                    list.Add(ParameterAddresses.P1_1149990_1_0);
                    list.Add(ParameterAddresses.P1_1143990_0_0);
                    list.Add(ParameterAddresses.P1_1143990_1_0);
                    list.Add(ParameterAddresses.P1_11280609_0_0);
                }

                return list;
            }
        }

        /// <summary>
        /// Gets a list of parameter addresses for monitor mode.
        /// </summary>
        public override IEnumerable<ParameterAddress> MonitorParameterAddresses
        {
            get
            {
                // A new list is built on every read, so callers may change the returned list
                // without affecting later reads.
                return new List<ParameterAddress>
                {
                    ParameterAddresses.P1_530_0_0,
                    ParameterAddresses.P1_42_0_0,
                    ParameterAddresses.P1_10233999_0_0,
                    ParameterAddresses.P0_3400_0_0,
                    ParameterAddresses.P0_5518_0_0,
                    ParameterAddresses.P1_1837_0_0,
                    ParameterAddresses.P1_1846_0_0,
                    ParameterAddresses.P0_10322_0_0,
                    ParameterAddresses.P0_10151_0_0,
                    ParameterAddresses.P0_10152_0_0,
                    ParameterAddresses.P1_9912_0_0,
                };
            }
        }

        /// <summary>
        /// Gets the MM_POSITIVE entry
        /// </summary>
        protected override EnumEntry MM_POSITIVE
        {
            get
            {
                return Enumerations.MMDirection.MM_POSITIVE;
            }
        }

        /// <summary>
        /// Gets the MM_NEGATIVE entry
        /// </summary>
        protected override EnumEntry MM_NEGATIVE
        {
            get
            {
                return Enumerations.MMDirection.MM_NEGATIVE;
            }
        }

        /// <summary>
        /// Gets the MM_NULL entry
        /// </summary>
        protected override EnumEntry MM_NULL
        {
            get
            {
                return Enumerations.MMDirection.MM_NULL;
            }
        }

        /// <summary>
        /// Gets the MM_ABSOLUTE_POSITION entry
        /// </summary>
        protected override EnumEntry MM_ABSOLUTE_POSITION
        {
            get
            {
                return Enumerations.MMBase.MM_ABSOLUTE_POSITION;
            }
        }

        /// <summary>
        /// Gets the MM_RELATIVE_ACTUAL_POSITION entry
        /// </summary>
        protected override EnumEntry MM_RELATIVE_ACTUAL_POSITION
        {
            get
            {
                return Enumerations.MMBase.MM_RELATIVE_ACTUAL_POSITION;
            }
        }

        /// <summary>
        /// Gets the ATUN_ALGORITHM entry
        /// </summary>
        protected override EnumEntry ATUN_ALGORITHM
        {
            get
            {
                return Enumerations.ATUNMode.ATUN_ALGORITHM;
            }
        }

        /// <summary>
        /// Gets the ATUN_TEST entry
        /// </summary>
        protected override EnumEntry ATUN_TEST
        {
            get
            {
                return Enumerations.ATUNMode.ATUN_TEST;
            }
        }

        /// <summary>
        /// Gets the ATUN_ASSIGN entry
        /// </summary>
        protected override EnumEntry ATUN_ASSIGN
        {
            get
            {
                return Enumerations.ATUNMode.ATUN_ASSIGN;
            }
        }

        /// <summary>
        /// Gets the drive component service.
        /// </summary>
        public override IDriveComponentService DriveComponentService
        {
            get
            {
                // The shared DriveComponentService is initialised with this plugin's type only on
                // first access. After that, the plugin type set by the first caller stays in
                // place.
                if (Zallevia.Tool.Drives.LogicBase.DriveComponents.DriveComponentService.PluginType == null)
                {
                    Zallevia.Tool.Drives.LogicBase.DriveComponents.DriveComponentService.Initialise(PluginType);
                }

                // This runs on every property read, so it is AddRegisteredLogic, not this getter,
                // that decides whether the same logic is registered more than once.
                Zallevia.Tool.Drives.LogicBase.DriveComponents.DriveComponentService.Current.AddRegisteredLogic(this);

                return Zallevia.Tool.Drives.LogicBase.DriveComponents.DriveComponentService.Current;
            }
        }

        /// <summary>
        /// Gets a value indicating whether any test database is used.
        /// </summary>
        public override bool TestDatabaseInUse => DriveComponentService?.DatabaseInfo?.TestDatabase ?? false;

        /// <summary>
        /// Gets the name of the help file (e.g. "mycontroller.chm").
        /// </summary>
        public override string HelpFileName => "CmmtAs.chm";

        /// <summary>
        /// Gets the default filter time which is controller depending.
        /// </summary>
        public override float DefaultFilterTime
        {
            get
            {
                var retVal = 0f;

                // Both the motor and the axis must be known before a filter time can be chosen; if
                // either container or selection is null the property returns 0, so callers should
                // treat 0 as "no default available yet" rather than as a real filter time.
                var motor = ElectricDriveComponents?.MotorConfigurationContainer?.Motor;
                var axis = ElectricDriveComponents?.AxisConfigurationContainer?.Axis;
                if (motor != null && axis != null)
                {
                    // Motors whose type code starts with "EMME" (compared case-insensitively) and
                    // user-defined motors fall into the group that gets the longer filter times
                    // below.
                    var miss = motor.TypeCode.StartsWith("EMME", System.StringComparison.OrdinalIgnoreCase) ||
                               motor.IsUserDefinedMotor;
                    // The axis counts for the longer filter time when it is user-defined, or when
                    // it has a mechanical type that is not linear, rotary or linear gantry. An
                    // axis whose MechanicalType is null counts only if it is user-defined.
                    var rot = axis.IsUserDefinedAxis ||
                              (axis.MechanicalType.HasValue &&
                               axis.MechanicalType != AxisMechanicalType.LinearAxis &&
                               axis.MechanicalType != AxisMechanicalType.RotaryAxis &&
                               axis.MechanicalType != AxisMechanicalType.LinearAxisGantry);

                    // The four results form a table: EMME or user motor with the flagged axis
                    // gives 0.002, EMME or user motor otherwise gives 0.001, other motors with the
                    // flagged axis give 0.001, and all remaining cases give 0.00025. For example,
                    // a catalogue motor on a linear axis yields 0.00025.
                    if (miss)
                    {
                        retVal = rot ? 0.002f : 0.001f;
                    }
                    else
                    {
                        retVal = rot ? 0.001f : 0.00025f;
                    }
                }

                return retVal;

            }
        }
    }
}
