/*
 * Defines bounded limit settings for a drive's runtime configuration. Each setting is a complex
 * variable that groups a Minimum and a Maximum child, and the voltage and current limits each hold
 * one more nested min/max group. The name-and-factory constructor builds the children, registers
 * them with Add, writes default values as strings and then sets Fixed. The copy constructors let
 * the base class copy the children, then look each one up again by name so the cached fields point
 * at the copy's own members. Each explicit interface exposes only the children plus GetVar, which
 * hands back the concrete object.
 */
#region Using directives

using Zallevia.Common;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Interfaces;
using H = Zallevia.EditorSDK.Data.Helpers;
using Ids = Zallevia.TORNETOR.PlugInImplementation.CMMOBase.Ids;
using Zallevia.Common.Util;
using Zallevia.TORNETOR.PlugInBase.Drives;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh {
  /// <summary>
  /// Definition of class members.
  /// </summary>
  public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT, IDrivesVarsT, IPlugInVars {

    public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT {

      public partial class RuntimeT : GenBaseComplexVar, IRuntimeT {

        public partial class LimitsT : GenBaseComplexVar, ILimitsT {

          public partial class TimeT : GenBaseComplexVar, ITimeT {

            /// <summary>
            /// Contract for a timeout range. GetVar returns the concrete TimeoutT, so a caller
            /// holding only the interface can still reach the full variable.
            /// </summary>
            public interface ITimeoutT {
              TypeTimeT Minimum { get; }
              TypeTimeT Maximum { get; }
              TimeoutT GetVar();
            }

            /// <summary>
            /// Unlike the min/max contracts, this trace groups three sub-variables: Resolution,
            /// Duration and Delay. It is a separate type from CurrentT.ITraceT despite the same
            /// name, and which one a bare ITraceT means depends on the enclosing scope.
            /// </summary>
            public interface ITraceT {
              TraceT.IResolutionT Resolution { get; }
              TraceT.IDurationT Duration { get; }
              TraceT.IDelayT Delay { get; }
              TraceT GetVar();
            }

          }

          /// <summary>
          /// Torque limit pair; only Maximum is given an explicit default here.
          /// </summary>
          public class TorqueT : GenBaseComplexVar, ITorqueT {

            /// <summary>
            /// Cached references to the two children, so the accessors need no lookup by name. They
            /// must be rebound after copying, because the base copy cannot assign these private
            /// fields.
            /// </summary>
            private TypeTorqueT minimum;
            private TypeTorqueT maximum;

            public TorqueT(string name, VariantFactory varFactory) : base(name) {
              DefaultSaveData = true;
              Add(minimum = new TypeTorqueT("Minimum", varFactory));
              Add(maximum = new TypeTorqueT("Maximum", varFactory));
              // Minimum is not assigned, so it keeps whatever starting value TypeTorqueT gives it.
              // The Maximum default is passed as a string for the variable type to parse.
              maximum.SetValue("2147483647.0", null);
              // Fixed comes only after every child is added and every default is written, the same
              // order each class in this file uses. New members belong above this line.
              Fixed = true;
            }

            /// <summary>
            /// The base constructor copies the member collection, but these fields start out null
            /// on the new object. SetFields reads them back from Members, so the accessors return
            /// the copy's children instead of null.
            /// </summary>
            public TorqueT(TorqueT source) : base(source) {
              SetFields();
            }

            /// <summary>
            /// Passes beginInit and excludeExpressions through unchanged to the base copy, then
            /// rebinds the fields exactly as the public copy constructor does.
            /// </summary>
            protected TorqueT(TorqueT source, bool beginInit, bool excludeExpressions) :
              base(source, beginInit, excludeExpressions) {
              SetFields();
            }

            /// <summary>
            /// Adds no initialization of its own; it only forwards the calculator factory to the
            /// base class.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory) {
              base.DoInit(calcFactory);
            }

            /// <summary>
            /// The keys here must match the names given to Add in the main constructor. The casts
            /// assume the copied children keep those same types, so renaming or retyping a child on
            /// one side only breaks the rebinding.
            /// </summary>
            private void SetFields() {
              minimum = (TypeTorqueT)Members["Minimum"];
              maximum = (TypeTorqueT)Members["Maximum"];
            }

            TypeTorqueT ITorqueT.Minimum {
              get { return minimum; }
            }

            TypeTorqueT ITorqueT.Maximum {
              get { return maximum; }
            }

            /// <summary>
            /// Returns this same object, so a caller that started from the interface gets the
            /// concrete class without casting.
            /// </summary>
            TorqueT ITorqueT.GetVar() {
              return this;
            }

          }

          /// <summary>
          /// Voltage limit with three children: a symmetric Minimum/Maximum default of
          /// -2147483647.0 to 2147483647.0 and a nested IntermediateCircuit sub-range.
          /// </summary>
          public class VoltageT : GenBaseComplexVar, IVoltageT {

            private TypeVoltageT minimum;
            private TypeVoltageT maximum;
            private IntermediateCircuitT intermediateCircuit;

            public VoltageT(string name, VariantFactory varFactory) : base(name) {
              DefaultSaveData = true;
              Add(minimum = new TypeVoltageT("Minimum", varFactory));
              Add(maximum = new TypeVoltageT("Maximum", varFactory));
              Add(intermediateCircuit = new IntermediateCircuitT("IntermediateCircuit", varFactory));
              minimum.SetValue("-2147483647.0", null);
              maximum.SetValue("2147483647.0", null);
              Fixed = true;
            }

            public VoltageT(VoltageT source) : base(source) {
              SetFields();
            }

            protected VoltageT(VoltageT source, bool beginInit, bool excludeExpressions) :
              base(source, beginInit, excludeExpressions) {
              SetFields();
            }

            protected override void DoInit(CalculatorFactory calcFactory) {
              base.DoInit(calcFactory);
            }

            private void SetFields() {
              minimum = (TypeVoltageT)Members["Minimum"];
              maximum = (TypeVoltageT)Members["Maximum"];
              // The third lookup must be kept in step with the IntermediateCircuit name added in
              // the main constructor.
              intermediateCircuit = (IntermediateCircuitT)Members["IntermediateCircuit"];
            }

            TypeVoltageT IVoltageT.Minimum {
              get { return minimum; }
            }

            TypeVoltageT IVoltageT.Maximum {
              get { return maximum; }
            }

            /// <summary>
            /// Hands out the nested range only through its interface, so callers see Minimum,
            /// Maximum and GetVar and nothing else.
            /// </summary>
            IIntermediateCircuitT IVoltageT.IntermediateCircuit {
              get { return intermediateCircuit; }
            }

            VoltageT IVoltageT.GetVar() {
              return this;
            }

            /// <summary>
            /// Nested sub-range of the voltage limit, with much narrower defaults than its parent:
            /// Minimum 5 and Maximum 60.
            /// </summary>
            public class IntermediateCircuitT : GenBaseComplexVar, IIntermediateCircuitT {

              private TypeVoltageT minimum;
              private TypeVoltageT maximum;

              public IntermediateCircuitT(string name, VariantFactory varFactory) : base(name) {
                DefaultSaveData = true;
                Add(minimum = new TypeVoltageT("Minimum", varFactory));
                Add(maximum = new TypeVoltageT("Maximum", varFactory));
                // Maximum is written before Minimum here, the reverse of the parent's order. The
                // resulting defaults are still Minimum 5 and Maximum 60.
                maximum.SetValue("60", null);
                minimum.SetValue("5", null);
                Fixed = true;
              }

              public IntermediateCircuitT(IntermediateCircuitT source) : base(source) {
                SetFields();
              }

              protected IntermediateCircuitT(IntermediateCircuitT source, bool beginInit, bool excludeExpressions) :
                base(source, beginInit, excludeExpressions) {
                SetFields();
              }

              protected override void DoInit(CalculatorFactory calcFactory) {
                base.DoInit(calcFactory);
              }

              private void SetFields() {
                minimum = (TypeVoltageT)Members["Minimum"];
                maximum = (TypeVoltageT)Members["Maximum"];
              }

              TypeVoltageT IIntermediateCircuitT.Minimum {
                get { return minimum; }
              }

              TypeVoltageT IIntermediateCircuitT.Maximum {
                get { return maximum; }
              }

              IntermediateCircuitT IIntermediateCircuitT.GetVar() {
                return this;
              }

            }

            /// <summary>
            /// Nested contract for the intermediate range; GetVar leads back to the concrete
            /// IntermediateCircuitT.
            /// </summary>
            public interface IIntermediateCircuitT {
              TypeVoltageT Minimum { get; }
              TypeVoltageT Maximum { get; }
              IntermediateCircuitT GetVar();
            }

          }

          /// <summary>
          /// Warning/error limit pair built from TypeErrorT children. Only Maximum gets a default
          /// (65535); Minimum keeps the type's starting value.
          /// </summary>
          public class WarningErrorT : GenBaseComplexVar, IWarningErrorT {

            private TypeErrorT minimum;
            private TypeErrorT maximum;

            public WarningErrorT(string name, VariantFactory varFactory) : base(name) {
              DefaultSaveData = true;
              Add(minimum = new TypeErrorT("Minimum", varFactory));
              Add(maximum = new TypeErrorT("Maximum", varFactory));
              maximum.SetValue("65535", null);
              Fixed = true;
            }

            public WarningErrorT(WarningErrorT source) : base(source) {
              SetFields();
            }

            protected WarningErrorT(WarningErrorT source, bool beginInit, bool excludeExpressions) :
              base(source, beginInit, excludeExpressions) {
              SetFields();
            }

            protected override void DoInit(CalculatorFactory calcFactory) {
              base.DoInit(calcFactory);
            }

            private void SetFields() {
              minimum = (TypeErrorT)Members["Minimum"];
              maximum = (TypeErrorT)Members["Maximum"];
            }

            TypeErrorT IWarningErrorT.Minimum {
              get { return minimum; }
            }

            TypeErrorT IWarningErrorT.Maximum {
              get { return maximum; }
            }

            WarningErrorT IWarningErrorT.GetVar() {
              return this;
            }

          }

          /// <summary>
          /// Current limit holding a symmetric default range of -2147483647.0 to 2147483647.0 plus
          /// a nested Trace range of the same element type.
          /// </summary>
          public class CurrentT : GenBaseComplexVar, ICurrentT {

            private TypeCurrentT minimum;
            private TypeCurrentT maximum;
            private TraceT trace;

            public CurrentT(string name, VariantFactory varFactory) : base(name) {
              DefaultSaveData = true;
              Add(minimum = new TypeCurrentT("Minimum", varFactory));
              Add(maximum = new TypeCurrentT("Maximum", varFactory));
              // This Trace is CurrentT.TraceT, a min/max pair of currents. It is not the
              // resolution/duration/delay trace described under TimeT.
              Add(trace = new TraceT("Trace", varFactory));
              maximum.SetValue("2147483647.0", null);
              minimum.SetValue("-2147483647.0", null);
              Fixed = true;
            }

            public CurrentT(CurrentT source) : base(source) {
              SetFields();
            }

            protected CurrentT(CurrentT source, bool beginInit, bool excludeExpressions) :
              base(source, beginInit, excludeExpressions) {
              SetFields();
            }

            protected override void DoInit(CalculatorFactory calcFactory) {
              base.DoInit(calcFactory);
            }

            private void SetFields() {
              minimum = (TypeCurrentT)Members["Minimum"];
              maximum = (TypeCurrentT)Members["Maximum"];
              // Rebinds the nested trace as well; the key must stay "Trace" to match the Add call.
              trace = (TraceT)Members["Trace"];
            }

            TypeCurrentT ICurrentT.Minimum {
              get { return minimum; }
            }

            TypeCurrentT ICurrentT.Maximum {
              get { return maximum; }
            }

            /// <summary>
            /// Inside CurrentT the name ITraceT resolves to the nested CurrentT.ITraceT, which is
            /// why this accessor returns the current-based trace.
            /// </summary>
            ITraceT ICurrentT.Trace {
              get { return trace; }
            }

            CurrentT ICurrentT.GetVar() {
              return this;
            }

            /// <summary>
            /// Trace range for current, built with the same defaults as its parent: Maximum
            /// 2147483647.0 and Minimum -2147483647.0.
            /// </summary>
            public class TraceT : GenBaseComplexVar, ITraceT {

              private TypeCurrentT minimum;
              private TypeCurrentT maximum;

              public TraceT(string name, VariantFactory varFactory) : base(name) {
                DefaultSaveData = true;
                Add(minimum = new TypeCurrentT("Minimum", varFactory));
                Add(maximum = new TypeCurrentT("Maximum", varFactory));
                maximum.SetValue("2147483647.0", null);
                minimum.SetValue("-2147483647.0", null);
                Fixed = true;
              }

              public TraceT(TraceT source) : base(source) {
                SetFields();
              }

              protected TraceT(TraceT source, bool beginInit, bool excludeExpressions) :
                base(source, beginInit, excludeExpressions) {
                SetFields();
              }

              protected override void DoInit(CalculatorFactory calcFactory) {
                base.DoInit(calcFactory);
              }

              private void SetFields() {
                minimum = (TypeCurrentT)Members["Minimum"];
                maximum = (TypeCurrentT)Members["Maximum"];
              }

              TypeCurrentT ITraceT.Minimum {
                get { return minimum; }
              }

              TypeCurrentT ITraceT.Maximum {
                get { return maximum; }
              }

              TraceT ITraceT.GetVar() {
                return this;
              }

            }

            /// <summary>
            /// Contract for the current trace; its Minimum and Maximum are TypeCurrentT, matching
            /// the parent's element type.
            /// </summary>
            public interface ITraceT {
              TypeCurrentT Minimum { get; }
              TypeCurrentT Maximum { get; }
              TraceT GetVar();
            }

          }

          /// <summary>
          /// Limit pair for the I2T level. Maximum defaults to 1000, and Minimum is left at the
          /// type's starting value.
          /// </summary>
          public class I2TLevelT : GenBaseComplexVar, II2TLevelT {

            private TypeI2TLevelT minimum;
            private TypeI2TLevelT maximum;

            public I2TLevelT(string name, VariantFactory varFactory) : base(name) {
              DefaultSaveData = true;
              Add(minimum = new TypeI2TLevelT("Minimum", varFactory));
              Add(maximum = new TypeI2TLevelT("Maximum", varFactory));
              maximum.SetValue("1000", null);
              Fixed = true;
            }

            public I2TLevelT(I2TLevelT source) : base(source) {
              SetFields();
            }

            protected I2TLevelT(I2TLevelT source, bool beginInit, bool excludeExpressions) :
              base(source, beginInit, excludeExpressions) {
              SetFields();
            }

            protected override void DoInit(CalculatorFactory calcFactory) {
              base.DoInit(calcFactory);
            }

            private void SetFields() {
              minimum = (TypeI2TLevelT)Members["Minimum"];
              maximum = (TypeI2TLevelT)Members["Maximum"];
            }

            TypeI2TLevelT II2TLevelT.Minimum {
              get { return minimum; }
            }

            TypeI2TLevelT II2TLevelT.Maximum {
              get { return maximum; }
            }

            I2TLevelT II2TLevelT.GetVar() {
              return this;
            }

          }

          /// <summary>
          /// Gain limit pair whose defaults are symmetric around zero, from -2147483647.0 to
          /// 2147483647.0.
          /// </summary>
          public class VelocityControlGainT : GenBaseComplexVar, IVelocityControlGainT {

            private TypeGainT minimum;
            private TypeGainT maximum;

            public VelocityControlGainT(string name, VariantFactory varFactory) : base(name) {
              DefaultSaveData = true;
              Add(minimum = new TypeGainT("Minimum", varFactory));
              Add(maximum = new TypeGainT("Maximum", varFactory));
              maximum.SetValue("2147483647.0", null);
              minimum.SetValue("-2147483647.0", null);
              Fixed = true;
            }

            public VelocityControlGainT(VelocityControlGainT source) : base(source) {
              SetFields();
            }

            protected VelocityControlGainT(VelocityControlGainT source, bool beginInit, bool excludeExpressions) :
              base(source, beginInit, excludeExpressions) {
              SetFields();
            }

            protected override void DoInit(CalculatorFactory calcFactory) {
              base.DoInit(calcFactory);
            }

            private void SetFields() {
              minimum = (TypeGainT)Members["Minimum"];
              maximum = (TypeGainT)Members["Maximum"];
            }

            TypeGainT IVelocityControlGainT.Minimum {
              get { return minimum; }
            }

            TypeGainT IVelocityControlGainT.Maximum {
              get { return maximum; }
            }

            VelocityControlGainT IVelocityControlGainT.GetVar() {
              return this;
            }

          }

          /// <summary>
          /// Temperature limit pair; Minimum is written before Maximum, giving -2147483647.0 to
          /// 2147483647.0.
          /// </summary>
          public class TemperatureT : GenBaseComplexVar, ITemperatureT {

            private TypeTemperatureT minimum;
            private TypeTemperatureT maximum;

            public TemperatureT(string name, VariantFactory varFactory) : base(name) {
              DefaultSaveData = true;
              Add(minimum = new TypeTemperatureT("Minimum", varFactory));
              Add(maximum = new TypeTemperatureT("Maximum", varFactory));
              minimum.SetValue("-2147483647.0", null);
              maximum.SetValue("2147483647.0", null);
              Fixed = true;
            }

            public TemperatureT(TemperatureT source) : base(source) {
              SetFields();
            }

            protected TemperatureT(TemperatureT source, bool beginInit, bool excludeExpressions) :
              base(source, beginInit, excludeExpressions) {
              SetFields();
            }

            protected override void DoInit(CalculatorFactory calcFactory) {
              base.DoInit(calcFactory);
            }

            private void SetFields() {
              minimum = (TypeTemperatureT)Members["Minimum"];
              maximum = (TypeTemperatureT)Members["Maximum"];
            }

            TypeTemperatureT ITemperatureT.Minimum {
              get { return minimum; }
            }

            TypeTemperatureT ITemperatureT.Maximum {
              get { return maximum; }
            }

            TemperatureT ITemperatureT.GetVar() {
              return this;
            }

          }

          /// <summary>
          /// Operation mode limits reuse TypeI2TLevelT as their element type. The defaults form the
          /// range -4 to 6, the only asymmetric range here with a negative minimum.
          /// </summary>
          public class OperationModeT : GenBaseComplexVar, IOperationModeT {

            private TypeI2TLevelT minimum;
            private TypeI2TLevelT maximum;

            public OperationModeT(string name, VariantFactory varFactory) : base(name) {
              DefaultSaveData = true;
              Add(minimum = new TypeI2TLevelT("Minimum", varFactory));
              Add(maximum = new TypeI2TLevelT("Maximum", varFactory));
              // Both ends are set explicitly, so unlike I2TLevelT no bound depends on the type's
              // starting value.
              maximum.SetValue("6", null);
              minimum.SetValue("-4", null);
              Fixed = true;
            }

            public OperationModeT(OperationModeT source) : base(source) {
              SetFields();
            }

            protected OperationModeT(OperationModeT source, bool beginInit, bool excludeExpressions) :
              base(source, beginInit, excludeExpressions) {
              SetFields();
            }

            protected override void DoInit(CalculatorFactory calcFactory) {
              base.DoInit(calcFactory);
            }

            private void SetFields() {
              minimum = (TypeI2TLevelT)Members["Minimum"];
              maximum = (TypeI2TLevelT)Members["Maximum"];
            }

            TypeI2TLevelT IOperationModeT.Minimum {
              get { return minimum; }
            }

            TypeI2TLevelT IOperationModeT.Maximum {
              get { return maximum; }
            }

            OperationModeT IOperationModeT.GetVar() {
              return this;
            }

          }

          public partial class TorqueFeedForwardT : GenBaseComplexVar, ITorqueFeedForwardT {

            /// <summary>
            /// Cached children for the feed-forward torque pair; as in the sibling classes, they
            /// are filled by the constructors and not by the base copy.
            /// </summary>
            private TypeTorqueFeedForwardT minimum;
            private TypeTorqueFeedForwardT maximum;

            public TorqueFeedForwardT(string name, VariantFactory varFactory) : base(name) {
              DefaultSaveData = true;
              Add(minimum = new TypeTorqueFeedForwardT("Minimum", varFactory));
              Add(maximum = new TypeTorqueFeedForwardT("Maximum", varFactory));
              // Maximum defaults to 1000 and Minimum keeps the type's starting value, the same
              // pattern as I2TLevelT.
              maximum.SetValue("1000", null);
              Fixed = true;
            }

            /// <summary>
            /// Copies through the base class, then rebinds the cached Minimum and Maximum by name
            /// so the accessors refer to the copy's own children.
            /// </summary>
            public TorqueFeedForwardT(TorqueFeedForwardT source) : base(source) {
              SetFields();
            }

          }

        }

      }

    }

  }

}
