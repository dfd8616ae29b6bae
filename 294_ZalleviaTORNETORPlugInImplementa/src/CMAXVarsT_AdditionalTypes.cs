/*
 * Defines parameter value types nested in CMAXVarsT, and these types attach range-check
 * expressions to themselves when they initialise. Where a name-and-factory constructor is shown,
 * it sets DefaultSaveData to true, and the copy constructors only forward to the base. Each DoInit
 * override first runs the base DoInit and then calls AddValidator with Validator objects. Their
 * expressions compare {this} with values found through CMAX.Axis[GetAxisIndex(this)], so every
 * check reads the limits of the axis that owns the value. Some Validator objects also carry a
 * third expression that depends on that axis's configuration, such as the cylinder type or the
 * additional-slide flags.
 */
using System;

using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Data.Plc;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.CustomTypes;
using Zallevia.TORNETOR.PlugInBase.CustomTypes.ParameterGroupManager;
using Zallevia.TORNETOR.PlugInBase.CustomTypes.ParameterGroupManager.Factories;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        public partial class TypeFittingPositionUnlimitedT : TypeFittingPositionBaseT
        {
            /// <summary>
            /// Adds one rule that holds the fitting position within
            /// Limits.Technical.FittingPosition of the owning axis. Because GetAxisIndex(this) is
            /// evaluated inside the expression, one type checks against different limits on
            /// different axes.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                // The base initialisation runs before AddValidator. Keep that order if you add
                // steps, so this type's rule is registered after the base has done its own setup.
                base.DoInit(calcFactory);
                // Both bounds are inclusive and joined with & in a single expression, so a failure
                // on either side surfaces under the one key LimitTechnicalFittingPosition. For
                // example, with Minimum 0 and Maximum 50, the value 50 passes and 50.1 fails. The
                // null third argument means no configuration expression is attached.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.FittingPosition.Minimum} & {this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.FittingPosition.Maximum}", "LimitTechnicalFittingPosition", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Amplification value that is bounded by the technical amplification limits of its axis.
        /// </summary>
        public class TypeAmplificationUnlimitedT : TypeAmplificationBaseT
        {
            /// <summary>
            /// New instances start with DefaultSaveData set to true. The copy constructors below do
            /// not touch the flag and leave it to the base constructor they call.
            /// </summary>
            public TypeAmplificationUnlimitedT(string name, VariantFactory varFactory) : base(name, varFactory)
			{
                DefaultSaveData = true;
            }         

            /// <summary>
            /// Copy constructor. This type declares no fields of its own, so there is nothing to
            /// copy beyond what the base constructor handles.
            /// </summary>
            public TypeAmplificationUnlimitedT(TypeAmplificationUnlimitedT source) : base(source)
            {
            }

            /// <summary>
            /// Passes beginInit and excludeExpressions unchanged to the base. This type never reads
            /// either flag itself.
            /// </summary>
            protected TypeAmplificationUnlimitedT(TypeAmplificationUnlimitedT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Registers the technical amplification range after the base initialisation has run.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The rule is one inclusive & expression under LimitTechnicalAmplification. If
                // Minimum is 1 and Maximum is 10, then 1 and 10 pass while 0.9 and 10.1 fail.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Amplification.Minimum} & {this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Amplification.Maximum}", "LimitTechnicalAmplification", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Time value that is bounded by Limits.Technical.Time of its axis.
        /// </summary>
        public class TypeTimeUnlimitedT : TypeTimeBaseT
        {
            /// <summary>
            /// Sets DefaultSaveData to true on newly built instances only. A copy gets whatever the
            /// base copy constructor gives it.
            /// </summary>
            public TypeTimeUnlimitedT(string name, VariantFactory varFactory) : base(name, varFactory)
			{
                DefaultSaveData = true;
            }
            
            public TypeTimeUnlimitedT(TypeTimeUnlimitedT source) : base(source)
            {
            }

            protected TypeTimeUnlimitedT(TypeTimeUnlimitedT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Same pattern as the amplification type: the base initialisation runs first, then one
            /// combined min/max rule is added.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Inclusive on both ends. The lower and upper checks share one expression and the
                // key LimitTechnicalTime.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Time.Minimum} & {this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Time.Maximum}", "LimitTechnicalTime", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Force value that is bounded by Limits.Technical.Force of its axis.
        /// </summary>
        public class TypeForceUnlimitedT : TypeForceBaseT
        {
            public TypeForceUnlimitedT(string name, VariantFactory varFactory) : base(name, varFactory)
			{
                DefaultSaveData = true;
            }

            public TypeForceUnlimitedT(TypeForceUnlimitedT source) : base(source)
            {
            }

            protected TypeForceUnlimitedT(TypeForceUnlimitedT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Changing the limit path here affects every force value that uses this type, on every
            /// axis.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Both checks sit in one expression joined by &. A value equal to Minimum or
                // Maximum is accepted.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Force.Minimum} & {this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.Force.Maximum}", "LimitTechnicalForce", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Force ramp value that is bounded by Limits.Technical.ForceRamp of its axis.
        /// </summary>
        public class TypeForceRampUnlimitedT : TypeForceRampBaseT
        {
            public TypeForceRampUnlimitedT(string name, VariantFactory varFactory) : base(name, varFactory)
			{
                DefaultSaveData = true;
            }

            public TypeForceRampUnlimitedT(TypeForceRampUnlimitedT source) : base(source)
            {
            }

            protected TypeForceRampUnlimitedT(TypeForceRampUnlimitedT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // An inclusive combined range under LimitTechnicalForceRamp, with no configuration
                // expression attached.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.ForceRamp.Minimum} & {this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Technical.ForceRamp.Maximum}", "LimitTechnicalForceRamp", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Position offset whose allowed range depends on the axis cylinder type. Several rules are
        /// registered, and each one carries its own cylinder-type expression as the third argument.
        /// </summary>
        public class TypeOffsetAxisZeroPointT : TypePositionBaseT
        {
            public TypeOffsetAxisZeroPointT(string name, VariantFactory varFactory) : base(name, varFactory)
			{
                DefaultSaveData = true;
            }

            public TypeOffsetAxisZeroPointT(TypeOffsetAxisZeroPointT source) : base(source)
            {
            }

            protected TypeOffsetAxisZeroPointT(TypeOffsetAxisZeroPointT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Seven validators are added, grouped by cylinder type. Types 1 to 7 each fall into
            /// exactly one group, and a type outside 1 to 7 matches none of the condition
            /// expressions.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // For cylinder types 1 and 2, the value must be at least the application
                // OffsetAxisZeroPoint Minimum. The lower and upper checks are split into two
                // validators that share the key LimitOffsetAxisZeroPointMinMaxAbsolute1 and the
                // same type expression.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.OffsetAxisZeroPoint.Minimum}", "LimitOffsetAxisZeroPointMinMaxAbsolute1", "({CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Type} == 1)|({CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Type} == 2)", true, calcFactory));
                // This is the upper bound for types 1 and 2. If Minimum is -20 and Maximum is 20,
                // then -20 and 20 pass and 21 fails.
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.OffsetAxisZeroPoint.Maximum}", "LimitOffsetAxisZeroPointMinMaxAbsolute1", "({CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Type} == 1)|({CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Type} == 2)", true, calcFactory));
                // For cylinder types 3 and 7, only exactly zero is accepted. For example, 0 passes
                // while 0.5 and -0.5 both fail.
                AddValidator(new Validator("{this}== 0", "LimitOffsetAxisZeroPointMinMaxAbsolute2", "({CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Type} == 3)|({CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Type} == 7)", true, calcFactory));
                // For types 4 and 6, the lower bound is the negated working stroke from
                // MeasureData, not a Limits entry. With WorkingStroke 100, the lowest accepted
                // value is -100.
                AddValidator(new Validator("{this} >= (-{CMAX.Axis[GetAxisIndex(this)].MeasureData.Position.WorkingStroke})", "LimitOffsetAxisZeroPointMinMaxAbsolute3", "({CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Type} == 4)|({CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Type} == 6)", true, calcFactory));
                // The upper bound for types 4 and 6 is fixed at 0. With WorkingStroke 100 the
                // accepted range is therefore -100 to 0: -50 passes, while 1 and -101 fail.
                AddValidator(new Validator("{this} <= 0", "LimitOffsetAxisZeroPointMinMaxAbsolute3", "({CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Type} == 4)|({CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Type} == 6)", true, calcFactory));
                // For type 5 the bounds are fixed numbers rather than axis limits. This line is
                // the inclusive lower end at 5.
                AddValidator(new Validator("{this} >= 5", "LimitOffsetAxisZeroPointMinMaxAbsolute4", "{CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Type} == 5", true, calcFactory));
                // The inclusive upper end for type 5 is 15. So 5, 10 and 15 pass, while 4.9 and
                // 15.1 fail.
                AddValidator(new Validator("{this} <= 15", "LimitOffsetAxisZeroPointMinMaxAbsolute4", "{CMAX.Axis[GetAxisIndex(this)].Configuration.Cylinder.Type} == 5", true, calcFactory));
            }
        }

        /// <summary>
        /// General position value that is bounded by Limits.Application.Position of its axis.
        /// </summary>
        public class TypePositionT : TypePositionBaseT
        {
            public TypePositionT(string name, VariantFactory varFactory) : base(name, varFactory)
			{
                DefaultSaveData = true;
            }

            public TypePositionT(TypePositionT source) : base(source)
            {
            }

            protected TypePositionT(TypePositionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Unlike the technical-limit types above, this type puts the lower and upper checks
            /// into two separate validators.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Both validators use the key LimitPositionMinMaxAbsolute, so a value below
                // Minimum and a value above Maximum are reported under the same name.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Position.Minimum}", "LimitPositionMinMaxAbsolute", null, true, calcFactory));
                // The upper bound is inclusive. With Maximum 300, the value 300 passes and 300.01
                // fails.
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Position.Maximum}", "LimitPositionMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Distance value whose checks are tied to the AdditionalSlideOnLeft flag of its axis.
        /// </summary>
        public class TypeDistanceKLT : TypePositionBaseT
        {
            public TypeDistanceKLT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeDistanceKLT(TypeDistanceKLT source) : base(source)
            {
            }

            protected TypeDistanceKLT(TypeDistanceKLT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// The two rules below have no configured lower limit. Instead they use a strict
            /// positive check together with the position Maximum.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The comparison is strictly greater than zero, so 0.0 is rejected and 0.001 is
                // accepted. The third argument is the AdditionalSlideOnLeft flag rather than a
                // comparison.
                AddValidator(new Validator("{this} > 0.0", "LimitDistanceMaxAbsolute", "{CMAX.Axis[GetAxisIndex(this)].Configuration.AdditionalSlideOnLeft}", true, calcFactory));
                // The upper bound reuses Limits.Application.Position.Maximum, so changing the
                // position limit also changes the allowed distance.
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Position.Maximum}", "LimitDistanceMaxAbsolute", "{CMAX.Axis[GetAxisIndex(this)].Configuration.AdditionalSlideOnLeft}", true, calcFactory));
            }
        }

        /// <summary>
        /// Mirror of TypeDistanceKLT, except that its checks are tied to AdditionalSlideOnRight
        /// instead of the left-side flag.
        /// </summary>
        public class TypeDistanceKRT : TypePositionBaseT
        {
            public TypeDistanceKRT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeDistanceKRT(TypeDistanceKRT source) : base(source)
            {
            }

            protected TypeDistanceKRT(TypeDistanceKRT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Zero is rejected here as well. Both rules share the key LimitDistanceMaxAbsolute
                // with the left-side type.
                AddValidator(new Validator("{this} > 0.0", "LimitDistanceMaxAbsolute", "{CMAX.Axis[GetAxisIndex(this)].Configuration.AdditionalSlideOnRight}", true, calcFactory));
                // Same inclusive upper bound as the left side, taken from
                // Limits.Application.Position.Maximum of the owning axis.
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Position.Maximum}", "LimitDistanceMaxAbsolute", "{CMAX.Axis[GetAxisIndex(this)].Configuration.AdditionalSlideOnRight}", true, calcFactory));
            }
        }

        /// <summary>
        /// Stroke limit value that is bounded by Limits.Application.StrokeLimit of its axis.
        /// </summary>
        public class TypeStrokeLimitT : TypePositionBaseT
        {
            public TypeStrokeLimitT(string name, VariantFactory varFactory) : base(name, varFactory)
			{
                DefaultSaveData = true;
            }

            public TypeStrokeLimitT(TypeStrokeLimitT source) : base(source)
            {
            }

            protected TypeStrokeLimitT(TypeStrokeLimitT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Split lower and upper validators with a shared key, and no configuration
                // expression.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.StrokeLimit.Minimum}", "LimitStrokeLimitMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.StrokeLimit.Maximum}", "LimitStrokeLimitMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Position tolerance value that is bounded by Limits.Application.TolerancePosition of its
        /// axis.
        /// </summary>
        public class TypePositionToleranceT : TypePositionBaseT
        {
            public TypePositionToleranceT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionToleranceT(TypePositionToleranceT source) : base(source)
            {
            }

            protected TypePositionToleranceT(TypePositionToleranceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Both ends are inclusive. With Minimum 0.1 and Maximum 5, a tolerance of 0.1
                // passes and 0.05 fails.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.TolerancePosition.Minimum}", "LimitTolerancePositionMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.TolerancePosition.Maximum}", "LimitTolerancePositionMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Velocity value that is bounded by Limits.Application.Velocity of its axis.
        /// </summary>
        public class TypeVelocityT : TypeVelocityBaseT
        {
            public TypeVelocityT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityT(TypeVelocityT source) : base(source)
            {
            }

            protected TypeVelocityT(TypeVelocityT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The velocity range uses separate min and max validators under
                // LimitVelocityMinMaxAbsolute, and applies whatever the cylinder type.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Velocity.Minimum}", "LimitVelocityMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Velocity.Maximum}", "LimitVelocityMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Velocity value that is checked against the separate VelocityForce limits instead of the
        /// general Velocity limits.
        /// </summary>
        public class TypeVelocityForceT : TypeVelocityBaseT
        {
            public TypeVelocityForceT(string name, VariantFactory varFactory) : base(name, varFactory)
			{
                DefaultSaveData = true;
            }

            public TypeVelocityForceT(TypeVelocityForceT source) : base(source)
            {
            }

            protected TypeVelocityForceT(TypeVelocityForceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // This rule uses its own limit pair and key, so it can allow a different range
                // than TypeVelocityT on the same axis.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.VelocityForce.Minimum}", "LimitVelocityForceMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.VelocityForce.Maximum}", "LimitVelocityForceMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Velocity value that is bounded by the VelocityJogCrawling limits of its axis.
        /// </summary>
        public class TypeVelocityJogCrawlingT : TypeVelocityBaseT
        {
            public TypeVelocityJogCrawlingT(string name, VariantFactory varFactory) : base(name, varFactory)
			{
                DefaultSaveData = true;
            }

            public TypeVelocityJogCrawlingT(TypeVelocityJogCrawlingT source) : base(source)
            {
            }

            protected TypeVelocityJogCrawlingT(TypeVelocityJogCrawlingT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // An inclusive lower bound, with the key LimitVelocityJogCrawlingMinMaxAbsolute
                // shared with the upper check.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.VelocityJogCrawling.Minimum}", "LimitVelocityJogCrawlingMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.VelocityJogCrawling.Maximum}", "LimitVelocityJogCrawlingMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Velocity value that is bounded by the VelocityJogMax limits of its axis.
        /// </summary>
        public class TypeVelocityJogMaxT : TypeVelocityBaseT
        {
            public TypeVelocityJogMaxT(string name, VariantFactory varFactory) : base(name, varFactory)
			{
                DefaultSaveData = true;
            }

            public TypeVelocityJogMaxT(TypeVelocityJogMaxT source) : base(source)
            {
            }

            protected TypeVelocityJogMaxT(TypeVelocityJogMaxT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Same split-validator pattern as the other velocity types, reading VelocityJogMax
                // Minimum and Maximum.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.VelocityJogMax.Minimum}", "LimitVelocityJogMaxMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.VelocityJogMax.Maximum}", "LimitVelocityJogMaxMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Velocity value that is bounded by the VelocityHoming limits of its axis.
        /// </summary>
        public class TypeVelocityHomingT : TypeVelocityBaseT
        {
            public TypeVelocityHomingT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityHomingT(TypeVelocityHomingT source) : base(source)
            {
            }

            protected TypeVelocityHomingT(TypeVelocityHomingT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Both homing-velocity bounds are inclusive and are read again from the owning
                // axis each time the expression is evaluated.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.VelocityHoming.Minimum}", "LimitVelocityHomingMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.VelocityHoming.Maximum}", "LimitVelocityHomingMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Velocity value that is bounded by the VelocityMaxPermitted limits of its axis.
        /// </summary>
        public class TypeVelocityMaxPermittedT : TypeVelocityBaseT
        {
            public TypeVelocityMaxPermittedT(string name, VariantFactory varFactory) : base(name, varFactory)
			{
                DefaultSaveData = true;
            }

            public TypeVelocityMaxPermittedT(TypeVelocityMaxPermittedT source) : base(source)
            {
            }

            protected TypeVelocityMaxPermittedT(TypeVelocityMaxPermittedT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Uses a separate limit pair and key from TypeVelocityT, so the two velocity
                // ranges on an axis can differ.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.VelocityMaxPermitted.Minimum}", "LimitVelocityMaxPermittedMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.VelocityMaxPermitted.Maximum}", "LimitVelocityMaxPermittedMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Acceleration value that is bounded by Limits.Application.Acceleration of its axis.
        /// </summary>
        public class TypeAccelerationT : TypeAccelerationBaseT
        {
            public TypeAccelerationT(string name, VariantFactory varFactory) : base(name, varFactory)
			{
                DefaultSaveData = true;
            }

            public TypeAccelerationT(TypeAccelerationT source) : base(source)
            {
            }

            protected TypeAccelerationT(TypeAccelerationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // With Minimum 100 and Maximum 5000, an acceleration of 100 passes and 99 fails.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Acceleration.Minimum}", "LimitAccelerationMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Acceleration.Maximum}", "LimitAccelerationMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Mass value that is bounded by Limits.Application.Mass of its axis.
        /// </summary>
        public class TypeMassT : TypeMassBaseT
        {
            public TypeMassT(string name, VariantFactory varFactory) : base(name, varFactory)
			{
                DefaultSaveData = true;
            }

            public TypeMassT(TypeMassT source) : base(source)
            {
            }

            protected TypeMassT(TypeMassT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Both mass checks share the key LimitMassMinMaxAbsolute and carry no
                // configuration expression.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Mass.Minimum}", "LimitMassMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Mass.Maximum}", "LimitMassMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Mass value that is checked against its own MassWithoutWorkPiece limit pair instead of
        /// the Mass limits.
        /// </summary>
        public class TypeMassWithoutWorkPieceT : TypeMassBaseT
        {
            public TypeMassWithoutWorkPieceT(string name, VariantFactory varFactory) : base(name, varFactory)
			{
                DefaultSaveData = true;
            }

            public TypeMassWithoutWorkPieceT(TypeMassWithoutWorkPieceT source) : base(source)
            {
            }

            protected TypeMassWithoutWorkPieceT(TypeMassWithoutWorkPieceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The limits and key are separate from TypeMassT, so the two masses on one axis
                // can be held to different ranges.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.MassWithoutWorkPiece.Minimum}", "LimitMassWithoutWorkPieceMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.MassWithoutWorkPiece.Maximum}", "LimitMassWithoutWorkPieceMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Pressure value that is bounded by Limits.Application.Pressure of its axis.
        /// </summary>
        public class TypePressureT : TypePressureBaseT
        {
            public TypePressureT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePressureT(TypePressureT source) : base(source)
            {
            }

            protected TypePressureT(TypePressureT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The inclusive lower and upper pressure checks are registered as two validators
                // under one key.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Pressure.Minimum}", "LimitPressureMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Pressure.Maximum}", "LimitPressureMinMaxAbsolute", null, true, calcFactory));
            }
        }

        public partial class TypeFittingPositionT : TypeFittingPositionBaseT
        {
            /// <summary>
            /// Constructor for new fitting-position values. Like the others, it sets
            /// DefaultSaveData to true and leaves copies to the base copy constructor.
            /// </summary>
            public TypeFittingPositionT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeFittingPositionT(TypeFittingPositionT source) : base(source)
            {
            }
        }
    }

}
