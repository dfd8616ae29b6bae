/*
 * Declares, as nested members of the partial class CMXHVarsT, the enums and read-only interfaces
 * that describe a tree of editor variables for this drive plug-in. Each interface exposes child
 * nodes or leaf variables such as StringVar, BoolVar, IntVar and UIntVar through getters, plus a
 * GetVar method that returns the concrete class behind the interface. CmmoBaseT's interfaces split
 * the tree into Interface, Data, Device, Plugin and Runtime branches, and the DeviceT interfaces
 * break the device branch down further. InterfaceT is the class with a full body: it creates the
 * IP and Port variables with defaults and rebinds its fields by name when built from another
 * instance.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh {
    
    
    public partial class CMXHVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMXHVarsT {
        
        /// <summary>
        /// Root contract for a CmmoBaseT node. It gathers the five top branches, so a caller
        /// holding only this interface can walk the whole tree without knowing the concrete
        /// classes.
        /// </summary>
        public interface ICmmoBaseT {
            /// <summary>
            /// Connection endpoint branch. Its contract, IInterfaceT, is implemented by InterfaceT,
            /// which holds the IP and Port variables.
            /// </summary>
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.IInterfaceT Interface {
                get;
            }
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.IDataT Data {
                get;
            }
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.IDeviceT Device {
                get;
            }
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.IPluginT Plugin {
                get;
            }
            /// <summary>
            /// Runtime branch, whose contract IRuntimeT carries the live words, flags and sub-nodes
            /// listed there.
            /// </summary>
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.IRuntimeT Runtime {
                get;
            }
            /// <summary>
            /// Hands back the concrete CmmoBaseT behind the interface, so code that needs class
            /// members can reach them without a cast at the call site.
            /// </summary>
            new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT GetVar();
        }
        
        /// <summary>
        /// The zero value is InvalidEnumEntry, so an enum field that was never assigned reads as
        /// invalid rather than as the single real entry, which is 1.
        /// </summary>
        public enum AxisMotorUnitsEnum {
            
            InvalidEnumEntry = 0,
            
            EnumAxisMotorUnitEXCM = 1,
        }
        
        /// <summary>
        /// Entry names pair a switch kind from AxisOptionsInputTypesEnum with Open or Closed from
        /// AxisOptionsInputTypesSpecialEnum, but the numbers do not add up. For example,
        /// LimitSwitchPositive is 2 and Closed is 2, yet LimitSwitchPositiveClosed is 3. Converting
        /// between these enums therefore needs an explicit mapping, not arithmetic.
        /// </summary>
        public enum AxisOptionsInputSelectedTypeEnum {
            
            None = 0,
            
            LimitSwitchNegativeClosed = 1,
            
            LimitSwitchNegativeOpen = 2,
            
            LimitSwitchPositiveClosed = 3,
            
            LimitSwitchPositiveOpen = 4,
            
            HomingSwitchNegativeClosed = 5,
            
            HomingSwitchNegativeOpen = 6,
        }
        
        /// <summary>
        /// Switch kinds without an open or closed state. None is 0, which is also the default for
        /// an unassigned field.
        /// </summary>
        public enum AxisOptionsInputTypesEnum {
            
            None = 0,
            
            LimitSwitchNegative = 1,
            
            LimitSwitchPositive = 2,
            
            HomingSwitch = 3,
        }
        
        /// <summary>
        /// Open or closed state kept apart from the switch kind. The zero value None is the
        /// default.
        /// </summary>
        public enum AxisOptionsInputTypesSpecialEnum {
            
            None = 0,
            
            Open = 1,
            
            Closed = 2,
        }
        
        /// <summary>
        /// Values rise from Invalid (0) through Critical (1) to Valid (2), so an unassigned field
        /// reads as Invalid.
        /// </summary>
        public enum AxisSwitchPositionRegionEnum {
            
            Invalid = 0,
            
            Critical = 1,
            
            Valid = 2,
        }
        
        /// <summary>
        /// Has a single entry with value 0, so every default-initialised field of this type already
        /// holds that entry.
        /// </summary>
        public enum BrakeChopperThresholdsEnum {
            
            EnumBrakeChopperThresholds90V = 0,
        }
        
        /// <summary>
        /// Invalid is declared first but holds 255, so default(BusProtocolsEnum) is DIO (0), not
        /// Invalid. Invalid2 occupies 2 between TORNETOR and Web. Casting a number with no entry,
        /// for example 10 up to 254, yields an unnamed value instead of an error.
        /// </summary>
        public enum BusProtocolsEnum {
            
            Invalid = 255,
            
            DIO = 0,
            
            TORNETOR = 1,
            
            Invalid2 = 2,
            
            Web = 3,
            
            CO = 4,
            
            PB = 5,
            
            PN = 6,
            
            EC = 7,
            
            EP = 8,
            
            LK = 9,
        }
        
        /// <summary>
        /// Codes count up as the rate in the name goes down: Entry1MBaud is 0 and Entry20kBaud is
        /// 7. Invalid sits apart at 255, so an unassigned field reads as Entry1MBaud.
        /// </summary>
        public enum CanOpenBaudratesEnum {
            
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
        /// Codes run without gaps from 0 to 5. InvalidValues is the last entry (5), not zero, so an
        /// unassigned field reads as Default.
        /// </summary>
        public enum ClosedLoopDataModesEnum {
            
            Default = 0,
            
            Calculated = 1,
            
            NotSupported = 2,
            
            Optimized = 3,
            
            Uploaded = 4,
            
            InvalidValues = 5,
        }
        
        /// <summary>
        /// Three controller codes from 0 to 2. DIOP is the default value.
        /// </summary>
        public enum CmxhControllersEnum {
            
            DIOP = 0,
            
            DION = 1,
            
            LNK = 2,
        }
        
        /// <summary>
        /// Active is 0, so an unassigned status reads as Active, not Passive.
        /// </summary>
        public enum ConnectionStatusEnum {
            
            Active = 0,
            
            Passive = 1,
        }
        
        /// <summary>
        /// The codes skip 2: Modbus is 3. Casting 2 to this type gives a value with no name, so a
        /// switch over the named entries would not match it.
        /// </summary>
        public enum ControlInterfacesEnum {
            
            DigitalIo = 0,
            
            CANopen = 1,
            
            Modbus = 3,
        }
        
        /// <summary>
        /// Zero is InvalidEnumEntry, which keeps an unset profile apart from ValveType (1) and BCD
        /// (2).
        /// </summary>
        public enum ControlProfilesEnum {
            
            InvalidEnumEntry = 0,
            
            ValveType = 1,
            
            BCD = 2,
        }
        
        /// <summary>
        /// The stored code is an index, not the voltage: Entry48V is 1, not 48.
        /// </summary>
        public enum ControllerLoadVoltagesEnum {
            
            Entry24V = 0,
            
            Entry48V = 1,
        }
        
        /// <summary>
        /// Twenty-one codes run without gaps from 0 to 20. Inactive (0) is the default, so a
        /// mapping that was never set stays inactive.
        /// </summary>
        public enum DigitalOutputMappingEnum {
            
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
        /// Two sort keys. Index (0) is the default.
        /// </summary>
        public enum ErrorManagementSortingOptionsEnum {
            
            Index = 0,
            
            Affiliation = 1,
        }
        
        /// <summary>
        /// The non-zero entries are distinct powers of two, so OR-ing any set of them gives a
        /// unique number. For example, B | D is 2 | 8 = 10. The enum has no Flags attribute, so
        /// ToString on a combined value returns the number and not the entry names.
        /// </summary>
        public enum ErrorReactionsEnum {
            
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
        /// Error is 0, so an unassigned item reads as Error rather than Warning or Ignore.
        /// </summary>
        public enum ErrorTypesEnum {
            
            Error = 0,
            
            Warning = 1,
            
            Ignore = 2,
        }
        
        /// <summary>
        /// Each real entry's value equals the number in its name (Entry30 is 30), so casting to int
        /// gives that number directly. Zero stays InvalidEnumEntry.
        /// </summary>
        public enum ExcmSizesEnum {
            
            InvalidEnumEntry = 0,
            
            Entry10 = 10,
            
            Entry30 = 30,
            
            Entry40 = 40,
        }
        
        /// <summary>
        /// Motor1 and Motor2 hold 1 and 2, matching their names. Generic (0) is the default.
        /// </summary>
        public enum FaultLocationEnum {
            
            Generic = 0,
            
            Motor1 = 1,
            
            Motor2 = 2,
        }
        
        /// <summary>
        /// Each entry's value equals the leading digit in its name: Entry0FHPP is 0 and
        /// Entry1FHPPEFPC is 1.
        /// </summary>
        public enum FhppProfilesEnum {
            
            Entry0FHPP = 0,
            
            Entry1FHPPEFPC = 1,
        }
        
        /// <summary>
        /// Deactivated (0) is the default, so an unset mode stays off.
        /// </summary>
        public enum FlyingMeasureModeEnum {
            
            Deactivated = 0,
            
            AfterReadOut = 1,
            
            Immediately = 2,
        }
        
        /// <summary>
        /// XThenY is 0, so an unassigned order reads as X first.
        /// </summary>
        public enum HomingExecutionOrderEnum {
            
            XThenY = 0,
            
            YThenX = 1,
        }
        
        /// <summary>
        /// Negative is 0 and therefore the default direction.
        /// </summary>
        public enum HomingMethodDirectionsEnum {
            
            Negative = 0,
            
            Positive = 1,
        }
        
        /// <summary>
        /// With-index and without-index variants are not adjacent: LimitSwitchIndex is 1 but
        /// LimitSwitchWithoutIndex is 4, and HomingSwitchIndex is 2 but HomingSwitchWithoutIndex is
        /// 5. Code cannot move between the two forms by adding or subtracting 1.
        /// </summary>
        public enum HomingMethodTargetsEnum {
            
            Block = 0,
            
            LimitSwitchIndex = 1,
            
            HomingSwitchIndex = 2,
            
            CurrentPosition = 3,
            
            LimitSwitchWithoutIndex = 4,
            
            HomingSwitchWithoutIndex = 5,
        }
        
        /// <summary>
        /// Top-level closed-loop contract. It is the type used by IDeviceT.ClosedLoop, and it is a
        /// different interface from DeviceT.ControllerT.IClosedLoopT even though both are called
        /// IClosedLoopT.
        /// </summary>
        public interface IClosedLoopT {
            /// <summary>
            /// Typed as ClosedLoopDataModesT, not as the ClosedLoopDataModesEnum declared in this
            /// class.
            /// </summary>
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.ClosedLoopDataModesT DataMode {
                get;
            }
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.ClosedLoopT.ICurrentControlT CurrentControl {
                get;
            }
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.ClosedLoopT.IVelocityControlT VelocityControl {
                get;
            }
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.ClosedLoopT.IPositionControlT PositionControl {
                get;
            }
            /// <summary>
            /// The member name is spelled TorqueFeedForeward. Every implementation and every caller
            /// must use that exact spelling.
            /// </summary>
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.ClosedLoopT.ITorqueFeedForewardT TorqueFeedForeward {
                get;
            }
            /// <summary>
            /// Held as a StringVar, not as a numeric variable, so readers receive text.
            /// </summary>
            Zallevia.EditorSDK.Data.StringVar InertiaRatio {
                get;
            }
            Zallevia.EditorSDK.Data.BoolVar ClosedLoopValuesEditable {
                get;
            }
            new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.ClosedLoopT GetVar();
        }
        
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXHVarsT.ICmmoBaseT {
            
            /// <summary>
            /// Data branch of CmmoBaseT. It is a separate interface from DeviceT.IDataT: its
            /// Configuration, Axis, Motor, Controller and Identification members are typed under
            /// CmmoBaseT.DataT, not under DeviceT, so the two branches are not interchangeable.
            /// </summary>
            public interface IDataT {
                Zallevia.EditorSDK.Data.StringVar ProjectIdentifier {
                    get;
                }
                /// <summary>
                /// Single boolean switch held beside the project identifier at the top of the data
                /// branch.
                /// </summary>
                Zallevia.EditorSDK.Data.BoolVar DevelopersMode {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.IConfigurationT Configuration {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.IApplicationDataT ApplicationData {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.IAxisT Axis {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.IMotorT Motor {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.IControllerT Controller {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ITraceT Trace {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.IIdentificationT Identification {
                    get;
                }
                /// <summary>
                /// Returns the concrete CmmoBaseT.DataT behind this interface.
                /// </summary>
                new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT GetVar();
            }
            
            /// <summary>
            /// Device branch, the widest node here. Most of its children are typed under DeviceT,
            /// but ClosedLoop uses the top-level CMXHVarsT.IClosedLoopT.
            /// </summary>
            public interface IDeviceT {
                /// <summary>
                /// A separate StringVar from the ProjectIdentifier on the data branch. Reading one
                /// does not go through the other.
                /// </summary>
                Zallevia.EditorSDK.Data.StringVar ProjectIdentifier {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.IConnectionInformationT ConnectionInformation {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.IInformationT Information {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.IFirmwareSupportedFeaturesT FirmwareSupportedFeatures {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.IIdentificationT Identification {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ISystemOfMeasurementsT SystemOfMeasurements {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.IStatusT Status {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.IDataT Data {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.IConfigurationT Configuration {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.IApplicationDataT ApplicationData {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.IAxisT Axis {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.IMotorT Motor {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.IControllerT Controller {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.IValueMappingT ValueMapping {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.IHomingT Homing {
                    get;
                }
                /// <summary>
                /// Uses the top-level IClosedLoopT, not DeviceT.ControllerT.IClosedLoopT, so the
                /// same name resolves to different contracts under Device and Device.Controller.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.IClosedLoopT ClosedLoop {
                    get;
                }
                new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT GetVar();
            }
            
            /// <summary>
            /// Two-member endpoint contract: the address as a LongVar and the port as an IntVar.
            /// </summary>
            public interface IInterfaceT {
                Zallevia.EditorSDK.Data.LongVar IP {
                    get;
                }
                Zallevia.EditorSDK.Data.IntVar Port {
                    get;
                }
                new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.InterfaceT GetVar();
            }
            
            /// <summary>
            /// Plugin branch. All of its children are typed under CmmoBaseT.PluginT.
            /// </summary>
            public interface IPluginT {
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.PluginT.IConfigurationT Configuration {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.PluginT.ISystemOfMeasurementsT SystemOfMeasurements {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.PluginT.IValueMappingT ValueMapping {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.PluginT.ITraceT Trace {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.PluginT.IStatusT Status {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.PluginT.IManualMoveT ManualMove {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.PluginT.IDynamicDataT DynamicData {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.PluginT.ITerminalT Terminal {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.PluginT.IConfigurationWizardT ConfigurationWizard {
                    get;
                }
                new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.PluginT GetVar();
            }
            
            /// <summary>
            /// Runtime branch. It mixes plain leaf variables, enum wrapper types and nested
            /// RuntimeT sub-nodes.
            /// </summary>
            public interface IRuntimeT {
                /// <summary>
                /// StatusWord and the ControlWord below are both unsigned integer variables.
                /// </summary>
                Zallevia.EditorSDK.Data.UIntVar StatusWord {
                    get;
                }
                Zallevia.EditorSDK.Data.UIntVar ControlWord {
                    get;
                }
                Zallevia.EditorSDK.Data.IntVar HardwareRelease {
                    get;
                }
                Zallevia.EditorSDK.Data.IntVar DeviceAccess {
                    get;
                }
                /// <summary>
                /// Typed as ModeOfOperationT, a CMXHVarsT-level type rather than a plain IntVar.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.ModeOfOperationT ModeOfOperation {
                    get;
                }
                Zallevia.EditorSDK.Data.UIntVar RecordNumber {
                    get;
                }
                Zallevia.EditorSDK.Data.UIntVar SwitchStatus {
                    get;
                }
                Zallevia.EditorSDK.Data.UIntVar ZustandBasisAusgaenge {
                    get;
                }
                Zallevia.EditorSDK.Data.BoolVar StoStatus {
                    get;
                }
                Zallevia.EditorSDK.Data.BoolVar ExternStop {
                    get;
                }
                /// <summary>
                /// Typed as TypeConnectionTimeoutLimitedT, not as a plain integer variable.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeConnectionTimeoutLimitedT ConnectionTimeout {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.RuntimeT.IFHPPPlusTelegramT FHPPPlusTelegram {
                    get;
                }
                /// <summary>
                /// The request here and the response below share the IRaw32T contract, so both
                /// expose the same raw 32-bit shaped data.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.IRaw32T FHPPPlusMonitorDataRequest {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.IRaw32T FHPPPlusMonitorDataResponse {
                    get;
                }
                Zallevia.EditorSDK.Data.BoolVar FHPPCCONReadable {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TraceStatesT TraceState {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.RuntimeT.IBrakeT Brake {
                    get;
                }
                /// <summary>
                /// Three separate StringVars follow: ForceTorque, ForceTorqueLowerCase and
                /// ForceTorquePlural. Each must be set on its own, because none is computed from
                /// another here.
                /// </summary>
                Zallevia.EditorSDK.Data.StringVar ForceTorque {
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
                /// <summary>
                /// Uses the same BusProtocolsT type as DeviceT.IIdentificationT.BusProtocol, so
                /// values from the two members can be compared directly.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.BusProtocolsT TORNETORControlInterface {
                    get;
                }
                Zallevia.EditorSDK.Data.BoolVar TORNETORControlLock {
                    get;
                }
                Zallevia.EditorSDK.Data.BoolVar NewConnectionInvalid {
                    get;
                }
                Zallevia.EditorSDK.Data.BoolVar CyclicTraceStarted {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.RuntimeT.IPrintT Print {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.RuntimeT.IConfigurationT Configuration {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.RuntimeT.INetworkSettingsT NetworkSettings {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT ProfiNetSettings {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.RuntimeT.IIpConfigurationT IpConfiguration {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.RuntimeT.IFieldbusStatusT FieldbusStatus {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.RuntimeT.ILimitsT Limits {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.RuntimeT.IMeasurementsT Measurements {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.RuntimeT.IRecordTableT RecordTable {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.RuntimeT.ITestModeT TestMode {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.RuntimeT.IPermanentTraceT PermanentTrace {
                    get;
                }
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.RuntimeT.IFirmwareDownloadT FirmwareDownload {
                    get;
                }
                new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.RuntimeT GetVar();
            }
            
            public partial class DeviceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXHVarsT.CmmoBaseT.IDeviceT {
                
                /// <summary>
                /// Application data under the device branch. ControlProfile uses the
                /// ControlProfilesT type.
                /// </summary>
                public interface IApplicationDataT {
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.ControlProfilesT ControlProfile {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.ISettingsT Settings {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.IUsedFunctionsT UsedFunctions {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT.IDigitalIOT DigitalIO {
                        get;
                    }
                    new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ApplicationDataT GetVar();
                }
                
                /// <summary>
                /// Device axis node, with Options, Homing and Measurements children.
                /// </summary>
                public interface IAxisT {
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IOptionsT Options {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IHomingT Homing {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.AxisT.IMeasurementsT Measurements {
                        get;
                    }
                    new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.AxisT GetVar();
                }
                
                /// <summary>
                /// Device configuration. Its Axis member is ConfigurationT.IAxisT, a different
                /// contract from DeviceT.IAxisT.
                /// </summary>
                public interface IConfigurationT {
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ConfigurationT.IControllerT Controller {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ConfigurationT.IMotorT Motor {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ConfigurationT.IAxisT Axis {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ConfigurationT.IExcmT Excm {
                        get;
                    }
                    new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ConfigurationT GetVar();
                }
                
                /// <summary>
                /// The protocol version is split into two IntVars, major and minor.
                /// MaximumDataLength is unsigned.
                /// </summary>
                public interface IConnectionInformationT {
                    Zallevia.EditorSDK.Data.IntVar ProtocolMajorVersion {
                        get;
                    }
                    Zallevia.EditorSDK.Data.IntVar ProtocolMinorVersion {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar MaximumDataLength {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.ConnectionStatusT ConnectionStatus {
                        get;
                    }
                    new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ConnectionInformationT GetVar();
                }
                
                /// <summary>
                /// Controller node. Its ClosedLoop is the DeviceT.ControllerT variant, not the
                /// top-level IClosedLoopT.
                /// </summary>
                public interface IControllerT {
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.IFieldbusT Fieldbus {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.IMessagesT Messages {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ControllerT.IClosedLoopT ClosedLoop {
                        get;
                    }
                    new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ControllerT GetVar();
                }
                
                /// <summary>
                /// Live device data. Positions exist for M1, M2, X and Y, while velocity,
                /// acceleration and current exist only for M1 and M2.
                /// </summary>
                public interface IDataT {
                    Zallevia.EditorSDK.Data.IntVar RecordNumber {
                        get;
                    }
                    /// <summary>
                    /// Target and actual positions all share TypePositionT, so values from them can
                    /// be compared or assigned to one another.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionT TargetPositionM1 {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionT TargetPositionM2 {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionT TargetPositionX {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionT TargetPositionY {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionT ActualPositionM1 {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionT ActualPositionM2 {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionT ActualPositionX {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionT ActualPositionY {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeVelocityT TargetVelocityM1 {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeVelocityT TargetVelocityM2 {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeVelocityT ActualVelocityM1 {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeVelocityT ActualVelocityM2 {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeAccelerationT TargetAccelerationM1 {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeAccelerationT TargetAccelerationM2 {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeAccelerationT ActualAccelerationM1 {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeAccelerationT ActualAccelerationM2 {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeCurrentT MotorCurrentM1 {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeCurrentT MotorCurrentM2 {
                        get;
                    }
                    /// <summary>
                    /// Contouring errors reuse TypePositionT, so they share the same unit handling
                    /// as positions.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionT ContouringErrorM1 {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionT ContouringErrorM2 {
                        get;
                    }
                    /// <summary>
                    /// Raw counters held as UIntVar. They are separate members from the typed
                    /// KmCounterX and KmCounterY below.
                    /// </summary>
                    Zallevia.EditorSDK.Data.UIntVar KmCounterXDevice {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar KmCounterYDevice {
                        get;
                    }
                    /// <summary>
                    /// Typed counters. X and Y each have their own type, TypeKmCountXT and
                    /// TypeKmCountYT.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeKmCountXT KmCounterX {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeKmCountYT KmCounterY {
                        get;
                    }
                    /// <summary>
                    /// Both voltages below share TypeVoltageT.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeVoltageT IntermediateCircuitVoltage {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeVoltageT LogicVoltage {
                        get;
                    }
                    /// <summary>
                    /// Nested diagnosis node typed under DeviceT.DataT.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.DataT.IDiagnosisT Diagnosis {
                        get;
                    }
                    new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.DataT GetVar();
                }
                
                /// <summary>
                /// Three boolean feature flags, each a separate BoolVar.
                /// </summary>
                public interface IFirmwareSupportedFeaturesT {
                    Zallevia.EditorSDK.Data.BoolVar HomingForceLimit {
                        get;
                    }
                    Zallevia.EditorSDK.Data.BoolVar HomingExecutionOrder {
                        get;
                    }
                    Zallevia.EditorSDK.Data.BoolVar Modbus {
                        get;
                    }
                    new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.FirmwareSupportedFeaturesT GetVar();
                }
                
                /// <summary>
                /// Both switch positions are signed IntVars.
                /// </summary>
                public interface IHomingT {
                    Zallevia.EditorSDK.Data.IntVar HomingSwitchPosition {
                        get;
                    }
                    Zallevia.EditorSDK.Data.IntVar LimitSwitchPosition {
                        get;
                    }
                    new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.HomingT GetVar();
                }
                
                /// <summary>
                /// Identification values are mostly UIntVar codes. BusProtocol is the one member
                /// typed as an enum wrapper.
                /// </summary>
                public interface IIdentificationT {
                    Zallevia.EditorSDK.Data.StringVar ZalleviaPartNumber {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar ProductType {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar MotorTechnology {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar NominalCurrent {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar InputVoltage {
                        get;
                    }
                    /// <summary>
                    /// Shares its BusProtocolsT type with IRuntimeT.TORNETORControlInterface.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.BusProtocolsT BusProtocol {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar SwitchInputOutput {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar CountPhases {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar Panel {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar MeasuringUnit {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar Design {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar FlangeSize {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar ConstructionSize {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar ElectricConnection {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar Brake {
                        get;
                    }
                    new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.IdentificationT GetVar();
                }
                
                /// <summary>
                /// Version and serial values are held as strings. The circuit-board numbers are
                /// unsigned integers.
                /// </summary>
                public interface IInformationT {
                    Zallevia.EditorSDK.Data.StringVar HardwareVersion {
                        get;
                    }
                    Zallevia.EditorSDK.Data.StringVar FirmwareVersion {
                        get;
                    }
                    Zallevia.EditorSDK.Data.StringVar SerialNumber {
                        get;
                    }
                    /// <summary>
                    /// Both plug-in versions are StringVars, so any ordering between them must be
                    /// parsed from text.
                    /// </summary>
                    Zallevia.EditorSDK.Data.StringVar MinimalPlugInVersion {
                        get;
                    }
                    Zallevia.EditorSDK.Data.StringVar LastPlugInVersion {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar DigCircuitBoardPartNumber {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar DigCircuitBoardFcc {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar PowerCircuitBoardPartNumber {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar PowerCircuitBoardFcc {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar EncoderCircuitBoardPartNumber {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar EncoderCircuitBoardFcc {
                        get;
                    }
                    new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.InformationT GetVar();
                }
                
                /// <summary>
                /// Motor node with Operation and BrakeControl children.
                /// </summary>
                public interface IMotorT {
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.MotorT.IOperationT Operation {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.MotorT.IBrakeControlT BrakeControl {
                        get;
                    }
                    new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.MotorT GetVar();
                }
                
                /// <summary>
                /// Device status held as one BoolVar per flag, plus the IOBus sub-node and a
                /// FaultLocation value.
                /// </summary>
                public interface IStatusT {
                    Zallevia.EditorSDK.Data.BoolVar Enable {
                        get;
                    }
                    Zallevia.EditorSDK.Data.BoolVar Stop {
                        get;
                    }
                    Zallevia.EditorSDK.Data.BoolVar Ready {
                        get;
                    }
                    Zallevia.EditorSDK.Data.BoolVar MC {
                        get;
                    }
                    Zallevia.EditorSDK.Data.BoolVar Error {
                        get;
                    }
                    Zallevia.EditorSDK.Data.BoolVar Warning {
                        get;
                    }
                    Zallevia.EditorSDK.Data.BoolVar HomingValid {
                        get;
                    }
                    Zallevia.EditorSDK.Data.BoolVar RecordSequenceActive {
                        get;
                    }
                    Zallevia.EditorSDK.Data.BoolVar BrakeActivated {
                        get;
                    }
                    Zallevia.EditorSDK.Data.BoolVar LimitSwitchNegative {
                        get;
                    }
                    Zallevia.EditorSDK.Data.BoolVar LimitSwitchPositive {
                        get;
                    }
                    Zallevia.EditorSDK.Data.BoolVar HomingSwitch {
                        get;
                    }
                    Zallevia.EditorSDK.Data.BoolVar PasswordProtected {
                        get;
                    }
                    Zallevia.EditorSDK.Data.BoolVar ErrorManagementChanged {
                        get;
                    }
                    /// <summary>
                    /// Nested IO bus status typed under DeviceT.StatusT.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.StatusT.IIOBusT IOBus {
                        get;
                    }
                    /// <summary>
                    /// Typed as FaultLocationT, not as the FaultLocationEnum declared above.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.FaultLocationT FaultLocation {
                        get;
                    }
                    new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.StatusT GetVar();
                }
                
                /// <summary>
                /// Index, FixedIndex and Accuracy are all signed IntVars.
                /// </summary>
                public interface ISystemOfMeasurementsT {
                    Zallevia.EditorSDK.Data.IntVar Index {
                        get;
                    }
                    Zallevia.EditorSDK.Data.IntVar FixedIndex {
                        get;
                    }
                    Zallevia.EditorSDK.Data.IntVar Accuracy {
                        get;
                    }
                    new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.SystemOfMeasurementsT GetVar();
                }
                
                /// <summary>
                /// FeedConstantM1 and FeedConstantM2 have separate interface types, so each motor's
                /// feed constant has its own contract.
                /// </summary>
                public interface IValueMappingT {
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM1T FeedConstantM1 {
                        get;
                    }
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM2T FeedConstantM2 {
                        get;
                    }
                    new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DeviceT.ValueMappingT GetVar();
                }
            }
            
            /// <summary>
            /// Concrete endpoint node. Not partial, so every member it has appears here.
            /// </summary>
            public class InterfaceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMXHVarsT.CmmoBaseT.IInterfaceT {
                
                /// <summary>
                /// Filled by Add in the first constructor, or by SetFields when the node is built
                /// from a source instance.
                /// </summary>
                private Zallevia.EditorSDK.Data.LongVar iP;
                
                private Zallevia.EditorSDK.Data.IntVar port;
                
                /// <summary>
                /// Builds a new node: it adds the two members, gives each a default value, then
                /// sets Fixed.
                /// </summary>
                public InterfaceT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                        base(name) {
                    // Save flag for the container itself. Port and IP get their own save flags
                    // below.
                    base.DefaultSaveData = true;
                    // The literal names "IP" and "Port" must match the keys that SetFields looks
                    // up. Renaming one without the other breaks copies.
                    this.Add(this.iP = new Zallevia.EditorSDK.Data.LongVar("IP"));
                    this.Add(this.port = new Zallevia.EditorSDK.Data.IntVar("Port"));
                    this.port.DefaultSaveData = true;
                    // The default is passed as text and converted by the IntVar.
                    this.port.SetValue("7508", null);
                    this.iP.DefaultSaveData = true;
                    // HexInteger is selected before the value is set, and the value below is
                    // written as a hexadecimal string.
                    this.iP.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.HexInteger;
                    this.iP.SetValue("0xC0A8B201", null);
                    // Set last, after both members and their defaults are in place.
                    this.Fixed = true;
                }
                
                /// <summary>
                /// Builds the node from an existing InterfaceT. The base constructor receives the
                /// source, then SetFields points the private fields at the members now held in this
                /// node.
                /// </summary>
                public InterfaceT(CMXHVarsT.CmmoBaseT.InterfaceT source) : 
                        base(source) {
                    this.SetFields();
                }
                
                /// <summary>
                /// Same rebinding as the public copy constructor. beginInit and excludeExpressions
                /// pass straight through to the base class.
                /// </summary>
                protected InterfaceT(CMXHVarsT.CmmoBaseT.InterfaceT source, bool beginInit, bool excludeExpressions) : 
                        base(source, beginInit, excludeExpressions) {
                    this.SetFields();
                }
                
                /// <summary>
                /// Adds no steps of its own. It only runs the base initialisation.
                /// </summary>
                protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                    base.DoInit(calcFactory);
                }
                
                /// <summary>
                /// Looks up the members by name and casts them to their types. A member with
                /// another type makes the cast throw InvalidCastException.
                /// </summary>
                private void SetFields() {
                    this.iP = ((Zallevia.EditorSDK.Data.LongVar)(this.Members["IP"]));
                    this.port = ((Zallevia.EditorSDK.Data.IntVar)(this.Members["Port"]));
                }
                
                /// <summary>
                /// Explicit interface implementations, so IP, Port and this GetVar are reachable
                /// only through an IInterfaceT reference.
                /// </summary>
                Zallevia.EditorSDK.Data.LongVar CMXHVarsT.CmmoBaseT.IInterfaceT.IP {
                    get {
                        return this.iP;
                    }
                }
                
                Zallevia.EditorSDK.Data.IntVar CMXHVarsT.CmmoBaseT.IInterfaceT.Port {
                    get {
                        return this.port;
                    }
                }
                
                /// <summary>
                /// Returns this instance, so the interface gives back the same object and not a
                /// copy.
                /// </summary>
                Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.InterfaceT CMXHVarsT.CmmoBaseT.IInterfaceT.GetVar() {
                    return this;
                }
            }
        }
        
        /// <summary>
        /// Direct-mode record contract. Positioning, velocity and force modes are separate
        /// children, beside General, SetMessages and Limits.
        /// </summary>
        public interface IDirectModeRecordT {
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.DirectModeRecordT.IPositioningModeT PositioningMode {
                get;
            }
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.DirectModeRecordT.IVelocityModeT VelocityMode {
                get;
            }
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.DirectModeRecordT.IForceModeT ForceMode {
                get;
            }
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.DirectModeRecordT.IGeneralT General {
                get;
            }
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.DirectModeRecordT.ISetMessagesT SetMessages {
                get;
            }
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.DirectModeRecordT.ILimitsT Limits {
                get;
            }
            new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.DirectModeRecordT GetVar();
        }
        
        /// <summary>
        /// Both Index and Name are StringVars, so an index arrives as text.
        /// </summary>
        public interface ICommunicationObjectItemT {
            Zallevia.EditorSDK.Data.StringVar Index {
                get;
            }
            Zallevia.EditorSDK.Data.StringVar Name {
                get;
            }
            new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CommunicationObjectItemT GetVar();
        }
        
        /// <summary>
        /// DecimalPlaces and Default are both IntVars.
        /// </summary>
        public interface IDecimalPlacesDefinitionT {
            Zallevia.EditorSDK.Data.IntVar DecimalPlaces {
                get;
            }
            Zallevia.EditorSDK.Data.IntVar Default {
                get;
            }
            new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.DecimalPlacesDefinitionT GetVar();
        }
        
        /// <summary>
        /// Position, Velocity and Acceleration share one contract, IDecimalPlacesDefinitionT, so
        /// the three can be handled by the same code.
        /// </summary>
        public interface IDecimalPlacesDefinitionsT {
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.IDecimalPlacesDefinitionT Position {
                get;
            }
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.IDecimalPlacesDefinitionT Velocity {
                get;
            }
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.IDecimalPlacesDefinitionT Acceleration {
                get;
            }
            new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.DecimalPlacesDefinitionsT GetVar();
        }
        
        /// <summary>
        /// Diagnostic memory entry. It holds the time both as a raw unsigned value and as a
        /// separate string, and types FaultType as ErrorTypesT.
        /// </summary>
        public interface IDiagnosticMemoryItemT {
            Zallevia.EditorSDK.Data.IntVar FaultNumber {
                get;
            }
            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.ErrorTypesT FaultType {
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
            /// <summary>
            /// Per-entry BoolVar kept beside the fault data.
            /// </summary>
            Zallevia.EditorSDK.Data.BoolVar DisplayEnable {
                get;
            }
            new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.DiagnosticMemoryItemT GetVar();
        }
    }
}
