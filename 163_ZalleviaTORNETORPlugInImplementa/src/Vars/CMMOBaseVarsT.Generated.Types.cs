// The generated device-parameter type library of the CMMO base, in the form of the generated variable sets (typed
// interfaces over the members of complex variables). 163 and the plug-ins on it, 162 and 114, read and set these
// variables through ICMMOBaseVarsT. Enumeration values and the variable types follow the CMMO family's generated sets in
// 162 and 114; the validators the value types add in DoInit are those of the sets' types of the same name (162's and 114's
// first, else 200's and 221's), where the limits they name are in this library; the other types take 162's and 114's, with
// what those name that this library does not hold written as the sets define it: fixed limits by their values (the
// fieldbus timeout's 1 to 5000, not the homing timeout that this library's Time.CommunicationTimeout gives), the others by
// the variables they follow, and the Visible of the record defaults by their Type > 0.
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase
{
    public partial class CMMOBaseVarsT
    {
        /// <summary>A raw byte buffer of 32-bit entries read from the device (the FHPP+ monitor's request and response data).</summary>
        public interface IRaw32T : System.Collections.Generic.IEnumerable<Zallevia.EditorSDK.Data.IntVar>
        {
            Zallevia.EditorSDK.Data.IntVar this[int i] { get; }
            int GetCount();
            Zallevia.EditorSDK.Data.ArrayVar GetVar();
        }

        /// <summary>The print rows of an FHPP+ message (request or response).</summary>
        public interface IFHPPPlusMessagePrintT : System.Collections.Generic.IEnumerable<IFHPPPlusMessagePrintItemT>
        {
            IFHPPPlusMessagePrintItemT this[int i] { get; }
            int GetCount();
        }

        public enum FaultLocationEnum
        {
            Generic = 0,
            Motor1 = 1,
            Motor2 = 2,
        }

        public enum ControlInterfacesEnum
        {
            IoLink = 0,
            Iport = 1,
            Modbus = 2,
            DigitalIo = 3,
            CANopen = 4,
            ValveType = 5,
            IO = 6,
            Fieldbus = 7,
            BUSI = 8,
            CANOpen = CANopen,
            ControlViaEthernet = 9,
            // the names the CMMO-ST plug-in gives them
            DigitalIO = DigitalIo,
            CAN = CANopen,
            EtherCAT = 10,
            NotAvailable = 11,
            // the names the EMCA plug-in gives them
            FHPPPlus = 9,
            DirectMode = 10,
            // the names the CMXH plug-in gives them
            // no fieldbus: the CMXH is then controlled over its digital I/O
            None = DigitalIo,
            FB = Fieldbus,
            ModbusTCP = Modbus,
            CanopenWith16KilobyteMemoryMapping = CANopen,
            DeviceNet = 12,
            Control_Interface_CMMT_AS_MC_INTERPOLATED_MOTION = 13,
        }

        public enum ControlProfilesEnum
        {
            InvalidEnumEntry = 0,
            ValveType = 1,
            BCD = 2,
            _Standard = 3,
            Zallevia = 4,
            BCD5 = 5,
            VALVEINTERFACE = 6,
            SetSelection = 7,
            PositioningRecord = 8,
            BCD_34bytes = 9,
            VAL_14bytes = 10,
            DigitalIO = 11,
            DriveProfileEnLowPerformance = 12,
            DriveProfileEnHighPerformance = 13,
            // the CMMO-ST plug-in's name for the positioning record profile
            PositionRecording = PositioningRecord,
            // the names the CMXH plug-in gives them
            CP0Pos = PositioningRecord,
        }

        public enum DigitalOutputMappingEnum
        {
            Inactive = 0,
            MotionCompleteActualValue = 1,
            MotionCompleteSetpoint = 2,
            HomingActive = 3,
            HomingPositionValid = 4,
            AxisInMotion = 5,
            ConstantSpeedReached = 6,
            CollectError = 7,
            FollowingError = 8,
            OvervoltageLoad = 9,
            UndervoltageLoad = 10,
            I2TError = 11,
            PositionComparator = 12,
            VelocityComparator = 13,
            ForceComparator = 14,
            TimeComparator = 15,
            ForceLimitReached = 16,
            OutputHigh = 17,
            OutputLow = 18,
            I2TWarning = 19,
            Velocity0Warning = 20,
        }

        public enum HomingMethodDirectionsEnum
        {
            Negative = 0,
            Positive = 1,
            Left = 2,
        }

        public enum HomingExecutionOrderEnum
        {
            XThenY = 0,
            YThenX = 1,
        }

        public enum HomingMethodTargetsEnum
        {
            Block = 0,
            BlockWithCurrentLimit = 7,
            LimitSwitchWithoutIndex = 5,
            LimitSwitchIndex = 1,
            HomingSwitchWithoutIndex = 6,
            HomingSwitchIndex = 2,
            CurrentPosition = 3,
            CurrentPositionWithIndex = 4,
            StopperLowSpeed2 = 8,
            StopperBlock0 = 9,
            NoReference = 10,
            NoTarget = 11,
            LimitSwitchOrMechanicalAbutment = 12,
            MechanicalAbutment = 13,
            NegativeHardStop = 14,
            Home = 15,
            ManualAdoptPosition = 16,
            Absolute = 17,
        }

        public enum PointOfOriginEnum
        {
            LowerLeftCorner1 = 0,
            LowerRightCorner2 = 1,
            UpperLeftCorner3 = 2,
            UpperRightCorner4 = 3,
            BottomLeft = LowerLeftCorner1,
            BottomRight = LowerRightCorner2,
            TopLeft = UpperLeftCorner3,
            TopRight = UpperRightCorner4,
            // the names the CMXH plug-in gives them
            CM_EXPLOREHOMETOR = LowerLeftCorner1,
            CM_USERDEFINED_POSITIVE = LowerRightCorner2,
            CM_USERDEFINED_NEGATIVE = UpperLeftCorner3,
            CM_MIDDLEPOINTMEASURED = UpperRightCorner4,
        }

        public enum AxisOptionsInputSelectedTypeEnum
        {
            None = 0,
            LimitSwitchNegativeClosed = 1,
            LimitSwitchNegativeOpen = 2,
            LimitSwitchPositiveClosed = 3,
            LimitSwitchPositiveOpen = 4,
            HomingSwitchNegativeClosed = 5,
            HomingSwitchNegativeOpen = 6,
            HomingInactive = 7,
            InputFunctionNC = 8,
        }

        public enum AxisOptionsInputTypesEnum
        {
            None = 0,
            LimitSwitchNegative = 1,
            LimitSwitchPositive = 2,
            HomingSwitch = 3,
            NAMUR = 4,
            ReferencingSwitch = 5,
            Specials = 6,
            // the names the CMMO-ST plug-in gives them
            AXISOPTIONS_INPUTTYPES_REFERENCINGSWITCH = ReferencingSwitch,
            AXISOPTIONS_INPUTTYPES_LIMITSWITCH = 7,
            // the names the EMCA plug-in gives them
            eNoSwitchInstalled = None,
        }

        public enum AxisOptionsInputTypesSpecialEnum
        {
            None = 0,
            Open = 1,
            Closed = 2,
            HomingInactive = 3,
            NegativeLimitSwitch = 4,
            // the names the CMMO-ST plug-in gives them
            AXISOPTIONS_INPUTTYPESSPECIAL_NONE = None,
            AXISOPTIONS_INPUTTYPESSPECIAL_OPEN = Open,
            AXISOPTIONS_INPUTTYPESSPECIAL_CLOSED = Closed,
            NotAssigned = None,
            ToggleSwitchNormallyOpen = Open,
            ToggleSwitchNormallyClosed = Closed,
            // the names the EMCA plug-in gives them
            eNoSwitchInstalled = None,
            eNormallyClosed = Closed,
            // the names the CMXH plug-in gives them
            NONE = None,
            HOME_SWITCH_NO = Open,
            HOME_SWITCH_NC = Closed,
        }

        public enum ControllerEnableLogicEnum
        {
            InvalidEnumEntry = 0,
            Fieldbus = 1,
            DIN6AndFieldbus = 2,
            DisableLogicInput = 3,
            // the names the EMCA plug-in gives them
            IO = 4,
        }

        public enum ControllerLoadVoltagesEnum
        {
            Volt24In = 0,
            Entry24V = 1,
            Entry48V = 2,
            // the names the CMXH plug-in gives them
            Voltage24 = Entry24V,
            Controller_LoadVoltage_24V = Entry24V,
        }

        public enum VariantBrakeAvailableEnum
        {
            SWithoutBrake = 0,
            BWithBrake = 1,
            CS_Non_InstalledBrake = SWithoutBrake,
            // the names the CMXH plug-in gives them
            Missing = SWithoutBrake,
            Present = BWithBrake,
            Variant_Brake_Available_Yes = BWithBrake,
        }

        public enum MotorPositionsEnum
        {
            Bottom = 0,
            Top = 1,
            // the names the CMXH plug-in gives them
            BOTTOM = Bottom,
            TOP = Top,
            Motor_Position_Left = Bottom,
            Motor_Position_Right = Top,
        }

        public enum ExcmSizesEnum
        {
            Entry10 = 0,
            Entry30 = 1,
            Entry40 = 2,
            InvalidEnumEntry = 3,
            NotDefined = InvalidEnumEntry,
            EXCM_10 = Entry10,
            EXCM_30 = Entry30,
            EXCM_40 = Entry40,
            // the names the CMXH plug-in gives them
            Excm10 = Entry10,
            Excm30 = Entry30,
            Excm40 = Entry40,
            Unknown = NotDefined,
            Excm_Size_20 = 4,
        }

        public enum MotorTypesEnum
        {
            Unkown = 0,
            Stepper = 1,
            Servo = 2,
        }

        public enum FlyingMeasureModeEnum
        {
            Deactivated = 0,
            AfterReadOut = 1,
            Immediately = 2,
        }

        public enum RecordStartConditionsEnum
        {
            Ignore = 0,
            Delay = 2,
            Interrupt = 1,
        }

        public enum ErrorManagementSortingOptionsEnum
        {
            Index = 0,
            Affiliation = 1,
        }

        public enum CanOpenBaudratesEnum
        {
            Entry1MBaud = 0,
            Entry800kBaud = 1,
            Entry500kBaud = 2,
            Entry250kBaud = 3,
            Entry125kBaud = 4,
            Entry100kBaud = 5,
            Entry50kBaud = 6,
            Entry20kBaud = 7,
            Invalid = 255,
        }

        public enum CanOpenProfilesEnum
        {
            CiA402 = 0,
            FHPP = 1,
            DirectMode410s420 = 2,
            Process = 3,
            // the names the EMCA plug-in gives them
            Cia402 = CiA402,
            FhppPlus = 4,
        }

        public enum EthernetIpPortDuplexModeEnum
        {
            Auto = 0x00,
            Full = 0x01,
            Half = 0x02,
            // the names the EMCA plug-in gives them
            Undefined = Auto,
            FullDuplex = Full,
            HalfDuplex = Half,
        }

        public enum EthernetIpPortSpeedEnum
        {
            Auto = 0x00,
            Entry10MBits = 0x01,
            Entry100MBits = 0x02,
            // the names the EMCA plug-in gives them
            Undefined = Auto,
            TenMBit = Entry10MBits,
            OneHundredMBit = Entry100MBits,
        }

        public enum FhppProfilesEnum
        {
            OnlyFhpp = 0,
            FpcandFhpp = 1,
            Entry0FHPP = 2,
            // the names the CMXH plug-in gives them
            Standard = OnlyFhpp,
            ManufacturerSpecific = FpcandFhpp,
        }

        public enum ParameterisationInterfaceEnum
        {
            OnBoard = 0x00,
            AuxiliaryModul = 0x01,
            // the names the EMCA plug-in gives them
            Fieldbus = 0x02,
        }

        public enum RecordTypesEnum
        {
            Inactive = 0,
            PosAbsolute = 16,
            PosRelativeN = 17,
            PosRelativeA = 18,
            VelocitySL = 32,
            VelocitySLO = 40,
            ForceSL = 48,
            ForceSLO = 56,
            Position = 57,
            GearMaster = 58,
            GearSlave = 59,
            Off = 63,
            Disabled = 64,
            GotoPosAbs = 65,
            GotoPosRel = 66,
            JerkLimited = 67,
            RelativeMotion = 68,
            AbsoluteMotion = 69,
            SynchronizedMotionStart = 70,
        }

        public enum BusProtocolsEnum
        {
            Invalid = 255,
            DIO = 0,
            TORNETOR = 1,
            SVE = 2,
            Web = 3,
            CO = 4,
            PB = 5,
            PN = 6,
            EC = 7,
            EP = 8,
            LK = 9,
            MT = 10,
            CCViaIOLink = 256,
            FEST = 257,
            CANOpen = 258,
            CanOpenProCanOpenCiA402 = 259,
            ControlProfilesDriveProfileLokomat = 260,
            ControlProfilesDriveProfileIndividualPositioning = 261,
            FieldbusInterfaceCANopen = 262,
            FieldbusInterfaceProfibus = 263,
            FieldbusInterfaceProfinet = 264,
            FieldbusInterfaceEtherCat = 265,
            FieldbusInterfaceEthernetIp = 266,
            FieldbusInterfaceModbusTcp = 267,
            EmptyCtypePlugIn = 268,
            RS232SL = 269,
            None = 270,
            EtherCAT = 271,
            CANopen = 272,
            CANbus = 273,
            Profinet = 274,
            Profibus = 275,
            EthernetIP = 276,
            Unknown = 277,
            ProfiNet = 278,
            CanOpen = 279,
            DI_O = 280,
            ProfiBus = 281,
            ECP = 282,
            Modbus = 283,
            IO = 284,
            Modbus_IO = 285,
            Internal_Profile = 286,
            // the CMMO-ST plug-in's names: no bus protocol (digital I/O only) and a protocol not yet read
            NotAvailable = DIO,
            Undefined = Invalid,
            // the names the EMCA plug-in gives them
            EtherNetIP = EthernetIP,
            EtherNetPLUS = EP,
            PROFINET = Profinet,
            ProfinetIO = Profinet,
            PROFIBUS = Profibus,
            CanOpen201 = CANopen,
            BusProtocolEmpty = None,
            DirectMode = 287,
            // the names the CMXH plug-in gives them
            ModbusTCP = FieldbusInterfaceModbusTcp,
        }

        public enum MotorOperationModesEnum
        {
            Controlled = 0,
            Operated = 1,
            controlled = 2,
            ClosedLoop = 3,
            Current = 4,
            Position = 5,
            // the names the CMMO-ST plug-in gives them
            CurrentControl = Current,
            eMOM_Closed_loop = ClosedLoop,
            eMOM_Homing = 6,
            // the names the EMCA plug-in gives them
            Velocity = 7,
        }

        public enum TraceDisplayModeEnum
        {
            NewPage = 0,
            SameViewReplace = 1,
            SameViewOverlay = 2,
        }

        public enum TraceDataTypesEnum
        {
            Numeric = 0,
            Digital = 1,
            ForceTrace = 2,
        }

        public enum TraceDigitalDataEnum
        {
            Inactive = 0,
            ControllerEnable = 33554434,
            GeneralError = 33554435,
            GeneralWarning = 33554439,
            PositionComparatorActive = 33554441,
            VelocityComparatorActive = 33554443,
            ForceComparatorActive = 33554445,
            TimeComparatorActive = 33554448,
            MotionComplete = 33554442,
            ForceLimitReached = 33554452,
            StrokeLimitReached = 33554453,
            VelocityLimitReached = 33554454,
            QuickStop = 33554437,
            LimitSwitchNegative = 50331648,
            LimitSwitchPositive = 50331649,
            HomingSwitch = 50331650,
            EncoderIndexPulse = 50331652,
        }

        public enum TraceTriggerEdgesEnum
        {
            InvalidEnumEntry = 0,
            Rising = 1,
            Trailing = 2,
            Both = 3,
        }

        public enum TraceTriggerModesEnum
        {
            Single = 0,
            Cyclic = 1,
            Normal = 2,
        }

        public enum TraceNumericDataEnum
        {
            Inactive = 0,
            PositionActual = 16791552,
            PositionSetpoint = 16792576,
            FollowingError = 16801792,
            VelocityActual = 16791808,
            VelocitySetpoint = 16792832,
            DeviationVelocity = 16802048,
            VelocitySetpointTrajectoryGenerator = 16870912,
            AccelerationSetpoint = 16795648,
            MotorCurrentActual = 16792064,
            MotorCurrentSetpoint = 16793088,
            DeviationMotorCurrent = 16802304,
            ForceActual = 16792320,
            ForceSetpoint = 16793344,
            DeviationForce = 16802560,
            IntermediateCircuitVoltage = 16793856,
            PowerStageTemperature = 16794112,
            RecordNumberActual = 16813312,
            RecordNumberSetpoint = 16785152,
            ErrorActual = 16826112,
            WarningActual = 16831744,
            I2TLevel = 16850688,
            OperationMode = 16808192,
            PositionActualM1 = 16870913,
            PositionActualM2 = 16870914,
            PositionSetpointM1 = 16870915,
            PositionSetpointM2 = 16870916,
            FollowingErrorM1 = 16870917,
            FollowingErrorM2 = 16870918,
            PositionActualX = 16870919,
            PositionActualY = 16870920,
            PositionSetpointX = 16870921,
            PositionSetpointY = 16870922,
            VelocityActualM1 = 16870923,
            VelocityActualM2 = 16870924,
            VelocitySetpointM1 = 16870925,
            VelocitySetpointM2 = 16870926,
            DeviationVelocityM1 = 16870927,
            DeviationVelocityM2 = 16870928,
            VelocitySetpointTrajectoryGeneratorM1 = 16870929,
            VelocitySetpointTrajectoryGeneratorM2 = 16870930,
            AccelerationSetpointM1 = 16870931,
            AccelerationSetpointM2 = 16870932,
            MotorCurrentActualM1 = 16870933,
            MotorCurrentActualM2 = 16870934,
            MotorCurrentSetpointM1 = 16870935,
            MotorCurrentSetpointM2 = 16870936,
            DeviationMotorCurrentM1 = 16870937,
            DeviationMotorCurrentM2 = 16870938,
        }

        public enum ConnectionStatusEnum
        {
            Active = 0,
            Passive = 1,
            NOT_COMPATIBLE = 2,
            WrongFirmware = 3,
            // the names the CMXH plug-in gives them
            DeviceFirmwareError = WrongFirmware,
        }

        public enum RestartParametersEnum
        {
            None = 0,
            ControlInterface = 1,
            CanOpenBaudrate = 2,
            CanOpenNodeId = 3,
            Profile = 4,
            ModbusTimeout = 5,
            ModbusPort = 6,
            ErrorManagement = 7,
            NoRestart = None,
            RestartOnApply = ControlInterface,
        }

        public enum MotionModeEnum
        {
            None = 0,
            Homing = 1,
            Positioning = 2,
            DemoSequence = 3,
            Jogging = 4,
            MovingManual = 5,
        }

        public enum LinearMeasurementsEnum
        {
            Metric = 0,
            Inch = 1,
            SI = Metric,
            Imperial = Inch,
            Metrical = Metric,
            // the parameter file creators' name
            Millimeters = Metric,
            // the EMCA's name
            US = Imperial,
            // the names the CMXH plug-in gives them
            SystemOfMeasurements_Linear_Millimeter = Millimeters,
            SystemOfMeasurements_Linear_Inch = Inch,
        }

        public enum RotativeMeasurementsEnum
        {
            InvalidEnumEntry = 0,
            Revolutions = 2,
            Degree = 3,
            Angular = 4,
            AngularInSeconds = 5,
            Direction_Revolutions_Gear = 6,
            // the EMCA's names: degrees in SI units, revolutions in US units
            SI = Degree,
            US = Revolutions,
        }

        public enum NetworkIpModeEnum
        {
            DhcpServer = 0,
            DhcpClient = 1,
            ConstantIp = 2,
        }

        public enum ModeOfOperationEnum
        {
            None = 0,
            Position = 1,
            Velocity = 3,
            Torque = 4,
            Homing = 6,
            InterpolatedPositioning = 7,
            JoggingPositive = -3,
            JoggingNegative = -4,
            JoggingPositiveY = 8,
            JoggingNegativeY = 9,
            JoggingNegativeX = 10,
            JoggingPositiveX = 11,
        }

        public enum TraceStatesEnum
        {
            Init = 0,
            Idle = 16,
            Start = 18,
            Pretrigger = 20,
            Running = 22,
            WriteData = 24,
            Finish = 26,
            GetData = 28,
            ResetMemory = 30,
            Error = 127,
        }

        public enum ClosedLoopDataModesEnum
        {
            Default = 0,
            Calculated = 1,
            NotSupported = 2,
            Optimized = 3,
            Uploaded = 4,
            InvalidValues = 5,
            // the names the CMMO-ST plug-in gives them
            eCDM_Default = Default,
            eCDM_Calculated = Calculated,
            eCDM_Invalid = InvalidValues,
            // the names the CMXH plug-in gives them
            FingerPrint = Default,
            Calculation = Calculated,
            User = 6,
        }

        public enum ErrorTypesEnum
        {
            Error = 0,
            Warning = 1,
            Ignore = 2,
            Message = 3,
            // the names the EMCA plug-in gives them
            Notification = Message,
        }

        public enum MotionEndOptionsEnum
        {
            InvalidEnumEntry = 0,
            NoRamp = 1,
            QSBrakeRamp = 2,
            BrakeRamp = 4,
            PositioningEnd = 8,
            OutputStageActiveStopActive = 9,
            OutputStageActiveStopInactive = 10,
            Powerless = 11,
            QuickStop = 12,
            StopRamp = 13,
            HaltStandstill = 14,
            OnlyWarning = 15,
            None = InvalidEnumEntry,
            MotorReleased = NoRamp,
            QuickStopWithoutBrakeRampTime = BrakeRamp,
            MotorReleasedForced = PositioningEnd,
            // the names the EMCA plug-in gives them
            Undefined = InvalidEnumEntry,
            StopInClosedLoop = QuickStop,
            StopInOpenLoop = 16,
            PowerOffImmediately = Powerless,
            PowerOffBrakeEngage = 17,
            // the names the CMXH plug-in gives them
            NoMotionEnd = NoRamp,
            Quickstop = QSBrakeRamp,
            ClearRemainingPath = BrakeRamp,
            Blocking = PositioningEnd,
        }

        public enum SetSequenceConditionsEnum
        {
            Inactive = 0,
            MCActive = 1,
            PositionComparatorActive = 2,
            VelocityComparatorActive = 3,
            ForceComparatorActive = 4,
            TimeComparatorActive = 5,
            Disabled = 6,
        }

        public enum ErrorReactionsEnum
        {
            InvalidEnumEntry = 0,
            A = 1,
            B = 2,
            C = 4,
            D = 8,
            E = 16,
            F = 32,
            G = 64,
            // the names the EMCA plug-in gives them
            StopInClosedLoop = A,
            StopInOpenLoop = B,
            StopInOpenLoopAndOutputStage = C,
            PowerOffImmediately = D,
            PowerOffImmediatelyAndOutputStage = E,
            PowerOffBrakeEngage = F,
            PowerOffBrakeEngageAndOutputStage = G,
        }

        public enum WorkspaceXItemsEnum
        {
            InvalidEnumEntry = 0,
            Entry100 = 100,
            Entry150 = 150,
            Entry200 = 200,
            Entry260 = 260,
            Entry300 = 300,
            Entry360 = 360,
            Entry400 = 400,
            Entry460 = 460,
            Entry500 = 500,
            Entry700 = 700,
            Userdef = 9999,
            _100 = Entry100,
            _150 = Entry150,
            _200 = Entry200,
            _260 = Entry260,
            _300 = Entry300,
            _360 = Entry360,
            _400 = Entry400,
            _460 = Entry460,
            _500 = Entry500,
            _700 = Entry700,
            _9999 = Userdef,
        }

        public enum WorkspaceYItemsEnum
        {
            InvalidEnumEntry = 0,
            Entry110 = 110,
            Entry160 = 160,
            Entry210 = 210,
            Entry260 = 260,
            Entry310 = 310,
            Entry360 = 360,
            Userdef = 9999,
            _110 = Entry110,
            _160 = Entry160,
            _210 = Entry210,
            _260 = Entry260,
            _310 = Entry310,
            _360 = Entry360,
            _9999 = Userdef,
        }

        public enum HomingSwitchPositionRegionEnum
        {
            Valid = 0,
            Critical = 1,
            Invalid = 2,
        }

        public enum AxisSwitchPositionRegionEnum
        {
            Invalid = 0,
            Critical = 1,
            Valid = 2,
        }

        public enum ClosedLoopSettingsConditionEnum
        {
            DefaultValues = 0x00,
            CalculatedValues = 0x01,
            OnlineOptimizedValues = 0x02,
            UploadedValues = 0x03,
            DefaultValuesManuallyChanged = 0x04,
            CalculatedValuesManuallyChanged = 0x05,
            UploadedValuesManuallyChanged = 0x06,
            UnsupportedValues = 0x07,
            UnsupportedValuesManuallyChanged = 0x08,
            OnlineOptimizedValuesManuallyChanged = 0x09,
            InvalidValues = 0x0A,
            DataMemory = 11,
            TrackController = 12,
            Invalid = 13,
            SoftTrackManual = 14,
            ManualEntry = 15,
            MediumTrackController = 16,
            MediumTrackManual = 17,
            HardTrackController = 18,
            HardTrackManual = 19,
            BalancedTrackController = 20,
            BalancedTrackManual = 21,
        }

        public enum ClosedLoopEditModeEnum
        {
            DefaultValues = 0x00,
            CalculatedValues = 0x01,
            OnlineOptimizedValues = 0x02,
            UploadedValues = 0x03,
            ManuallyValues = 0x04,
            SyncValues = 0x05,
            UnsupportedValues = 0x06,
            InvalidValues = 0x07,
            ResetToDefault = 8,
            Manual = 9,
            Auto = 10,
            SoftMediumHard = 11,
        }

        public enum EthernetIpAddressModeEnum
        {
            Automatic = 0x00,
            Manual = 0x01,
        }

        public class ControlInterfacesT : IntVar
        {
            public ControlInterfacesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ControlInterfacesEnum_IoLink", (int)ControlInterfacesEnum.IoLink);
                enumEntries.Add("Enum_ControlInterfacesEnum_Iport", (int)ControlInterfacesEnum.Iport);
                enumEntries.Add("Enum_ControlInterfacesEnum_Modbus", (int)ControlInterfacesEnum.Modbus);
                enumEntries.Add("Enum_ControlInterfacesEnum_DigitalIo", (int)ControlInterfacesEnum.DigitalIo);
                enumEntries.Add("Enum_ControlInterfacesEnum_CANopen", (int)ControlInterfacesEnum.CANopen);
                enumEntries.Add("Enum_ControlInterfacesEnum_ValveType", (int)ControlInterfacesEnum.ValveType);
                enumEntries.Add("Enum_ControlInterfacesEnum_IO", (int)ControlInterfacesEnum.IO);
                enumEntries.Add("Enum_ControlInterfacesEnum_Fieldbus", (int)ControlInterfacesEnum.Fieldbus);
                enumEntries.Add("Enum_ControlInterfacesEnum_BUSI", (int)ControlInterfacesEnum.BUSI);
                EnumEntries = enumEntries;
            }

            public ControlInterfacesT(ControlInterfacesT source)
                : base(source)
            {
            }

            protected ControlInterfacesT(ControlInterfacesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ControlInterfacesEnum Value
            {
                get { return (ControlInterfacesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class ControlProfilesT : IntVar
        {
            public ControlProfilesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ControlProfilesEnum_InvalidEnumEntry", (int)ControlProfilesEnum.InvalidEnumEntry);
                enumEntries.Add("Enum_ControlProfilesEnum_ValveType", (int)ControlProfilesEnum.ValveType);
                enumEntries.Add("Enum_ControlProfilesEnum_BCD", (int)ControlProfilesEnum.BCD);
                enumEntries.Add("Enum_ControlProfilesEnum__Standard", (int)ControlProfilesEnum._Standard);
                enumEntries.Add("Enum_ControlProfilesEnum_Zallevia", (int)ControlProfilesEnum.Zallevia);
                enumEntries.Add("Enum_ControlProfilesEnum_BCD5", (int)ControlProfilesEnum.BCD5);
                enumEntries.Add("Enum_ControlProfilesEnum_VALVEINTERFACE", (int)ControlProfilesEnum.VALVEINTERFACE);
                enumEntries.Add("Enum_ControlProfilesEnum_SetSelection", (int)ControlProfilesEnum.SetSelection);
                enumEntries.Add("Enum_ControlProfilesEnum_PositioningRecord", (int)ControlProfilesEnum.PositioningRecord);
                enumEntries.Add("Enum_ControlProfilesEnum_BCD_34bytes", (int)ControlProfilesEnum.BCD_34bytes);
                enumEntries.Add("Enum_ControlProfilesEnum_VAL_14bytes", (int)ControlProfilesEnum.VAL_14bytes);
                enumEntries.Add("Enum_ControlProfilesEnum_DigitalIO", (int)ControlProfilesEnum.DigitalIO);
                enumEntries.Add("Enum_ControlProfilesEnum_DriveProfileEnLowPerformance", (int)ControlProfilesEnum.DriveProfileEnLowPerformance);
                enumEntries.Add("Enum_ControlProfilesEnum_DriveProfileEnHighPerformance", (int)ControlProfilesEnum.DriveProfileEnHighPerformance);
                EnumEntries = enumEntries;
            }

            public ControlProfilesT(ControlProfilesT source)
                : base(source)
            {
            }

            protected ControlProfilesT(ControlProfilesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ControlProfilesEnum Value
            {
                get { return (ControlProfilesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class DigitalOutputMappingT : IntVar
        {
            public DigitalOutputMappingT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_Inactive", (int)DigitalOutputMappingEnum.Inactive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MotionCompleteActualValue", (int)DigitalOutputMappingEnum.MotionCompleteActualValue);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MotionCompleteSetpoint", (int)DigitalOutputMappingEnum.MotionCompleteSetpoint);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_HomingActive", (int)DigitalOutputMappingEnum.HomingActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_HomingPositionValid", (int)DigitalOutputMappingEnum.HomingPositionValid);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_AxisInMotion", (int)DigitalOutputMappingEnum.AxisInMotion);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_ConstantSpeedReached", (int)DigitalOutputMappingEnum.ConstantSpeedReached);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_CollectError", (int)DigitalOutputMappingEnum.CollectError);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_FollowingError", (int)DigitalOutputMappingEnum.FollowingError);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_OvervoltageLoad", (int)DigitalOutputMappingEnum.OvervoltageLoad);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_UndervoltageLoad", (int)DigitalOutputMappingEnum.UndervoltageLoad);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_I2TError", (int)DigitalOutputMappingEnum.I2TError);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_PositionComparator", (int)DigitalOutputMappingEnum.PositionComparator);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_VelocityComparator", (int)DigitalOutputMappingEnum.VelocityComparator);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_ForceComparator", (int)DigitalOutputMappingEnum.ForceComparator);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_TimeComparator", (int)DigitalOutputMappingEnum.TimeComparator);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_ForceLimitReached", (int)DigitalOutputMappingEnum.ForceLimitReached);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_OutputHigh", (int)DigitalOutputMappingEnum.OutputHigh);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_OutputLow", (int)DigitalOutputMappingEnum.OutputLow);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_I2TWarning", (int)DigitalOutputMappingEnum.I2TWarning);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_Velocity0Warning", (int)DigitalOutputMappingEnum.Velocity0Warning);
                EnumEntries = enumEntries;
            }

            public DigitalOutputMappingT(DigitalOutputMappingT source)
                : base(source)
            {
            }

            protected DigitalOutputMappingT(DigitalOutputMappingT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new DigitalOutputMappingEnum Value
            {
                get { return (DigitalOutputMappingEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeMassT : DoubleVar
        {
            public TypeMassT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeMassT(TypeMassT source)
                : base(source)
            {
            }

            protected TypeMassT(TypeMassT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeMassLimitedT : TypeMassT
        {
            public TypeMassLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeMassLimitedT(TypeMassLimitedT source)
                : base(source)
            {
            }

            protected TypeMassLimitedT(TypeMassLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Mass.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Mass.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeAccelerationT : DoubleVar
        {
            public TypeAccelerationT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationT(TypeAccelerationT source)
                : base(source)
            {
            }

            protected TypeAccelerationT(TypeAccelerationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeAccelerationTechnicalLimitedT : TypeAccelerationT
        {
            public TypeAccelerationTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationTechnicalLimitedT(TypeAccelerationTechnicalLimitedT source)
                : base(source)
            {
            }

            protected TypeAccelerationTechnicalLimitedT(TypeAccelerationTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Acceleration.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Acceleration.Technical.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeVelocityT : DoubleVar
        {
            public TypeVelocityT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityT(TypeVelocityT source)
                : base(source)
            {
            }

            protected TypeVelocityT(TypeVelocityT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeVelocityTechnicalLimitedT : TypeVelocityT
        {
            public TypeVelocityTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityTechnicalLimitedT(TypeVelocityTechnicalLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityTechnicalLimitedT(TypeVelocityTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.Technical.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeAccelerationUserLimitedT : TypeAccelerationT
        {
            public TypeAccelerationUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationUserLimitedT(TypeAccelerationUserLimitedT source)
                : base(source)
            {
            }

            protected TypeAccelerationUserLimitedT(TypeAccelerationUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Acceleration.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Acceleration.User.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeCrawlingVelocityUserLimitedT : TypeVelocityT
        {
            public TypeCrawlingVelocityUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeCrawlingVelocityUserLimitedT(TypeCrawlingVelocityUserLimitedT source)
                : base(source)
            {
            }

            protected TypeCrawlingVelocityUserLimitedT(TypeCrawlingVelocityUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & !({CmmoBase.Data.Axis.Homing.Method.Target} == 0 | {CmmoBase.Data.Axis.Homing.Method.Target} == 3)", true, calcFactory));
            }
        }

        public class TypeVelocityUserLimitedT : TypeVelocityT
        {
            public TypeVelocityUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityUserLimitedT(TypeVelocityUserLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityUserLimitedT(TypeVelocityUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeTimeT : DoubleVar
        {
            public TypeTimeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeTimeT(TypeTimeT source)
                : base(source)
            {
            }

            protected TypeTimeT(TypeTimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeTimeHomingLimitedT : TypeTimeT
        {
            public TypeTimeHomingLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeHomingLimitedT(TypeTimeHomingLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeHomingLimitedT(TypeTimeHomingLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }

        public class TypeTimeLimitedT : TypeTimeT
        {
            public TypeTimeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeLimitedT(TypeTimeLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeLimitedT(TypeTimeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class HomingMethodDirectionsT : IntVar
        {
            public HomingMethodDirectionsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_HomingMethodDirectionsEnum_Negative", (int)HomingMethodDirectionsEnum.Negative);
                enumEntries.Add("Enum_HomingMethodDirectionsEnum_Positive", (int)HomingMethodDirectionsEnum.Positive);
                enumEntries.Add("Enum_HomingMethodDirectionsEnum_Left", (int)HomingMethodDirectionsEnum.Left);
                EnumEntries = enumEntries;
            }

            public HomingMethodDirectionsT(HomingMethodDirectionsT source)
                : base(source)
            {
            }

            protected HomingMethodDirectionsT(HomingMethodDirectionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new HomingMethodDirectionsEnum Value
            {
                get { return (HomingMethodDirectionsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class HomingExecutionOrderT : IntVar
        {
            public HomingExecutionOrderT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_HomingExecutionOrderEnum_XThenY", (int)HomingExecutionOrderEnum.XThenY);
                enumEntries.Add("Enum_HomingExecutionOrderEnum_YThenX", (int)HomingExecutionOrderEnum.YThenX);
                EnumEntries = enumEntries;
            }

            public HomingExecutionOrderT(HomingExecutionOrderT source)
                : base(source)
            {
            }

            protected HomingExecutionOrderT(HomingExecutionOrderT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new HomingExecutionOrderEnum Value
            {
                get { return (HomingExecutionOrderEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class HomingMethodTargetsT : IntVar
        {
            public HomingMethodTargetsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_Block", (int)HomingMethodTargetsEnum.Block);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_BlockWithCurrentLimit", (int)HomingMethodTargetsEnum.BlockWithCurrentLimit);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_LimitSwitchWithoutIndex", (int)HomingMethodTargetsEnum.LimitSwitchWithoutIndex);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_LimitSwitchIndex", (int)HomingMethodTargetsEnum.LimitSwitchIndex);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_HomingSwitchWithoutIndex", (int)HomingMethodTargetsEnum.HomingSwitchWithoutIndex);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_HomingSwitchIndex", (int)HomingMethodTargetsEnum.HomingSwitchIndex);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_CurrentPosition", (int)HomingMethodTargetsEnum.CurrentPosition);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_CurrentPositionWithIndex", (int)HomingMethodTargetsEnum.CurrentPositionWithIndex);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_StopperLowSpeed2", (int)HomingMethodTargetsEnum.StopperLowSpeed2);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_StopperBlock0", (int)HomingMethodTargetsEnum.StopperBlock0);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_NoReference", (int)HomingMethodTargetsEnum.NoReference);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_NoTarget", (int)HomingMethodTargetsEnum.NoTarget);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_LimitSwitchOrMechanicalAbutment", (int)HomingMethodTargetsEnum.LimitSwitchOrMechanicalAbutment);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_MechanicalAbutment", (int)HomingMethodTargetsEnum.MechanicalAbutment);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_NegativeHardStop", (int)HomingMethodTargetsEnum.NegativeHardStop);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_Home", (int)HomingMethodTargetsEnum.Home);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_ManualAdoptPosition", (int)HomingMethodTargetsEnum.ManualAdoptPosition);
                enumEntries.Add("Enum_HomingMethodTargetsEnum_Absolute", (int)HomingMethodTargetsEnum.Absolute);
                EnumEntries = enumEntries;
            }

            public HomingMethodTargetsT(HomingMethodTargetsT source)
                : base(source)
            {
            }

            protected HomingMethodTargetsT(HomingMethodTargetsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new HomingMethodTargetsEnum Value
            {
                get { return (HomingMethodTargetsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeTimeTimeoutLimitedT : TypeTimeT
        {
            public TypeTimeTimeoutLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeTimeoutLimitedT(TypeTimeTimeoutLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeTimeoutLimitedT(TypeTimeTimeoutLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Timeout.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Timeout.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 1 & {CmmoBase.Data.Axis.Homing.Method.Target} == 5", true, calcFactory));
            }
        }

        public class TypePositionT : DoubleVar
        {
            public TypePositionT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypePositionT(TypePositionT source)
                : base(source)
            {
            }

            protected TypePositionT(TypePositionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypePositionAxisZeroPointLimitedT : TypePositionT
        {
            public TypePositionAxisZeroPointLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionAxisZeroPointLimitedT(TypePositionAxisZeroPointLimitedT source)
                : base(source)
            {
            }

            protected TypePositionAxisZeroPointLimitedT(TypePositionAxisZeroPointLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeForceT : DoubleVar
        {
            public TypeForceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeForceT(TypeForceT source)
                : base(source)
            {
            }

            protected TypeForceT(TypeForceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeForceHomingLimitedT : TypeForceT
        {
            public TypeForceHomingLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceHomingLimitedT(TypeForceHomingLimitedT source)
                : base(source)
            {
            }

            protected TypeForceHomingLimitedT(TypeForceHomingLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }

        public class TypeSearchVelocityUserLimitedT : TypeVelocityT
        {
            public TypeSearchVelocityUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeSearchVelocityUserLimitedT(TypeSearchVelocityUserLimitedT source)
                : base(source)
            {
            }

            protected TypeSearchVelocityUserLimitedT(TypeSearchVelocityUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & !({CmmoBase.Data.Axis.Homing.Method.Target} == 3)", true, calcFactory));
            }
        }

        public class TypeFeedConstantT : DoubleVar
        {
            public TypeFeedConstantT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeFeedConstantT(TypeFeedConstantT source)
                : base(source)
            {
            }

            protected TypeFeedConstantT(TypeFeedConstantT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeFeedConstantMeasuredLimitedT : TypeFeedConstantT
        {
            public TypeFeedConstantMeasuredLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeFeedConstantMeasuredLimitedT(TypeFeedConstantMeasuredLimitedT source)
                : base(source)
            {
            }

            protected TypeFeedConstantMeasuredLimitedT(TypeFeedConstantMeasuredLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.FeedConstant.Measured.Minimum} & {this} <= {CmmoBase.Runtime.Limits.FeedConstant.Measured.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Configuration.Axis.Linear}", true, calcFactory));
            }
        }

        public class PointOfOriginT : IntVar
        {
            public PointOfOriginT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_PointOfOriginEnum_LowerLeftCorner1", (int)PointOfOriginEnum.LowerLeftCorner1);
                enumEntries.Add("Enum_PointOfOriginEnum_LowerRightCorner2", (int)PointOfOriginEnum.LowerRightCorner2);
                enumEntries.Add("Enum_PointOfOriginEnum_UpperLeftCorner3", (int)PointOfOriginEnum.UpperLeftCorner3);
                enumEntries.Add("Enum_PointOfOriginEnum_UpperRightCorner4", (int)PointOfOriginEnum.UpperRightCorner4);
                EnumEntries = enumEntries;
            }

            public PointOfOriginT(PointOfOriginT source)
                : base(source)
            {
            }

            protected PointOfOriginT(PointOfOriginT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new PointOfOriginEnum Value
            {
                get { return (PointOfOriginEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypePositionTechnicalLimitedT : TypePositionT
        {
            public TypePositionTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionTechnicalLimitedT(TypePositionTechnicalLimitedT source)
                : base(source)
            {
            }

            protected TypePositionTechnicalLimitedT(TypePositionTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypePositionSoftwareLimitNegativeLimitedT : TypePositionT
        {
            public TypePositionSoftwareLimitNegativeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionSoftwareLimitNegativeLimitedT(TypePositionSoftwareLimitNegativeLimitedT source)
                : base(source)
            {
            }

            protected TypePositionSoftwareLimitNegativeLimitedT(TypePositionSoftwareLimitNegativeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypePositionSoftwareLimitPositiveLimitedT : TypePositionT
        {
            public TypePositionSoftwareLimitPositiveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionSoftwareLimitPositiveLimitedT(TypePositionSoftwareLimitPositiveLimitedT source)
                : base(source)
            {
            }

            protected TypePositionSoftwareLimitPositiveLimitedT(TypePositionSoftwareLimitPositiveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypePositionSoftwareLimitNegativeLimitedXT : TypePositionT
        {
            public TypePositionSoftwareLimitNegativeLimitedXT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionSoftwareLimitNegativeLimitedXT(TypePositionSoftwareLimitNegativeLimitedXT source)
                : base(source)
            {
            }

            protected TypePositionSoftwareLimitNegativeLimitedXT(TypePositionSoftwareLimitNegativeLimitedXT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeX.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypePositionSoftwareLimitNegativeLimitedYT : TypePositionT
        {
            public TypePositionSoftwareLimitNegativeLimitedYT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionSoftwareLimitNegativeLimitedYT(TypePositionSoftwareLimitNegativeLimitedYT source)
                : base(source)
            {
            }

            protected TypePositionSoftwareLimitNegativeLimitedYT(TypePositionSoftwareLimitNegativeLimitedYT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeY.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypePositionSoftwareLimitPositiveLimitedXT : TypePositionT
        {
            public TypePositionSoftwareLimitPositiveLimitedXT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionSoftwareLimitPositiveLimitedXT(TypePositionSoftwareLimitPositiveLimitedXT source)
                : base(source)
            {
            }

            protected TypePositionSoftwareLimitPositiveLimitedXT(TypePositionSoftwareLimitPositiveLimitedXT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveX.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypePositionSoftwareLimitPositiveLimitedYT : TypePositionT
        {
            public TypePositionSoftwareLimitPositiveLimitedYT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionSoftwareLimitPositiveLimitedYT(TypePositionSoftwareLimitPositiveLimitedYT source)
                : base(source)
            {
            }

            protected TypePositionSoftwareLimitPositiveLimitedYT(TypePositionSoftwareLimitPositiveLimitedYT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveY.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypeProjectZeroPointLimitedXT : TypePositionT
        {
            public TypeProjectZeroPointLimitedXT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeProjectZeroPointLimitedXT(TypeProjectZeroPointLimitedXT source)
                : base(source)
            {
            }

            protected TypeProjectZeroPointLimitedXT(TypeProjectZeroPointLimitedXT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.ProjectZeroPointX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.ProjectZeroPointX.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypeProjectZeroPointLimitedYT : TypePositionT
        {
            public TypeProjectZeroPointLimitedYT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeProjectZeroPointLimitedYT(TypeProjectZeroPointLimitedYT source)
                : base(source)
            {
            }

            protected TypeProjectZeroPointLimitedYT(TypeProjectZeroPointLimitedYT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.ProjectZeroPointY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.ProjectZeroPointY.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class AxisOptionsInputSelectedTypeT : IntVar
        {
            public AxisOptionsInputSelectedTypeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_AxisOptionsInputSelectedTypeEnum_None", (int)AxisOptionsInputSelectedTypeEnum.None);
                enumEntries.Add("Enum_AxisOptionsInputSelectedTypeEnum_LimitSwitchNegativeClosed", (int)AxisOptionsInputSelectedTypeEnum.LimitSwitchNegativeClosed);
                enumEntries.Add("Enum_AxisOptionsInputSelectedTypeEnum_LimitSwitchNegativeOpen", (int)AxisOptionsInputSelectedTypeEnum.LimitSwitchNegativeOpen);
                enumEntries.Add("Enum_AxisOptionsInputSelectedTypeEnum_LimitSwitchPositiveClosed", (int)AxisOptionsInputSelectedTypeEnum.LimitSwitchPositiveClosed);
                enumEntries.Add("Enum_AxisOptionsInputSelectedTypeEnum_LimitSwitchPositiveOpen", (int)AxisOptionsInputSelectedTypeEnum.LimitSwitchPositiveOpen);
                enumEntries.Add("Enum_AxisOptionsInputSelectedTypeEnum_HomingSwitchNegativeClosed", (int)AxisOptionsInputSelectedTypeEnum.HomingSwitchNegativeClosed);
                enumEntries.Add("Enum_AxisOptionsInputSelectedTypeEnum_HomingSwitchNegativeOpen", (int)AxisOptionsInputSelectedTypeEnum.HomingSwitchNegativeOpen);
                enumEntries.Add("Enum_AxisOptionsInputSelectedTypeEnum_HomingInactive", (int)AxisOptionsInputSelectedTypeEnum.HomingInactive);
                enumEntries.Add("Enum_AxisOptionsInputSelectedTypeEnum_InputFunctionNC", (int)AxisOptionsInputSelectedTypeEnum.InputFunctionNC);
                EnumEntries = enumEntries;
            }

            public AxisOptionsInputSelectedTypeT(AxisOptionsInputSelectedTypeT source)
                : base(source)
            {
            }

            protected AxisOptionsInputSelectedTypeT(AxisOptionsInputSelectedTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new AxisOptionsInputSelectedTypeEnum Value
            {
                get { return (AxisOptionsInputSelectedTypeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class AxisOptionsInputTypesT : IntVar
        {
            public AxisOptionsInputTypesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_AxisOptionsInputTypesEnum_None", (int)AxisOptionsInputTypesEnum.None);
                enumEntries.Add("Enum_AxisOptionsInputTypesEnum_LimitSwitchNegative", (int)AxisOptionsInputTypesEnum.LimitSwitchNegative);
                enumEntries.Add("Enum_AxisOptionsInputTypesEnum_LimitSwitchPositive", (int)AxisOptionsInputTypesEnum.LimitSwitchPositive);
                enumEntries.Add("Enum_AxisOptionsInputTypesEnum_HomingSwitch", (int)AxisOptionsInputTypesEnum.HomingSwitch);
                enumEntries.Add("Enum_AxisOptionsInputTypesEnum_NAMUR", (int)AxisOptionsInputTypesEnum.NAMUR);
                enumEntries.Add("Enum_AxisOptionsInputTypesEnum_ReferencingSwitch", (int)AxisOptionsInputTypesEnum.ReferencingSwitch);
                enumEntries.Add("Enum_AxisOptionsInputTypesEnum_Specials", (int)AxisOptionsInputTypesEnum.Specials);
                EnumEntries = enumEntries;
            }

            public AxisOptionsInputTypesT(AxisOptionsInputTypesT source)
                : base(source)
            {
            }

            protected AxisOptionsInputTypesT(AxisOptionsInputTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new AxisOptionsInputTypesEnum Value
            {
                get { return (AxisOptionsInputTypesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class AxisOptionsInputTypesSpecialT : IntVar
        {
            public AxisOptionsInputTypesSpecialT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_AxisOptionsInputTypesSpecialEnum_None", (int)AxisOptionsInputTypesSpecialEnum.None);
                enumEntries.Add("Enum_AxisOptionsInputTypesSpecialEnum_Open", (int)AxisOptionsInputTypesSpecialEnum.Open);
                enumEntries.Add("Enum_AxisOptionsInputTypesSpecialEnum_Closed", (int)AxisOptionsInputTypesSpecialEnum.Closed);
                enumEntries.Add("Enum_AxisOptionsInputTypesSpecialEnum_HomingInactive", (int)AxisOptionsInputTypesSpecialEnum.HomingInactive);
                enumEntries.Add("Enum_AxisOptionsInputTypesSpecialEnum_NegativeLimitSwitch", (int)AxisOptionsInputTypesSpecialEnum.NegativeLimitSwitch);
                EnumEntries = enumEntries;
            }

            public AxisOptionsInputTypesSpecialT(AxisOptionsInputTypesSpecialT source)
                : base(source)
            {
            }

            protected AxisOptionsInputTypesSpecialT(AxisOptionsInputTypesSpecialT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new AxisOptionsInputTypesSpecialEnum Value
            {
                get { return (AxisOptionsInputTypesSpecialEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeAccelerationRecordLimitedT : TypeAccelerationT
        {
            public TypeAccelerationRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationRecordLimitedT(TypeAccelerationRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeAccelerationRecordLimitedT(TypeAccelerationRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeWorkingStrokeT : DoubleVar
        {
            public TypeWorkingStrokeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeWorkingStrokeT(TypeWorkingStrokeT source)
                : base(source)
            {
            }

            protected TypeWorkingStrokeT(TypeWorkingStrokeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class ControllerEnableLogicT : IntVar
        {
            public ControllerEnableLogicT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ControllerEnableLogicEnum_InvalidEnumEntry", (int)ControllerEnableLogicEnum.InvalidEnumEntry);
                enumEntries.Add("Enum_ControllerEnableLogicEnum_Fieldbus", (int)ControllerEnableLogicEnum.Fieldbus);
                enumEntries.Add("Enum_ControllerEnableLogicEnum_DIN6AndFieldbus", (int)ControllerEnableLogicEnum.DIN6AndFieldbus);
                enumEntries.Add("Enum_ControllerEnableLogicEnum_DisableLogicInput", (int)ControllerEnableLogicEnum.DisableLogicInput);
                EnumEntries = enumEntries;
            }

            public ControllerEnableLogicT(ControllerEnableLogicT source)
                : base(source)
            {
            }

            protected ControllerEnableLogicT(ControllerEnableLogicT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ControllerEnableLogicEnum Value
            {
                get { return (ControllerEnableLogicEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class ControllerLoadVoltagesT : IntVar
        {
            public ControllerLoadVoltagesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ControllerLoadVoltagesEnum_Volt24In", (int)ControllerLoadVoltagesEnum.Volt24In);
                enumEntries.Add("Enum_ControllerLoadVoltagesEnum_Entry24V", (int)ControllerLoadVoltagesEnum.Entry24V);
                enumEntries.Add("Enum_ControllerLoadVoltagesEnum_Entry48V", (int)ControllerLoadVoltagesEnum.Entry48V);
                EnumEntries = enumEntries;
            }

            public ControllerLoadVoltagesT(ControllerLoadVoltagesT source)
                : base(source)
            {
            }

            protected ControllerLoadVoltagesT(ControllerLoadVoltagesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ControllerLoadVoltagesEnum Value
            {
                get { return (ControllerLoadVoltagesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class VariantBrakeAvailableT : IntVar
        {
            public VariantBrakeAvailableT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_VariantBrakeAvailableEnum_SWithoutBrake", (int)VariantBrakeAvailableEnum.SWithoutBrake);
                enumEntries.Add("Enum_VariantBrakeAvailableEnum_BWithBrake", (int)VariantBrakeAvailableEnum.BWithBrake);
                EnumEntries = enumEntries;
            }

            public VariantBrakeAvailableT(VariantBrakeAvailableT source)
                : base(source)
            {
            }

            protected VariantBrakeAvailableT(VariantBrakeAvailableT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new VariantBrakeAvailableEnum Value
            {
                get { return (VariantBrakeAvailableEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class MotorPositionsT : IntVar
        {
            public MotorPositionsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_MotorPositionsEnum_Bottom", (int)MotorPositionsEnum.Bottom);
                enumEntries.Add("Enum_MotorPositionsEnum_Top", (int)MotorPositionsEnum.Top);
                EnumEntries = enumEntries;
            }

            public MotorPositionsT(MotorPositionsT source)
                : base(source)
            {
            }

            protected MotorPositionsT(MotorPositionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new MotorPositionsEnum Value
            {
                get { return (MotorPositionsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class ExcmSizesT : IntVar
        {
            public ExcmSizesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ExcmSizesEnum_Entry10", (int)ExcmSizesEnum.Entry10);
                enumEntries.Add("Enum_ExcmSizesEnum_Entry30", (int)ExcmSizesEnum.Entry30);
                enumEntries.Add("Enum_ExcmSizesEnum_Entry40", (int)ExcmSizesEnum.Entry40);
                enumEntries.Add("Enum_ExcmSizesEnum_InvalidEnumEntry", (int)ExcmSizesEnum.InvalidEnumEntry);
                EnumEntries = enumEntries;
            }

            public ExcmSizesT(ExcmSizesT source)
                : base(source)
            {
            }

            protected ExcmSizesT(ExcmSizesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ExcmSizesEnum Value
            {
                get { return (ExcmSizesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeInductanceT : DoubleVar
        {
            public TypeInductanceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeInductanceT(TypeInductanceT source)
                : base(source)
            {
            }

            protected TypeInductanceT(TypeInductanceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeTorqueT : DoubleVar
        {
            public TypeTorqueT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeTorqueT(TypeTorqueT source)
                : base(source)
            {
            }

            protected TypeTorqueT(TypeTorqueT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeCurrentT : DoubleVar
        {
            public TypeCurrentT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeCurrentT(TypeCurrentT source)
                : base(source)
            {
            }

            protected TypeCurrentT(TypeCurrentT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeResistanceT : DoubleVar
        {
            public TypeResistanceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeResistanceT(TypeResistanceT source)
                : base(source)
            {
            }

            protected TypeResistanceT(TypeResistanceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class MotorTypesT : IntVar
        {
            public MotorTypesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_MotorTypesEnum_Unkown", (int)MotorTypesEnum.Unkown);
                enumEntries.Add("Enum_MotorTypesEnum_Stepper", (int)MotorTypesEnum.Stepper);
                enumEntries.Add("Enum_MotorTypesEnum_Servo", (int)MotorTypesEnum.Servo);
                EnumEntries = enumEntries;
            }

            public MotorTypesT(MotorTypesT source)
                : base(source)
            {
            }

            protected MotorTypesT(MotorTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new MotorTypesEnum Value
            {
                get { return (MotorTypesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class FlyingMeasureModeT : IntVar
        {
            public FlyingMeasureModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_FlyingMeasureModeEnum_Deactivated", (int)FlyingMeasureModeEnum.Deactivated);
                enumEntries.Add("Enum_FlyingMeasureModeEnum_AfterReadOut", (int)FlyingMeasureModeEnum.AfterReadOut);
                enumEntries.Add("Enum_FlyingMeasureModeEnum_Immediately", (int)FlyingMeasureModeEnum.Immediately);
                EnumEntries = enumEntries;
            }

            public FlyingMeasureModeT(FlyingMeasureModeT source)
                : base(source)
            {
            }

            protected FlyingMeasureModeT(FlyingMeasureModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new FlyingMeasureModeEnum Value
            {
                get { return (FlyingMeasureModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeForceTechnicalLimitedT : TypeForceT
        {
            public TypeForceTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceTechnicalLimitedT(TypeForceTechnicalLimitedT source)
                : base(source)
            {
            }

            protected TypeForceTechnicalLimitedT(TypeForceTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }

        public class TypeSmoothingT : DoubleVar
        {
            public TypeSmoothingT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeSmoothingT(TypeSmoothingT source)
                : base(source)
            {
            }

            protected TypeSmoothingT(TypeSmoothingT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeSmoothingLimitedT : TypeSmoothingT
        {
            public TypeSmoothingLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeSmoothingLimitedT(TypeSmoothingLimitedT source)
                : base(source)
            {
            }

            protected TypeSmoothingLimitedT(TypeSmoothingLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= 0 & {this} <= 10000", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class RecordStartConditionsT : IntVar
        {
            public RecordStartConditionsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_RecordStartConditionsEnum_Ignore", (int)RecordStartConditionsEnum.Ignore);
                enumEntries.Add("Enum_RecordStartConditionsEnum_Delay", (int)RecordStartConditionsEnum.Delay);
                enumEntries.Add("Enum_RecordStartConditionsEnum_Interrupt", (int)RecordStartConditionsEnum.Interrupt);
                EnumEntries = enumEntries;
            }

            public RecordStartConditionsT(RecordStartConditionsT source)
                : base(source)
            {
            }

            protected RecordStartConditionsT(RecordStartConditionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new RecordStartConditionsEnum Value
            {
                get { return (RecordStartConditionsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeTorqueFeedForwardT : DoubleVar
        {
            public TypeTorqueFeedForwardT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeTorqueFeedForwardT(TypeTorqueFeedForwardT source)
                : base(source)
            {
            }

            protected TypeTorqueFeedForwardT(TypeTorqueFeedForwardT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeTorqueFeedForwardLimitedT : TypeTorqueFeedForwardT
        {
            public TypeTorqueFeedForwardLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTorqueFeedForwardLimitedT(TypeTorqueFeedForwardLimitedT source)
                : base(source)
            {
            }

            protected TypeTorqueFeedForwardLimitedT(TypeTorqueFeedForwardLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.TorqueFeedForward.Minimum} & {this} <= {CmmoBase.Runtime.Limits.TorqueFeedForward.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeAccelerationDirectModeLimitedT : TypeAccelerationT
        {
            public TypeAccelerationDirectModeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationDirectModeLimitedT(TypeAccelerationDirectModeLimitedT source)
                : base(source)
            {
            }

            protected TypeAccelerationDirectModeLimitedT(TypeAccelerationDirectModeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Acceleration.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Acceleration.User.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeDecelerationDirectModeLimitedT : TypeAccelerationT
        {
            public TypeDecelerationDirectModeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeDecelerationDirectModeLimitedT(TypeDecelerationDirectModeLimitedT source)
                : base(source)
            {
            }

            protected TypeDecelerationDirectModeLimitedT(TypeDecelerationDirectModeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= -2147483647 & {this} <= 2147483647", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}", true, calcFactory));
            }
        }

        public class TypeEndVelocityDirectModeLimitedT : TypeVelocityT
        {
            public TypeEndVelocityDirectModeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeEndVelocityDirectModeLimitedT(TypeEndVelocityDirectModeLimitedT source)
                : base(source)
            {
            }

            protected TypeEndVelocityDirectModeLimitedT(TypeEndVelocityDirectModeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= 0 & {this} <= {parent.Velocity}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypePositionMaximumOffsetLimitedT : TypePositionT
        {
            public TypePositionMaximumOffsetLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionMaximumOffsetLimitedT(TypePositionMaximumOffsetLimitedT source)
                : base(source)
            {
            }

            protected TypePositionMaximumOffsetLimitedT(TypePositionMaximumOffsetLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.FollowingError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.FollowingError.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.ApplicationData.ControlProfile} != 1)", true, calcFactory));
            }
        }

        public class TypeForceDirectRecordMessageLimitedT : TypeForceT
        {
            public TypeForceDirectRecordMessageLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceDirectRecordMessageLimitedT(TypeForceDirectRecordMessageLimitedT source)
                : base(source)
            {
            }

            protected TypeForceDirectRecordMessageLimitedT(TypeForceDirectRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= -32768 & {this} <= 32767", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeVelocityDirectRecordMessageLimitedT : TypeVelocityT
        {
            public TypeVelocityDirectRecordMessageLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityDirectRecordMessageLimitedT(TypeVelocityDirectRecordMessageLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityDirectRecordMessageLimitedT(TypeVelocityDirectRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= -2147483647 & {this} <= 2147483647", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeVelocityMaximumOffsetLimitedT : TypeVelocityT
        {
            public TypeVelocityMaximumOffsetLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityMaximumOffsetLimitedT(TypeVelocityMaximumOffsetLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityMaximumOffsetLimitedT(TypeVelocityMaximumOffsetLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.ApplicationData.ControlProfile} != 1)", true, calcFactory));
            }
        }

        public class TypeDecelerationRecordLimitedT : TypeAccelerationT
        {
            public TypeDecelerationRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeDecelerationRecordLimitedT(TypeDecelerationRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeDecelerationRecordLimitedT(TypeDecelerationRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= -2147483647 & {this} <= 2147483647", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible} & {CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}", true, calcFactory));
            }
        }

        public class TypeSmoothingRecordLimitedT : TypeSmoothingT
        {
            public TypeSmoothingRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeSmoothingRecordLimitedT(TypeSmoothingRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeSmoothingRecordLimitedT(TypeSmoothingRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= 0 & {this} <= 10000", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible} & ({parent.parent.Type} != 0x30) & ({parent.parent.Type} != 0x38)", true, calcFactory));
            }
        }

        public class ErrorManagementSortingOptionsT : IntVar
        {
            public ErrorManagementSortingOptionsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ErrorManagementSortingOptionsEnum_Index", (int)ErrorManagementSortingOptionsEnum.Index);
                enumEntries.Add("Enum_ErrorManagementSortingOptionsEnum_Affiliation", (int)ErrorManagementSortingOptionsEnum.Affiliation);
                EnumEntries = enumEntries;
            }

            public ErrorManagementSortingOptionsT(ErrorManagementSortingOptionsT source)
                : base(source)
            {
            }

            protected ErrorManagementSortingOptionsT(ErrorManagementSortingOptionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ErrorManagementSortingOptionsEnum Value
            {
                get { return (ErrorManagementSortingOptionsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class CanOpenBaudratesT : IntVar
        {
            public CanOpenBaudratesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_CanOpenBaudratesEnum_Entry1MBaud", (int)CanOpenBaudratesEnum.Entry1MBaud);
                enumEntries.Add("Enum_CanOpenBaudratesEnum_Entry800kBaud", (int)CanOpenBaudratesEnum.Entry800kBaud);
                enumEntries.Add("Enum_CanOpenBaudratesEnum_Entry500kBaud", (int)CanOpenBaudratesEnum.Entry500kBaud);
                enumEntries.Add("Enum_CanOpenBaudratesEnum_Entry250kBaud", (int)CanOpenBaudratesEnum.Entry250kBaud);
                enumEntries.Add("Enum_CanOpenBaudratesEnum_Entry125kBaud", (int)CanOpenBaudratesEnum.Entry125kBaud);
                enumEntries.Add("Enum_CanOpenBaudratesEnum_Entry100kBaud", (int)CanOpenBaudratesEnum.Entry100kBaud);
                enumEntries.Add("Enum_CanOpenBaudratesEnum_Entry50kBaud", (int)CanOpenBaudratesEnum.Entry50kBaud);
                enumEntries.Add("Enum_CanOpenBaudratesEnum_Entry20kBaud", (int)CanOpenBaudratesEnum.Entry20kBaud);
                enumEntries.Add("Enum_CanOpenBaudratesEnum_Invalid", (int)CanOpenBaudratesEnum.Invalid);
                EnumEntries = enumEntries;
            }

            public CanOpenBaudratesT(CanOpenBaudratesT source)
                : base(source)
            {
            }

            protected CanOpenBaudratesT(CanOpenBaudratesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new CanOpenBaudratesEnum Value
            {
                get { return (CanOpenBaudratesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeCanOpenNodeIdT : UIntVar
        {
            public TypeCanOpenNodeIdT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeCanOpenNodeIdT(TypeCanOpenNodeIdT source)
                : base(source)
            {
            }

            protected TypeCanOpenNodeIdT(TypeCanOpenNodeIdT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeCanOpenNodeIdLimitedT : TypeCanOpenNodeIdT
        {
            public TypeCanOpenNodeIdLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeCanOpenNodeIdLimitedT(TypeCanOpenNodeIdLimitedT source)
                : base(source)
            {
            }

            protected TypeCanOpenNodeIdLimitedT(TypeCanOpenNodeIdLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.CanOpenNodeId.Minimum} & {this} <= {CmmoBase.Runtime.Limits.CanOpenNodeId.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class CanOpenProfilesT : IntVar
        {
            public CanOpenProfilesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_CanOpenProfilesEnum_CiA402", (int)CanOpenProfilesEnum.CiA402);
                enumEntries.Add("Enum_CanOpenProfilesEnum_FHPP", (int)CanOpenProfilesEnum.FHPP);
                enumEntries.Add("Enum_CanOpenProfilesEnum_DirectMode410s420", (int)CanOpenProfilesEnum.DirectMode410s420);
                enumEntries.Add("Enum_CanOpenProfilesEnum_Process", (int)CanOpenProfilesEnum.Process);
                EnumEntries = enumEntries;
            }

            public CanOpenProfilesT(CanOpenProfilesT source)
                : base(source)
            {
            }

            protected CanOpenProfilesT(CanOpenProfilesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new CanOpenProfilesEnum Value
            {
                get { return (CanOpenProfilesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>Where the closed loop settings came from (the EMCA reads and sets it as its enum).</summary>
        public class ClosedLoopSettingsConditionT : IntVar
        {
            public ClosedLoopSettingsConditionT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public ClosedLoopSettingsConditionT(ClosedLoopSettingsConditionT source)
                : base(source)
            {
            }

            protected ClosedLoopSettingsConditionT(ClosedLoopSettingsConditionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ClosedLoopSettingsConditionEnum Value
            {
                get { return (ClosedLoopSettingsConditionEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>How the closed loop settings are edited (the EMCA reads and sets it as its enum).</summary>
        public class ClosedLoopEditModeT : IntVar
        {
            public ClosedLoopEditModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public ClosedLoopEditModeT(ClosedLoopEditModeT source)
                : base(source)
            {
            }

            protected ClosedLoopEditModeT(ClosedLoopEditModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ClosedLoopEditModeEnum Value
            {
                get { return (ClosedLoopEditModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        /// <summary>The EtherNet/IP address mode of the controller's fieldbus data (the EMCA reads it as its enum).</summary>
        public class TypeEthernetIpAddressModeT : IntVar
        {
            public TypeEthernetIpAddressModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeEthernetIpAddressModeT(TypeEthernetIpAddressModeT source)
                : base(source)
            {
            }

            protected TypeEthernetIpAddressModeT(TypeEthernetIpAddressModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new EthernetIpAddressModeEnum Value
            {
                get { return (EthernetIpAddressModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeEthernetIpPortConfigurationModeT : IntVar
        {
            public TypeEthernetIpPortConfigurationModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeEthernetIpPortConfigurationModeT(TypeEthernetIpPortConfigurationModeT source)
                : base(source)
            {
            }

            protected TypeEthernetIpPortConfigurationModeT(TypeEthernetIpPortConfigurationModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeEthernetIpPortDuplexModeT : IntVar
        {
            public TypeEthernetIpPortDuplexModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_EthernetIpPortDuplexModeEnum_Auto", (int)EthernetIpPortDuplexModeEnum.Auto);
                enumEntries.Add("Enum_EthernetIpPortDuplexModeEnum_Full", (int)EthernetIpPortDuplexModeEnum.Full);
                enumEntries.Add("Enum_EthernetIpPortDuplexModeEnum_Half", (int)EthernetIpPortDuplexModeEnum.Half);
                EnumEntries = enumEntries;
            }

            public TypeEthernetIpPortDuplexModeT(TypeEthernetIpPortDuplexModeT source)
                : base(source)
            {
            }

            protected TypeEthernetIpPortDuplexModeT(TypeEthernetIpPortDuplexModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new EthernetIpPortDuplexModeEnum Value
            {
                get { return (EthernetIpPortDuplexModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeEthernetIpPortSpeedT : IntVar
        {
            public TypeEthernetIpPortSpeedT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_EthernetIpPortSpeedEnum_Auto", (int)EthernetIpPortSpeedEnum.Auto);
                enumEntries.Add("Enum_EthernetIpPortSpeedEnum_Entry10MBits", (int)EthernetIpPortSpeedEnum.Entry10MBits);
                enumEntries.Add("Enum_EthernetIpPortSpeedEnum_Entry100MBits", (int)EthernetIpPortSpeedEnum.Entry100MBits);
                EnumEntries = enumEntries;
            }

            public TypeEthernetIpPortSpeedT(TypeEthernetIpPortSpeedT source)
                : base(source)
            {
            }

            protected TypeEthernetIpPortSpeedT(TypeEthernetIpPortSpeedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new EthernetIpPortSpeedEnum Value
            {
                get { return (EthernetIpPortSpeedEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class FhppProfilesT : IntVar
        {
            public FhppProfilesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_FhppProfilesEnum_OnlyFhpp", (int)FhppProfilesEnum.OnlyFhpp);
                enumEntries.Add("Enum_FhppProfilesEnum_FpcandFhpp", (int)FhppProfilesEnum.FpcandFhpp);
                enumEntries.Add("Enum_FhppProfilesEnum_Entry0FHPP", (int)FhppProfilesEnum.Entry0FHPP);
                EnumEntries = enumEntries;
            }

            public FhppProfilesT(FhppProfilesT source)
                : base(source)
            {
            }

            protected FhppProfilesT(FhppProfilesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new FhppProfilesEnum Value
            {
                get { return (FhppProfilesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeNetworkPortT : UIntVar
        {
            public TypeNetworkPortT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                SetValue("49700", null);
            }

            public TypeNetworkPortT(TypeNetworkPortT source)
                : base(source)
            {
            }

            protected TypeNetworkPortT(TypeNetworkPortT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeNetworkPortLimitedT : TypeNetworkPortT
        {
            public TypeNetworkPortLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeNetworkPortLimitedT(TypeNetworkPortLimitedT source)
                : base(source)
            {
            }

            protected TypeNetworkPortLimitedT(TypeNetworkPortLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.NetworkPort.Minimum} & {this} <= {CmmoBase.Runtime.Limits.NetworkPort.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
                AddValidator(new Validator("{this} != 7508", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeTimeCommunicationTimeoutLimitedT : TypeTimeT
        {
            public TypeTimeCommunicationTimeoutLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeCommunicationTimeoutLimitedT(TypeTimeCommunicationTimeoutLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeCommunicationTimeoutLimitedT(TypeTimeCommunicationTimeoutLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= 1 & {this} <= 5000", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {TimeoutActive}", true, calcFactory));
            }
        }

        public class TypeParameterisationInterfaceT : IntVar
        {
            public TypeParameterisationInterfaceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ParameterisationInterfaceEnum_OnBoard", (int)ParameterisationInterfaceEnum.OnBoard);
                enumEntries.Add("Enum_ParameterisationInterfaceEnum_AuxiliaryModul", (int)ParameterisationInterfaceEnum.AuxiliaryModul);
                EnumEntries = enumEntries;
            }

            public TypeParameterisationInterfaceT(TypeParameterisationInterfaceT source)
                : base(source)
            {
            }

            protected TypeParameterisationInterfaceT(TypeParameterisationInterfaceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ParameterisationInterfaceEnum Value
            {
                get { return (ParameterisationInterfaceEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeVelocityJogModeLimitedT : TypeVelocityT
        {
            public TypeVelocityJogModeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityJogModeLimitedT(TypeVelocityJogModeLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityJogModeLimitedT(TypeVelocityJogModeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.Technical.Minimum} & {this} <= {CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeTimeTraceDelayLimitedT : TypeTimeT
        {
            public TypeTimeTraceDelayLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeTraceDelayLimitedT(TypeTimeTraceDelayLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeTraceDelayLimitedT(TypeTimeTraceDelayLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Trace.Delay.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Trace.Delay.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeConnectionTimeoutT : IntVar
        {
            public TypeConnectionTimeoutT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                SetValue("1000", null);
            }

            public TypeConnectionTimeoutT(TypeConnectionTimeoutT source)
                : base(source)
            {
            }

            protected TypeConnectionTimeoutT(TypeConnectionTimeoutT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeConnectionTimeoutLimitedT : TypeConnectionTimeoutT
        {
            public TypeConnectionTimeoutLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeConnectionTimeoutLimitedT(TypeConnectionTimeoutLimitedT source)
                : base(source)
            {
            }

            protected TypeConnectionTimeoutLimitedT(TypeConnectionTimeoutLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.ConnectionTimeout.Minimum} & {this} <= {CmmoBase.Runtime.Limits.ConnectionTimeout.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeAccelerationDefaultRecordLimitedT : TypeAccelerationT
        {
            public TypeAccelerationDefaultRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationDefaultRecordLimitedT(TypeAccelerationDefaultRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeAccelerationDefaultRecordLimitedT(TypeAccelerationDefaultRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= -2147483647 & {this} <= 2147483647", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.parent.Type} > 0)", true, calcFactory));
            }
        }

        public class TypeDecelerationDefaultRecordLimitedT : TypeAccelerationT
        {
            public TypeDecelerationDefaultRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeDecelerationDefaultRecordLimitedT(TypeDecelerationDefaultRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeDecelerationDefaultRecordLimitedT(TypeDecelerationDefaultRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= -2147483647 & {this} <= 2147483647", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.parent.Type} > 0) & {CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}", true, calcFactory));
            }
        }

        public class TypeDefaultRecordMaximumDistanceLimitedT : TypePositionT
        {
            public TypeDefaultRecordMaximumDistanceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeDefaultRecordMaximumDistanceLimitedT(TypeDefaultRecordMaximumDistanceLimitedT source)
                : base(source)
            {
            }

            protected TypeDefaultRecordMaximumDistanceLimitedT(TypeDefaultRecordMaximumDistanceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.parent.Type} > 0)", true, calcFactory));
            }
        }

        public class TypeForceDefaultRecordLimitedT : TypeForceT
        {
            public TypeForceDefaultRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceDefaultRecordLimitedT(TypeForceDefaultRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeForceDefaultRecordLimitedT(TypeForceDefaultRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.parent.Type} > 0)", true, calcFactory));
            }
        }

        public class TypeSmoothingDefaultRecordLimitedT : TypeSmoothingT
        {
            public TypeSmoothingDefaultRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeSmoothingDefaultRecordLimitedT(TypeSmoothingDefaultRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeSmoothingDefaultRecordLimitedT(TypeSmoothingDefaultRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= 0 & {this} <= 10000", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.parent.Type} > 0)", true, calcFactory));
            }
        }

        public class TypeTorqueFeedForwardRecordLimitedT : TypeTorqueFeedForwardT
        {
            public TypeTorqueFeedForwardRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTorqueFeedForwardRecordLimitedT(TypeTorqueFeedForwardRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeTorqueFeedForwardRecordLimitedT(TypeTorqueFeedForwardRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.TorqueFeedForward.Minimum} & {this} <= {CmmoBase.Runtime.Limits.TorqueFeedForward.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.parent.Type} > 0)", true, calcFactory));
            }
        }

        public class TypeVelocityDefaultRecordLimitedT : TypeVelocityT
        {
            public TypeVelocityDefaultRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityDefaultRecordLimitedT(TypeVelocityDefaultRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityDefaultRecordLimitedT(TypeVelocityDefaultRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({parent.parent.Type} > 0)", true, calcFactory));
            }
        }

        public class RecordTypesT : IntVar
        {
            public RecordTypesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_RecordTypesEnum_Inactive", (int)RecordTypesEnum.Inactive);
                enumEntries.Add("Enum_RecordTypesEnum_PosAbsolute", (int)RecordTypesEnum.PosAbsolute);
                enumEntries.Add("Enum_RecordTypesEnum_PosRelativeN", (int)RecordTypesEnum.PosRelativeN);
                enumEntries.Add("Enum_RecordTypesEnum_PosRelativeA", (int)RecordTypesEnum.PosRelativeA);
                enumEntries.Add("Enum_RecordTypesEnum_VelocitySL", (int)RecordTypesEnum.VelocitySL);
                enumEntries.Add("Enum_RecordTypesEnum_VelocitySLO", (int)RecordTypesEnum.VelocitySLO);
                enumEntries.Add("Enum_RecordTypesEnum_ForceSL", (int)RecordTypesEnum.ForceSL);
                enumEntries.Add("Enum_RecordTypesEnum_ForceSLO", (int)RecordTypesEnum.ForceSLO);
                enumEntries.Add("Enum_RecordTypesEnum_Position", (int)RecordTypesEnum.Position);
                enumEntries.Add("Enum_RecordTypesEnum_GearMaster", (int)RecordTypesEnum.GearMaster);
                enumEntries.Add("Enum_RecordTypesEnum_GearSlave", (int)RecordTypesEnum.GearSlave);
                enumEntries.Add("Enum_RecordTypesEnum_Off", (int)RecordTypesEnum.Off);
                enumEntries.Add("Enum_RecordTypesEnum_Disabled", (int)RecordTypesEnum.Disabled);
                enumEntries.Add("Enum_RecordTypesEnum_GotoPosAbs", (int)RecordTypesEnum.GotoPosAbs);
                enumEntries.Add("Enum_RecordTypesEnum_GotoPosRel", (int)RecordTypesEnum.GotoPosRel);
                enumEntries.Add("Enum_RecordTypesEnum_JerkLimited", (int)RecordTypesEnum.JerkLimited);
                enumEntries.Add("Enum_RecordTypesEnum_RelativeMotion", (int)RecordTypesEnum.RelativeMotion);
                enumEntries.Add("Enum_RecordTypesEnum_AbsoluteMotion", (int)RecordTypesEnum.AbsoluteMotion);
                enumEntries.Add("Enum_RecordTypesEnum_SynchronizedMotionStart", (int)RecordTypesEnum.SynchronizedMotionStart);
                EnumEntries = enumEntries;
            }

            public RecordTypesT(RecordTypesT source)
                : base(source)
            {
            }

            protected RecordTypesT(RecordTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new RecordTypesEnum Value
            {
                get { return (RecordTypesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class BusProtocolsT : IntVar
        {
            public BusProtocolsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_BusProtocolsEnum_Invalid", (int)BusProtocolsEnum.Invalid);
                enumEntries.Add("Enum_BusProtocolsEnum_DIO", (int)BusProtocolsEnum.DIO);
                enumEntries.Add("Enum_BusProtocolsEnum_TORNETOR", (int)BusProtocolsEnum.TORNETOR);
                enumEntries.Add("Enum_BusProtocolsEnum_SVE", (int)BusProtocolsEnum.SVE);
                enumEntries.Add("Enum_BusProtocolsEnum_Web", (int)BusProtocolsEnum.Web);
                enumEntries.Add("Enum_BusProtocolsEnum_CO", (int)BusProtocolsEnum.CO);
                enumEntries.Add("Enum_BusProtocolsEnum_PB", (int)BusProtocolsEnum.PB);
                enumEntries.Add("Enum_BusProtocolsEnum_PN", (int)BusProtocolsEnum.PN);
                enumEntries.Add("Enum_BusProtocolsEnum_EC", (int)BusProtocolsEnum.EC);
                enumEntries.Add("Enum_BusProtocolsEnum_EP", (int)BusProtocolsEnum.EP);
                enumEntries.Add("Enum_BusProtocolsEnum_LK", (int)BusProtocolsEnum.LK);
                enumEntries.Add("Enum_BusProtocolsEnum_MT", (int)BusProtocolsEnum.MT);
                enumEntries.Add("Enum_BusProtocolsEnum_CCViaIOLink", (int)BusProtocolsEnum.CCViaIOLink);
                enumEntries.Add("Enum_BusProtocolsEnum_FEST", (int)BusProtocolsEnum.FEST);
                enumEntries.Add("Enum_BusProtocolsEnum_CANOpen", (int)BusProtocolsEnum.CANOpen);
                enumEntries.Add("Enum_BusProtocolsEnum_CanOpenProCanOpenCiA402", (int)BusProtocolsEnum.CanOpenProCanOpenCiA402);
                enumEntries.Add("Enum_BusProtocolsEnum_ControlProfilesDriveProfileLokomat", (int)BusProtocolsEnum.ControlProfilesDriveProfileLokomat);
                enumEntries.Add("Enum_BusProtocolsEnum_ControlProfilesDriveProfileIndividualPositioning", (int)BusProtocolsEnum.ControlProfilesDriveProfileIndividualPositioning);
                enumEntries.Add("Enum_BusProtocolsEnum_FieldbusInterfaceCANopen", (int)BusProtocolsEnum.FieldbusInterfaceCANopen);
                enumEntries.Add("Enum_BusProtocolsEnum_FieldbusInterfaceProfibus", (int)BusProtocolsEnum.FieldbusInterfaceProfibus);
                enumEntries.Add("Enum_BusProtocolsEnum_FieldbusInterfaceProfinet", (int)BusProtocolsEnum.FieldbusInterfaceProfinet);
                enumEntries.Add("Enum_BusProtocolsEnum_FieldbusInterfaceEtherCat", (int)BusProtocolsEnum.FieldbusInterfaceEtherCat);
                enumEntries.Add("Enum_BusProtocolsEnum_FieldbusInterfaceEthernetIp", (int)BusProtocolsEnum.FieldbusInterfaceEthernetIp);
                enumEntries.Add("Enum_BusProtocolsEnum_FieldbusInterfaceModbusTcp", (int)BusProtocolsEnum.FieldbusInterfaceModbusTcp);
                enumEntries.Add("Enum_BusProtocolsEnum_EmptyCtypePlugIn", (int)BusProtocolsEnum.EmptyCtypePlugIn);
                enumEntries.Add("Enum_BusProtocolsEnum_RS232SL", (int)BusProtocolsEnum.RS232SL);
                enumEntries.Add("Enum_BusProtocolsEnum_None", (int)BusProtocolsEnum.None);
                enumEntries.Add("Enum_BusProtocolsEnum_EtherCAT", (int)BusProtocolsEnum.EtherCAT);
                enumEntries.Add("Enum_BusProtocolsEnum_CANopen", (int)BusProtocolsEnum.CANopen);
                enumEntries.Add("Enum_BusProtocolsEnum_CANbus", (int)BusProtocolsEnum.CANbus);
                enumEntries.Add("Enum_BusProtocolsEnum_Profinet", (int)BusProtocolsEnum.Profinet);
                enumEntries.Add("Enum_BusProtocolsEnum_Profibus", (int)BusProtocolsEnum.Profibus);
                enumEntries.Add("Enum_BusProtocolsEnum_EthernetIP", (int)BusProtocolsEnum.EthernetIP);
                enumEntries.Add("Enum_BusProtocolsEnum_Unknown", (int)BusProtocolsEnum.Unknown);
                enumEntries.Add("Enum_BusProtocolsEnum_ProfiNet", (int)BusProtocolsEnum.ProfiNet);
                enumEntries.Add("Enum_BusProtocolsEnum_CanOpen", (int)BusProtocolsEnum.CanOpen);
                enumEntries.Add("Enum_BusProtocolsEnum_DI_O", (int)BusProtocolsEnum.DI_O);
                enumEntries.Add("Enum_BusProtocolsEnum_ProfiBus", (int)BusProtocolsEnum.ProfiBus);
                enumEntries.Add("Enum_BusProtocolsEnum_ECP", (int)BusProtocolsEnum.ECP);
                enumEntries.Add("Enum_BusProtocolsEnum_Modbus", (int)BusProtocolsEnum.Modbus);
                enumEntries.Add("Enum_BusProtocolsEnum_IO", (int)BusProtocolsEnum.IO);
                enumEntries.Add("Enum_BusProtocolsEnum_Modbus_IO", (int)BusProtocolsEnum.Modbus_IO);
                enumEntries.Add("Enum_BusProtocolsEnum_Internal_Profile", (int)BusProtocolsEnum.Internal_Profile);
                EnumEntries = enumEntries;
            }

            public BusProtocolsT(BusProtocolsT source)
                : base(source)
            {
            }

            protected BusProtocolsT(BusProtocolsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new BusProtocolsEnum Value
            {
                get { return (BusProtocolsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeVoltageT : DoubleVar
        {
            public TypeVoltageT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeVoltageT(TypeVoltageT source)
                : base(source)
            {
            }

            protected TypeVoltageT(TypeVoltageT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeVoltageLimitedT : TypeVoltageT
        {
            public TypeVoltageLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVoltageLimitedT(TypeVoltageLimitedT source)
                : base(source)
            {
            }

            protected TypeVoltageLimitedT(TypeVoltageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Voltage.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Voltage.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeHoldForceUserLimitedT : TypeForceT
        {
            public TypeHoldForceUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeHoldForceUserLimitedT(TypeHoldForceUserLimitedT source)
                : base(source)
            {
            }

            protected TypeHoldForceUserLimitedT(TypeHoldForceUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 1", true, calcFactory));
            }
        }

        public class TypeCurrentLimitedT : TypeCurrentT
        {
            public TypeCurrentLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeCurrentLimitedT(TypeCurrentLimitedT source)
                : base(source)
            {
            }

            protected TypeCurrentLimitedT(TypeCurrentLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeCurrentUserLimitedT : TypeCurrentT
        {
            public TypeCurrentUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeCurrentUserLimitedT(TypeCurrentUserLimitedT source)
                : base(source)
            {
            }

            protected TypeCurrentUserLimitedT(TypeCurrentUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Minimum} & {this} <= {CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class MotorOperationModesT : IntVar
        {
            public MotorOperationModesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_MotorOperationModesEnum_Controlled", (int)MotorOperationModesEnum.Controlled);
                enumEntries.Add("Enum_MotorOperationModesEnum_Operated", (int)MotorOperationModesEnum.Operated);
                enumEntries.Add("Enum_MotorOperationModesEnum_controlled", (int)MotorOperationModesEnum.controlled);
                enumEntries.Add("Enum_MotorOperationModesEnum_ClosedLoop", (int)MotorOperationModesEnum.ClosedLoop);
                enumEntries.Add("Enum_MotorOperationModesEnum_Current", (int)MotorOperationModesEnum.Current);
                enumEntries.Add("Enum_MotorOperationModesEnum_Position", (int)MotorOperationModesEnum.Position);
                EnumEntries = enumEntries;
            }

            public MotorOperationModesT(MotorOperationModesT source)
                : base(source)
            {
            }

            protected MotorOperationModesT(MotorOperationModesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new MotorOperationModesEnum Value
            {
                get { return (MotorOperationModesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TraceDisplayModeT : IntVar
        {
            public TraceDisplayModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceDisplayModeEnum_NewPage", (int)TraceDisplayModeEnum.NewPage);
                enumEntries.Add("Enum_TraceDisplayModeEnum_SameViewReplace", (int)TraceDisplayModeEnum.SameViewReplace);
                enumEntries.Add("Enum_TraceDisplayModeEnum_SameViewOverlay", (int)TraceDisplayModeEnum.SameViewOverlay);
                EnumEntries = enumEntries;
            }

            public TraceDisplayModeT(TraceDisplayModeT source)
                : base(source)
            {
            }

            protected TraceDisplayModeT(TraceDisplayModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TraceDisplayModeEnum Value
            {
                get { return (TraceDisplayModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeTimeTraceDurationLimitedT : TypeTimeT
        {
            public TypeTimeTraceDurationLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeTraceDurationLimitedT(TypeTimeTraceDurationLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeTraceDurationLimitedT(TypeTimeTraceDurationLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Trace.Duration.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Trace.Duration.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeTimeTraceResolutionLimitedT : TypeTimeT
        {
            public TypeTimeTraceResolutionLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeTraceResolutionLimitedT(TypeTimeTraceResolutionLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeTraceResolutionLimitedT(TypeTimeTraceResolutionLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Trace.Resolution.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Trace.Resolution.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TraceDataTypesT : IntVar
        {
            public TraceDataTypesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceDataTypesEnum_Numeric", (int)TraceDataTypesEnum.Numeric);
                enumEntries.Add("Enum_TraceDataTypesEnum_Digital", (int)TraceDataTypesEnum.Digital);
                enumEntries.Add("Enum_TraceDataTypesEnum_ForceTrace", (int)TraceDataTypesEnum.ForceTrace);
                EnumEntries = enumEntries;
            }

            public TraceDataTypesT(TraceDataTypesT source)
                : base(source)
            {
            }

            protected TraceDataTypesT(TraceDataTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TraceDataTypesEnum Value
            {
                get { return (TraceDataTypesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TraceDigitalDataT : IntVar
        {
            public TraceDigitalDataT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceDigitalDataEnum_Inactive", (int)TraceDigitalDataEnum.Inactive);
                enumEntries.Add("Enum_TraceDigitalDataEnum_ControllerEnable", (int)TraceDigitalDataEnum.ControllerEnable);
                enumEntries.Add("Enum_TraceDigitalDataEnum_GeneralError", (int)TraceDigitalDataEnum.GeneralError);
                enumEntries.Add("Enum_TraceDigitalDataEnum_GeneralWarning", (int)TraceDigitalDataEnum.GeneralWarning);
                enumEntries.Add("Enum_TraceDigitalDataEnum_PositionComparatorActive", (int)TraceDigitalDataEnum.PositionComparatorActive);
                enumEntries.Add("Enum_TraceDigitalDataEnum_VelocityComparatorActive", (int)TraceDigitalDataEnum.VelocityComparatorActive);
                enumEntries.Add("Enum_TraceDigitalDataEnum_ForceComparatorActive", (int)TraceDigitalDataEnum.ForceComparatorActive);
                enumEntries.Add("Enum_TraceDigitalDataEnum_TimeComparatorActive", (int)TraceDigitalDataEnum.TimeComparatorActive);
                enumEntries.Add("Enum_TraceDigitalDataEnum_MotionComplete", (int)TraceDigitalDataEnum.MotionComplete);
                enumEntries.Add("Enum_TraceDigitalDataEnum_ForceLimitReached", (int)TraceDigitalDataEnum.ForceLimitReached);
                enumEntries.Add("Enum_TraceDigitalDataEnum_StrokeLimitReached", (int)TraceDigitalDataEnum.StrokeLimitReached);
                enumEntries.Add("Enum_TraceDigitalDataEnum_VelocityLimitReached", (int)TraceDigitalDataEnum.VelocityLimitReached);
                enumEntries.Add("Enum_TraceDigitalDataEnum_QuickStop", (int)TraceDigitalDataEnum.QuickStop);
                enumEntries.Add("Enum_TraceDigitalDataEnum_LimitSwitchNegative", (int)TraceDigitalDataEnum.LimitSwitchNegative);
                enumEntries.Add("Enum_TraceDigitalDataEnum_LimitSwitchPositive", (int)TraceDigitalDataEnum.LimitSwitchPositive);
                enumEntries.Add("Enum_TraceDigitalDataEnum_HomingSwitch", (int)TraceDigitalDataEnum.HomingSwitch);
                enumEntries.Add("Enum_TraceDigitalDataEnum_EncoderIndexPulse", (int)TraceDigitalDataEnum.EncoderIndexPulse);
                EnumEntries = enumEntries;
            }

            public TraceDigitalDataT(TraceDigitalDataT source)
                : base(source)
            {
            }

            protected TraceDigitalDataT(TraceDigitalDataT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TraceDigitalDataEnum Value
            {
                get { return (TraceDigitalDataEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TraceTriggerEdgesT : IntVar
        {
            public TraceTriggerEdgesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceTriggerEdgesEnum_InvalidEnumEntry", (int)TraceTriggerEdgesEnum.InvalidEnumEntry);
                enumEntries.Add("Enum_TraceTriggerEdgesEnum_Rising", (int)TraceTriggerEdgesEnum.Rising);
                enumEntries.Add("Enum_TraceTriggerEdgesEnum_Trailing", (int)TraceTriggerEdgesEnum.Trailing);
                enumEntries.Add("Enum_TraceTriggerEdgesEnum_Both", (int)TraceTriggerEdgesEnum.Both);
                EnumEntries = enumEntries;
            }

            public TraceTriggerEdgesT(TraceTriggerEdgesT source)
                : base(source)
            {
            }

            protected TraceTriggerEdgesT(TraceTriggerEdgesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TraceTriggerEdgesEnum Value
            {
                get { return (TraceTriggerEdgesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TraceTriggerModesT : IntVar
        {
            public TraceTriggerModesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceTriggerModesEnum_Single", (int)TraceTriggerModesEnum.Single);
                enumEntries.Add("Enum_TraceTriggerModesEnum_Cyclic", (int)TraceTriggerModesEnum.Cyclic);
                enumEntries.Add("Enum_TraceTriggerModesEnum_Normal", (int)TraceTriggerModesEnum.Normal);
                EnumEntries = enumEntries;
            }

            public TraceTriggerModesT(TraceTriggerModesT source)
                : base(source)
            {
            }

            protected TraceTriggerModesT(TraceTriggerModesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TraceTriggerModesEnum Value
            {
                get { return (TraceTriggerModesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TraceNumericDataT : IntVar
        {
            public TraceNumericDataT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceNumericDataEnum_Inactive", (int)TraceNumericDataEnum.Inactive);
                enumEntries.Add("Enum_TraceNumericDataEnum_PositionActual", (int)TraceNumericDataEnum.PositionActual);
                enumEntries.Add("Enum_TraceNumericDataEnum_PositionSetpoint", (int)TraceNumericDataEnum.PositionSetpoint);
                enumEntries.Add("Enum_TraceNumericDataEnum_FollowingError", (int)TraceNumericDataEnum.FollowingError);
                enumEntries.Add("Enum_TraceNumericDataEnum_VelocityActual", (int)TraceNumericDataEnum.VelocityActual);
                enumEntries.Add("Enum_TraceNumericDataEnum_VelocitySetpoint", (int)TraceNumericDataEnum.VelocitySetpoint);
                enumEntries.Add("Enum_TraceNumericDataEnum_DeviationVelocity", (int)TraceNumericDataEnum.DeviationVelocity);
                enumEntries.Add("Enum_TraceNumericDataEnum_VelocitySetpointTrajectoryGenerator", (int)TraceNumericDataEnum.VelocitySetpointTrajectoryGenerator);
                enumEntries.Add("Enum_TraceNumericDataEnum_AccelerationSetpoint", (int)TraceNumericDataEnum.AccelerationSetpoint);
                enumEntries.Add("Enum_TraceNumericDataEnum_MotorCurrentActual", (int)TraceNumericDataEnum.MotorCurrentActual);
                enumEntries.Add("Enum_TraceNumericDataEnum_MotorCurrentSetpoint", (int)TraceNumericDataEnum.MotorCurrentSetpoint);
                enumEntries.Add("Enum_TraceNumericDataEnum_DeviationMotorCurrent", (int)TraceNumericDataEnum.DeviationMotorCurrent);
                enumEntries.Add("Enum_TraceNumericDataEnum_ForceActual", (int)TraceNumericDataEnum.ForceActual);
                enumEntries.Add("Enum_TraceNumericDataEnum_ForceSetpoint", (int)TraceNumericDataEnum.ForceSetpoint);
                enumEntries.Add("Enum_TraceNumericDataEnum_DeviationForce", (int)TraceNumericDataEnum.DeviationForce);
                enumEntries.Add("Enum_TraceNumericDataEnum_IntermediateCircuitVoltage", (int)TraceNumericDataEnum.IntermediateCircuitVoltage);
                enumEntries.Add("Enum_TraceNumericDataEnum_PowerStageTemperature", (int)TraceNumericDataEnum.PowerStageTemperature);
                enumEntries.Add("Enum_TraceNumericDataEnum_RecordNumberActual", (int)TraceNumericDataEnum.RecordNumberActual);
                enumEntries.Add("Enum_TraceNumericDataEnum_RecordNumberSetpoint", (int)TraceNumericDataEnum.RecordNumberSetpoint);
                enumEntries.Add("Enum_TraceNumericDataEnum_ErrorActual", (int)TraceNumericDataEnum.ErrorActual);
                enumEntries.Add("Enum_TraceNumericDataEnum_WarningActual", (int)TraceNumericDataEnum.WarningActual);
                enumEntries.Add("Enum_TraceNumericDataEnum_I2TLevel", (int)TraceNumericDataEnum.I2TLevel);
                enumEntries.Add("Enum_TraceNumericDataEnum_OperationMode", (int)TraceNumericDataEnum.OperationMode);
                enumEntries.Add("Enum_TraceNumericDataEnum_PositionActualM1", (int)TraceNumericDataEnum.PositionActualM1);
                enumEntries.Add("Enum_TraceNumericDataEnum_PositionActualM2", (int)TraceNumericDataEnum.PositionActualM2);
                enumEntries.Add("Enum_TraceNumericDataEnum_PositionSetpointM1", (int)TraceNumericDataEnum.PositionSetpointM1);
                enumEntries.Add("Enum_TraceNumericDataEnum_PositionSetpointM2", (int)TraceNumericDataEnum.PositionSetpointM2);
                enumEntries.Add("Enum_TraceNumericDataEnum_FollowingErrorM1", (int)TraceNumericDataEnum.FollowingErrorM1);
                enumEntries.Add("Enum_TraceNumericDataEnum_FollowingErrorM2", (int)TraceNumericDataEnum.FollowingErrorM2);
                enumEntries.Add("Enum_TraceNumericDataEnum_PositionActualX", (int)TraceNumericDataEnum.PositionActualX);
                enumEntries.Add("Enum_TraceNumericDataEnum_PositionActualY", (int)TraceNumericDataEnum.PositionActualY);
                enumEntries.Add("Enum_TraceNumericDataEnum_PositionSetpointX", (int)TraceNumericDataEnum.PositionSetpointX);
                enumEntries.Add("Enum_TraceNumericDataEnum_PositionSetpointY", (int)TraceNumericDataEnum.PositionSetpointY);
                enumEntries.Add("Enum_TraceNumericDataEnum_VelocityActualM1", (int)TraceNumericDataEnum.VelocityActualM1);
                enumEntries.Add("Enum_TraceNumericDataEnum_VelocityActualM2", (int)TraceNumericDataEnum.VelocityActualM2);
                enumEntries.Add("Enum_TraceNumericDataEnum_VelocitySetpointM1", (int)TraceNumericDataEnum.VelocitySetpointM1);
                enumEntries.Add("Enum_TraceNumericDataEnum_VelocitySetpointM2", (int)TraceNumericDataEnum.VelocitySetpointM2);
                enumEntries.Add("Enum_TraceNumericDataEnum_DeviationVelocityM1", (int)TraceNumericDataEnum.DeviationVelocityM1);
                enumEntries.Add("Enum_TraceNumericDataEnum_DeviationVelocityM2", (int)TraceNumericDataEnum.DeviationVelocityM2);
                enumEntries.Add("Enum_TraceNumericDataEnum_VelocitySetpointTrajectoryGeneratorM1", (int)TraceNumericDataEnum.VelocitySetpointTrajectoryGeneratorM1);
                enumEntries.Add("Enum_TraceNumericDataEnum_VelocitySetpointTrajectoryGeneratorM2", (int)TraceNumericDataEnum.VelocitySetpointTrajectoryGeneratorM2);
                enumEntries.Add("Enum_TraceNumericDataEnum_AccelerationSetpointM1", (int)TraceNumericDataEnum.AccelerationSetpointM1);
                enumEntries.Add("Enum_TraceNumericDataEnum_AccelerationSetpointM2", (int)TraceNumericDataEnum.AccelerationSetpointM2);
                enumEntries.Add("Enum_TraceNumericDataEnum_MotorCurrentActualM1", (int)TraceNumericDataEnum.MotorCurrentActualM1);
                enumEntries.Add("Enum_TraceNumericDataEnum_MotorCurrentActualM2", (int)TraceNumericDataEnum.MotorCurrentActualM2);
                enumEntries.Add("Enum_TraceNumericDataEnum_MotorCurrentSetpointM1", (int)TraceNumericDataEnum.MotorCurrentSetpointM1);
                enumEntries.Add("Enum_TraceNumericDataEnum_MotorCurrentSetpointM2", (int)TraceNumericDataEnum.MotorCurrentSetpointM2);
                enumEntries.Add("Enum_TraceNumericDataEnum_DeviationMotorCurrentM1", (int)TraceNumericDataEnum.DeviationMotorCurrentM1);
                enumEntries.Add("Enum_TraceNumericDataEnum_DeviationMotorCurrentM2", (int)TraceNumericDataEnum.DeviationMotorCurrentM2);
                EnumEntries = enumEntries;
            }

            public TraceNumericDataT(TraceNumericDataT source)
                : base(source)
            {
            }

            protected TraceNumericDataT(TraceNumericDataT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TraceNumericDataEnum Value
            {
                get { return (TraceNumericDataEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class ConnectionStatusT : IntVar
        {
            public ConnectionStatusT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ConnectionStatusEnum_Active", (int)ConnectionStatusEnum.Active);
                enumEntries.Add("Enum_ConnectionStatusEnum_Passive", (int)ConnectionStatusEnum.Passive);
                enumEntries.Add("Enum_ConnectionStatusEnum_NOT_COMPATIBLE", (int)ConnectionStatusEnum.NOT_COMPATIBLE);
                EnumEntries = enumEntries;
            }

            public ConnectionStatusT(ConnectionStatusT source)
                : base(source)
            {
            }

            protected ConnectionStatusT(ConnectionStatusT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ConnectionStatusEnum Value
            {
                get { return (ConnectionStatusEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class RestartParametersT : IntVar
        {
            public RestartParametersT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_RestartParametersEnum_None", (int)RestartParametersEnum.None);
                enumEntries.Add("Enum_RestartParametersEnum_ControlInterface", (int)RestartParametersEnum.ControlInterface);
                enumEntries.Add("Enum_RestartParametersEnum_CanOpenBaudrate", (int)RestartParametersEnum.CanOpenBaudrate);
                enumEntries.Add("Enum_RestartParametersEnum_CanOpenNodeId", (int)RestartParametersEnum.CanOpenNodeId);
                enumEntries.Add("Enum_RestartParametersEnum_Profile", (int)RestartParametersEnum.Profile);
                enumEntries.Add("Enum_RestartParametersEnum_ModbusTimeout", (int)RestartParametersEnum.ModbusTimeout);
                enumEntries.Add("Enum_RestartParametersEnum_ModbusPort", (int)RestartParametersEnum.ModbusPort);
                enumEntries.Add("Enum_RestartParametersEnum_ErrorManagement", (int)RestartParametersEnum.ErrorManagement);
                EnumEntries = enumEntries;
            }

            public RestartParametersT(RestartParametersT source)
                : base(source)
            {
            }

            protected RestartParametersT(RestartParametersT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new RestartParametersEnum Value
            {
                get { return (RestartParametersEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypePositionManualMoveLimitedT : TypePositionT
        {
            public TypePositionManualMoveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionManualMoveLimitedT(TypePositionManualMoveLimitedT source)
                : base(source)
            {
            }

            protected TypePositionManualMoveLimitedT(TypePositionManualMoveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Relative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Relative.Maximum}", "ErrorProvider_ValidPositionManualMove", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypePositionXManualMoveLimitedT : TypePositionT
        {
            public TypePositionXManualMoveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionXManualMoveLimitedT(TypePositionXManualMoveLimitedT source)
                : base(source)
            {
            }

            protected TypePositionXManualMoveLimitedT(TypePositionXManualMoveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.RelativeX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RelativeX.Maximum}", "ErrorProvider_ValidPositionManualMove", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypePositionYManualMoveLimitedT : TypePositionT
        {
            public TypePositionYManualMoveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionYManualMoveLimitedT(TypePositionYManualMoveLimitedT source)
                : base(source)
            {
            }

            protected TypePositionYManualMoveLimitedT(TypePositionYManualMoveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.RelativeY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RelativeY.Maximum}", "ErrorProvider_ValidPositionManualMove", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypeVelocityManualMoveLimitedT : TypeVelocityT
        {
            public TypeVelocityManualMoveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityManualMoveLimitedT(TypeVelocityManualMoveLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityManualMoveLimitedT(TypeVelocityManualMoveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", "ErrorProvider_ValidVelocityManualMove", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class MotionModeT : IntVar
        {
            public MotionModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_MotionModeEnum_None", (int)MotionModeEnum.None);
                enumEntries.Add("Enum_MotionModeEnum_Homing", (int)MotionModeEnum.Homing);
                enumEntries.Add("Enum_MotionModeEnum_Positioning", (int)MotionModeEnum.Positioning);
                enumEntries.Add("Enum_MotionModeEnum_DemoSequence", (int)MotionModeEnum.DemoSequence);
                enumEntries.Add("Enum_MotionModeEnum_Jogging", (int)MotionModeEnum.Jogging);
                enumEntries.Add("Enum_MotionModeEnum_MovingManual", (int)MotionModeEnum.MovingManual);
                EnumEntries = enumEntries;
            }

            public MotionModeT(MotionModeT source)
                : base(source)
            {
            }

            protected MotionModeT(MotionModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new MotionModeEnum Value
            {
                get { return (MotionModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class LinearMeasurementsT : IntVar
        {
            public LinearMeasurementsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_LinearMeasurementsEnum_Metric", (int)LinearMeasurementsEnum.Metric);
                enumEntries.Add("Enum_LinearMeasurementsEnum_Inch", (int)LinearMeasurementsEnum.Inch);
                EnumEntries = enumEntries;
            }

            public LinearMeasurementsT(LinearMeasurementsT source)
                : base(source)
            {
            }

            protected LinearMeasurementsT(LinearMeasurementsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new LinearMeasurementsEnum Value
            {
                get { return (LinearMeasurementsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class RotativeMeasurementsT : IntVar
        {
            public RotativeMeasurementsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_RotativeMeasurementsEnum_InvalidEnumEntry", (int)RotativeMeasurementsEnum.InvalidEnumEntry);
                enumEntries.Add("Enum_RotativeMeasurementsEnum_Revolutions", (int)RotativeMeasurementsEnum.Revolutions);
                enumEntries.Add("Enum_RotativeMeasurementsEnum_Degree", (int)RotativeMeasurementsEnum.Degree);
                enumEntries.Add("Enum_RotativeMeasurementsEnum_Angular", (int)RotativeMeasurementsEnum.Angular);
                enumEntries.Add("Enum_RotativeMeasurementsEnum_AngularInSeconds", (int)RotativeMeasurementsEnum.AngularInSeconds);
                enumEntries.Add("Enum_RotativeMeasurementsEnum_Direction_Revolutions_Gear", (int)RotativeMeasurementsEnum.Direction_Revolutions_Gear);
                EnumEntries = enumEntries;
            }

            public RotativeMeasurementsT(RotativeMeasurementsT source)
                : base(source)
            {
            }

            protected RotativeMeasurementsT(RotativeMeasurementsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new RotativeMeasurementsEnum Value
            {
                get { return (RotativeMeasurementsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class NetworkIpModeT : IntVar
        {
            public NetworkIpModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_NetworkIpModeEnum_DhcpServer", (int)NetworkIpModeEnum.DhcpServer);
                enumEntries.Add("Enum_NetworkIpModeEnum_DhcpClient", (int)NetworkIpModeEnum.DhcpClient);
                enumEntries.Add("Enum_NetworkIpModeEnum_ConstantIp", (int)NetworkIpModeEnum.ConstantIp);
                EnumEntries = enumEntries;
            }

            public NetworkIpModeT(NetworkIpModeT source)
                : base(source)
            {
            }

            protected NetworkIpModeT(NetworkIpModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new NetworkIpModeEnum Value
            {
                get { return (NetworkIpModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeIpAddressT : UIntVar
        {
            public TypeIpAddressT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeIpAddressT(TypeIpAddressT source)
                : base(source)
            {
            }

            protected TypeIpAddressT(TypeIpAddressT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeFollowingSetT : IntVar
        {
            public TypeFollowingSetT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeFollowingSetT(TypeFollowingSetT source)
                : base(source)
            {
            }

            protected TypeFollowingSetT(TypeFollowingSetT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeGainT : DoubleVar
        {
            public TypeGainT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeGainT(TypeGainT source)
                : base(source)
            {
            }

            protected TypeGainT(TypeGainT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeI2TLevelT : DoubleVar
        {
            public TypeI2TLevelT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeI2TLevelT(TypeI2TLevelT source)
                : base(source)
            {
            }

            protected TypeI2TLevelT(TypeI2TLevelT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeRecordNumberT : IntVar
        {
            public TypeRecordNumberT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeRecordNumberT(TypeRecordNumberT source)
                : base(source)
            {
            }

            protected TypeRecordNumberT(TypeRecordNumberT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeTemperatureT : DoubleVar
        {
            public TypeTemperatureT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeTemperatureT(TypeTemperatureT source)
                : base(source)
            {
            }

            protected TypeTemperatureT(TypeTemperatureT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeErrorT : IntVar
        {
            public TypeErrorT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeErrorT(TypeErrorT source)
                : base(source)
            {
            }

            protected TypeErrorT(TypeErrorT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class ModeOfOperationT : IntVar
        {
            public ModeOfOperationT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ModeOfOperationEnum_None", (int)ModeOfOperationEnum.None);
                enumEntries.Add("Enum_ModeOfOperationEnum_Position", (int)ModeOfOperationEnum.Position);
                enumEntries.Add("Enum_ModeOfOperationEnum_Velocity", (int)ModeOfOperationEnum.Velocity);
                enumEntries.Add("Enum_ModeOfOperationEnum_Torque", (int)ModeOfOperationEnum.Torque);
                enumEntries.Add("Enum_ModeOfOperationEnum_Homing", (int)ModeOfOperationEnum.Homing);
                enumEntries.Add("Enum_ModeOfOperationEnum_InterpolatedPositioning", (int)ModeOfOperationEnum.InterpolatedPositioning);
                enumEntries.Add("Enum_ModeOfOperationEnum_JoggingPositive", (int)ModeOfOperationEnum.JoggingPositive);
                enumEntries.Add("Enum_ModeOfOperationEnum_JoggingNegative", (int)ModeOfOperationEnum.JoggingNegative);
                enumEntries.Add("Enum_ModeOfOperationEnum_JoggingPositiveY", (int)ModeOfOperationEnum.JoggingPositiveY);
                enumEntries.Add("Enum_ModeOfOperationEnum_JoggingNegativeY", (int)ModeOfOperationEnum.JoggingNegativeY);
                enumEntries.Add("Enum_ModeOfOperationEnum_JoggingNegativeX", (int)ModeOfOperationEnum.JoggingNegativeX);
                enumEntries.Add("Enum_ModeOfOperationEnum_JoggingPositiveX", (int)ModeOfOperationEnum.JoggingPositiveX);
                EnumEntries = enumEntries;
            }

            public ModeOfOperationT(ModeOfOperationT source)
                : base(source)
            {
            }

            protected ModeOfOperationT(ModeOfOperationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ModeOfOperationEnum Value
            {
                get { return (ModeOfOperationEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TraceStatesT : IntVar
        {
            public TraceStatesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceStatesEnum_Init", (int)TraceStatesEnum.Init);
                enumEntries.Add("Enum_TraceStatesEnum_Idle", (int)TraceStatesEnum.Idle);
                enumEntries.Add("Enum_TraceStatesEnum_Start", (int)TraceStatesEnum.Start);
                enumEntries.Add("Enum_TraceStatesEnum_Pretrigger", (int)TraceStatesEnum.Pretrigger);
                enumEntries.Add("Enum_TraceStatesEnum_Running", (int)TraceStatesEnum.Running);
                enumEntries.Add("Enum_TraceStatesEnum_WriteData", (int)TraceStatesEnum.WriteData);
                enumEntries.Add("Enum_TraceStatesEnum_Finish", (int)TraceStatesEnum.Finish);
                enumEntries.Add("Enum_TraceStatesEnum_GetData", (int)TraceStatesEnum.GetData);
                enumEntries.Add("Enum_TraceStatesEnum_ResetMemory", (int)TraceStatesEnum.ResetMemory);
                enumEntries.Add("Enum_TraceStatesEnum_Error", (int)TraceStatesEnum.Error);
                EnumEntries = enumEntries;
            }

            public TraceStatesT(TraceStatesT source)
                : base(source)
            {
            }

            protected TraceStatesT(TraceStatesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TraceStatesEnum Value
            {
                get { return (TraceStatesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeGainLimitedT : TypeGainT
        {
            public TypeGainLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeGainLimitedT(TypeGainLimitedT source)
                : base(source)
            {
            }

            protected TypeGainLimitedT(TypeGainLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Gain.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Gain.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }

        public class TypeTimeFineT : DoubleVar
        {
            public TypeTimeFineT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeTimeFineT(TypeTimeFineT source)
                : base(source)
            {
            }

            protected TypeTimeFineT(TypeTimeFineT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeTimeFineLimitedT : TypeTimeFineT
        {
            public TypeTimeFineLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeFineLimitedT(TypeTimeFineLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeFineLimitedT(TypeTimeFineLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }

        public class ClosedLoopDataModesT : IntVar
        {
            public ClosedLoopDataModesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ClosedLoopDataModesEnum_Default", (int)ClosedLoopDataModesEnum.Default);
                enumEntries.Add("Enum_ClosedLoopDataModesEnum_Calculated", (int)ClosedLoopDataModesEnum.Calculated);
                enumEntries.Add("Enum_ClosedLoopDataModesEnum_NotSupported", (int)ClosedLoopDataModesEnum.NotSupported);
                enumEntries.Add("Enum_ClosedLoopDataModesEnum_Optimized", (int)ClosedLoopDataModesEnum.Optimized);
                enumEntries.Add("Enum_ClosedLoopDataModesEnum_Uploaded", (int)ClosedLoopDataModesEnum.Uploaded);
                enumEntries.Add("Enum_ClosedLoopDataModesEnum_InvalidValues", (int)ClosedLoopDataModesEnum.InvalidValues);
                EnumEntries = enumEntries;
            }

            public ClosedLoopDataModesT(ClosedLoopDataModesT source)
                : base(source)
            {
            }

            protected ClosedLoopDataModesT(ClosedLoopDataModesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ClosedLoopDataModesEnum Value
            {
                get { return (ClosedLoopDataModesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeVelocityClosedLoopLimitedT : TypeVelocityT
        {
            public TypeVelocityClosedLoopLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityClosedLoopLimitedT(TypeVelocityClosedLoopLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityClosedLoopLimitedT(TypeVelocityClosedLoopLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }

        public class TypeTimeFineActualVelocityFilterLimitedT : TypeTimeFineT
        {
            public TypeTimeFineActualVelocityFilterLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeFineActualVelocityFilterLimitedT(TypeTimeFineActualVelocityFilterLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeFineActualVelocityFilterLimitedT(TypeTimeFineActualVelocityFilterLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.ActualVelocityFilter.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.ActualVelocityFilter.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }

        public class ErrorTypesT : IntVar
        {
            public ErrorTypesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ErrorTypesEnum_Error", (int)ErrorTypesEnum.Error);
                enumEntries.Add("Enum_ErrorTypesEnum_Warning", (int)ErrorTypesEnum.Warning);
                enumEntries.Add("Enum_ErrorTypesEnum_Ignore", (int)ErrorTypesEnum.Ignore);
                enumEntries.Add("Enum_ErrorTypesEnum_Message", (int)ErrorTypesEnum.Message);
                EnumEntries = enumEntries;
            }

            public ErrorTypesT(ErrorTypesT source)
                : base(source)
            {
            }

            protected ErrorTypesT(ErrorTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ErrorTypesEnum Value
            {
                get { return (ErrorTypesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class MotionEndOptionsT : IntVar
        {
            public MotionEndOptionsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_MotionEndOptionsEnum_InvalidEnumEntry", (int)MotionEndOptionsEnum.InvalidEnumEntry);
                enumEntries.Add("Enum_MotionEndOptionsEnum_NoRamp", (int)MotionEndOptionsEnum.NoRamp);
                enumEntries.Add("Enum_MotionEndOptionsEnum_QSBrakeRamp", (int)MotionEndOptionsEnum.QSBrakeRamp);
                enumEntries.Add("Enum_MotionEndOptionsEnum_BrakeRamp", (int)MotionEndOptionsEnum.BrakeRamp);
                enumEntries.Add("Enum_MotionEndOptionsEnum_PositioningEnd", (int)MotionEndOptionsEnum.PositioningEnd);
                enumEntries.Add("Enum_MotionEndOptionsEnum_OutputStageActiveStopActive", (int)MotionEndOptionsEnum.OutputStageActiveStopActive);
                enumEntries.Add("Enum_MotionEndOptionsEnum_OutputStageActiveStopInactive", (int)MotionEndOptionsEnum.OutputStageActiveStopInactive);
                enumEntries.Add("Enum_MotionEndOptionsEnum_Powerless", (int)MotionEndOptionsEnum.Powerless);
                enumEntries.Add("Enum_MotionEndOptionsEnum_QuickStop", (int)MotionEndOptionsEnum.QuickStop);
                enumEntries.Add("Enum_MotionEndOptionsEnum_StopRamp", (int)MotionEndOptionsEnum.StopRamp);
                enumEntries.Add("Enum_MotionEndOptionsEnum_HaltStandstill", (int)MotionEndOptionsEnum.HaltStandstill);
                enumEntries.Add("Enum_MotionEndOptionsEnum_OnlyWarning", (int)MotionEndOptionsEnum.OnlyWarning);
                EnumEntries = enumEntries;
            }

            public MotionEndOptionsT(MotionEndOptionsT source)
                : base(source)
            {
            }

            protected MotionEndOptionsT(MotionEndOptionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new MotionEndOptionsEnum Value
            {
                get { return (MotionEndOptionsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypePositionRecordMaximumDistanceLimitedT : TypePositionT
        {
            public TypePositionRecordMaximumDistanceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionRecordMaximumDistanceLimitedT(TypePositionRecordMaximumDistanceLimitedT source)
                : base(source)
            {
            }

            protected TypePositionRecordMaximumDistanceLimitedT(TypePositionRecordMaximumDistanceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Messages.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Messages.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible}", true, calcFactory));
            }
        }

        public class TypeForceRecordLimitedT : TypeForceT
        {
            public TypeForceRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceRecordLimitedT(TypeForceRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeForceRecordLimitedT(TypeForceRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible} & ({parent.parent.Type} != 0x30) & ({parent.parent.Type} != 0x38)", true, calcFactory));
            }
        }

        public class TypeForceRecordMessageLimitedT : TypeForceT
        {
            public TypeForceRecordMessageLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceRecordMessageLimitedT(TypeForceRecordMessageLimitedT source)
                : base(source)
            {
            }

            protected TypeForceRecordMessageLimitedT(TypeForceRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.parent.Visible}", true, calcFactory));
            }
        }

        public class TypeTimeRecordMessageLimitedT : TypeTimeT
        {
            public TypeTimeRecordMessageLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeRecordMessageLimitedT(TypeTimeRecordMessageLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeRecordMessageLimitedT(TypeTimeRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.parent.Visible}", true, calcFactory));
            }
        }

        public class TypePositionRecordMessageLimitedT : TypePositionT
        {
            public TypePositionRecordMessageLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionRecordMessageLimitedT(TypePositionRecordMessageLimitedT source)
                : base(source)
            {
            }

            protected TypePositionRecordMessageLimitedT(TypePositionRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.parent.Visible}", true, calcFactory));
            }
        }

        public class TypeVelocityRecordMessageLimitedT : TypeVelocityT
        {
            public TypeVelocityRecordMessageLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityRecordMessageLimitedT(TypeVelocityRecordMessageLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityRecordMessageLimitedT(TypeVelocityRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.UserNegative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.UserNegative.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.parent.Visible}", true, calcFactory));
            }
        }

        public class SetSequenceConditionsT : IntVar
        {
            public SetSequenceConditionsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_SetSequenceConditionsEnum_Inactive", (int)SetSequenceConditionsEnum.Inactive);
                enumEntries.Add("Enum_SetSequenceConditionsEnum_MCActive", (int)SetSequenceConditionsEnum.MCActive);
                enumEntries.Add("Enum_SetSequenceConditionsEnum_PositionComparatorActive", (int)SetSequenceConditionsEnum.PositionComparatorActive);
                enumEntries.Add("Enum_SetSequenceConditionsEnum_VelocityComparatorActive", (int)SetSequenceConditionsEnum.VelocityComparatorActive);
                enumEntries.Add("Enum_SetSequenceConditionsEnum_ForceComparatorActive", (int)SetSequenceConditionsEnum.ForceComparatorActive);
                enumEntries.Add("Enum_SetSequenceConditionsEnum_TimeComparatorActive", (int)SetSequenceConditionsEnum.TimeComparatorActive);
                enumEntries.Add("Enum_SetSequenceConditionsEnum_Disabled", (int)SetSequenceConditionsEnum.Disabled);
                EnumEntries = enumEntries;
            }

            public SetSequenceConditionsT(SetSequenceConditionsT source)
                : base(source)
            {
            }

            protected SetSequenceConditionsT(SetSequenceConditionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new SetSequenceConditionsEnum Value
            {
                get { return (SetSequenceConditionsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeEndVelocityRecordLimitedT : TypeVelocityT
        {
            public TypeEndVelocityRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeEndVelocityRecordLimitedT(TypeEndVelocityRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeEndVelocityRecordLimitedT(TypeEndVelocityRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= 0 & {this} <= {parent.parent.Velocity}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible} & (({parent.parent.Type} == 0x10)|({parent.parent.Type} == 0x11) | ({parent.parent.Type} == 0x12 ))", true, calcFactory));
            }
        }

        public class TypeFollowingSetLimitedT : TypeFollowingSetT
        {
            public TypeFollowingSetLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeFollowingSetLimitedT(TypeFollowingSetLimitedT source)
                : base(source)
            {
            }

            protected TypeFollowingSetLimitedT(TypeFollowingSetLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.FollowingSet.Minimum} & {this} <= {CmmoBase.Runtime.Limits.FollowingSet.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible} & {parent.Condition} > 0", true, calcFactory));
            }
        }

        public class TypeTimeRecordLimitedT : TypeTimeT
        {
            public TypeTimeRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeRecordLimitedT(TypeTimeRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeRecordLimitedT(TypeTimeRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible}", true, calcFactory));
            }
        }

        public class TypeJerkRecordLimitedT : TypeJerkT
        {
            public TypeJerkRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeJerkRecordLimitedT(TypeJerkRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeJerkRecordLimitedT(TypeJerkRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Jerk.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Jerk.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.Visible}", true, calcFactory));
            }
        }

        public class TypeJerkT : DoubleVar
        {
            public TypeJerkT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeJerkT(TypeJerkT source)
                : base(source)
            {
            }

            protected TypeJerkT(TypeJerkT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeJerkLimitedT : TypeJerkT
        {
            public TypeJerkLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeJerkLimitedT(TypeJerkLimitedT source)
                : base(source)
            {
            }

            protected TypeJerkLimitedT(TypeJerkLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Jerk.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Jerk.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypeMassRecordLimitedT : TypeMassT
        {
            public TypeMassRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeMassRecordLimitedT(TypeMassRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeMassRecordLimitedT(TypeMassRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Mass.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Mass.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible}", true, calcFactory));
            }
        }

        public class TypePositionXRecordLimitedT : TypePositionT
        {
            public TypePositionXRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionXRecordLimitedT(TypePositionXRecordLimitedT source)
                : base(source)
            {
            }

            protected TypePositionXRecordLimitedT(TypePositionXRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.AbsoluteX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AbsoluteX.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({parent.Type} == 0x10)", true, calcFactory));
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.RelativeX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RelativeX.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & (({parent.Type} == 0x11) | ({parent.Type} == 0x12 ))", true, calcFactory));
            }
        }

        public class TypePositionYRecordLimitedT : TypePositionT
        {
            public TypePositionYRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionYRecordLimitedT(TypePositionYRecordLimitedT source)
                : base(source)
            {
            }

            protected TypePositionYRecordLimitedT(TypePositionYRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.AbsoluteY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AbsoluteY.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & ({parent.Type} == 0x10)", true, calcFactory));
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.RelativeY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RelativeY.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & (({parent.Type} == 0x11) | ({parent.Type} == 0x12 ))", true, calcFactory));
            }
        }

        public class TypePositionAbsoluteXLimitedT : TypePositionT
        {
            public TypePositionAbsoluteXLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionAbsoluteXLimitedT(TypePositionAbsoluteXLimitedT source)
                : base(source)
            {
            }

            protected TypePositionAbsoluteXLimitedT(TypePositionAbsoluteXLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.AbsoluteX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AbsoluteX.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypePositionAbsoluteYLimitedT : TypePositionT
        {
            public TypePositionAbsoluteYLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionAbsoluteYLimitedT(TypePositionAbsoluteYLimitedT source)
                : base(source)
            {
            }

            protected TypePositionAbsoluteYLimitedT(TypePositionAbsoluteYLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.AbsoluteY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AbsoluteY.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypePositionFollowingErrorLimitedT : TypePositionT
        {
            public TypePositionFollowingErrorLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionFollowingErrorLimitedT(TypePositionFollowingErrorLimitedT source)
                : base(source)
            {
            }

            protected TypePositionFollowingErrorLimitedT(TypePositionFollowingErrorLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.FollowingError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.FollowingError.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypePositionMessagesLimitedT : TypePositionT
        {
            public TypePositionMessagesLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionMessagesLimitedT(TypePositionMessagesLimitedT source)
                : base(source)
            {
            }

            protected TypePositionMessagesLimitedT(TypePositionMessagesLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Messages.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Messages.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypePositionStandstillWarningLimitedT : TypePositionT
        {
            public TypePositionStandstillWarningLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionStandstillWarningLimitedT(TypePositionStandstillWarningLimitedT source)
                : base(source)
            {
            }

            protected TypePositionStandstillWarningLimitedT(TypePositionStandstillWarningLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Messages.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Messages.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        public class TypePositionTraceLimitedT : TypePositionT
        {
            public TypePositionTraceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionTraceLimitedT(TypePositionTraceLimitedT source)
                : base(source)
            {
            }

            protected TypePositionTraceLimitedT(TypePositionTraceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Trace.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeVelocityRecordLimitedT : TypeVelocityT
        {
            public TypeVelocityRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityRecordLimitedT(TypeVelocityRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityRecordLimitedT(TypeVelocityRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // 162's validator, on the velocity of the record itself (162's stands in the record's basic data)
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.Visible} & ({parent.Type} != 0x20) & ({parent.Type} != 0x28)", true, calcFactory));
            }
        }

        public class TypeVelocityTraceLimitedT : TypeVelocityT
        {
            public TypeVelocityTraceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityTraceLimitedT(TypeVelocityTraceLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityTraceLimitedT(TypeVelocityTraceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        public class TypeVelocityUserNegativeLimitedT : TypeVelocityT
        {
            public TypeVelocityUserNegativeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityUserNegativeLimitedT(TypeVelocityUserNegativeLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityUserNegativeLimitedT(TypeVelocityUserNegativeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.UserNegative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.UserNegative.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }


        public class WorkspaceXItemsT : IntVar
        {
            public WorkspaceXItemsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_WorkspaceXItemsEnum_InvalidEnumEntry", (int)WorkspaceXItemsEnum.InvalidEnumEntry);
                enumEntries.Add("Enum_WorkspaceXItemsEnum_Entry100", (int)WorkspaceXItemsEnum.Entry100);
                enumEntries.Add("Enum_WorkspaceXItemsEnum_Entry150", (int)WorkspaceXItemsEnum.Entry150);
                enumEntries.Add("Enum_WorkspaceXItemsEnum_Entry200", (int)WorkspaceXItemsEnum.Entry200);
                enumEntries.Add("Enum_WorkspaceXItemsEnum_Entry260", (int)WorkspaceXItemsEnum.Entry260);
                enumEntries.Add("Enum_WorkspaceXItemsEnum_Entry300", (int)WorkspaceXItemsEnum.Entry300);
                enumEntries.Add("Enum_WorkspaceXItemsEnum_Entry360", (int)WorkspaceXItemsEnum.Entry360);
                enumEntries.Add("Enum_WorkspaceXItemsEnum_Entry400", (int)WorkspaceXItemsEnum.Entry400);
                enumEntries.Add("Enum_WorkspaceXItemsEnum_Entry460", (int)WorkspaceXItemsEnum.Entry460);
                enumEntries.Add("Enum_WorkspaceXItemsEnum_Entry500", (int)WorkspaceXItemsEnum.Entry500);
                enumEntries.Add("Enum_WorkspaceXItemsEnum_Entry700", (int)WorkspaceXItemsEnum.Entry700);
                enumEntries.Add("Enum_WorkspaceXItemsEnum_Userdef", (int)WorkspaceXItemsEnum.Userdef);
                EnumEntries = enumEntries;
            }

            public WorkspaceXItemsT(WorkspaceXItemsT source)
                : base(source)
            {
            }

            protected WorkspaceXItemsT(WorkspaceXItemsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new WorkspaceXItemsEnum Value
            {
                get { return (WorkspaceXItemsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class WorkspaceYItemsT : IntVar
        {
            public WorkspaceYItemsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_WorkspaceYItemsEnum_InvalidEnumEntry", (int)WorkspaceYItemsEnum.InvalidEnumEntry);
                enumEntries.Add("Enum_WorkspaceYItemsEnum_Entry110", (int)WorkspaceYItemsEnum.Entry110);
                enumEntries.Add("Enum_WorkspaceYItemsEnum_Entry160", (int)WorkspaceYItemsEnum.Entry160);
                enumEntries.Add("Enum_WorkspaceYItemsEnum_Entry210", (int)WorkspaceYItemsEnum.Entry210);
                enumEntries.Add("Enum_WorkspaceYItemsEnum_Entry260", (int)WorkspaceYItemsEnum.Entry260);
                enumEntries.Add("Enum_WorkspaceYItemsEnum_Entry310", (int)WorkspaceYItemsEnum.Entry310);
                enumEntries.Add("Enum_WorkspaceYItemsEnum_Entry360", (int)WorkspaceYItemsEnum.Entry360);
                enumEntries.Add("Enum_WorkspaceYItemsEnum_Userdef", (int)WorkspaceYItemsEnum.Userdef);
                EnumEntries = enumEntries;
            }

            public WorkspaceYItemsT(WorkspaceYItemsT source)
                : base(source)
            {
            }

            protected WorkspaceYItemsT(WorkspaceYItemsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new WorkspaceYItemsEnum Value
            {
                get { return (WorkspaceYItemsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        // the CMXH plug-in's controller type codes and axis/motor units (its configuration wizard)
        public enum CmxhControllersEnum
        {
            DIOP = 0,
            DION = 1,
            LNK = 2,
            CMXH_C1_S1__Solitary = 3,
        }

        public enum AxisMotorUnitsEnum
        {
            InvalidEnumEntry = 0,
            EnumAxisMotorUnitEXCM = 1,
        }

        public class CmxhControllersT : IntVar
        {
            public CmxhControllersT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_CmxhControllersEnum_DIOP", (int)CmxhControllersEnum.DIOP);
                enumEntries.Add("Enum_CmxhControllersEnum_DION", (int)CmxhControllersEnum.DION);
                enumEntries.Add("Enum_CmxhControllersEnum_LNK", (int)CmxhControllersEnum.LNK);
                enumEntries.Add("Enum_CmxhControllersEnum_CMXH_C1_S1__Solitary", (int)CmxhControllersEnum.CMXH_C1_S1__Solitary);
                EnumEntries = enumEntries;
            }

            public CmxhControllersT(CmxhControllersT source)
                : base(source)
            {
            }

            protected CmxhControllersT(CmxhControllersT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new CmxhControllersEnum Value
            {
                get { return (CmxhControllersEnum)base.Value; }
                set { base.Value = (int)value; }
            }
        }

        public class AxisMotorUnitsT : IntVar
        {
            public AxisMotorUnitsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_AxisMotorUnitsEnum_InvalidEnumEntry", (int)AxisMotorUnitsEnum.InvalidEnumEntry);
                enumEntries.Add("Enum_AxisMotorUnitsEnum_EnumAxisMotorUnitEXCM", (int)AxisMotorUnitsEnum.EnumAxisMotorUnitEXCM);
                EnumEntries = enumEntries;
            }

            public AxisMotorUnitsT(AxisMotorUnitsT source)
                : base(source)
            {
            }

            protected AxisMotorUnitsT(AxisMotorUnitsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new AxisMotorUnitsEnum Value
            {
                get { return (AxisMotorUnitsEnum)base.Value; }
                set { base.Value = (int)value; }
            }
        }

        public class FaultLocationT : IntVar
        {
            public FaultLocationT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_FaultLocationEnum_Generic", (int)FaultLocationEnum.Generic);
                enumEntries.Add("Enum_FaultLocationEnum_Motor1", (int)FaultLocationEnum.Motor1);
                enumEntries.Add("Enum_FaultLocationEnum_Motor2", (int)FaultLocationEnum.Motor2);
                EnumEntries = enumEntries;
            }

            public FaultLocationT(FaultLocationT source)
                : base(source)
            {
            }

            protected FaultLocationT(FaultLocationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new FaultLocationEnum Value
            {
                get { return (FaultLocationEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }
    }
}
