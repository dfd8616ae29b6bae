using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using System;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
{
    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for velocity variable type.
    /// </summary>
    public class TypeVelocityDirectRecordMessageLimitedT : TypeVelocityT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TypeVelocityDirectRecordMessageLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeVelocityDirectRecordMessageLimitedT(TypeVelocityDirectRecordMessageLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeVelocityDirectRecordMessageLimitedT(TypeVelocityDirectRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // Both bounds are inclusive, so a value equal to the record message minimum or maximum
            // passes. The check runs only while validation is not deactivated and a configuration
            // is present; otherwise any value is accepted.
            this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.RecordMessage.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.RecordMessage.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}",
                                            true,
                                            calcFactory));
        }

    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for Endvelocity variable type.
    /// </summary>
    public class TypeEndVelocityRecordLimitedT : TypeVelocityT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TypeEndVelocityRecordLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeEndVelocityRecordLimitedT(TypeEndVelocityRecordLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeEndVelocityRecordLimitedT(TypeEndVelocityRecordLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // The bounds are read from the Limits node two levels up, so this type only works
            // where its grandparent has a Limits.EndVelocity node.
            this.AddValidator(new Validator("{this} >= {parent.parent.Limits.EndVelocity.Minimum} & {this} <= {parent.parent.Limits.EndVelocity.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible} & (({parent.parent.Type} == 0x10" +
                                            ")|({parent.parent.Type} == 0x11" +
                                            ") | ({parent.parent.Type} == 0x12" + " ))",                                            
                                            true,
                                            calcFactory));

        }

    }
    /// <summary>
    /// Adds the end velocity limit check for direct mode. It uses the same grandparent limits as
    /// the record variant, but without the visibility and type conditions.
    /// </summary>
    public class TypeEndVelocityDirectModeLimitedT : TypeVelocityT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TypeEndVelocityDirectModeLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeEndVelocityDirectModeLimitedT(TypeEndVelocityDirectModeLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeEndVelocityDirectModeLimitedT(TypeEndVelocityDirectModeLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // Unlike the record variant, this check applies whenever validation is enabled and a
            // configuration is present, whatever the grandparent's type or visibility.
            this.AddValidator(new Validator("{this} >= {parent.parent.Limits.EndVelocity.Minimum} & {this} <= {parent.parent.Limits.EndVelocity.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}",
                                            true,
                                            calcFactory));

        }

    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for manual move target velocity variable type.
    /// </summary>
    public class TypeVelocityManualMoveLimitedT : TypeVelocityT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TypeVelocityManualMoveLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeVelocityManualMoveLimitedT(TypeVelocityManualMoveLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeVelocityManualMoveLimitedT(TypeVelocityManualMoveLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // This is the only velocity check here that names an error text key. A failed check
            // can therefore show a specific message, where the other checks pass an empty string.
            this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}",
                                            "ErrorProvider_ValidVelocityManualMove", 
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}",
                                            true,
                                            calcFactory));
        }

    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for velocity variable type.
    /// </summary>
    public class TypeVelocityJogModeLimitedT : TypeVelocityT
    {
            /// <summary>
            /// Constructor
            /// </summary>
            public TypeVelocityJogModeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// This is the copy constructor
            /// </summary>
            /// <param name="source">The source this objects shall be a copy of</param>
            public TypeVelocityJogModeLimitedT(TypeVelocityJogModeLimitedT source)
               : base(source)
            { }

            /// <summary>
            /// This is the general copy constructor used by all derived classes
            /// </summary>
            protected TypeVelocityJogModeLimitedT(TypeVelocityJogModeLimitedT source, bool beginInit, bool excludeExpressions)
               : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// This is the routine that is called after the copy constructor -
            /// here it is used to add the limits check
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The jog mode limits are separate from the user limits, so a jog velocity can be
                // accepted or rejected independently of the record and manual move values.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.JogMode.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.JogMode.Maximum}",
                                                "",
                                                "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}",
                                                true,
                                                calcFactory));
            }

    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for velocity variable type.
    /// </summary>
    public class TypeVelocityMessagesLimitedT : TypeVelocityT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TypeVelocityMessagesLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeVelocityMessagesLimitedT(TypeVelocityMessagesLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeVelocityMessagesLimitedT(TypeVelocityMessagesLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // The check is skipped when ControlProfile equals 1, so under that profile any
            // velocity is accepted here. It uses the same user limits as the manual move type.
            this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.ApplicationData.ControlProfile} != 1)",
                                            true,
                                            calcFactory));
        }

    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar
    /// for acceleration variable type.
    /// </summary>
    public class TypeAccelerationT : DoubleVar
    {
            /// <summary>
            /// Constructor
            /// </summary>
            public TypeAccelerationT(string name, VariantFactory varFactory)
                : base(name)
            {
                // The varFactory argument is not passed to DoubleVar; only the name is.
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// This is the copy constructor
            /// </summary>
            /// <param name="source">The source this objects shall be a copy of</param>
            public TypeAccelerationT(TypeAccelerationT source)
               : base(source)
            { }

            /// <summary>
            /// This is the general copy constructor used by all derived classes
            /// </summary>
            protected TypeAccelerationT(TypeAccelerationT source, bool beginInit, bool excludeExpressions)
               : base(source, beginInit, excludeExpressions)
            { }
    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for acceleration variable type.
    /// </summary>
    public class TypeAccelerationTechnicalLimitedT : TypeAccelerationT
    {


        /// <summary>
        /// Constructor
        /// </summary>
        public TypeAccelerationTechnicalLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeAccelerationTechnicalLimitedT(TypeAccelerationTechnicalLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeAccelerationTechnicalLimitedT(TypeAccelerationTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // The technical limits are the global Runtime values, not the ones of a parent record.
            this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Acceleration.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Acceleration.Technical.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}",
                                            true,
                                            calcFactory));

        }

    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for acceleration variable type.
    /// </summary>
    public class TypeAccelerationUserLimitedT : TypeAccelerationT
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public TypeAccelerationUserLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeAccelerationUserLimitedT(TypeAccelerationUserLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeAccelerationUserLimitedT(TypeAccelerationUserLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // Uses the user limits for positive acceleration; the negative direction has its own
            // limit set in the UserNegative type.
            this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Acceleration.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Acceleration.User.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}",
                                            true,
                                            calcFactory));

        }

    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for acceleration variable type.
    /// </summary>
    public class TypeAccelerationUserNegativeLimitedT : TypeAccelerationT
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public TypeAccelerationUserNegativeLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeAccelerationUserNegativeLimitedT(TypeAccelerationUserNegativeLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeAccelerationUserNegativeLimitedT(TypeAccelerationUserNegativeLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // The bounds come from the UserNegative limit set, so this type accepts a range that
            // differs from the plain user acceleration type.
            this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Acceleration.UserNegative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Acceleration.UserNegative.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}",
                                            true,
                                            calcFactory));

        }
        
    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for acceleration variable type.
    /// </summary>
    public class TypeAccelerationRecordLimitedT : TypeAccelerationT
    {
            /// <summary>
            /// Constructor
            /// </summary>
            public TypeAccelerationRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// This is the copy constructor
            /// </summary>
            /// <param name="source">The source this objects shall be a copy of</param>
            public TypeAccelerationRecordLimitedT(TypeAccelerationRecordLimitedT source)
               : base(source)
            { }

            /// <summary>
            /// This is the general copy constructor used by all derived classes
            /// </summary>
            protected TypeAccelerationRecordLimitedT(TypeAccelerationRecordLimitedT source, bool beginInit, bool excludeExpressions)
               : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// This is the routine that is called after the copy constructor -
            /// here it is used to add the limits check
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The grandparent's acceleration limits apply only while the grandparent is
                // visible. A hidden record keeps its value without a check.
                this.AddValidator(new Validator("{this} >= {parent.parent.Limits.Acceleration.Minimum} & {this} <= {parent.parent.Limits.Acceleration.Maximum}",
                                                "",
                                                "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible}",
                                                true,
                                                calcFactory));

            }
    }
    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for acceleration variable type.
    /// </summary>
    public class TypeAccelerationDefaultRecordLimitedT : TypeAccelerationT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TypeAccelerationDefaultRecordLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeAccelerationDefaultRecordLimitedT(TypeAccelerationDefaultRecordLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeAccelerationDefaultRecordLimitedT(TypeAccelerationDefaultRecordLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // Same rule as the record acceleration type: the grandparent limits apply, and only
            // while the grandparent is visible.
            this.AddValidator(new Validator("{this} >= {parent.parent.Limits.Acceleration.Minimum} & {this} <= {parent.parent.Limits.Acceleration.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible}",
                                            true,
                                            calcFactory));
        }
    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for deceleration rate variable type.
    /// </summary>
    public class TypeDecelerationRecordLimitedT : TypeAccelerationT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TypeDecelerationRecordLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeDecelerationRecordLimitedT(TypeDecelerationRecordLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeDecelerationRecordLimitedT(TypeDecelerationRecordLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // The deceleration is checked against the acceleration limits, and only when the
            // asymmetric ramp generator is used. Without it, the value is not checked here.
            this.AddValidator(new Validator("{this} >= {parent.parent.Limits.Acceleration.Minimum} & {this} <= {parent.parent.Limits.Acceleration.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible} & {CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}",
                                            true,
                                            calcFactory));

        }
    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for deceleration rate variable type.
    /// </summary>
    public class TypeDecelerationDefaultRecordLimitedT : TypeAccelerationT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TypeDecelerationDefaultRecordLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeDecelerationDefaultRecordLimitedT(TypeDecelerationDefaultRecordLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeDecelerationDefaultRecordLimitedT(TypeDecelerationDefaultRecordLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // Same conditions as the record deceleration type: a visible grandparent and the
            // asymmetric ramp generator in use.
            this.AddValidator(new Validator("{this} >= {parent.parent.Limits.Acceleration.Minimum} & {this} <= {parent.parent.Limits.Acceleration.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible} & {CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}",
                                            true,
                                            calcFactory));

        }
    }
    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for acceleration variable type.
    /// </summary>
    public class TypeAccelerationDirectModeLimitedT : TypeAccelerationT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TypeAccelerationDirectModeLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeAccelerationDirectModeLimitedT(TypeAccelerationDirectModeLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeAccelerationDirectModeLimitedT(TypeAccelerationDirectModeLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // Direct mode has no visibility condition. The check applies whenever validation is
            // enabled and a configuration is present.
            this.AddValidator(new Validator("{this} >= {parent.parent.Limits.Acceleration.Minimum} & {this} <= {parent.parent.Limits.Acceleration.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}",
                                            true,
                                            calcFactory));

        }
    }
    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for deceleration variable type.
    /// </summary>
    public class TypeDecelerationDirectModeLimitedT : TypeAccelerationT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TypeDecelerationDirectModeLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeDecelerationDirectModeLimitedT(TypeDecelerationDirectModeLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeDecelerationDirectModeLimitedT(TypeDecelerationDirectModeLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // Deceleration in direct mode is checked only when the asymmetric ramp generator is
            // used, and against the acceleration limits.
            this.AddValidator(new Validator("{this} >= {parent.parent.Limits.Acceleration.Minimum} & {this} <= {parent.parent.Limits.Acceleration.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}",
                                            true,
                                            calcFactory));

        }
    }
    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for acceleration variable type.
    /// </summary>
    public class TypeAccelerationDirectModeCiA402LimitedT : TypeAccelerationT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TypeAccelerationDirectModeCiA402LimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeAccelerationDirectModeCiA402LimitedT(TypeAccelerationDirectModeCiA402LimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeAccelerationDirectModeCiA402LimitedT(TypeAccelerationDirectModeCiA402LimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // Same rule as the plain direct mode acceleration type, kept as a separate type so
            // both can be told apart by type.
            this.AddValidator(new Validator("{this} >= {parent.parent.Limits.Acceleration.Minimum} & {this} <= {parent.parent.Limits.Acceleration.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}",
                                            true,
                                            calcFactory));

        }
    }
    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for deceleration variable type.
    /// </summary>
    public class TypeDecelerationDirectModeCiA402LimitedT : TypeAccelerationT
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TypeDecelerationDirectModeCiA402LimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeDecelerationDirectModeCiA402LimitedT(TypeDecelerationDirectModeCiA402LimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeDecelerationDirectModeCiA402LimitedT(TypeDecelerationDirectModeCiA402LimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // Same rule as the plain direct mode deceleration type: the check applies only with
            // the asymmetric ramp generator.
            this.AddValidator(new Validator("{this} >= {parent.parent.Limits.Acceleration.Minimum} & {this} <= {parent.parent.Limits.Acceleration.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator}",
                                            true,
                                            calcFactory));

        }
    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar
    /// for force variable type.
    /// </summary>
    public class TypeForceT : DoubleVar
    {
            /// <summary>
            /// Constructor
            /// </summary>
            public TypeForceT(string name, VariantFactory varFactory)
                : base(name)
            {
                this.DefaultSaveData = true;
            }

            /// <summary>
            /// This is the copy constructor
            /// </summary>
            /// <param name="source">The source this objects shall be a copy of</param>
            public TypeForceT(TypeForceT source)
               : base(source)
            { }

            /// <summary>
            /// This is the general copy constructor used by all derived classes
            /// </summary>
            protected TypeForceT(TypeForceT source, bool beginInit, bool excludeExpressions)
               : base(source, beginInit, excludeExpressions)
            { }
    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for force variable type.
    /// </summary>
    public class TypeForceTechnicalLimitedT : TypeForceT
    {


        /// <summary>
        /// Constructor
        /// </summary>
        public TypeForceTechnicalLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeForceTechnicalLimitedT(TypeForceTechnicalLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeForceTechnicalLimitedT(TypeForceTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // The force limits are checked only while OperationMode equals 0. In any other mode
            // the technical force value is accepted without a range check.
            this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 0",
                                            true,
                                            calcFactory));

        }

    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for force variable type.
    /// </summary>
    public class TypeForceHomingLimitedT : TypeForceT
    {


        /// <summary>
        /// Constructor
        /// </summary>
        public TypeForceHomingLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeForceHomingLimitedT(TypeForceHomingLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeForceHomingLimitedT(TypeForceHomingLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // Same rule as the technical force type: the global force limits, and only while
            // OperationMode is 0.
            this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 0",
                                            true,
                                            calcFactory));

        }

    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for force variable type.
    /// </summary>
    public class TypeForceRecordLimitedT : TypeForceT
    {


        /// <summary>
        /// Constructor
        /// </summary>
        public TypeForceRecordLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeForceRecordLimitedT(TypeForceRecordLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeForceRecordLimitedT(TypeForceRecordLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // Applies to a visible grandparent whose Type is neither 0x30 nor 0x38. Records of
            // those two types skip the force check, and every other type is checked.
            this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible} & " +
                                            "({parent.parent.Type} != 0x30) & " +
                                            "({parent.parent.Type} != 0x38)",
                                            true,
                                            calcFactory));

        }

    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for force variable type.
    /// </summary>
    public class TypeForceDefaultRecordLimitedT : TypeForceT
    {


        /// <summary>
        /// Constructor
        /// </summary>
        public TypeForceDefaultRecordLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeForceDefaultRecordLimitedT(TypeForceDefaultRecordLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeForceDefaultRecordLimitedT(TypeForceDefaultRecordLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // No type exclusion here, unlike the record force type. Any visible grandparent gets
            // the force limit check.
            this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible}",
                                            true,
                                            calcFactory));

        }

    }

    /// <summary>
    /// This is a application specific subtype of Zallevia.EditorSDK.Data.DoubleVar that adds limit checking
    /// for force variable type.
    /// </summary>
    public class TypeForceRecordMessageLimitedT : TypeForceT
    {


        /// <summary>
        /// Constructor
        /// </summary>
        public TypeForceRecordMessageLimitedT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            this.DefaultSaveData = true;
        }

        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="source">The source this objects shall be a copy of</param>
        public TypeForceRecordMessageLimitedT(TypeForceRecordMessageLimitedT source)
           : base(source)
        { }

        /// <summary>
        /// This is the general copy constructor used by all derived classes
        /// </summary>
        protected TypeForceRecordMessageLimitedT(TypeForceRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
           : base(source, beginInit, excludeExpressions)
        { }

        /// <summary>
        /// This is the routine that is called after the copy constructor -
        /// here it is used to add the limits check
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
            base.DoInit(calcFactory);
            // Visibility is taken from three levels up, not two, so this type must sit one level
            // deeper than the other record types. The bounds are the record message force limits.
            this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.RecordMessage.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.RecordMessage.Maximum}",
                                            "",
                                            "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.parent.Visible}",
                                            true,
                                            calcFactory));

        }

    }
}
}
