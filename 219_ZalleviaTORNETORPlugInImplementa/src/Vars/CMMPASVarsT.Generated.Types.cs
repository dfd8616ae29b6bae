// The pages, managers and dialogs read and set these variables through ICMMPASVarsT: the generated device-parameter type library of the CMMP-AS plug-in, in the form of the generated
// variable sets (typed interfaces over the members of complex variables). Only the called members; variable types and
// enumeration values follow the CMMX family's generated set in 085 where it holds the same member, else the callers.
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs
{
    public partial class CMMPASVarsT
    {
        public enum ValidCourseEnum
        {
            None = 0,
            Modified = 1,
            Course = 2,
        }

        public enum CamListMaskEnum
        {
            CycleTime = 0,
            MaxPosition = 1,
            Points = 2,
            MasterNominalValue = 3,
            Offset = 4,
            SMin = 5,
            SMax = 6,
            VMin = 7,
            VMax = 8,
            AMin = 9,
            AMax = 10,
        }

        public enum MasterConstructionTypeEnum
        {
            Rotative = 0,
            Linear = 1,
        }

        public enum RotatingAxisModeEnum
        {
            FeedConstant = 0,
            Slope = 1,
            Inactive = 2,
            PositionSet = 3,
        }

        public enum MasterTypeEnum
        {
            Virtual = 0,
            Physical = 1,
            Master0 = 2,
        }

        public enum ApplicationDataOrientationEnum
        {
            Horizontal = 0,
            Vertical = 0x4,
        }

        public enum ApplicationDataControlInterfaceEnum
        {
            DigitalIO = 0,
            Profibus = 0x100,
            CanOpen = 0x200,
            DeviceNet = 0x300,
            RS485 = 0x400,
            DriveBus = 0x500,
            Synchronisation = 0x600,
            AnalogInput = 0x700,
            Sercos = 1793,
            EtherCAT = 1794,
            ProfiNet = 1795,
            EthernetIP = 1796,
            ModbusTCP = 1797,
            Synchronization = 1798,
        }

        public enum AxisHomingDestinationEnum
        {
            LimitSwitch = 0,
            Block = 1,
            ActualPosition = 2,
            LimitSwitchWithZeroPulse = 3,
            BlockWithZeroPulse = 4,
            ZeroPulse = 5,
            ReferenceSwitch = 6,
        }

        public enum AxisHomingDirectionEnum
        {
            Positive = 0,
            Negative = 1,
        }

        public enum AxisHomingExtrasEnum
        {
            SearchEnd = 0,
            Normal = 1,
        }

        public enum AxisHomingMethodEnum
        {
            InvalidEnumEntry = 0,
            LimitSwitchPositive = 18,
            LimitSwitchNegative = 17,
            BlockPositive = -18,
            BlockNegative = -17,
            ActualPosition = 35,
            LimitSwitchWithZeroPulsePositive = 2,
            LimitSwitchWithZeroPulseNegative = 1,
            BlockWithZeroPulsePositive = -2,
            BlockWithZeroPulseNegative = -1,
            ZeroPulsePositive = 34,
            ZeroPulseNegative = 33,
        }

        public enum ControllerCycleTimeCurrentEnum
        {
            Entry125 = 0,
            Entry62 = 1,
        }

        public enum ControllerIntermediateCircuitCouplingEnum
        {
            Yes = 0,
            No = 1,
        }

        public enum ConfigurationOptionSlotEnum
        {
            Invalid = 0,
            Empty = 65535,
            Profibus = 512,
            DeviceNet = 560,
            IOExtension = 65536,
            SERCOS = 65537,
            EtherCAT = 65538,
            Developer = 65539,
            EthernetIP = 65540,
            ProfiNet = 65541,
            EthernetDiagnostics = 65542,
        }

        public enum UserDefinedMotorEncoderTypesEnum
        {
            Resolver = 0,
            Analogue = 1,
            Digital = 2,
            SerialEnDat21 = 3,
            SerialEnDat22 = 4,
            SerialHiperface = 5,
            InvalidEnumEntry = 6,
        }

        public enum UserDefinedMotorEncoderPowerSuppliesEnum
        {
            Entry5V = 0,
            Entry12V = 1,
        }

        public enum UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum
        {
            KTY81822xx = 0,
            KTY81821xx = 1,
            KTY831xx = 2,
            KTY841xx = 3,
            UserDefined = 4,
        }

        public enum UserDefinedMotorTemperatureMonitoringDigitalSensorTypesEnum
        {
            Open = 0,
            Closed = 1,
        }

        public enum UserDefinedMotorTemperatureMonitoringTypesEnum
        {
            Inactive = 0,
            Digital = 1,
            Analogue = 2,
        }

        public enum ClosedLoopEditModeEnum
        {
            DefaultValues,
            CalculatedValues,
            OnlineOptimizedValues,
            UploadedValues,
            ManuallyValues,
            SyncValues,
            UnsupportedValues,
            InvalidValues,
        }

        public enum ClosedLoopSettingsConditionEnum
        {
            DefaultValues,
            CalculatedValues,
            OnlineOptimizedValues,
            UploadedValues,
            DefaultValuesManuallyChanged,
            CalculatedValuesManuallyChanged,
            UploadedValuesManuallyChanged,
            UnsupportedValues,
            UnsupportedValuesManuallyChanged,
            OnlineOptimizedValuesManuallyChanged,
            InvalidValues,
        }

        public enum EncoderOutputEnum
        {
            VirtualMasterPosition = 0,
            ActualPosition = 1,
            SetpointPosition = 2,
        }

        public enum CANopenBaudrateEnum
        {
            Entry125k = 0,
        }

        public enum CANopenProtocolEnum
        {
            CANopenDS402 = 0,
            ZalleviaFHPP = 1,
            FHPP = 2,
        }

        public enum EthernetIpAddressModeEnum
        {
            Automatic = 0,
        }

        public enum EthernetIpPortConfigurationModeEnum
        {
            Automatic = 0,
        }

        public enum EthernetIpPortDuplexModeEnum
        {
            Half = 0,
            Full = 1,
            Auto = 2,
        }

        public enum EthernetIpPortSpeedEnum
        {
            Entry10MBits = 0,
            Entry100MBits = 1,
            Auto = 2,
        }

        public enum FactorGroupExponentEnum
        {
            Negative7 = 0,
            Negative6 = 1,
            Negative5 = 2,
            Negative4 = 3,
            Negative3 = 4,
            Negative2 = 5,
            Negative1 = 6,
            Entry0 = 7,
            Entry1 = 8,
            Entry2 = 9,
            Entry3 = 10,
            Entry4 = 11,
            Entry5 = 12,
            Entry6 = 13,
        }

        public enum FactorGroupUnitEnum
        {
            InvalidEnumEntry = 0,
            Mm = 1,
            Inch = 2,
            Revolution = 3,
            Degree = 4,
            Custom = 15,
        }

        public enum DigitalInputsEnum
        {
            NotAssigned = 0,
            DigitalInput0 = 1,
            DigitalInput1 = 2,
            DigitalInput2 = 3,
            DigitalInput3 = 4,
            DigitalInput8 = 5,
            DigitalInput9 = 6,
            DigitalInput10 = 7,
            DigitalInput11 = 8,
            DigitalInput12 = 9,
            DigitalInput13 = 10,
            DigitalInput010 = 11,
            DigitalInput011 = 12,
            DigitalInput012 = 13,
            DigitalInput013 = 14,
            DigitalInput014 = 15,
            DigitalInput015 = 16,
            DigitalInput016 = 17,
            DigitalInput017 = 18,
            DigitalInput020 = 19,
            DigitalInput021 = 20,
            DigitalInput022 = 21,
            DigitalInput023 = 22,
            DigitalInput024 = 23,
            DigitalInput025 = 24,
            DigitalInput026 = 25,
            DigitalInput027 = 26,
            DigitalInput7 = 27,
            DigitalInput6 = 28,
            DigitalInput5 = 29,
            DigitalInput4 = 30,
        }

        public enum DigitalOutputMappingEnum
        {
            Off = 0,
            PositionXSet = 1,
            PositionXAct = 2,
            RemainingDistance = 3,
            HomingActive = 4,
            SpeedReached = 5,
            MonitoringActive = 6,
            FollowingError = 7,
            UnderVoltage = 8,
            BrakeUnlocked = 9,
            PowerStageActive = 10,
            On = 11,
            CommonErrorActive = 12,
            SetPointLockActive = 13,
            LinearMotorIdentified = 14,
            HomingPositionValid = 15,
            CommonStatusReady = 16,
            PositionTrigger1 = 17,
            PositionTrigger2 = 18,
            PositionTrigger3 = 19,
            PositionTrigger4 = 20,
            AlternativeTargetReached = 21,
            ComparableTorqueReached = 22,
            AcknowledgeStartPosition = 23,
            HandshakeTargetReached = 24,
            CamActive = 25,
            CamInActive = 26,
            CamChange = 27,
            CamOut = 28,
            LevelOutputStageRelease = 29,
            SafeHaltActive = 30,
            CamStartPointReached = 31,
            SpeedZero = 32,
            MotionComplete = 33,
            ActiveOnPositionSet = 34,
            TeachAck = 35,
            SaveRunning = 36,
            STORequested = 37,
            STOActive = 38,
            MovVoutReady = 39,
            MovVoutService = 40,
            MovVoutSfr = 41,
            MovVoutSsr = 42,
            MovVoutError = 43,
            MovVoutScv = 44,
            MovVoutWarn = 45,
            MovVoutPsEn = 46,
        }

        public enum SetpointSelectorValueAssignmentEnum
        {
            SelectorA = 0,
            SelectorB = 1,
            SelectorC = 2,
            None = 3,
        }

        public enum InterfaceRampConnectionsEnum
        {
            None = 0,
            Acceleration = 1,
            Deceleration = 2,
            AccelerationDeceleration = 3,
            All = 4,
        }

        public enum TorqueLimitationFunctionEnum
        {
            Asymmetric = 0,
            Symmetric = 1,
        }

        public enum SafetyFunctionStatusEnum
        {
            NormalOperation = 0,
            FunctionRequested = 1,
            FunctionReached = 2,
            FunctionViolated = 3,
        }

        public enum SafetyCurrentStatusEnum
        {
            Service = 0,
            NormalOperation = 1,
            FunctionRequested = 2,
            FunctionReached = 3,
            FunctionViolated = 4,
            ErrorSafetyCircuit = 5,
        }

        public enum SecondEncoderInputEnum
        {
            Entry2A = 0,
            Entry2B = 1,
            Entry10 = 2,
        }

        public enum PositioningModeEnum
        {
            Absolute = 0,
            RelativeNominal = 64,
            RelativeActual = 128,
            AnalogAbsolute = 129,
            AnalogRelativeNominal = 130,
            AnalogRelativeActual = 131,
            MotionTaskAnalogAbsolute = 132,
        }

        public enum EncoderInterfaceEnum
        {
            Endat21 = 0,
            Hiperface = 1,
            Endat22 = 2,
        }

        public enum EncoderModeX2BEnum
        {
            Digital = 0,
            Analogue = 1,
            Serial = 2,
            Asynchronous = 3,
        }

        public enum PhaseSequenceEnum
        {
            Left = 0,
            Right = 1,
        }

        public enum ConstructionTypeEnum
        {
            Linear = 0,
            Rotative = 1,
        }

        public enum EncoderPowerSupplyEnum
        {
            Entry5V = 0,
        }

        public enum SynchronizationModeEnum
        {
            ABN = 0,
        }

        public enum TraceOverrideModeEnum
        {
            Replace = 0x00,
            Overlay = 0x01,
        }

        public enum TraceTargetEnum
        {
            NewPage = 0x00,
            ActualPage = 0x01,
        }

        public enum TraceTriggerEdgeEnum
        {
            Trailing = 0x00,
            Rising = 0x100,
        }

        public enum TraceTriggerSourceEnum
        {
            Entry1 = 0,
            Entry2 = 1,
            Entry3 = 2,
            Entry4 = 3,
        }

        public enum USBLinkStatusEnum
        {
            ReadyToAttach = 0,
            LinkAttached = 1,
            LinkDetached = 2,
        }

        public enum DiagnosisTypeEnum
        {
            Error = 0,
            Warning = 1,
            All = 2,
        }

        public enum EhternetIPNRTChannelSupportEnum
        {
            NotSupported = 0,
        }

        public enum DefaultMaskEnum
        {
            Velocity = 0,
            EndVelocity = 1,
            Acceleration = 2,
            Deceleration = 3,
            Smoothing = 4,
            RemainingDistance = 5,
            TorqueFeedForward = 6,
            TorqueLimitation = 7,
            StartDelay = 8,
            All = 9,
        }

        public enum UnitTypeLinearEnum
        {
            Metric = 0,
            Imperial = 1,
        }

        public enum UnitTypeRotationEnum
        {
            InvalidEnumEntry = 0,
            Revolution = 2,
            Degree = 3,
        }

        public enum ErrorMessageReactionEnum
        {
            StopImmediate = 0,
            StopControlled = 1,
            ShowWarning = 2,
            Ignore = 3,
        }

        public enum TraceSignalDigitalEnum
        {
            Inactive = 0,
            DigitalInputLimitSwitch0 = 1,
            DigitalInputLimitSwitch1 = 2,
            DigitalFollowingError = 3,
            DigitalHomingRunActive = 4,
            DigitalPowerStageActive = 5,
            DigitalPositioningStarted = 6,
            DigitalTargetReached = 7,
            DigitalAlternativeTargetReached = 8,
            DigitalIntermediateCircuitLoaded = 9,
            DigitalComparableSpeedReached = 10,
            DigitalI2TMotor = 11,
            DigitalI2TBreakResistor = 12,
            DigitalI2TPFC = 13,
            DigitalControllerEnable = 14,
            DigitalComparableTorqueReached = 15,
            DigitalCommutationPositionFound = 16,
            DigitalErrorGeneral = 17,
        }

        public enum TraceSignalNumericEnum
        {
            Inactive = 0,
            NumericFollowingDistance = 1,
            NumericDCBusVoltage = 2,
            NumericAnalogInput0 = 3,
            NumericAnalogInput1 = 4,
            NumericAnalogInput2 = 5,
            NumericAnalogOutput0 = 6,
            NumericAnalogOutput1 = 7,
            NumericPhaseCurrent = 8,
            NumericPositionActualValue = 9,
            NumericPositionSetpoint = 10,
            NumericRotorPosition = 11,
            NumericRealCurrentActualValue = 12,
            NumericRealCurrentSetpoint = 13,
            NumericReactiveCurrentActualValue = 14,
            NumericReactiveCurrentSetpoint = 15,
            NumericSpeedActualValue = 16,
            NumericSpeedActualValueFiltered = 17,
            NumericSpeedSetpoint = 18,
            NumericOperatingMode = 19,
            NumericStatusDigitalInput = 20,
            NumericStatusDigitalOutput = 21,
            NumericFreelySelectableCommunicationObject = 22,
        }

        public enum TraceSignalTypeEnum
        {
            MovNumeric = 0,
            MovDigital = 1,
            Numeric = 2,
            Digital = 3,
        }

        public enum ConfigurationControllerFamilyEnum
        {
            Advanced = 0,
            Classic = 1,
            InvalidEnumEntry = 2,
            M3 = 3,
            M0 = 4,
        }

        public enum ConfigurationOptionSlotSafetyEnum
        {
            SwitchModule = 0,
            StoModule = 1,
            SafeMoveModule = 2,
            CAMCGF1 = 3,
            CAMCDSM1 = 4,
            CAMCGF3 = 5,
            MovModule = 6,
        }

        public enum PermanentEntryTypeEnum
        {
        }

        public enum ParameterisationInterfaceEnum
        {
            AuxiliaryModul = 0,
        }

        public enum STOModuleStatusEnum
        {
            NormalOperation = 0,
            SafetyFunctionRequested = 1,
            StoReached = 2,
            ErrorSafetyCircuit = 3,
        }

        public enum SERCOSLightPowerLevelEnum
        {
            Entry0 = 0,
            Entry1 = 1,
            Entry2 = 2,
            Entry3 = 3,
            Entry4 = 4,
            Entry5 = 5,
            Entry6 = 6,
            Entry7 = 7,
            Entry8 = 8,
            Entry9 = 9,
            Entry10 = 10,
            Entry11 = 11,
        }

        public enum ControllerEnableLogicEnum
        {
            OnlyDIN5 = 0,
            DIN5AndTORNETOR = 1,
            DIN5AndProfibusOrPROFINET = 2,
            DIN5AndDeviceNetOrEtherNetIp = 3,
            DIN5AndCANBus = 4,
            DIN5AndSERCOS = 5,
            DIN5AndModbusTcp = 6,
        }

        // The values are the durations in 0.1 ms (the trace page divides them by 10000 for seconds); chosen here: no
        // file names them.
        public enum TraceDurationEnum
        {
            Entry10ms = 100,
            Entry20ms = 200,
            Entry50ms = 500,
            Entry100ms = 1000,
            Entry200ms = 2000,
            Entry500ms = 5000,
            Entry1s = 10000,
            Entry2s = 20000,
            Entry5s = 50000,
            Entry10s = 100000,
            Entry20s = 200000,
            Entry50s = 500000,
            Entry100s = 1000000,
            Entry200s = 2000000,
        }

        public enum DeviceNetBaudrateEnum
        {
            Baudrate125k = 0,
            Baudrate250k = 1,
            Baudrate500k = 2,
        }

        public enum SERCOSBaudrateEnum
        {
            Entry2M = 0,
            Entry4M = 1,
            Entry8M = 2,
            Entry16M = 3,
        }

        public enum TraceUnitTypeEnum
        {
            Numeric = 0,
        }

        public enum TraceTriggerModeEnum
        {
            InvalidEnumEntry = 0x00,
            Normal = 0x10000,
            Single = 0x20000,
        }

        public enum AnalogMonitorEnum
        {
            FixedVoltageValue = 0,
            SpeedSetpoint = 1,
            SpeedActualValue = 2,
            SpeedActualValueFiltered = 3,
            PositionSetpoint = 4,
            PositionActualValue = 5,
            RealCurrentSetpoint = 6,
            RealCurrentActualValue = 7,
            ReactiveCurrentSetpoint = 8,
            ReactiveCurrentActualValue = 9,
            PhaseCurrent = 10,
            RotorPosition = 11,
            DCBusVoltage = 12,
        }

        public enum IOConfigurationDigitalOutputsEnum
        {
            Off = 0,
            On = 1,
            Drivestate = 2,
            SoftwareEnable = 3,
            PowerStageReady = 4,
            SetEnabled = 5,
            Enabled = 6,
            OutputsEnable = 7,
            SetReady = 8,
            Moving = 9,
            InTargetPosition = 10,
            IPOSuspend = 11,
            CapPos1Busy = 12,
            CapPos2Busy = 13,
            LowPositionReached = 14,
            SignificantPosReached = 15,
            HighPositionReached = 16,
            CommandJobFeedback = 17,
            ControlLoopAdjusted = 18,
            PositioningActive = 19,
            ControllerActive = 20,
            HomingActive = 21,
            HomingRestart = 22,
            CamStatusSwitchOff = 23,
            PowerstageOffRestart = 24,
            CamDisc = 25,
            CamStatusSwitchOffDelayed = 26,
            CamSafeState = 27,
            Error = 28,
            Reset = 29,
            WarningInformation = 30,
            CompareEnable1 = 31,
            CompareEnable2 = 32,
            CompareEnable3 = 33,
            CompareEnable4 = 34,
            TargetPositionCaptured = 35,
            ConfiguratorModeRealized = 36,
            FSMOut2 = 37,
            FSMOut1 = 38,
        }

        public class CamListMaskT : IntVar
        {
            public CamListMaskT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_CamListMaskEnum_CycleTime", (int)CamListMaskEnum.CycleTime);
                enumEntries.Add("Enum_CamListMaskEnum_MaxPosition", (int)CamListMaskEnum.MaxPosition);
                enumEntries.Add("Enum_CamListMaskEnum_Points", (int)CamListMaskEnum.Points);
                enumEntries.Add("Enum_CamListMaskEnum_MasterNominalValue", (int)CamListMaskEnum.MasterNominalValue);
                enumEntries.Add("Enum_CamListMaskEnum_Offset", (int)CamListMaskEnum.Offset);
                enumEntries.Add("Enum_CamListMaskEnum_SMin", (int)CamListMaskEnum.SMin);
                enumEntries.Add("Enum_CamListMaskEnum_SMax", (int)CamListMaskEnum.SMax);
                enumEntries.Add("Enum_CamListMaskEnum_VMin", (int)CamListMaskEnum.VMin);
                enumEntries.Add("Enum_CamListMaskEnum_VMax", (int)CamListMaskEnum.VMax);
                enumEntries.Add("Enum_CamListMaskEnum_AMin", (int)CamListMaskEnum.AMin);
                enumEntries.Add("Enum_CamListMaskEnum_AMax", (int)CamListMaskEnum.AMax);
                EnumEntries = enumEntries;
            }

            public CamListMaskT(CamListMaskT source)
                : base(source)
            {
            }

            protected CamListMaskT(CamListMaskT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new CamListMaskEnum Value
            {
                get { return (CamListMaskEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeVoltageBaseT : DoubleVar
        {
            public TypeVoltageBaseT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeVoltageBaseT(TypeVoltageBaseT source)
                : base(source)
            {
            }

            protected TypeVoltageBaseT(TypeVoltageBaseT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeVoltageT : TypeVoltageBaseT
        {
            public TypeVoltageT(string name, VariantFactory varFactory)
                : base(name, varFactory)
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
        }

        public class MasterConstructionTypeT : IntVar
        {
            public MasterConstructionTypeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_MasterConstructionTypeEnum_Rotative", (int)MasterConstructionTypeEnum.Rotative);
                enumEntries.Add("Enum_MasterConstructionTypeEnum_Linear", (int)MasterConstructionTypeEnum.Linear);
                EnumEntries = enumEntries;
            }

            public MasterConstructionTypeT(MasterConstructionTypeT source)
                : base(source)
            {
            }

            protected MasterConstructionTypeT(MasterConstructionTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new MasterConstructionTypeEnum Value
            {
                get { return (MasterConstructionTypeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class RotatingAxisModeT : IntVar
        {
            public RotatingAxisModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_RotatingAxisModeEnum_FeedConstant", (int)RotatingAxisModeEnum.FeedConstant);
                enumEntries.Add("Enum_RotatingAxisModeEnum_Slope", (int)RotatingAxisModeEnum.Slope);
                enumEntries.Add("Enum_RotatingAxisModeEnum_Inactive", (int)RotatingAxisModeEnum.Inactive);
                enumEntries.Add("Enum_RotatingAxisModeEnum_PositionSet", (int)RotatingAxisModeEnum.PositionSet);
                EnumEntries = enumEntries;
            }

            public RotatingAxisModeT(RotatingAxisModeT source)
                : base(source)
            {
            }

            protected RotatingAxisModeT(RotatingAxisModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new RotatingAxisModeEnum Value
            {
                get { return (RotatingAxisModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class MasterTypeT : IntVar
        {
            public MasterTypeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_MasterTypeEnum_Virtual", (int)MasterTypeEnum.Virtual);
                enumEntries.Add("Enum_MasterTypeEnum_Physical", (int)MasterTypeEnum.Physical);
                enumEntries.Add("Enum_MasterTypeEnum_Master0", (int)MasterTypeEnum.Master0);
                EnumEntries = enumEntries;
            }

            public MasterTypeT(MasterTypeT source)
                : base(source)
            {
            }

            protected MasterTypeT(MasterTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new MasterTypeEnum Value
            {
                get { return (MasterTypeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class ApplicationDataOrientationT : IntVar
        {
            public ApplicationDataOrientationT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ApplicationDataOrientationEnum_Horizontal", (int)ApplicationDataOrientationEnum.Horizontal);
                enumEntries.Add("Enum_ApplicationDataOrientationEnum_Vertical", (int)ApplicationDataOrientationEnum.Vertical);
                EnumEntries = enumEntries;
            }

            public ApplicationDataOrientationT(ApplicationDataOrientationT source)
                : base(source)
            {
            }

            protected ApplicationDataOrientationT(ApplicationDataOrientationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ApplicationDataOrientationEnum Value
            {
                get { return (ApplicationDataOrientationEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeWeightBaseT : DoubleVar
        {
            public TypeWeightBaseT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeWeightBaseT(TypeWeightBaseT source)
                : base(source)
            {
            }

            protected TypeWeightBaseT(TypeWeightBaseT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeWeightPositiveUnlimitedT : TypeWeightBaseT
        {
            public TypeWeightPositiveUnlimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeWeightPositiveUnlimitedT(TypeWeightPositiveUnlimitedT source)
                : base(source)
            {
            }

            protected TypeWeightPositiveUnlimitedT(TypeWeightPositiveUnlimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeVelocityBaseT : DoubleVar
        {
            public TypeVelocityBaseT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityBaseT(TypeVelocityBaseT source)
                : base(source)
            {
            }

            protected TypeVelocityBaseT(TypeVelocityBaseT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeMessagesVelocityT : TypeVelocityBaseT
        {
            public TypeMessagesVelocityT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeMessagesVelocityT(TypeMessagesVelocityT source)
                : base(source)
            {
            }

            protected TypeMessagesVelocityT(TypeMessagesVelocityT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeTimeBaseT : DoubleVar
        {
            public TypeTimeBaseT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeTimeBaseT(TypeTimeBaseT source)
                : base(source)
            {
            }

            protected TypeTimeBaseT(TypeTimeBaseT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeTimeUnlimitedT : TypeTimeBaseT
        {
            public TypeTimeUnlimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeUnlimitedT(TypeTimeUnlimitedT source)
                : base(source)
            {
            }

            protected TypeTimeUnlimitedT(TypeTimeUnlimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeMessagesTimeT : TypeTimeUnlimitedT
        {
            public TypeMessagesTimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeMessagesTimeT(TypeMessagesTimeT source)
                : base(source)
            {
            }

            protected TypeMessagesTimeT(TypeMessagesTimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeVelocityPositiveNegativeT : TypeVelocityBaseT
        {
            public TypeVelocityPositiveNegativeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityPositiveNegativeT(TypeVelocityPositiveNegativeT source)
                : base(source)
            {
            }

            protected TypeVelocityPositiveNegativeT(TypeVelocityPositiveNegativeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class ApplicationDataControlInterfaceT : IntVar
        {
            public ApplicationDataControlInterfaceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ApplicationDataControlInterfaceEnum_DigitalIO", (int)ApplicationDataControlInterfaceEnum.DigitalIO);
                enumEntries.Add("Enum_ApplicationDataControlInterfaceEnum_Profibus", (int)ApplicationDataControlInterfaceEnum.Profibus);
                enumEntries.Add("Enum_ApplicationDataControlInterfaceEnum_CanOpen", (int)ApplicationDataControlInterfaceEnum.CanOpen);
                enumEntries.Add("Enum_ApplicationDataControlInterfaceEnum_DeviceNet", (int)ApplicationDataControlInterfaceEnum.DeviceNet);
                enumEntries.Add("Enum_ApplicationDataControlInterfaceEnum_RS485", (int)ApplicationDataControlInterfaceEnum.RS485);
                enumEntries.Add("Enum_ApplicationDataControlInterfaceEnum_DriveBus", (int)ApplicationDataControlInterfaceEnum.DriveBus);
                enumEntries.Add("Enum_ApplicationDataControlInterfaceEnum_Synchronisation", (int)ApplicationDataControlInterfaceEnum.Synchronisation);
                enumEntries.Add("Enum_ApplicationDataControlInterfaceEnum_AnalogInput", (int)ApplicationDataControlInterfaceEnum.AnalogInput);
                enumEntries.Add("Enum_ApplicationDataControlInterfaceEnum_Sercos", (int)ApplicationDataControlInterfaceEnum.Sercos);
                enumEntries.Add("Enum_ApplicationDataControlInterfaceEnum_EtherCAT", (int)ApplicationDataControlInterfaceEnum.EtherCAT);
                enumEntries.Add("Enum_ApplicationDataControlInterfaceEnum_ProfiNet", (int)ApplicationDataControlInterfaceEnum.ProfiNet);
                enumEntries.Add("Enum_ApplicationDataControlInterfaceEnum_EthernetIP", (int)ApplicationDataControlInterfaceEnum.EthernetIP);
                enumEntries.Add("Enum_ApplicationDataControlInterfaceEnum_ModbusTCP", (int)ApplicationDataControlInterfaceEnum.ModbusTCP);
                enumEntries.Add("Enum_ApplicationDataControlInterfaceEnum_Synchronization", (int)ApplicationDataControlInterfaceEnum.Synchronization);
                EnumEntries = enumEntries;
            }

            public ApplicationDataControlInterfaceT(ApplicationDataControlInterfaceT source)
                : base(source)
            {
            }

            protected ApplicationDataControlInterfaceT(ApplicationDataControlInterfaceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ApplicationDataControlInterfaceEnum Value
            {
                get { return (ApplicationDataControlInterfaceEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypePositionBaseT : DoubleVar
        {
            public TypePositionBaseT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypePositionBaseT(TypePositionBaseT source)
                : base(source)
            {
            }

            protected TypePositionBaseT(TypePositionBaseT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeAxisZeroPointT : TypePositionBaseT
        {
            public TypeAxisZeroPointT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAxisZeroPointT(TypeAxisZeroPointT source)
                : base(source)
            {
            }

            protected TypeAxisZeroPointT(TypeAxisZeroPointT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeAccelerationBaseT : DoubleVar
        {
            public TypeAccelerationBaseT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationBaseT(TypeAccelerationBaseT source)
                : base(source)
            {
            }

            protected TypeAccelerationBaseT(TypeAccelerationBaseT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeAccelerationT : TypeAccelerationBaseT
        {
            public TypeAccelerationT(string name, VariantFactory varFactory)
                : base(name, varFactory)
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

        public class TypeVelocityT : TypeVelocityBaseT
        {
            public TypeVelocityT(string name, VariantFactory varFactory)
                : base(name, varFactory)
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

        public class AxisHomingDestinationT : IntVar
        {
            public AxisHomingDestinationT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_AxisHomingDestinationEnum_LimitSwitch", (int)AxisHomingDestinationEnum.LimitSwitch);
                enumEntries.Add("Enum_AxisHomingDestinationEnum_Block", (int)AxisHomingDestinationEnum.Block);
                enumEntries.Add("Enum_AxisHomingDestinationEnum_ActualPosition", (int)AxisHomingDestinationEnum.ActualPosition);
                enumEntries.Add("Enum_AxisHomingDestinationEnum_LimitSwitchWithZeroPulse", (int)AxisHomingDestinationEnum.LimitSwitchWithZeroPulse);
                enumEntries.Add("Enum_AxisHomingDestinationEnum_BlockWithZeroPulse", (int)AxisHomingDestinationEnum.BlockWithZeroPulse);
                enumEntries.Add("Enum_AxisHomingDestinationEnum_ZeroPulse", (int)AxisHomingDestinationEnum.ZeroPulse);
                enumEntries.Add("Enum_AxisHomingDestinationEnum_ReferenceSwitch", (int)AxisHomingDestinationEnum.ReferenceSwitch);
                EnumEntries = enumEntries;
            }

            public AxisHomingDestinationT(AxisHomingDestinationT source)
                : base(source)
            {
            }

            protected AxisHomingDestinationT(AxisHomingDestinationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new AxisHomingDestinationEnum Value
            {
                get { return (AxisHomingDestinationEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class AxisHomingDirectionT : IntVar
        {
            public AxisHomingDirectionT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_AxisHomingDirectionEnum_Positive", (int)AxisHomingDirectionEnum.Positive);
                enumEntries.Add("Enum_AxisHomingDirectionEnum_Negative", (int)AxisHomingDirectionEnum.Negative);
                EnumEntries = enumEntries;
            }

            public AxisHomingDirectionT(AxisHomingDirectionT source)
                : base(source)
            {
            }

            protected AxisHomingDirectionT(AxisHomingDirectionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new AxisHomingDirectionEnum Value
            {
                get { return (AxisHomingDirectionEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class AxisHomingExtrasT : IntVar
        {
            public AxisHomingExtrasT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_AxisHomingExtrasEnum_SearchEnd", (int)AxisHomingExtrasEnum.SearchEnd);
                enumEntries.Add("Enum_AxisHomingExtrasEnum_Normal", (int)AxisHomingExtrasEnum.Normal);
                EnumEntries = enumEntries;
            }

            public AxisHomingExtrasT(AxisHomingExtrasT source)
                : base(source)
            {
            }

            protected AxisHomingExtrasT(AxisHomingExtrasT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new AxisHomingExtrasEnum Value
            {
                get { return (AxisHomingExtrasEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class AxisHomingMethodT : IntVar
        {
            public AxisHomingMethodT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_AxisHomingMethodEnum_InvalidEnumEntry", (int)AxisHomingMethodEnum.InvalidEnumEntry);
                enumEntries.Add("Enum_AxisHomingMethodEnum_LimitSwitchPositive", (int)AxisHomingMethodEnum.LimitSwitchPositive);
                enumEntries.Add("Enum_AxisHomingMethodEnum_LimitSwitchNegative", (int)AxisHomingMethodEnum.LimitSwitchNegative);
                enumEntries.Add("Enum_AxisHomingMethodEnum_BlockPositive", (int)AxisHomingMethodEnum.BlockPositive);
                enumEntries.Add("Enum_AxisHomingMethodEnum_BlockNegative", (int)AxisHomingMethodEnum.BlockNegative);
                enumEntries.Add("Enum_AxisHomingMethodEnum_ActualPosition", (int)AxisHomingMethodEnum.ActualPosition);
                enumEntries.Add("Enum_AxisHomingMethodEnum_LimitSwitchWithZeroPulsePositive", (int)AxisHomingMethodEnum.LimitSwitchWithZeroPulsePositive);
                enumEntries.Add("Enum_AxisHomingMethodEnum_LimitSwitchWithZeroPulseNegative", (int)AxisHomingMethodEnum.LimitSwitchWithZeroPulseNegative);
                enumEntries.Add("Enum_AxisHomingMethodEnum_BlockWithZeroPulsePositive", (int)AxisHomingMethodEnum.BlockWithZeroPulsePositive);
                enumEntries.Add("Enum_AxisHomingMethodEnum_BlockWithZeroPulseNegative", (int)AxisHomingMethodEnum.BlockWithZeroPulseNegative);
                enumEntries.Add("Enum_AxisHomingMethodEnum_ZeroPulsePositive", (int)AxisHomingMethodEnum.ZeroPulsePositive);
                enumEntries.Add("Enum_AxisHomingMethodEnum_ZeroPulseNegative", (int)AxisHomingMethodEnum.ZeroPulseNegative);
                EnumEntries = enumEntries;
            }

            public AxisHomingMethodT(AxisHomingMethodT source)
                : base(source)
            {
            }

            protected AxisHomingMethodT(AxisHomingMethodT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new AxisHomingMethodEnum Value
            {
                get { return (AxisHomingMethodEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeStopDecelerationT : TypeAccelerationBaseT
        {
            public TypeStopDecelerationT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeStopDecelerationT(TypeStopDecelerationT source)
                : base(source)
            {
            }

            protected TypeStopDecelerationT(TypeStopDecelerationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypePositionUnlimitedT : TypePositionBaseT
        {
            public TypePositionUnlimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionUnlimitedT(TypePositionUnlimitedT source)
                : base(source)
            {
            }

            protected TypePositionUnlimitedT(TypePositionUnlimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeSoftwareLimitNegativeT : TypePositionBaseT
        {
            public TypeSoftwareLimitNegativeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeSoftwareLimitNegativeT(TypeSoftwareLimitNegativeT source)
                : base(source)
            {
            }

            protected TypeSoftwareLimitNegativeT(TypeSoftwareLimitNegativeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeSoftwareLimitPositiveT : TypePositionBaseT
        {
            public TypeSoftwareLimitPositiveT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeSoftwareLimitPositiveT(TypeSoftwareLimitPositiveT source)
                : base(source)
            {
            }

            protected TypeSoftwareLimitPositiveT(TypeSoftwareLimitPositiveT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeAxisSetupT : IntVar
        {
            public TypeAxisSetupT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_AxisSetupEnum_Load", (int)Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup.Load);
                enumEntries.Add("Enum_AxisSetupEnum_Hanging", (int)Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup.Hanging);
                enumEntries.Add("Enum_AxisSetupEnum_Driven", (int)Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup.Driven);
                EnumEntries = enumEntries;
            }

            public TypeAxisSetupT(TypeAxisSetupT source)
                : base(source)
            {
            }

            protected TypeAxisSetupT(TypeAxisSetupT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup Value
            {
                get { return (Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class ControllerCycleTimeCurrentT : IntVar
        {
            public ControllerCycleTimeCurrentT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ControllerCycleTimeCurrentEnum_Entry125", (int)ControllerCycleTimeCurrentEnum.Entry125);
                enumEntries.Add("Enum_ControllerCycleTimeCurrentEnum_Entry62", (int)ControllerCycleTimeCurrentEnum.Entry62);
                EnumEntries = enumEntries;
            }

            public ControllerCycleTimeCurrentT(ControllerCycleTimeCurrentT source)
                : base(source)
            {
            }

            protected ControllerCycleTimeCurrentT(ControllerCycleTimeCurrentT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ControllerCycleTimeCurrentEnum Value
            {
                get { return (ControllerCycleTimeCurrentEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class ControllerIntermediateCircuitCouplingT : IntVar
        {
            public ControllerIntermediateCircuitCouplingT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ControllerIntermediateCircuitCouplingEnum_Yes", (int)ControllerIntermediateCircuitCouplingEnum.Yes);
                enumEntries.Add("Enum_ControllerIntermediateCircuitCouplingEnum_No", (int)ControllerIntermediateCircuitCouplingEnum.No);
                EnumEntries = enumEntries;
            }

            public ControllerIntermediateCircuitCouplingT(ControllerIntermediateCircuitCouplingT source)
                : base(source)
            {
            }

            protected ControllerIntermediateCircuitCouplingT(ControllerIntermediateCircuitCouplingT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ControllerIntermediateCircuitCouplingEnum Value
            {
                get { return (ControllerIntermediateCircuitCouplingEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeConfigurationOptionSlotT : IntVar
        {
            public TypeConfigurationOptionSlotT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_Invalid", (int)ConfigurationOptionSlotEnum.Invalid);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_Empty", (int)ConfigurationOptionSlotEnum.Empty);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_Profibus", (int)ConfigurationOptionSlotEnum.Profibus);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_DeviceNet", (int)ConfigurationOptionSlotEnum.DeviceNet);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_IOExtension", (int)ConfigurationOptionSlotEnum.IOExtension);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_SERCOS", (int)ConfigurationOptionSlotEnum.SERCOS);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_EtherCAT", (int)ConfigurationOptionSlotEnum.EtherCAT);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_Developer", (int)ConfigurationOptionSlotEnum.Developer);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_EthernetIP", (int)ConfigurationOptionSlotEnum.EthernetIP);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_ProfiNet", (int)ConfigurationOptionSlotEnum.ProfiNet);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_EthernetDiagnostics", (int)ConfigurationOptionSlotEnum.EthernetDiagnostics);
                EnumEntries = enumEntries;
            }

            public TypeConfigurationOptionSlotT(TypeConfigurationOptionSlotT source)
                : base(source)
            {
            }

            protected TypeConfigurationOptionSlotT(TypeConfigurationOptionSlotT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ConfigurationOptionSlotEnum Value
            {
                get { return (ConfigurationOptionSlotEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class ConfigurationOptionSlotT : IntVar
        {
            public ConfigurationOptionSlotT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_Invalid", (int)ConfigurationOptionSlotEnum.Invalid);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_Empty", (int)ConfigurationOptionSlotEnum.Empty);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_Profibus", (int)ConfigurationOptionSlotEnum.Profibus);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_DeviceNet", (int)ConfigurationOptionSlotEnum.DeviceNet);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_IOExtension", (int)ConfigurationOptionSlotEnum.IOExtension);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_SERCOS", (int)ConfigurationOptionSlotEnum.SERCOS);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_EtherCAT", (int)ConfigurationOptionSlotEnum.EtherCAT);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_Developer", (int)ConfigurationOptionSlotEnum.Developer);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_EthernetIP", (int)ConfigurationOptionSlotEnum.EthernetIP);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_ProfiNet", (int)ConfigurationOptionSlotEnum.ProfiNet);
                enumEntries.Add("Enum_ConfigurationOptionSlotEnum_EthernetDiagnostics", (int)ConfigurationOptionSlotEnum.EthernetDiagnostics);
                EnumEntries = enumEntries;
            }

            public ConfigurationOptionSlotT(ConfigurationOptionSlotT source)
                : base(source)
            {
            }

            protected ConfigurationOptionSlotT(ConfigurationOptionSlotT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ConfigurationOptionSlotEnum Value
            {
                get { return (ConfigurationOptionSlotEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class UserDefinedMotorEncoderTypesT : IntVar
        {
            public UserDefinedMotorEncoderTypesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_UserDefinedMotorEncoderTypesEnum_Resolver", (int)UserDefinedMotorEncoderTypesEnum.Resolver);
                enumEntries.Add("Enum_UserDefinedMotorEncoderTypesEnum_Analogue", (int)UserDefinedMotorEncoderTypesEnum.Analogue);
                enumEntries.Add("Enum_UserDefinedMotorEncoderTypesEnum_Digital", (int)UserDefinedMotorEncoderTypesEnum.Digital);
                enumEntries.Add("Enum_UserDefinedMotorEncoderTypesEnum_SerialEnDat21", (int)UserDefinedMotorEncoderTypesEnum.SerialEnDat21);
                enumEntries.Add("Enum_UserDefinedMotorEncoderTypesEnum_SerialEnDat22", (int)UserDefinedMotorEncoderTypesEnum.SerialEnDat22);
                enumEntries.Add("Enum_UserDefinedMotorEncoderTypesEnum_SerialHiperface", (int)UserDefinedMotorEncoderTypesEnum.SerialHiperface);
                enumEntries.Add("Enum_UserDefinedMotorEncoderTypesEnum_InvalidEnumEntry", (int)UserDefinedMotorEncoderTypesEnum.InvalidEnumEntry);
                EnumEntries = enumEntries;
            }

            public UserDefinedMotorEncoderTypesT(UserDefinedMotorEncoderTypesT source)
                : base(source)
            {
            }

            protected UserDefinedMotorEncoderTypesT(UserDefinedMotorEncoderTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new UserDefinedMotorEncoderTypesEnum Value
            {
                get { return (UserDefinedMotorEncoderTypesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class UserDefinedMotorEncoderPowerSuppliesT : IntVar
        {
            public UserDefinedMotorEncoderPowerSuppliesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_UserDefinedMotorEncoderPowerSuppliesEnum_Entry5V", (int)UserDefinedMotorEncoderPowerSuppliesEnum.Entry5V);
                enumEntries.Add("Enum_UserDefinedMotorEncoderPowerSuppliesEnum_Entry12V", (int)UserDefinedMotorEncoderPowerSuppliesEnum.Entry12V);
                EnumEntries = enumEntries;
            }

            public UserDefinedMotorEncoderPowerSuppliesT(UserDefinedMotorEncoderPowerSuppliesT source)
                : base(source)
            {
            }

            protected UserDefinedMotorEncoderPowerSuppliesT(UserDefinedMotorEncoderPowerSuppliesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new UserDefinedMotorEncoderPowerSuppliesEnum Value
            {
                get { return (UserDefinedMotorEncoderPowerSuppliesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesT : IntVar
        {
            public UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum_KTY81822xx", (int)UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY81822xx);
                enumEntries.Add("Enum_UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum_KTY81821xx", (int)UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY81821xx);
                enumEntries.Add("Enum_UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum_KTY831xx", (int)UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY831xx);
                enumEntries.Add("Enum_UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum_KTY841xx", (int)UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY841xx);
                enumEntries.Add("Enum_UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum_UserDefined", (int)UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.UserDefined);
                EnumEntries = enumEntries;
            }

            public UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesT(UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesT source)
                : base(source)
            {
            }

            protected UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesT(UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum Value
            {
                get { return (UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class UserDefinedMotorTemperatureMonitoringDigitalSensorTypesT : IntVar
        {
            public UserDefinedMotorTemperatureMonitoringDigitalSensorTypesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_UserDefinedMotorTemperatureMonitoringDigitalSensorTypesEnum_Open", (int)UserDefinedMotorTemperatureMonitoringDigitalSensorTypesEnum.Open);
                enumEntries.Add("Enum_UserDefinedMotorTemperatureMonitoringDigitalSensorTypesEnum_Closed", (int)UserDefinedMotorTemperatureMonitoringDigitalSensorTypesEnum.Closed);
                EnumEntries = enumEntries;
            }

            public UserDefinedMotorTemperatureMonitoringDigitalSensorTypesT(UserDefinedMotorTemperatureMonitoringDigitalSensorTypesT source)
                : base(source)
            {
            }

            protected UserDefinedMotorTemperatureMonitoringDigitalSensorTypesT(UserDefinedMotorTemperatureMonitoringDigitalSensorTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new UserDefinedMotorTemperatureMonitoringDigitalSensorTypesEnum Value
            {
                get { return (UserDefinedMotorTemperatureMonitoringDigitalSensorTypesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class UserDefinedMotorTemperatureMonitoringTypesT : IntVar
        {
            public UserDefinedMotorTemperatureMonitoringTypesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_UserDefinedMotorTemperatureMonitoringTypesEnum_Inactive", (int)UserDefinedMotorTemperatureMonitoringTypesEnum.Inactive);
                enumEntries.Add("Enum_UserDefinedMotorTemperatureMonitoringTypesEnum_Digital", (int)UserDefinedMotorTemperatureMonitoringTypesEnum.Digital);
                enumEntries.Add("Enum_UserDefinedMotorTemperatureMonitoringTypesEnum_Analogue", (int)UserDefinedMotorTemperatureMonitoringTypesEnum.Analogue);
                EnumEntries = enumEntries;
            }

            public UserDefinedMotorTemperatureMonitoringTypesT(UserDefinedMotorTemperatureMonitoringTypesT source)
                : base(source)
            {
            }

            protected UserDefinedMotorTemperatureMonitoringTypesT(UserDefinedMotorTemperatureMonitoringTypesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new UserDefinedMotorTemperatureMonitoringTypesEnum Value
            {
                get { return (UserDefinedMotorTemperatureMonitoringTypesEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class ClosedLoopEditModeT : IntVar
        {
            public ClosedLoopEditModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ClosedLoopEditModeEnum_DefaultValues", (int)ClosedLoopEditModeEnum.DefaultValues);
                enumEntries.Add("Enum_ClosedLoopEditModeEnum_CalculatedValues", (int)ClosedLoopEditModeEnum.CalculatedValues);
                enumEntries.Add("Enum_ClosedLoopEditModeEnum_OnlineOptimizedValues", (int)ClosedLoopEditModeEnum.OnlineOptimizedValues);
                enumEntries.Add("Enum_ClosedLoopEditModeEnum_UploadedValues", (int)ClosedLoopEditModeEnum.UploadedValues);
                enumEntries.Add("Enum_ClosedLoopEditModeEnum_ManuallyValues", (int)ClosedLoopEditModeEnum.ManuallyValues);
                enumEntries.Add("Enum_ClosedLoopEditModeEnum_SyncValues", (int)ClosedLoopEditModeEnum.SyncValues);
                enumEntries.Add("Enum_ClosedLoopEditModeEnum_UnsupportedValues", (int)ClosedLoopEditModeEnum.UnsupportedValues);
                enumEntries.Add("Enum_ClosedLoopEditModeEnum_InvalidValues", (int)ClosedLoopEditModeEnum.InvalidValues);
                EnumEntries = enumEntries;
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

        public class ClosedLoopSettingsConditionT : IntVar
        {
            public ClosedLoopSettingsConditionT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ClosedLoopSettingsConditionEnum_DefaultValues", (int)ClosedLoopSettingsConditionEnum.DefaultValues);
                enumEntries.Add("Enum_ClosedLoopSettingsConditionEnum_CalculatedValues", (int)ClosedLoopSettingsConditionEnum.CalculatedValues);
                enumEntries.Add("Enum_ClosedLoopSettingsConditionEnum_OnlineOptimizedValues", (int)ClosedLoopSettingsConditionEnum.OnlineOptimizedValues);
                enumEntries.Add("Enum_ClosedLoopSettingsConditionEnum_UploadedValues", (int)ClosedLoopSettingsConditionEnum.UploadedValues);
                enumEntries.Add("Enum_ClosedLoopSettingsConditionEnum_DefaultValuesManuallyChanged", (int)ClosedLoopSettingsConditionEnum.DefaultValuesManuallyChanged);
                enumEntries.Add("Enum_ClosedLoopSettingsConditionEnum_CalculatedValuesManuallyChanged", (int)ClosedLoopSettingsConditionEnum.CalculatedValuesManuallyChanged);
                enumEntries.Add("Enum_ClosedLoopSettingsConditionEnum_UploadedValuesManuallyChanged", (int)ClosedLoopSettingsConditionEnum.UploadedValuesManuallyChanged);
                enumEntries.Add("Enum_ClosedLoopSettingsConditionEnum_UnsupportedValues", (int)ClosedLoopSettingsConditionEnum.UnsupportedValues);
                enumEntries.Add("Enum_ClosedLoopSettingsConditionEnum_UnsupportedValuesManuallyChanged", (int)ClosedLoopSettingsConditionEnum.UnsupportedValuesManuallyChanged);
                enumEntries.Add("Enum_ClosedLoopSettingsConditionEnum_OnlineOptimizedValuesManuallyChanged", (int)ClosedLoopSettingsConditionEnum.OnlineOptimizedValuesManuallyChanged);
                enumEntries.Add("Enum_ClosedLoopSettingsConditionEnum_InvalidValues", (int)ClosedLoopSettingsConditionEnum.InvalidValues);
                EnumEntries = enumEntries;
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

        public class TypeGainBaseT : DoubleVar
        {
            public TypeGainBaseT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeGainBaseT(TypeGainBaseT source)
                : base(source)
            {
            }

            protected TypeGainBaseT(TypeGainBaseT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeGainT : TypeGainBaseT
        {
            public TypeGainT(string name, VariantFactory varFactory)
                : base(name, varFactory)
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

        public class TypeTimeConstantCurrentControlT : TypeTimeUnlimitedT
        {
            public TypeTimeConstantCurrentControlT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeConstantCurrentControlT(TypeTimeConstantCurrentControlT source)
                : base(source)
            {
            }

            protected TypeTimeConstantCurrentControlT(TypeTimeConstantCurrentControlT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeCorrectionSpeedT : TypeVelocityBaseT
        {
            public TypeCorrectionSpeedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeCorrectionSpeedT(TypeCorrectionSpeedT source)
                : base(source)
            {
            }

            protected TypeCorrectionSpeedT(TypeCorrectionSpeedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeDeadRangeT : TypePositionBaseT
        {
            public TypeDeadRangeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeDeadRangeT(TypeDeadRangeT source)
                : base(source)
            {
            }

            protected TypeDeadRangeT(TypeDeadRangeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeSpeedFilterT : TypeTimeUnlimitedT
        {
            public TypeSpeedFilterT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeSpeedFilterT(TypeSpeedFilterT source)
                : base(source)
            {
            }

            protected TypeSpeedFilterT(TypeSpeedFilterT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class EncoderOutputT : IntVar
        {
            public EncoderOutputT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_EncoderOutputEnum_VirtualMasterPosition", (int)EncoderOutputEnum.VirtualMasterPosition);
                enumEntries.Add("Enum_EncoderOutputEnum_ActualPosition", (int)EncoderOutputEnum.ActualPosition);
                enumEntries.Add("Enum_EncoderOutputEnum_SetpointPosition", (int)EncoderOutputEnum.SetpointPosition);
                EnumEntries = enumEntries;
            }

            public EncoderOutputT(EncoderOutputT source)
                : base(source)
            {
            }

            protected EncoderOutputT(EncoderOutputT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new EncoderOutputEnum Value
            {
                get { return (EncoderOutputEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeSynchronisationIncrementsT : IntVar
        {
            public TypeSynchronisationIncrementsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeSynchronisationIncrementsT(TypeSynchronisationIncrementsT source)
                : base(source)
            {
            }

            protected TypeSynchronisationIncrementsT(TypeSynchronisationIncrementsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class CANopenBaudrateT : IntVar
        {
            public CANopenBaudrateT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_CANopenBaudrateEnum_Entry125k", (int)CANopenBaudrateEnum.Entry125k);
                EnumEntries = enumEntries;
            }

            public CANopenBaudrateT(CANopenBaudrateT source)
                : base(source)
            {
            }

            protected CANopenBaudrateT(CANopenBaudrateT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new CANopenBaudrateEnum Value
            {
                get { return (CANopenBaudrateEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class CANopenProtocolT : IntVar
        {
            public CANopenProtocolT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_CANopenProtocolEnum_CANopenDS402", (int)CANopenProtocolEnum.CANopenDS402);
                enumEntries.Add("Enum_CANopenProtocolEnum_ZalleviaFHPP", (int)CANopenProtocolEnum.ZalleviaFHPP);
                enumEntries.Add("Enum_CANopenProtocolEnum_FHPP", (int)CANopenProtocolEnum.FHPP);
                EnumEntries = enumEntries;
            }

            public CANopenProtocolT(CANopenProtocolT source)
                : base(source)
            {
            }

            protected CANopenProtocolT(CANopenProtocolT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new CANopenProtocolEnum Value
            {
                get { return (CANopenProtocolEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class EthernetIpAddressModeT : IntVar
        {
            public EthernetIpAddressModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_EthernetIpAddressModeEnum_Automatic", (int)EthernetIpAddressModeEnum.Automatic);
                EnumEntries = enumEntries;
            }

            public EthernetIpAddressModeT(EthernetIpAddressModeT source)
                : base(source)
            {
            }

            protected EthernetIpAddressModeT(EthernetIpAddressModeT source, bool beginInit, bool excludeExpressions)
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
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_EthernetIpPortConfigurationModeEnum_Automatic", (int)EthernetIpPortConfigurationModeEnum.Automatic);
                EnumEntries = enumEntries;
            }

            public TypeEthernetIpPortConfigurationModeT(TypeEthernetIpPortConfigurationModeT source)
                : base(source)
            {
            }

            protected TypeEthernetIpPortConfigurationModeT(TypeEthernetIpPortConfigurationModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new EthernetIpPortConfigurationModeEnum Value
            {
                get { return (EthernetIpPortConfigurationModeEnum)base.Value; }
                set { base.Value = (int)value; }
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
                enumEntries.Add("Enum_EthernetIpPortDuplexModeEnum_Half", (int)EthernetIpPortDuplexModeEnum.Half);
                enumEntries.Add("Enum_EthernetIpPortDuplexModeEnum_Full", (int)EthernetIpPortDuplexModeEnum.Full);
                enumEntries.Add("Enum_EthernetIpPortDuplexModeEnum_Auto", (int)EthernetIpPortDuplexModeEnum.Auto);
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
                enumEntries.Add("Enum_EthernetIpPortSpeedEnum_Entry10MBits", (int)EthernetIpPortSpeedEnum.Entry10MBits);
                enumEntries.Add("Enum_EthernetIpPortSpeedEnum_Entry100MBits", (int)EthernetIpPortSpeedEnum.Entry100MBits);
                enumEntries.Add("Enum_EthernetIpPortSpeedEnum_Auto", (int)EthernetIpPortSpeedEnum.Auto);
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

        public class TypeFactorGroupExponentT : IntVar
        {
            public TypeFactorGroupExponentT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_FactorGroupExponentEnum_Negative7", (int)FactorGroupExponentEnum.Negative7);
                enumEntries.Add("Enum_FactorGroupExponentEnum_Negative6", (int)FactorGroupExponentEnum.Negative6);
                enumEntries.Add("Enum_FactorGroupExponentEnum_Negative5", (int)FactorGroupExponentEnum.Negative5);
                enumEntries.Add("Enum_FactorGroupExponentEnum_Negative4", (int)FactorGroupExponentEnum.Negative4);
                enumEntries.Add("Enum_FactorGroupExponentEnum_Negative3", (int)FactorGroupExponentEnum.Negative3);
                enumEntries.Add("Enum_FactorGroupExponentEnum_Negative2", (int)FactorGroupExponentEnum.Negative2);
                enumEntries.Add("Enum_FactorGroupExponentEnum_Negative1", (int)FactorGroupExponentEnum.Negative1);
                enumEntries.Add("Enum_FactorGroupExponentEnum_Entry0", (int)FactorGroupExponentEnum.Entry0);
                enumEntries.Add("Enum_FactorGroupExponentEnum_Entry1", (int)FactorGroupExponentEnum.Entry1);
                enumEntries.Add("Enum_FactorGroupExponentEnum_Entry2", (int)FactorGroupExponentEnum.Entry2);
                enumEntries.Add("Enum_FactorGroupExponentEnum_Entry3", (int)FactorGroupExponentEnum.Entry3);
                enumEntries.Add("Enum_FactorGroupExponentEnum_Entry4", (int)FactorGroupExponentEnum.Entry4);
                enumEntries.Add("Enum_FactorGroupExponentEnum_Entry5", (int)FactorGroupExponentEnum.Entry5);
                enumEntries.Add("Enum_FactorGroupExponentEnum_Entry6", (int)FactorGroupExponentEnum.Entry6);
                EnumEntries = enumEntries;
            }

            public TypeFactorGroupExponentT(TypeFactorGroupExponentT source)
                : base(source)
            {
            }

            protected TypeFactorGroupExponentT(TypeFactorGroupExponentT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new FactorGroupExponentEnum Value
            {
                get { return (FactorGroupExponentEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeFactorGroupUnitT : IntVar
        {
            public TypeFactorGroupUnitT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_FactorGroupUnitEnum_InvalidEnumEntry", (int)FactorGroupUnitEnum.InvalidEnumEntry);
                enumEntries.Add("Enum_FactorGroupUnitEnum_Mm", (int)FactorGroupUnitEnum.Mm);
                enumEntries.Add("Enum_FactorGroupUnitEnum_Inch", (int)FactorGroupUnitEnum.Inch);
                enumEntries.Add("Enum_FactorGroupUnitEnum_Revolution", (int)FactorGroupUnitEnum.Revolution);
                enumEntries.Add("Enum_FactorGroupUnitEnum_Degree", (int)FactorGroupUnitEnum.Degree);
                enumEntries.Add("Enum_FactorGroupUnitEnum_Custom", (int)FactorGroupUnitEnum.Custom);
                EnumEntries = enumEntries;
            }

            public TypeFactorGroupUnitT(TypeFactorGroupUnitT source)
                : base(source)
            {
            }

            protected TypeFactorGroupUnitT(TypeFactorGroupUnitT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new FactorGroupUnitEnum Value
            {
                get { return (FactorGroupUnitEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeDigitalInputsT : IntVar
        {
            public TypeDigitalInputsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_DigitalInputsEnum_NotAssigned", (int)DigitalInputsEnum.NotAssigned);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput0", (int)DigitalInputsEnum.DigitalInput0);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput1", (int)DigitalInputsEnum.DigitalInput1);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput2", (int)DigitalInputsEnum.DigitalInput2);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput3", (int)DigitalInputsEnum.DigitalInput3);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput8", (int)DigitalInputsEnum.DigitalInput8);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput9", (int)DigitalInputsEnum.DigitalInput9);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput10", (int)DigitalInputsEnum.DigitalInput10);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput11", (int)DigitalInputsEnum.DigitalInput11);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput12", (int)DigitalInputsEnum.DigitalInput12);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput13", (int)DigitalInputsEnum.DigitalInput13);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput010", (int)DigitalInputsEnum.DigitalInput010);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput011", (int)DigitalInputsEnum.DigitalInput011);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput012", (int)DigitalInputsEnum.DigitalInput012);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput013", (int)DigitalInputsEnum.DigitalInput013);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput014", (int)DigitalInputsEnum.DigitalInput014);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput015", (int)DigitalInputsEnum.DigitalInput015);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput016", (int)DigitalInputsEnum.DigitalInput016);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput017", (int)DigitalInputsEnum.DigitalInput017);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput020", (int)DigitalInputsEnum.DigitalInput020);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput021", (int)DigitalInputsEnum.DigitalInput021);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput022", (int)DigitalInputsEnum.DigitalInput022);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput023", (int)DigitalInputsEnum.DigitalInput023);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput024", (int)DigitalInputsEnum.DigitalInput024);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput025", (int)DigitalInputsEnum.DigitalInput025);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput026", (int)DigitalInputsEnum.DigitalInput026);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput027", (int)DigitalInputsEnum.DigitalInput027);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput7", (int)DigitalInputsEnum.DigitalInput7);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput6", (int)DigitalInputsEnum.DigitalInput6);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput5", (int)DigitalInputsEnum.DigitalInput5);
                enumEntries.Add("Enum_DigitalInputsEnum_DigitalInput4", (int)DigitalInputsEnum.DigitalInput4);
                EnumEntries = enumEntries;
            }

            public TypeDigitalInputsT(TypeDigitalInputsT source)
                : base(source)
            {
            }

            protected TypeDigitalInputsT(TypeDigitalInputsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new DigitalInputsEnum Value
            {
                get { return (DigitalInputsEnum)base.Value; }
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
                enumEntries.Add("Enum_DigitalOutputMappingEnum_Off", (int)DigitalOutputMappingEnum.Off);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_PositionXSet", (int)DigitalOutputMappingEnum.PositionXSet);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_PositionXAct", (int)DigitalOutputMappingEnum.PositionXAct);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_RemainingDistance", (int)DigitalOutputMappingEnum.RemainingDistance);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_HomingActive", (int)DigitalOutputMappingEnum.HomingActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_SpeedReached", (int)DigitalOutputMappingEnum.SpeedReached);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MonitoringActive", (int)DigitalOutputMappingEnum.MonitoringActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_FollowingError", (int)DigitalOutputMappingEnum.FollowingError);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_UnderVoltage", (int)DigitalOutputMappingEnum.UnderVoltage);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_BrakeUnlocked", (int)DigitalOutputMappingEnum.BrakeUnlocked);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_PowerStageActive", (int)DigitalOutputMappingEnum.PowerStageActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_On", (int)DigitalOutputMappingEnum.On);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_CommonErrorActive", (int)DigitalOutputMappingEnum.CommonErrorActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_SetPointLockActive", (int)DigitalOutputMappingEnum.SetPointLockActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_LinearMotorIdentified", (int)DigitalOutputMappingEnum.LinearMotorIdentified);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_HomingPositionValid", (int)DigitalOutputMappingEnum.HomingPositionValid);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_CommonStatusReady", (int)DigitalOutputMappingEnum.CommonStatusReady);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_PositionTrigger1", (int)DigitalOutputMappingEnum.PositionTrigger1);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_PositionTrigger2", (int)DigitalOutputMappingEnum.PositionTrigger2);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_PositionTrigger3", (int)DigitalOutputMappingEnum.PositionTrigger3);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_PositionTrigger4", (int)DigitalOutputMappingEnum.PositionTrigger4);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_AlternativeTargetReached", (int)DigitalOutputMappingEnum.AlternativeTargetReached);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_ComparableTorqueReached", (int)DigitalOutputMappingEnum.ComparableTorqueReached);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_AcknowledgeStartPosition", (int)DigitalOutputMappingEnum.AcknowledgeStartPosition);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_HandshakeTargetReached", (int)DigitalOutputMappingEnum.HandshakeTargetReached);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_CamActive", (int)DigitalOutputMappingEnum.CamActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_CamInActive", (int)DigitalOutputMappingEnum.CamInActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_CamChange", (int)DigitalOutputMappingEnum.CamChange);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_CamOut", (int)DigitalOutputMappingEnum.CamOut);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_LevelOutputStageRelease", (int)DigitalOutputMappingEnum.LevelOutputStageRelease);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_SafeHaltActive", (int)DigitalOutputMappingEnum.SafeHaltActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_CamStartPointReached", (int)DigitalOutputMappingEnum.CamStartPointReached);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_SpeedZero", (int)DigitalOutputMappingEnum.SpeedZero);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MotionComplete", (int)DigitalOutputMappingEnum.MotionComplete);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_ActiveOnPositionSet", (int)DigitalOutputMappingEnum.ActiveOnPositionSet);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_TeachAck", (int)DigitalOutputMappingEnum.TeachAck);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_SaveRunning", (int)DigitalOutputMappingEnum.SaveRunning);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_STORequested", (int)DigitalOutputMappingEnum.STORequested);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_STOActive", (int)DigitalOutputMappingEnum.STOActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutReady", (int)DigitalOutputMappingEnum.MovVoutReady);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutService", (int)DigitalOutputMappingEnum.MovVoutService);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutSfr", (int)DigitalOutputMappingEnum.MovVoutSfr);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutSsr", (int)DigitalOutputMappingEnum.MovVoutSsr);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutError", (int)DigitalOutputMappingEnum.MovVoutError);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutScv", (int)DigitalOutputMappingEnum.MovVoutScv);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutWarn", (int)DigitalOutputMappingEnum.MovVoutWarn);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutPsEn", (int)DigitalOutputMappingEnum.MovVoutPsEn);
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

        public class TypeTorqueBaseT : DoubleVar
        {
            public TypeTorqueBaseT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeTorqueBaseT(TypeTorqueBaseT source)
                : base(source)
            {
            }

            protected TypeTorqueBaseT(TypeTorqueBaseT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeTorqueT : TypeTorqueBaseT
        {
            public TypeTorqueT(string name, VariantFactory varFactory)
                : base(name, varFactory)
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

        public class TypeTorqueFixedT : TypeTorqueT
        {
            public TypeTorqueFixedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTorqueFixedT(TypeTorqueFixedT source)
                : base(source)
            {
            }

            protected TypeTorqueFixedT(TypeTorqueFixedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeFixedVelocityT : DoubleVar
        {
            public TypeFixedVelocityT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeFixedVelocityT(TypeFixedVelocityT source)
                : base(source)
            {
            }

            protected TypeFixedVelocityT(TypeFixedVelocityT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeSetpointSelectorValueAssignmentT : IntVar
        {
            public TypeSetpointSelectorValueAssignmentT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_SetpointSelectorValueAssignmentEnum_SelectorA", (int)SetpointSelectorValueAssignmentEnum.SelectorA);
                enumEntries.Add("Enum_SetpointSelectorValueAssignmentEnum_SelectorB", (int)SetpointSelectorValueAssignmentEnum.SelectorB);
                enumEntries.Add("Enum_SetpointSelectorValueAssignmentEnum_SelectorC", (int)SetpointSelectorValueAssignmentEnum.SelectorC);
                enumEntries.Add("Enum_SetpointSelectorValueAssignmentEnum_None", (int)SetpointSelectorValueAssignmentEnum.None);
                EnumEntries = enumEntries;
            }

            public TypeSetpointSelectorValueAssignmentT(TypeSetpointSelectorValueAssignmentT source)
                : base(source)
            {
            }

            protected TypeSetpointSelectorValueAssignmentT(TypeSetpointSelectorValueAssignmentT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new SetpointSelectorValueAssignmentEnum Value
            {
                get { return (SetpointSelectorValueAssignmentEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeInterfaceRampConnectionsT : IntVar
        {
            public TypeInterfaceRampConnectionsT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_InterfaceRampConnectionsEnum_None", (int)InterfaceRampConnectionsEnum.None);
                enumEntries.Add("Enum_InterfaceRampConnectionsEnum_Acceleration", (int)InterfaceRampConnectionsEnum.Acceleration);
                enumEntries.Add("Enum_InterfaceRampConnectionsEnum_Deceleration", (int)InterfaceRampConnectionsEnum.Deceleration);
                enumEntries.Add("Enum_InterfaceRampConnectionsEnum_AccelerationDeceleration", (int)InterfaceRampConnectionsEnum.AccelerationDeceleration);
                enumEntries.Add("Enum_InterfaceRampConnectionsEnum_All", (int)InterfaceRampConnectionsEnum.All);
                EnumEntries = enumEntries;
            }

            public TypeInterfaceRampConnectionsT(TypeInterfaceRampConnectionsT source)
                : base(source)
            {
            }

            protected TypeInterfaceRampConnectionsT(TypeInterfaceRampConnectionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new InterfaceRampConnectionsEnum Value
            {
                get { return (InterfaceRampConnectionsEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TorqueLimitationFunctionT : IntVar
        {
            public TorqueLimitationFunctionT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TorqueLimitationFunctionEnum_Asymmetric", (int)TorqueLimitationFunctionEnum.Asymmetric);
                enumEntries.Add("Enum_TorqueLimitationFunctionEnum_Symmetric", (int)TorqueLimitationFunctionEnum.Symmetric);
                EnumEntries = enumEntries;
            }

            public TorqueLimitationFunctionT(TorqueLimitationFunctionT source)
                : base(source)
            {
            }

            protected TorqueLimitationFunctionT(TorqueLimitationFunctionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TorqueLimitationFunctionEnum Value
            {
                get { return (TorqueLimitationFunctionEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class SafetyFunctionStatusT : IntVar
        {
            public SafetyFunctionStatusT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_SafetyFunctionStatusEnum_NormalOperation", (int)SafetyFunctionStatusEnum.NormalOperation);
                enumEntries.Add("Enum_SafetyFunctionStatusEnum_FunctionRequested", (int)SafetyFunctionStatusEnum.FunctionRequested);
                enumEntries.Add("Enum_SafetyFunctionStatusEnum_FunctionReached", (int)SafetyFunctionStatusEnum.FunctionReached);
                enumEntries.Add("Enum_SafetyFunctionStatusEnum_FunctionViolated", (int)SafetyFunctionStatusEnum.FunctionViolated);
                EnumEntries = enumEntries;
            }

            public SafetyFunctionStatusT(SafetyFunctionStatusT source)
                : base(source)
            {
            }

            protected SafetyFunctionStatusT(SafetyFunctionStatusT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new SafetyFunctionStatusEnum Value
            {
                get { return (SafetyFunctionStatusEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class SafetyCurrentStatusT : IntVar
        {
            public SafetyCurrentStatusT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_SafetyCurrentStatusEnum_Service", (int)SafetyCurrentStatusEnum.Service);
                enumEntries.Add("Enum_SafetyCurrentStatusEnum_NormalOperation", (int)SafetyCurrentStatusEnum.NormalOperation);
                enumEntries.Add("Enum_SafetyCurrentStatusEnum_FunctionRequested", (int)SafetyCurrentStatusEnum.FunctionRequested);
                enumEntries.Add("Enum_SafetyCurrentStatusEnum_FunctionReached", (int)SafetyCurrentStatusEnum.FunctionReached);
                enumEntries.Add("Enum_SafetyCurrentStatusEnum_FunctionViolated", (int)SafetyCurrentStatusEnum.FunctionViolated);
                enumEntries.Add("Enum_SafetyCurrentStatusEnum_ErrorSafetyCircuit", (int)SafetyCurrentStatusEnum.ErrorSafetyCircuit);
                EnumEntries = enumEntries;
            }

            public SafetyCurrentStatusT(SafetyCurrentStatusT source)
                : base(source)
            {
            }

            protected SafetyCurrentStatusT(SafetyCurrentStatusT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new SafetyCurrentStatusEnum Value
            {
                get { return (SafetyCurrentStatusEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class SecondEncoderInputT : IntVar
        {
            public SecondEncoderInputT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_SecondEncoderInputEnum_Entry2A", (int)SecondEncoderInputEnum.Entry2A);
                enumEntries.Add("Enum_SecondEncoderInputEnum_Entry2B", (int)SecondEncoderInputEnum.Entry2B);
                enumEntries.Add("Enum_SecondEncoderInputEnum_Entry10", (int)SecondEncoderInputEnum.Entry10);
                EnumEntries = enumEntries;
            }

            public SecondEncoderInputT(SecondEncoderInputT source)
                : base(source)
            {
            }

            protected SecondEncoderInputT(SecondEncoderInputT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new SecondEncoderInputEnum Value
            {
                get { return (SecondEncoderInputEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypePositioningModeT : IntVar
        {
            public TypePositioningModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_PositioningModeEnum_Absolute", (int)PositioningModeEnum.Absolute);
                enumEntries.Add("Enum_PositioningModeEnum_RelativeNominal", (int)PositioningModeEnum.RelativeNominal);
                enumEntries.Add("Enum_PositioningModeEnum_RelativeActual", (int)PositioningModeEnum.RelativeActual);
                enumEntries.Add("Enum_PositioningModeEnum_AnalogAbsolute", (int)PositioningModeEnum.AnalogAbsolute);
                enumEntries.Add("Enum_PositioningModeEnum_AnalogRelativeNominal", (int)PositioningModeEnum.AnalogRelativeNominal);
                enumEntries.Add("Enum_PositioningModeEnum_AnalogRelativeActual", (int)PositioningModeEnum.AnalogRelativeActual);
                enumEntries.Add("Enum_PositioningModeEnum_MotionTaskAnalogAbsolute", (int)PositioningModeEnum.MotionTaskAnalogAbsolute);
                EnumEntries = enumEntries;
            }

            public TypePositioningModeT(TypePositioningModeT source)
                : base(source)
            {
            }

            protected TypePositioningModeT(TypePositioningModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new PositioningModeEnum Value
            {
                get { return (PositioningModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class EncoderInterfaceT : IntVar
        {
            public EncoderInterfaceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_EncoderInterfaceEnum_Endat21", (int)EncoderInterfaceEnum.Endat21);
                enumEntries.Add("Enum_EncoderInterfaceEnum_Hiperface", (int)EncoderInterfaceEnum.Hiperface);
                enumEntries.Add("Enum_EncoderInterfaceEnum_Endat22", (int)EncoderInterfaceEnum.Endat22);
                EnumEntries = enumEntries;
            }

            public EncoderInterfaceT(EncoderInterfaceT source)
                : base(source)
            {
            }

            protected EncoderInterfaceT(EncoderInterfaceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new EncoderInterfaceEnum Value
            {
                get { return (EncoderInterfaceEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class EncoderModeX2BT : IntVar
        {
            public EncoderModeX2BT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_EncoderModeX2BEnum_Digital", (int)EncoderModeX2BEnum.Digital);
                enumEntries.Add("Enum_EncoderModeX2BEnum_Analogue", (int)EncoderModeX2BEnum.Analogue);
                enumEntries.Add("Enum_EncoderModeX2BEnum_Serial", (int)EncoderModeX2BEnum.Serial);
                enumEntries.Add("Enum_EncoderModeX2BEnum_Asynchronous", (int)EncoderModeX2BEnum.Asynchronous);
                EnumEntries = enumEntries;
            }

            public EncoderModeX2BT(EncoderModeX2BT source)
                : base(source)
            {
            }

            protected EncoderModeX2BT(EncoderModeX2BT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new EncoderModeX2BEnum Value
            {
                get { return (EncoderModeX2BEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypePhaseSequenceT : IntVar
        {
            public TypePhaseSequenceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_PhaseSequenceEnum_Left", (int)PhaseSequenceEnum.Left);
                enumEntries.Add("Enum_PhaseSequenceEnum_Right", (int)PhaseSequenceEnum.Right);
                EnumEntries = enumEntries;
            }

            public TypePhaseSequenceT(TypePhaseSequenceT source)
                : base(source)
            {
            }

            protected TypePhaseSequenceT(TypePhaseSequenceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new PhaseSequenceEnum Value
            {
                get { return (PhaseSequenceEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class ConstructionTypeT : IntVar
        {
            public ConstructionTypeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ConstructionTypeEnum_Linear", (int)ConstructionTypeEnum.Linear);
                enumEntries.Add("Enum_ConstructionTypeEnum_Rotative", (int)ConstructionTypeEnum.Rotative);
                EnumEntries = enumEntries;
            }

            public ConstructionTypeT(ConstructionTypeT source)
                : base(source)
            {
            }

            protected ConstructionTypeT(ConstructionTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ConstructionTypeEnum Value
            {
                get { return (ConstructionTypeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class EncoderPowerSupplyT : IntVar
        {
            public EncoderPowerSupplyT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_EncoderPowerSupplyEnum_Entry5V", (int)EncoderPowerSupplyEnum.Entry5V);
                EnumEntries = enumEntries;
            }

            public EncoderPowerSupplyT(EncoderPowerSupplyT source)
                : base(source)
            {
            }

            protected EncoderPowerSupplyT(EncoderPowerSupplyT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new EncoderPowerSupplyEnum Value
            {
                get { return (EncoderPowerSupplyEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class SynchronizationModeT : IntVar
        {
            public SynchronizationModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_SynchronizationModeEnum_ABN", (int)SynchronizationModeEnum.ABN);
                EnumEntries = enumEntries;
            }

            public SynchronizationModeT(SynchronizationModeT source)
                : base(source)
            {
            }

            protected SynchronizationModeT(SynchronizationModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new SynchronizationModeEnum Value
            {
                get { return (SynchronizationModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeBrakeTimeT : TypeTimeUnlimitedT
        {
            public TypeBrakeTimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeBrakeTimeT(TypeBrakeTimeT source)
                : base(source)
            {
            }

            protected TypeBrakeTimeT(TypeBrakeTimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeI2TTimeT : TypeTimeUnlimitedT
        {
            public TypeI2TTimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeI2TTimeT(TypeI2TTimeT source)
                : base(source)
            {
            }

            protected TypeI2TTimeT(TypeI2TTimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeCurrentBaseT : DoubleVar
        {
            public TypeCurrentBaseT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeCurrentBaseT(TypeCurrentBaseT source)
                : base(source)
            {
            }

            protected TypeCurrentBaseT(TypeCurrentBaseT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeCurrentUnlimitedT : TypeCurrentBaseT
        {
            public TypeCurrentUnlimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeCurrentUnlimitedT(TypeCurrentUnlimitedT source)
                : base(source)
            {
            }

            protected TypeCurrentUnlimitedT(TypeCurrentUnlimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeTorqueConstantBaseT : DoubleVar
        {
            public TypeTorqueConstantBaseT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeTorqueConstantBaseT(TypeTorqueConstantBaseT source)
                : base(source)
            {
            }

            protected TypeTorqueConstantBaseT(TypeTorqueConstantBaseT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeTorqueConstantT : TypeTorqueConstantBaseT
        {
            public TypeTorqueConstantT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTorqueConstantT(TypeTorqueConstantT source)
                : base(source)
            {
            }

            protected TypeTorqueConstantT(TypeTorqueConstantT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class PhaseSequenceT : IntVar
        {
            public PhaseSequenceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_PhaseSequenceEnum_Left", (int)PhaseSequenceEnum.Left);
                enumEntries.Add("Enum_PhaseSequenceEnum_Right", (int)PhaseSequenceEnum.Right);
                EnumEntries = enumEntries;
            }

            public PhaseSequenceT(PhaseSequenceT source)
                : base(source)
            {
            }

            protected PhaseSequenceT(PhaseSequenceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new PhaseSequenceEnum Value
            {
                get { return (PhaseSequenceEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TraceOverrideModeT : IntVar
        {
            public TraceOverrideModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceOverrideModeEnum_Replace", (int)TraceOverrideModeEnum.Replace);
                enumEntries.Add("Enum_TraceOverrideModeEnum_Overlay", (int)TraceOverrideModeEnum.Overlay);
                EnumEntries = enumEntries;
            }

            public TraceOverrideModeT(TraceOverrideModeT source)
                : base(source)
            {
            }

            protected TraceOverrideModeT(TraceOverrideModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TraceOverrideModeEnum Value
            {
                get { return (TraceOverrideModeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TraceTargetT : IntVar
        {
            public TraceTargetT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceTargetEnum_NewPage", (int)TraceTargetEnum.NewPage);
                enumEntries.Add("Enum_TraceTargetEnum_ActualPage", (int)TraceTargetEnum.ActualPage);
                EnumEntries = enumEntries;
            }

            public TraceTargetT(TraceTargetT source)
                : base(source)
            {
            }

            protected TraceTargetT(TraceTargetT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TraceTargetEnum Value
            {
                get { return (TraceTargetEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TraceTriggerEdgeT : IntVar
        {
            public TraceTriggerEdgeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceTriggerEdgeEnum_Trailing", (int)TraceTriggerEdgeEnum.Trailing);
                enumEntries.Add("Enum_TraceTriggerEdgeEnum_Rising", (int)TraceTriggerEdgeEnum.Rising);
                EnumEntries = enumEntries;
            }

            public TraceTriggerEdgeT(TraceTriggerEdgeT source)
                : base(source)
            {
            }

            protected TraceTriggerEdgeT(TraceTriggerEdgeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TraceTriggerEdgeEnum Value
            {
                get { return (TraceTriggerEdgeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TraceTriggerSourceT : IntVar
        {
            public TraceTriggerSourceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceTriggerSourceEnum_Entry1", (int)TraceTriggerSourceEnum.Entry1);
                enumEntries.Add("Enum_TraceTriggerSourceEnum_Entry2", (int)TraceTriggerSourceEnum.Entry2);
                enumEntries.Add("Enum_TraceTriggerSourceEnum_Entry3", (int)TraceTriggerSourceEnum.Entry3);
                enumEntries.Add("Enum_TraceTriggerSourceEnum_Entry4", (int)TraceTriggerSourceEnum.Entry4);
                EnumEntries = enumEntries;
            }

            public TraceTriggerSourceT(TraceTriggerSourceT source)
                : base(source)
            {
            }

            protected TraceTriggerSourceT(TraceTriggerSourceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TraceTriggerSourceEnum Value
            {
                get { return (TraceTriggerSourceEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeDegreeBaseT : DoubleVar
        {
            public TypeDegreeBaseT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeDegreeBaseT(TypeDegreeBaseT source)
                : base(source)
            {
            }

            protected TypeDegreeBaseT(TypeDegreeBaseT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class USBLinkStatusT : IntVar
        {
            public USBLinkStatusT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_USBLinkStatusEnum_ReadyToAttach", (int)USBLinkStatusEnum.ReadyToAttach);
                enumEntries.Add("Enum_USBLinkStatusEnum_LinkAttached", (int)USBLinkStatusEnum.LinkAttached);
                enumEntries.Add("Enum_USBLinkStatusEnum_LinkDetached", (int)USBLinkStatusEnum.LinkDetached);
                EnumEntries = enumEntries;
            }

            public USBLinkStatusT(USBLinkStatusT source)
                : base(source)
            {
            }

            protected USBLinkStatusT(USBLinkStatusT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new USBLinkStatusEnum Value
            {
                get { return (USBLinkStatusEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeI2tBaseT : DoubleVar
        {
            public TypeI2tBaseT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeI2tBaseT(TypeI2tBaseT source)
                : base(source)
            {
            }

            protected TypeI2tBaseT(TypeI2tBaseT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeTemperatureBaseT : DoubleVar
        {
            public TypeTemperatureBaseT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeTemperatureBaseT(TypeTemperatureBaseT source)
                : base(source)
            {
            }

            protected TypeTemperatureBaseT(TypeTemperatureBaseT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeTemperatureT : TypeTemperatureBaseT
        {
            public TypeTemperatureT(string name, VariantFactory varFactory)
                : base(name, varFactory)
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

        public class DiagnosisTypeT : IntVar
        {
            public DiagnosisTypeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_DiagnosisTypeEnum_Error", (int)DiagnosisTypeEnum.Error);
                enumEntries.Add("Enum_DiagnosisTypeEnum_Warning", (int)DiagnosisTypeEnum.Warning);
                enumEntries.Add("Enum_DiagnosisTypeEnum_All", (int)DiagnosisTypeEnum.All);
                EnumEntries = enumEntries;
            }

            public DiagnosisTypeT(DiagnosisTypeT source)
                : base(source)
            {
            }

            protected DiagnosisTypeT(DiagnosisTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new DiagnosisTypeEnum Value
            {
                get { return (DiagnosisTypeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class EhternetIPNRTChannelSupportT : IntVar
        {
            public EhternetIPNRTChannelSupportT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_EhternetIPNRTChannelSupportEnum_NotSupported", (int)EhternetIPNRTChannelSupportEnum.NotSupported);
                EnumEntries = enumEntries;
            }

            public EhternetIPNRTChannelSupportT(EhternetIPNRTChannelSupportT source)
                : base(source)
            {
            }

            protected EhternetIPNRTChannelSupportT(EhternetIPNRTChannelSupportT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new EhternetIPNRTChannelSupportEnum Value
            {
                get { return (EhternetIPNRTChannelSupportEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class DefaultMaskT : IntVar
        {
            public DefaultMaskT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_DefaultMaskEnum_Velocity", (int)DefaultMaskEnum.Velocity);
                enumEntries.Add("Enum_DefaultMaskEnum_EndVelocity", (int)DefaultMaskEnum.EndVelocity);
                enumEntries.Add("Enum_DefaultMaskEnum_Acceleration", (int)DefaultMaskEnum.Acceleration);
                enumEntries.Add("Enum_DefaultMaskEnum_Deceleration", (int)DefaultMaskEnum.Deceleration);
                enumEntries.Add("Enum_DefaultMaskEnum_Smoothing", (int)DefaultMaskEnum.Smoothing);
                enumEntries.Add("Enum_DefaultMaskEnum_RemainingDistance", (int)DefaultMaskEnum.RemainingDistance);
                enumEntries.Add("Enum_DefaultMaskEnum_TorqueFeedForward", (int)DefaultMaskEnum.TorqueFeedForward);
                enumEntries.Add("Enum_DefaultMaskEnum_TorqueLimitation", (int)DefaultMaskEnum.TorqueLimitation);
                enumEntries.Add("Enum_DefaultMaskEnum_StartDelay", (int)DefaultMaskEnum.StartDelay);
                enumEntries.Add("Enum_DefaultMaskEnum_All", (int)DefaultMaskEnum.All);
                EnumEntries = enumEntries;
            }

            public DefaultMaskT(DefaultMaskT source)
                : base(source)
            {
            }

            protected DefaultMaskT(DefaultMaskT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new DefaultMaskEnum Value
            {
                get { return (DefaultMaskEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeFieldReductionVelocityT : TypeVelocityBaseT
        {
            public TypeFieldReductionVelocityT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeFieldReductionVelocityT(TypeFieldReductionVelocityT source)
                : base(source)
            {
            }

            protected TypeFieldReductionVelocityT(TypeFieldReductionVelocityT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeMessagesPositionT : TypePositionBaseT
        {
            public TypeMessagesPositionT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeMessagesPositionT(TypeMessagesPositionT source)
                : base(source)
            {
            }

            protected TypeMessagesPositionT(TypeMessagesPositionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeStartDelayT : TypeTimeUnlimitedT
        {
            public TypeStartDelayT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeStartDelayT(TypeStartDelayT source)
                : base(source)
            {
            }

            protected TypeStartDelayT(TypeStartDelayT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TypeUnitTypeLinearT : IntVar
        {
            public TypeUnitTypeLinearT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_UnitTypeLinearEnum_Metric", (int)UnitTypeLinearEnum.Metric);
                enumEntries.Add("Enum_UnitTypeLinearEnum_Imperial", (int)UnitTypeLinearEnum.Imperial);
                EnumEntries = enumEntries;
            }

            public TypeUnitTypeLinearT(TypeUnitTypeLinearT source)
                : base(source)
            {
            }

            protected TypeUnitTypeLinearT(TypeUnitTypeLinearT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new UnitTypeLinearEnum Value
            {
                get { return (UnitTypeLinearEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeUnitTypeRotationT : IntVar
        {
            public TypeUnitTypeRotationT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_UnitTypeRotationEnum_InvalidEnumEntry", (int)UnitTypeRotationEnum.InvalidEnumEntry);
                enumEntries.Add("Enum_UnitTypeRotationEnum_Revolution", (int)UnitTypeRotationEnum.Revolution);
                enumEntries.Add("Enum_UnitTypeRotationEnum_Degree", (int)UnitTypeRotationEnum.Degree);
                EnumEntries = enumEntries;
            }

            public TypeUnitTypeRotationT(TypeUnitTypeRotationT source)
                : base(source)
            {
            }

            protected TypeUnitTypeRotationT(TypeUnitTypeRotationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new UnitTypeRotationEnum Value
            {
                get { return (UnitTypeRotationEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeErrorMessageReactionT : IntVar
        {
            public TypeErrorMessageReactionT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ErrorMessageReactionEnum_StopImmediate", (int)ErrorMessageReactionEnum.StopImmediate);
                enumEntries.Add("Enum_ErrorMessageReactionEnum_StopControlled", (int)ErrorMessageReactionEnum.StopControlled);
                enumEntries.Add("Enum_ErrorMessageReactionEnum_ShowWarning", (int)ErrorMessageReactionEnum.ShowWarning);
                enumEntries.Add("Enum_ErrorMessageReactionEnum_Ignore", (int)ErrorMessageReactionEnum.Ignore);
                EnumEntries = enumEntries;
            }

            public TypeErrorMessageReactionT(TypeErrorMessageReactionT source)
                : base(source)
            {
            }

            protected TypeErrorMessageReactionT(TypeErrorMessageReactionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ErrorMessageReactionEnum Value
            {
                get { return (ErrorMessageReactionEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypePositionTablePositionT : TypePositionBaseT
        {
            public TypePositionTablePositionT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionTablePositionT(TypePositionTablePositionT source)
                : base(source)
            {
            }

            protected TypePositionTablePositionT(TypePositionTablePositionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        public class TraceSignalDigitalT : IntVar
        {
            public TraceSignalDigitalT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_Inactive", (int)TraceSignalDigitalEnum.Inactive);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalInputLimitSwitch0", (int)TraceSignalDigitalEnum.DigitalInputLimitSwitch0);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalInputLimitSwitch1", (int)TraceSignalDigitalEnum.DigitalInputLimitSwitch1);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalFollowingError", (int)TraceSignalDigitalEnum.DigitalFollowingError);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalHomingRunActive", (int)TraceSignalDigitalEnum.DigitalHomingRunActive);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalPowerStageActive", (int)TraceSignalDigitalEnum.DigitalPowerStageActive);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalPositioningStarted", (int)TraceSignalDigitalEnum.DigitalPositioningStarted);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalTargetReached", (int)TraceSignalDigitalEnum.DigitalTargetReached);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalAlternativeTargetReached", (int)TraceSignalDigitalEnum.DigitalAlternativeTargetReached);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalIntermediateCircuitLoaded", (int)TraceSignalDigitalEnum.DigitalIntermediateCircuitLoaded);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalComparableSpeedReached", (int)TraceSignalDigitalEnum.DigitalComparableSpeedReached);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalI2TMotor", (int)TraceSignalDigitalEnum.DigitalI2TMotor);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalI2TBreakResistor", (int)TraceSignalDigitalEnum.DigitalI2TBreakResistor);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalI2TPFC", (int)TraceSignalDigitalEnum.DigitalI2TPFC);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalControllerEnable", (int)TraceSignalDigitalEnum.DigitalControllerEnable);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalComparableTorqueReached", (int)TraceSignalDigitalEnum.DigitalComparableTorqueReached);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalCommutationPositionFound", (int)TraceSignalDigitalEnum.DigitalCommutationPositionFound);
                enumEntries.Add("Enum_TraceSignalDigitalEnum_DigitalErrorGeneral", (int)TraceSignalDigitalEnum.DigitalErrorGeneral);
                EnumEntries = enumEntries;
            }

            public TraceSignalDigitalT(TraceSignalDigitalT source)
                : base(source)
            {
            }

            protected TraceSignalDigitalT(TraceSignalDigitalT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TraceSignalDigitalEnum Value
            {
                get { return (TraceSignalDigitalEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TraceSignalNumericT : IntVar
        {
            public TraceSignalNumericT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceSignalNumericEnum_Inactive", (int)TraceSignalNumericEnum.Inactive);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericFollowingDistance", (int)TraceSignalNumericEnum.NumericFollowingDistance);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericDCBusVoltage", (int)TraceSignalNumericEnum.NumericDCBusVoltage);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericAnalogInput0", (int)TraceSignalNumericEnum.NumericAnalogInput0);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericAnalogInput1", (int)TraceSignalNumericEnum.NumericAnalogInput1);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericAnalogInput2", (int)TraceSignalNumericEnum.NumericAnalogInput2);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericAnalogOutput0", (int)TraceSignalNumericEnum.NumericAnalogOutput0);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericAnalogOutput1", (int)TraceSignalNumericEnum.NumericAnalogOutput1);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericPhaseCurrent", (int)TraceSignalNumericEnum.NumericPhaseCurrent);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericPositionActualValue", (int)TraceSignalNumericEnum.NumericPositionActualValue);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericPositionSetpoint", (int)TraceSignalNumericEnum.NumericPositionSetpoint);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericRotorPosition", (int)TraceSignalNumericEnum.NumericRotorPosition);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericRealCurrentActualValue", (int)TraceSignalNumericEnum.NumericRealCurrentActualValue);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericRealCurrentSetpoint", (int)TraceSignalNumericEnum.NumericRealCurrentSetpoint);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericReactiveCurrentActualValue", (int)TraceSignalNumericEnum.NumericReactiveCurrentActualValue);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericReactiveCurrentSetpoint", (int)TraceSignalNumericEnum.NumericReactiveCurrentSetpoint);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericSpeedActualValue", (int)TraceSignalNumericEnum.NumericSpeedActualValue);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericSpeedActualValueFiltered", (int)TraceSignalNumericEnum.NumericSpeedActualValueFiltered);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericSpeedSetpoint", (int)TraceSignalNumericEnum.NumericSpeedSetpoint);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericOperatingMode", (int)TraceSignalNumericEnum.NumericOperatingMode);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericStatusDigitalInput", (int)TraceSignalNumericEnum.NumericStatusDigitalInput);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericStatusDigitalOutput", (int)TraceSignalNumericEnum.NumericStatusDigitalOutput);
                enumEntries.Add("Enum_TraceSignalNumericEnum_NumericFreelySelectableCommunicationObject", (int)TraceSignalNumericEnum.NumericFreelySelectableCommunicationObject);
                EnumEntries = enumEntries;
            }

            public TraceSignalNumericT(TraceSignalNumericT source)
                : base(source)
            {
            }

            protected TraceSignalNumericT(TraceSignalNumericT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TraceSignalNumericEnum Value
            {
                get { return (TraceSignalNumericEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TraceSignalTypeT : IntVar
        {
            public TraceSignalTypeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceSignalTypeEnum_MovNumeric", (int)TraceSignalTypeEnum.MovNumeric);
                enumEntries.Add("Enum_TraceSignalTypeEnum_MovDigital", (int)TraceSignalTypeEnum.MovDigital);
                enumEntries.Add("Enum_TraceSignalTypeEnum_Numeric", (int)TraceSignalTypeEnum.Numeric);
                enumEntries.Add("Enum_TraceSignalTypeEnum_Digital", (int)TraceSignalTypeEnum.Digital);
                EnumEntries = enumEntries;
            }

            public TraceSignalTypeT(TraceSignalTypeT source)
                : base(source)
            {
            }

            protected TraceSignalTypeT(TraceSignalTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TraceSignalTypeEnum Value
            {
                get { return (TraceSignalTypeEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeConfigurationControllerFamilyT : IntVar
        {
            public TypeConfigurationControllerFamilyT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ConfigurationControllerFamilyEnum_Advanced", (int)ConfigurationControllerFamilyEnum.Advanced);
                enumEntries.Add("Enum_ConfigurationControllerFamilyEnum_Classic", (int)ConfigurationControllerFamilyEnum.Classic);
                enumEntries.Add("Enum_ConfigurationControllerFamilyEnum_InvalidEnumEntry", (int)ConfigurationControllerFamilyEnum.InvalidEnumEntry);
                enumEntries.Add("Enum_ConfigurationControllerFamilyEnum_M3", (int)ConfigurationControllerFamilyEnum.M3);
                enumEntries.Add("Enum_ConfigurationControllerFamilyEnum_M0", (int)ConfigurationControllerFamilyEnum.M0);
                EnumEntries = enumEntries;
            }

            public TypeConfigurationControllerFamilyT(TypeConfigurationControllerFamilyT source)
                : base(source)
            {
            }

            protected TypeConfigurationControllerFamilyT(TypeConfigurationControllerFamilyT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ConfigurationControllerFamilyEnum Value
            {
                get { return (ConfigurationControllerFamilyEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeConfigurationOptionSlotSafetyT : IntVar
        {
            public TypeConfigurationOptionSlotSafetyT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ConfigurationOptionSlotSafetyEnum_SwitchModule", (int)ConfigurationOptionSlotSafetyEnum.SwitchModule);
                enumEntries.Add("Enum_ConfigurationOptionSlotSafetyEnum_StoModule", (int)ConfigurationOptionSlotSafetyEnum.StoModule);
                enumEntries.Add("Enum_ConfigurationOptionSlotSafetyEnum_SafeMoveModule", (int)ConfigurationOptionSlotSafetyEnum.SafeMoveModule);
                enumEntries.Add("Enum_ConfigurationOptionSlotSafetyEnum_CAMCGF1", (int)ConfigurationOptionSlotSafetyEnum.CAMCGF1);
                enumEntries.Add("Enum_ConfigurationOptionSlotSafetyEnum_CAMCDSM1", (int)ConfigurationOptionSlotSafetyEnum.CAMCDSM1);
                enumEntries.Add("Enum_ConfigurationOptionSlotSafetyEnum_CAMCGF3", (int)ConfigurationOptionSlotSafetyEnum.CAMCGF3);
                enumEntries.Add("Enum_ConfigurationOptionSlotSafetyEnum_MovModule", (int)ConfigurationOptionSlotSafetyEnum.MovModule);
                EnumEntries = enumEntries;
            }

            public TypeConfigurationOptionSlotSafetyT(TypeConfigurationOptionSlotSafetyT source)
                : base(source)
            {
            }

            protected TypeConfigurationOptionSlotSafetyT(TypeConfigurationOptionSlotSafetyT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ConfigurationOptionSlotSafetyEnum Value
            {
                get { return (ConfigurationOptionSlotSafetyEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeControllerIntermediateCircuitCouplingT : IntVar
        {
            public TypeControllerIntermediateCircuitCouplingT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ControllerIntermediateCircuitCouplingEnum_Yes", (int)ControllerIntermediateCircuitCouplingEnum.Yes);
                enumEntries.Add("Enum_ControllerIntermediateCircuitCouplingEnum_No", (int)ControllerIntermediateCircuitCouplingEnum.No);
                EnumEntries = enumEntries;
            }

            public TypeControllerIntermediateCircuitCouplingT(TypeControllerIntermediateCircuitCouplingT source)
                : base(source)
            {
            }

            protected TypeControllerIntermediateCircuitCouplingT(TypeControllerIntermediateCircuitCouplingT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new ControllerIntermediateCircuitCouplingEnum Value
            {
                get { return (ControllerIntermediateCircuitCouplingEnum)base.Value; }
                set { base.Value = (int)value; }
            }

            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        public class TypeDigitalOutputMappingT : IntVar
        {
            public TypeDigitalOutputMappingT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_Off", (int)DigitalOutputMappingEnum.Off);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_PositionXSet", (int)DigitalOutputMappingEnum.PositionXSet);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_PositionXAct", (int)DigitalOutputMappingEnum.PositionXAct);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_RemainingDistance", (int)DigitalOutputMappingEnum.RemainingDistance);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_HomingActive", (int)DigitalOutputMappingEnum.HomingActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_SpeedReached", (int)DigitalOutputMappingEnum.SpeedReached);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MonitoringActive", (int)DigitalOutputMappingEnum.MonitoringActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_FollowingError", (int)DigitalOutputMappingEnum.FollowingError);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_UnderVoltage", (int)DigitalOutputMappingEnum.UnderVoltage);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_BrakeUnlocked", (int)DigitalOutputMappingEnum.BrakeUnlocked);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_PowerStageActive", (int)DigitalOutputMappingEnum.PowerStageActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_On", (int)DigitalOutputMappingEnum.On);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_CommonErrorActive", (int)DigitalOutputMappingEnum.CommonErrorActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_SetPointLockActive", (int)DigitalOutputMappingEnum.SetPointLockActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_LinearMotorIdentified", (int)DigitalOutputMappingEnum.LinearMotorIdentified);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_HomingPositionValid", (int)DigitalOutputMappingEnum.HomingPositionValid);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_CommonStatusReady", (int)DigitalOutputMappingEnum.CommonStatusReady);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_PositionTrigger1", (int)DigitalOutputMappingEnum.PositionTrigger1);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_PositionTrigger2", (int)DigitalOutputMappingEnum.PositionTrigger2);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_PositionTrigger3", (int)DigitalOutputMappingEnum.PositionTrigger3);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_PositionTrigger4", (int)DigitalOutputMappingEnum.PositionTrigger4);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_AlternativeTargetReached", (int)DigitalOutputMappingEnum.AlternativeTargetReached);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_ComparableTorqueReached", (int)DigitalOutputMappingEnum.ComparableTorqueReached);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_AcknowledgeStartPosition", (int)DigitalOutputMappingEnum.AcknowledgeStartPosition);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_HandshakeTargetReached", (int)DigitalOutputMappingEnum.HandshakeTargetReached);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_CamActive", (int)DigitalOutputMappingEnum.CamActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_CamInActive", (int)DigitalOutputMappingEnum.CamInActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_CamChange", (int)DigitalOutputMappingEnum.CamChange);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_CamOut", (int)DigitalOutputMappingEnum.CamOut);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_LevelOutputStageRelease", (int)DigitalOutputMappingEnum.LevelOutputStageRelease);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_SafeHaltActive", (int)DigitalOutputMappingEnum.SafeHaltActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_CamStartPointReached", (int)DigitalOutputMappingEnum.CamStartPointReached);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_SpeedZero", (int)DigitalOutputMappingEnum.SpeedZero);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MotionComplete", (int)DigitalOutputMappingEnum.MotionComplete);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_ActiveOnPositionSet", (int)DigitalOutputMappingEnum.ActiveOnPositionSet);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_TeachAck", (int)DigitalOutputMappingEnum.TeachAck);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_SaveRunning", (int)DigitalOutputMappingEnum.SaveRunning);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_STORequested", (int)DigitalOutputMappingEnum.STORequested);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_STOActive", (int)DigitalOutputMappingEnum.STOActive);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutReady", (int)DigitalOutputMappingEnum.MovVoutReady);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutService", (int)DigitalOutputMappingEnum.MovVoutService);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutSfr", (int)DigitalOutputMappingEnum.MovVoutSfr);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutSsr", (int)DigitalOutputMappingEnum.MovVoutSsr);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutError", (int)DigitalOutputMappingEnum.MovVoutError);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutScv", (int)DigitalOutputMappingEnum.MovVoutScv);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutWarn", (int)DigitalOutputMappingEnum.MovVoutWarn);
                enumEntries.Add("Enum_DigitalOutputMappingEnum_MovVoutPsEn", (int)DigitalOutputMappingEnum.MovVoutPsEn);
                EnumEntries = enumEntries;
            }

            public TypeDigitalOutputMappingT(TypeDigitalOutputMappingT source)
                : base(source)
            {
            }

            protected TypeDigitalOutputMappingT(TypeDigitalOutputMappingT source, bool beginInit, bool excludeExpressions)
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

        public class TypePositionT : TypePositionBaseT
        {
            public TypePositionT(string name, VariantFactory varFactory)
                : base(name, varFactory)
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

        public class ControllerEnableLogicT : IntVar
        {
            public ControllerEnableLogicT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ControllerEnableLogicEnum_OnlyDIN5", (int)ControllerEnableLogicEnum.OnlyDIN5);
                enumEntries.Add("Enum_ControllerEnableLogicEnum_DIN5AndTORNETOR", (int)ControllerEnableLogicEnum.DIN5AndTORNETOR);
                enumEntries.Add("Enum_ControllerEnableLogicEnum_DIN5AndProfibusOrPROFINET", (int)ControllerEnableLogicEnum.DIN5AndProfibusOrPROFINET);
                enumEntries.Add("Enum_ControllerEnableLogicEnum_DIN5AndDeviceNetOrEtherNetIp", (int)ControllerEnableLogicEnum.DIN5AndDeviceNetOrEtherNetIp);
                enumEntries.Add("Enum_ControllerEnableLogicEnum_DIN5AndCANBus", (int)ControllerEnableLogicEnum.DIN5AndCANBus);
                enumEntries.Add("Enum_ControllerEnableLogicEnum_DIN5AndSERCOS", (int)ControllerEnableLogicEnum.DIN5AndSERCOS);
                enumEntries.Add("Enum_ControllerEnableLogicEnum_DIN5AndModbusTcp", (int)ControllerEnableLogicEnum.DIN5AndModbusTcp);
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
        }

        public class TraceUnitTypeT : IntVar
        {
            public TraceUnitTypeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceUnitTypeEnum_Numeric", (int)TraceUnitTypeEnum.Numeric);
                EnumEntries = enumEntries;
            }

            public TraceUnitTypeT(TraceUnitTypeT source)
                : base(source)
            {
            }

            protected TraceUnitTypeT(TraceUnitTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new TraceUnitTypeEnum Value
            {
                get { return (TraceUnitTypeEnum)base.Value; }
                set { base.Value = (int)value; }
            }
        }

        public class PositionEncoderCommutationTypeT : IntVar
        {
            public PositionEncoderCommutationTypeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_CommutationTypeEnum_SelfAdjustment", (int)CmmpAsT.MotorT.PositionEncoderT.CommutationTypeEnum.SelfAdjustment);
                EnumEntries = enumEntries;
            }

            public PositionEncoderCommutationTypeT(PositionEncoderCommutationTypeT source)
                : base(source)
            {
            }

            protected PositionEncoderCommutationTypeT(PositionEncoderCommutationTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new CmmpAsT.MotorT.PositionEncoderT.CommutationTypeEnum Value
            {
                get { return (CmmpAsT.MotorT.PositionEncoderT.CommutationTypeEnum)base.Value; }
                set { base.Value = (int)value; }
            }
        }

        public class AnalogMonitorT : IntVar
        {
            public AnalogMonitorT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_AnalogMonitorEnum_FixedVoltageValue", (int)AnalogMonitorEnum.FixedVoltageValue);
                enumEntries.Add("Enum_AnalogMonitorEnum_SpeedSetpoint", (int)AnalogMonitorEnum.SpeedSetpoint);
                enumEntries.Add("Enum_AnalogMonitorEnum_SpeedActualValue", (int)AnalogMonitorEnum.SpeedActualValue);
                enumEntries.Add("Enum_AnalogMonitorEnum_SpeedActualValueFiltered", (int)AnalogMonitorEnum.SpeedActualValueFiltered);
                enumEntries.Add("Enum_AnalogMonitorEnum_PositionSetpoint", (int)AnalogMonitorEnum.PositionSetpoint);
                enumEntries.Add("Enum_AnalogMonitorEnum_PositionActualValue", (int)AnalogMonitorEnum.PositionActualValue);
                enumEntries.Add("Enum_AnalogMonitorEnum_RealCurrentSetpoint", (int)AnalogMonitorEnum.RealCurrentSetpoint);
                enumEntries.Add("Enum_AnalogMonitorEnum_RealCurrentActualValue", (int)AnalogMonitorEnum.RealCurrentActualValue);
                enumEntries.Add("Enum_AnalogMonitorEnum_ReactiveCurrentSetpoint", (int)AnalogMonitorEnum.ReactiveCurrentSetpoint);
                enumEntries.Add("Enum_AnalogMonitorEnum_ReactiveCurrentActualValue", (int)AnalogMonitorEnum.ReactiveCurrentActualValue);
                enumEntries.Add("Enum_AnalogMonitorEnum_PhaseCurrent", (int)AnalogMonitorEnum.PhaseCurrent);
                enumEntries.Add("Enum_AnalogMonitorEnum_RotorPosition", (int)AnalogMonitorEnum.RotorPosition);
                enumEntries.Add("Enum_AnalogMonitorEnum_DCBusVoltage", (int)AnalogMonitorEnum.DCBusVoltage);
                EnumEntries = enumEntries;
            }

            public AnalogMonitorT(AnalogMonitorT source)
                : base(source)
            {
            }

            protected AnalogMonitorT(AnalogMonitorT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new AnalogMonitorEnum Value
            {
                get { return (AnalogMonitorEnum)base.Value; }
                set { base.Value = (int)value; }
            }
        }

        public class ParameterisationInterfaceT : IntVar
        {
            public ParameterisationInterfaceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_ParameterisationInterfaceEnum_AuxiliaryModul", (int)ParameterisationInterfaceEnum.AuxiliaryModul);
                EnumEntries = enumEntries;
            }

            public ParameterisationInterfaceT(ParameterisationInterfaceT source)
                : base(source)
            {
            }

            protected ParameterisationInterfaceT(ParameterisationInterfaceT source, bool beginInit, bool excludeExpressions)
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

        public class TraceDurationT : IntVar
        {
            public TraceDurationT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TraceDurationEnum_Entry10ms", (int)CMMPASVarsT.TraceDurationEnum.Entry10ms);
                enumEntries.Add("Enum_TraceDurationEnum_Entry20ms", (int)CMMPASVarsT.TraceDurationEnum.Entry20ms);
                enumEntries.Add("Enum_TraceDurationEnum_Entry50ms", (int)CMMPASVarsT.TraceDurationEnum.Entry50ms);
                enumEntries.Add("Enum_TraceDurationEnum_Entry100ms", (int)CMMPASVarsT.TraceDurationEnum.Entry100ms);
                enumEntries.Add("Enum_TraceDurationEnum_Entry200ms", (int)CMMPASVarsT.TraceDurationEnum.Entry200ms);
                enumEntries.Add("Enum_TraceDurationEnum_Entry500ms", (int)CMMPASVarsT.TraceDurationEnum.Entry500ms);
                enumEntries.Add("Enum_TraceDurationEnum_Entry1s", (int)CMMPASVarsT.TraceDurationEnum.Entry1s);
                enumEntries.Add("Enum_TraceDurationEnum_Entry2s", (int)CMMPASVarsT.TraceDurationEnum.Entry2s);
                enumEntries.Add("Enum_TraceDurationEnum_Entry5s", (int)CMMPASVarsT.TraceDurationEnum.Entry5s);
                enumEntries.Add("Enum_TraceDurationEnum_Entry10s", (int)CMMPASVarsT.TraceDurationEnum.Entry10s);
                enumEntries.Add("Enum_TraceDurationEnum_Entry20s", (int)CMMPASVarsT.TraceDurationEnum.Entry20s);
                enumEntries.Add("Enum_TraceDurationEnum_Entry50s", (int)CMMPASVarsT.TraceDurationEnum.Entry50s);
                enumEntries.Add("Enum_TraceDurationEnum_Entry100s", (int)CMMPASVarsT.TraceDurationEnum.Entry100s);
                enumEntries.Add("Enum_TraceDurationEnum_Entry200s", (int)CMMPASVarsT.TraceDurationEnum.Entry200s);
                EnumEntries = enumEntries;
                // a new device records 100 ms (chosen here: no file names the default)
                base.Value = (int)CMMPASVarsT.TraceDurationEnum.Entry100ms;
            }

            public TraceDurationT(TraceDurationT source)
                : base(source)
            {
            }

            protected TraceDurationT(TraceDurationT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            public new CMMPASVarsT.TraceDurationEnum Value
            {
                get { return (CMMPASVarsT.TraceDurationEnum)base.Value; }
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
