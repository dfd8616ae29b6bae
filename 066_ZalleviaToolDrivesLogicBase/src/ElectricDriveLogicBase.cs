/*
 * Provides the shared logic for electric servo drives. It moves motor data between the motor's
 * EEPROM-side parameters and the user's customer-specific parameters, decides during connection
 * how a detected motor relates to the project, and runs closed-loop simulations whose results are
 * written back into controller gain parameters. Derived classes supply every parameter address
 * through the abstract properties, and all reads and writes go through GetToolParameter and
 * GetToolValue. The simulation path runs from CalculateClosedLoop or CalculatePositionControl
 * through the Simulate overloads into a SimulationParameters snapshot and a SimulationManager,
 * then through ValidateDrivesClosedLoopData, whose result category decides which parameters get
 * written.
 */
namespace Zallevia.Tool.Drives.LogicBase
{
	using Zallevia.ClosedLoopSimulation;
	using Zallevia.Drives.Configuration.Contract;
	using Zallevia.Tool.Drives.CommonLibBase;
	using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
	using Zallevia.Tool.Drives.Interfaces;
	using Zallevia.Tool.Drives.Interfaces.Communication;
	using Zallevia.Tool.Drives.Interfaces.Communication.Results;
	using Zallevia.Tool.Drives.Interfaces.Configuration;
	using Zallevia.Tool.Drives.Interfaces.DataModel;
	using Zallevia.Tool.Drives.Interfaces.Logic;
	using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
	using Zallevia.Tool.Drives.Interfaces.Messenger;
	using Zallevia.Tool.Drives.LogicBase.Helpers;
	using Zallevia.Tool.Drives.Localisation;
	using Zallevia.Tool.Sdk.Messenger.Interfaces;
	using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
	using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using AxisSetup = Zallevia.ClosedLoopSimulation.Contracts.AxisSetup;
	using IClosedLoopData = Zallevia.ClosedLoopSimulation.Contracts.IClosedLoopData;
	using ICustomAbtrieb = Zallevia.ClosedLoopSimulation.Contracts.ICustomAbtrieb;
	using Stiffness = Zallevia.ClosedLoopSimulation.Contracts.Stiffness;

	/// <summary>
	/// Combines the LogicBase parameter access with IElectricDriveLogic. A derived drive must map
	/// each abstract address to its own parameter set, and every component used by the simulation
	/// is read through ElectricDriveComponents.
	/// </summary>
	public abstract class ElectricDriveLogicBase 
		: LogicBase
		, IElectricDriveLogic
	{
		#region private fields

		/// <summary>
		/// Holds the result of the most recent Simulate call made from either CalculateClosedLoop
		/// overload; each run replaces it and nothing here clears it.
		/// </summary>
		private IDrivesClosedLoopData _drivesClosedLoopData;
		/// <summary>
		/// Created lazily by the SimulationArgs getter and kept apart from _defaultSimulationArgs,
		/// so the two getters return different instances even though both are built from the same
		/// constructor arguments.
		/// </summary>
		private SimulationArgs _simulationArgs;
		/// <summary>
		/// Created lazily by GetDefaultSimulationArgs and reused on every later call.
		/// </summary>
		private ISimulationArgs _defaultSimulationArgs;

		#endregion

		#region protected fields

		#region Default

		public abstract float DefaultFilterTime { get; }

		#endregion

		#region Eeprom

		/// <summary>
		/// Addresses in this region mostly come in EEPROM and customer-specific pairs.
		/// SetEEpromMotorParametersToUserDefiendParameters copies from the Eeprom address into its
		/// customer-specific partner, and SetEncoderDataToEEPROMParameters copies the other way, so
		/// a new motor value needs both addresses and a step in both methods.
		/// </summary>
		public abstract ParameterAddress EepromEncoderTypeParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificEncoderTypeParameterAddress { get; }

		/// <summary>
		/// The online value of this identifier is what SubDeviceComparisonHandled looks up in the
		/// motor database; a failed lookup counts as an unknown motor, and the takeover method
		/// aborts when it finds no record for it.
		/// </summary>
		public abstract ParameterAddress EepromMotorDataBaseIdentifierParameterAddress { get; }
		public abstract ParameterAddress MotorDatabasetVersionMajorParameterAddress { get; }
		public abstract ParameterAddress MotorDataSetVersionMinorParameterAddress { get; }

		/// <summary>
		/// The project value of this code is compared as a string with the online value of
		/// MotorEepromNocCodeParameterAddress during connection; equal strings let a
		/// project-configured connection proceed without a dialog.
		/// </summary>
		public abstract ParameterAddress CustomerSpecificNocCodeMotorParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificMotorDataBaseIdentifierParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificRotorInertialParameterAddress { get; }
		public abstract ParameterAddress CustomeSpecificIRatedParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificIMaxparameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificVMaxParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificVRatedParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificWindingInductanceParameterAddress { get; }
		public abstract ParameterAddress CustomeSpecificWindingResistanceParameterAddress { get; }
		/// <summary>
		/// Unlike most addresses here this one is protected; it is written only from the motor
		/// record during the takeover and is never copied back into the EEPROM set.
		/// </summary>
		protected abstract ParameterAddress MotorEncoderProtocolToolParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificTorqueConstantParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificTimeConstantParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificRotationSpeedParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificNominalVoltageRateParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificContinuousStandstillCurrentRatedParameterAddress { get; }
		/// <summary>
		/// An empty or whitespace-only online value at this address is treated as no motor being
		/// connected.
		/// </summary>
		public abstract ParameterAddress MotorEepromNocCodeParameterAddress { get; }
		public abstract ParameterAddress MotorEepromPartNumberParameterAddress { get; }
		public abstract ParameterAddress SerialNumberParameterAddress { get; }
		public abstract ParameterAddress EepromNumberPolePairParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificNumberPolePairParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificMarksPerRevolutionParameterAddress { get; }
		
		public abstract ParameterAddress EepromMultiTurnCapabilityParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificMultiTurnCapabilityParameterAddress { get; }
		public abstract ParameterAddress EepromMultiTurnParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificMultiTurnParameterAddress { get; }
		/// <summary>
		/// Receives the zero offset from the user configuration at the end of
		/// SetEncoderDataToEEPROMParameters; this is a separate value from
		/// ZeroAngleOffsetEEPROMParameterAddress, which receives the computed angle offset.
		/// </summary>
		public abstract ParameterAddress ZeroOffsetEEPROMParameterAddress { get; }
		public abstract ParameterAddress ZeroOffsetUserConfigurationParameterAddress { get; }
		public abstract ParameterAddress IsReferencedEEPROMParameterAddress { get; }
		public abstract ParameterAddress IsReferencedUserConfigurationParameterAddress { get; }
		/// <summary>
		/// SetEncoderDataToEEPROMParameters sets this to true whether or not it computed an angle
		/// offset.
		/// </summary>
		public abstract ParameterAddress IsZeroAngleOffsetDeterminedEEPROMParameterAddress { get; }

		/// <summary>
		/// The HiperFace and EnDat variants are alternative sources.
		/// SetEncoderDataToEEPROMParameters picks one of them from the motor's HasEnDatEncoder and
		/// HasHiperfaceEncoder flags.
		/// </summary>
		public abstract ParameterAddress CustomerSpecificCounterClockwisePhaseSequenceForHiperFaceParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificCmmpTypeLabelZeroAngleOffsetForHiperFaceParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificCounterClockwisePhaseSequenceForEnDatParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificCmmpTypeLabelZeroAngleOffsetForEnDatParameterAddress { get; }

		public abstract ParameterAddress EepromRotorInertialParameterAddress { get; }
		public abstract ParameterAddress EepromCounterClockwisePhaseSequenceParameterAddress { get; }
		public abstract ParameterAddress EepromIRatedParameterAddress { get; }
		public abstract ParameterAddress EepromIMaxparameterAddress { get; }
		/// <summary>
		/// Paired with CustomerSpecificVMaxParameterAddress in both copy directions.
		/// </summary>
		public abstract ParameterAddress EepromMaxParameterAddress { get; }
		public abstract ParameterAddress EepromVRatedParameterAddress { get; }
		public abstract ParameterAddress EepromWindingInductanceParameterAddress { get; }
		public abstract ParameterAddress EepromWindingResistanceParameterAddress { get; }
		public abstract ParameterAddress EepromTorqueConstantParameterAddress { get; }
		public abstract ParameterAddress EepromTimeConstantParameterAddress { get; }
		public abstract ParameterAddress EepromMaximumWindingTemperatureParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificGearFactorParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificMaximumWindingTemperatureParameterAddress { get; }
		public abstract ParameterAddress EepromNominalVoltageRateParameterAddress { get; }
		public abstract ParameterAddress EepromSensorTypeParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificSensorTypeParameterAddress { get; }
		public abstract ParameterAddress EepromTemperatureSensorCharacteristicParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificTemperatureSensorCharacteristicParameterAddress { get; }
		public abstract ParameterAddress EepromIsBrakeAvailableParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificIsBrakeAvailableParameterAddress { get; }
		public abstract ParameterAddress EepromBrakeTurnOnDelayParameterAddress { get; }
		public abstract ParameterAddress EepromMotorTypeParameterAddress { get; }
		public abstract ParameterAddress CustomerMotorTypeParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificBrakeTurnOnDelayParameterAddress { get; }
		public abstract ParameterAddress EepromBrakeTurnOffDelayParameterAddress { get; }
		public abstract ParameterAddress CustomerSpecificBrakeTurnOffDelayParameterAddress { get; }
		public abstract ParameterAddress EepromContinuousStandstillCurrentRatedParameterAddress { get; }
		#endregion

		#region Internal

		/// <summary>
		/// Internal values are reached through GetToolValue rather than GetToolParameter. These
		/// three are filled from the motor database record, not from EEPROM data.
		/// </summary>
		protected abstract InternalParameterAddress MotorEncoderTypeInternalParameterAddress { get; }
		protected abstract InternalParameterAddress MotorMaxTorqueInternalParameterAddress { get; }
		protected abstract InternalParameterAddress MotorRatedTorqueInternalParameterAddress { get; }

		#endregion

		#region Tool

		/// <summary>
		/// Receives a copy of the customer-specific rated current after that current has been taken
		/// over from EEPROM.
		/// </summary>
		public abstract ParameterAddress IdSetpointParameterAddress { get; }
		/// <summary>
		/// Set to true only when the drive components report that the motor has no encoder.
		/// </summary>
		public abstract ParameterAddress PureOpenLoopParameterAddress { get; }
		public abstract ParameterAddress EncoderIsAlwaysReferencedToolParameterAddress { get; }
		protected abstract InternalParameterAddress MotorEMKConstantInternalParameterAddress { get; }

		#endregion

		#region Device

		#region Device Parameters

		/// <summary>
		/// SetEncoderDataToEEPROMParameters writes the same fixed major and minor pair here as it
		/// writes into the motor data set version addresses.
		/// </summary>
		public abstract ParameterAddress HardwareVersionMajorParameterAddress { get; }
		public abstract ParameterAddress HardwareVersionMinorParameterAddress { get; }
		public abstract ParameterAddress ProductKeyParameterAddress { get; }
		/// <summary>
		/// Filled from SupplyVoltageUserConfigurationParameterAddress when the encoder data is
		/// written to EEPROM.
		/// </summary>
		public abstract ParameterAddress SupplyVoltageEeprompParameterAddress { get; }
		public abstract ParameterAddress SupplyVoltageUserConfigurationParameterAddress { get; }
		public abstract ParameterAddress EepromMarksPerRevolutionParameterAddress { get; }
		public abstract ParameterAddress ZeroAngleOffsetEEPROMParameterAddress { get; }

		public abstract ParameterAddress UseUserMotorConfigParameterAddress { get; }

		/// <summary>
		/// SimulationParameters reads this as the cable length passed to the simulation, using 0
		/// when the parameter is missing. CalculateClosedLoop resets it to its default when the
		/// simulation ends in an unhandled category.
		/// </summary>
		public abstract ParameterAddress MotorCableLengthParameterAddress { get; }

		public abstract ParameterAddress MotorCableCrossSectionParameterAddress { get; }

		#endregion

		#region Optimization Parameters

		/// <summary>
		/// The unnumbered gains are the active values, written after every accepted simulation. The
		/// numbered sets 1 to 3 are overwritten only when the simulation arguments request an
		/// override.
		/// </summary>
		public abstract ParameterAddress KpdParameterAddress { get; }
		public abstract InternalParameterAddress InertiaRatioParameterAddress { get; }
		public abstract ParameterAddress TotalInertiaParameterAddress { get; }
		public abstract ParameterAddress TotalInertia1ParameterAddress { get; }
		public abstract ParameterAddress TotalInertia2ParameterAddress { get; }
		public abstract ParameterAddress TotalInertia3ParameterAddress { get; }
		public abstract ParameterAddress VelocityFilterTimeFFPParameterAddress { get; }
		public abstract ParameterAddress KidParameterAddress { get; }
		public abstract ParameterAddress KpqParameterAddress { get; }
		/// <summary>
		/// When this boolean is false, Kpd and Kid and their numbered sets are left untouched by
		/// CalculateClosedLoop, and they stay 0 in its out-parameter overload.
		/// </summary>
		public abstract ParameterAddress SynchronizeActiveCurrentToReactiveCurrentParamterAddress { get; }
		public abstract ParameterAddress KiqParameterAddress { get; }
		public abstract ParameterAddress Kpd1ParameterAddress { get; }
		public abstract ParameterAddress Kid1ParameterAddress { get; }
		public abstract ParameterAddress Kpq1ParameterAddress { get; }
		public abstract ParameterAddress Kiq1ParameterAddress { get; }
		public abstract ParameterAddress TimeConstantVelocityFilter1ParameterAddress { get; }
		public abstract ParameterAddress Kpd2ParameterAddress { get; }
		public abstract ParameterAddress Kid2ParameterAddress { get; }
		public abstract ParameterAddress Kpq2ParameterAddress { get; }
		public abstract ParameterAddress Kiq2ParameterAddress { get; }
		public abstract ParameterAddress TimeConstantVelocityFilter2ParameterAddress { get; }
		public abstract ParameterAddress Kpd3ParameterAddress { get; }
		public abstract ParameterAddress Kid3ParameterAddress { get; }
		public abstract ParameterAddress Kpq3ParameterAddress { get; }
		public abstract ParameterAddress Kiq3ParameterAddress { get; }
		public abstract ParameterAddress TimeConstantVelocityFilter3ParameterAddress { get; }
		public abstract ParameterAddress ScKpvParameterAddress { get; }
		public abstract ParameterAddress ScKivParameterAddress { get; }
		public abstract ParameterAddress TimeConstantVelocityFilterParameterAddress { get; }
		public abstract ParameterAddress PcKppParameterAddress { get; }
		public abstract ParameterAddress PcDeadZoneParameterAddress { get; }
		/// <summary>
		/// Set together with CalculationStatusInternalParameterAddress. CalculateClosedLoop writes
		/// the pairs 5/0, 0/2, 2/8, 4/6, 1/10 or 3/8 depending on the simulation result.
		/// </summary>
		public abstract InternalParameterAddress ClosedLoopStatusInternalParameterAddress { get; }
		/// <summary>
		/// The application weight, read as a double and fetched fresh on every simulation call that
		/// does not receive a weight argument.
		/// </summary>
		protected abstract ParameterAddress WeightParameterAddress { get; }
		#endregion

		#endregion
		#endregion

		#region public properties

		/// <summary>
		/// Set by both CalculateClosedLoop overloads; callers may also replace it directly.
		/// </summary>
		public IDrivesClosedLoopData DrivesClosedLoopData
		{
			get => _drivesClosedLoopData;
			set => _drivesClosedLoopData = value;
		}

		/// <summary>
		/// Creates its instance on the first read with the arguments false and 50 and returns that
		/// same instance afterwards, so it is never null to callers.
		/// </summary>
		public ISimulationArgs SimulationArgs
		{
			get
			{
				if (_simulationArgs == null)
				{
					_simulationArgs = new SimulationArgs(false, 50);
				}

				return _simulationArgs;
			}
		}

		/// <summary>
		/// Null when any link from the drive components to the servo drive is missing, including
		/// when DriveComponents is not an electric component set.
		/// </summary>
		protected override string ExportTypeCode => ElectricDriveComponents?.ServoDriveConfigurationContainer?.ServoDrive?.TypeCode;

		protected override string ExportPartNumber => ElectricDriveComponents?.ServoDriveConfigurationContainer?.ServoDrive?.PartNumber;

		/// <summary>
		/// The as-cast yields null when DriveComponents is some other component type; the
		/// null-conditional chains in this class then carry that null onward.
		/// </summary>
		public IElectricDriveComponents ElectricDriveComponents => DriveComponents as IElectricDriveComponents;

		#endregion

		#region public methods

	
		/// <summary>
		///     Stores the motor encoder data asynchronous.
		/// </summary>
		public void StoreMotorEncoderDataAsync(Action <IDataExchangeResult> callback)
		{
			// When the device cannot be reached, nothing is sent and the callback is never
			// invoked, so a caller must not wait on it unconditionally.
			if (CanCommunicateWithDevice)
			{
				// If the delegate, its result or DeviceControl is null, the request is skipped and
				// the callback does not run either.
				CommunicationRequestDelegate?.Invoke()?.DeviceControl?.StoreMotorEncoderDataAsync("/ienc0",
					dataExchangeResult =>
					{
						// A failed return code shows an OK info box logged at error level, but the
						// callback still receives the result afterwards, so callers must check
						// ReturnCode themselves.
						if (dataExchangeResult.ReturnCode != MethodReturnCode.Success)
						{
							var msgTxt = Translation.CmmtAsLogicStoreMotorEncoderDataFailedText;
							var returnCodeMsgTxt = string.Format(Translation.CmmtAsLogicReturnCodeText, dataExchangeResult.ReturnCode);
							var invokerMsgTxt = $"ReturnCode = {dataExchangeResult.ReturnCode}";
							Messenger?.Send(Interfaces.Messenger.MessageTypeDefines.ShowInfoBox,
								new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Ok, msgTxt, returnCodeMsgTxt,
									LoggingLevel.Error,
									invokerMsgTxt));
						}
						callback?.Invoke(dataExchangeResult);
					});
			}
		}

