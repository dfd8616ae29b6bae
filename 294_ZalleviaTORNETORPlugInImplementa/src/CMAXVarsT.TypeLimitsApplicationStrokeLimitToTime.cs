/*
 * Defines the limit groups under CMAXVarsT.TypeLimitsT.ApplicationT, each a complex variable
 * holding a Minimum and a Maximum child of one unit-specific type. A group built from a name
 * creates both children through the VariantFactory, adds them to its own member list and caches
 * them in typed fields. A group copied from another instance instead refills those fields by
 * looking the children up in Members by name through SetFields. The children are exposed only
 * through explicit interface properties, and each interface's GetVar hands back the concrete
 * object. StrokeLimitT also, during DoInit, attaches an expression to its Maximum that reads the
 * cylinder length of the axis returned by GetAxisIndex(this).
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{ 
	public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT, IDrivesVarsT, IPlugInVars
	{
		public partial class TypeLimitsT : GenBaseComplexVar, CMAXVarsT.ITypeLimitsT
		{
			public partial class ApplicationT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.IApplicationT
			{
				public partial class StrokeLimitT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.ApplicationT.IStrokeLimitT
				{
					/// <summary>
					/// Runs the base initialisation first and only then attaches the expression, so
					/// the expression is added on top of whatever state base.DoInit establishes
					/// rather than before it.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
						// The bound is not a fixed number: the axis index inside the braces is
						// taken from GetAxisIndex(this), so two StrokeLimitT instances on
						// different axes each track their own axis's
						// Configuration.Cylinder.Length; calcFactory is passed straight on with
						// the expression.
						maximum.AddExpression("{CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Length}", calcFactory);
					}

					/// <summary>
					/// Rebinds the cached fields to the children this instance holds; the keys must
					/// match the child names exactly, and the cast fails if a member under that key
					/// is not a TypePositionUnlimitedT.
					/// </summary>
					private void SetFields()
					{
						this.minimum = (CMAXVarsT.TypePositionUnlimitedT) Members["Minimum"];
						this.maximum = (CMAXVarsT.TypePositionUnlimitedT) Members["Maximum"];
					}        

					/// <summary>
					/// Explicit implementation, so Minimum is reachable only through an
					/// IStrokeLimitT reference and never as a public member of the class itself.
					/// </summary>
					CMAXVarsT.TypePositionUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IStrokeLimitT.Minimum
					{
						get
						{
							return minimum;
						}
					}
					/// <summary>
					/// Returns the cached field, which carries the cylinder-length expression added
					/// in DoInit once initialisation has run.
					/// </summary>
					CMAXVarsT.TypePositionUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IStrokeLimitT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					/// <summary>
					/// Lets code holding only the interface recover the concrete StrokeLimitT
					/// without a cast; the result is always this same object.
					/// </summary>
					CMAXVarsT.TypeLimitsT.ApplicationT.StrokeLimitT CMAXVarsT.TypeLimitsT.ApplicationT.IStrokeLimitT.GetVar()
					{
						return this;
					}
				}


				/// <summary>
				/// Force limit pair: Minimum and Maximum are both TypeForceUnlimitedT, the same
				/// child type ForceToleranceT uses.
				/// </summary>
				public class ForceT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.ApplicationT.IForceT
				{
					/// <summary>
					/// Typed shortcuts to the two children in Members, so getters avoid a name
					/// lookup and cast on every access.
					/// </summary>
					private CMAXVarsT.TypeForceUnlimitedT minimum;
					private CMAXVarsT.TypeForceUnlimitedT maximum;

					/// <summary>
					/// Builds a fresh group: both children are created from varFactory, registered
					/// with Add, and cached in the fields in that order.
					/// </summary>
					public ForceT(string name, VariantFactory varFactory)
					: base(name)
					{
						// Set before any child is added, so it is already in effect on the group
						// while its members are being attached.
						this.DefaultSaveData = true;

						// A single local is reused for both children; each value is added and
						// stored before the next assignment overwrites it.
						CMAXVarsT.TypeForceUnlimitedT t;
						t = new CMAXVarsT.TypeForceUnlimitedT("Minimum", varFactory);
						// Add is what places the child into Members; without it SetFields on a
						// later copy would not find the "Minimum" key.
						this.Add(t);
						this.minimum = t;
						t = new CMAXVarsT.TypeForceUnlimitedT("Maximum", varFactory);
						this.Add(t);
						this.maximum = t;

						// Set last, after both children are in place; any new child for this group
						// has to be added above this line.
						Fixed = true;
					}
	    			
					/// <summary>
					/// Copy path: the base constructor handles the member content, then SetFields
					/// points the fields at this instance's members rather than at source's fields.
					/// </summary>
					public ForceT(CMAXVarsT.TypeLimitsT.ApplicationT.ForceT source)
					: base(source)
					{
						SetFields();
					}
	    			
					/// <summary>
					/// Same as the public copy constructor, but forwards beginInit and
					/// excludeExpressions to the base copy before the fields are rebound.
					/// </summary>
					protected ForceT(CMAXVarsT.TypeLimitsT.ApplicationT.ForceT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
					    SetFields();
					}
	    			
					/// <summary>
					/// Keys "Minimum" and "Maximum" must stay identical to the names given in the
					/// name-based constructor, or the copy constructors cannot rebind the fields.
					/// </summary>
					private void SetFields()
					{
						this.minimum = (CMAXVarsT.TypeForceUnlimitedT) Members["Minimum"];
						this.maximum = (CMAXVarsT.TypeForceUnlimitedT) Members["Maximum"];
					}        
	    			
					CMAXVarsT.TypeForceUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IForceT.Minimum
					{
						get
						{
							return minimum;
						}
					}
					/// <summary>
					/// Explicit getter returning the cached Maximum child; callers must go through
					/// IForceT.
					/// </summary>
					CMAXVarsT.TypeForceUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IForceT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					/// <summary>
					/// Returns this typed as ForceT, so interface holders can reach the concrete
					/// class.
					/// </summary>
					CMAXVarsT.TypeLimitsT.ApplicationT.ForceT CMAXVarsT.TypeLimitsT.ApplicationT.IForceT.GetVar()
					{
						return this;
					}
				}


				/// <summary>
				/// Mass limit pair using TypeMassUnlimitedT children; it follows the same build,
				/// copy and rebind pattern as ForceT.
				/// </summary>
				public class MassWithoutWorkPieceT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.ApplicationT.IMassWithoutWorkPieceT
				{
					private CMAXVarsT.TypeMassUnlimitedT minimum;
					private CMAXVarsT.TypeMassUnlimitedT maximum;

					/// <summary>
					/// Order matters: DefaultSaveData first, then the two Add calls, then Fixed, so
					/// the group is only fixed once it owns both children.
					/// </summary>
					public MassWithoutWorkPieceT(string name, VariantFactory varFactory)
					: base(name)
					{
						this.DefaultSaveData = true;

						CMAXVarsT.TypeMassUnlimitedT t;
						t = new CMAXVarsT.TypeMassUnlimitedT("Minimum", varFactory);
						this.Add(t);
						this.minimum = t;
						t = new CMAXVarsT.TypeMassUnlimitedT("Maximum", varFactory);
						this.Add(t);
						this.maximum = t;

						Fixed = true;
					}
	    			
					/// <summary>
					/// Copies from source and rebinds the fields by name; source's own fields are
					/// never read here.
					/// </summary>
					public MassWithoutWorkPieceT(CMAXVarsT.TypeLimitsT.ApplicationT.MassWithoutWorkPieceT source)
					: base(source)
					{
						SetFields();
					}
	    			
					protected MassWithoutWorkPieceT(CMAXVarsT.TypeLimitsT.ApplicationT.MassWithoutWorkPieceT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
					    SetFields();
					}
	    			
					/// <summary>
					/// Both casts target TypeMassUnlimitedT; a member of another type under either
					/// key raises InvalidCastException during copying.
					/// </summary>
					private void SetFields()
					{
						this.minimum = (CMAXVarsT.TypeMassUnlimitedT) Members["Minimum"];
						this.maximum = (CMAXVarsT.TypeMassUnlimitedT) Members["Maximum"];
					}        
	    			
					CMAXVarsT.TypeMassUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IMassWithoutWorkPieceT.Minimum
					{
						get
						{
							return minimum;
						}
					}
					CMAXVarsT.TypeMassUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IMassWithoutWorkPieceT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					/// <summary>
					/// Always yields this instance; no new object is created.
					/// </summary>
					CMAXVarsT.TypeLimitsT.ApplicationT.MassWithoutWorkPieceT CMAXVarsT.TypeLimitsT.ApplicationT.IMassWithoutWorkPieceT.GetVar()
					{
						return this;
					}
				}


				/// <summary>
				/// Time-out limit pair; its children share the TypeTimeUnlimitedT type with
				/// SlowMovingTimeT and TimeT, so the three classes differ only in the interface
				/// they implement.
				/// </summary>
				public class TimeOutT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.ApplicationT.ITimeOutT
				{
					private CMAXVarsT.TypeTimeUnlimitedT minimum;
					private CMAXVarsT.TypeTimeUnlimitedT maximum;

					/// <summary>
					/// Children are named "Minimum" and "Maximum" regardless of the group's own
					/// name, which is why SetFields can look them up with fixed keys.
					/// </summary>
					public TimeOutT(string name, VariantFactory varFactory)
					: base(name)
					{
						this.DefaultSaveData = true;

						CMAXVarsT.TypeTimeUnlimitedT t;
						t = new CMAXVarsT.TypeTimeUnlimitedT("Minimum", varFactory);
						this.Add(t);
						this.minimum = t;
						t = new CMAXVarsT.TypeTimeUnlimitedT("Maximum", varFactory);
						this.Add(t);
						this.maximum = t;

						Fixed = true;
					}
	    			
					public TimeOutT(CMAXVarsT.TypeLimitsT.ApplicationT.TimeOutT source)
					: base(source)
					{
						SetFields();
					}
	    			
					/// <summary>
					/// Protected so only derived types and this class can copy with custom
					/// beginInit and excludeExpressions flags.
					/// </summary>
					protected TimeOutT(CMAXVarsT.TypeLimitsT.ApplicationT.TimeOutT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
					    SetFields();
					}
	    			
					private void SetFields()
					{
						// Resolves each child through Members by name and casts it to
						// TypeTimeUnlimitedT.
						this.minimum = (CMAXVarsT.TypeTimeUnlimitedT) Members["Minimum"];
						this.maximum = (CMAXVarsT.TypeTimeUnlimitedT) Members["Maximum"];
					}        
	    			
					CMAXVarsT.TypeTimeUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.ITimeOutT.Minimum
					{
						get
						{
							return minimum;
						}
					}
					CMAXVarsT.TypeTimeUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.ITimeOutT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					CMAXVarsT.TypeLimitsT.ApplicationT.TimeOutT CMAXVarsT.TypeLimitsT.ApplicationT.ITimeOutT.GetVar()
					{
						return this;
					}
				}


				/// <summary>
				/// Force-ramp limit pair built from TypeForceRampUnlimitedT children.
				/// </summary>
				public class ForceRampT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.ApplicationT.IForceRampT
				{
					private CMAXVarsT.TypeForceRampUnlimitedT minimum;
					private CMAXVarsT.TypeForceRampUnlimitedT maximum;

					/// <summary>
					/// Each child is created before being added, and each field is set only after
					/// its Add, so field and member always refer to the same object.
					/// </summary>
					public ForceRampT(string name, VariantFactory varFactory)
					: base(name)
					{
						this.DefaultSaveData = true;

						CMAXVarsT.TypeForceRampUnlimitedT t;
						t = new CMAXVarsT.TypeForceRampUnlimitedT("Minimum", varFactory);
						this.Add(t);
						this.minimum = t;
						t = new CMAXVarsT.TypeForceRampUnlimitedT("Maximum", varFactory);
						this.Add(t);
						this.maximum = t;

						Fixed = true;
					}
	    			
					/// <summary>
					/// Public copy constructor; after base(source) completes the fields still hold
					/// their defaults until SetFields runs.
					/// </summary>
					public ForceRampT(CMAXVarsT.TypeLimitsT.ApplicationT.ForceRampT source)
					: base(source)
					{
						SetFields();
					}
	    			
					protected ForceRampT(CMAXVarsT.TypeLimitsT.ApplicationT.ForceRampT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
					    SetFields();
					}
	    			
					private void SetFields()
					{
						// Fixed keys, so renaming a child in the constructor without changing them
						// here breaks every copy of ForceRampT.
						this.minimum = (CMAXVarsT.TypeForceRampUnlimitedT) Members["Minimum"];
						this.maximum = (CMAXVarsT.TypeForceRampUnlimitedT) Members["Maximum"];
					}        
	    			
					CMAXVarsT.TypeForceRampUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IForceRampT.Minimum
					{
						get
						{
							return minimum;
						}
					}
					CMAXVarsT.TypeForceRampUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IForceRampT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					/// <summary>
					/// Concrete accessor for IForceRampT holders; it returns this.
					/// </summary>
					CMAXVarsT.TypeLimitsT.ApplicationT.ForceRampT CMAXVarsT.TypeLimitsT.ApplicationT.IForceRampT.GetVar()
					{
						return this;
					}
				}


				/// <summary>
				/// Fitting-position limit pair whose children are TypeFittingPositionUnlimitedT, a
				/// type distinct from the plain position type used by StrokeLimitT and
				/// TolerancePositionT.
				/// </summary>
				public class FittingPositionT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.ApplicationT.IFittingPositionT
				{
					private CMAXVarsT.TypeFittingPositionUnlimitedT minimum;
					private CMAXVarsT.TypeFittingPositionUnlimitedT maximum;

					public FittingPositionT(string name, VariantFactory varFactory)
					: base(name)
					{
						this.DefaultSaveData = true;

						CMAXVarsT.TypeFittingPositionUnlimitedT t;
						// First child created and registered under the name "Minimum".
						t = new CMAXVarsT.TypeFittingPositionUnlimitedT("Minimum", varFactory);
						this.Add(t);
						this.minimum = t;
						t = new CMAXVarsT.TypeFittingPositionUnlimitedT("Maximum", varFactory);
						this.Add(t);
						this.maximum = t;

						Fixed = true;
					}
	    			
					public FittingPositionT(CMAXVarsT.TypeLimitsT.ApplicationT.FittingPositionT source)
					: base(source)
					{
						SetFields();
					}
	    			
					protected FittingPositionT(CMAXVarsT.TypeLimitsT.ApplicationT.FittingPositionT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
					    SetFields();
					}
	    			
					/// <summary>
					/// Rebinding step shared by both copy constructors of FittingPositionT.
					/// </summary>
					private void SetFields()
					{
						this.minimum = (CMAXVarsT.TypeFittingPositionUnlimitedT) Members["Minimum"];
						this.maximum = (CMAXVarsT.TypeFittingPositionUnlimitedT) Members["Maximum"];
					}        
	    			
					CMAXVarsT.TypeFittingPositionUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IFittingPositionT.Minimum
					{
						get
						{
							return minimum;
						}
					}
					CMAXVarsT.TypeFittingPositionUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IFittingPositionT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					/// <summary>
					/// Returns this as FittingPositionT.
					/// </summary>
					CMAXVarsT.TypeLimitsT.ApplicationT.FittingPositionT CMAXVarsT.TypeLimitsT.ApplicationT.IFittingPositionT.GetVar()
					{
						return this;
					}
				}


				/// <summary>
				/// Acceleration limit pair with TypeAccelerationUnlimitedT children.
				/// </summary>
				public class AccelerationT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.ApplicationT.IAccelerationT
				{
					private CMAXVarsT.TypeAccelerationUnlimitedT minimum;
					private CMAXVarsT.TypeAccelerationUnlimitedT maximum;

					/// <summary>
					/// Fresh construction: after this runs, Members holds exactly the two children
					/// added here and the fields point at them.
					/// </summary>
					public AccelerationT(string name, VariantFactory varFactory)
					: base(name)
					{
						this.DefaultSaveData = true;

						CMAXVarsT.TypeAccelerationUnlimitedT t;
						t = new CMAXVarsT.TypeAccelerationUnlimitedT("Minimum", varFactory);
						this.Add(t);
						this.minimum = t;
						t = new CMAXVarsT.TypeAccelerationUnlimitedT("Maximum", varFactory);
						this.Add(t);
						this.maximum = t;

						Fixed = true;
					}
	    			
					public AccelerationT(CMAXVarsT.TypeLimitsT.ApplicationT.AccelerationT source)
					: base(source)
					{
						SetFields();
					}
	    			
					/// <summary>
					/// Flags go unchanged to the base copy; SetFields then rebinds minimum and
					/// maximum to the copied members.
					/// </summary>
					protected AccelerationT(CMAXVarsT.TypeLimitsT.ApplicationT.AccelerationT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
					    SetFields();
					}
	    			
					private void SetFields()
					{
						// Cast to TypeAccelerationUnlimitedT; Members must already contain both
						// keys when this runs.
						this.minimum = (CMAXVarsT.TypeAccelerationUnlimitedT) Members["Minimum"];
						this.maximum = (CMAXVarsT.TypeAccelerationUnlimitedT) Members["Maximum"];
					}        
	    			
					CMAXVarsT.TypeAccelerationUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IAccelerationT.Minimum
					{
						get
						{
							return minimum;
						}
					}
					CMAXVarsT.TypeAccelerationUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IAccelerationT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					CMAXVarsT.TypeLimitsT.ApplicationT.AccelerationT CMAXVarsT.TypeLimitsT.ApplicationT.IAccelerationT.GetVar()
					{
						return this;
					}
				}


				/// <summary>
				/// Homing-velocity limit pair; its TypeVelocityUnlimitedT children are the same
				/// type as in VelocityForceT.
				/// </summary>
				public class VelocityHomingT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.ApplicationT.IVelocityHomingT
				{
					private CMAXVarsT.TypeVelocityUnlimitedT minimum;
					private CMAXVarsT.TypeVelocityUnlimitedT maximum;

					/// <summary>
					/// DefaultSaveData, both Adds and then Fixed, in the same order as every other
					/// group in ApplicationT.
					/// </summary>
					public VelocityHomingT(string name, VariantFactory varFactory)
					: base(name)
					{
						this.DefaultSaveData = true;

						CMAXVarsT.TypeVelocityUnlimitedT t;
						t = new CMAXVarsT.TypeVelocityUnlimitedT("Minimum", varFactory);
						this.Add(t);
						this.minimum = t;
						t = new CMAXVarsT.TypeVelocityUnlimitedT("Maximum", varFactory);
						this.Add(t);
						this.maximum = t;

						Fixed = true;
					}
	    			
					public VelocityHomingT(CMAXVarsT.TypeLimitsT.ApplicationT.VelocityHomingT source)
					: base(source)
					{
						SetFields();
					}
	    			
					protected VelocityHomingT(CMAXVarsT.TypeLimitsT.ApplicationT.VelocityHomingT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
					    SetFields();
					}
	    			
					/// <summary>
					/// Looks both velocity children up by name so the fields belong to this
					/// instance after copying.
					/// </summary>
					private void SetFields()
					{
						this.minimum = (CMAXVarsT.TypeVelocityUnlimitedT) Members["Minimum"];
						this.maximum = (CMAXVarsT.TypeVelocityUnlimitedT) Members["Maximum"];
					}        
	    			
					CMAXVarsT.TypeVelocityUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IVelocityHomingT.Minimum
					{
						get
						{
							return minimum;
						}
					}
					CMAXVarsT.TypeVelocityUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IVelocityHomingT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					/// <summary>
					/// Gives interface users the concrete VelocityHomingT, which is this object.
					/// </summary>
					CMAXVarsT.TypeLimitsT.ApplicationT.VelocityHomingT CMAXVarsT.TypeLimitsT.ApplicationT.IVelocityHomingT.GetVar()
					{
						return this;
					}
				}


				/// <summary>
				/// Slow-moving-time limit pair reusing TypeTimeUnlimitedT, as TimeOutT and TimeT
				/// do.
				/// </summary>
				public class SlowMovingTimeT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.ApplicationT.ISlowMovingTimeT
				{
					private CMAXVarsT.TypeTimeUnlimitedT minimum;
					private CMAXVarsT.TypeTimeUnlimitedT maximum;

					/// <summary>
					/// Builds both time children from varFactory and caches them before the group
					/// is fixed.
					/// </summary>
					public SlowMovingTimeT(string name, VariantFactory varFactory)
					: base(name)
					{
						this.DefaultSaveData = true;

						CMAXVarsT.TypeTimeUnlimitedT t;
						t = new CMAXVarsT.TypeTimeUnlimitedT("Minimum", varFactory);
						this.Add(t);
						this.minimum = t;
						t = new CMAXVarsT.TypeTimeUnlimitedT("Maximum", varFactory);
						this.Add(t);
						this.maximum = t;

						Fixed = true;
					}
	    			
					/// <summary>
					/// Copy via the base class, then field rebinding by name.
					/// </summary>
					public SlowMovingTimeT(CMAXVarsT.TypeLimitsT.ApplicationT.SlowMovingTimeT source)
					: base(source)
					{
						SetFields();
					}
	    			
					protected SlowMovingTimeT(CMAXVarsT.TypeLimitsT.ApplicationT.SlowMovingTimeT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
					    SetFields();
					}
	    			
					/// <summary>
					/// Both keys are resolved in Members and cast to TypeTimeUnlimitedT.
					/// </summary>
					private void SetFields()
					{
						this.minimum = (CMAXVarsT.TypeTimeUnlimitedT) Members["Minimum"];
						this.maximum = (CMAXVarsT.TypeTimeUnlimitedT) Members["Maximum"];
					}        
	    			
					CMAXVarsT.TypeTimeUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.ISlowMovingTimeT.Minimum
					{
						get
						{
							return minimum;
						}
					}
					CMAXVarsT.TypeTimeUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.ISlowMovingTimeT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					CMAXVarsT.TypeLimitsT.ApplicationT.SlowMovingTimeT CMAXVarsT.TypeLimitsT.ApplicationT.ISlowMovingTimeT.GetVar()
					{
						return this;
					}
				}


				/// <summary>
				/// Tolerance-position limit pair with the same TypePositionUnlimitedT children as
				/// StrokeLimitT, but no DoInit here adds an expression to its Maximum.
				/// </summary>
				public class TolerancePositionT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.ApplicationT.ITolerancePositionT
				{
					private CMAXVarsT.TypePositionUnlimitedT minimum;
					private CMAXVarsT.TypePositionUnlimitedT maximum;

					/// <summary>
					/// Both children are plain TypePositionUnlimitedT values created from
					/// varFactory.
					/// </summary>
					public TolerancePositionT(string name, VariantFactory varFactory)
					: base(name)
					{
						this.DefaultSaveData = true;

						CMAXVarsT.TypePositionUnlimitedT t;
						t = new CMAXVarsT.TypePositionUnlimitedT("Minimum", varFactory);
						this.Add(t);
						this.minimum = t;
						t = new CMAXVarsT.TypePositionUnlimitedT("Maximum", varFactory);
						this.Add(t);
						this.maximum = t;

						Fixed = true;
					}
	    			
					public TolerancePositionT(CMAXVarsT.TypeLimitsT.ApplicationT.TolerancePositionT source)
					: base(source)
					{
						SetFields();
					}
	    			
					/// <summary>
					/// Forwards beginInit and excludeExpressions unchanged to the base copy
					/// constructor.
					/// </summary>
					protected TolerancePositionT(CMAXVarsT.TypeLimitsT.ApplicationT.TolerancePositionT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
					    SetFields();
					}
	    			
					/// <summary>
					/// Rebinding uses the same keys and cast type as StrokeLimitT.SetFields.
					/// </summary>
					private void SetFields()
					{
						this.minimum = (CMAXVarsT.TypePositionUnlimitedT) Members["Minimum"];
						this.maximum = (CMAXVarsT.TypePositionUnlimitedT) Members["Maximum"];
					}        
	    			
					CMAXVarsT.TypePositionUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.ITolerancePositionT.Minimum
					{
						get
						{
							return minimum;
						}
					}
					CMAXVarsT.TypePositionUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.ITolerancePositionT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					CMAXVarsT.TypeLimitsT.ApplicationT.TolerancePositionT CMAXVarsT.TypeLimitsT.ApplicationT.ITolerancePositionT.GetVar()
					{
						return this;
					}
				}


				/// <summary>
				/// Force-phase velocity limit pair using TypeVelocityUnlimitedT children.
				/// </summary>
				public class VelocityForceT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.ApplicationT.IVelocityForceT
				{
					private CMAXVarsT.TypeVelocityUnlimitedT minimum;
					private CMAXVarsT.TypeVelocityUnlimitedT maximum;

					/// <summary>
					/// Name-based constructor; the group is fixed only after both velocity children
					/// have been added.
					/// </summary>
					public VelocityForceT(string name, VariantFactory varFactory)
					: base(name)
					{
						this.DefaultSaveData = true;

						CMAXVarsT.TypeVelocityUnlimitedT t;
						t = new CMAXVarsT.TypeVelocityUnlimitedT("Minimum", varFactory);
						this.Add(t);
						this.minimum = t;
						t = new CMAXVarsT.TypeVelocityUnlimitedT("Maximum", varFactory);
						this.Add(t);
						this.maximum = t;

						Fixed = true;
					}
	    			
					/// <summary>
					/// Copy constructor; SetFields must run after base(source) because the lookups
					/// read this instance's Members.
					/// </summary>
					public VelocityForceT(CMAXVarsT.TypeLimitsT.ApplicationT.VelocityForceT source)
					: base(source)
					{
						SetFields();
					}
	    			
					protected VelocityForceT(CMAXVarsT.TypeLimitsT.ApplicationT.VelocityForceT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
					    SetFields();
					}
	    			
					/// <summary>
					/// Any member under these keys that is not a TypeVelocityUnlimitedT makes the
					/// cast throw.
					/// </summary>
					private void SetFields()
					{
						this.minimum = (CMAXVarsT.TypeVelocityUnlimitedT) Members["Minimum"];
						this.maximum = (CMAXVarsT.TypeVelocityUnlimitedT) Members["Maximum"];
					}        
	    			
					CMAXVarsT.TypeVelocityUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IVelocityForceT.Minimum
					{
						get
						{
							return minimum;
						}
					}
					CMAXVarsT.TypeVelocityUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IVelocityForceT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					CMAXVarsT.TypeLimitsT.ApplicationT.VelocityForceT CMAXVarsT.TypeLimitsT.ApplicationT.IVelocityForceT.GetVar()
					{
						return this;
					}
				}


				/// <summary>
				/// Force-tolerance limit pair; its members are TypeForceUnlimitedT, as in ForceT.
				/// </summary>
				public class ForceToleranceT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.ApplicationT.IForceToleranceT
				{
					private CMAXVarsT.TypeForceUnlimitedT minimum;
					private CMAXVarsT.TypeForceUnlimitedT maximum;

					/// <summary>
					/// Creates "Minimum" and "Maximum" children and caches each right after adding
					/// it.
					/// </summary>
					public ForceToleranceT(string name, VariantFactory varFactory)
					: base(name)
					{
						this.DefaultSaveData = true;

						CMAXVarsT.TypeForceUnlimitedT t;
						t = new CMAXVarsT.TypeForceUnlimitedT("Minimum", varFactory);
						this.Add(t);
						this.minimum = t;
						t = new CMAXVarsT.TypeForceUnlimitedT("Maximum", varFactory);
						this.Add(t);
						this.maximum = t;

						Fixed = true;
					}
	    			
					public ForceToleranceT(CMAXVarsT.TypeLimitsT.ApplicationT.ForceToleranceT source)
					: base(source)
					{
						SetFields();
					}
	    			
					/// <summary>
					/// Protected copy variant with base-level flags, followed by field rebinding.
					/// </summary>
					protected ForceToleranceT(CMAXVarsT.TypeLimitsT.ApplicationT.ForceToleranceT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
					    SetFields();
					}
	    			
					/// <summary>
					/// Keys must match the child names given in the name-based constructor.
					/// </summary>
					private void SetFields()
					{
						this.minimum = (CMAXVarsT.TypeForceUnlimitedT) Members["Minimum"];
						this.maximum = (CMAXVarsT.TypeForceUnlimitedT) Members["Maximum"];
					}        
	    			
					CMAXVarsT.TypeForceUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IForceToleranceT.Minimum
					{
						get
						{
							return minimum;
						}
					}
					CMAXVarsT.TypeForceUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IForceToleranceT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					CMAXVarsT.TypeLimitsT.ApplicationT.ForceToleranceT CMAXVarsT.TypeLimitsT.ApplicationT.IForceToleranceT.GetVar()
					{
						return this;
					}
				}


				/// <summary>
				/// Diameter limit pair built from TypeDiameterUnlimitedT children.
				/// </summary>
				public class DiameterT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.ApplicationT.IDiameterT
				{
					private CMAXVarsT.TypeDiameterUnlimitedT minimum;
					private CMAXVarsT.TypeDiameterUnlimitedT maximum;

					/// <summary>
					/// Both diameter children are created from varFactory, added, cached, and then
					/// the group is fixed.
					/// </summary>
					public DiameterT(string name, VariantFactory varFactory)
					: base(name)
					{
						this.DefaultSaveData = true;

						CMAXVarsT.TypeDiameterUnlimitedT t;
						t = new CMAXVarsT.TypeDiameterUnlimitedT("Minimum", varFactory);
						this.Add(t);
						this.minimum = t;
						t = new CMAXVarsT.TypeDiameterUnlimitedT("Maximum", varFactory);
						this.Add(t);
						this.maximum = t;

						Fixed = true;
					}
	    			
					/// <summary>
					/// Copying leaves the cached fields to be set by SetFields below.
					/// </summary>
					public DiameterT(CMAXVarsT.TypeLimitsT.ApplicationT.DiameterT source)
					: base(source)
					{
						SetFields();
					}
	    			
					protected DiameterT(CMAXVarsT.TypeLimitsT.ApplicationT.DiameterT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
					    SetFields();
					}
	    			
					/// <summary>
					/// Casts both looked-up members to TypeDiameterUnlimitedT.
					/// </summary>
					private void SetFields()
					{
						this.minimum = (CMAXVarsT.TypeDiameterUnlimitedT) Members["Minimum"];
						this.maximum = (CMAXVarsT.TypeDiameterUnlimitedT) Members["Maximum"];
					}        
	    			
					CMAXVarsT.TypeDiameterUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IDiameterT.Minimum
					{
						get
						{
							return minimum;
						}
					}
					CMAXVarsT.TypeDiameterUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.IDiameterT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					CMAXVarsT.TypeLimitsT.ApplicationT.DiameterT CMAXVarsT.TypeLimitsT.ApplicationT.IDiameterT.GetVar()
					{
						return this;
					}
				}


				/// <summary>
				/// General time limit pair, the third group here built on TypeTimeUnlimitedT.
				/// </summary>
				public class TimeT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.ApplicationT.ITimeT
				{
					private CMAXVarsT.TypeTimeUnlimitedT minimum;
					private CMAXVarsT.TypeTimeUnlimitedT maximum;

					/// <summary>
					/// Same build order as the other groups: save-default flag, two Adds with
					/// caching, then Fixed.
					/// </summary>
					public TimeT(string name, VariantFactory varFactory)
					: base(name)
					{
						this.DefaultSaveData = true;

						CMAXVarsT.TypeTimeUnlimitedT t;
						t = new CMAXVarsT.TypeTimeUnlimitedT("Minimum", varFactory);
						this.Add(t);
						this.minimum = t;
						t = new CMAXVarsT.TypeTimeUnlimitedT("Maximum", varFactory);
						this.Add(t);
						this.maximum = t;

						Fixed = true;
					}
	    			
					public TimeT(CMAXVarsT.TypeLimitsT.ApplicationT.TimeT source)
					: base(source)
					{
						SetFields();
					}
	    			
					/// <summary>
					/// Forwards both flags to the base copy before rebinding the fields.
					/// </summary>
					protected TimeT(CMAXVarsT.TypeLimitsT.ApplicationT.TimeT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
					{
					    SetFields();
					}
	    			
					/// <summary>
					/// Rebinds minimum and maximum through the "Minimum" and "Maximum" keys.
					/// </summary>
					private void SetFields()
					{
						this.minimum = (CMAXVarsT.TypeTimeUnlimitedT) Members["Minimum"];
						this.maximum = (CMAXVarsT.TypeTimeUnlimitedT) Members["Maximum"];
					}        
	    			
					CMAXVarsT.TypeTimeUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.ITimeT.Minimum
					{
						get
						{
							return minimum;
						}
					}
					CMAXVarsT.TypeTimeUnlimitedT CMAXVarsT.TypeLimitsT.ApplicationT.ITimeT.Maximum
					{
						get
						{
							return maximum;
						}
					}

					/// <summary>
					/// Returns this typed as TimeT for callers holding only ITimeT.
					/// </summary>
					CMAXVarsT.TypeLimitsT.ApplicationT.TimeT CMAXVarsT.TypeLimitsT.ApplicationT.ITimeT.GetVar()
					{
						return this;
					}
				}
			}
		}
	}
}
