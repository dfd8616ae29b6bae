/*
 * Declares the nested interfaces of the device variable, each a read-only view over a group of
 * typed variables such as ints, unsigned ints, strings, bools and measurement types. Every
 * interface ends with GetVar, which returns its concrete class, so code can pass the narrow
 * interface around and still reach the full object. Groups nest: configuration, controller, data,
 * motor, status and value mapping expose further interfaces declared on their own classes, and
 * homing's limit switch position resolves to the interface that returns its Negative and Positive
 * values.
 */
using System;
using Zallevia.EditorSDK.Data;



namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt {
  public partial class CMMOSTVarsT {
    partial class CmmoBaseT {
      public partial class DeviceT : GenBaseComplexVar, IDeviceT {

        public partial interface IApplicationDataT {
					/// <summary>
					/// Only getters are declared here and in every interface below, so callers can
					/// reach each variable object but cannot replace it through the interface.
					/// </summary>
					ControlProfilesT ControlProfile { get; }

					ControlInterfacesT ControlInterface { get; }

					ApplicationDataT GetVar();
        }

        public partial interface IConfigurationT {
          /// <summary>
          /// Members typed as nested interfaces such as ConfigurationT.IMotorT hand out another
          /// read-only view rather than the concrete class; call its GetVar to reach that class.
          /// </summary>
          ConfigurationT.IMotorT Motor { get; }
          ConfigurationT.IAxisT Axis { get; }
					ConfigurationT.IMountingKitT MountingKit { get; }

					ConfigurationT GetVar();
        }

        public partial interface IConnectionInformationT {
					/// <summary>
					/// The protocol version is split into two IntVar members, major and minor,
					/// while the maximum data length is unsigned.
					/// </summary>
					IntVar ProtocolMajorVersion { get; }
					IntVar ProtocolMinorVersion { get; }
					UIntVar MaximumDataLength { get; }
					ConnectionStatusT ConnectionStatus { get; }

					ConnectionInformationT GetVar();
        }

        public partial interface IControllerT {
					ControllerT.ICanOpenT CanOpen { get; }

					ControllerT GetVar();
        }

        public partial interface IDataT {
					IntVar RecordNumber { get; }
					StringVar RecordNumberString { get; }
					/// <summary>
					/// Target and actual values come in pairs that share a variable type, so
					/// position, velocity, acceleration and force can be compared member to member;
					/// ContouringError also uses the position type.
					/// </summary>
					TypePositionT TargetPosition { get; }
					TypePositionT ActualPosition { get; }
					TypeVelocityT TargetVelocity { get; }
					TypeVelocityT ActualVelocity { get; }
					TypeAccelerationT TargetAcceleration { get; }
					TypeAccelerationT ActualAcceleration { get; }
					TypeForceT TargetForce { get; }
					TypeForceT ActualForce { get; }
					TypeCurrentT MotorCurrent { get; }
					TypePositionT ContouringError { get; }
					TypeTemperatureT PowerStageTemperature { get; }
					TypeTemperatureT CpuTemperature { get; }
					TypeVoltageT IntermediateCircuitVoltage { get; }
					TypeVoltageT LogicVoltage { get; }
					TypeI2TLevelT I2TLevel { get; }
          DataT.IDiagnosisT Diagnosis { get; }

					DataT GetVar();
        }

        public partial interface IHomingT {
					UIntVar HomingSwitchPosition { get; }
					/// <summary>
					/// Unlike the plain UIntVar above, the limit switch position is a compound
					/// member reached through HomingT.ILimitSwitchPositionT.
					/// </summary>
					HomingT.ILimitSwitchPositionT LimitSwitchPosition { get; }

					HomingT GetVar();
        }

        public partial interface IIdentificationT {
					StringVar ZalleviaPartNumber { get; }
					UIntVar ProductType { get; }
					UIntVar MotorTechnology { get; }
					UIntVar NominalCurrent { get; }
					UIntVar InputVoltage { get; }
					BusProtocolsT BusProtocol { get; }
					UIntVar SwitchInputOutput { get; }
					UIntVar CountPhases { get; }
					UIntVar Panel { get; }
					UIntVar MeasuringUnit { get; }
					UIntVar Design { get; }
					UIntVar FlangeSize { get; }
					UIntVar ConstructionSize { get; }
					UIntVar ElectricConnection { get; }
					UIntVar Brake { get; }

					IdentificationT GetVar();
        }

        public partial interface IInformationT {
					StringVar HardwareVersion { get; }
					StringVar FirmwareVersion { get; }
					StringVar SerialNumber { get; }
					StringVar MinimalPlugInVersion { get; }
					StringVar LastPlugInVersion { get; }
					UIntVar DigCircuitBoardPartNumber { get; }
					UIntVar DigCircuitBoardFcc { get; }
					UIntVar PowerCircuitBoardPartNumber { get; }
					UIntVar PowerCircuitBoardFcc { get; }
					UIntVar EncoderCircuitBoardPartNumber { get; }
					UIntVar EncoderCircuitBoardFcc { get; }

					InformationT GetVar();
        }

        public partial interface IMotorT {
          MotorT.IOperationT Operation { get; }
          MotorT.IBrakeControlT BrakeControl { get; }

					MotorT GetVar();
        }

        public partial interface IStatusT {
					/// <summary>
					/// Status flags are all BoolVar except IOBus, which is a nested interface
					/// group.
					/// </summary>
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
					BoolVar PasswordProtected { get; }
					BoolVar ErrorManagementChanged { get; }
					BoolVar StoreSuccessful { get; }
					StatusT.IIOBusT IOBus { get; }

					StatusT GetVar();
        }

        public partial interface ISystemOfMeasurementsT {
					IntVar Index { get; }
					IntVar FixedIndex { get; }
					IntVar Accuracy { get; }

					SystemOfMeasurementsT GetVar();
        }

        public partial interface IValueMappingT {
          ValueMappingT.IFeedConstantT FeedConstant { get; }

					ValueMappingT GetVar();
        }

      }
    }
  }
}