		/// <summary>
		///     Sets the e-eprom motor parameters to user defiend parameters.
		/// </summary>
		public void SetEEpromMotorParametersToUserDefiendParameters()
		{
			// Looks up the motor record by the EEPROM database identifier read as a string. If no
			// motor matches, the method returns before changing anything; otherwise it copies each
			// EEPROM-side value into its customer-specific partner and fills further values from
			// the record.
			var motorDatabaseVar = GetToolParameter(EepromMotorDataBaseIdentifierParameterAddress, true);
			var motor = DriveComponentService.FindById<IMotor>(motorDatabaseVar.GetAs<string>(), null);
			if (motor == null)
			{
				return;
			}

			// The identifier is copied first so that the customer-specific side names the same
			// motor whose values follow.
			GetToolParameter(CustomerSpecificMotorDataBaseIdentifierParameterAddress, true)?.SetValueOf(motorDatabaseVar);
			var custumerNocCodeVar = GetToolParameter(CustomerSpecificNocCodeMotorParameterAddress, true);
			var eepromNocCodeVar = GetToolParameter(MotorEepromNocCodeParameterAddress, true);
			custumerNocCodeVar?.SetValueOf(eepromNocCodeVar);
			// custumerIRatedVar is reused at the end for the Id setpoint, so that later step must
			// stay after this copy.
			var custumerIRatedVar = GetToolParameter(CustomeSpecificIRatedParameterAddress, true);
			var eepromIRatedVar = GetToolParameter(EepromIRatedParameterAddress, true);
			custumerIRatedVar?.SetValueOf(eepromIRatedVar);
			var customerIMaxVar = GetToolParameter(CustomerSpecificIMaxparameterAddress, true);
			var eepromIMaxVar = GetToolParameter(EepromIMaxparameterAddress, true);
			customerIMaxVar?.SetValueOf(eepromIMaxVar);
			var customerNominalVoltageRateVar = GetToolParameter(CustomerSpecificNominalVoltageRateParameterAddress, true);
			var eepromNominalVoltageRateVar = GetToolParameter(EepromNominalVoltageRateParameterAddress, true);
			customerNominalVoltageRateVar.SetValueOf(eepromNominalVoltageRateVar);
			var customeSpecificVMaxVar = GetToolParameter(CustomerSpecificVMaxParameterAddress, true);
			var eepromVMaxVar = GetToolParameter(EepromMaxParameterAddress, true);
			customeSpecificVMaxVar?.SetValueOf(eepromVMaxVar);
			var customerSpecificVRatedVar = GetToolParameter(CustomerSpecificVRatedParameterAddress, true);
			var eepromVRatedVar = GetToolParameter(EepromVRatedParameterAddress, true);
			customerSpecificVRatedVar?.SetValueOf(eepromVRatedVar);
			var customerSpecificTorqueConstantVar = GetToolParameter(CustomerSpecificTorqueConstantParameterAddress, true);
			var eepromTorqueConstantVar = GetToolParameter(EepromTorqueConstantParameterAddress, true);
			customerSpecificTorqueConstantVar?.SetValueOf(eepromTorqueConstantVar);
			var customerSpecificWindingResistanceVar = GetToolParameter(CustomeSpecificWindingResistanceParameterAddress, true);
			var eepromWindingResistanceVar = GetToolParameter(EepromWindingResistanceParameterAddress, true);
			customerSpecificWindingResistanceVar?.SetValueOf(eepromWindingResistanceVar);
			var customerSpecificWindingInductanceVar = GetToolParameter(CustomerSpecificWindingInductanceParameterAddress, true);
			var eepromWindingInductanceVar = GetToolParameter(EepromWindingInductanceParameterAddress, true);
			customerSpecificWindingInductanceVar?.SetValueOf(eepromWindingInductanceVar);
			var customerSpecificRotorInertia = GetToolParameter(CustomerSpecificRotorInertialParameterAddress, true);
			var eepromRotorInertia = GetToolParameter(EepromRotorInertialParameterAddress, true);
			customerSpecificRotorInertia?.SetValueOf(eepromRotorInertia);
			var customerSpecificNumberPolePairs = GetToolParameter(CustomerSpecificNumberPolePairParameterAddress, true);
			var eepromNumberPolePairs = GetToolParameter(EepromNumberPolePairParameterAddress, true);
			customerSpecificNumberPolePairs?.SetValueOf(eepromNumberPolePairs);

			var customerMotorType = GetToolParameter(CustomerMotorTypeParameterAddress, true);
			var eepromMotorType = GetToolParameter(EepromMotorTypeParameterAddress, true);
			customerMotorType?.SetValueOf(eepromMotorType);
			var customerSpecificBrakeTurnOffDelay = GetToolParameter(CustomerSpecificBrakeTurnOffDelayParameterAddress, true);
			var eepromBrakeTurnOffDelay = GetToolParameter(EepromBrakeTurnOffDelayParameterAddress, true);
			customerSpecificBrakeTurnOffDelay?.SetValueOf(eepromBrakeTurnOffDelay);
			var customerSpecificBrakeTurnOnDelay = GetToolParameter(CustomerSpecificBrakeTurnOnDelayParameterAddress, true);
			var eepromBrakeTurnOnDelay = GetToolParameter(EepromBrakeTurnOnDelayParameterAddress, true);
			customerSpecificBrakeTurnOnDelay?.SetValueOf(eepromBrakeTurnOnDelay);
			var customerSpecificTimeConstant = GetToolParameter(CustomerSpecificTimeConstantParameterAddress, true);
			var eepromTimeConstant = GetToolParameter(EepromTimeConstantParameterAddress, true);
			customerSpecificTimeConstant?.SetValueOf(eepromTimeConstant);

			// The maximum speed comes from the motor record, not from an EEPROM parameter.
			GetToolParameter(CustomerSpecificRotationSpeedParameterAddress, true).SetAs(motor.MaximumRotationSpeed);
			GetToolParameter(MotorEncoderProtocolToolParameterAddress, true)?.SetAs<EnumEntry>(ElectricDriveComponents.GetEncoderProtocolOfZalleviaMotor(motor));

			var customerSpecificMaximumWindingTemperature = GetToolParameter(CustomerSpecificMaximumWindingTemperatureParameterAddress, true);
			var eepromMaximumWindingTemperature = GetToolParameter(EepromMaximumWindingTemperatureParameterAddress, true);
			customerSpecificMaximumWindingTemperature?.SetValueOf(eepromMaximumWindingTemperature);
			var customerSpecificTemperatureSensorCharacteristic = GetToolParameter(CustomerSpecificTemperatureSensorCharacteristicParameterAddress, true);
			var eepromTemperatureSensorCharacteristic = GetToolParameter(EepromTemperatureSensorCharacteristicParameterAddress, true);
			customerSpecificTemperatureSensorCharacteristic?.SetValueOf(eepromTemperatureSensorCharacteristic);
			
			
			// The gear factor is forced to 1 on every takeover, which replaces any earlier
			// customer value.
			GetToolParameter(CustomerSpecificGearFactorParameterAddress, true)?.SetAs(1);
			GetToolValue(MotorEncoderTypeInternalParameterAddress)?.SetAs<EnumEntry>(ElectricDriveComponents.GetEncoderTypeOfZalleviaMotor(motor));
			GetToolValue(MotorMaxTorqueInternalParameterAddress)?.SetAs(motor.MaximumTorque);
			// The rated torque is the EMK constant times the rated current; for example 0.5 × 4
			// gives 2. Because ?? binds looser than *, a null product, caused by a null operand,
			// falls back to 0.
			GetToolValue(MotorRatedTorqueInternalParameterAddress)?.SetAs(motor.EMKConstant * motor.RatedCurrent ?? 0);
			// At this point the customer-specific rated current already holds the EEPROM value
			// copied above, so the Id setpoint ends up equal to the EEPROM rated current.
			GetToolParameter(IdSetpointParameterAddress, true)?.SetValueOf(custumerIRatedVar);
			// Comparing with false makes a null result, when there are no electric components,
			// leave the flag false.
			GetToolParameter(PureOpenLoopParameterAddress, true)?.SetAs(ElectricDriveComponents?.HasMotorEncoder(motor) == false);
			// A null answer from the multi-turn check also maps to false.
			GetToolParameter(EncoderIsAlwaysReferencedToolParameterAddress, true)?.SetAs(ElectricDriveComponents?.HasMotorMultiTurnEncoder(motor) ?? false);
			GetToolValue(MotorEMKConstantInternalParameterAddress)?.SetAs(motor.EMKConstant);
		}

