/*
 * Declares the public contract of the EXCM variable tree: nested interfaces expose each node's
 * child variables as get-only properties, and enums give the numeric codes that enum-typed
 * variables hold. A caller starts at ICmmoBaseT, moves into the Interface, Device, Plugin and
 * Runtime branches, and reaches leaf variables such as StringVar, IntVar or BoolVar, whose values
 * are then read or changed. Properties have no setters, so a node cannot be swapped through these
 * interfaces; only values inside the returned objects change. The enums fix the numbers, including
 * gaps, negative codes and sentinel values.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    // Everything is public.

    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT, IDrivesVarsT, IPlugInVars
    {
        public partial class CmmoBaseT : GenBaseComplexVar, EXCMVarsT.ICmmoBaseT
        {
            /// <summary>
            /// The device branch holds one value of its own, ProjectIdentifier, plus one accessor
            /// per device sub-node, each typed by an interface nested in DeviceT.
            /// </summary>
            public interface IDeviceT
            {

                StringVar ProjectIdentifier { get; }

                DeviceT.IConnectionInformationT ConnectionInformation { get; }

                DeviceT.IInformationT Information { get; }

                DeviceT.IFirmwareSupportedFeaturesT FirmwareSupportedFeatures { get; }

                DeviceT.IIdentificationT Identification { get; }

                DeviceT.ISystemOfMeasurementsT SystemOfMeasurements { get; }

                DeviceT.IStatusT Status { get; }

                DeviceT.IDataT Data { get; }

                DeviceT.IConfigurationT Configuration { get; }

                DeviceT.IControlInterfaceT ControlInterface { get; }

                DeviceT.IApplicationDataT ApplicationData { get; }

                DeviceT.IAxisT Axis { get; }

                DeviceT.IMotorT Motor { get; }

                DeviceT.IControllerT Controller { get; }

                DeviceT.IValueMappingT ValueMapping { get; }

                DeviceT.IHomingT Homing { get; }

                /// <summary>
                /// ClosedLoop is typed with the IClosedLoopT declared directly in EXCMVarsT, not
                /// with a DeviceT-nested interface, so one closed-loop contract is shared at that
                /// level.
                /// </summary>
                IClosedLoopT ClosedLoop { get; }


                /// <summary>
                /// Every interface in this file ends with a GetVar of this shape, returning the
                /// type named like the interface without its leading I, for callers that need the
                /// class itself.
                /// </summary>
                DeviceT GetVar();

            }

            public interface IInterfaceT
            {

                /// <summary>
                /// Nothing in this contract limits the range of IP or Port; any check rests with
                /// the variable types.
                /// </summary>
                LongVar IP { get; }

                IntVar Port { get; }

                InterfaceT GetVar();

            }

            public interface IPluginT
            {

                PluginT.IConfigurationT Configuration { get; }

                PluginT.ISystemOfMeasurementsT SystemOfMeasurements { get; }

                PluginT.IValueMappingT ValueMapping { get; }

                PluginT.ITraceT Trace { get; }

                PluginT.IStatusT Status { get; }

                PluginT.IManualMoveT ManualMove { get; }

                PluginT.IDynamicDataT DynamicData { get; }

                PluginT.ITerminalT Terminal { get; }


                PluginT GetVar();

            }

            /// <summary>
            /// Mixes interface-typed sub-nodes (RuntimeT.I… and IRaw32T) with members typed by
            /// concrete classes such as ModeOfOperationT, TraceStatesT and BusProtocolsT, which
            /// hand out the class itself rather than a contract.
            /// </summary>
            public interface IRuntimeT
            {

                UIntVar StatusWord { get; }

                UIntVar ControlWord { get; }

                IntVar HardwareRelease { get; }

                IntVar DeviceAccess { get; }

                ModeOfOperationT ModeOfOperation { get; }

                UIntVar RecordNumber { get; }

                UIntVar SwitchStatus { get; }

                UIntVar ZustandBasisAusgaenge { get; }

                BoolVar TorqueOff { get; }

                BoolVar ExternStop { get; }

                TypeConnectionTimeoutLimitedT ConnectionTimeout { get; }

                RuntimeT.IFHPPPlusTelegramT FHPPPlusTelegram { get; }

                /// <summary>
                /// Request and response monitor data share the IRaw32T shape: an indexer, GetCount
                /// and non-generic enumeration.
                /// </summary>
                IRaw32T FHPPPlusMonitorDataRequest { get; }

                IRaw32T FHPPPlusMonitorDataResponse { get; }

                BoolVar FHPPCCONReadable { get; }

                TraceStatesT TraceState { get; }

                RuntimeT.IBrakeT Brake { get; }

                StringVar ForceTorque { get; }

                StringVar ForceTorqueLowerCase { get; }

                StringVar ForceTorquePlural { get; }

                StringVar AxisSwitch { get; }

                BoolVar AxisInputsResetRunning { get; }

                BusProtocolsT TORNETORControlInterface { get; }

                BoolVar TORNETORControlLock { get; }

                BoolVar CyclicTraceStarted { get; }

                RuntimeT.IPrintT Print { get; }

                RuntimeT.IConfigurationT Configuration { get; }

                RuntimeT.INetworkSettingsT NetworkSettings { get; }

                RuntimeT.ICanOpenSettingsT CanOpenSettings { get; }

                RuntimeT.IProfiNetSettingsT ProfiNetSettings { get; }

                RuntimeT.IIpConfigurationT IpConfiguration { get; }

                RuntimeT.ILimitsT Limits { get; }

                RuntimeT.IMeasurementsT Measurements { get; }

                RuntimeT.IRecordTableT RecordTable { get; }

                RuntimeT.ITestModeT TestMode { get; }

                RuntimeT.IPermanentTraceT PermanentTrace { get; }

                RuntimeT.IFirmwareDownloadT FirmwareDownload { get; }


                RuntimeT GetVar();

            }
        }

        /// <summary>
        /// Values are a running count from 1 to 6, not derived from AxisOptionsInputTypesEnum or
        /// AxisOptionsInputTypesSpecialEnum, so converting needs an explicit mapping: by name,
        /// LimitSwitchPositive (2) with Closed (2) corresponds to 3. Here Closed precedes Open, the
        /// reverse of AxisOptionsInputTypesSpecialEnum, where Open is 1 and Closed is 2.
        /// </summary>
        public enum AxisOptionsInputSelectedTypeEnum
        {
            None = 0,
            LimitSwitchNegativeClosed = 1,
            LimitSwitchNegativeOpen = 2,
            LimitSwitchPositiveClosed = 3,
            LimitSwitchPositiveOpen = 4,
            HomingSwitchNegativeClosed = 5,
            HomingSwitchNegativeOpen = 6
        }

        public enum AxisOptionsInputTypesEnum
        {
            None = 0,
            LimitSwitchNegative = 1,
            LimitSwitchPositive = 2,
            HomingSwitch = 3
        }

        public enum AxisOptionsInputTypesSpecialEnum
        {
            None = 0,
            Open = 1,
            Closed = 2
        }

        public enum AxisSwitchPositionRegionEnum
        {
            Invalid = 0,
            Critical = 1,
            Valid = 2
        }

        /// <summary>
        /// The only member is 0, which is also the default of any field of this type; any other
        /// number cast to it is unnamed.
        /// </summary>
        public enum BrakeChopperThresholdsEnum
        {
            EnumBrakeChopperThresholds90V = 0
        }

        /// <summary>
        /// Invalid is 255, not 0, so an unassigned BusProtocolsEnum reads as DIO, and an unset
        /// state has to be assigned as Invalid explicitly. Named values run 0 to 9 without gaps, so
        /// a cast from 10 to 254 yields an unnamed value that Enum.IsDefined rejects.
        /// </summary>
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
            LK = 9
        }

        /// <summary>
        /// Values are indices 0 to 7 ordered from fastest to slowest, not rates, so
        /// (int)Entry125kBaud is 4; the rate comes only from the member name. The default is
        /// Entry1MBaud, and Invalid sits at 255.
        /// </summary>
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
            Invalid = 255
        }

        public enum CanOpenProfilesEnum
        {
            DS402 = 0,
            FHPP = 1
        }

        public enum ClosedLoopDataModesEnum
        {
            Default = 0,
            Calculated = 1,
            NotSupported = 2,
            Optimized = 3,
            Uploaded = 4,
            InvalidValues = 5
        }

        public enum ConnectionStatusEnum
        {
            Active = 0,
            Passive = 1
        }

        /// <summary>
        /// Numbering differs from BusProtocolsEnum: 1 is CAN here but TORNETOR there, so values
        /// cannot be cast across the two enums.
        /// </summary>
        public enum ControlInterfacesEnum
        {
            DigitalIO = 0,
            CAN = 1,
            Ethernet = 2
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
            Velocity0Warning = 20
        }

        /// <summary>
        /// Nonzero members are single bits from 1 to 64, so they can be OR-combined into a mask.
        /// Without a [Flags] attribute, though, A | C (5) prints as "5", and Enum.IsDefined returns
        /// false for it.
        /// </summary>
        public enum ErrorReactionsEnum
        {
            InvalidEnumEntry = 0,
            A = 1,
            B = 2,
            C = 4,
            D = 8,
            E = 16,
            F = 32,
            G = 64
        }

        /// <summary>
        /// An unassigned ErrorTypesEnum reads as Error, because Error is 0.
        /// </summary>
        public enum ErrorTypesEnum
        {
            Error = 0,
            Warning = 1,
            Ignore = 2
        }

        /// <summary>
        /// Each entry's value equals the number in its name, so (int)Entry30 is 30, while 0 marks
        /// an invalid size.
        /// </summary>
        public enum ExcmSizesEnum
        {
            InvalidEnumEntry = 0,
            Entry10 = 10,
            Entry30 = 30,
            Entry40 = 40
        }

        public enum FaultLocationEnum
        {
            Generic = 0,
            Motor1 = 1,
            Motor2 = 2
        }

        public enum FlyingMeasureModeEnum
        {
            Deactivated = 0,
            AfterReadOut = 1,
            Immediately = 2
        }

        public enum HomingExecutionOrderEnum
        {
            XThenY = 0,
            YThenX = 1
        }

        public enum HomingMethodDirectionsEnum
        {
            Negative = 0,
            Positive = 1
        }

        /// <summary>
        /// Each index and without-index variant is not adjacent: the limit-switch pair is 1 and 4,
        /// the homing-switch pair 2 and 5.
        /// </summary>
        public enum HomingMethodTargetsEnum
        {
            Block = 0,
            LimitSwitchIndex = 1,
            HomingSwitchIndex = 2,
            CurrentPosition = 3,
            LimitSwitchWithoutIndex = 4,
            HomingSwitchWithoutIndex = 5
        }

        /// <summary>
        /// ClosedLoopValuesEditable is a separate BoolVar; this contract does not tie it to any
        /// particular DataMode value.
        /// </summary>
        public interface IClosedLoopT
        {

            ClosedLoopDataModesT DataMode { get; }

            ClosedLoopT.ICurrentControlT CurrentControl { get; }

            ClosedLoopT.IVelocityControlT VelocityControl { get; }

            ClosedLoopT.IPositionControlT PositionControl { get; }

            ClosedLoopT.ITorqueFeedForewardT TorqueFeedForeward { get; }

            StringVar InertiaRatio { get; }

            BoolVar ClosedLoopValuesEditable { get; }


            ClosedLoopT GetVar();

        }

        public interface ICmmoBaseT
        {

            CmmoBaseT.IInterfaceT Interface { get; }

            CmmoBaseT.IDataT Data { get; }

            CmmoBaseT.IDeviceT Device { get; }

            CmmoBaseT.IPluginT Plugin { get; }

            CmmoBaseT.IRuntimeT Runtime { get; }

            CmmoBaseT.IDeviceDataT DeviceData { get; }

            CmmoBaseT GetVar();

        }

        public interface ICommunicationObjectItemT
        {

            StringVar Index { get; }

            StringVar Name { get; }

            CommunicationObjectItemT GetVar();

        }

        /// <summary>
        /// Holds the current DecimalPlaces next to its Default; IDecimalPlacesDefinitionsT reuses
        /// this one shape for position, velocity and acceleration.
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
        /// The timestamp appears both as a raw UIntVar and as a StringVar; nothing here converts
        /// one into the other, so keeping them in step is left to the implementation.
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
        /// The ratio is kept as separate LongVar numerator and denominator rather than a quotient,
        /// and the types do not exclude a zero Denominator.
        /// </summary>
        public interface IGearRatioT
        {

            LongVar Numerator { get; }

            LongVar Denominator { get; }

            GearRatioT GetVar();

        }

        /// <summary>
        /// The indexer and GetCount give typed access, while the non-generic IEnumerable yields
        /// object, so a foreach variable typed Raw16T.ItemT is cast on each step; IRaw32T and
        /// IRaw64T follow the same shape.
        /// </summary>
        public interface IRaw16T : System.Collections.IEnumerable
        {

            Raw16T.ItemT this[int index] { get; }

            int GetCount();

            Raw16T GetVar();

        }

        public interface IRaw32T : System.Collections.IEnumerable
        {

            Raw32T.ItemT this[int index] { get; }

            int GetCount();

            Raw32T GetVar();

        }

        public interface IRaw64T : System.Collections.IEnumerable
        {

            Raw64T.ItemT this[int index] { get; }

            int GetCount();

            Raw64T GetVar();

        }

        public interface IRecordT
        {

            RecordTypesT Type { get; }

            TypePositionXRecordLimitedT TargetX { get; }

            TypePositionYRecordLimitedT TargetY { get; }

            TypeVelocityRecordLimitedT Velocity { get; }

            TypeAccelerationRecordLimitedT Acceleration { get; }

            StringVar Comment { get; }

            BoolVar Visible { get; }

            RecordT GetVar();

        }

        /// <summary>
        /// Carries both a digital and a numeric selector beside DataType; nothing in the interface
        /// forces the unused one to Inactive.
        /// </summary>
        public interface ITraceChannelT
        {

            TraceDataTypesT DataType { get; }

            TraceDigitalDataT DigitalData { get; }

            TraceNumericDataT NumericData { get; }

            TraceChannelT GetVar();

        }

        public enum LinearMeasurementsEnum
        {
            Metric = 0,
            Inch = 1
        }

        /// <summary>
        /// Regular modes use positive codes with gaps, leaving 2 and 5 unnamed, and jogging uses -3
        /// to -6, so the backing int must stay signed. Enum.GetValues sorts by unsigned magnitude,
        /// giving None, Position, Velocity, Torque, Homing, then JoggingNegativeY (-6) up to
        /// JoggingPositiveX (-3).
        /// </summary>
        public enum ModeOfOperationEnum
        {
            None = 0,
            Position = 1,
            Velocity = 3,
            Torque = 4,
            Homing = 6,
            JoggingPositiveX = -3,
            JoggingNegativeX = -4,
            JoggingPositiveY = -5,
            JoggingNegativeY = -6
        }

        /// <summary>
        /// Has the same single-bit layout as ErrorReactionsEnum, 1 to 8 with 0 as the invalid
        /// entry, and also carries no [Flags] attribute.
        /// </summary>
        public enum MotionEndOptionsEnum
        {
            InvalidEnumEntry = 0,
            NoRamp = 1,
            QSBrakeRamp = 2,
            BrakeRamp = 4,
            PositioningEnd = 8
        }

        public enum MotionModeEnum
        {
            None = 0,
            Homing = 1,
            Positioning = 2,
            DemoSequence = 3,
            Jogging = 4,
            MovingManual = 5
        }

        public enum MotorOperationModesEnum
        {
            Controlled = 0,
            Operated = 1
        }

        public enum MotorPositionsEnum
        {
            Bottom = 0,
            Top = 1
        }

        public enum MotorTypesEnum
        {
            Unkown = 0,
            Stepper = 1,
            Servo = 2
        }

        /// <summary>
        /// An unassigned value reads as DhcpServer, because it is 0.
        /// </summary>
        public enum NetworkIpModeEnum
        {
            DhcpServer = 0,
            DhcpClient = 1,
            ConstantIp = 2
        }

        public enum IoProfilesEnum
        {
            InvalidEnumEntry = 0,
            ValveType = 1,
            BCD = 2
        }

        public enum PointOfOriginEnum
        {
            InvalidEnumEntry = 0,
            LowerLeftCorner1 = 1,
            LowerRightCorner2 = 2,
            UpperLeftCorner3 = 3,
            UpperRightCorner4 = 4
        }

        /// <summary>
        /// Members are declared out of numeric order, with Delay 2 and Interrupt 1; stored values
        /// go by the numbers, and Enum.GetValues returns Ignore, Interrupt, Delay.
        /// </summary>
        public enum RecordStartConditionsEnum
        {
            Ignore = 0,
            Delay = 2,
            Interrupt = 1
        }

        /// <summary>
        /// Active types start at 16 and run to 18, so any value from 1 to 15 cast to this type is
        /// unnamed, and 0 (Inactive) is the default.
        /// </summary>
        public enum RecordTypesEnum
        {
            Inactive = 0,
            PosAbsolute = 16,
            PosRelativeN = 17,
            PosRelativeA = 18
        }

        public enum RestartParametersEnum
        {
            None = 0,
            ControlInterface = 1
        }

        /// <summary>
        /// Unlike LinearMeasurementsEnum, where 0 is the valid Metric, 0 here is invalid, and the
        /// named values start at 2, leaving 1 unnamed.
        /// </summary>
        public enum RotativeMeasurementsEnum
        {
            InvalidEnumEntry = 0,
            Revolutions = 2,
            Degree = 3
        }

        public enum SetSequenceConditionsEnum
        {
            Inactive = 0,
            MCActive = 1,
            PositionComparatorActive = 2,
            VelocityComparatorActive = 3,
            ForceComparatorActive = 4,
            TimeComparatorActive = 5
        }

        public enum TeachTargetEnum
        {
            InvalidEnumEntry = 0,
            SelectedRecordTarget = 1,
            AxisZeroPoint = 2,
            ProjectZeroPoint = 3,
            SoftwareLimitPositive = 4,
            SoftwareLimitNegative = 5,
            SelectedRecordComparatorPositionMaximum = 6,
            SelectedRecordComparatorPositionMinimum = 7
        }

        public enum TraceCurveModesEnum
        {
            Overwrite = 0,
            Add = 1
        }

        public enum TraceDataTypesEnum
        {
            Numeric = 0,
            Digital = 1
        }

        /// <summary>
        /// Codes fall into two bands, 33554433 to 33554454 and 50331648 to 50331652, with gaps
        /// between them. Members are not declared in numeric order: MotionComplete (33554442) comes
        /// after TimeComparatorActive (33554448). Reordering members changes nothing, but editing a
        /// number changes the stored code.
        /// </summary>
        public enum TraceDigitalDataEnum
        {
            Inactive = 0,
            PowerStageActive = 33554433,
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
            EncoderIndexPulse = 50331652
        }

        /// <summary>
        /// NewPage is 0 here as in TraceDisplayModesEnum, but 1 means SameViewReplace here and
        /// CurrentPage there, so a cast between the two maps one to the other.
        /// </summary>
        public enum TraceDisplayModeEnum
        {
            NewPage = 0,
            SameViewReplace = 1,
            SameViewOverlay = 2
        }

        public enum TraceDisplayModesEnum
        {
            NewPage = 0,
            CurrentPage = 1
        }

        /// <summary>
        /// Each M2 code is its M1 code plus one, as with PositionActualM1 16791552 and
        /// PositionActualM2 16791553, and each Y code is its X code plus one. All nonzero codes lie
        /// between 16785152 and 16870912.
        /// </summary>
        public enum TraceNumericDataEnum
        {
            Inactive = 0,
            PositionActualM1 = 16791552,
            PositionActualM2 = 16791553,
            PositionSetpointM1 = 16792576,
            PositionSetpointM2 = 16792577,
            FollowingErrorM1 = 16801792,
            FollowingErrorM2 = 16801793,
            PositionActualX = 16854784,
            PositionActualY = 16854785,
            PositionSetpointX = 16855040,
            PositionSetpointY = 16855041,
            VelocityActualM1 = 16791808,
            VelocityActualM2 = 16791809,
            VelocitySetpointM1 = 16792832,
            VelocitySetpointM2 = 16792833,
            DeviationVelocityM1 = 16802048,
            DeviationVelocityM2 = 16802049,
            VelocitySetpointTrajectoryGeneratorM1 = 16870912,
            VelocitySetpointTrajectoryGeneratorM2 = 16870913,
            AccelerationSetpointM1 = 16795648,
            AccelerationSetpointM2 = 16795649,
            MotorCurrentActualM1 = 16792064,
            MotorCurrentActualM2 = 16792065,
            MotorCurrentSetpointM1 = 16793088,
            MotorCurrentSetpointM2 = 16793089,
            DeviationMotorCurrentM1 = 16802304,
            DeviationMotorCurrentM2 = 16802305,
            PowerStageTemperature = 16794112,
            RecordNumberActual = 16813312,
            RecordNumberSetpoint = 16785152,
            ErrorActual = 16826112,
            WarningActual = 16831744,
            I2TLevel = 16850688,
            OperationMode = 16808192
        }

        /// <summary>
        /// States from Idle to ResetMemory step by 2 (16, 18, …, 30), so an odd value such as 17 is
        /// unnamed; Init is 0 and Error is 127.
        /// </summary>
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
            Error = 127
        }

        /// <summary>
        /// Numerically, Both (3) equals Rising (1) | Trailing (2).
        /// </summary>
        public enum TraceTriggerEdgesEnum
        {
            InvalidEnumEntry = 0,
            Rising = 1,
            Trailing = 2,
            Both = 3
        }

        public enum TraceTriggerModesEnum
        {
            Normal = 0,
            Single = 1
        }

        public enum VariantBrakeAvailableEnum
        {
            SWithoutBrake = 0,
            BWithBrake = 1
        }

        /// <summary>
        /// Entry values equal the size in the name, and Userdef is 9999, outside the listed sizes,
        /// so using the raw value as a size gives 9999 in the user-defined case.
        /// </summary>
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
            Userdef = 9999
        }

        /// <summary>
        /// This has the same layout as the X enum with its own sizes; only 260 and 360 appear in
        /// both.
        /// </summary>
        public enum WorkspaceYItemsEnum
        {
            InvalidEnumEntry = 0,
            Entry110 = 110,
            Entry160 = 160,
            Entry210 = 210,
            Entry260 = 260,
            Entry310 = 310,
            Entry360 = 360,
            Userdef = 9999
        }
    }

}
