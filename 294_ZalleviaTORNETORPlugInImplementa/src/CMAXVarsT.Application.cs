/*
 * Defines value types for per-axis application parameters, each nested inside the partial class
 * CMAXVarsT. Each public name-and-factory constructor forwards to its base type and sets
 * DefaultSaveData to true. Every DoInit runs the base initialization first and then registers
 * validator expressions. For the numeric types these compare {this} against the Minimum and
 * Maximum under Limits.Application of the axis returned by GetAxisIndex(this). TypeStringT instead
 * limits text length and characters. The two validators of one numeric type share a single message
 * key, so breaking either bound reports the same key.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT
    {
        public partial class TypeFittingPositionT : TypeFittingPositionBaseT
        {
            /// <summary>
            /// Both flags go to the base unchanged. Because this constructor is protected, only
            /// this type and its subclasses can call it.
            /// </summary>
            protected TypeFittingPositionT(TypeFittingPositionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Adds the absolute range check for a fitting position on top of whatever the base
            /// type registers.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base initialization runs before this type's validators are added, so
                // anything the base sets up is in place first. Leaving this call out would drop
                // the base type's behaviour.
                base.DoInit(calcFactory);
                // The axis index is computed from the variable itself through GetAxisIndex(this),
                // so each instance is checked against the limits of its own axis rather than one
                // fixed axis.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.FittingPosition.Minimum}", "LimitFittingPositionMinMaxAbsolute", null, true, calcFactory));
                // Lower and upper bounds are separate validators with the same key. With Minimum 0
                // and Maximum 100, the value 150 passes the first check, fails this one and
                // reports LimitFittingPositionMinMaxAbsolute.
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.FittingPosition.Maximum}", "LimitFittingPositionMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Amplification position value checked against the AmplificationPosition entry of its
        /// axis's application limits.
        /// </summary>
        public class TypeAmplificationPositionT : TypeAmplificationBaseT
        {
            public TypeAmplificationPositionT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Set in each public name-and-factory constructor of these types, so instances
                // built this way are saved by default.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copies from an existing instance of the same type. The copy keeps the concrete type,
            /// so the DoInit override below still applies to it.
            /// </summary>
            public TypeAmplificationPositionT(TypeAmplificationPositionT source)
                : base(source)
            { }

            protected TypeAmplificationPositionT(TypeAmplificationPositionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Uses the same pattern as the fitting position. Only the limit path and the
                // message key differ, so a new type of this kind needs both strings changed
                // together.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.AmplificationPosition.Minimum}", "LimitAmplificationPositionMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.AmplificationPosition.Maximum}", "LimitAmplificationPositionMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Shares TypeAmplificationBaseT with the position variant but reads the AmplificationForce
        /// limits, so the two stay independently bounded.
        /// </summary>
        public class TypeAmplificationForceT : TypeAmplificationBaseT
        {
            public TypeAmplificationForceT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAmplificationForceT(TypeAmplificationForceT source)
                : base(source)
            { }

            protected TypeAmplificationForceT(TypeAmplificationForceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // A value equal to Minimum passes, because the comparison is >=. Only values
                // strictly below it fail with LimitAmplificationForceMinMaxAbsolute.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.AmplificationForce.Minimum}", "LimitAmplificationForceMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.AmplificationForce.Maximum}", "LimitAmplificationForceMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// One of three time types on TypeTimeBaseT. Slow moving time, attention time and timeout
        /// differ only in the limit entry and the key they check.
        /// </summary>
        public class TypeSlowMovingTimeT : TypeTimeBaseT
        {
            public TypeSlowMovingTimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeSlowMovingTimeT(TypeSlowMovingTimeT source)
                : base(source)
            { }

            protected TypeSlowMovingTimeT(TypeSlowMovingTimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The bound is read from the SlowMovingTime entry, so changing the attention-time
                // or timeout limits does not affect this type.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.SlowMovingTime.Minimum}", "LimitSlowMovingTimeMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.SlowMovingTime.Maximum}", "LimitSlowMovingTimeMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Attention time value bounded by the AttentionTime application limits of its axis.
        /// </summary>
        public class TypeAttentionTimeT : TypeTimeBaseT
        {
            public TypeAttentionTimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAttentionTimeT(TypeAttentionTimeT source)
                : base(source)
            { }

            protected TypeAttentionTimeT(TypeAttentionTimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // With Minimum 10 and Maximum 500, the value 5 fails here while the upper check
                // passes. The report is LimitAttentionTimeMinMaxAbsolute.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.AttentionTime.Minimum}", "LimitAttentionTimeMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.AttentionTime.Maximum}", "LimitAttentionTimeMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Timeout value bounded by the TimeOut application limits of its axis.
        /// </summary>
        public class TypeTimeOutT : TypeTimeBaseT
        {
            public TypeTimeOutT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeOutT(TypeTimeOutT source)
                : base(source)
            { }

            protected TypeTimeOutT(TypeTimeOutT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The limit path spells TimeOut with a capital O. The key must match the same
                // spelling used in LimitTimeOutMinMaxAbsolute.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.TimeOut.Minimum}", "LimitTimeOutMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.TimeOut.Maximum}", "LimitTimeOutMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// TypeForceT and TypeForceToleranceT both derive from TypeForceBaseT but read separate
        /// limit entries, Force and ForceTolerance.
        /// </summary>
        public class TypeForceT : TypeForceBaseT
        {
            public TypeForceT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceT(TypeForceT source)
                : base(source)
            { }

            protected TypeForceT(TypeForceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Force limits come from Limits.Application.Force of the axis that
                // GetAxisIndex(this) selects for this variable.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Force.Minimum}", "LimitForceMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.Force.Maximum}", "LimitForceMinMaxAbsolute", null, true, calcFactory));
            }
        }

        public class TypeForceToleranceT : TypeForceBaseT
        {
            public TypeForceToleranceT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceToleranceT(TypeForceToleranceT source)
                : base(source)
            { }

            protected TypeForceToleranceT(TypeForceToleranceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The tolerance has its own Minimum and Maximum, independent of the Force range
                // checked by TypeForceT.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.ForceTolerance.Minimum}", "LimitForceToleranceMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.ForceTolerance.Maximum}", "LimitForceToleranceMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Force ramp value bounded by the ForceRamp application limits of its axis.
        /// </summary>
        public class TypeForceRampT : TypeForceRampBaseT
        {
            public TypeForceRampT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceRampT(TypeForceRampT source)
                : base(source)
            { }

            protected TypeForceRampT(TypeForceRampT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Both bounds are inclusive. With Maximum 200, the value 200 is accepted and 200.1
                // fails with LimitForceRampMinMaxAbsolute.
                AddValidator(new Validator("{this} >= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.ForceRamp.Minimum}", "LimitForceRampMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[GetAxisIndex(this)].Limits.Application.ForceRamp.Maximum}", "LimitForceRampMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Text parameter built on StringVar. It is checked by length and character set rather than
        /// by axis limits.
        /// </summary>
        public class TypeStringT : StringVar
        {
            public TypeStringT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Saved by default, like the numeric types.
                DefaultSaveData = true;
            }

            public TypeStringT(TypeStringT source)
                : base(source)
            { }

            protected TypeStringT(TypeStringT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // StrLen({this}) <= 29 accepts up to 29 characters. A 29-character text passes and
                // a 30-character text fails with LimitStringMax.
                AddValidator(new Validator("StrLen({this}) <= 29", "LimitStringMax", null, true, calcFactory));
                // A separate validator with its own key, so a text that is both too long and has
                // rejected characters can fail both checks.
                AddValidator(new Validator("IsValidString({this})", "LimitStringInValidCharacters", null, true, calcFactory));
            }
        }
    }
}