		/// <summary>
		/// Writes the customer-specific motor values into the EEPROM-side parameters, together with
		/// fixed version data, a time-based serial number and, depending on the motor's encoder
		/// flags, a phase sequence and a computed zero angle offset. The work runs synchronously
		/// and invokes the callback with true once at the end. An exception thrown on the way, for
		/// example from an unparseable part number, propagates and the callback is not called.
		/// </summary>
		public void SetEncoderDataToEEPROMParameters(Action<bool> callback)
		{
			// The same literal pair goes to both the motor data set version and the hardware
			// version; the minor value also becomes the product key string "1".
			string motorDatabasetVersionMajorString = "A";
			uint motorDataSetVersionMinorUint = 1;

			var motorDatabasetVersionMajor = GetToolParameter(MotorDatabasetVersionMajorParameterAddress, true);
			var motorDataSetVersionMinor = GetToolParameter(MotorDataSetVersionMinorParameterAddress, true);
			motorDatabasetVersionMajor.SetAs(motorDatabasetVersionMajorString);
			motorDataSetVersionMinor.SetAs(motorDataSetVersionMinorUint);

			var eepromPartNumber = GetToolParameter(MotorEepromPartNumberParameterAddress, true);
			// Convert.ToUInt32 on the motor record's part number string throws FormatException for
			// non-numeric text and OverflowException for values beyond the uint range.
			var eepromPartNumberUint = Convert.ToUInt32(ElectricDriveComponents.MotorConfigurationContainer.Motor.PartNumber);
			eepromPartNumber.SetAs(eepromPartNumberUint);

			var customerSpecificNocCodeMotor = GetToolParameter(CustomerSpecificNocCodeMotorParameterAddress, true);
			GetToolParameter(MotorEepromNocCodeParameterAddress, true).SetAs(customerSpecificNocCodeMotor.GetAs<string>());

			var serialNumber = GetToolParameter(SerialNumberParameterAddress, true);
			var date = DateTime.Now;
			// The components are joined without zero padding, so month 3 and day 7 contribute
			// "37", and the length of the string varies with the time.
			var serialNumberString = $"{date.Year}{date.Month}{date.Day}{date.Hour}{date.Minute}";
			serialNumber.SetAs(serialNumberString);


			var hardwareVersionMajor = GetToolParameter(HardwareVersionMajorParameterAddress, true);
			var hardwareVersionMinor = GetToolParameter(HardwareVersionMinorParameterAddress, true);
			hardwareVersionMajor.SetAs(motorDatabasetVersionMajorString);
			hardwareVersionMinor.SetAs(motorDataSetVersionMinorUint);

			GetToolParameter(ProductKeyParameterAddress, true).SetAs(motorDataSetVersionMinorUint.ToString());

			var custumerMotorDataBaseIdentifierVar = GetToolParameter(CustomerSpecificMotorDataBaseIdentifierParameterAddress, true);
			// The identifier is read as uint here, so the EEPROM side receives the numeric form of
			// the value.
			GetToolParameter(EepromMotorDataBaseIdentifierParameterAddress, true).SetAs(custumerMotorDataBaseIdentifierVar.GetAs<uint>());
			// Kept in a variable because its pole pair value is needed again for the zero angle
			// offset below.
			var customeSpecificNumberPolePairForAbsEncoder = GetToolParameter(CustomerSpecificNumberPolePairParameterAddress, true);
			GetToolParameter(EepromNumberPolePairParameterAddress, true).SetAs(customeSpecificNumberPolePairForAbsEncoder.GetAs<uint>());

			var custumerSpecificMotorRotorInertial = GetToolParameter(CustomerSpecificRotorInertialParameterAddress, true);
			GetToolParameter(EepromRotorInertialParameterAddress, true).SetAs(custumerSpecificMotorRotorInertial.GetAs<float>());




			// The phase sequence is written only when HasEnDatEncoder has a value. True selects
			// the EnDat source. False selects the HiperFace source, but only if
			// HasHiperfaceEncoder has any value, true or false. A null HasEnDatEncoder skips the
			// whole block.
			if (ElectricDriveComponents.MotorConfigurationContainer.Motor.HasEnDatEncoder.HasValue)
			{
				if (ElectricDriveComponents.MotorConfigurationContainer.Motor.HasEnDatEncoder.Value)
				{
					var custumerSpecificCounterClockwisePhaseSequenceForEnDat = GetToolParameter(CustomerSpecificCounterClockwisePhaseSequenceForEnDatParameterAddress, true);
					var customerSpecificCounterClockwisePhaseSequence = GetToolParameter(EepromCounterClockwisePhaseSequenceParameterAddress, true);
					// Both parameters must exist; otherwise the EEPROM phase sequence keeps its
					// previous value.
					if(custumerSpecificCounterClockwisePhaseSequenceForEnDat!=null && customerSpecificCounterClockwisePhaseSequence!=null)
					{
						customerSpecificCounterClockwisePhaseSequence.SetAs(custumerSpecificCounterClockwisePhaseSequenceForEnDat.GetAs<ushort>());
					}

				}
				else if (ElectricDriveComponents.MotorConfigurationContainer.Motor.HasHiperfaceEncoder.HasValue)
				{
					var custumerSpecificCounterClockwisePhaseSequenceForHiperFace = GetToolParameter(CustomerSpecificCounterClockwisePhaseSequenceForHiperFaceParameterAddress, true);
					var customerSpecificCounterClockwisePhaseSequence = GetToolParameter(EepromCounterClockwisePhaseSequenceParameterAddress, true);
					if (custumerSpecificCounterClockwisePhaseSequenceForHiperFace != null && customerSpecificCounterClockwisePhaseSequence != null)
					{
						customerSpecificCounterClockwisePhaseSequence.SetAs(custumerSpecificCounterClockwisePhaseSequenceForHiperFace.GetAs<ushort>());
					}
				}	
			}

			var custumerSpecificIRated = GetToolParameter(CustomeSpecificIRatedParameterAddress, true);
			GetToolParameter(EepromIRatedParameterAddress, true).SetAs(custumerSpecificIRated.GetAs<float>());

			var custumerSpecificIMax = GetToolParameter(CustomerSpecificIMaxparameterAddress, true);
			GetToolParameter(EepromIMaxparameterAddress, true).SetAs(custumerSpecificIMax.GetAs<float>());
			var custumerSpecificVMax = GetToolParameter(CustomerSpecificVMaxParameterAddress, true);
			GetToolParameter(EepromMaxParameterAddress, true).SetAs(custumerSpecificVMax.GetAs<float>());
			var custumerSpecificVRated = GetToolParameter(CustomerSpecificVRatedParameterAddress, true);
			GetToolParameter(EepromVRatedParameterAddress, true).SetAs(custumerSpecificVRated.GetAs<float>());

			var custumerSpecificMotorWindingInductance = GetToolParameter(CustomerSpecificWindingInductanceParameterAddress, true);
			GetToolParameter(EepromWindingInductanceParameterAddress, true).SetAs(custumerSpecificMotorWindingInductance.GetAs<float>());
			var custumerSpecificMotorWindingResistance = GetToolParameter(CustomeSpecificWindingResistanceParameterAddress, true);
			GetToolParameter(EepromWindingResistanceParameterAddress, true).SetAs(custumerSpecificMotorWindingResistance.GetAs<float>());
			var custumerSpecificMotorTorqueConstant = GetToolParameter(CustomerSpecificTorqueConstantParameterAddress, true);
			GetToolParameter(EepromTorqueConstantParameterAddress, true).SetAs(custumerSpecificMotorTorqueConstant.GetAs<float>());
			var custumerSpecificMotorTimeConstant = GetToolParameter(CustomerSpecificTimeConstantParameterAddress, true);
			GetToolParameter(EepromTimeConstantParameterAddress, true).SetAs(custumerSpecificMotorTimeConstant.GetAs<float>());


			var custumerSpecificMotorMaximumWindingTemperature = GetToolParameter(CustomerSpecificMaximumWindingTemperatureParameterAddress, true);
			GetToolParameter(EepromMaximumWindingTemperatureParameterAddress, true).SetAs(custumerSpecificMotorMaximumWindingTemperature.GetAs<float>());

			var custumerSpecificMotorNominalVoltageRate = GetToolParameter(CustomerSpecificNominalVoltageRateParameterAddress, true);
			GetToolParameter(EepromNominalVoltageRateParameterAddress, true).SetAs(custumerSpecificMotorNominalVoltageRate.GetAs<float>());
			var custumerSpecificContinuousStandstillCurrentRated = GetToolParameter(CustomerSpecificContinuousStandstillCurrentRatedParameterAddress, true);
			GetToolParameter(EepromContinuousStandstillCurrentRatedParameterAddress, true).SetAs(custumerSpecificContinuousStandstillCurrentRated.GetAs<float>());

			var customerSpecificSensorType = GetToolParameter(CustomerSpecificSensorTypeParameterAddress, true);
			GetToolParameter(EepromSensorTypeParameterAddress, true).SetAs(customerSpecificSensorType.GetAs<int>());

			var customerSpecificTemperatureSensorCharacteristic = GetToolParameter(CustomerSpecificTemperatureSensorCharacteristicParameterAddress, true);
			GetToolParameter(EepromTemperatureSensorCharacteristicParameterAddress, true).SetAs(customerSpecificTemperatureSensorCharacteristic.GetAs<float>());

			var customerSpecificIsBrakeAvailable = GetToolParameter(CustomerSpecificIsBrakeAvailableParameterAddress, true);
			GetToolParameter(EepromIsBrakeAvailableParameterAddress, true).SetAs(customerSpecificIsBrakeAvailable.GetAs<float>());

			var customerSpecificBrakeTurnOnDelay = GetToolParameter(CustomerSpecificBrakeTurnOnDelayParameterAddress, true);
			GetToolParameter(EepromBrakeTurnOnDelayParameterAddress, true).SetAs(customerSpecificBrakeTurnOnDelay.GetAs<float>());

			var customerMotorType = GetToolParameter(CustomerMotorTypeParameterAddress, true);
			GetToolParameter(EepromMotorTypeParameterAddress, true).SetAs(customerMotorType.GetAs<int>());

			var customerSpecificBrakeTurnOffDelay = GetToolParameter(CustomerSpecificBrakeTurnOffDelayParameterAddress, true);
			GetToolParameter(EepromBrakeTurnOffDelayParameterAddress, true).SetAs(customerSpecificBrakeTurnOffDelay.GetAs<float>());

			var customerSpecificEncoderType = GetToolParameter(CustomerSpecificEncoderTypeParameterAddress, true);
			GetToolParameter(EepromEncoderTypeParameterAddress, true).SetAs(customerSpecificEncoderType.GetAs<int>());

			var supplyVoltageUserConfiguration = GetToolParameter(SupplyVoltageUserConfigurationParameterAddress, true);
			GetToolParameter(SupplyVoltageEeprompParameterAddress, true).SetAs(supplyVoltageUserConfiguration.GetAs<float>());

			var customerSpecificMarksPerRevolution = GetToolParameter(CustomerSpecificMarksPerRevolutionParameterAddress, true);
			GetToolParameter(EepromMarksPerRevolutionParameterAddress, true).SetAs(customerSpecificMarksPerRevolution.GetAs<uint>());

			var customerSpecificMultiTurnCapability = GetToolParameter(CustomerSpecificMultiTurnCapabilityParameterAddress, true);
			GetToolParameter(EepromMultiTurnCapabilityParameterAddress, true).SetAs(customerSpecificMultiTurnCapability.GetAs<bool>());
			var customerSpecificMultiTurn = GetToolParameter(CustomerSpecificMultiTurnParameterAddress, true);
			GetToolParameter(EepromMultiTurnParameterAddress, true).SetAs(customerSpecificMultiTurn.GetAs<uint>());
			
			
			// Uses the same encoder selection as the phase sequence. If neither source applies,
			// customerSpecificCmmpTypeLabelZeroAngleOffset stays null and no offset is written.
			if (ElectricDriveComponents.MotorConfigurationContainer.Motor.HasEnDatEncoder.HasValue)
			{
				IToolParameter customerSpecificCmmpTypeLabelZeroAngleOffset = null;
				if (ElectricDriveComponents.MotorConfigurationContainer.Motor.HasEnDatEncoder.Value)
				{
					customerSpecificCmmpTypeLabelZeroAngleOffset = GetToolParameter(CustomerSpecificCmmpTypeLabelZeroAngleOffsetForEnDatParameterAddress, true);

				}
				else if (ElectricDriveComponents.MotorConfigurationContainer.Motor.HasHiperfaceEncoder.HasValue)
				{
					customerSpecificCmmpTypeLabelZeroAngleOffset = GetToolParameter(CustomerSpecificCmmpTypeLabelZeroAngleOffsetForHiperFaceParameterAddress, true);

				}

				var zeroAngleOffsetEEPROM = GetToolParameter(ZeroAngleOffsetEEPROMParameterAddress, true);
				// The pole pair count comes from the customer-specific parameter, which by now
				// matches the EEPROM value written above.
				var customerSpecfificNumberPolePairValue = customeSpecificNumberPolePairForAbsEncoder.GetAs<uint>();
				// A zero pole pair count is excluded, because the formula divides 270 by it.
				if (customerSpecfificNumberPolePairValue > 0 && customerSpecificCmmpTypeLabelZeroAngleOffset!=null)
				{
					// Worked example: a label offset of 16384 with 4 pole pairs gives 16384/32768
					// × 180 = 90, plus 270/4 = 67.5, which is 157.5; × 4 = 630, / 360 = 1.75, ×
					// 2^32 = 7516192768. The division by 32768.0 is done in double, and
					// Convert.ToInt64 rounds the result to the nearest integer.
					long zeroAngleOffsetEEPROMValue = Convert.ToInt64((((customerSpecificCmmpTypeLabelZeroAngleOffset.GetAs<int>() / 32768.0) * 180) + (270.0 / customerSpecfificNumberPolePairValue)) * customerSpecfificNumberPolePairValue / 360 * Math.Pow(2, 32));
					zeroAngleOffsetEEPROM.SetAs(zeroAngleOffsetEEPROMValue);
				}
			}
			
			// Always set, even when the offset computation above was skipped.
			GetToolParameter(IsZeroAngleOffsetDeterminedEEPROMParameterAddress, true).SetAs(true);

			var zeroOffsetUserConfiguration = GetToolParameter(ZeroOffsetUserConfigurationParameterAddress, true);
			GetToolParameter(ZeroOffsetEEPROMParameterAddress, true).SetAs(zeroOffsetUserConfiguration.GetAs<long>());

			var isReferencedUserConfiguration = GetToolParameter(IsReferencedUserConfigurationParameterAddress, true);
			GetToolParameter(IsReferencedEEPROMParameterAddress, true).SetAs(isReferencedUserConfiguration.GetAs<bool>());

			callback?.Invoke(true);
		}
		#endregion
		#region protected methods

