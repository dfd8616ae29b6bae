using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    /// <summary>
    /// DrivesVars class which holds all additional data for Zallevia.PlugIn.CMMO.
    /// </summary>
    public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
    {
        #region Type-Definitions

        /// <summary>
        /// Base class type for a CMMO float value.
        /// </summary>
        public partial class TypeTimeFineT : DoubleVar
        {
            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeTimeFineT(TypeTimeFineT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
        }

        /// <summary>
        /// Type for a CMMO time constant value.
        /// </summary>
        public class TypeTimeConstantT : TypeTimeFineT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeTimeConstantT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeTimeConstantT(TypeTimeConstantT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeTimeConstantT(TypeTimeConstantT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base initialization runs first so the validator is added to an already
                // initialized variable.
                base.DoInit(calcFactory);
                // The check runs only when a device configuration is present and the operation
                // mode is 0; in any other mode the time constant is not range checked at all.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.TimeConstant.Minimum} "
                                               + "& {this} <= {CmmoBase.Runtime.Limits.Time.TimeConstant.Maximum}",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present "
                                           + "& {CmmoBase.Data.Motor.Operation.OperationMode} == 0",
                                           true, calcFactory));
            }
        }

        /// <summary>
        /// Type for a CMMO time fine actual velocity filter limited value.
        /// </summary>
        public class TypeTimeFineActualVelocityFilterLimitedT : TypeTimeFineT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeTimeFineActualVelocityFilterLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeTimeFineActualVelocityFilterLimitedT(TypeTimeFineActualVelocityFilterLimitedT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeTimeFineActualVelocityFilterLimitedT(TypeTimeFineActualVelocityFilterLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Same gating as the time constant: with no configuration or a non-zero operation
                // mode the filter value is accepted unchecked.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.ActualVelocityFilter.Minimum} "
                                               + "& {this} <= {CmmoBase.Runtime.Limits.Time.ActualVelocityFilter.Maximum}",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present "
                                           + "& {CmmoBase.Data.Motor.Operation.OperationMode} == 0",
                                           true, calcFactory));
            }
        }

        /// <summary>
        /// Base class type for a CMMO float value.
        /// </summary>
        public class TypeJerkT : DoubleVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeJerkT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeJerkT(TypeJerkT source)
                : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeJerkT(TypeJerkT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// Base class type for a CMMO double limited value.
        /// </summary>
        public class TypeJerkLimitedT : TypeJerkT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeJerkLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeJerkLimitedT(TypeJerkLimitedT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeJerkLimitedT(TypeJerkLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Gated on the configuration alone, so the jerk range is checked in every
                // operation mode.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Jerk.Minimum} "
                                               + "& {this} <= {CmmoBase.Runtime.Limits.Jerk.Maximum}",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present",
                                           true, calcFactory));
            }
        }

        /// <summary>
        /// Base class type for a CMMO jerk record limited value.
        /// </summary>
        public class TypeJerkRecordLimitedT : TypeJerkT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeJerkRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeJerkRecordLimitedT(TypeJerkRecordLimitedT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeJerkRecordLimitedT(TypeJerkRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Unlike the plain limited jerk, the check also needs the parent to be visible, so
                // values of hidden records are never rejected.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Jerk.Minimum} "
                                               + "& {this} <= {CmmoBase.Runtime.Limits.Jerk.Maximum}",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present & {parent.Visible}",
                                           true, calcFactory));
            }
        }

        /// <summary>
        /// Base class type for a CMMO float value.
        /// </summary>
        public class TypeGainT : DoubleVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeGainT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeGainT(TypeGainT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeGainT(TypeGainT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
        }

        /// <summary>
        /// Base class type for a CMMO double limited value.
        /// </summary>
        public class TypeGainLimitedT : TypeGainT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeGainLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeGainLimitedT(TypeGainLimitedT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeGainLimitedT(TypeGainLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Gain limits apply only with a configuration present and operation mode 0; other
                // modes skip the check.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Gain.Minimum} "
                                               + "& {this} <= {CmmoBase.Runtime.Limits.Gain.Maximum}",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present "
                                           + "& {CmmoBase.Data.Motor.Operation.OperationMode} == 0",
                                           true, calcFactory));
            }
        }

        /// <summary>
        /// Base class type for a CMMO int value.
        /// </summary>
        public class TypeCanOpenNodeIdT : IntVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeCanOpenNodeIdT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeCanOpenNodeIdT(TypeCanOpenNodeIdT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeCanOpenNodeIdT(TypeCanOpenNodeIdT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
        }

        /// <summary>
        /// Base class type for a CMMO int limited value.
        /// </summary>
        public class TypeCanOpenNodeIdLimitedT : TypeCanOpenNodeIdT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeCanOpenNodeIdLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeCanOpenNodeIdLimitedT(TypeCanOpenNodeIdLimitedT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeCanOpenNodeIdLimitedT(TypeCanOpenNodeIdLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The node id range comes entirely from the device limits; without a configuration
                // any integer is accepted.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.CanOpenNodeId.Minimum} "
                                               +
                                               "& {this} <= {CmmoBase.Runtime.Limits.CanOpenNodeId.Maximum}",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }

        /// <summary>
        /// Base class type for a CMMO uint value.
        /// </summary>
        public class TypeIpAddressT : UIntVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeIpAddressT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeIpAddressT(TypeIpAddressT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeIpAddressT(TypeIpAddressT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
        }

        /// <summary>
        /// Base class type for a CMMO int value.
        /// </summary>
        public class TypeNetworkPortT : IntVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeNetworkPortT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                // Every network port starts at 49700; the limited subtype inherits this default
                // and, when the configuration is present, validates it against the device range
                // and the 7508 exclusion.
                SetValue("49700", null);
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeNetworkPortT(TypeNetworkPortT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeNetworkPortT(TypeNetworkPortT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
        }

        /// <summary>
        /// Base class type for a CMMO int limited value.
        /// </summary>
        public class TypeNetworkPortLimitedT : TypeNetworkPortT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeNetworkPortLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeNetworkPortLimitedT(TypeNetworkPortLimitedT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeNetworkPortLimitedT(TypeNetworkPortLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Besides the device limits, port 7508 is always rejected even when it lies inside
                // the minimum and maximum.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.NetworkPort.Minimum} "
                                               + "& {this} <= {CmmoBase.Runtime.Limits.NetworkPort.Maximum} & {this} != 7508",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present",
                                           true, calcFactory));
            }
        }

        /// <summary>
        /// Base class type for a CMMO int value.
        /// </summary>
        public class TypeConnectionTimeoutT : IntVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeConnectionTimeoutT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                // Every connection timeout starts at 1000; the limited subtype inherits this
                // default and checks it against the device limits.
                SetValue("1000", null);
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeConnectionTimeoutT(TypeConnectionTimeoutT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeConnectionTimeoutT(TypeConnectionTimeoutT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
        }

        /// <summary>
        /// Base class type for a CMMO int limited value.
        /// </summary>
        public class TypeConnectionTimeoutLimitedT : TypeConnectionTimeoutT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeConnectionTimeoutLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeConnectionTimeoutLimitedT(TypeConnectionTimeoutLimitedT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeConnectionTimeoutLimitedT(TypeConnectionTimeoutLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Range comes only from the device limits; without a configuration the default of
                // 1000 or any other value passes.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.ConnectionTimeout.Minimum} "
                                               + "& {this} <= {CmmoBase.Runtime.Limits.ConnectionTimeout.Maximum}",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present",
                                           true, calcFactory));
            }
        }

        /// <summary>
        /// Base class type for a CMMO int value.
        /// </summary>
        public class TypeFollowingSetT : IntVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeFollowingSetT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeFollowingSetT(TypeFollowingSetT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeFollowingSetT(TypeFollowingSetT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
        }

        /// <summary>
        /// Base class type for a CMMO int limited value.
        /// </summary>
        public class TypeFollowingSetLimitedT : TypeFollowingSetT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeFollowingSetLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeFollowingSetLimitedT(TypeFollowingSetLimitedT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeFollowingSetLimitedT(TypeFollowingSetLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Checked only when the grandparent is visible as well as the configuration being
                // present; a value under a hidden grandparent is never rejected.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.FollowingSet.Minimum} "
                                               + "& {this} <= {CmmoBase.Runtime.Limits.FollowingSet.Maximum}",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible}",
                                           true, calcFactory));
            }
        }

        /// <summary>
        /// Base class type for a CMMO int value.
        /// </summary>
        public class TypeRecordNumberT : IntVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeRecordNumberT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeRecordNumberT(TypeRecordNumberT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeRecordNumberT(TypeRecordNumberT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
        }

        /// <summary>
        /// Base class type for a CMMO int limited value.
        /// </summary>
        public class TypeRecordNumberLimitedT : TypeRecordNumberT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeRecordNumberLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeRecordNumberLimitedT(TypeRecordNumberLimitedT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeRecordNumberLimitedT(TypeRecordNumberLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Same gating as the following set: the configuration must be present and the
                // grandparent visible.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.TypeRecordNumber.Minimum} "
                                               + "& {this} <= {CmmoBase.Runtime.Limits.TypeRecordNumber.Maximum}",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible}",
                                           true, calcFactory));
            }
        }

        /// <summary>
        /// Base class type for a CMMO double value.
        /// </summary>
        public class TypeFeedConstantT : DoubleVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeFeedConstantT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeFeedConstantT(TypeFeedConstantT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeFeedConstantT(TypeFeedConstantT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
        }

        /// <summary>
        /// Base class type for a CMMO feed constant limited value.
        /// </summary>
        public class TypeFeedConstantLimitedT : TypeFeedConstantT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeFeedConstantLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeFeedConstantLimitedT(TypeFeedConstantLimitedT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeFeedConstantLimitedT(TypeFeedConstantLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The technical feed constant range is enforced only for a linear axis; for other
                // axes any value passes.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.FeedConstant.Technical.Minimum} "
                                               + "& {this} <= {CmmoBase.Runtime.Limits.FeedConstant.Technical.Maximum}",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present "
                                           + "& {CmmoBase.Data.Configuration.Axis.Linear}",
                                           true, calcFactory));
            }
        }

        /// <summary>
        /// Base class type for a CMMO feed constant measured limited value.
        /// </summary>
        public class TypeFeedConstantMeasuredLimitedT : TypeFeedConstantT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeFeedConstantMeasuredLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeFeedConstantMeasuredLimitedT(TypeFeedConstantMeasuredLimitedT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeFeedConstantMeasuredLimitedT(TypeFeedConstantMeasuredLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The measured range applies whenever a configuration is present, independent of
                // the axis type.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.FeedConstant.Measured.Minimum} "
                                               + "& {this} <= {CmmoBase.Runtime.Limits.FeedConstant.Measured.Maximum}",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present",
                                           true, calcFactory));
            }
        }

        /// <summary>
        /// Base class type for a CMMO double value.
        /// </summary>
        public class TypeInductanceT : DoubleVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeInductanceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeInductanceT(TypeInductanceT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeInductanceT(TypeInductanceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
        }

        /// <summary>
        /// Base class type for a CMMO double value.
        /// </summary>
        public class TypeResistanceT : DoubleVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeResistanceT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeResistanceT(TypeResistanceT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeResistanceT(TypeResistanceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
        }

        /// <summary>
        /// Base class type for a CMMO int value.
        /// </summary>
        public class TypeErrorT : IntVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeErrorT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeErrorT(TypeErrorT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeErrorT(TypeErrorT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
        }

        /// <summary>
        /// Base class type for a CMMO int limited value.
        /// </summary>
        public class TypeErrorLimitedT : TypeErrorT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeErrorLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeErrorLimitedT(TypeErrorLimitedT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeErrorLimitedT(TypeErrorLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Range check only; values outside the device limits are reported only while a
                // configuration is present.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.WarningError.Minimum} "
                                               + "& {this} <= {CmmoBase.Runtime.Limits.WarningError.Maximum}",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present",
                                           true, calcFactory));
            }
        }

        /// <summary>
        /// Base class type for a CMMO double value.
        /// </summary>
        public class TypeI2TLevelT : DoubleVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeI2TLevelT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeI2TLevelT(TypeI2TLevelT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeI2TLevelT(TypeI2TLevelT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
        }

        /// <summary>
        /// Base class type for a CMMO double limited value.
        /// </summary>
        public class TypeI2TLevelLimitedT : TypeI2TLevelT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeI2TLevelLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeI2TLevelLimitedT(TypeI2TLevelLimitedT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeI2TLevelLimitedT(TypeI2TLevelLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The range is bounded by the device limits and skipped when no configuration is
                // present.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.I2TLevel.Minimum} "
                                               + "& {this} <= {CmmoBase.Runtime.Limits.I2TLevel.Maximum}",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present",
                                           true, calcFactory));
            }
        }

        /// <summary>
        /// Base class type for a CMMO double value.
        /// </summary>
        public class TypeTorqueFeedForwardT : DoubleVar
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeTorqueFeedForwardT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeTorqueFeedForwardT(TypeTorqueFeedForwardT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeTorqueFeedForwardT(TypeTorqueFeedForwardT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }
        }

        /// <summary>
        /// Base class type for a CMMO float limited value.
        /// </summary>
        public class TypeTorqueFeedForwardLimitedT : TypeTorqueFeedForwardT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeTorqueFeedForwardLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeTorqueFeedForwardLimitedT(TypeTorqueFeedForwardLimitedT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeTorqueFeedForwardLimitedT(TypeTorqueFeedForwardLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Gated on the configuration alone, so it applies whatever the visibility of the
                // parent.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.TorqueFeedForward.Minimum} "
                                               +
                                               "& {this} <= {CmmoBase.Runtime.Limits.TorqueFeedForward.Maximum}",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present",
                                           true, calcFactory));
            }
        }

        /// <summary>
        /// Base class type for a CMMO float record limited value.
        /// </summary>
        public class TypeTorqueFeedForwardRecordLimitedT : TypeTorqueFeedForwardT
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="varFactory">Variant factory, which is used to produces new variants.</param>
            public TypeTorqueFeedForwardRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            public TypeTorqueFeedForwardRecordLimitedT(TypeTorqueFeedForwardRecordLimitedT source)
                : base(source)
            {}

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="beginInit">If set, the new object does not overtake initial values.</param>
            /// <param name="excludeExpressions">If set, the new object does not overtake/copy expressions.</param>
            protected TypeTorqueFeedForwardRecordLimitedT(TypeTorqueFeedForwardRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {

            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with default values.
            /// Overwrite this method if new variables should be defines within a variable.
            /// </summary>
            /// <param name="calcFactory">Calculator factory, which is used to produces calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Same limits as the plain limited type, but only enforced while the grandparent
                // is visible.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.TorqueFeedForward.Minimum} "
                                               +
                                               "& {this} <= {CmmoBase.Runtime.Limits.TorqueFeedForward.Maximum}",
                                           "",
                                           "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible}",
                                           true, calcFactory));
            }
        }

        /// <summary>
        /// A class derived from <see cref="GenBaseComplexVar"/> and holding fields representing gear ratios.
        /// </summary>
        public class GearRatioT : GenBaseComplexVar, IGearRatioT
        {
            #region Fields

            /// <summary>
            /// Bound in the constructor and re-bound from Members in every copy constructor.
            /// </summary>
            private LongVar numerator;
            private LongVar denominator;

            #endregion

            #region Constructors and type override methods

            /// <summary>
            /// Initializes a new instance of class <see cref="GearRatioT"/>.
            /// </summary>
            /// <param name="name">
            /// Name of this object within the scope of its parent's data structures.
            /// </param>
            /// <param name="varFactory">
            /// The variant factory which is used for creating a variant object, 
            /// that can be used to store instances of this variable. 
            /// </param>
            public GearRatioT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;

                // Members are added under the names "Numerator" and "Denominator"; SetFields casts
                // by exactly these names, so renaming one here without the other makes copies
                // throw on the cast or lookup.
                Add(numerator = new LongVar("Numerator"));
                Add(denominator = new LongVar("Denominator"));

                // Both parts default to 1, so a fresh ratio is 1/1 and the denominator never
                // starts at zero.
                denominator.DefaultSaveData = true;
                denominator.SetValue("1", null);

                numerator.DefaultSaveData = true;
                numerator.SetValue("1", null);

                // Fixed is set after both members are added, so the member set of a gear ratio
                // stays numerator and denominator only.
                Fixed = true;
            }

            /// <summary>
            /// Copy constructor meant for duplication of the module.
            /// </summary>
            /// <param name="source"> The source object. </param>
            public GearRatioT(GearRatioT source)
                : base(source)
            {
                // The base copy constructor rebuilds the member collection but not these private
                // fields, so they are looked up again here.
                SetFields();
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Source object.</param>
            /// <param name="beginInit">
            /// If set, the new object does not overtake initial values.
            /// </param>            
            /// <param name="excludeExpressions">
            /// If set, the new object does not overtake/copy expressions.
            /// </param>
            protected GearRatioT(GearRatioT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                // Same re-binding as the public copy constructor; the beginInit and
                // excludeExpressions flags do not change which members exist, only what they carry
                // over.
                SetFields();
            }

            /// <summary>
            /// Do initialization, which implies, that the given object is filled with
            /// default values. Overwrite this method if new variables should be defined 
            /// within a variable.
            /// </summary>
            /// <param name="calcFactory"> Calculator factory, which is used to produce 
            /// calculator objects. </param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // No validator is added here; the ratio parts carry no range check of their own in
                // this class.
                base.DoInit(calcFactory);
            }

            private void SetFields()
            {
                // Copies share members with the source by name, so the typed fields are re-bound
                // from Members; without this both fields stay null after copying and the
                // IGearRatioT getters return null.
                numerator = (LongVar) Members["Numerator"];
                denominator = (LongVar) Members["Denominator"];
            }

            #endregion

            #region IGearRatioT Members

            /// <summary>
            /// Explicit interface implementation; callers reach the numerator only through
            /// IGearRatioT.
            /// </summary>
            LongVar IGearRatioT.Numerator
            {
                get
                {
                    return numerator;
                }
            }

            LongVar IGearRatioT.Denominator
            {
                get
                {
                    return denominator;
                }
            }

            /// <summary>
            /// Lets interface holders get back the concrete GearRatioT without a cast.
            /// </summary>
            GearRatioT IGearRatioT.GetVar()
            {
                return this;
            }

            #endregion
        }

        #endregion
    }
}
