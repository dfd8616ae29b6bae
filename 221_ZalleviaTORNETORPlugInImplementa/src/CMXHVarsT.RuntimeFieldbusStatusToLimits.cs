/*
 * Defines nested groups in a variable tree: fieldbus CANopen status, brake state, PROFINET network
 * settings, and a limits group holding 23 sub-groups. Every group follows one pattern. The named
 * constructor creates child variables and registers each with Add under a fixed name, sets save
 * flags, and sets Fixed last. The copy constructors let the base copy the members, then SetFields
 * looks the children up again in Members by those same names. Explicit interface members expose
 * the children, and GetVar returns the concrete object. Only BrakeT does work in DoInit, where it
 * binds its two booleans to expressions over other variables after base initialisation.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Data.TypeDictionary;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    #region CMXHVarsT

    public partial class CMXHVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMXHVarsT
    {
        #region CmmoBaseT

        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            #region Runtime Records

            public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
            {
                #region FieldbusStatus

                public partial class FieldbusStatusT : GenBaseComplexVar, IFieldbusStatusT
                {
                    #region CanOpen

                    public partial class CanOpenT : GenBaseComplexVar, ICanOpenT
                    {
                        #region Constructors

                        /// <summary>
                        /// Builds a fresh CANopen status group with three children registered as
                        /// "BusState", "Baudrate" and "CanID". The baud rate and node id children
                        /// get the VariantFactory and the bus state does not. The strings passed to
                        /// the child constructors are the keys that SetFields later uses to find
                        /// the children again, so a rename must be made in both places.
                        /// </summary>
                        public CanOpenT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Marks the group itself for default saving. BusState is marked
                            // separately below, and Baudrate and CanID keep whatever their own
                            // types set.
                            DefaultSaveData = true;
                            // Each assignment inside Add stores the new child in its private field
                            // and registers it in one expression, so the field and the entry in
                            // Members refer to the same object.
                            Add(busState = new UIntVar("BusState"));
                            Add(baudrate = new CanOpenBaudratesT("Baudrate", varFactory));
                            Add(canID = new TypeCanOpenNodeIdLimitedT("CanID", varFactory));

                            // Gives the node id an initial value as the hex string "0x1", with
                            // null passed as the second argument. The value is set only here, so
                            // copies created through the copy constructors take the node id from
                            // the source rather than from this line.
                            canID.SetValue("0x1", null);
                            busState.DefaultSaveData = true;

                            // Set only after every child has been added.
                            Fixed = true;

                        }

                        /// <summary>
                        /// Copy constructor. The base copies the children, and the private fields
                        /// are then re-pointed at those copies. Without SetFields, the fields would
                        /// stay null in the copy and every ICanOpenT property would return null.
                        /// </summary>
                        public CanOpenT(CanOpenT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Copy path that passes the beginInit and excludeExpressions flags through
                        /// to the base unchanged, then rebinds the fields in the same way as the
                        /// public copy constructor.
                        /// </summary>
                        protected CanOpenT(CanOpenT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Adds nothing beyond base initialisation, because this group binds no
                        /// expressions.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        #endregion

                        #region Private methods

                        /// <summary>
                        /// Re-reads the three children from Members by name and casts them to their
                        /// concrete types. A child stored under one of these names with a different
                        /// type makes the cast throw InvalidCastException. The names must match the
                        /// ones used in the named constructor exactly.
                        /// </summary>
                        private void SetFields()
                        {
                            busState = (UIntVar)Members["BusState"];
                            baudrate = (CanOpenBaudratesT)Members["Baudrate"];
                            canID = (TypeCanOpenNodeIdLimitedT)Members["CanID"];
                        }

                        #endregion

                        #region ICanOpenT Members

                        /// <summary>
                        /// Explicit implementations, so these children are reachable only through
                        /// an ICanOpenT reference, not through the class type.
                        /// </summary>
                        UIntVar ICanOpenT.BusState { get { return busState; } }

                        CanOpenBaudratesT ICanOpenT.Baudrate { get { return baudrate; } }

                        TypeCanOpenNodeIdLimitedT ICanOpenT.CanID { get { return canID; } }

                        /// <summary>
                        /// Hands back the concrete object to a caller that holds only the
                        /// interface.
                        /// </summary>
                        CMXHVarsT.CmmoBaseT.RuntimeT.FieldbusStatusT.CanOpenT ICanOpenT.GetVar()
                        {
                            return this;
                        }

                        #endregion
                    }

                    /// <summary>
                    /// Read-only view of the CANopen status group: the bus state, baud rate and
                    /// node id variables, plus access to the concrete group.
                    /// </summary>
                    public interface ICanOpenT
                    {
                        UIntVar BusState { get; }

                        CanOpenBaudratesT Baudrate { get; }

                        TypeCanOpenNodeIdLimitedT CanID { get; }

                        CMXHVarsT.CmmoBaseT.RuntimeT.FieldbusStatusT.CanOpenT GetVar();
                    }

                    #endregion
                }

                #endregion

                #region Brake

                /// <summary>
                /// Brake group holding two booleans whose values DoInit derives from expressions.
                /// It is not partial, so all of its members are in this class.
                /// </summary>
                public class BrakeT : GenBaseComplexVar, IBrakeT
                {
                    #region Private fields

                    /// <summary>
                    /// Set both in the named constructor and by SetFields after a copy.
                    /// </summary>
                    private BoolVar brakeActivated;
                    private BoolVar brakeControlEnabled;

                    #endregion

                    #region Constructors

                    /// <summary>
                    /// Creates the two brake booleans and registers them as "BrakeActivated" and
                    /// "BrakeControlEnabled". The expressions are not attached here; DoInit
                    /// attaches them.
                    /// </summary>
                    public BrakeT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        // A single local is reused, so each new BoolVar is assigned to its field
                        // and passed to Add in the same step.
                        BoolVar var;

                        brakeActivated = var = new BoolVar("BrakeActivated");
                        Add(var);

                        brakeControlEnabled = var = new BoolVar("BrakeControlEnabled");
                        Add(var);

                        //---------------------------------------------------------

                        brakeActivated.DefaultSaveData = true;

                        // Of the two children, only BrakeControlEnabled also gets the tree-browser
                        // save mode. BrakeActivated keeps the default save mode and only has its
                        // default-save flag set.
                        brakeControlEnabled.DefaultSaveData = true;
                        brakeControlEnabled.SaveMode = Variable.SaveModes.TreeBrowserSaveMode;

                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor; rebinds both fields to the copied children so that the
                    /// IBrakeT properties and DoInit work on the copy's own variables.
                    /// </summary>
                    public BrakeT(BrakeT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Copy path that forwards beginInit and excludeExpressions to the base, then
                    /// rebinds the fields.
                    /// </summary>
                    protected BrakeT(BrakeT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Runs base initialisation first, then attaches one expression to each boolean
                    /// through the supplied CalculatorFactory. It relies on both fields being
                    /// non-null, which the named constructor or SetFields ensures.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);

                        // BrakeActivated mirrors a single referenced variable,
                        // CmmoBase.Device.Status.BrakeActivated.
                        brakeActivated.AddExpression("{CmmoBase.Device.Status.BrakeActivated}", calcFactory);

                        // Paths below the Drives root that the combined expression refers to. Each
                        // is wrapped in braces once the "Drives." prefix is added.
                        const string driveCommonStatusControl = "Device.Status.TORNETORControl";
                        const string driveCommonStatusEnableOP = "Device.Status.EnableOperation";
                        const string driveCommonOperationModeEnableOpDesire = "Plugin.Configuration.EnableOperationDesired";

                        // Assembles "{Drives.Device.Status.TORNETORControl} &
                        // !{Drives.Device.Status.EnableOperation} &
                        // !{Drives.Plugin.Configuration.EnableOperationDesired}". Read with & as
                        // AND and ! as NOT, it is true only when control is true and both enable
                        // terms are false. For example, control=true, EnableOperation=false and
                        // desired=false gives true. Setting either EnableOperation or desired to
                        // true makes it false.
                        var expStr = "{"
                                + "Drives"
                                + "." + driveCommonStatusControl + "} & !{"
                                + "Drives" + "." + driveCommonStatusEnableOP + "} & !{"
                                + "Drives" + "." + driveCommonOperationModeEnableOpDesire + "}";

                        // BrakeControlEnabled takes its value from the combined expression, not
                        // from direct assignment.
                        brakeControlEnabled.AddExpression(expStr, calcFactory);
                    }

                    #endregion Constructors

                    #region Private methods

                    /// <summary>
                    /// Restores both brake fields from Members by the names used in the named
                    /// constructor. A child of the wrong type makes the cast throw.
                    /// </summary>
                    private void SetFields()
                    {
                        brakeActivated = (BoolVar)Members["BrakeActivated"];
                        brakeControlEnabled = (BoolVar)Members["BrakeControlEnabled"];
                    }

                    #endregion

                    #region IBrakeT Members

                    /// <summary>
                    /// Explicit IBrakeT members that expose the two expression-driven booleans.
                    /// </summary>
                    BoolVar IBrakeT.BrakeActivated { get { return brakeActivated; } }

                    BoolVar IBrakeT.BrakeControlEnabled { get { return brakeControlEnabled; } }

                    /// <summary>
                    /// Returns this same brake object for callers that hold only IBrakeT.
                    /// </summary>
                    CMXHVarsT.CmmoBaseT.RuntimeT.BrakeT IBrakeT.GetVar()
                    {
                        return this;
                    }

                    #endregion
                }

                #endregion

                #region Profinet namespace
                /// <summary>
                /// PROFINET settings group: four string children for the device name and the bus
                /// node and port MAC addresses, and three LongVar children for the IP address,
                /// subnet mask and default gateway. The address values are therefore stored as
                /// numbers, not as dotted text.
                /// </summary>
                public class ProfiNetSettingsT : GenBaseComplexVar, IProfiNetSettingsT
                {
                    private StringVar deviceName;
                    private StringVar macAddressBusNode;
                    private StringVar macAddressPort1;
                    private StringVar macAddressPort2;
                    private LongVar ipAddress;
                    private LongVar subnetMask;
                    private LongVar defaultGateway;

                    /// <summary>
                    /// Creates and registers seven children in a fixed order: four StringVars, then
                    /// three LongVars. It then gives each child the same save settings.
                    /// </summary>
                    public ProfiNetSettingsT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        // Two reusable locals, one per child type, so each child is stored in its
                        // field and added in a single statement.
                        StringVar string_var;
                        LongVar long_var;

                        deviceName = string_var = new StringVar("DeviceName");
                        Add(string_var);
                        macAddressBusNode = string_var = new StringVar("MacAddressBusNode");
                        Add(string_var);
                        macAddressPort1 = string_var = new StringVar("MacAddressPort1");
                        Add(string_var);
                        macAddressPort2 = string_var = new StringVar("MacAddressPort2");
                        Add(string_var);

                        ipAddress = long_var = new LongVar("IpAddress");
                        Add(long_var);
                        subnetMask = long_var = new LongVar("SubnetMask");
                        Add(long_var);
                        defaultGateway = long_var = new LongVar("DefaultGateway");
                        Add(long_var);

                        // All seven children get both the default-save flag and the tree-browser
                        // save mode. The pairs are set in a different order than the children were
                        // created, and the order of these assignments has no effect on which
                        // children are covered.
                        defaultGateway.DefaultSaveData = true;
                        defaultGateway.SaveMode = Variable.SaveModes.TreeBrowserSaveMode;
                        macAddressBusNode.DefaultSaveData = true;
                        macAddressBusNode.SaveMode = Variable.SaveModes.TreeBrowserSaveMode;
                        deviceName.DefaultSaveData = true;
                        deviceName.SaveMode = Variable.SaveModes.TreeBrowserSaveMode;
                        macAddressPort1.DefaultSaveData = true;
                        macAddressPort1.SaveMode = Variable.SaveModes.TreeBrowserSaveMode;
                        macAddressPort2.DefaultSaveData = true;
                        macAddressPort2.SaveMode = Variable.SaveModes.TreeBrowserSaveMode;
                        ipAddress.DefaultSaveData = true;
                        ipAddress.SaveMode = Variable.SaveModes.TreeBrowserSaveMode;
                        subnetMask.DefaultSaveData = true;
                        subnetMask.SaveMode = Variable.SaveModes.TreeBrowserSaveMode;

                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor; re-points all seven fields at the copied children through
                    /// SetFields.
                    /// </summary>
                    public ProfiNetSettingsT(ProfiNetSettingsT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Copy path that forwards beginInit and excludeExpressions to the base, then
                    /// rebinds the seven fields.
                    /// </summary>
                    protected ProfiNetSettingsT(ProfiNetSettingsT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Adds nothing beyond base initialisation, because no expressions are bound
                    /// here.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    #region Private methods

                    /// <summary>
                    /// Fetches the seven children from Members by name. The string and long types
                    /// must match the types created in the named constructor, or the cast throws.
                    /// </summary>
                    private void SetFields()
                    {
                        deviceName = (StringVar)Members["DeviceName"];
                        macAddressBusNode = (StringVar)Members["MacAddressBusNode"];
                        macAddressPort1 = (StringVar)Members["MacAddressPort1"];
                        macAddressPort2 = (StringVar)Members["MacAddressPort2"];
                        ipAddress = (LongVar)Members["IpAddress"];
                        subnetMask = (LongVar)Members["SubnetMask"];
                        defaultGateway = (LongVar)Members["DefaultGateway"];
                    }

                    #endregion

                    #region IProfiNetSettingsT Members
                    /// <summary>
                    /// Explicit IProfiNetSettingsT members, each returning the child bound by the
                    /// constructor or by SetFields.
                    /// </summary>
                    StringVar IProfiNetSettingsT.DeviceName { get { return deviceName; } }
                    StringVar IProfiNetSettingsT.MacAddressBusNode { get { return macAddressBusNode; } }
                    StringVar IProfiNetSettingsT.MacAddressPort1 { get { return macAddressPort1; } }
                    StringVar IProfiNetSettingsT.MacAddressPort2 { get { return macAddressPort2; } }
                    LongVar IProfiNetSettingsT.IpAddress { get { return ipAddress; } }
                    LongVar IProfiNetSettingsT.SubnetMask { get { return subnetMask; } }
                    LongVar IProfiNetSettingsT.DefaultGateway { get { return defaultGateway; } }

                    /// <summary>
                    /// Gives interface holders the concrete settings group.
                    /// </summary>
                    CMXHVarsT.CmmoBaseT.RuntimeT.ProfiNetSettingsT IProfiNetSettingsT.GetVar()
                    {
                        return this;
                    }
                    #endregion
                }
                #endregion
                #region Limits

                public partial class LimitsT : GenBaseComplexVar, ILimitsT
                {
                    #region Member Variables

                    //Position
                    PositionT position;

                    //Velocity
                    VelocityT velocity;

                    //Acceleration
                    AccelerationT acceleration;

                    //Force
                    ForceT force;

                    // Current
                    CurrentT current;

                    // Torque
                    TorqueT torque;

                    // Voltage
                    VoltageT voltage;

                    // Temperature
                    TemperatureT temperature;

                    // Mass
                    MassT mass;

                    // Time
                    TimeT time;

                    // Jerk
                    JerkT jerk;

                    // Gain
                    GainT gain;

                    //VelocityControlGain
                    VelocityControlGainT velocityControlGain;

                    //CanOpenNodeId
                    CanOpenNodeIdT canOpenNodeId;
                    
                    //NetworkPort
                    NetworkPortT networkPort;

                    //ConnectionTimeout
                    ConnectionTimeoutT connectionTimeout;

                    //Followingset
                    FollowingSetT followingSet;

                    //RecordNumber
                    RecordNumberT recordNumber;

                    //WarningError
                    WarningErrorT warningError;

                    //I2T Level
                    I2TLevelT i2TLevel;

                    //OperationMode
                    OperationModeT operationMode;

                    //TorqueFeedForward
                    TorqueFeedForwardT torqueFeedForward;

                    //FeedConstant
                    FeedConstantT feedConstant;
                    #endregion Member Variables

                    #region Constructors

                    /// <summary>
                    /// Creates and registers the 23 limit sub-groups, each given its field's name
                    /// and the shared VariantFactory. Each sub-group is a distinct type, from
                    /// Position through FeedConstant, that builds its own contents. Here only the
                    /// group-level default-save flag and Fixed are set. No save mode is set on the
                    /// children.
                    /// </summary>
                    public LimitsT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        // As in the other groups, the assignment inside Add keeps the field and
                        // the registered member identical.
                        Add(position = new PositionT("Position", varFactory));

                        Add(velocity = new VelocityT("Velocity", varFactory));

                        Add(acceleration = new AccelerationT("Acceleration", varFactory));

                        Add(force = new ForceT("Force", varFactory));

                        Add(current = new CurrentT("Current", varFactory));

                        Add(torque = new TorqueT("Torque", varFactory));

                        Add(voltage = new VoltageT("Voltage", varFactory));

                        Add(temperature = new TemperatureT("Temperature", varFactory));

                        Add(mass = new MassT("Mass", varFactory));

                        Add(time = new TimeT("Time", varFactory));

                        Add(jerk = new JerkT("Jerk", varFactory));

                        Add(gain = new GainT("Gain", varFactory));
                        
                        Add(velocityControlGain = new VelocityControlGainT("VelocityControlGain", varFactory));

                        Add(canOpenNodeId = new CanOpenNodeIdT("CanOpenNodeId", varFactory));

                        Add(networkPort = new NetworkPortT("NetworkPort", varFactory));

                        Add(connectionTimeout = new ConnectionTimeoutT("ConnectionTimeout", varFactory));
                        
                        Add(followingSet = new FollowingSetT("FollowingSet", varFactory));

                        Add(recordNumber = new RecordNumberT("RecordNumber", varFactory));
                            
                        Add(warningError = new WarningErrorT("WarningError", varFactory));

                        Add(i2TLevel= new I2TLevelT("I2TLevel", varFactory));

                        Add(operationMode = new OperationModeT("OperationMode", varFactory));

                        Add(torqueFeedForward = new TorqueFeedForwardT("TorqueFeedForward", varFactory));

                        Add(feedConstant = new FeedConstantT("FeedConstant", varFactory));

                        //---------------------------------------------------------


                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor; rebinds all 23 sub-group fields from the copied members.
                    /// </summary>
                    public LimitsT(LimitsT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Copy path that forwards beginInit and excludeExpressions to the base, then
                    /// rebinds the fields.
                    /// </summary>
                    protected LimitsT(LimitsT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    #endregion

                    #region Private methods

                    /// <summary>
                    /// Rebinds every limit sub-group by the exact names registered in the named
                    /// constructor, for example "I2TLevel" and "FeedConstant". Adding a new
                    /// sub-group means adding a matching line here and in the named constructor.
                    /// Otherwise its field stays unset after a copy.
                    /// </summary>
                    private void SetFields()
                    {
                        position = (PositionT)Members["Position"];
                        velocity = (VelocityT)Members["Velocity"];
                        acceleration = (AccelerationT)Members["Acceleration"];
                        force = (ForceT)Members["Force"];
                        current = (CurrentT)Members["Current"];
                        torque = (TorqueT)Members["Torque"];
                        voltage = (VoltageT)Members["Voltage"];
                        temperature = (TemperatureT)Members["Temperature"];
                        mass = (MassT)Members["Mass"];
                        time = (TimeT)Members["Time"];
                        jerk = (JerkT)Members["Jerk"];
                        gain = (GainT)Members["Gain"];
                        velocityControlGain = (VelocityControlGainT)Members["VelocityControlGain"];
                        canOpenNodeId = (CanOpenNodeIdT)Members["CanOpenNodeId"];
                        networkPort = (NetworkPortT)Members["NetworkPort"];
                        connectionTimeout = (ConnectionTimeoutT)Members["ConnectionTimeout"];
                        followingSet = (FollowingSetT)Members["FollowingSet"];
                        recordNumber= (RecordNumberT)Members["RecordNumber"];
                        warningError = (WarningErrorT)Members["WarningError"];
                        i2TLevel = (I2TLevelT)Members["I2TLevel"];
                        operationMode = (OperationModeT)Members["OperationMode"];
                        torqueFeedForward = (TorqueFeedForwardT)Members["TorqueFeedForward"];
                        feedConstant = (FeedConstantT)Members["FeedConstant"];
                    }

                    #endregion

                    #region ILimitsT Members

                    /// <summary>
                    /// Each ILimitsT property returns its sub-group as that sub-group's interface
                    /// type, not as the concrete class.
                    /// </summary>
                    IPositionT ILimitsT.Position { get { return position; } }

                    IVelocityT ILimitsT.Velocity { get { return velocity; } }

                    IAccelerationT ILimitsT.Acceleration { get { return acceleration; } }

                    IForceT ILimitsT.Force { get { return force; } }

                    ICurrentT ILimitsT.Current { get { return current; } }

                    ITorqueT ILimitsT.Torque { get { return torque; } }

                    IVoltageT ILimitsT.Voltage { get { return voltage; } }

                    ITemperatureT ILimitsT.Temperature { get { return temperature; } }

                    IMassT ILimitsT.Mass { get { return mass; } }

                    ITimeT ILimitsT.Time { get { return time; } }

                    IJerkT ILimitsT.Jerk { get { return jerk; } }

                    IGainT ILimitsT.Gain { get { return gain; } }

                    IVelocityControlGainT ILimitsT.VelocityControlGain { get { return velocityControlGain; } }

                    ICanOpenNodeIdT ILimitsT.CanOpenNodeId { get { return canOpenNodeId; } }

                    INetworkPortT ILimitsT.NetworkPort { get { return networkPort; } }

                    IConnectionTimeoutT ILimitsT.ConnectionTimeout { get { return connectionTimeout; } }

                    IFollowingSetT ILimitsT.FollowingSet { get { return followingSet; } }

                    IRecordNumberT ILimitsT.RecordNumber { get { return recordNumber; } }

                    IWarningErrorT ILimitsT.WarningError { get { return warningError; } }

                    II2TLevelT ILimitsT.I2TLevel { get { return i2TLevel; } }

                    IOperationModeT ILimitsT.OperationMode { get { return operationMode; } }

                    ITorqueFeedForwardT ILimitsT.TorqueFeedForward { get { return torqueFeedForward; } }

                    IFeedConstantT ILimitsT.FeedConstant { get { return feedConstant; } }

                    /// <summary>
                    /// Returns this concrete limits group for callers that hold only ILimitsT.
                    /// </summary>
                    CmmoBaseT.RuntimeT.LimitsT ILimitsT.GetVar()
                    {
                        return this;
                    }

                    #endregion
                }

                #endregion
            }

            #endregion
        }

        #endregion
    }

    #endregion
}
