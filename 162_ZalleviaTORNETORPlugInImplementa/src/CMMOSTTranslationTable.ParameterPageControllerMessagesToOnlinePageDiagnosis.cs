/*
 * Exposes the translation items of CMMOSTTranslationTable, a DrivesTranslationTable, through
 * read-only properties, one property per TranslationItem. Every getter returns its backing field
 * directly, with no lookup, lazy creation, null check or side effect, so a caller gets whatever
 * the field holds at that moment, null included. The properties are grouped into #region blocks
 * for the parameter page (messages, closed loop, error management, trace) and the online page
 * (LEDs, manual move, operate, homing, FhppMonitor, optimize, digital I/O, diagnosis). Regions
 * only group source text and change nothing at run time. No getter depends on another, so they can
 * be read in any order.
 */
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK.Translation;
using Zallevia.Common;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    public partial class CMMOSTTranslationTable : DrivesTranslationTable
    {
        #region ParameterPage messages

        /// <summary>
        /// Force and ForceDelta return two distinct fields whose names differ only by the Delta
        /// suffix, so an edit meant for one must be checked against the other.
        /// </summary>
        public TranslationItem ParameterPageControllerMessagesMessageWindowForce
        {
            get { return this.parameterPageControllerMessagesMessageWindowForce; }
        }
        public TranslationItem ParameterPageControllerMessagesMessageWindowForceDelta
        {
            get { return this.parameterPageControllerMessagesMessageWindowForceDelta; }
        }
        /// <summary>
        /// As everywhere in this class, the field read by each getter has the property's name with
        /// a lower-case first letter. Keeping that match when adding an entry lets each pairing be
        /// checked by eye.
        /// </summary>
        public TranslationItem ParameterPageControllerMessagesMessageAxisInMotion
        {
            get { return this.parameterPageControllerMessagesMessageAxisInMotion; }
        }
        public TranslationItem ParameterPageControllerMessagesMessageVelocity
        {
            get { return this.parameterPageControllerMessagesMessageVelocity; }
        }

        #endregion

        #region ParameterPage.ClosedLoop

        #region General

        /// <summary>
        /// ParameterPageClosedLoop heads the closed loop block. The entries below extend its name
        /// with a control area (current, velocity, position) or with a setting such as gain, time
        /// constant or inertia ratio.
        /// </summary>
        public TranslationItem ParameterPageClosedLoop
        {
            get { return this.parameterPageClosedLoop; }
        }

        /// <summary>
        /// Gain and TimeConstant are single entries here, not one per control loop. The Optimize
        /// region further down differs: it has a separate gain and time constant for current
        /// control and for velocity control.
        /// </summary>
        public TranslationItem ParameterPageClosedLoopGain
        {
            get { return this.parameterPageClosedLoopGain; }
        }
        public TranslationItem ParameterPageClosedLoopTimeConstant
        {
            get { return this.parameterPageClosedLoopTimeConstant; }
        }
        public TranslationItem ParameterPageClosedLoopCurrentControl
        {
            get { return this.parameterPageClosedLoopCurrentControl; }
        }

        public TranslationItem ParameterPageClosedLoopVelocityControl
        {
            get { return this.parameterPageClosedLoopVelocityControl; }
        }
        /// <summary>
        /// ActualVelocityFilter has a namesake in the Optimize region,
        /// OnlinePageOptimizeVelocityControlActualVelocityFilter. The two read separate fields, so
        /// changing one item leaves the other as it was.
        /// </summary>
        public TranslationItem ParameterPageClosedLoopActualVelocityFilter
        {
            get { return this.parameterPageClosedLoopActualVelocityFilter; }
        }

        public TranslationItem ParameterPageClosedLoopPositionControl
        {
            get { return this.parameterPageClosedLoopPositionControl; }
        }

        public TranslationItem ParameterPageClosedLoopApplicationData
        {
            get { return this.parameterPageClosedLoopApplicationData; }
        }

        /// <summary>
        /// CorrectionVelocity matches OnlinePageOptimizePositionControlMaxCorrectionVelocity below
        /// by name only. That one carries a Max prefix and a field of its own.
        /// </summary>
        public TranslationItem ParameterPageClosedLoopCorrectionVelocity
        {
            get { return this.parameterPageClosedLoopCorrectionVelocity; }
        }

        public TranslationItem ParameterPageClosedLoopInertiaRatio
        {
            get { return this.parameterPageClosedLoopInertiaRatio; }
        }

        /// <summary>
        /// The doubled ClosedLoop comes from appending ClosedLoopCalculation to the
        /// ParameterPageClosedLoop prefix. The field name repeats it the same way, so renaming only
        /// one side breaks this getter at compile time.
        /// </summary>
        public TranslationItem ParameterPageClosedLoopClosedLoopCalculation
        {
            get { return this.parameterPageClosedLoopClosedLoopCalculation; }
        }

        #endregion

        #region ClosedLoop.Calculation

        /// <summary>
        /// Soft, Medium and Hard form a three-item series in the calculation region. A further
        /// level needs its own field and getter written in the same pattern.
        /// </summary>
        public TranslationItem ParameterPageClosedLoopSoft
        {
            get { return this.parameterPageClosedLoopSoft; }
        }
        public TranslationItem ParameterPageClosedLoopMedium
        {
            get { return this.parameterPageClosedLoopMedium; }
        }
        public TranslationItem ParameterPageClosedLoopHard
        {
            get { return this.parameterPageClosedLoopHard; }
        }
        /// <summary>
        /// Calculate and ToolTipCalculate are separate items, so a label and its tooltip text can
        /// be translated independently. Warning sits between them only in source order.
        /// </summary>
        public TranslationItem ParameterPageClosedLoopCalculate
        {
            get { return this.parameterPageClosedLoopCalculate; }
        }
        public TranslationItem ParameterPageClosedLoopWarning
        {
            get { return this.parameterPageClosedLoopWarning; }
        }
        public TranslationItem ParameterPageClosedLoopToolTipCalculate
        {
            get { return this.parameterPageClosedLoopToolTipCalculate; }
        }

        #endregion

        #region ClosedLoop.Calculation.Error-FalseParamterization

        /// <summary>
        /// The error region holds five title/message pairs: Error, Invalid, InvalidValues,
        /// NotPossible and MissingClutchMessage. Each message getter has a matching Title getter,
        /// so adding a case means adding both to keep the pairing complete.
        /// </summary>
        public TranslationItem ParameterPageClosedLoopSimulationErrorTitle
        {
            get { return this.parameterPageClosedLoopSimulationErrorTitle; }
        }
        public TranslationItem ParameterPageClosedLoopSimulationError
        {
            get { return this.parameterPageClosedLoopSimulationError; }
        }
        /// <summary>
        /// Invalid and InvalidValues share a prefix but are distinct pairs reading distinct fields.
        /// A text search for the shorter name also hits the longer one.
        /// </summary>
        public TranslationItem ParameterPageClosedLoopSimulationInvalidTitle
        {
            get { return this.parameterPageClosedLoopSimulationInvalidTitle; }
        }
        public TranslationItem ParameterPageClosedLoopSimulationInvalid
        {
            get { return this.parameterPageClosedLoopSimulationInvalid; }
        }
        public TranslationItem ParameterPageClosedLoopSimulationInvalidValuesTitle
        {
            get { return this.parameterPageClosedLoopSimulationInvalidValuesTitle; }
        }
        public TranslationItem ParameterPageClosedLoopSimulationInvalidValues
        {
            get { return this.parameterPageClosedLoopSimulationInvalidValues; }
        }
        public TranslationItem ParameterPageClosedLoopSimulationNotPossibleTitle
        {
            get { return this.parameterPageClosedLoopSimulationNotPossibleTitle; }
        }
        public TranslationItem ParameterPageClosedLoopSimulationNotPossible
        {
            get { return this.parameterPageClosedLoopSimulationNotPossible; }
        }
        /// <summary>
        /// Unlike the other four pairs, this pair keeps the word Message in both the title name and
        /// the body name.
        /// </summary>
        public TranslationItem ParameterPageClosedLoopSimulationMissingClutchMessageTitle
        {
            get { return this.parameterPageClosedLoopSimulationMissingClutchMessageTitle; }
        }
        public TranslationItem ParameterPageClosedLoopSimulationMissingClutchMessage
        {
            get { return this.parameterPageClosedLoopSimulationMissingClutchMessage; }
        }

        #endregion

        #endregion

        #region ParameterPage.ErrorManagement

        /// <summary>
        /// ParameterPageErrorManagement heads the error management block. Sorting and DefaultValues
        /// follow it, then the TableHeader entries and finally the two-state value items.
        /// </summary>
        public TranslationItem ParameterPageErrorManagement
        {
            get { return this.parameterPageErrorManagement; }
        }

        public TranslationItem ParameterPageErrorManagementSorting
        {
            get { return this.parameterPageErrorManagementSorting; }
        }

        public TranslationItem ParameterPageErrorManagementDefaultValues
        {
            get { return this.parameterPageErrorManagementDefaultValues; }
        }

        /// <summary>
        /// The TableHeader entries are told apart only by their suffix: Number, ErrorText, Error,
        /// Warning, Ignore, ErrorWarningIgnore, ReactionOnError, OutputStageOn and DiagnosisSave.
        /// </summary>
        public TranslationItem ParameterPageErrorManagementTableHeaderNumber
        {
            get { return this.parameterPageErrorManagementTableHeaderNumber; }

        }

        public TranslationItem ParameterPageErrorManagementTableHeaderErrorText
        {
            get { return this.parameterPageErrorManagementTableHeaderErrorText; }

        }

        public TranslationItem ParameterPageErrorManagementTableHeaderError
        {
            get { return this.parameterPageErrorManagementTableHeaderError; }

        }

        /// <summary>
        /// Error, Warning and Ignore each have a header of their own, and the combined
        /// ErrorWarningIgnore header below has one too. These are four separate items, not one
        /// built from the other three.
        /// </summary>
        public TranslationItem ParameterPageErrorManagementTableHeaderWarning
        {
            get { return this.parameterPageErrorManagementTableHeaderWarning; }

        }

        public TranslationItem ParameterPageErrorManagementTableHeaderIgnore
        {
            get { return this.parameterPageErrorManagementTableHeaderIgnore; }
        }
        public TranslationItem ParameterPageErrorManagementTableHeaderErrorWarningIgnore
        {
            get { return this.parameterPageErrorManagementTableHeaderErrorWarningIgnore; }
        }
        public TranslationItem ParameterPageErrorManagementTableHeaderReactionOnError
        {
            get { return this.parameterPageErrorManagementTableHeaderReactionOnError; }
        }
        /// <summary>
        /// TableHeaderOutputStageOn is a header item distinct from
        /// ParameterPageErrorManagementOutputStageOn below. The two names differ only by the
        /// TableHeader part, and each reads its own field.
        /// </summary>
        public TranslationItem ParameterPageErrorManagementTableHeaderOutputStageOn
        {
            get { return this.parameterPageErrorManagementTableHeaderOutputStageOn; }
        }

        public TranslationItem ParameterPageErrorManagementTableHeaderDiagnosisSave
        {
            get { return this.parameterPageErrorManagementTableHeaderDiagnosisSave; }
        }

        /// <summary>
        /// OutputStageOff/OutputStageOn and DiagnosisSaveActive/DiagnosisSaveInactive are two-state
        /// pairs with one item per state. Each state reads a field of its own.
        /// </summary>
        public TranslationItem ParameterPageErrorManagementOutputStageOff
        {
            get { return this.parameterPageErrorManagementOutputStageOff; }
        }

        public TranslationItem ParameterPageErrorManagementOutputStageOn
        {
            get { return this.parameterPageErrorManagementOutputStageOn; }
        }

        public TranslationItem ParameterPageErrorManagementDiagnosisSaveActive
        {
            get { return this.parameterPageErrorManagementDiagnosisSaveActive; }
        }

        public TranslationItem ParameterPageErrorManagementDiagnosisSaveInactive
        {
            get { return this.parameterPageErrorManagementDiagnosisSaveInactive; }
        }


        #endregion

        #region ParameterPage Trace

        /// <summary>
        /// ParameterPageTrace and ParameterPageTraceConfiguration head the trace block. The
        /// remaining entries extend TraceConfiguration with Type, Data, four trace channels, trace
        /// settings, trigger items and display mode items.
        /// </summary>
        public TranslationItem ParameterPageTrace
        {
            get { return this.parameterPageTrace; }
        }

        public TranslationItem ParameterPageTraceConfiguration
        {
            get { return this.parameterPageTraceConfiguration; }
        }

        public TranslationItem ParameterPageTraceConfigurationType
        {
            get { return this.parameterPageTraceConfigurationType; }
        }

        public TranslationItem ParameterPageTraceConfigurationData
        {
            get { return this.parameterPageTraceConfigurationData; }
        }

        /// <summary>
        /// TraceChannel1 to TraceChannel4 are four separate getters numbered from 1. A fifth
        /// channel label needs its own field and getter.
        /// </summary>
        public TranslationItem ParameterPageTraceConfigurationTraceChannel1
        {
            get { return this.parameterPageTraceConfigurationTraceChannel1; }
        }
        public TranslationItem ParameterPageTraceConfigurationTraceChannel2
        {
            get { return this.parameterPageTraceConfigurationTraceChannel2; }
        }
        public TranslationItem ParameterPageTraceConfigurationTraceChannel3
        {
            get { return this.parameterPageTraceConfigurationTraceChannel3; }
        }
        public TranslationItem ParameterPageTraceConfigurationTraceChannel4
        {
            get { return this.parameterPageTraceConfigurationTraceChannel4; }
        }

        /// <summary>
        /// TraceSettings is the heading for Resolution, Duration and Delay, whose names extend it.
        /// </summary>
        public TranslationItem ParameterPageTraceConfigurationTraceSettings
        {
            get { return this.parameterPageTraceConfigurationTraceSettings; }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceSettingsResolution
        {
            get { return this.parameterPageTraceConfigurationTraceSettingsResolution; }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceSettingsDuration
        {
            get { return this.parameterPageTraceConfigurationTraceSettingsDuration; }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceSettingsDelay
        {
            get { return this.parameterPageTraceConfigurationTraceSettingsDelay; }
        }

        /// <summary>
        /// Trigger is the heading for Threshold, Edge and Mode. TriggerMode and DisplayMode both
        /// end in Mode but belong to different parents in the name chain.
        /// </summary>
        public TranslationItem ParameterPageTraceConfigurationTrigger
        {
            get { return this.parameterPageTraceConfigurationTrigger; }
        }

        public TranslationItem ParameterPageTraceConfigurationTriggerThreshold
        {
            get { return this.parameterPageTraceConfigurationTriggerThreshold; }
        }

        public TranslationItem ParameterPageTraceConfigurationTriggerEdge
        {
            get { return this.parameterPageTraceConfigurationTriggerEdge; }
        }

        public TranslationItem ParameterPageTraceConfigurationTriggerMode
        {
            get { return this.parameterPageTraceConfigurationTriggerMode; }
        }

        public TranslationItem ParameterPageTraceConfigurationDisplayMode
        {
            get { return this.parameterPageTraceConfigurationDisplayMode; }
        }
        /// <summary>
        /// The display mode items cover three choices: NewPage, SameViewReplace and
        /// SameViewOverlay. The last two share the SameView part of their names.
        /// </summary>
        public TranslationItem ParameterPageTraceConfigurationDisplayModeNewPage
        {
            get { return this.parameterPageTraceConfigurationDisplayModeNewPage; }
        }
        public TranslationItem ParameterPageTraceConfigurationDisplayModeSameViewReplace
        {
            get { return this.parameterPageTraceConfigurationDisplayModeSameViewReplace; }
        }
        public TranslationItem ParameterPageTraceConfigurationDisplayModeSameViewOverlay
        {
            get { return this.parameterPageTraceConfigurationDisplayModeSameViewOverlay; }
        }

        #endregion

        #region OnlinePage

        #region LEDs

        /// <summary>
        /// The LEDs region has five entries: OperationEnabled, Stop, Sto, Ready and MotionComplete.
        /// OnlinePageStopLED and OnlinePageStoLED differ by one letter and read different fields.
        /// </summary>
        public TranslationItem OnlinePageOperationEnabledLED
        {
            get { return this.onlinePageOperationEnabledLED; }
        }

        public TranslationItem OnlinePageStopLED
        {
            get { return this.onlinePageStopLED; }
        }

        public TranslationItem OnlinePageStoLED
        {
            get { return this.onlinePageStoLED; }
        }

        public TranslationItem OnlinePageReadyLED
        {
            get { return this.onlinePageReadyLED; }
        }

        public TranslationItem OnlinePageMotionCompleteLED
        {
            get { return this.onlinePageMotionCompleteLED; }
        }

        #endregion

        #region ManualMove

        /// <summary>
        /// This ManualMove region holds RecordTypeItem and ControlMethodItem. OnlinePageManualMove
        /// itself sits in a second region of the same name further down, which C# allows because
        /// #region names need not be unique.
        /// </summary>
        public TranslationItem OnlinePageRecordTypeItem
        {
            get { return this.onlinePageRecordTypeItem; }
        }

        public TranslationItem OnlinePageControlMethodItem
        {
            get { return this.onlinePageControlMethodItem; }
        }

        #endregion

        #region Operate

        /// <summary>
        /// OnlinePageOperate heads the operate block. The DynamicData entries come first, then the
        /// AdditionalStates entries.
        /// </summary>
        public TranslationItem OnlinePageOperate
        {
            get { return this.onlinePageOperate; }
        }

        #region Operate.DynamicData

        public TranslationItem OnlinePageOperateDynamicData
        {
            get { return this.onlinePageOperateDynamicData; }
        }
        /// <summary>
        /// RecordNumber and RecordNumberTemp are two items with separate fields. Temp is only part
        /// of the name and has no effect in this getter.
        /// </summary>
        public TranslationItem OnlinePageOperateDynamicDataRecordNumber
        {
            get { return this.onlinePageOperateDynamicDataRecordNumber; }
        }
        public TranslationItem OnlinePageOperateDynamicDataRecordNumberTemp
        {
            get { return this.onlinePageOperateDynamicDataRecordNumberTemp; }
        }

        /// <summary>
        /// Position, velocity, acceleration and force each come as a Target/Actual pair. The target
        /// item is listed first, except for acceleration, where the actual item comes first.
        /// </summary>
        public TranslationItem OnlinePageOperateDynamicDataTargetPosition
        {
            get { return this.onlinePageOperateDynamicDataTargetPosition; }
        }

        public TranslationItem OnlinePageOperateDynamicDataActualPosition
        {
            get { return this.onlinePageOperateDynamicDataActualPosition; }
        }

        public TranslationItem OnlinePageOperateDynamicDataTargetVelocity
        {
            get { return this.onlinePageOperateDynamicDataTargetVelocity; }
        }

        public TranslationItem OnlinePageOperateDynamicDataActualVelocity
        {
            get { return this.onlinePageOperateDynamicDataActualVelocity; }
        }

        public TranslationItem OnlinePageOperateDynamicDataActualAcceleration
        {
            get { return this.onlinePageOperateDynamicDataActualAcceleration; }
        }

        public TranslationItem OnlinePageOperateDynamicDataTargetAcceleration
        {
            get { return this.onlinePageOperateDynamicDataTargetAcceleration; }
        }

        public TranslationItem OnlinePageOperateDynamicDataTargetForce
        {
            get { return this.onlinePageOperateDynamicDataTargetForce; }
        }

        public TranslationItem OnlinePageOperateDynamicDataActualForce
        {
            get { return this.onlinePageOperateDynamicDataActualForce; }
        }

        /// <summary>
        /// ContouringError, MotorCurrent, PowerStageTemperature, IntermediateCircuitVoltage,
        /// LogicVoltage and I2TLevel have no Target/Actual counterpart; each is a single item.
        /// </summary>
        public TranslationItem OnlinePageOperateDynamicDataContouringError
        {
            get { return this.onlinePageOperateDynamicDataContouringError; }
        }

        public TranslationItem OnlinePageOperateDynamicDataMotorCurrent
        {
            get { return this.onlinePageOperateDynamicDataMotorCurrent; }
        }

        public TranslationItem OnlinePageOperateDynamicDataPowerStageTemperature
        {
            get { return this.onlinePageOperateDynamicDataPowerStageTemperature; }
        }

        public TranslationItem OnlinePageOperateDynamicDataIntermediateCircuitVoltage
        {
            get { return this.onlinePageOperateDynamicDataIntermediateCircuitVoltage; }
        }

        public TranslationItem OnlinePageOperateDynamicDataLogicVoltage
        {
            get { return this.onlinePageOperateDynamicDataLogicVoltage; }
        }

        public TranslationItem OnlinePageOperateDynamicDataI2TLevel
        {
            get { return this.onlinePageOperateDynamicDataI2TLevel; }
        }

        #endregion

        /// <summary>
        /// AdditionalStates heads four state entries: HomingValid, the positive and negative limit
        /// switches, and HomingSwitch.
        /// </summary>
        public TranslationItem OnlinePageOperateAdditionalStates
        {
            get { return this.onlinePageOperateAdditionalStates; }
        }

        public TranslationItem OnlinePageOperateAdditionalStatesHomingValid
        {
            get { return this.onlinePageOperateAdditionalStatesHomingValid; }
        }

        public TranslationItem OnlinePageOperateAdditionalStatesLimitSwitchPositive
        {
            get { return this.onlinePageOperateAdditionalStatesLimitSwitchPositive; }
        }

        public TranslationItem OnlinePageOperateAdditionalStatesLimitSwitchNegative
        {
            get { return this.onlinePageOperateAdditionalStatesLimitSwitchNegative; }
        }

        public TranslationItem OnlinePageOperateAdditionalStatesHomingSwitch
        {
            get { return this.onlinePageOperateAdditionalStatesHomingSwitch; }
        }
        #endregion

        #region Homing

        /// <summary>
        /// The homing block has DynamicData entries of its own for actual position, velocity and
        /// force. They read fields separate from the OnlinePageOperateDynamicData items with the
        /// same suffixes, so the two pages can carry different text.
        /// </summary>
        public TranslationItem OnlinePageHoming
        {
            get { return this.onlinePageHoming; }
        }
        public TranslationItem OnlinePageHomingMethodDescription
        {
            get { return this.onlinePageHomingMethodDescription; }
        }

        /// <summary>
        /// StartHoming and ToolTipStartHoming split label and tooltip the same way Calculate and
        /// ToolTipCalculate do in the closed loop region.
        /// </summary>
        public TranslationItem OnlinePageHomingStartHoming
        {
            get { return this.onlinePageHomingStartHoming; }
        }

        public TranslationItem OnlinePageHomingToolTipStartHoming
        {
            get { return this.onlinePageHomingToolTipStartHoming; }
        }

        public TranslationItem OnlinePageHomingDynamicDataActualPosition
        {
            get { return this.onlinePageHomingDynamicDataActualPosition; }
        }

        public TranslationItem OnlinePageHomingDynamicDataActualVelocity
        {
            get { return this.onlinePageHomingDynamicDataActualVelocity; }
        }

        public TranslationItem OnlinePageHomingDynamicDataActualForce
        {
            get { return this.onlinePageHomingDynamicDataActualForce; }
        }
        #endregion

        #region ManualMove
        public TranslationItem OnlinePageManualMove
        {
            get { return this.onlinePageManualMove; }
        }

        #endregion

        #region FhppMonitor
        /// <summary>
        /// The FhppMonitor region holds two items, OnlinePageFhppMonitor and OnlinePageFhppPlus.
        /// Only the first repeats the region name.
        /// </summary>
        public TranslationItem OnlinePageFhppMonitor
        {
            get { return this.onlinePageFhppMonitor; }
        }

        public TranslationItem OnlinePageFhppPlus
        {
            get { return this.onlinePageFhppPlus; }
        }

        #endregion

        #region Optimize
        /// <summary>
        /// OnlinePageOptimize heads three control sections: current, velocity and position. Each
        /// section has a heading item followed by its setting items.
        /// </summary>
        public TranslationItem OnlinePageOptimize
        {
            get { return this.onlinePageOptimize; }
        }

        public TranslationItem OnlinePageOptimizeCurrentControl
        {
            get { return this.onlinePageOptimizeCurrentControl; }
        }

        public TranslationItem OnlinePageOptimizeCurrentControlGain
        {
            get { return this.onlinePageOptimizeCurrentControlGain; }
        }

        public TranslationItem OnlinePageOptimizeCurrentControlTimeConstant
        {
            get { return this.onlinePageOptimizeCurrentControlTimeConstant; }
        }

        public TranslationItem OnlinePageOptimizeVelocityControl
        {
            get { return this.onlinePageOptimizeVelocityControl; }
        }

        public TranslationItem OnlinePageOptimizeVelocityControlGain
        {
            get { return this.onlinePageOptimizeVelocityControlGain; }
        }

        public TranslationItem OnlinePageOptimizeVelocityControlTimeConstant
        {
            get { return this.onlinePageOptimizeVelocityControlTimeConstant; }
        }

        public TranslationItem OnlinePageOptimizeVelocityControlActualVelocityFilter
        {
            get { return this.onlinePageOptimizeVelocityControlActualVelocityFilter; }
        }

        public TranslationItem OnlinePageOptimizePositionControl
        {
            get { return this.onlinePageOptimizePositionControl; }
        }

        public TranslationItem OnlinePageOptimizePositionControlGain
        {
            get { return this.onlinePageOptimizePositionControlGain; }
        }

        /// <summary>
        /// MaxCorrectionVelocity belongs to the position control section next to its gain. Unlike
        /// the current and velocity sections, position control has no time constant entry here.
        /// </summary>
        public TranslationItem OnlinePageOptimizePositionControlMaxCorrectionVelocity
        {
            get { return this.onlinePageOptimizePositionControlMaxCorrectionVelocity; }
        }
        #endregion

        #region DigitalIO
        /// <summary>
        /// OnlinePageDigitalIO heads the digital I/O block, with Inputs and Outputs as the two
        /// group headings. Every entry after these three extends one of the two group names.
        /// </summary>
        public TranslationItem OnlinePageDigitalIO
        {
            get { return this.onlinePageDigitalIO; }
        }
        public TranslationItem OnlinePageDigitalIOInputs
        {
            get { return this.onlinePageDigitalIOInputs; }
        }
        public TranslationItem OnlinePageDigitalIOOutputs
        {
            get { return this.onlinePageDigitalIOOutputs; }
        }
        /// <summary>
        /// There are five SetSelection entries, and their suffixes run 1, 2, 4, 8, 16 rather than 1
        /// to 5. A loop over consecutive numbers would not match their names.
        /// </summary>
        public TranslationItem OnlinePageDigitalIOInputsSetSelection1
        {
            get { return this.onlinePageDigitalIOInputsSetSelection1; }
        }
        public TranslationItem OnlinePageDigitalIOInputsSetSelection2
        {
            get { return this.onlinePageDigitalIOInputsSetSelection2; }
        }
        public TranslationItem OnlinePageDigitalIOInputsSetSelection4
        {
            get { return this.onlinePageDigitalIOInputsSetSelection4; }
        }
        public TranslationItem OnlinePageDigitalIOInputsSetSelection8
        {
            get { return this.onlinePageDigitalIOInputsSetSelection8; }
        }
        public TranslationItem OnlinePageDigitalIOInputsSetSelection16
        {
            get { return this.onlinePageDigitalIOInputsSetSelection16; }
        }
        /// <summary>
        /// StartRecord1 to StartRecord7 are seven consecutive entries. The outputs side has a
        /// series of the same length, OnPosition1 to OnPosition7.
        /// </summary>
        public TranslationItem OnlinePageDigitalIOInputsStartRecord1
        {
            get { return this.onlinePageDigitalIOInputsStartRecord1; }
        }
        public TranslationItem OnlinePageDigitalIOInputsStartRecord2
        {
            get { return this.onlinePageDigitalIOInputsStartRecord2; }
        }
        public TranslationItem OnlinePageDigitalIOInputsStartRecord3
        {
            get { return this.onlinePageDigitalIOInputsStartRecord3; }
        }
        public TranslationItem OnlinePageDigitalIOInputsStartRecord4
        {
            get { return this.onlinePageDigitalIOInputsStartRecord4; }
        }
        public TranslationItem OnlinePageDigitalIOInputsStartRecord5
        {
            get { return this.onlinePageDigitalIOInputsStartRecord5; }
        }
        public TranslationItem OnlinePageDigitalIOInputsStartRecord6
        {
            get { return this.onlinePageDigitalIOInputsStartRecord6; }
        }
        public TranslationItem OnlinePageDigitalIOInputsStartRecord7
        {
            get { return this.onlinePageDigitalIOInputsStartRecord7; }
        }
        public TranslationItem OnlinePageDigitalIOInputsStartSetExecution
        {
            get { return this.onlinePageDigitalIOInputsStartSetExecution; }
        }
        public TranslationItem OnlinePageDigitalIOInputsStopover
        {
            get { return this.onlinePageDigitalIOInputsStopover; }
        }
        public TranslationItem OnlinePageDigitalIOInputsMode
        {
            get { return this.onlinePageDigitalIOInputsMode; }
        }
        public TranslationItem OnlinePageDigitalIOInputsBrakeControl
        {
            get { return this.onlinePageDigitalIOInputsBrakeControl; }
        }
        /// <summary>
        /// ControlEnableLKP and ControlEnable read different fields. The outputs side follows the
        /// same pattern with ReadyLKP and Ready.
        /// </summary>
        public TranslationItem OnlinePageDigitalIOInputsControlEnableLKP
        {
            get { return this.onlinePageDigitalIOInputsControlEnableLKP; }
        }
        public TranslationItem OnlinePageDigitalIOInputsControlEnable
        {
            get { return this.onlinePageDigitalIOInputsControlEnable; }
        }
        public TranslationItem OnlinePageDigitalIOInputsFailureReset
        {
            get { return this.onlinePageDigitalIOInputsFailureReset; }
        }
        public TranslationItem OnlinePageDigitalIOInputsJogPositive
        {
            get { return this.onlinePageDigitalIOInputsJogPositive; }
        }
        public TranslationItem OnlinePageDigitalIOInputsJogNegative
        {
            get { return this.onlinePageDigitalIOInputsJogNegative; }
        }
        public TranslationItem OnlinePageDigitalIOInputsTeachPosition
        {
            get { return this.onlinePageDigitalIOInputsTeachPosition; }
        }
        public TranslationItem OnlinePageDigitalIOInputsStop
        {
            get { return this.onlinePageDigitalIOInputsStop; }
        }
        public TranslationItem OnlinePageDigitalIOInputsStart
        {
            get { return this.onlinePageDigitalIOInputsStart; }
        }
        public TranslationItem OnlinePageDigitalIOInputsHoming
        {
            get { return this.onlinePageDigitalIOInputsHoming; }
        }
        /// <summary>
        /// The output entries begin here. Everything from MotionComplete to OnPosition7 extends
        /// OnlinePageDigitalIOOutputs.
        /// </summary>
        public TranslationItem OnlinePageDigitalIOOutputsMotionComplete
        {
            get { return this.onlinePageDigitalIOOutputsMotionComplete; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsStartAcknowledge
        {
            get { return this.onlinePageDigitalIOOutputsStartAcknowledge; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsTeachAcknowledge
        {
            get { return this.onlinePageDigitalIOOutputsTeachAcknowledge; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsStopped
        {
            get { return this.onlinePageDigitalIOOutputsStopped; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsOnMove
        {
            get { return this.onlinePageDigitalIOOutputsOnMove; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsAlarm
        {
            get { return this.onlinePageDigitalIOOutputsAlarm; }
        }
        /// <summary>
        /// Configurable1 and Configurable2 are numbered from 1, like the other numbered series in
        /// this region.
        /// </summary>
        public TranslationItem OnlinePageDigitalIOOutputsConfigurable1
        {
            get { return this.onlinePageDigitalIOOutputsConfigurable1; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsConfigurable2
        {
            get { return this.onlinePageDigitalIOOutputsConfigurable2; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsInZone
        {
            get { return this.onlinePageDigitalIOOutputsInZone; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsReferenced
        {
            get { return this.onlinePageDigitalIOOutputsReferenced; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsReadyLKP
        {
            get { return this.onlinePageDigitalIOOutputsReadyLKP; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsReady
        {
            get { return this.onlinePageDigitalIOOutputsReady; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsTorqueLimitReached
        {
            get { return this.onlinePageDigitalIOOutputsTorqueLimitReached; }
        }
        /// <summary>
        /// OnPosition1 to OnPosition7 end the outputs list. As with StartRecord, each number has
        /// its own field and getter.
        /// </summary>
        public TranslationItem OnlinePageDigitalIOOutputsOnPosition1
        {
            get { return this.onlinePageDigitalIOOutputsOnPosition1; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsOnPosition2
        {
            get { return this.onlinePageDigitalIOOutputsOnPosition2; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsOnPosition3
        {
            get { return this.onlinePageDigitalIOOutputsOnPosition3; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsOnPosition4
        {
            get { return this.onlinePageDigitalIOOutputsOnPosition4; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsOnPosition5
        {
            get { return this.onlinePageDigitalIOOutputsOnPosition5; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsOnPosition6
        {
            get { return this.onlinePageDigitalIOOutputsOnPosition6; }
        }
        public TranslationItem OnlinePageDigitalIOOutputsOnPosition7
        {
            get { return this.onlinePageDigitalIOOutputsOnPosition7; }
        }
        #endregion

        #region Diagnosis
        /// <summary>
        /// The diagnosis block has a heading, a DiagnosticMemory item and two action items, Read
        /// and Delete, each read from its own field.
        /// </summary>
        public TranslationItem OnlinePageDiagnosis
        {
            get { return this.onlinePageDiagnosis; }
        }
        public TranslationItem OnlinePageDiagnosisDiagnosticMemory
        {
            get { return this.onlinePageDiagnosisDiagnosticMemory; }
        }
        public TranslationItem OnlinePageDiagnosisRead
        {
            get { return this.onlinePageDiagnosisRead; }
        }
        public TranslationItem OnlinePageDiagnosisDelete
        {
            get { return this.onlinePageDiagnosisDelete; }
        }
        #endregion

        #endregion

    }
}
