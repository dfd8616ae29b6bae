using System;
using System.Collections;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Definitions;
using Zallevia.EditorSDK.Interface;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.CPXPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;
using Zallevia.TORNETOR.PlugInBase.FileHandling;
using Zallevia.TORNETOR.PlugInBase.Drives;


#pragma warning disable 1591
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX {
	/// <summary>
	/// Implements "CMAXVarsT" interface
	/// </summary>
	public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT {

		/// <summary>
		/// Individual interface for class ActiveDiagnosisItemT.
		/// </summary>
		public interface IActiveDiagnosisItemT {

			/// <summary>
			/// FaultNumber is also exposed here as text, so a display can show it without
			/// formatting the integer.
			/// </summary>
			StringVar FaultNumberText { get; }

			IntVar FaultNumber { get; }

			TypeDiagnosisMessageTypeT FaultType { get; }

			TypeDiagnosisLayerTypeT FaultLayer { get; }

			TypeDiagnosisStatusTypeT FaultStatus { get; }

			TypeDiagnosisActionTypeT FaultAction { get; }

			StringVar FaultText { get; }

			BoolVar DisplayEnable { get; }

			/// <summary>
			/// This is declared as a LongVar, unlike the integer fault fields, so the value may
			/// need more than 32 bits.
			/// </summary>
			LongVar FaultInfo { get; }

			/// <summary>
			/// Gets the current value as structure assigned this item.
			/// </summary>
			ActiveDiagnosisItemT GetVar();
		}

		/// <summary>
		/// Individual interface for class AnalogMeasurementParameterT.
		/// </summary>
		public interface IAnalogMeasurementParameterT {

			IntVar Reference { get; }

			StringVar LongName { get; }

			StringVar ShortName { get; }

			BoolVar IsChecked { get; }

			/// <summary>
			/// Linear and Rotative are both always declared. Which one applies depends on the axis,
			/// not on this interface.
			/// </summary>
			AnalogMeasurementParameterT.ILinearT Linear { get; }

			AnalogMeasurementParameterT.IRotativeT Rotative { get; }

			BoolVar DisplayEnable { get; }

			AnalogMeasurementParameterT GetVar();
		}

		/// <summary>
		/// Individual interface for class AxisArrayTypeT.
		/// </summary>
		public interface IAxisArrayTypeT : IEnumerable {

			/// <summary>
			/// Valid indices run from zero to one below GetCount(); the same pairing of indexer and
			/// count holds for every list interface in this file.
			/// </summary>
			ITypeAxisT this[int index] { get; }

			/// <summary>
			/// Read the count again before each loop, because the collection is reached through
			/// this interface and its size is not fixed by the declaration.
			/// </summary>
			int GetCount();

			AxisArrayTypeT GetVar();
		}

		/// <summary>
		/// Individual interface for class BitArrayTypeT.
		/// </summary>
		public interface IBitArrayTypeT : IEnumerable {

			IBitItemT this[int index] { get; }

			int GetCount();

			BitArrayTypeT GetVar();
		}

		/// <summary>
		/// Individual interface for class BitItemT.
		/// </summary>
		public interface IBitItemT {

			StringVar Name { get; }

			BoolVar Value { get; }

			BitItemT GetVar();
		}

		/// <summary>
		/// Individual interface for class ByteItemT.
		/// </summary>
		public interface IByteItemT {

			StringVar Name { get; }

			TypeByteT Value { get; }

			/// <summary>
			/// This gives bit-level access to the same byte as Value, through the BitArrayTypeT
			/// list.
			/// </summary>
			IBitArrayTypeT Bit { get; }

			ByteItemT GetVar();
		}

		/// <summary>
		/// Individual interface for class CMAXT.
		/// </summary>
		public interface ICMAXT {

			BoolVar DeveloperMode { get; }

			StringVar ProjectIdentifier { get; }

			CMAXT.IConfigurationT Configuration { get; }

			CMAXT.IInfoT Info { get; }

			IAxisArrayTypeT Axis { get; }

			CMAXT.IDiagnosisT Diagnosis { get; }

			ITypeVariableTableT VariableTable { get; }

			CMAXT GetVar();
		}

		/// <summary>
		/// Individual interface for class DiagnosisListItemT.
		/// </summary>
		public interface IDiagnosisListItemT {

			IntVar Id { get; }

			IntVar Diagnosis { get; }

			StringVar DiagnosisText { get; }

			StringVar FaultNumberText { get; }

			IntVar FaultNumber { get; }

			StringVar FaultText { get; }

			IntVar Timestamp { get; }

			StringVar TimestampText { get; }

			/// <summary>
			/// The numeric value and its text form are separate members, so both must be kept in
			/// step when either changes.
			/// </summary>
			UIntVar AdditionalInformation { get; }

			StringVar AdditionalInformationText { get; }

			/// <summary>
			/// This is an IntVar like Timestamp and is kept beside it, but its own name gives it a
			/// separate meaning.
			/// </summary>
			IntVar DaysSinceInitialStart { get; }

			BoolVar DisplayEnable { get; }

			DiagnosisListItemT GetVar();
		}

		/// <summary>
		/// Individual interface for class DigitalMeasurementParameterT.
		/// </summary>
		public interface IDigitalMeasurementParameterT {

			IntVar Reference { get; }

			StringVar LongName { get; }

			StringVar ShortName { get; }

			BoolVar IsChecked { get; }

			StringVar PhysicalValue { get; }

			StringVar PhysicalType { get; }

			StringVar PhysicalUnit { get; }

			/// <summary>
			/// This is declared as a string key, so pairing is matched by text and not by the
			/// Reference number.
			/// </summary>
			StringVar PairKey { get; }

			/// <summary>
			/// This is an IntVar mask, while the SPS masks below are ULongVar and so can cover
			/// wider data.
			/// </summary>
			IntVar BitMask { get; }

			TraceOperationModesT OperationModes { get; }

			ULongVar MaskSpsInputData { get; }

			ULongVar MaskSpsOutputData { get; }

			BoolVar DisplayEnable { get; }

			DigitalMeasurementParameterT GetVar();
		}

		/// <summary>
		/// Individual interface for class ImagesT.
		/// </summary>
		public interface IImagesT {

			ImagesT.CMAXTypesT CMAXTypes { get; }

			ImagesT.ProductInfoT ProductInfo { get; }

			ImagesT.CylinderTypesT CylinderTypes { get; }

			ImagesT.ConstructionTypesT ConstructionTypes { get; }

			ImagesT.ValveTypesT ValveTypes { get; }

			ImagesT.MeasureTypesT MeasureTypes { get; }

			ImagesT.HardwareTypesT HardwareTypes { get; }

			ImagesT.AppMassInfoTypesT AppMassInfoTypes { get; }

			ImagesT.JogModeTypesT JogModeTypes { get; }

			ImagesT.DirectModePositionTypesT DirectModePositionTypes { get; }

			ImagesT GetVar();
		}

		/// <summary>
		/// Individual interface for class InterfaceT.
		/// </summary>
		public interface IInterfaceT {

			StringVar Handshake { get; }

			IntVar Baudrate { get; }

			IntVar Bits { get; }

			StringVar Stopbits { get; }

			StringVar Parity { get; }

			IntVar RXBufferSize { get; }

			IntVar TXBufferSize { get; }

			BoolVar UseTCC { get; }

			BoolVar SendBlocks { get; }

			BoolVar ReceiveBlocks { get; }

			/// <summary>
			/// The address is held as a LongVar, not as text, so any conversion to or from a dotted
			/// form happens outside this interface.
			/// </summary>
			LongVar IP { get; }

			IntVar Port { get; }

			IntVar Protocol { get; }

			IntVar Type { get; }

			/// <summary>
			/// Prefix is a StringVar, unlike the numeric Protocol and Type fields.
			/// </summary>
			StringVar Prefix { get; }

			InterfaceT GetVar();
		}

		/// <summary>
		/// Individual interface for class LimitDoubleT.
		/// </summary>
		public interface ILimitDoubleT {

			DoubleVar Minimum { get; }

			DoubleVar Maximum { get; }

			LimitDoubleT GetVar();
		}

		/// <summary>
		/// Individual interface for class MatrixT.
		/// </summary>
		public interface IMatrixT : IEnumerable {

			/// <summary>
			/// MatrixT and OutputT both index SingleRowT. A row holds exactly the four entries
			/// Entry0 to Entry3.
			/// </summary>
			ISingleRowT this[int index] { get; }

			int GetCount();

			MatrixT GetVar();
		}

		/// <summary>
		/// Individual interface for class OutputT.
		/// </summary>
		public interface IOutputT : IEnumerable {

			ISingleRowT this[int index] { get; }

			int GetCount();

			OutputT GetVar();
		}

		/// <summary>
		/// Individual interface for class ParameterRecordingOptionT.
		/// </summary>
		public interface IParameterRecordingOptionT {

			StringVar Name { get; }

			BoolVar IsChecked { get; }

			IntVar BitPosition { get; }

			ParameterRecordingOptionT GetVar();
		}

		/// <summary>
		/// Individual interface for class PasswordT.
		/// </summary>
		public interface IPasswordT {

			IntVar Status { get; }

			StringVar TORNETORPassword { get; }

			PasswordT GetVar();
		}

		/// <summary>
		/// Individual interface for class RuntimeT.
		/// </summary>
		public interface IRuntimeT {

			/// <summary>
			/// This member is named False but is a BoolVar, so its value is not fixed by this
			/// declaration.
			/// </summary>
			BoolVar False { get; }

			IntVar CPXModuleCount { get; }

			StringVar CBUSControlString { get; }

			IntVar CPXMasterPosition { get; }

			IntVar CPXDataFormat { get; }

			RuntimeT.ICPXVersionT CPXVersion { get; }

			RuntimeT.ICPXModulesT CPXModules { get; }

			IntVar CmdType { get; }

			RuntimeT.IFPCT DRAVOLIX { get; }

			StringVar Temp { get; }

			IntVar ForceMode { get; }

			RuntimeT.IPluginT Plugin { get; }

			RuntimeT.IDeviceT Device { get; }

			IntVar FileNumber { get; }

			StringVar BootLoaderInfo { get; }

			RuntimeT.IDeviceSupportsT DeviceSupports { get; }

			RuntimeT.IDeviceStatusT DeviceStatus { get; }

			RuntimeT.IEnhancedStatusT EnhancedStatus { get; }

			RuntimeT.IDynamicDataT DynamicData { get; }

			RuntimeT.IIdentificationDataT IdentificationData { get; }

			RuntimeT.IMovementTestDataT MovementTestData { get; }

			RuntimeT.IManualMoveDataT ManualMoveData { get; }

			RuntimeT.IManualForceDataT ManualForceData { get; }

			RuntimeT.ILimitsT Limits { get; }

			RuntimeT.IOptimizeDataT OptimizeData { get; }

			RuntimeT.IDiagnosisMemoryT DiagnosisMemory { get; }

			/// <summary>
			/// The index and the two name strings describe the same selected axis and must change
			/// together. OnlineAxisIndex is kept separately.
			/// </summary>
			IntVar ActualAxisIndex { get; }

			StringVar ActualAxisName { get; }

			StringVar ActualAxisShortName { get; }

			IntVar OnlineAxisIndex { get; }

			RuntimeT.IModeT Mode { get; }

			BoolVar DownloadRequired { get; }

			RuntimeT.ITestModeT TestMode { get; }

			RuntimeT.ITraceT Trace { get; }

			ReplacementTableStatusTypeT ReplacementTableStatus { get; }

			StringVar FileTransferStatus { get; }

			BoolVar AutoTraceUploadEnabled { get; }

			TypeTeachModeT TeachMode { get; }

			IntVar PNUExportCount { get; }

			RuntimeT.IChecksumT Checksum { get; }

			RuntimeT.IFirmwareHeaderInformationT FirmwareHeaderInformation { get; }

			BoolVar CheckFirmwareCompatibility { get; }

			RuntimeT GetVar();
		}

		/// <summary>
		/// Individual interface for class SingleRowT.
		/// </summary>
		public interface ISingleRowT {

			/// <summary>
			/// Every entry is a string, so numeric cells in a row are stored as text.
			/// </summary>
			StringVar Entry0 { get; }

			StringVar Entry1 { get; }

			StringVar Entry2 { get; }

			StringVar Entry3 { get; }

			SingleRowT GetVar();
		}

		/// <summary>
		/// Individual interface for class TraceT.
		/// </summary>
		public interface ITraceT {

			StringVar TraceDataPath { get; }

			StringVar TracePersistencePath { get; }

			StringVar TraceDataFileProposalName { get; }

			StringVar ExportPath { get; }

			TraceT GetVar();
		}

		/// <summary>
		/// Individual interface for class TraceTypeT.
		/// </summary>
		public interface ITraceTypeT {

			IntVar Id { get; }

			StringVar TriggerCondition { get; }

			/// <summary>
			/// The trigger value and the lead and follow-up times are unsigned, so they cannot hold
			/// negative values.
			/// </summary>
			UIntVar TriggerConditionValue { get; }

			UIntVar LeadTime { get; }

			UIntVar FollowUpTime { get; }

			TraceTypeT GetVar();
		}

		/// <summary>
		/// Individual interface for class TraceVariableT.
		/// </summary>
		public interface ITraceVariableT {

			IntVar Id { get; }

			StringVar Name { get; }

			BoolVar IsChecked { get; }

			TraceVariableTypeT RecordDataType { get; }

			TraceVariableT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeActiveDiagnosisListT.
		/// </summary>
		public interface ITypeActiveDiagnosisListT : IEnumerable {

			IActiveDiagnosisItemT this[int index] { get; }

			int GetCount();

			TypeActiveDiagnosisListT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeApplicationDataT.
		/// </summary>
		public interface ITypeApplicationDataT {

			TypeMassWithoutWorkPieceT MassWithoutWorkPiece { get; }

			/// <summary>
			/// Each Valid* member has the same type as the member next to it, which allows a second
			/// value of the same kind to be kept beside the entered one.
			/// </summary>
			TypeMassWithoutWorkPieceT ValidMassWithoutWorkPiece { get; }

			TypePressureT SupplyPressure { get; }

			TypePressureT ValidSupplyPressure { get; }

			TypeFittingPositionT FittingPosition { get; }

			TypeFittingPositionT ValidFittingPosition { get; }

			BoolVar WorkPieceLoadedAtPowerOn { get; }

			TypeAccelerationT StopRamp { get; }

			ITypeDefaultsT Defaults { get; }

			TypeMassInfoT MassInfo { get; }

			TypeApplicationDataT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeAxisT.
		/// </summary>
		public interface ITypeAxisT {

			TypeStringT Name { get; }

			BoolVar IsUsed { get; }

			BoolVar DisableForce { get; }

			TypeAxisT.IPluginT Plugin { get; }

			ITypeSystemOfMeasurementT SystemOfMeasurement { get; }

			ITypeLimitsT Limits { get; }

			ITypeConfigurationT Configuration { get; }

			ITypeApplicationDataT ApplicationData { get; }

			ITypeHomingDataT HomingData { get; }

			ITypeMeasureDataT MeasureData { get; }

			ITypeJogDataT JogData { get; }

			ITypeDirectDataT DirectData { get; }

			ITypeControllerDataT ControllerData { get; }

			ITypePositionTableT PositionTable { get; }

			ITypeTraceConfigurationT TraceConfiguration { get; }

			ITypeOptionsDataT OptionsData { get; }

			TypeAxisT.IDeviceT Device { get; }

			ITypeHardwareSynchronizationT HardwareSynchronization { get; }

			/// <summary>
			/// This is a single position-table item held per axis, separate from PositionTable.
			/// </summary>
			ITypePositionTableItemT TempPositionTableItem { get; }

			ITypeDemoModeT DemoMode { get; }

			TypeAxisT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeConfigurationT.
		/// </summary>
		public interface ITypeConfigurationT {

			TypeConfigurationT.ICylinderT Cylinder { get; }

			TypeConfigurationT.ISensorT Sensor { get; }

			TypeConfigurationT.IValveT Valve { get; }

			/// <summary>
			/// These flags repeat those in ITypeDeviceHardwareConfigurationT, which has no
			/// ConstructionPictureIndex.
			/// </summary>
			BoolVar DoubleAxis { get; }

			BoolVar InstalledClampingUnit { get; }

			BoolVar IntegratedClampingUnit { get; }

			BoolVar AdditionalSlideOnLeft { get; }

			BoolVar AdditionalSlideOnRight { get; }

			BoolVar LubricationAdapter { get; }

			BoolVar ProtectedRecirculatingBallBearingGuide { get; }

			IntVar ConstructionPictureIndex { get; }

			TypeConfigurationT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeControllerDataT.
		/// </summary>
		public interface ITypeControllerDataT {

			TypeControllerDataT.IPositionControlT PositionControl { get; }

			TypeControllerDataT.IForceControlT ForceControl { get; }

			/// <summary>
			/// These settings are declared as LongVar, not as individual flags. Any bit layout is
			/// defined outside this interface.
			/// </summary>
			LongVar IdentificationSettings { get; }

			LongVar AdaptionSettings { get; }

			LongVar DeactivateStandstillControlSettings { get; }

			TypeControllerDataT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeDefaultsT.
		/// </summary>
		public interface ITypeDefaultsT {

			TypeMassT WorkPieceMass { get; }

			TypeMassT ValidWorkPieceMass { get; }

			TypeDefaultsT.IPositionControlT PositionControl { get; }

			TypeDefaultsT.IForceControlT ForceControl { get; }

			TypeDefaultsT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeDemoModeT.
		/// </summary>
		public interface ITypeDemoModeT {

			BoolVar RepeatSequence { get; }

			TypeDemoModeT.ISequenceListT SequenceList { get; }

			TypeDemoModeT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeDeviceHardwareConfigurationT.
		/// </summary>
		public interface ITypeDeviceHardwareConfigurationT {

			TypeDeviceHardwareConfigurationT.ICylinderT Cylinder { get; }

			TypeDeviceHardwareConfigurationT.ISensorT Sensor { get; }

			TypeDeviceHardwareConfigurationT.IValveT Valve { get; }

			BoolVar DoubleAxis { get; }

			BoolVar InstalledClampingUnit { get; }

			BoolVar IntegratedClampingUnit { get; }

			BoolVar AdditionalSlideOnLeft { get; }

			BoolVar AdditionalSlideOnRight { get; }

			BoolVar LubricationAdapter { get; }

			BoolVar ProtectedRecirculatingBallBearingGuide { get; }

			TypeDeviceHardwareConfigurationT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeDiagnosisEventFilterT.
		/// </summary>
		public interface ITypeDiagnosisEventFilterT {

			/// <summary>
			/// The bit position is paired with Name and Status. The fault filter and fault
			/// configuration add FaultNumber as well.
			/// </summary>
			IntVar Bit { get; }

			StringVar Name { get; }

			BoolVar Status { get; }

			TypeDiagnosisEventFilterT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeDiagnosisFaultConfigurationT.
		/// </summary>
		public interface ITypeDiagnosisFaultConfigurationT {

			IntVar FaultNumber { get; }

			IntVar Bit { get; }

			StringVar Name { get; }

			/// <summary>
			/// Stores if the event is a warning.
			/// </summary>
			BoolVar IsWarning { get; }

			TypeDiagnosisFaultConfigurationT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeDiagnosisFaultFilterT.
		/// </summary>
		public interface ITypeDiagnosisFaultFilterT {

			IntVar FaultNumber { get; }

			IntVar Bit { get; }

			StringVar Name { get; }

			BoolVar Status { get; }

			TypeDiagnosisFaultFilterT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeDiagnosisListT.
		/// </summary>
		public interface ITypeDiagnosisListT : IEnumerable {

			/// <summary>
			/// Gets the requested array variable "Item".
			/// </summary>
			IDiagnosisListItemT this[int index] { get; }

			/// <summary>
			/// Gets the count of items inside the "Item" array.
			/// </summary>
			int GetCount();

			TypeDiagnosisListT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeDiagnosisStatusT.
		/// </summary>
		public interface ITypeDiagnosisStatusT {

			UIntVar Code { get; }

			TypeDiagnosisStatusT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeDirectDataT.
		/// </summary>
		public interface ITypeDirectDataT {

			TypeDirectDataT.IPositionModeT PositionMode { get; }

			TypeDirectDataT.IForceModeT ForceMode { get; }

			TypeDirectDataT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeHardwareIdentificationT.
		/// </summary>
		public interface ITypeHardwareIdentificationT {

			/// <summary>
			/// Contains the cylinder parameters, which came from the device.
			/// </summary>
			TypeHardwareIdentificationT.ICylinderT Cylinder { get; }

			/// <summary>
			/// Contains the sensor settings of the connected transducer set.
			/// </summary>
			TypeHardwareIdentificationT.ISensorT Sensor { get; }

			/// <summary>
			/// Contains the valve settings.
			/// </summary>
			TypeHardwareIdentificationT.IValveT Valve { get; }

			/// <summary>
			/// Indicates if PNUs for hardware identification are programmed.
			/// </summary>
			BoolVar AdditionalInfoIsProgrammed { get; }

			BoolVar IntegratedClampingUnit { get; }

			BoolVar AdditionalSlideOnLeft { get; }

			BoolVar AdditionalSlideOnRight { get; }

			BoolVar LubricationAdapter { get; }

			BoolVar ProtectedRecirculatingBallBearingGuide { get; }

			TypeHardwareIdentificationT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeHardwareSynchronizationT.
		/// </summary>
		public interface ITypeHardwareSynchronizationT {

			TypeHardwareSynchronizationActionT Action { get; }

			BoolVar CompleteUpload { get; }

			BoolVar GoOffline { get; }

			/// <summary>
			/// The new configuration is held apart from the axis Configuration, so it can be
			/// compared against the axis settings before they are replaced.
			/// </summary>
			ITypeDeviceHardwareConfigurationT NewHardwareConfiguration { get; }

			TypeHardwareSynchronizationT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeHomingDataT.
		/// </summary>
		public interface ITypeHomingDataT {

			LongVar DirectModeParameterControl { get; }

			TypeHomingMethodT Method { get; }

			TypeOffsetAxisZeroPointT OffsetAxisZeroPoint { get; }

			TypeVelocityHomingT Velocity { get; }

			BoolVar Enable { get; }

			TypeMassT AuxiliaryMass { get; }

			/// <summary>
			/// Homing and jog each keep their own auxiliary mass with a default flag. Changing one
			/// does not change the other through this interface.
			/// </summary>
			BoolVar IsDefaultAuxiliaryMass { get; }

			TypeMassInfoT MassInfo { get; }

			TypeHomingDataT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeJogDataT.
		/// </summary>
		public interface ITypeJogDataT {

			LongVar DirectModeParameterControl { get; }

			TypeVelocityJogCrawlingT CrawlingVelocity { get; }

			TypeVelocityJogMaxT MaxVelocity { get; }

			TypeAccelerationT Acceleration { get; }

			TypeAccelerationT Deceleration { get; }

			TypeSlowMovingTimeT SlowMovingTime { get; }

			TypeMassT AuxiliaryMass { get; }

			BoolVar IsDefaultAuxiliaryMass { get; }

			TypeMassInfoT MassInfo { get; }

			TypeJogDataT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeLimitsT.
		/// </summary>
		public interface ITypeLimitsT {

			TypeLimitsT.ITechnicalT Technical { get; }

			TypeLimitsT.IAuxiliaryT Auxiliary { get; }

			TypeLimitsT.IApplicationT Application { get; }

			TypeLimitsT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeMeasureDataT.
		/// </summary>
		public interface ITypeMeasureDataT {

			TypeMeasureDataT.IPositionT Position { get; }

			TypeMeasureDataT.IForceT Force { get; }

			TypeMeasureDataT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeMotionT.
		/// </summary>
		public interface ITypeMotionT {

			TypeMotionModeT Mode { get; }

			/// <summary>
			/// True if the axis is performing a movement.
			/// </summary>
			BoolVar Moving { get; }

			TypeMotionT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeOptionsDataT.
		/// </summary>
		public interface ITypeOptionsDataT {

			TypeOptionsDataT.IDiagnosisT Diagnosis { get; }

			TypeOptionsDataT.IIODataT IOData { get; }

			TypeOptionsDataT GetVar();
		}

		/// <summary>
		/// Individual interface for class TypeParameterIdentificationT.
		/// </summary>
		public interface ITypeParameterIdentificationT {

			/// <summary>
			/// The Device-suffixed types are used here in place of the plain types used in the
			/// application data.
			/// </summary>
			TypeLengthDeviceT CylinderLength { get; }

			TypeLengthDeviceT SensorLength { get; }

			TypePressureDeviceT SupplyPressure { get; }

			TypeFittingPositionDeviceT FittingPosition { get; }

			TypeParameterIdentificationT GetVar();
		}
	}
}
#pragma warning restore 1591
