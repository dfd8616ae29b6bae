using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Parameters;
using Zallevia.TORNETOR.PlugInBase.Parameters.Acyclic;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    /// <summary>
    /// Container class for variables.
    /// </summary>
    public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
    {
        #region Inner type classes

        /// <summary>
        /// Throttle time. Editable when communication is active.
        /// </summary>
        public class TypeTimeCommunicationTimeoutLimitedT : TypeTimeT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeTimeCommunicationTimeoutLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // Marks the value for saving. Only the name-based constructor sets this, while
                // copies inherit their state from the source.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeTimeCommunicationTimeoutLimitedT(TypeTimeCommunicationTimeoutLimitedT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeTimeCommunicationTimeoutLimitedT(TypeTimeCommunicationTimeoutLimitedT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first so that any validators and expressions of the
                // base type exist before this range check is added. DoInit runs once, so
                // validators are not duplicated.
                base.DoInit(calcFactory);
                // Unlike the other limited time types, this check uses the CommunicationTimeout
                // limits rather than the general time limits. It is also gated on TimeoutActive, a
                // name that is not prefixed with CmmoBase, so it resolves relative to this node.
                // While that flag is false, any value is accepted.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.CommunicationTimeout.Minimum}" +
                                           " & {this} <= {CmmoBase.Runtime.Limits.Time.CommunicationTimeout.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}" +
                    " & {TimeoutActive}", true, calcFactory));
            }
        }

        /// <summary>
        /// Throttle time. Checked only when the control profile is not 1.
        /// </summary>
        public class TypeTimeMessagesLimitedT : TypeTimeT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeTimeMessagesLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // Marks the value for saving when it is created by name.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeTimeMessagesLimitedT(TypeTimeMessagesLimitedT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeTimeMessagesLimitedT(TypeTimeMessagesLimitedT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs before the extra validator is added. Keep this order so
                // base rules are registered first.
                base.DoInit(calcFactory);
                // Checked against the general time limits, but only while the control profile in
                // the application data is not 1. Under profile 1 this value is never
                // range-checked.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} &" +
                                           " {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator}" +
                                           " & {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.ApplicationData.ControlProfile} != 1)",
                    true, calcFactory));
            }
        }

        /// <summary>
        /// Fine throttle time.
        /// </summary>
        public class TypeTimeFineT : DoubleVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeTimeFineT(string name, VariantFactory varFactory) :
                base(name)
            {
                // The varFactory argument is not passed on, since DoubleVar is built from the name
                // alone. This constructor only marks the value for saving.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeTimeFineT(TypeTimeFineT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeTimeFineT(TypeTimeFineT source, bool beginInit,
            bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
        }

        /// <summary>
        /// Fine throttle time.
        /// </summary>
        public class TypeTimeFineLimitedT : TypeTimeFineT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeTimeFineLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // The base constructor already marks the value for saving. It is set here as well,
                // so this type does not depend on that.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeTimeFineLimitedT(TypeTimeFineLimitedT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeTimeFineLimitedT(TypeTimeFineLimitedT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first, then the limit validator is added once.
                base.DoInit(calcFactory);
                // Checked only while the motor operation mode is 0. In any other mode the value is
                // not range-checked, even with validation on and a configuration present.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }

        /// <summary>
        /// Fine throttle time for actual velocity filter.
        /// </summary>
        public class TypeTimeFineActualVelocityFilterLimitedT : TypeTimeFineT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeTimeFineActualVelocityFilterLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // The base constructor already sets the saving flag; this sets it again for this
                // type.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeTimeFineActualVelocityFilterLimitedT(TypeTimeFineActualVelocityFilterLimitedT source)
                : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeTimeFineActualVelocityFilterLimitedT(TypeTimeFineActualVelocityFilterLimitedT source,
                bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first, then the filter limit validator is added once.
                base.DoInit(calcFactory);
                // Same gate as the fine time check, operation mode 0, but it uses the separate
                // ActualVelocityFilter limits. Changing this to the general time limits would
                // accept or reject different values.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.ActualVelocityFilter.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.ActualVelocityFilter.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }

        /// <summary>
        /// Smoothing time.
        /// </summary>
        public class TypeSmoothingT : DoubleVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeSmoothingT(string name, VariantFactory varFactory) :
                base(name)
            {
                // The varFactory argument is not used; the value is only marked for saving.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeSmoothingT(TypeSmoothingT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeSmoothingT(TypeSmoothingT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
        }

        /// <summary>
        /// Smoothing time.
        /// </summary>
        public class TypeSmoothingLimitedT : TypeSmoothingT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeSmoothingLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // The saving flag is set again on top of the base constructor.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeSmoothingLimitedT(TypeSmoothingLimitedT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeSmoothingLimitedT(TypeSmoothingLimitedT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first, then the smoothing limit validator is added.
                base.DoInit(calcFactory);
                // Plain smoothing limit with no record or mode condition. It is active whenever
                // validation is on and a configuration is present.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Smoothing.Minimum} &" +
                                           " {this} <= {CmmoBase.Runtime.Limits.Smoothing.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator}" +
                                           " & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
            }
        }

        /// <summary>
        /// Smoothing time limited for record.
        /// </summary>
        public class TypeSmoothingRecordLimitedT : TypeSmoothingT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeSmoothingRecordLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // The saving flag is set again on top of the base constructor.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeSmoothingRecordLimitedT(TypeSmoothingRecordLimitedT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeSmoothingRecordLimitedT(TypeSmoothingRecordLimitedT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first, then the record-specific smoothing validator is
                // added.
                base.DoInit(calcFactory);
                // Range check for smoothing inside a record. It applies only while the record two
                // levels up (parent.parent) is visible and its Type is neither 0x30 nor 0x38;
                // records of those two types are not range-checked here. The relative path ties
                // this type to a fixed place in the node tree, so moving it under another depth
                // changes what parent.parent resolves to.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Smoothing.Minimum} &" +
                                           " {this} <= {CmmoBase.Runtime.Limits.Smoothing.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} &" +
                    " {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible} &" +
                    " ({parent.parent.Type} != 0x30) & ({parent.parent.Type} != 0x38)",
                    true, calcFactory));
            }
        }

        /// <summary>
        /// Smoothing time limited for default record.
        /// </summary>
        public class TypeSmoothingDefaultRecordLimitedT : TypeSmoothingT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeSmoothingDefaultRecordLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // The saving flag is set again on top of the base constructor.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeSmoothingDefaultRecordLimitedT(TypeSmoothingDefaultRecordLimitedT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeSmoothingDefaultRecordLimitedT(TypeSmoothingDefaultRecordLimitedT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first, then the default-record smoothing validator is
                // added.
                base.DoInit(calcFactory);
                // Same smoothing limits as the record variant, but with no exclusion by record
                // Type. Only the visibility of the record two levels up gates it.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Smoothing.Minimum} &" +
                                           " {this} <= {CmmoBase.Runtime.Limits.Smoothing.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} &" +
                    " {CmmoBase.Runtime.Configuration.Present} & {parent.parent.Visible}",
                    true, calcFactory));
            }
        }

        /// <summary>
        /// Gain.
        /// </summary>
        public class TypeGainT : DoubleVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeGainT(string name, VariantFactory varFactory) :
                base(name)
            {
                // The varFactory argument is not used; the value is only marked for saving.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeGainT(TypeGainT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeGainT(TypeGainT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions) { }
        }

        /// <summary>
        /// Gain limited.
        /// </summary>
        public class TypeGainLimitedT : TypeGainT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeGainLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // The saving flag is set again on top of the base constructor.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeGainLimitedT(TypeGainLimitedT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeGainLimitedT(TypeGainLimitedT source, bool beginInit, bool excludeExpressions) :
                base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first, then the gain limit validator is added.
                base.DoInit(calcFactory);
                // Gain is range-checked only in operation mode 0. In other modes any gain passes
                // validation.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Gain.Minimum} &" +
                                           " {this} <= {CmmoBase.Runtime.Limits.Gain.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}" +
                    " & {CmmoBase.Data.Motor.Operation.OperationMode} == 0",
                    true, calcFactory));
            }
        }

        /// <summary>
        /// CAN Node ID.
        /// </summary>
        public class TypeCanOpenNodeIdT : UIntVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeCanOpenNodeIdT(string name, VariantFactory varFactory)
                : base(name)
            {
                // The varFactory argument is not used; the value is only marked for saving.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeCanOpenNodeIdT(TypeCanOpenNodeIdT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeCanOpenNodeIdT(TypeCanOpenNodeIdT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
        }

        /// <summary>
        /// CAN Node ID limited.
        /// </summary>
        public class TypeCanOpenNodeIdLimitedT : TypeCanOpenNodeIdT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeCanOpenNodeIdLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // The saving flag is set again on top of the base constructor.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeCanOpenNodeIdLimitedT(TypeCanOpenNodeIdLimitedT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeCanOpenNodeIdLimitedT(TypeCanOpenNodeIdLimitedT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first, then the node ID limit validator is added.
                base.DoInit(calcFactory);
                // Node ID range comes from the device runtime limits, not from fixed constants, so
                // the allowed range follows the connected configuration.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.CanOpenNodeId.Minimum} &" +
                                           " {this} <= {CmmoBase.Runtime.Limits.CanOpenNodeId.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}",
                    true, calcFactory));
            }
        }

        /// <summary>
        /// This is IP number in hex.
        /// </summary>
        public class TypeIpAddressT : UIntVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeIpAddressT(string name, VariantFactory varFactory) :
                base(name)
            {
                // The value is held as an unsigned integer and marked for saving. The varFactory
                // argument is not used.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeIpAddressT(TypeIpAddressT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeIpAddressT(TypeIpAddressT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
        }

        /// <summary>
        /// Network port.
        /// </summary>
        public class TypeNetworkPortT : UIntVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeNetworkPortT(string name, VariantFactory varFactory) :
                base(name)
            {
                DefaultSaveData = true;
                // Default port value, set from text. Copies made through the copy or clone
                // constructors take their value from the source instead, because only this
                // constructor calls SetValue.
                SetValue("49700", null);
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeNetworkPortT(TypeNetworkPortT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeNetworkPortT(TypeNetworkPortT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
        }

        /// <summary>
        /// Network port limited.
        /// </summary>
        public class TypeNetworkPortLimitedT : TypeNetworkPortT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeNetworkPortLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // The base constructor has already set the default port. Here the value is only
                // marked for saving.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeNetworkPortLimitedT(TypeNetworkPortLimitedT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeNetworkPortLimitedT(TypeNetworkPortLimitedT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first. Both port validators below are added in this
                // single call.
                base.DoInit(calcFactory);
                // Range check with the runtime port limits. The excluded value below is checked by
                // its own validator.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.NetworkPort.Minimum} &" +
                                           " {this} <= {CmmoBase.Runtime.Limits.NetworkPort.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}",
                    true, calcFactory));
                // A second validator, separate from the range check, rejects the single port value
                // 7508 even when it falls inside the runtime limits. It uses the same gate, so it
                // is skipped while validation is deactivated or no device configuration is
                // present.
                AddValidator(new Validator("{this} != 7508", "",
                   "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}",
                    true, calcFactory));
            }
        }

        /// <summary>
        /// Connection Timeout.
        /// </summary>
        public class TypeConnectionTimeoutT : IntVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeConnectionTimeoutT(string name, VariantFactory varFactory) :
                base(name)
            {
                DefaultSaveData = true;
                // Default value of 1, set from text. Copies take the value from their source
                // rather than this default.
                SetValue("1", null);
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeConnectionTimeoutT(TypeConnectionTimeoutT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeConnectionTimeoutT(TypeConnectionTimeoutT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
        }

        /// <summary>
        /// Connection Timeout Limited.
        /// </summary>
        public class TypeConnectionTimeoutLimitedT : TypeConnectionTimeoutT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeConnectionTimeoutLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // The base constructor has already set the default of 1. Here the value is only
                // marked for saving.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeConnectionTimeoutLimitedT(TypeConnectionTimeoutLimitedT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeConnectionTimeoutLimitedT(TypeConnectionTimeoutLimitedT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first, then the timeout limit validator is added.
                base.DoInit(calcFactory);
                // Range taken from the ConnectionTimeout runtime limits, gated only by the
                // validation switch and configuration presence.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.ConnectionTimeout.Minimum} &" +
                                           " {this} <= {CmmoBase.Runtime.Limits.ConnectionTimeout.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}",
                    true, calcFactory));
            }
        }

        /// <summary>
        /// Following set.
        /// </summary>
        public class TypeFollowingSetT : IntVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeFollowingSetT(string name, VariantFactory varFactory) :
                base(name)
            {
                // The varFactory argument is not used; the value is only marked for saving.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeFollowingSetT(TypeFollowingSetT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeFollowingSetT(TypeFollowingSetT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
        }

        /// <summary>
        /// Following set limited.
        /// </summary>
        public class TypeFollowingSetLimitedT : TypeFollowingSetT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeFollowingSetLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // The saving flag is set again on top of the base constructor.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeFollowingSetLimitedT(TypeFollowingSetLimitedT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeFollowingSetLimitedT(TypeFollowingSetLimitedT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first, then the following set validator is added.
                base.DoInit(calcFactory);
                // Checked only when the record two levels up is visible and the parent's Condition
                // is greater than 0. With a Condition of 0 or less, the following set is not
                // checked at all.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.FollowingSet.Minimum} &" +
                                           " {this} <= {CmmoBase.Runtime.Limits.FollowingSet.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}" +
                    " & {parent.parent.Visible} & {parent.Condition} > 0", true, calcFactory));
            }
        }

        /// <summary>
        /// Record number.
        /// </summary>
        public class TypeRecordNumberT : IntVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeRecordNumberT(string name, VariantFactory varFactory) :
                base(name)
            {
                // The varFactory argument is not used; the value is only marked for saving.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeRecordNumberT(TypeRecordNumberT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeRecordNumberT(TypeRecordNumberT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
        }

        /// <summary>
        /// Record number limited.
        /// </summary>
        public class TypeRecordNumberLimitedT : TypeRecordNumberT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeRecordNumberLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // The saving flag is set again on top of the base constructor.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeRecordNumberLimitedT(TypeRecordNumberLimitedT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeRecordNumberLimitedT(TypeRecordNumberLimitedT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first, then the record number validator is added.
                base.DoInit(calcFactory);
                // Limits come from the TypeRecordNumber entry in the runtime limits. The check
                // applies only while the record two levels up is visible.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.TypeRecordNumber.Minimum} &" +
                                           " {this} <= {CmmoBase.Runtime.Limits.TypeRecordNumber.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}" +
                    " & {parent.parent.Visible}", true, calcFactory));
            }
        }

        /// <summary>
        /// Feed constant.
        /// </summary>
        public class TypeFeedConstantT : DoubleVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeFeedConstantT(string name, VariantFactory varFactory) :
                base(name)
            {
                // The varFactory argument is not used; the value is only marked for saving.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeFeedConstantT(TypeFeedConstantT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeFeedConstantT(TypeFeedConstantT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions) { }
        }

        /// <summary>
        /// Feed constant limited.
        /// </summary>
        public class TypeFeedConstantLimitedT : TypeFeedConstantT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeFeedConstantLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // The saving flag is set again on top of the base constructor.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeFeedConstantLimitedT(TypeFeedConstantLimitedT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeFeedConstantLimitedT(TypeFeedConstantLimitedT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first, then the technical feed constant validator is
                // added.
                base.DoInit(calcFactory);
                // Checked against the Technical feed constant limits, and only for a linear axis.
                // For a non-linear axis the value is not range-checked.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.FeedConstant.Technical.Minimum} &" +
                                           " {this} <= {CmmoBase.Runtime.Limits.FeedConstant.Technical.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} &" +
                    " {CmmoBase.Runtime.Configuration.Present} &" +
                    " {CmmoBase.Data.Configuration.Axis.Linear}", true, calcFactory));
            }
        }

        /// <summary>
        /// Measured feed constant limited.
        /// </summary>
        public class TypeFeedConstantMeasuredLimitedT : TypeFeedConstantT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeFeedConstantMeasuredLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // The saving flag is set again on top of the base constructor.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeFeedConstantMeasuredLimitedT(TypeFeedConstantMeasuredLimitedT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeFeedConstantMeasuredLimitedT(TypeFeedConstantMeasuredLimitedT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first, then the measured feed constant validator is
                // added.
                base.DoInit(calcFactory);
                // Uses the Measured feed constant limits, which are separate from the Technical
                // ones used by TypeFeedConstantLimitedT. This check also applies only for a linear
                // axis.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.FeedConstant.Measured.Minimum} &" +
                                           " {this} <= {CmmoBase.Runtime.Limits.FeedConstant.Measured.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} &" +
                    " {CmmoBase.Runtime.Configuration.Present} &" +
                    " {CmmoBase.Data.Configuration.Axis.Linear}", true, calcFactory));
            }
        }

        /// <summary>
        /// Inductance.
        /// </summary>
        public class TypeInductanceT : DoubleVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeInductanceT(string name, VariantFactory varFactory) :
                base(name)
            {
                // Not limited, so no validator is attached. The value is only marked for saving.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeInductanceT(TypeInductanceT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeInductanceT(TypeInductanceT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
        }

        /// <summary>
        /// Resistance.
        /// </summary>
        public class TypeResistanceT : DoubleVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeResistanceT(string name, VariantFactory varFactory) :
                base(name)
            {
                // Not limited, so no validator is attached. The value is only marked for saving.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeResistanceT(TypeResistanceT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeResistanceT(TypeResistanceT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
        }

        /// <summary>
        /// Error.
        /// </summary>
        public class TypeErrorT : IntVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeErrorT(string name, VariantFactory varFactory) :
                base(name)
            {
                // The varFactory argument is not used; the value is only marked for saving.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeErrorT(TypeErrorT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeErrorT(TypeErrorT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
        }

        /// <summary>
        /// Error, limited.
        /// </summary>
        public class TypeErrorLimitedT : TypeErrorT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeErrorLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // The saving flag is set again on top of the base constructor.
                DefaultSaveData = true;
            }


            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeErrorLimitedT(TypeErrorLimitedT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeErrorLimitedT(TypeErrorLimitedT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }

            /// <summary>
            /// Init validators and expressions.
            /// Called once in a lifetime.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of new calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // Base initialisation runs first, then the error limit validator is added.
                base.DoInit(calcFactory);
                // The error value is bounded by the WarningError limits. The gate is the same as
                // the plain limited types: validation enabled and a configuration present.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.WarningError.Minimum} &" +
                                           " {this} <= {CmmoBase.Runtime.Limits.WarningError.Maximum}", "",
                    "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}",
                    true, calcFactory));
            }
        }

        /// <summary>
        /// I2t Level.
        /// </summary>
        public class TypeI2TLevelT : DoubleVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeI2TLevelT(string name, VariantFactory varFactory) :
                base(name)
            {
                // The varFactory argument is not used; the value is only marked for saving.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source to be copied from.</param>
            public TypeI2TLevelT(TypeI2TLevelT source) : base(source) { }

            /// <summary>
            /// Clone constructor
            /// </summary>
            /// <param name="source">Node to be copied from.</param>
            /// <param name="beginInit">True, when init shall be started.</param>
            /// <param name="excludeExpressions">True, when expressions shall be excluded.</param>
            protected TypeI2TLevelT(TypeI2TLevelT source, bool beginInit,
                bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
        }

        /// <summary>
        /// I2t Level, limited.
        /// </summary>
        public partial class TypeI2TLevelLimitedT : TypeI2TLevelT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">Node name.</param>
            /// <param name="varFactory">Variant factory.</param>
            public TypeI2TLevelLimitedT(string name, VariantFactory varFactory) :
                base(name, varFactory)
            {
                // This class is partial. This constructor only sets the saving flag; its copy
                // constructors and validators are declared in the other part of the class.
                DefaultSaveData = true;
            }
        }
        #endregion
    }
}
