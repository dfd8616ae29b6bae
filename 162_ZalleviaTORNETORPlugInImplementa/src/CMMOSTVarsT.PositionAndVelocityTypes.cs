namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    /// <summary>
    /// Class CMMOSTVarsT.
    /// </summary>
    public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
    {
        #region CMMOSTVarsT sub classes

        /// <summary>
        /// Axis zero point type
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionT" />
        public partial class TypePositionAxisZeroPointLimitedT : TypePositionT
        {
            #region Construction and Initializing

            /// <summary>
            /// Protected constructor.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
            /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
            protected TypePositionAxisZeroPointLimitedT(TypePositionAxisZeroPointLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base post-init runs before the range validator is added. That keeps the base
                // type's setup, and this type only adds its check on top. Every DoInit in this
                // file follows the same order.
                base.DoInit(calcFactory);

                // AxisZeroPoint bounds, inclusive at both ends. The check runs only while
                // DeactivateValidator is false and Runtime.Configuration.Present is true. If
                // either condition fails, any value passes this validator.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypePositionSoftwareLimitNegative Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Operation.SoftwareLimits.Negative"
        // Internal type name: "pos_setA_p", External type name: C_0_50_pos_setA_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionT" />
        public class TypePositionSoftwareLimitNegativeLimitedT : TypePositionT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionSoftwareLimitNegativeLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypePositionSoftwareLimitNegativeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypePositionSoftwareLimitNegativeLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypePositionSoftwareLimitNegativeLimitedT(TypePositionSoftwareLimitNegativeLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionSoftwareLimitNegativeLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypePositionSoftwareLimitNegativeLimitedT(TypePositionSoftwareLimitNegativeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base post-init must run before AddValidator. Dropping this call would skip
                // TypePositionT's initialization, leaving only the range check.
                base.DoInit(calcFactory);

                // The negative software limit is checked only against its own
                // SoftwareLimitNegative range. This validator does not compare it with the
                // positive software limit.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegative.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypePositionSoftwareLimitPositive Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Operation.SoftwareLimits.Positive"
        // Internal type name: "pos_setB_p", External type name: C_0_50_pos_setB_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionT" />
        public class TypePositionSoftwareLimitPositiveLimitedT : TypePositionT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionSoftwareLimitPositiveLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypePositionSoftwareLimitPositiveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypePositionSoftwareLimitPositiveLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypePositionSoftwareLimitPositiveLimitedT(TypePositionSoftwareLimitPositiveLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionSoftwareLimitPositiveLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypePositionSoftwareLimitPositiveLimitedT(TypePositionSoftwareLimitPositiveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Checked against the SoftwareLimitPositive bounds only. As with the negative
                // limit, no relation between the two software limits is tested here.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositive.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositive.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypePositionAbsoluteLimited Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Operation.Positions[1-n]"
        // Internal type name: "pos_act_p", External type name: C_0_50_pos_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionT" />
        public class TypePositionAbsoluteLimitedT : TypePositionT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionAbsoluteLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypePositionAbsoluteLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypePositionAbsoluteLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypePositionAbsoluteLimitedT(TypePositionAbsoluteLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionAbsoluteLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypePositionAbsoluteLimitedT(TypePositionAbsoluteLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Bounds are Position.Absolute Minimum and Maximum, both inclusive. Example: with
                // limits -50 and 250, entries -50 and 250 pass and 250.1 is flagged. No condition
                // beyond the common guard applies.
                this.AddValidator(new Validator(
                   "{this} >= {CmmoBase.Runtime.Limits.Position.Absolute.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Absolute.Maximum}",
                    string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // Position Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Operation.Motions[1-16]"
        // Internal type name: "pos_man_p", External type name: C_0_50_pos_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionT" />
        public class TypePositionManualMoveLimitedT : TypePositionT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionManualMoveLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypePositionManualMoveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypePositionManualMoveLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypePositionManualMoveLimitedT(TypePositionManualMoveLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionManualMoveLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypePositionManualMoveLimitedT(TypePositionManualMoveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // This is the only validator in the file that passes a message key,
                // ErrorProvider_ValidPositionManualMove; all others pass an empty string. The
                // bounds are Position.Relative, not Position.Absolute, so a value that is valid as
                // an absolute position can still be flagged here.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Position.Relative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Relative.Maximum}",
                     "ErrorProvider_ValidPositionManualMove", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypePosition Class to cover restrictions:
        // Internal type name: "trc_win_p", External type name: C_0_50_pos_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionT" />
        public class TypePositionTraceLimitedT : TypePositionT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionTraceLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypePositionTraceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypePositionTraceLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypePositionTraceLimitedT(TypePositionTraceLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionTraceLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypePositionTraceLimitedT(TypePositionTraceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Position.Trace bounds, inclusive at both ends. Only the common guard applies, so
                // the check holds regardless of any record's visibility or type.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Position.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Trace.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypePositionMessagesVelocityZero Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Operation.Messages.Velocity.Range.Zero"
        // Internal type name: "pos_messages_p", External type name: C_0_50_pos_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionT" />
        public class TypePositionMessagesVelocityZeroLimitedT : TypePositionT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionMessagesVelocityZeroLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypePositionMessagesVelocityZeroLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypePositionMessagesVelocityZeroLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypePositionMessagesVelocityZeroLimitedT(TypePositionMessagesVelocityZeroLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionMessagesVelocityZeroLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypePositionMessagesVelocityZeroLimitedT(TypePositionMessagesVelocityZeroLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // The Position.Messages limits are shared with
                // TypePositionMessagesMotionCompleteLimitedT. Only this type also drops the check
                // when ControlProfile equals 1, so under that profile the same value can be
                // flagged for the motion-complete window yet accepted here.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Position.Messages.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Messages.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.ApplicationData.ControlProfile} != 1)", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypePositionMessagesMotionComplete Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Operation.Messages.Position.Range.Completed"
        // Internal type name: "pos_win_p", External type name: C_0_50_pos_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionT" />
        public class TypePositionMessagesMotionCompleteLimitedT : TypePositionT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionMessagesMotionCompleteLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypePositionMessagesMotionCompleteLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypePositionMessagesMotionCompleteLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypePositionMessagesMotionCompleteLimitedT(TypePositionMessagesMotionCompleteLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionMessagesMotionCompleteLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypePositionMessagesMotionCompleteLimitedT(TypePositionMessagesMotionCompleteLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Bounds are the Position.Messages pair that
                // TypePositionMessagesVelocityZeroLimitedT also uses, but without the
                // ControlProfile test. This check stays active for every profile.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Position.Messages.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Messages.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypePositionFollowingErrorLimited Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Operation.Position.Controller.FollowingError.Window"
        // Internal type name: "pos_wthdw_p", External type name: C_0_50_pos_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionT" />
        public class TypePositionFollowingErrorLimitedT : TypePositionT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionFollowingErrorLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypePositionFollowingErrorLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypePositionFollowingErrorLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypePositionFollowingErrorLimitedT(TypePositionFollowingErrorLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionFollowingErrorLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypePositionFollowingErrorLimitedT(TypePositionFollowingErrorLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Range is Position.FollowingError Minimum to Maximum, both ends inclusive;
                // TypePositionMaximumOffsetLimitedT reads the same pair. Example: with limits 0
                // and 10, entries 0 and 10 pass while 10.01 is flagged.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Position.FollowingError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.FollowingError.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypePositionMaximumOffsetLimited Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Operation.Operating.MaximumOffset"
        // Internal type name: "pos_wthdw_p", External type name: C_0_50_pos_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionT" />
        public class TypePositionMaximumOffsetLimitedT : TypePositionT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionMaximumOffsetLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypePositionMaximumOffsetLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypePositionMaximumOffsetLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypePositionMaximumOffsetLimitedT(TypePositionMaximumOffsetLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionMaximumOffsetLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypePositionMaximumOffsetLimitedT(TypePositionMaximumOffsetLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // The bounds are the Position.FollowingError limits, the same pair
                // TypePositionFollowingErrorLimitedT checks, so changing either limit changes both
                // types. Unlike that type, this check is also dropped while ControlProfile equals
                // 1.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Position.FollowingError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.FollowingError.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.ApplicationData.ControlProfile} != 1)", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypePositionDefaultRecordMaximumDistanceLimited Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Operation.Motions.RecordPara.RecordMaximumDistance"
        // Internal type name: "pos_wthdw_p", External type name: C_0_50_pos_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionT" />
        public class TypeDefaultRecordMaximumDistanceLimitedT : TypePositionT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeDefaultRecordMaximumDistanceLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeDefaultRecordMaximumDistanceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypeDefaultRecordMaximumDistanceLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeDefaultRecordMaximumDistanceLimitedT(TypeDefaultRecordMaximumDistanceLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeDefaultRecordMaximumDistanceLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypeDefaultRecordMaximumDistanceLimitedT(TypeDefaultRecordMaximumDistanceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Same RecordMaximumDistance bounds as TypePositionRecordMaximumDistanceLimitedT,
                // but the guard adds only the grandparent's Visible flag and no Type test. The
                // check therefore applies whenever that node is visible, whatever its Type.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Position.RecordMaximumDistance.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RecordMaximumDistance.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible}", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypePositionRecordMaximumDistanceLimited Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Operation.Motions.RecordPara.RecordMaximumDistance"
        // Internal type name: "pos_wthdw_p", External type name: C_0_50_pos_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypePositionT" />
        public class TypePositionRecordMaximumDistanceLimitedT : TypePositionT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionRecordMaximumDistanceLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypePositionRecordMaximumDistanceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypePositionRecordMaximumDistanceLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypePositionRecordMaximumDistanceLimitedT(TypePositionRecordMaximumDistanceLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypePositionRecordMaximumDistanceLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypePositionRecordMaximumDistanceLimitedT(TypePositionRecordMaximumDistanceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // The guard adds two terms beyond the shared ones: the grandparent's Visible flag,
                // and its Type compared with 0x20 and with 0x30. The parent.parent path ties the
                // check to this variable sitting exactly two levels below that node. Nesting it at
                // another depth makes the path read a different node. The bounds are the
                // RecordMaximumDistance pair that TypeDefaultRecordMaximumDistanceLimitedT also
                // uses, so changing those runtime limits affects both types.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Position.RecordMaximumDistance.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RecordMaximumDistance.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible} & (({parent.parent.Type} == 0x20) | ({parent.parent.Type} == 0x30))", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        /// Working stroke type
        /// </summary>
        /// <seealso cref="Zallevia.EditorSDK.Data.DoubleVar" />
        public class TypeWorkingStrokeT : DoubleVar
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeWorkingStrokeT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeWorkingStrokeT(string name, VariantFactory varFactory)
                : base(name)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypeWorkingStrokeT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeWorkingStrokeT(TypeWorkingStrokeT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeWorkingStrokeT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypeWorkingStrokeT(TypeWorkingStrokeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        /// Velocity type
        /// </summary>
        /// <seealso cref="Zallevia.EditorSDK.Data.DoubleVar" />
        public class TypeVelocityT : DoubleVar
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeVelocityT(string name, VariantFactory varFactory)
                : base(name)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypeVelocityT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeVelocityT(TypeVelocityT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypeVelocityT(TypeVelocityT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypeVelocityTechnicalLimited Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Operation.Motor.Velocity"
        // Internal type name: "vel_max_p", External type name: C_0_50_vel_max_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityT" />
        public class TypeVelocityTechnicalLimitedT : TypeVelocityT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityTechnicalLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeVelocityTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypeVelocityTechnicalLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeVelocityTechnicalLimitedT(TypeVelocityTechnicalLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityTechnicalLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypeVelocityTechnicalLimitedT(TypeVelocityTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // TypeVelocityT defines no DoInit of its own, so this call reaches DoubleVar's.
                // The range validator is added after it returns.
                base.DoInit(calcFactory);

                // This is the only velocity type checked against Velocity.Technical; the others in
                // this file use Velocity.User or Velocity.RecordMessage. A value within the
                // technical range can therefore still fail a user-limited field, and the reverse.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Velocity.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.Technical.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypeVelocityUserLimited Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Operation.Velocity.Limit"
        // Internal type name: "vel_max_p", External type name: C_0_50_vel_max_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityT" />
        public class TypeVelocityUserLimitedT : TypeVelocityT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityUserLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeVelocityUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypeVelocityUserLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeVelocityUserLimitedT(TypeVelocityUserLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityUserLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypeVelocityUserLimitedT(TypeVelocityUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Velocity.User is the pair shared by most velocity types here: maximum offset,
                // search, crawling, trace, closed loop, record and default record. Changing those
                // runtime limits moves all of their checks at once.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypeVelocityMaximumOffsetLimited Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Operation.Operating.MaxVelocity"
        // Internal type name: "vel_max_p", External type name: C_0_50_vel_max_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityT" />
        public class TypeVelocityMaximumOffsetLimitedT : TypeVelocityT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityMaximumOffsetLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeVelocityMaximumOffsetLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypeVelocityMaximumOffsetLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeVelocityMaximumOffsetLimitedT(TypeVelocityMaximumOffsetLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityMaximumOffsetLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypeVelocityMaximumOffsetLimitedT(TypeVelocityMaximumOffsetLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base post-init runs first so that the velocity range check below is added on
                // top of the inherited setup, not in place of it.
                base.DoInit(calcFactory);

                // Bounds are the shared Velocity.User limits. The check is skipped while
                // ControlProfile equals 1, the same extra condition
                // TypePositionMaximumOffsetLimitedT carries.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.ApplicationData.ControlProfile} != 1)", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypeSearchVelocityUserLimited Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Homing.Method.SearchVelocity"
        // Internal type name: "search_vel_p", External type name: C_0_50_search_vel_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityT" />
        public class TypeSearchVelocityUserLimitedT : TypeVelocityT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeSearchVelocityUserLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeSearchVelocityUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypeSearchVelocityUserLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeSearchVelocityUserLimitedT(TypeSearchVelocityUserLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeSearchVelocityUserLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypeSearchVelocityUserLimitedT(TypeSearchVelocityUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Checked against the shared Velocity.User limits. The check is dropped when the
                // homing Method.Target equals 3. For every other Target value the search velocity
                // must lie within the limits.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & !({CmmoBase.Data.Axis.Homing.Method.Target} == 3)", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypeCrawlingVelocityUserLimited Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Homing.Method.CrawlingVelocity"
        // Internal type name: "search_vel_p", External type name: C_0_50_search_vel_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityT" />
        public class TypeCrawlingVelocityUserLimitedT : TypeVelocityT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeCrawlingVelocityUserLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeCrawlingVelocityUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypeCrawlingVelocityUserLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeCrawlingVelocityUserLimitedT(TypeCrawlingVelocityUserLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeCrawlingVelocityUserLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypeCrawlingVelocityUserLimitedT(TypeCrawlingVelocityUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Same Velocity.User limits as the search velocity, but the guard is wider: the
                // check is dropped when Method.Target is 0 or 3. Example: Target 3 skips both the
                // search and the crawling check, while Target 0 skips only this one and the search
                // velocity is still checked.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & !({CmmoBase.Data.Axis.Homing.Method.Target} == 0 | {CmmoBase.Data.Axis.Homing.Method.Target} == 3)", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypeVelocityTraceLimited Class to cover restrictions:
        // Internal type name: "traversingSet_p", External type name: C_0_50_vel_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityT" />
        public class TypeVelocityTraceLimitedT : TypeVelocityT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityTraceLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeVelocityTraceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypeVelocityTraceLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeVelocityTraceLimitedT(TypeVelocityTraceLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityTraceLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypeVelocityTraceLimitedT(TypeVelocityTraceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Checked against the shared Velocity.User limits with only the common guard. The
                // check is active whenever validation is switched on and the runtime configuration
                // is present.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypeVelocityClosedLoopLimited Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Operation.Operating.ClosedLoopOperationMode.SetPointVelocity"
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityT" />
        public class TypeVelocityClosedLoopLimitedT : TypeVelocityT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityClosedLoopLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeVelocityClosedLoopLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypeVelocityClosedLoopLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeVelocityClosedLoopLimitedT(TypeVelocityClosedLoopLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityClosedLoopLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypeVelocityClosedLoopLimitedT(TypeVelocityClosedLoopLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Checked only while Motor.Operation.OperationMode compares equal to 0. In any
                // other mode this validator leaves the entry unchecked. The bounds are the shared
                // Velocity.User limits.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypeVelocityRecordLimited Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Operation.Motions.RecordPara.Velocity"
        // Internal type name: "vel_rec_p", External type name: C_0_50_vel_rec_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityT" />
        public class TypeVelocityRecordLimitedT : TypeVelocityT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityRecordLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeVelocityRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypeVelocityRecordLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeVelocityRecordLimitedT(TypeVelocityRecordLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityRecordLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypeVelocityRecordLimitedT(TypeVelocityRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Besides the common guard, the check needs the grandparent to be visible. It is
                // skipped when the grandparent's Type is 0x20 or 0x28, and for either of those
                // values any entry passes this validator. The bounds are the shared Velocity.User
                // limits.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible} & ({parent.parent.Type} != 0x20) & ({parent.parent.Type} != 0x28)", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypeVelocityDefaultRecordLimited Class to cover restrictions:
        // Key restriction: "CMMO.Axis.Homing.Method.CrawlingVelocity"
        // Internal type name: "vel_abs_p", External type name: C_0_50_vel_max_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityT" />
        public class TypeVelocityDefaultRecordLimitedT : TypeVelocityT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityDefaultRecordLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeVelocityDefaultRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypeVelocityDefaultRecordLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeVelocityDefaultRecordLimitedT(TypeVelocityDefaultRecordLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityDefaultRecordLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypeVelocityDefaultRecordLimitedT(TypeVelocityDefaultRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Needs the grandparent to be visible, like
                // TypeDefaultRecordMaximumDistanceLimitedT. It checks against the shared
                // Velocity.User limits with no Type filter.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible}", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        /// <summary>
        // TypeVelocityRecordMessageLimited:
        // Key restriction: "CMMO.Axis.Operation.Messages.Velocity.Range.Completed"
        // Internal type name: "vel_rec_p", External type name: C_0_50_vel_rec_p
        /// </summary>
        /// <seealso cref="Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.TypeVelocityT" />
        public class TypeVelocityRecordMessageLimitedT : TypeVelocityT
        {
            #region Construction and Initializing

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityRecordMessageLimitedT"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">The variable factory.</param>
            public TypeVelocityRecordMessageLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                ////
                //// Initialize default value derived by an always valid or a preferred value of the restriction definition.
                ////
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// Initializes a copy of the specified TypeVelocityRecordMessageLimitedT.
            /// </summary>
            /// <param name="source">The source.</param>
            public TypeVelocityRecordMessageLimitedT(TypeVelocityRecordMessageLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="TypeVelocityRecordMessageLimitedT"/> class.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="beginInit">
            /// If true, the variable is considered to be initialized at construct, i.e. the callbacks are
            /// instantly activated.
            /// <paramref name="beginInit">True, ignore BeginInit inner call or false, for not to ignore BeginInit inner call</paramref>.
            /// </param>
            /// <param name="excludeExpressions">If true, expressions in restrictions will be excluded.</param>
            protected TypeVelocityRecordMessageLimitedT(TypeVelocityRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Provides post init actions.
            /// </summary>
            /// <param name="calcFactory">The calculation factory.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base post-init runs before the record-message validator is added, the same
                // order every velocity type here uses.
                base.DoInit(calcFactory);

                // Only this type reads Visible three levels up (parent.parent.parent) instead of
                // two, so it must stay one level deeper in the variable tree than the other record
                // types. While that ancestor is hidden, the value is not range-checked. The bounds
                // come from Velocity.RecordMessage, not from the Velocity.User pair that most
                // velocity types here share.
                this.AddValidator(new Validator(
                    "{this} >= {CmmoBase.Runtime.Limits.Velocity.RecordMessage.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.RecordMessage.Maximum}",
                     string.Empty, "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.parent.Visible}", true, calcFactory));
            }

            #endregion Construction and Initializing
        }

        #endregion
    }
}
