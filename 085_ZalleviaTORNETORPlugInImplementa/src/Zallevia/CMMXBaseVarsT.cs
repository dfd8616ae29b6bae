/*
 * Defines nested parameter types of CMMXBaseVarsT that add range checks or linked values on top of
 * their base types. Most follow one pattern. The named constructor marks the value for saving, and
 * the two copy constructors pass straight to the base. DoInit first runs the base initialisation,
 * then registers validators whose expressions compare `this` with other parameters referenced by
 * path. Every validator here starts its condition with
 * `!{Cmmx.Configuration.DeactivateValidator}`, so one configuration switch turns them all off, and
 * the position types also choose between a working-stroke check and a technical-range check by
 * IsLimited. TypeJerkT is a composite of two integers linked through a time base, and
 * TypePhaseSequenceT is an integer tied to a two-entry enumeration.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

using Rectangle  = System.Drawing.Rectangle;
using Color  = System.Drawing.Color;
using Point  = System.Drawing.Point;


namespace Zallevia
{
    namespace TORNETOR
    {
        namespace PlugInImplementation
        {
            namespace CmmxBase
            {
                public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
                {
                    #region TypeVoltagePerVelocityT

                    /// <summary>
                    /// Velocity-scaled voltage parameter bounded by the application input-scaling
                    /// velocity limits. Both validators below use one identifier string for the
                    /// lower and the upper end.
                    /// </summary>
                    public class TypeVoltagePerVelocityT : CMMXBaseVarsT.TypeVoltagePerVelocityBaseT
                    {
                        public TypeVoltagePerVelocityT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            // Runs after the base constructor has finished, so this value
                            // overrides whatever the base set for DefaultSaveData.
                            DefaultSaveData = true;
                        }

                        /// <summary>
                        /// The copy constructor adds nothing because this type holds no fields
                        /// beyond the base. Its bounds come from DoInit, not from a constructor.
                        /// </summary>
                        public TypeVoltagePerVelocityT(TypeVoltagePerVelocityT source) : base(source)
                        {
                        }

                        /// <summary>
                        /// Forwards beginInit and excludeExpressions unchanged, so the base decides
                        /// how the copy is initialised.
                        /// </summary>
                        protected TypeVoltagePerVelocityT(TypeVoltagePerVelocityT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            // The base runs first, so inherited initialisation is in place before
                            // these bounds are added.
                            base.DoInit(calcFactory);

                            // Inclusive lower bound read from the configured application minimum.
                            // It is not applied while DeactivateValidator is true, because the
                            // condition negates that switch.
                            AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.InputScalingVelocity.Minimum}", "LimitInputScalingVelocityMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                            // Inclusive upper bound. For example, with a maximum of 10, the value
                            // 10 passes and 10.01 fails.
                            AddValidator(new Validator("this <= {Cmmx.Axis.Limits.Application.InputScalingVelocity.Maximum}", "LimitInputScalingVelocityMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                        }
                    }

                    #endregion
                    #region TypeTorquePerVelocity

                    /// <summary>
                    /// Torque-per-velocity parameter that uses the same bounds and identifier
                    /// string as TypeTorqueT, so both are checked against the application torque
                    /// limits.
                    /// </summary>
                    public class TypeTorquePerVelocityT : CMMXBaseVarsT.TypeTorquePerVelocityBaseT
                    {
                        public TypeTorquePerVelocityT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeTorquePerVelocityT(TypeTorquePerVelocityT source) : base(source)
                        {
                        }

                        protected TypeTorquePerVelocityT(TypeTorquePerVelocityT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            // Minimum <= value <= Maximum, with both ends taken from the
                            // application torque limits.
                            AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.Torque.Minimum}", "LimitInputScalingCurrentMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                            AddValidator(new Validator("this <= {Cmmx.Axis.Limits.Application.Torque.Maximum}", "LimitInputScalingCurrentMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                        }
                    }

                    #endregion
                    #region TypeEndVelocityT

                    /// <summary>
                    /// End-velocity parameter limited to the range from zero up to the general
                    /// valid velocity.
                    /// </summary>
                    public class TypeEndVelocityT : CMMXBaseVarsT.TypeVelocityBaseT
                    {
                        public TypeEndVelocityT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeEndVelocityT(TypeEndVelocityT source) : base(source)
                        {
                        }

                        protected TypeEndVelocityT(TypeEndVelocityT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            // A literal zero lower bound, so negative end velocities fail whatever
                            // minimum is configured elsewhere.
                            AddValidator(new Validator("this >= 0", "LimitEndVelocityMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                            // The upper bound follows the general valid-velocity setting rather
                            // than the application velocity limits.
                            AddValidator(new Validator("this <= {Cmmx.Axis.LimitSettings.GeneralLimitations.ValidVelocity}", "LimitEndVelocityMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                        }
                    }

                    #endregion
                    #region TypeMaxFrequencyT

                    /// <summary>
                    /// Frequency parameter bounded by the resonance filter's MaxFrequency.
                    /// TypeFrequencyT inherits this class and, with it, these validators.
                    /// </summary>
                    public class TypeMaxFrequencyT : CMMXBaseVarsT.TypeVelocityBaseT
                    {
                        public TypeMaxFrequencyT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeMaxFrequencyT(TypeMaxFrequencyT source) : base(source)
                        {
                        }

                        protected TypeMaxFrequencyT(TypeMaxFrequencyT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            // Zero is allowed. For example, with MaxFrequency 500, the values 0
                            // and 500 pass, while -1 and 501 fail.
                            AddValidator(new Validator("this >= 0", "LimitFrequencyMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                            AddValidator(new Validator("this <= {Cmmx.Axis.Motor.ResonanceFilter.MaxFrequency}", "LimitFrequencyMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                        }
                    }

                    #endregion
                    #region TypeMaxRangeT

                    /// <summary>
                    /// Range parameter bounded by the resonance filter's MaxRange. TypeRangeT
                    /// reuses it by inheritance.
                    /// </summary>
                    public class TypeMaxRangeT : CMMXBaseVarsT.TypeVelocityBaseT
                    {
                        public TypeMaxRangeT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeMaxRangeT(TypeMaxRangeT source) : base(source)
                        {
                        }

                        protected TypeMaxRangeT(TypeMaxRangeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            AddValidator(new Validator("this >= 0", "LimitRangeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                            // Inclusive upper bound taken from the resonance filter's MaxRange.
                            AddValidator(new Validator("this <= {Cmmx.Axis.Motor.ResonanceFilter.MaxRange}", "LimitRangeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                        }
                    }

                    #endregion
                    #region TypeFrequencyT

                    /// <summary>
                    /// Derives from TypeMaxFrequencyT rather than the velocity base, so the
                    /// 0..MaxFrequency validators apply through the inherited DoInit without a
                    /// DoInit here.
                    /// </summary>
                    public class TypeFrequencyT : CMMXBaseVarsT.TypeMaxFrequencyT
                    {
                        public TypeFrequencyT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeFrequencyT(TypeFrequencyT source) : base(source)
                        {
                        }

                        protected TypeFrequencyT(TypeFrequencyT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }
                    }

                    #endregion
                    #region TypeRangeT

                    /// <summary>
                    /// Derives from TypeMaxRangeT, so the 0..MaxRange checks apply through the
                    /// inherited DoInit.
                    /// </summary>
                    public class TypeRangeT : CMMXBaseVarsT.TypeMaxRangeT
                    {
                        public TypeRangeT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeRangeT(TypeRangeT source) : base(source)
                        {
                        }

                        protected TypeRangeT(TypeRangeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }
                    }

                    #endregion
                    #region TypeFieldReductionVelocityT

                    /// <summary>
                    /// Field-reduction velocity bounded below by the application velocity minimum
                    /// and above by a literal.
                    /// </summary>
                    public class TypeFieldReductionVelocityT : CMMXBaseVarsT.TypeVelocityBaseT
                    {
                        public TypeFieldReductionVelocityT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeFieldReductionVelocityT(TypeFieldReductionVelocityT source) : base(source)
                        {
                        }

                        protected TypeFieldReductionVelocityT(TypeFieldReductionVelocityT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.Velocity.Minimum}", "LimitVelocityFieldReductionMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                            // The upper bound is a literal in the expression, not a parameter
                            // reference, so changing configured limits does not move it.
                            AddValidator(new Validator("this <= 6000", "LimitVelocityFieldReductionMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                        }
                    }

                    #endregion
                    #region TypeWorkingStrokeT

                    /// <summary>
                    /// Working-stroke parameter whose two checks both depend on the axis being
                    /// configured as limited.
                    /// </summary>
                    public class TypeWorkingStrokeT : CMMXBaseVarsT.TypeWorkingStrokeBaseT
                    {
                        public TypeWorkingStrokeT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeWorkingStrokeT(TypeWorkingStrokeT source) : base(source)
                        {
                        }

                        protected TypeWorkingStrokeT(TypeWorkingStrokeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            // The condition ANDs the validator switch with IsLimited, so on an
                            // unlimited axis neither bound is applied.
                            AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.WorkingStroke.Minimum}", "LimitApplicationWorkingStroke", "!{Cmmx.Configuration.DeactivateValidator} & {Cmmx.Axis.Configuration.Axis.IsLimited}", true, calcFactory));
                            // The upper bound is the smaller of the application and technical
                            // maxima. For example, application 500 and technical 400 give 400, so
                            // 450 fails even though it is under the application maximum.
                            AddValidator(new Validator("this <= Min({Cmmx.Axis.Limits.Application.WorkingStroke.Maximum}, {Cmmx.Axis.Limits.Technical.Position.Maximum})", "LimitApplicationWorkingStroke", "!{Cmmx.Configuration.DeactivateValidator} & {Cmmx.Axis.Configuration.Axis.IsLimited}", true, calcFactory));
                        }
                    }

                    #endregion
                    #region TypeAxisZeroPointT

                    /// <summary>
                    /// Axis zero point with two checks chosen by IsLimited: the working-stroke
                    /// check on a limited axis, the technical position range otherwise.
                    /// </summary>
                    public class TypeAxisZeroPointT : CMMXBaseVarsT.TypePositionBaseT
                    {
                        public TypeAxisZeroPointT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeAxisZeroPointT(TypeAxisZeroPointT source) : base(source)
                        {
                        }

                        protected TypeAxisZeroPointT(TypeAxisZeroPointT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            // On a limited axis, the magnitude must fit within the working stroke.
                            // For example, with WorkingStroke 200, the values -150 and 200 pass,
                            // while 250 and -201 fail.
                            AddValidator(new Validator("Abs(this) <= {Cmmx.Axis.Configuration.Axis.WorkingStroke}", "LimitApplicationAxisZeroPoint", "!{Cmmx.Configuration.DeactivateValidator} & {Cmmx.Axis.Configuration.Axis.IsLimited}", true, calcFactory));
                            // On an unlimited axis, the value must lie inside the technical
                            // position range. The negated IsLimited makes this condition the
                            // complement of the one above.
                            AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Technical.Position.Minimum} & this <= {Cmmx.Axis.Limits.Technical.Position.Maximum}", "LimitTechnicalPosition", "!{Cmmx.Configuration.DeactivateValidator} & !{Cmmx.Axis.Configuration.Axis.IsLimited}", true, calcFactory));
                        }
                    }
                    
                    #endregion

                    #region TypeSoftwareLimitNegativeT

                    /// <summary>
                    /// Negative software limit. On a limited axis, its allowed window depends on
                    /// the positive limit and the working stroke.
                    /// </summary>
                    public class TypeSoftwareLimitNegativeT : CMMXBaseVarsT.TypePositionBaseT
                    {
                        public TypeSoftwareLimitNegativeT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeSoftwareLimitNegativeT(TypeSoftwareLimitNegativeT source) : base(source)
                        {
                        }

                        protected TypeSoftwareLimitNegativeT(TypeSoftwareLimitNegativeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            // The lower bound is Max(positive - stroke, -stroke) rounded to three
                            // decimals, and the upper bound is the positive limit. For example,
                            // with WorkingStroke 100 and positive limit 80, Max(-20, -100) = -20,
                            // so values from -20 to 80 pass. With positive limit -30, Max(-130,
                            // -100) = -100, giving -100..-30. So positive minus negative can never
                            // exceed the working stroke.
                            AddValidator(new Validator("(this >= Round(Max({Cmmx.Axis.Measure.ValidSoftwareLimitPositive} -{Cmmx.Axis.Configuration.Axis.WorkingStroke}, -{Cmmx.Axis.Configuration.Axis.WorkingStroke}), 3)) & (this <= {Cmmx.Axis.Measure.ValidSoftwareLimitPositive})", "LimitSoftwareLimitNegative", "!{Cmmx.Configuration.DeactivateValidator} & {Cmmx.Axis.Configuration.Axis.IsLimited}", true, calcFactory));
                            // An unlimited axis falls back to the technical position range, with
                            // the same identifier string as the other position types.
                            AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Technical.Position.Minimum} & this <= {Cmmx.Axis.Limits.Technical.Position.Maximum}", "LimitTechnicalPosition", "!{Cmmx.Configuration.DeactivateValidator} & !{Cmmx.Axis.Configuration.Axis.IsLimited}", true, calcFactory));
                        }
                    }

                    #endregion
                    #region TypeSoftwareLimitPositiveT

                    /// <summary>
                    /// Positive software limit. Unlike the negative one, it is checked only against
                    /// the working stroke, not against the other limit.
                    /// </summary>
                    public class TypeSoftwareLimitPositiveT : CMMXBaseVarsT.TypePositionBaseT
                    {
                        public TypeSoftwareLimitPositiveT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeSoftwareLimitPositiveT(TypeSoftwareLimitPositiveT source) : base(source)
                        {
                        }

                        protected TypeSoftwareLimitPositiveT(TypeSoftwareLimitPositiveT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            // On a limited axis, -WorkingStroke <= value <= WorkingStroke. For
                            // example, a stroke of 100 allows -100..100.
                            AddValidator(new Validator("(this <= {Cmmx.Axis.Configuration.Axis.WorkingStroke}) & (this >= -{Cmmx.Axis.Configuration.Axis.WorkingStroke})", "LimitSoftwareLimitPositive", "!{Cmmx.Configuration.DeactivateValidator} & {Cmmx.Axis.Configuration.Axis.IsLimited}", true, calcFactory));
                            // On an unlimited axis, the technical position range applies, as the
                            // complement of the check above.
                            AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Technical.Position.Minimum} & this <= {Cmmx.Axis.Limits.Technical.Position.Maximum}", "LimitTechnicalPosition", "!{Cmmx.Configuration.DeactivateValidator} & !{Cmmx.Axis.Configuration.Axis.IsLimited}", true, calcFactory));
                        }
                    }

                    #endregion
                    #region TypeTorqueConstantT

                    /// <summary>
                    /// Torque-constant parameter that only marks itself for saving and adds no
                    /// validators of its own.
                    /// </summary>
                    public class TypeTorqueConstantT : CMMXBaseVarsT.TypeTorqueConstantBaseT
                    {
                        public TypeTorqueConstantT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeTorqueConstantT(TypeTorqueConstantT source) : base(source)
                        {
                        }

                        protected TypeTorqueConstantT(TypeTorqueConstantT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }
                    }

                    #endregion
                    #region TypeJerkT

                    /// <summary>
                    /// Jerk setting held as two linked integer members, Percentage and
                    /// DisplayValue, joined through the application jerk time base. It builds on
                    /// the composite base directly, not on a typed base.
                    /// </summary>
                    public class TypeJerkT : GenBaseComplexVar, ITypeJerkT
                    {
                        /// <summary>
                        /// varFactory is not passed on, because the composite base takes only the
                        /// name. The members are created here as plain IntVars.
                        /// </summary>
                        public TypeJerkT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;

                            percentage = new IntVar("Percentage");
                            // Members are registered under these names, and SetFields looks them
                            // up by the same strings, so renaming one requires renaming the other.
                            Add(percentage);

                            displayValue = new IntVar("DisplayValue");
                            Add(displayValue);

                            // Both members are marked for saving individually, in addition to the
                            // composite itself.
                            displayValue.DefaultSaveData = true;
                            percentage.DefaultSaveData   = true;

                            Fixed = true;
                        }

                        public TypeJerkT(TypeJerkT source) : base(source)
                        {
                            // The private fields are not filled by the base copy constructor, so
                            // SetFields fetches them from Members by name.
                            SetFields();
                        }

                        protected TypeJerkT(TypeJerkT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                            // This copy path needs SetFields as well, because the cached fields
                            // are private to this class.
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            // Base initialisation runs before the expressions are attached to the
                            // members created in the constructor.
                            base.DoInit(calcFactory);

                            displayValue.AddExpression("ToInt(ToDouble({Percentage}) * {Cmmx.Axis.Limits.Application.Jerk.TimeBase}) / 100", calcFactory);
                            // Inverse mapping: DisplayValue * 100 / TimeBase. With TimeBase 200, a
                            // display value of 100 gives 100 * 100 / 200 = 50, matching the
                            // example above.
                            percentage.AddExpression("{DisplayValue} * 100 / {Cmmx.Axis.Limits.Application.Jerk.TimeBase}", calcFactory);

                            // Range checks sit on the percentage member, not on the display value,
                            // so the allowed display range follows from 0..100 percent of the time
                            // base.
                            percentage.AddValidator(new Validator("(this >= 0)", "LimitJerkMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                            percentage.AddValidator(new Validator("(this <= 100)", "LimitJerkMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                        }

                        /// <summary>
                        /// Rebinds the cached fields to the members stored under the names used in
                        /// the first constructor. The casts throw InvalidCastException if a member
                        /// there is not an IntVar.
                        /// </summary>
                        private void SetFields()
                        {
                            percentage   = (IntVar)Members["Percentage"];
                            displayValue = (IntVar)Members["DisplayValue"];
                        }

                        #region ITypeJerkT Members

                        /// <summary>
                        /// Explicit interface implementations expose the cached members only when
                        /// the object is used as ITypeJerkT.
                        /// </summary>
                        IntVar ITypeJerkT.Percentage
                        {
                            get { return percentage; }
                        }

                        IntVar ITypeJerkT.DisplayValue
                        {
                            get { return displayValue; }
                        }

                        /// <summary>
                        /// Returns the instance itself, typed as TypeJerkT, so interface callers
                        /// can reach the concrete type.
                        /// </summary>
                        TypeJerkT ITypeJerkT.GetVar()
                        {
                            return this;
                        }

                        #endregion
                        #region instance fields

                        /// <summary>
                        /// Cached member references, set in the named constructor and through
                        /// SetFields in both copy constructors.
                        /// </summary>
                        private IntVar percentage;
                        private IntVar displayValue;

                        #endregion
                    }

                    #endregion
                    #region TypeJogSwitchingTimeT

                    /// <summary>
                    /// Jog switching time limited to the literal inclusive range 1..3000.
                    /// </summary>
                    public class TypeJogSwitchingTimeT : CMMXBaseVarsT.TypeJogSwitchingTimeBaseT
                    {
                        public TypeJogSwitchingTimeT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeJogSwitchingTimeT(TypeJogSwitchingTimeT source) : base(source)
                        {
                        }

                        protected TypeJogSwitchingTimeT(TypeJogSwitchingTimeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            // A lower bound of 1 excludes zero. For example, 0 fails, 1 and 3000
                            // pass, and 3001 fails.
                            AddValidator(new Validator("this >= 1", "LimitJogSwitchingTimeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                            AddValidator(new Validator("this <= 3000", "LimitJogSwitchingTimeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                        }
                    }

                    #endregion
                    #region TypeTorqueT

                    /// <summary>
                    /// Torque parameter bounded by the application torque minimum and maximum.
                    /// </summary>
                    public class TypeTorqueT : CMMXBaseVarsT.TypeTorqueBaseT
                    {
                        public TypeTorqueT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeTorqueT(TypeTorqueT source) : base(source)
                        {
                        }

                        protected TypeTorqueT(TypeTorqueT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.Torque.Minimum}", "LimitInputScalingCurrentMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                            AddValidator(new Validator("this <= {Cmmx.Axis.Limits.Application.Torque.Maximum}", "LimitInputScalingCurrentMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                        }
                    }

                    #endregion
                    #region TypeTorqueThresholdT

                    /// <summary>
                    /// Torque threshold whose checks apply only when the parent's Method is one of
                    /// four listed values.
                    /// </summary>
                    public class TypeTorqueThresholdT : CMMXBaseVarsT.TypeTorqueBaseT
                    {
                        public TypeTorqueThresholdT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeTorqueThresholdT(TypeTorqueThresholdT source) : base(source)
                        {
                        }

                        protected TypeTorqueThresholdT(TypeTorqueThresholdT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            // The lower bound is the larger of 20 and 0.12 * 100 / RatedCurrent.
                            // For example, RatedCurrent 2 gives 6, so the bound stays 20, while
                            // RatedCurrent 0.3 gives 40, which becomes the bound. The condition
                            // reads Method through parent, not from this variable.
                            AddValidator(new Validator("this >= Max(20, (0.12 * 100 / {Cmmx.Axis.Motor.Current.RatedCurrent}))", "LimitTorqueThresholdMinMax", "!{Cmmx.Configuration.DeactivateValidator} & ({parent.Method} == -1 | {parent.Method} == -2 | {parent.Method} == -17 | {parent.Method} == -18)", true, calcFactory));
                            // The upper bound uses the same application torque maximum as
                            // TypeTorqueT, under the same Method condition.
                            AddValidator(new Validator("this <= {Cmmx.Axis.Limits.Application.Torque.Maximum}", "LimitTorqueThresholdMinMax", "!{Cmmx.Configuration.DeactivateValidator} & ({parent.Method} == -1 | {parent.Method} == -2 | {parent.Method} == -17 | {parent.Method} == -18)", true, calcFactory));
                        }
                    }

                    #endregion
                    #region TypeCurrentT

                    /// <summary>
                    /// Current parameter built on the unlimited current base and given application
                    /// current limits here.
                    /// </summary>
                    public class TypeCurrentT : CMMXBaseVarsT.TypeCurrentUnlimitedT
                    {
                        public TypeCurrentT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeCurrentT(TypeCurrentT source) : base(source)
                        {
                        }

                        protected TypeCurrentT(TypeCurrentT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            // Both sides are rounded to the current edit precision, so a value
                            // that displays equal to the limit passes. For example, with precision
                            // 2, a minimum of 1.004 rounds to 1.00, and a value of 1.0 passes.
                            AddValidator(new Validator("Round(this, {UnitTypes.Current.EditPrecision}) >= Round({Cmmx.Axis.Limits.Application.Current.Minimum}, {UnitTypes.Current.EditPrecision})", "LimitCurrentMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                            // The same rounding applies to the upper bound. For example, with
                            // precision 2, a maximum of 2.5 and a value of 2.5004 compare as 2.5
                            // <= 2.5 and pass.
                            AddValidator(new Validator("Round(this, {UnitTypes.Current.EditPrecision}) <= Round({Cmmx.Axis.Limits.Application.Current.Maximum}, {UnitTypes.Current.EditPrecision})", "LimitCurrentMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                        }
                    }

                    #endregion
                    #region TypeRatedCurrentT

                    public partial class TypeRatedCurrentT : CMMXBaseVarsT.TypeCurrentUnlimitedT
                    {
                        /// <summary>
                        /// Only marks the rated current for saving. The type keeps the unlimited
                        /// current base and adds no DoInit of its own.
                        /// </summary>
                        public TypeRatedCurrentT(string name, VariantFactory varFactory) : base(name, varFactory)
                        {
                            DefaultSaveData = true;
                        }

                        public TypeRatedCurrentT(TypeRatedCurrentT source) : base(source)
                        {
                        }

                        protected TypeRatedCurrentT(TypeRatedCurrentT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }
                    }

                    #endregion
                    #region TypePhaseSequenceT

                    /// <summary>
                    /// Phase sequence stored as an integer, with its allowed choices given as
                    /// enumeration entries in the constructor.
                    /// </summary>
                    public class TypePhaseSequenceT : IntVar
                    {
                        public TypePhaseSequenceT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;

                            // The registered entries map the two names to 0 and 1.
                            ParaEnum enumEntries = new ParaEnum(false);
                            enumEntries.Add("PhaseSequenceLeft", 0);
                            enumEntries.Add("PhaseSequenceRight", 1);
                            EnumEntries = enumEntries;
                        }

                        public TypePhaseSequenceT(TypePhaseSequenceT source) : base(source)
                        {
                        }

                        protected TypePhaseSequenceT(TypePhaseSequenceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            // Uses the identifier string InvalidSelection rather than a range key,
                            // and like the other validators it is skipped when DeactivateValidator
                            // is set.
                            AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                        }

                        /// <summary>
                        /// Typed view of the stored integer. The casts follow C# enum rules, so an
                        /// integer such as 5 comes back as an undefined enum value instead of
                        /// throwing.
                        /// </summary>
                        public CMMXBaseVarsT.PhaseSequenceEnum Value
                        {
                            get { return (CMMXBaseVarsT.PhaseSequenceEnum)base.Value; }
                            set { base.Value = (int)value; }
                        }

                        /// <summary>
                        /// Raw integer access without the enum cast, for callers that need the
                        /// stored number itself.
                        /// </summary>
                        public int IntValue
                        {
                            get { return base.Value; }
                            set { base.Value = value; }
                        }
                    }

                    #endregion
                }
            }
        }
    }
}
