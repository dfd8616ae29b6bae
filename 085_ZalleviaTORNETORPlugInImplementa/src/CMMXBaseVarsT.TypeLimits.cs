/*
 * Builds a tree of named, editable limit variables. Each complex variable creates its children,
 * registers them with its base container and then sets Fixed. Each class has a constructor that
 * builds children from a name and copy constructors that let the base copy the members. The copy
 * constructors then call SetFields, which looks each child up by name and stores it in a private
 * field. Interfaces expose the children through explicit implementations, and GetVar hands back
 * the concrete object behind an interface reference.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
	public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT, IDrivesVarsT
	{
		public partial class TypeLimitsT : GenBaseComplexVar, CMMXBaseVarsT.ITypeLimitsT
		{
			public partial class TechnicalT : GenBaseComplexVar, CMMXBaseVarsT.TypeLimitsT.ITechnicalT
			{
				/// <summary>
				/// Read-only view of a velocity limit pair. Callers holding only this interface can
				/// still reach the concrete variable through GetVar.
				/// </summary>
				public interface IVelocityT
				{
					TypeVelocityBaseT Minimum { get; }
					TypeVelocityBaseT Maximum { get; }
					CMMXBaseVarsT.TypeLimitsT.TechnicalT.VelocityT GetVar();
				}
				public partial class VelocityT : GenBaseComplexVar, CMMXBaseVarsT.TypeLimitsT.TechnicalT.IVelocityT
				{
					/// <summary>
					/// Explicit implementation, so Minimum is visible only through an IVelocityT
					/// reference, not on a VelocityT reference. It returns the stored field as is.
					/// </summary>
					TypeVelocityBaseT CMMXBaseVarsT.TypeLimitsT.TechnicalT.IVelocityT.Minimum
					{
						get
						{
							return minimum;
						}
					}
					TypeVelocityBaseT CMMXBaseVarsT.TypeLimitsT.TechnicalT.IVelocityT.Maximum
					{
						get
						{
							return maximum;
						}
					}
					/// <summary>
					/// Returns the same instance, not a new one, so anything done to the result
					/// acts on this variable.
					/// </summary>
					CMMXBaseVarsT.TypeLimitsT.TechnicalT.VelocityT CMMXBaseVarsT.TypeLimitsT.TechnicalT.IVelocityT.GetVar()
					{
						return this;
					}
				}
				/// <summary>
				/// Same shape as IVelocityT, with acceleration-typed bounds.
				/// </summary>
				public interface IAccelerationT
				{
					TypeAccelerationBaseT Minimum { get; }
					TypeAccelerationBaseT Maximum { get; }
					CMMXBaseVarsT.TypeLimitsT.TechnicalT.AccelerationT GetVar();
				}
				/// <summary>
				/// Same shape as IVelocityT, with position-typed bounds.
				/// </summary>
				public interface IPositionT
				{
					TypePositionBaseT Minimum { get; }
					TypePositionBaseT Maximum { get; }
					CMMXBaseVarsT.TypeLimitsT.TechnicalT.PositionT GetVar();
				}
				/// <summary>
				/// Same shape as IVelocityT, with weight-typed bounds.
				/// </summary>
				public interface IWeightT
				{
					TypeWeightBaseT Minimum { get; }
					TypeWeightBaseT Maximum { get; }
					CMMXBaseVarsT.TypeLimitsT.TechnicalT.WeightT GetVar();
				}
			}
			public partial class ApplicationT : GenBaseComplexVar, CMMXBaseVarsT.TypeLimitsT.IApplicationT
			{
				/// <summary>
				/// Groups a Minimum/Maximum pair of doubles and gives both a default value.
				/// </summary>
				public class SpeedFilterT : GenBaseComplexVar, CMMXBaseVarsT.TypeLimitsT.ApplicationT.ISpeedFilterT
				{
					/// <summary>
					/// Both fields must point at the same objects that are stored in the base
					/// Members collection. The getters read the fields, not Members, so a stale
					/// field would expose a detached object.
					/// </summary>
					private DoubleVar minimum;
					private DoubleVar maximum;
					/// <summary>
					/// Builds the children from scratch. varFactory is accepted here but this
					/// constructor does not read it.
					/// </summary>
					public SpeedFilterT(string name, VariantFactory varFactory)
						: base(name)
					{
						base.DefaultSaveData = true;
						// The temporary e lets one expression both cache the new child in its
						// field and pass that same object to Add.
						DoubleVar e;
						this.minimum = (e = new DoubleVar("Minimum"));
						base.Add(e);
						this.maximum = (e = new DoubleVar("Maximum"));
						base.Add(e);
						// Defaults are given as text and go through DoubleVar.SetValue, with null
						// as the second argument. After these calls the range is 0.2 to 50.0.
						this.maximum.DefaultSaveData = true;
						this.maximum.SetValue("50.0", null);
						this.minimum.DefaultSaveData = true;
						this.minimum.SetValue("0.2", null);
						// Fixed is set last, after both children have been added.
						base.Fixed = true;
					}
					/// <summary>
					/// base(source) copies the members but leaves this object's private fields
					/// null, because only the name constructor assigns them. SetFields rebinds the
					/// fields to the copied children, not to the source's children.
					/// </summary>
					public SpeedFilterT(CMMXBaseVarsT.TypeLimitsT.ApplicationT.SpeedFilterT source)
						: base(source)
					{
						this.SetFields();
					}
					/// <summary>
					/// Same rebinding as the public copy constructor. beginInit and
					/// excludeExpressions are passed unchanged to the base copy constructor.
					/// </summary>
					protected SpeedFilterT(CMMXBaseVarsT.TypeLimitsT.ApplicationT.SpeedFilterT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}
					/// <summary>
					/// Adds nothing to the base initialisation and only forwards the factory.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}
					/// <summary>
					/// The keys must match the names given to the children in the name constructor.
					/// If the child stored under a key has another type, the cast throws
					/// InvalidCastException.
					/// </summary>
					private void SetFields()
					{
						this.minimum = (DoubleVar)base.Members["Minimum"];
						this.maximum = (DoubleVar)base.Members["Maximum"];
					}
					DoubleVar CMMXBaseVarsT.TypeLimitsT.ApplicationT.ISpeedFilterT.Minimum
					{
						get
						{
							return this.minimum;
						}
					}
					DoubleVar CMMXBaseVarsT.TypeLimitsT.ApplicationT.ISpeedFilterT.Maximum
					{
						get
						{
							return this.maximum;
						}
					}
					CMMXBaseVarsT.TypeLimitsT.ApplicationT.SpeedFilterT CMMXBaseVarsT.TypeLimitsT.ApplicationT.ISpeedFilterT.GetVar()
					{
						return this;
					}
				}
				/// <summary>
				/// Holds a single integer child, TimeBase. Unlike SpeedFilterT and GainT, its
				/// constructor gives it no default value.
				/// </summary>
				public class JerkT : GenBaseComplexVar, CMMXBaseVarsT.TypeLimitsT.ApplicationT.IJerkT
				{
					private IntVar timeBase;
					public JerkT(string name, VariantFactory varFactory)
						: base(name)
					{
						base.DefaultSaveData = true;
						// The assignment inside the call caches the new IntVar in timeBase and
						// adds the same object to the container.
						base.Add(this.timeBase = new IntVar("TimeBase"));
						this.timeBase.DefaultSaveData = true;
						// Fixed is set only after the single child is added.
						base.Fixed = true;
					}
					/// <summary>
					/// Copy constructor; SetFields reattaches timeBase to the copied child named
					/// "TimeBase".
					/// </summary>
					public JerkT(CMMXBaseVarsT.TypeLimitsT.ApplicationT.JerkT source)
						: base(source)
					{
						this.SetFields();
					}
					protected JerkT(CMMXBaseVarsT.TypeLimitsT.ApplicationT.JerkT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}
					private void SetFields()
					{
						// Rebinds by the name "TimeBase" used in the name constructor. Renaming
						// the child requires changing both strings.
						this.timeBase = (IntVar)base.Members["TimeBase"];
					}
					IntVar CMMXBaseVarsT.TypeLimitsT.ApplicationT.IJerkT.TimeBase
					{
						get
						{
							return this.timeBase;
						}
					}
					/// <summary>
					/// Returns this instance, so changes made through the result reach the
					/// registered child as well.
					/// </summary>
					CMMXBaseVarsT.TypeLimitsT.ApplicationT.JerkT CMMXBaseVarsT.TypeLimitsT.ApplicationT.IJerkT.GetVar()
					{
						return this;
					}
				}
				/// <summary>
				/// Bounds here are TypeWorkingStrokeBaseT objects, not doubles, and varFactory is
				/// passed on to them. No defaults are assigned, and there is no DoInit override, so
				/// the base initialisation is used unchanged.
				/// </summary>
				public class WorkingStrokeT : GenBaseComplexVar, CMMXBaseVarsT.TypeLimitsT.ApplicationT.IWorkingStrokeT
				{
					private TypeWorkingStrokeBaseT minimum;
					private TypeWorkingStrokeBaseT maximum;
					public WorkingStrokeT(string name, VariantFactory varFactory)
						: base(name)
					{
						base.DefaultSaveData = true;
						TypeWorkingStrokeBaseT e;
						// The same temporary-variable pattern as SpeedFilterT: each bound is
						// cached and added as one object.
						this.minimum = (e = new TypeWorkingStrokeBaseT("Minimum", varFactory));
						base.Add(e);
						this.maximum = (e = new TypeWorkingStrokeBaseT("Maximum", varFactory));
						base.Add(e);
						base.Fixed = true;
					}
					public WorkingStrokeT(CMMXBaseVarsT.TypeLimitsT.ApplicationT.WorkingStrokeT source)
						: base(source)
					{
						this.SetFields();
					}
					/// <summary>
					/// Protected copy path used with the extra base flags. As in the other classes,
					/// SetFields must run after the base has copied the members.
					/// </summary>
					protected WorkingStrokeT(CMMXBaseVarsT.TypeLimitsT.ApplicationT.WorkingStrokeT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}
					private void SetFields()
					{
						// Casts to TypeWorkingStrokeBaseT, matching the type created in the name
						// constructor.
						this.minimum = (TypeWorkingStrokeBaseT)base.Members["Minimum"];
						this.maximum = (TypeWorkingStrokeBaseT)base.Members["Maximum"];
					}
					TypeWorkingStrokeBaseT CMMXBaseVarsT.TypeLimitsT.ApplicationT.IWorkingStrokeT.Minimum
					{
						get
						{
							return this.minimum;
						}
					}
					TypeWorkingStrokeBaseT CMMXBaseVarsT.TypeLimitsT.ApplicationT.IWorkingStrokeT.Maximum
					{
						get
						{
							return this.maximum;
						}
					}
					CMMXBaseVarsT.TypeLimitsT.ApplicationT.WorkingStrokeT CMMXBaseVarsT.TypeLimitsT.ApplicationT.IWorkingStrokeT.GetVar()
					{
						return this;
					}
				}
				/// <summary>
				/// Same pattern as SpeedFilterT with different defaults.
				/// </summary>
				public class GainT : GenBaseComplexVar, CMMXBaseVarsT.TypeLimitsT.ApplicationT.IGainT
				{
					private DoubleVar minimum;
					private DoubleVar maximum;
					public GainT(string name, VariantFactory varFactory)
						: base(name)
					{
						base.DefaultSaveData = true;
						DoubleVar e;
						this.minimum = (e = new DoubleVar("Minimum"));
						base.Add(e);
						this.maximum = (e = new DoubleVar("Maximum"));
						base.Add(e);
						this.maximum.DefaultSaveData = true;
						// Maximum is set before minimum, leaving a default range of 0.11 to 64.0.
						this.maximum.SetValue("64.0", null);
						this.minimum.DefaultSaveData = true;
						this.minimum.SetValue("0.11", null);
						base.Fixed = true;
					}
					public GainT(CMMXBaseVarsT.TypeLimitsT.ApplicationT.GainT source)
						: base(source)
					{
						this.SetFields();
					}
					/// <summary>
					/// Forwards beginInit and excludeExpressions to the base, then rebinds the two
					/// fields by name.
					/// </summary>
					protected GainT(CMMXBaseVarsT.TypeLimitsT.ApplicationT.GainT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}
					private void SetFields()
					{
						// Keys "Minimum" and "Maximum" match the names used when the children were
						// created.
						this.minimum = (DoubleVar)base.Members["Minimum"];
						this.maximum = (DoubleVar)base.Members["Maximum"];
					}
					DoubleVar CMMXBaseVarsT.TypeLimitsT.ApplicationT.IGainT.Minimum
					{
						get
						{
							return this.minimum;
						}
					}
					DoubleVar CMMXBaseVarsT.TypeLimitsT.ApplicationT.IGainT.Maximum
					{
						get
						{
							return this.maximum;
						}
					}
					CMMXBaseVarsT.TypeLimitsT.ApplicationT.GainT CMMXBaseVarsT.TypeLimitsT.ApplicationT.IGainT.GetVar()
					{
						return this;
					}
				}
				public partial class FeedConstantT : GenBaseComplexVar, CMMXBaseVarsT.TypeLimitsT.ApplicationT.IFeedConstantT
				{
					private DoubleVar minimum;
					private DoubleVar maximum;
					/// <summary>
					/// Unlike SpeedFilterT and GainT, this constructor assigns no default values.
					/// It only sets DefaultSaveData on each child.
					/// </summary>
					public FeedConstantT(string name, VariantFactory varFactory)
						: base(name)
					{
						base.DefaultSaveData = true;
						DoubleVar e;
						this.minimum = (e = new DoubleVar("Minimum"));
						base.Add(e);
						this.maximum = (e = new DoubleVar("Maximum"));
						base.Add(e);
						this.minimum.DefaultSaveData = true;
						this.maximum.DefaultSaveData = true;
						base.Fixed = true;
					}
					public FeedConstantT(CMMXBaseVarsT.TypeLimitsT.ApplicationT.FeedConstantT source)
						: base(source)
					{
						this.SetFields();
					}
					protected FeedConstantT(CMMXBaseVarsT.TypeLimitsT.ApplicationT.FeedConstantT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
						this.SetFields();
					}
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}
					private void SetFields()
					{
						// Rebinds both bounds after a copy; the getter below depends on minimum
						// being set here.
						this.minimum = (DoubleVar)base.Members["Minimum"];
						this.maximum = (DoubleVar)base.Members["Maximum"];
					}
					/// <summary>
					/// Explicit getter returning the cached Minimum child.
					/// </summary>
					DoubleVar CMMXBaseVarsT.TypeLimitsT.ApplicationT.IFeedConstantT.Minimum
					{
						get
						{
							return this.minimum;
						}
					}
				}
				/// <summary>
				/// Each field caches one named child of ApplicationT. All 23 are assigned in the
				/// name constructor and again in SetFields, using the same names.
				/// </summary>
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.VelocityT velocity;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.AccelerationT acceleration;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.WorkingStrokeT workingStroke;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.RatedCurrentT ratedCurrent;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.CurrentT current;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.JerkT jerk;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.FeedConstantT feedConstant;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.StopDecelerationT stopDeceleration;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.TorqueT torque;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.InputScalingVelocityT inputScalingVelocity;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.ScalingVelocityT scalingVelocity;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.ScalingPositionT scalingPosition;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.ScalingCurrentT scalingCurrent;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.ScalingVoltageT scalingVoltage;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.StartDelayT startDelay;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.CourseProgramTimeT courseProgramTime;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.GainT gain;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.SpeedControlGainT speedControlGain;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.TimeConstantCurrentControlT timeConstantCurrentControl;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.TimeConstantSpeedControlT timeConstantSpeedControl;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.SpeedFilterT speedFilter;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.CorrectionSpeedT correctionSpeed;
				private CMMXBaseVarsT.TypeLimitsT.ApplicationT.DeadRangeT deadRange;
				/// <summary>
				/// Creates every child with its own name and the shared varFactory, then adds it,
				/// so the container holds 23 direct children. Each child then builds its own
				/// sub-children, for example SpeedFilterT with its defaults of 0.2 and 50.0.
				/// </summary>
				public ApplicationT(string name, VariantFactory varFactory)
					: base(name)
				{
					base.DefaultSaveData = true;
					base.Add(this.velocity = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.VelocityT("Velocity", varFactory));
					base.Add(this.acceleration = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.AccelerationT("Acceleration", varFactory));
					base.Add(this.workingStroke = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.WorkingStrokeT("WorkingStroke", varFactory));
					base.Add(this.ratedCurrent = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.RatedCurrentT("RatedCurrent", varFactory));
					base.Add(this.current = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.CurrentT("Current", varFactory));
					base.Add(this.jerk = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.JerkT("Jerk", varFactory));
					base.Add(this.feedConstant = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.FeedConstantT("FeedConstant", varFactory));
					base.Add(this.stopDeceleration = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.StopDecelerationT("StopDeceleration", varFactory));
					base.Add(this.torque = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.TorqueT("Torque", varFactory));
					base.Add(this.inputScalingVelocity = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.InputScalingVelocityT("InputScalingVelocity", varFactory));
					base.Add(this.scalingVelocity = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.ScalingVelocityT("ScalingVelocity", varFactory));
					base.Add(this.scalingPosition = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.ScalingPositionT("ScalingPosition", varFactory));
					base.Add(this.scalingCurrent = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.ScalingCurrentT("ScalingCurrent", varFactory));
					base.Add(this.scalingVoltage = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.ScalingVoltageT("ScalingVoltage", varFactory));
					base.Add(this.startDelay = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.StartDelayT("StartDelay", varFactory));
					base.Add(this.courseProgramTime = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.CourseProgramTimeT("CourseProgramTime", varFactory));
					base.Add(this.gain = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.GainT("Gain", varFactory));
					base.Add(this.speedControlGain = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.SpeedControlGainT("SpeedControlGain", varFactory));
					base.Add(this.timeConstantCurrentControl = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.TimeConstantCurrentControlT("TimeConstantCurrentControl", varFactory));
					base.Add(this.timeConstantSpeedControl = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.TimeConstantSpeedControlT("TimeConstantSpeedControl", varFactory));
					base.Add(this.speedFilter = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.SpeedFilterT("SpeedFilter", varFactory));
					base.Add(this.correctionSpeed = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.CorrectionSpeedT("CorrectionSpeed", varFactory));
					base.Add(this.deadRange = new CMMXBaseVarsT.TypeLimitsT.ApplicationT.DeadRangeT("DeadRange", varFactory));
					// Fixed is set once, after all 23 children have been added.
					base.Fixed = true;
				}
				/// <summary>
				/// The base copies the whole subtree. SetFields then points each of the 23 fields
				/// at the copied child of the same name.
				/// </summary>
				public ApplicationT(CMMXBaseVarsT.TypeLimitsT.ApplicationT source)
					: base(source)
				{
					this.SetFields();
				}
				/// <summary>
				/// Same as the public copy constructor but passes beginInit and excludeExpressions
				/// through to the base.
				/// </summary>
				protected ApplicationT(CMMXBaseVarsT.TypeLimitsT.ApplicationT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
					this.SetFields();
				}
				/// <summary>
				/// Every key must equal the name string used in the name constructor. Each cast
				/// must match the type created there, or the copy constructors throw.
				/// </summary>
				private void SetFields()
				{
					this.velocity = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.VelocityT)base.Members["Velocity"];
					this.acceleration = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.AccelerationT)base.Members["Acceleration"];
					this.workingStroke = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.WorkingStrokeT)base.Members["WorkingStroke"];
					this.ratedCurrent = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.RatedCurrentT)base.Members["RatedCurrent"];
					this.current = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.CurrentT)base.Members["Current"];
					this.jerk = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.JerkT)base.Members["Jerk"];
					this.feedConstant = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.FeedConstantT)base.Members["FeedConstant"];
					this.stopDeceleration = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.StopDecelerationT)base.Members["StopDeceleration"];
					this.torque = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.TorqueT)base.Members["Torque"];
					this.inputScalingVelocity = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.InputScalingVelocityT)base.Members["InputScalingVelocity"];
					this.scalingVelocity = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.ScalingVelocityT)base.Members["ScalingVelocity"];
					this.scalingPosition = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.ScalingPositionT)base.Members["ScalingPosition"];
					this.scalingCurrent = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.ScalingCurrentT)base.Members["ScalingCurrent"];
					this.scalingVoltage = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.ScalingVoltageT)base.Members["ScalingVoltage"];
					this.startDelay = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.StartDelayT)base.Members["StartDelay"];
					this.courseProgramTime = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.CourseProgramTimeT)base.Members["CourseProgramTime"];
					this.gain = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.GainT)base.Members["Gain"];
					this.speedControlGain = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.SpeedControlGainT)base.Members["SpeedControlGain"];
					this.timeConstantCurrentControl = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.TimeConstantCurrentControlT)base.Members["TimeConstantCurrentControl"];
					this.timeConstantSpeedControl = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.TimeConstantSpeedControlT)base.Members["TimeConstantSpeedControl"];
					this.speedFilter = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.SpeedFilterT)base.Members["SpeedFilter"];
					this.correctionSpeed = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.CorrectionSpeedT)base.Members["CorrectionSpeed"];
					this.deadRange = (CMMXBaseVarsT.TypeLimitsT.ApplicationT.DeadRangeT)base.Members["DeadRange"];
				}
				/// <summary>
				/// Each explicit getter returns the cached child typed as its interface. Callers
				/// without an IApplicationT reference cannot reach these children through
				/// properties.
				/// </summary>
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.IVelocityT CMMXBaseVarsT.TypeLimitsT.IApplicationT.Velocity
				{
					get
					{
						return this.velocity;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.IAccelerationT CMMXBaseVarsT.TypeLimitsT.IApplicationT.Acceleration
				{
					get
					{
						return this.acceleration;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.IWorkingStrokeT CMMXBaseVarsT.TypeLimitsT.IApplicationT.WorkingStroke
				{
					get
					{
						return this.workingStroke;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.IRatedCurrentT CMMXBaseVarsT.TypeLimitsT.IApplicationT.RatedCurrent
				{
					get
					{
						return this.ratedCurrent;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.ICurrentT CMMXBaseVarsT.TypeLimitsT.IApplicationT.Current
				{
					get
					{
						return this.current;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.IJerkT CMMXBaseVarsT.TypeLimitsT.IApplicationT.Jerk
				{
					get
					{
						return this.jerk;
					}
				}
				/// <summary>
				/// Returns the FeedConstantT child, whose bounds start with no values assigned in
				/// its constructor.
				/// </summary>
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.IFeedConstantT CMMXBaseVarsT.TypeLimitsT.IApplicationT.FeedConstant
				{
					get
					{
						return this.feedConstant;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.IStopDecelerationT CMMXBaseVarsT.TypeLimitsT.IApplicationT.StopDeceleration
				{
					get
					{
						return this.stopDeceleration;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.ITorqueT CMMXBaseVarsT.TypeLimitsT.IApplicationT.Torque
				{
					get
					{
						return this.torque;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.IInputScalingVelocityT CMMXBaseVarsT.TypeLimitsT.IApplicationT.InputScalingVelocity
				{
					get
					{
						return this.inputScalingVelocity;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.IScalingVelocityT CMMXBaseVarsT.TypeLimitsT.IApplicationT.ScalingVelocity
				{
					get
					{
						return this.scalingVelocity;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.IScalingPositionT CMMXBaseVarsT.TypeLimitsT.IApplicationT.ScalingPosition
				{
					get
					{
						return this.scalingPosition;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.IScalingCurrentT CMMXBaseVarsT.TypeLimitsT.IApplicationT.ScalingCurrent
				{
					get
					{
						return this.scalingCurrent;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.IScalingVoltageT CMMXBaseVarsT.TypeLimitsT.IApplicationT.ScalingVoltage
				{
					get
					{
						return this.scalingVoltage;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.IStartDelayT CMMXBaseVarsT.TypeLimitsT.IApplicationT.StartDelay
				{
					get
					{
						return this.startDelay;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.ICourseProgramTimeT CMMXBaseVarsT.TypeLimitsT.IApplicationT.CourseProgramTime
				{
					get
					{
						return this.courseProgramTime;
					}
				}
				/// <summary>
				/// Returns the GainT child, whose bounds default to 0.11 and 64.0.
				/// </summary>
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.IGainT CMMXBaseVarsT.TypeLimitsT.IApplicationT.Gain
				{
					get
					{
						return this.gain;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.ISpeedControlGainT CMMXBaseVarsT.TypeLimitsT.IApplicationT.SpeedControlGain
				{
					get
					{
						return this.speedControlGain;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.ITimeConstantCurrentControlT CMMXBaseVarsT.TypeLimitsT.IApplicationT.TimeConstantCurrentControl
				{
					get
					{
						return this.timeConstantCurrentControl;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.ITimeConstantSpeedControlT CMMXBaseVarsT.TypeLimitsT.IApplicationT.TimeConstantSpeedControl
				{
					get
					{
						return this.timeConstantSpeedControl;
					}
				}
				/// <summary>
				/// Returns the SpeedFilterT child, whose bounds default to 0.2 and 50.0.
				/// </summary>
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.ISpeedFilterT CMMXBaseVarsT.TypeLimitsT.IApplicationT.SpeedFilter
				{
					get
					{
						return this.speedFilter;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.ICorrectionSpeedT CMMXBaseVarsT.TypeLimitsT.IApplicationT.CorrectionSpeed
				{
					get
					{
						return this.correctionSpeed;
					}
				}
				CMMXBaseVarsT.TypeLimitsT.ApplicationT.IDeadRangeT CMMXBaseVarsT.TypeLimitsT.IApplicationT.DeadRange
				{
					get
					{
						return this.deadRange;
					}
				}
				/// <summary>
				/// Returns this instance, giving interface holders the concrete ApplicationT with
				/// all its cached children.
				/// </summary>
				CMMXBaseVarsT.TypeLimitsT.ApplicationT CMMXBaseVarsT.TypeLimitsT.IApplicationT.GetVar()
				{
					return this;
				}
			}
		}
	}
}
