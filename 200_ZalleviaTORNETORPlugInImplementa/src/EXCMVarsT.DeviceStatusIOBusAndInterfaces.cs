/*
 * Builds a fixed tree of named variables that mirror a device's I/O bus status: an IOBusT
 * container holding an InputsT group (Boolean signals plus an integer RecordNumber) and an
 * OutputsT group of five Boolean signals. Every class follows one pattern: the name-and-factory
 * constructor creates its children, registers each with Add under a fixed name, flags them for
 * default saving and sets Fixed last. The copy constructors let the base copy the members, then
 * SetFields re-reads the typed field references from Members by those same names. Callers reach
 * the children only through explicitly implemented interfaces, whose GetVar methods return the
 * concrete object. The interfaces at the end declare the read-only shape of the device's other
 * status and configuration groups.
 */
using System;

using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
  public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
  {
    public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
    {
      public partial class DeviceT : GenBaseComplexVar, IDeviceT
      {
        public partial class StatusT : GenBaseComplexVar, CmmoBaseT.DeviceT.IStatusT
        {
          /// <summary>
          /// Explicit IStatusT implementation: a caller holding only the interface gets back this
          /// same StatusT object, so it can reach members of the class that the interface does not
          /// expose.
          /// </summary>
          StatusT IStatusT.GetVar()
          {
            return this;
          }
          /// <summary>
          /// Container for the I/O bus image with exactly two children, named "Inputs" and
          /// "Outputs".
          /// </summary>
          public class IOBusT : GenBaseComplexVar, CmmoBaseT.DeviceT.StatusT.IIOBusT
          {
            /// <summary>
            /// Cached typed views of the two members. Both constructor paths bind them to the
            /// objects that Members holds under "Inputs" and "Outputs", so the getters below never
            /// need a lookup.
            /// </summary>
            private InputsT inputs;
            private OutputsT outputs;
            /// <summary>
            /// Builds a new tree from scratch. Each child is created, stored in its field and
            /// registered with Add in one expression, and varFactory is forwarded to both children.
            /// Fixed is set only after both Add calls, so new members belong above that line.
            /// </summary>
            public IOBusT(string name, VariantFactory varFactory)
              : base(name)
            {
              DefaultSaveData = true;
              // The string given here is the key SetFields reads later. Renaming it on one side
              // only makes the copy constructors fail at the lookup or the cast.
              Add(inputs = new InputsT("Inputs", varFactory));
              Add(outputs = new OutputsT("Outputs", varFactory));
              Fixed = true;
            }
            /// <summary>
            /// Copy constructor. The base copies the member collection from source, and the fields
            /// are then re-read from this object's Members rather than taken from source.
            /// </summary>
            public IOBusT(IOBusT source)
              : base(source)
            {
              SetFields();
            }
            /// <summary>
            /// Same as the public copy constructor, but passes beginInit and excludeExpressions
            /// unchanged to the base copy. It is protected, so only this class and derived types
            /// can call it.
            /// </summary>
            protected IOBusT(IOBusT source, bool beginInit, bool excludeExpressions)
              : base(source, beginInit, excludeExpressions)
            {
              SetFields();
            }
            /// <summary>
            /// Must run after the base constructor has filled Members. A member of another type
            /// under one of these keys makes the explicit cast throw InvalidCastException.
            /// </summary>
            private void SetFields()
            {
              inputs = (InputsT)Members["Inputs"];
              outputs = (OutputsT)Members["Outputs"];
            }
            /// <summary>
            /// Explicit implementation, so Inputs is visible only through IIOBusT. It returns the
            /// cached field instead of looking up Members on each call.
            /// </summary>
            CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT CmmoBaseT.DeviceT.StatusT.IIOBusT.Inputs
            {
              get { return this.inputs; }
            }
            CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT CmmoBaseT.DeviceT.StatusT.IIOBusT.Outputs
            {
              get { return this.outputs; }
            }
            /// <summary>
            /// Lets a caller holding only the interface recover the concrete IOBusT, for example to
            /// pass it to code that takes the class.
            /// </summary>
            CmmoBaseT.DeviceT.StatusT.IOBusT CmmoBaseT.DeviceT.StatusT.IIOBusT.GetVar()
            {
              return this;
            }
            /// <summary>
            /// Five Boolean signals reported by the device. It uses the same construction and copy
            /// pattern as IOBusT.
            /// </summary>
            public class OutputsT : GenBaseComplexVar, CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT
            {
              private BoolVar ready;
              private BoolVar fault;
              private BoolVar ackStart;
              private BoolVar motionComplete;
              private BoolVar loadVoltage;
              /// <summary>
              /// Each child gets its own DefaultSaveData flag besides the one set on the container.
              /// The flags are assigned after every Add call and before Fixed.
              /// </summary>
              public OutputsT(string name, VariantFactory varFactory)
                : base(name)
              {
                DefaultSaveData = true;
                BoolVar bv;
                Add(ready = bv = new BoolVar("Ready"));
                Add(fault = bv = new BoolVar("Fault"));
                Add(ackStart = bv = new BoolVar("AckStart"));
                Add(motionComplete = bv = new BoolVar("MotionComplete"));
                Add(loadVoltage = bv = new BoolVar("LoadVoltage"));
                // Set in reverse order of creation. Each assignment touches a different member, so
                // the order has no effect.
                loadVoltage.DefaultSaveData = true;
                motionComplete.DefaultSaveData = true;
                ackStart.DefaultSaveData = true;
                fault.DefaultSaveData = true;
                ready.DefaultSaveData = true;
                Fixed = true;
              }
              /// <summary>
              /// Copy constructor: the base copies the members, then SetFields rebinds the five
              /// fields to this object's own Members entries.
              /// </summary>
              public OutputsT(OutputsT source)
                : base(source)
              {
                SetFields();
              }
              protected OutputsT(OutputsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
              {
                SetFields();
              }
              /// <summary>
              /// Adds no logic of its own; it passes calcFactory straight to the base
              /// initialization.
              /// </summary>
              protected override void DoInit(CalculatorFactory calcFactory)
              {
                base.DoInit(calcFactory);
              }
              /// <summary>
              /// Five keys, matching the five Add calls one to one. A new signal needs an Add call,
              /// a field, a line here and an interface property, or the copy path leaves its field
              /// unset.
              /// </summary>
              private void SetFields()
              {
                ready = (BoolVar)Members["Ready"];
                fault = (BoolVar)Members["Fault"];
                ackStart = (BoolVar)Members["AckStart"];
                motionComplete = (BoolVar)Members["MotionComplete"];
                loadVoltage = (BoolVar)Members["LoadVoltage"];
              }
              /// <summary>
              /// Each getter returns the field that the constructor or SetFields bound to the
              /// member of the same name.
              /// </summary>
              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.Ready
              {
                get { return ready; }
              }
              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.Fault
              {
                get { return fault; }
              }
              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.AckStart
              {
                get { return ackStart; }
              }
              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.MotionComplete
              {
                get { return motionComplete; }
              }
              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.LoadVoltage
              {
                get { return loadVoltage; }
              }
              /// <summary>
              /// Returns this object typed as the concrete OutputsT, for callers that hold only
              /// IOutputsT.
              /// </summary>
              CmmoBaseT.DeviceT.StatusT.IOBusT.OutputsT CmmoBaseT.DeviceT.StatusT.IOBusT.IOutputsT.GetVar()
              {
                return this;
              }
            }
            /// <summary>
            /// Signals sent to the device: six record-selection bits, Start, Enable, Reset, QStop,
            /// OpenBrake and an integer RecordNumber.
            /// </summary>
            public class InputsT : GenBaseComplexVar, CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT
            {
              private BoolVar recordSelection1;
              private BoolVar recordSelection2;
              private BoolVar recordSelection3;
              private BoolVar recordSelection4;
              private BoolVar recordSelection5;
              private BoolVar recordSelection6;
              private BoolVar start;
              private BoolVar enable;
              private BoolVar reset;
              private BoolVar qStop;
              private BoolVar openBrake;
              /// <summary>
              /// The only non-Boolean member. SetFields casts its entry to IntVar, so the
              /// "RecordNumber" key must keep holding an IntVar.
              /// </summary>
              private IntVar recordNumber;
              /// <summary>
              /// Creates the twelve children in a fixed order and registers each one by name. After
              /// that, each gets its own DefaultSaveData flag, and Fixed is set last.
              /// </summary>
              public InputsT(string name, VariantFactory varFactory)
                : base(name)
              {
                DefaultSaveData = true;
                BoolVar bv;
                Add(recordSelection1 = bv = new BoolVar("RecordSelection1"));
                Add(recordSelection2 = bv = new BoolVar("RecordSelection2"));
                Add(recordSelection3 = bv = new BoolVar("RecordSelection3"));
                Add(recordSelection4 = bv = new BoolVar("RecordSelection4"));
                Add(recordSelection5 = bv = new BoolVar("RecordSelection5"));
                Add(recordSelection6 = bv = new BoolVar("RecordSelection6"));
                Add(start = bv = new BoolVar("Start"));
                Add(enable = bv = new BoolVar("Enable"));
                Add(reset = bv = new BoolVar("Reset"));
                Add(qStop = bv = new BoolVar("QStop"));
                Add(openBrake = bv = new BoolVar("OpenBrake"));
                Add(recordNumber = new IntVar("RecordNumber"));
                // Flags are set in reverse order of creation. Each line touches a distinct member,
                // so the sequence does not matter.
                recordNumber.DefaultSaveData = true;
                openBrake.DefaultSaveData = true;
                qStop.DefaultSaveData = true;
                reset.DefaultSaveData = true;
                enable.DefaultSaveData = true;
                start.DefaultSaveData = true;
                recordSelection6.DefaultSaveData = true;
                recordSelection5.DefaultSaveData = true;
                recordSelection4.DefaultSaveData = true;
                recordSelection3.DefaultSaveData = true;
                recordSelection2.DefaultSaveData = true;
                recordSelection1.DefaultSaveData = true;
                Fixed = true;
              }
              /// <summary>
              /// Copy constructor: the base copies the twelve members, then SetFields rebinds the
              /// fields by name.
              /// </summary>
              public InputsT(InputsT source)
                : base(source)
              {
                SetFields();
              }
              /// <summary>
              /// Forwards beginInit and excludeExpressions unchanged to the base copy before
              /// rebinding the fields.
              /// </summary>
              protected InputsT(InputsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
              {
                SetFields();
              }
              /// <summary>
              /// Passes calcFactory to the base initialization and adds nothing else.
              /// </summary>
              protected override void DoInit(CalculatorFactory calcFactory)
              {
                base.DoInit(calcFactory);
              }
              /// <summary>
              /// Twelve lookups matching the twelve Add calls. RecordNumber is cast to IntVar and
              /// every other entry to BoolVar.
              /// </summary>
              private void SetFields()
              {
                recordSelection1 = (BoolVar)Members["RecordSelection1"];
                recordSelection2 = (BoolVar)Members["RecordSelection2"];
                recordSelection3 = (BoolVar)Members["RecordSelection3"];
                recordSelection4 = (BoolVar)Members["RecordSelection4"];
                recordSelection5 = (BoolVar)Members["RecordSelection5"];
                recordSelection6 = (BoolVar)Members["RecordSelection6"];
                start = (BoolVar)Members["Start"];
                enable = (BoolVar)Members["Enable"];
                reset = (BoolVar)Members["Reset"];
                qStop = (BoolVar)Members["QStop"];
                openBrake = (BoolVar)Members["OpenBrake"];
                recordNumber = (IntVar)Members["RecordNumber"];
              }
              #region IInputsT Members

              /// <summary>
              /// These explicit getters return the fields bound at construction. None of them reads
              /// Members at call time, so they cost a field read only.
              /// </summary>
              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.RecordSelection1
              {
                get { return recordSelection1; }
              }

              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.RecordSelection2
              {
                get { return recordSelection2; }
              }

              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.RecordSelection3
              {
                get { return recordSelection3; }
              }

              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.RecordSelection4
              {
                get { return recordSelection4; }
              }

              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.RecordSelection5
              {
                get { return recordSelection5; }
              }

              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.RecordSelection6
              {
                get { return recordSelection6; }
              }

              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.Start
              {
                get { return start; }
              }

              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.Enable
              {
                get { return enable; }
              }

              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.Reset
              {
                get { return reset; }
              }

              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.QStop
              {
                get { return qStop; }
              }

              BoolVar CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.OpenBrake
              {
                get { return openBrake; }
              }

              IntVar CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.RecordNumber
              {
                get { return recordNumber; }
              }

              /// <summary>
              /// Returns this object typed as the concrete InputsT, for callers that hold only
              /// IInputsT.
              /// </summary>
              CmmoBaseT.DeviceT.StatusT.IOBusT.InputsT CmmoBaseT.DeviceT.StatusT.IOBusT.IInputsT.GetVar()
              {
                return this;
              }

              #endregion
            }
            /// <summary>
            /// Read-only contract implemented explicitly by InputsT. It has only getters, so
            /// callers can use each member object but cannot replace it.
            /// </summary>
            public interface IInputsT
            {
              BoolVar RecordSelection1 { get; }
              BoolVar RecordSelection2 { get; }
              BoolVar RecordSelection3 { get; }
              BoolVar RecordSelection4 { get; }
              BoolVar RecordSelection5 { get; }
              BoolVar RecordSelection6 { get; }
              BoolVar Start { get; }
              BoolVar Enable { get; }
              BoolVar Reset { get; }
              BoolVar QStop { get; }
              BoolVar OpenBrake { get; }
              IntVar RecordNumber { get; }
              InputsT GetVar();
            }
            /// <summary>
            /// Read-only contract implemented explicitly by OutputsT, with one getter per signal
            /// plus GetVar.
            /// </summary>
            public interface IOutputsT
            {
              BoolVar Ready { get; }
              BoolVar Fault { get; }
              BoolVar AckStart { get; }
              BoolVar MotionComplete { get; }
              BoolVar LoadVoltage { get; }
              OutputsT GetVar();
            }
          }
          /// <summary>
          /// Reached through IStatusT.IOBus and chaining to the two groups above, for example
          /// status.IOBus.Inputs.Start.
          /// </summary>
          public interface IIOBusT
          {
            IOBusT.IInputsT Inputs { get; }
            IOBusT.IOutputsT Outputs { get; }
            IOBusT GetVar();
          }
        }
        /// <summary>
        /// This and the following nested interfaces share one shape: getters for child variables or
        /// nested group interfaces, plus a GetVar returning the concrete class.
        /// </summary>
        public interface IApplicationDataT
        {
          ApplicationDataT.ISettingsT Settings { get; }
          ApplicationDataT.IUsedFunctionsT UsedFunctions { get; }
          ApplicationDataT.IDigitalIOT DigitalIO { get; }
          ApplicationDataT GetVar();
        }
        public interface IAxisT
        {
          AxisT.ISetpointsT Setpoints { get; }
          AxisT.IOptionsT Options { get; }
          AxisT.IHomingT Homing { get; }
          AxisT.IMeasurementsT Measurements { get; }
          AxisT GetVar();
        }
        public interface IConfigurationT
        {
          ConfigurationT.IControllerT Controller { get; }
          ConfigurationT.IMotorT Motor { get; }
          ConfigurationT.IAxisT Axis { get; }
          ConfigurationT.IExcmT Excm { get; }
          ConfigurationT GetVar();
        }
        public interface IConnectionInformationT
        {
          IntVar ProtocolMajorVersion { get; }
          IntVar ProtocolMinorVersion { get; }
          UIntVar MaximumDataLength { get; }
          ConnectionStatusT ConnectionStatus { get; }
          ConnectionInformationT GetVar();
        }
        public interface IControlInterfaceT
        {
          ControlInterfacesT ControlInterface { get; }
          ControlInterfaceT.ICanOpenT CanOpen { get; }
          ControlInterfaceT GetVar();
        }
        public interface IControllerT
        {
          ControllerT.IJogModeT JogMode { get; }
          ControllerT.IMessagesT Messages { get; }
          ControllerT.IClosedLoopT ClosedLoop { get; }
          ControllerT GetVar();
        }
        /// <summary>
        /// Target and actual values are declared side by side, each as its own typed variable,
        /// together with counters, voltages and a nested Diagnosis group.
        /// </summary>
        public interface IDataT
        {
          IntVar RecordNumber { get; }
          TypePositionT TargetPositionM1 { get; }
          TypePositionT TargetPositionM2 { get; }
          TypePositionT TargetPositionX { get; }
          TypePositionT TargetPositionY { get; }
          TypePositionT ActualPositionM1 { get; }
          TypePositionT ActualPositionM2 { get; }
          TypePositionT ActualPositionX { get; }
          TypePositionT ActualPositionY { get; }
          TypeVelocityT TargetVelocityM1 { get; }
          TypeVelocityT TargetVelocityM2 { get; }
          TypeVelocityT ActualVelocityM1 { get; }
          TypeVelocityT ActualVelocityM2 { get; }
          TypeAccelerationT TargetAccelerationM1 { get; }
          TypeAccelerationT TargetAccelerationM2 { get; }
          TypeAccelerationT ActualAccelerationM1 { get; }
          TypeAccelerationT ActualAccelerationM2 { get; }
          TypeCurrentT MotorCurrentM1 { get; }
          TypeCurrentT MotorCurrentM2 { get; }
          TypePositionT ContouringErrorM1 { get; }
          TypePositionT ContouringErrorM2 { get; }
          UIntVar KmCounterXDevice { get; }
          UIntVar KmCounterYDevice { get; }
          TypeKmCountXT KmCounterX { get; }
          TypeKmCountYT KmCounterY { get; }
          TypeVoltageT IntermediateCircuitVoltage { get; }
          TypeVoltageT LogicVoltage { get; }
          DataT.IDiagnosisT Diagnosis { get; }
          DataT GetVar();
        }
        public interface IFirmwareSupportedFeaturesT
        {
          BoolVar HomingForceLimit { get; }
          BoolVar HomingExecutionOrder { get; }
          FirmwareSupportedFeaturesT GetVar();
        }
        public interface IHomingT
        {
          IntVar HomingSwitchPosition { get; }
          IntVar LimitSwitchPosition { get; }
          HomingT GetVar();
        }
        public interface IIdentificationT
        {
          StringVar ZalleviaPartNumber { get; }
          LongVar ProductType { get; }
          IntVar MotorTechnology { get; }
          IntVar NominalCurrent { get; }
          IntVar InputVoltage { get; }
          BusProtocolsT BusProtocol { get; }
          IntVar SwitchInputOutput { get; }
          IntVar CountPhases { get; }
          IntVar Panel { get; }
          IntVar MeasuringUnit { get; }
          IntVar Design { get; }
          IntVar FlangeSize { get; }
          IntVar ConstructionSize { get; }
          IdentificationT GetVar();
        }
        public interface IInformationT
        {
          StringVar HardwareVersion { get; }
          StringVar FirmwareVersion { get; }
          StringVar SerialNumber { get; }
          StringVar MinimalPlugInVersion { get; }
          StringVar LastPlugInVersion { get; }
          InformationT GetVar();
        }
        public interface IMotorT
        {
          MotorT.IOperationT Operation { get; }
          MotorT.IBrakeControlT BrakeControl { get; }
          MotorT GetVar();
        }
        /// <summary>
        /// Implemented by StatusT, whose explicit GetVar returns the object itself. IOBus is the
        /// entry point to the I/O bus tree built by IOBusT.
        /// </summary>
        public interface IStatusT
        {
          BoolVar Enable { get; }
          BoolVar Stop { get; }
          BoolVar Ready { get; }
          BoolVar MC { get; }
          BoolVar Error { get; }
          BoolVar Warning { get; }
          BoolVar HomingValid { get; }
          BoolVar RecordSequenceActive { get; }
          BoolVar BrakeActivated { get; }
          BoolVar LimitSwitchNegative { get; }
          BoolVar LimitSwitchPositive { get; }
          BoolVar HomingSwitch { get; }
          StatusT.IIOBusT IOBus { get; }
          BoolVar PasswordProtected { get; }
          BoolVar ErrorManagementChanged { get; }
          FaultLocationT FaultLocation { get; }
          StatusT GetVar();
        }
        public interface ISystemOfMeasurementsT
        {
          IntVar Index { get; }
          IntVar FixedIndex { get; }
          IntVar Accuracy { get; }
          SystemOfMeasurementsT GetVar();
        }
        public interface IValueMappingT
        {
          ValueMappingT.IFeedConstantM1T FeedConstantM1 { get; }
          ValueMappingT.IFeedConstantM2T FeedConstantM2 { get; }
          ValueMappingT GetVar();
        }
      }

      public partial class InterfaceT : GenBaseComplexVar, IInterfaceT
      {
        private LongVar iP;
        private IntVar port;
      }
    }
  }
}
