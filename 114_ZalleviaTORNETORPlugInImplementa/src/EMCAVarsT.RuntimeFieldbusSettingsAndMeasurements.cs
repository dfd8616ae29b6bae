/*
 * Builds the runtime fieldbus-settings and measurement variable groups nested under
 * CmmoBaseT.RuntimeT, plus the read-only interfaces through which callers reach their members.
 * Each concrete group follows one pattern. Its name-based constructor creates typed child
 * variables, registers them with Add, sets save flags and then sets Fixed. Its copy constructors
 * let the base class copy the members and then re-bind the typed fields by looking them up in
 * Members by name. DoInit is where derived values get their expressions. Callers reach members
 * only through explicit interface getters, and GetVar turns an interface reference back into the
 * concrete group.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Emca {
    using Zallevia.EditorSDK.Data;
    using PlugInBase;
    
    
    public partial class EMCAVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.Emca.IEMCAVarsT {
        /// <summary>  ///  Auto-Generated class for variable group CmmoBase
        ///  </summary>
        public partial class CmmoBaseT : GenBaseComplexVar, EMCAVarsT.ICmmoBaseT {
            /// <summary>
            /// Auto-Generated class for variable group CmmoBase.Data.Runtime
            /// </summary>
            public partial class RuntimeT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.IRuntimeT {
                /// <summary>  ///  Auto-Generated class for variable group CmmoBase.Data.Runtime.ProfiNetSettings
                ///  </summary>
                public partial class ProfiNetSettingsT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT {
                    
                    /// <summary>
                    /// Builds a fresh ProfiNet group from scratch: each child variable is created,
                    /// stored in its typed field and registered with Add in one expression, so the
                    /// field and the registered member are the same object.
                    /// </summary>
                    public ProfiNetSettingsT(string name, VariantFactory varFactory) : 
                            base(name) {
                        // Sets DefaultSaveData on the group itself; the loose string and long
                        // members below also get it one by one, while ParameterisationInterface
                        // does not.
                        this.DefaultSaveData = true;
                        // The name strings given here are the keys SetFields later uses to look
                        // members up in Members, so a renamed member must be renamed in both
                        // places or the copy constructors lose it.
                        this.Add(this.deviceName = new StringVar("DeviceName"));
                        this.Add(this.parameterisationInterface = new EMCAVarsT.TypeParameterisationInterfaceT("ParameterisationInterface", varFactory));
                        this.Add(this.macAddressBusNode = new StringVar("MacAddressBusNode"));
                        this.Add(this.macAddressPort1 = new StringVar("MacAddressPort1"));
                        this.Add(this.macAddressPort2 = new StringVar("MacAddressPort2"));
                        this.Add(this.ipAddress = new LongVar("IpAddress"));
                        this.Add(this.subnetMask = new LongVar("SubnetMask"));
                        this.Add(this.defaultGateway = new LongVar("DefaultGateway"));
                        // ParameterisationInterface is the only enumerated-type member here, and
                        // it only has its SaveMode set to the default value of Variable.SaveModes,
                        // without the per-member DefaultSaveData flag.
                        this.parameterisationInterface.SaveMode = default(Variable.SaveModes);
                        // The string and long members each get DefaultSaveData set to true and
                        // SaveMode set to the enum default, in pairs and in no particular order;
                        // the order does not matter because every member already exists at this
                        // point.
                        this.ipAddress.DefaultSaveData = true;
                        this.ipAddress.SaveMode = default(Variable.SaveModes);
                        this.macAddressPort2.DefaultSaveData = true;
                        this.macAddressPort2.SaveMode = default(Variable.SaveModes);
                        this.defaultGateway.DefaultSaveData = true;
                        this.defaultGateway.SaveMode = default(Variable.SaveModes);
                        this.macAddressBusNode.DefaultSaveData = true;
                        this.macAddressBusNode.SaveMode = default(Variable.SaveModes);
                        this.deviceName.DefaultSaveData = true;
                        this.deviceName.SaveMode = default(Variable.SaveModes);
                        this.macAddressPort1.DefaultSaveData = true;
                        this.macAddressPort1.SaveMode = default(Variable.SaveModes);
                        this.subnetMask.DefaultSaveData = true;
                        this.subnetMask.SaveMode = default(Variable.SaveModes);
                        // Fixed is set only after every Add call, so the full member list is in
                        // place before the group is marked.
                        this.Fixed = true;
                    }
                    
                    /// <summary>
                    /// Copy constructor: the base copies the members from source, then SetFields
                    /// points the typed fields at the new group's own copies instead of leaving
                    /// them unset.
                    /// </summary>
                    public ProfiNetSettingsT(EMCAVarsT.CmmoBaseT.RuntimeT.ProfiNetSettingsT source) : 
                            base(source) {
                        // Needed because a base-class constructor cannot assign this class's
                        // fields; without it, the interface getters would not return the members
                        // held in this copy.
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// Protected copy path that passes the beginInit and excludeExpressions flags
                    /// straight to the base copy and then re-binds the fields the same way as the
                    /// public copy constructor.
                    /// </summary>
                    protected ProfiNetSettingsT(ProfiNetSettingsT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// No expressions are attached in this group, so initialisation is just the
                    /// base behaviour; compare MeasurementsT, which adds a derived value here.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory) {
                        base.DoInit(calcFactory);
                    }
                    
                    /// <summary>
                    /// Re-binds each typed field by member name with an explicit cast; a member of
                    /// the wrong type makes the cast throw InvalidCastException, while a null entry
                    /// passes through and leaves the field null.
                    /// </summary>
                    private void SetFields() {
                        this.deviceName = ((StringVar)(this.Members["DeviceName"]));
                        this.parameterisationInterface = ((EMCAVarsT.TypeParameterisationInterfaceT)(this.Members["ParameterisationInterface"]));
                        this.macAddressBusNode = ((StringVar)(this.Members["MacAddressBusNode"]));
                        this.macAddressPort1 = ((StringVar)(this.Members["MacAddressPort1"]));
                        this.macAddressPort2 = ((StringVar)(this.Members["MacAddressPort2"]));
                        this.ipAddress = ((LongVar)(this.Members["IpAddress"]));
                        this.subnetMask = ((LongVar)(this.Members["SubnetMask"]));
                        this.defaultGateway = ((LongVar)(this.Members["DefaultGateway"]));
                    }
                    
                    /// <summary>
                    /// Getters are explicit interface implementations, so they are reachable only
                    /// through an IProfiNetSettingsT reference, not on the class type. Each one
                    /// returns the field that the constructor or SetFields bound.
                    /// </summary>
                    StringVar EMCAVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.DeviceName {
                        get {
                            return this.deviceName;
                        }
                    }
                    
                    EMCAVarsT.TypeParameterisationInterfaceT EMCAVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.ParameterisationInterface {
                        get {
                            return this.parameterisationInterface;
                        }
                    }
                    
                    StringVar EMCAVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.MacAddressBusNode {
                        get {
                            return this.macAddressBusNode;
                        }
                    }
                    
                    StringVar EMCAVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.MacAddressPort1 {
                        get {
                            return this.macAddressPort1;
                        }
                    }
                    
                    StringVar EMCAVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.MacAddressPort2 {
                        get {
                            return this.macAddressPort2;
                        }
                    }
                    
                    LongVar EMCAVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.IpAddress {
                        get {
                            return this.ipAddress;
                        }
                    }
                    
                    LongVar EMCAVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.SubnetMask {
                        get {
                            return this.subnetMask;
                        }
                    }
                    
                    LongVar EMCAVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.DefaultGateway {
                        get {
                            return this.defaultGateway;
                        }
                    }
                    
                    /// <summary>
                    /// Returns this object as its concrete type, so code that holds only the
                    /// interface can get back to the full group, for example to copy it.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.ProfiNetSettingsT EMCAVarsT.CmmoBaseT.RuntimeT.IProfiNetSettingsT.GetVar() {
                        return this;
                    }
                }
                
                /// <summary>
                /// Auto-Generated class for variable group CmmoBase.Data.Runtime.CanOpenSettings
                /// </summary>
                public class CanOpenSettingsT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.RuntimeT.ICanOpenSettingsT {
                    
                    /// <summary>
                    /// Typed handles to the three registered members; they are assigned either in
                    /// the name-based constructor or by SetFields after a copy.
                    /// </summary>
                    private EMCAVarsT.CanOpenBaudratesT baudrate;
                    
                    private EMCAVarsT.TypeCanOpenNodeIdLimitedT canID;
                    
                    private EMCAVarsT.CanOpenProfilesT profile;
                    
                    /// <summary>
                    /// The three CanOpen members get no per-member save flags here; only the group
                    /// itself gets DefaultSaveData, and Fixed is again set after the last Add.
                    /// </summary>
                    public CanOpenSettingsT(string name, VariantFactory varFactory) : 
                            base(name) {
                        this.DefaultSaveData = true;
                        this.Add(this.baudrate = new EMCAVarsT.CanOpenBaudratesT("Baudrate", varFactory));
                        this.Add(this.canID = new EMCAVarsT.TypeCanOpenNodeIdLimitedT("CanID", varFactory));
                        this.Add(this.profile = new EMCAVarsT.CanOpenProfilesT("Profile", varFactory));
                        this.Fixed = true;
                    }
                    
                    /// <summary>
                    /// Copies through the base and then re-binds the three fields by name, so
                    /// Baudrate, CanID and Profile refer to the copy's members rather than staying
                    /// unset.
                    /// </summary>
                    public CanOpenSettingsT(EMCAVarsT.CmmoBaseT.RuntimeT.CanOpenSettingsT source) : 
                            base(source) {
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// Same re-binding as the public copy constructor, with beginInit and
                    /// excludeExpressions handed to the base unchanged.
                    /// </summary>
                    protected CanOpenSettingsT(CanOpenSettingsT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// The names must match those passed to the member constructors above
                    /// ("Baudrate", "CanID", "Profile"); a type mismatch throws
                    /// InvalidCastException at the cast.
                    /// </summary>
                    private void SetFields() {
                        this.baudrate = ((EMCAVarsT.CanOpenBaudratesT)(this.Members["Baudrate"]));
                        this.canID = ((EMCAVarsT.TypeCanOpenNodeIdLimitedT)(this.Members["CanID"]));
                        this.profile = ((EMCAVarsT.CanOpenProfilesT)(this.Members["Profile"]));
                    }
                    
                    /// <summary>
                    /// Explicit getters reachable only through ICanOpenSettingsT, each returning
                    /// the bound field.
                    /// </summary>
                    EMCAVarsT.CanOpenBaudratesT EMCAVarsT.CmmoBaseT.RuntimeT.ICanOpenSettingsT.Baudrate {
                        get {
                            return this.baudrate;
                        }
                    }
                    
                    EMCAVarsT.TypeCanOpenNodeIdLimitedT EMCAVarsT.CmmoBaseT.RuntimeT.ICanOpenSettingsT.CanID {
                        get {
                            return this.canID;
                        }
                    }
                    
                    EMCAVarsT.CanOpenProfilesT EMCAVarsT.CmmoBaseT.RuntimeT.ICanOpenSettingsT.Profile {
                        get {
                            return this.profile;
                        }
                    }
                    
                    /// <summary>
                    /// Gives interface holders the concrete CanOpenSettingsT, which is this very
                    /// instance.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.CanOpenSettingsT EMCAVarsT.CmmoBaseT.RuntimeT.ICanOpenSettingsT.GetVar() {
                        return this;
                    }
                }
                
                /// <summary>
                /// Auto-Generated class for variable group CmmoBase.Data.Runtime.CanOpenSettings
                /// </summary>
                public interface ICanOpenSettingsT {
                    
                    /// <summary>
                    /// Read-only view of the CanOpen group: each member is a typed variable object,
                    /// so callers read or change the value through the returned variable, not
                    /// through a setter on this interface.
                    /// </summary>
                    EMCAVarsT.CanOpenBaudratesT Baudrate {
                        get;
                    }
                    
                    EMCAVarsT.TypeCanOpenNodeIdLimitedT CanID {
                        get;
                    }
                    
                    EMCAVarsT.CanOpenProfilesT Profile {
                        get;
                    }
                    
                    /// <summary>
                    /// Lets a holder of the interface reach the concrete group, which the
                    /// implementation returns as itself.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.CanOpenSettingsT GetVar();
                }
                
                /// <summary>
                /// Auto-Generated class for variable group CmmoBase.Data.Runtime.Measurements
                /// </summary>
                public class MeasurementsT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.RuntimeT.IMeasurementsT {
                    
                    /// <summary>
                    /// Holds the usable stroke; its value is derived by the expression added in
                    /// DoInit rather than entered directly.
                    /// </summary>
                    private DoubleVar usableStroke;
                    
                    /// <summary>
                    /// Registers the single UsableStroke member, marks it and the group for default
                    /// saving, then sets Fixed.
                    /// </summary>
                    public MeasurementsT(string name, VariantFactory varFactory) : 
                            base(name) {
                        this.DefaultSaveData = true;
                        this.Add(this.usableStroke = new DoubleVar("UsableStroke"));
                        // Unlike the ProfiNet and EthernetIP members, UsableStroke gets
                        // DefaultSaveData but its SaveMode is left as it was.
                        this.usableStroke.DefaultSaveData = true;
                        this.Fixed = true;
                    }
                    
                    public MeasurementsT(EMCAVarsT.CmmoBaseT.RuntimeT.MeasurementsT source) : 
                            base(source) {
                        this.SetFields();
                    }
                    
                    protected MeasurementsT(MeasurementsT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// Base initialisation runs first, then the expression is attached using the
                    /// same calculator factory passed in.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory) {
                        base.DoInit(calcFactory);
                        // UsableStroke is computed as the positive software limit minus the
                        // negative one, both read from the axis measurement group by their
                        // brace-wrapped paths. For example, limits of 300 and -5 give 305, and
                        // limits of 200 and 0 give 200. The two string literals join at compile
                        // time into one path, so the break inside "CmmoBase.Data" must stay joined
                        // when the text is edited.
                        this.usableStroke.AddExpression("{CmmoBase.Data.Axis.Measurements.SoftwareLimitPositive} - {CmmoBase.D" +
                                "ata.Axis.Measurements.SoftwareLimitNegative}", calcFactory);
                    }
                    
                    /// <summary>
                    /// After a copy, re-binds the field to the copy's UsableStroke member; a wrong
                    /// member type throws InvalidCastException here.
                    /// </summary>
                    private void SetFields() {
                        this.usableStroke = ((DoubleVar)(this.Members["UsableStroke"]));
                    }
                    
                    /// <summary>
                    /// Explicit getter reachable only through IMeasurementsT.
                    /// </summary>
                    DoubleVar EMCAVarsT.CmmoBaseT.RuntimeT.IMeasurementsT.UsableStroke {
                        get {
                            return this.usableStroke;
                        }
                    }
                    
                    EMCAVarsT.CmmoBaseT.RuntimeT.MeasurementsT EMCAVarsT.CmmoBaseT.RuntimeT.IMeasurementsT.GetVar() {
                        return this;
                    }
                }
                
                /// <summary>
                /// Auto-Generated class for variable group CmmoBase.Data.Runtime.FirmwareDownload
                /// </summary>
                public interface IFirmwareDownloadT {
                    
                    /// <summary>
                    /// Read-only view of the firmware download group: the firmware file is itself a
                    /// nested group reached through its own interface, next to two integer
                    /// timeouts.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.FirmwareDownloadT.IFirmwareFileT FirmwareFile {
                        get;
                    }
                    
                    /// <summary>
                    /// Both timeouts are plain IntVar members; this interface fixes neither their
                    /// unit nor their range.
                    /// </summary>
                    IntVar FileTransferTimeout {
                        get;
                    }
                    
                    IntVar WaitingOnDeviceTimeout {
                        get;
                    }
                    
                    /// <summary>
                    /// Returns the concrete FirmwareDownloadT behind the interface.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.FirmwareDownloadT GetVar();
                }
                
                /// <summary>
                /// Auto-Generated class for variable group CmmoBase.Data.Runtime.EtherCATSettings
                /// </summary>
                public interface IEtherCATSettingsT {
                    
                    /// <summary>
                    /// EtherCAT reuses the same profile enumeration type as the CanOpen group, so
                    /// both groups accept the same set of profile values.
                    /// </summary>
                    EMCAVarsT.CanOpenProfilesT Profile {
                        get;
                    }
                    
                    /// <summary>
                    /// The cycle time uses a dedicated limited type, unlike the plain BoolVar for
                    /// distributed clocks below.
                    /// </summary>
                    EMCAVarsT.TypeEtherCATCycleTimeLimitedT CycleTime {
                        get;
                    }
                    
                    BoolVar DistributedClocksUsed {
                        get;
                    }
                    
                    /// <summary>
                    /// Returns the concrete EtherCATSettingsT behind the interface.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.EtherCATSettingsT GetVar();
                }
                
                /// <summary>
                /// Auto-Generated class for variable group CmmoBase.Data.Runtime.FhppSettings
                /// </summary>
                public interface IFhppSettingsT {
                    
                    /// <summary>
                    /// Read-only view of the FHPP group: device profile, network port and timeout
                    /// each use their own limited or enumerated variable type.
                    /// </summary>
                    EMCAVarsT.FhppProfilesT DeviceProfile {
                        get;
                    }
                    
                    EMCAVarsT.TypeNetworkPortLimitedT Port {
                        get;
                    }
                    
                    EMCAVarsT.TypeTimeLimitedT Timeout {
                        get;
                    }
                    
                    /// <summary>
                    /// Returns the concrete FhppSettingsT behind the interface.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.FhppSettingsT GetVar();
                }
                
                /// <summary>
                /// Auto-Generated class for variable group CmmoBase.Data.Runtime.ProfiNetSettings
                /// </summary>
                public interface IProfiNetSettingsT {
                    
                    /// <summary>
                    /// The contract ProfiNetSettingsT implements explicitly; adding a member here
                    /// requires a matching explicit getter there.
                    /// </summary>
                    StringVar DeviceName {
                        get;
                    }
                    
                    EMCAVarsT.TypeParameterisationInterfaceT ParameterisationInterface {
                        get;
                    }
                    
                    StringVar MacAddressBusNode {
                        get;
                    }
                    
                    StringVar MacAddressPort1 {
                        get;
                    }
                    
                    StringVar MacAddressPort2 {
                        get;
                    }
                    
                    /// <summary>
                    /// Address, mask and gateway are exposed as LongVar members, the same types the
                    /// ProfiNet group creates for them.
                    /// </summary>
                    LongVar IpAddress {
                        get;
                    }
                    
                    LongVar SubnetMask {
                        get;
                    }
                    
                    LongVar DefaultGateway {
                        get;
                    }
                    
                    /// <summary>
                    /// Returns the concrete ProfiNetSettingsT, which is the implementing instance
                    /// itself.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.ProfiNetSettingsT GetVar();
                }
                
                /// <summary>
                /// Auto-Generated class for variable group CmmoBase.Data.Runtime.ConfigurationData
                /// </summary>
                public interface IConfigurationT {
                    
                    /// <summary>
                    /// Read-only view of the configuration group: flags and description strings,
                    /// plus the total gear as a nested group reached through its own interface.
                    /// </summary>
                    BoolVar Present {
                        get;
                    }
                    
                    StringVar ControllerDescription {
                        get;
                    }
                    
                    BoolVar MotorHasEncoder {
                        get;
                    }
                    
                    StringVar MotorDescription {
                        get;
                    }
                    
                    StringVar AxisDescription {
                        get;
                    }
                    
                    /// <summary>
                    /// The English descriptions are separate StringVar members next to
                    /// MotorDescription and AxisDescription, so each text is read and stored on its
                    /// own.
                    /// </summary>
                    StringVar EnglishMotorDescription {
                        get;
                    }
                    
                    StringVar EnglishAxisDescription {
                        get;
                    }
                    
                    BoolVar DeviceNameValid {
                        get;
                    }
                    
                    BoolVar HomingMethodDirectionChanging {
                        get;
                    }
                    
                    BoolVar HomingMethodTargetChanging {
                        get;
                    }
                    
                    /// <summary>
                    /// TotalGear is returned as an interface, so callers reach its members through
                    /// ITypeTotalGearT and its GetVar if it follows the same pattern.
                    /// </summary>
                    EMCAVarsT.ITypeTotalGearT TotalGear {
                        get;
                    }
                    
                    /// <summary>
                    /// Returns the concrete ConfigurationT behind the interface.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.ConfigurationT GetVar();
                }
                
                /// <summary>
                /// Auto-Generated class for variable group CmmoBase.Data.Runtime.IpSettings.IpConfiguration
                /// </summary>
                public interface IIpConfigurationT {
                    
                    /// <summary>
                    /// Each part of the IP configuration is a nested group exposed through its own
                    /// interface nested in IpConfigurationT, not a single scalar variable.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4AddressT IpV4Address {
                        get;
                    }
                    
                    EMCAVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpModeT IpMode {
                        get;
                    }
                    
                    EMCAVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4SubnetT IpV4Subnet {
                        get;
                    }
                    
                    EMCAVarsT.CmmoBaseT.RuntimeT.IpConfigurationT.IIpV4GatewayT IpV4Gateway {
                        get;
                    }
                    
                    /// <summary>
                    /// Returns the concrete IpConfigurationT behind the interface.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.IpConfigurationT GetVar();
                }
                
                /// <summary>
                /// Auto-Generated class for variable group CmmoBase.Data.Runtime.EthernetIpSettings
                /// </summary>
                public class EthernetIpSettingsT : GenBaseComplexVar, EMCAVarsT.CmmoBaseT.RuntimeT.IEthernetIpSettingsT {
                    
                    /// <summary>
                    /// Typed handles to the twelve registered EthernetIP members; the constructor
                    /// or SetFields assigns them, and the explicit getters return them.
                    /// </summary>
                    private StringVar deviceName;
                    
                    private StringVar macAddress;
                    
                    private EMCAVarsT.TypeEthernetIpAddressModeT addressMode;
                    
                    private LongVar ipAddress;
                    
                    private LongVar subnetMask;
                    
                    private LongVar defaultGateway;
                    
                    /// <summary>
                    /// Ports 1 and 2 each have their own configuration mode, speed and duplex
                    /// member, created under distinct names so SetFields can tell them apart.
                    /// </summary>
                    private EMCAVarsT.TypeEthernetIpPortConfigurationModeT port1ConfigMode;
                    
                    private EMCAVarsT.TypeEthernetIpPortConfigurationModeT port2ConfigMode;
                    
                    private EMCAVarsT.TypeEthernetIpPortSpeedT port1Speed;
                    
                    private EMCAVarsT.TypeEthernetIpPortSpeedT port2Speed;
                    
                    private EMCAVarsT.TypeEthernetIpPortDuplexModeT port1DuplexMode;
                    
                    private EMCAVarsT.TypeEthernetIpPortDuplexModeT port2DuplexMode;
                    
                    /// <summary>
                    /// Creates and registers all twelve members in a fixed order, sets their save
                    /// flags and then sets Fixed once everything is added.
                    /// </summary>
                    public EthernetIpSettingsT(string name, VariantFactory varFactory) : 
                            base(name) {
                        this.DefaultSaveData = true;
                        this.Add(this.deviceName = new StringVar("DeviceName"));
                        this.Add(this.macAddress = new StringVar("MacAddress"));
                        this.Add(this.addressMode = new EMCAVarsT.TypeEthernetIpAddressModeT("AddressMode", varFactory));
                        this.Add(this.ipAddress = new LongVar("IpAddress"));
                        this.Add(this.subnetMask = new LongVar("SubnetMask"));
                        this.Add(this.defaultGateway = new LongVar("DefaultGateway"));
                        this.Add(this.port1ConfigMode = new EMCAVarsT.TypeEthernetIpPortConfigurationModeT("Port1ConfigMode", varFactory));
                        this.Add(this.port2ConfigMode = new EMCAVarsT.TypeEthernetIpPortConfigurationModeT("Port2ConfigMode", varFactory));
                        this.Add(this.port1Speed = new EMCAVarsT.TypeEthernetIpPortSpeedT("Port1Speed", varFactory));
                        this.Add(this.port2Speed = new EMCAVarsT.TypeEthernetIpPortSpeedT("Port2Speed", varFactory));
                        this.Add(this.port1DuplexMode = new EMCAVarsT.TypeEthernetIpPortDuplexModeT("Port1DuplexMode", varFactory));
                        this.Add(this.port2DuplexMode = new EMCAVarsT.TypeEthernetIpPortDuplexModeT("Port2DuplexMode", varFactory));
                        // Every enumerated-type member (address mode and all six port settings)
                        // only has SaveMode set to the enum default, without a per-member
                        // DefaultSaveData.
                        this.addressMode.SaveMode = default(Variable.SaveModes);
                        this.port1ConfigMode.SaveMode = default(Variable.SaveModes);
                        this.port2ConfigMode.SaveMode = default(Variable.SaveModes);
                        this.port1Speed.SaveMode = default(Variable.SaveModes);
                        this.port2Speed.SaveMode = default(Variable.SaveModes);
                        this.port1DuplexMode.SaveMode = default(Variable.SaveModes);
                        this.port2DuplexMode.SaveMode = default(Variable.SaveModes);
                        // The string and long members get both DefaultSaveData and the default
                        // SaveMode, in pairs in no particular order; this matches the treatment of
                        // the same kinds of member in ProfiNetSettingsT.
                        this.macAddress.DefaultSaveData = true;
                        this.macAddress.SaveMode = default(Variable.SaveModes);
                        this.ipAddress.DefaultSaveData = true;
                        this.ipAddress.SaveMode = default(Variable.SaveModes);
                        this.subnetMask.DefaultSaveData = true;
                        this.subnetMask.SaveMode = default(Variable.SaveModes);
                        this.deviceName.DefaultSaveData = true;
                        this.deviceName.SaveMode = default(Variable.SaveModes);
                        this.defaultGateway.DefaultSaveData = true;
                        this.defaultGateway.SaveMode = default(Variable.SaveModes);
                        // Fixed comes after the last Add and the last flag assignment.
                        this.Fixed = true;
                    }
                    
                    /// <summary>
                    /// Base copy followed by re-binding of all twelve typed fields from the copy's
                    /// Members.
                    /// </summary>
                    public EthernetIpSettingsT(EMCAVarsT.CmmoBaseT.RuntimeT.EthernetIpSettingsT source) : 
                            base(source) {
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// Flag-passing copy path; beginInit and excludeExpressions reach the base
                    /// unchanged before the fields are re-bound.
                    /// </summary>
                    protected EthernetIpSettingsT(EthernetIpSettingsT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// No expressions are added for this group; initialisation is left to the base.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory) {
                        base.DoInit(calcFactory);
                    }
                    
                    /// <summary>
                    /// Each lookup name must equal the one given at construction, including the
                    /// Port1/Port2 prefixes; mixing up two members of the same type would not fail
                    /// the cast but would swap the ports silently.
                    /// </summary>
                    private void SetFields() {
                        this.deviceName = ((StringVar)(this.Members["DeviceName"]));
                        this.macAddress = ((StringVar)(this.Members["MacAddress"]));
                        this.addressMode = ((EMCAVarsT.TypeEthernetIpAddressModeT)(this.Members["AddressMode"]));
                        this.ipAddress = ((LongVar)(this.Members["IpAddress"]));
                        this.subnetMask = ((LongVar)(this.Members["SubnetMask"]));
                        this.defaultGateway = ((LongVar)(this.Members["DefaultGateway"]));
                        this.port1ConfigMode = ((EMCAVarsT.TypeEthernetIpPortConfigurationModeT)(this.Members["Port1ConfigMode"]));
                        this.port2ConfigMode = ((EMCAVarsT.TypeEthernetIpPortConfigurationModeT)(this.Members["Port2ConfigMode"]));
                        this.port1Speed = ((EMCAVarsT.TypeEthernetIpPortSpeedT)(this.Members["Port1Speed"]));
                        this.port2Speed = ((EMCAVarsT.TypeEthernetIpPortSpeedT)(this.Members["Port2Speed"]));
                        this.port1DuplexMode = ((EMCAVarsT.TypeEthernetIpPortDuplexModeT)(this.Members["Port1DuplexMode"]));
                        this.port2DuplexMode = ((EMCAVarsT.TypeEthernetIpPortDuplexModeT)(this.Members["Port2DuplexMode"]));
                    }
                    
                    /// <summary>
                    /// Explicit getters reachable only through IEthernetIpSettingsT, each returning
                    /// its bound field.
                    /// </summary>
                    StringVar EMCAVarsT.CmmoBaseT.RuntimeT.IEthernetIpSettingsT.DeviceName {
                        get {
                            return this.deviceName;
                        }
                    }
                    
                    StringVar EMCAVarsT.CmmoBaseT.RuntimeT.IEthernetIpSettingsT.MacAddress {
                        get {
                            return this.macAddress;
                        }
                    }
                    
                    EMCAVarsT.TypeEthernetIpAddressModeT EMCAVarsT.CmmoBaseT.RuntimeT.IEthernetIpSettingsT.AddressMode {
                        get {
                            return this.addressMode;
                        }
                    }
                    
                    LongVar EMCAVarsT.CmmoBaseT.RuntimeT.IEthernetIpSettingsT.IpAddress {
                        get {
                            return this.ipAddress;
                        }
                    }
                    
                    LongVar EMCAVarsT.CmmoBaseT.RuntimeT.IEthernetIpSettingsT.SubnetMask {
                        get {
                            return this.subnetMask;
                        }
                    }
                    
                    LongVar EMCAVarsT.CmmoBaseT.RuntimeT.IEthernetIpSettingsT.DefaultGateway {
                        get {
                            return this.defaultGateway;
                        }
                    }
                    
                    EMCAVarsT.TypeEthernetIpPortConfigurationModeT EMCAVarsT.CmmoBaseT.RuntimeT.IEthernetIpSettingsT.Port1ConfigMode {
                        get {
                            return this.port1ConfigMode;
                        }
                    }
                    
                    EMCAVarsT.TypeEthernetIpPortConfigurationModeT EMCAVarsT.CmmoBaseT.RuntimeT.IEthernetIpSettingsT.Port2ConfigMode {
                        get {
                            return this.port2ConfigMode;
                        }
                    }
                    
                    EMCAVarsT.TypeEthernetIpPortSpeedT EMCAVarsT.CmmoBaseT.RuntimeT.IEthernetIpSettingsT.Port1Speed {
                        get {
                            return this.port1Speed;
                        }
                    }
                    
                    EMCAVarsT.TypeEthernetIpPortSpeedT EMCAVarsT.CmmoBaseT.RuntimeT.IEthernetIpSettingsT.Port2Speed {
                        get {
                            return this.port2Speed;
                        }
                    }
                    
                    EMCAVarsT.TypeEthernetIpPortDuplexModeT EMCAVarsT.CmmoBaseT.RuntimeT.IEthernetIpSettingsT.Port1DuplexMode {
                        get {
                            return this.port1DuplexMode;
                        }
                    }
                    
                    EMCAVarsT.TypeEthernetIpPortDuplexModeT EMCAVarsT.CmmoBaseT.RuntimeT.IEthernetIpSettingsT.Port2DuplexMode {
                        get {
                            return this.port2DuplexMode;
                        }
                    }
                    
                    /// <summary>
                    /// Returns this instance as the concrete EthernetIpSettingsT for holders of the
                    /// interface.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.EthernetIpSettingsT EMCAVarsT.CmmoBaseT.RuntimeT.IEthernetIpSettingsT.GetVar() {
                        return this;
                    }
                }
                
                /// <summary>
                /// Auto-Generated class for variable group CmmoBase.Data.Runtime.EthernetIpSettings
                /// </summary>
                public interface IEthernetIpSettingsT {
                    
                    /// <summary>
                    /// The contract EthernetIpSettingsT implements explicitly; its members and
                    /// types line up one to one with the class's fields.
                    /// </summary>
                    StringVar DeviceName {
                        get;
                    }
                    
                    StringVar MacAddress {
                        get;
                    }
                    
                    EMCAVarsT.TypeEthernetIpAddressModeT AddressMode {
                        get;
                    }
                    
                    LongVar IpAddress {
                        get;
                    }
                    
                    LongVar SubnetMask {
                        get;
                    }
                    
                    LongVar DefaultGateway {
                        get;
                    }
                    
                    /// <summary>
                    /// Port settings come in pairs with identical types, so only the member name
                    /// tells port 1 from port 2.
                    /// </summary>
                    EMCAVarsT.TypeEthernetIpPortConfigurationModeT Port1ConfigMode {
                        get;
                    }
                    
                    EMCAVarsT.TypeEthernetIpPortConfigurationModeT Port2ConfigMode {
                        get;
                    }
                    
                    EMCAVarsT.TypeEthernetIpPortSpeedT Port1Speed {
                        get;
                    }
                    
                    EMCAVarsT.TypeEthernetIpPortSpeedT Port2Speed {
                        get;
                    }
                    
                    EMCAVarsT.TypeEthernetIpPortDuplexModeT Port1DuplexMode {
                        get;
                    }
                    
                    EMCAVarsT.TypeEthernetIpPortDuplexModeT Port2DuplexMode {
                        get;
                    }
                    
                    /// <summary>
                    /// Returns the concrete EthernetIpSettingsT behind the interface.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.EthernetIpSettingsT GetVar();
                }
                
                /// <summary>
                /// Auto-Generated class for variable group FHPPPlusTelegram
                /// </summary>
                public interface IFHPPPlusTelegramT {
                    
                    /// <summary>
                    /// Request and Response share one message interface from the base drives
                    /// variables, so both directions expose the same member layout.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT.IFHPPPlusMessageT Request {
                        get;
                    }
                    
                    Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT.IFHPPPlusMessageT Response {
                        get;
                    }
                    
                    /// <summary>
                    /// Returns the concrete FHPPPlusTelegramT behind the interface.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.FHPPPlusTelegramT GetVar();
                }
                
                /// <summary>
                /// Auto-Generated class for variable group CmmoBase.Data.Runtime.Brakes.Brake
                /// </summary>
                public interface IBrakeT {
                    
                    /// <summary>
                    /// Read-only view of one brake: whether it is activated and whether brake
                    /// control is enabled, each a separate BoolVar.
                    /// </summary>
                    BoolVar BrakeActivated { get; }
                    
                    BoolVar BrakeControlEnabled { get; }
                    
                    /// <summary>
                    /// Returns the concrete BrakeT behind the interface.
                    /// </summary>
                    EMCAVarsT.CmmoBaseT.RuntimeT.BrakeT GetVar();
                }
            }
        }
    }
}
