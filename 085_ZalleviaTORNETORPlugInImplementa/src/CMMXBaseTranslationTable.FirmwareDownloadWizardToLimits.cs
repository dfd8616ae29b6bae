/*
 * Exposes a long run of TranslationItem values on the translation table through getter-only
 * properties. Each property hands back its same-named camel-case field unchanged on every read. No
 * property computes, caches, checks or converts anything, so a caller sees whatever the matching
 * field holds at the moment of the call. None of these members lets a caller replace an item. The
 * entries are grouped by name prefix: firmware download wizard, homing, analog and digital
 * interface, fieldbus, setpoint selection, jog mode and limits.
 */
using System.Resources;

using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    public partial class CMMXBaseTranslationTable : DrivesTranslationTable
    {
        /// <summary>
        /// These getters return the item object itself, not a resolved string. Any lookup or
        /// formatting of display text happens through the returned TranslationItem, not here.
        /// </summary>
        public TranslationItem FirmwareDownloadWizardWarningReplaceFirmwareText { get { return firmwareDownloadWizardWarningReplaceFirmwareText ; } }
        public TranslationItem FirmwareDownloadWizardWarningDownloadFirmwareText { get { return firmwareDownloadWizardWarningDownloadFirmwareText ; } }
        /// <summary>
        /// The two wrong-device entries sit beside the two warning entries above. Together the four
        /// items cover the wizard messages in this block.
        /// </summary>
        public TranslationItem FirmwareDownloadWizardWrongControllerType { get { return firmwareDownloadWizardWrongControllerType ; } }
        public TranslationItem FirmwareDownloadWizardWrongManufacturerDeviceName { get { return firmwareDownloadWizardWrongManufacturerDeviceName ; } }
        /// <summary>
        /// There are five column entries: one for firmware version, then a Min and Max pair for
        /// plugin and a Min and Max pair for hardware. Adding a column means adding both a matching
        /// field and a getter of this same one-line form.
        /// </summary>
        public TranslationItem FirmwareHeaderListControlColumnFirmwareVersion { get { return firmwareHeaderListControlColumnFirmwareVersion ; } }
        public TranslationItem FirmwareHeaderListControlColumnPluginMin { get { return firmwareHeaderListControlColumnPluginMin ; } }
        public TranslationItem FirmwareHeaderListControlColumnPluginMax { get { return firmwareHeaderListControlColumnPluginMax ; } }
        public TranslationItem FirmwareHeaderListControlColumnHardwareMin { get { return firmwareHeaderListControlColumnHardwareMin ; } }
        public TranslationItem FirmwareHeaderListControlColumnHardwareMax { get { return firmwareHeaderListControlColumnHardwareMax ; } }
        /// <summary>
        /// The falling and rising edge items are kept under the FlyingMeasure prefix. The related
        /// InterfaceFlyingMeasure and ApplicationDataFlyingMeasureEdge items sit further down under
        /// other prefixes, so a search for this feature must cover all three names.
        /// </summary>
        public TranslationItem FlyingMeasureEdgeFalling { get { return flyingMeasureEdgeFalling ; } }
        public TranslationItem FlyingMeasureEdgeRising { get { return flyingMeasureEdgeRising ; } }

        /// <summary>
        /// HomingAcceleration, HomingAcceleration0 and HomingAcceleration1 are three distinct
        /// fields, as are the three HomingSpeed entries below. Each getter must return its own
        /// suffixed field. Returning the unsuffixed field from a suffixed property would still
        /// compile but would hand out the wrong item.
        /// </summary>
        public TranslationItem HomingAcceleration { get { return homingAcceleration ; } }
        public TranslationItem HomingAcceleration0 { get { return homingAcceleration0 ; } }
        public TranslationItem HomingAcceleration1 { get { return homingAcceleration1 ; } }
        /// <summary>
        /// Options, crawl, destination, direction and the other homing entries follow one pattern.
        /// Renaming a property here changes the public member name seen by callers, while the field
        /// name stays independent of it.
        /// </summary>
        public TranslationItem HomingOptions { get { return homingOptions ; } }
        public TranslationItem HomingCrawl { get { return homingCrawl ; } }
        public TranslationItem HomingDestination { get { return homingDestination ; } }
        public TranslationItem HomingDirection { get { return homingDirection ; } }
        public TranslationItem HomingGotoZero { get { return homingGotoZero ; } }
        public TranslationItem HomingHomingAtEnable { get { return homingHomingAtEnable ; } }
        public TranslationItem HomingMethod { get { return homingMethod ; } }
        public TranslationItem HomingMethodGroup { get { return homingMethodGroup ; } }
        public TranslationItem HomingParametersGroup { get { return homingParametersGroup ; } }
        public TranslationItem HomingRunning { get { return homingRunning ; } }
        public TranslationItem HomingSaveEncoderSettings { get { return homingSaveEncoderSettings ; } }
        public TranslationItem HomingSearch { get { return homingSearch ; } }
        public TranslationItem HomingSpeed { get { return homingSpeed ; } }
        public TranslationItem HomingSpeed0 { get { return homingSpeed0 ; } }
        public TranslationItem HomingSpeed1 { get { return homingSpeed1 ; } }
        public TranslationItem HomingTorqueThreshold { get { return homingTorqueThreshold ; } }

        /// <summary>
        /// InterfaceAnalog stands on its own. The input and output entries below carry longer
        /// prefixes and do not include it.
        /// </summary>
        public TranslationItem InterfaceAnalog { get { return interfaceAnalog ; } }

        public TranslationItem InterfaceAnalogInputGroup { get { return interfaceAnalogInputGroup ; } }
        /// <summary>
        /// Offset, safe zero and the three setpoint scaling entries (speed, torque, force) belong
        /// to the analog input block. InterfaceAnalogInputScaleDescription is a separate item, not
        /// derived from the scaling entries.
        /// </summary>
        public TranslationItem InterfaceAnalogInputOffset { get { return interfaceAnalogInputOffset ; } }
        public TranslationItem InterfaceAnalogInputSafeZero { get { return interfaceAnalogInputSafeZero ; } }
        public TranslationItem InterfaceAnalogInputSpeedSetpointScaling { get { return interfaceAnalogInputSpeedSetpointScaling ; } }
        public TranslationItem InterfaceAnalogInputTorqueSetpointScaling { get { return interfaceAnalogInputTorqueSetpointScaling ; } }
        public TranslationItem InterfaceAnalogInputForceSetpointScaling { get { return interfaceAnalogInputForceSetpointScaling ; } }
        public TranslationItem InterfaceAnalogInputScaleDescription { get { return interfaceAnalogInputScaleDescription ; } }

        /// <summary>
        /// InterfaceAnalogOutputFunction is followed by fifteen function entries, one per
        /// selectable output quantity. The list covers setpoints and actual values for current,
        /// position and speed, plus DC bus voltage, fixed voltage, following error, two phase
        /// currents and rotor position.
        /// </summary>
        public TranslationItem InterfaceAnalogOutputFunction { get { return interfaceAnalogOutputFunction ; } }
        public TranslationItem InterfaceAnalogOutputFunctionActiveCurrentActualValue { get { return interfaceAnalogOutputFunctionActiveCurrentActualValue ; } }
        public TranslationItem InterfaceAnalogOutputFunctionActiveCurrentSetpoint { get { return interfaceAnalogOutputFunctionActiveCurrentSetpoint ; } }
        public TranslationItem InterfaceAnalogOutputFunctionDCBusVoltage { get { return interfaceAnalogOutputFunctionDCBusVoltage ; } }
        public TranslationItem InterfaceAnalogOutputFunctionFixedVoltageValue { get { return interfaceAnalogOutputFunctionFixedVoltageValue ; } }
        public TranslationItem InterfaceAnalogOutputFunctionFollowingError { get { return interfaceAnalogOutputFunctionFollowingError ; } }
        public TranslationItem InterfaceAnalogOutputFunctionPhaseCurrentU { get { return interfaceAnalogOutputFunctionPhaseCurrentU ; } }
        public TranslationItem InterfaceAnalogOutputFunctionPhaseCurrentV { get { return interfaceAnalogOutputFunctionPhaseCurrentV ; } }
        public TranslationItem InterfaceAnalogOutputFunctionPositionActualValue { get { return interfaceAnalogOutputFunctionPositionActualValue ; } }
        public TranslationItem InterfaceAnalogOutputFunctionPositionSetpoint { get { return interfaceAnalogOutputFunctionPositionSetpoint ; } }
        public TranslationItem InterfaceAnalogOutputFunctionReactiveCurrentActualValue { get { return interfaceAnalogOutputFunctionReactiveCurrentActualValue ; } }
        public TranslationItem InterfaceAnalogOutputFunctionReactiveCurrentSetpoint { get { return interfaceAnalogOutputFunctionReactiveCurrentSetpoint ; } }
        public TranslationItem InterfaceAnalogOutputFunctionRotorPosition { get { return interfaceAnalogOutputFunctionRotorPosition ; } }
        /// <summary>
        /// Filtered and raw speed actual values are separate items. The two getters must not be
        /// swapped when editing, because both return the same type and the compiler would not
        /// notice.
        /// </summary>
        public TranslationItem InterfaceAnalogOutputFunctionSpeedActualValueFiltered { get { return interfaceAnalogOutputFunctionSpeedActualValueFiltered ; } }
        public TranslationItem InterfaceAnalogOutputFunctionSpeedActualValueRaw { get { return interfaceAnalogOutputFunctionSpeedActualValueRaw ; } }
        public TranslationItem InterfaceAnalogOutputFunctionSpeedSetpoint { get { return interfaceAnalogOutputFunctionSpeedSetpoint ; } }
        /// <summary>
        /// After the function list come the group entry and then overflow limitation, offset and
        /// scaling for the analog output.
        /// </summary>
        public TranslationItem InterfaceAnalogOutputGroup { get { return interfaceAnalogOutputGroup ; } }
        public TranslationItem InterfaceAnalogOutputNumericOverflowLimitation { get { return interfaceAnalogOutputNumericOverflowLimitation ; } }
        public TranslationItem InterfaceAnalogOutputOffset { get { return interfaceAnalogOutputOffset ; } }
        public TranslationItem InterfaceAnalogOutputScaling { get { return interfaceAnalogOutputScaling ; } }

        public TranslationItem InterfaceDigital { get { return interfaceDigital ; } }

        /// <summary>
        /// The two page entries (common and option card) are distinct from
        /// InterfaceDigitalOptionCard and its 0 and 1 variants two lines below, even though the
        /// names overlap.
        /// </summary>
        public TranslationItem InterfaceDigitalPageCommon { get { return interfaceDigitalPageCommon ; } }
        public TranslationItem InterfaceDigitalPageOptionCard { get { return interfaceDigitalPageOptionCard ; } }

        public TranslationItem InterfaceDigitalOptionCard { get { return interfaceDigitalOptionCard ; } }
        public TranslationItem InterfaceDigitalOptionCard0 { get { return interfaceDigitalOptionCard0 ; } }
        public TranslationItem InterfaceDigitalOptionCard1 { get { return interfaceDigitalOptionCard1 ; } }

        public TranslationItem InterfaceDigitalEnableLogicGroup { get { return interfaceDigitalEnableLogicGroup ; } }
        public TranslationItem InterfaceDigitalEnableModeSelection { get { return interfaceDigitalEnableModeSelection ; } }
        /// <summary>
        /// Fourteen input entries run from I00 to I13 with zero-padded two-digit suffixes. The
        /// output entries further down use single digits, Out0 to Out7, so exact-name searches must
        /// follow each scheme.
        /// </summary>
        public TranslationItem InterfaceDigitalI00 { get { return interfaceDigitalI00 ; } }
        public TranslationItem InterfaceDigitalI01 { get { return interfaceDigitalI01 ; } }
        public TranslationItem InterfaceDigitalI02 { get { return interfaceDigitalI02 ; } }
        public TranslationItem InterfaceDigitalI03 { get { return interfaceDigitalI03 ; } }
        public TranslationItem InterfaceDigitalI04 { get { return interfaceDigitalI04 ; } }
        public TranslationItem InterfaceDigitalI05 { get { return interfaceDigitalI05 ; } }
        public TranslationItem InterfaceDigitalI06 { get { return interfaceDigitalI06 ; } }
        public TranslationItem InterfaceDigitalI07 { get { return interfaceDigitalI07 ; } }
        public TranslationItem InterfaceDigitalI08 { get { return interfaceDigitalI08 ; } }
        public TranslationItem InterfaceDigitalI09 { get { return interfaceDigitalI09 ; } }
        public TranslationItem InterfaceDigitalI10 { get { return interfaceDigitalI10 ; } }
        public TranslationItem InterfaceDigitalI11 { get { return interfaceDigitalI11 ; } }
        public TranslationItem InterfaceDigitalI12 { get { return interfaceDigitalI12 ; } }
        public TranslationItem InterfaceDigitalI13 { get { return interfaceDigitalI13 ; } }

        public TranslationItem InterfaceDigitalInputGroup { get { return interfaceDigitalInputGroup ; } }

        public TranslationItem InterfaceDigitalOutput { get { return interfaceDigitalOutput ; } }
        /// <summary>
        /// There are eight output entries, Out0 through Out7, each backed by its own field.
        /// </summary>
        public TranslationItem InterfaceDigitalOut0 { get { return interfaceDigitalOut0 ; } }
        public TranslationItem InterfaceDigitalOut1 { get { return interfaceDigitalOut1 ; } }
        public TranslationItem InterfaceDigitalOut2 { get { return interfaceDigitalOut2 ; } }
        public TranslationItem InterfaceDigitalOut3 { get { return interfaceDigitalOut3 ; } }
        public TranslationItem InterfaceDigitalOut4 { get { return interfaceDigitalOut4 ; } }
        public TranslationItem InterfaceDigitalOut5 { get { return interfaceDigitalOut5 ; } }
        public TranslationItem InterfaceDigitalOut6 { get { return interfaceDigitalOut6 ; } }
        public TranslationItem InterfaceDigitalOut7 { get { return interfaceDigitalOut7 ; } }
        /// <summary>
        /// The selected-mode entry and its group entry sit here rather than next to the four
        /// InterfaceDigitalMode entries further down.
        /// </summary>
        public TranslationItem InterfaceDigitalSelectedMode { get { return interfaceDigitalSelectedMode ; } }
        public TranslationItem InterfaceDigitalSelectedModeGroup { get { return interfaceDigitalSelectedModeGroup ; } }

        public TranslationItem InterfaceDigitalOutputGroup { get { return interfaceDigitalOutputGroup ; } }

        /// <summary>
        /// The fieldbus prefix has three separate entries: the interface itself, its group box and
        /// its type.
        /// </summary>
        public TranslationItem InterfaceFieldbus { get { return interfaceFieldbus ; } }

        public TranslationItem InterfaceFieldbusGroupBox { get { return interfaceFieldbusGroupBox ; } }

        public TranslationItem InterfaceFieldbusType { get { return interfaceFieldbusType ; } }

        public TranslationItem InterfaceFlyingMeasure { get { return interfaceFlyingMeasure ; } }

        /// <summary>
        /// This flying-measure entry is the one under the ApplicationData prefix instead of
        /// Interface.
        /// </summary>
        public TranslationItem ApplicationDataFlyingMeasureEdge { get { return applicationDataFlyingMeasureEdge ; } }

        /// <summary>
        /// Offline mode selection has a plain entry and a group entry, following the same pairing
        /// used for several other groups in this table.
        /// </summary>
        public TranslationItem InterfaceOfflineModeSelection { get { return interfaceOfflineModeSelection ; } }
        public TranslationItem InterfaceOfflineModeSelectionGroup { get { return interfaceOfflineModeSelectionGroup ; } }

        public TranslationItem InterfaceSetpointSelection { get { return interfaceSetpointSelection ; } }
        /// <summary>
        /// The ramp and velocity groups split the setpoint selection entries that follow.
        /// </summary>
        public TranslationItem InterfaceSetpointSelectionEnableRamp { get { return interfaceSetpointSelectionEnableRamp ; } }
        public TranslationItem InterfaceSetpointSelectionGroupRamps { get { return interfaceSetpointSelectionGroupRamps ; } }
        public TranslationItem InterfaceSetpointSelectionGroupVelocity { get { return interfaceSetpointSelectionGroupVelocity ; } }
        /// <summary>
        /// Acceleration and deceleration appear once without a direction and again with Negative
        /// and Positive suffixes. Together these make six movement-ramp items plus the two plain
        /// direction items, and each getter must be kept paired with its own field.
        /// </summary>
        public TranslationItem InterfaceSetpointSelectionMovementAcceleration { get { return interfaceSetpointSelectionMovementAcceleration ; } }
        public TranslationItem InterfaceSetpointSelectionMovementDeceleration { get { return interfaceSetpointSelectionMovementDeceleration ; } }
        public TranslationItem InterfaceSetpointSelectionMovementNegative { get { return interfaceSetpointSelectionMovementNegative ; } }
        public TranslationItem InterfaceSetpointSelectionMovementPositive { get { return interfaceSetpointSelectionMovementPositive ; } }
        public TranslationItem InterfaceSetpointSelectionMovementAccelerationNegative { get { return interfaceSetpointSelectionMovementAccelerationNegative ; } }
        public TranslationItem InterfaceSetpointSelectionMovementDecelerationNegative { get { return interfaceSetpointSelectionMovementDecelerationNegative ; } }
        public TranslationItem InterfaceSetpointSelectionMovementAccelerationPositive { get { return interfaceSetpointSelectionMovementAccelerationPositive ; } }
        public TranslationItem InterfaceSetpointSelectionMovementDecelerationPositive { get { return interfaceSetpointSelectionMovementDecelerationPositive ; } }
        /// <summary>
        /// The ramp connections entry here is the selection label. Its five choices are listed
        /// under the InterfaceRampConnections prefix below.
        /// </summary>
        public TranslationItem InterfaceSetpointSelectionRampConnections { get { return interfaceSetpointSelectionRampConnections ; } }
        public TranslationItem InterfaceSetpointSelectionSpeedSetpoint { get { return interfaceSetpointSelectionSpeedSetpoint ; } }
        public TranslationItem InterfaceSetpointSelectionTorqueSetpoint { get { return interfaceSetpointSelectionTorqueSetpoint ; } }


        /// <summary>
        /// The CANopen sync interval entry stands alone between the setpoint and digital mode
        /// blocks.
        /// </summary>
        public TranslationItem InterfaceCanOpenSyncInterval { get { return interfaceCanOpenSyncInterval ; } }

        /// <summary>
        /// There are four digital mode choices: jogging and teaching, sequenced position sets,
        /// single position set and synchronization mode.
        /// </summary>
        public TranslationItem InterfaceDigitalModeJoggingTeaching { get { return interfaceDigitalModeJoggingTeaching ; } }
        public TranslationItem InterfaceDigitalModeSequencedPositionSets { get { return interfaceDigitalModeSequencedPositionSets ; } }
        public TranslationItem InterfaceDigitalModeSinglePositionSet { get { return interfaceDigitalModeSinglePositionSet ; } }
        public TranslationItem InterfaceDigitalModeSynchronizationMode { get { return interfaceDigitalModeSynchronizationMode ; } }

        /// <summary>
        /// There are five ramp connection choices: none, acceleration only, deceleration only,
        /// acceleration with deceleration, and all.
        /// </summary>
        public TranslationItem InterfaceRampConnectionsAcceleration { get { return interfaceRampConnectionsAcceleration ; } }
        public TranslationItem InterfaceRampConnectionsAccelerationDeceleration { get { return interfaceRampConnectionsAccelerationDeceleration ; } }
        public TranslationItem InterfaceRampConnectionsAll { get { return interfaceRampConnectionsAll ; } }
        public TranslationItem InterfaceRampConnectionsDeceleration { get { return interfaceRampConnectionsDeceleration ; } }
        public TranslationItem InterfaceRampConnectionsNone { get { return interfaceRampConnectionsNone ; } }

        /// <summary>
        /// The RS485 address and baud rate entries share a prefix. BaudrateInvalid on the next line
        /// has no Interface prefix even though it belongs with them.
        /// </summary>
        public TranslationItem InterfaceRS485Address { get { return interfaceRS485Address ; } }
        public TranslationItem InterfaceRS485Baudrate { get { return interfaceRS485Baudrate ; } }
        public TranslationItem BaudrateInvalid { get { return baudrateInvalid ; } }

        /// <summary>
        /// The four invalid entries cover selection, type edit, control interface and slave control
        /// interface.
        /// </summary>
        public TranslationItem InvalidSelection { get { return invalidSelection ; } }
        public TranslationItem InvalidTypeEdit { get { return invalidTypeEdit ; } }
        public TranslationItem InvalidControlInterface { get { return invalidControlInterface ; } }
        public TranslationItem InvalidSlaveControlInterface { get { return invalidSlaveControlInterface ; } }

        /// <summary>
        /// Jog mode entries include acceleration, deceleration, jerk, two velocities, two times and
        /// three groups. Velocity1 and Velocity2 are separate items.
        /// </summary>
        public TranslationItem JogModeAcceleration { get { return jogModeAcceleration ; } }
        public TranslationItem JogModeDeceleration { get { return jogModeDeceleration ; } }
        public TranslationItem JogModeGroupCrawl { get { return jogModeGroupCrawl ; } }
        public TranslationItem JogModeGroupSwitchAfterTeach { get { return jogModeGroupSwitchAfterTeach ; } }
        public TranslationItem JogModeJerk { get { return jogModeJerk ; } }
        public TranslationItem JogModeJogParameters { get { return jogModeJogParameters ; } }
        public TranslationItem JogModeSlowMovingTime { get { return jogModeSlowMovingTime ; } }
        public TranslationItem JogModeSwitchingTime { get { return jogModeSwitchingTime ; } }
        public TranslationItem JogModeVelocity1 { get { return jogModeVelocity1 ; } }
        public TranslationItem JogModeVelocity2 { get { return jogModeVelocity2 ; } }

        /// <summary>
        /// Most limit entries end in MinMax. A few name a single bound or side instead, such as
        /// LimitManualDataVelocityMax and Min as two items and LimitSoftwareLimitNegative and
        /// Positive.
        /// </summary>
        public TranslationItem LimitAccelerationLimitMinMax { get { return limitAccelerationLimitMinMax ; } }
        public TranslationItem LimitAccelerationMinMax { get { return limitAccelerationMinMax ; } }
        public TranslationItem LimitApplicationAxisZeroPoint { get { return limitApplicationAxisZeroPoint ; } }
        public TranslationItem LimitApplicationSoftwareLimitNegative { get { return limitApplicationSoftwareLimitNegative ; } }
        public TranslationItem LimitApplicationWorkingStroke { get { return limitApplicationWorkingStroke ; } }
        public TranslationItem LimitBrakeTimeMinMax { get { return limitBrakeTimeMinMax ; } }
        public TranslationItem LimitCorrectionSpeedMinMax { get { return limitCorrectionSpeedMinMax ; } }
        public TranslationItem LimitCourseProgramPosition { get { return limitCourseProgramPosition ; } }
        public TranslationItem LimitCourseProgramTimeMinMax { get { return limitCourseProgramTimeMinMax ; } }
        public TranslationItem LimitCurrentMinMax { get { return limitCurrentMinMax ; } }
        /// <summary>
        /// The master-part and slave-part motor current limits are separate entries from
        /// LimitCurrentMinMax above them.
        /// </summary>
        public TranslationItem LimitMasterPartMotorCurrentMinMax { get { return limitMasterPartMotorCurrentMinMax ; } }
        public TranslationItem LimitSlavePartMotorCurrentMinMax { get { return limitSlavePartMotorCurrentMinMax ; } }
        public TranslationItem LimitDeadRangeMinMax { get { return limitDeadRangeMinMax ; } }
        public TranslationItem LimitDegreeMinMax { get { return limitDegreeMinMax ; } }
        public TranslationItem LimitDirectModeBaseValueMinMax { get { return limitDirectModeBaseValueMinMax ; } }
        public TranslationItem LimitEndVelocityMinMax { get { return limitEndVelocityMinMax ; } }
        public TranslationItem LimitFrequencyMinMax { get { return limitFrequencyMinMax ; } }
        public TranslationItem LimitRangeMinMax { get { return limitRangeMinMax ; } }
        public TranslationItem LimitFeedConstantMinMax { get { return limitFeedConstantMinMax ; } }
        public TranslationItem LimitGainMinMax { get { return limitGainMinMax ; } }
        /// <summary>
        /// LimitGear and LimitExponent carry no MinMax suffix, unlike their neighbours.
        /// </summary>
        public TranslationItem LimitGear { get { return limitGear ; } }
        public TranslationItem LimitExponent { get { return limitExponent ; } }
        public TranslationItem LimitI2TTimeMinMax { get { return limitI2TTimeMinMax ; } }
        public TranslationItem LimitInputScalingCurrentMinMax { get { return limitInputScalingCurrentMinMax ; } }
        public TranslationItem LimitInputScalingVelocityMinMax { get { return limitInputScalingVelocityMinMax ; } }
        public TranslationItem LimitJerkMinMax { get { return limitJerkMinMax ; } }
        public TranslationItem LimitJogSwitchingTimeMinMax { get { return limitJogSwitchingTimeMinMax ; } }
        public TranslationItem LimitManualDataPositionMinMax { get { return limitManualDataPositionMinMax ; } }
        public TranslationItem LimitManualDataVelocityMax { get { return limitManualDataVelocityMax ; } }
        public TranslationItem LimitManualDataVelocityMin { get { return limitManualDataVelocityMin ; } }
        public TranslationItem LimitMaxStopDelayMinMax { get { return limitMaxStopDelayMinMax ; } }
        public TranslationItem LimitMessagesPositionMinMax { get { return limitMessagesPositionMinMax ; } }
        public TranslationItem LimitMessagesTimeMinMax { get { return limitMessagesTimeMinMax ; } }
        public TranslationItem LimitMessagesVelocityMinMax { get { return limitMessagesVelocityMinMax ; } }
        /// <summary>
        /// Position limits come as two items, absolute and relative, rather than one shared entry.
        /// </summary>
        public TranslationItem LimitPositionMinMaxAbsolute { get { return limitPositionMinMaxAbsolute ; } }
        public TranslationItem LimitPositionMinMaxRelative { get { return limitPositionMinMaxRelative ; } }
        /// <summary>
        /// The rated current entries here are boost, total and shared. LimitTotalRatedCurrent has
        /// no MinMax suffix.
        /// </summary>
        public TranslationItem LimitRatedCurrentBoostMinMax { get { return limitRatedCurrentBoostMinMax ; } }
        public TranslationItem LimitTotalRatedCurrent { get { return limitTotalRatedCurrent ; } }
        public TranslationItem LimitRatedCurrentSharedMinMax { get { return limitRatedCurrentSharedMinMax ; } }
        public TranslationItem LimitScalingCurrentMinMax { get { return limitScalingCurrentMinMax ; } }
        public TranslationItem LimitScalingDegreeMinMax { get { return limitScalingDegreeMinMax ; } }
        public TranslationItem LimitScalingPositionMinMax { get { return limitScalingPositionMinMax ; } }
        public TranslationItem LimitScalingVelocityMinMax { get { return limitScalingVelocityMinMax ; } }
        public TranslationItem LimitScalingVoltageMinMax { get { return limitScalingVoltageMinMax ; } }
        public TranslationItem LimitSoftwareLimitNegative { get { return limitSoftwareLimitNegative ; } }
        public TranslationItem LimitSoftwareLimitPositive { get { return limitSoftwareLimitPositive ; } }
        public TranslationItem LimitSpeedControlGainMinMax { get { return limitSpeedControlGainMinMax ; } }
        public TranslationItem LimitSpeedFilterMinMax { get { return limitSpeedFilterMinMax ; } }
        /// <summary>
        /// These two synchronisation entries start with Limits in the plural, unlike the rest of
        /// the block, so a search for the Limit prefix alone still finds them but an exact-name
        /// lookup must use Limits.
        /// </summary>
        public TranslationItem LimitsSynchronisationIncrementsLargeMinMax { get { return limitsSynchronisationIncrementsLargeMinMax ; } }
        public TranslationItem LimitsSynchronisationIncrementsSmallMinMax { get { return limitsSynchronisationIncrementsSmallMinMax ; } }
        /// <summary>
        /// LimitStandstillCurrentMinMax closes the limits block and the list of getters in this
        /// part of the class.
        /// </summary>
        public TranslationItem LimitStandstillCurrentMinMax { get { return limitStandstillCurrentMinMax ; } }


    }
}
