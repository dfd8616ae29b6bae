/*
 * Defines the nested value types of CMXHVarsT that each hold one double: force, current, torque,
 * voltage, temperature, mass and time. The plain types (TypeCurrentT, TypeTorqueT, TypeVoltageT,
 * TypeTemperatureT, TypeMassT, TypeTimeT, TypeTimeFineT) derive from DoubleVar, set
 * DefaultSaveData in their naming constructor and add no checks. Every type with Limited in its
 * name derives from a plain type or from TypeForceT. In DoInit it first runs the base
 * initialisation and then registers one Validator. That Validator's first expression bounds {this}
 * inclusively between a minimum and a maximum read by path from CmmoBase. Its third argument is a
 * second expression that starts from CmmoBase.Runtime.Configuration.Present and adds terms such as
 * operation mode, motor type or an ancestor's Visible flag, and those terms set the Homing,
 * Record, Message, Servo, User, Trace and Timeout variants apart.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
    {
        #region CMXH type classes

        #region limits

        #region force

        public partial class TypeForceHomingLimitedT : TypeForceT
        {
            /// <summary>
            /// Override of the initialisation hook; it receives the CalculatorFactory that the
            /// Validator needs to build its expressions, and hands the same factory to the base so
            /// both stages share it.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                // The base initialisation runs before the validator is added, so whatever
                // TypeForceT sets up in DoInit is in place first; leaving this call out would skip
                // that setup for this type.
                base.DoInit(calcFactory);

                // Bounds the value by the homing-specific force limits rather than the general
                // Force limits used by the record types. The second expression also requires
                // OperationMode == 0. TypeHoldForceUserLimitedT requires OperationMode == 1
                // instead, so the two force checks are tied to different modes. Example: with
                // Homing.Minimum 10 and Homing.Maximum 50, the value 50 satisfies both comparisons
                // and 50.1 makes the range expression false.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Homing.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Homing.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        } // class ForceHomingLimitedT

        /// <summary>
        /// Force type for values inside a record. Its validator's second expression reads the
        /// Visible flag two levels up the variable tree, so the type only works as intended when
        /// placed at that nesting depth.
        /// </summary>
        public class TypeForceRecordLimitedT : TypeForceT
        {
            /// <summary>
            /// Naming constructor; it passes name and varFactory to TypeForceT.
            /// </summary>
            public TypeForceRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // The flag is set again here after the base constructor has run, so this type
                // carries DefaultSaveData = true whatever TypeForceT leaves it as.
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor; it passes the source straight to TypeForceT and sets nothing
            /// itself, including DefaultSaveData.
            /// </summary>
            public TypeForceRecordLimitedT(TypeForceRecordLimitedT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy constructor that forwards the beginInit and excludeExpressions flags
            /// unchanged, so their handling is decided entirely by the base chain.
            /// </summary>
            protected TypeForceRecordLimitedT(TypeForceRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Range check against the general Force limits. The term {parent.parent.Visible}
                // walks two parent links from this variable. Moving the variable one level deeper
                // or shallower in the tree makes it read a different node's Visible flag.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible}", true, calcFactory));
            }
        } // class ForceRecordLimitedT

        /// <summary>
        /// Same limits as TypeForceRecordLimitedT, but intended for a variable nested one level
        /// deeper, as its validator's second expression shows.
        /// </summary>
        public class TypeForceRecordMessageLimitedT : TypeForceT
        {
            public TypeForceRecordMessageLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                // As with the other naming constructors here, DefaultSaveData is forced to true
                // after the base constructor returns.
                DefaultSaveData = true;
            }

            public TypeForceRecordMessageLimitedT(TypeForceRecordMessageLimitedT source)
                : base(source)
            {
            }

            protected TypeForceRecordMessageLimitedT(TypeForceRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Differs from the record force check only by {parent.parent.parent.Visible},
                // three parent links up. The two types are therefore not interchangeable: each
                // must sit at the depth its path expects.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.parent.Visible}", true, calcFactory));
            }
        } // class ForceRecordMessageLimitedT
        #endregion force

        #region hold force

        /// <summary>
        /// Force type whose validator's second expression depends on operation mode 1 rather than
        /// on an ancestor's visibility.
        /// </summary>
        public class TypeHoldForceUserLimitedT : TypeForceT
        {
            public TypeHoldForceUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeHoldForceUserLimitedT(TypeHoldForceUserLimitedT source)
                : base(source)
            {
            }

            protected TypeHoldForceUserLimitedT(TypeHoldForceUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            /// <summary>
            /// Runs TypeForceT's DoInit first, then adds this type's single validator.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Uses the general Force.Minimum and Force.Maximum, not the Homing limits. Its
                // second expression requires OperationMode == 1, the opposite mode to
                // TypeForceHomingLimitedT. Example: with Force.Minimum 0 and Force.Maximum 200,
                // the value 0 satisfies the range expression and -0.5 makes it false.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Force.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Motor.Operation.OperationMode} == 1", true, calcFactory));
            }
        } // class TypeHoldForceUserLimitedT
        #endregion hold force

        #region current

        /// <summary>
        /// Plain double variable for current. It has no DoInit override and no validator; the four
        /// current types below add their own range checks on top of it.
        /// </summary>
        public class TypeCurrentT : DoubleVar
        {
            /// <summary>
            /// Only the name reaches DoubleVar; DefaultSaveData is then set to true for every
            /// instance made through this constructor.
            /// </summary>
            public TypeCurrentT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeCurrentT(TypeCurrentT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy constructor kept so derived current types can chain their own
            /// protected copy constructors through it.
            /// </summary>
            protected TypeCurrentT(TypeCurrentT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        } // class CurrentT

        /// <summary>
        /// Current type bounded by the general runtime current limits whenever the
        /// configuration-present term is included in the validator's second expression.
        /// </summary>
        public class TypeCurrentLimitedT : TypeCurrentT
        {
            public TypeCurrentLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeCurrentLimitedT(TypeCurrentLimitedT source)
                : base(source)
            {
            }

            protected TypeCurrentLimitedT(TypeCurrentLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Inclusive range over Runtime.Limits.Current. This is the least restricted of the
                // current types: its second expression holds only the Configuration.Present term.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        } // class CurrentLimitedT

        /// <summary>
        /// Current type whose validator's second expression also depends on the configured motor
        /// type.
        /// </summary>
        public class TypeCurrentServoLimitedT : TypeCurrentT
        {
            public TypeCurrentServoLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeCurrentServoLimitedT(TypeCurrentServoLimitedT source)
                : base(source)
            {
            }

            protected TypeCurrentServoLimitedT(TypeCurrentServoLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Same Current limits as TypeCurrentLimitedT. The second expression adds
                // {CmmoBase.Data.Configuration.Motor.Type} == 2, so any other motor type changes
                // the expression that accompanies this range check.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Configuration.Motor.Type} == 2", true, calcFactory));
            }
        } // class CurrentServoLimitedT

        /// <summary>
        /// Current type whose upper bound comes from stored motor data rather than from the runtime
        /// limits.
        /// </summary>
        public class TypeCurrentUserLimitedT : TypeCurrentT
        {
            public TypeCurrentUserLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeCurrentUserLimitedT(TypeCurrentUserLimitedT source)
                : base(source)
            {
            }

            protected TypeCurrentUserLimitedT(TypeCurrentUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // The lower bound is Runtime.Limits.Current.Minimum, while the upper bound is
                // CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent. The allowed range
                // therefore follows another data value, and changing that value can make a stored
                // current go out of range. Example: with Minimum 0 and MaximumCurrent 3, the value
                // 3 satisfies the expression and 3.5 makes it false, even if the runtime maximum
                // is higher.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Minimum} & {this} <= {CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        } // class CurrentUserLimitedT

        /// <summary>
        /// Current type that uses the separate trace sub-limits.
        /// </summary>
        public class TypeCurrentTraceLimitedT : TypeCurrentT
        {
            public TypeCurrentTraceLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeCurrentTraceLimitedT(TypeCurrentTraceLimitedT source)
                : base(source)
            {
            }

            protected TypeCurrentTraceLimitedT(TypeCurrentTraceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Bounds come from Runtime.Limits.Current.Trace, a range distinct from the general
                // current limits. Changing the general Current limits leaves this check
                // unaffected.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Trace.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        } // class CurrentTraceLimitedT
        #endregion current

        #region torque

        /// <summary>
        /// Plain double variable for torque with no validation; TypeTorqueLimitedT is its only
        /// bounded form here.
        /// </summary>
        public class TypeTorqueT : DoubleVar
        {
            public TypeTorqueT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeTorqueT(TypeTorqueT source)
                : base(source)
            {
            }

            /// <summary>
            /// Protected copy constructor kept so TypeTorqueLimitedT can chain its own protected
            /// copy constructor through it.
            /// </summary>
            protected TypeTorqueT(TypeTorqueT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        } // class TorqueT

        /// <summary>
        /// Torque type bounded by the runtime torque limits.
        /// </summary>
        public class TypeTorqueLimitedT : TypeTorqueT
        {
            public TypeTorqueLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTorqueLimitedT(TypeTorqueLimitedT source)
                : base(source)
            {
            }

            protected TypeTorqueLimitedT(TypeTorqueLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Inclusive range over Runtime.Limits.Torque. Example: with Minimum -5 and Maximum
                // 5, the value -5 satisfies the expression and 5.01 makes it false.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Torque.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Torque.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        } // class TorqueLimitedT
        #endregion torque

        #region voltage

        /// <summary>
        /// Plain double variable for voltage. The two types below attach different limit paths to
        /// it.
        /// </summary>
        public class TypeVoltageT : DoubleVar
        {
            public TypeVoltageT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeVoltageT(TypeVoltageT source)
                : base(source)
            {
            }

            protected TypeVoltageT(TypeVoltageT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        } // class VoltageT

        /// <summary>
        /// Voltage type bounded by the general runtime voltage limits.
        /// </summary>
        public class TypeVoltageLimitedT : TypeVoltageT
        {
            public TypeVoltageLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVoltageLimitedT(TypeVoltageLimitedT source)
                : base(source)
            {
            }

            protected TypeVoltageLimitedT(TypeVoltageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Range over Runtime.Limits.Voltage.Minimum and Maximum. Its second expression
                // holds only the Configuration.Present term.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Voltage.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Voltage.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        } // class VoltageLimitedT

        /// <summary>
        /// Voltage type checked against the separate IntermediateCircuit sub-limits instead of the
        /// general voltage range.
        /// </summary>
        public class TypeVoltageIntermediateCircuitLimitedT : TypeVoltageT
        {
            public TypeVoltageIntermediateCircuitLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeVoltageIntermediateCircuitLimitedT(TypeVoltageIntermediateCircuitLimitedT source)
                : base(source)
            {
            }

            protected TypeVoltageIntermediateCircuitLimitedT(TypeVoltageIntermediateCircuitLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Reads Runtime.Limits.Voltage.IntermediateCircuit. The general voltage limits
                // play no part in this check, so a value can satisfy this range while lying
                // outside Runtime.Limits.Voltage, or the other way round.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Voltage.IntermediateCircuit.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Voltage.IntermediateCircuit.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        } // class VoltageIntermediateCircuitLimitedT
        #endregion voltage

        #region temperature

        /// <summary>
        /// Plain double variable for temperature with no validation of its own.
        /// </summary>
        public class TypeTemperatureT : DoubleVar
        {
            public TypeTemperatureT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeTemperatureT(TypeTemperatureT source)
                : base(source)
            {
            }

            protected TypeTemperatureT(TypeTemperatureT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        } // class TemperatureT

        /// <summary>
        /// Temperature type bounded by the runtime temperature limits.
        /// </summary>
        public class TypeTemperatureLimitedT : TypeTemperatureT
        {
            public TypeTemperatureLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTemperatureLimitedT(TypeTemperatureLimitedT source)
                : base(source)
            {
            }

            protected TypeTemperatureLimitedT(TypeTemperatureLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Inclusive range over Runtime.Limits.Temperature. Example: with Minimum -10 and
                // Maximum 60, the value 60 satisfies the expression and 61 makes it false.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Temperature.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Temperature.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        } // class TemperatureLimitedT
        #endregion temperature

        #region mass

        /// <summary>
        /// Plain double variable for mass. The two mass types below share the same limits and
        /// differ only in the second expression of their validator.
        /// </summary>
        public class TypeMassT : DoubleVar
        {
            public TypeMassT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeMassT(TypeMassT source)
                : base(source)
            {
            }

            protected TypeMassT(TypeMassT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        } // class MassT

        /// <summary>
        /// Mass type whose validator's second expression holds only the Configuration.Present term.
        /// </summary>
        public class TypeMassLimitedT : TypeMassT
        {
            public TypeMassLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeMassLimitedT(TypeMassLimitedT source)
                : base(source)
            {
            }

            protected TypeMassLimitedT(TypeMassLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Uses Runtime.Limits.Mass. This is the same range as TypeMassRecordLimitedT, so
                // changing these limit paths affects both types.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Mass.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Mass.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        } // class MassLimitedT

        /// <summary>
        /// Mass type for a variable inside a record; its validator's second expression reads the
        /// Visible flag two parent links up.
        /// </summary>
        public class TypeMassRecordLimitedT : TypeMassT
        {
            public TypeMassRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeMassRecordLimitedT(TypeMassRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeMassRecordLimitedT(TypeMassRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Same range as TypeMassLimitedT, plus {parent.parent.Visible}. Placing the
                // variable at a different depth changes which node's Visible flag is read.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Mass.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Mass.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible}", true, calcFactory));
            }
        } // class MassRecordLimitedT
        #endregion mass

        #region time

        /// <summary>
        /// Plain double variable for time. All of the Time*LimitedT types below derive from it, and
        /// each picks its own limit paths and its own second expression for the validator.
        /// </summary>
        public class TypeTimeT : DoubleVar
        {
            public TypeTimeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            public TypeTimeT(TypeTimeT source)
                : base(source)
            {
            }

            protected TypeTimeT(TypeTimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        } // class TimeT

        /// <summary>
        /// Time type bounded by the general runtime time limits.
        /// </summary>
        public class TypeTimeLimitedT : TypeTimeT
        {
            public TypeTimeLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeLimitedT(TypeTimeLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeLimitedT(TypeTimeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Inclusive range over Runtime.Limits.Time. The Homing, Record and Message time
                // types reuse these same bounds, so changing this path affects all four.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        } // class TimeLimitedT

        /// <summary>
        /// Time type bounded like TypeTimeLimitedT; its validator's second expression adds the
        /// homing operation mode.
        /// </summary>
        public class TypeTimeHomingLimitedT : TypeTimeT
        {
            public TypeTimeHomingLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeHomingLimitedT(TypeTimeHomingLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeHomingLimitedT(TypeTimeHomingLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // Calls the base class's AddValidator directly. The second expression requires
                // OperationMode == 0, matching TypeForceHomingLimitedT. Unlike the force version,
                // it uses the general Time limits rather than homing-specific ones.
                base.AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        } // class TypeTimeHomingLimitedT
        
        /// <summary>
        /// Time type for a variable inside a record, with the same bounds as TypeTimeLimitedT.
        /// </summary>
        public class TypeTimeRecordLimitedT : TypeTimeT
        {
            public TypeTimeRecordLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeRecordLimitedT(TypeTimeRecordLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeRecordLimitedT(TypeTimeRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Adds {parent.parent.Visible}, two parent links up, as the other record types do.
                // The variable must sit at that depth for the expected node's Visible flag to be
                // read.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible}", true, calcFactory));
            }
        } // class TimeRecordLimitedT

        /// <summary>
        /// Time type for a variable one level deeper than TypeTimeRecordLimitedT.
        /// </summary>
        public class TypeTimeRecordMessageLimitedT : TypeTimeT
        {
            public TypeTimeRecordMessageLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeRecordMessageLimitedT(TypeTimeRecordMessageLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeRecordMessageLimitedT(TypeTimeRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Reads {parent.parent.parent.Visible}, three parent links up, with the same
                // Time.Minimum and Time.Maximum bounds.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.parent.Visible}", true, calcFactory));
            }
        } // class TimeRecordMessageLimitedT

        /// <summary>
        /// Time type bounded by the trace resolution sub-limits.
        /// </summary>
        public class TypeTimeTraceResolutionLimitedT : TypeTimeT
        {
            public TypeTimeTraceResolutionLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeTraceResolutionLimitedT(TypeTimeTraceResolutionLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeTraceResolutionLimitedT(TypeTimeTraceResolutionLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Range over Runtime.Limits.Time.Trace.Resolution. It is independent of the
                // general Time limits and of the trace Duration and Delay ranges.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Trace.Resolution.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Trace.Resolution.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        } // class TimeTraceResolutionLimitedT
        
        /// <summary>
        /// Time type bounded by the trace duration sub-limits.
        /// </summary>
        public class TypeTimeTraceDurationLimitedT : TypeTimeT
        {
            public TypeTimeTraceDurationLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeTraceDurationLimitedT(TypeTimeTraceDurationLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeTraceDurationLimitedT(TypeTimeTraceDurationLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Range over Runtime.Limits.Time.Trace.Duration. Example: with Minimum 1 and
                // Maximum 1000, the value 1000 satisfies the expression and 0.5 makes it false.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Trace.Duration.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Trace.Duration.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        } // class TimeTraceDurationLimitedT
        
        /// <summary>
        /// Time type bounded by the trace delay sub-limits.
        /// </summary>
        public class TypeTimeTraceDelayLimitedT : TypeTimeT
        {
            public TypeTimeTraceDelayLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeTraceDelayLimitedT(TypeTimeTraceDelayLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeTraceDelayLimitedT(TypeTimeTraceDelayLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Range over Runtime.Limits.Time.Trace.Delay. Its second expression holds only the
                // Configuration.Present term, as the other trace checks do.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Trace.Delay.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Trace.Delay.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        } // class TimeTraceDelayLimitedT
        
        /// <summary>
        /// Time type whose validator's second expression depends on both the operation mode and the
        /// homing method target.
        /// </summary>
        public class TypeTimeTimeoutLimitedT : TypeTimeT
        {
            public TypeTimeTimeoutLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeTimeoutLimitedT(TypeTimeTimeoutLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeTimeoutLimitedT(TypeTimeTimeoutLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Uses Runtime.Limits.Time.Timeout. Its second expression joins three terms with
                // &: Configuration.Present, OperationMode == 1 and Homing.Method.Target == 5.
                // Changing either data value away from those numbers makes that conjunction false.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Timeout.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Timeout.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Motor.Operation.OperationMode} == 1 & {CmmoBase.Data.Axis.Homing.Method.Target} == 5", true, calcFactory));
            }
        } // class TypeTimeTimeoutLimitedT
        
        /// <summary>
        /// Time type bounded by the communication-timeout sub-limits.
        /// </summary>
        public class TypeTimeCommunicationTimeoutLimitedT : TypeTimeT
        {
            public TypeTimeCommunicationTimeoutLimitedT(string name, VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }

            public TypeTimeCommunicationTimeoutLimitedT(TypeTimeCommunicationTimeoutLimitedT source)
                : base(source)
            {
            }

            protected TypeTimeCommunicationTimeoutLimitedT(TypeTimeCommunicationTimeoutLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);

                // Range over Runtime.Limits.Time.CommunicationTimeout. This is the only second
                // expression here that negates a term,
                // !{CmmoBase.Plugin.Configuration.DeactivateValidator}. It also requires
                // Configuration.Present and the ModbusTCP TimeoutActive flag, so it is true only
                // when DeactivateValidator is false and both of the other flags are true.
                AddValidator(new Validator("{this} >= {CmmoBase.Runtime.Limits.Time.CommunicationTimeout.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.CommunicationTimeout.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present} & {CmmoBase.Data.Controller.Fieldbus.ModbusTCP.TimeoutActive}", true, calcFactory));
            }
        } // class TimeCommunicationTimeoutLimitedT
        
        public partial class TypeTimeFineT : DoubleVar
        {
            /// <summary>
            /// Naming constructor of a time type that adds no validator in the code shown; it
            /// passes only the name to DoubleVar and then sets DefaultSaveData to true.
            /// </summary>
            public TypeTimeFineT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }

            /// <summary>
            /// Copy constructor that passes the source to DoubleVar and sets nothing itself.
            /// </summary>
            public TypeTimeFineT(TypeTimeFineT source)
                : base(source)
            {
            }
        } // class TimeFineT

        #endregion time

        #endregion limits

        #endregion CMXH type classes
    } // class CMXHVarsT
} // namespace
