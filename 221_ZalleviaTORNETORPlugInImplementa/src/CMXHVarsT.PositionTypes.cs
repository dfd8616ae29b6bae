/*
 * Defines nested variable types of CMXHVarsT: an integer variable that exposes its value as
 * ErrorManagementSortingOptionsEnum, and a family of double position variables built on
 * TypePositionT. Each TypePositionT subclass sets DefaultSaveData in its constructor. Most
 * subclasses also override DoInit, calling the base DoInit and then registering one or two
 * Validator objects whose expression keeps {this} between a Minimum and a Maximum read from a
 * CmmoBase.Runtime.Limits.Position path. The subclasses differ only in the limit path, the second
 * expression and the string argument they pass, so one range can be changed in one DoInit without
 * touching the others.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TornetorProjectGenerator.Contracts;


namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
    {
		
		
		
		public partial class ErrorManagementSortingOptionsT : IntVar
        {           
            /// <summary>
            /// Copy constructor that takes the base's beginInit and excludeExpressions options. It
            /// forwards all three arguments unchanged to IntVar and adds no state of its own.
            /// </summary>
            protected ErrorManagementSortingOptionsT(ErrorManagementSortingOptionsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Typed view of the integer stored by IntVar. The getter is a plain C# cast, so a
            /// stored number with no matching enum member still comes back as an enum value and
            /// throws no exception. The setter stores the enum's underlying int.
            /// </summary>
            public ErrorManagementSortingOptionsEnum Value
            {
                get { return (ErrorManagementSortingOptionsEnum)base.Value;  }
                set { base.Value = (int)value; }
            }

            /// <summary>
            /// Raw integer access to the same storage that Value reads. Both properties go through
            /// base.Value, so they always agree. For example, setting IntValue to 2 makes Value
            /// return (ErrorManagementSortingOptionsEnum)2, even if no member has that number.
            /// </summary>
            public int IntValue
            {
                get { return base.Value; }
                set { base.Value = value; }
            }
        }

        #region TypePositionT

        /// <summary>
        /// Common base for every position variable below: a DoubleVar that is saved by default. It
        /// registers no validator itself, and subclasses attach their range checks in DoInit after
        /// calling the base DoInit.
        /// </summary>
        public class TypePositionT : DoubleVar
        {
            /// <summary>
            /// Passes only the name to DoubleVar and then sets DefaultSaveData to true, so every
            /// position type starts with that flag on.
            /// </summary>
            public TypePositionT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor. Copying the value and settings is left entirely to DoubleVar.
            /// </summary>
            public TypePositionT(TypePositionT source)
                : base(source)
            { }

            /// <summary>
            /// Protected copy constructor that takes the beginInit and excludeExpressions flags and
            /// forwards them unchanged to DoubleVar.
            /// </summary>
            protected TypePositionT(TypePositionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

        }

        #endregion


        #region TypeWorkspaceXLimitedT

        /// <summary>
        /// Position bounded by the Technical limits. TypeWorkspaceYLimitedT,
        /// TypePositionXTechnicalLimitedT and TypePositionYTechnicalLimitedT read the same two
        /// paths, so changing those limit values changes the accepted range of all four types.
        /// </summary>
        public class TypeWorkspaceXLimitedT : TypePositionT
        {
            public TypeWorkspaceXLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeWorkspaceXLimitedT(TypeWorkspaceXLimitedT source)
                : base(source)
            { }

            protected TypeWorkspaceXLimitedT(TypeWorkspaceXLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Runs the base DoInit first and only then appends this type's validator, so anything
            /// the base registers stays ahead of it.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The range is inclusive at both ends. With a Technical Minimum of -500 and
                // Maximum of 500, the values -500 and 500 both satisfy the expression while 500.1
                // does not. If Minimum were larger than Maximum, no value could satisfy it. The
                // second expression names CmmoBase.Runtime.Configuration.Present.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypeWorkspaceYLimitedT

        /// <summary>
        /// Y counterpart of TypeWorkspaceXLimitedT. It reads the identical Technical Minimum and
        /// Maximum paths, so X and Y share one range rather than having separate axis limits.
        /// </summary>
        public class TypeWorkspaceYLimitedT : TypePositionT
        {
            public TypeWorkspaceYLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeWorkspaceYLimitedT(TypeWorkspaceYLimitedT source)
                : base(source)
            { }

            protected TypeWorkspaceYLimitedT(TypeWorkspaceYLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Same order as the X type: base initialization first, then the range validator.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Identical expression text to the X workspace type. A change to the Technical
                // range here should usually be mirrored in the other Technical-limit types.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypeWorkspaceXWizardLimitedT

        /// <summary>
        /// Position bounded by the WorkspaceXWizard limits. Unlike the Technical-limit types, its
        /// validator's second expression is CmmoBase.Plugin.ConfigurationWizard.Axis.Size&gt;0
        /// instead of CmmoBase.Runtime.Configuration.Present.
        /// </summary>
        public class TypeWorkspaceXWizardLimitedT : TypePositionT
        {
            public TypeWorkspaceXWizardLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeWorkspaceXWizardLimitedT(TypeWorkspaceXWizardLimitedT source)
                : base(source)
            { }

            protected TypeWorkspaceXWizardLimitedT(TypeWorkspaceXWizardLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Calls the base DoInit before adding the wizard range check.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Inclusive check against the WorkspaceXWizard range. For example, with limits 0
                // and 1200, the values 0 and 1200 pass and -0.1 fails.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.WorkspaceXWizard.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.WorkspaceXWizard.Maximum}", "",
                    "CmmoBase.Plugin.ConfigurationWizard.Axis.Size>0", true, calcFactory));
            }
        }

        #endregion

        #region TypeWorkspaceYWizardLimitedT

        /// <summary>
        /// Y counterpart of the X wizard type. It uses its own WorkspaceYWizard Minimum and Maximum
        /// and the same Axis.Size&gt;0 second expression.
        /// </summary>
        public class TypeWorkspaceYWizardLimitedT : TypePositionT
        {
            public TypeWorkspaceYWizardLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeWorkspaceYWizardLimitedT(TypeWorkspaceYWizardLimitedT source)
                : base(source)
            { }

            protected TypeWorkspaceYWizardLimitedT(TypeWorkspaceYWizardLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Base initialization first, then the Y wizard range validator.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.WorkspaceYWizard.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.WorkspaceYWizard.Maximum}", "",
                    "CmmoBase.Plugin.ConfigurationWizard.Axis.Size>0", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionXTechnicalLimitedT

        /// <summary>
        /// X position checked against the shared Technical range, with
        /// CmmoBase.Runtime.Configuration.Present as the second expression.
        /// </summary>
        public class TypePositionXTechnicalLimitedT : TypePositionT
        {
            public TypePositionXTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionXTechnicalLimitedT(TypePositionXTechnicalLimitedT source)
                : base(source)
            { }

            protected TypePositionXTechnicalLimitedT(TypePositionXTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// The base DoInit runs before the validator is appended.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypeProjectZeroPointLimitedXT

        /// <summary>
        /// Project zero point on X, bounded by its own ProjectZeroPointX limits instead of the
        /// shared Technical range.
        /// </summary>
        public class TypeProjectZeroPointLimitedXT : TypePositionT
        {
            public TypeProjectZeroPointLimitedXT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeProjectZeroPointLimitedXT(TypeProjectZeroPointLimitedXT source)
                : base(source)
            { }

            protected TypeProjectZeroPointLimitedXT(TypeProjectZeroPointLimitedXT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Base initialization first, then the ProjectZeroPointX range validator.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.ProjectZeroPointX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.ProjectZeroPointX.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypeProjectZeroPointLimitedYT

        /// <summary>
        /// Y counterpart of the project zero point type, reading the ProjectZeroPointY limits.
        /// </summary>
        public class TypeProjectZeroPointLimitedYT : TypePositionT
        {
            public TypeProjectZeroPointLimitedYT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeProjectZeroPointLimitedYT(TypeProjectZeroPointLimitedYT source)
                : base(source)
            { }

            protected TypeProjectZeroPointLimitedYT(TypeProjectZeroPointLimitedYT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Same structure as the X zero-point type, with the Y limit paths.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.ProjectZeroPointY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.ProjectZeroPointY.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionYTechnicalLimitedT

        /// <summary>
        /// Y position checked against the same Technical range used by the X technical and both
        /// workspace types.
        /// </summary>
        public class TypePositionYTechnicalLimitedT : TypePositionT
        {
            public TypePositionYTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionYTechnicalLimitedT(TypePositionYTechnicalLimitedT source)
                : base(source)
            { }

            protected TypePositionYTechnicalLimitedT(TypePositionYTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// The base DoInit runs before the Technical range validator is appended.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionXRecordLimitedT

        /// <summary>
        /// Record X position with two validators. Their second expressions compare {parent.Type}
        /// with different values, so the range that applies depends on the parent's Type: AbsoluteX
        /// for 0x10, RelativeX for 0x11 or 0x12. No Type value appears in both expressions, and any
        /// other Type matches neither.
        /// </summary>
        public class TypePositionXRecordLimitedT : TypePositionT
        {
            public TypePositionXRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionXRecordLimitedT(TypePositionXRecordLimitedT source)
                : base(source)
            { }

            protected TypePositionXRecordLimitedT(TypePositionXRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Both validators are added after the base DoInit. The order between them is absolute
            /// first, then relative.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Absolute range paired with {parent.Type} == 0x10 and Configuration.Present in
                // the second expression. These are the same AbsoluteX limits that
                // TypePositionAbsoluteXLimitedT uses.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.AbsoluteX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AbsoluteX.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present & ({parent.Type} == 0x10)", true, calcFactory));
                // Relative range paired with Type 0x11 or 0x12. These are the same RelativeX
                // limits that TypePositionXManualMoveLimitedT uses. A Type of 0x12 is matched by
                // this expression and not by the first.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.RelativeX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RelativeX.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present & (({parent.Type} == 0x11) | ({parent.Type} == 0x12 ))", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionYRecordLimitedT

        /// <summary>
        /// Y counterpart of the record X type. It has the same pair of parent.Type tests and uses
        /// the AbsoluteY and RelativeY limits.
        /// </summary>
        public class TypePositionYRecordLimitedT : TypePositionT
        {
            public TypePositionYRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionYRecordLimitedT(TypePositionYRecordLimitedT source)
                : base(source)
            { }

            protected TypePositionYRecordLimitedT(TypePositionYRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// The base DoInit runs first, then the absolute validator, then the relative one, in
            /// the same order as the X record type.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The AbsoluteY range is tied to parent Type 0x10.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.AbsoluteY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AbsoluteY.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present & ({parent.Type} == 0x10)", true, calcFactory));
                // The RelativeY range is tied to parent Type 0x11 or 0x12.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.RelativeY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RelativeY.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present & (({parent.Type} == 0x11) | ({parent.Type} == 0x12 ))", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionAxisZeroPointLimitedT

        /// <summary>
        /// Axis zero point position bounded by its own AxisZeroPoint limits, shared by X and Y
        /// because only one type exists for it.
        /// </summary>
        public class TypePositionAxisZeroPointLimitedT : TypePositionT
        {
            public TypePositionAxisZeroPointLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionAxisZeroPointLimitedT(TypePositionAxisZeroPointLimitedT source)
                : base(source)
            { }

            protected TypePositionAxisZeroPointLimitedT(TypePositionAxisZeroPointLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Base initialization first, then the AxisZeroPoint range validator.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionSoftwareLimitNegativeLimitedXT

        /// <summary>
        /// Negative software limit on X. Its value must lie inside the SoftwareLimitNegativeX
        /// range, which is separate from the positive-limit range.
        /// </summary>
        public class TypePositionSoftwareLimitNegativeLimitedXT : TypePositionT
        {
            public TypePositionSoftwareLimitNegativeLimitedXT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionSoftwareLimitNegativeLimitedXT(TypePositionSoftwareLimitNegativeLimitedXT source)
                : base(source)
            { }

            protected TypePositionSoftwareLimitNegativeLimitedXT(TypePositionSoftwareLimitNegativeLimitedXT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// The base DoInit runs before the validator is added.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Only the variable's own value is compared with the SoftwareLimitNegativeX
                // bounds. The expression does not relate it to the positive limit variable.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeX.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionSoftwareLimitNegativeLimitedYT

        /// <summary>
        /// Negative software limit on Y, with its own SoftwareLimitNegativeY range.
        /// </summary>
        public class TypePositionSoftwareLimitNegativeLimitedYT : TypePositionT
        {
            public TypePositionSoftwareLimitNegativeLimitedYT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionSoftwareLimitNegativeLimitedYT(TypePositionSoftwareLimitNegativeLimitedYT source)
                : base(source)
            { }

            protected TypePositionSoftwareLimitNegativeLimitedYT(TypePositionSoftwareLimitNegativeLimitedYT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Same sequence as the X negative limit: base first, then the range check.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeY.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionSoftwareLimitPositiveLimitedXT

        /// <summary>
        /// Positive software limit on X, bounded by SoftwareLimitPositiveX.
        /// </summary>
        public class TypePositionSoftwareLimitPositiveLimitedXT : TypePositionT
        {
            public TypePositionSoftwareLimitPositiveLimitedXT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionSoftwareLimitPositiveLimitedXT(TypePositionSoftwareLimitPositiveLimitedXT source)
                : base(source)
            { }

            protected TypePositionSoftwareLimitPositiveLimitedXT(TypePositionSoftwareLimitPositiveLimitedXT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Base initialization first, then the SoftwareLimitPositiveX range validator.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // As with the negative limit, the value is checked only against its own bounds and
                // is not compared with any other variable.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveX.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionSoftwareLimitPositiveLimitedYT

        /// <summary>
        /// Positive software limit on Y, bounded by SoftwareLimitPositiveY.
        /// </summary>
        public class TypePositionSoftwareLimitPositiveLimitedYT : TypePositionT
        {
            public TypePositionSoftwareLimitPositiveLimitedYT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionSoftwareLimitPositiveLimitedYT(TypePositionSoftwareLimitPositiveLimitedYT source)
                : base(source)
            { }

            protected TypePositionSoftwareLimitPositiveLimitedYT(TypePositionSoftwareLimitPositiveLimitedYT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// The base DoInit runs before the validator is appended.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveY.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionAbsoluteXLimitedT

        /// <summary>
        /// Absolute X position checked against the AbsoluteX range with no parent.Type term, unlike
        /// the record X type. The range applies regardless of the parent's Type.
        /// </summary>
        public class TypePositionAbsoluteXLimitedT : TypePositionT
        {
            public TypePositionAbsoluteXLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionAbsoluteXLimitedT(TypePositionAbsoluteXLimitedT source)
                : base(source)
            { }

            protected TypePositionAbsoluteXLimitedT(TypePositionAbsoluteXLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Base initialization first, then the AbsoluteX range validator.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.AbsoluteX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AbsoluteX.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionAbsoluteYLimitedT

        /// <summary>
        /// Absolute Y position checked against AbsoluteY, also without a parent.Type term.
        /// </summary>
        public class TypePositionAbsoluteYLimitedT : TypePositionT
        {
            public TypePositionAbsoluteYLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionAbsoluteYLimitedT(TypePositionAbsoluteYLimitedT source)
                : base(source)
            { }

            protected TypePositionAbsoluteYLimitedT(TypePositionAbsoluteYLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Same order as the other types: base DoInit, then the range check.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.AbsoluteY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AbsoluteY.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionXManualMoveLimitedT

        /// <summary>
        /// Manual-move X target checked against the RelativeX range. Together with the Y
        /// manual-move type, it is the only type here that passes
        /// ErrorProvider_ValidPositionManualMove instead of an empty string as the validator's
        /// second argument.
        /// </summary>
        public class TypePositionXManualMoveLimitedT : TypePositionT
        {
            public TypePositionXManualMoveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionXManualMoveLimitedT(TypePositionXManualMoveLimitedT source)
                : base(source)
            { }

            protected TypePositionXManualMoveLimitedT(TypePositionXManualMoveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// The base DoInit runs before the validator is added.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // With RelativeX limits of -100 and 100, a target of 100 passes and 101 fails.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.RelativeX.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RelativeX.Maximum}", "ErrorProvider_ValidPositionManualMove",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionYManualMoveLimitedT

        /// <summary>
        /// Y counterpart of the manual-move X type, using RelativeY limits and the same
        /// ErrorProvider_ValidPositionManualMove string.
        /// </summary>
        public class TypePositionYManualMoveLimitedT : TypePositionT
        {
            public TypePositionYManualMoveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionYManualMoveLimitedT(TypePositionYManualMoveLimitedT source)
                : base(source)
            { }

            protected TypePositionYManualMoveLimitedT(TypePositionYManualMoveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Base initialization first, then the RelativeY range validator.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.RelativeY.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RelativeY.Maximum}", "ErrorProvider_ValidPositionManualMove",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypeIncrementManualMoveLimitedT

        /// <summary>
        /// Manual-move increment, bounded by its own IncrementManualMove limits rather than the
        /// relative position range used by the manual-move position types.
        /// </summary>
        public class TypeIncrementManualMoveLimitedT : TypePositionT
        {
            public TypeIncrementManualMoveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeIncrementManualMoveLimitedT(TypeIncrementManualMoveLimitedT source)
                : base(source)
            { }

            protected TypeIncrementManualMoveLimitedT(TypeIncrementManualMoveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// The base DoInit runs before the increment range validator is added.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.IncrementManualMove.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.IncrementManualMove.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionMessagesLimitedT

        /// <summary>
        /// Position value bounded by the Messages limits. TypePositionStandstillWarningLimitedT
        /// reads the same two paths, so both types accept the same range.
        /// </summary>
        public class TypePositionMessagesLimitedT : TypePositionT
        {
            public TypePositionMessagesLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionMessagesLimitedT(TypePositionMessagesLimitedT source)
                : base(source)
            { }

            protected TypePositionMessagesLimitedT(TypePositionMessagesLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Base initialization first, then the Messages range validator.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Messages.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Messages.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionTraceLimitedT

        /// <summary>
        /// Position value bounded by its own Trace limits.
        /// </summary>
        public class TypePositionTraceLimitedT : TypePositionT
        {
            public TypePositionTraceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionTraceLimitedT(TypePositionTraceLimitedT source)
                : base(source)
            { }

            protected TypePositionTraceLimitedT(TypePositionTraceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// The base DoInit runs before the Trace range check is appended.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Trace.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionStandstillWarningLimitedT

        /// <summary>
        /// Standstill warning position checked against the Messages limits, not a limit group of
        /// its own. A change to the Messages range therefore also changes what this type accepts.
        /// </summary>
        public class TypePositionStandstillWarningLimitedT : TypePositionT
        {
            public TypePositionStandstillWarningLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionStandstillWarningLimitedT(TypePositionStandstillWarningLimitedT source)
                : base(source)
            { }

            protected TypePositionStandstillWarningLimitedT(TypePositionStandstillWarningLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Same sequence as the other types: base DoInit first, then the Messages range
            /// validator.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Messages.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Messages.Maximum}", "",
                    "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        #endregion

        #region TypePositionFollowingErrorLimitedT

        public partial class TypePositionFollowingErrorLimitedT : TypePositionT
        {
            /// <summary>
            /// Only constructors appear in this declaration. This type adds no DoInit override or
            /// validator here and sets DefaultSaveData like every other position type.
            /// </summary>
            public TypePositionFollowingErrorLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor that leaves copying to TypePositionT and DoubleVar.
            /// </summary>
            public TypePositionFollowingErrorLimitedT(TypePositionFollowingErrorLimitedT source)
                : base(source)
            { }
        }
        #endregion
    }
}
