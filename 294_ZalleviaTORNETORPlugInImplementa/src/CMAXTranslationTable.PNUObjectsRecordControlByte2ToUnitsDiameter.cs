/*
 * Exposes the TranslationItem values held by CMAXTranslationTable, a DrivesTranslationTable,
 * through get-only properties, each returning its own distinct backing field. The regions group
 * them as record values, axis parameters, options and defaults, hardware configuration,
 * controller, closed-loop configuration, identification, diagnostics and commissioning functions.
 * No getter computes, validates, caches or combines anything, so what a caller sees depends only
 * on what the field holds at the moment of the read. With no setters, callers can read items but
 * cannot replace them through these properties. Reading a property before its field is assigned
 * yields that field's default value.
 */
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXTranslationTable : DrivesTranslationTable
    {
        #region tag accessors

        #region RecordValue
        /// <summary>
        /// Opens the RecordValue group. Like every accessor here, the getter only returns
        /// pNUObjectsRecordControlByte2, so it has no failure path, and repeated reads give the
        /// same item until the field itself is reassigned.
        /// </summary>
        public TranslationItem PNUObjectsRecordControlByte2
        {
            get { return pNUObjectsRecordControlByte2; }
        }

        /// <summary>
        /// The defaults item and the individual record values that follow are separate fields. No
        /// getter derives one from another, so a caller that needs both must read each property on
        /// its own.
        /// </summary>
        public TranslationItem PNUObjectsRecordDefaults
        {
            get { return pNUObjectsRecordDefaults; }
        }

        /// <summary>
        /// Setpoint and preselection are bound to different fields. Changing which field one
        /// property returns leaves the other untouched.
        /// </summary>
        public TranslationItem PNUObjectsRecordSetpointValue
        {
            get { return pNUObjectsRecordSetpointValue; }
        }

        public TranslationItem PNUObjectsRecordPreselectionValue
        {
            get { return pNUObjectsRecordPreselectionValue; }
        }

        /// <summary>
        /// Velocity, acceleration, deceleration, payload and tolerance names recur below under
        /// JogMode, DirectModePosition and DefaultValue. Each name maps to its own field, so
        /// reading the accessor from the wrong group silently returns a different item with no
        /// error.
        /// </summary>
        public TranslationItem PNUObjectsRecordVelocity
        {
            get { return pNUObjectsRecordVelocity; }
        }

        public TranslationItem PNUObjectsRecordAcceleration
        {
            get { return pNUObjectsRecordAcceleration; }
        }

        /// <summary>
        /// The property and its field both use the spelling Decelaration. Callers bind to this
        /// exact name, so renaming the property changes the table's public surface and breaks every
        /// reference to it at compile time.
        /// </summary>
        public TranslationItem PNUObjectsRecordDecelaration
        {
            get { return pNUObjectsRecordDecelaration; }
        }

        public TranslationItem PNUObjectsRecordPayload
        {
            get { return pNUObjectsRecordPayload; }
        }

        public TranslationItem PNUObjectsRecordTolerance
        {
            get { return pNUObjectsRecordTolerance; }
        }

        /// <summary>
        /// Closes the RecordValue group. Force ramp here is a different field from the
        /// DirectModeForce, DefaultValue and LimitValues force-ramp items further down.
        /// </summary>
        public TranslationItem PNUObjectsRecordForceRamp
        {
            get { return pNUObjectsRecordForceRamp; }
        }
        #endregion
        #region AxisParameters
        /// <summary>
        /// Opens the AxisParameters group. These eight items are plain field reads with no unit
        /// handling or range logic, so any conversion or limit check must happen wherever the items
        /// are consumed.
        /// </summary>
        public TranslationItem PNUObjectsOffsetProjectZeroPoint
        {
            get { return pNUObjectsOffsetProjectZeroPoint; }
        }

        /// <summary>
        /// Lower and upper setpoint position limits are independent fields. These accessors enforce
        /// no ordering between them, and the same holds for the force limits below.
        /// </summary>
        public TranslationItem PNUObjectsLowerLimitSetpointPosition
        {
            get { return pNUObjectsLowerLimitSetpointPosition; }
        }

        public TranslationItem PNUObjectsUpperLimitSetpointPosition
        {
            get { return pNUObjectsUpperLimitSetpointPosition; }
        }

        public TranslationItem PNUObjectsStopDeceleration
        {
            get { return pNUObjectsStopDeceleration; }
        }

        /// <summary>
        /// The critical stroke item and the critical velocity item further down are the two
        /// force-control guards in this group. They are returned as separate items, so reading one
        /// never reads or updates the other.
        /// </summary>
        public TranslationItem PNUObjectsCriticalStrokeDuringForceControl
        {
            get { return pNUObjectsCriticalStrokeDuringForceControl; }
        }

        public TranslationItem PNUObjectsLowerLimitSetpointForce
        {
            get { return pNUObjectsLowerLimitSetpointForce; }
        }

        public TranslationItem PNUObjectsUpperLimitSetpointForce
        {
            get { return pNUObjectsUpperLimitSetpointForce; }
        }

        public TranslationItem PNUObjectsCriticalVelocityDuringForceControl
        {
            get { return pNUObjectsCriticalVelocityDuringForceControl; }
        }
        #endregion

        #region OptionsAndDefaults
        /// <summary>
        /// Opens OptionsAndDefaults, the largest group. The four *ModeDefaults accessors come first
        /// and are separate from the per-value items of the same modes that follow, for example
        /// JogModeDefaults versus JogModeAcceleration.
        /// </summary>
        public TranslationItem PNUObjectsJogModeDefaults
        {
            get { return pNUObjectsJogModeDefaults; }
        }

        public TranslationItem PNUObjectsDirectModePositionDefaults
        {
            get { return pNUObjectsDirectModePositionDefaults; }
        }

        public TranslationItem PNUObjectsDirectModeForceDefaults
        {
            get { return pNUObjectsDirectModeForceDefaults; }
        }

        /// <summary>
        /// HomingModeDefaults lives here, but the individual homing items (method, velocity,
        /// monitoring time, payload) are in HardwareConfiguration. Callers looking for homing data
        /// must use both groups.
        /// </summary>
        public TranslationItem PNUObjectsHomingModeDefaults
        {
            get { return pNUObjectsHomingModeDefaults; }
        }

        /// <summary>
        /// The two FHPP control and status bit items are distinct fields. The halt-support item and
        /// the CCONBRAKE level item can be reassigned independently.
        /// </summary>
        public TranslationItem PNUObjectsFHPPControlAndStatusbitsSupportOfHalt
        {
            get { return pNUObjectsFHPPControlAndStatusbitsSupportOfHalt; }
        }

        public TranslationItem PNUObjectsFHPPControlAndStatusbitsCCONBRAKELevel
        {
            get { return pNUObjectsFHPPControlAndStatusbitsCCONBRAKELevel; }
        }

        /// <summary>
        /// The next eight accessors form a grid of Main/Additional by Setpoint/ActualValue by
        /// PositioningMode/ForceMode, each with its own field. To get the main force-mode actual
        /// value, for example, a caller must match all three parts of the name.
        /// </summary>
        public TranslationItem PNUObjectsFHPPSetpointsAndActualValuesAdditionalSetpointPositioningMode
        {
            get { return pNUObjectsFHPPSetpointsAndActualValuesAdditionalSetpointPositioningMode; }
        }

        public TranslationItem PNUObjectsFHPPSetpointsAndActualValuesMainSetpointPositioningMode
        {
            get { return pNUObjectsFHPPSetpointsAndActualValuesMainSetpointPositioningMode; }
        }

        public TranslationItem PNUObjectsFHPPSetpointsAndActualValuesAdditionalActualValuePositioningMode
        {
            get { return pNUObjectsFHPPSetpointsAndActualValuesAdditionalActualValuePositioningMode; }
        }

        public TranslationItem PNUObjectsFHPPSetpointsAndActualValuesMainActualValuePositioningMode
        {
            get { return pNUObjectsFHPPSetpointsAndActualValuesMainActualValuePositioningMode; }
        }
        /// <summary>
        /// The ForceMode half of the grid starts here and mirrors the four PositioningMode
        /// accessors above in the same Additional-then-Main order.
        /// </summary>
        public TranslationItem PNUObjectsFHPPSetpointsAndActualValuesAdditionalSetpointForceMode
        {
            get { return pNUObjectsFHPPSetpointsAndActualValuesAdditionalSetpointForceMode; }
        }

        public TranslationItem PNUObjectsFHPPSetpointsAndActualValuesMainSetpointForceMode
        {
            get { return pNUObjectsFHPPSetpointsAndActualValuesMainSetpointForceMode; }
        }

        public TranslationItem PNUObjectsFHPPSetpointsAndActualValuesAdditionalActualValueForceMode
        {
            get { return pNUObjectsFHPPSetpointsAndActualValuesAdditionalActualValueForceMode; }
        }

        public TranslationItem PNUObjectsFHPPSetpointsAndActualValuesMainActualValueForceMode
        {
            get { return pNUObjectsFHPPSetpointsAndActualValuesMainActualValueForceMode; }
        }

        /// <summary>
        /// Six JogMode value accessors follow: crawling velocity, maximum velocity, acceleration,
        /// Decelaration, crawling time and payload. Crawling velocity and maximum velocity are
        /// separate items, and no getter relates one to the other.
        /// </summary>
        public TranslationItem PNUObjectsJogModeCrawlingVelocity
        {
            get { return pNUObjectsJogModeCrawlingVelocity; }
        }

        public TranslationItem PNUObjectsJogModeMaximumVelocity
        {
            get { return pNUObjectsJogModeMaximumVelocity; }
        }

        public TranslationItem PNUObjectsJogModeAcceleration
        {
            get { return pNUObjectsJogModeAcceleration; }
        }

        public TranslationItem PNUObjectsJogModeDecelaration
        {
            get { return pNUObjectsJogModeDecelaration; }
        }

        public TranslationItem PNUObjectsJogModeCrawlingTime
        {
            get { return pNUObjectsJogModeCrawlingTime; }
        }

        public TranslationItem PNUObjectsJogModePayload
        {
            get { return pNUObjectsJogModePayload; }
        }

        /// <summary>
        /// Five DirectModePosition value accessors (velocity, acceleration, Decelaration, payload,
        /// tolerance) sit beside DirectModePositionDefaults. Each is a plain field read.
        /// </summary>
        public TranslationItem PNUObjectsDirectModePositionVelocity
        {
            get { return pNUObjectsDirectModePositionVelocity; }
        }

        public TranslationItem PNUObjectsDirectModePositionAcceleration
        {
            get { return pNUObjectsDirectModePositionAcceleration; }
        }

        public TranslationItem PNUObjectsDirectModePositionDecelaration
        {
            get { return pNUObjectsDirectModePositionDecelaration; }
        }

        public TranslationItem PNUObjectsDirectModePositionPayload
        {
            get { return pNUObjectsDirectModePositionPayload; }
        }

        public TranslationItem PNUObjectsDirectModePositionTolerance
        {
            get { return pNUObjectsDirectModePositionTolerance; }
        }

        /// <summary>
        /// The four DirectModeForce accessors use names of their own, such as ValueForceRamp,
        /// ToleranceForce and ReducedVelocity, rather than the position-mode pattern. Callers must
        /// use these exact names.
        /// </summary>
        public TranslationItem PNUObjectsDirectModeForceValueForceRamp
        {
            get { return pNUObjectsDirectModeForceValueForceRamp; }
        }

        public TranslationItem PNUObjectsDirectModeForcePayload
        {
            get { return pNUObjectsDirectModeForcePayload; }
        }

        public TranslationItem PNUObjectsDirectModeForceToleranceForce
        {
            get { return pNUObjectsDirectModeForceToleranceForce; }
        }
        public TranslationItem PNUObjectsDirectModeForceReducedVelocity
        {
            get { return pNUObjectsDirectModeForceReducedVelocity; }
        }

        /// <summary>
        /// Eight DefaultValue accessors close the group. Velocity and tolerance are split by
        /// position mode and force mode, while acceleration, Decelaration, payload and force ramp
        /// each have a single item.
        /// </summary>
        public TranslationItem PNUObjectsDefaultValueVelocityPositionMode
        {
            get { return pNUObjectsDefaultValueVelocityPositionMode; }
        }

        public TranslationItem PNUObjectsDefaultValueReducedVelocityForceMode
        {
            get { return pNUObjectsDefaultValueReducedVelocityForceMode; }
        }

        public TranslationItem PNUObjectsDefaultValueAcceleration
        {
            get { return pNUObjectsDefaultValueAcceleration; }
        }

        public TranslationItem PNUObjectsDefaultValueDecelaration
        {
            get { return pNUObjectsDefaultValueDecelaration; }
        }

        public TranslationItem PNUObjectsDefaultValuePayload
        {
            get { return pNUObjectsDefaultValuePayload; }
        }

        public TranslationItem PNUObjectsDefaultValueTolerancePositionMode
        {
            get { return pNUObjectsDefaultValueTolerancePositionMode; }
        }

        public TranslationItem PNUObjectsDefaultValueToleranceForceMode
        {
            get { return pNUObjectsDefaultValueToleranceForceMode; }
        }

        public TranslationItem PNUObjectsDefaultValueForceRamp
        {
            get { return pNUObjectsDefaultValueForceRamp; }
        }
        #endregion

        #region HardwareConfiguration
        /// <summary>
        /// Opens HardwareConfiguration. These items are separate fields from the
        /// ActualHardwareConfiguration items under Diagnostics, and no accessor copies or compares
        /// values between the two sets.
        /// </summary>
        public TranslationItem PNUObjectsCylinder
        {
            get { return pNUObjectsCylinder; }
        }

        public TranslationItem PNUObjectsCylinderLength
        {
            get { return pNUObjectsCylinderLength; }
        }

        public TranslationItem PNUObjectsCylinderDiameter
        {
            get { return pNUObjectsCylinderDiameter; }
        }

        public TranslationItem PNUObjectsPistonRodDiameter
        {
            get { return pNUObjectsPistonRodDiameter; }
        }

        /// <summary>
        /// Six DGCIOptions accessors follow. The integrated clamp unit item here is a different
        /// field from PNUObjectsClampingUnitInstalled later in this group.
        /// </summary>
        public TranslationItem PNUObjectsDGCIOptionsIntegratedClampUnit
        {
            get { return pNUObjectsDGCIOptionsIntegratedClampUnit; }
        }

        public TranslationItem PNUObjectsDGCIOptionsAdditionalSlide
        {
            get { return pNUObjectsDGCIOptionsAdditionalSlide; }
        }

        public TranslationItem PNUObjectsDGCIOptionsLubricationFunction
        {
            get { return pNUObjectsDGCIOptionsLubricationFunction; }
        }

        public TranslationItem PNUObjectsDGCIOptionsSlide
        {
            get { return pNUObjectsDGCIOptionsSlide; }
        }

        /// <summary>
        /// The KR and KL distance items are distinct fields that callers must pick by name. They
        /// are returned as they stand, with no shared logic.
        /// </summary>
        public TranslationItem PNUObjectsDGCIOptionsDistanceBetweenSlideAndAdditionalSlideKR
        {
            get { return pNUObjectsDGCIOptionsDistanceBetweenSlideAndAdditionalSlideKR; }
        }

        public TranslationItem PNUObjectsDGCIOptionsDistanceBetweenSlideAndAdditionalSlideKL
        {
            get { return pNUObjectsDGCIOptionsDistanceBetweenSlideAndAdditionalSlideKL; }
        }

        /// <summary>
        /// The encoder, its length and its serial number are three independent items. Reading the
        /// encoder item does not also yield the other two.
        /// </summary>
        public TranslationItem PNUObjectsDisplacementEncoder
        {
            get { return pNUObjectsDisplacementEncoder; }
        }

        public TranslationItem PNUObjectsDisplacementEncoderLength
        {
            get { return pNUObjectsDisplacementEncoderLength; }
        }

        public TranslationItem PNUObjectsDisplacementEncoderSerialNumber
        {
            get { return pNUObjectsDisplacementEncoderSerialNumber; }
        }

        /// <summary>
        /// Valve and Valve2 each have an item and a serial-number item, four fields in all. Code
        /// handling a second valve must read the Valve2 accessors explicitly.
        /// </summary>
        public TranslationItem PNUObjectsValve
        {
            get { return pNUObjectsValve; }
        }

        public TranslationItem PNUObjectsValveSerialNumber
        {
            get { return pNUObjectsValveSerialNumber; }
        }

        public TranslationItem PNUObjectsValve2
        {
            get { return pNUObjectsValve2; }
        }

        public TranslationItem PNUObjectsValve2SerialNumber
        {
            get { return pNUObjectsValve2SerialNumber; }
        }

        public TranslationItem PNUObjectsOffsetAxisZeroPoint
        {
            get { return pNUObjectsOffsetAxisZeroPoint; }
        }

        /// <summary>
        /// Four homing accessors. The name spelling Methode is part of the public surface and must
        /// be matched exactly.
        /// </summary>
        public TranslationItem PNUObjectsHomingMethode
        {
            get { return pNUObjectsHomingMethode; }
        }

        public TranslationItem PNUObjectsHomingVelocity
        {
            get { return pNUObjectsHomingVelocity; }
        }

        public TranslationItem PNUObjectsHomingMonitoringTime
        {
            get { return pNUObjectsHomingMonitoringTime; }
        }

        public TranslationItem PNUObjectsHomingPayload
        {
            get { return pNUObjectsHomingPayload; }
        }

        /// <summary>
        /// The Mouting spelling is the property's exact name. Supply pressure, base load and
        /// payload at power-on that follow are each separate fields.
        /// </summary>
        public TranslationItem PNUObjectsMoutingOrientation
        {
            get { return pNUObjectsMoutingOrientation; }
        }

        public TranslationItem PNUObjectsSupplyPressure
        {
            get { return pNUObjectsSupplyPressure; }
        }

        public TranslationItem PNUObjectsBaseLoad
        {
            get { return pNUObjectsBaseLoad; }
        }

        public TranslationItem PNUObjectsPayloadAtPowerOn
        {
            get { return pNUObjectsPayloadAtPowerOn; }
        }

        /// <summary>
        /// The last three hardware items (dual axis design, clamping unit installed, through piston
        /// rod) are independent fields, so no getter derives one from another.
        /// </summary>
        public TranslationItem PNUObjectsDualAxisDesign
        {
            get { return pNUObjectsDualAxisDesign; }
        }

        public TranslationItem PNUObjectsClampingUnitInstalled
        {
            get { return pNUObjectsClampingUnitInstalled; }
        }

        public TranslationItem PNUObjectsThroughPistonRod
        {
            get { return pNUObjectsThroughPistonRod; }
        }

        #endregion

        #region Controller
        /// <summary>
        /// The Controller group holds only these two items: the E50 delay time and the alive-signal
        /// interval time.
        /// </summary>
        public TranslationItem PNUObjectsDelayTimeE50
        {
            get { return pNUObjectsDelayTimeE50; }
        }

        public TranslationItem PNUObjectsIntervalTimeCMAXAliveSignal
        {
            get { return pNUObjectsIntervalTimeCMAXAliveSignal; }
        }

        #endregion

        #region ClosedLoopConfiguration
        /// <summary>
        /// Opens ClosedLoopConfiguration with six position-control accessors. The five
        /// force-control accessors that follow do not mirror them one-to-one: there is a dynamic
        /// gain but no damping factor, and no stand-still deactivation item.
        /// </summary>
        public TranslationItem PNUObjectsPositionControlGainFactor
        {
            get { return pNUObjectsPositionControlGainFactor; }
        }

        public TranslationItem PNUObjectsPositionControlDampingFactor
        {
            get { return pNUObjectsPositionControlDampingFactor; }
        }

        public TranslationItem PNUObjectsPositionControlSignalFilterFactor
        {
            get { return pNUObjectsPositionControlSignalFilterFactor; }
        }

        public TranslationItem PNUObjectsPositionControlTimeout
        {
            get { return pNUObjectsPositionControlTimeout; }
        }

        public TranslationItem PNUObjectsPositionControlMonitoringTimeForExactStop
        {
            get { return pNUObjectsPositionControlMonitoringTimeForExactStop; }
        }

        /// <summary>
        /// This stand-still item is the only position-control entry with no force-control
        /// counterpart among the accessors below.
        /// </summary>
        public TranslationItem PNUObjectsPositionControlDeactivateStandStillControl
        {
            get { return pNUObjectsPositionControlDeactivateStandStillControl; }
        }

        /// <summary>
        /// The force-control gain factor and the dynamic gain below are two separate items. Callers
        /// must choose between them by name.
        /// </summary>
        public TranslationItem PNUObjectsForceControlGainFactor
        {
            get { return pNUObjectsForceControlGainFactor; }
        }

        public TranslationItem PNUObjectsForceControlDynamicGain
        {
            get { return pNUObjectsForceControlDynamicGain; }
        }

        public TranslationItem PNUObjectsForceControlSignalFilterFactor
        {
            get { return pNUObjectsForceControlSignalFilterFactor; }
        }

        public TranslationItem PNUObjectsForceControlTimeout
        {
            get { return pNUObjectsForceControlTimeout; }
        }

        public TranslationItem PNUObjectsForceControlMonitoringTimeForExactStop
        {
            get { return pNUObjectsForceControlMonitoringTimeForExactStop; }
        }
        #endregion

        #region Identification
        /// <summary>
        /// Opens Identification. The settings item and the status item are separate fields, so
        /// reading the status does not return the settings.
        /// </summary>
        public TranslationItem PNUObjectsIdentificationSettings
        {
            get { return pNUObjectsIdentificationSettings; }
        }

        public TranslationItem PNUObjectsIdentificationStatus
        {
            get { return pNUObjectsIdentificationStatus; }
        }

        /// <summary>
        /// Six identified-average accessors cover acceleration, deceleration and velocity, each
        /// once for the positive and once for the negative direction, in that order.
        /// </summary>
        public TranslationItem PNUObjectsIdentifiedAverageValuesAccelerationPositive
        {
            get { return pNUObjectsIdentifiedAverageValuesAccelerationPositive; }
        }

        public TranslationItem PNUObjectsIdentifiedAverageValuesDecelerationPositive
        {
            get { return pNUObjectsIdentifiedAverageValuesDecelerationPositive; }
        }

        public TranslationItem PNUObjectsIdentifiedAverageValuesVelocityPositive
        {
            get { return pNUObjectsIdentifiedAverageValuesVelocityPositive; }
        }

        public TranslationItem PNUObjectsIdentifiedAverageValuesAccelerationNegative
        {
            get { return pNUObjectsIdentifiedAverageValuesAccelerationNegative; }
        }

        public TranslationItem PNUObjectsIdentifiedAverageValuesDecelerationNegative
        {
            get { return pNUObjectsIdentifiedAverageValuesDecelerationNegative; }
        }

        public TranslationItem PNUObjectsIdentifiedAverageValuesVelocityNegative
        {
            get { return pNUObjectsIdentifiedAverageValuesVelocityNegative; }
        }

        /// <summary>
        /// The LimitValues accessors are a status item, start and target positions, then
        /// Nominal/LimitValue pairs for acceleration, deceleration, velocity, force and force ramp,
        /// ending with the force start value. These use the spelling Deceleration, while the jog,
        /// direct and default groups use Decelaration.
        /// </summary>
        public TranslationItem PNUObjectsLimitValuesStatus
        {
            get { return pNUObjectsLimitValuesStatus; }
        }

        public TranslationItem PNUObjectsLimitValuesStartPosition
        {
            get { return pNUObjectsLimitValuesStartPosition; }
        }

        public TranslationItem PNUObjectsLimitValuesTargetPosition
        {
            get { return pNUObjectsLimitValuesTargetPosition; }
        }

        /// <summary>
        /// Each nominal value and its limit value are separate fields. These accessors enforce no
        /// relation between a pair.
        /// </summary>
        public TranslationItem PNUObjectsLimitValuesNominalAcceleration
        {
            get { return pNUObjectsLimitValuesNominalAcceleration; }
        }

        public TranslationItem PNUObjectsLimitValuesLimitValueAcceleration
        {
            get { return pNUObjectsLimitValuesLimitValueAcceleration; }
        }

        public TranslationItem PNUObjectsLimitValuesNominalDeceleration
        {
            get { return pNUObjectsLimitValuesNominalDeceleration; }
        }

        public TranslationItem PNUObjectsLimitValuesLimitValueDeceleration
        {
            get { return pNUObjectsLimitValuesLimitValueDeceleration; }
        }

        public TranslationItem PNUObjectsLimitValuesNominalVelocity
        {
            get { return pNUObjectsLimitValuesNominalVelocity; }
        }

        public TranslationItem PNUObjectsLimitValuesLimitValueVelocity
        {
            get { return pNUObjectsLimitValuesLimitValueVelocity; }
        }

        public TranslationItem PNUObjectsLimitValuesNominalForce
        {
            get { return pNUObjectsLimitValuesNominalForce; }
        }

        public TranslationItem PNUObjectsLimitValuesLimitValueForce
        {
            get { return pNUObjectsLimitValuesLimitValueForce; }
        }

        public TranslationItem PNUObjectsLimitValuesNominalForceRamp
        {
            get { return pNUObjectsLimitValuesNominalForceRamp; }
        }

        public TranslationItem PNUObjectsLimitValuesLimitValueForceRamp
        {
            get { return pNUObjectsLimitValuesLimitValueForceRamp; }
        }

        public TranslationItem PNUObjectsLimitValuesForceStartValue
        {
            get { return pNUObjectsLimitValuesForceStartValue; }
        }

        /// <summary>
        /// This movement-test status item is a different field from
        /// PNUObjectsCommissioningFunctionsMovementTestStatus under Commissioning Functions.
        /// </summary>
        public TranslationItem PNUObjectsStatusMovementTest
        {
            get { return pNUObjectsStatusMovementTest; }
        }

        public TranslationItem PNUObjectsDisableAdaptation
        {
            get { return pNUObjectsDisableAdaptation; }
        }

        /// <summary>
        /// Closes Identification. The static identification data item is distinct from the averaged
        /// and limit items above.
        /// </summary>
        public TranslationItem PNUObjectsStaticIdentificationData
        {
            get { return pNUObjectsStaticIdentificationData; }
        }

		#endregion

        #region Diagnostics
        /// <summary>
        /// Opens Diagnostics with the ActualHardwareConfiguration set. It goes beyond the
        /// HardwareConfiguration items, adding barrel length, encoder resolution, sample time,
        /// additional info and firmware and software versions.
        /// </summary>
        public TranslationItem PNUObjectsActualHardwareConfigurationCylinder
        {
            get { return pNUObjectsActualHardwareConfigurationCylinder; }
        }

        /// <summary>
        /// Barrel length and the cylinder length item further down are distinct fields. Code
        /// wanting a length must choose between them explicitly.
        /// </summary>
        public TranslationItem PNUObjectsActualHardwareConfigurationCylinderBarrelLength
        {
            get { return pNUObjectsActualHardwareConfigurationCylinderBarrelLength; }
        }

        public TranslationItem PNUObjectsActualHardwareConfigurationCylinderDiameter
        {
            get { return pNUObjectsActualHardwareConfigurationCylinderDiameter; }
        }
        public TranslationItem PNUObjectsActualHardwareConfigurationPistonRodDiameter
        {
            get { return pNUObjectsActualHardwareConfigurationPistonRodDiameter; }
        }
        public TranslationItem PNUObjectsActualHardwareConfigurationCylinderLength
        {
            get { return pNUObjectsActualHardwareConfigurationCylinderLength; }
        }

        public TranslationItem PNUObjectsActualHardwareConfigurationDisplacementEncoder
        {
            get { return pNUObjectsActualHardwareConfigurationDisplacementEncoder; }
        }

        public TranslationItem PNUObjectsActualHardwareConfigurationDisplacementEncoderLength
        {
            get { return pNUObjectsActualHardwareConfigurationDisplacementEncoderLength; }
        }


        /// <summary>
        /// Encoder serial number, resolution, sample time, additional info and firmware version
        /// each have their own accessor. No single item bundles them.
        /// </summary>
        public TranslationItem PNUObjectsActualHardwareConfigurationDisplacementEncoderSerialNumber
        {
            get { return pNUObjectsActualHardwareConfigurationDisplacementEncoderSerialNumber; }
        }

        public TranslationItem PNUObjectsActualHardwareConfigurationDisplacementEncoderResolution
        {
            get { return pNUObjectsActualHardwareConfigurationDisplacementEncoderResolution; }
        }

        public TranslationItem PNUObjectsActualHardwareConfigurationDisplacementEncoderSampleTime
        {
            get { return pNUObjectsActualHardwareConfigurationDisplacementEncoderSampleTime; }
        }

        public TranslationItem PNUObjectsActualHardwareConfigurationDisplacementEncoderAdditionalInfo
        {
            get { return pNUObjectsActualHardwareConfigurationDisplacementEncoderAdditionalInfo; }
        }

        public TranslationItem PNUObjectsActualHardwareConfigurationDisplacementEncoderFirmwareVersion
        {
            get { return pNUObjectsActualHardwareConfigurationDisplacementEncoderFirmwareVersion; }
        }


        /// <summary>
        /// The actual-configuration valve items add firmware and software versions that the
        /// HardwareConfiguration valve accessors lack.
        /// </summary>
        public TranslationItem PNUObjectsActualHardwareConfigurationValve
        {
            get { return pNUObjectsActualHardwareConfigurationValve; }
        }

        public TranslationItem PNUObjectsActualHardwareConfigurationValveSerialNumber
        {
            get { return pNUObjectsActualHardwareConfigurationValveSerialNumber; }
        }

        public TranslationItem PNUObjectsActualHardwareConfigurationValveFirmwareVersion
        {
            get { return pNUObjectsActualHardwareConfigurationValveFirmwareVersion; }
        }

        public TranslationItem PNUObjectsActualHardwareConfigurationValveSoftwareVersion
        {
            get { return pNUObjectsActualHardwareConfigurationValveSoftwareVersion; }
        }


        /// <summary>
        /// Valve2 repeats the four actual-configuration valve accessors with its own fields, so the
        /// two valves never share an item.
        /// </summary>
        public TranslationItem PNUObjectsActualHardwareConfigurationValve2
        {
            get { return pNUObjectsActualHardwareConfigurationValve2; }
        }

        public TranslationItem PNUObjectsActualHardwareConfigurationValve2SerialNumber
        {
            get { return pNUObjectsActualHardwareConfigurationValve2SerialNumber; }
        }

        public TranslationItem PNUObjectsActualHardwareConfigurationValve2FirmwareVersion
        {
            get { return pNUObjectsActualHardwareConfigurationValve2FirmwareVersion; }
        }

        public TranslationItem PNUObjectsActualHardwareConfigurationValve2SoftwareVersion
        {
            get { return pNUObjectsActualHardwareConfigurationValve2SoftwareVersion; }
        }
        #endregion

        #region Commissioning Functions
        /// <summary>
        /// Opens Commissioning Functions. The analysis data item stands apart from the
        /// CommissioningFunctions* items that follow.
        /// </summary>
        public TranslationItem PNUObjectsAnalysisData
        {
            get { return pNUObjectsAnalysisData; }
        }

        public TranslationItem PNUObjectsCommissioningFunctionsBlockDownload
        {
            get { return pNUObjectsCommissioningFunctionsBlockDownload; }
        }

        public TranslationItem PNUObjectsCommissioningFunctionsConfigurationStatus
        {
            get { return pNUObjectsCommissioningFunctionsConfigurationStatus; }
        }

        public TranslationItem PNUObjectsCommissioningFunctionsDataReset
        {
            get { return pNUObjectsCommissioningFunctionsDataReset; }
        }

        public TranslationItem PNUObjectsCommissioningFunctionsPasswordStatus
        {
            get { return pNUObjectsCommissioningFunctionsPasswordStatus; }
        }

        /// <summary>
        /// The system-of-measurement item and its table item are distinct fields. Both are also
        /// separate from the per-quantity unit items below.
        /// </summary>
        public TranslationItem PNUObjectsCommissioningFunctionsSystemOfMeasurement
        {
            get { return pNUObjectsCommissioningFunctionsSystemOfMeasurement; }
        }

        public TranslationItem PNUObjectsCommissioningFunctionsSystemOfMeasurementTable
        {
            get { return pNUObjectsCommissioningFunctionsSystemOfMeasurementTable; }
        }
        public TranslationItem PNUObjectsCommissioningFunctionsMovementTestStatus
        {
            get { return pNUObjectsCommissioningFunctionsMovementTestStatus; }
        }

        /// <summary>
        /// Eleven SystemOfMeasurementUnits accessors follow, one per quantity: position, length,
        /// force, pressure, mass, velocity, acceleration, force ramp, time, amplification and
        /// diameter. None of the getters converts values between units.
        /// </summary>
        public TranslationItem PNUObjectsSystemOfMeasurementUnitsPosition
        {
            get { return pNUObjectsSystemOfMeasurementUnitsPosition; }
        }

        public TranslationItem PNUObjectsSystemOfMeasurementUnitsLength
        {
            get { return pNUObjectsSystemOfMeasurementUnitsLength; }
        }

        public TranslationItem PNUObjectsSystemOfMeasurementUnitsForce
        {
            get { return pNUObjectsSystemOfMeasurementUnitsForce; }
        }

        public TranslationItem PNUObjectsSystemOfMeasurementUnitsPressure
        {
            get { return pNUObjectsSystemOfMeasurementUnitsPressure; }
        }

        public TranslationItem PNUObjectsSystemOfMeasurementUnitsMass
        {
            get { return pNUObjectsSystemOfMeasurementUnitsMass; }
        }

        public TranslationItem PNUObjectsSystemOfMeasurementUnitsVelocity
        {
            get { return pNUObjectsSystemOfMeasurementUnitsVelocity; }
        }

        public TranslationItem PNUObjectsSystemOfMeasurementUnitsAcceleration
        {
            get { return pNUObjectsSystemOfMeasurementUnitsAcceleration; }
        }

        public TranslationItem PNUObjectsSystemOfMeasurementUnitsForceRamp
        {
            get { return pNUObjectsSystemOfMeasurementUnitsForceRamp; }
        }

        public TranslationItem PNUObjectsSystemOfMeasurementUnitsTime
        {
            get { return pNUObjectsSystemOfMeasurementUnitsTime; }
        }

        public TranslationItem PNUObjectsSystemOfMeasurementUnitsAmplification
        {
            get { return pNUObjectsSystemOfMeasurementUnitsAmplification; }
        }

        /// <summary>
        /// The last accessor of the table. Adding a new item means adding both a field and a
        /// get-only property in this same pattern.
        /// </summary>
        public TranslationItem PNUObjectsSystemOfMeasurementUnitsDiameter
        {
            get { return pNUObjectsSystemOfMeasurementUnitsDiameter; }
        }

        #endregion

		#endregion
    }
}
