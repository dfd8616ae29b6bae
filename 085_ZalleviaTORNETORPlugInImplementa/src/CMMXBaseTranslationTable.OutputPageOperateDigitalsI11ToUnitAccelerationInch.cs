/*
 * Exposes a fixed set of TranslationItem values on the translation table as read-only properties,
 * each of which returns one backing field with the same name in camel case. No property computes,
 * caches, validates or converts anything: a read returns the field's current value, so what a
 * caller sees depends entirely on how and when those fields were assigned. Because there are no
 * setters, consumers can read items through these members but cannot replace them; changing what
 * an item holds means changing the field itself. The members are grouped by name prefix, and no
 * group depends on another or on any order of calls.
 */
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    public partial class CMMXBaseTranslationTable : DrivesTranslationTable
    {
        /// <summary>
        /// Like every property in this class body, each digital accessor is a getter-only wrapper
        /// around exactly one field. The letter and two-digit suffix exist only in the name, so no
        /// index arithmetic links I11, I12 and I13 or O00 to O03. Adding another channel means
        /// adding both a field and a matching property by hand.
        /// </summary>
        public TranslationItem OutputPageOperateDigitalsI11
        { get { return this.outputPageOperateDigitalsI11; } }
        public TranslationItem OutputPageOperateDigitalsI12
        { get { return this.outputPageOperateDigitalsI12; } }
        public TranslationItem OutputPageOperateDigitalsI13
        { get { return this.outputPageOperateDigitalsI13; } }
        public TranslationItem OutputPageOperateDigitalsO00
        { get { return this.outputPageOperateDigitalsO00; } }
        public TranslationItem OutputPageOperateDigitalsO01
        { get { return this.outputPageOperateDigitalsO01; } }
        public TranslationItem OutputPageOperateDigitalsO02
        { get { return this.outputPageOperateDigitalsO02; } }
        public TranslationItem OutputPageOperateDigitalsO03
        { get { return this.outputPageOperateDigitalsO03; } }
        /// <summary>
        /// The dynamic-data accessors follow the same pattern. The getter body is a single return
        /// with no fallback, so whatever the field holds is passed straight through and no default
        /// is substituted.
        /// </summary>
        public TranslationItem OutputPageOperateDynamicDataDcBusVoltage
        { get { return this.outputPageOperateDynamicDataDcBusVoltage; } }
        public TranslationItem OutputPageOperateDynamicDataMotorCurrent
        { get { return this.outputPageOperateDynamicDataMotorCurrent; } }
        public TranslationItem OutputPageOperateDynamicDataTemperaturePowerStage
        { get { return this.outputPageOperateDynamicDataTemperaturePowerStage; } }
        public TranslationItem OutputPageOperateDynamicDataI2tPowerStage
        { get { return this.outputPageOperateDynamicDataI2tPowerStage; } }
        public TranslationItem OutputPageOperateDynamicDataI2tMotor
        { get { return this.outputPageOperateDynamicDataI2tMotor; } }

        /// <summary>
        /// This item is the only one in its group. The property and its field are paired one to one
        /// by name, so renaming only one of them breaks that pairing, and any caller bound to the
        /// old property name no longer compiles.
        /// </summary>
        public TranslationItem OutputPageVelocityTorqueProfileModeOperation
        { get { return this.outputPageVelocityTorqueProfileModeOperation; } }

        /// <summary>
        /// PhaseSequenceLeft and PhaseSequenceRight read two separate fields. Nothing here chooses
        /// between them based on a value, so a caller that needs one or the other must read the
        /// right property itself.
        /// </summary>
        public TranslationItem PaintTraceCurvesTo
        { get { return this.paintTraceCurvesTo; } }
        public TranslationItem PhaseSequenceLeft
        { get { return this.phaseSequenceLeft; } }
        public TranslationItem PhaseSequenceRight
        { get { return this.phaseSequenceRight; } }


        /// <summary>
        /// PluginName is exposed in exactly the same way as every other item and gets no special
        /// handling in this code: it is read on demand and is not derived from other items or
        /// cached.
        /// </summary>
        public TranslationItem PluginName
        { get { return this.pluginName; } }

        /// <summary>
        /// The Position accessors include both plain and numbered variants. PositionValue,
        /// PositionValue0 and PositionValue1 are three distinct fields, so assigning one leaves the
        /// other two as they were.
        /// </summary>
        public TranslationItem PositionComment
        { get { return this.positionComment; } }
        public TranslationItem PositionDestination
        { get { return this.positionDestination; } }
        public TranslationItem PositionMode
        { get { return this.positionMode; } }
        public TranslationItem PositionNext
        { get { return this.positionNext; } }
        public TranslationItem PositionNumber
        { get { return this.positionNumber; } }
        public TranslationItem PositionProfile
        { get { return this.positionProfile; } }
        public TranslationItem PositionSequence
        { get { return this.positionSequence; } }
        public TranslationItem PositionValue
        { get { return this.positionValue; } }
        /// <summary>
        /// No indexer covers the 0 and 1 suffixes. Code that holds a numeric index must map 0 to
        /// PositionValue0 and 1 to PositionValue1 explicitly, and any other index has no matching
        /// property here.
        /// </summary>
        public TranslationItem PositionValue0
        { get { return this.positionValue0; } }
        public TranslationItem PositionValue1
        { get { return this.positionValue1; } }

        /// <summary>
        /// The PositionDialog items read their own fields even where their names overlap the
        /// Position items above, for example PositionDialogComment and PositionComment. Each field
        /// must therefore be assigned on its own for both items to be available.
        /// </summary>
        public TranslationItem PositionDialogComment
        { get { return this.positionDialogComment; } }
        public TranslationItem PositionDialogDestination
        { get { return this.positionDialogDestination; } }
        public TranslationItem PositionDialogHideProfile
        { get { return this.positionDialogHideProfile; } }
        public TranslationItem PositionDialogNext
        { get { return this.positionDialogNext; } }
        public TranslationItem PositionDialogPosition
        { get { return this.positionDialogPosition; } }
        public TranslationItem PositionDialogProfile
        { get { return this.positionDialogProfile; } }
        public TranslationItem PositionDialogProfileGroup
        { get { return this.positionDialogProfileGroup; } }
        /// <summary>
        /// The absolute, relative and unlimited range items are three independent members. A screen
        /// that shows one of them reads only that property, and nothing here ties them together as
        /// a set.
        /// </summary>
        public TranslationItem PositionDialogRangePositionAbsolute
        { get { return this.positionDialogRangePositionAbsolute; } }
        public TranslationItem PositionDialogRangePositionRelative
        { get { return this.positionDialogRangePositionRelative; } }
        public TranslationItem PositionDialogRangePositionUnlimited
        { get { return this.positionDialogRangePositionUnlimited; } }
        public TranslationItem PositionDialogSequence
        { get { return this.positionDialogSequence; } }
        public TranslationItem PositionDialogShowProfile
        { get { return this.positionDialogShowProfile; } }

        /// <summary>
        /// The three positioning modes, absolute and two relative variants, each have their own
        /// field. Nothing here orders or lists them, so any selection list of modes must be built
        /// by the caller from these three properties.
        /// </summary>
        public TranslationItem PositioningModeAbsolute
        { get { return this.positioningModeAbsolute; } }
        public TranslationItem PositioningModeRelativeActual
        { get { return this.positioningModeRelativeActual; } }
        public TranslationItem PositioningModeRelativeNominal
        { get { return this.positioningModeRelativeNominal; } }

        /// <summary>
        /// ProfileAcceleration, ProfileDeceleration, ProfileFinalVelocity and ProfileVelocity each
        /// come as a plain item plus 0 and 1 variants, which gives twelve properties over twelve
        /// separate fields.
        /// </summary>
        public TranslationItem ProfileAcceleration
        { get { return this.profileAcceleration; } }
        /// <summary>
        /// As with the position values, the numbered profile variants are chosen by naming the
        /// property, not by index. A caller holding index 1 for acceleration has to read
        /// ProfileAcceleration1 explicitly.
        /// </summary>
        public TranslationItem ProfileAcceleration0
        { get { return this.profileAcceleration0; } }
        public TranslationItem ProfileAcceleration1
        { get { return this.profileAcceleration1; } }
        public TranslationItem ProfileComment
        { get { return this.profileComment; } }
        public TranslationItem ProfileDeceleration
        { get { return this.profileDeceleration; } }
        public TranslationItem ProfileDeceleration0
        { get { return this.profileDeceleration0; } }
        public TranslationItem ProfileDeceleration1
        { get { return this.profileDeceleration1; } }
        public TranslationItem ProfileFinalVelocity
        { get { return this.profileFinalVelocity; } }
        public TranslationItem ProfileFinalVelocity0
        { get { return this.profileFinalVelocity0; } }
        public TranslationItem ProfileFinalVelocity1
        { get { return this.profileFinalVelocity1; } }
        /// <summary>
        /// ProfileJerkPercentage, ProfileNumber, ProfileStartDelay, ProfileStartDuringPositioning
        /// and ProfileTime, together with ProfileComment above, have no numbered variants. Code
        /// that expects a 0 or 1 form of these names finds no such member.
        /// </summary>
        public TranslationItem ProfileJerkPercentage
        { get { return this.profileJerkPercentage; } }
        public TranslationItem ProfileNumber
        { get { return this.profileNumber; } }
        public TranslationItem ProfileStartDelay
        { get { return this.profileStartDelay; } }
        public TranslationItem ProfileStartDuringPositioning
        { get { return this.profileStartDuringPositioning; } }
        public TranslationItem ProfileTime
        { get { return this.profileTime; } }
        public TranslationItem ProfileVelocity
        { get { return this.profileVelocity; } }
        public TranslationItem ProfileVelocity0
        { get { return this.profileVelocity0; } }
        public TranslationItem ProfileVelocity1
        { get { return this.profileVelocity1; } }

        /// <summary>
        /// The ProfileDialog items mirror several Profile items by name but read different fields.
        /// ProfileDialogJerk, for instance, sits beside ProfileJerkPercentage with different
        /// wording, and the two are not linked, so which text appears depends only on which
        /// property a caller reads.
        /// </summary>
        public TranslationItem ProfileDetailsTitle
        { get { return this.profileDetailsTitle; } }
        public TranslationItem ProfileDialogAcceleration
        { get { return this.profileDialogAcceleration; } }
        public TranslationItem ProfileDialogDeceleration
        { get { return this.profileDialogDeceleration; } }
        public TranslationItem ProfileDialogFinalVelocity
        { get { return this.profileDialogFinalVelocity; } }
        public TranslationItem ProfileDialogJerk
        { get { return this.profileDialogJerk; } }
        /// <summary>
        /// The Range items from RangeAcceleration to RangeVelocity form a run of six properties.
        /// RangeEndVelocity is a different member from ProfileDialogFinalVelocity, even though both
        /// names refer to a velocity at the end.
        /// </summary>
        public TranslationItem ProfileDialogRangeAcceleration
        { get { return this.profileDialogRangeAcceleration; } }
        public TranslationItem ProfileDialogRangeCourseProgramTime
        { get { return this.profileDialogRangeCourseProgramTime; } }
        public TranslationItem ProfileDialogRangeEndVelocity
        { get { return this.profileDialogRangeEndVelocity; } }
        public TranslationItem ProfileDialogRangeJerk
        { get { return this.profileDialogRangeJerk; } }
        public TranslationItem ProfileDialogRangeStartDelay
        { get { return this.profileDialogRangeStartDelay; } }
        public TranslationItem ProfileDialogRangeVelocity
        { get { return this.profileDialogRangeVelocity; } }
        /// <summary>
        /// The Reset group has only three items, for acceleration, jerk and velocity. No reset item
        /// for deceleration, start delay or time is exposed here.
        /// </summary>
        public TranslationItem ProfileDialogResetAcceleration
        { get { return this.profileDialogResetAcceleration; } }
        public TranslationItem ProfileDialogResetJerk
        { get { return this.profileDialogResetJerk; } }
        public TranslationItem ProfileDialogResetVelocity
        { get { return this.profileDialogResetVelocity; } }
        public TranslationItem ProfileDialogStartDelay
        { get { return this.profileDialogStartDelay; } }
        public TranslationItem ProfileDialogStartDuringPositioning
        { get { return this.profileDialogStartDuringPositioning; } }
        public TranslationItem ProfileDialogTime
        { get { return this.profileDialogTime; } }
        public TranslationItem ProfileDialogVelocity
        { get { return this.profileDialogVelocity; } }

        /// <summary>
        /// The ResetData group has twenty-one properties, each over its own field. Because they are
        /// independent, adding or removing one changes only that member and leaves the count and
        /// behavior of the others unchanged.
        /// </summary>
        public TranslationItem ResetDataControlInterface
        { get { return this.resetDataControlInterface; } }
        public TranslationItem ResetDataOperationModes
        { get { return this.resetDataOperationModes; } }
        public TranslationItem ResetDataSetpointSelection
        { get { return this.resetDataSetpointSelection; } }
        public TranslationItem ResetDataProfileForceTorqueMode
        { get { return this.resetDataProfileForceTorqueMode; } }
        public TranslationItem ResetDataProfileVelocityMode
        { get { return this.resetDataProfileVelocityMode; } }
        public TranslationItem ResetDataMotorData
        { get { return this.resetDataMotorData; } }
        public TranslationItem ResetDataAxisData
        { get { return this.resetDataAxisData; } }
        public TranslationItem ResetDataDefaults
        { get { return this.resetDataDefaults; } }
        public TranslationItem ResetDataProfileDefaults
        { get { return this.resetDataProfileDefaults; } }
        public TranslationItem ResetDataClosedLoopSettings
        { get { return this.resetDataClosedLoopSettings; } }
        public TranslationItem ResetDataSoftwareLimits
        { get { return this.resetDataSoftwareLimits; } }
        public TranslationItem ResetDataSynchronization
        { get { return this.resetDataSynchronization; } }
        public TranslationItem ResetDataEncoderEmulation
        { get { return this.resetDataEncoderEmulation; } }
        public TranslationItem ResetDataFieldBus
        { get { return this.resetDataFieldBus; } }
        public TranslationItem ResetDataIoDigitalMode
        { get { return this.resetDataIoDigitalMode; } }
        public TranslationItem ResetDataAnalogIo
        { get { return this.resetDataAnalogIo; } }
        public TranslationItem ResetDataLimits
        { get { return this.resetDataLimits; } }
        public TranslationItem ResetDataHoming
        { get { return this.resetDataHoming; } }
        public TranslationItem ResetDataDirectMode
        { get { return this.resetDataDirectMode; } }
        public TranslationItem ResetDataJogMode
        { get { return this.resetDataJogMode; } }
        public TranslationItem ResetDataAnalogOutputScaling
        { get { return this.resetDataAnalogOutputScaling; } }

        /// <summary>
        /// In declaration order, the Defaults items sit between the Safety items. Member order has
        /// no effect on how properties behave in C#, so regrouping these declarations is a purely
        /// textual change.
        /// </summary>
        public TranslationItem SafetyAcceleration
        { get { return this.safetyAcceleration; } }
        public TranslationItem SafetyDeceleration
        { get { return this.safetyDeceleration; } }
        public TranslationItem DefaultsAcceleration
        { get { return this.defaultsAcceleration; } }
        public TranslationItem DefaultsGroup
        { get { return this.defaultsGroup; } }
        public TranslationItem DefaultsJerk
        { get { return this.defaultsJerk; } }
        public TranslationItem DefaultsVelocity
        { get { return this.defaultsVelocity; } }
        /// <summary>
        /// SafetySwitchTypes and SafetyLimitSwitchType are separate members whose names differ only
        /// slightly, so a caller has to pick the exact name it needs.
        /// </summary>
        public TranslationItem SafetySwitchTypes
        { get { return this.safetySwitchTypes; } }
        public TranslationItem SafetyLimitSwitchType
        { get { return this.safetyLimitSwitchType; } }
        public TranslationItem SafetyGeneralGroup
        { get { return this.safetyGeneralGroup; } }
        public TranslationItem SafetyLimitSwitch
        { get { return this.safetyLimitSwitch; } }
        public TranslationItem SafetyMaxStopDelay
        { get { return this.safetyMaxStopDelay; } }
        public TranslationItem SafetyQuickStopGroup
        { get { return this.safetyQuickStopGroup; } }
        public TranslationItem SafetySpeed
        { get { return this.safetySpeed; } }
        public TranslationItem SafetyStopInputSignal
        { get { return this.safetyStopInputSignal; } }

        /// <summary>
        /// The baud-rate item is the only serial-communication member in this class body.
        /// </summary>
        public TranslationItem SerialCommunicationSettingsBaudrate
        { get { return this.serialCommunicationSettingsBaudrate; } }

        /// <summary>
        /// The four setpoint-function items, for analog input, CANopen, inactive and serial, are
        /// independent. Nothing here maps a setpoint value to one of them, so any such mapping must
        /// be done by the caller.
        /// </summary>
        public TranslationItem SetpointFunctionAnalogIn
        { get { return this.setpointFunctionAnalogIn; } }
        public TranslationItem SetpointFunctionCanOpen
        { get { return this.setpointFunctionCanOpen; } }
        public TranslationItem SetpointFunctionInactive
        { get { return this.setpointFunctionInactive; } }
        public TranslationItem SetpointFunctionSerial
        { get { return this.setpointFunctionSerial; } }

        /// <summary>
        /// Simulate is exposed like every other item: a getter-only property with no condition and
        /// no fallback.
        /// </summary>
        public TranslationItem Simulate
        { get { return this.simulate; } }

        /// <summary>
        /// These three start-during-positioning items, Delay, Ignore and Interrupt, each read their
        /// own field. They are distinct from ProfileStartDuringPositioning and
        /// ProfileDialogStartDuringPositioning, which are separate members with separate fields.
        /// </summary>
        public TranslationItem StartDuringPositioningDelay
        { get { return this.startDuringPositioningDelay; } }
        public TranslationItem StartDuringPositioningIgnore
        { get { return this.startDuringPositioningIgnore; } }
        public TranslationItem StartDuringPositioningInterrupt
        { get { return this.startDuringPositioningInterrupt; } }

        /// <summary>
        /// SyncDialogPositionNr and SyncDialogProfileNr end in Nr rather than Number, unlike
        /// PositionNumber and ProfileNumber. Callers must use these names exactly as written.
        /// </summary>
        public TranslationItem SyncDialogPositionNr
        { get { return this.syncDialogPositionNr; } }
        public TranslationItem SyncDialogProfileNr
        { get { return this.syncDialogProfileNr; } }

        /// <summary>
        /// These members use the spelling Synchronisation, while ResetDataSynchronization uses
        /// Synchronization. C# member names are matched exactly, so a reference with the other
        /// spelling does not bind.
        /// </summary>
        public TranslationItem SynchronisationSignalFormAB
        { get { return this.synchronisationSignalFormAB; } }
        public TranslationItem SynchronisationSignalFormClockDirection
        { get { return this.synchronisationSignalFormClockDirection; } }
        public TranslationItem SynchronisationSignalFormClockwiseCounterclockwise
        { get { return this.synchronisationSignalFormClockwiseCounterclockwise; } }

        /// <summary>
        /// The six Teach items, including TeachNone, are independent fields. Nothing here treats
        /// TeachNone as a default or returns it in place of another item.
        /// </summary>
        public TranslationItem TeachAxisZeroPoint
        { get { return this.teachAxisZeroPoint; } }
        public TranslationItem TeachNone
        { get { return this.teachNone; } }
        public TranslationItem TeachPositionTable
        { get { return this.teachPositionTable; } }
        public TranslationItem TeachProjectZeroPoint
        { get { return this.teachProjectZeroPoint; } }
        public TranslationItem TeachSoftwareLimitNegative
        { get { return this.teachSoftwareLimitNegative; } }
        public TranslationItem TeachSoftwareLimitPositive
        { get { return this.teachSoftwareLimitPositive; } }

        /// <summary>
        /// The thirteen TraceConfiguration items number their channels 1 and 2, whereas most
        /// numbered items elsewhere in this class use 0 and 1. Code that maps a zero-based channel
        /// index to these properties must add one.
        /// </summary>
        public TranslationItem TraceConfigurationChannel1
        { get { return this.traceConfigurationChannel1; } }
        public TranslationItem TraceConfigurationChannel2
        { get { return this.traceConfigurationChannel2; } }
        public TranslationItem TraceConfigurationControl
        { get { return this.traceConfigurationControl; } }
        public TranslationItem TraceConfigurationDelay
        { get { return this.traceConfigurationDelay; } }
        public TranslationItem TraceConfigurationDigitalData
        { get { return this.traceConfigurationDigitalData; } }
        public TranslationItem TraceConfigurationDisplayMode
        { get { return this.traceConfigurationDisplayMode; } }
        public TranslationItem TraceConfigurationEdge
        { get { return this.traceConfigurationEdge; } }
        public TranslationItem TraceConfigurationNumericData
        { get { return this.traceConfigurationNumericData; } }
        public TranslationItem TraceConfigurationSampleTime
        { get { return this.traceConfigurationSampleTime; } }
        public TranslationItem TraceConfigurationThreshold
        { get { return this.traceConfigurationThreshold; } }
        public TranslationItem TraceConfigurationTimeBase
        { get { return this.traceConfigurationTimeBase; } }
        public TranslationItem TraceConfigurationTrigger
        { get { return this.traceConfigurationTrigger; } }
        public TranslationItem TraceConfigurationTriggerMode
        { get { return this.traceConfigurationTriggerMode; } }

        /// <summary>
        /// The overlay and replace override modes are two separate items with no link between them.
        /// Choosing which one to show is left to the caller.
        /// </summary>
        public TranslationItem TraceOverrideModeOverlay
        { get { return this.traceOverrideModeOverlay; } }
        public TranslationItem TraceOverrideModeReplace
        { get { return this.traceOverrideModeReplace; } }

        /// <summary>
        /// The TraceSignal group has twenty-seven properties, and TraceSignalInactive is one of
        /// them. Callers that list trace signals from these members therefore include the inactive
        /// item unless they leave it out explicitly.
        /// </summary>
        public TranslationItem TraceSignalActiveCurrentActualValue
        { get { return this.traceSignalActiveCurrentActualValue; } }
        public TranslationItem TraceSignalActiveCurrentSetpoint
        { get { return this.traceSignalActiveCurrentSetpoint; } }
        public TranslationItem TraceSignalControllerEnable
        { get { return this.traceSignalControllerEnable; } }
        public TranslationItem TraceSignalCustomObject
        { get { return this.traceSignalCustomObject; } }
        public TranslationItem TraceSignalDCBusVoltage
        { get { return this.traceSignalDCBusVoltage; } }
        /// <summary>
        /// The two limit-switch signals end in 0 and 1, while the trace channels above end in 1 and
        /// 2. Each suffix must be read as written rather than derived from a shared index.
        /// </summary>
        public TranslationItem TraceSignalDigitalInLimitSwitch0
        { get { return this.traceSignalDigitalInLimitSwitch0; } }
        public TranslationItem TraceSignalDigitalInLimitSwitch1
        { get { return this.traceSignalDigitalInLimitSwitch1; } }
        public TranslationItem TraceSignalErrorOfAnyKind
        { get { return this.traceSignalErrorOfAnyKind; } }
        public TranslationItem TraceSignalFollowingError
        { get { return this.traceSignalFollowingError; } }
        public TranslationItem TraceSignalFollowingErrorMessage
        { get { return this.traceSignalFollowingErrorMessage; } }
        public TranslationItem TraceSignalForce
        { get { return this.traceSignalForce; } }
        public TranslationItem TraceSignalHomingRunActive
        { get { return this.traceSignalHomingRunActive; } }
        public TranslationItem TraceSignalInactive
        { get { return this.traceSignalInactive; } }
        public TranslationItem TraceSignalMotorCurrentActualValue
        { get { return this.traceSignalMotorCurrentActualValue; } }
        public TranslationItem TraceSignalMotorCurrentSetpoint
        { get { return this.traceSignalMotorCurrentSetpoint; } }
        public TranslationItem TraceSignalOutputStageActive
        { get { return this.traceSignalOutputStageActive; } }
        public TranslationItem TraceSignalPhaseCurrent
        { get { return this.traceSignalPhaseCurrent; } }
        public TranslationItem TraceSignalPositionActualValue
        { get { return this.traceSignalPositionActualValue; } }
        public TranslationItem TraceSignalPositioningStarted
        { get { return this.traceSignalPositioningStarted; } }
        public TranslationItem TraceSignalPositionSetpoint
        { get { return this.traceSignalPositionSetpoint; } }
        public TranslationItem TraceSignalReactiveCurrentActualValue
        { get { return this.traceSignalReactiveCurrentActualValue; } }
        public TranslationItem TraceSignalReactiveCurrentSetpoint
        { get { return this.traceSignalReactiveCurrentSetpoint; } }
        public TranslationItem TraceSignalRevolutionFiltered
        { get { return this.traceSignalRevolutionFiltered; } }
        public TranslationItem TraceSignalRevolutionRaw
        { get { return this.traceSignalRevolutionRaw; } }
        public TranslationItem TraceSignalRevolutionSetpoint
        { get { return this.traceSignalRevolutionSetpoint; } }
        public TranslationItem TraceSignalRotorPosition
        { get { return this.traceSignalRotorPosition; } }
        public TranslationItem TraceSignalTargetReached
        { get { return this.traceSignalTargetReached; } }

        /// <summary>
        /// The actual-page and new-page trace targets are two distinct items. Nothing here picks
        /// one by default.
        /// </summary>
        public TranslationItem TraceTargetActualPage
        { get { return this.traceTargetActualPage; } }
        public TranslationItem TraceTargetNewPage
        { get { return this.traceTargetNewPage; } }

        /// <summary>
        /// The trigger-edge items are named Rising and Trailing, and both must be referenced by
        /// these exact names.
        /// </summary>
        public TranslationItem TraceTriggerEdgeRising
        { get { return this.traceTriggerEdgeRising; } }
        public TranslationItem TraceTriggerEdgeTrailing
        { get { return this.traceTriggerEdgeTrailing; } }
        /// <summary>
        /// TraceTriggerModeNormal and TraceTriggerModeSingle are separate from TriggerModeNormal
        /// and TriggerModeSingle further down. They read different fields, so assigning one pair
        /// does not affect the other.
        /// </summary>
        public TranslationItem TraceTriggerModeNormal
        { get { return this.traceTriggerModeNormal; } }
        public TranslationItem TraceTriggerModeSingle
        { get { return this.traceTriggerModeSingle; } }

        /// <summary>
        /// The trace view title and trace device name are single, unnumbered items.
        /// </summary>
        public TranslationItem TraceViewTitle
        { get { return this.traceViewTitle; } }

        public TranslationItem TraceDeviceName
        { get { return this.traceDeviceName; } }


        /// <summary>
        /// This is the only toolbar item here, and it is exposed in the same getter-only way as
        /// every other item.
        /// </summary>
        public TranslationItem ToolbarActualDriveUnitToolTip
        { get { return this.toolbarActualDriveUnitToolTip; } }

        /// <summary>
        /// The twenty TreeView items include TreeViewDriveUnit0 and TreeViewDriveUnit1 as two fixed
        /// members. A tree that needs an item per drive unit must choose between these two by
        /// index, and there is no member for a third unit.
        /// </summary>
        public TranslationItem TreeViewApplicationData
        { get { return this.treeViewApplicationData; } }
        public TranslationItem TreeViewAxis
        { get { return this.treeViewAxis; } }
        public TranslationItem TreeViewLimits
        { get { return this.treeViewLimits; } }
        public TranslationItem TreeViewClosedLoop
        { get { return this.treeViewClosedLoop; } }
        public TranslationItem TreeViewConfiguration
        { get { return this.treeViewConfiguration; } }
        public TranslationItem TreeViewController
        { get { return this.treeViewController; } }
        public TranslationItem TreeViewMotorController
        { get { return this.treeViewMotorController; } }
        public TranslationItem TreeViewDriveUnit0
        { get { return this.treeViewDriveUnit0; } }
        public TranslationItem TreeViewDriveUnit1
        { get { return this.treeViewDriveUnit1; } }
        public TranslationItem TreeViewDirectMode
        { get { return this.treeViewDirectMode; } }
        public TranslationItem TreeViewHoming
        { get { return this.treeViewHoming; } }
        public TranslationItem TreeViewInterface
        { get { return this.treeViewInterface; } }
        public TranslationItem TreeViewJogMode
        { get { return this.treeViewJogMode; } }
        public TranslationItem TreeViewMeasurements
        { get { return this.treeViewMeasurements; } }
        public TranslationItem TreeViewMessages
        { get { return this.treeViewMessages; } }
        public TranslationItem TreeViewMotor
        { get { return this.treeViewMotor; } }
        public TranslationItem TreeViewPositionSetPanel
        { get { return this.treeViewPositionSetPanel; } }
        public TranslationItem TreeViewPositionTable
        { get { return this.treeViewPositionTable; } }
        public TranslationItem TreeViewTrace
        { get { return this.treeViewTrace; } }
        public TranslationItem TreeViewTraceConfiguration
        { get { return this.treeViewTraceConfiguration; } }

        /// <summary>
        /// These unprefixed trigger modes duplicate the names of the Trace trigger modes without
        /// the Trace prefix. They are still distinct members with their own fields.
        /// </summary>
        public TranslationItem TriggerModeNormal
        { get { return this.triggerModeNormal; } }
        public TranslationItem TriggerModeSingle
        { get { return this.triggerModeSingle; } }
        
        /// <summary>
        /// The next and previous profile-entry tooltips are a separate pair. Neither is derived
        /// from the other.
        /// </summary>
        public TranslationItem TooltipNextProfileEntry
        { get { return this.tooltipNextProfileEntry; } }
        public TranslationItem TooltipPreviousProfileEntry
        { get { return this.tooltipPreviousProfileEntry; } }

        /// <summary>
        /// The four error-message reaction items, Ignore, ShowWarning, StopControlled and
        /// StopImmediate, are independent. No ordering or severity ranking among them is encoded
        /// here.
        /// </summary>
        public TranslationItem TypeErrorMessageReactionIgnore
        { get { return this.typeErrorMessageReactionIgnore; } }
        public TranslationItem TypeErrorMessageReactionShowWarning
        { get { return this.typeErrorMessageReactionShowWarning; } }
        public TranslationItem TypeErrorMessageReactionStopControlled
        { get { return this.typeErrorMessageReactionStopControlled; } }
        public TranslationItem TypeErrorMessageReactionStopImmediate
        { get { return this.typeErrorMessageReactionStopImmediate; } }

        /// <summary>
        /// Only the degree and inch acceleration unit items appear in this class body, each as a
        /// getter-only wrapper over its own field.
        /// </summary>
        public TranslationItem UnitAccelerationDegree
        { get { return this.unitAccelerationDegree; } }
        public TranslationItem UnitAccelerationInch
        { get { return this.unitAccelerationInch; } }
    }
}
