/*
 * Defines nested configuration-variable trees for a drive plug-in: a trace channel, the closed
 * loop control groups, and the CmmoBase root with its Data branch. Every complex type follows one
 * pattern: the name constructor creates child variables, registers them with Add under fixed
 * names, turns on DefaultSaveData and then sets Fixed. The copy constructors let the base class
 * copy the children, and SetFields then re-binds the typed fields by looking those same names up
 * in Members. Children are reachable only through explicit interface properties. TraceChannelT's
 * DoInit attaches validators whose conditions read values along CmmoBase.Data paths such as Motor,
 * Configuration and Axis.
 */
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        /// <summary>
        /// One trace channel made of three children: DataType, DigitalData and NumericData. The
        /// validators added in DoInit use DataType, read as {parent.DataType}, to decide which of
        /// the two data members is checked. The value 0 selects NumericData and the value 1 selects
        /// DigitalData.
        /// </summary>
        public class TraceChannelT : GenBaseComplexVar, ITraceChannelT
        {
            /// <summary>
            /// These three fields mirror the entries stored in Members. The name constructor
            /// assigns them inline with Add, and the copy constructors assign them through
            /// SetFields, so every constructor path leaves them set.
            /// </summary>
            TraceDataTypesT dataType;
            TraceDigitalDataT digitalData;
            TraceNumericDataT numericData;

            /// <summary>
            /// Builds a fresh channel. The member names passed here are the keys SetFields and the
            /// validators' {parent.DataType} reference depend on, so renaming one means updating
            /// those places too.
            /// </summary>
            public TraceChannelT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Set before the children are added, so the channel node is marked for saving by
                // default.
                DefaultSaveData = true;

                // Each child is stored in its field and registered in Members in the same
                // expression, so the field and the member entry start out as the same object.
                Add(dataType = new TraceDataTypesT("DataType", varFactory));
                Add(digitalData = new TraceDigitalDataT("DigitalData", varFactory));
                Add(numericData = new TraceNumericDataT("NumericData", varFactory));

                // Set only after all three members are added, so the member set is complete before
                // the node is fixed.
                Fixed = true;
            }

            /// <summary>
            /// Copy constructor. The base copies the member tree, and SetFields then points the
            /// fields at the copied members rather than at the source's members.
            /// </summary>
            public TraceChannelT(TraceChannelT source)
                : base(source)
            {
                SetFields();
            }
            /// <summary>
            /// Copy variant that forwards the initialization flag and the expression-exclusion flag
            /// to the base copy, then re-binds the fields the same way as the public copy
            /// constructor.
            /// </summary>
            protected TraceChannelT(TraceChannelT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>
            /// Post-initialization operations once all
            /// variables have been defined.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base initialization runs first, before any validator on this channel is
                // attached.
                base.DoInit(calcFactory);

                // Under a condition that reads this channel's DataType (0) together with
                // CmmoBase.Data.Motor.Operation.OperationMode (1), the NumericData value is
                // checked against seven listed values, all joined by &. Every validator here
                // reports the same error key, ErrorProvider_ValidTraceConfiguration. To change
                // which values are excluded, edit this list; the constant table is not explained
                // in the code.
                numericData.AddValidator(new Validator("{this} != 0x1003800 & {this} != 0x1006000 & {this} != 0x1003900 & {this} != 0x1006100 & {this} != 0x1003B00"
                                                                           + " & {this} != 0x1003F00 & {this} != 0x1006300",
                                                       "ErrorProvider_ValidTraceConfiguration",
                                                       "{parent.DataType} == 0 & {CmmoBase.Data.Motor.Operation.OperationMode} == 1",
                                                       true,
                                                       calcFactory));

                // other validations regarding field selection on different channels
                digitalData.AddValidator(new Validator("{this} != 0x3000004",
                                                       "ErrorProvider_ValidTraceConfiguration",
                                                       "{parent.DataType} == 1 & !{CmmoBase.Data.Configuration.Motor.HasEncoder}",
                                                       true,
                                                       calcFactory));
                // The next three validators share one shape: when DataType is 1 and neither
                // Input1.Type nor Input2.Type equals N, one DigitalData value is excluded. Take N
                // as 1. With Input1.Type 2 and Input2.Type 3, the condition 2 != 1 & 3 != 1 is
                // true and the check applies. With Input1.Type 1 it is false and the check does
                // not apply.
                digitalData.AddValidator(new Validator("{this} != 0x3000000",
                                                       "ErrorProvider_ValidTraceConfiguration",
                                                       "{parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 1 & {CmmoBase.Data.Axis.Options.Input2.Type} != 1)",
                                                       true,
                                                       calcFactory));
                // Same rule as above with input type 2. The check applies only when neither input
                // of CmmoBase.Data.Axis.Options is of type 2.
                digitalData.AddValidator(new Validator("{this} != 0x3000001",
                                                       "ErrorProvider_ValidTraceConfiguration",
                                                       "{parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 2 & {CmmoBase.Data.Axis.Options.Input2.Type} != 2)",
                                                       true,
                                                       calcFactory));
                // Same rule with input type 3. A new input type would need one more validator of
                // this form.
                digitalData.AddValidator(new Validator("{this} != 0x3000002",
                                                       "ErrorProvider_ValidTraceConfiguration",
                                                       "{parent.DataType} == 1 & ({CmmoBase.Data.Axis.Options.Input1.Type} != 3 & {CmmoBase.Data.Axis.Options.Input2.Type} != 3)",
                                                       true,
                                                       calcFactory));
            }

            /// <summary>
            /// Helper for ctors.
            /// </summary>
            void SetFields()
            {
                // The lookups use the exact names given to Add. A wrong name fails the lookup, and
                // a member of another type fails the cast.
                dataType = (TraceDataTypesT)Members["DataType"];
                digitalData = (TraceDigitalDataT)Members["DigitalData"];
                numericData = (TraceNumericDataT)Members["NumericData"];
            }

            /// <summary>
            /// Explicit interface implementation, so DataType can be read only through
            /// ITraceChannelT and not on the concrete class.
            /// </summary>
            TraceDataTypesT ITraceChannelT.DataType
            {
                get { return dataType; }
            }

            TraceDigitalDataT ITraceChannelT.DigitalData
            {
                get { return digitalData; }
            }

            TraceNumericDataT ITraceChannelT.NumericData
            {
                get { return numericData; }
            }

            /// <summary>
            /// Returns the concrete channel, so code that holds only the interface can get back the
            /// full variable object.
            /// </summary>
            TraceChannelT ITraceChannelT.GetVar()
            {
                return this;
            }
        }


        /// <summary>
        /// Defines the closed loop control for the drive.
        /// </summary>
        public partial class ClosedLoopT : GenBaseComplexVar, IClosedLoopT
        {
            public partial class PositionControlT : GenBaseComplexVar, IPositionControlT
            {
                /// <summary>
                /// Builds the position control group with two children: Gain and
                /// CorrectionVelocity.
                /// </summary>
                public PositionControlT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    // Both children are limited-value types created through the shared varFactory.
                    Add(gain = new TypeGainLimitedT("Gain", varFactory));
                    Add(correctionVelocity = new TypeVelocityClosedLoopLimitedT("CorrectionVelocity", varFactory));
                    // Set after both children exist, matching the pattern of the other groups.
                    Fixed = true;
                }

                /// <summary>
                /// Copy constructor. The base copies the children, then SetFields re-binds gain and
                /// correctionVelocity to those copies.
                /// </summary>
                public PositionControlT(PositionControlT source)
                    : base(source)
                {
                    SetFields();
                }
                protected PositionControlT(PositionControlT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Restores the typed fields from Members by name. It must stay in step with the
                /// names and types used in the name constructor.
                /// </summary>
                void SetFields()
                {
                    gain = (TypeGainLimitedT)Members["Gain"];
                    correctionVelocity = (TypeVelocityClosedLoopLimitedT)Members["CorrectionVelocity"];
                }

                /// <summary>
                /// Exposed only through IPositionControlT, like every accessor in these groups.
                /// </summary>
                TypeGainLimitedT IPositionControlT.Gain
                {
                    get { return gain; }
                }

                TypeVelocityClosedLoopLimitedT IPositionControlT.CorrectionVelocity
                {
                    get { return correctionVelocity; }
                }

                /// <summary>
                /// Hands back the concrete group to callers that hold only the interface.
                /// </summary>
                PositionControlT IPositionControlT.GetVar()
                {
                    return this;
                }
            }

            /// <summary>
            /// Velocity control group with three children: Gain, TimeConstant and
            /// ActualVelocityFilter.
            /// </summary>
            public class VelocityControlT : GenBaseComplexVar, IVelocityControlT
            {
                TypeGainLimitedT gain;
                TypeTimeFineLimitedT timeConstant;
                TypeTimeFineActualVelocityFilterLimitedT actualVelocityFilter;

                /// <summary>
                /// Adds the three children in a fixed order and then sets Fixed.
                /// </summary>
                public VelocityControlT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    Add(gain = new TypeGainLimitedT("Gain", varFactory));
                    Add(timeConstant = new TypeTimeFineLimitedT("TimeConstant", varFactory));
                    Add(actualVelocityFilter = new TypeTimeFineActualVelocityFilterLimitedT("ActualVelocityFilter", varFactory));
                    Fixed = true;
                }

                /// <summary>
                /// The copy path rebuilds all three field references through SetFields after the
                /// base copy.
                /// </summary>
                public VelocityControlT(VelocityControlT source)
                    : base(source)
                {
                    SetFields();
                }
                protected VelocityControlT(VelocityControlT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Must list every child added by the name constructor. A child left out would keep
                /// its field null in copies.
                /// </summary>
                void SetFields()
                {
                    gain = (TypeGainLimitedT)Members["Gain"];
                    timeConstant = (TypeTimeFineLimitedT)Members["TimeConstant"];
                    actualVelocityFilter = (TypeTimeFineActualVelocityFilterLimitedT)Members["ActualVelocityFilter"];
                }

                TypeGainLimitedT IVelocityControlT.Gain
                {
                    get { return gain; }
                }

                TypeTimeFineLimitedT IVelocityControlT.TimeConstant
                {
                    get { return timeConstant; }
                }

                TypeTimeFineActualVelocityFilterLimitedT IVelocityControlT.ActualVelocityFilter
                {
                    get { return actualVelocityFilter; }
                }

                VelocityControlT IVelocityControlT.GetVar()
                {
                    return this;
                }
            }

            /// <summary>
            /// Current control group with two children, Gain and TimeConstant, using the same
            /// limited types as the velocity group.
            /// </summary>
            public class CurrentControlT : GenBaseComplexVar, ICurrentControlT
            {
                TypeGainLimitedT gain;
                TypeTimeFineLimitedT timeConstant;

                /// <summary>
                /// Marks the group for default saving, adds both children, then sets Fixed.
                /// </summary>
                public CurrentControlT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    Add(gain = new TypeGainLimitedT("Gain", varFactory));
                    Add(timeConstant = new TypeTimeFineLimitedT("TimeConstant", varFactory));

                    Fixed = true;
                }

                public CurrentControlT(CurrentControlT source)
                    : base(source)
                {
                    SetFields();
                }
                protected CurrentControlT(CurrentControlT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Re-binds both fields by member name after a copy.
                /// </summary>
                void SetFields()
                {
                    gain = (TypeGainLimitedT)Members["Gain"];
                    timeConstant = (TypeTimeFineLimitedT)Members["TimeConstant"];
                }

                TypeGainLimitedT ICurrentControlT.Gain
                {
                    get { return gain; }
                }

                TypeTimeFineLimitedT ICurrentControlT.TimeConstant
                {
                    get { return timeConstant; }
                }

                CurrentControlT ICurrentControlT.GetVar()
                {
                    return this;
                }
            }

            /// <summary>
            /// Defines the torque feed foreward structure.
            /// </summary>
            public class TorqueFeedForewardT : GenBaseComplexVar, ITorqueFeedForewardT
            {
                /// <summary>
                /// Nested group holding two unsigned values, Numerator and Denominator. It has the
                /// same layout as VelocityT below.
                /// </summary>
                public class BaseT : GenBaseComplexVar, IBaseT
                {
                    UIntVar numerator;

                    UIntVar denominator;

                    public BaseT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        // The children are UIntVar instances built directly, not through
                        // varFactory, so the factory argument is unused in this constructor.
                        Add(numerator = new UIntVar("Numerator"));
                        Add(denominator = new UIntVar("Denominator"));
                        // DefaultSaveData is also set on each child itself, not only on the group
                        // node.
                        denominator.DefaultSaveData = true;
                        numerator.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public BaseT(BaseT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    protected BaseT(BaseT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Only forwards to the base initialization; no validators are attached at this
                    /// level.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    void SetFields()
                    {
                        numerator = (UIntVar)Members["Numerator"];
                        denominator = (UIntVar)Members["Denominator"];
                    }

                    UIntVar IBaseT.Numerator
                    {
                        get { return numerator; }
                    }

                    UIntVar IBaseT.Denominator
                    {
                        get { return denominator; }
                    }
                    BaseT IBaseT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// Named _base because base is a C# keyword. It is registered under the member name
                /// Base.
                /// </summary>
                BaseT _base;

                /// <summary>
                /// Same Numerator and Denominator pair as BaseT, kept as a separate type with its
                /// own interface.
                /// </summary>
                public class VelocityT : GenBaseComplexVar, IVelocityT
                {
                    UIntVar numerator;

                    UIntVar denominator;

                    public VelocityT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        Add(numerator = new UIntVar("Numerator"));
                        Add(denominator = new UIntVar("Denominator"));
                        denominator.DefaultSaveData = true;
                        numerator.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public VelocityT(VelocityT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    protected VelocityT(VelocityT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    void SetFields()
                    {
                        numerator = (UIntVar)Members["Numerator"];
                        denominator = (UIntVar)Members["Denominator"];
                    }

                    UIntVar IVelocityT.Numerator
                    {
                        get { return numerator; }
                    }

                    UIntVar IVelocityT.Denominator
                    {
                        get { return denominator; }
                    }
                    VelocityT IVelocityT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// Field for the Velocity member. Like _base, it is re-bound by SetFields after a
                /// copy.
                /// </summary>
                VelocityT velocity;

                /// <summary>
                /// Builds the torque feed forward node from two sub-groups, Base and Velocity, and
                /// passes the factory down to each.
                /// </summary>
                public TorqueFeedForewardT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;

                    // BaseT is added before VelocityT. After construction both are reachable only
                    // through Members and the two fields.
                    Add(_base = new BaseT("Base", varFactory));
                    Add(velocity = new VelocityT("Velocity", varFactory));
                    Fixed = true;
                }

                public TorqueFeedForewardT(TorqueFeedForewardT source)
                    : base(source)
                {
                    SetFields();
                }
                protected TorqueFeedForewardT(TorqueFeedForewardT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Restores both sub-group fields after a copy, using the casts to BaseT and
                /// VelocityT.
                /// </summary>
                void SetFields()
                {
                    _base = (BaseT)Members["Base"];
                    velocity = (VelocityT)Members["Velocity"];
                }

                /// <summary>
                /// Unlike the other groups, the accessors here return the nested interfaces IBaseT
                /// and IVelocityT rather than concrete types.
                /// </summary>
                IBaseT ITorqueFeedForewardT.Base
                {
                    get { return _base; }
                }

                IVelocityT ITorqueFeedForewardT.Velocity
                {
                    get { return velocity; }
                }

                TorqueFeedForewardT ITorqueFeedForewardT.GetVar()
                {
                    return this;
                }

                /// <summary>
                /// Read-only view of BaseT. GetVar gives the concrete type back.
                /// </summary>
                public interface IBaseT
                {
                    UIntVar Numerator { get; }
                    UIntVar Denominator { get; }
                    BaseT GetVar();
                }

                public interface IVelocityT
                {
                    UIntVar Numerator { get; }
                    UIntVar Denominator { get; }
                    VelocityT GetVar();
                }
            }

            /// <summary>
            /// Interface for the current control group. The implementing class exposes these
            /// members only through this interface.
            /// </summary>
            public interface ICurrentControlT
            {
                TypeGainLimitedT Gain { get; }
                TypeTimeFineLimitedT TimeConstant { get; }
                CurrentControlT GetVar();
            }

            /// <summary>
            /// Interface for the position control group. It returns the limited gain and velocity
            /// types directly.
            /// </summary>
            public interface IPositionControlT
            {
                TypeGainLimitedT Gain { get; }
                TypeVelocityClosedLoopLimitedT CorrectionVelocity { get; }
                PositionControlT GetVar();
            }

            /// <summary>
            /// Accessors return the nested interfaces, so callers reach Numerator and Denominator
            /// through IBaseT and IVelocityT.
            /// </summary>
            public interface ITorqueFeedForewardT
            {
                /// <summary>
                /// The type is qualified with TorqueFeedForewardT because IBaseT is declared inside
                /// that class.
                /// </summary>
                TorqueFeedForewardT.IBaseT Base { get; }
                TorqueFeedForewardT.IVelocityT Velocity { get; }
                TorqueFeedForewardT GetVar();
            }

            /// <summary>
            /// Interface for the velocity control group, with one accessor per child plus GetVar.
            /// </summary>
            public interface IVelocityControlT
            {
                TypeGainLimitedT Gain { get; }
                TypeTimeFineLimitedT TimeConstant { get; }
                TypeTimeFineActualVelocityFilterLimitedT ActualVelocityFilter { get; }
                VelocityControlT GetVar();
            }
        }

        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class DataT : GenBaseComplexVar, IDataT
            {
                /// <summary>
                /// Fields for the ten members of the Data branch. Their names are the path segments
                /// the trace validators use, such as Data.Motor, Data.Configuration and Data.Axis.
                /// </summary>
                StringVar projectIdentifier;
                BoolVar developersMode;
                ConfigurationT configuration;
                ControlInterfaceT controlInterface;
                ApplicationDataT applicationData;
                AxisT axis;
                MotorT motor;
                ControllerT controller;
                TraceT trace;
                IdentificationT identification;

                /// <summary>
                /// Builds the Data branch: two simple values followed by eight complex groups, all
                /// added before Fixed is set.
                /// </summary>
                public DataT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    // Only DataT in this file sets SaveMode, here to SaveModes.Implicit, in
                    // addition to turning on DefaultSaveData.
                    SaveMode = SaveModes.Implicit;

                    Add(projectIdentifier = new StringVar("ProjectIdentifier"));
                    Add(developersMode = new BoolVar("DevelopersMode"));
                    Add(configuration = new ConfigurationT("Configuration", varFactory));
                    Add(controlInterface = new ControlInterfaceT("ControlInterface", varFactory));
                    Add(applicationData = new ApplicationDataT("ApplicationData", varFactory));
                    Add(axis = new AxisT("Axis", varFactory));
                    Add(motor = new MotorT("Motor", varFactory));
                    Add(controller = new ControllerT("Controller", varFactory));
                    Add(trace = new TraceT("Trace", varFactory));
                    Add(identification = new IdentificationT("Identification", varFactory));
                    // Enables default saving on the two simple children individually, after they
                    // are added.
                    developersMode.DefaultSaveData = true;
                    projectIdentifier.DefaultSaveData = true;

                    // Set once all ten children are present.
                    Fixed = true;
                }

                public DataT(DataT source)
                    : base(source)
                {
                    SetFields();
                }
                protected DataT(DataT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// Re-binds all ten fields by name after a copy. A child added to the constructor
                /// must also be added here.
                /// </summary>
                void SetFields()
                {
                    projectIdentifier = (StringVar)Members["ProjectIdentifier"];
                    developersMode = (BoolVar)Members["DevelopersMode"];
                    configuration = (ConfigurationT)Members["Configuration"];
                    controlInterface = (ControlInterfaceT)Members["ControlInterface"];
                    applicationData = (ApplicationDataT)Members["ApplicationData"];
                    axis = (AxisT)Members["Axis"];
                    motor = (MotorT)Members["Motor"];
                    controller = (ControllerT)Members["Controller"];
                    trace = (TraceT)Members["Trace"];
                    identification = (IdentificationT)Members["Identification"];
                }

                StringVar IDataT.ProjectIdentifier
                {
                    get { return projectIdentifier; }
                }

                BoolVar IDataT.DevelopersMode
                {
                    get { return developersMode; }
                }

                /// <summary>
                /// Each complex child is returned through its interface type, for example
                /// IConfigurationT for the ConfigurationT field.
                /// </summary>
                IConfigurationT IDataT.Configuration
                {
                    get { return configuration; }
                }

                IControlInterfaceT IDataT.ControlInterface
                {
                    get { return controlInterface; }
                }

                IApplicationDataT IDataT.ApplicationData
                {
                    get { return applicationData; }
                }

                IAxisT IDataT.Axis
                {
                    get { return axis; }
                }

                IMotorT IDataT.Motor
                {
                    get { return motor; }
                }

                IControllerT IDataT.Controller
                {
                    get { return controller; }
                }

                ITraceT IDataT.Trace
                {
                    get { return trace; }
                }

                IIdentificationT IDataT.Identification
                {
                    get { return identification; }
                }

            }

            /// <summary>
            /// Fields for the six branches of the root. Named _interface because interface is a C#
            /// keyword.
            /// </summary>
            InterfaceT _interface;
            DataT data;
            DeviceT device;
            PluginT plugin;
            RuntimeT runtime;
            DeviceDataT deviceData;

            /// <summary>
            /// Builds the CmmoBase root from six branches. Data is the one whose sub-paths the
            /// trace channel validators reference.
            /// </summary>
            public CmmoBaseT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                Add(_interface = new InterfaceT("Interface", varFactory));
                Add(data = new DataT("Data", varFactory));
                Add(device = new DeviceT("Device", varFactory));
                Add(plugin = new PluginT("Plugin", varFactory));
                Add(runtime = new RuntimeT("Runtime", varFactory));
                Add(deviceData = new DeviceDataT("DeviceData", varFactory));

                Fixed = true;
            }

            /// <summary>
            /// Copy constructor. The base copies all six branches, then SetFields re-binds the
            /// fields to the copies.
            /// </summary>
            public CmmoBaseT(CmmoBaseT source)
                : base(source)
            {
                SetFields();
            }
            protected CmmoBaseT(CmmoBaseT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>
            /// Names and casts here must match the Add calls in the name constructor.
            /// </summary>
            void SetFields()
            {
                _interface = (InterfaceT)Members["Interface"];
                data = (DataT)Members["Data"];
                device = (DeviceT)Members["Device"];
                plugin = (PluginT)Members["Plugin"];
                runtime = (RuntimeT)Members["Runtime"];
                deviceData = (DeviceDataT)Members["DeviceData"];
            }

            IInterfaceT ICmmoBaseT.Interface
            {
                get { return _interface; }
            }

            IDataT ICmmoBaseT.Data
            {
                get { return data; }
            }

            IDeviceT ICmmoBaseT.Device
            {
                get { return device; }
            }

            IPluginT ICmmoBaseT.Plugin
            {
                get { return plugin; }
            }

            IRuntimeT ICmmoBaseT.Runtime
            {
                get { return runtime; }
            }

            IDeviceDataT ICmmoBaseT.DeviceData
            {
                get { return deviceData; }
            }

            /// <summary>
            /// Returns the concrete root object to callers that hold only ICmmoBaseT.
            /// </summary>
            CmmoBaseT ICmmoBaseT.GetVar()
            {
                return this;
            }

        }
    }
}
