/*
 * Declares, inside the partial CMMOSTVarsT class, the integer-backed option sets used by its drive
 * variables and the read-only interfaces through which callers reach its composite variables. Each
 * interface exposes its child variables as get-only properties. Each ends with GetVar, which
 * returns the concrete nested class behind it, so a caller holding only the interface can reach
 * the native variable. The list-like interfaces add an int indexer, GetCount and non-generic
 * enumeration. Enum members carry explicit numbers, and several sets skip, reorder or go negative,
 * so the numbers, not member order, define each value.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Zallevia.Common;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Types;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    
    
    public partial class CMMOSTVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMOSTVarsT {
        
        /// <summary>
        /// Values run 1 to 6 with None at 0, which is also the default of an unset field. The set
        /// lists negative and positive limit switches in both contact states but only the negative
        /// homing switch, so it has six selections rather than eight.
        /// </summary>
        public enum AxisOptionsInputSelectedTypeEnum : int {
            
            None = 0,
            
            LimitSwitchNegativeClosed = 1,
            
            LimitSwitchNegativeOpen = 2,
            
            LimitSwitchPositiveClosed = 3,
            
            LimitSwitchPositiveOpen = 4,
            
            HomingSwitchNegativeClosed = 5,
            
            HomingSwitchNegativeOpen = 6,
        }
        
        /// <summary>
        /// Open and Closed are the only non-default states; None at 0 is what an unassigned value
        /// of this type reads as.
        /// </summary>
        public enum AxisOptionsInputTypesSpecialEnum : int {
            
            None = 0,
            
            Open = 1,
            
            Closed = 2,
        }
        
        /// <summary>
        /// Names the input kind without its contact state; None at 0 is the default, and the three
        /// kinds take 1 to 3.
        /// </summary>
        public enum AxisOptionsInputTypesEnum : int {
            
            None = 0,
            
            LimitSwitchNegative = 1,
            
            LimitSwitchPositive = 2,
            
            HomingSwitch = 3,
        }
        
        /// <summary>
        /// Invalid sits at 0, so a region that was never assigned reads as Invalid rather than
        /// Valid.
        /// </summary>
        public enum AxisSwitchPositionRegionEnum : int {
            
            Invalid = 0,
            
            Critical = 1,
            
            Valid = 2,
        }
        
        /// <summary>
        /// Holds a single member at 0, so any other integer cast into this type is not a defined
        /// member and Enum.IsDefined returns false for it.
        /// </summary>
        public enum BrakeChopperThresholdsEnum : int {
            
            EnumBrakeChopperThresholds90V = 0,
        }
        
        /// <summary>
        /// Invalid is listed first but carries 255, while DIO carries 0. Because
        /// default(BusProtocolsEnum) is 0, an unassigned field reads as DIO, not Invalid. A caller
        /// that needs "not set" must assign Invalid explicitly. The protocols themselves run
        /// without gaps from 0 to 10.
        /// </summary>
        public enum BusProtocolsEnum : int {
            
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
        }
        
        /// <summary>
        /// Entries 0 to 7 follow falling baud rates, from 1M down to 20k, and Invalid is 255. As
        /// with the bus protocols, the default value 0 is Entry1MBaud, not Invalid.
        /// </summary>
        public enum CanOpenBaudratesEnum : int {
            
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
        
        /// <summary>
        /// Two profiles at 0 and 1; CiA402 is the default of an unset value.
        /// </summary>
        public enum CanOpenProfilesEnum : int {
            
            CiA402 = 0,
            
            FHPP = 1,
        }
        
        /// <summary>
        /// Modes run 0 to 5 with no gaps. Default is 0 and therefore also the language default,
        /// while InvalidValues is 5 and is never reached by zero-initialisation.
        /// </summary>
        public enum ClosedLoopDataModesEnum : int {
            
            Default = 0,
            
            Calculated = 1,
            
            NotSupported = 2,
            
            Optimized = 3,
            
            Uploaded = 4,
            
            InvalidValues = 5,
        }
        
        /// <summary>
        /// Active is 0 and is what an unassigned connection status reads as.
        /// </summary>
        public enum ConnectionStatusEnum : int {
            
            Active = 0,
            
            Passive = 1,
        }
        
        /// <summary>
        /// Four interfaces numbered 0 to 3; IoLink at 0 is the default.
        /// </summary>
        public enum ControlInterfacesEnum : int {
            
            IoLink = 0,
            
            Iport = 1,
            
            Modbus = 2,
            
            DigitalIo = 3,
        }
        
        /// <summary>
        /// InvalidEnumEntry holds 0, so an unset profile reads as invalid until ValveType or BCD is
        /// assigned.
        /// </summary>
        public enum ControlProfilesEnum : int {
            
            InvalidEnumEntry = 0,
            
            ValveType = 1,
            
            BCD = 2,
        }
        
        /// <summary>
        /// InvalidEnumEntry at 0 marks an unset value; the two real logics are 1 and 2.
        /// </summary>
        public enum ControllerEnableLogicEnum : int {
            
            InvalidEnumEntry = 0,
            
            Fieldbus = 1,
            
            DIN6AndFieldbus = 2,
        }
        
        /// <summary>
        /// Mappings are numbered 0 to 20 without gaps, with Inactive at 0 as the default.
        /// OutputHigh and OutputLow are mapping entries like the signal sources, so a fixed output
        /// level is chosen through the same value.
        /// </summary>
        public enum DigitalOutputMappingEnum : int {
            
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
        
        /// <summary>
        /// Two sort orders, Index at 0 being the default.
        /// </summary>
        public enum ErrorManagementSortingOptionsEnum : int {
            
            Index = 0,
            
            Affiliation = 1,
        }
        
        /// <summary>
        /// A to G each hold a single bit (1, 2, 4 … 64), so values can be combined with bitwise OR
        /// after a cast. No Flags attribute is shown, so a combination such as A | C, which is 5,
        /// has no member name: ToString prints "5" and Enum.IsDefined returns false.
        /// InvalidEnumEntry at 0 is the empty combination.
        /// </summary>
        public enum ErrorReactionsEnum : int {
            
            InvalidEnumEntry = 0,
            
            A = 1,
            
            B = 2,
            
            C = 4,
            
            D = 8,
            
            E = 16,
            
            F = 32,
            
            G = 64,
        }
        
        /// <summary>
        /// Error is 0, so an unset type reads as Error, not Ignore.
        /// </summary>
        public enum ErrorTypesEnum : int {
            
            Error = 0,
            
            Warning = 1,
            
            Ignore = 2,
        }
        
        /// <summary>
        /// OnlyFhpp at 0 is the default profile; the member names are used as they stand.
        /// </summary>
        public enum FhppProfilesEnum : int {
            
            OnlyFhpp = 0,
            
            FpcandFhpp = 1,
        }
        
        /// <summary>
        /// Deactivated is 0, so an unassigned mode reads as off.
        /// </summary>
        public enum FlyingMeasureModeEnum : int {
            
            Deactivated = 0,
            
            AfterReadOut = 1,
            
            Immediately = 2,
        }

        /// <summary>
        /// Metric at 0 is the default unit system.
        /// </summary>
        public enum LinearMeasurementsEnum : int {
            
            Metric = 0,
            
            Inch = 1,
        }
        
        /// <summary>
        /// Negative is 0 and so is the default direction.
        /// </summary>
        public enum HomingMethodDirectionsEnum : int {
            
            Negative = 0,
            
            Positive = 1,
        }
        
        /// <summary>
        /// Members are declared out of numeric order, but together they use every value from 0 to 7
        /// exactly once. Enum.GetValues sorts by value, so it yields Block(0), LimitSwitchIndex(1),
        /// HomingSwitchIndex(2), CurrentPosition(3), CurrentPositionWithIndex(4),
        /// LimitSwitchWithoutIndex(5), HomingSwitchWithoutIndex(6) and BlockWithCurrentLimit(7).
        /// Code that fills a list from GetValues therefore does not see the declared order.
        /// </summary>
        public enum HomingMethodTargetsEnum : int {
            
            Block = 0,
            
            BlockWithCurrentLimit = 7,
            
            LimitSwitchWithoutIndex = 5,
            
            LimitSwitchIndex = 1,
            
            HomingSwitchWithoutIndex = 6,
            
            HomingSwitchIndex = 2,
            
            CurrentPosition = 3,
            
            CurrentPositionWithIndex = 4,
        }
        
        /// <summary>
        /// Values skip 2 and 5 and include the negatives -3 and -4. Enum.GetValues orders by
        /// unsigned magnitude, so the jogging members come after InterpolatedPositioning(7). Homing
        /// is 6 here but 1 in MotionModeEnum, so an int taken from one of these types must not be
        /// cast to the other.
        /// </summary>
        public enum ModeOfOperationEnum : int {
            
            None = 0,
            
            Position = 1,
            
            Velocity = 3,
            
            Torque = 4,
            
            Homing = 6,
            
            InterpolatedPositioning = 7,
            
            JoggingPositive = -3,
            
            JoggingNegative = -4,
        }
        
        /// <summary>
        /// Each real option is a single bit (1, 2, 4, 8), as in ErrorReactionsEnum.
        /// InvalidEnumEntry at 0 is the empty set, and a combined value such as 6 has no member
        /// name.
        /// </summary>
        public enum MotionEndOptionsEnum : int {
            
            InvalidEnumEntry = 0,
            
            NoRamp = 1,
            
            QSBrakeRamp = 2,
            
            BrakeRamp = 4,
            
            PositioningEnd = 8,
        }
        
        /// <summary>
        /// Modes run 0 to 5 with None as the default. The numbering is unrelated to
        /// ModeOfOperationEnum.
        /// </summary>
        public enum MotionModeEnum : int {
            
            None = 0,
            
            Homing = 1,
            
            Positioning = 2,
            
            DemoSequence = 3,
            
            Jogging = 4,
            
            MovingManual = 5,
        }
        
        /// <summary>
        /// Controlled is 0 and therefore the default.
        /// </summary>
        public enum MotorOperationModesEnum : int {
            
            Controlled = 0,
            
            Operated = 1,
        }
        
        /// <summary>
        /// The member at 0 is the default, so a value that was never assigned reads as it; Stepper
        /// and Servo are 1 and 2.
        /// </summary>
        public enum MotorTypesEnum : int {
            
            Unkown = 0,
            
            Stepper = 1,
            
            Servo = 2,
        }
        
        /// <summary>
        /// DhcpServer holds 0, so an unset mode reads as DhcpServer rather than ConstantIp.
        /// </summary>
        public enum NetworkIpModeEnum : int {
            
            DhcpServer = 0,
            
            DhcpClient = 1,
            
            ConstantIp = 2,
        }
        
        /// <summary>
        /// Disable at 0 is the default behaviour.
        /// </summary>
        public enum RecordDisableOperationOptionsEnum : int {
            
            Disable = 0,
            
            SlowDownRamp = 1,
        }
        
        /// <summary>
        /// InvalidEnumEntry at 0 means unset; the two ramps are 1 and 2.
        /// </summary>
        public enum RecordHaltBehaviourOptionsEnum : int {
            
            InvalidEnumEntry = 0,
            
            SlowDownRamp = 1,
            
            QuickStopRamp = 2,
        }
        
        /// <summary>
        /// Values skip 3 and 4. An integer 3 or 4 cast into this type is therefore undefined, and
        /// Enum.IsDefined returns false for it. Disable at 0 is the default.
        /// </summary>
        public enum RecordQuickStopOptionsEnum : int {
            
            Disable = 0,
            
            SlowDownRampSwitchOnDisabled = 1,
            
            QuickStopRampSwitchOnDisabled = 2,
            
            SlowDownRampQuickStopActive = 5,
            
            QuickStopRampQuickStopActive = 6,
        }
        
        /// <summary>
        /// Same two values as RecordDisableOperationOptionsEnum, but a separate type, so moving a
        /// value across needs an explicit cast.
        /// </summary>
        public enum RecordShutdownOptionsEnum : int {
            
            Disable = 0,
            
            SlowDownRamp = 1,
        }
        
        /// <summary>
        /// Delay is declared before Interrupt yet carries the higher value 2, so sorting or
        /// comparing by value puts Interrupt(1) first. Ignore is 0 and the default.
        /// </summary>
        public enum RecordStartConditionsEnum : int {
            
            Ignore = 0,
            
            Delay = 2,
            
            Interrupt = 1,
        }
        
        /// <summary>
        /// Apart from Inactive at 0 the numbers are not contiguous, so converting a plain counter
        /// or list index into this type gives undefined values. Each record type has to be assigned
        /// by member.
        /// </summary>
        public enum RecordTypesEnum : int {
            
            Inactive = 0,
            
            PosAbsolute = 16,
            
            PosRelativeN = 17,
            
            PosRelativeA = 18,
            
            VelocitySL = 32,
            
            VelocitySLO = 40,
            
            ForceSL = 48,
            
            ForceSLO = 56,
        }
        
        /// <summary>
        /// The value 1 is unused; Revolutions starts at 2 and InvalidEnumEntry at 0 marks an unset
        /// unit.
        /// </summary>
        public enum RotativeMeasurementsEnum : int {
            
            InvalidEnumEntry = 0,
            
            Revolutions = 2,
            
            Degree = 3,
        }
        
        /// <summary>
        /// Conditions are numbered 0 to 5 without gaps, with Inactive as the default.
        /// </summary>
        public enum SetSequenceConditionsEnum : int {
            
            Inactive = 0,
            
            MCActive = 1,
            
            PositionComparatorActive = 2,
            
            VelocityComparatorActive = 3,
            
            ForceComparatorActive = 4,
            
            TimeComparatorActive = 5,
        }
        
        /// <summary>
        /// Targets run 0 to 7 without gaps; InvalidEnumEntry at 0 means no target has been chosen.
        /// </summary>
        public enum TeachTargetEnum : int {
            
            InvalidEnumEntry = 0,
            
            SelectedRecordTarget = 1,
            
            AxisZeroPoint = 2,
            
            ProjectZeroPoint = 3,
            
            SoftwareLimitPositive = 4,
            
            SoftwareLimitNegative = 5,
            
            SelectedRecordComparatorPositionMaximum = 6,
            
            SelectedRecordComparatorPositionMinimum = 7,
        }
        
        /// <summary>
        /// Overwrite at 0 is the default.
        /// </summary>
        public enum TraceCurveModesEnum : int {
            
            Overwrite = 0,
            
            Add = 1,
        }
        
        /// <summary>
        /// Numeric is 0, so an unset channel reads as numeric rather than digital.
        /// </summary>
        public enum TraceDataTypesEnum : int {
            
            Numeric = 0,
            
            Digital = 1,
            
            ForceTrace = 2,
        }
        
        /// <summary>
        /// Apart from Inactive, every member carries a large explicit value, and no two are equal.
        /// Declaration order differs from numeric order: MotionComplete is listed after
        /// TimeComparatorActive but holds the smaller number. Any value passed on from this type is
        /// the stated integer, so editing a number changes what it means, while moving a member
        /// does not.
        /// </summary>
        public enum TraceDigitalDataEnum : int {
            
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
        
        /// <summary>
        /// Shares the name NewPage at 0 with TraceDisplayModesEnum, but is a separate type with
        /// three modes. A value of one type cannot be used as the other without a cast, and value 1
        /// means something different in each.
        /// </summary>
        public enum TraceDisplayModeEnum : int {
            
            NewPage = 0,
            
            SameViewReplace = 1,
            
            SameViewOverlay = 2,
        }
        
        /// <summary>
        /// Two modes only; NewPage at 0 is the default.
        /// </summary>
        public enum TraceDisplayModesEnum : int {
            
            NewPage = 0,
            
            CurrentPage = 1,
        }
        
        /// <summary>
        /// Inactive at 0 is the default, and the other members carry distinct, unordered values. As
        /// with the digital set, each number is what the member stands for, so the values must be
        /// kept exactly as given.
        /// </summary>
        public enum TraceNumericDataEnum : int {
            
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
        }
        
        /// <summary>
        /// States step by 2 from Idle(16) to ResetMemory(30), with Init at 0 and Error at 127. Odd
        /// values, 1 to 15 and anything above 30 except 127 are undefined members of this type.
        /// </summary>
        public enum TraceStatesEnum : int {
            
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
        
        /// <summary>
        /// Both is 3, which equals Rising | Trailing (1 | 2), so it can be tested bitwise against
        /// either edge. InvalidEnumEntry at 0 means unset.
        /// </summary>
        public enum TraceTriggerEdgesEnum : int {
            
            InvalidEnumEntry = 0,
            
            Rising = 1,
            
            Trailing = 2,
            
            Both = 3,
        }
        
        /// <summary>
        /// Single at 0 is the default trigger mode.
        /// </summary>
        public enum TraceTriggerModesEnum : int {
            
            Single = 0,
            
            Cyclic = 1,
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.CmmoBaseT.</summary>
        public interface ICmmoBaseT {
            
            /// <summary>
            /// The five properties are get-only, so through this interface a caller can reach each
            /// sub-group variable but cannot replace it with another object.
            /// </summary>
            CmmoBaseT.IInterfaceT Interface {
                get;
            }
            
            CmmoBaseT.IDataT Data {
                get;
            }
            
            CmmoBaseT.IDeviceT Device {
                get;
            }
            
            CmmoBaseT.IPluginT Plugin {
                get;
            }
            
            CmmoBaseT.IRuntimeT Runtime {
                get;
            }
            
            //
            // Methods
            //
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT">CmmoBaseT</returns>
            CmmoBaseT GetVar();
            
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.CmmoBaseT.</summary>
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ICmmoBaseT {
            
            /// <summary>
            /// Runtime group of CmmoBaseT, exposed as CmmoBaseT.IRuntimeT through the Runtime
            /// property of ICmmoBaseT. It mixes raw status values, string variables and nested
            /// setting groups, all of them get-only.
            /// </summary>
            public interface IRuntimeT {
                
                /// <summary>
                /// StatusWord, ControlWord, HardwareRelease, RecordNumber and SwitchStatus are
                /// unsigned variables, while DeviceAccess is a signed IntVar.
                /// </summary>
                Zallevia.EditorSDK.Data.UIntVar StatusWord {
                    get;
                }
                
                Zallevia.EditorSDK.Data.UIntVar ControlWord {
                    get;
                }
                
                Zallevia.EditorSDK.Data.UIntVar HardwareRelease {
                    get;
                }
                
                Zallevia.EditorSDK.Data.IntVar DeviceAccess {
                    get;
                }
                
                ModeOfOperationT ModeOfOperation {
                    get;
                }
                
                Zallevia.EditorSDK.Data.UIntVar RecordNumber {
                    get;
                }
                
                Zallevia.EditorSDK.Data.UIntVar SwitchStatus {
                    get;
                }
                
                Zallevia.EditorSDK.Data.BoolVar StoStatus {
                    get;
                }
                
                /// <summary>
                /// This and the other CMMOSTVarsT.CmmoBaseT.RuntimeT.I… properties return nested
                /// interfaces, so callers stay on the interface view until they call GetVar.
                /// </summary>
                CMMOSTVarsT.CmmoBaseT.RuntimeT.IFHPPPlusTelegramT FHPPPlusTelegram {
                    get;
                }
                
                /// <summary>
                /// The request and response share IRaw32T, so both offer the same indexer, GetCount
                /// and enumeration.
                /// </summary>
                CMMOSTVarsT.IRaw32T FHPPPlusMonitorDataRequest {
                    get;
                }
                
                CMMOSTVarsT.IRaw32T FHPPPlusMonitorDataResponse {
                    get;
                }
                
                Zallevia.EditorSDK.Data.BoolVar FHPPCCONReadable {
                    get;
                }
                
                TraceStatesT TraceState {
                    get;
                }
                
                CMMOSTVarsT.CmmoBaseT.RuntimeT.IBrakeT Brake {
                    get;
                }
                
                /// <summary>
                /// DOUT6 through AxisSwitch are all held as StringVar, so their content is text
                /// rather than a typed number or flag.
                /// </summary>
                Zallevia.EditorSDK.Data.StringVar DOUT6 {
                    get;
                }
                
                Zallevia.EditorSDK.Data.StringVar DOUT7 {
                    get;
                }
                
                Zallevia.EditorSDK.Data.StringVar ForceTorque {
                    get;
                }
                
                Zallevia.EditorSDK.Data.StringVar ForceTorqueInitial {
                    get;
                }
                
                Zallevia.EditorSDK.Data.StringVar ForceTorqueLowerCase {
                    get;
                }
                
                Zallevia.EditorSDK.Data.StringVar ForceTorquePlural {
                    get;
                }
                
                Zallevia.EditorSDK.Data.StringVar AxisSwitch {
                    get;
                }
                
                Zallevia.EditorSDK.Data.BoolVar AxisInputsResetRunning {
                    get;
                }
                
                BusProtocolsT TORNETORControlInterface {
                    get;
                }
                
                Zallevia.EditorSDK.Data.BoolVar TORNETORControlLock {
                    get;
                }
                
                Zallevia.EditorSDK.Data.BoolVar CyclicTraceStarted {
                    get;
                }
                
                Zallevia.EditorSDK.Data.BoolVar NewConnectionInvalid {
                    get;
                }
                
                /// <summary>
                /// NewRecordTableCount is a signed IntVar, unlike the unsigned RecordNumber.
                /// </summary>
                Zallevia.EditorSDK.Data.IntVar NewRecordTableCount {
                    get;
                }
                
                Zallevia.EditorSDK.Data.BoolVar IsMountingKitSupported {
                    get;
                }
                
                CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT Print {
                    get;
                }
                
                CMMOSTVarsT.CmmoBaseT.RuntimeT.IConfigurationT Configuration {
                    get;
                }
                
                CMMOSTVarsT.CmmoBaseT.RuntimeT.ICanOpenSettingsT CanOpenSettings {
                    get;
                }
                
                CMMOSTVarsT.CmmoBaseT.RuntimeT.IFhppSettingsT FhppSettings {
                    get;
                }
                
                CMMOSTVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT ProfiNetSettings {
                    get;
                }
                
                CMMOSTVarsT.CmmoBaseT.RuntimeT.IIpConfigurationT IpConfiguration {
                    get;
                }
                
                CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT Limits {
                    get;
                }
                
                CMMOSTVarsT.CmmoBaseT.RuntimeT.IMeasurementsT Measurements {
                    get;
                }
                
                CMMOSTVarsT.CmmoBaseT.RuntimeT.IRecordTableT RecordTable {
                    get;
                }
                
                CMMOSTVarsT.CmmoBaseT.RuntimeT.ITestModeT TestMode {
                    get;
                }
                
                CMMOSTVarsT.CmmoBaseT.RuntimeT.IPermanentTraceT PermanentTrace {
                    get;
                }
                
                CMMOSTVarsT.CmmoBaseT.RuntimeT.IFirmwareDownloadT FirmwareDownload {
                    get;
                }
                
                //
                // Methods
                //
                
                /// <summary>Gets the native variable.</summary>
                /// <returns cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.RuntimeT">RuntimeT</returns>
                RuntimeT GetVar();
                
            }
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.ClosedLoopT.</summary>
        public interface IClosedLoopT {
            
            /// <summary>
            /// DataMode is a separate variable type next to the three control groups; InertiaRatio
            /// is kept as a StringVar and ClosedLoopValuesEditable as a BoolVar.
            /// </summary>
            ClosedLoopDataModesT DataMode {
                get;
            }
            
            ClosedLoopT.ICurrentControlT CurrentControl {
                get;
            }
            
            ClosedLoopT.IVelocityControlT VelocityControl {
                get;
            }
            
            ClosedLoopT.IPositionControlT PositionControl {
                get;
            }
            
            Zallevia.EditorSDK.Data.StringVar InertiaRatio {
                get;
            }
            
            Zallevia.EditorSDK.Data.BoolVar ClosedLoopValuesEditable {
                get;
            }
            
            //
            // Methods
            //
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.ClosedLoopT">ClosedLoopT</returns>
            ClosedLoopT GetVar();
        }

        /// <summary>Represents the composite variable: CMMOSTVarsT.CommunicationObjectItemT.</summary>
        public interface ICommunicationObjectItemT {
            
            /// <summary>
            /// Both the index and the name of a communication object are StringVar, so the index is
            /// stored as text.
            /// </summary>
            Zallevia.EditorSDK.Data.StringVar Index {
                get;
            }
            
            Zallevia.EditorSDK.Data.StringVar Name {
                get;
            }
            
            //
            // Methods
            //
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CommunicationObjectItemT">CommunicationObjectItemT</returns>
            CommunicationObjectItemT GetVar();
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.DecimalPlacesDefinitionT.</summary>
        public interface IDecimalPlacesDefinitionT {
            
            /// <summary>
            /// DecimalPlaces and Default are both IntVar, so a definition carries a current count
            /// and a default count side by side.
            /// </summary>
            Zallevia.EditorSDK.Data.IntVar DecimalPlaces {
                get;
            }
            
            Zallevia.EditorSDK.Data.IntVar Default {
                get;
            }
            
            //
            // Methods
            //
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DecimalPlacesDefinitionT">DecimalPlacesDefinitionT</returns>
            DecimalPlacesDefinitionT GetVar();
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.DecimalPlacesDefinitionsT.</summary>
        public interface IDecimalPlacesDefinitionsT {
            
            /// <summary>
            /// Position, Velocity and Acceleration are typed as the interface
            /// IDecimalPlacesDefinitionT, not as a nested concrete class, so each gives only the
            /// two counts plus GetVar.
            /// </summary>
            IDecimalPlacesDefinitionT Position {
                get;
            }
            
            IDecimalPlacesDefinitionT Velocity {
                get;
            }
            
            IDecimalPlacesDefinitionT Acceleration {
                get;
            }
            
            //
            // Methods
            //
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DecimalPlacesDefinitionsT">DecimalPlacesDefinitionsT</returns>
            DecimalPlacesDefinitionsT GetVar();
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.DefaultRecordT.</summary>
        public interface IDefaultRecordT {
            
            /// <summary>
            /// Has the same property names and kinds as IRecordT, but its nested groups come from
            /// DefaultRecordT rather than RecordT. The two interfaces are therefore not
            /// interchangeable, and values must be copied member by member.
            /// </summary>
            RecordTypesT Type {
                get;
            }
            
            Zallevia.EditorSDK.Data.DoubleVar Target {
                get;
            }
            
            Zallevia.EditorSDK.Data.StringVar Comment {
                get;
            }
            
            DefaultRecordT.IBasicDataT BasicData {
                get;
            }
            
            DefaultRecordT.ISetMessagesT SetMessages {
                get;
            }
            
            DefaultRecordT.ISetSequenceT SetSequence {
                get;
            }
            
            DefaultRecordT.ILimitsT Limits {
                get;
            }
            
            Zallevia.EditorSDK.Data.BoolVar Visible {
                get;
            }
            
            //
            // Methods
            //
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DefaultRecordT">DefaultRecordT</returns>
            DefaultRecordT GetVar();
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.DiagnosticMemoryItemT.</summary>
        public interface IDiagnosticMemoryItemT {
            
            /// <summary>
            /// FaultNumber is signed, while TimestampRaw, AdditionalInformation and Counter are
            /// unsigned. TimestampRaw and the text Timestamp are exposed as two separate variables.
            /// </summary>
            Zallevia.EditorSDK.Data.IntVar FaultNumber {
                get;
            }
            
            ErrorTypesT FaultType {
                get;
            }
            
            Zallevia.EditorSDK.Data.StringVar FaultMessage {
                get;
            }
            
            Zallevia.EditorSDK.Data.UIntVar TimestampRaw {
                get;
            }
            
            Zallevia.EditorSDK.Data.StringVar Timestamp {
                get;
            }
            
            Zallevia.EditorSDK.Data.UIntVar AdditionalInformation {
                get;
            }
            
            Zallevia.EditorSDK.Data.UIntVar Counter {
                get;
            }
            
            Zallevia.EditorSDK.Data.BoolVar DisplayEnable {
                get;
            }
            
            //
            // Methods
            //
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DiagnosticMemoryItemT">DiagnosticMemoryItemT</returns>
            DiagnosticMemoryItemT GetVar();
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.DirectModeRecordT.</summary>
        public interface IDirectModeRecordT {
            
            /// <summary>
            /// Groups the positioning, velocity and force mode settings with general settings, set
            /// messages and limits. Each group is a nested interface of DirectModeRecordT.
            /// </summary>
            DirectModeRecordT.IPositioningModeT PositioningMode {
                get;
            }
            
            DirectModeRecordT.IVelocityModeT VelocityMode {
                get;
            }
            
            DirectModeRecordT.IForceModeT ForceMode {
                get;
            }
            
            DirectModeRecordT.IGeneralT General {
                get;
            }
            
            DirectModeRecordT.ISetMessagesT SetMessages {
                get;
            }
            
            DirectModeRecordT.ILimitsT Limits {
                get;
            }
            
            //
            // Methods
            //
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.DirectModeRecordT">DirectModeRecordT</returns>
            DirectModeRecordT GetVar();
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.FHPPPlusMessagePrintT.</summary>
        public interface IFHPPPlusMessagePrintT : IEnumerable {
            
            /// <summary>
            /// The indexer returns the interface FHPPPlusMessagePrintT.IItemT, whereas the Raw16T,
            /// Raw32T and Raw64T indexers return their concrete ItemT classes.
            /// </summary>
            FHPPPlusMessagePrintT.IItemT this[int index] {
                get;
            }
            
            //
            // Methods
            //
            
            int GetCount();
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="CMMOSTVarsT.FHPPPlusMessagePrintT">FHPPPlusMessagePrintT</returns>
            FHPPPlusMessagePrintT GetVar();
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.GearRatioT.</summary>
        public interface IGearRatioT {
            
            /// <summary>
            /// Numerator and Denominator are both LongVar; the ratio is kept as two separate
            /// variables, not as one computed value.
            /// </summary>
            Zallevia.EditorSDK.Data.LongVar Numerator {
                get;
            }
            
            Zallevia.EditorSDK.Data.LongVar Denominator {
                get;
            }
            
            //
            // Methods
            //
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.GearRatioT">GearRatioT</returns>
            GearRatioT GetVar();
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.Raw16T.</summary>
        public interface IRaw16T : IEnumerable {
            
            /// <summary>
            /// The interface inherits only the non-generic IEnumerable, so foreach yields object,
            /// and each item needs a cast to Raw16T.ItemT. The typed indexer avoids that cast.
            /// </summary>
            Raw16T.ItemT this[int index] {
                get;
            }
            
            //
            // Methods
            //
            
            int GetCount();
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="CMMOSTVarsT.Raw16T">Raw16T</returns>
            Raw16T GetVar();
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.Raw32T.</summary>
        public interface IRaw32T : IEnumerable {
            
            /// <summary>
            /// Same shape as IRaw16T with Raw32T.ItemT elements; the runtime group uses this type
            /// for its monitor request and response.
            /// </summary>
            Raw32T.ItemT this[int index] {
                get;
            }
            
            //
            // Methods
            //
            
            int GetCount();
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="CMMOSTVarsT.Raw32T">Raw32T</returns>
            Raw32T GetVar();
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.Raw64T.</summary>
        public interface IRaw64T : IEnumerable {
            
            /// <summary>
            /// Same shape as IRaw16T with Raw64T.ItemT elements.
            /// </summary>
            Raw64T.ItemT this[int index] {
                get;
            }
            
            //
            // Methods
            //
            
            int GetCount();
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="CMMOSTVarsT.Raw64T">Raw64T</returns>
            Raw64T GetVar();
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.RecordT.</summary>
        public interface IRecordT {
            
            /// <summary>
            /// Same member list as IDefaultRecordT, but the nested groups come from RecordT, so a
            /// record and a default record stay distinct types.
            /// </summary>
            RecordTypesT Type {
                get;
            }
            
            Zallevia.EditorSDK.Data.DoubleVar Target {
                get;
            }
            
            Zallevia.EditorSDK.Data.StringVar Comment {
                get;
            }
            
            RecordT.IBasicDataT BasicData {
                get;
            }
            
            RecordT.ISetMessagesT SetMessages {
                get;
            }
            
            RecordT.ISetSequenceT SetSequence {
                get;
            }
            
            RecordT.ILimitsT Limits {
                get;
            }
            
            Zallevia.EditorSDK.Data.BoolVar Visible {
                get;
            }
            
            //
            // Methods
            //
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.RecordT">RecordT</returns>
            RecordT GetVar();
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.TraceChannelT.</summary>
        public interface ITraceChannelT {
            
            /// <summary>
            /// A channel holds a data type together with both a digital and a numeric selection as
            /// separate variables.
            /// </summary>
            TraceDataTypesT DataType {
                get;
            }
            
            TraceDigitalDataT DigitalData {
                get;
            }
            
            TraceNumericDataT NumericData {
                get;
            }
            
            //
            // Methods
            //
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TraceChannelT">TraceChannelT</returns>
            TraceChannelT GetVar();
        }
        
        /// <summary>Represents the composite variable: CMMOSTVarsT.TypeTotalGearT.</summary>
        public interface ITypeTotalGearT {
            
            /// <summary>
            /// Same Numerator/Denominator LongVar pair as IGearRatioT, but a separate interface, so
            /// the two are not assignable to each other.
            /// </summary>
            Zallevia.EditorSDK.Data.LongVar Numerator {
                get;
            }
            
            Zallevia.EditorSDK.Data.LongVar Denominator {
                get;
            }
            
            //
            // Methods
            //
            
            /// <summary>Gets the native variable.</summary>
            /// <returns cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeTotalGearT">TypeTotalGearT</returns>
            TypeTotalGearT GetVar();
        }
    }
}
