/*
 * Defines nested parameter types of CMMXBaseVarsT in three kinds: numeric time, velocity and
 * position types that add range validators in DoInit, integer types that offer a fixed list of
 * enumerated choices, and composite types that group named member variables. Each DoInit calls
 * base.DoInit first and then adds Validator objects whose expressions compare this against a limit
 * named in braces or a literal. Every validator here carries the condition expression
 * !{Cmmx.Configuration.DeactivateValidator}, which ties all checks to that one configuration flag.
 * Each name constructor sets DefaultSaveData, while the composite types rebind their cached member
 * fields after a copy by looking the members up by name.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT, IDrivesVarsT, IPlugInVars
    {
        #region Current control parameters

        public partial class TypeTimeConstantCurrentControlT : TypeTimeUnlimitedT
        {
            /// <summary>
            /// Adds the lower and upper bound as two separate validators that share the message key
            /// LimitTimeConstantCurrentControlMinMax, so a value below Minimum and one above
            /// Maximum report the same message; base.DoInit runs first, so the inherited
            /// initialisation comes before these checks.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // With Minimum 0.2 and Maximum 5, a value of 0.1 fails this check and 6 fails the
                // next one, and both report under the same key.
                this.AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.TimeConstantCurrentControl.Minimum}", "LimitTimeConstantCurrentControlMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                this.AddValidator(new Validator("this <= {Cmmx.Axis.Limits.Application.TimeConstantCurrentControl.Maximum}", "LimitTimeConstantCurrentControlMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }


        #endregion

        #region Speed control parameters

        /// <summary>
        /// Time value for the speed controller, bounded by the Application limits for
        /// TimeConstantSpeedControl; it follows the same three-constructor pattern as the other
        /// types in this file.
        /// </summary>
        public class TypeTimeConstantSpeedControlT : TypeTimeUnlimitedT
        {
            /// <summary>
            /// Builds a fresh variable from a name and factory, and marks it to be saved by
            /// default.
            /// </summary>
            public TypeTimeConstantSpeedControlT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor; it only forwards to the base copy, so whatever state is carried
            /// over comes from there.
            /// </summary>
            public TypeTimeConstantSpeedControlT(TypeTimeConstantSpeedControlT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy variant that passes beginInit and excludeExpressions through
            /// unchanged to the base constructor.
            /// </summary>
            protected TypeTimeConstantSpeedControlT(TypeTimeConstantSpeedControlT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Appends the minimum and maximum checks for the speed controller time constant, in
            /// the same two-validator form as the current controller type above.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                this.AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.TimeConstantSpeedControl.Minimum}", "LimitTimeConstantSpeedControlMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                this.AddValidator(new Validator("this <= {Cmmx.Axis.Limits.Application.TimeConstantSpeedControl.Maximum}", "LimitTimeConstantSpeedControlMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }

        #endregion

        #region Speed filter parameters

        /// <summary>
        /// Time value for the speed filter, limited to the Application SpeedFilter range.
        /// </summary>
        public class TypeSpeedFilterT : TypeTimeUnlimitedT
        {
            public TypeSpeedFilterT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeSpeedFilterT(TypeSpeedFilterT source)
                : base(source)
            {
            }

            protected TypeSpeedFilterT(TypeSpeedFilterT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Both bounds share the key LimitSpeedFilterMinMax, so the message alone does not show
            /// which side was exceeded.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                this.AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.SpeedFilter.Minimum}", "LimitSpeedFilterMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                this.AddValidator(new Validator("this <= {Cmmx.Axis.Limits.Application.SpeedFilter.Maximum}", "LimitSpeedFilterMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }

        #endregion

        #region Speed limitation parameters

        /// <summary>
        /// Velocity used as a correction speed; unlike the time types, its upper bound comes from
        /// the general velocity limitation rather than an Application maximum.
        /// </summary>
        public class TypeCorrectionSpeedT : TypeVelocityBaseT
        {
            public TypeCorrectionSpeedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeCorrectionSpeedT(TypeCorrectionSpeedT source)
                : base(source)
            {
            }

            protected TypeCorrectionSpeedT(TypeCorrectionSpeedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Uses a single validator joining both bounds with &amp;, so one failure message
            /// covers either side.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // With a Minimum of 1 and ValidVelocity of 500, the values 1 and 500 pass, while
                // 0.5 or 501 make the whole expression false and report
                // LimitCorrectionSpeedMinMax.
                this.AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.CorrectionSpeed.Minimum} & this <= {Cmmx.Axis.LimitSettings.GeneralLimitations.ValidVelocity}", "LimitCorrectionSpeedMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }

        #endregion

        #region Dead range parameters

        /// <summary>
        /// Position type for the dead range, bounded by the Application DeadRange Minimum and
        /// Maximum in one combined validator.
        /// </summary>
        public class TypeDeadRangeT : TypePositionBaseT
        {
            public TypeDeadRangeT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeDeadRangeT(TypeDeadRangeT source)
                : base(source)
            {
            }

            protected TypeDeadRangeT(TypeDeadRangeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Both comparisons are inclusive, so values exactly equal to Minimum or Maximum
                // are accepted.
                this.AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.DeadRange.Minimum} & this <= {Cmmx.Axis.Limits.Application.DeadRange.Maximum}", "LimitDeadRangeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }


        #endregion

        #region Variables for motion task variables

        /// <summary>
        /// Type for velocity independent continuous input values
        /// </summary>
        public class TypeVelocityIndependentT : TypeVelocityIndependentBaseT
        {
            /// <summary>
            /// No DoInit override here, so only what TypeVelocityIndependentBaseT sets up applies;
            /// the constructor just marks the variable as saved by default.
            /// </summary>
            public TypeVelocityIndependentT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityIndependentT(TypeVelocityIndependentT source)
                : base(source)
            {
            }

            /// <summary>
            /// Forwards the copy flags unchanged; this protected overload lets derived types and
            /// base copy logic build copies with these options.
            /// </summary>
            protected TypeVelocityIndependentT(TypeVelocityIndependentT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// Position with variable unit for motion task definition
        /// </summary>
        public class TypePositionFieldbusT : TypePositionFieldbusBaseT
        {
            /// <summary>
            /// Sets DefaultSaveData and adds no validators of its own, so its limits are whatever
            /// TypePositionFieldbusBaseT applies.
            /// </summary>
            public TypePositionFieldbusT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypePositionFieldbusT(TypePositionFieldbusT source)
                : base(source)
            {
            }

            protected TypePositionFieldbusT(TypePositionFieldbusT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// Velocity with variable unit for motion task definition
        /// </summary>
        public class TypeVelocityFieldbusT : TypeVelocityFieldbusBaseT
        {
            /// <summary>
            /// Like the position fieldbus type, it adds nothing beyond the save flag;
            /// TypeManualDataVelocityT below derives from this class.
            /// </summary>
            public TypeVelocityFieldbusT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVelocityFieldbusT(TypeVelocityFieldbusT source)
                : base(source)
            {
            }

            protected TypeVelocityFieldbusT(TypeVelocityFieldbusT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// Acceleration with variable unit for motion task definition
        /// </summary>
        public class TypeAccelerationFieldbusT : TypeAccelerationFieldbusBaseT
        {
            /// <summary>
            /// Acceleration counterpart of the fieldbus types, with the save flag set and no extra
            /// checks.
            /// </summary>
            public TypeAccelerationFieldbusT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeAccelerationFieldbusT(TypeAccelerationFieldbusT source)
                : base(source)
            {
            }

            protected TypeAccelerationFieldbusT(TypeAccelerationFieldbusT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// Position with unit mm for manual motion task (drive move)
        /// </summary>
        public class TypeManualDataPositionT : TypePositionBaseT
        {
            /// <summary>
            /// Unlike the fieldbus position, this derives from TypePositionBaseT and adds its own
            /// range check in DoInit.
            /// </summary>
            public TypeManualDataPositionT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeManualDataPositionT(TypeManualDataPositionT source)
                : base(source)
            {
            }

            protected TypeManualDataPositionT(TypeManualDataPositionT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // The lower bound is strict, so 0 is rejected and any positive value up to the
                // Technical position maximum passes. With a maximum of 1000, both 0 and 1000.1
                // fail.
                this.AddValidator(new Validator("this > 0 & this <= {Cmmx.Axis.Limits.Technical.Position.Maximum}", "LimitManualDataPositionMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }

        /// <summary>
        /// Velocity with unit mm/s for manual motion task (drive move)
        /// </summary>
        public class TypeManualDataVelocityT : TypeVelocityFieldbusT
        {
            /// <summary>
            /// Inherits everything from TypeVelocityFieldbusT and adds separate minimum and maximum
            /// validators in DoInit.
            /// </summary>
            public TypeManualDataVelocityT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeManualDataVelocityT(TypeManualDataVelocityT source)
                : base(source)
            {
            }

            protected TypeManualDataVelocityT(TypeManualDataVelocityT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The two validators use different message keys, so a zero or negative speed
                // reports LimitManualDataVelocityMin and a speed over ValidVelocity reports
                // LimitManualDataVelocityMax.
                base.DoInit(calcFactory);

                // Strictly greater than zero: 0 fails, and so does any negative value.
                this.AddValidator(new Validator("this > 0", "LimitManualDataVelocityMin", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                this.AddValidator(new Validator("this <= {Cmmx.Axis.LimitSettings.GeneralLimitations.ValidVelocity}", "LimitManualDataVelocityMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }
        }

        #endregion

        /// <summary>
        /// Integer variable restricted to the three AxisSetupEnum choices; the varFactory argument
        /// is not passed on, since IntVar is built from the name alone.
        /// </summary>
        public class TypeAxisSetupT : IntVar
        {
            public TypeAxisSetupT(String name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;

                // Each Add pairs a text key with the integer of the matching enum member, and
                // assigning EnumEntries attaches this list to the variable.
                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("Cmmx_Enum_TypeAxisSetup_Standard",
                                (int)AxisSetupEnum.Standard);
                paraEnum.Add("Cmmx_Enum_TypeAxisSetup_Guided",
                                (int)AxisSetupEnum.Guided);
                paraEnum.Add("Cmmx_Enum_TypeAxisSetup_Synchronized",
                                (int)AxisSetupEnum.Synchronized);
                this.EnumEntries = paraEnum;
            }

            public TypeAxisSetupT(TypeAxisSetupT source)
                : base(source)
            { }

            protected TypeAxisSetupT(TypeAxisSetupT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Declared with new rather than override, so code holding the object as IntVar gets
            /// the plain int base Value, and only code holding this type sees the enum. The cast
            /// never checks range, so an int with no matching member comes back as an unnamed enum
            /// value.
            /// </summary>
            public new AxisSetupEnum Value
            {
                get
                {
                    return (AxisSetupEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }

            /// <summary>
            /// Gives int access to the same stored value without going through the enum cast, even
            /// when the caller holds this type.
            /// </summary>
            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// Same structure as TypeAxisSetupT, offering the three ControllerTypeEnum members as
        /// choices.
        /// </summary>
        public class TypeControllerTypeT : IntVar
        {
            public TypeControllerTypeT(String name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;

                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("Configuration_ControllerCmmsSt",
                                (int)ControllerTypeEnum.sSt);
                paraEnum.Add("Configuration_ControllerCmmsAs",
                                (int)ControllerTypeEnum.sAs);
                paraEnum.Add("Configuration_ControllerCmmdAs",
                                (int)ControllerTypeEnum.dAs);
                this.EnumEntries = paraEnum;
            }

            public TypeControllerTypeT(TypeControllerTypeT source)
                : base(source)
            { }

            protected TypeControllerTypeT(TypeControllerTypeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            /// <summary>
            /// Hides the base int Value with a ControllerTypeEnum view; reading and writing convert
            /// with plain casts in both directions.
            /// </summary>
            public new ControllerTypeEnum Value
            {
                get
                {
                    return (ControllerTypeEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// Type for application data control interface
        /// </summary>
        public class TypeApplicationDataControlInterfaceT : IntVar
        {
            /// <summary>
            /// Offers eight control interface choices and seeds an initial value; DoInit adds a
            /// check that the value is one of the registered entries.
            /// </summary>
            public TypeApplicationDataControlInterfaceT(String name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;

                Zallevia.Common.Parameter.ParaEnum paraEnum = new Zallevia.Common.Parameter.ParaEnum(false);
                paraEnum.Add("ControlInterfaceDigitalIO", (int)ApplicationDataControlInterfaceEnum.DigitalIO);
                paraEnum.Add("ControlInterfaceCanOpen", (int)ApplicationDataControlInterfaceEnum.CanOpen);
                paraEnum.Add("ControlInterfaceDriveBus", (int)ApplicationDataControlInterfaceEnum.DriveBus);
                paraEnum.Add("ControlInterfaceSynchronisation", (int)ApplicationDataControlInterfaceEnum.Synchronisation);
                paraEnum.Add("ControlInterfaceRS485", (int)ApplicationDataControlInterfaceEnum.RS485);
                paraEnum.Add("ControlInterfaceAnalogInput", (int)ApplicationDataControlInterfaceEnum.AnalogInput);
                paraEnum.Add("ControlInterfaceProfibus", (int)ApplicationDataControlInterfaceEnum.Profibus);
                paraEnum.Add("ControlInterfaceDeviceNet", (int)ApplicationDataControlInterfaceEnum.DeviceNet);
                this.EnumEntries = paraEnum;

                // The starting value is set through the string form of SetValue as -1. Unless -1
                // matches one of the eight enum values, the IsEnumValue check in DoInit fails
                // until a listed choice is stored.
                this.SetValue("-1");
            }


            public TypeApplicationDataControlInterfaceT(TypeApplicationDataControlInterfaceT source)
                : base(source)
            { }

            protected TypeApplicationDataControlInterfaceT(TypeApplicationDataControlInterfaceT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            { }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Reports InvalidSelection when the expression IsEnumValue(this) is false for the
                // current value.
                this.AddValidator(new Validator("IsEnumValue(this)", "InvalidSelection", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }

            /// <summary>
            /// Typed enum view over the stored int; like the other enum types, it is hidden by new,
            /// not overridden.
            /// </summary>
            public new ApplicationDataControlInterfaceEnum Value
            {
                get
                {
                    return (ApplicationDataControlInterfaceEnum)base.Value;
                }
                set
                {
                    base.Value = (int)value;
                }
            }

            public int IntValue
            {
                get
                {
                    return base.Value;
                }
                set
                {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// Type for analog output frame
        /// </summary>
        public class TypeFrameT : GenBaseComplexVar, ITypeFrameT
        {
            /// <summary>
            /// Cached references to the two members, so the interface getters need no lookup by
            /// name.
            /// </summary>
            private TypeFrequencyT frequency;
            private TypeRangeT range;

            public TypeFrameT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;

                // Each field is assigned inside the Add call, so the field and the registered
                // member are the same object from the start.
                this.Add(frequency = new TypeFrequencyT("Frequency", varFactory));
                this.Add(range = new TypeRangeT("Range", varFactory));
                // Set only after both members are added, so Frequency and Range are in place
                // before the flag is applied.
                this.Fixed = true;
            }

            /// <summary>
            /// The copy path skips the Add calls, so the fields would stay null unless SetFields
            /// fetches them again from the copied Members.
            /// </summary>
            public TypeFrameT(TypeFrameT source)
                : base(source)
            {
                this.SetFields();
            }

            protected TypeFrameT(TypeFrameT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                this.SetFields();
            }

            /// <summary>
            /// Looks members up by the names used in the name constructor; if either string changes
            /// in one place but not the other, the lookup or cast here fails on every copy.
            /// </summary>
            private void SetFields()
            {
                this.frequency = (TypeFrequencyT)this.Members["Frequency"];
                this.range = (TypeRangeT)this.Members["Range"];
            }

            /// <summary>
            /// Explicit implementation: Frequency and Range can be reached only through an
            /// ITypeFrameT reference, not through the class itself.
            /// </summary>
            TypeFrequencyT ITypeFrameT.Frequency
            {
                get { return this.frequency; }
            }

            TypeRangeT ITypeFrameT.Range
            {
                get { return this.range; }
            }

            /// <summary>
            /// Returns the object itself, so a caller holding only the interface can get back to
            /// the concrete TypeFrameT.
            /// </summary>
            TypeFrameT ITypeFrameT.GetVar()
            {
                return this;
            }
        }

        /// <summary>
        /// Type for scaling parameters of analog outputs
        /// </summary>
        public class TypeAnalogOutputScalingT : GenBaseComplexVar, ITypeAnalogOutputScalingT
        {
            /// <summary>
            /// One cached field per member. DeviceValue is a LongVar, while the other five are
            /// typed physical quantities that each get range validators in DoInit.
            /// </summary>
            private Zallevia.EditorSDK.Data.LongVar deviceValue;
            private TypeVelocityBaseT velocity;
            private TypePositionBaseT position;
            private TypeCurrentUnlimitedT current;
            private TypeVoltageT voltage;
            private TypeDegreeBaseT degree;

            public TypeAnalogOutputScalingT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;

                // The six members are registered under fixed names that SetFields later uses to
                // find them again; these names and the strings in SetFields must stay identical.
                this.Add(deviceValue = new LongVar("DeviceValue"));
                this.Add(velocity = new TypeVelocityBaseT("Velocity", varFactory));
                this.Add(position = new TypePositionBaseT("Position", varFactory));
                this.Add(current = new TypeCurrentUnlimitedT("Current", varFactory));
                this.Add(voltage = new TypeVoltageT("Voltage", varFactory));
                this.Add(degree = new TypeDegreeBaseT("Degree", varFactory));

                // DeviceValue is created as a plain LongVar from its name only, so its save flag
                // is set here by hand.
                this.deviceValue.DefaultSaveData = true;

                this.Fixed = true;
            }

            public TypeAnalogOutputScalingT(TypeAnalogOutputScalingT source)
                : base(source)
            {
                this.SetFields();
            }

            protected TypeAnalogOutputScalingT(TypeAnalogOutputScalingT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                this.SetFields();
            }

            /// <summary>
            /// Adds validators to the members, not to this composite, so each quantity is checked
            /// on its own. This relies on the fields being assigned, which every constructor does.
            /// DeviceValue gets no check here.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                this.current.AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.ScalingCurrent.Minimum}", "LimitScalingCurrentMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                this.current.AddValidator(new Validator("this <= {Cmmx.Axis.Limits.Application.ScalingCurrent.Maximum}", "LimitScalingCurrentMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));

                // The degree range uses literal bounds instead of Application limits: 2 and 360
                // pass, while 1 or 361 report LimitScalingDegreeMinMax.
                this.degree.AddValidator(new Validator("this >= 2", "LimitScalingDegreeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                this.degree.AddValidator(new Validator("this <= 360", "LimitScalingDegreeMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));

                this.voltage.AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.ScalingVoltage.Minimum}", "LimitScalingVoltageMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                this.voltage.AddValidator(new Validator("this <= {Cmmx.Axis.Limits.Application.ScalingVoltage.Maximum}", "LimitScalingVoltageMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));

                this.position.AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.ScalingPosition.Minimum}", "LimitScalingPositionMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                this.position.AddValidator(new Validator("this <= {Cmmx.Axis.Limits.Application.ScalingPosition.Maximum}", "LimitScalingPositionMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));

                this.velocity.AddValidator(new Validator("this >= {Cmmx.Axis.Limits.Application.ScalingVelocity.Minimum}", "LimitScalingVelocityMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
                this.velocity.AddValidator(new Validator("this <= {Cmmx.Axis.Limits.Application.ScalingVelocity.Maximum}", "LimitScalingVelocityMinMax", "!{Cmmx.Configuration.DeactivateValidator}", true, calcFactory));
            }

            /// <summary>
            /// Rebinds all six fields after a copy. Each cast must match the type created in the
            /// name constructor, or an InvalidCastException is thrown.
            /// </summary>
            private void SetFields()
            {
                this.deviceValue = (LongVar)this.Members["DeviceValue"];
                this.velocity = (TypeVelocityBaseT)this.Members["Velocity"];
                this.position = (TypePositionBaseT)this.Members["Position"];
                this.current = (TypeCurrentUnlimitedT)this.Members["Current"];
                this.voltage = (TypeVoltageT)this.Members["Voltage"];
                this.degree = (TypeDegreeBaseT)this.Members["Degree"];
            }

            /// <summary>
            /// All six members and GetVar are exposed only through explicit
            /// ITypeAnalogOutputScalingT members, which return the cached fields.
            /// </summary>
            Zallevia.EditorSDK.Data.LongVar ITypeAnalogOutputScalingT.DeviceValue
            {
                get { return this.deviceValue; }
            }

            TypeVelocityBaseT ITypeAnalogOutputScalingT.Velocity
            {
                get { return this.velocity; }
            }

            TypePositionBaseT ITypeAnalogOutputScalingT.Position
            {
                get { return this.position; }
            }

            TypeCurrentUnlimitedT ITypeAnalogOutputScalingT.Current
            {
                get { return this.current; }
            }

            TypeVoltageT ITypeAnalogOutputScalingT.Voltage
            {
                get { return this.voltage; }
            }

            TypeDegreeBaseT ITypeAnalogOutputScalingT.Degree
            {
                get { return this.degree; }
            }

            TypeAnalogOutputScalingT ITypeAnalogOutputScalingT.GetVar()
            {
                return this;
            }
        }

        /// <summary>
        /// Type for trigger threshold parameters
        /// </summary>
        public partial class TypeTriggerThresholdT : GenBaseComplexVar, ITypeTriggerThresholdT
        {
            /// <summary>
            /// Same member layout as the analog output scaling type, except that DeviceValue is an
            /// IntVar rather than a LongVar and Degree uses TypeDegreeT instead of TypeDegreeBaseT.
            /// </summary>
            private IntVar deviceValue;
            private TypeVelocityBaseT velocity;
            private TypePositionBaseT position;
            private TypeCurrentUnlimitedT current;
            private TypeVoltageT voltage;
            private TypeDegreeT degree;

            /// <summary>
            /// Adds the six members under fixed names, sets the save flag on the plain DeviceValue,
            /// and then sets Fixed once all members are in.
            /// </summary>
            public TypeTriggerThresholdT(String name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;

                this.Add(deviceValue = new IntVar("DeviceValue"));
                this.Add(velocity = new TypeVelocityBaseT("Velocity", varFactory));
                this.Add(position = new TypePositionBaseT("Position", varFactory));
                this.Add(current = new TypeCurrentUnlimitedT("Current", varFactory));
                this.Add(voltage = new TypeVoltageT("Voltage", varFactory));
                this.Add(degree = new TypeDegreeT("Degree", varFactory));

                // DeviceValue is built only from its name, so its save flag is set here, in the
                // same way as in the scaling type.
                this.deviceValue.DefaultSaveData = true;

                this.Fixed = true;
            }

            /// <summary>
            /// Like the other composites, the copy constructors rebind the cached fields through
            /// SetFields, because the Add calls do not run on a copy.
            /// </summary>
            public TypeTriggerThresholdT(TypeTriggerThresholdT source)
                : base(source)
            {
                this.SetFields();
            }

            protected TypeTriggerThresholdT(TypeTriggerThresholdT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                this.SetFields();
            }
        }
    }
}
