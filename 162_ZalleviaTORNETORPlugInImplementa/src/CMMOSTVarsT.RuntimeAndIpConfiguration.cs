/*
 * Builds a tree of named runtime variables for the IP settings and a permanent-trace temperature,
 * and exposes each child only through explicit interface properties. Each complex type has two
 * kinds of constructor. The one taking a name and a factory creates the children with Add, marks
 * them for default saving, and then sets Fixed. The two taking a source object defer to the base
 * and then call SetFields, which re-binds the cached fields by looking up Members by name. The
 * names given at construction are the exact keys SetFields reads, so the two must stay identical.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using System.Diagnostics.CodeAnalysis;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt {
    public partial class CMMOSTVarsT: DrivesVarsT, ICMMOSTVarsT, IDrivesVarsT, IPlugInVars {
        public partial class CmmoBaseT: GenBaseComplexVar, CMMOSTVarsT.ICmmoBaseT {
            public partial class RuntimeT: GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.IRuntimeT {
                /// <summary>
                /// Re-binds every cached field of RuntimeT from Members by string key, one lookup
                /// per field, with forty lookups in all. Each key must equal the name under which
                /// that child was added, and each cast must match the child's real type. A renamed
                /// child or a changed type shows up here as a mismatch. This is why a source-based
                /// constructor can rely on the fields only after this method has run.
                /// </summary>
                private void SetFields() {
                    this.statusWord = ((UIntVar)(this.Members["StatusWord"]));
                    this.controlWord = ((UIntVar)(this.Members["ControlWord"]));
                    this.hardwareRelease = ((UIntVar)(this.Members["HardwareRelease"]));
                    this.deviceAccess = ((IntVar)(this.Members["DeviceAccess"]));
                    // Composite children such as ModeOfOperationT are cast to their concrete
                    // class, not to an interface, so the fields keep full access to their members.
                    this.modeOfOperation = ((CMMOSTVarsT.ModeOfOperationT)(this.Members["ModeOfOperation"]));
                    this.recordNumber = ((UIntVar)(this.Members["RecordNumber"]));
                    this.switchStatus = ((UIntVar)(this.Members["SwitchStatus"]));
                    this.stoStatus = ((BoolVar)(this.Members["StoStatus"]));
                    // The nested complex children from here on are cast to types declared inside
                    // RuntimeT, for example FHPPPlusTelegramT. Each of them has its own SetFields
                    // that binds its own fields.
                    this.fHPPPlusTelegram = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.FHPPPlusTelegramT)(this.Members["FHPPPlusTelegram"]));
                    // FHPPPlusMonitorDataRequest and FHPPPlusMonitorDataResponse share the Raw32T
                    // type, so only the key tells them apart. Swapping the two strings would still
                    // pass the cast and silently exchange the values.
                    this.fHPPPlusMonitorDataRequest = ((CMMOSTVarsT.Raw32T)(this.Members["FHPPPlusMonitorDataRequest"]));
                    this.fHPPPlusMonitorDataResponse = ((CMMOSTVarsT.Raw32T)(this.Members["FHPPPlusMonitorDataResponse"]));
                    this.fHPPCCONReadable = ((BoolVar)(this.Members["FHPPCCONReadable"]));
                    this.traceState = ((CMMOSTVarsT.TraceStatesT)(this.Members["TraceState"]));
                    this.brake = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.BrakeT)(this.Members["Brake"]));
                    this.dOUT6 = ((StringVar)(this.Members["DOUT6"]));
                    this.dOUT7 = ((StringVar)(this.Members["DOUT7"]));
                    this.forceTorque = ((StringVar)(this.Members["ForceTorque"]));
                    this.forceTorqueInitial = ((StringVar)(this.Members["ForceTorqueInitial"]));
                    this.forceTorqueLowerCase = ((StringVar)(this.Members["ForceTorqueLowerCase"]));
                    this.forceTorquePlural = ((StringVar)(this.Members["ForceTorquePlural"]));
                    this.axisSwitch = ((StringVar)(this.Members["AxisSwitch"]));
                    this.axisInputsResetRunning = ((BoolVar)(this.Members["AxisInputsResetRunning"]));
                    // The key is spelled "TORNETORControlInterface" while the field is
                    // torneTorControlInterface. Match the key to the added name, not to the
                    // field's spelling.
                    this.torneTorControlInterface = ((CMMOSTVarsT.BusProtocolsT)(this.Members["TORNETORControlInterface"]));
                    this.torneTorControlLock = ((BoolVar)(this.Members["TORNETORControlLock"]));
                    this.cyclicTraceStarted = ((BoolVar)(this.Members["CyclicTraceStarted"]));
                    this.newConnectionInvalid = ((BoolVar)(this.Members["NewConnectionInvalid"]));
                    this.newRecordTableCount = ((IntVar)(this.Members["NewRecordTableCount"]));
                    this.isMountingKitSupported = ((BoolVar)(this.Members["IsMountingKitSupported"]));
                    this.print = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT)(this.Members["Print"]));
                    this.configuration = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.ConfigurationT)(this.Members["Configuration"]));
                    this.canOpenSettings = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.CanOpenSettingsT)(this.Members["CanOpenSettings"]));
                    this.fhppSettings = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.FhppSettingsT)(this.Members["FhppSettings"]));
                    this.profiNetSettings = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.ProfiNetSettingsT)(this.Members["ProfiNetSettings"]));
                    // Binds the IpConfigurationT child defined below in this file, whose own
                    // SetFields then binds its four sub-entries.
                    this.ipConfiguration = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT)(this.Members["IpConfiguration"]));
                    this.limits = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT)(this.Members["Limits"]));
                    this.measurements = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.MeasurementsT)(this.Members["Measurements"]));
                    this.recordTable = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.RecordTableT)(this.Members["RecordTable"]));
                    this.testMode = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.TestModeT)(this.Members["TestMode"]));
                    this.permanentTrace = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.PermanentTraceT)(this.Members["PermanentTrace"]));
                    this.firmwareDownload = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.FirmwareDownloadT)(this.Members["FirmwareDownload"]));
                }

                /// <summary>
                /// Every property of IRuntimeT is implemented explicitly, so these getters can be
                /// reached only through an IRuntimeT reference, never through a RuntimeT reference
                /// directly. Each one returns the field that SetFields bound, with no lookup at
                /// call time.
                /// </summary>
                UIntVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.StatusWord {
                    get {
                        return this.statusWord;
                    }
                }

                UIntVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.ControlWord {
                    get {
                        return this.controlWord;
                    }
                }

                UIntVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.HardwareRelease {
                    get {
                        return this.hardwareRelease;
                    }
                }

                IntVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.DeviceAccess {
                    get {
                        return this.deviceAccess;
                    }
                }

                CMMOSTVarsT.ModeOfOperationT CMMOSTVarsT.CmmoBaseT.IRuntimeT.ModeOfOperation {
                    get {
                        return this.modeOfOperation;
                    }
                }

                UIntVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.RecordNumber {
                    get {
                        return this.recordNumber;
                    }
                }

                UIntVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.SwitchStatus {
                    get {
                        return this.switchStatus;
                    }
                }

                BoolVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.StoStatus {
                    get {
                        return this.stoStatus;
                    }
                }

                /// <summary>
                /// Complex children are handed out under their interface type (IFHPPPlusTelegramT
                /// here), while the field keeps the concrete class. The caller gets the concrete
                /// object back through that interface's GetVar.
                /// </summary>
                CMMOSTVarsT.CmmoBaseT.RuntimeT.IFHPPPlusTelegramT CMMOSTVarsT.CmmoBaseT.IRuntimeT.FHPPPlusTelegram {
                    get {
                        return this.fHPPPlusTelegram;
                    }
                }

                /// <summary>
                /// The field is of type Raw32T but is returned as IRaw32T, so callers see only the
                /// interface surface of the same object.
                /// </summary>
                CMMOSTVarsT.IRaw32T CMMOSTVarsT.CmmoBaseT.IRuntimeT.FHPPPlusMonitorDataRequest {
                    get {
                        return this.fHPPPlusMonitorDataRequest;
                    }
                }

                CMMOSTVarsT.IRaw32T CMMOSTVarsT.CmmoBaseT.IRuntimeT.FHPPPlusMonitorDataResponse {
                    get {
                        return this.fHPPPlusMonitorDataResponse;
                    }
                }

                BoolVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.FHPPCCONReadable {
                    get {
                        return this.fHPPCCONReadable;
                    }
                }

                CMMOSTVarsT.TraceStatesT CMMOSTVarsT.CmmoBaseT.IRuntimeT.TraceState {
                    get {
                        return this.traceState;
                    }
                }

                CMMOSTVarsT.CmmoBaseT.RuntimeT.IBrakeT CMMOSTVarsT.CmmoBaseT.IRuntimeT.Brake {
                    get {
                        return this.brake;
                    }
                }

                /// <summary>
                /// The string-valued runtime entries from DOUT6 through AxisSwitch are plain
                /// StringVar children. They are returned as they are, with no wrapping or
                /// conversion.
                /// </summary>
                StringVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.DOUT6 {
                    get {
                        return this.dOUT6;
                    }
                }

                StringVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.DOUT7 {
                    get {
                        return this.dOUT7;
                    }
                }

                StringVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.ForceTorque {
                    get {
                        return this.forceTorque;
                    }
                }

                StringVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.ForceTorqueInitial {
                    get {
                        return this.forceTorqueInitial;
                    }
                }

                StringVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.ForceTorqueLowerCase {
                    get {
                        return this.forceTorqueLowerCase;
                    }
                }

                StringVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.ForceTorquePlural {
                    get {
                        return this.forceTorquePlural;
                    }
                }

                StringVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.AxisSwitch {
                    get {
                        return this.axisSwitch;
                    }
                }

                BoolVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.AxisInputsResetRunning {
                    get {
                        return this.axisInputsResetRunning;
                    }
                }

                /// <summary>
                /// Returned as the concrete BusProtocolsT, not as an interface, matching the type
                /// the field was cast to in SetFields.
                /// </summary>
                CMMOSTVarsT.BusProtocolsT CMMOSTVarsT.CmmoBaseT.IRuntimeT.TORNETORControlInterface {
                    get {
                        return this.torneTorControlInterface;
                    }
                }

                BoolVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.TORNETORControlLock {
                    get {
                        return this.torneTorControlLock;
                    }
                }

                BoolVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.CyclicTraceStarted {
                    get {
                        return this.cyclicTraceStarted;
                    }
                }

                BoolVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.NewConnectionInvalid {
                    get {
                        return this.newConnectionInvalid;
                    }
                }

                IntVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.NewRecordTableCount {
                    get {
                        return this.newRecordTableCount;
                    }
                }

                BoolVar CMMOSTVarsT.CmmoBaseT.IRuntimeT.IsMountingKitSupported {
                    get {
                        return this.isMountingKitSupported;
                    }
                }

                /// <summary>
                /// The getters from Print to FirmwareDownload return the nested complex groups
                /// through their interfaces, in the same order in which SetFields binds them.
                /// </summary>
                CMMOSTVarsT.CmmoBaseT.RuntimeT.IPrintT CMMOSTVarsT.CmmoBaseT.IRuntimeT.Print {
                    get {
                        return this.print;
                    }
                }

                CMMOSTVarsT.CmmoBaseT.RuntimeT.IConfigurationT CMMOSTVarsT.CmmoBaseT.IRuntimeT.Configuration {
                    get {
                        return this.configuration;
                    }
                }

                CMMOSTVarsT.CmmoBaseT.RuntimeT.ICanOpenSettingsT CMMOSTVarsT.CmmoBaseT.IRuntimeT.CanOpenSettings {
                    get {
                        return this.canOpenSettings;
                    }
                }

                CMMOSTVarsT.CmmoBaseT.RuntimeT.IFhppSettingsT CMMOSTVarsT.CmmoBaseT.IRuntimeT.FhppSettings {
                    get {
                        return this.fhppSettings;
                    }
                }

                CMMOSTVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT CMMOSTVarsT.CmmoBaseT.IRuntimeT.ProfiNetSettings {
                    get {
                        return this.profiNetSettings;
                    }
                }

                /// <summary>
                /// Returns the IpConfigurationT instance defined below, seen only as
                /// IIpConfigurationT.
                /// </summary>
                CMMOSTVarsT.CmmoBaseT.RuntimeT.IIpConfigurationT CMMOSTVarsT.CmmoBaseT.IRuntimeT.IpConfiguration {
                    get {
                        return this.ipConfiguration;
                    }
                }

                CMMOSTVarsT.CmmoBaseT.RuntimeT.ILimitsT CMMOSTVarsT.CmmoBaseT.IRuntimeT.Limits {
                    get {
                        return this.limits;
                    }
                }

                CMMOSTVarsT.CmmoBaseT.RuntimeT.IMeasurementsT CMMOSTVarsT.CmmoBaseT.IRuntimeT.Measurements {
                    get {
                        return this.measurements;
                    }
                }

                CMMOSTVarsT.CmmoBaseT.RuntimeT.IRecordTableT CMMOSTVarsT.CmmoBaseT.IRuntimeT.RecordTable {
                    get {
                        return this.recordTable;
                    }
                }

                CMMOSTVarsT.CmmoBaseT.RuntimeT.ITestModeT CMMOSTVarsT.CmmoBaseT.IRuntimeT.TestMode {
                    get {
                        return this.testMode;
                    }
                }

                CMMOSTVarsT.CmmoBaseT.RuntimeT.IPermanentTraceT CMMOSTVarsT.CmmoBaseT.IRuntimeT.PermanentTrace {
                    get {
                        return this.permanentTrace;
                    }
                }

                CMMOSTVarsT.CmmoBaseT.RuntimeT.IFirmwareDownloadT CMMOSTVarsT.CmmoBaseT.IRuntimeT.FirmwareDownload {
                    get {
                        return this.firmwareDownload;
                    }
                }

                /// <summary>
                /// Returns this same object as its concrete class. Code that holds only an
                /// IRuntimeT can use it to reach members that the interface does not expose.
                /// </summary>
                CMMOSTVarsT.CmmoBaseT.RuntimeT CMMOSTVarsT.CmmoBaseT.IRuntimeT.GetVar() {
                    return this;
                }

                /// <summary>
                /// Groups four IP entries: address, mode, subnet and gateway. Each entry holds a
                /// CurrentState and a TargetState value of the same type.
                /// </summary>
                public class IpConfigurationT: GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.RuntimeT.IIpConfigurationT {

                    /// <summary>
                    /// The four fields are caches of entries in Members. The naming constructor
                    /// assigns them inside the Add calls, and the source-based constructors assign
                    /// them through SetFields.
                    /// </summary>
                    private CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4AddressT ipV4Address;

                    private CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpModeT ipMode;

                    private CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4SubnetT ipV4Subnet;

                    private CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4GatewayT ipV4Gateway;

                    /// <summary>
                    /// Creates the four children under the fixed names "IpV4Address", "IpMode",
                    /// "IpV4Subnet" and "IpV4Gateway". These strings are the keys SetFields later
                    /// looks up.
                    /// </summary>
                    public IpConfigurationT(string name, VariantFactory varFactory) : 
                            base(name) {
                        // Sets the group's own default-save flag before its children are added.
                        // Each child sets the same flag on itself in its own constructor.
                        this.DefaultSaveData = true;
                        // Assigning inside the Add argument both caches the child in its field and
                        // registers it under its name in a single step. There is then no window in
                        // which the field and Members disagree.
                        this.Add(this.ipV4Address = new CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4AddressT("IpV4Address", varFactory));
                        this.Add(this.ipMode = new CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpModeT("IpMode", varFactory));
                        this.Add(this.ipV4Subnet = new CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4SubnetT("IpV4Subnet", varFactory));
                        this.Add(this.ipV4Gateway = new CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4GatewayT("IpV4Gateway", varFactory));
                        // Fixed is switched on only after all four Add calls, so any new child
                        // must be added above this line.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// The base builds the member set from source. SetFields must run afterwards,
                    /// or the four fields would stay unassigned in the new instance.
                    /// </summary>
                    public IpConfigurationT(CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT source) : 
                            base(source) {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Passes beginInit and excludeExpressions through to the base unchanged, then
                    /// binds the fields just as the public source constructor does.
                    /// </summary>
                    protected IpConfigurationT(CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Looks up each child by the same key used in the naming constructor and casts
                    /// it to its concrete nested class. For example, "IpMode" must resolve to an
                    /// IpModeT, otherwise the explicit cast throws InvalidCastException.
                    /// </summary>
                    private void SetFields() {
                        this.ipV4Address = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4AddressT)(this.Members["IpV4Address"]));
                        this.ipMode = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpModeT)(this.Members["IpMode"]));
                        this.ipV4Subnet = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4SubnetT)(this.Members["IpV4Subnet"]));
                        this.ipV4Gateway = ((CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4GatewayT)(this.Members["IpV4Gateway"]));
                    }

                    /// <summary>
                    /// The getters return the sub-entries through their nested interfaces. Code
                    /// with an IIpConfigurationT can reach IpV4Address.CurrentState without ever
                    /// naming the concrete classes.
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4AddressT CMMOSTVarsT.CmmoBaseT.RuntimeT.IIpConfigurationT.IpV4Address {
                        get {
                            return this.ipV4Address;
                        }
                    }

                    CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpModeT CMMOSTVarsT.CmmoBaseT.RuntimeT.IIpConfigurationT.IpMode {
                        get {
                            return this.ipMode;
                        }
                    }

                    CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4SubnetT CMMOSTVarsT.CmmoBaseT.RuntimeT.IIpConfigurationT.IpV4Subnet {
                        get {
                            return this.ipV4Subnet;
                        }
                    }

                    CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4GatewayT CMMOSTVarsT.CmmoBaseT.RuntimeT.IIpConfigurationT.IpV4Gateway {
                        get {
                            return this.ipV4Gateway;
                        }
                    }

                    /// <summary>
                    /// Returns this instance as its concrete type. This mirrors GetVar on RuntimeT
                    /// and on every nested entry type.
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT CMMOSTVarsT.CmmoBaseT.RuntimeT.IIpConfigurationT.GetVar() {
                        return this;
                    }

                    /// <summary>
                    /// Holds the addressing mode as a pair of NetworkIpModeT values. The IP
                    /// address, subnet and gateway entries below use TypeIpAddressT for their pairs
                    /// instead.
                    /// </summary>
                    public class IpModeT: GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpModeT {

                        /// <summary>
                        /// CurrentState and TargetState share one type and differ only by the names
                        /// "CurrentState" and "TargetState". Those names must match the keys in
                        /// SetFields.
                        /// </summary>
                        private CMMOSTVarsT.NetworkIpModeT currentState;

                        private CMMOSTVarsT.NetworkIpModeT targetState;

                        /// <summary>
                        /// Adds CurrentState before TargetState and then fixes the member set. The
                        /// factory is passed on to each NetworkIpModeT child.
                        /// </summary>
                        public IpModeT(string name, VariantFactory varFactory) : 
                                base(name) {
                            this.DefaultSaveData = true;
                            this.Add(this.currentState = new CMMOSTVarsT.NetworkIpModeT("CurrentState", varFactory));
                            this.Add(this.targetState = new CMMOSTVarsT.NetworkIpModeT("TargetState", varFactory));
                            this.Fixed = true;
                        }

                        /// <summary>
                        /// Rebuilds from source through the base, then re-binds both state fields
                        /// by name.
                        /// </summary>
                        public IpModeT(CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpModeT source) : 
                                base(source) {
                            this.SetFields();
                        }

                        protected IpModeT(CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpModeT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Binds both fields from Members. If the two keys were swapped, both casts
                        /// would still succeed, because the types are the same, but the getters
                        /// would return each other's value.
                        /// </summary>
                        private void SetFields() {
                            this.currentState = ((CMMOSTVarsT.NetworkIpModeT)(this.Members["CurrentState"]));
                            this.targetState = ((CMMOSTVarsT.NetworkIpModeT)(this.Members["TargetState"]));
                        }

                        /// <summary>
                        /// Exposed only through IIpModeT, like the rest of this group.
                        /// </summary>
                        CMMOSTVarsT.NetworkIpModeT CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpModeT.CurrentState {
                            get {
                                return this.currentState;
                            }
                        }

                        CMMOSTVarsT.NetworkIpModeT CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpModeT.TargetState {
                            get {
                                return this.targetState;
                            }
                        }

                        /// <summary>
                        /// Gives back the concrete IpModeT for callers that hold only the
                        /// interface.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpModeT CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpModeT.GetVar() {
                            return this;
                        }
                    }

                    /// <summary>
                    /// IpV4AddressT, IpV4GatewayT and IpV4SubnetT below are built the same way.
                    /// Each holds two TypeIpAddressT children named "CurrentState" and
                    /// "TargetState", creates them with the factory, and re-binds them by the same
                    /// keys. A change to one of these classes usually belongs in all three.
                    /// </summary>
                    public class IpV4AddressT: GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4AddressT {

                        private CMMOSTVarsT.TypeIpAddressT currentState;

                        private CMMOSTVarsT.TypeIpAddressT targetState;

                        /// <summary>
                        /// Creates both address values with the shared factory, adds them in the
                        /// order current then target, and then sets Fixed.
                        /// </summary>
                        public IpV4AddressT(string name, VariantFactory varFactory) : 
                                base(name) {
                            this.DefaultSaveData = true;
                            this.Add(this.currentState = new CMMOSTVarsT.TypeIpAddressT("CurrentState", varFactory));
                            this.Add(this.targetState = new CMMOSTVarsT.TypeIpAddressT("TargetState", varFactory));
                            this.Fixed = true;
                        }

                        public IpV4AddressT(CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4AddressT source) : 
                                base(source) {
                            this.SetFields();
                        }

                        protected IpV4AddressT(CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4AddressT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Because both children share a type, the key string is the only thing
                        /// that selects current or target here.
                        /// </summary>
                        private void SetFields() {
                            this.currentState = ((CMMOSTVarsT.TypeIpAddressT)(this.Members["CurrentState"]));
                            this.targetState = ((CMMOSTVarsT.TypeIpAddressT)(this.Members["TargetState"]));
                        }

                        CMMOSTVarsT.TypeIpAddressT CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4AddressT.CurrentState {
                            get {
                                return this.currentState;
                            }
                        }

                        /// <summary>
                        /// The requested value sits beside the one in CurrentState. The two are
                        /// kept as separate children and are not linked by any code in this class.
                        /// </summary>
                        CMMOSTVarsT.TypeIpAddressT CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4AddressT.TargetState {
                            get {
                                return this.targetState;
                            }
                        }

                        /// <summary>
                        /// Returns the concrete IpV4AddressT that sits behind the IIpV4AddressT
                        /// reference.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4AddressT CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4AddressT.GetVar() {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Gateway entry with the same CurrentState and TargetState pair of
                    /// TypeIpAddressT values as the address entry.
                    /// </summary>
                    public class IpV4GatewayT: GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4GatewayT {

                        private CMMOSTVarsT.TypeIpAddressT currentState;

                        private CMMOSTVarsT.TypeIpAddressT targetState;

                        /// <summary>
                        /// Children are named "CurrentState" and "TargetState", matching the keys
                        /// read in SetFields below.
                        /// </summary>
                        public IpV4GatewayT(string name, VariantFactory varFactory) : 
                                base(name) {
                            this.DefaultSaveData = true;
                            this.Add(this.currentState = new CMMOSTVarsT.TypeIpAddressT("CurrentState", varFactory));
                            this.Add(this.targetState = new CMMOSTVarsT.TypeIpAddressT("TargetState", varFactory));
                            this.Fixed = true;
                        }

                        public IpV4GatewayT(CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4GatewayT source) : 
                                base(source) {
                            this.SetFields();
                        }

                        protected IpV4GatewayT(CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4GatewayT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Re-binds both gateway fields after a source-based construction. Without
                        /// this call the getters would return unassigned fields.
                        /// </summary>
                        private void SetFields() {
                            this.currentState = ((CMMOSTVarsT.TypeIpAddressT)(this.Members["CurrentState"]));
                            this.targetState = ((CMMOSTVarsT.TypeIpAddressT)(this.Members["TargetState"]));
                        }

                        CMMOSTVarsT.TypeIpAddressT CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4GatewayT.CurrentState {
                            get {
                                return this.currentState;
                            }
                        }

                        CMMOSTVarsT.TypeIpAddressT CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4GatewayT.TargetState {
                            get {
                                return this.targetState;
                            }
                        }

                        /// <summary>
                        /// Returns this gateway entry as its concrete class.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4GatewayT CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4GatewayT.GetVar() {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Subnet entry, also stored as a TypeIpAddressT pair. The mask therefore uses
                    /// the same value type as an address.
                    /// </summary>
                    public class IpV4SubnetT: GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4SubnetT {

                        private CMMOSTVarsT.TypeIpAddressT currentState;

                        private CMMOSTVarsT.TypeIpAddressT targetState;

                        /// <summary>
                        /// Adds CurrentState and then TargetState, and then sets Fixed, the same
                        /// sequence as the address and gateway entries.
                        /// </summary>
                        public IpV4SubnetT(string name, VariantFactory varFactory) : 
                                base(name) {
                            this.DefaultSaveData = true;
                            this.Add(this.currentState = new CMMOSTVarsT.TypeIpAddressT("CurrentState", varFactory));
                            this.Add(this.targetState = new CMMOSTVarsT.TypeIpAddressT("TargetState", varFactory));
                            this.Fixed = true;
                        }

                        public IpV4SubnetT(CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4SubnetT source) : 
                                base(source) {
                            this.SetFields();
                        }

                        protected IpV4SubnetT(CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4SubnetT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Same two-key lookup as the sibling entries. Each cast must find a
                        /// TypeIpAddressT under that name.
                        /// </summary>
                        private void SetFields() {
                            this.currentState = ((CMMOSTVarsT.TypeIpAddressT)(this.Members["CurrentState"]));
                            this.targetState = ((CMMOSTVarsT.TypeIpAddressT)(this.Members["TargetState"]));
                        }

                        CMMOSTVarsT.TypeIpAddressT CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4SubnetT.CurrentState {
                            get {
                                return this.currentState;
                            }
                        }

                        CMMOSTVarsT.TypeIpAddressT CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4SubnetT.TargetState {
                            get {
                                return this.targetState;
                            }
                        }

                        /// <summary>
                        /// Returns the concrete subnet entry.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4SubnetT CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4SubnetT.GetVar() {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Each of the four interfaces below exposes two read-only state values and a
                    /// GetVar that returns the implementing concrete class. The concrete classes
                    /// implement all three members explicitly.
                    /// </summary>
                    public interface IIpModeT {

                        CMMOSTVarsT.NetworkIpModeT CurrentState {
                            get;
                        }

                        CMMOSTVarsT.NetworkIpModeT TargetState {
                            get;
                        }

                        CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpModeT GetVar();
                    }

                    /// <summary>
                    /// Same shape as IIpModeT, but its state values are TypeIpAddressT instead of
                    /// NetworkIpModeT.
                    /// </summary>
                    public interface IIpV4AddressT {

                        CMMOSTVarsT.TypeIpAddressT CurrentState {
                            get;
                        }

                        CMMOSTVarsT.TypeIpAddressT TargetState {
                            get;
                        }

                        CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4AddressT GetVar();
                    }

                    /// <summary>
                    /// Identical in shape to IIpV4AddressT, except that GetVar returns
                    /// IpV4GatewayT.
                    /// </summary>
                    public interface IIpV4GatewayT {

                        CMMOSTVarsT.TypeIpAddressT CurrentState {
                            get;
                        }

                        CMMOSTVarsT.TypeIpAddressT TargetState {
                            get;
                        }

                        CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4GatewayT GetVar();
                    }

                    /// <summary>
                    /// Identical in shape to IIpV4AddressT, except that GetVar returns IpV4SubnetT.
                    /// </summary>
                    public interface IIpV4SubnetT {

                        CMMOSTVarsT.TypeIpAddressT CurrentState {
                            get;
                        }

                        CMMOSTVarsT.TypeIpAddressT TargetState {
                            get;
                        }

                        CMMOSTVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IpV4SubnetT GetVar();
                    }
                }

                public partial class PermanentTraceT: GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.RuntimeT.IPermanentTraceT {

                    /// <summary>
                    /// Cached reference to the single "ControllerTemperature" child in Members.
                    /// </summary>
                    private DoubleVar controllerTemperature;

                    /// <summary>
                    /// Builds a group with one DoubleVar child. Unlike the IP entries, that child
                    /// is constructed directly from its name, without the factory.
                    /// </summary>
                    public PermanentTraceT(string name, VariantFactory varFactory) : 
                            base(name) {
                        this.DefaultSaveData = true;
                        // Adds the temperature variable under the name that SetFields later looks
                        // up.
                        this.Add(this.controllerTemperature = new DoubleVar("ControllerTemperature"));
                        // The default-save flag is set on the child explicitly, in addition to the
                        // group's own flag set above.
                        this.controllerTemperature.DefaultSaveData = true;
                        // Fixed is set after the only Add, so the group holds exactly one member
                        // from here on.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Builds from source and then re-binds the temperature field by name.
                    /// </summary>
                    public PermanentTraceT(CMMOSTVarsT.CmmoBaseT.RuntimeT.PermanentTraceT source) : 
                            base(source) {
                        this.SetFields();
                    }

                    protected PermanentTraceT(CMMOSTVarsT.CmmoBaseT.RuntimeT.PermanentTraceT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Passes calcFactory straight to the base initialisation and adds no step of
                    /// its own.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory) {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Casts the "ControllerTemperature" entry to DoubleVar. A child of any other
                    /// type under that key makes the explicit cast throw.
                    /// </summary>
                    private void SetFields() {
                        this.controllerTemperature = ((DoubleVar)(this.Members["ControllerTemperature"]));
                    }

                    /// <summary>
                    /// Returns the temperature as a plain DoubleVar, reachable only through
                    /// IPermanentTraceT.
                    /// </summary>
                    DoubleVar CMMOSTVarsT.CmmoBaseT.RuntimeT.IPermanentTraceT.ControllerTemperature {
                        get {
                            return this.controllerTemperature;
                        }
                    }
                }
            }
        }
    }
}
