/*
 * Builds nested configuration nodes for a drive's variable tree: position and working-stroke limit
 * ranges, a group of motion factors, a unit factor group, and the configuration with its motor and
 * gear. Every node follows one pattern. The name-and-factory constructor creates fresh children,
 * registers each with Add, turns on DefaultSaveData and sets Fixed last. The copy constructors let
 * GenBaseComplexVar copy the members, and SetFields then rebinds the typed private fields by
 * looking each child up by name. Children are reachable only through explicitly implemented
 * interfaces, and GetVar hands back the concrete node. TypeFactorGroupT alone wires expressions in
 * DoInit, reading values from the configuration two levels up.
 */
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
    {
        public partial class TypeTempLimitsT : GenBaseComplexVar, ITypeTempLimitsT
        {
            /// <summary>
            /// Gives callers typed access to TechnicalT's Position range without exposing the
            /// concrete class; GetVar recovers the concrete TechnicalT when an interface holder
            /// needs it.
            /// </summary>
            public interface ITechnicalT
            {
                TechnicalT.IPositionT Position { get; }
                TechnicalT GetVar();
            }

            public partial class TechnicalT : GenBaseComplexVar, ITechnicalT
            {
                /// <summary>
                /// Read-only view of a position range: the lower and upper TypePositionBaseT
                /// children plus GetVar for the concrete node.
                /// </summary>
                public interface IPositionT
                {
                    TypePositionBaseT Minimum { get; }
                    TypePositionBaseT Maximum { get; }
                    PositionT GetVar();
                }

                /// <summary>
                /// Groups two TypePositionBaseT children keyed "Minimum" and "Maximum". The strings
                /// passed to their constructors are the same keys SetFields looks up, so renaming
                /// one side without the other breaks every copy of this node.
                /// </summary>
                public class PositionT : GenBaseComplexVar, IPositionT
                {
                    /// <summary>
                    /// Typed shortcuts to children that actually live in Members; both constructors
                    /// leave them pointing at this instance's own children.
                    /// </summary>
                    private TypePositionBaseT minimum;
                    private TypePositionBaseT maximum;

                    /// <summary>
                    /// Creates a fresh node. Each child is built with the shared varFactory and
                    /// registered by Add in the same expression that assigns its field. Fixed is
                    /// set after all children are added, so any new child belongs above that line.
                    /// </summary>
                    public PositionT(string name, VariantFactory varFactory) : base(name)
                    {
                        DefaultSaveData = true;
                        Add(minimum = new TypePositionBaseT("Minimum", varFactory));
                        Add(maximum = new TypePositionBaseT("Maximum", varFactory));
                        Fixed = true;
                    }

                    /// <summary>
                    /// After the base copies the member tree, SetFields points the fields at the
                    /// copy's children; the fields have no initializer, so without this call they
                    /// would stay null.
                    /// </summary>
                    public PositionT(PositionT source) : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Same rebinding as the public copy constructor, but passes beginInit and
                    /// excludeExpressions through to GenBaseComplexVar, which decides their effect.
                    /// Being protected, it can only be reached from this class or a subclass.
                    /// </summary>
                    protected PositionT(PositionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Looks children up by the names used when they were added and casts them; a
                    /// child of another type stored under one of these keys raises
                    /// InvalidCastException here.
                    /// </summary>
                    private void SetFields()
                    {
                        minimum = (TypePositionBaseT) Members["Minimum"];
                        maximum = (TypePositionBaseT) Members["Maximum"];
                    }

                    /// <summary>
                    /// Explicit implementation, so Minimum is visible only through an IPositionT
                    /// reference, never on a PositionT variable.
                    /// </summary>
                    TypePositionBaseT IPositionT.Minimum
                    {
                        get { return minimum; }
                    }

                    TypePositionBaseT IPositionT.Maximum
                    {
                        get { return maximum; }
                    }

                    /// <summary>
                    /// Returns this, so code holding only IPositionT can reach the concrete node.
                    /// </summary>
                    PositionT IPositionT.GetVar()
                    {
                        return this;
                    }
                }
            }

            /// <summary>
            /// Read-only view of ApplicationT, exposing its working-stroke range and the concrete
            /// node.
            /// </summary>
            public interface IApplicationT
            {
                ApplicationT.IWorkingStrokeT WorkingStroke { get; }
                ApplicationT GetVar();
            }

            /// <summary>
            /// Holds a single WorkingStrokeT child and repeats the PositionT pattern one level
            /// higher in the tree.
            /// </summary>
            public class ApplicationT : GenBaseComplexVar, IApplicationT
            {
                /// <summary>
                /// Mirrors IPositionT, but the bounds are TypeWorkingStrokeBaseT children.
                /// </summary>
                public interface IWorkingStrokeT
                {
                    TypeWorkingStrokeBaseT Minimum { get; }
                    TypeWorkingStrokeBaseT Maximum { get; }
                    WorkingStrokeT GetVar();
                }

                /// <summary>
                /// Range node for the working stroke. The child keys "Minimum" and "Maximum" must
                /// match between the constructor and SetFields.
                /// </summary>
                public class WorkingStrokeT : GenBaseComplexVar, IWorkingStrokeT
                {
                    private TypeWorkingStrokeBaseT minimum;
                    private TypeWorkingStrokeBaseT maximum;

                    /// <summary>
                    /// Enables DefaultSaveData for the range, adds both bounds from the shared
                    /// factory, then sets Fixed once the children are complete.
                    /// </summary>
                    public WorkingStrokeT(string name, VariantFactory varFactory) : base(name)
                    {
                        DefaultSaveData = true;
                        Add(minimum = new TypeWorkingStrokeBaseT("Minimum", varFactory));
                        Add(maximum = new TypeWorkingStrokeBaseT("Maximum", varFactory));
                        Fixed = true;
                    }

                    public WorkingStrokeT(WorkingStrokeT source) : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Forwards the two flags to the base unchanged and rebinds the fields
                    /// afterward, exactly like the public copy constructor.
                    /// </summary>
                    protected WorkingStrokeT(WorkingStrokeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Cast lookups by key; the types must match what the name-and-factory
                    /// constructor added.
                    /// </summary>
                    private void SetFields()
                    {
                        minimum = (TypeWorkingStrokeBaseT) Members["Minimum"];
                        maximum = (TypeWorkingStrokeBaseT) Members["Maximum"];
                    }

                    TypeWorkingStrokeBaseT IWorkingStrokeT.Minimum
                    {
                        get { return minimum; }
                    }

                    TypeWorkingStrokeBaseT IWorkingStrokeT.Maximum
                    {
                        get { return maximum; }
                    }

                    WorkingStrokeT IWorkingStrokeT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// Typed link to the "WorkingStroke" child, rebound in copies by SetFields.
                /// </summary>
                private WorkingStrokeT workingStroke;

                /// <summary>
                /// Adds one child named "WorkingStroke". That child's own constructor already sets
                /// its DefaultSaveData and Fixed, so this constructor configures only the
                /// ApplicationT node.
                /// </summary>
                public ApplicationT(string name, VariantFactory varFactory) : base(name)
                {
                    DefaultSaveData = true;
                    Add(workingStroke = new WorkingStrokeT("WorkingStroke", varFactory));
                    Fixed = true;
                }

                public ApplicationT(ApplicationT source) : base(source)
                {
                    SetFields();
                }

                protected ApplicationT(ApplicationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Requires the child stored under "WorkingStroke" to be a WorkingStrokeT or a
                /// subclass, otherwise the cast throws.
                /// </summary>
                private void SetFields()
                {
                    workingStroke = (WorkingStrokeT) Members["WorkingStroke"];
                }

                /// <summary>
                /// Returns the concrete field through its interface type by implicit conversion.
                /// </summary>
                IWorkingStrokeT IApplicationT.WorkingStroke
                {
                    get { return workingStroke; }
                }

                ApplicationT IApplicationT.GetVar()
                {
                    return this;
                }
            }
        }
        /// <summary>
        /// Five double values. Position, Velocity and Acceleration receive no value or expression
        /// in this class, while TriggerRatio and Ratio get the expressions wired in DoInit.
        /// </summary>
        public class TypeFactorGroupT : GenBaseComplexVar, ITypeFactorGroupT
        {
            private DoubleVar position;
            private DoubleVar velocity;
            private DoubleVar acceleration;
            private DoubleVar triggerRatio;
            private DoubleVar ratio;

            /// <summary>
            /// Adds all five children first, then turns on DefaultSaveData for each, and sets Fixed
            /// last. No starting values are assigned here.
            /// </summary>
            public TypeFactorGroupT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                Add(position = new DoubleVar("Position"));
                Add(velocity = new DoubleVar("Velocity"));
                Add(acceleration = new DoubleVar("Acceleration"));
                Add(triggerRatio = new DoubleVar("TriggerRatio"));
                Add(ratio = new DoubleVar("Ratio"));
                velocity.DefaultSaveData = true;
                ratio.DefaultSaveData = true;
                triggerRatio.DefaultSaveData = true;
                position.DefaultSaveData = true;
                acceleration.DefaultSaveData = true;
                Fixed = true;
            }

            public TypeFactorGroupT(TypeFactorGroupT source) : base(source)
            {
                SetFields();
            }

            protected TypeFactorGroupT(TypeFactorGroupT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>
            /// Calls base.DoInit first, then attaches expressions. Braced names are variable paths,
            /// and parent.parent climbs two levels above this group, so the expressions only
            /// resolve where that ancestor has a matching Configuration subtree. Ratio reads
            /// TriggerRatio, which chains the two expressions. For example, an ExternalGear
            /// quotient of 2 and a Motor.Gear quotient of 3 give TriggerRatio 6; with
            /// FeedConstant.Ratio 4, Ratio becomes 1.5.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                ratio.AddExpression("{TriggerRatio} / {parent.parent.Configuration.Axis.FeedConstant.Ratio}", calcFactory);
                triggerRatio.AddExpression("{parent.parent.Configuration.Axis.ExternalGear.Factor.Quotient} * {parent.parent.Configuration.Motor.Gear.Factor.Quotient}", calcFactory);
            }

            /// <summary>
            /// Rebinds all five fields by key. Copies made with excludeExpressions set may not
            /// carry the DoInit expressions, but the fields are still bound here.
            /// </summary>
            private void SetFields()
            {
                position = (DoubleVar) Members["Position"];
                velocity = (DoubleVar) Members["Velocity"];
                acceleration = (DoubleVar) Members["Acceleration"];
                triggerRatio = (DoubleVar) Members["TriggerRatio"];
                ratio = (DoubleVar) Members["Ratio"];
            }

            /// <summary>
            /// Each accessor below is an explicit ITypeFactorGroupT member returning the bound
            /// child.
            /// </summary>
            DoubleVar ITypeFactorGroupT.Position
            {
                get { return position; }
            }

            DoubleVar ITypeFactorGroupT.Velocity
            {
                get { return velocity; }
            }

            DoubleVar ITypeFactorGroupT.Acceleration
            {
                get { return acceleration; }
            }

            DoubleVar ITypeFactorGroupT.TriggerRatio
            {
                get { return triggerRatio; }
            }

            DoubleVar ITypeFactorGroupT.Ratio
            {
                get { return ratio; }
            }

            /// <summary>
            /// Returns this for callers that hold only the interface.
            /// </summary>
            TypeFactorGroupT ITypeFactorGroupT.GetVar()
            {
                return this;
            }
        }
        /// <summary>
        /// Holds a single FeedConstant value that starts at 1 when built by the name-and-factory
        /// constructor.
        /// </summary>
        public class TypeUnitFactorGroupT : GenBaseComplexVar, ITypeUnitFactorGroupT
        {
            private DoubleVar feedConstant;

            public TypeUnitFactorGroupT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                Add(feedConstant = new DoubleVar("FeedConstant"));
                feedConstant.DefaultSaveData = true;
                // The value is passed as text, as with the other SetValue calls in this file
                // ("true", "-1"); the second argument is null here and everywhere else in the
                // file.
                feedConstant.SetValue("1", null);
                Fixed = true;
            }

            public TypeUnitFactorGroupT(TypeUnitFactorGroupT source) : base(source)
            {
                SetFields();
            }

            protected TypeUnitFactorGroupT(TypeUnitFactorGroupT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            /// <summary>
            /// Adds nothing beyond the base initialization, so FeedConstant carries no expression,
            /// unlike the ratios in TypeFactorGroupT.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }

            private void SetFields()
            {
                feedConstant = (DoubleVar) Members["FeedConstant"];
            }

            DoubleVar ITypeUnitFactorGroupT.FeedConstant
            {
                get { return feedConstant; }
            }

            TypeUnitFactorGroupT ITypeUnitFactorGroupT.GetVar()
            {
                return this;
            }
        }
        public partial class TypeConfigurationT : GenBaseComplexVar, ITypeConfigurationT
        {
            public partial class MotorT : GenBaseComplexVar, IMotorT
            {
                public partial class GearT : GenBaseComplexVar, IGearT
                {
                    /// <summary>
                    /// Id and Name are stored values; Factor is a fraction node that
                    /// TypeFactorGroupT reads through Motor.Gear.Factor.Quotient.
                    /// </summary>
                    private IntVar id;
                    private StringVar name;
                    private TypeFractionT factor;

                    /// <summary>
                    /// Id and Name get DefaultSaveData individually. Factor is not given it here,
                    /// so its own constructor decides.
                    /// </summary>
                    public GearT(string name, VariantFactory varFactory) : base(name)
                    {
                        DefaultSaveData = true;
                        Add(id = new IntVar("Id"));
                        // this.name is required because the constructor's string parameter, also
                        // called name, shadows the field.
                        Add(this.name = new StringVar("Name"));
                        Add(factor = new TypeFractionT("Factor", varFactory));
                        this.name.DefaultSaveData = true;
                        id.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public GearT(GearT source) : base(source)
                    {
                        SetFields();
                    }

                    protected GearT(GearT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    private void SetFields()
                    {
                        id = (IntVar) Members["Id"];
                        name = (StringVar) Members["Name"];
                        // The child under "Factor" must be a TypeFractionT, because the interface
                        // exposes it as ITypeFractionT.
                        factor = (TypeFractionT) Members["Factor"];
                    }

                    IntVar IGearT.Id
                    {
                        get { return id; }
                    }

                    StringVar IGearT.Name
                    {
                        get { return name; }
                    }

                    /// <summary>
                    /// Returns the concrete fraction through its interface.
                    /// </summary>
                    ITypeFractionT IGearT.Factor
                    {
                        get { return factor; }
                    }
                }

                /// <summary>
                /// Flags, identity and pole count for the motor. Gear is the only nested complex
                /// child.
                /// </summary>
                private BoolVar isConfigured;
                private IntVar id;
                private StringVar description;
                private BoolVar isBrakeInstalled;
                private BoolVar isEncoderInstalled;
                private BoolVar isCalibrateEncoderSupported;
                private BoolVar isSimulationSupported;
                private BoolVar isStoreEncoderSupported;
                private IntVar polePairs;
                private GearT gear;

                /// <summary>
                /// Adds the scalar children, then Gear last. DefaultSaveData is turned on for every
                /// scalar child but not for Gear, whose own constructor sets it on itself.
                /// </summary>
                public MotorT(string name, VariantFactory varFactory) : base(name)
                {
                    DefaultSaveData = true;
                    Add(isConfigured = new BoolVar("IsConfigured"));
                    Add(id = new IntVar("Id"));
                    Add(description = new StringVar("Description"));
                    Add(isBrakeInstalled = new BoolVar("IsBrakeInstalled"));
                    Add(isEncoderInstalled = new BoolVar("IsEncoderInstalled"));
                    Add(isCalibrateEncoderSupported = new BoolVar("IsCalibrateEncoderSupported"));
                    Add(isSimulationSupported = new BoolVar("IsSimulationSupported"));
                    Add(isStoreEncoderSupported = new BoolVar("IsStoreEncoderSupported"));
                    Add(polePairs = new IntVar("PolePairs"));
                    Add(gear = new GearT("Gear", varFactory));
                    isEncoderInstalled.DefaultSaveData = true;
                    isConfigured.DefaultSaveData = true;
                    id.DefaultSaveData = true;
                    // Id is the only motor field given an explicit starting value in this
                    // constructor.
                    id.SetValue("-1", null);
                    isSimulationSupported.DefaultSaveData = true;
                    isStoreEncoderSupported.DefaultSaveData = true;
                    description.DefaultSaveData = true;
                    isCalibrateEncoderSupported.DefaultSaveData = true;
                    isBrakeInstalled.DefaultSaveData = true;
                    polePairs.DefaultSaveData = true;
                    Fixed = true;
                }

                public MotorT(MotorT source) : base(source)
                {
                    SetFields();
                }

                protected MotorT(MotorT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// Every key here must match a name used in the constructor; Gear must come back as
                /// GearT for the typed field.
                /// </summary>
                private void SetFields()
                {
                    isConfigured = (BoolVar) Members["IsConfigured"];
                    id = (IntVar) Members["Id"];
                    description = (StringVar) Members["Description"];
                    isBrakeInstalled = (BoolVar) Members["IsBrakeInstalled"];
                    isEncoderInstalled = (BoolVar) Members["IsEncoderInstalled"];
                    isCalibrateEncoderSupported = (BoolVar) Members["IsCalibrateEncoderSupported"];
                    isSimulationSupported = (BoolVar) Members["IsSimulationSupported"];
                    isStoreEncoderSupported = (BoolVar) Members["IsStoreEncoderSupported"];
                    polePairs = (IntVar) Members["PolePairs"];
                    gear = (GearT) Members["Gear"];
                }

                BoolVar IMotorT.IsConfigured
                {
                    get { return isConfigured; }
                }

                IntVar IMotorT.Id
                {
                    get { return id; }
                }

                StringVar IMotorT.Description
                {
                    get { return description; }
                }

                BoolVar IMotorT.IsBrakeInstalled
                {
                    get { return isBrakeInstalled; }
                }

                BoolVar IMotorT.IsEncoderInstalled
                {
                    get { return isEncoderInstalled; }
                }

                BoolVar IMotorT.IsCalibrateEncoderSupported
                {
                    get { return isCalibrateEncoderSupported; }
                }

                BoolVar IMotorT.IsSimulationSupported
                {
                    get { return isSimulationSupported; }
                }

                BoolVar IMotorT.IsStoreEncoderSupported
                {
                    get { return isStoreEncoderSupported; }
                }

                IntVar IMotorT.PolePairs
                {
                    get { return polePairs; }
                }

                /// <summary>
                /// Exposes Gear as IGearT, the path through which TypeFactorGroupT's expression
                /// reaches Motor.Gear.Factor.
                /// </summary>
                IGearT IMotorT.Gear
                {
                    get { return gear; }
                }

                MotorT IMotorT.GetVar()
                {
                    return this;
                }
            }

            /// <summary>
            /// Four flags plus four subtree nodes. Only Motor's type is built in this file; the
            /// others come from the factory-based constructors of AxisT, MountingKitT and
            /// MountingKitConnectionShaftT.
            /// </summary>
            private BoolVar exists;
            private BoolVar askUser;
            private BoolVar firstWorkflow;
            private BoolVar deviceNameValid;
            private MotorT motor;
            private AxisT axis;
            private MountingKitT mountingKit;
            private MountingKitConnectionShaftT mountingKitConnectionShaft;

            /// <summary>
            /// Adds the four flags and four subtrees, then configures the flags and sets Fixed
            /// last.
            /// </summary>
            public TypeConfigurationT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                Add(exists = new BoolVar("Exists"));
                Add(askUser = new BoolVar("AskUser"));
                Add(firstWorkflow = new BoolVar("FirstWorkflow"));
                Add(deviceNameValid = new BoolVar("DeviceNameValid"));
                Add(motor = new MotorT("Motor", varFactory));
                Add(axis = new AxisT("Axis", varFactory));
                Add(mountingKit = new MountingKitT("MountingKit", varFactory));
                Add(mountingKitConnectionShaft = new MountingKitConnectionShaftT("MountingKitConnectionShaft", varFactory));
                askUser.DefaultSaveData = true;
                // AskUser, DeviceNameValid and FirstWorkflow get SaveModes.Current; Exists keeps
                // whatever save mode BoolVar starts with.
                askUser.SaveMode = Variable.SaveModes.Current;
                // AskUser and FirstWorkflow both start as "true", while Exists and DeviceNameValid
                // receive no starting value.
                askUser.SetValue("true", null);
                deviceNameValid.DefaultSaveData = true;
                deviceNameValid.SaveMode = Variable.SaveModes.Current;
                exists.DefaultSaveData = true;
                firstWorkflow.DefaultSaveData = true;
                firstWorkflow.SaveMode = Variable.SaveModes.Current;
                firstWorkflow.SetValue("true", null);
                Fixed = true;
            }

            public TypeConfigurationT(TypeConfigurationT source) : base(source)
            {
                SetFields();
            }

            protected TypeConfigurationT(TypeConfigurationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }

            /// <summary>
            /// Restores all eight typed fields by key after a base copy; a type mismatch on any key
            /// throws at this point.
            /// </summary>
            private void SetFields()
            {
                exists = (BoolVar) Members["Exists"];
                askUser = (BoolVar) Members["AskUser"];
                firstWorkflow = (BoolVar) Members["FirstWorkflow"];
                deviceNameValid = (BoolVar) Members["DeviceNameValid"];
                motor = (MotorT) Members["Motor"];
                axis = (AxisT) Members["Axis"];
                mountingKit = (MountingKitT) Members["MountingKit"];
                mountingKitConnectionShaft = (MountingKitConnectionShaftT) Members["MountingKitConnectionShaft"];
            }

            BoolVar ITypeConfigurationT.Exists
            {
                get { return exists; }
            }

            BoolVar ITypeConfigurationT.AskUser
            {
                get { return askUser; }
            }

            BoolVar ITypeConfigurationT.FirstWorkflow
            {
                get { return firstWorkflow; }
            }

            BoolVar ITypeConfigurationT.DeviceNameValid
            {
                get { return deviceNameValid; }
            }

            /// <summary>
            /// The member names Motor and Axis match the Configuration.Motor and Configuration.Axis
            /// segments in TypeFactorGroupT's expression paths.
            /// </summary>
            IMotorT ITypeConfigurationT.Motor
            {
                get { return motor; }
            }

            IAxisT ITypeConfigurationT.Axis
            {
                get { return axis; }
            }

            IMountingKitT ITypeConfigurationT.MountingKit
            {
                get { return mountingKit; }
            }

            IMountingKitConnectionShaftT ITypeConfigurationT.MountingKitConnectionShaft
            {
                get { return mountingKitConnectionShaft; }
            }

            /// <summary>
            /// Returns this so interface holders can reach the concrete configuration node.
            /// </summary>
            TypeConfigurationT ITypeConfigurationT.GetVar()
            {
                return this;
            }
        }
    }
}