		/// <summary>
		/// Returns 17 EEPROM-side parameters: the NOC code, the part number, the database
		/// identifier and 14 motor values. These are the sources that
		/// SetEEpromMotorParametersToUserDefiendParameters copies from, so a value added to one
		/// list usually belongs in the other.
		/// </summary>
		protected override IEnumerable<IToolParameter> GetDeviceSpecificParametersForAutoDetectData()
		{
			var motorNocCode = GetToolParameter(MotorEepromNocCodeParameterAddress, true);
			var motorPartNumber = GetToolParameter(MotorEepromPartNumberParameterAddress, true);
			var motorId = GetToolParameter(EepromMotorDataBaseIdentifierParameterAddress, true);

			return new List<IToolParameter>()
			{
				motorNocCode,
				motorPartNumber,
				motorId,

				GetToolParameter(EepromIRatedParameterAddress, true),
				GetToolParameter(EepromIMaxparameterAddress, true),
				GetToolParameter(EepromNominalVoltageRateParameterAddress, true),
				GetToolParameter(EepromMaxParameterAddress, true),
				GetToolParameter(EepromVRatedParameterAddress, true),
				GetToolParameter(EepromTorqueConstantParameterAddress, true),
				GetToolParameter(EepromWindingResistanceParameterAddress, true),
				GetToolParameter(EepromWindingInductanceParameterAddress, true),
				GetToolParameter(EepromRotorInertialParameterAddress, true),
				GetToolParameter(EepromNumberPolePairParameterAddress, true),
				GetToolParameter(EepromMotorTypeParameterAddress, true),
				GetToolParameter(EepromBrakeTurnOffDelayParameterAddress, true),
				GetToolParameter(EepromBrakeTurnOnDelayParameterAddress, true),
				GetToolParameter(EepromTimeConstantParameterAddress, true)
			};
		}

		/// <summary>
		/// Applies the auto-detected data by running the EEPROM-to-customer-specific takeover,
		/// which does nothing when the EEPROM identifier matches no known motor.
		/// </summary>
		protected override void ApplyAutoDetectDataBeforeDisconnect()
		{
			SetEEpromMotorParametersToUserDefiendParameters();
		}

