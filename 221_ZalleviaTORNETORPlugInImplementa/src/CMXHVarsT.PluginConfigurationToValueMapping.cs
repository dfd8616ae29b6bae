/*
 * Builds part of a nested tree of composite configuration variables: a version node with four
 * integer parts, a trace node with two path strings, a value-mapping node holding two numerator
 * and denominator pairs, and a data node that gathers project settings and seven sub-composites.
 * VersionT, TraceT, both feed-constant types, ValueMappingT and DataT share one lifecycle. The
 * named constructor creates the children, registers each with Add, sets DefaultSaveData and
 * finally sets Fixed. The copy constructors let the base class copy the children, then SetFields
 * looks each one up in Members by its registered name so the private fields point at the copy's
 * own children. Each child is exposed only through an explicit interface property, and GetVar
 * returns the concrete object behind an interface reference.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Parameter;
using Zallevia.Common;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.RecordTable;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
    {
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class PluginT : GenBaseComplexVar, IPluginT
            {
                public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
                {
                    /// <summary>
                    /// Version node made of four integer children. The strings passed to each
                    /// IntVar are also the keys SetFields uses, so renaming a child in the
                    /// constructor needs the same change there.
                    /// </summary>
                    public class VersionT : GenBaseComplexVar, IVersionT
                    {
                        /// <summary>
                        /// These fields are assigned directly by the named constructor, or by
                        /// SetFields in the copy constructors. In a new object they stay null until
                        /// one of those runs.
                        /// </summary>
                        private IntVar major;
                        private IntVar minor;
                        private IntVar patch;
                        private IntVar build;
                        /// <summary>
                        /// Each child is assigned to its field and registered in the same
                        /// expression, so the field and the Members entry are the same object from
                        /// the start.
                        /// </summary>
                        public VersionT(string name, VariantFactory varFactory)
                        : base(name)
                        {
                        				// The node itself is marked for default saving first. Each
                        				// child is marked after all four have been added, in an
                        				// order that differs from the Add order.
                        				DefaultSaveData = true;
                            this.Add(this.major = new IntVar("Major"));
                            this.Add(this.minor = new IntVar("Minor"));
                            this.Add(this.patch = new IntVar("Patch"));
                            this.Add(this.build = new IntVar("Build"));
                            minor.DefaultSaveData = true;
                            major.DefaultSaveData = true;
                            build.DefaultSaveData = true;
                            patch.DefaultSaveData = true;

                            // Set only after every child is registered and flagged. A new child
                            // belongs above this line so that it is in place before the node is
                            // fixed.
                            Fixed = true;
                        }
                        /// <summary>
                        /// The base constructor copies the children from source, but this object's
                        /// fields are still null. SetFields rebinds them, and the IVersionT
                        /// properties return null without it.
                        /// </summary>
                        public VersionT(VersionT source)
                        : base(source)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Same rebinding as the public copy constructor. beginInit and
                        /// excludeExpressions are passed to the base unchanged, and being protected
                        /// it is reachable only from this type or derived ones.
                        /// </summary>
                        protected VersionT(VersionT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Adds nothing to the base initialisation. Version-specific work with
                        /// calcFactory would go after the base call.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                         }
                        /// <summary>
                        /// Each lookup uses the exact name given at construction. If a member of
                        /// another type sits under that name, the cast throws InvalidCastException.
                        /// </summary>
                        private void SetFields()
                        {
                            major = (IntVar)Members["Major"];
                            minor = (IntVar)Members["Minor"];
                            patch = (IntVar)Members["Patch"];
                            build = (IntVar)Members["Build"];
                        }
                        /// <summary>
                        /// Explicit implementations: the four children can be read through an
                        /// IVersionT reference but not through a VersionT variable.
                        /// </summary>
                        IntVar IVersionT.Major { get { return major; } }
                        IntVar IVersionT.Minor { get { return minor; } }
                        IntVar IVersionT.Patch { get { return patch; } }
                        IntVar IVersionT.Build { get { return build; } }

                        /// <summary>
                        /// Returns the same instance, so a caller holding only IVersionT reaches
                        /// the concrete VersionT without a cast.
                        /// </summary>
                        VersionT IVersionT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Read-only view of a version node. Callers receive the IntVar objects
                    /// themselves, so they can change their values but cannot replace the children.
                    /// </summary>
                    public interface IVersionT 
                    {
                        IntVar Major {get;}
                        IntVar Minor {get;}
                        IntVar Patch {get;}
                        IntVar Build {get;}

                        VersionT GetVar();
                    }

                    /// <summary>
                    /// Init data whose constructor sets the base Value to the string "0" as the
                    /// starting value.
                    /// </summary>
                    public class RestartParameterTMemberInitData : ctSimpleData
                    {
                        public RestartParameterTMemberInitData()
                        {
                            base.Value = "0";
                        }
                    }

                    /// <summary>
                    /// Exposes restartParameter only through IConfigurationT. A ConfigurationT
                    /// variable has to be cast to the interface to reach it.
                    /// </summary>
                    RestartParametersT IConfigurationT.RestartParameter { get { return restartParameter; } }

                    /// <summary>
                    /// Returns this, giving IConfigurationT holders the concrete ConfigurationT.
                    /// </summary>
                    ConfigurationT IConfigurationT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// Trace node with two string paths. Unlike VersionT it also sets SaveMode, to
                /// SaveModes.sub, whereas DataT below uses SaveModes.root.
                /// </summary>
                public class TraceT : GenBaseComplexVar, ITraceT
                {
                    private StringVar dataPath;
                    private StringVar persistencePath;
                    /// <summary>
                    /// Registers DataPath before PersistencePath and then marks both for default
                    /// saving. Fixed is set last, as in the other nodes.
                    /// </summary>
                    public TraceT(string name, VariantFactory varFactory)
                    : base(name)
                    {
                    				DefaultSaveData = true;
                    				SaveMode = SaveModes.sub;
                        this.Add(this.dataPath = new StringVar("DataPath"));
                        this.Add(this.persistencePath = new StringVar("PersistencePath"));
                        persistencePath.DefaultSaveData = true;
                        dataPath.DefaultSaveData = true;

                        Fixed = true;
                    }
                    /// <summary>
                    /// After the base copies the two string children, SetFields rebinds the fields
                    /// so the ITraceT properties return the copy's children and not null.
                    /// </summary>
                    public TraceT(TraceT source)
                    : base(source)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Protected variant that forwards beginInit and excludeExpressions to the
                    /// base, then rebinds the fields.
                    /// </summary>
                    protected TraceT(TraceT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Only the base initialisation runs.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                     }
                    /// <summary>
                    /// The names must match those passed to the StringVar constructors above. A
                    /// child of another type under either name makes the cast throw.
                    /// </summary>
                    private void SetFields()
                    {
                        dataPath = (StringVar)Members["DataPath"];
                        persistencePath = (StringVar)Members["PersistencePath"];
                    }
                    /// <summary>
                    /// Visible only through ITraceT.
                    /// </summary>
                    StringVar ITraceT.DataPath { get { return dataPath; } }
                    StringVar ITraceT.PersistencePath { get { return persistencePath; } }

                    /// <summary>
                    /// Same instance, typed as the concrete TraceT.
                    /// </summary>
                    TraceT ITraceT.GetVar()
                    {
                        return this;
                    }
                }
                /// <summary>
                /// Value-mapping node with two children, FeedConstantM1 and FeedConstantM2. Each
                /// child owns its own numerator and denominator, so the pairs do not share state.
                /// </summary>
                public class ValueMappingT : GenBaseComplexVar, IValueMappingT
                {
                    /// <summary>
                    /// Same shape as FeedConstantM1T. The two are separate types so that
                    /// IFeedConstantM1T and IFeedConstantM2T can each return their own concrete
                    /// type from GetVar.
                    /// </summary>
                    public class FeedConstantM2T : GenBaseComplexVar, IFeedConstantM2T
                    {
                        /// <summary>
                        /// numerator is a composite built with the shared varFactory, while
                        /// denominator is a plain UIntVar.
                        /// </summary>
                        private TypeFeedConstantT numerator;
                        private UIntVar denominator;
                        /// <summary>
                        /// Only the denominator is given DefaultSaveData here. This constructor
                        /// never sets the flag on the numerator composite.
                        /// </summary>
                        public FeedConstantM2T(string name, VariantFactory varFactory)
                        : base(name)
                        {
                        				DefaultSaveData = true;
                            this.Add(this.numerator = new TypeFeedConstantT("Numerator", varFactory));
                            this.Add(this.denominator = new UIntVar("Denominator"));
                            denominator.DefaultSaveData = true;

                            Fixed = true;
                        }
                        /// <summary>
                        /// Rebinds numerator and denominator after the base has copied them.
                        /// Without this, both interface properties would return null on the copy.
                        /// </summary>
                        public FeedConstantM2T(FeedConstantM2T source)
                        : base(source)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Forwards beginInit and excludeExpressions unchanged before rebinding.
                        /// </summary>
                        protected FeedConstantM2T(FeedConstantM2T source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Nothing beyond the base initialisation.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }
                        /// <summary>
                        /// Numerator is cast back to TypeFeedConstantT. If a copy's Members hold
                        /// another type under that name, the cast fails here.
                        /// </summary>
                        private void SetFields()
                        {
                            numerator = (TypeFeedConstantT)Members["Numerator"];
                            denominator = (UIntVar)Members["Denominator"];
                        }
                        /// <summary>
                        /// Exposed only through IFeedConstantM2T.
                        /// </summary>
                        TypeFeedConstantT IFeedConstantM2T.Numerator { get { return numerator; } }
                        UIntVar IFeedConstantM2T.Denominator { get { return denominator; } }

                        /// <summary>
                        /// Same instance as the concrete FeedConstantM2T.
                        /// </summary>
                        FeedConstantM2T IFeedConstantM2T.GetVar()
                        {
                            return this;
                        }
                    }
                    /// <summary>
                    /// Matches FeedConstantM2T member for member. Any change to one pair's children
                    /// has to be repeated in the other, including its SetFields names.
                    /// </summary>
                    public class FeedConstantM1T : GenBaseComplexVar, IFeedConstantM1T
                    {
                        private TypeFeedConstantT numerator;
                        private UIntVar denominator;
                        /// <summary>
                        /// Builds the numerator with varFactory and registers it before the
                        /// denominator. Only the denominator gets DefaultSaveData here.
                        /// </summary>
                        public FeedConstantM1T(string name, VariantFactory varFactory)
                        : base(name)
                        {
                        				DefaultSaveData = true;
                            this.Add(this.numerator = new TypeFeedConstantT("Numerator", varFactory));
                            this.Add(this.denominator = new UIntVar("Denominator"));
                            denominator.DefaultSaveData = true;

                            Fixed = true;
                        }
                        /// <summary>
                        /// Rebinds the copied children so the IFeedConstantM1T properties refer to
                        /// this copy.
                        /// </summary>
                        public FeedConstantM1T(FeedConstantM1T source)
                        : base(source)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Protected copy path with the two flags passed through to the base.
                        /// </summary>
                        protected FeedConstantM1T(FeedConstantM1T source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Only the base initialisation runs.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }
                        /// <summary>
                        /// The lookup names match the constructor's Numerator and Denominator
                        /// strings.
                        /// </summary>
                        private void SetFields()
                        {
                            numerator = (TypeFeedConstantT)Members["Numerator"];
                            denominator = (UIntVar)Members["Denominator"];
                        }
                        /// <summary>
                        /// Exposed only through IFeedConstantM1T.
                        /// </summary>
                        TypeFeedConstantT IFeedConstantM1T.Numerator { get { return numerator; } }
                        UIntVar IFeedConstantM1T.Denominator { get { return denominator; } }

                        /// <summary>
                        /// Returns this as FeedConstantM1T.
                        /// </summary>
                        FeedConstantM1T IFeedConstantM1T.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Read-only view of the first pair. The numerator is typed as the composite,
                    /// not as a plain number.
                    /// </summary>
                    public interface IFeedConstantM1T 
                    {
                        TypeFeedConstantT Numerator {get;}
                        UIntVar Denominator {get;}

                        FeedConstantM1T GetVar();
                    }

                    /// <summary>
                    /// Read-only view of the second pair, identical to IFeedConstantM1T apart from
                    /// the GetVar return type.
                    /// </summary>
                    public interface IFeedConstantM2T 
                    {
                        TypeFeedConstantT Numerator {get;}
                        UIntVar Denominator {get;}

                        FeedConstantM2T GetVar();
                    }

                    /// <summary>
                    /// Rebound by SetFields in copies, like the fields of the nested pair types.
                    /// </summary>
                    private FeedConstantM1T feedConstantM1;
                    private FeedConstantM2T feedConstantM2;
                    /// <summary>
                    /// Passes varFactory on to both pairs, which use it for their numerators.
                    /// DefaultSaveData is set here only on this node, while each pair sets its own
                    /// flag in its constructor.
                    /// </summary>
                    public ValueMappingT(string name, VariantFactory varFactory)
                    : base(name)
                    {
                    				DefaultSaveData = true;
                        this.Add(this.feedConstantM1 = new FeedConstantM1T("FeedConstantM1", varFactory));
                        this.Add(this.feedConstantM2 = new FeedConstantM2T("FeedConstantM2", varFactory));

                        Fixed = true;
                    }
                    /// <summary>
                    /// After the base copies both pairs, SetFields rebinds the two fields to the
                    /// copied children.
                    /// </summary>
                    public ValueMappingT(ValueMappingT source)
                    : base(source)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Protected copy path with beginInit and excludeExpressions forwarded.
                    /// </summary>
                    protected ValueMappingT(ValueMappingT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// ValueMappingT declares no DoInit override, unlike the other composites here,
                    /// so the inherited DoInit runs unchanged. A cast failure here means a copied
                    /// child under one of these names has the wrong type.
                    /// </summary>
                    private void SetFields()
                    {
                        feedConstantM1 = (FeedConstantM1T)Members["FeedConstantM1"];
                        feedConstantM2 = (FeedConstantM2T)Members["FeedConstantM2"];
                    }
                    /// <summary>
                    /// The properties return the nested interface types, so callers reach the
                    /// concrete pairs through their GetVar.
                    /// </summary>
                    IFeedConstantM1T IValueMappingT.FeedConstantM1 { get { return feedConstantM1; } }
                    IFeedConstantM2T IValueMappingT.FeedConstantM2 { get { return feedConstantM2; } }

                    /// <summary>
                    /// Same instance as the concrete ValueMappingT.
                    /// </summary>
                    ValueMappingT IValueMappingT.GetVar()
                    {
                        return this;
                    }
                }



                /// <summary>
                /// Configuration view: ten boolean flags, the version node, a position list index
                /// and the restart parameter.
                /// </summary>
                public interface IConfigurationT 
                {
                    BoolVar SupressAutomaticDownloadWarning {get;}
                    BoolVar DeactivateValidator {get;}
                    BoolVar DeactivateTimeoutMonitoring {get;}
                    BoolVar Synchronized {get;}
                    BoolVar Uploading {get;}
                    BoolVar Syncing {get;}
                    BoolVar Importing {get;}
                    BoolVar Simulating {get;}
                    BoolVar AcknowledgeErrorLogin {get;}
                    BoolVar FirstConfiguration {get;}
                    /// <summary>
                    /// Typed as the nested interface, so code needing the concrete VersionT calls
                    /// GetVar on it.
                    /// </summary>
                    ConfigurationT.IVersionT Version {get;}
                    IntVar PositionListIndex {get;}
                    RestartParametersT RestartParameter {get;}

                    ConfigurationT GetVar();
                }

                /// <summary>
                /// Wizard view: one boolean plus controller, motor and axis sub-views, each typed
                /// as a nested interface.
                /// </summary>
                public interface IConfigurationWizardT 
                {
                    BoolVar CreateConfiguration {get;}
                    ConfigurationWizardT.IControllerT Controller {get;}
                    ConfigurationWizardT.IMotorT Motor {get;}
                    ConfigurationWizardT.IAxisT Axis {get;}

                    ConfigurationWizardT GetVar();
                }

                /// <summary>
                /// One enable flag per recorded quantity. Most come in pairs for M1 and M2 or for X
                /// and Y, followed by voltage and I2T flags.
                /// </summary>
                public interface IDynamicDataT 
                {
                    BoolVar EnableRecordNumber { get; }
                    BoolVar EnableTargetPositionM1 { get; }
                    BoolVar EnableTargetPositionM2 { get; }
                    BoolVar EnableTargetPositionX { get; }
                    BoolVar EnableTargetPositionY { get; }
                    BoolVar EnableActualPositionM1 { get; }
                    BoolVar EnableActualPositionM2 { get; }
                    BoolVar EnableActualPositionX { get; }
                    BoolVar EnableActualPositionY { get; }
                    BoolVar EnableTargetVelocityM1 { get; }
                    BoolVar EnableTargetVelocityM2 { get; }
                    BoolVar EnableActualVelocityM1 { get; }
                    BoolVar EnableActualVelocityM2 { get; }
                    BoolVar EnableTargetAccelerationM1 { get; }
                    BoolVar EnableTargetAccelerationM2 { get; }
                    BoolVar EnableActualAccelerationM1 { get; }
                    BoolVar EnableActualAccelerationM2 { get; }
                    BoolVar EnableMotorCurrentM1 { get; }
                    BoolVar EnableMotorCurrentM2 { get; }
                    BoolVar EnableContouringErrorM1 { get; }
                    BoolVar EnableContouringErrorM2 { get; }
                    BoolVar EnableKmCounterX { get; }
                    BoolVar EnableKmCounterY { get; }
                    BoolVar EnableIntermediateCircuitVoltage { get; }
                    BoolVar EnableLogicVoltage { get; }
                    BoolVar EnableI2TLevel { get; }

                    DynamicDataT GetVar();
                }

                /// <summary>
                /// Manual-move view: two position deltas, an increment and a velocity, each with
                /// its own limited type.
                /// </summary>
                public interface IManualMoveT 
                {
                    TypePositionXManualMoveLimitedT DeltaPosX {get;}
                    TypePositionYManualMoveLimitedT DeltaPosY {get;}
                    TypeIncrementManualMoveLimitedT Increment {get;}
                    TypeVelocityManualMoveLimitedT Velocity {get;}

                    ManualMoveT GetVar();
                }

                /// <summary>
                /// Status view: three booleans plus docking and motion sub-views.
                /// </summary>
                public interface IStatusT 
                {
                    BoolVar Online {get;}
                    BoolVar FirmwareOutdated {get;}
                    BoolVar DevelopersModeActive {get;}
                    StatusT.IDockingT Docking {get;}
                    StatusT.IMotionT Motion {get;}

                    StatusT GetVar();
                }

                /// <summary>
                /// Measurement view with Index and OldIndex side by side, plus accuracy, linear and
                /// rotative measurements and decimal places.
                /// </summary>
                public interface ISystemOfMeasurementsT 
                {
                    IntVar Index {get;}
                    IntVar Accuracy {get;}
                    IntVar OldIndex {get;}
                    LinearMeasurementsT Linear {get;}
                    RotativeMeasurementsT Rotative {get;}
                    SystemOfMeasurementsT.IDecimalPlacesT DecimalPlaces {get;}

                    SystemOfMeasurementsT GetVar();
                }

                /// <summary>
                /// Terminal view: communication objects, an index and sub-index pair, and two
                /// strings for the written value and the answer.
                /// </summary>
                public interface ITerminalT 
                {
                    TerminalT.ICommunicationObjectsT CommunicationObjects {get;}
                    IntVar Index {get;}
                    IntVar SubIndex {get;}
                    StringVar ValueWriteObject {get;}
                    StringVar ValueAnswer {get;}

                    TerminalT GetVar();
                }

                /// <summary>
                /// Read-only view of the trace node's two path strings.
                /// </summary>
                public interface ITraceT 
                {
                    StringVar DataPath {get;}
                    StringVar PersistencePath {get;}

                    TraceT GetVar();
                }

                /// <summary>
                /// Read-only view of the two feed-constant pairs.
                /// </summary>
                public interface IValueMappingT 
                {
                    ValueMappingT.IFeedConstantM1T FeedConstantM1 {get;}
                    ValueMappingT.IFeedConstantM2T FeedConstantM2 {get;}

                    ValueMappingT GetVar();
                }
            }
            public partial class DataT : GenBaseComplexVar, IDataT
            {
                public partial class ControllerT : GenBaseComplexVar, IControllerT
                {
                    /// <summary>
                    /// Controller sub-sections. They are declared here without being assigned, so a
                    /// constructor or SetFields of ControllerT has to fill them.
                    /// </summary>
                    private FieldbusT fieldbus;
                    private RecordTableT recordTable;
                    private JogModeT jogMode;
                    private MessagesT messages;
                    private ClosedLoopT closedLoop;
                    private ErrorManagementT errorManagement;
                }

                /// <summary>
                /// The DataT-qualified field types are reached through DataT. They are not
                /// PluginT.ConfigurationT or PluginT.TraceT defined above.
                /// </summary>
                private StringVar projectIdentifier;
                private BoolVar developersMode;
                private DataT.ConfigurationT configuration;
                private DataT.ApplicationDataT applicationData;
                private DataT.AxisT axis;
                private DataT.MotorT motor;
                private DataT.ControllerT controller;
                private DataT.TraceT trace;
                private DataT.IdentificationT identification;
                /// <summary>
                /// Root data node with SaveMode root. It registers two simple variables and then
                /// seven sub-composites in a fixed order, each sub-composite built with varFactory.
                /// </summary>
                public DataT(string name, VariantFactory varFactory)
                : base(name)
                {
                				DefaultSaveData = true;
                				SaveMode = SaveModes.root;
                    this.Add(this.projectIdentifier = new StringVar("ProjectIdentifier"));
                    this.Add(this.developersMode = new BoolVar("DevelopersMode"));
                    this.Add(this.configuration = new DataT.ConfigurationT("Configuration", varFactory));
                    this.Add(this.applicationData = new DataT.ApplicationDataT("ApplicationData", varFactory));
                    this.Add(this.axis = new DataT.AxisT("Axis", varFactory));
                    this.Add(this.motor = new DataT.MotorT("Motor", varFactory));
                    this.Add(this.controller = new DataT.ControllerT("Controller", varFactory));
                    this.Add(this.trace = new DataT.TraceT("Trace", varFactory));
                    this.Add(this.identification = new DataT.IdentificationT("Identification", varFactory));
                    // Only the two simple variables get DefaultSaveData here. None of the seven
                    // sub-composites is flagged by this constructor.
                    projectIdentifier.DefaultSaveData = true;
                    developersMode.DefaultSaveData = true;

                    Fixed = true;
                }
                /// <summary>
                /// After the base copies all nine children, SetFields rebinds every field. Without
                /// it the IDataT properties would return null on the copy.
                /// </summary>
                public DataT(DataT source)
                : base(source)
                {
                    SetFields();
                }
                /// <summary>
                /// Protected copy path passing beginInit and excludeExpressions to the base before
                /// rebinding.
                /// </summary>
                protected DataT(DataT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                /// <summary>
                /// Only the base initialisation runs.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                 }
                /// <summary>
                /// Nine lookups by the names used in the constructor. Each cast throws if the
                /// copied member under that name has a different type.
                /// </summary>
                private void SetFields()
                {
                    projectIdentifier = (StringVar)Members["ProjectIdentifier"];
                    developersMode = (BoolVar)Members["DevelopersMode"];
                    configuration = (DataT.ConfigurationT)Members["Configuration"];
                    applicationData = (DataT.ApplicationDataT)Members["ApplicationData"];
                    axis = (DataT.AxisT)Members["Axis"];
                    motor = (DataT.MotorT)Members["Motor"];
                    controller = (DataT.ControllerT)Members["Controller"];
                    trace = (DataT.TraceT)Members["Trace"];
                    identification = (DataT.IdentificationT)Members["Identification"];
                }
                /// <summary>
                /// Explicit IDataT members. The seven sub-composites are returned as their DataT
                /// interface types, not as the concrete classes.
                /// </summary>
                StringVar IDataT.ProjectIdentifier { get { return projectIdentifier; } }
                BoolVar IDataT.DevelopersMode { get { return developersMode; } }
                DataT.IConfigurationT IDataT.Configuration { get { return configuration; } }
                DataT.IApplicationDataT IDataT.ApplicationData { get { return applicationData; } }
                DataT.IAxisT IDataT.Axis { get { return axis; } }
                DataT.IMotorT IDataT.Motor { get { return motor; } }
                DataT.IControllerT IDataT.Controller { get { return controller; } }
                DataT.ITraceT IDataT.Trace { get { return trace; } }
                DataT.IIdentificationT IDataT.Identification { get { return identification; } }

                /// <summary>
                /// Returns this, giving IDataT holders the concrete DataT.
                /// </summary>
                DataT IDataT.GetVar()
                {
                    return this;
                }
            }
        }
    }
}
