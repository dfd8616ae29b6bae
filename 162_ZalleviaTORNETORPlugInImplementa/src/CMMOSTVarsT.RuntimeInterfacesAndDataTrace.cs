/*
 * Declares typed interfaces for the runtime sub-groups inside the variable tree, and builds the
 * Data branch down to its trace configuration, channels and trigger. Each complex variable's
 * name-and-factory constructor creates its children, registers them with Add and caches each one
 * in a field in the same step. Children are exposed only through explicit interface properties,
 * and GetVar returns the concrete object. Copy constructors let the base class copy the members,
 * then SetFields reads each field back from Members by its name string, so the names used in Add
 * and in SetFields must stay identical.
 */
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Properties;
using Zallevia.Common;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
    {

        #region Variable tree

        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
            {
                /// <summary>
                /// Read-only view of the runtime limits group. Each property returns the interface
                /// of one nested limit type declared under LimitsT, from position and velocity
                /// through network and record settings to feed constant.
                /// </summary>
                public interface ILimitsT
                {
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT Position { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.IVelocityT Velocity { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.IAccelerationT Acceleration { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.IForceT Force { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.ICurrentT Current { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.ITorqueT Torque { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.IVoltageT Voltage { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.ITemperatureT Temperature { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.IMassT Mass { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.ITimeT Time { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.ISmoothingT Smoothing { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.IGainT Gain { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.IVelocityControlGainT VelocityControlGain { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.ICanOpenNodeIdT CanOpenNodeId { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.INetworkPortT NetworkPort { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.IConnectionTimeoutT ConnectionTimeout { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.IFollowingSetT FollowingSet { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.IRecordNumberT RecordNumber { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.IWarningErrorT WarningError { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.II2TLevelT I2TLevel { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.IOperationModeT OperationMode { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.ITorqueFeedForwardT TorqueFeedForward { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT.IFeedConstantT FeedConstant { get;}
                    /// <summary>
                    /// GetVar leads from the interface back to the concrete variable class, so a
                    /// caller holding only the interface can still reach the full variable object.
                    /// Every interface in this file ends with the same member, and the
                    /// implementations shown here return this.
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.LimitsT GetVar();
                }

                /// <summary>
                /// Measurement group, exposing a single double value beside its GetVar.
                /// </summary>
                public interface IMeasurementsT
                {
                    DoubleVar UsableStroke { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.MeasurementsT GetVar();
                }

                /// <summary>
                /// Permanent trace group, which holds only the controller temperature as a double
                /// value.
                /// </summary>
                public interface IPermanentTraceT
                {
                    DoubleVar ControllerTemperature { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.PermanentTraceT GetVar();
                }

                /// <summary>
                /// Print group, mixing boolean flags, string values and two nested sub-groups,
                /// ProfiNet and FHPPPlus, whose interfaces are declared under PrintT.
                /// </summary>
                public interface IPrintT
                {
                    BoolVar IsUserDefinedAxis { get;}
                    BoolVar IsAxisMotorUnit { get;}
                    StringVar InternalGear { get;}
                    StringVar ExternalGear { get;}
                    StringVar MountingKitDescription { get;}
                    StringVar DOUT6Name { get;}
                    StringVar DOUT7Name { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.IProfiNetT ProfiNet { get;}
                    StringVar ExponentPosition { get;}
                    StringVar ExponentVelocity { get;}
                    StringVar ExponentAcceleration { get;}
                    StringVar ExponentSmoothing { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT.IFHPPPlusT FHPPPlus { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.PrintT GetVar();
                }

                /// <summary>
                /// Network settings. The device name and the three MAC addresses are held as
                /// strings, while the IP address, subnet mask and default gateway are LongVar
                /// values rather than text.
                /// </summary>
                public interface IProfiNetSettingsT
                {
                    StringVar DeviceName { get;}
                    StringVar MacAddressBusNode { get;}
                    StringVar MacAddressPort1 { get;}
                    StringVar MacAddressPort2 { get;}
                    LongVar IpAddress { get;}
                    LongVar SubnetMask { get;}
                    LongVar DefaultGateway { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.ProfiNetSettingsT GetVar();
                }

                /// <summary>
                /// Record table state. DownloadRecord is typed by the unqualified IRecordT, and
                /// DownloadSubIndex is a separate integer beside it, while scroll position and
                /// selection are nested groups under RecordTableT.
                /// </summary>
                public interface IRecordTableT
                {
                    IRecordT DownloadRecord { get;}
                    IntVar DownloadSubIndex { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.RecordTableT.IScrollPositionT ScrollPosition { get;}
                    BoolVar Selected { get;}
                    BoolVar SetMessagesSelected { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.RecordTableT.ISelectionT Selection { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.RecordTableT GetVar();
                }

                /// <summary>
                /// TestModeData reuses the test-mode data type declared on the DrivesVarsT base
                /// class. The remaining members are an index and several boolean flags kept for
                /// this device's test mode.
                /// </summary>
                public interface ITestModeT
                {
                    DrivesVarsT.ITestModeUserControlDataT TestModeData { get;}
                    IntVar CurrentPositionIndex { get;}
                    BoolVar TestModeStarted { get;}
                    BoolVar ButtonAddEnabled { get;}
                    BoolVar ButtonSequenceEnabled { get;}
                    BoolVar PositionSetFinished { get;}
                    CMMOSTVarsT.CmmoBaseT.RuntimeT.TestModeT GetVar();
                }
            }
            public partial class DataT : GenBaseComplexVar, IDataT
            {
                /// <summary>
                /// Field shortcuts to children that also live in Members. A copy constructor does
                /// not run the assignments in the other constructor, so these stay null until
                /// SetFields rebinds them.
                /// </summary>
                StringVar projectIdentifier;
                DataT.ConfigurationT configuration;
                DataT.ApplicationDataT applicationData;
                DataT.AxisT axis;
                DataT.MotorT motor;
                DataT.ControllerT controller;
                DataT.TraceT trace;
                DataT.IdentificationT identification;

                /// <summary>
                /// Builds the whole Data subtree. Every child group receives the same varFactory,
                /// which the nested constructors pass on to their own children in turn.
                /// </summary>
                public DataT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // The group itself is flagged with DefaultSaveData but given
                    // SaveModes.DontSaveMembers. The project identifier then gets its own
                    // DefaultSaveData flag further down, separate from the group's setting.
                    DefaultSaveData = true;
                    SaveMode = SaveModes.DontSaveMembers;
                    // Assigning inside the Add call makes the field and the registered member the
                    // same object. The name string given here is the key that SetFields later
                    // looks up.
                    Add(projectIdentifier = new StringVar("ProjectIdentifier"));
                    Add(configuration = new DataT.ConfigurationT("Configuration", varFactory));
                    Add(applicationData = new DataT.ApplicationDataT("ApplicationData", varFactory));
                    Add(axis = new DataT.AxisT("Axis", varFactory));
                    Add(motor = new DataT.MotorT("Motor", varFactory));
                    Add(controller = new DataT.ControllerT("Controller", varFactory));
                    Add(trace = new DataT.TraceT("Trace", varFactory));
                    Add(identification = new DataT.IdentificationT("Identification", varFactory));
                    projectIdentifier.DefaultSaveData = true;
                    // Fixed is set only after the last Add, so it is applied once the complete
                    // member list has been built.
                    this.Fixed = true;
                }
                /// <summary>
                /// Public copy constructor. The base constructor copies the members, and SetFields
                /// then points the cached fields at those copies instead of leaving them null.
                /// </summary>
                public DataT(DataT source)
                    : base(source)
                {
                    SetFields();
                }
                /// <summary>
                /// Protected copy variant. It passes beginInit and excludeExpressions to the base
                /// unchanged and rebinds the fields the same way as the public copy constructor.
                /// </summary>
                protected DataT(DataT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                /// <summary>
                /// Calls the base initialisation with the same calculator factory and adds no step
                /// of its own.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }
                /// <summary>
                /// Each lookup uses the same string as the matching Add in the constructor and
                /// casts to the type created there. Renaming a member in only one place breaks
                /// copying. If a member's type changes, the cast here throws InvalidCastException.
                /// </summary>
                void SetFields()
                {
                    projectIdentifier = (StringVar)Members["ProjectIdentifier"];
                    configuration = (DataT.ConfigurationT)Members["Configuration"];
                    applicationData = (DataT.ApplicationDataT)Members["ApplicationData"];
                    axis = (DataT.AxisT)Members["Axis"];
                    motor = (DataT.MotorT)Members["Motor"];
                    controller = (DataT.ControllerT)Members["Controller"];
                    trace = (DataT.TraceT)Members["Trace"];
                    identification = (DataT.IdentificationT)Members["Identification"];
                }
                /// <summary>
                /// The children are reachable only through IDataT, because each property is an
                /// explicit interface implementation that simply returns the cached field.
                /// </summary>
                StringVar CMMOSTVarsT.CmmoBaseT.IDataT.ProjectIdentifier
                {
                    get { return projectIdentifier; }
                }
                DataT.IConfigurationT CMMOSTVarsT.CmmoBaseT.IDataT.Configuration
                {
                    get { return configuration; }
                }
                DataT.IApplicationDataT CMMOSTVarsT.CmmoBaseT.IDataT.ApplicationData
                {
                    get { return applicationData; }
                }
                DataT.IAxisT CMMOSTVarsT.CmmoBaseT.IDataT.Axis
                {
                    get { return axis; }
                }
                DataT.IMotorT CMMOSTVarsT.CmmoBaseT.IDataT.Motor
                {
                    get { return motor; }
                }
                DataT.IControllerT CMMOSTVarsT.CmmoBaseT.IDataT.Controller
                {
                    get { return controller; }
                }
                DataT.ITraceT CMMOSTVarsT.CmmoBaseT.IDataT.Trace
                {
                    get { return trace; }
                }
                DataT.IIdentificationT CMMOSTVarsT.CmmoBaseT.IDataT.Identification
                {
                    get { return identification; }
                }
                /// <summary>
                /// Returns this same instance, not a copy, so changes made through the result
                /// affect this tree.
                /// </summary>
                DataT CMMOSTVarsT.CmmoBaseT.IDataT.GetVar()
                {
                    return this;
                }


                public partial class TraceT : GenBaseComplexVar, ITraceT
                {
                    DataT.TraceT.ConfigurationT configuration;

                    /// <summary>
                    /// The trace group holds a single child, its configuration, created with the
                    /// factory passed in.
                    /// </summary>
                    public TraceT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(configuration = new DataT.TraceT.ConfigurationT("Configuration", varFactory));
                        this.Fixed = true;
                    }
                    /// <summary>
                    /// Copies through the base class, then rebinds the one cached configuration
                    /// field with SetFields.
                    /// </summary>
                    public TraceT(TraceT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    protected TraceT(TraceT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    void SetFields()
                    {
                        // The lookup key must match the name "Configuration" used by Add in the
                        // constructor.
                        configuration = (DataT.TraceT.ConfigurationT)Members["Configuration"];
                    }
                    /// <summary>
                    /// Exposed only through ITraceT, the same pattern DataT uses.
                    /// </summary>
                    TraceT.IConfigurationT CMMOSTVarsT.CmmoBaseT.DataT.ITraceT.Configuration
                    {
                        get { return configuration; }
                    }
                    TraceT CMMOSTVarsT.CmmoBaseT.DataT.ITraceT.GetVar()
                    {
                        return this;
                    }

                    public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
                    {
                        DataT.TraceT.ConfigurationT.ChannelT channel;
                        DataT.TraceT.ConfigurationT.TraceSettingsT traceSettings;
                        DataT.TraceT.ConfigurationT.TriggerT trigger;
                        TraceDisplayModeT displayMode;
                        BoolVar traceActive;

                        /// <summary>
                        /// Builds channels, trace settings, trigger, display mode and the
                        /// TraceActive flag. Display mode is created as TraceDisplayModeT rather
                        /// than as a nested type of this class.
                        /// </summary>
                        public ConfigurationT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(channel = new DataT.TraceT.ConfigurationT.ChannelT("Channel", varFactory));
                            Add(traceSettings = new DataT.TraceT.ConfigurationT.TraceSettingsT("TraceSettings", varFactory));
                            Add(trigger = new DataT.TraceT.ConfigurationT.TriggerT("Trigger", varFactory));
                            Add(displayMode = new TraceDisplayModeT("DisplayMode", varFactory));
                            Add(traceActive = new BoolVar("TraceActive"));
                            // TraceActive is the only leaf here that gets its own save flags.
                            // DefaultSaveData is set, and SaveMode is explicitly set to the
                            // default value of Variable.SaveModes.
                            traceActive.DefaultSaveData = true;
                            traceActive.SaveMode = default(Variable.SaveModes);
                            // Fixed comes after the five Add calls, so it is applied once all
                            // members of the configuration are present.
                            this.Fixed = true;
                        }
                        public ConfigurationT(ConfigurationT source)
                            : base(source)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Protected copy variant. Like the public copy constructor, it must call
                        /// SetFields, or all five cached fields would stay null.
                        /// </summary>
                        protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Delegates to the base initialisation without adding anything.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }
                        /// <summary>
                        /// The five keys and casts mirror the five Add calls in the constructor one
                        /// for one. Any new member needs both a matching Add and a matching line
                        /// here.
                        /// </summary>
                        void SetFields()
                        {
                            channel = (DataT.TraceT.ConfigurationT.ChannelT)Members["Channel"];
                            traceSettings = (DataT.TraceT.ConfigurationT.TraceSettingsT)Members["TraceSettings"];
                            trigger = (DataT.TraceT.ConfigurationT.TriggerT)Members["Trigger"];
                            displayMode = (TraceDisplayModeT)Members["DisplayMode"];
                            traceActive = (BoolVar)Members["TraceActive"];
                        }
                        ConfigurationT.IChannelT CMMOSTVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.Channel
                        {
                            get { return channel; }
                        }
                        ConfigurationT.ITraceSettingsT CMMOSTVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.TraceSettings
                        {
                            get { return traceSettings; }
                        }
                        ConfigurationT.ITriggerT CMMOSTVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.Trigger
                        {
                            get { return trigger; }
                        }
                        TraceDisplayModeT CMMOSTVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.DisplayMode
                        {
                            get { return displayMode; }
                        }
                        BoolVar CMMOSTVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.TraceActive
                        {
                            get { return traceActive; }
                        }
                        /// <summary>
                        /// Returns this same instance behind the IConfigurationT interface.
                        /// </summary>
                        ConfigurationT CMMOSTVarsT.CmmoBaseT.DataT.TraceT.IConfigurationT.GetVar()
                        {
                            return this;
                        }

                        /// <summary>
                        /// Array of trace channels. The base constructor receives a TraceChannelT
                        /// named "Item" as its template member.
                        /// </summary>
                        public class ChannelT : GenBaseArrayVar, IChannelT
                        {
                            public ChannelT(string name, VariantFactory varFactory)
                                : base(name, new TraceChannelT("Item", varFactory))
                            {
                                DefaultSaveData = true;
                                // BeginInit is called on the template member, which is not among
                                // the four channels added after it.
                                TemplateMember.BeginInit();
                                // Exactly four channels are created, named Item0 to Item3. A
                                // freshly built ChannelT therefore has Count 4 and valid indices 0
                                // to 3.
                                Add(new TraceChannelT("Item0", varFactory));
                                Add(new TraceChannelT("Item1", varFactory));
                                Add(new TraceChannelT("Item2", varFactory));
                                Add(new TraceChannelT("Item3", varFactory));
                            }
                            /// <summary>
                            /// No fields are cached here, so neither copy constructor needs
                            /// SetFields. The indexer reads Members on every call.
                            /// </summary>
                            public ChannelT(ChannelT source)
                                : base(source)
                            {
                            }
                            protected ChannelT(ChannelT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                            }
                            /// <summary>
                            /// The member at index i is cast to ITraceChannelT on each access. For
                            /// example, this[2] returns the member named Item2 in a freshly built
                            /// array.
                            /// </summary>
                            ITraceChannelT CMMOSTVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.IChannelT.this[int i]
                            {
                                get { return (ITraceChannelT)Members[i]; }
                            }
                            /// <summary>
                            /// Returns the live Count, not a fixed 4, so the result follows any
                            /// members added to or removed from the array.
                            /// </summary>
                            int CMMOSTVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.IChannelT.GetCount()
                            {
                                return Count;
                            }
                            ChannelT CMMOSTVarsT.CmmoBaseT.DataT.TraceT.ConfigurationT.IChannelT.GetVar()
                            {
                                return this;
                            }
                        }

                        public partial class TriggerT : GenBaseComplexVar, ITriggerT
                        {
                            /// <summary>
                            /// Trigger settings: the data type to watch, digital and numeric data
                            /// selections, a threshold, the edge and the mode. Apart from the
                            /// threshold, each is an enum-style variable built from varFactory.
                            /// </summary>
                            TraceDataTypesT dataType;
                            TraceDigitalDataT digitalData;
                            TraceNumericDataT numericData;
                            DoubleVar threshold;
                            TraceTriggerEdgesT edge;
                            TraceTriggerModesT mode;

                            public TriggerT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;
                                Add(dataType = new TraceDataTypesT("DataType", varFactory));
                                Add(digitalData = new TraceDigitalDataT("DigitalData", varFactory));
                                Add(numericData = new TraceNumericDataT("NumericData", varFactory));
                                Add(threshold = new DoubleVar("Threshold"));
                                Add(edge = new TraceTriggerEdgesT("Edge", varFactory));
                                Add(mode = new TraceTriggerModesT("Mode", varFactory));
                                // The threshold is the only leaf in the trigger given
                                // DefaultSaveData directly. The other members rely on their own
                                // types' defaults.
                                threshold.DefaultSaveData = true;
                                // Fixed is applied after all six members have been added.
                                this.Fixed = true;
                            }
                            /// <summary>
                            /// Copies through the base class, then SetFields rebinds the six
                            /// trigger fields to the copied members.
                            /// </summary>
                            public TriggerT(TriggerT source)
                                : base(source)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// Protected copy variant that forwards both flags to the base and
                            /// rebinds the fields in the same way.
                            /// </summary>
                            protected TriggerT(TriggerT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
