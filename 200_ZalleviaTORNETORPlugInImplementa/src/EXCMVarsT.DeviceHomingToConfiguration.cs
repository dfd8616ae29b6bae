/*
 * Builds a tree of configuration variable groups: homing switch positions, a control interface
 * with its CanOpen profile, two feed-constant value mappings, and a configuration group holding
 * controller, motor, axis and Excm children. Every group here derives from GenBaseComplexVar and
 * follows one pattern. A name-and-factory constructor creates each child with Add, in some groups
 * applies save defaults and start values, and then sets Fixed. Copy constructors hand the source
 * to the base and then call SetFields, and the SetFields methods in this file read each child back
 * out of Members by the name it was added under. Callers reach children through explicit interface
 * properties, and GetVar hands back the concrete group, so the names passed to Add and the keys in
 * SetFields must always change together.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    using Zallevia.Common;
    using Zallevia.Common.Parameter;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;



    #region EXCMVarsT
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        #region CmmoBaseT
        public partial class CmmoBaseT	: GenBaseComplexVar, EXCMVarsT.ICmmoBaseT
        {
            #region DeviceT
            public partial class DeviceT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.IDeviceT
            {
                #region HomingT
                /// <summary>
                /// Groups the two homing position values; both children are plain IntVar, and the
                /// name constructor marks the group and both children for default saving.
                /// </summary>
                public class HomingT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.IHomingT
                {
                    /// <summary>
                    /// Explicit implementation, reachable only through IHomingT; the getter returns
                    /// the stored child object itself, the same reference that sits in Members,
                    /// with no lookup.
                    /// </summary>
                    IntVar EXCMVarsT.CmmoBaseT.DeviceT.IHomingT.HomingSwitchPosition
                    {
                        get
                        {
                            return this.homingSwitchPosition;
                        }
                    }
                    #region HomingSwitchPosition:IntVar
                    /// <summary>
                    /// Assigned either inside the Add call of the name constructor or by SetFields
                    /// after a copy, so each constructor leaves it referring to the member
                    /// registered as HomingSwitchPosition.
                    /// </summary>
                    private IntVar homingSwitchPosition;
                    #endregion//HomingSwitchPosition:IntVar

                    /// <summary>
                    /// Same explicit pattern as HomingSwitchPosition; it reads the private field
                    /// and does not consult Members.
                    /// </summary>
                    IntVar EXCMVarsT.CmmoBaseT.DeviceT.IHomingT.LimitSwitchPosition
                    {
                        get
                        {
                            return this.limitSwitchPosition;
                        }
                    }
                    #region LimitSwitchPosition:IntVar
                    /// <summary>
                    /// Backing child registered under the name LimitSwitchPosition; SetFields must
                    /// use exactly that key.
                    /// </summary>
                    private IntVar limitSwitchPosition;
                    #endregion//LimitSwitchPosition:IntVar

                    /// <summary>
                    /// Builds a fresh group from scratch; varFactory is not passed on here because
                    /// both children are plain IntVar values constructed with only a name.
                    /// </summary>
                    public HomingT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        #region Create and initialize child vars
                        // The group's own save default is set before any child exists; each child
                        // gets its own flag further down, after both Add calls.
                        this.DefaultSaveData = true;
                        //--- HomingSwitchPosition:IntVar ---
                        Add(this.homingSwitchPosition = new IntVar("HomingSwitchPosition"));
                        //--- LimitSwitchPosition:IntVar ---
                        Add(this.limitSwitchPosition = new IntVar("LimitSwitchPosition"));
                        // These flags must stay below the Add calls, because before them the two
                        // fields are still null and the assignments would throw
                        // NullReferenceException.
                        this.limitSwitchPosition.DefaultSaveData = true;
                        this.homingSwitchPosition.DefaultSaveData = true;
                        //--- Fix this VarGroup ---
                        this.Fixed = true;
                        #endregion//Create and initialize child vars
                        //--- Init VarGroup members ---
                        #region Init of this VarGroup

                        #endregion//Init of this VarGroup
                    } // public HomingT(string name, VariantFactory varFactory)

                    /// <summary>
                    /// Copy constructor: the assignments made in the name constructor do not run on
                    /// this path, so without the SetFields call below both fields would stay null.
                    /// </summary>
                    public HomingT(CmmoBaseT.DeviceT.HomingT source)
                        : base(source)
                    {
                        // Runs after base(source), which C# always executes before this body, so
                        // Members is read in whatever state the base copy left it.
                        SetFields();

                        #region Init of this VarGroup

                        #endregion//Init of this VarGroup
                    } // public HomingT(CmmoBaseT.DeviceT.HomingT source)

                    /// <summary>
                    /// Protected copy path for derived types; beginInit and excludeExpressions go
                    /// to the base unchanged, and the fields are rebound exactly as in the public
                    /// copy constructor.
                    /// </summary>
                    protected HomingT(CmmoBaseT.DeviceT.HomingT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();

                        #region Init of this VarGroup

                        #endregion//Init of this VarGroup
                    } // protected HomingT(CmmoBaseT.DeviceT.HomingT source, bool beginInit, bool excludeExpressions)

                    /// <summary>
                    /// Calls base.DoInit first, so any group-specific setup placed in the region
                    /// below runs after the base initialisation.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);

                        #region Init of this VarGroup

                        #endregion//Init of this VarGroup
                    } // protected override void DoInit(CalculatorFactory calcFactory)

                    #region Set child variables
                    /// <summary>
                    /// Rebinds the typed fields by key. Each key must equal the name given to Add;
                    /// a member of another type under the key makes the cast throw
                    /// InvalidCastException, while a null entry is simply assigned as null.
                    /// </summary>
                    private void SetFields()
                    {
                        this.homingSwitchPosition = (IntVar)Members["HomingSwitchPosition"];
                        this.limitSwitchPosition = (IntVar)Members["LimitSwitchPosition"];
                    } // private void SetFields()
                    #endregion//Set child variables

                    /// <summary>
                    /// Returns the instance itself typed as HomingT, so code holding only IHomingT
                    /// can reach members outside the interface, such as the public copy
                    /// constructor.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.HomingT EXCMVarsT.CmmoBaseT.DeviceT.IHomingT.GetVar()
                    {
                        return this;
                    } // EXCMVarsT.CmmoBaseT.DeviceT.HomingT EXCMVarsT.CmmoBaseT.DeviceT.IHomingT.GetVar()
                } // public class HomingT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.IHomingT
                #endregion//HomingT

                #region ControlInterfaceT
                /// <summary>
                /// Groups the selected control interface with the CanOpen sub-group; both children
                /// are complex types built with the shared varFactory.
                /// </summary>
                public class ControlInterfaceT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.IControlInterfaceT
                {
                    #region CanOpenT
                    /// <summary>
                    /// Holds a single child, Profile, of type CanOpenProfilesT.
                    /// </summary>
                    public class CanOpenT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT.ICanOpenT
                    {
                        /// <summary>
                        /// Explicit ICanOpenT member returning whatever the name constructor or
                        /// SetFields stored in the field.
                        /// </summary>
                        EXCMVarsT.CanOpenProfilesT EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT.ICanOpenT.Profile
                        {
                            get
                            {
                                return this.profile;
                            }
                        }
                        #region Profile:EXCMVarsT.CanOpenProfilesT
                        private EXCMVarsT.CanOpenProfilesT profile;
                        #endregion//Profile:EXCMVarsT.CanOpenProfilesT

                        /// <summary>
                        /// Creates the Profile child through CanOpenProfilesT, passing varFactory
                        /// on; only the group's own save default is set here, none on the child.
                        /// </summary>
                        public CanOpenT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            #region Create and initialize child vars
                            this.DefaultSaveData = true;
                            //--- Profile:EXCMVarsT.CanOpenProfilesT ---
                            Add(this.profile = new EXCMVarsT.CanOpenProfilesT("Profile", varFactory));
                            //--- Fix this VarGroup ---
                            this.Fixed = true;
                            #endregion//Create and initialize child vars
                            //--- Init VarGroup members ---
                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // public CanOpenT(string name, VariantFactory varFactory)

                        /// <summary>
                        /// Copies from another CanOpenT through the base constructor, then restores
                        /// the profile field from Members.
                        /// </summary>
                        public CanOpenT(CmmoBaseT.DeviceT.ControlInterfaceT.CanOpenT source)
                            : base(source)
                        {
                            SetFields();

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // public CanOpenT(CmmoBaseT.DeviceT.ControlInterfaceT.CanOpenT source)

                        /// <summary>
                        /// Protected copy path that forwards the two flags to the base; field
                        /// rebinding matches the public copy constructor.
                        /// </summary>
                        protected CanOpenT(CmmoBaseT.DeviceT.ControlInterfaceT.CanOpenT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // protected CanOpenT(CmmoBaseT.DeviceT.ControlInterfaceT.CanOpenT source, bool beginInit, bool excludeExpressions)

                        #region Set child variables
                        /// <summary>
                        /// Reads one key, Profile, which matches the name given to Add in the name
                        /// constructor.
                        /// </summary>
                        private void SetFields()
                        {
                            this.profile = (EXCMVarsT.CanOpenProfilesT)Members["Profile"];
                        } // private void SetFields()
                        #endregion//Set child variables

                        /// <summary>
                        /// Hands back this instance as the concrete CanOpenT.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT.CanOpenT EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT.ICanOpenT.GetVar()
                        {
                            return this;
                        } // EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT.CanOpenT EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT.ICanOpenT.GetVar()
                    } // public class CanOpenT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT.ICanOpenT
                    /// <summary>
                    /// Contract that ControlInterfaceT.CanOpen is typed with; it offers the profile
                    /// child and, through GetVar, the concrete group.
                    /// </summary>
                    public interface ICanOpenT
                    {
                        EXCMVarsT.CanOpenProfilesT Profile { get; }
                        /// <summary>
                        /// The only implementation in this file returns the object itself, so the
                        /// result never differs from the instance the interface was obtained from.
                        /// </summary>
                        CanOpenT GetVar();
                    } // public interface ICanOpenT
                    #endregion//CanOpenT

                    /// <summary>
                    /// Typed with the concrete ControlInterfacesT class, unlike CanOpen below,
                    /// which is typed with an interface.
                    /// </summary>
                    EXCMVarsT.ControlInterfacesT EXCMVarsT.CmmoBaseT.DeviceT.IControlInterfaceT.ControlInterface
                    {
                        get
                        {
                            return this.controlInterface;
                        }
                    }
                    #region ControlInterface:EXCMVarsT.ControlInterfacesT
                    private EXCMVarsT.ControlInterfacesT controlInterface;
                    #endregion//ControlInterface:EXCMVarsT.ControlInterfacesT

                    /// <summary>
                    /// Typed as ICanOpenT while the field is CanOpenT; the return compiles through
                    /// implicit conversion because CanOpenT implements that interface.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT.ICanOpenT EXCMVarsT.CmmoBaseT.DeviceT.IControlInterfaceT.CanOpen
                    {
                        get
                        {
                            return this.canOpen;
                        }
                    }
                    #region CanOpen:EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT.CanOpenT
                    private EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT.CanOpenT canOpen;
                    #endregion//CanOpen:EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT.CanOpenT

                    /// <summary>
                    /// Creates both children with varFactory; the CanOpenT child builds its own
                    /// Profile in turn, so this one call constructs the whole sub-tree.
                    /// </summary>
                    public ControlInterfaceT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        #region Create and initialize child vars
                        this.DefaultSaveData = true;
                        //--- ControlInterface:EXCMVarsT.ControlInterfacesT ---
                        Add(this.controlInterface = new EXCMVarsT.ControlInterfacesT("ControlInterface", varFactory));
                        //--- CanOpen:EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT.CanOpenT ---
                        Add(this.canOpen = new EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT.CanOpenT("CanOpen", varFactory));
                        //--- Fix this VarGroup ---
                        this.Fixed = true;
                        #endregion//Create and initialize child vars
                        //--- Init VarGroup members ---
                        #region Init of this VarGroup

                        #endregion//Init of this VarGroup
                    } // public ControlInterfaceT(string name, VariantFactory varFactory)

                    /// <summary>
                    /// Copy path: the base copies from the source, then SetFields looks up both
                    /// children by name.
                    /// </summary>
                    public ControlInterfaceT(CmmoBaseT.DeviceT.ControlInterfaceT source)
                        : base(source)
                    {
                        SetFields();

                        #region Init of this VarGroup

                        #endregion//Init of this VarGroup
                    } // public ControlInterfaceT(CmmoBaseT.DeviceT.ControlInterfaceT source)

                    /// <summary>
                    /// Protected copy path with the two flags passed straight to the base.
                    /// </summary>
                    protected ControlInterfaceT(CmmoBaseT.DeviceT.ControlInterfaceT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();

                        #region Init of this VarGroup

                        #endregion//Init of this VarGroup
                    } // protected ControlInterfaceT(CmmoBaseT.DeviceT.ControlInterfaceT source, bool beginInit, bool excludeExpressions)

                    #region Set child variables
                    /// <summary>
                    /// The keys ControlInterface and CanOpen must stay in step with the names in
                    /// the name constructor; renaming a child in only one place breaks the lookup
                    /// after a copy.
                    /// </summary>
                    private void SetFields()
                    {
                        this.controlInterface = (EXCMVarsT.ControlInterfacesT)Members["ControlInterface"];
                        this.canOpen = (EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT.CanOpenT)Members["CanOpen"];
                    } // private void SetFields()
                    #endregion//Set child variables

                    /// <summary>
                    /// Returns this instance as the concrete ControlInterfaceT.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT EXCMVarsT.CmmoBaseT.DeviceT.IControlInterfaceT.GetVar()
                    {
                        return this;
                    } // EXCMVarsT.CmmoBaseT.DeviceT.ControlInterfaceT EXCMVarsT.CmmoBaseT.DeviceT.IControlInterfaceT.GetVar()
                } // public class ControlInterfaceT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.IControlInterfaceT
                #endregion//ControlInterfaceT

                #region ValueMappingT
                /// <summary>
                /// Holds two feed-constant groups, FeedConstantM1 and FeedConstantM2, which have
                /// the same shape but are separate types with separate interfaces.
                /// </summary>
                public class ValueMappingT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.IValueMappingT
                {
                    #region FeedConstantM2T
                    /// <summary>
                    /// Numerator and Denominator pair for M2; the numerator is a TypeFeedConstantT
                    /// built with varFactory, the denominator a plain UIntVar.
                    /// </summary>
                    public class FeedConstantM2T : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM2T
                    {
                        #region Numerator:EXCMVarsT.TypeFeedConstantT
                        /// <summary>
                        /// Set by the Add call in the name constructor or by SetFields after a
                        /// copy.
                        /// </summary>
                        private EXCMVarsT.TypeFeedConstantT numerator;

                        /// <summary>
                        /// Explicit IFeedConstantM2T member; it returns the stored child with no
                        /// lookup or calculation.
                        /// </summary>
                        EXCMVarsT.TypeFeedConstantT EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM2T.Numerator
                        {
                            get
                            {
                                return this.numerator;
                            }
                        }
                        #endregion//Numerator:EXCMVarsT.TypeFeedConstantT

                        #region Denominator:UIntVar
                        /// <summary>
                        /// Plain UIntVar child; the name constructor sets its save default but
                        /// gives it no start value.
                        /// </summary>
                        private UIntVar denominator;

                        UIntVar EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM2T.Denominator
                        {
                            get
                            {
                                return this.denominator;
                            }
                        }
                        #endregion//Denominator:UIntVar

                        /// <summary>
                        /// Creates Numerator, then Denominator; besides the group itself, only
                        /// Denominator is marked for default saving here.
                        /// </summary>
                        public FeedConstantM2T(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            #region Create and initialize child vars
                            this.DefaultSaveData = true;
                            //--- Numerator:EXCMVarsT.TypeFeedConstantT ---
                            Add(this.numerator = new EXCMVarsT.TypeFeedConstantT("Numerator", varFactory));
                            //--- Denominator:UIntVar ---
                            Add(this.denominator = new UIntVar("Denominator"));
                            // Placed after the Add call, because before it the denominator field
                            // is still null.
                            this.denominator.DefaultSaveData = true;
                            //--- Fix this VarGroup ---
                            this.Fixed = true;
                            #endregion//Create and initialize child vars
                            //--- Init VarGroup members ---
                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // public FeedConstantM2T(string name, VariantFactory varFactory)

                        /// <summary>
                        /// Copy path: base copy first, then SetFields restores numerator and
                        /// denominator from Members.
                        /// </summary>
                        public FeedConstantM2T(CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T source)
                            : base(source)
                        {
                            SetFields();

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // public FeedConstantM2T(CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T source)

                        /// <summary>
                        /// Protected copy path with the two flags forwarded unchanged.
                        /// </summary>
                        protected FeedConstantM2T(CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // protected FeedConstantM2T(CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T source, bool beginInit, bool excludeExpressions)

                        /// <summary>
                        /// Forwards to base.DoInit before anything in the region below.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // protected override void DoInit(CalculatorFactory calcFactory)

                        #region Set child variables
                        /// <summary>
                        /// Keys Numerator and Denominator must match the Add names; the casts
                        /// require a TypeFeedConstantT and a UIntVar respectively.
                        /// </summary>
                        private void SetFields()
                        {
                            this.numerator = (EXCMVarsT.TypeFeedConstantT)Members["Numerator"];
                            this.denominator = (UIntVar)Members["Denominator"];
                        } // private void SetFields()
                        #endregion//Set child variables

                        /// <summary>
                        /// Returns this instance as the concrete FeedConstantM2T.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM2T.GetVar()
                        {
                            return this;
                        } // EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM2T.GetVar()
                    } // public class FeedConstantM2T : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM2T
                    /// <summary>
                    /// Interface that ValueMappingT.FeedConstantM2 is typed with; GetVar gives back
                    /// the concrete FeedConstantM2T.
                    /// </summary>
                    public interface IFeedConstantM2T
                    {
                        EXCMVarsT.TypeFeedConstantT Numerator { get; }
                        UIntVar Denominator { get; }
                        FeedConstantM2T GetVar();
                    } // public interface IFeedConstantM2T
                    #endregion//FeedConstantM2T

                    #region FeedConstantM1T
                    /// <summary>
                    /// Same layout as FeedConstantM2T, kept as its own type so each mapping has its
                    /// own interface.
                    /// </summary>
                    public class FeedConstantM1T : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM1T
                    {
                        #region Numerator:EXCMVarsT.TypeFeedConstantT
                        private EXCMVarsT.TypeFeedConstantT numerator;

                        /// <summary>
                        /// Explicit IFeedConstantM1T member returning the stored numerator child.
                        /// </summary>
                        EXCMVarsT.TypeFeedConstantT EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM1T.Numerator
                        {
                            get
                            {
                                return this.numerator;
                            }
                        }
                        #endregion//Numerator:EXCMVarsT.TypeFeedConstantT

                        #region Denominator:UIntVar
                        private UIntVar denominator;

                        UIntVar EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM1T.Denominator
                        {
                            get
                            {
                                return this.denominator;
                            }
                        }
                        #endregion//Denominator:UIntVar

                        /// <summary>
                        /// Builds the M1 numerator with varFactory and a plain UIntVar denominator,
                        /// in that order, before the group is marked Fixed.
                        /// </summary>
                        public FeedConstantM1T(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            #region Create and initialize child vars
                            this.DefaultSaveData = true;
                            //--- Numerator:EXCMVarsT.TypeFeedConstantT ---
                            Add(this.numerator = new EXCMVarsT.TypeFeedConstantT("Numerator", varFactory));
                            //--- Denominator:UIntVar ---
                            Add(this.denominator = new UIntVar("Denominator"));
                            // Must follow the Add call, since the denominator field is null until
                            // then.
                            this.denominator.DefaultSaveData = true;
                            //--- Fix this VarGroup ---
                            this.Fixed = true;
                            #endregion//Create and initialize child vars
                            //--- Init VarGroup members ---
                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // public FeedConstantM1T(string name, VariantFactory varFactory)

                        /// <summary>
                        /// Copy path: the base copies from the source and SetFields then rebinds
                        /// both fields.
                        /// </summary>
                        public FeedConstantM1T(CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T source)
                            : base(source)
                        {
                            SetFields();

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // public FeedConstantM1T(CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T source)

                        /// <summary>
                        /// Protected copy path; beginInit and excludeExpressions go straight to the
                        /// base.
                        /// </summary>
                        protected FeedConstantM1T(CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // protected FeedConstantM1T(CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T source, bool beginInit, bool excludeExpressions)

                        /// <summary>
                        /// Only calls base.DoInit, ahead of the region below.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // protected override void DoInit(CalculatorFactory calcFactory)

                        #region Set child variables
                        /// <summary>
                        /// Same two keys as in FeedConstantM2T; they must equal the names passed to
                        /// Add in this class's name constructor.
                        /// </summary>
                        private void SetFields()
                        {
                            this.numerator = (EXCMVarsT.TypeFeedConstantT)Members["Numerator"];
                            this.denominator = (UIntVar)Members["Denominator"];
                        } // private void SetFields()
                        #endregion//Set child variables

                        /// <summary>
                        /// Returns this instance as the concrete FeedConstantM1T.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM1T.GetVar()
                        {
                            return this;
                        } // EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM1T.GetVar()
                    } // public class FeedConstantM1T : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM1T
                    /// <summary>
                    /// Interface that ValueMappingT.FeedConstantM1 is typed with.
                    /// </summary>
                    public interface IFeedConstantM1T
                    {
                        EXCMVarsT.TypeFeedConstantT Numerator { get; }
                        UIntVar Denominator { get; }
                        FeedConstantM1T GetVar();
                    } // public interface IFeedConstantM1T
                    #endregion//FeedConstantM1T

                    /// <summary>
                    /// Returns the M1 group as IFeedConstantM1T; the field converts implicitly
                    /// because FeedConstantM1T implements that interface.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM1T EXCMVarsT.CmmoBaseT.DeviceT.IValueMappingT.FeedConstantM1
                    {
                        get
                        {
                            return this.feedConstantM1;
                        }
                    }
                    #region FeedConstantM1:EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T
                    private EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T feedConstantM1;
                    #endregion//FeedConstantM1:EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T

                    /// <summary>
                    /// Same conversion as FeedConstantM1, for the separate M2 group.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.IFeedConstantM2T EXCMVarsT.CmmoBaseT.DeviceT.IValueMappingT.FeedConstantM2
                    {
                        get
                        {
                            return this.feedConstantM2;
                        }
                    }
                    #region FeedConstantM2:EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T
                    private EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T feedConstantM2;
                    #endregion//FeedConstantM2:EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T

                    /// <summary>
                    /// Builds both feed-constant groups with varFactory, and each builds its own
                    /// numerator and denominator, before this group is marked Fixed.
                    /// </summary>
                    public ValueMappingT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        #region Create and initialize child vars
                        this.DefaultSaveData = true;
                        //--- FeedConstantM1:EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T ---
                        Add(this.feedConstantM1 = new EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T("FeedConstantM1", varFactory));
                        //--- FeedConstantM2:EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T ---
                        Add(this.feedConstantM2 = new EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T("FeedConstantM2", varFactory));
                        //--- Fix this VarGroup ---
                        this.Fixed = true;
                        #endregion//Create and initialize child vars
                        //--- Init VarGroup members ---
                        #region Init of this VarGroup

                        #endregion//Init of this VarGroup
                    } // public ValueMappingT(string name, VariantFactory varFactory)

                    /// <summary>
                    /// Copy path: after the base copy, SetFields restores both feed-constant
                    /// fields.
                    /// </summary>
                    public ValueMappingT(CmmoBaseT.DeviceT.ValueMappingT source)
                        : base(source)
                    {
                        SetFields();

                        #region Init of this VarGroup

                        #endregion//Init of this VarGroup
                    } // public ValueMappingT(CmmoBaseT.DeviceT.ValueMappingT source)

                    /// <summary>
                    /// Protected copy path with the flags passed through unchanged.
                    /// </summary>
                    protected ValueMappingT(CmmoBaseT.DeviceT.ValueMappingT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();

                        #region Init of this VarGroup

                        #endregion//Init of this VarGroup
                    } // protected ValueMappingT(CmmoBaseT.DeviceT.ValueMappingT source, bool beginInit, bool excludeExpressions)

                    #region Set child variables
                    /// <summary>
                    /// The keys FeedConstantM1 and FeedConstantM2 must match the Add names, and the
                    /// casts require the concrete nested types.
                    /// </summary>
                    private void SetFields()
                    {
                        this.feedConstantM1 = (EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM1T)Members["FeedConstantM1"];
                        this.feedConstantM2 = (EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT.FeedConstantM2T)Members["FeedConstantM2"];
                    } // private void SetFields()
                    #endregion//Set child variables

                    /// <summary>
                    /// Returns this instance as the concrete ValueMappingT.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT EXCMVarsT.CmmoBaseT.DeviceT.IValueMappingT.GetVar()
                    {
                        return this;
                    } // EXCMVarsT.CmmoBaseT.DeviceT.ValueMappingT EXCMVarsT.CmmoBaseT.DeviceT.IValueMappingT.GetVar()
                } // public class ValueMappingT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.IValueMappingT
                #endregion//ValueMappingT

                #region ConfigurationT
                public partial class ConfigurationT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.IConfigurationT
                {
                    #region AxisT
                    /// <summary>
                    /// Axis settings: a type id, an Unlimited flag, a feed constant, and two
                    /// GearRatioT groups, each named alongside a BoolVar (ExternalGear with
                    /// ExternalGearRatio, ParallelMount with ParallelMountRatio).
                    /// </summary>
                    public class AxisT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IAxisT
                    {
                        #region Set default data for members of VarGroup FeedT
                        /// <summary>
                        /// Data object used only to seed the Feed child; the AxisT name constructor
                        /// passes a new instance to feed.LoadData.
                        /// </summary>
                        public class FeedTMemberInitData : ctSimpleData
                        {
                            /// <summary>
                            /// Sets Value in its own constructor, so every instance carries the
                            /// same string, "1", with no further setup.
                            /// </summary>
                            public FeedTMemberInitData()
                            {
                                Value = "1";
                            }  //public FeedTMemberInitData()
                        }  //public class FeedTMemberInitData : ctSimpleData
                        #endregion//Set default data for members of VarGroup FeedT

                        /// <summary>
                        /// Returns the TypeID child, which the name constructor starts at the
                        /// string "-1".
                        /// </summary>
                        Zallevia.EditorSDK.Data.IntVar EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IAxisT.TypeID
                        {
                            get
                            {
                                return this.typeID;
                            }
                        }
                        #region TypeID:IntVar
                        private IntVar typeID;
                        #endregion//TypeID:IntVar

                        /// <summary>
                        /// Unlimited flag child; it is saved by default and given no start value
                        /// here.
                        /// </summary>
                        Zallevia.EditorSDK.Data.BoolVar EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IAxisT.Unlimited
                        {
                            get
                            {
                                return this.unlimited;
                            }
                        }
                        #region Unlimited:BoolVar
                        private BoolVar unlimited;
                        #endregion//Unlimited:BoolVar

                        /// <summary>
                        /// Feed child; it gets its start data from FeedTMemberInitData rather than
                        /// from SetValue.
                        /// </summary>
                        EXCMVarsT.TypeFeedConstantT EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IAxisT.Feed
                        {
                            get
                            {
                                return this.feed;
                            }
                        }
                        #region Feed:EXCMVarsT.TypeFeedConstantT
                        private EXCMVarsT.TypeFeedConstantT feed;
                        #endregion//Feed:EXCMVarsT.TypeFeedConstantT

                        Zallevia.EditorSDK.Data.BoolVar EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IAxisT.ExternalGear
                        {
                            get
                            {
                                return this.externalGear;
                            }
                        }
                        #region ExternalGear:BoolVar
                        private BoolVar externalGear;
                        #endregion//ExternalGear:BoolVar

                        /// <summary>
                        /// Typed as IGearRatioT although the field is GearRatioT; the return
                        /// compiles because GearRatioT implements that interface.
                        /// </summary>
                        EXCMVarsT.IGearRatioT EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IAxisT.ExternalGearRatio
                        {
                            get
                            {
                                return this.externalGearRatio;
                            }
                        }
                        #region ExternalGearRatio:EXCMVarsT.GearRatioT
                        private EXCMVarsT.GearRatioT externalGearRatio;
                        #endregion//ExternalGearRatio:EXCMVarsT.GearRatioT

                        /// <summary>
                        /// ParallelMount flag child, marked for default saving in the name
                        /// constructor.
                        /// </summary>
                        Zallevia.EditorSDK.Data.BoolVar EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IAxisT.ParallelMount
                        {
                            get
                            {
                                return this.parallelMount;
                            }
                        }
                        #region ParallelMount:BoolVar
                        private BoolVar parallelMount;
                        #endregion//ParallelMount:BoolVar

                        /// <summary>
                        /// Same interface typing as ExternalGearRatio, over a separate GearRatioT
                        /// instance.
                        /// </summary>
                        EXCMVarsT.IGearRatioT EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IAxisT.ParallelMountRatio
                        {
                            get
                            {
                                return this.parallelMountRatio;
                            }
                        }
                        #region ParallelMountRatio:EXCMVarsT.GearRatioT
                        private EXCMVarsT.GearRatioT parallelMountRatio;
                        #endregion//ParallelMountRatio:EXCMVarsT.GearRatioT

                        /// <summary>
                        /// Creates all seven children, then applies save defaults and start values;
                        /// Feed and both ratio groups are built with varFactory, while TypeID and
                        /// the three flags are plain vars.
                        /// </summary>
                        public AxisT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            #region Create and initialize child vars
                            this.DefaultSaveData = true;
                            //--- TypeID:IntVar ---
                            Add(this.typeID = new IntVar("TypeID"));
                            //--- Unlimited:BoolVar ---
                            Add(this.unlimited = new BoolVar("Unlimited"));
                            //--- Feed:EXCMVarsT.TypeFeedConstantT ---
                            Add(this.feed = new EXCMVarsT.TypeFeedConstantT("Feed", varFactory));
                            //--- ExternalGear:BoolVar ---
                            Add(this.externalGear = new BoolVar("ExternalGear"));
                            //--- ExternalGearRatio:EXCMVarsT.GearRatioT ---
                            Add(this.externalGearRatio = new EXCMVarsT.GearRatioT("ExternalGearRatio", varFactory));
                            //--- ParallelMount:BoolVar ---
                            Add(this.parallelMount = new BoolVar("ParallelMount"));
                            //--- ParallelMountRatio:EXCMVarsT.GearRatioT ---
                            Add(this.parallelMountRatio = new EXCMVarsT.GearRatioT("ParallelMountRatio", varFactory));
                            // Save defaults in this block cover the three BoolVar children and
                            // TypeID only; Feed and the two ratio groups are not set here.
                            this.parallelMount.DefaultSaveData = true;
                            this.externalGear.DefaultSaveData = true;
                            this.unlimited.DefaultSaveData = true;
                            this.typeID.DefaultSaveData = true;
                            // TypeID starts at the string "-1"; like the other start values in
                            // this file, it is passed to SetValue as text.
                            this.typeID.SetValue("-1");
                            // Seeds Feed from a new FeedTMemberInitData, whose Value is "1"; it
                            // runs after Add, when the feed field is set, and before the group is
                            // marked Fixed.
                            this.feed.LoadData(new FeedTMemberInitData());
                            //--- Fix this VarGroup ---
                            this.Fixed = true;
                            #endregion//Create and initialize child vars
                            //--- Init VarGroup members ---
                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // public AxisT(string name, VariantFactory varFactory)

                        /// <summary>
                        /// Copy path: the base copies from the source, then SetFields restores all
                        /// seven fields.
                        /// </summary>
                        public AxisT(CmmoBaseT.DeviceT.ConfigurationT.AxisT source)
                            : base(source)
                        {
                            SetFields();

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // public AxisT(CmmoBaseT.DeviceT.ConfigurationT.AxisT source)

                        /// <summary>
                        /// Protected copy path with the two flags forwarded to the base.
                        /// </summary>
                        protected AxisT(CmmoBaseT.DeviceT.ConfigurationT.AxisT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // protected AxisT(CmmoBaseT.DeviceT.ConfigurationT.AxisT source, bool beginInit, bool excludeExpressions)

                        /// <summary>
                        /// Calls base.DoInit before the region below.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // protected override void DoInit(CalculatorFactory calcFactory)

                        #region Set child variables
                        /// <summary>
                        /// Each key and cast must match the name and type used in the name
                        /// constructor; for example, the member under "ExternalGearRatio" must be a
                        /// GearRatioT or the cast throws.
                        /// </summary>
                        private void SetFields()
                        {
                            this.typeID = (IntVar)Members["TypeID"];
                            this.unlimited = (BoolVar)Members["Unlimited"];
                            this.feed = (EXCMVarsT.TypeFeedConstantT)Members["Feed"];
                            this.externalGear = (BoolVar)Members["ExternalGear"];
                            this.externalGearRatio = (EXCMVarsT.GearRatioT)Members["ExternalGearRatio"];
                            this.parallelMount = (BoolVar)Members["ParallelMount"];
                            this.parallelMountRatio = (EXCMVarsT.GearRatioT)Members["ParallelMountRatio"];
                        } // private void SetFields()
                        #endregion//Set child variables

                        /// <summary>
                        /// Returns this instance as the concrete AxisT.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.AxisT EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IAxisT.GetVar()
                        {
                            return this;
                        } // EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.AxisT EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IAxisT.GetVar()
                    } // public class AxisT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IAxisT
                    #endregion//AxisT

                    #region ControllerT
                    /// <summary>
                    /// Controller settings with a single child, EncoderResolution.
                    /// </summary>
                    public class ControllerT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IControllerT
                    {
                        /// <summary>
                        /// Explicit IControllerT member returning the stored EncoderResolution
                        /// child.
                        /// </summary>
                        Zallevia.EditorSDK.Data.IntVar EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IControllerT.EncoderResolution
                        {
                            get
                            {
                                return this.encoderResolution;
                            }
                        }
                        #region EncoderResolution:IntVar
                        private IntVar encoderResolution;
                        #endregion//EncoderResolution:IntVar

                        /// <summary>
                        /// Builds the one IntVar child from its name alone; varFactory is not
                        /// passed on.
                        /// </summary>
                        public ControllerT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            #region Create and initialize child vars
                            this.DefaultSaveData = true;
                            //--- EncoderResolution:IntVar ---
                            Add(this.encoderResolution = new IntVar("EncoderResolution"));
                            // The save default and start value are set only once the child exists,
                            // since the field is null before the Add call.
                            this.encoderResolution.DefaultSaveData = true;
                            // Start value is given as the string "2000".
                            this.encoderResolution.SetValue("2000");
                            //--- Fix this VarGroup ---
                            this.Fixed = true;
                            #endregion//Create and initialize child vars
                            //--- Init VarGroup members ---
                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // public ControllerT(string name, VariantFactory varFactory)

                        /// <summary>
                        /// Copy path: base copy, then SetFields restores the encoderResolution
                        /// field.
                        /// </summary>
                        public ControllerT(CmmoBaseT.DeviceT.ConfigurationT.ControllerT source)
                            : base(source)
                        {
                            SetFields();

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // public ControllerT(CmmoBaseT.DeviceT.ConfigurationT.ControllerT source)

                        /// <summary>
                        /// Protected copy path with the flags passed straight through.
                        /// </summary>
                        protected ControllerT(CmmoBaseT.DeviceT.ConfigurationT.ControllerT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // protected ControllerT(CmmoBaseT.DeviceT.ConfigurationT.ControllerT source, bool beginInit, bool excludeExpressions)

                        /// <summary>
                        /// Only forwards to base.DoInit.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // protected override void DoInit(CalculatorFactory calcFactory)

                        #region Set child variables
                        /// <summary>
                        /// Reads the single key EncoderResolution, which matches the name passed to
                        /// Add.
                        /// </summary>
                        private void SetFields()
                        {
                            this.encoderResolution = (IntVar)Members["EncoderResolution"];
                        } // private void SetFields()
                        #endregion//Set child variables

                        /// <summary>
                        /// Returns this instance as the concrete ControllerT.
                        /// </summary>
                        EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.ControllerT EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IControllerT.GetVar()
                        {
                            return this;
                        } // EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.ControllerT EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IControllerT.GetVar()
                    } // public class ControllerT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IControllerT
                    #endregion//ControllerT

                    #region MotorT
                    public partial class MotorT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IMotorT
                    {
                        #region TypeID:IntVar
                        /// <summary>
                        /// TypeID child; the name constructor starts it at "-1", as AxisT does for
                        /// its own TypeID.
                        /// </summary>
                        private IntVar typeID;
                        #endregion//TypeID:IntVar

                        #region PolePairs:IntVar
                        /// <summary>
                        /// PolePairs child; it is saved by default and gets no start value in this
                        /// file.
                        /// </summary>
                        private IntVar polePairs;
                        #endregion//PolePairs:IntVar

                        #region I2TUp:EXCMVarsT.TypeTimeT
                        /// <summary>
                        /// I2TUp and I2TDown share the type TypeTimeT but are separate children
                        /// under their own names.
                        /// </summary>
                        private EXCMVarsT.TypeTimeT i2TUp;
                        #endregion//I2TUp:EXCMVarsT.TypeTimeT

                        #region I2TDown:EXCMVarsT.TypeTimeT
                        private EXCMVarsT.TypeTimeT i2TDown;
                        #endregion//I2TDown:EXCMVarsT.TypeTimeT

                        #region RatedCurrent:EXCMVarsT.TypeCurrentT
                        /// <summary>
                        /// RatedCurrent, Inductance and Resistance each use their own EXCMVarsT
                        /// type and are built with varFactory.
                        /// </summary>
                        private EXCMVarsT.TypeCurrentT ratedCurrent;
                        #endregion//RatedCurrent:EXCMVarsT.TypeCurrentT

                        #region Inductance:EXCMVarsT.TypeInductanceT
                        private EXCMVarsT.TypeInductanceT inductance;
                        #endregion//Inductance:EXCMVarsT.TypeInductanceT

                        #region Resistance:EXCMVarsT.TypeResistanceT
                        private EXCMVarsT.TypeResistanceT resistance;
                        #endregion//Resistance:EXCMVarsT.TypeResistanceT

                        #region Commutation:EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.MotorT.CommutationT
                        /// <summary>
                        /// Commutation is a type nested inside MotorT and is also created with
                        /// varFactory.
                        /// </summary>
                        private EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.MotorT.CommutationT commutation;
                        #endregion//Commutation:EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.MotorT.CommutationT

                        #region GearID:IntVar
                        /// <summary>
                        /// GearID child, saved by default; GearRatio below is a separate GearRatioT
                        /// group.
                        /// </summary>
                        private IntVar gearID;
                        #endregion//GearID:IntVar

                        #region GearRatio:EXCMVarsT.GearRatioT
                        private EXCMVarsT.GearRatioT gearRatio;
                        #endregion//GearRatio:EXCMVarsT.GearRatioT

                        #region NominalTorque:EXCMVarsT.TypeTorqueT
                        /// <summary>
                        /// NominalTorque child of type TypeTorqueT, added last among the motor
                        /// children.
                        /// </summary>
                        private EXCMVarsT.TypeTorqueT nominalTorque;
                        #endregion//NominalTorque:EXCMVarsT.TypeTorqueT

                        /// <summary>
                        /// Creates all eleven children, then sets save defaults on PolePairs,
                        /// TypeID and GearID and the start value of TypeID, before marking the
                        /// group Fixed.
                        /// </summary>
                        public MotorT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            #region Create and initialize child vars
                            this.DefaultSaveData = true;
                            //--- TypeID:IntVar ---
                            Add(this.typeID = new IntVar("TypeID"));
                            //--- PolePairs:IntVar ---
                            Add(this.polePairs = new IntVar("PolePairs"));
                            //--- I2TUp:EXCMVarsT.TypeTimeT ---
                            Add(this.i2TUp = new EXCMVarsT.TypeTimeT("I2TUp", varFactory));
                            //--- I2TDown:EXCMVarsT.TypeTimeT ---
                            Add(this.i2TDown = new EXCMVarsT.TypeTimeT("I2TDown", varFactory));
                            //--- RatedCurrent:EXCMVarsT.TypeCurrentT ---
                            Add(this.ratedCurrent = new EXCMVarsT.TypeCurrentT("RatedCurrent", varFactory));
                            //--- Inductance:EXCMVarsT.TypeInductanceT ---
                            Add(this.inductance = new EXCMVarsT.TypeInductanceT("Inductance", varFactory));
                            //--- Resistance:EXCMVarsT.TypeResistanceT ---
                            Add(this.resistance = new EXCMVarsT.TypeResistanceT("Resistance", varFactory));
                            //--- Commutation:EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.MotorT.CommutationT ---
                            Add(this.commutation = new EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.MotorT.CommutationT("Commutation", varFactory));
                            //--- GearID:IntVar ---
                            Add(this.gearID = new IntVar("GearID"));
                            //--- GearRatio:EXCMVarsT.GearRatioT ---
                            Add(this.gearRatio = new EXCMVarsT.GearRatioT("GearRatio", varFactory));
                            //--- NominalTorque:EXCMVarsT.TypeTorqueT ---
                            Add(this.nominalTorque = new EXCMVarsT.TypeTorqueT("NominalTorque", varFactory));
                            // Save defaults in this block cover only the three IntVar children;
                            // the other motor children get none here.
                            this.polePairs.DefaultSaveData = true;
                            this.typeID.DefaultSaveData = true;
                            // TypeID starts at the string "-1", set after its save default, while
                            // the field already refers to the added child.
                            this.typeID.SetValue("-1");
                            this.gearID.DefaultSaveData = true;
                            //--- Fix this VarGroup ---
                            this.Fixed = true;
                            #endregion//Create and initialize child vars
                            //--- Init VarGroup members ---
                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // public MotorT(string name, VariantFactory varFactory)

                        /// <summary>
                        /// Copy path: the base copies from the source, and SetFields is called
                        /// afterwards, as in the other groups.
                        /// </summary>
                        public MotorT(CmmoBaseT.DeviceT.ConfigurationT.MotorT source)
                            : base(source)
                        {
                            SetFields();

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // public MotorT(CmmoBaseT.DeviceT.ConfigurationT.MotorT source)

                        /// <summary>
                        /// Protected copy path; beginInit and excludeExpressions go straight to the
                        /// base before SetFields runs.
                        /// </summary>
                        protected MotorT(CmmoBaseT.DeviceT.ConfigurationT.MotorT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // protected MotorT(CmmoBaseT.DeviceT.ConfigurationT.MotorT source, bool beginInit, bool excludeExpressions)

                        /// <summary>
                        /// Calls base.DoInit before the region below.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            #region Init of this VarGroup

                            #endregion//Init of this VarGroup
                        } // protected override void DoInit(CalculatorFactory calcFactory)
                    } // public partial class MotorT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IMotorT
                    #endregion//MotorT

                    /// <summary>
                    /// Returns the controller group as IControllerT through implicit conversion
                    /// from ControllerT.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IControllerT EXCMVarsT.CmmoBaseT.DeviceT.IConfigurationT.Controller
                    {
                        get
                        {
                            return this.controller;
                        }
                    }
                    #region Controller:EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.ControllerT
                    private EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.ControllerT controller;
                    #endregion//Controller:EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.ControllerT

                    /// <summary>
                    /// Returns the motor group as IMotorT; MotorT declares that interface, which
                    /// allows the conversion.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IMotorT EXCMVarsT.CmmoBaseT.DeviceT.IConfigurationT.Motor
                    {
                        get
                        {
                            return this.motor;
                        }
                    }
                    #region Motor:EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.MotorT
                    private EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.MotorT motor;
                    #endregion//Motor:EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.MotorT

                    /// <summary>
                    /// Returns the axis group as IAxisT.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IAxisT EXCMVarsT.CmmoBaseT.DeviceT.IConfigurationT.Axis
                    {
                        get
                        {
                            return this.axis;
                        }
                    }
                    #region Axis:EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.AxisT
                    private EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.AxisT axis;
                    #endregion//Axis:EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.AxisT

                    /// <summary>
                    /// Returns the Excm group as IExcmT, converted from the concrete ExcmT field.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.IExcmT EXCMVarsT.CmmoBaseT.DeviceT.IConfigurationT.Excm
                    {
                        get
                        {
                            return this.excm;
                        }
                    }
                    #region Excm:EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.ExcmT
                    private EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.ExcmT excm;
                    #endregion//Excm:EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.ExcmT

                    /// <summary>
                    /// Creates Controller, Motor, Axis and Excm, each building its own sub-tree
                    /// with varFactory, so one call produces the whole configuration tree with the
                    /// start values set by the child constructors.
                    /// </summary>
                    public ConfigurationT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        #region Create and initialize child vars
                        this.DefaultSaveData = true;
                        //--- Controller:EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.ControllerT ---
                        Add(this.controller = new EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.ControllerT("Controller", varFactory));
                        //--- Motor:EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.MotorT ---
                        Add(this.motor = new EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.MotorT("Motor", varFactory));
                        //--- Axis:EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.AxisT ---
                        Add(this.axis = new EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.AxisT("Axis", varFactory));
                        //--- Excm:EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.ExcmT ---
                        Add(this.excm = new EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.ExcmT("Excm", varFactory));
                        //--- Fix this VarGroup ---
                        this.Fixed = true;
                        #endregion//Create and initialize child vars
                        //--- Init VarGroup members ---
                        #region Init of this VarGroup

                        #endregion//Init of this VarGroup
                    } // public ConfigurationT(string name, VariantFactory varFactory)

                    /// <summary>
                    /// Copy path: base copy first, then SetFields restores the four child fields.
                    /// </summary>
                    public ConfigurationT(CmmoBaseT.DeviceT.ConfigurationT source)
                        : base(source)
                    {
                        SetFields();

                        #region Init of this VarGroup

                        #endregion//Init of this VarGroup
                    } // public ConfigurationT(CmmoBaseT.DeviceT.ConfigurationT source)

                    /// <summary>
                    /// Protected copy path with the flags forwarded unchanged.
                    /// </summary>
                    protected ConfigurationT(CmmoBaseT.DeviceT.ConfigurationT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();

                        #region Init of this VarGroup

                        #endregion//Init of this VarGroup
                    } // protected ConfigurationT(CmmoBaseT.DeviceT.ConfigurationT source, bool beginInit, bool excludeExpressions)

                    #region Set child variables
                    /// <summary>
                    /// Looks up Controller, Motor, Axis and Excm by name and casts each to its
                    /// concrete type; these four keys must match the names in the name constructor.
                    /// </summary>
                    private void SetFields()
                    {
                        this.controller = (EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.ControllerT)Members["Controller"];
                        this.motor = (EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.MotorT)Members["Motor"];
                        this.axis = (EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.AxisT)Members["Axis"];
                        this.excm = (EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT.ExcmT)Members["Excm"];
                    } // private void SetFields()
                    #endregion//Set child variables

                    /// <summary>
                    /// Returns this instance as the concrete ConfigurationT.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT EXCMVarsT.CmmoBaseT.DeviceT.IConfigurationT.GetVar()
                    {
                        return this;
                    } // EXCMVarsT.CmmoBaseT.DeviceT.ConfigurationT EXCMVarsT.CmmoBaseT.DeviceT.IConfigurationT.GetVar()
                } // public partial class ConfigurationT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.IConfigurationT
                #endregion//ConfigurationT
            } // public partial class DeviceT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.IDeviceT
            #endregion//DeviceT
        } // public partial class CmmoBaseT : GenBaseComplexVar, EXCMVarsT.ICmmoBaseT
        #endregion//CmmoBaseT
    } // public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    #endregion//EXCMVarsT
}  //namespace Zallevia.TORNETOR.PlugInImplementation.Excm
