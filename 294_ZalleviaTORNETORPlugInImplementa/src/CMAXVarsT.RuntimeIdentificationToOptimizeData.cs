/*
 * Builds the runtime branch of a nested variable tree for a drive plug-in: per-direction speed,
 * acceleration and deceleration limits, plug-in settings with firmware information, and position
 * and force controller gains, each paired with an OriginalT set. Every node derives from
 * GenBaseComplexVar. Its name-based constructor creates its children, registers each with Add
 * under a fixed string name and then sets Fixed. Children live in private fields and are exposed
 * only through explicit interface properties, and GetVar turns an interface back into the concrete
 * node. Copy constructors pass the source to the base class and then rebind every field by looking
 * the child up by that same name in Members.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    #region CMAXVarsT

    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        #region RuntimeT

        public partial class RuntimeT : GenBaseComplexVar, CMAXVarsT.IRuntimeT
        {
            #region IdentificationDataT

            public partial class IdentificationDataT : GenBaseComplexVar, CMAXVarsT.RuntimeT.IIdentificationDataT
            {
                #region PositiveDirectionT

                public partial class PositiveDirectionT : GenBaseComplexVar, CMAXVarsT.RuntimeT.IdentificationDataT.IPositiveDirectionT
                {
                    #region IPositiveDirectionT Members

                    /// <summary>
                    /// Explicit implementation, so LimitedSpeed can only be read through an
                    /// IPositiveDirectionT reference and not through a PositiveDirectionT variable;
                    /// the getter adds no logic and returns whatever limitedSpeed currently holds.
                    /// </summary>
                    CMAXVarsT.TypeVelocityUnlimitedRuntimeT IPositiveDirectionT.LimitedSpeed
                    {
                        get { return limitedSpeed; }
                    }

                    /// <summary>
                    /// Acceleration and deceleration share the type
                    /// TypeAccelerationUnlimitedRuntimeT, so the compiler cannot catch a mix-up
                    /// between them; only the property name keeps a caller on the right limit.
                    /// </summary>
                    CMAXVarsT.TypeAccelerationUnlimitedRuntimeT IPositiveDirectionT.LimitedAcceleration
                    {
                        get { return limitedAcceleration; }
                    }

                    /// <summary>
                    /// Returns the deceleration child as stored, with no check, so it yields null
                    /// whenever the field has not been bound yet.
                    /// </summary>
                    CMAXVarsT.TypeAccelerationUnlimitedRuntimeT IPositiveDirectionT.LimitedDeceleration
                    {
                        get { return limitedDeceleration; }
                    }

                    /// <summary>
                    /// Lets code that holds only the interface get the concrete node back, for
                    /// example to pass it where a GenBaseComplexVar is expected; it returns this,
                    /// the same node the interface refers to.
                    /// </summary>
                    CMAXVarsT.RuntimeT.IdentificationDataT.PositiveDirectionT IPositiveDirectionT.GetVar() { return this; }
                    #endregion // IPositiveDirectionT Members

                }
                #endregion PositiveDirectionT

                #region NegativeDirectionT

                /// <summary>
                /// Negative-direction counterpart of PositiveDirectionT: three children with the
                /// same names and types as the IPositiveDirectionT members, built here with their
                /// own constructors, fields and SetFields.
                /// </summary>
                public class NegativeDirectionT : GenBaseComplexVar, CMAXVarsT.RuntimeT.IdentificationDataT.INegativeDirectionT
                {
                    #region CONSTRUCTORS

                    /// <summary>
                    /// Build order: the node's DefaultSaveData is set first, then the three limits
                    /// are created with the shared varFactory and registered with Add, and Fixed is
                    /// set last, so every child is already added when the flag is raised.
                    /// </summary>
                    public NegativeDirectionT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        this.DefaultSaveData = true;

                        // The string given here is the key SetFields uses later; "LimitedSpeed"
                        // must be spelled the same in both places, or a copied node will not find
                        // this child under its name.
                        Add(this.limitedSpeed = new CMAXVarsT.TypeVelocityUnlimitedRuntimeT("LimitedSpeed", varFactory));

                        TypeAccelerationUnlimitedRuntimeT var;
                        // Each assignment stores the new child in its field and passes the same
                        // object to Add, so the field and the Members entry hold one instance from
                        // the start and need no lookup in this constructor.
                        Add(this.limitedAcceleration = var = new CMAXVarsT.TypeAccelerationUnlimitedRuntimeT("LimitedAcceleration", varFactory));
                        Add(this.limitedDeceleration = var = new CMAXVarsT.TypeAccelerationUnlimitedRuntimeT("LimitedDeceleration", varFactory));

                        // Set only after all Add calls; any new child belongs above this line so
                        // that it is registered together with the others.
                        this.Fixed = true;
                    }

                    /////////////////////////////////////////////////////////////////////
                    // Copy constructor
                    /////////////////////////////////////////////////////////////////////
                    public NegativeDirectionT(CMAXVarsT.RuntimeT.IdentificationDataT.NegativeDirectionT source)
                        : base(source)
                    {
                        // After base(source) runs, the private fields of this new object are still
                        // null, because the base class cannot assign them; SetFields fills them
                        // from this node's own Members so the interface getters return the copy's
                        // children instead of null.
                        this.SetFields();
                    }
                    /////////////////////////////////////////////////////////////////////
                    // Copy constructor with begin-init
                    /////////////////////////////////////////////////////////////////////

                    protected NegativeDirectionT(CMAXVarsT.RuntimeT.IdentificationDataT.NegativeDirectionT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same rebinding as the public copy constructor; beginInit and
                        // excludeExpressions go to the base class unchanged and do not alter which
                        // three names SetFields looks up.
                        this.SetFields();
                    }
                    #endregion CONSTRUCTORS

                    /// <summary>
                    /// Rebinds all three fields by name from Members. Each cast names the type the
                    /// name-based constructor created; if a different type were stored under one of
                    /// these keys, the explicit cast would throw InvalidCastException.
                    /// </summary>
                    private void SetFields()
                    {
                        this.limitedSpeed = (CMAXVarsT.TypeVelocityUnlimitedRuntimeT)this.Members["LimitedSpeed"];
                        this.limitedAcceleration = (CMAXVarsT.TypeAccelerationUnlimitedRuntimeT)this.Members["LimitedAcceleration"];
                        this.limitedDeceleration = (CMAXVarsT.TypeAccelerationUnlimitedRuntimeT)this.Members["LimitedDeceleration"];
                    }
                    #region INegativeDirectionT Members

                    /// <summary>
                    /// Backing field written either by the name-based constructor or by SetFields;
                    /// within this class only the explicit getter reads it.
                    /// </summary>
                    private CMAXVarsT.TypeVelocityUnlimitedRuntimeT limitedSpeed;
                    CMAXVarsT.TypeVelocityUnlimitedRuntimeT INegativeDirectionT.LimitedSpeed
                    {
                        get { return limitedSpeed; }
                    }

                    /// <summary>
                    /// Holds the acceleration limit; it shares its type with limitedDeceleration,
                    /// so only the key "LimitedAcceleration" in SetFields keeps the two apart after
                    /// a copy.
                    /// </summary>
                    private CMAXVarsT.TypeAccelerationUnlimitedRuntimeT limitedAcceleration;
                    CMAXVarsT.TypeAccelerationUnlimitedRuntimeT INegativeDirectionT.LimitedAcceleration
                    {
                        get { return limitedAcceleration; }
                    }

                    /// <summary>
                    /// Holds the deceleration limit, bound from the key "LimitedDeceleration" when
                    /// the node is copied.
                    /// </summary>
                    private CMAXVarsT.TypeAccelerationUnlimitedRuntimeT limitedDeceleration;
                    CMAXVarsT.TypeAccelerationUnlimitedRuntimeT INegativeDirectionT.LimitedDeceleration
                    {
                        get { return limitedDeceleration; }
                    }

                    /// <summary>
                    /// Returns this node typed as NegativeDirectionT, so a caller holding
                    /// INegativeDirectionT can reach the class members that the interface hides.
                    /// </summary>
                    CMAXVarsT.RuntimeT.IdentificationDataT.NegativeDirectionT INegativeDirectionT.GetVar() { return this; }
                    #endregion // INegativeDirectionT Members

                }
                #endregion NegativeDirectionT

                #region IIdentificationDataT Members

                /// <summary>
                /// Contract for the negative direction: three read-only limit children plus GetVar.
                /// It lists the same property names and types as IPositiveDirectionT, but GetVar
                /// returns NegativeDirectionT, so the two interfaces cannot be swapped for each
                /// other.
                /// </summary>
                public interface INegativeDirectionT
                {
                    CMAXVarsT.TypeVelocityUnlimitedRuntimeT LimitedSpeed { get; }
                    CMAXVarsT.TypeAccelerationUnlimitedRuntimeT LimitedAcceleration { get; }
                    CMAXVarsT.TypeAccelerationUnlimitedRuntimeT LimitedDeceleration { get; }
                    CMAXVarsT.RuntimeT.IdentificationDataT.NegativeDirectionT GetVar();
                }

                /// <summary>
                /// Contract for the positive direction; code written against it sees only the three
                /// limits and GetVar, never the node's other members.
                /// </summary>
                public interface IPositiveDirectionT
                {
                    CMAXVarsT.TypeVelocityUnlimitedRuntimeT LimitedSpeed { get; }
                    CMAXVarsT.TypeAccelerationUnlimitedRuntimeT LimitedAcceleration { get; }
                    CMAXVarsT.TypeAccelerationUnlimitedRuntimeT LimitedDeceleration { get; }
                    CMAXVarsT.RuntimeT.IdentificationDataT.PositiveDirectionT GetVar();
                }

                #endregion // IIdentificationDataT Members

            }

            #endregion IdentificationDataT

            #region PluginT

            /// <summary>
            /// Plug-in level settings node with three children: a ConfigurationT sub-node holding
            /// two flags, a TypeFirmwareVersionT built from the factory, and a plain string path.
            /// </summary>
            public class PluginT : GenBaseComplexVar, CMAXVarsT.RuntimeT.IPluginT
            {
                #region CONSTRUCTORS

                /// <summary>
                /// Creates the children in the order Configuration, AvailableFirmwareVersions,
                /// ProjectFirmwareVersionPath, adjusts the path's save settings, and sets Fixed
                /// last, after everything has been added.
                /// </summary>
                public PluginT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    this.DefaultSaveData = true;

                    Add(this.configuration = new CMAXVarsT.RuntimeT.PluginT.ConfigurationT("Configuration", varFactory));
                    Add(this.availableFirmwareVersions = new CMAXVarsT.TypeFirmwareVersionT("AvailableFirmwareVersions", varFactory));
                    // The path is a StringVar built directly from its name, without varFactory,
                    // unlike the two children before it.
                    Add(this.projectFirmwareVersionPath = new StringVar("ProjectFirmwareVersionPath"));
                    // Of the three children, only the path receives DefaultSaveData and SaveMode
                    // Saved in this constructor; the other two keep whatever their own
                    // constructors set.
                    this.projectFirmwareVersionPath.DefaultSaveData = true;
                    this.projectFirmwareVersionPath.SaveMode = Variable.SaveModes.Saved;

                    this.Fixed = true;
                }

                /////////////////////////////////////////////////////////////////////
                // Copy constructor
                /////////////////////////////////////////////////////////////////////
                public PluginT(CMAXVarsT.RuntimeT.PluginT source)
                    : base(source)
                {
                    // Rebinds configuration, availableFirmwareVersions and
                    // projectFirmwareVersionPath from the copy's Members; without this call all
                    // three interface getters would return null.
                    this.SetFields();
                }
                /////////////////////////////////////////////////////////////////////
                // Copy constructor with begin-init
                /////////////////////////////////////////////////////////////////////

                protected PluginT(CMAXVarsT.RuntimeT.PluginT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // Same rebinding as the public copy constructor, after the base class has
                    // handled beginInit and excludeExpressions.
                    this.SetFields();
                }
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }
                #endregion CONSTRUCTORS

                /// <summary>
                /// The casts must match the creation types: ConfigurationT, TypeFirmwareVersionT
                /// and StringVar under the keys "Configuration", "AvailableFirmwareVersions" and
                /// "ProjectFirmwareVersionPath".
                /// </summary>
                private void SetFields()
                {
                    this.configuration = (CMAXVarsT.RuntimeT.PluginT.ConfigurationT)this.Members["Configuration"];
                    this.availableFirmwareVersions = (CMAXVarsT.TypeFirmwareVersionT)this.Members["AvailableFirmwareVersions"];
                    this.projectFirmwareVersionPath = (StringVar)this.Members["ProjectFirmwareVersionPath"];
                }
                #region IPluginT Members

                #region Configuration

                /// <summary>
                /// Holds two user-decision flags, AskUser and UserWantsToReset, both BoolVar
                /// children created directly without the factory.
                /// </summary>
                public class ConfigurationT : GenBaseComplexVar, CMAXVarsT.RuntimeT.PluginT.IConfigurationT
                {
                    #region CONSTRUCTORS

                    public ConfigurationT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // Marks the node itself for default saving before its children are added
                        // and configured.
                        this.DefaultSaveData = true;

                        BoolVar var;
                        // The field assignment and Add take the same new BoolVar, so askUser can
                        // be configured on the lines below without looking it up in Members.
                        Add(this.askUser = var = new BoolVar("AskUser"));
                        Add(this.userWantsToReset = var = new BoolVar("UserWantsToReset"));

                        // AskUser is marked Saved and starts as true, set through its text form;
                        // the null is cast to string so that the call binds to the SetValue
                        // overload whose second parameter is a string.
                        this.askUser.DefaultSaveData = true;
                        this.askUser.SaveMode = Variable.SaveModes.Saved;
                        this.askUser.SetValue("true", (string)null);

                        // UserWantsToReset gets the same save settings as AskUser but no SetValue
                        // call, so it starts with whatever value a new BoolVar has.
                        this.userWantsToReset.DefaultSaveData = true;
                        this.userWantsToReset.SaveMode = Variable.SaveModes.Saved;

                        // Raised only after both flags are added and configured, keeping the same
                        // order as every other node here.
                        this.Fixed = true;
                    }

                    /////////////////////////////////////////////////////////////////////
                    // Copy constructor
                    /////////////////////////////////////////////////////////////////////
                    public ConfigurationT(CMAXVarsT.RuntimeT.PluginT.ConfigurationT source)
                        : base(source)
                    {
                        // Binds askUser and userWantsToReset from the copy's Members, so the
                        // copied node's flags are reached through its own children.
                        this.SetFields();
                    }
                    /////////////////////////////////////////////////////////////////////
                    // Copy constructor with begin-init
                    /////////////////////////////////////////////////////////////////////

                    protected ConfigurationT(CMAXVarsT.RuntimeT.PluginT.ConfigurationT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same rebinding after the begin-init form of the base copy constructor.
                        this.SetFields();
                    }
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }
                    #endregion CONSTRUCTORS

                    /// <summary>
                    /// Looks up both flags by the names used in the name-based constructor;
                    /// renaming a child requires changing the string in both places.
                    /// </summary>
                    private void SetFields()
                    {
                        this.askUser = (BoolVar)this.Members["AskUser"];
                        this.userWantsToReset = (BoolVar)this.Members["UserWantsToReset"];
                    }
                    #region IConfigurationT Members

                    /// <summary>
                    /// Read through IConfigurationT.AskUser; the getter returns the BoolVar itself,
                    /// so callers read or change its value on that variable.
                    /// </summary>
                    private BoolVar askUser;
                    BoolVar CMAXVarsT.RuntimeT.PluginT.IConfigurationT.AskUser
                    {
                        get { return askUser; }
                    }

                    /// <summary>
                    /// Bound in the name-based constructor and again by SetFields on a copy; read
                    /// through IConfigurationT.UserWantsToReset.
                    /// </summary>
                    private BoolVar userWantsToReset;
                    BoolVar CMAXVarsT.RuntimeT.PluginT.IConfigurationT.UserWantsToReset
                    {
                        get { return userWantsToReset; }
                    }

                    /// <summary>
                    /// Returns this as ConfigurationT for callers that hold only IConfigurationT.
                    /// </summary>
                    CMAXVarsT.RuntimeT.PluginT.ConfigurationT CMAXVarsT.RuntimeT.PluginT.IConfigurationT.GetVar() { return this; }
                    #endregion // IConfigurationT Members

                }

                /// <summary>
                /// Contract for the configuration sub-node: the two flags as BoolVar plus GetVar
                /// back to the concrete class.
                /// </summary>
                public interface IConfigurationT
                {
                    BoolVar AskUser { get; }
                    BoolVar UserWantsToReset { get; }
                    CMAXVarsT.RuntimeT.PluginT.ConfigurationT GetVar();
                }

                #endregion // Configuration
                /// <summary>
                /// Stored as the concrete ConfigurationT but exposed through IPluginT.Configuration
                /// as IConfigurationT, so a caller needs GetVar on the result to reach the class
                /// itself.
                /// </summary>
                private CMAXVarsT.RuntimeT.PluginT.ConfigurationT configuration;
                CMAXVarsT.RuntimeT.PluginT.IConfigurationT CMAXVarsT.RuntimeT.IPluginT.Configuration
                {
                    get { return configuration; }
                }

                /// <summary>
                /// Bound from the key "AvailableFirmwareVersions"; the getter returns the concrete
                /// TypeFirmwareVersionT rather than an interface.
                /// </summary>
                private CMAXVarsT.TypeFirmwareVersionT availableFirmwareVersions;
                CMAXVarsT.TypeFirmwareVersionT CMAXVarsT.RuntimeT.IPluginT.AvailableFirmwareVersions
                {
                    get { return availableFirmwareVersions; }
                }

                /// <summary>
                /// The only child of PluginT whose save settings are set by PluginT itself, in its
                /// name-based constructor.
                /// </summary>
                private StringVar projectFirmwareVersionPath;
                StringVar CMAXVarsT.RuntimeT.IPluginT.ProjectFirmwareVersionPath
                {
                    get { return projectFirmwareVersionPath; }
                }


                /// <summary>
                /// Returns this typed as PluginT for callers that hold only IPluginT.
                /// </summary>
                CMAXVarsT.RuntimeT.PluginT CMAXVarsT.RuntimeT.IPluginT.GetVar() { return this; }
                #endregion // IPluginT Members

            }

            #endregion PluginT

            #region OptimizeDataT

            public partial class OptimizeDataT : GenBaseComplexVar, CMAXVarsT.RuntimeT.IOptimizeDataT
            {
                #region CONSTRUCTORS

                /// <summary>
                /// Groups three sub-nodes, PositionData, PositionController and ForceController,
                /// each created with the shared varFactory, registered with Add and followed by
                /// Fixed.
                /// </summary>
                public OptimizeDataT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    this.DefaultSaveData = true;

                    // The keys used here are the ones SetFields looks up; each child's type must
                    // match the cast there exactly.
                    Add(this.positionData = new CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT("PositionData", varFactory));
                    Add(this.positionController = new CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT("PositionController", varFactory));
                    Add(this.forceController = new CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT("ForceController", varFactory));

                    this.Fixed = true;
                }

                /////////////////////////////////////////////////////////////////////
                // Copy constructor
                /////////////////////////////////////////////////////////////////////
                public OptimizeDataT(CMAXVarsT.RuntimeT.OptimizeDataT source)
                    : base(source)
                {
                    // Rebinds positionData, positionController and forceController from the copy's
                    // Members, so the IOptimizeDataT getters do not return null.
                    this.SetFields();
                }
                /////////////////////////////////////////////////////////////////////
                // Copy constructor with begin-init
                /////////////////////////////////////////////////////////////////////

                protected OptimizeDataT(CMAXVarsT.RuntimeT.OptimizeDataT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // Same rebinding after the begin-init base copy constructor.
                    this.SetFields();
                }
                #endregion CONSTRUCTORS

                /// <summary>
                /// Three lookups by name; the casts name the same nested types created in the
                /// name-based constructor.
                /// </summary>
                private void SetFields()
                {
                    this.positionData = (CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT)this.Members["PositionData"];
                    this.positionController = (CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT)this.Members["PositionController"];
                    this.forceController = (CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT)this.Members["ForceController"];
                }
                #region IOptimizeDataT Members

                #region PositionController

                /// <summary>
                /// Position controller node: three gain children of type
                /// TypeAmplificationPositionRuntimeT plus an OriginalT child that holds another
                /// three under the same names.
                /// </summary>
                public class PositionControllerT : GenBaseComplexVar, CMAXVarsT.RuntimeT.OptimizeDataT.IPositionControllerT
                {
                    #region Original

                    /// <summary>
                    /// Holds GainFactor, DampingFactor and FilterFactor apart from the controller's
                    /// own values of the same name; the two sets never share an object because each
                    /// constructor creates its own.
                    /// </summary>
                    public class OriginalT : GenBaseComplexVar, CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT.IOriginalT
                    {
                        #region CONSTRUCTORS

                        /// <summary>
                        /// Builds its three gains in the same order and under the same names as
                        /// PositionControllerT, then sets Fixed.
                        /// </summary>
                        public OriginalT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            this.DefaultSaveData = true;

                            TypeAmplificationPositionRuntimeT var;
                            // Reusing the names "GainFactor" and the others is allowed because
                            // each lookup runs on the Members of its own node; OriginalT.Members
                            // and PositionControllerT.Members are separate.
                            Add(this.gainFactor = var = new CMAXVarsT.TypeAmplificationPositionRuntimeT("GainFactor", varFactory));
                            Add(this.dampingFactor = var = new CMAXVarsT.TypeAmplificationPositionRuntimeT("DampingFactor", varFactory));
                            Add(this.filterFactor = var = new CMAXVarsT.TypeAmplificationPositionRuntimeT("FilterFactor", varFactory));

                            this.Fixed = true;
                        }

                        /////////////////////////////////////////////////////////////////////
                        // Copy constructor
                        /////////////////////////////////////////////////////////////////////
                        public OriginalT(CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT.OriginalT source)
                            : base(source)
                        {
                            // Rebinds the three gain fields from this copy's Members, not from the
                            // source.
                            this.SetFields();
                        }
                        /////////////////////////////////////////////////////////////////////
                        // Copy constructor with begin-init
                        /////////////////////////////////////////////////////////////////////

                        protected OriginalT(CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT.OriginalT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            // Same rebinding after the begin-init base copy constructor.
                            this.SetFields();
                        }
                        #endregion CONSTRUCTORS

                        /// <summary>
                        /// All three casts are to TypeAmplificationPositionRuntimeT, so keeping the
                        /// types matched depends only on the name-based constructor.
                        /// </summary>
                        private void SetFields()
                        {
                            this.gainFactor = (CMAXVarsT.TypeAmplificationPositionRuntimeT)this.Members["GainFactor"];
                            this.dampingFactor = (CMAXVarsT.TypeAmplificationPositionRuntimeT)this.Members["DampingFactor"];
                            this.filterFactor = (CMAXVarsT.TypeAmplificationPositionRuntimeT)this.Members["FilterFactor"];
                        }
                        #region IOriginalT Members

                        /// <summary>
                        /// Returned by IOriginalT.GainFactor; it is a different object from
                        /// PositionControllerT's own gainFactor.
                        /// </summary>
                        private CMAXVarsT.TypeAmplificationPositionRuntimeT gainFactor;
                        CMAXVarsT.TypeAmplificationPositionRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT.IOriginalT.GainFactor
                        {
                            get { return gainFactor; }
                        }

                        /// <summary>
                        /// Bound from "DampingFactor" in this node's Members.
                        /// </summary>
                        private CMAXVarsT.TypeAmplificationPositionRuntimeT dampingFactor;
                        CMAXVarsT.TypeAmplificationPositionRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT.IOriginalT.DampingFactor
                        {
                            get { return dampingFactor; }
                        }

                        /// <summary>
                        /// Bound from "FilterFactor" in this node's Members.
                        /// </summary>
                        private CMAXVarsT.TypeAmplificationPositionRuntimeT filterFactor;
                        CMAXVarsT.TypeAmplificationPositionRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT.IOriginalT.FilterFactor
                        {
                            get { return filterFactor; }
                        }

                        /// <summary>
                        /// Returns this typed as the position controller's OriginalT.
                        /// </summary>
                        CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT.OriginalT CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT.IOriginalT.GetVar() { return this; }
                        #endregion // IOriginalT Members

                    }

                    /// <summary>
                    /// Nested in PositionControllerT, so it is a separate type from
                    /// ForceControllerT.IOriginalT despite the same short name; the property types
                    /// differ between the two (position against force amplification).
                    /// </summary>
                    public interface IOriginalT
                    {
                        CMAXVarsT.TypeAmplificationPositionRuntimeT GainFactor { get; }
                        CMAXVarsT.TypeAmplificationPositionRuntimeT DampingFactor { get; }
                        CMAXVarsT.TypeAmplificationPositionRuntimeT FilterFactor { get; }
                        CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT.OriginalT GetVar();
                    }

                    #endregion // Original
                    #region CONSTRUCTORS

                    /// <summary>
                    /// Adds the three gains first and the OriginalT child last, all from the same
                    /// varFactory, then sets Fixed.
                    /// </summary>
                    public PositionControllerT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        this.DefaultSaveData = true;

                        TypeAmplificationPositionRuntimeT var;
                        Add(this.gainFactor = var = new CMAXVarsT.TypeAmplificationPositionRuntimeT("GainFactor", varFactory));
                        Add(this.dampingFactor = var = new CMAXVarsT.TypeAmplificationPositionRuntimeT("DampingFactor", varFactory));
                        Add(this.filterFactor = var = new CMAXVarsT.TypeAmplificationPositionRuntimeT("FilterFactor", varFactory));
                        // OriginalT gets the name "Original", which SetFields uses to find it
                        // again; it is exposed as IOriginalT.
                        Add(this.original = new CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT.OriginalT("Original", varFactory));

                        this.Fixed = true;
                    }

                    /////////////////////////////////////////////////////////////////////
                    // Copy constructor
                    /////////////////////////////////////////////////////////////////////
                    public PositionControllerT(CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT source)
                        : base(source)
                    {
                        // Binds the four fields, including original, from the copy's Members.
                        this.SetFields();
                    }
                    /////////////////////////////////////////////////////////////////////
                    // Copy constructor with begin-init
                    /////////////////////////////////////////////////////////////////////

                    protected PositionControllerT(CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same rebinding after the begin-init base copy constructor.
                        this.SetFields();
                    }
                    #endregion CONSTRUCTORS

                    /// <summary>
                    /// Four lookups; a GainFactor value read here always comes from this node's own
                    /// Members, never from the OriginalT child's entry of the same name.
                    /// </summary>
                    private void SetFields()
                    {
                        this.gainFactor = (CMAXVarsT.TypeAmplificationPositionRuntimeT)this.Members["GainFactor"];
                        this.dampingFactor = (CMAXVarsT.TypeAmplificationPositionRuntimeT)this.Members["DampingFactor"];
                        this.filterFactor = (CMAXVarsT.TypeAmplificationPositionRuntimeT)this.Members["FilterFactor"];
                        this.original = (CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT.OriginalT)this.Members["Original"];
                    }
                    #region IPositionControllerT Members

                    /// <summary>
                    /// Read through IPositionControllerT.GainFactor; it is separate from original's
                    /// GainFactor.
                    /// </summary>
                    private CMAXVarsT.TypeAmplificationPositionRuntimeT gainFactor;
                    CMAXVarsT.TypeAmplificationPositionRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.IPositionControllerT.GainFactor
                    {
                        get { return gainFactor; }
                    }

                    private CMAXVarsT.TypeAmplificationPositionRuntimeT dampingFactor;
                    CMAXVarsT.TypeAmplificationPositionRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.IPositionControllerT.DampingFactor
                    {
                        get { return dampingFactor; }
                    }

                    private CMAXVarsT.TypeAmplificationPositionRuntimeT filterFactor;
                    CMAXVarsT.TypeAmplificationPositionRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.IPositionControllerT.FilterFactor
                    {
                        get { return filterFactor; }
                    }

                    /// <summary>
                    /// Stored as the concrete OriginalT but exposed as IOriginalT, so callers must
                    /// use GetVar to reach the class.
                    /// </summary>
                    private CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT.OriginalT original;
                    CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT.IOriginalT CMAXVarsT.RuntimeT.OptimizeDataT.IPositionControllerT.Original
                    {
                        get { return original; }
                    }

                    /// <summary>
                    /// Returns this typed as PositionControllerT.
                    /// </summary>
                    CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT CMAXVarsT.RuntimeT.OptimizeDataT.IPositionControllerT.GetVar() { return this; }
                    #endregion // IPositionControllerT Members

                }

                #endregion // PositionController

                #region ForceController

                /// <summary>
                /// Force controller node with the same layout as PositionControllerT, but its
                /// children are TypeAmplificationForceRuntimeT and DynamicAmplification takes the
                /// place of DampingFactor.
                /// </summary>
                public class ForceControllerT : GenBaseComplexVar, CMAXVarsT.RuntimeT.OptimizeDataT.IForceControllerT
                {
                    #region Original

                    /// <summary>
                    /// The force controller's own OriginalT: GainFactor, DynamicAmplification and
                    /// FilterFactor, kept apart from the controller's values.
                    /// </summary>
                    public class OriginalT : GenBaseComplexVar, CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT.IOriginalT
                    {
                        #region CONSTRUCTORS

                        /// <summary>
                        /// Creates the three force gains with varFactory, registers them and then
                        /// sets Fixed.
                        /// </summary>
                        public OriginalT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            this.DefaultSaveData = true;

                            TypeAmplificationForceRuntimeT var;
                            Add(this.gainFactor = var = new CMAXVarsT.TypeAmplificationForceRuntimeT("GainFactor", varFactory));
                            // "DynamicAmplification" is the key SetFields uses; it is the one name
                            // not shared with the position controller.
                            Add(this.dynamicAmplification = var = new CMAXVarsT.TypeAmplificationForceRuntimeT("DynamicAmplification", varFactory));
                            Add(this.filterFactor = var = new CMAXVarsT.TypeAmplificationForceRuntimeT("FilterFactor", varFactory));

                            this.Fixed = true;
                        }

                        /////////////////////////////////////////////////////////////////////
                        // Copy constructor
                        /////////////////////////////////////////////////////////////////////
                        public OriginalT(CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT.OriginalT source)
                            : base(source)
                        {
                            // Rebinds the three force gain fields from the copy's Members.
                            this.SetFields();
                        }
                        /////////////////////////////////////////////////////////////////////
                        // Copy constructor with begin-init
                        /////////////////////////////////////////////////////////////////////

                        protected OriginalT(CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT.OriginalT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            // Same rebinding after the begin-init base copy constructor.
                            this.SetFields();
                        }
                        #endregion CONSTRUCTORS

                        /// <summary>
                        /// The casts are to TypeAmplificationForceRuntimeT; reusing the position
                        /// variant's type here would throw InvalidCastException.
                        /// </summary>
                        private void SetFields()
                        {
                            this.gainFactor = (CMAXVarsT.TypeAmplificationForceRuntimeT)this.Members["GainFactor"];
                            this.dynamicAmplification = (CMAXVarsT.TypeAmplificationForceRuntimeT)this.Members["DynamicAmplification"];
                            this.filterFactor = (CMAXVarsT.TypeAmplificationForceRuntimeT)this.Members["FilterFactor"];
                        }
                        #region IOriginalT Members

                        /// <summary>
                        /// Read through the force IOriginalT.GainFactor.
                        /// </summary>
                        private CMAXVarsT.TypeAmplificationForceRuntimeT gainFactor;
                        CMAXVarsT.TypeAmplificationForceRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT.IOriginalT.GainFactor
                        {
                            get { return gainFactor; }
                        }

                        /// <summary>
                        /// Bound from "DynamicAmplification" in this node's Members.
                        /// </summary>
                        private CMAXVarsT.TypeAmplificationForceRuntimeT dynamicAmplification;
                        CMAXVarsT.TypeAmplificationForceRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT.IOriginalT.DynamicAmplification
                        {
                            get { return dynamicAmplification; }
                        }

                        /// <summary>
                        /// Bound from "FilterFactor" in this node's Members.
                        /// </summary>
                        private CMAXVarsT.TypeAmplificationForceRuntimeT filterFactor;
                        CMAXVarsT.TypeAmplificationForceRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT.IOriginalT.FilterFactor
                        {
                            get { return filterFactor; }
                        }

                        /// <summary>
                        /// Returns this typed as the force controller's OriginalT.
                        /// </summary>
                        CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT.OriginalT CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT.IOriginalT.GetVar() { return this; }
                        #endregion // IOriginalT Members

                    }

                    /// <summary>
                    /// Same short name as the position controller's IOriginalT, but a distinct type
                    /// scoped to ForceControllerT.
                    /// </summary>
                    public interface IOriginalT
                    {
                        CMAXVarsT.TypeAmplificationForceRuntimeT GainFactor { get; }
                        CMAXVarsT.TypeAmplificationForceRuntimeT DynamicAmplification { get; }
                        CMAXVarsT.TypeAmplificationForceRuntimeT FilterFactor { get; }
                        CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT.OriginalT GetVar();
                    }

                    #endregion // Original
                    #region CONSTRUCTORS

                    /// <summary>
                    /// Adds the three force gains, then the OriginalT child named "Original", and
                    /// sets Fixed last.
                    /// </summary>
                    public ForceControllerT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        this.DefaultSaveData = true;

                        TypeAmplificationForceRuntimeT var;
                        Add(this.gainFactor = var = new CMAXVarsT.TypeAmplificationForceRuntimeT("GainFactor", varFactory));
                        Add(this.dynamicAmplification = var = new CMAXVarsT.TypeAmplificationForceRuntimeT("DynamicAmplification", varFactory));
                        Add(this.filterFactor = var = new CMAXVarsT.TypeAmplificationForceRuntimeT("FilterFactor", varFactory));
                        // The OriginalT child is created with the same varFactory as the gains; it
                        // is exposed through IForceControllerT.Original as IOriginalT.
                        Add(this.original = new CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT.OriginalT("Original", varFactory));

                        this.Fixed = true;
                    }

                    /////////////////////////////////////////////////////////////////////
                    // Copy constructor
                    /////////////////////////////////////////////////////////////////////
                    public ForceControllerT(CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT source)
                        : base(source)
                    {
                        // Binds the four fields, including original, from the copy's Members.
                        this.SetFields();
                    }
                    /////////////////////////////////////////////////////////////////////
                    // Copy constructor with begin-init
                    /////////////////////////////////////////////////////////////////////

                    protected ForceControllerT(CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same rebinding after the begin-init base copy constructor.
                        this.SetFields();
                    }
                    #endregion CONSTRUCTORS

                    /// <summary>
                    /// Four lookups by the names used in the name-based constructor; the casts must
                    /// match the force types created there.
                    /// </summary>
                    private void SetFields()
                    {
                        this.gainFactor = (CMAXVarsT.TypeAmplificationForceRuntimeT)this.Members["GainFactor"];
                        this.dynamicAmplification = (CMAXVarsT.TypeAmplificationForceRuntimeT)this.Members["DynamicAmplification"];
                        this.filterFactor = (CMAXVarsT.TypeAmplificationForceRuntimeT)this.Members["FilterFactor"];
                        this.original = (CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT.OriginalT)this.Members["Original"];
                    }
                    #region IForceControllerT Members

                    /// <summary>
                    /// Read through IForceControllerT.GainFactor; it is separate from original's
                    /// GainFactor.
                    /// </summary>
                    private CMAXVarsT.TypeAmplificationForceRuntimeT gainFactor;
                    CMAXVarsT.TypeAmplificationForceRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.IForceControllerT.GainFactor
                    {
                        get { return gainFactor; }
                    }

                    /// <summary>
                    /// Bound from "DynamicAmplification"; it replaces the damping entry found in
                    /// the position controller.
                    /// </summary>
                    private CMAXVarsT.TypeAmplificationForceRuntimeT dynamicAmplification;
                    CMAXVarsT.TypeAmplificationForceRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.IForceControllerT.DynamicAmplification
                    {
                        get { return dynamicAmplification; }
                    }

                    private CMAXVarsT.TypeAmplificationForceRuntimeT filterFactor;
                    CMAXVarsT.TypeAmplificationForceRuntimeT CMAXVarsT.RuntimeT.OptimizeDataT.IForceControllerT.FilterFactor
                    {
                        get { return filterFactor; }
                    }

                    /// <summary>
                    /// Stored as the concrete OriginalT and exposed as IOriginalT.
                    /// </summary>
                    private CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT.OriginalT original;
                    CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT.IOriginalT CMAXVarsT.RuntimeT.OptimizeDataT.IForceControllerT.Original
                    {
                        get { return original; }
                    }

                    /// <summary>
                    /// Returns this typed as ForceControllerT.
                    /// </summary>
                    CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT CMAXVarsT.RuntimeT.OptimizeDataT.IForceControllerT.GetVar() { return this; }
                    #endregion // IForceControllerT Members

                }

                #endregion // ForceController

                #region PositionData

                public partial class PositionDataT : GenBaseComplexVar, CMAXVarsT.RuntimeT.OptimizeDataT.IPositionDataT
                {
                    /// <summary>
                    /// Index child created as a plain IntVar without the factory; its starting
                    /// value is set in the name-based constructor.
                    /// </summary>
                    private IntVar positionTableIndex;
                    /// <summary>
                    /// PositionTableEntry child, built with the shared varFactory.
                    /// </summary>
                    private CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT positionTableEntry;
                    /// <summary>
                    /// Defaults child, built with the shared varFactory.
                    /// </summary>
                    private CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.DefaultsT defaults;

                    #region CONSTRUCTORS

                    /// <summary>
                    /// Adds the index, the table entry and the defaults, then sets the index's save
                    /// flag and starting value before raising Fixed.
                    /// </summary>
                    public PositionDataT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        this.DefaultSaveData = true;

                        Add(this.positionTableIndex = new IntVar("PositionTableIndex"));
                        Add(this.positionTableEntry = new CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.PositionTableEntryT("PositionTableEntry", varFactory));
                        Add(this.defaults = new CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.DefaultsT("Defaults", varFactory));

                        this.positionTableIndex.DefaultSaveData = true;
                        // The index starts at -1, set through its text form with a string-typed
                        // null so that the string overload of SetValue is chosen; unlike the
                        // plug-in flags it gets no SaveMode here.
                        this.positionTableIndex.SetValue("-1", (string)null);

                        this.Fixed = true;
                    }

                    /////////////////////////////////////////////////////////////////////
                    // Copy constructor
                    /////////////////////////////////////////////////////////////////////
                    public PositionDataT(CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT source)
                        : base(source)
                    {
                        // As in the other nodes, the copy's three fields start null after
                        // base(source) and stay null unless SetFields assigns them.
                        this.SetFields();
                    }
                    #endregion CONSTRUCTORS

                }

                #endregion // PositionData


                /// <summary>
                /// Stored as the concrete PositionDataT and exposed as IPositionDataT.
                /// </summary>
                private CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT positionData;
                CMAXVarsT.RuntimeT.OptimizeDataT.IPositionDataT CMAXVarsT.RuntimeT.IOptimizeDataT.PositionData
                {
                    get { return positionData; }
                }

                /// <summary>
                /// Exposed as IPositionControllerT; use GetVar on it to reach PositionControllerT.
                /// </summary>
                private CMAXVarsT.RuntimeT.OptimizeDataT.PositionControllerT positionController;
                CMAXVarsT.RuntimeT.OptimizeDataT.IPositionControllerT CMAXVarsT.RuntimeT.IOptimizeDataT.PositionController
                {
                    get { return positionController; }
                }

                /// <summary>
                /// Exposed as IForceControllerT; bound from "ForceController" when the node is
                /// copied.
                /// </summary>
                private CMAXVarsT.RuntimeT.OptimizeDataT.ForceControllerT forceController;
                CMAXVarsT.RuntimeT.OptimizeDataT.IForceControllerT CMAXVarsT.RuntimeT.IOptimizeDataT.ForceController
                {
                    get { return forceController; }
                }

                /// <summary>
                /// Returns this typed as OptimizeDataT for callers that hold only IOptimizeDataT.
                /// </summary>
                CMAXVarsT.RuntimeT.OptimizeDataT CMAXVarsT.RuntimeT.IOptimizeDataT.GetVar() { return this; }
                #endregion // IOptimizeDataT Members

            }

            #endregion OptimizeDataT
        }

        #endregion RuntimeT

    }
    #endregion CMAXVarsT

}
