/*
 * Defines the value types of a CMMX drive plug-in's axis settings: numeric types for position,
 * velocity, acceleration, stop deceleration and weight, and composite types that group the members
 * of a gear, fraction, factor or feed constant. Each numeric type gets its value handling from a
 * base type and, in DoInit, adds range validators whose bounds and guards are expressions over
 * other Cmmx settings such as software limits, usable stroke and application or technical limits.
 * The composite types create their named members in the name-based constructor and look their
 * fields up again by name in the copy constructors. In DoInit they add per-member validators and
 * expressions that derive one member from the others. Every guard starts with
 * !{Cmmx.Configuration.DeactivateValidator}, so each check is tied to that one setting.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    public partial class CMMXBaseVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.CmmxBase.ICMMXBaseVarsT
    {
        public partial class TypePositionT : Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypePositionBaseT
        {
            /// <summary>
            /// Copy constructor that passes the begin-init and exclude-expressions flags straight
            /// to the base. It is protected, so only this class and its subclasses can use this
            /// form of copying.
            /// </summary>
            protected TypePositionT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypePositionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            { }
            
            /// <summary>
            /// Calls the base DoInit first, then adds checks in two exclusive groups chosen by
            /// Cmmx.Axis.Configuration.Axis.IsLimited. A limited axis is held to its valid software
            /// limits, and an unlimited axis to the technical position range.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // These two checks share one message key and one guard, so together they form a
                // closed range. For example, with software limits of -10 and 300, a value must lie
                // in -10..300. The bounds are taken as they are, with no project zero point
                // subtracted, unlike in the table-position type below.
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this >= {Cmmx.Axis.Measure.ValidSoftwareLimitNegative}", "LimitPositionMinMaxAbsolute", "!{Cmmx.Configuration.DeactivateValidator} & {Cmmx.Axis.Configuration.Axis.IsLimited}", true, calcFactory));
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this <= {Cmmx.Axis.Measure.ValidSoftwareLimitPositive}", "LimitPositionMinMaxAbsolute", "!{Cmmx.Configuration.DeactivateValidator} & {Cmmx.Axis.Configuration.Axis.IsLimited}", true, calcFactory));
                // The guard is the negation of the one above, so for any IsLimited value exactly
                // one group applies, unless validators are deactivated. A single expression checks
                // both ends, so one message key covers a value that is too low or too high.
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this >= {Cmmx.Axis.Limits.Technical.Position.Minimum} & this <= {Cmmx.Axis.Limits.Technical.Position.Maximum}", "LimitTechnicalPosition", "!{Cmmx.Configuration.DeactivateValidator} & !{Cmmx.Axis.Configuration.Axis.IsLimited}", true, calcFactory));
            }
        }
        
        
        /// <summary>
        /// Position type for the entries of a position table. Its checks depend on the parent's
        /// DisplayEnable and Mode members as well as on the axis settings, so it assumes a parent
        /// that has both members.
        /// </summary>
        public class TypePositionTablePositionT : Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypePositionBaseT
        {
            
            /// <summary>
            /// New instances start with DefaultSaveData set to true. The other name-based
            /// constructors in this file do the same.
            /// </summary>
            public TypePositionTablePositionT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            
            public TypePositionTablePositionT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypePositionTablePositionT source) : base(source)
            { }
            
            protected TypePositionTablePositionT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypePositionTablePositionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            { }
            
            /// <summary>
            /// Base DoInit runs first. The four limited-axis checks apply only while the parent row
            /// is displayed, and {parent.Mode}==0x00 splits them into absolute and relative pairs.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // In absolute mode (Mode 0x00) the software limits are moved into project
                // coordinates by subtracting the project zero point. For example, a negative limit
                // of -10 with a zero point of 50 gives a lower bound of -60, and a positive limit
                // of 300 gives an upper bound of 250.
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this >= ({Cmmx.Axis.Measure.ValidSoftwareLimitNegative} - {Cmmx.Axis.Measure.ValidProjectZeroPoint})", "LimitPositionMinMaxAbsolute", "!{Cmmx.Configuration.DeactivateValidator} & {parent.DisplayEnable} & {parent.Mode}==0x00 & {Cmmx.Axis.Configuration.Axis.IsLimited}", true, calcFactory));
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this <= ({Cmmx.Axis.Measure.ValidSoftwareLimitPositive} - {Cmmx.Axis.Measure.ValidProjectZeroPoint})", "LimitPositionMinMaxAbsolute", "!{Cmmx.Configuration.DeactivateValidator} & {parent.DisplayEnable} & {parent.Mode}==0x00 & {Cmmx.Axis.Configuration.Axis.IsLimited}", true, calcFactory));
                // In any non-zero mode the value is read as a distance, so it is allowed to reach
                // the usable stroke in either direction. With a stroke of 200 the allowed range is
                // -200..200, whatever the zero point.
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this >= -{Cmmx.Axis.Measure.UsableStroke}", "LimitPositionMinMaxRelative", "!{Cmmx.Configuration.DeactivateValidator} & {parent.DisplayEnable} & {parent.Mode}!=0x00 & {Cmmx.Axis.Configuration.Axis.IsLimited}", true, calcFactory));
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this <= {Cmmx.Axis.Measure.UsableStroke}", "LimitPositionMinMaxRelative", "!{Cmmx.Configuration.DeactivateValidator} & {parent.DisplayEnable} & {parent.Mode}!=0x00 & {Cmmx.Axis.Configuration.Axis.IsLimited}", true, calcFactory));
                // The technical range covers the cases the four checks above leave out: a hidden
                // table row or an unlimited axis. The condition mixes & and |, so the two cases
                // are grouped in parentheses.
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this >= {Cmmx.Axis.Limits.Technical.Position.Minimum} & this <= {Cmmx.Axis.Limits.Technical.Position.Maximum}", "LimitTechnicalPosition", "!{Cmmx.Configuration.DeactivateValidator} & (!{parent.DisplayEnable} | !{Cmmx.Axis.Configuration.Axis.IsLimited})", true, calcFactory));
            }
        }
        
        /// <summary>
        /// Velocity type bounded below by the application minimum and above by the valid general
        /// velocity limit. Both ends are inclusive.
        /// </summary>
        public class TypeVelocityT : Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityBaseT
        {
            
            public TypeVelocityT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            
            public TypeVelocityT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityT source) : base(source)
            { }
            
            protected TypeVelocityT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            { }
            
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Upper and lower bounds come from different groups, Limits.Application and
                // LimitSettings.GeneralLimitations. The two settings are not checked against each
                // other here, so this pair alone does not guarantee that the range is non-empty.
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this >= {Cmmx.Axis.Limits.Application.Velocity.Minimum}", "LimitVelocityMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this <= {Cmmx.Axis.LimitSettings.GeneralLimitations.ValidVelocity}", "LimitVelocityMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }
        
        /// <summary>
        /// Velocity type for message settings. Its range starts at zero, not at the application
        /// minimum.
        /// </summary>
        public class TypeMessagesVelocityT : Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityBaseT
        {
            
            public TypeMessagesVelocityT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            
            public TypeMessagesVelocityT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeMessagesVelocityT source) : base(source)
            { }
            
            protected TypeMessagesVelocityT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeMessagesVelocityT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            { }
            
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The upper bound is strict. With a valid velocity of 500, the value 0 passes,
                // 499.9 passes and 500 fails, whereas TypeVelocityT accepts 500.
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this >= 0 & this < {Cmmx.Axis.LimitSettings.GeneralLimitations.ValidVelocity}", "LimitMessagesVelocityMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }
        
        /// <summary>
        /// Signed velocity type, mirrored around zero.
        /// </summary>
        public class TypeVelocityPositiveNegativeT : Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityBaseT
        {
            
            public TypeVelocityPositiveNegativeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            
            public TypeVelocityPositiveNegativeT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityPositiveNegativeT source) : base(source)
            { }
            
            protected TypeVelocityPositiveNegativeT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeVelocityPositiveNegativeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            { }
            
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The lower bound is the negated valid velocity. With a valid velocity of 500, the
                // accepted range is -500..500 inclusive.
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this >= -{Cmmx.Axis.LimitSettings.GeneralLimitations.ValidVelocity}", "LimitVelocityPositiveNegativeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this <= {Cmmx.Axis.LimitSettings.GeneralLimitations.ValidVelocity}", "LimitVelocityPositiveNegativeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }

        /// <summary>
        /// Acceleration type bounded by the application minimum and the valid general acceleration
        /// limit, both inclusive.
        /// </summary>
        public class TypeAccelerationT : Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationBaseT
        {
            
            public TypeAccelerationT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            
            public TypeAccelerationT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT source) : base(source)
            { }
            
            protected TypeAccelerationT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            { }
            
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Same pattern as TypeVelocityT, with the acceleration settings in place of the
                // velocity ones.
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this >= {Cmmx.Axis.Limits.Application.Acceleration.Minimum}", "LimitAccelerationMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this <= {Cmmx.Axis.LimitSettings.GeneralLimitations.ValidAcceleration}", "LimitAccelerationMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }
        
        /// <summary>
        /// Stop deceleration type whose lower bound can never fall below the minimum acceleration.
        /// </summary>
        public class TypeStopDecelerationT : Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeAccelerationBaseT
        {
            
            public TypeStopDecelerationT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            
            public TypeStopDecelerationT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeStopDecelerationT source) : base(source)
            { }
            
            protected TypeStopDecelerationT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeStopDecelerationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            { }
            
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The lower bound is the larger of the two minimums. With a stop-deceleration
                // minimum of 100 and an acceleration minimum of 250, the bound is 250, and values
                // from 100 to 249 are rejected.
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this >= Max({Cmmx.Axis.Limits.Application.StopDeceleration.Minimum}, {Cmmx.Axis.Limits.Application.Acceleration.Minimum})", "LimitStopDecelerationMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this <= {Cmmx.Axis.Limits.Application.StopDeceleration.Maximum}", "LimitStopDecelerationMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }
        
        /// <summary>
        /// Weight type limited only by zero and the technical maximum. It has no application limit.
        /// </summary>
        public class TypeWeightPositiveUnlimitedT : Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeWeightBaseT
        {
            
            public TypeWeightPositiveUnlimitedT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            
            public TypeWeightPositiveUnlimitedT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeWeightPositiveUnlimitedT source) : base(source)
            { }
            
            protected TypeWeightPositiveUnlimitedT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeWeightPositiveUnlimitedT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            { }
            
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Zero is accepted, and so is the technical maximum itself.
                AddValidator(new Zallevia.EditorSDK.Data.Validator("this >= 0 & this <= {Cmmx.Axis.Limits.Technical.Weight.Maximum}", "LimitTechnicalWeightPositive", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }
        
        /// <summary>
        /// Gear made of integer Motor and Shaft members and a derived double Ratio.
        /// </summary>
        public class TypeGearT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeGearT
        {
            
            /// <summary>
            /// The three fields point at members of this composite. The name-based constructor
            /// creates and adds them, and the copy constructors fill them in through SetFields.
            /// </summary>
            private Zallevia.EditorSDK.Data.IntVar motor;
            
            private Zallevia.EditorSDK.Data.IntVar shaft;
            
            private Zallevia.EditorSDK.Data.DoubleVar ratio;
            
            /// <summary>
            /// varFactory is not used here, since the members are created directly. Each member
            /// starts at 1, so the defaults give a ratio of 1/1, which is consistent with the
            /// expression added later in DoInit.
            /// </summary>
            public TypeGearT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                motor = new Zallevia.EditorSDK.Data.IntVar("Motor");
                Add(motor);
                shaft = new Zallevia.EditorSDK.Data.IntVar("Shaft");
                Add(shaft);
                ratio = new Zallevia.EditorSDK.Data.DoubleVar("Ratio");
                Add(ratio);
                shaft.DefaultSaveData = true;
                shaft.SetValue("1", (string)null);
                ratio.DefaultSaveData = true;
                ratio.SetValue("1", (string)null);
                motor.DefaultSaveData = true;
                motor.SetValue("1", (string)null);
                // Fixed is set only after all three members have been added.
                Fixed = true;
            }
            
            /// <summary>
            /// The fields are taken from Members by name instead of from source. The names "Motor",
            /// "Shaft" and "Ratio" must therefore match the ones used in the name-based
            /// constructor.
            /// </summary>
            public TypeGearT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeGearT source) : base(source)
            {
                SetFields();
            }
            
            protected TypeGearT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeGearT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }
            
            /// <summary>
            /// Base DoInit runs first. Both integer members must be positive, and Ratio is attached
            /// as an expression over its siblings through the parent reference.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                shaft.AddValidator(new Zallevia.EditorSDK.Data.Validator("this > 0", "LimitGear", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                // Both operands are converted to double before dividing, so Motor 3 and Shaft 2
                // give 1.5 and not an integer result. The validators on both members reject zero
                // and negative values, which would otherwise reach the divisor.
                ratio.AddExpression("ToDouble({parent.Motor}) / ToDouble({parent.Shaft})", calcFactory);
                motor.AddValidator(new Zallevia.EditorSDK.Data.Validator("this > 0", "LimitGear", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
            
            /// <summary>
            /// Each cast expects the member of that name to have the type declared here. Renaming a
            /// member or changing its type in the constructor means changing this lookup too.
            /// </summary>
            private void SetFields()
            {
                motor = (Zallevia.EditorSDK.Data.IntVar)Members["Motor"];
                shaft = (Zallevia.EditorSDK.Data.IntVar)Members["Shaft"];
                ratio = (Zallevia.EditorSDK.Data.DoubleVar)Members["Ratio"];
            }
            
            /// <summary>
            /// The interface members are implemented explicitly. They can be reached only through
            /// ITypeGearT and each one returns its stored field.
            /// </summary>
            Zallevia.EditorSDK.Data.IntVar Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeGearT.Motor
            {
                get
                {
                    return motor;
                }
            }
            
            Zallevia.EditorSDK.Data.IntVar Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeGearT.Shaft
            {
                get
                {
                    return shaft;
                }
            }
            
            Zallevia.EditorSDK.Data.DoubleVar Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeGearT.Ratio
            {
                get
                {
                    return ratio;
                }
            }
            
            /// <summary>
            /// Gives code that holds only the interface the concrete TypeGearT object.
            /// </summary>
            Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeGearT Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeGearT.GetVar()
            {
                return this;
            }
        }
        
        
        /// <summary>
        /// Fraction made of long Numerator and Denominator members and a double Quotient, all
        /// starting at 1.
        /// </summary>
        public class TypeFractionT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFractionT
        {
            
            private Zallevia.EditorSDK.Data.LongVar numerator;
            
            private Zallevia.EditorSDK.Data.LongVar denominator;
            
            private Zallevia.EditorSDK.Data.DoubleVar quotient;
            
            /// <summary>
            /// Quotient is set before Numerator and Denominator, and each member is given its own
            /// value of 1. None of them depends on another here.
            /// </summary>
            public TypeFractionT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                numerator = new Zallevia.EditorSDK.Data.LongVar("Numerator");
                Add(numerator);
                denominator = new Zallevia.EditorSDK.Data.LongVar("Denominator");
                Add(denominator);
                quotient = new Zallevia.EditorSDK.Data.DoubleVar("Quotient");
                Add(quotient);
                quotient.DefaultSaveData = true;
                quotient.SetValue("1", (string)null);
                numerator.DefaultSaveData = true;
                numerator.SetValue("1", (string)null);
                denominator.DefaultSaveData = true;
                denominator.SetValue("1", (string)null);
                Fixed = true;
            }
            
            public TypeFractionT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFractionT source) : base(source)
            {
                SetFields();
            }
            
            protected TypeFractionT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFractionT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }
            
            /// <summary>
            /// Unlike the other composites, DoInit adds no validators or expressions of its own.
            /// Quotient is not computed from Numerator and Denominator in this class, so it keeps
            /// whatever value it is given or loaded with.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
            }
            
            /// <summary>
            /// Re-binds the three fields by member name, following the same rules as
            /// TypeGearT.SetFields.
            /// </summary>
            private void SetFields()
            {
                numerator = (Zallevia.EditorSDK.Data.LongVar)Members["Numerator"];
                denominator = (Zallevia.EditorSDK.Data.LongVar)Members["Denominator"];
                quotient = (Zallevia.EditorSDK.Data.DoubleVar)Members["Quotient"];
            }
            
            Zallevia.EditorSDK.Data.LongVar Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFractionT.Numerator
            {
                get
                {
                    return numerator;
                }
            }
            
            Zallevia.EditorSDK.Data.LongVar Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFractionT.Denominator
            {
                get
                {
                    return denominator;
                }
            }
            
            Zallevia.EditorSDK.Data.DoubleVar Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFractionT.Quotient
            {
                get
                {
                    return quotient;
                }
            }
            
            /// <summary>
            /// Returns this object for code that holds only ITypeFractionT.
            /// </summary>
            Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFractionT Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFractionT.GetVar()
            {
                return this;
            }
        }

        /// <summary>
        /// Factor made of integer Motor and Shaft members and a Ratio string built from them.
        /// </summary>
        public class TypeFactorT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFactorT
        {
            
            private Zallevia.EditorSDK.Data.IntVar motor;
            
            private Zallevia.EditorSDK.Data.IntVar shaft;
            
            /// <summary>
            /// Unlike TypeGearT, Ratio here is a string that shows the two counts, not a computed
            /// quotient.
            /// </summary>
            private Zallevia.EditorSDK.Data.StringVar ratio;
            
            /// <summary>
            /// Motor and Shaft start at 1. Ratio gets DefaultSaveData but no initial value, so its
            /// text comes only from the expression added in DoInit.
            /// </summary>
            public TypeFactorT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                motor = new Zallevia.EditorSDK.Data.IntVar("Motor");
                Add(motor);
                shaft = new Zallevia.EditorSDK.Data.IntVar("Shaft");
                Add(shaft);
                ratio = new Zallevia.EditorSDK.Data.StringVar("Ratio");
                Add(ratio);
                shaft.DefaultSaveData = true;
                shaft.SetValue("1", (string)null);
                motor.DefaultSaveData = true;
                motor.SetValue("1", (string)null);
                ratio.DefaultSaveData = true;
                Fixed = true;
            }
            
            public TypeFactorT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFactorT source) : base(source)
            {
                SetFields();
            }
            
            protected TypeFactorT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFactorT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }
            
            /// <summary>
            /// Base DoInit runs first. The positive checks on Shaft and Motor use the gear message
            /// key "LimitGear".
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                shaft.AddValidator(new Zallevia.EditorSDK.Data.Validator("this > 0", "LimitGear", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                motor.AddValidator(new Zallevia.EditorSDK.Data.Validator("this > 0", "LimitGear", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                // The text puts Shaft first, then Motor, which is the reverse of the Motor / Shaft
                // order in TypeGearT. For example, Shaft 2 and Motor 3 give "2:3", and the
                // defaults give "1:1".
                ratio.AddExpression("ToString({parent.Shaft})+\":\"+ToString({parent.Motor})", calcFactory);
            }
            
            /// <summary>
            /// Re-binds the fields by name. Ratio must be found as a StringVar, or the cast fails.
            /// </summary>
            private void SetFields()
            {
                motor = (Zallevia.EditorSDK.Data.IntVar)Members["Motor"];
                shaft = (Zallevia.EditorSDK.Data.IntVar)Members["Shaft"];
                ratio = (Zallevia.EditorSDK.Data.StringVar)Members["Ratio"];
            }
            
            Zallevia.EditorSDK.Data.IntVar Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFactorT.Motor
            {
                get
                {
                    return motor;
                }
            }
            
            Zallevia.EditorSDK.Data.IntVar Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFactorT.Shaft
            {
                get
                {
                    return shaft;
                }
            }
            
            Zallevia.EditorSDK.Data.StringVar Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFactorT.Ratio
            {
                get
                {
                    return ratio;
                }
            }
            
            Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFactorT Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFactorT.GetVar()
            {
                return this;
            }
        }
        
        /// <summary>
        /// Exponent factor with the same layout and expressions as TypeFactorT. It differs only in
        /// its message key.
        /// </summary>
        public class TypeFactorExponentT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFactorExponentT
        {
            
            private Zallevia.EditorSDK.Data.IntVar motor;
            
            private Zallevia.EditorSDK.Data.IntVar shaft;
            
            private Zallevia.EditorSDK.Data.StringVar ratio;
            
            public TypeFactorExponentT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                motor = new Zallevia.EditorSDK.Data.IntVar("Motor");
                Add(motor);
                shaft = new Zallevia.EditorSDK.Data.IntVar("Shaft");
                Add(shaft);
                ratio = new Zallevia.EditorSDK.Data.StringVar("Ratio");
                Add(ratio);
                shaft.DefaultSaveData = true;
                shaft.SetValue("1", (string)null);
                motor.DefaultSaveData = true;
                motor.SetValue("1", (string)null);
                ratio.DefaultSaveData = true;
                Fixed = true;
            }
            
            public TypeFactorExponentT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFactorExponentT source) : base(source)
            {
                SetFields();
            }
            
            protected TypeFactorExponentT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFactorExponentT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }
            
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Same positive-count checks as in TypeFactorT, reported under "LimitExponent"
                // instead of "LimitGear".
                shaft.AddValidator(new Zallevia.EditorSDK.Data.Validator("this > 0", "LimitExponent", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                motor.AddValidator(new Zallevia.EditorSDK.Data.Validator("this > 0", "LimitExponent", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                // Builds the same "Shaft:Motor" text as TypeFactorT, so Shaft 4 and Motor 1 give
                // "4:1".
                ratio.AddExpression("ToString({parent.Shaft})+\":\"+ToString({parent.Motor})", calcFactory);
            }
            
            private void SetFields()
            {
                motor = (Zallevia.EditorSDK.Data.IntVar)Members["Motor"];
                shaft = (Zallevia.EditorSDK.Data.IntVar)Members["Shaft"];
                ratio = (Zallevia.EditorSDK.Data.StringVar)Members["Ratio"];
            }
            
            Zallevia.EditorSDK.Data.IntVar Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFactorExponentT.Motor
            {
                get
                {
                    return motor;
                }
            }
            
            Zallevia.EditorSDK.Data.IntVar Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFactorExponentT.Shaft
            {
                get
                {
                    return shaft;
                }
            }
            
            Zallevia.EditorSDK.Data.StringVar Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFactorExponentT.Ratio
            {
                get
                {
                    return ratio;
                }
            }
            
            Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFactorExponentT Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFactorExponentT.GetVar()
            {
                return this;
            }
        }
        
        /// <summary>
        /// Feed constant kept in two scales, Ratio and DisplayRatio, linked by the factor
        /// {Cmmx.Axis.UnitFactorGroup.FeedConstant}.
        /// </summary>
        public class TypeFeedConstantT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFeedConstantT
        {
            
            /// <summary>
            /// Ratio holds the value in the scale of that unit factor, and DisplayRatio holds it
            /// divided by the factor.
            /// </summary>
            private Zallevia.EditorSDK.Data.DoubleVar ratio;
            
            private Zallevia.EditorSDK.Data.DoubleVar displayRatio;
            
            /// <summary>
            /// Both members start at 1. Each is later given an expression that refers to the other,
            /// so the starting values are the first pair they are derived from.
            /// </summary>
            public TypeFeedConstantT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                ratio = new Zallevia.EditorSDK.Data.DoubleVar("Ratio");
                Add(ratio);
                displayRatio = new Zallevia.EditorSDK.Data.DoubleVar("DisplayRatio");
                Add(displayRatio);
                displayRatio.DefaultSaveData = true;
                displayRatio.SetValue("1", (string)null);
                ratio.DefaultSaveData = true;
                ratio.SetValue("1", (string)null);
                Fixed = true;
            }
            
            public TypeFeedConstantT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFeedConstantT source) : base(source)
            {
                SetFields();
            }
            
            protected TypeFeedConstantT(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFeedConstantT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }
            
            /// <summary>
            /// Base DoInit runs first. The two expressions are inverses, so whichever side is set,
            /// the other can be derived from it. The range checks sit only on DisplayRatio.
            /// </summary>
            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The bare braces {Ratio}, with no parent prefix, refer to a sibling member. For
                // example, with a factor of 1000, a Ratio of 5000 gives a DisplayRatio of 5.
                displayRatio.AddExpression("{Ratio} / {Cmmx.Axis.UnitFactorGroup.FeedConstant}", calcFactory);
                // The feed-constant limits are checked only on a linear axis, and only against the
                // display value, so they are in the same scale as DisplayRatio and not as Ratio.
                displayRatio.AddValidator(new Zallevia.EditorSDK.Data.Validator("this >= {Cmmx.Axis.Limits.Application.FeedConstant.Minimum}", "LimitFeedConstantMinMax", "!{Cmmx.Configuration.DeactivateValidator} & {Cmmx.Axis.Configuration.Axis.IsLinear}", true, calcFactory));
                displayRatio.AddValidator(new Zallevia.EditorSDK.Data.Validator("this <= {Cmmx.Axis.Limits.Application.FeedConstant.Maximum}", "LimitFeedConstantMinMax", "!{Cmmx.Configuration.DeactivateValidator} & {Cmmx.Axis.Configuration.Axis.IsLinear}", true, calcFactory));
                // The inverse of the DisplayRatio expression. With a factor of 1000, a
                // DisplayRatio of 5 gives back a Ratio of 5000.
                ratio.AddExpression("{DisplayRatio} * {Cmmx.Axis.UnitFactorGroup.FeedConstant}", calcFactory);
            }
            
            /// <summary>
            /// Re-binds the two fields by the names "Ratio" and "DisplayRatio", which must match
            /// the names used in the name-based constructor.
            /// </summary>
            private void SetFields()
            {
                ratio = (Zallevia.EditorSDK.Data.DoubleVar)Members["Ratio"];
                displayRatio = (Zallevia.EditorSDK.Data.DoubleVar)Members["DisplayRatio"];
            }
            
            Zallevia.EditorSDK.Data.DoubleVar Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFeedConstantT.Ratio
            {
                get
                {
                    return ratio;
                }
            }
            
            Zallevia.EditorSDK.Data.DoubleVar Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFeedConstantT.DisplayRatio
            {
                get
                {
                    return displayRatio;
                }
            }
            
            /// <summary>
            /// Returns this object for code that holds only ITypeFeedConstantT.
            /// </summary>
            Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.TypeFeedConstantT Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT.ITypeFeedConstantT.GetVar()
            {
                return this;
            }
        }
    }
}