		protected override void ApplyAutoDetectDataAfterDisconnect()
		{
			var customerSpecificNocCodeMotor = GetToolParameter(CustomerSpecificNocCodeMotorParameterAddress, true);
			var customerSpecificMotorDataBaseIdentifier = GetToolParameter(CustomerSpecificMotorDataBaseIdentifierParameterAddress, true);
		
			var custumerSpecificNocCodeMotor = GetToolParameter(CustomerSpecificNocCodeMotorParameterAddress, true);
			var custumerSpecificMotorPartNumber = GetToolParameter(MotorEepromPartNumberParameterAddress, true).GetAs<string>();
		
			DriveComponentService.FindMotorPartNumber(custumerSpecificMotorPartNumber);
		}
		/// <summary>
		/// Decides during connection how the EEPROM motor relates to the project and returns
		/// ProceedConnect, WriteToDevice or ConnectionProcessComplete. In simulation it may run a
		/// takeover and then always proceeds. Online, an empty EEPROM NOC code proceeds. Otherwise
		/// the device-configured flags of project and EEPROM decide: neither configured ends the
		/// process, EEPROM configured proceeds, and project-only asks the user through a comparison
		/// dialog, which is skipped for a known motor with equal NOC codes. The dialog blocks the
		/// calling thread until it is answered.
		/// </summary>
		protected override SubDeviceComparisonResult SubDeviceComparisonHandled(IConnectionResult connectionResult, ConnectionFlag connectionFlag)
		{
			SubDeviceComparisonResult handled = SubDeviceComparisonResult.ProceedConnect;
			// One parameter supplies both sides: its project item and its online item, each read
			// as bool.
			var deviceConfiguredParameterValue = GetToolParameter(DeviceConfiguredParameterAddress, true);
			var deviceConfiguredProjectValue = deviceConfiguredParameterValue.ProjectItem.GetAs<bool>();
			var deviceConfiguredEepromValue = deviceConfiguredParameterValue.OnlineItem.GetAs<bool>();
			var uuseCurrentMotorDataBase = GetToolParameter(UseUserMotorConfigParameterAddress, true)?.GetAs<bool>() == true && ElectricDriveComponents?.MotorConfigurationContainer?.Motor != null;

			var customerSpecificNocCodeMotor =
				GetToolParameter(CustomerSpecificNocCodeMotorParameterAddress, true);
			var motorEepromNocCode =
				GetToolParameter(MotorEepromNocCodeParameterAddress, true);
			// Missing parameters or values become empty strings, so the no-motor test and the NOC
			// comparison work on plain strings.
			string nocCodeUserProjectStr = customerSpecificNocCodeMotor?.ProjectValue?.ToString() ?? string.Empty;
			string nocCodeMotorEepromOnlineStr = motorEepromNocCode?.OnlineValue?.ToString() ?? string.Empty;
			var customerSpecificMotorDataBaseIdentifier =
				GetToolParameter(CustomerSpecificMotorDataBaseIdentifierParameterAddress, true);
			// The project-side lookup supplies the part number shown in the comparison dialog, or
			// an empty string when no record is found.
			var motorDataBaseUserProject = DriveComponentService.FindById<IMotor>(customerSpecificMotorDataBaseIdentifier?.ProjectValue?.ToString(), string.Empty);
			var motorDataBaseOnline = DriveComponentService.FindById<IMotor>(customerSpecificMotorDataBaseIdentifier?.OnlineValue?.ToString(), string.Empty);

			var eepromMotorDataBaseIdentifier = GetToolParameter(EepromMotorDataBaseIdentifierParameterAddress, true);
			// Unknown-motor detection rests on this lookup of the online EEPROM identifier: a null
			// result means the motor is unknown.
			var motorDataBaseOnline2 = DriveComponentService.FindById<IMotor>(eepromMotorDataBaseIdentifier?.OnlineValue?.ToString(), string.Empty);
			var motorPartNumber = GetToolParameter(MotorEepromPartNumberParameterAddress, true);
			string partNumberUserProjectStr = motorDataBaseUserProject?.PartNumber ?? string.Empty;
			string partNumberMotorEepromOnlineStr = motorPartNumber?.OnlineValue?.ToString() ?? string.Empty;



			// Simulation never shows a dialog or disconnects. The takeover runs only for a
			// detected, known motor with no configuration on either side.
			if (connectionFlag == ConnectionFlag.Simulation)
			{
				if (!NoMotorDetected(nocCodeMotorEepromOnlineStr)
				    && !DetectedMotorUnknown(motorDataBaseOnline2)
					&& !deviceConfiguredProjectValue
					&& !deviceConfiguredEepromValue)
				{
					SetEEpromMotorParametersToUserDefiendParameters();
				}

				handled = SubDeviceComparisonResult.ProceedConnect;
				return handled;
			}


			
			// With no motor in the EEPROM there is nothing to compare, so the connection continues
			// whatever the configuration.
			if (NoMotorDetected(nocCodeMotorEepromOnlineStr))
			{
				handled = SubDeviceComparisonResult.ProceedConnect;
				return handled;
			}
			
			if (DetectedMotorUnknown(motorDataBaseOnline2))
			{
				if (!deviceConfiguredProjectValue && !deviceConfiguredEepromValue)
				{
					// The Yes/No box is shown with Send, not as a request, and its answer is not
					// awaited; the disconnect starts right away.
					Messenger.Send(Interfaces.Messenger.MessageTypeDefines.ShowInfoBox,
						new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.YesNo,
							Translation.LogicBaseEepromComparisonMotorUnknownPossibleHeader,
							Translation.LogicBaseEepromComparisonMotorUnknownMessage, LoggingLevel.Warning,
							"Dected motor unknown"));

					
					// Runs on a thread-pool task, so this method returns ConnectionProcessComplete
					// without waiting for Disconnect, and the Disconnect(true, true) at the end is
					// not reached from this branch.
					Task.Run(() => Disconnect());


					handled = SubDeviceComparisonResult.ConnectionProcessComplete;
					
					return handled;
				}

				// EEPROM data that is already configured wins over the project, without any
				// dialog.
				if (deviceConfiguredEepromValue)
				{
					handled = SubDeviceComparisonResult.ProceedConnect;
					return handled;
				}
				else if (deviceConfiguredProjectValue)
				{
					// The answer arrives through Result_Handler, which sets the captured handled
					// variable and then signals this event; the read of handled after WaitOne
					// depends on that order.
					var resetEvent = new ManualResetEvent(false);

					void Result_Handler(SubDevicesEepromComparisonButtons result)
					{
						// Button First maps to WriteToDevice; any other button ends the connection
						// process.
						if (result == SubDevicesEepromComparisonButtons.First)
						{
							handled = SubDeviceComparisonResult.WriteToDevice;
						}
						else
						{
							handled = SubDeviceComparisonResult.ConnectionProcessComplete;
						}

						resetEvent.Set();
					}

					EepromSubDevicesComparisonRequestMessageArgs eepromDialogData =
						new EepromSubDevicesComparisonRequestMessageArgs(Result_Handler, LoggingLevel.Info,
							"Compare Eeprom Motor Data")
						{
							NocCodeMotorEeprom = nocCodeMotorEepromOnlineStr,
							NocCodeMotorUserProject = nocCodeUserProjectStr,
							PartNumberMotorEeprom = partNumberMotorEepromOnlineStr,
							PartNumberMotorUserProject = partNumberUserProjectStr,
							ComparisonSettings = ComparisonSettings.Yes | ComparisonSettings.No,
						};

					// Only the unknown-motor variant of the dialog carries this warning text.
					eepromDialogData.WarningMessage = Translation.EepromComparisonDialogEepromDataUnknwownWarningMessage;
						
					Messenger?.SendRequest(Interfaces.Messenger.MessageTypeDefines.ShowSubDevicesEepromComparisonDialog, eepromDialogData);

					// WaitOne has no timeout, so the method continues only after the handler has
					// run.
					resetEvent.WaitOne();
					resetEvent.Dispose();
				}
			}
			else
			{
				// A known motor with no configuration anywhere calls NoConfigurationFound and ends
				// the process; this early return also skips the disconnect at the end.
				if (!deviceConfiguredProjectValue && !deviceConfiguredEepromValue)
				{
					NoConfigurationFound();
					handled = SubDeviceComparisonResult.ConnectionProcessComplete;
					return handled;
				}

				if (deviceConfiguredEepromValue)
				{
					handled = SubDeviceComparisonResult.ProceedConnect;
					return handled;
				}
				else if (deviceConfiguredProjectValue)
				{
					// Equal NOC codes mean the project already describes the connected motor, so
					// no dialog is needed. Two empty codes cannot meet here, because an empty
					// EEPROM code returned earlier.
					if (nocCodeUserProjectStr == nocCodeMotorEepromOnlineStr)
					{
						handled = SubDeviceComparisonResult.ProceedConnect;
						return handled;
					}

					var resetEvent = new ManualResetEvent(false);

					void Result_Handler(SubDevicesEepromComparisonButtons result)
					{
						if (result == SubDevicesEepromComparisonButtons.First)
						{
							handled = SubDeviceComparisonResult.WriteToDevice;
						}
						else
						{
							handled = SubDeviceComparisonResult.ConnectionProcessComplete;
						}
						resetEvent.Set();
					}

					var eepromDialogData = new EepromSubDevicesComparisonRequestMessageArgs(Result_Handler, LoggingLevel.Info,
						"Compare Eeprom Motor Data")
					{
						NocCodeMotorEeprom = nocCodeMotorEepromOnlineStr,
						NocCodeMotorUserProject = nocCodeUserProjectStr,
						PartNumberMotorEeprom = partNumberMotorEepromOnlineStr,
						PartNumberMotorUserProject = partNumberUserProjectStr,
						ComparisonSettings = ComparisonSettings.Yes | ComparisonSettings.No
					};

					Messenger?.SendRequest(Interfaces.Messenger.MessageTypeDefines.ShowSubDevicesEepromComparisonDialog, eepromDialogData);

					resetEvent.WaitOne();
					resetEvent.Dispose();
				}
			}

