/*
 * Declares the numeric code sets and the property contracts for the EMCA variable tree, all nested
 * in EMCAVarsT. Each enum gives every member an explicit integer value, so the number, not the
 * declaration order, decides which name a raw integer converts to by cast. Each interface exposes
 * a node's children either as typed variable wrappers such as StringVar, BoolVar or IntVar, or as
 * further nested interfaces, so a caller reaches a leaf by chaining properties, for example
 * Runtime, then Limits, then Position. Every interface ends in a GetVar method that returns an
 * object of the matching class type.
 */
using System;
using System.Collections;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

#pragma warning disable 0105
#pragma warning disable 1591

namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{
    public partial class EMCAVarsT : DrivesVarsT, IEMCAVarsT
    {
        #region Enums

        /// <summary>
        /// Values run without gaps from 0 to 20, so every int in that range names a member, and
        /// Inactive, being 0, is also what an unassigned field of this type holds.
        /// </summary>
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

        public enum FlyingMeasureModeEnum
        {
            Deactivated = 0,
            AfterReadOut = 1,
            Immediately = 2,
        }

        /// <summary>
        /// The only member is 0, so every default-initialised field of this type already equals it,
        /// and any other value cast in lies outside the declared set.
        /// </summary>
        public enum BrakeChopperThresholdsEnum
        {
            EnumBrakeChopperThresholds90V = 0,
        }

        /// <summary>
        /// The underlying type is int, so Invalid is 255 rather than -1; because DIO holds 0, a
        /// field of this type that was never assigned reads as DIO, not Invalid, and an unset state
        /// has to be stored as Invalid explicitly.
        /// </summary>
        public enum BusProtocolsEnum
        {
            Invalid = 0xFF,
            DIO = 0x00,
            TORNETOR = 0x01,
            SVE = 0x02,
            Web = 0x03,
            CO = 0x04,
            PB = 0x05,
            PN = 0x06,
            EC = 0x07,
            EP = 0x08,
            LKP = 0x09,
            MT = 0x0A,
        }

        /// <summary>
        /// Error is 0, so an unassigned value of this type counts as an error rather than as a
        /// warning or as ignored.
        /// </summary>
        public enum ErrorTypesEnum
        {
            Error = 0x00,
            Warning = 0x01,
            Ignore = 0x02,
        }

        public enum MotionModeEnum
        {
            None = 0x00,
            Homing = 0x01,
            Positioning = 0x02,
            DemoSequence = 0x03,
            Jogging = 0x04,
            MovingManual = 0x05,
        }

        /// <summary>
        /// The values are signed and not contiguous: the jogging modes are negative (-3 and -4),
        /// and 2 and 5 are unused, so casting 2 gives a value that Enum.IsDefined rejects and that
        /// ToString prints as a bare number.
        /// </summary>
        public enum ModeOfOperationEnum
        {
            None = 0,
            Position = 1,
            Velocity = 3,
            Torque = 4,
            Homing = 6,
            InterpolatedPositioning = 7,
            CyclicSynchronousPosition = 8,
            JoggingPositive = -3,
            JoggingNegative = -4,
        }

        public enum MotorOperationModesEnum
        {
            Controlled = 0x00,
            Operated = 0x01,
        }

        /// <summary>
        /// Unkown holds 0, so a motor type that was never set reads as Unkown.
        /// </summary>
        public enum MotorTypesEnum
        {
            Unkown = 0x00,
            Stepper = 0x01,
            Servo = 0x02,
        }

        /// <summary>
        /// Within each switch kind the Closed variant takes the odd code and the Open variant the
        /// next even code, while AxisOptionsInputTypesSpecialEnum numbers Open 1 and Closed 2, so
        /// the two orderings differ; the homing switch has only negative variants.
        /// </summary>
        public enum AxisOptionsInputSelectedTypeEnum
        {
            None = 0x00,
            LimitSwitchNegativeClosed = 0x01,
            LimitSwitchNegativeOpen = 0x02,
            LimitSwitchPositiveClosed = 0x03,
            LimitSwitchPositiveOpen = 0x04,
            HomingSwitchNegativeClosed = 0x05,
            HomingSwitchNegativeOpen = 0x06,
        }

        public enum AxisOptionsInputTypesEnum
        {
            None = 0x00,
            LimitSwitchNegative = 0x01,
            LimitSwitchPositive = 0x02,
            HomingSwitch = 0x03,
        }

        public enum AxisOptionsInputTypesSpecialEnum
        {
            None = 0x00,
            Open = 0x01,
            Closed = 0x02,
        }

        /// <summary>
        /// Invalid is 0, so a region value that was never set reads as Invalid.
        /// </summary>
        public enum AxisSwitchPositionRegionEnum
        {
            Invalid = 0x00,
            Critical = 0x01,
            Valid = 0x02,
        }

        /// <summary>
        /// Codes count up from 0 to 7 while the rate falls from 1 MBaud to 20 kBaud, so a larger
        /// code means a slower rate; Invalid stands apart at 255.
        /// </summary>
        public enum CanOpenBaudratesEnum
        {
            Entry1MBaud = 0x00,
            Entry800kBaud = 0x01,
            Entry500kBaud = 0x02,
            Entry250kBaud = 0x03,
            Entry125kBaud = 0x04,
            Entry100kBaud = 0x05,
            Entry50kBaud = 0x06,
            Entry20kBaud = 0x07,
            Invalid = 0xFF,
        }

        public enum CanOpenProfilesEnum
        {
            CiA402 = 0x00,
            FHPP = 0x01,
        }

        /// <summary>
        /// Shares codes 0 to 3 and their names with ClosedLoopSettingsConditionEnum, but from 4 on
        /// the two diverge: 4 is ManuallyValues here and DefaultValuesManuallyChanged there, and
        /// InvalidValues is 7 here but 10 there, so converting between them through the integer
        /// keeps its meaning only for the first four codes.
        /// </summary>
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
        }

        /// <summary>
        /// The manually changed variants do not sit at a fixed offset from their base state:
        /// DefaultValues 0 becomes 4 (+4), UploadedValues 3 becomes 6 (+3), UnsupportedValues 7
        /// becomes 8 (+1) and OnlineOptimizedValues 2 becomes 9 (+7), so a changed variant cannot
        /// be derived by arithmetic.
        /// </summary>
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
        }

        public enum ConnectionStatusEnum
        {
            Active = 0x00,
            Passive = 0x01,
        }

        public enum ControlInterfacesEnum
        {
            IoLink = 0x00,
            Iport = 0x01,
            Modbus = 0x02,
            DigitalIo = 0x03,
        }

        public enum ControlProfilesEnum
        {
            /// <summary>
            /// Zero is reserved for InvalidEnumEntry, as in ControllerEnableLogicEnum,
            /// ErrorReactionsEnum, RecordHaltBehaviourOptionsEnum and MotionEndOptionsEnum, so
            /// default-initialised values of these types read as invalid until assigned.
            /// </summary>
            InvalidEnumEntry = 0x00,
            ValveType = 0x01,
            BCD = 0x02,
        }

        public enum ControllerEnableLogicEnum
        {
            InvalidEnumEntry = 0x00,
            Fieldbus = 0x01,
            DIN6AndFieldbus = 0x02,
        }

        public enum ErrorManagementSortingOptionsEnum
        {
            Index = 0x00,
            Affiliation = 0x01,
        }

        /// <summary>
        /// After InvalidEnumEntry at 0, each member is a distinct power of two from 0x01 to 0x40,
        /// so members can be tested or combined with bitwise operators; with no Flags attribute,
        /// ToString of a combination such as 0x03 prints 3 rather than member names.
        /// </summary>
        public enum ErrorReactionsEnum
        {
            InvalidEnumEntry = 0x00,
            A = 0x01,
            B = 0x02,
            C = 0x04,
            D = 0x08,
            E = 0x10,
            F = 0x20,
            G = 0x40,
        }

        public enum EthernetIpAddressModeEnum
        {
            Automatic = 0x00,
            Manual = 0x01,
        }

        /// <summary>
        /// The codes are the reverse of EthernetIpAddressModeEnum: Manual is 0 here, so a
        /// default-initialised port configuration reads as Manual while a default address mode
        /// reads as Automatic.
        /// </summary>
        public enum EthernetIpPortConfigurationModeEnum
        {
            Automatic = 0x01,
            Manual = 0x00,
        }

        /// <summary>
        /// Auto is 0 here and in EthernetIpPortSpeedEnum, so unassigned duplex and speed values
        /// both read as Auto.
        /// </summary>
        public enum EthernetIpPortDuplexModeEnum
        {
            Auto = 0x00,
            Full = 0x01,
            Half = 0x02,
        }

        public enum EthernetIpPortSpeedEnum
        {
            Auto = 0x00,
            Entry10MBits = 0x01,
            Entry100MBits = 0x02,
        }

        public enum FhppProfilesEnum
        {
            OnlyFhpp = 0x00,
            FpcandFhpp = 0x01,
        }

        public enum HomingMethodDirectionsEnum
        {
            Negative = 0x00,
            Positive = 0x01,
        }

        /// <summary>
        /// Declaration order does not follow the codes; by value the order is Block 0,
        /// LimitSwitchIndex 1, HomingSwitchIndex 2, CurrentPosition 3, CurrentPositionWithIndex 4,
        /// LimitSwitchWithoutIndex 5, HomingSwitchWithoutIndex 6, BlockWithCurrentLimit 7, and
        /// Enum.GetValues returns them in that value order, not as written.
        /// </summary>
        public enum HomingMethodTargetsEnum
        {
            Block = 0x00,
            BlockWithCurrentLimit = 0x07,
            LimitSwitchWithoutIndex = 0x05,
            LimitSwitchIndex = 0x01,
            HomingSwitchWithoutIndex = 0x06,
            HomingSwitchIndex = 0x02,
            CurrentPosition = 0x03,
            CurrentPositionWithIndex = 0x04,
        }

        public enum LinearMeasurementsEnum
        {
            Metric = 0x00,
            Inch = 0x01,
        }

        /// <summary>
        /// DhcpServer holds 0, so a mode that was never set reads as DhcpServer.
        /// </summary>
        public enum NetworkIpModeEnum
        {
            DhcpServer = 0x00,
            DhcpClient = 0x01,
            ConstantIp = 0x02,
        }

        public enum ParameterisationInterfaceEnum
        {
            OnBoard = 0x00,
            AuxiliaryModul = 0x01,
        }

        /// <summary>
        /// Holds the same two codes as RecordShutdownOptionsEnum, Disable 0 and SlowDownRamp 1, so
        /// an integer from one converts to the member of the same name in the other.
        /// </summary>
        public enum RecordDisableOperationOptionsEnum
        {
            Disable = 0x00,
            SlowDownRamp = 0x01,
        }

        public enum RecordHaltBehaviourOptionsEnum
        {
            InvalidEnumEntry = 0x00,
            SlowDownRamp = 0x01,
            QuickStopRamp = 0x02,
        }

        /// <summary>
        /// As in ErrorReactionsEnum, the members after InvalidEnumEntry are distinct powers of two,
        /// here 0x01 to 0x08, so they can be masked individually.
        /// </summary>
        public enum MotionEndOptionsEnum
        {
            InvalidEnumEntry = 0x00,
            NoRamp = 0x01,
            QSBrakeRamp = 0x02,
            BrakeRamp = 0x04,
            PositioningEnd = 0x08,
        }

        /// <summary>
        /// Codes 3 and 4 are unused; in each ramp pair the QuickStopActive form equals the
        /// SwitchOnDisabled form plus 4, for example SlowDownRamp 1 becomes 5 and QuickStopRamp 2
        /// becomes 6.
        /// </summary>
        public enum RecordQuickStopOptionsEnum
        {
            Disable = 0x00,
            SlowDownRampSwitchOnDisabled = 0x01,
            QuickStopRampSwitchOnDisabled = 0x02,
            SlowDownRampQuickStopActive = 0x05,
            QuickStopRampQuickStopActive = 0x06,
        }

        public enum RecordShutdownOptionsEnum
        {
            Disable = 0x00,
            SlowDownRamp = 0x01,
        }

        /// <summary>
        /// Delay is declared before Interrupt but holds 2 against Interrupt's 1, so the numeric
        /// order is Ignore, Interrupt, Delay.
        /// </summary>
        public enum RecordStartConditionsEnum
        {
            Ignore = 0x00,
            Delay = 0x02,
            Interrupt = 0x01,
        }

        #endregion

        #region Interface

        /// <summary>
        /// Root contract with five branches, each typed by an interface nested in CmmoBaseT;
        /// CmmoBaseT itself implements this interface, as its declaration below shows.
        /// </summary>
        public interface ICmmoBaseT
        {
            CmmoBaseT.IInterfaceT Interface { get; }

            CmmoBaseT.IDataT Data { get; }

            CmmoBaseT.IDeviceT Device { get; }

            CmmoBaseT.IPluginT Plugin { get; }

            CmmoBaseT.IRuntimeT Runtime { get; }

            CmmoBaseT GetVar();
        }

        /// <summary>
        /// Condition and edit mode are exposed through TypeClosedLoopSettingsConditionT and
        /// TypeClosedLoopEditModeT rather than through the similarly named enums above, and the
        /// three control loops each have their own nested interface in ClosedLoopT.
        /// </summary>
        public interface IClosedLoopT
        {
            TypeClosedLoopSettingsConditionT SettingsCondition { get; }

            TypeClosedLoopEditModeT EditMode { get; }

            ClosedLoopT.ICurrentControlT CurrentControl { get; }

            ClosedLoopT.IVelocityControlT VelocityControl { get; }

            ClosedLoopT.IPositionControlT PositionControl { get; }

            StringVar InertiaRatio { get; }

            BoolVar ClosedLoopValuesEditable { get; }

            ClosedLoopT GetVar();
        }

        public interface ICommunicationObjectItemT
        {
            StringVar Index { get; }

            StringVar Name { get; }

            CommunicationObjectItemT GetVar();
        }

        /// <summary>
        /// Position, velocity and acceleration each get one instance of this pair through
        /// IDecimalPlacesDefinitionsT.
        /// </summary>
        public interface IDecimalPlacesDefinitionT
        {
            IntVar DecimalPlaces { get; }

            IntVar Default { get; }

            DecimalPlacesDefinitionT GetVar();
        }

        public interface IDecimalPlacesDefinitionsT
        {
            IDecimalPlacesDefinitionT Position { get; }

            IDecimalPlacesDefinitionT Velocity { get; }

            IDecimalPlacesDefinitionT Acceleration { get; }

            DecimalPlacesDefinitionsT GetVar();
        }

        /// <summary>
        /// Has the same member names and kinds as IRecordT, but each nested part is typed from
        /// DefaultRecordT instead of RecordT; the two interfaces are unrelated, so an
        /// IDefaultRecordT cannot be passed where an IRecordT is expected.
        /// </summary>
        public interface IDefaultRecordT
        {
            RecordTypesT Type { get; }

            DoubleVar Target { get; }

            StringVar Comment { get; }

            DefaultRecordT.IBasicDataT BasicData { get; }

            DefaultRecordT.ISetMessagesT SetMessages { get; }

            DefaultRecordT.ISetSequenceT SetSequence { get; }

            DefaultRecordT.ILimitsT Limits { get; }

            BoolVar Visible { get; }

            DefaultRecordT GetVar();
        }

        /// <summary>
        /// The timestamp is carried twice, as the unsigned TimestampRaw and as the text Timestamp,
        /// so entries can be ordered by the raw value without parsing the text.
        /// </summary>
        public interface IDiagnosticMemoryItemT
        {
            IntVar FaultNumber { get; }

            ErrorTypesT FaultType { get; }

            StringVar FaultMessage { get; }

            UIntVar TimestampRaw { get; }

            StringVar Timestamp { get; }

            UIntVar AdditionalInformation { get; }

            UIntVar Counter { get; }

            BoolVar DisplayEnable { get; }

            DiagnosticMemoryItemT GetVar();
        }

        /// <summary>
        /// Has the same branches as IDirectModeRecordT except SetMessages, which only the other
        /// interface declares.
        /// </summary>
        public interface IDirectModeRecordCiA402T
        {
            DirectModeRecordCiA402T.IPositioningModeT PositioningMode { get; }

            DirectModeRecordCiA402T.IVelocityModeT VelocityMode { get; }

            DirectModeRecordCiA402T.IForceModeT ForceMode { get; }

            DirectModeRecordCiA402T.IGeneralT General { get; }

            DirectModeRecordCiA402T.ILimitsT Limits { get; }

            DirectModeRecordCiA402T GetVar();
        }

        public interface IDirectModeRecordT
        {
            DirectModeRecordT.IPositioningModeT PositioningMode { get; }

            DirectModeRecordT.IVelocityModeT VelocityMode { get; }

            DirectModeRecordT.IForceModeT ForceMode { get; }

            DirectModeRecordT.IGeneralT General { get; }

            DirectModeRecordT.ISetMessagesT SetMessages { get; }

            DirectModeRecordT.ILimitsT Limits { get; }

            DirectModeRecordT GetVar();
        }

        /// <summary>
        /// The indexer gives typed access as FHPPPlusMessagePrintT.IItemT, while foreach over the
        /// non-generic IEnumerable yields object, so each element taken that way has to be cast.
        /// </summary>
        public interface IFHPPPlusMessagePrintT : IEnumerable
        {
            FHPPPlusMessagePrintT.IItemT this[int index] { get; }

            int GetCount();

            FHPPPlusMessagePrintT GetVar();
        }

        /// <summary>
        /// Declares the same Numerator and Denominator pair of LongVar values as ITypeTotalGearT,
        /// but the two are unrelated types, so one cannot stand in for the other.
        /// </summary>
        public interface IGearRatioT
        {
            LongVar Numerator { get; }

            LongVar Denominator { get; }

            GearRatioT GetVar();
        }

        /// <summary>
        /// Unlike IFHPPPlusMessagePrintT, the indexer returns the class Raw16T.ItemT rather than an
        /// interface; IRaw32T and IRaw64T follow the same shape with their own item classes.
        /// </summary>
        public interface IRaw16T : IEnumerable
        {
            Raw16T.ItemT this[int index] { get; }

            int GetCount();

            Raw16T GetVar();
        }

        public interface IRaw32T : IEnumerable
        {
            Raw32T.ItemT this[int index] { get; }

            int GetCount();

            Raw32T GetVar();
        }

        public interface IRaw64T : IEnumerable
        {
            Raw64T.ItemT this[int index] { get; }

            int GetCount();

            Raw64T GetVar();
        }

        /// <summary>
        /// IRecordTableT.DownloadRecord and the record types above build on this contract, so a
        /// change to its members affects every record holder typed with it.
        /// </summary>
        public interface IRecordT
        {
            RecordTypesT Type { get; }

            DoubleVar Target { get; }

            StringVar Comment { get; }

            RecordT.IBasicDataT BasicData { get; }

            RecordT.ISetMessagesT SetMessages { get; }

            RecordT.ISetSequenceT SetSequence { get; }

            RecordT.ILimitsT Limits { get; }

            BoolVar Visible { get; }

            RecordT GetVar();
        }

        public interface ITraceChannelT
        {
            TraceDataTypesT DataType { get; }

            TraceDigitalDataT DigitalData { get; }

            TraceNumericDataT NumericData { get; }

            TraceChannelT GetVar();
        }

        public interface ITypeTotalGearT
        {
            LongVar Numerator { get; }

            LongVar Denominator { get; }

            TypeTotalGearT GetVar();
        }

        #endregion

        #region Implementation

        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class RuntimeT : GenBaseComplexVar, CmmoBaseT.IRuntimeT
            {
                /// <summary>
                /// Reached through IRuntimeT.Limits; each of its 23 groups has its own nested
                /// interface in LimitsT, so a new limit group needs both a property here and a
                /// matching nested type.
                /// </summary>
                public interface ILimitsT
                {
                    LimitsT.IPositionT Position { get; }

                    LimitsT.IVelocityT Velocity { get; }

                    LimitsT.IAccelerationT Acceleration { get; }

                    LimitsT.IForceT Force { get; }

                    LimitsT.ICurrentT Current { get; }

                    LimitsT.ITorqueT Torque { get; }

                    LimitsT.IVoltageT Voltage { get; }

                    LimitsT.ITemperatureT Temperature { get; }

                    LimitsT.IMassT Mass { get; }

                    LimitsT.ITimeT Time { get; }

                    LimitsT.ISmoothingT Smoothing { get; }

                    LimitsT.IGainT Gain { get; }

                    LimitsT.IVelocityControlGainT VelocityControlGain { get; }

                    LimitsT.ICanOpenNodeIdT CanOpenNodeId { get; }

                    LimitsT.INetworkPortT NetworkPort { get; }

                    LimitsT.IConnectionTimeoutT ConnectionTimeout { get; }

                    LimitsT.IFollowingSetT FollowingSet { get; }

                    LimitsT.IRecordNumberT RecordNumber { get; }

                    LimitsT.IWarningErrorT WarningError { get; }

                    LimitsT.II2TLevelT I2TLevel { get; }

                    LimitsT.IOperationModeT OperationMode { get; }

                    LimitsT.ITorqueFeedForwardT TorqueFeedForward { get; }

                    LimitsT.IFeedConstantT FeedConstant { get; }

                    LimitsT GetVar();
                }

                public interface IMeasurementsT
                {
                    DoubleVar UsableStroke { get; }

                    MeasurementsT GetVar();
                }

                public interface IPermanentTraceT
                {
                    DoubleVar ControllerTemperature { get; }

                    PermanentTraceT GetVar();
                }

                /// <summary>
                /// Eight of its twelve members are StringVar text values, IsUserDefinedAxis is the
                /// only BoolVar, and ProfiNet, EthernetIp and FHPPPlus are nested groups.
                /// </summary>
                public interface IPrintT
                {
                    BoolVar IsUserDefinedAxis { get; }

                    StringVar DOUT2Name { get; }

                    StringVar InternalGear { get; }

                    StringVar ExternalGear { get; }

                    StringVar MountingKitDescription { get; }

                    PrintT.IProfiNetT ProfiNet { get; }

                    PrintT.IEthernetIpT EthernetIp { get; }

                    StringVar ExponentPosition { get; }

                    StringVar ExponentVelocity { get; }

                    StringVar ExponentAcceleration { get; }

                    StringVar ExponentSmoothing { get; }

                    PrintT.IFHPPPlusT FHPPPlus { get; }

                    PrintT GetVar();
                }

                /// <summary>
                /// Addresses come in two forms: the three MAC addresses as StringVar text and the
                /// IP address, subnet mask and gateway as LongVar numbers, the same kind
                /// IInterfaceT uses for IP.
                /// </summary>
                public interface IProfiNetSettingsT
                {
                    StringVar DeviceName { get; }

                    TypeParameterisationInterfaceT ParameterisationInterface { get; }

                    StringVar MacAddressBusNode { get; }

                    StringVar MacAddressPort1 { get; }

                    StringVar MacAddressPort2 { get; }

                    LongVar IpAddress { get; }

                    LongVar SubnetMask { get; }

                    LongVar DefaultGateway { get; }

                    ProfiNetSettingsT GetVar();
                }

                /// <summary>
                /// DownloadRecord is typed with the outer IRecordT rather than a nested type, with
                /// DownloadSubIndex as a separate IntVar beside it.
                /// </summary>
                public interface IRecordTableT
                {
                    IRecordT DownloadRecord { get; }

                    IntVar DownloadSubIndex { get; }

                    RecordTableT.IScrollPositionT ScrollPosition { get; }

                    BoolVar Selected { get; }

                    BoolVar SetMessagesSelected { get; }

                    RecordTableT.ISelectionT Selection { get; }

                    RecordTableT GetVar();
                }

                /// <summary>
                /// TestModeData is typed from the base class DrivesVarsT, which EMCAVarsT derives
                /// from, while the other members are plain wrappers defined here.
                /// </summary>
                public interface ITestModeT
                {
                    DrivesVarsT.ITestModeUserControlDataT TestModeData { get; }

                    IntVar CurrentPositionIndex { get; }

                    BoolVar TestModeStarted { get; }

                    BoolVar ButtonAddEnabled { get; }

                    BoolVar ButtonSequenceEnabled { get; }

                    BoolVar PositionSetFinished { get; }

                    TestModeT GetVar();
                }
            }

            /// <summary>
            /// Starts with ProjectIdentifier like IDeviceT and shares the Configuration,
            /// ApplicationData, Motor, Controller and Identification branch names with it, but each
            /// branch type comes from DataT rather than DeviceT.
            /// </summary>
            public interface IDataT
            {
                StringVar ProjectIdentifier { get; }

                DataT.IConfigurationT Configuration { get; }

                DataT.IApplicationDataT ApplicationData { get; }

                DataT.IAxisT Axis { get; }

                DataT.IMotorT Motor { get; }

                DataT.IControllerT Controller { get; }

                DataT.ITraceT Trace { get; }

                DataT.IIdentificationT Identification { get; }

                DataT GetVar();
            }

            public interface IDeviceT
            {
                StringVar ProjectIdentifier { get; }

                BoolVar SupportsModBus { get; }

                BoolVar SupportsNewHomingMethods { get; }

                DeviceT.IConnectionInformationT ConnectionInformation { get; }

                DeviceT.IInformationT Information { get; }

                DeviceT.IIdentificationT Identification { get; }

                DeviceT.ISystemOfMeasurementsT SystemOfMeasurements { get; }

                DeviceT.IStatusT Status { get; }

                DeviceT.IDataT Data { get; }

                DeviceT.IConfigurationT Configuration { get; }

                DeviceT.IApplicationDataT ApplicationData { get; }

                DeviceT.IValueMappingT ValueMapping { get; }

                DeviceT.IHomingT Homing { get; }

                DeviceT.IMotorT Motor { get; }

                /// <summary>
                /// The only branch of IDeviceT typed with an interface from the outer EMCAVarsT
                /// instead of one nested in DeviceT.
                /// </summary>
                EMCAVarsT.IClosedLoopT ClosedLoop { get; }

                DeviceT.IControllerT Controller { get; }

                DeviceT GetVar();
            }

            /// <summary>
            /// The address is a LongVar number and the port an IntVar, so neither is held as text.
            /// </summary>
            public interface IInterfaceT
            {
                LongVar IP { get; }

                IntVar Port { get; }

                InterfaceT GetVar();
            }

            public interface IPluginT
            {
                PluginT.IConfigurationT Configuration { get; }

                PluginT.ISystemOfMeasurementsT SystemOfMeasurements { get; }

                PluginT.IValueMappingT ValueMapping { get; }

                PluginT.ITorqueFeedForewardT TorqueFeedForeward { get; }

                PluginT.IFieldWeakeningT FieldWeakening { get; }

                PluginT.ITraceT Trace { get; }

                PluginT.IStatusT Status { get; }

                PluginT.IManualMoveT ManualMove { get; }

                PluginT.IDynamicDataT DynamicData { get; }

                PluginT.ITerminalT Terminal { get; }

                PluginT GetVar();
            }

            /// <summary>
            /// Holds the live state of the node: status and control words, switch and STO status,
            /// the active bus protocol and lock, trace state, and the runtime settings groups
            /// reached through nested interfaces of RuntimeT.
            /// </summary>
            public interface IRuntimeT
            {
                UIntVar StatusWord { get; }

                UIntVar ControlWord { get; }

                UIntVar HardwareRelease { get; }

                IntVar DeviceAccess { get; }

                ModeOfOperationT ModeOfOperation { get; }

                UIntVar RecordNumber { get; }

                UIntVar SwitchStatus { get; }

                BoolVar StoStatus { get; }

                UIntVar FeldbusProzAktiv { get; }

                RuntimeT.IFHPPPlusTelegramT FHPPPlusTelegram { get; }

                /// <summary>
                /// Request and response monitor data share the IRaw32T shape, so both are indexed
                /// and counted the same way.
                /// </summary>
                IRaw32T FHPPPlusMonitorDataRequest { get; }

                IRaw32T FHPPPlusMonitorDataResponse { get; }

                BoolVar FHPPCCONReadable { get; }

                TraceStatesT TraceState { get; }

                RuntimeT.IBrakeT Brake { get; }

                StringVar DOUT2 { get; }

                StringVar ForceTorque { get; }

                StringVar ForceTorqueInitial { get; }

                StringVar ForceTorqueLowerCase { get; }

                StringVar ForceTorquePlural { get; }

                StringVar AxisSwitch { get; }

                BoolVar AxisInputsResetRunning { get; }

                /// <summary>
                /// TORNETORControlInterface uses BusProtocolsEnum, where 0 means DIO and Invalid is
                /// 0xFF.
                /// </summary>
                BusProtocolsT TORNETORControlInterface { get; }

                BoolVar TORNETORControlLock { get; }

                BoolVar CyclicTraceStarted { get; }

                BoolVar NewConnectionInvalid { get; }

                BoolVar FlyingMeasureModeImmediatelyActive { get; }

                RuntimeT.IPrintT Print { get; }

                RuntimeT.IConfigurationT Configuration { get; }

                RuntimeT.ICanOpenSettingsT CanOpenSettings { get; }

                RuntimeT.IFhppSettingsT FhppSettings { get; }

                RuntimeT.IEtherCATSettingsT EtherCATSettings { get; }

                RuntimeT.IProfiNetSettingsT ProfiNetSettings { get; }

                RuntimeT.IEthernetIpSettingsT EthernetIpSettings { get; }

                RuntimeT.IIpConfigurationT IpConfiguration { get; }

                /// <summary>
                /// Only this property leads to the LimitsT groups declared above, so limit values
                /// are read through IRuntimeT.Limits.
                /// </summary>
                RuntimeT.ILimitsT Limits { get; }

                RuntimeT.IMeasurementsT Measurements { get; }

                RuntimeT.IRecordTableT RecordTable { get; }

                RuntimeT.ITestModeT TestMode { get; }

                RuntimeT.IPermanentTraceT PermanentTrace { get; }

                RuntimeT.IFirmwareDownloadT FirmwareDownload { get; }

                RuntimeT GetVar();
            }
        }

        #endregion
    }
}
