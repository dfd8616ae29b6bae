/*
 * Builds part of a named variable tree for a drive's runtime data, chiefly the Limits node and,
 * for two of its children, their lower and upper bounds. Each complex node follows the same
 * pattern: its name-and-factory constructor creates the children, passes each to Add and keeps it
 * in a field, optionally gives bound children a default through SetValue, then sets Fixed. Its
 * copy constructors call the base constructor first and then SetFields, which looks each child up
 * in Members by the name used at creation. Every accessor is an explicit interface member that
 * returns a cached field, and GetVar hands back the concrete node.
 */
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Expressions;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.TORNETOR.PlugInImplementation.CMMOBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {


        public partial class CmmoBaseT : GenBaseComplexVar, EXCMVarsT.ICmmoBaseT
        {


            public partial class RuntimeT : GenBaseComplexVar, CmmoBaseT.IRuntimeT
            {
                /// <summary>
                /// Each member below implements IRuntimeT explicitly, so these values are reachable
                /// only through an IRuntimeT reference, never through a RuntimeT-typed variable;
                /// every getter returns its backing field unchanged, with no copying or
                /// computation.
                /// </summary>
                EXCMVarsT.TraceStatesT CmmoBaseT.IRuntimeT.TraceState
                {
                    get { return traceState; }
                }

                IBrakeT CmmoBaseT.IRuntimeT.Brake
                {
                    get { return brake; }
                }

                StringVar CmmoBaseT.IRuntimeT.ForceTorque
                {
                    get { return forceTorque; }
                }

                StringVar CmmoBaseT.IRuntimeT.ForceTorqueLowerCase
                {
                    get { return forceTorqueLowerCase; }
                }

                StringVar CmmoBaseT.IRuntimeT.ForceTorquePlural
                {
                    get { return forceTorquePlural; }
                }

                StringVar CmmoBaseT.IRuntimeT.AxisSwitch
                {
                    get { return axisSwitch; }
                }

                BoolVar CmmoBaseT.IRuntimeT.AxisInputsResetRunning
                {
                    get { return axisInputsResetRunning; }
                }

                EXCMVarsT.BusProtocolsT CmmoBaseT.IRuntimeT.TORNETORControlInterface
                {
                    get { return torneTorControlInterface; }
                }

                BoolVar CmmoBaseT.IRuntimeT.TORNETORControlLock
                {
                    get { return torneTorControlLock; }
                }

                BoolVar CmmoBaseT.IRuntimeT.CyclicTraceStarted
                {
                    get { return cyclicTraceStarted; }
                }

                IPrintT CmmoBaseT.IRuntimeT.Print
                {
                    get { return print; }
                }

                IConfigurationT CmmoBaseT.IRuntimeT.Configuration
                {
                    get { return configuration; }
                }

                INetworkSettingsT CmmoBaseT.IRuntimeT.NetworkSettings
                {
                    get { return networkSettings; }
                }

                ICanOpenSettingsT CmmoBaseT.IRuntimeT.CanOpenSettings
                {
                    get { return canOpenSettings; }
                }

                IProfiNetSettingsT CmmoBaseT.IRuntimeT.ProfiNetSettings
                {
                    get { return profiNetSettings; }
                }

                IIpConfigurationT CmmoBaseT.IRuntimeT.IpConfiguration
                {
                    get { return ipConfiguration; }
                }

                ILimitsT CmmoBaseT.IRuntimeT.Limits
                {
                    get { return limits; }
                }

                IMeasurementsT CmmoBaseT.IRuntimeT.Measurements
                {
                    get { return measurements; }
                }

                IRecordTableT CmmoBaseT.IRuntimeT.RecordTable
                {
                    get { return recordTable; }
                }

                ITestModeT CmmoBaseT.IRuntimeT.TestMode
                {
                    get { return testMode; }
                }

                IPermanentTraceT CmmoBaseT.IRuntimeT.PermanentTrace
                {
                    get { return permanentTrace; }
                }

                IFirmwareDownloadT CmmoBaseT.IRuntimeT.FirmwareDownload
                {
                    get { return firmwareDownload; }
                }

                /// <summary>
                /// Lets code that holds only the IRuntimeT interface recover the concrete RuntimeT;
                /// it returns this same object, so changes made through the result are changes to
                /// this node.
                /// </summary>
                RuntimeT CmmoBaseT.IRuntimeT.GetVar()
                {
                    return this;
                }

                public partial class LimitsT : GenBaseComplexVar, CmmoBaseT.RuntimeT.ILimitsT
                {
                    /// <summary>
                    /// Cached references to the twenty-three children of the Limits node. The
                    /// name-and-factory constructor fills them in as it adds each child, and the
                    /// copy constructors fill them from Members through SetFields, so accessors
                    /// never search Members.
                    /// </summary>
                    private PositionT position;
                    private VelocityT velocity;
                    private AccelerationT acceleration;
                    private ForceT force;
                    private CurrentT current;
                    private TorqueT torque;
                    private VoltageT voltage;
                    private TemperatureT temperature;
                    private MassT mass;
                    private TimeT time;
                    private SmoothingT smoothing;
                    private GainT gain;
                    private VelocityControlGainT velocityControlGain;
                    private CanOpenNodeIdT canOpenNodeId;
                    private NetworkPortT networkPort;
                    private ConnectionTimeoutT connectionTimeout;
                    private FollowingSetT followingSet;
                    private RecordNumberT recordNumber;
                    private WarningErrorT warningError;
                    private I2TLevelT i2TLevel;
                    private OperationModeT operationMode;
                    private TorqueFeedForwardT torqueFeedForward;
                    private FeedConstantT feedConstant;

                    /// <summary>
                    /// Creates every child with the shared varFactory and a fixed name; each
                    /// assignment inside Add stores the new child in its field in the same
                    /// expression. DefaultSaveData is set before the first child, and Fixed only
                    /// after the twenty-third, FeedConstant, has been added.
                    /// </summary>
                    public LimitsT(string name, VariantFactory varFactory) : base(name)
                    {
                        DefaultSaveData = true;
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
                        Add(smoothing = new SmoothingT("Smoothing", varFactory));
                        Add(gain = new GainT("Gain", varFactory));
                        Add(velocityControlGain = new VelocityControlGainT("VelocityControlGain", varFactory));
                        Add(canOpenNodeId = new CanOpenNodeIdT("CanOpenNodeId", varFactory));
                        Add(networkPort = new NetworkPortT("NetworkPort", varFactory));
                        Add(connectionTimeout = new ConnectionTimeoutT("ConnectionTimeout", varFactory));
                        Add(followingSet = new FollowingSetT("FollowingSet", varFactory));
                        Add(recordNumber = new RecordNumberT("RecordNumber", varFactory));
                        Add(warningError = new WarningErrorT("WarningError", varFactory));
                        Add(i2TLevel = new I2TLevelT("I2TLevel", varFactory));
                        Add(operationMode = new OperationModeT("OperationMode", varFactory));
                        Add(torqueFeedForward = new TorqueFeedForwardT("TorqueFeedForward", varFactory));
                        Add(feedConstant = new FeedConstantT("FeedConstant", varFactory));
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor: the base constructor receives source, and SetFields then
                    /// reads every cached field from this instance's own Members, so the fields
                    /// point at whatever the base placed in this node rather than at the source's
                    /// children.
                    /// </summary>
                    public LimitsT(LimitsT source) : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Protected copy variant that forwards beginInit and excludeExpressions
                    /// untouched to the base constructor; field recovery afterwards is the same
                    /// SetFields call as in the public copy constructor.
                    /// </summary>
                    protected LimitsT(LimitsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Each string key here must equal the name given to that child in the
                    /// name-and-factory constructor, for example "Position" in both places. If
                    /// Members returns an object of another type under a key, for instance
                    /// something other than a PositionT for "Position", the cast throws
                    /// InvalidCastException.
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
                        smoothing = (SmoothingT)Members["Smoothing"];
                        gain = (GainT)Members["Gain"];
                        velocityControlGain = (VelocityControlGainT)Members["VelocityControlGain"];
                        canOpenNodeId = (CanOpenNodeIdT)Members["CanOpenNodeId"];
                        networkPort = (NetworkPortT)Members["NetworkPort"];
                        connectionTimeout = (ConnectionTimeoutT)Members["ConnectionTimeout"];
                        followingSet = (FollowingSetT)Members["FollowingSet"];
                        recordNumber = (RecordNumberT)Members["RecordNumber"];
                        warningError = (WarningErrorT)Members["WarningError"];
                        i2TLevel = (I2TLevelT)Members["I2TLevel"];
                        operationMode = (OperationModeT)Members["OperationMode"];
                        torqueFeedForward = (TorqueFeedForwardT)Members["TorqueFeedForward"];
                        feedConstant = (FeedConstantT)Members["FeedConstant"];
                    }

                    /// <summary>
                    /// The explicit ILimitsT accessors hand out the cached children typed by their
                    /// interfaces, for example the PositionT field as IPositionT. Each getter is a
                    /// plain field read, so it reflects what the constructor or SetFields last
                    /// stored.
                    /// </summary>
                    IPositionT CmmoBaseT.RuntimeT.ILimitsT.Position
                    {
                        get { return position; }
                    }

                    IVelocityT CmmoBaseT.RuntimeT.ILimitsT.Velocity
                    {
                        get { return velocity; }
                    }

                    IAccelerationT CmmoBaseT.RuntimeT.ILimitsT.Acceleration
                    {
                        get { return acceleration; }
                    }

                    IForceT CmmoBaseT.RuntimeT.ILimitsT.Force
                    {
                        get { return force; }
                    }

                    ICurrentT CmmoBaseT.RuntimeT.ILimitsT.Current
                    {
                        get { return current; }
                    }

                    ITorqueT CmmoBaseT.RuntimeT.ILimitsT.Torque
                    {
                        get { return torque; }
                    }

                    IVoltageT CmmoBaseT.RuntimeT.ILimitsT.Voltage
                    {
                        get { return voltage; }
                    }

                    ITemperatureT CmmoBaseT.RuntimeT.ILimitsT.Temperature
                    {
                        get { return temperature; }
                    }

                    IMassT CmmoBaseT.RuntimeT.ILimitsT.Mass
                    {
                        get { return mass; }
                    }

                    ITimeT CmmoBaseT.RuntimeT.ILimitsT.Time
                    {
                        get { return time; }
                    }

                    ISmoothingT CmmoBaseT.RuntimeT.ILimitsT.Smoothing
                    {
                        get { return smoothing; }
                    }

                    IGainT CmmoBaseT.RuntimeT.ILimitsT.Gain
                    {
                        get { return gain; }
                    }

                    IVelocityControlGainT CmmoBaseT.RuntimeT.ILimitsT.VelocityControlGain
                    {
                        get { return velocityControlGain; }
                    }

                    ICanOpenNodeIdT CmmoBaseT.RuntimeT.ILimitsT.CanOpenNodeId
                    {
                        get { return canOpenNodeId; }
                    }

                    INetworkPortT CmmoBaseT.RuntimeT.ILimitsT.NetworkPort
                    {
                        get { return networkPort; }
                    }

                    IConnectionTimeoutT CmmoBaseT.RuntimeT.ILimitsT.ConnectionTimeout
                    {
                        get { return connectionTimeout; }
                    }

                    IFollowingSetT CmmoBaseT.RuntimeT.ILimitsT.FollowingSet
                    {
                        get { return followingSet; }
                    }

                    IRecordNumberT CmmoBaseT.RuntimeT.ILimitsT.RecordNumber
                    {
                        get { return recordNumber; }
                    }

                    IWarningErrorT CmmoBaseT.RuntimeT.ILimitsT.WarningError
                    {
                        get { return warningError; }
                    }

                    II2TLevelT CmmoBaseT.RuntimeT.ILimitsT.I2TLevel
                    {
                        get { return i2TLevel; }
                    }

                    IOperationModeT CmmoBaseT.RuntimeT.ILimitsT.OperationMode
                    {
                        get { return operationMode; }
                    }

                    ITorqueFeedForwardT CmmoBaseT.RuntimeT.ILimitsT.TorqueFeedForward
                    {
                        get { return torqueFeedForward; }
                    }

                    IFeedConstantT CmmoBaseT.RuntimeT.ILimitsT.FeedConstant
                    {
                        get { return feedConstant; }
                    }

                    /// <summary>
                    /// Returns this node as its concrete LimitsT type to callers that hold only
                    /// ILimitsT; no new object is created.
                    /// </summary>
                    LimitsT CmmoBaseT.RuntimeT.ILimitsT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// Node with exactly two children, Minimum and Maximum. Both are typed
                    /// TypeI2TLevelT, the same bound type used by the I2TLevel node further down.
                    /// </summary>
                    public class OperationModeT : GenBaseComplexVar, LimitsT.IOperationModeT
                    {

                        /// <summary>
                        /// Cached bound children; they refer to the objects stored in Members under
                        /// "Minimum" and "Maximum".
                        /// </summary>
                        private TypeI2TLevelT minimum;
                        private TypeI2TLevelT maximum;

                        /// <summary>
                        /// Both bounds are added first and only then given defaults, so SetValue
                        /// acts on children already attached to this node. Values are passed as
                        /// text with a null second argument: Maximum gets "6" and Minimum "-4", so
                        /// a new node starts with bounds -4 and 6. Fixed is set after both.
                        /// </summary>
                        public OperationModeT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;
                            Add(minimum = new TypeI2TLevelT("Minimum", varFactory));
                            Add(maximum = new TypeI2TLevelT("Maximum", varFactory));
                            maximum.SetValue("6", null);
                            minimum.SetValue("-4", null);
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor; SetFields re-reads the two bounds from this instance's
                        /// Members after the base constructor runs.
                        /// </summary>
                        public OperationModeT(OperationModeT source) : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected copy variant passing beginInit and excludeExpressions to the
                        /// base, then recovering the fields the same way.
                        /// </summary>
                        protected OperationModeT(OperationModeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Only forwards to the base initialisation with the same calculator
                        /// factory; this node adds no steps of its own.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Keys "Minimum" and "Maximum" must match the names used in the
                        /// constructor, and each object must be a TypeI2TLevelT or the cast throws.
                        /// </summary>
                        private void SetFields()
                        {
                            minimum = (TypeI2TLevelT)Members["Minimum"];
                            maximum = (TypeI2TLevelT)Members["Maximum"];
                        }

                        /// <summary>
                        /// Explicit accessors return the concrete TypeI2TLevelT bounds directly
                        /// rather than an interface.
                        /// </summary>
                        TypeI2TLevelT LimitsT.IOperationModeT.Minimum
                        {
                            get { return minimum; }
                        }

                        TypeI2TLevelT LimitsT.IOperationModeT.Maximum
                        {
                            get { return maximum; }
                        }

                        /// <summary>
                        /// Gives ILimitsT.IOperationModeT holders the concrete node; this is the
                        /// same instance.
                        /// </summary>
                        OperationModeT LimitsT.IOperationModeT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Current bounds node with three children: its own Minimum and Maximum, plus a
                    /// nested Trace node that carries a second, independent pair of current bounds.
                    /// </summary>
                    public class CurrentT : GenBaseComplexVar, LimitsT.ICurrentT
                    {

                        /// <summary>
                        /// Nested node holding only a Minimum and Maximum of type TypeCurrentT,
                        /// built the same way as the outer current bounds.
                        /// </summary>
                        public class TraceT : GenBaseComplexVar, LimitsT.CurrentT.ITraceT
                        {

                            /// <summary>
                            /// Cached bound children, filled by the constructor or by SetFields.
                            /// </summary>
                            private TypeCurrentT minimum;
                            private TypeCurrentT maximum;

                            /// <summary>
                            /// Adds both bounds, then sets their defaults, then Fixed, in the same
                            /// order as the outer CurrentT.
                            /// </summary>
                            public TraceT(string name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;
                                Add(minimum = new TypeCurrentT("Minimum", varFactory));
                                Add(maximum = new TypeCurrentT("Maximum", varFactory));
                                // 2147483647 is the largest 32-bit signed integer, written here
                                // with a decimal point; the minimum is its negation, -2147483647,
                                // not -2147483648, so the default range is symmetric around zero.
                                maximum.SetValue("2147483647.0", null);
                                minimum.SetValue("-2147483647.0", null);
                                Fixed = true;
                            }

                            /// <summary>
                            /// Copy constructor; after the base runs, SetFields takes both bounds
                            /// from this instance's Members.
                            /// </summary>
                            public TraceT(TraceT source) : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Protected copy variant forwarding beginInit and excludeExpressions;
                            /// fields are recovered by SetFields as in the public copy.
                            /// </summary>
                            protected TraceT(TraceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Only forwards to the base initialisation; the trace node adds
                            /// nothing of its own.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// Looks up "Minimum" and "Maximum", which must match the constructor's
                            /// names and hold TypeCurrentT objects, or the cast throws.
                            /// </summary>
                            private void SetFields()
                            {
                                minimum = (TypeCurrentT)Members["Minimum"];
                                maximum = (TypeCurrentT)Members["Maximum"];
                            }

                            /// <summary>
                            /// Explicit ITraceT accessors returning the concrete TypeCurrentT
                            /// bounds.
                            /// </summary>
                            TypeCurrentT LimitsT.CurrentT.ITraceT.Minimum
                            {
                                get { return minimum; }
                            }

                            TypeCurrentT LimitsT.CurrentT.ITraceT.Maximum
                            {
                                get { return maximum; }
                            }

                            /// <summary>
                            /// Returns the same TraceT instance for callers holding only ITraceT.
                            /// </summary>
                            TraceT LimitsT.CurrentT.ITraceT.GetVar()
                            {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Contract the outer CurrentT exposes for its Trace child: the two bounds
                        /// plus GetVar to reach the concrete TraceT.
                        /// </summary>
                        public interface ITraceT
                        {
                            TypeCurrentT Minimum { get; }

                            TypeCurrentT Maximum { get; }

                            TraceT GetVar();
                        }

                        /// <summary>
                        /// Cached children of the current node: its own two bounds and the nested
                        /// Trace node.
                        /// </summary>
                        private TypeCurrentT minimum;
                        private TypeCurrentT maximum;
                        private TraceT trace;

                        /// <summary>
                        /// Trace is added third, after both outer bounds, and before any default is
                        /// set. The outer bounds receive the same default strings as the trace
                        /// bounds, but they are separate TypeCurrentT objects, so changing one pair
                        /// leaves the other unchanged.
                        /// </summary>
                        public CurrentT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;
                            Add(minimum = new TypeCurrentT("Minimum", varFactory));
                            Add(maximum = new TypeCurrentT("Maximum", varFactory));
                            Add(trace = new TraceT("Trace", varFactory));
                            maximum.SetValue("2147483647.0", null);
                            minimum.SetValue("-2147483647.0", null);
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor; SetFields recovers all three children, including
                        /// Trace, from this instance's Members.
                        /// </summary>
                        public CurrentT(CurrentT source) : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected copy variant forwarding beginInit and excludeExpressions to
                        /// the base before SetFields.
                        /// </summary>
                        protected CurrentT(CurrentT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Only forwards to the base initialisation with the given calculator
                        /// factory.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Three keys must match the constructor names: "Minimum", "Maximum" and
                        /// "Trace". The last must hold a TraceT, or the cast throws.
                        /// </summary>
                        private void SetFields()
                        {
                            minimum = (TypeCurrentT)Members["Minimum"];
                            maximum = (TypeCurrentT)Members["Maximum"];
                            trace = (TraceT)Members["Trace"];
                        }

                        /// <summary>
                        /// Explicit ICurrentT accessors; the bounds come back as concrete
                        /// TypeCurrentT objects.
                        /// </summary>
                        TypeCurrentT LimitsT.ICurrentT.Minimum
                        {
                            get { return minimum; }
                        }

                        TypeCurrentT LimitsT.ICurrentT.Maximum
                        {
                            get { return maximum; }
                        }

                        /// <summary>
                        /// The trace child is returned through its ITraceT interface, so callers
                        /// reach the concrete TraceT only through its own GetVar.
                        /// </summary>
                        ITraceT LimitsT.ICurrentT.Trace
                        {
                            get { return trace; }
                        }

                        /// <summary>
                        /// Returns this same CurrentT to callers holding only ICurrentT.
                        /// </summary>
                        CurrentT LimitsT.ICurrentT.GetVar()
                        {
                            return this;
                        }
                    }

                    public partial class I2TLevelT : GenBaseComplexVar, LimitsT.II2TLevelT
                    {

                        /// <summary>
                        /// Bound fields of the I2TLevel node, typed TypeI2TLevelT like the
                        /// OperationMode bounds, and held under the same field names, minimum and
                        /// maximum.
                        /// </summary>
                        private TypeI2TLevelT minimum;
                        private TypeI2TLevelT maximum;
                    }
                }
            }
        }
    }
}
