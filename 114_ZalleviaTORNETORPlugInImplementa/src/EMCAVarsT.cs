/*
 * Defines nested variable types for the EMCA drive variable set. Integer variables present their
 * stored number as an enum, with a ParaEnum table of labelled entries, and double variables hold
 * positions, velocities and a working stroke. Each constructor that takes a name sets
 * DefaultSaveData. The enum constructors shown also install their entry table, and the speed and
 * duplex types then set 2 as the default. The position and velocity subclasses override DoInit to
 * run the base first and then add a Validator that keeps {this} inclusively between a Minimum and
 * a Maximum read from CmmoBase.Runtime.Limits, with a condition string starting from
 * DeactivateValidator and Configuration.Present.
 */
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{
    using Zallevia.Common.Parameter;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    public partial class EMCAVarsT : DrivesVarsT, IEMCAVarsT
    {
        #region Custom Variant Types
        public partial class TypeEthernetIpPortConfigurationModeT : IntVar
        {
            /// <summary>
            /// Returns the value as defined by the base type
            /// </summary>
            public int IntValue
            {
                // Hands back the base integer with no enum cast, so any number the base holds
                // comes through unchanged.
                get { return base.Value; }
                // Writes the raw integer into the base value; nothing here checks it against an
                // entry table.
                set { base.Value = value; }
            }         
        }

        /// <summary>
        /// Integer variable whose stored number is read as EthernetIpPortSpeedEnum; the labels a
        /// user can pick come from the three-entry ParaEnum built in the name constructor.
        /// </summary>
        public class TypeEthernetIpPortSpeedT : IntVar
        {
            /// <summary>
            /// Builds a new variable from scratch in a fixed order: mark for default saving,
            /// install the entry table, then set the default number.
            /// </summary>
            public TypeEthernetIpPortSpeedT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Set before the table and default so the flag is in place however the later steps
                // behave.
                this.DefaultSaveData = true;

                // Each Add pairs a label key with the integer stored in the variable; here only 0,
                // 1 and 2 receive labels.
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TypeEthernetIp_Speed_Auto", 0);
                enumEntries.Add("Enum_TypeEthernetIp_Speed_Entry10MBits", 1);
                enumEntries.Add("Enum_TypeEthernetIp_Speed_Entry100MBits", 2);
                // The table is assigned before the following SetValue call, so the default "2" is
                // set with the entries already present; 2 is the number paired with
                // Enum_TypeEthernetIp_Speed_Entry100MBits.
                this.EnumEntries = enumEntries;

                // Set default value
                this.SetValue("2", null);
            }

            /// <summary>
            /// Passes source to the base copy path; this class declares no fields of its own that
            /// would need carrying over.
            /// </summary>
            public TypeEthernetIpPortSpeedT(TypeEthernetIpPortSpeedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Constructs the class by copying the source. 
            /// This is a protected constructor for derived classes.
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">
            /// If false, then derived class is responsible to initialize the fields.
            /// excludeExpressions parameter is discarded in this case.
            /// </param>
            /// <param name="excludeExpressions">
            /// Expression values are not copies.
            /// </param>
            protected TypeEthernetIpPortSpeedT(TypeEthernetIpPortSpeedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Returns the value as defined by the type
            /// </summary>
            public EthernetIpPortSpeedEnum Value
            {
                // The cast from int to the enum is not range-checked in C#, so a stored 7 reads
                // back as (EthernetIpPortSpeedEnum)7 rather than throwing.
                get { return (EthernetIpPortSpeedEnum)base.Value; }
                // Stores the enum's underlying integer, so Value and IntValue share one storage
                // slot in the base.
                set { base.Value = (int)value; }
            }
            /// <summary>
            /// Returns the value as defined by the base type
            /// </summary>
            public int IntValue
            {
                // Raw-number access for callers that work with the integer rather than the enum;
                // it reads the same base value as Value.
                get { return base.Value; }
                // Setting a number here changes what Value returns on its next read.
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Integer variable read as EthernetIpPortDuplexModeEnum, with a three-entry label table
        /// built the same way as the speed type.
        /// </summary>
        public class TypeEthernetIpPortDuplexModeT : IntVar
        {
            /// <summary>
            /// Same order as the speed type: save flag, entry table, then the default.
            /// </summary>
            public TypeEthernetIpPortDuplexModeT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Marks the variable for default saving before the table and default are set.
                this.DefaultSaveData = true;

                // Numbers 0, 1 and 2 receive labels; any other stored number has no entry in this
                // table.
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TypeEthernetIp_DuplexMode_Auto", 0);
                enumEntries.Add("Enum_TypeEthernetIp_DuplexMode_Full", 1);
                enumEntries.Add("Enum_TypeEthernetIp_DuplexMode_Half", 2);
                // Assigned ahead of SetValue, so the default "2" lands while the table is present;
                // 2 is the number paired with Enum_TypeEthernetIp_DuplexMode_Half.
                this.EnumEntries = enumEntries;

                // Set default value
                this.SetValue("2", null);
            }

            /// <summary>
            /// Forwards to the base copy constructor; the class adds no state beyond the base.
            /// </summary>
            public TypeEthernetIpPortDuplexModeT(TypeEthernetIpPortDuplexModeT source)
                : base(source)
            {
            }

            /// <summary>
            /// Constructs the class by copying the source. 
            /// This is a protected constructor for derived classes.
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">
            /// If false, then derived class is responsible to initialize the fields.
            /// excludeExpressions parameter is discarded in this case.
            /// </param>
            /// <param name="excludeExpressions">
            /// Expression values are not copies.
            /// </param>
            protected TypeEthernetIpPortDuplexModeT(TypeEthernetIpPortDuplexModeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Returns the value as defined by the type
            /// </summary>
            public EthernetIpPortDuplexModeEnum Value
            {
                // Unchecked cast, as in the speed type: a stored number outside the enum's members
                // still converts.
                get { return (EthernetIpPortDuplexModeEnum)base.Value; }
                // Stores the enum's integer into the same base value that IntValue exposes.
                set { base.Value = (int)value; }
            }
            /// <summary>
            /// Returns the value as defined by the base type
            /// </summary>
            public int IntValue
            {
                // Raw integer read of the shared base value.
                get { return base.Value; }
                // Raw integer write, bypassing the enum type.
                set { base.Value = value; }
            }
        }

        /// <summary>
        /// Integer variable read as ParameterisationInterfaceEnum, with a two-entry label table.
        /// </summary>
        public class TypeParameterisationInterfaceT : IntVar
        {
            /// <summary>
            /// Sets the save flag and installs the table; unlike the speed and duplex types, no
            /// SetValue call follows.
            /// </summary>
            public TypeParameterisationInterfaceT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Set first, before the entry table is built.
                this.DefaultSaveData = true;

                // Numbers 0 and 1 are the only ones given labels here.
                ParaEnum enumEntries = new ParaEnum(false);
                enumEntries.Add("Enum_TypeParameterisationInterface_OnBoard", 0);
                enumEntries.Add("Enum_TypeParameterisationInterface_AuxiliaryModul", 1);
                // The constructor ends here, so the starting number is whatever the base IntVar
                // constructor leaves.
                this.EnumEntries = enumEntries;
            }

            /// <summary>
            /// Forwards source to the base copy path.
            /// </summary>
            public TypeParameterisationInterfaceT(TypeParameterisationInterfaceT source)
                : base(source)
            {
            }

            /// <summary>
            /// Constructs the class by copying the source. 
            /// This is a protected constructor for derived classes.
            /// </summary>
            /// <param name="source"></param>
            /// <param name="beginInit">
            /// If false, then derived class is responsible to initialize the fields.
            /// excludeExpressions parameter is discarded in this case.
            /// </param>
            /// <param name="excludeExpressions">
            /// Expression values are not copies.
            /// </param>
            protected TypeParameterisationInterfaceT(TypeParameterisationInterfaceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            #region Standard members

            /// <summary>
            /// Returns the value as defined by the type
            /// </summary>
            public ParameterisationInterfaceEnum Value
            {
                // Casts the stored int to the enum without a range check.
                get { return (ParameterisationInterfaceEnum)base.Value; }
                // Writes the enum's underlying integer to the base value.
                set { base.Value = (int)value; }
            }
            /// <summary>
            /// Returns the value as defined by the base type
            /// </summary>
            public int IntValue
            {
                // Same storage as Value, seen as a plain int.
                get { return base.Value; }
                set { base.Value = value; }
            }

            #endregion

        }

        /// <summary>
        /// Base for the position types below: a double variable with the save flag and no bounds of
        /// its own; each subclass adds its range check in DoInit.
        /// </summary>
        public class TypePositionT : DoubleVar
        {
            public TypePositionT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Subclass name constructors call this one, so each of them gets the flag through
                // this line.
                this.DefaultSaveData = true;

            }

            /// <summary>
            /// Forwards source to DoubleVar's copy path.
            /// </summary>
            public TypePositionT(TypePositionT source)
                : base(source)
            {
            }

            /// <summary>
            /// Passes the init and expression flags straight to DoubleVar; their meaning is as
            /// described on the other types' protected constructors.
            /// </summary>
            protected TypePositionT(TypePositionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Position whose range check uses the Technical position limits.
        /// </summary>
        public class TypePositionTechnicalLimitedT : TypePositionT
        {
            public TypePositionTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypePositionTechnicalLimitedT(TypePositionTechnicalLimitedT source)
                : base(source)
            {
            }

            protected TypePositionTechnicalLimitedT(TypePositionTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// The base DoInit runs before AddValidator, so TypePositionT's own initialization
            /// finishes before the check is attached; the same calcFactory is handed to the
            /// Validator.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Worked case: with Technical.Minimum at -100 and Maximum at 100, a value of 100
                // passes because both comparisons are inclusive, while 100.5 fails the second; the
                // third string is true only when DeactivateValidator is false and
                // Configuration.Present is true.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }
        /// <summary>
        /// Uses the same Technical bounds as TypePositionTechnicalLimitedT; what differs is the
        /// condition string.
        /// </summary>
        public class TypePositionRecordMessageLimitedT : TypePositionT
        {
            public TypePositionRecordMessageLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypePositionRecordMessageLimitedT(TypePositionRecordMessageLimitedT source)
                : base(source)
            {
            }

            protected TypePositionRecordMessageLimitedT(TypePositionRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The condition adds {parent.parent.parent.Visible}, so it also needs the ancestor
                // three levels up to be visible; with that ancestor hidden, the condition is false
                // even when the other two terms hold.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.parent.Visible}", true, calcFactory));
            }
        }
        /// <summary>
        /// Position checked against the AxisZeroPoint limits.
        /// </summary>
        public class TypePositionAxisZeroPointLimitedT : TypePositionT
        {
            public TypePositionAxisZeroPointLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypePositionAxisZeroPointLimitedT(TypePositionAxisZeroPointLimitedT source)
                : base(source)
            {
            }

            protected TypePositionAxisZeroPointLimitedT(TypePositionAxisZeroPointLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Both bounds come from Limits.Position.AxisZeroPoint, and the condition has only
                // the two shared terms.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }
        /// <summary>
        /// Position checked against the SoftwareLimitNegative limits.
        /// </summary>
        public class TypePositionSoftwareLimitNegativeLimitedT : TypePositionT
        {
            public TypePositionSoftwareLimitNegativeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypePositionSoftwareLimitNegativeLimitedT(TypePositionSoftwareLimitNegativeLimitedT source)
                : base(source)
            {
            }

            protected TypePositionSoftwareLimitNegativeLimitedT(TypePositionSoftwareLimitNegativeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Bounds read from Limits.Position.SoftwareLimitNegative; the condition uses only
                // the deactivate flag and Present.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitNegative.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }
        /// <summary>
        /// Position checked against the SoftwareLimitPositive limits.
        /// </summary>
        public class TypePositionSoftwareLimitPositiveLimitedT : TypePositionT
        {
            public TypePositionSoftwareLimitPositiveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypePositionSoftwareLimitPositiveLimitedT(TypePositionSoftwareLimitPositiveLimitedT source)
                : base(source)
            {
            }

            protected TypePositionSoftwareLimitPositiveLimitedT(TypePositionSoftwareLimitPositiveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Same shape as the negative software limit, with both bounds under
                // SoftwareLimitPositive.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositive.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.SoftwareLimitPositive.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }
        /// <summary>
        /// Position checked against the Absolute limits.
        /// </summary>
        public class TypePositionAbsoluteLimitedT : TypePositionT
        {
            public TypePositionAbsoluteLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypePositionAbsoluteLimitedT(TypePositionAbsoluteLimitedT source)
                : base(source)
            {
            }

            protected TypePositionAbsoluteLimitedT(TypePositionAbsoluteLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Both bounds read from Limits.Position.Absolute.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Absolute.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Absolute.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }
        /// <summary>
        /// Position checked against the Relative limits.
        /// </summary>
        public class TypePositionManualMoveLimitedT : TypePositionT
        {
            public TypePositionManualMoveLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypePositionManualMoveLimitedT(TypePositionManualMoveLimitedT source)
                : base(source)
            {
            }

            protected TypePositionManualMoveLimitedT(TypePositionManualMoveLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The only Validator here with a non-empty second string,
                // ErrorProvider_ValidPositionManualMove; the others pass "". Its bounds come from
                // Limits.Position.Relative.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Relative.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Relative.Maximum}", "ErrorProvider_ValidPositionManualMove", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }
        /// <summary>
        /// Position checked against the Trace position limits.
        /// </summary>
        public class TypePositionTraceLimitedT : TypePositionT
        {
            public TypePositionTraceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypePositionTraceLimitedT(TypePositionTraceLimitedT source)
                : base(source)
            {
            }

            protected TypePositionTraceLimitedT(TypePositionTraceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Bounds read from Limits.Position.Trace, with only the two shared condition
                // terms.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Trace.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        /// <summary>
        /// Position checked against the Messages limits, with a condition that depends on the
        /// control profile.
        /// </summary>
        public class TypePositionMessagesVelocityZeroLimitedT : TypePositionT
        {
            public TypePositionMessagesVelocityZeroLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypePositionMessagesVelocityZeroLimitedT(TypePositionMessagesVelocityZeroLimitedT source)
                : base(source)
            {
            }

            protected TypePositionMessagesVelocityZeroLimitedT(TypePositionMessagesVelocityZeroLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The extra term is false when ControlProfile equals 1. With profile 1 the whole
                // condition is false, and with profile 2 it rests on the other two terms.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.Messages.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Messages.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.ApplicationData.ControlProfile} != 1)", true, calcFactory));
            }
        }
        /// <summary>
        /// Position checked against the FollowingError limits.
        /// </summary>
        public class TypePositionFollowingErrorLimitedT : TypePositionT
        {
            public TypePositionFollowingErrorLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypePositionFollowingErrorLimitedT(TypePositionFollowingErrorLimitedT source)
                : base(source)
            {
            }

            protected TypePositionFollowingErrorLimitedT(TypePositionFollowingErrorLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Both bounds read from Limits.Position.FollowingError.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.FollowingError.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.FollowingError.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }
        /// <summary>
        /// Distance checked against the RecordMaximumDistance limits, with a visibility term.
        /// </summary>
        public class TypeDefaultRecordMaximumDistanceLimitedT : TypePositionT
        {
            public TypeDefaultRecordMaximumDistanceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypeDefaultRecordMaximumDistanceLimitedT(TypeDefaultRecordMaximumDistanceLimitedT source)
                : base(source)
            {
            }

            protected TypeDefaultRecordMaximumDistanceLimitedT(TypeDefaultRecordMaximumDistanceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The condition also needs {parent.parent.Visible}, the ancestor two levels up,
                // where the record message type looks three levels up.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.RecordMaximumDistance.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RecordMaximumDistance.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible}", true, calcFactory));
            }
        }
        /// <summary>
        /// Same bounds as TypeDefaultRecordMaximumDistanceLimitedT, with a further type term in the
        /// condition.
        /// </summary>
        public class TypePositionRecordMaximumDistanceLimitedT : TypePositionT
        {
            public TypePositionRecordMaximumDistanceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypePositionRecordMaximumDistanceLimitedT(TypePositionRecordMaximumDistanceLimitedT source)
                : base(source)
            {
            }

            protected TypePositionRecordMaximumDistanceLimitedT(TypePositionRecordMaximumDistanceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // On top of the visibility term, {parent.parent.Type} must equal 0x20 or 0x30. A
                // Type of 0x30 satisfies it, and 0x10 makes the condition false.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.RecordMaximumDistance.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.RecordMaximumDistance.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible} & (({parent.parent.Type} == 0x20) | ({parent.parent.Type} == 0x30))", true, calcFactory));
            }
        }
        /// <summary>
        /// Distance whose lower and upper bounds come from two different limit groups.
        /// </summary>
        public class TypeDirectModeMaximumDistanceLimitedT : TypePositionT
        {
            public TypeDirectModeMaximumDistanceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypeDirectModeMaximumDistanceLimitedT(TypeDirectModeMaximumDistanceLimitedT source)
                : base(source)
            {
            }

            protected TypeDirectModeMaximumDistanceLimitedT(TypeDirectModeMaximumDistanceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Lower bound is RecordMaximumDistance.Minimum and upper bound is
                // Technical.Maximum, so a value must clear both; the condition has only the two
                // shared terms.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Position.RecordMaximumDistance.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Position.Technical.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        /// <summary>
        /// Double variable with the save flag and no validator in this class.
        /// </summary>
        public class TypeWorkingStrokeT : DoubleVar
        {
            public TypeWorkingStrokeT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Set in the name constructor only; the copy constructors leave the flag to the
                // base copy path.
                this.DefaultSaveData = true;

            }

            /// <summary>
            /// Forwards source to DoubleVar.
            /// </summary>
            public TypeWorkingStrokeT(TypeWorkingStrokeT source)
                : base(source)
            {
            }

            protected TypeWorkingStrokeT(TypeWorkingStrokeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// Base for the velocity types below, mirroring TypePositionT: the save flag and no bounds
        /// of its own.
        /// </summary>
        public class TypeVelocityT : DoubleVar
        {
            public TypeVelocityT(string name, VariantFactory varFactory)
                : base(name)
            {
                // Subclass name constructors chain here, so they pick up this flag.
                this.DefaultSaveData = true;

            }

            /// <summary>
            /// Forwards source to DoubleVar's copy path.
            /// </summary>
            public TypeVelocityT(TypeVelocityT source)
                : base(source)
            {
            }

            protected TypeVelocityT(TypeVelocityT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Velocity checked against the Technical velocity limits.
        /// </summary>
        public class TypeVelocityTechnicalLimitedT : TypeVelocityT
        {
            public TypeVelocityTechnicalLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypeVelocityTechnicalLimitedT(TypeVelocityTechnicalLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityTechnicalLimitedT(TypeVelocityTechnicalLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Inclusive bounds from Limits.Velocity.Technical, with the two shared condition
                // terms.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.Technical.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.Technical.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }
        /// <summary>
        /// Velocity checked against the User velocity limits.
        /// </summary>
        public class TypeVelocityUserLimitedT : TypeVelocityT
        {
            public TypeVelocityUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypeVelocityUserLimitedT(TypeVelocityUserLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityUserLimitedT(TypeVelocityUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Both bounds read from Limits.Velocity.User.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }
        /// <summary>
        /// User-limited velocity whose condition also depends on the homing method target.
        /// </summary>
        public class TypeSearchVelocityUserLimitedT : TypeVelocityT
        {
            public TypeSearchVelocityUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypeSearchVelocityUserLimitedT(TypeSearchVelocityUserLimitedT source)
                : base(source)
            {
            }

            protected TypeSearchVelocityUserLimitedT(TypeSearchVelocityUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The extra term is false when Homing.Method.Target equals 3. With a target of 3
                // the condition is false, and with a target of 0 it rests on the other terms.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & !({CmmoBase.Data.Axis.Homing.Method.Target} == 3)", true, calcFactory));
            }
        }
        /// <summary>
        /// User-limited velocity that excludes two homing method targets.
        /// </summary>
        public class TypeCrawlingVelocityUserLimitedT : TypeVelocityT
        {
            public TypeCrawlingVelocityUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypeCrawlingVelocityUserLimitedT(TypeCrawlingVelocityUserLimitedT source)
                : base(source)
            {
            }

            protected TypeCrawlingVelocityUserLimitedT(TypeCrawlingVelocityUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The condition is false when the target is 0 or 3. A target of 1 leaves the
                // outcome to the deactivate flag and Present.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & !({CmmoBase.Data.Axis.Homing.Method.Target} == 0 | {CmmoBase.Data.Axis.Homing.Method.Target} == 3)", true, calcFactory));
            }
        }
        /// <summary>
        /// Trace velocity, bounded by the User velocity limits rather than a Trace group.
        /// </summary>
        public class TypeVelocityTraceLimitedT : TypeVelocityT
        {
            public TypeVelocityTraceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            public TypeVelocityTraceLimitedT(TypeVelocityTraceLimitedT source)
                : base(source)
            {
            }

            protected TypeVelocityTraceLimitedT(TypeVelocityTraceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Bounds read from Limits.Velocity.User, with the two shared condition terms.
                this.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Velocity.User.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Velocity.User.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }
        public partial class TypeVelocityClosedLoopLimitedT : TypeVelocityT
        {
            /// <summary>
            /// Chains to TypeVelocityT's name constructor, which already sets the save flag.
            /// </summary>
            public TypeVelocityClosedLoopLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                this.DefaultSaveData = true;

            }

            /// <summary>
            /// Forwards source to TypeVelocityT's copy constructor.
            /// </summary>
            public TypeVelocityClosedLoopLimitedT(TypeVelocityClosedLoopLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Passes the init and expression flags through to TypeVelocityT unchanged.
            /// </summary>
            protected TypeVelocityClosedLoopLimitedT(TypeVelocityClosedLoopLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        #endregion
    }
}
