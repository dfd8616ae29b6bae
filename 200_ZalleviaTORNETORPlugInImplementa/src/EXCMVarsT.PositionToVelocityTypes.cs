/*
 * Defines nested variable types of EXCMVarsT that hold drive positions and related numbers, most
 * of them TypePositionT values, each bound to its own range under
 * CmmoBase.Runtime.Limits.Position. Every position type sets DefaultSaveData in its
 * name-and-factory constructor. Its DoInit override first runs the base initialization and then
 * registers one or two Validators. Each validator's expression keeps {this} between a Minimum and
 * a Maximum, and a further expression alongside it references
 * CmmoBase.Runtime.Configuration.Present. The two record types switch between absolute and
 * relative ranges by the value of {parent.Type}. Four DoubleVar types stand apart: two derive
 * their value from a device counter through an expression, and two add neither validator nor
 * expression.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    #region Type TypeWorkspaceYLimitedT
    public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT, IEXCMVarsT
    {
        /// <summary>
        /// Position value for workspace Y, checked against the WorkspaceY limit pair. Like the
        /// other TypePositionT subclasses in this file, it adds no fields or properties; it only
        /// sets the save default and adds validation, so all storage and copying comes from
        /// TypePositionT.
        /// </summary>
        public class TypeWorkspaceYLimitedT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// The name and varFactory go to the TypePositionT constructor unchanged. Only this
            /// constructor sets DefaultSaveData; the two copy constructors below pass the source to
            /// the base copy constructor and set nothing themselves.
            /// </summary>
            public TypeWorkspaceYLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // This is assigned after the base constructor has finished, so it replaces
                // whatever default TypePositionT chose. A type in this file that left it out would
                // start with that base default instead.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypeWorkspaceYLimitedT(TypeWorkspaceYLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypeWorkspaceYLimitedT(TypeWorkspaceYLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base initialization runs first so the TypePositionT setup is in place before
                // the range check is appended. Without this call, that setup would be skipped for
                // this type.
                base.DoInit(calcFactory);

                // Both bounds are inclusive and joined by "&", so one failing side rejects the
                // value. With Minimum 0 and Maximum 500, 0 and 500 pass while 500.5 fails. The
                // empty second argument, the Configuration.Present expression, the boolean and
                // calcFactory complete the registration, in the same order as in every validator
                // here.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.WorkspaceY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.WorkspaceY.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }

        }
        #endregion

        #region Type TypePositionXTechnicalLimitedT
        /// <summary>
        /// X-axis position bounded by the shared Technical limit pair rather than an axis-specific
        /// one. TypePositionYTechnicalLimitedT reads the very same pair, so editing those limits
        /// moves both axes together.
        /// </summary>
        public class TypePositionXTechnicalLimitedT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Same construction pattern as the workspace type: the base receives the name and
            /// factory, and then the save default is switched on.
            /// </summary>
            public TypePositionXTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Only instances created by name get this flag set here; copies take whatever the
                // base copy constructor carries over.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypePositionXTechnicalLimitedT(TypePositionXTechnicalLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionXTechnicalLimitedT(TypePositionXTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // TypePositionT initialization first, then the Technical range check is attached
                // on top of it.
                base.DoInit(calcFactory);

                // The limit paths are written inside the expression string, not referenced as C#
                // members. The compiler therefore never checks them, and a misspelt or renamed
                // path is only noticed when the expression is evaluated. With Minimum -10 and
                // Maximum 310, -10 and 310 pass and -10.01 fails.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }

        }
        #endregion

        #region Type TypeProjectZeroPointLimitedT
        /// <summary>
        /// Position of the project zero point on X, limited by ProjectZeroPointX. The Y type that
        /// follows has the same structure and differs only in naming the ProjectZeroPointY pair.
        /// </summary>
        public class TypeProjectZeroPointLimitedXT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Forwards name and factory to TypePositionT unchanged, then enables the save default.
            /// </summary>
            public TypeProjectZeroPointLimitedXT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Kept the same across the position types here, so all of them start with
                // identical save behaviour.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypeProjectZeroPointLimitedXT(TypeProjectZeroPointLimitedXT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypeProjectZeroPointLimitedXT(TypeProjectZeroPointLimitedXT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Runs the base initialization before the X zero-point range is attached.
                base.DoInit(calcFactory);

                // Inclusive check against the ProjectZeroPointX bounds. For example, with bounds
                // -1000 and 1000, a zero point of -1000 is accepted and -1000.5 is rejected.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.ProjectZeroPointX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.ProjectZeroPointX.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        #endregion

        #region Type TypeProjectZeroPointLimitedT
            /// <summary>
            /// Y-axis partner of the project zero point X type; the validator path is the only
            /// difference between the two.
            /// </summary>
            public class TypeProjectZeroPointLimitedYT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Name-and-factory constructor; the base does the construction work and this body only
            /// flips the save flag.
            /// </summary>
            public TypeProjectZeroPointLimitedYT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Same save default as its X partner, so the two zero-point coordinates start out
                // alike.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypeProjectZeroPointLimitedYT(TypeProjectZeroPointLimitedYT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypeProjectZeroPointLimitedYT(TypeProjectZeroPointLimitedYT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base setup first, as in every DoInit override in this file.
                base.DoInit(calcFactory);

                // Range check against ProjectZeroPointY. With bounds -50 and 50, a value of 50 is
                // accepted and 50.1 is rejected.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.ProjectZeroPointY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.ProjectZeroPointY.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        #endregion

        #region Type TypePositionYTechnicalLimitedT
        /// <summary>
        /// Y-axis position bounded by Technical.Minimum and Technical.Maximum, the same pair the X
        /// technical type uses; no Y-specific technical limit is referenced in this file.
        /// </summary>
        public class TypePositionYTechnicalLimitedT : EXCMVarsT.TypePositionT
            {
                /// <summary>
                /// Forwards name and factory, then sets the save default exactly as the X technical
                /// type does.
                /// </summary>
                public TypePositionYTechnicalLimitedT(string name, VariantFactory varFactory)
                    : base(name, varFactory)
                {
                    // Assigned after the base constructor, like the other position types.
                    DefaultSaveData = true;
                }

                /// <summary>
                /// Copy constructor. 
                /// </summary>
                /// <param name="source"></param>
                public TypePositionYTechnicalLimitedT(TypePositionYTechnicalLimitedT source)
                    : base(source)
                {
                }

                /// <summary>
                /// Copy constructor for internal use (recommended).
                /// </summary>
                /// <param name="source"> </param>
                /// <param name="beginInit"> </param>
                /// <param name="excludeExpressions"></param>
                protected TypePositionYTechnicalLimitedT(TypePositionYTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                /// <summary>
                /// Alternative initialization
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // TypePositionT initialization precedes the added validator.
                    base.DoInit(calcFactory);

                    // The expression text is identical to the X technical validator's, so both
                    // axes accept exactly the same interval. Giving Y its own range would mean
                    // changing this path, not the limits.
                    AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Position.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}",
                    "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
                }

            }
        #endregion

        #region Type TypePositionXRecordLimitedT

        /// <summary>
        /// X position inside a record whose parent carries a Type value. Unlike the single-range
        /// types, it registers two validators, and which range applies is tied to that Type.
        /// </summary>
        public class TypePositionXRecordLimitedT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Same constructor pattern; the record-specific behaviour lives entirely in DoInit.
            /// </summary>
            public TypePositionXRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Save default, as for the other position types.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source"></param>
            public TypePositionXRecordLimitedT(TypePositionXRecordLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionXRecordLimitedT(TypePositionXRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialization runs before either validator is added. The two are then
                // appended in order: the absolute range first, the relative range second.
                base.DoInit(calcFactory);

                // Absolute X range. Its third expression requires {parent.Type} == 0x10 in
                // addition to Configuration.Present. A parent Type of 0x10 makes this third
                // expression true and the next one false.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.AbsoluteX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AbsoluteX.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present & ({parent.Type} == 0x10)", true, calcFactory));

                // Relative X range, tied to parent Type 0x11 or 0x12. No Type value makes both
                // third expressions true, and a Type outside 0x10, 0x11 and 0x12 makes neither
                // true. {parent.Type} is resolved one level above this variable, so the record
                // must provide that member.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.RelativeX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RelativeX.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present & (({parent.Type} == 0x11) | ({parent.Type} == 0x12 ))", true, calcFactory));

            }

        }
        #endregion

        #region Type TypePositionYRecordLimitedT

        /// <summary>
        /// Y counterpart of the X record position, using the AbsoluteY and RelativeY pairs with the
        /// same Type split.
        /// </summary>
        public class TypePositionYRecordLimitedT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Forwards name and factory and sets the save default.
            /// </summary>
            public TypePositionYRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Same flag as its X partner, so both record coordinates start out alike.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source"></param>
            public TypePositionYRecordLimitedT(TypePositionYRecordLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionYRecordLimitedT(TypePositionYRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base first, then the absolute and the relative validators in that order.
                base.DoInit(calcFactory);

                // Absolute Y bounds, paired with the parent Type 0x10 expression. With AbsoluteY
                // limits 0 and 200, a value of 200 satisfies the range part and 200.1 does not.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.AbsoluteY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AbsoluteY.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present & ({parent.Type} == 0x10)", true, calcFactory));

                // Relative Y bounds for parent Type 0x11 or 0x12. The parentheses group the two
                // equality tests before they are combined with Configuration.Present, so either
                // Type value together with the configuration flag makes the expression true.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.RelativeY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RelativeY.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present & (({parent.Type} == 0x11) | ({parent.Type} == 0x12 ))", true, calcFactory));

            }

        }
        #endregion

        #region Type TypePositionAxisZeroPointLimitedT

        /// <summary>
        /// Position of the axis zero point, limited by the AxisZeroPoint pair with a single
        /// unconditional range apart from the configuration expression.
        /// </summary>
        public class TypePositionAxisZeroPointLimitedT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Construction is delegated to TypePositionT; only the save flag is added here.
            /// </summary>
            public TypePositionAxisZeroPointLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Save default for axis zero point values.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypePositionAxisZeroPointLimitedT(TypePositionAxisZeroPointLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionAxisZeroPointLimitedT(TypePositionAxisZeroPointLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // TypePositionT initialization before the range check.
                base.DoInit(calcFactory);

                // Inclusive check against AxisZeroPoint Minimum and Maximum. A value equal to
                // either bound is accepted.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }

        }
        #endregion

        #region Type TypePositionSoftwareLimitNegativeLimitedT

        /// <summary>
        /// Negative software limit on X, bounded by the SoftwareLimitNegativeX pair. Each of the
        /// four software limit types checks only its own pair; no expression in this file compares
        /// a negative limit with the positive one.
        /// </summary>
        public class TypePositionSoftwareLimitNegativeLimitedXT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Name-and-factory constructor, identical in shape to the other position types.
            /// </summary>
            public TypePositionSoftwareLimitNegativeLimitedXT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Save default for the negative X software limit.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypePositionSoftwareLimitNegativeLimitedXT(TypePositionSoftwareLimitNegativeLimitedXT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionSoftwareLimitNegativeLimitedXT(TypePositionSoftwareLimitNegativeLimitedXT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialization first.
                base.DoInit(calcFactory);

                // The value must lie in SoftwareLimitNegativeX Minimum to Maximum, inclusive. With
                // bounds -500 and 0, -500 and 0 pass and 0.1 fails.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeX.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        /// <summary>
        /// Negative software limit on Y, the Y twin of the previous type, validated against
        /// SoftwareLimitNegativeY.
        /// </summary>
        public class TypePositionSoftwareLimitNegativeLimitedYT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Forwards name and factory and sets the save default.
            /// </summary>
            public TypePositionSoftwareLimitNegativeLimitedYT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Same flag as its X twin.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypePositionSoftwareLimitNegativeLimitedYT(TypePositionSoftwareLimitNegativeLimitedYT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionSoftwareLimitNegativeLimitedYT(TypePositionSoftwareLimitNegativeLimitedYT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialization before the validator.
                base.DoInit(calcFactory);

                // Inclusive range check on SoftwareLimitNegativeY.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeY.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));

            }

        }

        #endregion

        #region Type TypePositionSoftwareLimitPositiveLimitedXT

        /// <summary>
        /// Positive software limit on X, bounded by SoftwareLimitPositiveX. It is independent of
        /// the negative X type apart from sharing the construction pattern.
        /// </summary>
        public class TypePositionSoftwareLimitPositiveLimitedXT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Forwards name and factory, then enables the save default.
            /// </summary>
            public TypePositionSoftwareLimitPositiveLimitedXT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Save default for the positive X software limit.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypePositionSoftwareLimitPositiveLimitedXT(TypePositionSoftwareLimitPositiveLimitedXT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionSoftwareLimitPositiveLimitedXT(TypePositionSoftwareLimitPositiveLimitedXT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // TypePositionT initialization precedes the range check.
                base.DoInit(calcFactory);

                // Inclusive check: with bounds 0 and 500, 500 passes and 500.01 fails.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveX.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        /// <summary>
        /// Positive software limit on Y, validated against SoftwareLimitPositiveY.
        /// </summary>
        public class TypePositionSoftwareLimitPositiveLimitedYT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Same constructor pattern as the other software limit types.
            /// </summary>
            public TypePositionSoftwareLimitPositiveLimitedYT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Save default, matching the X positive limit.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypePositionSoftwareLimitPositiveLimitedYT(TypePositionSoftwareLimitPositiveLimitedYT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionSoftwareLimitPositiveLimitedYT(TypePositionSoftwareLimitPositiveLimitedYT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialization first.
                base.DoInit(calcFactory);

                // Range check against SoftwareLimitPositiveY Minimum and Maximum.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveY.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));

            }

        }

        #endregion

        #region Type TypePositionAbsoluteXLimitedT

        /// <summary>
        /// Absolute X position bounded by AbsoluteX. It uses the same pair as the record validator
        /// for parent Type 0x10, but it carries no Type term, so it does not depend on a parent
        /// record.
        /// </summary>
        public class TypePositionAbsoluteXLimitedT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Name and factory go to TypePositionT; the body adds the save flag.
            /// </summary>
            public TypePositionAbsoluteXLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Save default for absolute X positions.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypePositionAbsoluteXLimitedT(TypePositionAbsoluteXLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionAbsoluteXLimitedT(TypePositionAbsoluteXLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialization before the validator.
                base.DoInit(calcFactory);

                // Inclusive AbsoluteX check that depends only on Configuration.Present in its
                // third expression. Changing the AbsoluteX limits also changes what the X record
                // type accepts for Type 0x10.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.AbsoluteX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AbsoluteX.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        #endregion

        #region Type TypePositionAbsoluteYLimitedT

        /// <summary>
        /// Absolute Y position bounded by AbsoluteY, the Y twin of the absolute X type.
        /// </summary>
        public class TypePositionAbsoluteYLimitedT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Same constructor pattern; the save flag is the only extra step.
            /// </summary>
            public TypePositionAbsoluteYLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Save default for absolute Y positions.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypePositionAbsoluteYLimitedT(TypePositionAbsoluteYLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionAbsoluteYLimitedT(TypePositionAbsoluteYLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // TypePositionT initialization first.
                base.DoInit(calcFactory);

                // AbsoluteY range with no parent Type term, in contrast to the Y record type.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.AbsoluteY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AbsoluteY.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region Type TypePositionXManualMoveLimitedT

        /// <summary>
        /// X position for manual moves, bounded by the RelativeX pair. That is the same range the X
        /// record type applies for parent Type 0x11 and 0x12.
        /// </summary>
        public class TypePositionXManualMoveLimitedT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Forwards name and factory, then sets the save default.
            /// </summary>
            public TypePositionXManualMoveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Save default for manual-move X positions.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypePositionXManualMoveLimitedT(TypePositionXManualMoveLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionXManualMoveLimitedT(TypePositionXManualMoveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialization before the manual-move range check.
                base.DoInit(calcFactory);

                // The two manual-move types are the only validators in this file that pass a named
                // key, ErrorProvider_ValidPositionManualMove, as the second argument; every other
                // validator passes an empty string. The range part is an inclusive RelativeX
                // check.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.RelativeX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RelativeX.Maximum}",
                "ErrorProvider_ValidPositionManualMove",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));

            }
        }
        #endregion

        #region Type TypePositionYManualMoveLimitedT

        /// <summary>
        /// Y position for manual moves, bounded by RelativeY and sharing the message key with its X
        /// partner.
        /// </summary>
        public class TypePositionYManualMoveLimitedT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Same constructor pattern as the X manual-move type.
            /// </summary>
            public TypePositionYManualMoveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Save default for manual-move Y positions.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypePositionYManualMoveLimitedT(TypePositionYManualMoveLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionYManualMoveLimitedT(TypePositionYManualMoveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // TypePositionT initialization first.
                base.DoInit(calcFactory);

                // Inclusive RelativeY check. With bounds -100 and 100, a manual target of -100 is
                // accepted and -100.5 is rejected.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.RelativeY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RelativeY.Maximum}",
                "ErrorProvider_ValidPositionManualMove",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }

        }
        #endregion

        #region Type TypeIncrementManualMoveLimitedT
        /// <summary>
        /// Step size for manual moves, held as a TypePositionT value and bounded by the
        /// IncrementManualMove pair.
        /// </summary>
        public class TypeIncrementManualMoveLimitedT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Name-and-factory constructor; construction is left to the base.
            /// </summary>
            public TypeIncrementManualMoveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Save default for the manual-move increment.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypeIncrementManualMoveLimitedT(TypeIncrementManualMoveLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypeIncrementManualMoveLimitedT(TypeIncrementManualMoveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialization before the validator.
                base.DoInit(calcFactory);

                // Inclusive IncrementManualMove check. With Minimum 0, an increment of 0 is
                // accepted, and only values below 0 fail the lower side.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.IncrementManualMove.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.IncrementManualMove.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region Type TypePositionMessagesLimitedT

        /// <summary>
        /// Position value bounded by the Messages pair. The standstill warning and record maximum
        /// distance types below validate against the same Messages pair.
        /// </summary>
        public class TypePositionMessagesLimitedT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Forwards name and factory and sets the save default.
            /// </summary>
            public TypePositionMessagesLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Save default, as for every TypePositionT subclass here.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypePositionMessagesLimitedT(TypePositionMessagesLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionMessagesLimitedT(TypePositionMessagesLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // TypePositionT initialization first.
                base.DoInit(calcFactory);

                // Inclusive Messages range. Editing the Messages limits also changes what the
                // standstill warning and record maximum distance types accept.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.Messages.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Messages.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        #endregion

        #region Type TypePositionTraceLimitedT
        /// <summary>
        /// Position value bounded by the Trace limit pair.
        /// </summary>
        public class TypePositionTraceLimitedT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Same constructor pattern; only the save flag is added.
            /// </summary>
            public TypePositionTraceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Save default for trace position values.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypePositionTraceLimitedT(TypePositionTraceLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionTraceLimitedT(TypePositionTraceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialization before the validator.
                base.DoInit(calcFactory);

                // Inclusive check against Trace Minimum and Maximum.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Trace.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }

        }
        #endregion

        #region Type TypePositionStandstillWarningLimitedT
        /// <summary>
        /// Standstill warning position, validated against the Messages pair rather than a pair of
        /// its own.
        /// </summary>
        public class TypePositionStandstillWarningLimitedT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Forwards name and factory, then enables the save default.
            /// </summary>
            public TypePositionStandstillWarningLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Save default for standstill warning values.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypePositionStandstillWarningLimitedT(TypePositionStandstillWarningLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionStandstillWarningLimitedT(TypePositionStandstillWarningLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // TypePositionT initialization first.
                base.DoInit(calcFactory);

                // Same expression text as the Messages type's validator, so both accept the same
                // interval.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.Messages.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Messages.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));

            }

        }
        #endregion

        #region Type TypePositionFollowingErrorLimitedT

        /// <summary>
        /// Following error value, handled as a position and bounded by the FollowingError pair.
        /// </summary>
        public class TypePositionFollowingErrorLimitedT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Name-and-factory constructor with the usual save flag.
            /// </summary>
            public TypePositionFollowingErrorLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Save default for following error values.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypePositionFollowingErrorLimitedT(TypePositionFollowingErrorLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionFollowingErrorLimitedT(TypePositionFollowingErrorLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialization before the range check.
                base.DoInit(calcFactory);

                // Inclusive FollowingError check. A value equal to Maximum still passes, and
                // anything above it fails.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.FollowingError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.FollowingError.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present", true, calcFactory));

            }

        }
        #endregion

        #region Type TypePositionRecordMaximumDistanceLimitedT

        /// <summary>
        /// Maximum distance inside a record, bounded by the Messages pair. Its third expression
        /// also references {parent.parent.Visible}, two levels up from this variable.
        /// </summary>
        public class TypePositionRecordMaximumDistanceLimitedT : EXCMVarsT.TypePositionT
        {
            /// <summary>
            /// Same constructor pattern as the other position types.
            /// </summary>
            public TypePositionRecordMaximumDistanceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // Save default for record maximum distances.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypePositionRecordMaximumDistanceLimitedT(TypePositionRecordMaximumDistanceLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypePositionRecordMaximumDistanceLimitedT(TypePositionRecordMaximumDistanceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // TypePositionT initialization first.
                base.DoInit(calcFactory);

                // The range part equals the Messages validator's. The third expression ANDs
                // Configuration.Present with the Visible value of the grandparent, so it is true
                // only when both are true; this variable therefore has to sit two levels below an
                // object that exposes Visible.
                AddValidator(new Validator(
                "{this} >= {CmmoBase.Runtime.Limits.Position.Messages.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Messages.Maximum}",
                "",
                "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible}", true, calcFactory));
            }
        }
        #endregion

        #region Type TypeWorkingStrokeT

        /// <summary>
        /// Plain DoubleVar rather than a TypePositionT. It has no DoInit override, so it gets no
        /// range validator and no expression, and its value is whatever is assigned to it.
        /// </summary>
        public class TypeWorkingStrokeT : DoubleVar
        {
            /// <summary>
            /// Only the name is passed to the DoubleVar constructor; the save default is then
            /// enabled as for the position types.
            /// </summary>
            public TypeWorkingStrokeT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Save default for the working stroke value.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypeWorkingStrokeT(TypeWorkingStrokeT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypeWorkingStrokeT(TypeWorkingStrokeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        #endregion

        #region Type TypeKmCountXT

        /// <summary>
        /// DoubleVar whose value comes from an expression over the X device counter instead of from
        /// a validator-checked entry.
        /// </summary>
        public class TypeKmCountXT : DoubleVar
        {
            /// <summary>
            /// Only the name reaches DoubleVar; the expression is attached later in DoInit.
            /// </summary>
            public TypeKmCountXT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Save default for the X counter value.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypeKmCountXT(TypeKmCountXT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypeKmCountXT(TypeKmCountXT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // DoubleVar initialization runs before the expression is attached.
                base.DoInit(calcFactory);

                AddExpression("ToDouble({CmmoBase.Device.Data.KmCounterXDevice}) * 0.0001", calcFactory);
            }
        }
        #endregion

        #region Type TypeKmCountYT

        /// <summary>
        /// Y twin of the X counter type, reading KmCounterYDevice.
        /// </summary>
        public class TypeKmCountYT : DoubleVar
        {
            /// <summary>
            /// Same construction as the X counter type: name only, then the save flag.
            /// </summary>
            public TypeKmCountYT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Save default for the Y counter value.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypeKmCountYT(TypeKmCountYT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypeKmCountYT(TypeKmCountYT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Alternative initialization
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialization before the expression.
                base.DoInit(calcFactory);

                // Same scaling as the X counter: a raw count of 5000 becomes 0.5.
                AddExpression("ToDouble({CmmoBase.Device.Data.KmCounterYDevice}) * 0.0001", calcFactory);
            }
        }
        #endregion

        #region Type TypeVelocityT

        /// <summary>
        /// DoubleVar with no DoInit override, like the working stroke type, so it carries no
        /// validator or expression of its own.
        /// </summary>
        public class TypeVelocityT : DoubleVar
        {
            /// <summary>
            /// Passes only the name to DoubleVar and enables the save default.
            /// </summary>
            public TypeVelocityT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Save default for velocity values.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. 
            /// </summary>
            /// <param name="source"></param>
            public TypeVelocityT(TypeVelocityT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor for internal use (recommended).
            /// </summary>
            /// <param name="source"> </param>
            /// <param name="beginInit"> </param>
            /// <param name="excludeExpressions"></param>
            protected TypeVelocityT(TypeVelocityT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        #endregion
    }
}
