/*
 * Declares runtime variable groups for the EXCM drive plug-in, nested under EXCMVarsT.CmmoBaseT.
 * Each group is a GenBaseComplexVar that adds named child variables and then sets Fixed. Every
 * group follows the same pattern. The name-based constructor creates the children and stores them
 * in typed fields. The two copy constructors pass the source to the base and then call SetFields,
 * which reads those fields back from Members using the same names. DoInit attaches calculator
 * expressions that derive values from other variables by path, such as device presence from type
 * IDs and usable stroke from software limits. Callers reach the children through explicitly
 * implemented interfaces, and GetVar returns the concrete object.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInImplementation.CMMOBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
            {
                /// <summary>
                /// Holds the controller and motor description strings, the type code and two flags.
                /// Present is computed by the expression attached in DoInit rather than stored
                /// directly.
                /// </summary>
                public class ConfigurationT : GenBaseComplexVar, IConfigurationT
                {
                    /// <summary>
                    /// Typed handles to the children registered in the constructor. In the copy
                    /// constructors these are assigned only through SetFields.
                    /// </summary>
                    private BoolVar present;
                    private StringVar controllerDescription;
                    private StringVar motorDescription;
                    private StringVar excmTypeCode;
                    private BoolVar deviceNameValid;

                    /// <summary>
                    /// The string passed to each child constructor is the key that SetFields later
                    /// uses to find that child, so renaming a child means changing both places.
                    /// </summary>
                    public ConfigurationT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(present = new BoolVar("Present"));
                        Add(controllerDescription = new StringVar("ControllerDescription"));
                        Add(motorDescription = new StringVar("MotorDescription"));
                        Add(excmTypeCode = new StringVar("ExcmTypeCode"));
                        Add(deviceNameValid = new BoolVar("DeviceNameValid"));
                        // The chained assignment evaluates right to left, so all five children get
                        // DefaultSaveData set to true, in addition to the container's own flag set
                        // above.
                        deviceNameValid.DefaultSaveData = 
                            excmTypeCode.DefaultSaveData = 
                            motorDescription.DefaultSaveData =
                            controllerDescription.DefaultSaveData =
                            present.DefaultSaveData = true;
                        // Fixed is set only after every child has been added, as the final step of
                        // construction.
                        Fixed = true;
                    }
 
                    /// <summary>
                    /// Unlike the name-based constructor, this one creates no children itself. The
                    /// fields stay null until SetFields looks them up in Members.
                    /// </summary>
                    public ConfigurationT(ConfigurationT source)
                        : base(source)
                    {
                        SetFields();
                    }
 
                    /// <summary>
                    /// Protected variant that passes the beginInit and excludeExpressions options
                    /// unchanged to the base. It then rebinds the fields the same way as the public
                    /// copy constructor.
                    /// </summary>
                    protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Base initialization runs first, then the Present expression is attached
                    /// using the calculator factory passed in.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);

                        // Present is true only when both the motor and the axis type IDs differ
                        // from -1. For example, Motor.TypeID 5 with Axis.TypeID -1 gives false.
                        // Each path in braces names another variable by its dotted location.
                        present.AddExpression("{CmmoBase.Data.Configuration.Motor.TypeID} != -1 & {CmmoBase.Data.Configuration.Axis.TypeID} != -1", calcFactory);
                    }
 
                    /// <summary>
                    /// Looks up each child by the same name used in the constructor and casts it to
                    /// the field's type. A child of another type under that name makes the cast
                    /// throw InvalidCastException.
                    /// </summary>
                    private void SetFields()
                    {
                        present = (BoolVar) Members["Present"];
                        controllerDescription = (StringVar) Members["ControllerDescription"];
                        motorDescription = (StringVar) Members["MotorDescription"];
                        excmTypeCode = (StringVar) Members["ExcmTypeCode"];
                        deviceNameValid = (BoolVar) Members["DeviceNameValid"];
                    }
 
                    /// <summary>
                    /// Interface members are implemented explicitly, so these children can be
                    /// reached only through an IConfigurationT reference, not through the class
                    /// type itself.
                    /// </summary>
                    BoolVar IConfigurationT.Present {
                        get { return present; }
                    }
                    StringVar IConfigurationT.ControllerDescription {
                        get { return controllerDescription; }
                    }
                    StringVar IConfigurationT.MotorDescription {
                        get { return motorDescription; }
                    }
                    StringVar IConfigurationT.ExcmTypeCode {
                        get { return excmTypeCode; }
                    }
                    BoolVar IConfigurationT.DeviceNameValid {
                        get { return deviceNameValid; }
                    }
                    /// <summary>
                    /// Lets code that holds only the interface get back the concrete
                    /// ConfigurationT, for example to pass it where the class type is required.
                    /// </summary>
                    ConfigurationT IConfigurationT.GetVar()
                    {
                        return this;
                    }
                }
                /// <summary>
                /// Groups the IPv4 address and the IP mode. Each is wrapped in its own complex
                /// variable with a single CurrentState child, which gives paths such as
                /// IpV4Address.CurrentState.
                /// </summary>
                public class NetworkSettingsT : GenBaseComplexVar, INetworkSettingsT
                {
                    private IpV4AddressT ipV4Address;
                    private IpModeT ipMode;

                    /// <summary>
                    /// Passes varFactory to both nested groups, which forward it to their
                    /// CurrentState constructors.
                    /// </summary>
                    public NetworkSettingsT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // Only the container's DefaultSaveData is set here. Each nested group sets
                        // its own flag in its own constructor.
                        DefaultSaveData = true;
                        Add(ipV4Address = new IpV4AddressT("IpV4Address", varFactory));
                        Add(ipMode = new IpModeT("IpMode", varFactory));
                        Fixed = true;
                    }
 
                    public NetworkSettingsT(NetworkSettingsT source)
                        : base(source)
                    {
                        SetFields();
                    }
 
                    protected NetworkSettingsT(NetworkSettingsT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
 
                    /// <summary>
                    /// Rebinds the two nested groups by name. The casts expect the nested
                    /// IpV4AddressT and IpModeT classes declared below.
                    /// </summary>
                    private void SetFields()
                    {
                        ipV4Address = (IpV4AddressT) Members["IpV4Address"];
                        ipMode = (IpModeT) Members["IpMode"];
                    }
 
                    IIpV4AddressT INetworkSettingsT.IpV4Address {
                        get { return ipV4Address; }
                    }
                    IIpModeT INetworkSettingsT.IpMode {
                        get { return ipMode; }
                    }
                    NetworkSettingsT INetworkSettingsT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// Wraps one NetworkIpModeT child named CurrentState, created with the same
                    /// VariantFactory.
                    /// </summary>
                    public class IpModeT : GenBaseComplexVar, IIpModeT
                    {
                        private NetworkIpModeT currentState;

                        public IpModeT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(currentState = new NetworkIpModeT("CurrentState", varFactory));
                            Fixed = true;
                        }

                        public IpModeT(IpModeT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        protected IpModeT(IpModeT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Applies the same name-based rebinding as the outer groups to the single
                        /// CurrentState child.
                        /// </summary>
                        private void SetFields()
                        {
                            currentState = (NetworkIpModeT) Members["CurrentState"];
                        }

                        NetworkIpModeT IIpModeT.CurrentState {
                            get { return currentState; }
                        }
                        IpModeT IIpModeT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Same shape as IpModeT, except that its CurrentState child is a
                    /// TypeIpAddressT.
                    /// </summary>
                    public class IpV4AddressT : GenBaseComplexVar, IIpV4AddressT
                    {
                        private TypeIpAddressT currentState;

                        public IpV4AddressT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(currentState = new TypeIpAddressT("CurrentState", varFactory));
                            Fixed = true;
                        }

                        public IpV4AddressT(IpV4AddressT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        protected IpV4AddressT(IpV4AddressT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        private void SetFields()
                        {
                            currentState = (TypeIpAddressT) Members["CurrentState"];
                        }

                        TypeIpAddressT IIpV4AddressT.CurrentState {
                            get { return currentState; }
                        }
                        IpV4AddressT IIpV4AddressT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Accessor interfaces for the two nested groups. INetworkSettingsT exposes its
                    /// children through these interface types rather than through the classes.
                    /// </summary>
                    public interface IIpModeT
                    {
                        NetworkIpModeT CurrentState { get; }
                        IpModeT GetVar();
                    }
                    public interface IIpV4AddressT
                    {
                        TypeIpAddressT CurrentState { get; }
                        IpV4AddressT GetVar();
                    }
                }
                /// <summary>
                /// Holds two gear description strings. Unlike ConfigurationT and MeasurementsT, its
                /// DoInit attaches no expression, so both values keep whatever is assigned to them.
                /// </summary>
                public class PrintT : GenBaseComplexVar, IPrintT
                {
                    private StringVar internalGear;
                    private StringVar externalGear;

                    public PrintT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(internalGear = new StringVar("InternalGear"));
                        Add(externalGear = new StringVar("ExternalGear"));
                        // Both children are marked for saving, matching the container's own flag.
                        externalGear.DefaultSaveData = 
                            internalGear.DefaultSaveData = true;
                        Fixed = true;
                    }
 
                    public PrintT(PrintT source)
                        : base(source)
                    {
                        SetFields();
                    }
 
                    protected PrintT(PrintT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);

                    }
 
                    private void SetFields()
                    {
                        internalGear = (StringVar) Members["InternalGear"];
                        externalGear = (StringVar) Members["ExternalGear"];
                    }
 
                    StringVar IPrintT.InternalGear {
                        get { return internalGear; }
                    }
                    StringVar IPrintT.ExternalGear {
                        get { return externalGear; }
                    }
                    PrintT IPrintT.GetVar()
                    {
                        return this;
                    }
                }
                /// <summary>
                /// Holds the usable stroke for the X and Y axes. Each value is derived from that
                /// axis's software limits by an expression attached in DoInit.
                /// </summary>
                public class MeasurementsT : GenBaseComplexVar, IMeasurementsT
                {
                    private DoubleVar usableStrokeX;
                    private DoubleVar usableStrokeY;

                    public MeasurementsT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(usableStrokeX = new DoubleVar("UsableStrokeX"));
                        Add(usableStrokeY = new DoubleVar("UsableStrokeY"));
                        usableStrokeY.DefaultSaveData = 
                            usableStrokeX.DefaultSaveData = true;
                        Fixed = true;
                    }
 
                    public MeasurementsT(MeasurementsT source)
                        : base(source)
                    {
                        SetFields();
                    }
 
                    protected MeasurementsT(MeasurementsT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);

                        // Each stroke is the positive software limit minus the negative one on the
                        // same axis. For example, limits of 300 and -20 give 320. Each expression
                        // refers only to its own axis's limits, so the two can be attached in
                        // either order.
                        usableStrokeY.AddExpression("{CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveY} - {CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeY}", calcFactory);
                        usableStrokeX.AddExpression("{CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveX} - {CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeX}", calcFactory);
                    }
 
                    private void SetFields()
                    {
                        // Rebinds both stroke variables by the names used in the constructor. The
                        // expressions themselves are attached only when DoInit runs.
                        usableStrokeX = (DoubleVar) Members["UsableStrokeX"];
                        usableStrokeY = (DoubleVar) Members["UsableStrokeY"];
                    }

                    DoubleVar IMeasurementsT.UsableStrokeX {
                        get { return usableStrokeX; }
                    }
                    DoubleVar IMeasurementsT.UsableStrokeY {
                        get { return usableStrokeY; }
                    }
                    MeasurementsT IMeasurementsT.GetVar()
                    {
                        return this;
                    }
                }
                /// <summary>
                /// Accessor interfaces for the runtime groups. Each exposes its children as typed
                /// variables or nested interfaces, and each ends with GetVar returning the concrete
                /// type.
                /// </summary>
                public interface IBrakeT
                {
                    BoolVar BrakeActivated { get; }
                    BoolVar BrakeControlEnabled { get; }
                    BrakeT GetVar();
                }
                public interface ICanOpenSettingsT
                {
                    CanOpenBaudratesT Baudrate { get; }
                    TypeCanOpenNodeIdLimitedT CanID { get; }
                    CanOpenProfilesT Profile { get; }
                    CanOpenSettingsT GetVar();
                }
                public interface IConfigurationT
                {
                    BoolVar Present { get; }
                    StringVar ControllerDescription { get; }
                    StringVar MotorDescription { get; }
                    StringVar ExcmTypeCode { get; }
                    BoolVar DeviceNameValid { get; }
                    ConfigurationT GetVar();
                }
                public interface IFHPPPlusTelegramT
                {
                    IFHPPPlusMessageT Request { get; }
                    IFHPPPlusMessageT Response { get; }
                    FHPPPlusTelegramT GetVar();
                }
                public interface IFirmwareDownloadT
                {
                    FirmwareDownloadT.IFirmwareFileT FirmwareFile { get; }
                    FirmwareDownloadT GetVar();
                }
                public interface IIpConfigurationT
                {
                    IpConfigurationT.IIpV4AddressT IpV4Address { get; }
                    IpConfigurationT.IIpModeT IpMode { get; }
                    IpConfigurationT.IIpV4SubnetT IpV4Subnet { get; }
                    IpConfigurationT.IIpV4GatewayT IpV4Gateway { get; }
                    IpConfigurationT GetVar();
                }
                /// <summary>
                /// The limit groups are exposed only as nested interfaces of LimitsT, one per
                /// quantity, from position through feed constant.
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
                    DoubleVar UsableStrokeX { get; }
                    DoubleVar UsableStrokeY { get; }
                    MeasurementsT GetVar();
                }
                /// <summary>
                /// Matches the explicit implementations in NetworkSettingsT above, returning the
                /// nested interface types rather than the classes.
                /// </summary>
                public interface INetworkSettingsT
                {
                    NetworkSettingsT.IIpV4AddressT IpV4Address { get; }
                    NetworkSettingsT.IIpModeT IpMode { get; }
                    NetworkSettingsT GetVar();
                }
                public interface IPermanentTraceT
                {
                    DoubleVar I2TLevelMotor1 { get; }
                    DoubleVar I2TLevelMotor2 { get; }
                    PermanentTraceT GetVar();
                }
                public interface IPrintT
                {
                    StringVar InternalGear { get; }
                    StringVar ExternalGear { get; }
                    PrintT GetVar();
                }
                /// <summary>
                /// Keeps the device name and MAC addresses as strings, and the IP address, subnet
                /// mask and gateway as LongVar values.
                /// </summary>
                public interface IProfiNetSettingsT
                {
                    StringVar DeviceName { get; }
                    StringVar MacAddressBusNode { get; }
                    StringVar MacAddressPort1 { get; }
                    StringVar MacAddressPort2 { get; }
                    LongVar IpAddress { get; }
                    LongVar SubnetMask { get; }
                    LongVar DefaultGateway { get; }
                    ProfiNetSettingsT GetVar();
                }
                public interface IRecordTableT
                {
                    RecordTableT.IScrollPositionT ScrollPosition { get; }
                    BoolVar Selected { get; }
                    RecordTableT.ISelectionT Selection { get; }
                    RecordTableT GetVar();
                }
                /// <summary>
                /// TestModeData reuses the interface declared on DrivesVarsT, the base class of
                /// EXCMVarsT.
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
            public partial class PluginT : GenBaseComplexVar, IPluginT
            {
                /// <summary>
                /// Typed handles for the eight child groups added in the constructor below.
                /// SetFields rebinds them after a copy.
                /// </summary>
                private ConfigurationT configuration;
                private SystemOfMeasurementsT systemOfMeasurements;
                private ValueMappingT valueMapping;
                private TraceT trace;
                private StatusT status;
                private ManualMoveT manualMove;
                private DynamicDataT dynamicData;
                private TerminalT terminal;

                /// <summary>
                /// Adds the groups in this order, each created with the same VariantFactory, and
                /// sets Fixed once all eight are present.
                /// </summary>
                public PluginT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    Add(configuration = new ConfigurationT("Configuration", varFactory));
                    Add(systemOfMeasurements = new SystemOfMeasurementsT("SystemOfMeasurements", varFactory));
                    Add(valueMapping = new ValueMappingT("ValueMapping", varFactory));
                    Add(trace = new TraceT("Trace", varFactory));
                    Add(status = new StatusT("Status", varFactory));
                    Add(manualMove = new ManualMoveT("ManualMove", varFactory));
                    Add(dynamicData = new DynamicDataT("DynamicData", varFactory));
                    Add(terminal = new TerminalT("Terminal", varFactory));
                    Fixed = true;
                }
 
                public PluginT(PluginT source)
                    : base(source)
                {
                    SetFields();
                }
 
                protected PluginT(PluginT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
 
                /// <summary>
                /// Each name here must equal the string passed to the matching constructor call in
                /// the name-based constructor, or the lookup will not return the expected child.
                /// </summary>
                private void SetFields()
                {
                    configuration = (ConfigurationT) Members["Configuration"];
                    systemOfMeasurements = (SystemOfMeasurementsT) Members["SystemOfMeasurements"];
                    valueMapping = (ValueMappingT) Members["ValueMapping"];
                    trace = (TraceT) Members["Trace"];
                    status = (StatusT) Members["Status"];
                    manualMove = (ManualMoveT) Members["ManualMove"];
                    dynamicData = (DynamicDataT) Members["DynamicData"];
                    terminal = (TerminalT) Members["Terminal"];
                }

                /// <summary>
                /// Configuration and SystemOfMeasurements are exposed through explicit IPluginT
                /// members that return the stored fields as interface references.
                /// </summary>
                IConfigurationT IPluginT.Configuration {
                    get { return configuration; }
                }
                ISystemOfMeasurementsT IPluginT.SystemOfMeasurements {
                    get { return systemOfMeasurements; }
                }
            }
        }
    }
}
