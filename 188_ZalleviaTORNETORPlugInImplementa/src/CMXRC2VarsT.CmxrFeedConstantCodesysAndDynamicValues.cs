/*
 * Builds part of a tree of named configuration variables, in which each complex node owns typed
 * child variables (doubles, bools, strings, unsigned integers, nested nodes and fixed-length
 * arrays) registered under string names. Each node has up to three constructors: one taking a name
 * that creates and adds its children, and copy constructors that let the base class copy the
 * members and then re-bind the typed fields by looking those names up in the copy's member
 * collection. Where a node overrides DoInit, it calls the base and then attaches expression
 * validators that need the supplied CalculatorFactory, such as a Value that must not drop below
 * its sibling Min. Callers reach children only through explicitly implemented interfaces, and each
 * interface's GetVar hands back the concrete node.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    public partial class CMXRC2VarsT : DrivesVarsT, ICMXRC2VarsT
    {
        public partial class CmxrT : GenBaseComplexVar, ICmxrT
        {
            public partial class HandlingT : GenBaseComplexVar, IHandlingT
            {
                public partial class FeedConstantT : GenBaseComplexVar, IFeedConstantT
                {
                    public partial class LengthOfGaugeT : GenBaseComplexVar, ILengthOfGaugeT
                    {
                        /// <summary>
                        /// Copy constructor used through the base class's copy path; beginInit and
                        /// excludeExpressions are passed through unchanged, so their meaning is
                        /// whatever GenBaseComplexVar gives them.
                        /// </summary>
                        protected LengthOfGaugeT(LengthOfGaugeT source, bool beginInit, bool excludeExpressions)
                            : base((GenBaseComplexVar)source, beginInit, excludeExpressions)
                        {
                            // The base constructor copies the member collection but not this
                            // class's typed fields, so they must be re-read by name, or the
                            // interface getters would return null on the copy.
                            SetFields();
                        }

                        /// <summary>
                        /// Runs the base initialisation first and then adds the validator, because
                        /// the Validator is built from calcFactory and so cannot be attached in a
                        /// constructor that has no factory.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                            // The expression compares this Value against the sibling Min through
                            // an absolute path from the Cmxr root; for example, Min = 10 and Value
                            // = 9.5 makes the expression false, while Value = 10 makes it true
                            // because the test is >=.
                            this.value.AddValidator(new Validator("({this} >= {Cmxr.Handling.FeedConstant.LengthOfGauge.Min})",
                                "ErrorProvider_GreaterThanValue", null, true, calcFactory));
                        }

                        /// <summary>
                        /// Member names here must match the names used when the children were
                        /// created; the casts throw InvalidCastException if a member under one of
                        /// these names has a different type.
                        /// </summary>
                        private void SetFields()
                        {
                            this.value = (DoubleVar)this.Members["Value"];
                            this.min = (DoubleVar)this.Members["Min"];
                        }

                        /// <summary>
                        /// Explicit interface implementation: Value and Min are reachable only
                        /// through an ILengthOfGaugeT reference, not through the class itself.
                        /// </summary>
                        DoubleVar ILengthOfGaugeT.Value
                        {
                            get { return value; }
                        }

                        DoubleVar ILengthOfGaugeT.Min
                        {
                            get { return min; }
                        }

                        /// <summary>
                        /// Lets code holding only the interface get the concrete node back, for
                        /// example to copy or initialise it.
                        /// </summary>
                        LengthOfGaugeT ILengthOfGaugeT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Node with a Value and a Min double, the same shape and validation rule as
                    /// LengthOfGaugeT, bound to its own path in the validator expression.
                    /// </summary>
                    public class fc2oldT : GenBaseComplexVar, Ifc2oldT
                    {
                        /// <summary>
                        /// Typed shortcuts to the two children; they refer to the same objects as
                        /// the entries in Members.
                        /// </summary>
                        DoubleVar value;
                        DoubleVar min;

                        /// <summary>
                        /// varFactory is accepted but not used here, because both children are
                        /// plain DoubleVar instances created directly.
                        /// </summary>
                        public fc2oldT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // The node and both children are marked with DefaultSaveData, so each
                            // of the three carries that flag from construction.
                            this.DefaultSaveData = true;
                            // The assignment inside Add stores the field and registers the child
                            // under "Value" in one step; SetFields later depends on this exact
                            // name.
                            this.Add(value = new DoubleVar("Value"));
                            this.Add(min = new DoubleVar("Min"));
                            min.DefaultSaveData = true;
                            value.DefaultSaveData = true;
                            // Set only after both children have been added, so the node has its
                            // complete member set when it is marked Fixed.
                            this.Fixed = true;
                        }

                        /// <summary>
                        /// Public copy constructor; unlike the name-based one, it builds no
                        /// children itself and relies on the base copy, then re-binds the fields.
                        /// </summary>
                        public fc2oldT(fc2oldT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Protected copy constructor for the base class's copy path; it too must
                        /// call SetFields or Value and Min would stay null.
                        /// </summary>
                        protected fc2oldT(fc2oldT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                            // Same rule as the gauge length, but the path points at fc2old.Min, so
                            // each node compares only against its own Min; with Min = 0, a Value
                            // of -1 fails and 0 passes.
                            this.value.AddValidator(new Validator("({this} >= {Cmxr.Handling.FeedConstant.fc2old.Min})",
                                "ErrorProvider_GreaterThanValue", null, true, calcFactory));
                        }

                        /// <summary>
                        /// Re-reads both children by name after a copy, keeping the fields pointing
                        /// at the copy's own members rather than at the source's.
                        /// </summary>
                        private void SetFields()
                        {
                            this.value = (DoubleVar)this.Members["Value"];
                            this.min = (DoubleVar)this.Members["Min"];
                        }

                        DoubleVar Ifc2oldT.Value
                        {
                            get { return value; }
                        }

                        DoubleVar Ifc2oldT.Min
                        {
                            get { return min; }
                        }

                        fc2oldT Ifc2oldT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Same Value/Min node shape again; only the order in which the children's
                    /// DefaultSaveData flags are set differs from fc2oldT.
                    /// </summary>
                    public class x1T : GenBaseComplexVar, Ix1T
                    {
                        DoubleVar value;
                        DoubleVar min;

                        /// <summary>
                        /// varFactory is unused here as well; both children are DoubleVar instances
                        /// named "Value" and "Min".
                        /// </summary>
                        public x1T(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            this.DefaultSaveData = true;
                            this.Add(value = new DoubleVar("Value"));
                            this.Add(min = new DoubleVar("Min"));
                            value.DefaultSaveData = true;
                            min.DefaultSaveData = true;
                            this.Fixed = true;
                        }

                        public x1T(x1T source)
                            : base(source)
                        {
                            SetFields();
                        }

                        protected x1T(x1T source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                            // Validator path targets x1.Min; if this node is moved or renamed in
                            // the tree, the path string must change with it, since it is not
                            // derived from the node's position.
                            this.value.AddValidator(new Validator("({this} >= {Cmxr.Handling.FeedConstant.x1.Min})",
                                "ErrorProvider_GreaterThanValue", null, true, calcFactory));
                        }

                        /// <summary>
                        /// Binding by name after copying, as in the sibling nodes.
                        /// </summary>
                        private void SetFields()
                        {
                            this.value = (DoubleVar)this.Members["Value"];
                            this.min = (DoubleVar)this.Members["Min"];
                        }

                        DoubleVar Ix1T.Value
                        {
                            get { return value; }
                        }

                        DoubleVar Ix1T.Min
                        {
                            get { return min; }
                        }

                        /// <summary>
                        /// Returns this instance unchanged for callers that hold only Ix1T.
                        /// </summary>
                        x1T Ix1T.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Fourth node with the Value/Min shape and the same construction, copy and
                    /// validation steps.
                    /// </summary>
                    public class fc1oldT : GenBaseComplexVar, Ifc1oldT
                    {
                        DoubleVar value;
                        DoubleVar min;

                        /// <summary>
                        /// Creates, registers and flags both children, then marks the node Fixed
                        /// last, in the same order as the sibling nodes.
                        /// </summary>
                        public fc1oldT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            this.DefaultSaveData = true;
                            this.Add(value = new DoubleVar("Value"));
                            this.Add(min = new DoubleVar("Min"));
                            min.DefaultSaveData = true;
                            value.DefaultSaveData = true;
                            this.Fixed = true;
                        }

                        public fc1oldT(fc1oldT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        protected fc1oldT(fc1oldT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                            // Compares Value with fc1old.Min using >=, so a Value exactly equal to
                            // Min is accepted.
                            this.value.AddValidator(new Validator("({this} >= {Cmxr.Handling.FeedConstant.fc1old.Min})",
                                "ErrorProvider_GreaterThanValue", null, true, calcFactory));
                        }

                        /// <summary>
                        /// Must list the same member names the name-based constructor registered.
                        /// </summary>
                        private void SetFields()
                        {
                            this.value = (DoubleVar)this.Members["Value"];
                            this.min = (DoubleVar)this.Members["Min"];
                        }

                        DoubleVar Ifc1oldT.Value
                        {
                            get { return value; }
                        }

                        DoubleVar Ifc1oldT.Min
                        {
                            get { return min; }
                        }

                        fc1oldT Ifc1oldT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Exposes only Value, with no Min, so no Value-versus-Min rule is expressed
                    /// through this interface.
                    /// </summary>
                    public interface IAxis1ActualPositionT
                    {
                        DoubleVar Value { get; }

                        Axis1ActualPositionT GetVar();
                    }

                    public interface IAxis2ActualPositionT
                    {
                        DoubleVar Value { get; }

                        Axis2ActualPositionT GetVar();
                    }

                    /// <summary>
                    /// Shape shared by the four Value/Min nodes; each has its own interface type
                    /// even though the members match.
                    /// </summary>
                    public interface ILengthOfGaugeT
                    {
                        DoubleVar Value { get; }

                        DoubleVar Min { get; }

                        LengthOfGaugeT GetVar();
                    }

                    public interface Ifc1oldT
                    {
                        DoubleVar Value { get; }

                        DoubleVar Min { get; }

                        fc1oldT GetVar();
                    }

                    public interface Ifc2oldT
                    {
                        DoubleVar Value { get; }

                        DoubleVar Min { get; }

                        fc2oldT GetVar();
                    }

                    public interface Ix1T
                    {
                        DoubleVar Value { get; }

                        DoubleVar Min { get; }

                        x1T GetVar();
                    }
                }

                /// <summary>
                /// Groups the six feed-constant children; three of the properties use interface
                /// types whose Value/Min implementations appear above, while the two axis-position
                /// interfaces expose only Value.
                /// </summary>
                public interface IFeedConstantT
                {
                    FeedConstantT.ILengthOfGaugeT LengthOfGauge { get; }

                    FeedConstantT.IAxis1ActualPositionT Axis1ActualPosition { get; }

                    FeedConstantT.IAxis2ActualPositionT Axis2ActualPosition { get; }

                    /// <summary>
                    /// Property names fc2old, fc1old and x1 keep their lower-case spelling because
                    /// validator expression paths in this file refer to them by that exact name.
                    /// </summary>
                    FeedConstantT.Ifc2oldT fc2old { get; }
                     
                    FeedConstantT.Ifc1oldT fc1old { get; }

                    FeedConstantT.Ix1T x1 { get; }

                    FeedConstantT GetVar();
                }

                /// <summary>
                /// Read-only view of the software-limit children.
                /// </summary>
                public interface ISoftwareLimitsT
                {
                    SoftwareLimitsT.IXmaxT Xmax { get; }

                    SoftwareLimitsT.IYmaxT Ymax { get; }

                    /// <summary>
                    /// Unlike its siblings, Zmax is typed as the concrete TypezMaxSizeT rather than
                    /// an interface, so callers get the full class.
                    /// </summary>
                    TypezMaxSizeT Zmax { get; }

                    SoftwareLimitsT.IX1T X1 { get; }

                    SoftwareLimitsT.IY1T Y1 { get; }

                    SoftwareLimitsT.IZ1T Z1 { get; }

                    SoftwareLimitsT.IaT a { get; }

                    SoftwareLimitsT.IbT b { get; }

                    SoftwareLimitsT GetVar();
                }
            }

            /// <summary>
            /// Node of six flags and strings; it attaches no validators of its own.
            /// </summary>
            public class CodesysT : GenBaseComplexVar, ICodesysT
            {
                /// <summary>
                /// Typed shortcuts to the children; each is re-bound by name in SetFields after a
                /// copy.
                /// </summary>
                BoolVar upToDate;
                StringVar lastWriteTimeUtc;
                StringVar lastTornetorWrittenProjectHash;
                BoolVar codesysChangedConfig;
                BoolVar useNIC1AsInterface;
                BoolVar codesysAvailable;

                public CodesysT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // The node and all six children are flagged with DefaultSaveData.
                    DefaultSaveData = true;
                    // Registration names passed here are the keys SetFields reads back, so
                    // renaming one requires changing both places.
                    Add(upToDate = new BoolVar("UpToDate"));
                    Add(lastWriteTimeUtc = new StringVar("LastWriteTimeUtc"));
                    Add(lastTornetorWrittenProjectHash = new StringVar("LastTornetorWrittenProjectHash"));
                    Add(codesysChangedConfig = new BoolVar("CodesysChangedConfig"));
                    Add(useNIC1AsInterface = new BoolVar("UseNIC1AsInterface"));
                    Add(codesysAvailable = new BoolVar("CodesysAvailable"));
                    lastWriteTimeUtc.DefaultSaveData = true;
                    upToDate.DefaultSaveData = true;
                    codesysAvailable.DefaultSaveData = true;
                    useNIC1AsInterface.DefaultSaveData = true;
                    // UseNIC1AsInterface is the only child given a starting value here, set from
                    // the text "true"; the other five keep whatever default their variable type
                    // gives.
                    useNIC1AsInterface.SetValue("true", null);
                    codesysChangedConfig.DefaultSaveData = true;
                    lastTornetorWrittenProjectHash.DefaultSaveData = true;
                    // Marked Fixed once every child has been added and its defaults set.
                    Fixed = true;
                }

                public CodesysT(CodesysT source)
                    : base(source)
                {
                    SetFields();
                }

                protected CodesysT(CodesysT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// The override only calls the base, so this node adds no validation of its own.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// Re-binds all six fields from the copied member collection; missing this after a
                /// copy would leave every ICodesysT getter returning null.
                /// </summary>
                void SetFields()
                {
                    upToDate = (BoolVar)Members["UpToDate"];
                    lastWriteTimeUtc = (StringVar)Members["LastWriteTimeUtc"];
                    lastTornetorWrittenProjectHash = (StringVar)Members["LastTornetorWrittenProjectHash"];
                    codesysChangedConfig = (BoolVar)Members["CodesysChangedConfig"];
                    useNIC1AsInterface = (BoolVar)Members["UseNIC1AsInterface"];
                    this.codesysAvailable = (BoolVar)Members["CodesysAvailable"];
                }

                BoolVar ICodesysT.UpToDate
                {
                    get { return upToDate; }
                }

                StringVar ICodesysT.LastWriteTimeUtc
                {
                    get { return lastWriteTimeUtc; }
                }

                StringVar ICodesysT.LastTornetorWrittenProjectHash
                {
                    get { return lastTornetorWrittenProjectHash; }
                }

                /// <summary>
                /// Returns the cached field rather than looking up Members on each access.
                /// </summary>
                BoolVar ICodesysT.CodesysChangedConfig
                {
                    get
                    {
                        return this.codesysChangedConfig;
                    }
                }

                BoolVar ICodesysT.UseNIC1AsInterface
                {
                    get { return this.useNIC1AsInterface; }
                }

                BoolVar ICodesysT.CodesysAvailable
                {
                    get { return this.codesysAvailable; }
                }

                /// <summary>
                /// Returns this instance for callers holding only ICodesysT.
                /// </summary>
                CodesysT ICodesysT.GetVar()
                {
                    return this;
                }
            }

            public partial class DynamicValuesT : GenBaseComplexVar, IDynamicValuesT
            {
                /// <summary>
                /// Groups two reduced-speed entries; it has no DoInit override, so any rules for
                /// the entries come from their own type.
                /// </summary>
                public class SetupModeT : GenBaseComplexVar, ISetupModeT
                {
                    TypeHandlingLimitsEntryT reducedCartesianSpeed;
                    TypeHandlingLimitsEntryT reducedOrientationSpeed;

                    public SetupModeT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        // Unlike the plain double nodes, these children receive varFactory, passed
                        // on to TypeHandlingLimitsEntryT's constructor.
                        Add(reducedCartesianSpeed = new TypeHandlingLimitsEntryT("ReducedCartesianSpeed", varFactory));
                        Add(reducedOrientationSpeed = new TypeHandlingLimitsEntryT("ReducedOrientationSpeed", varFactory));
                        Fixed = true;
                    }

                    public SetupModeT(SetupModeT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected SetupModeT(SetupModeT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Re-binds the two entries by name after a copy.
                    /// </summary>
                    void SetFields()
                    {
                        reducedCartesianSpeed = (TypeHandlingLimitsEntryT)Members["ReducedCartesianSpeed"];
                        reducedOrientationSpeed = (TypeHandlingLimitsEntryT)Members["ReducedOrientationSpeed"];
                    }

                    #region ISetupModeT Members

                    /// <summary>
                    /// Returns the entry through its interface type, so callers cannot reach the
                    /// concrete entry class from this property.
                    /// </summary>
                    ITypeHandlingLimitsEntryT ISetupModeT.ReducedCartesianSpeed
                    {
                        get { return reducedCartesianSpeed; }
                    }

                    ITypeHandlingLimitsEntryT ISetupModeT.ReducedOrientationSpeed
                    {
                        get { return reducedOrientationSpeed; }
                    }

                    SetupModeT ISetupModeT.GetVar()
                    {
                        return this;
                    }

                    #endregion
                }

                /// <summary>
                /// Array node: the base is handed a template element named "Entry", and three
                /// concrete elements are added after it.
                /// </summary>
                public class OrientationT : GenBaseArrayVar, IOrientationT
                {
                    public OrientationT(string name, VariantFactory varFactory)
                        : base(name, new TypeHandlingLimitsT("Entry", varFactory))
                    {
                        DefaultSaveData = true;
                        // BeginInit is called on the template only; the three added entries are
                        // separate instances and do not receive this call here.
                        TemplateMember.BeginInit();
                        // Elements are added in order, so Entry0, Entry1 and Entry2 take indexes
                        // 0, 1 and 2 for the indexer below.
                        Add(new TypeHandlingLimitsT("Entry0", varFactory));
                        Add(new TypeHandlingLimitsT("Entry1", varFactory));
                        Add(new TypeHandlingLimitsT("Entry2", varFactory));
                    }

                    /// <summary>
                    /// No SetFields is needed: the class caches no fields, and the indexer reads
                    /// Members directly, so the copy works from the copied collection.
                    /// </summary>
                    public OrientationT(OrientationT source)
                        : base(source)
                    {
                    }

                    protected OrientationT(OrientationT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    /// <summary>
                    /// Casts the member at index i to ITypeHandlingLimitsT; after construction the
                    /// valid indexes are 0 to 2, matching the three added entries.
                    /// </summary>
                    ITypeHandlingLimitsT IOrientationT.this[int i]
                    {
                        get { return (ITypeHandlingLimitsT)this.Members[i]; }
                    }

                    /// <summary>
                    /// Returns the base Count, which is 3 right after the name-based constructor.
                    /// </summary>
                    int IOrientationT.GetCount()
                    {
                        return this.Count;
                    }

                    OrientationT IOrientationT.GetVar()
                    {
                        return this;
                    }
                }

                public partial class CartesianT : GenBaseArrayVar, ICartesianT
                {
                    /// <summary>
                    /// Built the same way as OrientationT: a template element named "Entry" plus
                    /// three concrete entries in index order.
                    /// </summary>
                    public CartesianT(string name, VariantFactory varFactory)
                        : base(name, new TypeHandlingLimitsT("Entry", varFactory))
                    {
                        DefaultSaveData = true;
                        // BeginInit here also applies only to the template element.
                        TemplateMember.BeginInit();
                        Add(new TypeHandlingLimitsT("Entry0", varFactory));
                        Add(new TypeHandlingLimitsT("Entry1", varFactory));
                        Add(new TypeHandlingLimitsT("Entry2", varFactory));
                    }

                    /// <summary>
                    /// No fields to re-bind; members come from the base copy.
                    /// </summary>
                    public CartesianT(CartesianT source)
                        : base(source)
                    {
                    }

                    protected CartesianT(CartesianT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }
                }

                /// <summary>
                /// Typed shortcuts to the five children, re-bound by name after a copy.
                /// </summary>
                PtpT ptp;
                CartesianT cartesian;
                OrientationT orientation;
                SetupModeT setupMode;
                UIntVar stopDecelerationFactor;

                public DynamicValuesT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    // Each nested node receives varFactory so it can build its own children.
                    Add(ptp = new PtpT("Ptp", varFactory));
                    Add(cartesian = new CartesianT("Cartesian", varFactory));
                    Add(orientation = new OrientationT("Orientation", varFactory));
                    Add(setupMode = new SetupModeT("SetupMode", varFactory));
                    Add(stopDecelerationFactor = new UIntVar("StopDecelerationFactor"));
                    stopDecelerationFactor.DefaultSaveData = true;
                    // Starts at 100, the top of the range enforced in DoInit, so a fresh node
                    // passes both checks.
                    stopDecelerationFactor.SetValue("100", null);
                    Fixed = true;
                }

                public DynamicValuesT(DynamicValuesT source)
                    : base(source)
                {
                    SetFields();
                }

                protected DynamicValuesT(DynamicValuesT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Adds the two range checks only after the base initialisation, because the
                /// validators need calcFactory.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                    // The two validators together accept 1 to 100 inclusive and share one message
                    // key: 0 fails the first check, 101 fails the second, and 1 or 100 pass both.
                    stopDecelerationFactor.AddValidator(new Validator("{this} > 0",
                        "ValidationMessage_InvalidStopDecelerationFactor", null, true, calcFactory));
                    stopDecelerationFactor.AddValidator(new Validator("{this} <= 100",
                        "ValidationMessage_InvalidStopDecelerationFactor", null, true, calcFactory));
                }

                /// <summary>
                /// Each cast must match the type the name-based constructor created under that
                /// name.
                /// </summary>
                void SetFields()
                {
                    ptp = (PtpT)Members["Ptp"];
                    cartesian = (CartesianT)Members["Cartesian"];
                    orientation = (OrientationT)Members["Orientation"];
                    setupMode = (SetupModeT)Members["SetupMode"];
                    stopDecelerationFactor = (UIntVar)Members["StopDecelerationFactor"];
                }

                #region IDynamicValuesT Members

                IPtpT IDynamicValuesT.Ptp
                {
                    get { return ptp; }
                }

                ICartesianT IDynamicValuesT.Cartesian
                {
                    get { return cartesian; }
                }

                IOrientationT IDynamicValuesT.Orientation
                {
                    get { return orientation; }
                }

                ISetupModeT IDynamicValuesT.SetupMode
                {
                    get { return setupMode; }
                }

                /// <summary>
                /// Exposes the variable itself, so callers can change the value; the range rule
                /// applies only through the validators added in DoInit.
                /// </summary>
                UIntVar IDynamicValuesT.StopDecelerationFactor
                {
                    get { return stopDecelerationFactor; }
                }

                /// <summary>
                /// Returns this instance for callers holding only IDynamicValuesT.
                /// </summary>
                DynamicValuesT IDynamicValuesT.GetVar()
                {
                    return this;
                }

                #endregion
            }
        }
    }
}
