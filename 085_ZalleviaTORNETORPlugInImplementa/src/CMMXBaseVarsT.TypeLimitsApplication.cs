/*
 * Builds a group of range settings, each a composite variable with exactly two children named
 * "Minimum" and "Maximum" that callers reach through interface properties. Each group's
 * name-taking constructor creates both children, adds them and then sets Fixed; its copy
 * constructors rely on the base to copy the children and then re-link the typed fields by looking
 * the children up by name. Most groups take their children's types from the VariantFactory, some
 * set plain numeric defaults, and the torque group computes its bounds from motor current
 * expressions attached in DoInit. GetVar on each interface hands back the concrete instance.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
    {
        public partial class TypeLimitsT : GenBaseComplexVar, ITypeLimitsT
        {
            public partial class ApplicationT : GenBaseComplexVar, IApplicationT
            {
                public partial class FeedConstantT : GenBaseComplexVar, IFeedConstantT
                {
                    /// <summary>
                    /// Explicit interface member, so Maximum is only reachable through an
                    /// IFeedConstantT reference; it returns the same child object held in the
                    /// field, not a copy of its value.
                    /// </summary>
                    DoubleVar IFeedConstantT.Maximum { get { return maximum; } }
                    /// <summary>
                    /// Returns this instance typed as the concrete class, which lets code holding
                    /// only the interface reach members the interface does not expose.
                    /// </summary>
                    ApplicationT.FeedConstantT IFeedConstantT.GetVar() { return this; }

                }
                /// <summary>
                /// Acceleration range whose two bounds are TypeLimitAccelerationT children built
                /// from the factory, following the same build, copy and re-link pattern as the
                /// other range groups.
                /// </summary>
                public class AccelerationT : GenBaseComplexVar, IAccelerationT
                {
                    #region IAcceleration Members

                    /// <summary>
                    /// Typed shortcuts to the children stored in Members; every constructor must
                    /// leave them pointing at the current Members entries, or the interface
                    /// properties return stale or null objects.
                    /// </summary>
                    private TypeLimitAccelerationT minimum;
                    private TypeLimitAccelerationT maximum;

                    /// <summary>
                    /// The child names given here must match the keys SetFields looks up, because
                    /// copies find their children only by these names.
                    /// </summary>
                    public AccelerationT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(minimum = new TypeLimitAccelerationT("Minimum", varFactory));
                        Add(maximum = new TypeLimitAccelerationT("Maximum", varFactory));
                        // Fixed is set only after both Add calls, so the member set is complete
                        // before the flag is raised; any new child has to be added above this
                        // line.
                        Fixed = true;
                    }

                    /// <summary>
                    /// Does not build new children; it expects the base copy to have filled Members
                    /// and then re-links the fields, since the fields of a new instance start as
                    /// null.
                    /// </summary>
                    public AccelerationT(AccelerationT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Same re-link step as the public copy constructor; the two flags are only
                    /// passed on to the base, and this class does no work of its own with them.
                    /// </summary>
                    protected AccelerationT(AccelerationT source, Boolean beginInit, Boolean excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Looks each child up by name and casts it to the expected type, so a renamed
                    /// child or one of another type in Members makes the lookup or the cast fail
                    /// here instead of later.
                    /// </summary>
                    private void SetFields()
                    {
                        minimum = (TypeLimitAccelerationT)Members["Minimum"];
                        maximum = (TypeLimitAccelerationT)Members["Maximum"];
                    }

                    TypeLimitAccelerationT IAccelerationT.Minimum { get { return minimum; } }
                    TypeLimitAccelerationT IAccelerationT.Maximum { get { return maximum; } }
                    /// <summary>
                    /// Returns this same instance; no copy is made.
                    /// </summary>
                    ApplicationT.AccelerationT IAccelerationT.GetVar() { return this; }

                    #endregion

                }

                /// <summary>
                /// Correction speed range with TypeLimitVelocityT bounds; its structure matches
                /// AccelerationT, with only the child type changed.
                /// </summary>
                public class CorrectionSpeedT : GenBaseComplexVar, ICorrectionSpeedT
                {
                    private TypeLimitVelocityT minimum;
                    private TypeLimitVelocityT maximum;

                    #region ICorrectionSpeed Members

                    /// <summary>
                    /// Both bounds take their type from the factory, so their values and limits
                    /// depend on the TypeLimitVelocityT class and not on this constructor.
                    /// </summary>
                    public CorrectionSpeedT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(minimum = new TypeLimitVelocityT("Minimum", varFactory));
                        Add(maximum = new TypeLimitVelocityT("Maximum", varFactory));
                        Fixed = true;
                    }

                    public CorrectionSpeedT(CorrectionSpeedT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected CorrectionSpeedT(CorrectionSpeedT source, Boolean beginInit, Boolean excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Casts to TypeLimitVelocityT, the same type the constructor creates; changing
                    /// one without the other breaks copying.
                    /// </summary>
                    private void SetFields()
                    {
                        minimum = (TypeLimitVelocityT)Members["Minimum"];
                        maximum = (TypeLimitVelocityT)Members["Maximum"];
                    }

                    TypeLimitVelocityT ICorrectionSpeedT.Minimum { get { return minimum; } }
                    TypeLimitVelocityT ICorrectionSpeedT.Maximum { get { return maximum; } }
                    ApplicationT.CorrectionSpeedT ICorrectionSpeedT.GetVar() { return this; }

                    #endregion
                }

                /// <summary>
                /// Position scaling range with TypeLimitPositionT bounds; DeadRangeT below has the
                /// same shape and child type.
                /// </summary>
                public class ScalingPositionT : GenBaseComplexVar, IScalingPositionT
                {
                    private TypeLimitPositionT minimum;
                    private TypeLimitPositionT maximum;

                    #region IScalingPosition Members

                    /// <summary>
                    /// Children are created with the same factory as the parent, so both bounds
                    /// share one factory for their values.
                    /// </summary>
                    public ScalingPositionT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(minimum = new TypeLimitPositionT("Minimum", varFactory));
                        Add(maximum = new TypeLimitPositionT("Maximum", varFactory));
                        Fixed = true;
                    }

                    public ScalingPositionT(ScalingPositionT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected ScalingPositionT(ScalingPositionT source, Boolean beginInit, Boolean excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    private void SetFields()
                    {
                        minimum = (TypeLimitPositionT)Members["Minimum"];
                        maximum = (TypeLimitPositionT)Members["Maximum"];
                    }

                    TypeLimitPositionT IScalingPositionT.Minimum { get { return minimum; } }
                    TypeLimitPositionT IScalingPositionT.Maximum { get { return maximum; } }
                    ApplicationT.ScalingPositionT IScalingPositionT.GetVar() { return this; }

                    #endregion
                }

                /// <summary>
                /// Input scaling velocity range; it uses the same TypeLimitVelocityT bounds as
                /// CorrectionSpeedT but is a separate class with its own interface.
                /// </summary>
                public class InputScalingVelocityT : GenBaseComplexVar, IInputScalingVelocityT
                {
                    private TypeLimitVelocityT minimum;
                    private TypeLimitVelocityT maximum;

                    #region IInputScalingVelocityT Members

                    /// <summary>
                    /// Builds the two velocity bounds, marks the container with DefaultSaveData and
                    /// then fixes the member set.
                    /// </summary>
                    public InputScalingVelocityT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(minimum = new TypeLimitVelocityT("Minimum", varFactory));
                        Add(maximum = new TypeLimitVelocityT("Maximum", varFactory));
                        Fixed = true;
                    }

                    public InputScalingVelocityT(InputScalingVelocityT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected InputScalingVelocityT(InputScalingVelocityT source, Boolean beginInit, Boolean excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    private void SetFields()
                    {
                        minimum = (TypeLimitVelocityT)Members["Minimum"];
                        maximum = (TypeLimitVelocityT)Members["Maximum"];
                    }

                    TypeLimitVelocityT IInputScalingVelocityT.Minimum { get { return minimum; } }
                    TypeLimitVelocityT IInputScalingVelocityT.Maximum { get { return maximum; } }
                    ApplicationT.InputScalingVelocityT IInputScalingVelocityT.GetVar() { return this; }

                    #endregion
                }

                /// <summary>
                /// Time constant range whose bounds are plain DoubleVar children with fixed start
                /// values, not factory-built types; the factory parameter is accepted but not used
                /// in this constructor.
                /// </summary>
                public class TimeConstantSpeedControlT : GenBaseComplexVar, ITimeConstantSpeedControlT
                {
                    private DoubleVar minimum;
                    private DoubleVar maximum;

                    #region ITimeConstantSpeedControlT Members

                    /// <summary>
                    /// Each child has DefaultSaveData set on itself as well as on the container,
                    /// unlike the factory-built groups, which set it only on the container.
                    /// </summary>
                    public TimeConstantSpeedControlT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(minimum = new DoubleVar("Minimum"));
                        Add(maximum = new DoubleVar("Maximum"));
                        minimum.DefaultSaveData = true;
                        // Values are passed as strings, so they go through the variable's own
                        // parsing; this gives a starting range of 0.4 to 100.0 with no unit
                        // attached here.
                        minimum.SetValue("0.4", null);
                        maximum.DefaultSaveData = true;
                        maximum.SetValue("100.0", null);
                        // The default values are set before Fixed is raised, following the same
                        // order as the groups without defaults.
                        Fixed = true;
                    }

                    /// <summary>
                    /// Does not call SetValue again; after the base copy the fields point at
                    /// whatever Minimum and Maximum the source carried, with their values.
                    /// </summary>
                    public TimeConstantSpeedControlT(TimeConstantSpeedControlT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected TimeConstantSpeedControlT(TimeConstantSpeedControlT source, Boolean beginInit, Boolean excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Adds nothing beyond the base call, so unlike TorqueT these bounds keep their
                    /// constructor values and get no expressions.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Casts to DoubleVar to match the children made in the constructor.
                    /// </summary>
                    private void SetFields()
                    {
                        minimum = (DoubleVar)Members["Minimum"];
                        maximum = (DoubleVar)Members["Maximum"];
                    }

                    DoubleVar ITimeConstantSpeedControlT.Minimum { get { return minimum; } }
                    DoubleVar ITimeConstantSpeedControlT.Maximum { get { return maximum; } }
                    ApplicationT.TimeConstantSpeedControlT ITimeConstantSpeedControlT.GetVar() { return this; }

                    #endregion
                }

                /// <summary>
                /// Speed control gain range built like the time constant groups, with DoubleVar
                /// bounds and hard-coded start values.
                /// </summary>
                public class SpeedControlGainT : GenBaseComplexVar, ISpeedControlGainT
                {
                    private DoubleVar minimum;
                    private DoubleVar maximum;

                    #region ISpeedControlGainT Members

                    public SpeedControlGainT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(minimum = new DoubleVar("Minimum"));
                        Add(maximum = new DoubleVar("Maximum"));
                        minimum.DefaultSaveData = true;
                        // Starting range is 0.11 to 64.0, given as strings and parsed by the
                        // DoubleVar.
                        minimum.SetValue("0.11", null);
                        maximum.DefaultSaveData = true;
                        maximum.SetValue("64.0", null);
                        Fixed = true;
                    }

                    public SpeedControlGainT(SpeedControlGainT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected SpeedControlGainT(SpeedControlGainT source, Boolean beginInit, Boolean excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Only forwards to the base; no expressions are attached to the gain bounds.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    private void SetFields()
                    {
                        minimum = (DoubleVar)Members["Minimum"];
                        maximum = (DoubleVar)Members["Maximum"];
                    }

                    DoubleVar ISpeedControlGainT.Minimum { get { return minimum; } }
                    DoubleVar ISpeedControlGainT.Maximum { get { return maximum; } }
                    ApplicationT.SpeedControlGainT ISpeedControlGainT.GetVar() { return this; }

                    #endregion
                }

                /// <summary>
                /// Torque range whose bounds have no start values of their own and are set by
                /// expressions tied to the motor current settings.
                /// </summary>
                public class TorqueT : GenBaseComplexVar, ITorqueT
                {
                    private DoubleVar minimum;
                    private DoubleVar maximum;

                    #region ITorqueT Members     

                    /// <summary>
                    /// Both children are marked DefaultSaveData, but no SetValue call is made, so
                    /// until DoInit attaches the expressions the bounds keep whatever DoubleVar
                    /// starts with.
                    /// </summary>
                    public TorqueT(String name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        Add(minimum = new DoubleVar("Minimum"));
                        Add(maximum = new DoubleVar("Maximum"));

                        // The order of these two flags does not matter; both only have to be set
                        // before Fixed.
                        maximum.DefaultSaveData = true;
                        minimum.DefaultSaveData = true;

                        Fixed = true;
                    }

                    public TorqueT(TorqueT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected TorqueT(TorqueT source, Boolean beginInit, Boolean excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// The base initialisation runs first, and the expressions are attached
                    /// afterwards, using the calculator factory given to DoInit.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                        // The path climbs four parent levels from this child variable to reach
                        // Motor, so moving TorqueT to another depth in the tree changes what the
                        // path points to. Example: BoostCurrent 7 and RatedCurrent 3 give 7/3*100
                        // = 233.33, minus 0.5 is 232.83, which rounds to 233 with an edit
                        // precision of 0. A RatedCurrent of zero makes the quotient undefined, and
                        // the result then depends on the expression engine.
                        maximum.AddExpression("Round({parent.parent.parent.parent.Motor.Current.BoostCurrent}/{parent.parent.parent.parent.Motor.Current.RatedCurrent} * 100 - 0.5, {UnitTypes.Torque.EditPrecision})", calcFactory);
                        // Same expression with a leading minus, so the range is symmetric around
                        // zero: with the numbers above the minimum is -233.
                        minimum.AddExpression("-Round({parent.parent.parent.parent.Motor.Current.BoostCurrent}/{parent.parent.parent.parent.Motor.Current.RatedCurrent} * 100 - 0.5, {UnitTypes.Torque.EditPrecision})", calcFactory);
                    }

                    private void SetFields()
                    {
                        minimum = (DoubleVar)Members["Minimum"];
                        maximum = (DoubleVar)Members["Maximum"];
                    }

                    DoubleVar ITorqueT.Minimum { get { return minimum; } }
                    DoubleVar ITorqueT.Maximum { get { return maximum; } }

                    /// <summary>
                    /// Returns this instance typed as the concrete TorqueT.
                    /// </summary>
                    ApplicationT.TorqueT ITorqueT.GetVar()
                    {
                        return this;
                    }

                    #endregion
                }

        
                /// <summary>
                /// Voltage scaling range whose bounds are TypeVoltageT children from the factory.
                /// </summary>
                public class ScalingVoltageT : GenBaseComplexVar, IScalingVoltageT
                {
                    private TypeVoltageT minimum;
                    private TypeVoltageT maximum;

                    #region IScalingVoltage Members

                    /// <summary>
                    /// The children's names must stay the same as the keys in SetFields, since
                    /// copies are re-linked by name.
                    /// </summary>
                    public ScalingVoltageT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(minimum = new TypeVoltageT("Minimum", varFactory));
                        Add(maximum = new TypeVoltageT("Maximum", varFactory));
                        Fixed = true;
                    }

                    public ScalingVoltageT(ScalingVoltageT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected ScalingVoltageT(ScalingVoltageT source, Boolean beginInit, Boolean excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    private void SetFields()
                    {
                        minimum = (TypeVoltageT)Members["Minimum"];
                        maximum = (TypeVoltageT)Members["Maximum"];
                    }

                    TypeVoltageT IScalingVoltageT.Minimum { get { return minimum; } }
                    TypeVoltageT IScalingVoltageT.Maximum { get { return maximum; } }
                    ApplicationT.ScalingVoltageT IScalingVoltageT.GetVar() { return this; }

                    #endregion
                }

                /// <summary>
                /// Dead range with TypeLimitPositionT bounds, laid out the same as
                /// ScalingPositionT.
                /// </summary>
                public class DeadRangeT : GenBaseComplexVar, IDeadRangeT
                {
                    private TypeLimitPositionT minimum;
                    private TypeLimitPositionT maximum;

                    #region IDeadRangeT Members

                    /// <summary>
                    /// Creates both position bounds from the same factory, adds them and then fixes
                    /// the member set.
                    /// </summary>
                    public DeadRangeT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(minimum = new TypeLimitPositionT("Minimum", varFactory));
                        Add(maximum = new TypeLimitPositionT("Maximum", varFactory));
                        Fixed = true;
                    }

                    public DeadRangeT(DeadRangeT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected DeadRangeT(DeadRangeT source, Boolean beginInit, Boolean excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    private void SetFields()
                    {
                        minimum = (TypeLimitPositionT)Members["Minimum"];
                        maximum = (TypeLimitPositionT)Members["Maximum"];
                    }

                    TypeLimitPositionT IDeadRangeT.Minimum { get { return minimum; } }
                    TypeLimitPositionT IDeadRangeT.Maximum { get { return maximum; } }
                    ApplicationT.DeadRangeT IDeadRangeT.GetVar() { return this; }

                    #endregion
                }
                
                /// <summary>
                /// Current control time constant range; it is the same as the speed control version
                /// except for a smaller lower default.
                /// </summary>
                public class TimeConstantCurrentControlT : GenBaseComplexVar, ITimeConstantCurrentControlT
                {
                    private DoubleVar minimum;
                    private DoubleVar maximum;

                    #region ITimeConstantCurrentControlT Members

                    public TimeConstantCurrentControlT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(minimum = new DoubleVar("Minimum"));
                        Add(maximum = new DoubleVar("Maximum"));
                        minimum.DefaultSaveData = true;
                        // Starting range is 0.02 to 100.0; the maximum matches the speed control
                        // time constant and the minimum is smaller.
                        minimum.SetValue("0.02", null);
                        maximum.DefaultSaveData = true;
                        maximum.SetValue("100.0", null);
                        Fixed = true;
                    }

                    public TimeConstantCurrentControlT(TimeConstantCurrentControlT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected TimeConstantCurrentControlT(TimeConstantCurrentControlT source, Boolean beginInit, Boolean excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Only forwards to the base, so the hard-coded defaults stay in place.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    private void SetFields()
                    {
                        minimum = (DoubleVar)Members["Minimum"];
                        maximum = (DoubleVar)Members["Maximum"];
                    }

                    DoubleVar ITimeConstantCurrentControlT.Minimum { get { return minimum; } }
                    DoubleVar ITimeConstantCurrentControlT.Maximum { get { return maximum; } }
                    ApplicationT.TimeConstantCurrentControlT ITimeConstantCurrentControlT.GetVar() { return this; }

                    #endregion
                }

                /// <summary>
                /// Time range whose bounds are TypeTimeUnlimitedT children from the factory.
                /// </summary>
                public class CourseProgramTimeT : GenBaseComplexVar, ICourseProgramTimeT
                {
                    private TypeTimeUnlimitedT minimum;
                    private TypeTimeUnlimitedT maximum;

                    #region ICourseProgramTimeT Members

                    /// <summary>
                    /// Builds the two time bounds in the same order as the other factory-built
                    /// groups.
                    /// </summary>
                    public CourseProgramTimeT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(minimum = new TypeTimeUnlimitedT("Minimum", varFactory));
                        Add(maximum = new TypeTimeUnlimitedT("Maximum", varFactory));
                        Fixed = true;
                    }

                    public CourseProgramTimeT(CourseProgramTimeT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected CourseProgramTimeT(CourseProgramTimeT source, Boolean beginInit, Boolean excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    private void SetFields()
                    {
                        minimum = (TypeTimeUnlimitedT)Members["Minimum"];
                        maximum = (TypeTimeUnlimitedT)Members["Maximum"];
                    }

                    TypeTimeUnlimitedT ICourseProgramTimeT.Minimum { get { return minimum; } }
                    TypeTimeUnlimitedT ICourseProgramTimeT.Maximum { get { return maximum; } }
                    ApplicationT.CourseProgramTimeT ICourseProgramTimeT.GetVar() { return this; }

                    #endregion
                }

                public partial class ScalingCurrentT : GenBaseComplexVar, IScalingCurrentT
                {
                    /// <summary>
                    /// These fields point at children of type TypeCurrentUnlimitedT, the type
                    /// created in the constructor below.
                    /// </summary>
                    private TypeCurrentUnlimitedT minimum;
                    private TypeCurrentUnlimitedT maximum;

                    #region IScalingCurrent Members

                    /// <summary>
                    /// Builds the two current bounds, marks the container with DefaultSaveData and
                    /// then fixes the member set.
                    /// </summary>
                    public ScalingCurrentT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(minimum = new TypeCurrentUnlimitedT("Minimum", varFactory));
                        Add(maximum = new TypeCurrentUnlimitedT("Maximum", varFactory));
                        Fixed = true;
                    }

                    public ScalingCurrentT(ScalingCurrentT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected ScalingCurrentT(ScalingCurrentT source, Boolean beginInit, Boolean excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Casts to TypeCurrentUnlimitedT; if Members holds a child of another type
                    /// under either name, copying this group fails here.
                    /// </summary>
                    private void SetFields()
                    {
                        minimum = (TypeCurrentUnlimitedT)Members["Minimum"];
                        maximum = (TypeCurrentUnlimitedT)Members["Maximum"];
                    }

                    /// <summary>
                    /// Explicit interface property returning the minimum child object itself, not
                    /// its value.
                    /// </summary>
                    TypeCurrentUnlimitedT IScalingCurrentT.Minimum { get { return minimum; } }

                    #endregion
                }
            }

     
        }
    }
}
