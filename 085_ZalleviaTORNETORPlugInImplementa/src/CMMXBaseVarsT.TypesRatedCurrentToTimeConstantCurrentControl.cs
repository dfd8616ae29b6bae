namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI;

    /// <summary>
    /// Base class for Cmmx datas.
    /// </summary>
    public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
    {
        #region Units

        /// <summary>
        /// Specialisation of dimension data for use with rated current units and default units and limits.
        /// </summary>
        public partial class TypeRatedCurrentT : TypeCurrentUnlimitedT
        {
            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base initialisation runs first, so these validators are added after any the
                // base type sets up.
                base.DoInit(calcFactory);
                // The rated current checks come in two pairs with opposite conditions. This pair
                // applies only while the boost current is at or below the shared maximum, so the
                // boost current is the upper limit then.
                this.AddValidator( new Validator("Round(this, {UnitTypes.Current.EditPrecision}) >= Round({Cmmx.Axis.Limits.Application.Current.Minimum}, {UnitTypes.Current.EditPrecision})", "LimitRatedCurrentBoostMinMax", "!{Cmmx.Configuration.DeactivateValidator} & {Cmmx.Axis.Motor.Current.BoostCurrent} <= {Cmmx.Axis.Limits.Application.RatedCurrent.SharedMaximum}", true, calcFactory) );
                // This check is inclusive, so the rated current may reach the boost current.
                // Both sides are rounded to the edit precision, so values that differ only beyond
                // the shown digits count as equal and pass.
                this.AddValidator( new Validator("Round(this, {UnitTypes.Current.EditPrecision}) <= Round({Cmmx.Axis.Motor.Current.BoostCurrent}, {UnitTypes.Current.EditPrecision})", "LimitRatedCurrentBoostMinMax", "!{Cmmx.Configuration.DeactivateValidator} & {Cmmx.Axis.Motor.Current.BoostCurrent} <= {Cmmx.Axis.Limits.Application.RatedCurrent.SharedMaximum}", true, calcFactory) );
                // This pair applies only while the boost current is above the shared maximum.
                // Exactly one pair is active at a time, so the upper limit is always the smaller
                // of the boost current and the shared maximum.
                this.AddValidator( new Validator("Round(this, {UnitTypes.Current.EditPrecision}) >= Round({Cmmx.Axis.Limits.Application.Current.Minimum}, {UnitTypes.Current.EditPrecision})", "LimitRatedCurrentSharedMinMax", "!{Cmmx.Configuration.DeactivateValidator} & {Cmmx.Axis.Motor.Current.BoostCurrent} > {Cmmx.Axis.Limits.Application.RatedCurrent.SharedMaximum}", true, calcFactory) );
                // Like the boost check, this check is inclusive: a rated current equal to the
                // shared maximum passes.
                this.AddValidator( new Validator("Round(this, {UnitTypes.Current.EditPrecision}) <= Round({Cmmx.Axis.Limits.Application.RatedCurrent.SharedMaximum}, {UnitTypes.Current.EditPrecision})", "LimitRatedCurrentSharedMinMax", "!{Cmmx.Configuration.DeactivateValidator} & {Cmmx.Axis.Motor.Current.BoostCurrent} > {Cmmx.Axis.Limits.Application.RatedCurrent.SharedMaximum}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with thermic current units and default units and limits.
        /// </summary>
        public class TypeThermicCurrentT : TypeCurrentUnlimitedT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeThermicCurrentT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // The prototype constructor turns on saving by default. The copy constructors do
                // not set this flag again.
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeThermicCurrentT(TypeThermicCurrentT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeThermicCurrentT(TypeThermicCurrentT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Every validator in this class can be switched off with the deactivate setting.
                // Both thermic checks share one message key, so either failure reports the same
                // min/max message.
                this.AddValidator( new Validator("Round(this, {UnitTypes.Current.EditPrecision}) >= Round({Cmmx.Axis.Limits.Application.Current.Minimum}, {UnitTypes.Current.EditPrecision})", "LimitThermicCurrentMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                // The upper limit is the lower of the boost current and the application maximum.
                // Rounding both sides to the edit precision keeps a value that is displayed equal
                // to the limit from failing.
                this.AddValidator( new Validator("Round(this, {UnitTypes.Current.EditPrecision}) <= Round(Min({Cmmx.Axis.Motor.Current.BoostCurrent}, {Cmmx.Axis.Limits.Application.Current.Maximum}), {UnitTypes.Current.EditPrecision})", "LimitThermicCurrentMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with standstill current units and default units and limits.
        /// </summary>
        public class TypeStandstillCurrentT : TypeCurrentUnlimitedT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeStandstillCurrentT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeStandstillCurrentT(TypeStandstillCurrentT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeStandstillCurrentT(TypeStandstillCurrentT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The lower limit is the same application current minimum that the other current
                // kinds use.
                this.AddValidator( new Validator("this >= {Cmmx.Axis.Limits.Application.Current.Minimum}", "LimitStandstillCurrentMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                // These comparisons are not rounded, unlike the rated and thermic current checks,
                // so a value can fail even when it looks equal to the limit at edit precision. The
                // standstill current is capped by the rated current and the application maximum.
                this.AddValidator( new Validator("this <= Min({Cmmx.Axis.Motor.Current.RatedCurrent},{Cmmx.Axis.Limits.Application.Current.Maximum})", "LimitStandstillCurrentMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with field reduction current units and default units and limits.
        /// </summary>
        public class TypeFieldReductionCurrentT : TypeCurrentUnlimitedT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeFieldReductionCurrentT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeFieldReductionCurrentT(TypeFieldReductionCurrentT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeFieldReductionCurrentT(TypeFieldReductionCurrentT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // This lower limit comes from the device, not from a fixed number.
                this.AddValidator( new Validator("this >= {Cmmx.Axis.Limits.Application.Current.Minimum}", "LimitFieldReductionCurrentMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                // The field reduction current may reach the rated current. Unlike the standstill
                // current, it has no separate application maximum.
                this.AddValidator( new Validator("this <= {Cmmx.Axis.Motor.Current.RatedCurrent}", "LimitFieldReductionCurrentMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with start delay time units and default units and limits.
        /// </summary>
        public class TypeStartDelayT : TypeTimeUnlimitedT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeStartDelayT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeStartDelayT(TypeStartDelayT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeStartDelayT(TypeStartDelayT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The start delay limits come from the device, so the allowed range can change
                // with the connected controller.
                this.AddValidator( new Validator("this >= {Cmmx.Axis.Limits.Application.StartDelay.Minimum}", "LimitStartDelayMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                this.AddValidator( new Validator("this <= {Cmmx.Axis.Limits.Application.StartDelay.Maximum}", "LimitStartDelayMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with Brake time units and default units and limits.
        /// </summary>
        public class TypeBrakeTimeT : TypeTimeUnlimitedT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeBrakeTimeT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeBrakeTimeT(TypeBrakeTimeT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeBrakeTimeT(TypeBrakeTimeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The check is inclusive, so a brake time of 0 passes.
                this.AddValidator( new Validator("this >= 0", "LimitBrakeTimeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                // The upper limit is a fixed number, not a device limit, and is inclusive.
                this.AddValidator( new Validator("this <= 6553", "LimitBrakeTimeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with I^2T time units and default units and limits.
        /// </summary>
        public class TypeI2TTimeT : TypeTimeUnlimitedT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeI2TTimeT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeI2TTimeT(TypeI2TTimeT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeI2TTimeT(TypeI2TTimeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The I2T time must lie between 1000 and 10000, both included, so 0 is rejected.
                this.AddValidator( new Validator("this >= 1000", "LimitI2TTimeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                this.AddValidator( new Validator("this <= 10000", "LimitI2TTimeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with time units and default units and limits.
        /// </summary>
        public class TypeTimeT : TypeTimeUnlimitedT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeTimeT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeTimeT(TypeTimeT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeTimeT(TypeTimeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Times of this kind must lie between 0 and 60000, both included.
                this.AddValidator( new Validator("this >= 0", "LimitTimeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                this.AddValidator( new Validator("this <= 60000", "LimitTimeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with messages time units and default units and limits.
        /// </summary>
        public class TypeMessagesTimeT : TypeTimeUnlimitedT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeMessagesTimeT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeMessagesTimeT(TypeMessagesTimeT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeMessagesTimeT(TypeMessagesTimeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Message times must lie between 0 and 26213, both included.
                this.AddValidator( new Validator("this >= 0", "LimitMessagesTimeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                this.AddValidator( new Validator("this <= 26213", "LimitMessagesTimeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with maximum stop delay time units and default units and limits.
        /// </summary>
        public class TypeMaxStopDelayT : TypeTimeUnlimitedT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeMaxStopDelayT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeMaxStopDelayT(TypeMaxStopDelayT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeMaxStopDelayT(TypeMaxStopDelayT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The lower limit is 2, so delays of 0 and 1 fail while the check is active.
                this.AddValidator( new Validator("this >= 2", "LimitMaxStopDelayMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                this.AddValidator( new Validator("this <= 10000", "LimitMaxStopDelayMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with cyclic time units and default units and limits.
        /// </summary>
        public class TypeCyclicTimeT : TypeCyclicTimeBaseT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeCyclicTimeT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // This type adds no validators of its own, so any limits come from the cyclic time
                // base type.
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeCyclicTimeT(TypeCyclicTimeT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeCyclicTimeT(TypeCyclicTimeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with course program time units and default units and limits.
        /// </summary>
        public class TypeCourseProgramTimeT : TypeTimeUnlimitedT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeCourseProgramTimeT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeCourseProgramTimeT(TypeCourseProgramTimeT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeCourseProgramTimeT(TypeCourseProgramTimeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Both course program time limits come from the device.
                this.AddValidator( new Validator("this >= {Cmmx.Axis.Limits.Application.CourseProgramTime.Minimum}", "LimitCourseProgramTimeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                this.AddValidator( new Validator("this <= {Cmmx.Axis.Limits.Application.CourseProgramTime.Maximum}", "LimitCourseProgramTimeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with temperature units and default units and limits.
        /// </summary>
        public class TypeTemperatureT : TypeTemperatureBaseT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeTemperatureT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // The temperature type adds no limits of its own.
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeTemperatureT(TypeTemperatureT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeTemperatureT(TypeTemperatureT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with inductance units and default units and limits.
        /// </summary>
        public class TypeInductanceT : TypeInductanceBaseT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeInductanceT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeInductanceT(TypeInductanceT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeInductanceT(TypeInductanceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with resistance units and default units and limits.
        /// </summary>
        public class TypeResistanceT : TypeResistanceBaseT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeResistanceT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeResistanceT(TypeResistanceT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeResistanceT(TypeResistanceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with voltage (x.y) units and default units and limits.
        /// </summary>
        public class TypeVoltageT : TypeVoltageBaseT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeVoltageT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeVoltageT(TypeVoltageT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeVoltageT(TypeVoltageT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with voltage (x.y) units and default units and limits.
        /// </summary>
        public class TypeVoltageLimitedT : TypeVoltageT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeVoltageLimitedT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeVoltageLimitedT(TypeVoltageLimitedT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeVoltageLimitedT(TypeVoltageLimitedT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The limited voltage must lie between -10 and 10, both included, so negative
                // values are allowed.
                this.AddValidator( new Validator("this >= -10", "LimitVoltageMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                this.AddValidator( new Validator("this <= 10", "LimitVoltageMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with voltage (x.y) units and default units and limits.
        /// </summary>
        public class TypeVoltagePositiveT : TypeVoltageT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeVoltagePositiveT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeVoltagePositiveT(TypeVoltagePositiveT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeVoltagePositiveT(TypeVoltagePositiveT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // This expression writes the value as {this} in braces, while most other types use
                // a bare this.
                this.AddValidator( new Validator("{this} >= 0", "LimitVoltagePositiveMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                // The positive voltage must lie between 0 and 9.9, both included.
                this.AddValidator( new Validator("{this} <= 9.9", "LimitVoltagePositiveMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with voltage (x.y) units and default units and limits.
        /// </summary>
        public class TypeUnderVoltageAsT : TypeVoltageT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeUnderVoltageAsT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeUnderVoltageAsT(TypeUnderVoltageAsT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeUnderVoltageAsT(TypeUnderVoltageAsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The allowed range is 10.1 to 309.9, both included.
                this.AddValidator( new Validator("{this} >= 10.1", "LimitUnderVoltageAsMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                this.AddValidator( new Validator("{this} <= 309.9", "LimitUnderVoltageAsMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with voltage (x.y) units and default units and limits.
        /// </summary>
        public class TypeUnderVoltageStT : TypeVoltageT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeUnderVoltageStT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeUnderVoltageStT(TypeUnderVoltageStT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeUnderVoltageStT(TypeUnderVoltageStT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The lower limit is half of the upper one: both divide the load voltage by 65536,
                // and this one also divides by 2. A load voltage of 1310720 gives a range of 10 to
                // 20.
                this.AddValidator(new Validator("{this} >= ({Cmmx.Configuration.Controller.LoadVoltage} / 2 / 65536)", "LimitUnderVoltageStMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                // The upper limit follows the load voltage, so the range moves when the load
                // voltage changes. These two rules are the only checks this type adds.
                this.AddValidator( new Validator("{this} <= ({Cmmx.Configuration.Controller.LoadVoltage} / 65536)", "LimitUnderVoltageStMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with degree units and default units and limits.
        /// </summary>
        public class TypeDegreeT : TypeDegreeBaseT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeDegreeT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeDegreeT(TypeDegreeT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeDegreeT(TypeDegreeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Angles must lie between -180 and 180, both included, so both ends of the
                // half-turn are accepted.
                this.AddValidator( new Validator("this >= -180", "LimitDegreeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                this.AddValidator( new Validator("this <= 180", "LimitDegreeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with gain units and default units and limits.
        /// </summary>
        public class TypeGainT : TypeGainBaseT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeGainT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeGainT(TypeGainT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeGainT(TypeGainT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The general gain limits come from the device.
                this.AddValidator( new Validator("this >= {Cmmx.Axis.Limits.Application.Gain.Minimum}", "LimitGainMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                this.AddValidator( new Validator("this <= {Cmmx.Axis.Limits.Application.Gain.Maximum}", "LimitGainMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with speed control gain units and default units and limits.
        /// </summary>
        public class TypeSpeedControlGainT : TypeGainBaseT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeSpeedControlGainT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeSpeedControlGainT(TypeSpeedControlGainT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeSpeedControlGainT(TypeSpeedControlGainT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Initialize object.
            /// </summary>
            /// <param name="calcFactory">Factory for creation of calculator objects.</param>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The speed control gain uses its own limits instead of the general gain limits.
                this.AddValidator( new Validator("this >= {Cmmx.Axis.Limits.Application.SpeedControlGain.Minimum}", "LimitSpeedControlGainMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
                this.AddValidator( new Validator("this <= {Cmmx.Axis.Limits.Application.SpeedControlGain.Maximum}", "LimitSpeedControlGainMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory) );
            }
        }

        /// <summary>
        /// Specialisation of dimension data for use with time units and default units and limits.
        /// </summary>
        public partial class TypeTimeConstantCurrentControlT : TypeTimeUnlimitedT
        {
            /// <summary>
            /// Constructor for objects that are to be used as prototypes.
            /// </summary>
            /// <param name="name">Name of the object.</param>
            /// <param name="varFactory">Factory for creation of accompanying variables.</param>
            public TypeTimeConstantCurrentControlT(string name, VariantFactory varFactory) : base(name, varFactory)
            {
                // This type sets no DoInit override here, so it adds no limits of its own.
                base.DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            public TypeTimeConstantCurrentControlT(TypeTimeConstantCurrentControlT source) : base(source)
            {
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="source">Instance to be copied.</param>
            /// <param name="beginInit">Set to true to call BeginInit at the end of the copy constructor.</param>
            /// <param name="excludeExpressions">Set to true to ignore the expressions of the source variant.</param>
            protected TypeTimeConstantCurrentControlT(TypeTimeConstantCurrentControlT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
            {
            }
        }
        #endregion Units
    }
}
