using System;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
      public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        /// <summary>
        /// Type Current D-Value
        /// Limited by Zallevia.CMMO.Limits.Current.Minimum and Zallevia.CMMO.Limits.Current.Maximum
        /// </summary>
        public partial class TypeCurrentLimitedT : TypeCurrentT
        {
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Current.Minimum and Zallevia.CMMO.Limits.Current.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Current D-Value for ServoMotors
        /// Limited by Zallevia.CMMO.Limits.Current.Minimum and Zallevia.CMMO.Limits.Current.Maximum
        /// </summary>
        public class TypeCurrentServoLimitedT : TypeCurrentT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeCurrentServoLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeCurrentServoLimitedT(TypeCurrentServoLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeCurrentServoLimitedT(TypeCurrentServoLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Current.Minimum and Zallevia.CMMO.Limits.Current.Maximum (ServoMotors only!)
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Configuration.Motor.Type} == 2", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Current D-Value limited to motor maximum current
        /// (special case for data recorder scaling)
        /// Limited by Zallevia.CMMO.Limits.Current.Minimum and Zallevia.CMMO.Limits.Current.Maximum
        /// </summary>
        public class TypeCurrentUserLimitedT : TypeCurrentT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeCurrentUserLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeCurrentUserLimitedT(TypeCurrentUserLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeCurrentUserLimitedT(TypeCurrentUserLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Current.Minimum and Zallevia.CMMO.Limits.Current.Maximum (calc value dependend)
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Minimum} & {this} <= {CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Current D-Value limited for trace
        /// Limited by Zallevia.CMMO.Limits.Current.Minimum and Zallevia.CMMO.Limits.Current.Maximum (trace)
        /// </summary>
        public class TypeCurrentTraceLimitedT : TypeCurrentT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeCurrentTraceLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeCurrentTraceLimitedT(TypeCurrentTraceLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeCurrentTraceLimitedT(TypeCurrentTraceLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Current.Minimum and Zallevia.CMMO.Limits.Current.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Current.Trace.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Current.Trace.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        public class TypeTorqueT : EditorSDK.Data.DoubleVar
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTorqueT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTorqueT(TypeTorqueT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTorqueT(TypeTorqueT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Type Torque D-Value
        /// Limited by Zallevia.CMMO.Limits.Torque.Minimum and Zallevia.CMMO.Limits.Torque.Maximum
        /// </summary>
        public class TypeTorqueLimitedT : TypeTorqueT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTorqueLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTorqueLimitedT(TypeTorqueLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTorqueLimitedT(TypeTorqueLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Torque.Minimum and Zallevia.CMMO.Limits.Torque.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Torque.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Torque.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Voltage D-Value
        /// </summary>
        public class TypeVoltageT : EditorSDK.Data.DoubleVar
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeVoltageT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeVoltageT(TypeVoltageT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeVoltageT(TypeVoltageT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Type Voltage D-Value
        /// Limited by Zallevia.CMMO.Limits.Voltage.Minimum and Zallevia.CMMO.Limits.Voltage.Maximum
        /// </summary>
        public class TypeVoltageLimitedT : TypeVoltageT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeVoltageLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeVoltageLimitedT(TypeVoltageLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeVoltageLimitedT(TypeVoltageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Voltage.Minimum and Zallevia.CMMO.Limits.Voltage.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Voltage.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Voltage.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        /// <summary>
        /// Type VoltageIntermediateCircuit D-Value
        /// Limited by Zallevia.CMMO.Limits.Voltage.IntermediateCircuit.Minimum and Zallevia.CMMO.Limits.Voltage.IntermediateCircuit.Maximum
        /// </summary>
        public class TypeVoltageIntermediateCircuitLimitedT : TypeVoltageT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeVoltageIntermediateCircuitLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeVoltageIntermediateCircuitLimitedT(TypeVoltageIntermediateCircuitLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeVoltageIntermediateCircuitLimitedT(TypeVoltageIntermediateCircuitLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Voltage.IntermediateCircuit.Minimum and Zallevia.CMMO.Limits.Voltage.IntermediateCircuit.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Voltage.IntermediateCircuit.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Voltage.IntermediateCircuit.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Temperature  D-Value
        /// </summary>
        public class TypeTemperatureT : EditorSDK.Data.DoubleVar
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTemperatureT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTemperatureT(TypeTemperatureT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTemperatureT(TypeTemperatureT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Type Temperature  D-Value
        /// Limited by Zallevia.CMMO.Temperature.Limits.Minimum and Zallevia.CMMO.Limits.Temperature.Maximum
        /// </summary>
        public class TypeTemperatureLimitedT : TypeTemperatureT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTemperatureLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTemperatureLimitedT(TypeTemperatureLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTemperatureLimitedT(TypeTemperatureLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Temperature.Minimum and Zallevia.CMMO.Limits.Temperature.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Temperature.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Temperature.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Mass D-Value
        /// </summary>
        public class TypeMassT : EditorSDK.Data.DoubleVar
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeMassT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeMassT(TypeMassT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeMassT(TypeMassT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Type Mass D-Value
        /// Limited by Zallevia.CMMO.Mass.Limits.Minimum and Zallevia.CMMO.Limits.Mass.Maximum
        /// </summary>
        public class TypeMassLimitedT : TypeMassT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeMassLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeMassLimitedT(TypeMassLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeMassLimitedT(TypeMassLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Mass.Minimum and Zallevia.CMMO.Limits.Mass.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Mass.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Mass.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Mass D-Value
        /// Limited by Zallevia.CMMO.Mass.Limits.Minimum and Zallevia.CMMO.Limits.Mass.Maximum
        /// </summary>
        public class TypeMassRecordLimitedT : TypeMassT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeMassRecordLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeMassRecordLimitedT(TypeMassRecordLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeMassRecordLimitedT(TypeMassRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Mass.Minimum and Zallevia.CMMO.Limits.Mass.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Mass.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Mass.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible}", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Time D-Value
        /// </summary>
        public class TypeTimeT : EditorSDK.Data.DoubleVar
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTimeT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTimeT(TypeTimeT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTimeT(TypeTimeT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Type Time D-Value
        /// Limited by Zallevia.CMMO.Limits.Time.Minimum and Zallevia.CMMO.Limits.Time.Maximum
        /// </summary>
        public class TypeTimeLimitedT : TypeTimeT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTimeLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTimeLimitedT(TypeTimeLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTimeLimitedT(TypeTimeLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Time.Minimum and Zallevia.CMMO.Limits.Time.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Time D-Value
        /// Limited by Zallevia.CMMO.Limits.Time.Minimum and Zallevia.CMMO.Limits.Time.Maximum
        /// </summary>
        public class TypeTimeHomingLimitedT : TypeTimeT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTimeHomingLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTimeHomingLimitedT(TypeTimeHomingLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTimeHomingLimitedT(TypeTimeHomingLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Time.Minimum and Zallevia.CMMO.Limits.Time.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Time D-Value
        /// Limited by Zallevia.CMMO.Limits.Time.Minimum and Zallevia.CMMO.Limits.Time.Maximum
        /// </summary>
        public class TypeTimeRecordLimitedT : TypeTimeT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTimeRecordLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTimeRecordLimitedT(TypeTimeRecordLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTimeRecordLimitedT(TypeTimeRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Time.Minimum and Zallevia.CMMO.Limits.Time.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible}", true, calcFactory));
            }
        }
        /// <summary>
        /// Type TimeMessage D-Value
        /// Limited by Zallevia.CMMO.Limits.Time.Minimum and Zallevia.CMMO.Limits.Time.Maximum
        /// </summary>
        public class TypeTimeRecordMessageLimitedT : TypeTimeT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTimeRecordMessageLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTimeRecordMessageLimitedT(TypeTimeRecordMessageLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTimeRecordMessageLimitedT(TypeTimeRecordMessageLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Time.Minimum and Zallevia.CMMO.Limits.Time.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.parent.Visible}", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Time Trace D-Value
        /// Limited by Zallevia.CMMO.Limits.Time.Trace.Minimum and Zallevia.CMMO.Limits.Time.Trace.Maximum
        /// </summary>
        public class TypeTimeTraceResolutionLimitedT : TypeTimeT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTimeTraceResolutionLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTimeTraceResolutionLimitedT(TypeTimeTraceResolutionLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTimeTraceResolutionLimitedT(TypeTimeTraceResolutionLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Time.Minimum and Zallevia.CMMO.Limits.Time.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Trace.Resolution.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Trace.Resolution.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Time Trace D-Value
        /// Limited by Zallevia.CMMO.Limits.Time.Trace.Minimum and Zallevia.CMMO.Limits.Time.Trace.Maximum
        /// </summary>
        public class TypeTimeTraceDurationLimitedT : TypeTimeT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTimeTraceDurationLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTimeTraceDurationLimitedT(TypeTimeTraceDurationLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTimeTraceDurationLimitedT(TypeTimeTraceDurationLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Time.Minimum and Zallevia.CMMO.Limits.Time.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Trace.Duration.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Trace.Duration.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Time Trace D-Value
        /// Limited by Zallevia.CMMO.Limits.Time.Trace.Minimum and Zallevia.CMMO.Limits.Time.Trace.Maximum
        /// </summary>
        public class TypeTimeTraceDelayLimitedT : TypeTimeT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTimeTraceDelayLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTimeTraceDelayLimitedT(TypeTimeTraceDelayLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTimeTraceDelayLimitedT(TypeTimeTraceDelayLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Time.Minimum and Zallevia.CMMO.Limits.Time.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Trace.Delay.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Trace.Delay.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Time Timeout D-Value
        /// Limited by Zallevia.CMMO.Limits.Time.Timeout.Minimum and Zallevia.CMMO.Limits.Time.Timeout.Maximum
        /// </summary>
        public class TypeTimeTimeoutLimitedT : TypeTimeT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTimeTimeoutLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTimeTimeoutLimitedT(TypeTimeTimeoutLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTimeTimeoutLimitedT(TypeTimeTimeoutLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Time.Timeout.Minimum and Zallevia.CMMO.Limits.Time.Timeout.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Timeout.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Timeout.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Motor.Operation.OperationMode} == 1 & {CmmoBase.Data.Axis.Homing.Method.Target} == 5", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Fine Time D-Value
        /// </summary>
        public class TypeTimeFineT : EditorSDK.Data.DoubleVar
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTimeFineT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTimeFineT(TypeTimeFineT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTimeFineT(TypeTimeFineT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Type Fine Time D-Value
        /// Limited by Zallevia.CMMO.Limits.Time.Minimum and Zallevia.CMMO.Limits.Time.Maximum
        /// </summary>
        public class TypeTimeFineLimitedT : TypeTimeFineT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTimeFineLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTimeFineLimitedT(TypeTimeFineLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTimeFineLimitedT(TypeTimeFineLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Time.Minimum and Zallevia.CMMO.Limits.Time.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Time.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Fine Time D-Value
        /// Limited by Zallevia.CMMO.Limits.Time.Minimum and Zallevia.CMMO.Limits.Time.Maximum
        /// </summary>
        public class TypeTimeFineActualVelocityFilterLimitedT : TypeTimeFineT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeTimeFineActualVelocityFilterLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeTimeFineActualVelocityFilterLimitedT(TypeTimeFineActualVelocityFilterLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeTimeFineActualVelocityFilterLimitedT(TypeTimeFineActualVelocityFilterLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Time.Minimum and Zallevia.CMMO.Limits.Time.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Time.ActualVelocityFilter.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Time.ActualVelocityFilter.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {CmmoBase.Data.Motor.Operation.OperationMode} == 0", true, calcFactory));
            }
        }
        /// <summary>
        /// Type smoothing D-Value
        /// </summary>
        public class TypeSmoothingT : EditorSDK.Data.DoubleVar
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeSmoothingT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeSmoothingT(TypeSmoothingT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeSmoothingT(TypeSmoothingT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Type Smoothing D-Value
        /// Limited by Zallevia.CMMO.Limits.Smoothing.Minimum and Zallevia.CMMO.Limits.Smoothing.Maximum
        /// </summary>
        public class TypeSmoothingLimitedT : TypeSmoothingT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeSmoothingLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeSmoothingLimitedT(TypeSmoothingLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeSmoothingLimitedT(TypeSmoothingLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Smoothing.Minimum and Zallevia.CMMO.Limits.Smoothing.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Smoothing.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Smoothing.Maximum}", "", "CmmoBase.Runtime.Configuration.Present", true, calcFactory));
            }
        }
        /// <summary>
        /// Type Smoothing D-Value
        /// Limited by Zallevia.CMMO.Limits.Smoothing.Minimum and Zallevia.CMMO.Limits.Smoothing.Maximum
        /// </summary>
        public class TypeSmoothingRecordLimitedT : TypeSmoothingT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeSmoothingRecordLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeSmoothingRecordLimitedT(TypeSmoothingRecordLimitedT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeSmoothingRecordLimitedT(TypeSmoothingRecordLimitedT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
            /// <summary>
            /// Activate the Validation
            /// </summary>
            protected override void DoInit(EditorSDK.Data.CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                /// Validator: Value between Zallevia.CMMO.Limits.Smoothing.Minimum and Zallevia.CMMO.Limits.Smoothing.Maximum
                this.AddValidator(new EditorSDK.Data.Validator("{this} >= {CmmoBase.Runtime.Limits.Smoothing.Minimum} & {this} <= {CmmoBase.Runtime.Limits.Smoothing.Maximum}", "", "CmmoBase.Runtime.Configuration.Present & {parent.parent.Visible}", true, calcFactory));
            }
        }
        /// <summary>
        /// Type GainT D-Value
        /// </summary>
        public class TypeGainT : EditorSDK.Data.DoubleVar
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeGainT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeGainT(TypeGainT source)
                : base(source)
            {
            }
            /// <summary>
            /// Constructor which copies a source with several initialization options.
            /// This is the basis for all clone operations.
            /// </summary>
            protected TypeGainT(TypeGainT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
        /// <summary>
        /// Type Gain D-Value
        /// Limited by Zallevia.CMMO.Limits.Gain.Minimum and Zallevia.CMMO.Limits.Gain.Maximum
        /// </summary>
        public partial class TypeGainLimitedT : TypeGainT
        {
            /// <summary>
            /// Constructor with default initialization of value.
            /// </summary>
            public TypeGainLimitedT(string name, EditorSDK.Data.VariantFactory varFactory)
                : base(name, varFactory)
            {
                DefaultSaveData = true;
            }
            /// <summary>
            /// Constructor which copies a source.
            /// </summary>
            public TypeGainLimitedT(TypeGainLimitedT source)
                : base(source)
            {
            }
        }
    }
}
