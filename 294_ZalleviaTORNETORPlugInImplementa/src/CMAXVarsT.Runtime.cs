/*
 * Defines runtime value types for axis motion quantities, nested in the partial class CMAXVarsT.
 * Each quantity has a Base type: a DoubleVar saved by default with no validators of its own.
 * Derived Unlimited types register one combined validator against Limits.Technical. Derived
 * limited types register separate minimum and maximum validators against Limits.Application.
 * Unlike the application types, every expression here picks the axis through
 * Runtime.OnlineAxisIndex instead of the variable's own index. The checked limits therefore follow
 * whichever index Runtime.OnlineAxisIndex holds.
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
        /// <summary>
        /// Common runtime position base. It only sets the save default and supplies the copy
        /// constructors, so its derived types decide which limits apply.
        /// </summary>
        public class TypePositionBaseRuntimeT : DoubleVar
        {
            public TypePositionBaseRuntimeT(string name, VariantFactory varFactory)
                : base(name)
            {
                // The DoubleVar base is built from the name alone.
                DefaultSaveData = true;
            }

            public TypePositionBaseRuntimeT(TypePositionBaseRuntimeT source)
                : base(source)
            { }

            protected TypePositionBaseRuntimeT(TypePositionBaseRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }
        }

        /// <summary>
        /// The Unlimited position type is still bounded, but only by the technical position range,
        /// not by the application range.
        /// </summary>
        public class TypePositionUnlimitedRuntimeT : TypePositionBaseRuntimeT
        {
            public TypePositionUnlimitedRuntimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // The base constructor already sets DefaultSaveData. Assigning it here too keeps
                // this type saved by default even if the base changes.
                DefaultSaveData = true;
            }

            public TypePositionUnlimitedRuntimeT(TypePositionUnlimitedRuntimeT source)
                : base(source)
            { }

            protected TypePositionUnlimitedRuntimeT(TypePositionUnlimitedRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Both bounds sit in one expression joined by &, so one validator and one key
                // cover the whole range. With technical limits -1000 and 1000, the value 1200
                // makes the right-hand comparison false, and the validator reports
                // LimitTechnicalPositionRuntime.
                AddValidator(new Validator("{this} >= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Technical.Position.Minimum} & {this} <= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Technical.Position.Maximum}", "LimitTechnicalPositionRuntime", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Runtime position checked against the application position range of the axis at
        /// Runtime.OnlineAxisIndex.
        /// </summary>
        public class TypePositionRuntimeT : TypePositionBaseRuntimeT
        {
            public TypePositionRuntimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionRuntimeT(TypePositionRuntimeT source)
                : base(source)
            { }

            protected TypePositionRuntimeT(TypePositionRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialization precedes the validators, matching every other DoInit in
                // these types.
                base.DoInit(calcFactory);
                // Unlike the Unlimited variant, the bounds are two validators sharing
                // LimitPositionRuntimeMinMaxAbsolute, so each bound is evaluated on its own.
                AddValidator(new Validator("{this} >= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Application.Position.Minimum}", "LimitPositionRuntimeMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Application.Position.Maximum}", "LimitPositionRuntimeMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Runtime velocity base: a DoubleVar saved by default with no validators.
        /// </summary>
        public class TypeVelocityBaseRuntimeT : DoubleVar
        {
            public TypeVelocityBaseRuntimeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityBaseRuntimeT(TypeVelocityBaseRuntimeT source)
                : base(source)
            { }

            protected TypeVelocityBaseRuntimeT(TypeVelocityBaseRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }
        }

        /// <summary>
        /// Velocity bounded only by the technical velocity range of the online axis.
        /// </summary>
        public class TypeVelocityUnlimitedRuntimeT : TypeVelocityBaseRuntimeT
        {
            public TypeVelocityUnlimitedRuntimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityUnlimitedRuntimeT(TypeVelocityUnlimitedRuntimeT source)
                : base(source)
            { }

            protected TypeVelocityUnlimitedRuntimeT(TypeVelocityUnlimitedRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // A value equal to either technical bound satisfies both comparisons and passes,
                // because >= and <= are inclusive.
                AddValidator(new Validator("{this} >= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Technical.Velocity.Minimum} & {this} <= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Technical.Velocity.Maximum}", "LimitTechnicalVelocityRuntime", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Runtime acceleration base, shared by the technical and application acceleration types
        /// below.
        /// </summary>
        public class TypeAccelerationBaseRuntimeT : DoubleVar
        {
            public TypeAccelerationBaseRuntimeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationBaseRuntimeT(TypeAccelerationBaseRuntimeT source)
                : base(source)
            { }

            protected TypeAccelerationBaseRuntimeT(TypeAccelerationBaseRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }
        }

        /// <summary>
        /// Acceleration bounded by the technical range, with one combined validator.
        /// </summary>
        public class TypeAccelerationUnlimitedRuntimeT : TypeAccelerationBaseRuntimeT
        {
            public TypeAccelerationUnlimitedRuntimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationUnlimitedRuntimeT(TypeAccelerationUnlimitedRuntimeT source)
                : base(source)
            { }

            protected TypeAccelerationUnlimitedRuntimeT(TypeAccelerationUnlimitedRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // One validator and one key, LimitTechnicalAccelerationRuntime, cover both ends of
                // the range.
                AddValidator(new Validator("{this} >= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Technical.Acceleration.Minimum} & {this} <= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Technical.Acceleration.Maximum}", "LimitTechnicalAccelerationRuntime", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Acceleration bounded by the application range of the online axis, with one validator per
        /// bound.
        /// </summary>
        public class TypeAccelerationRuntimeT : TypeAccelerationBaseRuntimeT
        {
            public TypeAccelerationRuntimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationRuntimeT(TypeAccelerationRuntimeT source)
                : base(source)
            { }

            protected TypeAccelerationRuntimeT(TypeAccelerationRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // With application Minimum 0.5, the value 0.2 fails this check, while the upper
                // check is evaluated separately.
                AddValidator(new Validator("{this} >= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Application.Acceleration.Minimum}", "LimitAccelerationRuntimeMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Application.Acceleration.Maximum}", "LimitAccelerationRuntimeMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Runtime mass base: a DoubleVar saved by default with no validators.
        /// </summary>
        public class TypeMassBaseRuntimeT : DoubleVar
        {
            public TypeMassBaseRuntimeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeMassBaseRuntimeT(TypeMassBaseRuntimeT source)
                : base(source)
            { }

            protected TypeMassBaseRuntimeT(TypeMassBaseRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }
        }

        /// <summary>
        /// Mass has a limited variant against Limits.Application.Mass, checked on the axis at
        /// Runtime.OnlineAxisIndex.
        /// </summary>
        public class TypeMassRuntimeT : TypeMassBaseRuntimeT
        {
            public TypeMassRuntimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeMassRuntimeT(TypeMassRuntimeT source)
                : base(source)
            { }

            protected TypeMassRuntimeT(TypeMassRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Lower and upper mass checks share LimitMassRuntimeMinMaxAbsolute, so the key
                // alone does not tell which bound failed.
                AddValidator(new Validator("{this} >= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Application.Mass.Minimum}", "LimitMassRuntimeMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Application.Mass.Maximum}", "LimitMassRuntimeMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Runtime force base, shared by the technical and application force types below.
        /// </summary>
        public class TypeForceBaseRuntimeT : DoubleVar
        {
            public TypeForceBaseRuntimeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeForceBaseRuntimeT(TypeForceBaseRuntimeT source)
                : base(source)
            { }

            protected TypeForceBaseRuntimeT(TypeForceBaseRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }
        }

        /// <summary>
        /// Force bounded by the technical force range of the online axis.
        /// </summary>
        public class TypeForceUnlimitedRuntimeT : TypeForceBaseRuntimeT
        {
            public TypeForceUnlimitedRuntimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceUnlimitedRuntimeT(TypeForceUnlimitedRuntimeT source)
                : base(source)
            { }

            protected TypeForceUnlimitedRuntimeT(TypeForceUnlimitedRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Because this expression reads Runtime.OnlineAxisIndex, every instance is checked
                // against the same axis, whichever axis the variable belongs to.
                AddValidator(new Validator("{this} >= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Technical.Force.Minimum} & {this} <= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Technical.Force.Maximum}", "LimitTechnicalForceRuntime", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Force bounded by the application force range of the online axis, with separate minimum
        /// and maximum validators.
        /// </summary>
        public class TypeForceRuntimeT : TypeForceBaseRuntimeT
        {
            public TypeForceRuntimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceRuntimeT(TypeForceRuntimeT source)
                : base(source)
            { }

            protected TypeForceRuntimeT(TypeForceRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // With application Maximum 50, the value 60 passes the lower check and fails this
                // one with LimitForceRuntimeMinMaxAbsolute.
                AddValidator(new Validator("{this} >= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Application.Force.Minimum}", "LimitForceRuntimeMinMaxAbsolute", null, true, calcFactory));
                AddValidator(new Validator("{this} <= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Application.Force.Maximum}", "LimitForceRuntimeMinMaxAbsolute", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Runtime force ramp base: a DoubleVar saved by default with no validators.
        /// </summary>
        public class TypeForceRampBaseRuntimeT : DoubleVar
        {
            public TypeForceRampBaseRuntimeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeForceRampBaseRuntimeT(TypeForceRampBaseRuntimeT source)
                : base(source)
            { }

            protected TypeForceRampBaseRuntimeT(TypeForceRampBaseRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }
        }

        /// <summary>
        /// Force ramp bounded by the technical force ramp range, with one combined validator.
        /// </summary>
        public class TypeForceRampUnlimitedRuntimeT : TypeForceRampBaseRuntimeT
        {
            public TypeForceRampUnlimitedRuntimeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeForceRampUnlimitedRuntimeT(TypeForceRampUnlimitedRuntimeT source)
                : base(source)
            { }

            protected TypeForceRampUnlimitedRuntimeT(TypeForceRampUnlimitedRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Combined bound check keyed LimitTechnicalForceRampRuntime. Editing either limit
                // path here changes the accepted range for every instance.
                AddValidator(new Validator("{this} >= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Technical.ForceRamp.Minimum} & {this} <= {CMAX.Axis[Runtime.OnlineAxisIndex].Limits.Technical.ForceRamp.Maximum}", "LimitTechnicalForceRampRuntime", null, true, calcFactory));
            }
        }

        /// <summary>
        /// Runtime amplification base: like the other bases, a DoubleVar built from the name, saved
        /// by default, with no validators of its own.
        /// </summary>
        public class TypeAmplificationBaseRuntimeT : DoubleVar
        {
            public TypeAmplificationBaseRuntimeT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Instances built from a name and factory are saved by default.
                DefaultSaveData = true;
            }

            public TypeAmplificationBaseRuntimeT(TypeAmplificationBaseRuntimeT source)
                : base(source)
            { }

            /// <summary>
            /// Protected, so only this type and its subclasses pass the two flags on to DoubleVar.
            /// </summary>
            protected TypeAmplificationBaseRuntimeT(TypeAmplificationBaseRuntimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }
        }
    }
}