			// Only the two dialog paths reach this point; an answer other than First disconnects
			// with both flags set to true.
			if (handled == SubDeviceComparisonResult.ConnectionProcessComplete)
			{
				Disconnect(true, true);
			}
			return handled;
		}

		private bool NoMotorDetected(string nocCodeMotorEepromOnline)
		{
			// Whitespace-only codes count as no motor, just like null or empty codes.
			return string.IsNullOrWhiteSpace(nocCodeMotorEepromOnline);
		}

		private bool DetectedMotorUnknown(IMotor motorEepromOnline)
		{
			// A motor counts as unknown when the database lookup returned no record.
			return motorEepromOnline == null;
		}

		/// <summary>
		/// Runs a simulation with the stored weight and velocity filter time and writes its results
		/// into the drive's gain parameters. The status values start at 5 and 0 and are then
		/// replaced according to the result category. An unhandled category such as ManuelFailed
		/// resets the tuned parameters to their defaults and returns the status to 5 and 0.
		/// </summary>
		public void CalculateClosedLoop(
			ISimulationArgs simulationArgs)
		{
			// Every parameter is fetched up front, and most writes in the accepted-result branch
			// do not use ?., so these addresses must resolve to existing parameters.
			var synchronizeActiveCurrentToReactiveCurrent = GetToolParameter(
				SynchronizeActiveCurrentToReactiveCurrentParamterAddress,
				true);
			var customerSpecificKpq = GetToolParameter(
				KpqParameterAddress,
				true);
			var customerSpecificKiq = GetToolParameter(
				KiqParameterAddress,
				true);

			var customerSpecificKpd = GetToolParameter(KpdParameterAddress,
				true);

			var customerSpecificKid = GetToolParameter(
				KidParameterAddress,
				true);

			var internalKpq1 = GetToolParameter(
				Kpq1ParameterAddress,
				true);
			var internalKiq1 = GetToolParameter(
				Kiq1ParameterAddress,
				true);
			var internalKpd1 = GetToolParameter(
				Kpd1ParameterAddress,
				true);
			var internalKid1 = GetToolParameter(
				Kid1ParameterAddress,
				true);
			var internalKpq2 = GetToolParameter(Kpq2ParameterAddress,
				true);
			var internalKiq2 = GetToolParameter(
				Kiq2ParameterAddress,
				true);
			var internalKpd2 = GetToolParameter(
				Kpd2ParameterAddress,
				true);
			var internalKid2 = GetToolParameter(
				Kid2ParameterAddress,
				true);
			var internalKpq3 = GetToolParameter(
				Kpq3ParameterAddress,
				true);
			var internalKiq3 = GetToolParameter(
				Kiq3ParameterAddress,
				true);
			var internalKpd3 = GetToolParameter(
				Kpd3ParameterAddress,
				true);
			var internalKid3 = GetToolParameter(
				Kid3ParameterAddress,
				true);

			var internalTimeConstantVelocityFilter1 = GetToolParameter(TimeConstantVelocityFilter1ParameterAddress,
				true);
			var internalTimeConstantVelocityFilter2 = GetToolParameter(TimeConstantVelocityFilter2ParameterAddress,
				true);
			var internalTimeConstantVelocityFilter3 = GetToolParameter(TimeConstantVelocityFilter3ParameterAddress,
				true);

			var customerSpecificTotalInertia = GetToolParameter(
				TotalInertiaParameterAddress, true);
			var internalTotalInertia1 = GetToolParameter(
				TotalInertia1ParameterAddress, true);
			var internalTotalInertia2 = GetToolParameter(
				TotalInertia2ParameterAddress, true);
			var internalTotalInertia3 = GetToolParameter(
				TotalInertia3ParameterAddress, true);
			var customerSpecificVelocityFilterTimeFFP = GetToolParameter(
				VelocityFilterTimeFFPParameterAddress,
				true);
			var customerSpecificInertiaRatio = GetToolValue(
				InertiaRatioParameterAddress);
			var customerSpecificVelocityKp = GetToolParameter(
				ScKpvParameterAddress,
				true);
			var customerSpecificVelocityKi = GetToolParameter(
				ScKivParameterAddress,
				true);

			var customerSpecificPositionGain = GetToolParameter(
				PcKppParameterAddress,
				true);
			var applicationWeight = GetToolParameter(
					WeightParameterAddress,
					true);
			var velocityActualValueFilter = GetToolParameter(TimeConstantVelocityFilterParameterAddress,
				true);
			var positionControlDeadZone = GetToolParameter(
				PcDeadZoneParameterAddress,
				true);

			var closedLoopStatus = GetToolValue(
				ClosedLoopStatusInternalParameterAddress);
			var calculationStatus = GetToolValue(
				CalculationStatusInternalParameterAddress);

			var motorCableLength = GetToolParameter(MotorCableLengthParameterAddress,
				true);
			var motorCableCrossSection = GetToolParameter(MotorCableCrossSectionParameterAddress,
				true);

			closedLoopStatus.SetAs(5);
			calculationStatus.SetAs(0);
			// The four-argument Simulate, reached here with a null ICustomAbtrieb, returns a
			// non-null object on both its normal and exception paths, so the null check below does
			// not skip the switch.
			DrivesClosedLoopData = Simulate(
				applicationWeight.GetAs<double>(),
				(float)velocityActualValueFilter.GetAs<float>(),
				simulationArgs);
			if (DrivesClosedLoopData != null)
			{
				switch (DrivesClosedLoopData.SimulationResult)
				{
					case SimulationResult.AutomaticSimulated:
					case SimulationResult.AutomaticParametersNotCompatible:
					case SimulationResult.ManuelSimulated:

						// Kpd and Kid are written only when the synchronise flag is set; Kpq and
						// Kiq are always written.
						if (synchronizeActiveCurrentToReactiveCurrent.GetAs<bool>())
						{
							customerSpecificKpd.SetAs(DrivesClosedLoopData.CurrentKPD);
							customerSpecificKid.SetAs(DrivesClosedLoopData.CurrentKID);
						}

						customerSpecificKpq.SetAs(DrivesClosedLoopData.CurrentKPQ);
						customerSpecificKiq.SetAs(DrivesClosedLoopData.CurrentKIQ);

						// Either override flag updates the numbered current-gain sets 1 to 3 in
						// the same way as the active ones.
						if (simulationArgs.OverrideClosedLoopSetValues || simulationArgs.OverrideOnlyCurrentControlClosedLoopSetValues)
						{
							if (synchronizeActiveCurrentToReactiveCurrent.GetAs<bool>())
							{
								internalKpd1?.SetAs(DrivesClosedLoopData.CurrentKPD);
								internalKid1?.SetAs(DrivesClosedLoopData.CurrentKID);
							}

							internalKpq1?.SetAs(DrivesClosedLoopData.CurrentKPQ);
							internalKiq1?.SetAs(DrivesClosedLoopData.CurrentKIQ);

							if (synchronizeActiveCurrentToReactiveCurrent.GetAs<bool>())
							{
								internalKid2?.SetAs(DrivesClosedLoopData.CurrentKID);
								internalKpd2?.SetAs(DrivesClosedLoopData.CurrentKPD);
							}

							internalKiq2?.SetAs(DrivesClosedLoopData.CurrentKIQ);
							internalKpq2?.SetAs(DrivesClosedLoopData.CurrentKPQ);

							if (synchronizeActiveCurrentToReactiveCurrent.GetAs<bool>())
							{
								internalKpd3?.SetAs(DrivesClosedLoopData.CurrentKPD);
								internalKid3?.SetAs(DrivesClosedLoopData.CurrentKID);
							}

							internalKpq3?.SetAs(DrivesClosedLoopData.CurrentKPQ);
							internalKiq3?.SetAs(DrivesClosedLoopData.CurrentKIQ);
						}

						customerSpecificVelocityKp.SetAs(DrivesClosedLoopData.VelocityKP);
						customerSpecificVelocityKi.SetAs(DrivesClosedLoopData.VelocityKI);
						velocityActualValueFilter.SetAs(DrivesClosedLoopData.VelocityActualFilterTime);
						// Only the full override copies the filter time into the numbered sets;
						// the current-control-only override leaves them as they are.
						if (simulationArgs.OverrideClosedLoopSetValues)
						{
							
							internalTimeConstantVelocityFilter1?.SetAs(DrivesClosedLoopData.VelocityActualFilterTime);
							internalTimeConstantVelocityFilter2?.SetAs(DrivesClosedLoopData.VelocityActualFilterTime);
							internalTimeConstantVelocityFilter3?.SetAs(DrivesClosedLoopData.VelocityActualFilterTime);
						}

						customerSpecificTotalInertia.SetAs(DrivesClosedLoopData.TotalSystemInertia);
						customerSpecificInertiaRatio.SetAs(DrivesClosedLoopData.InertiaRatio);
						customerSpecificPositionGain.SetAs(DrivesClosedLoopData.PositionGain);
						// The status pair records which of the three accepted categories applied.
						switch (DrivesClosedLoopData.SimulationResult)
						{
							case SimulationResult.AutomaticSimulated:
								closedLoopStatus.SetAs(0);
								calculationStatus.SetAs(2);
								break;
							case SimulationResult.AutomaticParametersNotCompatible:
								closedLoopStatus.SetAs(2);
								calculationStatus.SetAs(8);
								break;
							case SimulationResult.ManuelSimulated:
								closedLoopStatus.SetAs(4);
								calculationStatus.SetAs(6);
								break;
						}

						break;
					// A failed simulation leaves every parameter unchanged and only sets the
					// status pair.
					case SimulationResult.AutomaticManuelSimulationFailed:
						closedLoopStatus.SetAs(1);
						calculationStatus.SetAs(10);
						break;
					case SimulationResult.Error:
						closedLoopStatus.SetAs(3);
						calculationStatus.SetAs(8);
						break;
					// Covers ManuelFailed and every other category not listed above: the tuned
					// values go back to their defaults.
					default:
						var disableState = new DisableStateToken();
						// Formulas are disabled with a token for the duration of the resets and
						// re-enabled with the same token, so the defaults are written while
						// formulas are off.
						FormulasManager?.DisableFormulas(disableState);
						customerSpecificVelocityKi?.SetAs(customerSpecificVelocityKi?.ObjectDefault);
						customerSpecificVelocityKp?.SetAs(customerSpecificVelocityKp?.ObjectDefault);
						customerSpecificPositionGain?.SetAs(customerSpecificPositionGain?.ObjectDefault);
						positionControlDeadZone?.SetAs(
							positionControlDeadZone?.ObjectDefault);
						// The velocity filter takes its additional default rather than
						// ObjectDefault, and the FFP filter time is then copied from it, so these
						// two lines must keep this order.
						velocityActualValueFilter?.SetAs(velocityActualValueFilter?.ObjectAdditionalDefault);
						customerSpecificVelocityFilterTimeFFP?.SetValueOf(velocityActualValueFilter);
						customerSpecificKid?.SetAs(customerSpecificKid?.ObjectDefault);
						customerSpecificKiq?.SetAs(customerSpecificKiq?.ObjectDefault);
						customerSpecificKpd?.SetAs(customerSpecificKpd?.ObjectDefault);
						customerSpecificKpq?.SetAs(customerSpecificKpq?.ObjectDefault);
						motorCableLength?.SetAs(motorCableLength?.ObjectDefault);
						motorCableCrossSection?.SetAs(motorCableCrossSection?.ObjectDefault);
						synchronizeActiveCurrentToReactiveCurrent?.SetAs(
							synchronizeActiveCurrentToReactiveCurrent?.ObjectDefault);

						// The numbered sets are reset only under the full override, matching the
						// success branch.
						if (simulationArgs.OverrideClosedLoopSetValues)
						{
							internalKpd1?.SetAs(internalKpd1?.ObjectDefault);
							internalKpq1?.SetAs(internalKpq1?.ObjectDefault);
							internalKid1?.SetAs(internalKid1?.ObjectDefault);
							internalKiq1?.SetAs(internalKiq1?.ObjectDefault);
							internalKpd2?.SetAs(internalKpd2?.ObjectDefault);
							internalKpq2?.SetAs(internalKpq2?.ObjectDefault);
							internalKid2?.SetAs(internalKid2?.ObjectDefault);
							internalKiq2?.SetAs(internalKiq2?.ObjectDefault);
							internalKpd3?.SetAs(internalKpd3?.ObjectDefault);
							internalKpq3?.SetAs(internalKpq3?.ObjectDefault);
							internalKid3?.SetAs(internalKid3?.ObjectDefault);
							internalKiq3?.SetAs(internalKiq3?.ObjectDefault);
							internalTimeConstantVelocityFilter1?.SetAs(
								internalTimeConstantVelocityFilter1?.ObjectDefault);
							internalTimeConstantVelocityFilter2?.SetAs(
								internalTimeConstantVelocityFilter2?.ObjectDefault);
							internalTimeConstantVelocityFilter3?.SetAs(
								internalTimeConstantVelocityFilter3?.ObjectDefault);
						}

						FormulasManager?.EnableFormulas(disableState);
						closedLoopStatus.SetAs(5);
						calculationStatus.SetAs(0);
						break;
				}
			}
		}

		/// <summary>
		/// Returns the result of a position-control-only simulation using the stored weight and
		/// filter time. It passes three times the bus cycle time as the bus cycle argument, so
		/// 0.001 becomes 0.003. The result is null when the closed-loop prerequisites are missing
		/// or the simulation throws.
		/// </summary>
		public double? CalculatePositionControl(
			ISimulationArgs simulationArgs,
			double busCycleTime)
		{
			var kppParameter = GetToolParameter(
				PcKppParameterAddress,
				true);

			var applicationWeight = GetToolParameter(
					WeightParameterAddress,
					true)
				.GetAs<double>();

			var velocityActualValueFilter = GetToolParameter(TimeConstantVelocityFilterParameterAddress,
				true);

			return SimulatePositionControlOnly(
				applicationWeight,
				(float)velocityActualValueFilter.GetAs<float>(),
				3 * busCycleTime,
				simulationArgs);
		}

		/// <summary>
		/// Runs a simulation with the given weight and filter time and reports the results only
		/// through out parameters, without writing any drive parameter.
		/// </summary>
		public void CalculateClosedLoop(
			ISimulationArgs simulationArgs,
			out float currentKPQ,
			out float currentKIQ,
			out float currentKPD,
			out float currentKID,
			out float velocityKP,
			out float velocityKI,
			out float positionGain,
			double weight,
			float velocityActualValueFilter,
			out double totalInertia,
			out double inertiaRatio)
		{
			// Out parameters must be assigned on every path, so all start at 0. Kpd and Kid are
			// filled only when the synchronise parameter is true, and failed, error or unhandled
			// results leave every output at 0.
			velocityKI = 0;
			velocityKP = 0;
			positionGain = 0;
			currentKID = 0;
			currentKIQ = 0;
			currentKPD = 0;
			currentKPQ = 0;
			totalInertia = 0;
			inertiaRatio = 0;

			var applicationWeight = weight;

			DrivesClosedLoopData = Simulate(
				applicationWeight,
				velocityActualValueFilter,
				simulationArgs);
			if (DrivesClosedLoopData != null)
			{
				switch (DrivesClosedLoopData.SimulationResult)
				{
					case SimulationResult.AutomaticSimulated:
					case SimulationResult.AutomaticParametersNotCompatible:
					case SimulationResult.ManuelSimulated:
						var syncState = GetToolParameter(
							SynchronizeActiveCurrentToReactiveCurrentParamterAddress,
							true).GetAs<bool>();
						if (syncState)
						{
							currentKPD = DrivesClosedLoopData.CurrentKPD;
							currentKID = DrivesClosedLoopData.CurrentKID;
						}

						currentKPQ = DrivesClosedLoopData.CurrentKPQ;
						currentKIQ = DrivesClosedLoopData.CurrentKIQ;
						velocityKP = DrivesClosedLoopData.VelocityKP;
						velocityKI = DrivesClosedLoopData.VelocityKI;
						velocityActualValueFilter = DrivesClosedLoopData.VelocityActualFilterTime;
						totalInertia = DrivesClosedLoopData.TotalSystemInertia;
						inertiaRatio = DrivesClosedLoopData.InertiaRatio;
						positionGain = DrivesClosedLoopData.PositionGain;
						break;
					case SimulationResult.AutomaticManuelSimulationFailed:
						velocityKI = 0;
						velocityKP = 0;
						positionGain = 0;
						currentKID = 0;
						currentKIQ = 0;
						currentKPD = 0;
						currentKPQ = 0;
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Reads the stored weight parameter and forwards to the overload that takes a weight.
		/// </summary>
		public IDrivesClosedLoopData Simulate(
			float velocityActualValueFilter,
			ISimulationArgs simulationArgs)
		{
			var applicationWeight = GetToolParameter(
					WeightParameterAddress,
					true)
				.GetAs<double>();

			return Simulate(
				applicationWeight,
				velocityActualValueFilter,
				simulationArgs);
		}

		/// <summary>
		/// Forwards without an ICustomAbtrieb, which the closed simulation then receives as null.
		/// </summary>
		public IDrivesClosedLoopData Simulate(
			double weight,
			float velocityActualValueFilter,
			ISimulationArgs simulationArgs)
		{
			return Simulate(
				weight,
				velocityActualValueFilter,
				simulationArgs,
				null);
		}

		/// <summary>
		/// Computes the total system inertia from the converted component chain. It returns 0
		/// unless the servo drive, motor, axis, clutch and all three gears converted to non-null
		/// objects; the connection shaft and its length may be null and are passed on as they are.
		/// </summary>
		public double GetTotalInertia(double weight)
		{
			var simulatioManager = new SimulationManager();
			// The metric working stroke times 1000, so 0.4 becomes 400; a missing axis gives null,
			// which GetValueOrDefault passes on as 0.
			var motorCableLength =
				ElectricDriveComponents?.AxisConfigurationContainer?.MetricWorkingStroke * 1000;
			var connectionShaftLength = ElectricDriveComponents?.ConnectionShaftConfigurationContainer
				?.LengthConfigValueContainer?.GetAs<double>();
			// A missing axis setup value maps to the AxisSetup value 0.
			var axisSetup = (AxisSetup)(ElectricDriveComponents?.AxisConfigurationContainer
				?.AxisSetupConfigValueContainer?.GetAs<int>() ?? 0);

			var servoDrive = ElectricDriveComponents?.ServoDriveConfigurationContainer?.Convert();

			var motor = ElectricDriveComponents?.MotorConfigurationContainer?.Convert();

			var axis = ElectricDriveComponents?.AxisConfigurationContainer?.Axis?.Convert();

			var mountingKit =
				ElectricDriveComponents?.MountingKitConfigurationContainer?.MountingKit?.Clutch
					?.Convert();

			var connectionShaft =
				ElectricDriveComponents?.ConnectionShaftConfigurationContainer?.MountingKit?.Convert();

			var gear1 = ElectricDriveComponents?.Gear1ConfigurationContainer?.Convert();

			var gear2 = ElectricDriveComponents?.Gear2ConfigurationContainer?.Convert();

			var gear3 = ElectricDriveComponents?.Gear3ConfigurationContainer?.Convert();
			double totalInertia = 0;
			if (servoDrive != null &&
				motor != null &&
				axis != null &&
				mountingKit != null &&
				gear1 != null &&
				gear2 != null &&
				gear3 != null)
			{
				totalInertia = simulatioManager.GetTotalInertia(
					servoDrive,
					motor,
					axis,
					mountingKit,
					gear1,
					gear2,
					gear3,
					motorCableLength.GetValueOrDefault(),
					weight,
					axisSetup,
					connectionShaft,
					connectionShaftLength);
			}

			return totalInertia;
		}

		/// <summary>
		/// Uses the same inputs and preconditions as GetTotalInertia and returns the inertia ratio,
		/// or 0 when a required component is missing.
		/// </summary>
		public double GetInertiaRatio(double weight)
		{
			var simulatioManager = new SimulationManager();
			var motorCableLength =
				ElectricDriveComponents?.AxisConfigurationContainer?.MetricWorkingStroke * 1000;
			var connectionShaftLength = ElectricDriveComponents?.ConnectionShaftConfigurationContainer
				?.LengthConfigValueContainer?.GetAs<double>();
			var axisSetup = (AxisSetup)(ElectricDriveComponents?.AxisConfigurationContainer
				?.AxisSetupConfigValueContainer?.GetAs<int>() ?? 0);
			var servoDrive = ElectricDriveComponents?.ServoDriveConfigurationContainer?.Convert();
			var motor = ElectricDriveComponents?.MotorConfigurationContainer?.Convert();
			var axis = ElectricDriveComponents?.AxisConfigurationContainer?.Axis?.Convert();
			var mountingKit =
				ElectricDriveComponents?.MountingKitConfigurationContainer?.MountingKit?.Clutch
					?.Convert();
			var connectionShaft =
				ElectricDriveComponents?.ConnectionShaftConfigurationContainer?.MountingKit?.Convert();
			var gear1 = ElectricDriveComponents?.Gear1ConfigurationContainer?.Convert();
			var gear2 = ElectricDriveComponents?.Gear2ConfigurationContainer?.Convert();
			var gear3 = ElectricDriveComponents?.Gear3ConfigurationContainer?.Convert();
			double inertiaRatio = 0;
			if (servoDrive != null &&
				motor != null &&
				axis != null &&
				mountingKit != null &&
				gear1 != null &&
				gear2 != null &&
				gear3 != null)
			{
				inertiaRatio = simulatioManager.GetInertiaRatio(
					servoDrive,
					motor,
					axis,
					mountingKit,
					gear1,
					gear2,
					gear3,
					motorCableLength.GetValueOrDefault(),
					weight,
					axisSetup,
					connectionShaft,
					connectionShaftLength);
			}

			return inertiaRatio;
		}
		/// <summary>
		/// Wraps the stiffness and the transformation value in a CustomAbtrieb and simulates with
		/// the stored weight.
		/// </summary>
		public IDrivesClosedLoopData SimulateCustomAbtrieb(
			float velocityActualValueFilter,
			ISimulationArgs simulationArgs,
			Stiffness stiffness,
			int transformationValue)
		{
			var customAbtrieb = new CustomAbtrieb()
			{
				Czr = stiffness,
				FI = transformationValue
			};
			var applicationWeight = GetToolParameter(
					WeightParameterAddress,
					true)
				.GetAs<double>();

			return Simulate(
				applicationWeight,
				velocityActualValueFilter,
				simulationArgs,
				customAbtrieb);
		}

		/// <summary>
		/// The Open type needs only the servo drive and the motor, and the Closed type needs the
		/// full converted chain. Any other type, or a missing component, leaves closedLoopData
		/// null. The wrapped result is then classified by ValidateDrivesClosedLoopData, and any
		/// exception, including one from validation, yields a result marked SimulationResult.Error.
		/// </summary>
		public IDrivesClosedLoopData Simulate(
			double weight,
			float velocityActualValueFilter,
			ISimulationArgs simulationArgs,
			ICustomAbtrieb customAbtrieb)
		{
			// A new snapshot is built on every call; its properties convert the components again
			// on each access, so the null checks and the simulation call each convert separately.
			var simulationParameters = new SimulationParameters(this.ElectricDriveComponents, this, MotorCableLengthParameterAddress, MotorCableCrossSectionParameterAddress);
			IDrivesClosedLoopData drivesClosedLoopData = null;
			try
			{
				IClosedLoopData closedLoopData = null;
				if (ElectricDriveComponents != null)
				{
					if (simulationArgs.SimulationType == SimulationType.Open)
					{
						if (ElectricDriveComponents.ServoDriveConfigurationContainer?.ServoDrive != null)
						{
							if (ElectricDriveComponents.MotorConfigurationContainer?.Motor != null)
							{
								// The open simulation uses the filter time and cable data; the
								// weight and the custom data are not passed.
								closedLoopData = simulationParameters.SimulationManager.SimulateOpenShaft(
									simulationParameters.ServoDriveClosedLoop,
									simulationParameters.MotorClosedLoop,
									velocityActualValueFilter,
									simulationParameters.MotorCableLength,
									simulationParameters.MotorCableCrossSection,
									MotorCableSpecificResistance);
							}
						}
					}
					else if (simulationArgs.SimulationType == SimulationType.Closed &&
						simulationParameters.ServoDriveClosedLoop != null &&
						simulationParameters.MotorClosedLoop != null &&
						simulationParameters.AxisClosedLoop != null &&
						simulationParameters.Clutch != null &&
						simulationParameters.Gear1 != null &&
						simulationParameters.Gear2 != null &&
						simulationParameters.Gear3 != null)
					{
						closedLoopData = simulationParameters.SimulationManager.SimulateClosedLoop(
							simulationParameters.ServoDriveClosedLoop,
							simulationParameters.MotorClosedLoop,
							simulationParameters.AxisClosedLoop,
							simulationParameters.Clutch,
							simulationParameters.Gear1,
							simulationParameters.Gear2,
							simulationParameters.Gear3,
							simulationParameters.WorkingStroke,
							weight,
							velocityActualValueFilter,
							simulationArgs.ClosedLoopAdjustment,
							simulationParameters.AxisSetup,
							simulationParameters.ConnectionShaft,
							simulationParameters.ConnectionShaftLength,
							true,
							customAbtrieb,
							simulationParameters.MotorCableLength,
							simulationParameters.MotorCableCrossSection,
							MotorCableSpecificResistance
							);

					}
				}

				// A null closedLoopData is still wrapped; ValidateDrivesClosedLoopData decides
				// from its Valid flag how that case is reported.
				drivesClosedLoopData = new DrivesClosedLoopData(closedLoopData);
				ValidateDrivesClosedLoopData(drivesClosedLoopData, simulationArgs);
			}
			catch (Exception)
			{
				drivesClosedLoopData = new DrivesClosedLoopData(null);
				drivesClosedLoopData.SimulationResult = SimulationResult.Error;
			}

			return drivesClosedLoopData;
		}
		/// <summary>
		/// Returns null unless the simulation type is Closed and the full chain converts; it also
		/// returns null when the simulation throws, because the exception is discarded.
		/// </summary>
		public double? SimulatePositionControlOnly(
			double weight,
			float velocityActualValueFilter,
			double busCycleTime,
			ISimulationArgs simulationArgs)
		{
			var simulationParameters = new SimulationParameters(this.ElectricDriveComponents, this, MotorCableLengthParameterAddress, MotorCableCrossSectionParameterAddress);
			double? closedLoopData;
			closedLoopData = null;
			try
			{
				
				if (ElectricDriveComponents != null && simulationArgs.SimulationType == SimulationType.Closed &&
					simulationParameters.ServoDriveClosedLoop != null &&
					simulationParameters.MotorClosedLoop != null &&
					simulationParameters.AxisClosedLoop != null &&
					simulationParameters.Clutch != null &&
					simulationParameters.Gear1 != null &&
					simulationParameters.Gear2 != null &&
					simulationParameters.Gear3 != null)
				{
					// Takes the same arguments as SimulateClosedLoop, with no custom data and the
					// bus cycle time appended.
					closedLoopData = simulationParameters.SimulationManager.GetPositionControl(
						simulationParameters.ServoDriveClosedLoop,
						simulationParameters.MotorClosedLoop,
						simulationParameters.AxisClosedLoop,
						simulationParameters.Clutch,
						simulationParameters.Gear1,
						simulationParameters.Gear2,
						simulationParameters.Gear3,
						simulationParameters.WorkingStroke,
						weight,
						velocityActualValueFilter,
						simulationArgs.ClosedLoopAdjustment,
						simulationParameters.AxisSetup,
						simulationParameters.ConnectionShaft,
						simulationParameters.ConnectionShaftLength,
						true,
						null,
						simulationParameters.MotorCableLength,
						simulationParameters.MotorCableCrossSection,
						MotorCableSpecificResistance,
						busCycleTime);

				}
				
			}
			catch (Exception)
			{

			}

			return closedLoopData;
		}

		#region private methods

		/// <summary>
		/// Computes the simulation inputs on demand: each property recomputes from the components
		/// or the logic whenever it is read, so the values reflect the state at access time, not at
		/// construction.
		/// </summary>
		private class SimulationParameters
		{
			private readonly ILogic _logic;

			private readonly IElectricDriveComponents _electricDriveComponents;
			private readonly ParameterAddress _motorCableLengthParameterAddress;
			private readonly ParameterAddress _cableCrossSectionParameterAddress;

			public Zallevia.ClosedLoopSimulation.Contracts.IController ServoDriveClosedLoop => _electricDriveComponents?.ServoDriveConfigurationContainer?.Convert();

			public Zallevia.ClosedLoopSimulation.Contracts.IMotor MotorClosedLoop => _electricDriveComponents?.MotorConfigurationContainer?.Convert();

			public Zallevia.ClosedLoopSimulation.Contracts.IAxis AxisClosedLoop => _electricDriveComponents?.AxisConfigurationContainer?.Axis?.Convert();

			public Zallevia.ClosedLoopSimulation.Contracts.IClutch Clutch => _electricDriveComponents?.MountingKitConfigurationContainer?.MountingKit?.Clutch?.Convert();

			public Zallevia.ClosedLoopSimulation.Contracts.IMountingKit ConnectionShaft => _electricDriveComponents?.ConnectionShaftConfigurationContainer?.MountingKit?.Convert();

			public Zallevia.ClosedLoopSimulation.Contracts.IGear Gear1 => _electricDriveComponents?.Gear1ConfigurationContainer?.Convert();

			public Zallevia.ClosedLoopSimulation.Contracts.IGear Gear2 => _electricDriveComponents?.Gear2ConfigurationContainer?.Convert();

			public Zallevia.ClosedLoopSimulation.Contracts.IGear Gear3 => _electricDriveComponents?.Gear3ConfigurationContainer?.Convert();
			public SimulationManager SimulationManager { get; }
			/// <summary>
			/// The metric working stroke times 1000, or 0 when the axis is missing.
			/// </summary>
			public double WorkingStroke => _electricDriveComponents?.AxisConfigurationContainer?.MetricWorkingStroke * 1000 ?? 0;

			/// <summary>
			/// The cable values come from tool parameters through the logic and fall back to 0 when
			/// a parameter is absent.
			/// </summary>
			public double MotorCableLength => _logic?.GetToolParameter(_motorCableLengthParameterAddress, true)?.GetAs<double>() ?? 0;

			public double MotorCableCrossSection => _logic?.GetToolParameter(_cableCrossSectionParameterAddress, true)?.GetAs<double>() ?? 0;

			public double ConnectionShaftLength => _electricDriveComponents?.ConnectionShaftConfigurationContainer?.LengthConfigValueContainer?.GetAs<double>() ?? 0;
			public Zallevia.ClosedLoopSimulation.Contracts.AxisSetup AxisSetup => (Zallevia.ClosedLoopSimulation.Contracts.AxisSetup)(_electricDriveComponents?.AxisConfigurationContainer?.AxisSetupConfigValueContainer?.GetAs<int>() ?? 0);

			public SimulationParameters(IElectricDriveComponents electricDriveComponents,
				ILogic logic,
				ParameterAddress motorCableLengthParameterAddress,
				ParameterAddress cableCrossSectionParameterAddress)
			{
				_electricDriveComponents = electricDriveComponents;
				_logic = logic;
				// Each snapshot owns its own SimulationManager.
				this.SimulationManager = new SimulationManager();
				_motorCableLengthParameterAddress = motorCableLengthParameterAddress;
				_cableCrossSectionParameterAddress = cableCrossSectionParameterAddress;
			}
		}

		#endregion

		/// <summary>
		/// Sets SimulationResult from validity and simulation type. Invalid data becomes
		/// ManuelFailed for the Manual type and AutomaticManuelSimulationFailed otherwise. Valid
		/// Closed results are checked for mounting-kit compatibility, and valid results of any
		/// other type become ManuelSimulated.
		/// </summary>
		public void ValidateDrivesClosedLoopData(IDrivesClosedLoopData drivesClosedLoopData,ISimulationArgs simulationArgs)
		{
			if (!drivesClosedLoopData.Valid)
			{
				if (simulationArgs.SimulationType == SimulationType.Manual)
				{
					drivesClosedLoopData.SimulationResult = SimulationResult.ManuelFailed;
				}
				else
				{
					drivesClosedLoopData.SimulationResult = SimulationResult.AutomaticManuelSimulationFailed;
				}
			}
			else
			{
				if (simulationArgs.SimulationType == SimulationType.Closed)
				{
					// Compatibility is checked once per gear slot, with the same motor, axis and
					// mounting kit each time.
					var isOmc1Compatible = DriveComponentService.IsMountingKitCompatible(
						ElectricDriveComponents.MotorConfigurationContainer?.Motor,
						ElectricDriveComponents.AxisConfigurationContainer?.Axis,
						ElectricDriveComponents.Gear1ConfigurationContainer?.Gear,
						ElectricDriveComponents.MountingKitConfigurationContainer.MountingKit);

					var isOmc2Compatible = DriveComponentService.IsMountingKitCompatible(
						ElectricDriveComponents.MotorConfigurationContainer?.Motor,
						ElectricDriveComponents.AxisConfigurationContainer?.Axis,
						ElectricDriveComponents.Gear2ConfigurationContainer?.Gear,
						ElectricDriveComponents.MountingKitConfigurationContainer.MountingKit);
					var isOmc3Compatible = DriveComponentService.IsMountingKitCompatible(
						ElectricDriveComponents.MotorConfigurationContainer?.Motor,
						ElectricDriveComponents.AxisConfigurationContainer?.Axis,
						ElectricDriveComponents.Gear3ConfigurationContainer?.Gear,
						ElectricDriveComponents.MountingKitConfigurationContainer.MountingKit);

					var gear1Integrated = false;
					if (ElectricDriveComponents.Gear1ConfigurationContainer?.Gear != null)
					{
						// A gear counts as integrated when its Id is 6, or when its Id is 10 and
						// its Integrated flag is set; an empty slot is never integrated.
						gear1Integrated = ElectricDriveComponents.Gear1ConfigurationContainer.Gear.Id == 6 ||
							(ElectricDriveComponents.Gear1ConfigurationContainer.Gear.Id == 10 &&
							 ElectricDriveComponents.Gear1ConfigurationContainer.Gear.Integrated);
					}

					var gear2Integrated = false;
					if (ElectricDriveComponents.Gear2ConfigurationContainer?.Gear != null)
					{
						gear2Integrated = ElectricDriveComponents.Gear2ConfigurationContainer.Gear.Id == 6 ||
							(ElectricDriveComponents.Gear2ConfigurationContainer.Gear.Id == 10 &&
							 ElectricDriveComponents.Gear2ConfigurationContainer.Gear.Integrated);
					}

					var gear3Integrated = false;
					if (ElectricDriveComponents.Gear3ConfigurationContainer?.Gear != null)
					{
						gear3Integrated = ElectricDriveComponents.Gear3ConfigurationContainer.Gear.Id == 6 ||
							(ElectricDriveComponents.Gear3ConfigurationContainer.Gear.Id == 10 &&
							 ElectricDriveComponents.Gear3ConfigurationContainer.Gear.Integrated);
					}

					var compatible = false;
					// A null compatibility answer for any slot makes the result not compatible.
					if (isOmc1Compatible != null && isOmc2Compatible != null && isOmc3Compatible != null)
					{
						// One slot's mounting kit must fit while the other two gears are
						// integrated. For example, slot 1 compatible, gear 2 with Id 6, and gear 3
						// with Id 10 and Integrated set passes.
						if ((isOmc1Compatible.Value && gear2Integrated && gear3Integrated)
							|| (isOmc2Compatible.Value && gear1Integrated && gear3Integrated)
							|| (isOmc3Compatible.Value && gear1Integrated && gear2Integrated))
						{
							compatible = true;
						}
					}

					if (compatible)

					{
						drivesClosedLoopData.SimulationResult = SimulationResult.AutomaticSimulated;
					}
					else
					{
						drivesClosedLoopData.SimulationResult = SimulationResult.AutomaticParametersNotCompatible;
					}

					

				}
				else
				{
					drivesClosedLoopData.SimulationResult = SimulationResult.ManuelSimulated;
				}
			}
			
		}
		/// <summary>
		/// Created lazily and then reused; it is a different instance from the one behind the
		/// SimulationArgs property.
		/// </summary>
		public ISimulationArgs GetDefaultSimulationArgs()
		{
			if (_defaultSimulationArgs ==null)
			{
				_defaultSimulationArgs = new SimulationArgs(false, 50);
			}

			return _defaultSimulationArgs;
		}
		/// <summary>
		/// Each missing parameter defaults to 1, so the converter is always built; with no feed
		/// parameters, for example, the numerator and denominator are both 1.
		/// </summary>
		public override UserUnitConverter CreateUserUnitConverter()
		{
			var motorGearRatio = GetToolParameter(GearRatioMotorSideParameterAddress, true)?.GetAs<uint>() ?? 1;
			var drivingGearRatio = GetToolParameter(GearRatioDrivingShaftParameterAddress, true)?.GetAs<uint>() ?? 1;
			var distanceNum = GetToolParameter(FeedNumeratorParameterAddress, true)?.GetAs<uint>() ?? 1;
			var distanceDenom = GetToolParameter(FeedDenomeratorParameterAddress, true)?.GetAs<uint>() ?? 1;

			return new UserUnitConverter(
				motorGearRatio,
				drivingGearRatio,
				distanceNum,
				distanceDenom
			);
		}
		#endregion

		#region protected methods

		/// <summary>
		/// Accepts exactly four dot-separated fields that each parse as a byte. A field of 256 or
		/// of non-digit text fails, and so do three fields; an empty string splits into one field
		/// and fails. A null address throws from Split.
		/// </summary>
		protected override bool IsValidCommunicationAddress(string address)
		{
			var fields = address.Split('.');
			if (fields.Length == 4)
			{
				foreach (var field in fields)
				{
					if (!byte.TryParse(field, out var result))
					{
						return false;
					}
				}

				return true;
			}

			return false;
		}

		#endregion
	}
}
