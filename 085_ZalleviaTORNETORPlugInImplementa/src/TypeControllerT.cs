/*
 * Builds a fixed tree of editor variables for closed-loop controller settings: current, speed and
 * position control groups, each holding typed child variables, plus a defaults group that holds
 * its own copies of the same three kinds of group. Each group's name-and-factory constructor
 * creates its children, adds them under fixed string keys and keeps them in private fields. Its
 * copy constructors let the base class build the copy, then refill those fields by looking up the
 * same keys in Members. Callers reach children only through explicit interface properties, and
 * each interface's GetVar returns the concrete object. The remaining interfaces declare the views
 * of other TypeControllerT sections.
 */
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
	public partial class CMMXBaseVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMXBaseVarsT
	{
		public partial class TypeControllerT : GenBaseComplexVar, ITypeControllerT
		{
            public partial class ClosedLoopSettingsT : GenBaseComplexVar, IClosedLoopSettingsT
			{
                /// <summary>
                /// Explicit implementation, so this property is reachable only through an
                /// IClosedLoopSettingsT reference and not on a ClosedLoopSettingsT variable; it
                /// hands back the stored edit-mode variable as it is.
                /// </summary>
                CMMXBaseVarsT.TypeClosedLoopEditModeT IClosedLoopSettingsT.ClosedLoopEditMode
                {
                    get
                    {
                        return this.closedLoopEditMode;
                    }
                }

                /// <summary>
                /// Returns the outer-level current control group typed as its interface, so callers
                /// see only Gain, TimeConstant and GetVar; the group inside Defaults is a different
                /// object of a different nested type.
                /// </summary>
                ClosedLoopSettingsT.ICurrentControlT IClosedLoopSettingsT.CurrentControl
                {
                    get
                    {
                        return this.currentControl;
                    }
                }

                /// <summary>
                /// Same pattern as CurrentControl: the stored speed control group is returned
                /// through ClosedLoopSettingsT.ISpeedControlT.
                /// </summary>
                ClosedLoopSettingsT.ISpeedControlT IClosedLoopSettingsT.SpeedControl
                {
                    get
                    {
                        return this.speedControl;
                    }
                }

                /// <summary>
                /// Returns the outer-level position control group, not the one held by Defaults.
                /// </summary>
                ClosedLoopSettingsT.IPositionControlT IClosedLoopSettingsT.PositionControl
                {
                    get
                    {
                        return this.positionControl;
                    }
                }

                /// <summary>
                /// Exposes the defaults group, whose three subgroups are DefaultsT's own nested
                /// classes, distinct types from the CurrentControlT, SpeedControlT and
                /// PositionControlT declared directly in ClosedLoopSettingsT even though their
                /// members match.
                /// </summary>
                ClosedLoopSettingsT.IDefaultsT IClosedLoopSettingsT.Defaults
                {
                    get
                    {
                        return this.defaults;
                    }
                }

                /// <summary>
                /// Inertia ratio is exposed as a StringVar, not a numeric variable, so callers read
                /// and write it as text.
                /// </summary>
                StringVar IClosedLoopSettingsT.InertiaRatio
                {
                    get
                    {
                        return this.inertiaRatio;
                    }
                }

                /// <summary>
                /// Returns the stored IntVar as it is; no range is applied here.
                /// </summary>
                IntVar IClosedLoopSettingsT.AdjustmentValue
                {
                    get
                    {
                        return this.adjustmentValue;
                    }
                }

                /// <summary>
                /// Returns this instance as the concrete class, so code holding only the interface
                /// can reach members the interface does not declare.
                /// </summary>
                ClosedLoopSettingsT IClosedLoopSettingsT.GetVar()
                {
                    return this;
                }

                /// <summary>
                /// Two-child group, Gain and TimeConstant, created once by the main constructor and
                /// found again by key after a copy.
                /// </summary>
                public class CurrentControlT : GenBaseComplexVar, ICurrentControlT
				{
                    /// <summary>
                    /// These fields must point at the same objects as the Members entries; the main
                    /// constructor assigns them inside the Add calls and SetFields restores them
                    /// after a copy.
                    /// </summary>
                    private TypeGainT gain;
                    private TypeTimeConstantCurrentControlT timeConstant;

					public CurrentControlT(string name, VariantFactory varFactory) : base(name)
					{
						this.DefaultSaveData = true;                       
                        // The name string passed to each child is also the key SetFields looks up
                        // later; changing it here without changing SetFields breaks every copy of
                        // this group.
                        this.Add(this.gain = new TypeGainT("Gain", varFactory));
                        this.Add(this.timeConstant = new TypeTimeConstantCurrentControlT("TimeConstant", varFactory));
						// Fixed is set last, after both Add calls, as in every group constructor
						// in this file; any new child belongs above this line.
						this.Fixed = true;
					}

					/// <summary>
					/// On a copy the new object's fields start out null; SetFields fills them from
					/// the Members the base constructor set up from source, so they refer to this
					/// object's children rather than the source's.
					/// </summary>
					public CurrentControlT(CurrentControlT source) : base(source)
					{
					    this.SetFields();
					}

					/// <summary>
					/// Works like the public copy constructor but passes beginInit and
					/// excludeExpressions unchanged to the base copy; being protected, it can be
					/// called only from this class or a derived one.
					/// </summary>
					protected CurrentControlT(CurrentControlT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
					    this.SetFields();
					}

					/// <summary>
					/// Looks each child up under the key used in the main constructor and casts it;
					/// if the member stored under that key has another type, the explicit cast
					/// throws InvalidCastException.
					/// </summary>
					private void SetFields()
                    {
                        this.gain = (TypeGainT)this.Members["Gain"];
                        this.timeConstant = (TypeTimeConstantCurrentControlT)this.Members["TimeConstant"];
                    }

                    /// <summary>
                    /// Qualified with ClosedLoopSettingsT so it implements the outer interface,
                    /// which is the one this class declares, and not DefaultsT.ICurrentControlT.
                    /// </summary>
                    TypeGainT ClosedLoopSettingsT.ICurrentControlT.Gain
                    {
                        get
                        {
                            return this.gain;
                        }
                    }

                    TypeTimeConstantCurrentControlT ClosedLoopSettingsT.ICurrentControlT.TimeConstant
                    {
                        get
                        {
                            return this.timeConstant;
                        }
                    }

                    /// <summary>
                    /// Typed to the outer CurrentControlT, matching
                    /// ClosedLoopSettingsT.ICurrentControlT.GetVar.
                    /// </summary>
                    ClosedLoopSettingsT.CurrentControlT ClosedLoopSettingsT.ICurrentControlT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// Holds one instance of each DefaultsT nested control group; inside this class the
                /// plain names CurrentControlT, SpeedControlT and PositionControlT resolve to the
                /// nested classes below, not to ClosedLoopSettingsT's.
                /// </summary>
                public class DefaultsT : GenBaseComplexVar, IDefaultsT
				{
                    private CurrentControlT currentControl;
                    private SpeedControlT speedControl;
                    private PositionControlT positionControl;

					public DefaultsT(string name, VariantFactory varFactory) : base(name)
					{
						this.DefaultSaveData = true;                      
                        // The keys CurrentControl, SpeedControl and PositionControl must match the
                        // lookups in SetFields exactly, or a copied defaults group cannot find its
                        // subgroups.
                        this.Add(this.currentControl = new CurrentControlT("CurrentControl", varFactory));
                        this.Add(this.speedControl = new SpeedControlT("SpeedControl", varFactory));
                        this.Add(this.positionControl = new PositionControlT("PositionControl", varFactory));
						// Set only after all three subgroups have been added; keep new Add calls
						// above it.
						this.Fixed = true;
					}

					/// <summary>
					/// Fields are null until SetFields runs, so nothing may read them between the
					/// base copy and that call.
					/// </summary>
					public DefaultsT(DefaultsT source) : base(source)
					{
					    this.SetFields();
					}

					/// <summary>
					/// Flags go straight to the base copy; this class only relinks its fields
					/// afterwards.
					/// </summary>
					protected DefaultsT(DefaultsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
					    this.SetFields();
					}

					/// <summary>
					/// Casts target DefaultsT's nested classes; a member of one of
					/// ClosedLoopSettingsT's classes under these keys would make the cast throw
					/// InvalidCastException, because the two sets are unrelated types.
					/// </summary>
					private void SetFields()
                    {
                        this.currentControl = (CurrentControlT)this.Members["CurrentControl"];
                        this.speedControl = (SpeedControlT)this.Members["SpeedControl"];
                        this.positionControl = (PositionControlT)this.Members["PositionControl"];
                    }

                    /// <summary>
                    /// ICurrentControlT here resolves to DefaultsT.ICurrentControlT, the type
                    /// IDefaultsT declares for this property, and DefaultsT.CurrentControlT
                    /// implements it.
                    /// </summary>
                    ICurrentControlT IDefaultsT.CurrentControl
                    {
                        get
                        {
                            return this.currentControl;
                        }
                    }

                    /// <summary>
                    /// Returns DefaultsT.SpeedControlT through DefaultsT.ISpeedControlT, following
                    /// the same name lookup as CurrentControl.
                    /// </summary>
                    ISpeedControlT IDefaultsT.SpeedControl
                    {
                        get
                        {
                            return this.speedControl;
                        }
                    }

                    /// <summary>
                    /// Returns the defaults position group, separate from ClosedLoopSettingsT's own
                    /// PositionControl.
                    /// </summary>
                    IPositionControlT IDefaultsT.PositionControl
                    {
                        get
                        {
                            return this.positionControl;
                        }
                    }

                    /// <summary>
                    /// Returns this as DefaultsT so interface holders can reach the concrete class.
                    /// </summary>
                    DefaultsT IDefaultsT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// Three-child group, Gain, TimeConstant and Filter, using the speed-specific
                    /// gain and time-constant types and the same build, copy and relink steps as
                    /// the other groups.
                    /// </summary>
                    public class SpeedControlT : GenBaseComplexVar, ISpeedControlT
					{
                        private TypeSpeedControlGainT gain;
                        private TypeTimeConstantSpeedControlT timeConstant;
                        private TypeSpeedFilterT filter;

						public SpeedControlT(string name, VariantFactory varFactory) : base(name)
						{
							this.DefaultSaveData = true;                           
                            // Each key string here must equal its lookup in SetFields below.
                            this.Add(this.gain = new TypeSpeedControlGainT("Gain", varFactory));
                            this.Add(this.timeConstant = new TypeTimeConstantSpeedControlT("TimeConstant", varFactory));
                            this.Add(this.filter = new TypeSpeedFilterT("Filter", varFactory));
							// Fixed is set only once all three children are in place.
							this.Fixed = true;
						}

						/// <summary>
						/// After the base copy, SetFields rebinds all three fields to this object's
						/// members.
						/// </summary>
						public SpeedControlT(SpeedControlT source) : base(source)
						{
						    this.SetFields();
						}

						/// <summary>
						/// Protected variant of the copy constructor; both flags pass through
						/// unchanged.
						/// </summary>
						protected SpeedControlT(SpeedControlT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
						    this.SetFields();
						}

						/// <summary>
						/// Relinks by key with explicit casts, so a renamed key or a member of
						/// another type fails at copy time, not at construction.
						/// </summary>
						private void SetFields()
                        {
                            this.gain = (TypeSpeedControlGainT)this.Members["Gain"];
                            this.timeConstant = (TypeTimeConstantSpeedControlT)this.Members["TimeConstant"];
                            this.filter = (TypeSpeedFilterT)this.Members["Filter"];
                        }

                        /// <summary>
                        /// Gain is TypeSpeedControlGainT here, unlike the TypeGainT used by the
                        /// current and position groups.
                        /// </summary>
                        TypeSpeedControlGainT ISpeedControlT.Gain
                        {
                            get
                            {
                                return this.gain;
                            }
                        }

                        TypeTimeConstantSpeedControlT ISpeedControlT.TimeConstant
                        {
                            get
                            {
                                return this.timeConstant;
                            }
                        }

                        TypeSpeedFilterT ISpeedControlT.Filter
                        {
                            get
                            {
                                return this.filter;
                            }
                        }

                        /// <summary>
                        /// Returns DefaultsT.SpeedControlT, since ISpeedControlT in this scope is
                        /// DefaultsT.ISpeedControlT.
                        /// </summary>
                        SpeedControlT ISpeedControlT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Same members and keys as ClosedLoopSettingsT.CurrentControlT, but a separate
                    /// type, so an instance of one cannot be cast to the other.
                    /// </summary>
                    public class CurrentControlT : GenBaseComplexVar, ICurrentControlT
					{
                        private TypeGainT gain;
                        private TypeTimeConstantCurrentControlT timeConstant;

						/// <summary>
						/// Builds Gain and TimeConstant under the keys SetFields expects.
						/// </summary>
						public CurrentControlT(string name, VariantFactory varFactory) : base(name)
						{
							this.DefaultSaveData = true;                           
                            this.Add(this.gain = new TypeGainT("Gain", varFactory));
                            this.Add(this.timeConstant = new TypeTimeConstantCurrentControlT("TimeConstant", varFactory));
							this.Fixed = true;
						}

						/// <summary>
						/// SetFields is the only step that gives a copy usable fields.
						/// </summary>
						public CurrentControlT(CurrentControlT source) : base(source)
						{
						    this.SetFields();
						}

						protected CurrentControlT(CurrentControlT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
						    this.SetFields();
						}

						/// <summary>
						/// Both lookups must use the keys passed to the children in the main
						/// constructor.
						/// </summary>
						private void SetFields()
                        {
                            this.gain = (TypeGainT)this.Members["Gain"];
                            this.timeConstant = (TypeTimeConstantCurrentControlT)this.Members["TimeConstant"];
                        }

                        /// <summary>
                        /// Explicit implementation of DefaultsT.ICurrentControlT, chosen by the
                        /// unqualified name inside DefaultsT.
                        /// </summary>
                        TypeGainT ICurrentControlT.Gain
                        {
                            get
                            {
                                return this.gain;
                            }
                        }

                        TypeTimeConstantCurrentControlT ICurrentControlT.TimeConstant
                        {
                            get
                            {
                                return this.timeConstant;
                            }
                        }

                        /// <summary>
                        /// Typed to DefaultsT.CurrentControlT, matching the DefaultsT interface.
                        /// </summary>
                        CurrentControlT ICurrentControlT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Three-child group, Gain, CorrectionSpeed and DeadRange; Gain uses TypeGainT,
                    /// the same type as the current control groups.
                    /// </summary>
                    public class PositionControlT : GenBaseComplexVar, IPositionControlT
					{
                        private TypeGainT gain;
                        private TypeCorrectionSpeedT correctionSpeed;
                        private TypeDeadRangeT deadRange;

						/// <summary>
						/// Keys Gain, CorrectionSpeed and DeadRange must match SetFields.
						/// </summary>
						public PositionControlT(string name, VariantFactory varFactory) : base(name)
						{
							this.DefaultSaveData = true;                           
                            this.Add(this.gain = new TypeGainT("Gain", varFactory));
                            this.Add(this.correctionSpeed = new TypeCorrectionSpeedT("CorrectionSpeed", varFactory));
                            this.Add(this.deadRange = new TypeDeadRangeT("DeadRange", varFactory));
							// Fixed comes after the last Add, as in every group here.
							this.Fixed = true;
						}

						/// <summary>
						/// Fields stay null until SetFields runs.
						/// </summary>
						public PositionControlT(PositionControlT source) : base(source)
						{
						    this.SetFields();
						}

						protected PositionControlT(PositionControlT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
						    this.SetFields();
						}

						/// <summary>
						/// Relinks all three children by key; a wrong type under a key throws
						/// InvalidCastException from the cast.
						/// </summary>
						private void SetFields()
                        {
                            this.gain = (TypeGainT)this.Members["Gain"];
                            this.correctionSpeed = (TypeCorrectionSpeedT)this.Members["CorrectionSpeed"];
                            this.deadRange = (TypeDeadRangeT)this.Members["DeadRange"];
                        }

                        TypeGainT IPositionControlT.Gain
                        {
                            get
                            {
                                return this.gain;
                            }
                        }

                        TypeCorrectionSpeedT IPositionControlT.CorrectionSpeed
                        {
                            get
                            {
                                return this.correctionSpeed;
                            }
                        }

                        TypeDeadRangeT IPositionControlT.DeadRange
                        {
                            get
                            {
                                return this.deadRange;
                            }
                        }

                        /// <summary>
                        /// Returns the DefaultsT variant of the position group.
                        /// </summary>
                        PositionControlT IPositionControlT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// Views of the defaults subgroups; they repeat the outer interfaces member for
                    /// member, but each GetVar is typed to the DefaultsT nested class.
                    /// </summary>
                    public interface ICurrentControlT
					{
                        TypeGainT Gain
                        {
                            get;
                        }
                        TypeTimeConstantCurrentControlT TimeConstant
                        {
                            get;
                        }
                        ClosedLoopSettingsT.DefaultsT.CurrentControlT GetVar();
                    }

                    /// <summary>
                    /// Implemented by DefaultsT.PositionControlT; GetVar names its return type in
                    /// full to avoid the outer class of the same name.
                    /// </summary>
                    public interface IPositionControlT
					{
                        TypeGainT Gain
                        {
                            get;
                        }
                        TypeCorrectionSpeedT CorrectionSpeed
                        {
                            get;
                        }
                        TypeDeadRangeT DeadRange
                        {
                            get;
                        }
                        ClosedLoopSettingsT.DefaultsT.PositionControlT GetVar();
                    }

                    /// <summary>
                    /// Implemented by DefaultsT.SpeedControlT; Gain uses the speed-specific gain
                    /// type.
                    /// </summary>
                    public interface ISpeedControlT
					{
                        TypeSpeedControlGainT Gain
                        {
                            get;
                        }
                        TypeTimeConstantSpeedControlT TimeConstant
                        {
                            get;
                        }
                        TypeSpeedFilterT Filter
                        {
                            get;
                        }
                        ClosedLoopSettingsT.DefaultsT.SpeedControlT GetVar();
                    }
                }

                /// <summary>
                /// Outer-level speed group that ClosedLoopSettingsT.SpeedControl returns; same
                /// children and keys as DefaultsT.SpeedControlT but a separate type.
                /// </summary>
                public class SpeedControlT : GenBaseComplexVar, ISpeedControlT
				{
                    private TypeSpeedControlGainT gain;
                    private TypeTimeConstantSpeedControlT timeConstant;
                    private TypeSpeedFilterT filter;

					/// <summary>
					/// Each child's name string is also its lookup key in SetFields.
					/// </summary>
					public SpeedControlT(string name, VariantFactory varFactory) : base(name)
					{
						this.DefaultSaveData = true;                       
                        this.Add(this.gain = new TypeSpeedControlGainT("Gain", varFactory));
                        this.Add(this.timeConstant = new TypeTimeConstantSpeedControlT("TimeConstant", varFactory));
                        this.Add(this.filter = new TypeSpeedFilterT("Filter", varFactory));
						// Fixed is set only after the three children are added.
						this.Fixed = true;
					}

					/// <summary>
					/// The base copy runs first; SetFields then relinks the fields to the new
					/// members.
					/// </summary>
					public SpeedControlT(SpeedControlT source) : base(source)
					{
					    this.SetFields();
					}

					protected SpeedControlT(SpeedControlT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
					    this.SetFields();
					}

					/// <summary>
					/// Explicit casts tie each key to one type; a mismatch throws
					/// InvalidCastException during the copy.
					/// </summary>
					private void SetFields()
                    {
                        this.gain = (TypeSpeedControlGainT)this.Members["Gain"];
                        this.timeConstant = (TypeTimeConstantSpeedControlT)this.Members["TimeConstant"];
                        this.filter = (TypeSpeedFilterT)this.Members["Filter"];
                    }

                    TypeSpeedControlGainT ISpeedControlT.Gain
                    {
                        get
                        {
                            return this.gain;
                        }
                    }

                    TypeTimeConstantSpeedControlT ISpeedControlT.TimeConstant
                    {
                        get
                        {
                            return this.timeConstant;
                        }
                    }

                    TypeSpeedFilterT ISpeedControlT.Filter
                    {
                        get
                        {
                            return this.filter;
                        }
                    }

                    /// <summary>
                    /// Returns the outer SpeedControlT, matching
                    /// ClosedLoopSettingsT.ISpeedControlT.
                    /// </summary>
                    SpeedControlT ISpeedControlT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// Outer-level position group returned by ClosedLoopSettingsT.PositionControl; same
                /// children as the DefaultsT version.
                /// </summary>
                public class PositionControlT : GenBaseComplexVar, IPositionControlT
				{
                    private TypeGainT gain;
                    private TypeCorrectionSpeedT correctionSpeed;
                    private TypeDeadRangeT deadRange;

					/// <summary>
					/// Keys given here are the ones SetFields looks up.
					/// </summary>
					public PositionControlT(string name, VariantFactory varFactory) : base(name)
					{
						this.DefaultSaveData = true;                       
                        this.Add(this.gain = new TypeGainT("Gain", varFactory));
                        this.Add(this.correctionSpeed = new TypeCorrectionSpeedT("CorrectionSpeed", varFactory));
                        this.Add(this.deadRange = new TypeDeadRangeT("DeadRange", varFactory));
						// Fixed follows the final Add call.
						this.Fixed = true;
					}

					/// <summary>
					/// Fields are refilled from Members after the base copy.
					/// </summary>
					public PositionControlT(PositionControlT source) : base(source)
					{
					    this.SetFields();
					}

					/// <summary>
					/// Protected copy path; flags pass unchanged to the base.
					/// </summary>
					protected PositionControlT(PositionControlT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
					    this.SetFields();
					}

					/// <summary>
					/// Each lookup must match a key from the main constructor, or copies cannot
					/// rebuild their fields.
					/// </summary>
					private void SetFields()
                    {
                        this.gain = (TypeGainT)this.Members["Gain"];
                        this.correctionSpeed = (TypeCorrectionSpeedT)this.Members["CorrectionSpeed"];
                        this.deadRange = (TypeDeadRangeT)this.Members["DeadRange"];
                    }

                    TypeGainT IPositionControlT.Gain
                    {
                        get
                        {
                            return this.gain;
                        }
                    }

                    TypeCorrectionSpeedT IPositionControlT.CorrectionSpeed
                    {
                        get
                        {
                            return this.correctionSpeed;
                        }
                    }

                    TypeDeadRangeT IPositionControlT.DeadRange
                    {
                        get
                        {
                            return this.deadRange;
                        }
                    }

                    /// <summary>
                    /// Typed to the outer PositionControlT.
                    /// </summary>
                    PositionControlT IPositionControlT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// Outer-level interfaces used by IClosedLoopSettingsT; they differ from the
                /// DefaultsT interfaces only in the GetVar return type.
                /// </summary>
                public interface ICurrentControlT
				{
                    TypeGainT Gain
                    {
                        get;
                    }
                    TypeTimeConstantCurrentControlT TimeConstant
                    {
                        get;
                    }
                    ClosedLoopSettingsT.CurrentControlT GetVar();
                }

                /// <summary>
                /// Properties use DefaultsT's interfaces, so a defaults subgroup cannot be passed
                /// where the outer ICurrentControlT, ISpeedControlT or IPositionControlT is
                /// expected.
                /// </summary>
                public interface IDefaultsT
				{
                    DefaultsT.ICurrentControlT CurrentControl
                    {
                        get;
                    }
                    DefaultsT.ISpeedControlT SpeedControl
                    {
                        get;
                    }
                    DefaultsT.IPositionControlT PositionControl
                    {
                        get;
                    }
                    DefaultsT GetVar();
                }

                /// <summary>
                /// Implemented by the outer PositionControlT; the DefaultsT twin has its own
                /// interface.
                /// </summary>
                public interface IPositionControlT
				{
                    TypeGainT Gain
                    {
                        get;
                    }
                    TypeCorrectionSpeedT CorrectionSpeed
                    {
                        get;
                    }
                    TypeDeadRangeT DeadRange
                    {
                        get;
                    }
                    ClosedLoopSettingsT.PositionControlT GetVar();
                }

                /// <summary>
                /// Implemented by the outer SpeedControlT; Gain uses the speed-specific gain type.
                /// </summary>
                public interface ISpeedControlT
				{
                    TypeSpeedControlGainT Gain
                    {
                        get;
                    }
                    TypeTimeConstantSpeedControlT TimeConstant
                    {
                        get;
                    }
                    TypeSpeedFilterT Filter
                    {
                        get;
                    }
                    ClosedLoopSettingsT.SpeedControlT GetVar();
                }
            }

            /// <summary>
            /// Full view of the closed-loop settings: control groups come through the outer-level
            /// interfaces, defaults through IDefaultsT, and GetVar gives the concrete
            /// ClosedLoopSettingsT.
            /// </summary>
            public interface IClosedLoopSettingsT
			{
                Zallevia.EditorSDK.Data.BoolVar ExpertMode
				{
					get;
				}
                Zallevia.EditorSDK.Data.BoolVar BeforeResetUnsupported
				{
					get;
				}
                TypeClosedLoopSettingsConditionT ClosedLoopSettingsCondition
				{
					get;
				}
                CMMXBaseVarsT.TypeClosedLoopEditModeT ClosedLoopEditMode
                {
                    get;
                }
                ClosedLoopSettingsT.ICurrentControlT CurrentControl
                {
                    get;
                }
                ClosedLoopSettingsT.ISpeedControlT SpeedControl
                {
                    get;
                }
                ClosedLoopSettingsT.IPositionControlT PositionControl
                {
                    get;
                }
                ClosedLoopSettingsT.IDefaultsT Defaults
                {
                    get;
                }
                StringVar InertiaRatio
                {
                    get;
                }
                IntVar AdjustmentValue
                {
                    get;
                }
                /// <summary>
                /// Return type is written with its full nested path because this interface sits in
                /// TypeControllerT, outside ClosedLoopSettingsT.
                /// </summary>
                CMMXBaseVarsT.TypeControllerT.ClosedLoopSettingsT GetVar();
            }

            /// <summary>
            /// Acceleration and Deceleration share TypeAccelerationT, while Jerk is exposed through
            /// an interface type rather than a concrete one.
            /// </summary>
            public interface IDirectModeT
			{
                TypeVelocityT BaseValue
				{
					get;
				}
                TypeAccelerationT Acceleration
				{
					get;
				}
                TypeAccelerationT Deceleration
				{
					get;
				}
                ITypeJerkT Jerk
				{
					get;
				}
                TypeControllerT.DirectModeT GetVar();
            }

            /// <summary>
            /// Each property is typed with an interface nested in TypeControllerT.InterfaceT, so
            /// callers see only those views of the sub-sections.
            /// </summary>
            public interface IInterfaceT
			{
                TypeControllerT.InterfaceT.ISetpointSelectionT SetpointSelection
                {
                    get;
                }
                TypeControllerT.InterfaceT.IDigitalT Digital
                {
                    get;
                }
                TypeControllerT.InterfaceT.IAnalogT Analog
                {
                    get;
                }
                TypeControllerT.InterfaceT.ISynchronisationT Synchronisation
                {
                    get;
                }
                TypeControllerT.InterfaceT.ICanOpenT CanOpen
                {
                    get;
                }
                TypeControllerT.InterfaceT.IProfibusT Profibus
                {
                    get;
                }
                TypeControllerT.InterfaceT.IDeviceNetT DeviceNet
                {
                    get;
                }
                TypeControllerT.InterfaceT.IFactorsT Factors
                {
                    get;
                }
                TypeControllerT.InterfaceT GetVar();
            }

            /// <summary>
            /// Velocity1 and Velocity2 share TypeVelocityT; SlowMovingTime and SwitchingTime use
            /// different time types.
            /// </summary>
            public interface IJogModeT
			{
                TypeVelocityT Velocity1
				{
					get;
				}
                TypeVelocityT Velocity2
				{
					get;
				}
                TypeAccelerationT Acceleration
				{
					get;
				}
                TypeAccelerationT Deceleration
				{
					get;
				}
                ITypeJerkT Jerk
				{
					get;
				}
                TypeTimeT SlowMovingTime
				{
					get;
				}
                TypeJogSwitchingTimeT SwitchingTime
				{
					get;
				}
                TypeControllerT.JogModeT GetVar();
            }

            /// <summary>
            /// Next to the configuration list are four LongVar values, two named Priority and two
            /// named Warn, each with suffixes 0 and 1.
            /// </summary>
            public interface IMessagesT
			{
                ITypeErrorMessageconfigurationListT List
				{
					get;
				}
				Zallevia.EditorSDK.Data.LongVar ErrorBitfieldPriority0
				{
					get;
				}
				Zallevia.EditorSDK.Data.LongVar ErrorBitfieldPriority1
				{
					get;
				}
				Zallevia.EditorSDK.Data.LongVar ErrorBitfieldWarn0
				{
					get;
				}
				Zallevia.EditorSDK.Data.LongVar ErrorBitfieldWarn1
				{
					get;
				}
                TypeControllerT.MessagesT GetVar();
            }

            /// <summary>
            /// PositionTableModified sits next to the position and profile lists, each reached
            /// through its own interface type.
            /// </summary>
            public interface IPositionTableT
			{
                Zallevia.EditorSDK.Data.BoolVar PositionTableModified
                {
                    get;
                }
                ITypePositionListT PositionList
				{
					get;
				}
                ITypeProfileListT ProfileList
				{
					get;
				}
                TypeControllerT.PositionTableT GetVar();
            }

            /// <summary>
            /// Channels, Trigger, DisplayMode and Delay are interfaces nested in
            /// TraceConfigurationT; the timing values are plain IntVar and DoubleVar.
            /// </summary>
            public interface ITraceConfigurationT
			{
                Zallevia.EditorSDK.Data.BoolVar TraceActive
				{
					get;
				}
                TypeControllerT.TraceConfigurationT.IChannelsT Channels
                {
                    get;
                }
                TypeControllerT.TraceConfigurationT.ITriggerT Trigger
                {
                    get;
                }
                TypeControllerT.TraceConfigurationT.IDisplayModeT DisplayMode
                {
                    get;
                }
                Zallevia.EditorSDK.Data.IntVar Timebase
				{
					get;
				}
                Zallevia.EditorSDK.Data.DoubleVar ScreenTime
				{
					get;
				}
                Zallevia.EditorSDK.Data.DoubleVar TimePerSample
				{
					get;
				}
                TypeControllerT.TraceConfigurationT.IDelayT Delay
                {
                    get;
                }
                /// <summary>
                /// Returns the concrete TraceConfigurationT, as GetVar does on every interface in
                /// this file.
                /// </summary>
                TypeControllerT.TraceConfigurationT GetVar();
            }
        }
    }
}
