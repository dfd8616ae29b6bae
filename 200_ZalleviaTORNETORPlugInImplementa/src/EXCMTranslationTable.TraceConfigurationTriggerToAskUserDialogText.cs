/*
 * Exposes the translation items for the trace configuration tab, the online pages (operate,
 * homing, manual move, FHPP, optimize, digital IO, diagnosis, terminal, permanent trace), the
 * drive menu commands, the progress handler texts and the reset and ask-user dialogs as get-only
 * properties of EXCMTranslationTable, which derives from DrivesTranslationTable. Every property
 * follows one form: its getter returns the field of the same name with a lowercase first letter,
 * with no lazy creation, check or conversion. Whatever that field holds when the getter runs, null
 * included, is what the caller receives, and calls in any order or number give the field's current
 * value. The regions group the properties under the generator section each one names; declaration
 * order has no effect on any getter.
 */
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.EditorSDK.Translation;
 
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
  public partial class EXCMTranslationTable
    : Zallevia.TORNETOR.PlugInBase.Drives.DrivesTranslationTable
  {
    #region params of Zallevia.TORNETOR.PlugInBase.Drives.ParameterTabGeneratorSection.ParameterTraceConfiguration

    /// <summary>
    /// Trigger is followed by Threshold, Edge and Mode, all sharing its name as a prefix; each
    /// getter reads only its own field, so the four can be filled or renamed independently, but a
    /// caller that names a renamed or removed property no longer compiles.
    /// </summary>
    public TranslationItem ParameterPageTraceConfigurationTrigger
    {
      get { return parameterPageTraceConfigurationTrigger; }
    }

    public TranslationItem ParameterPageTraceConfigurationTriggerThreshold
    {
      get { return parameterPageTraceConfigurationTriggerThreshold; }
    }

    public TranslationItem ParameterPageTraceConfigurationTriggerEdge
    {
      get { return parameterPageTraceConfigurationTriggerEdge; }
    }

    public TranslationItem ParameterPageTraceConfigurationTriggerMode
    {
      get { return parameterPageTraceConfigurationTriggerMode; }
    }

    /// <summary>
    /// The DisplayMode item is separate from its three choices below; nothing here links it to
    /// them, so a caller must pick the matching items by name itself.
    /// </summary>
    public TranslationItem ParameterPageTraceConfigurationDisplayMode
    {
      get { return parameterPageTraceConfigurationDisplayMode; }
    }
    /// <summary>
    /// NewPage, SameViewReplace and SameViewOverlay are three independent items; adding a fourth
    /// display mode means adding both a property of this form and a field whose name matches it
    /// with a lowercase first letter.
    /// </summary>
    public TranslationItem ParameterPageTraceConfigurationDisplayModeNewPage
    {
      get { return parameterPageTraceConfigurationDisplayModeNewPage; }
    }
    public TranslationItem ParameterPageTraceConfigurationDisplayModeSameViewReplace
    {
      get { return parameterPageTraceConfigurationDisplayModeSameViewReplace; }
    }
    public TranslationItem ParameterPageTraceConfigurationDisplayModeSameViewOverlay
    {
      get { return parameterPageTraceConfigurationDisplayModeSameViewOverlay; }
    }
    #endregion

    #region params of Zallevia.TORNETOR.PlugInBase.Drives.OnlinePageGeneratorSection.OnlinePageSection

    /// <summary>
    /// The five LED items end in LED while RecordTypeItem and ControlMethodItem end in Item; the
    /// suffix is part of the public name, so dropping it breaks every caller that uses the
    /// property.
    /// </summary>
    public TranslationItem OnlinePageOperationEnabledLED
    {
      get { return onlinePageOperationEnabledLED; }
    }

    public TranslationItem OnlinePageStopLED
    {
      get { return onlinePageStopLED; }
    }

    public TranslationItem OnlinePageToLED
    {
      get { return onlinePageToLED; }
    }

    public TranslationItem OnlinePageReadyLED
    {
      get { return onlinePageReadyLED; }
    }

    public TranslationItem OnlinePageMotionCompleteLED
    {
      get { return onlinePageMotionCompleteLED; }
    }

    public TranslationItem OnlinePageRecordTypeItem
    {
      get { return onlinePageRecordTypeItem; }
    }

    public TranslationItem OnlinePageControlMethodItem
    {
      get { return onlinePageControlMethodItem; }
    }

    #endregion

    #region params of Zallevia.TORNETOR.PlugInBase.Drives.OnlinePageGeneratorSection.OnlineOperatePage
    /// <summary>
    /// OnlinePageOperate stands alone in its region; the dynamic data and additional state items
    /// carry the same prefix but sit in their own regions, so a search by that prefix finds all
    /// three groups.
    /// </summary>
    public TranslationItem OnlinePageOperate
    {
      get { return onlinePageOperate; }
    }
    #endregion

    #region params of Zallevia.TORNETOR.PlugInBase.Drives.OnlinePageGeneratorSection.OnlineOperatePage - dynamic data

    /// <summary>
    /// OnlinePageOperateDynamicData is the group item; every entry after it in this region extends
    /// its name with one quantity, such as RecordNumber, a position, velocity, acceleration, force,
    /// current, temperature, voltage or I2TLevel.
    /// </summary>
    public TranslationItem OnlinePageOperateDynamicData
    {
      get { return onlinePageOperateDynamicData; }
    }

    public TranslationItem OnlinePageOperateDynamicDataRecordNumber
    {
      get { return onlinePageOperateDynamicDataRecordNumber; }
    }

    /// <summary>
    /// Target positions come as four items, X, Y, M1 and M2, and the actual positions below repeat
    /// the same four suffixes, so each target item has exactly one actual counterpart: 4 + 4 = 8
    /// position items.
    /// </summary>
    public TranslationItem OnlinePageOperateDynamicDataTargetPositionX
    {
      get { return onlinePageOperateDynamicDataTargetPositionX; }
    }
    public TranslationItem OnlinePageOperateDynamicDataTargetPositionY
    {
      get { return onlinePageOperateDynamicDataTargetPositionY; }
    }

    public TranslationItem OnlinePageOperateDynamicDataTargetPositionM1
    {
      get { return onlinePageOperateDynamicDataTargetPositionM1; }
    }
    public TranslationItem OnlinePageOperateDynamicDataTargetPositionM2
    {
      get { return onlinePageOperateDynamicDataTargetPositionM2; }
    }

    public TranslationItem OnlinePageOperateDynamicDataActualPositionX
    {
      get { return onlinePageOperateDynamicDataActualPositionX; }
    }

    public TranslationItem OnlinePageOperateDynamicDataActualPositionY
    {
      get { return onlinePageOperateDynamicDataActualPositionY; }
    }

    public TranslationItem OnlinePageOperateDynamicDataActualPositionM1
    {
      get { return onlinePageOperateDynamicDataActualPositionM1; }
    }

    public TranslationItem OnlinePageOperateDynamicDataActualPositionM2
    {
      get { return onlinePageOperateDynamicDataActualPositionM2; }
    }

    /// <summary>
    /// Velocity items exist only for M1 and M2, with no X or Y entries; here target comes before
    /// actual, while the acceleration items below list actual before target, which changes nothing
    /// since each getter is independent.
    /// </summary>
    public TranslationItem OnlinePageOperateDynamicDataTargetVelocityM1
    {
      get { return onlinePageOperateDynamicDataTargetVelocityM1; }
    }

    public TranslationItem OnlinePageOperateDynamicDataTargetVelocityM2
    {
      get { return onlinePageOperateDynamicDataTargetVelocityM2; }
    }

    public TranslationItem OnlinePageOperateDynamicDataActualVelocityM1
    {
      get { return onlinePageOperateDynamicDataActualVelocityM1; }
    }

    public TranslationItem OnlinePageOperateDynamicDataActualVelocityM2
    {
      get { return onlinePageOperateDynamicDataActualVelocityM2; }
    }

    public TranslationItem OnlinePageOperateDynamicDataActualAccelerationM1
    {
      get { return onlinePageOperateDynamicDataActualAccelerationM1; }
    }

    public TranslationItem OnlinePageOperateDynamicDataActualAccelerationM2
    {
      get { return onlinePageOperateDynamicDataActualAccelerationM2; }
    }

    public TranslationItem OnlinePageOperateDynamicDataTargetAccelerationM1
    {
      get { return onlinePageOperateDynamicDataTargetAccelerationM1; }
    }

    public TranslationItem OnlinePageOperateDynamicDataTargetAccelerationM2
    {
      get { return onlinePageOperateDynamicDataTargetAccelerationM2; }
    }

    /// <summary>
    /// Force has one target and one actual item, with no M1 or M2 split.
    /// </summary>
    public TranslationItem OnlinePageOperateDynamicDataTargetForce
    {
      get { return onlinePageOperateDynamicDataTargetForce; }
    }

    public TranslationItem OnlinePageOperateDynamicDataActualForce
    {
      get { return onlinePageOperateDynamicDataActualForce; }
    }

    /// <summary>
    /// ContouringErrorM1 and ContouringErrorM2 are separated by the two KmCounter items; moving
    /// them together changes no behavior, since declaration order does not matter to a getter.
    /// </summary>
    public TranslationItem OnlinePageOperateDynamicDataContouringErrorM1
    {
      get { return onlinePageOperateDynamicDataContouringErrorM1; }
    }
    // Total Mileage
    public TranslationItem OnlinePageOperateDynamicDataKmCounterX
    {
      get { return onlinePageOperateDynamicDataKmCounterX; }
    }
    /// <summary>
    /// KmCounterY pairs with KmCounterX; both use the X and Y suffixes of the position items rather
    /// than M1 and M2.
    /// </summary>
    public TranslationItem OnlinePageOperateDynamicDataKmCounterY
    {
      get { return onlinePageOperateDynamicDataKmCounterY; }
    }

    public TranslationItem OnlinePageOperateDynamicDataContouringErrorM2
    {
      get { return onlinePageOperateDynamicDataContouringErrorM2; }
    }

    /// <summary>
    /// MotorCurrent is split into M1 and M2 like the velocity and acceleration items.
    /// </summary>
    public TranslationItem OnlinePageOperateDynamicDataMotorCurrentM1
    {
      get { return onlinePageOperateDynamicDataMotorCurrentM1; }
    }

    public TranslationItem OnlinePageOperateDynamicDataMotorCurrentM2
    {
      get { return onlinePageOperateDynamicDataMotorCurrentM2; }
    }
    /// <summary>
    /// PowerStageTemperature, CpuTemperature, IntermediateCircuitVoltage, LogicVoltage and I2TLevel
    /// close the region as five items with no axis or motor suffix.
    /// </summary>
    public TranslationItem OnlinePageOperateDynamicDataPowerStageTemperature
    {
      get { return onlinePageOperateDynamicDataPowerStageTemperature; }
    }

    public TranslationItem OnlinePageOperateDynamicDataCpuTemperature
    {
      get { return onlinePageOperateDynamicDataCpuTemperature; }
    }

    public TranslationItem OnlinePageOperateDynamicDataIntermediateCircuitVoltage
    {
      get { return onlinePageOperateDynamicDataIntermediateCircuitVoltage; }
    }

    public TranslationItem OnlinePageOperateDynamicDataLogicVoltage
    {
      get { return onlinePageOperateDynamicDataLogicVoltage; }
    }

    /// <summary>
    /// This I2TLevel has no suffix, while the permanent trace region defines I2TLevelM1 and
    /// I2TLevelM2; the three are separate properties reading three differently named fields.
    /// </summary>
    public TranslationItem OnlinePageOperateDynamicDataI2TLevel
    {
      get { return onlinePageOperateDynamicDataI2TLevel; }
    }
    #endregion

    #region params of Zallevia.TORNETOR.PlugInBase.Drives.OnlinePageGeneratorSection.OnlineOperatePage - Additional states
    /// <summary>
    /// OnlinePageOperateAdditionalStates is the group item, and the five after it, HomingValid,
    /// ExternStop, the two LimitSwitch items and HomingSwitch, extend its name.
    /// </summary>
    public TranslationItem OnlinePageOperateAdditionalStates
    {
      get { return onlinePageOperateAdditionalStates; }
    }

    public TranslationItem OnlinePageOperateAdditionalStatesHomingValid
    {
      get { return onlinePageOperateAdditionalStatesHomingValid; }
    }

    public TranslationItem OnlinePageOperateAdditionalStatesExternStop
    {
      get { return onlinePageOperateAdditionalStatesExternStop; }
    }

    public TranslationItem OnlinePageOperateAdditionalStatesLimitSwitchPositive
    {
      get { return onlinePageOperateAdditionalStatesLimitSwitchPositive; }
    }

    public TranslationItem OnlinePageOperateAdditionalStatesLimitSwitchNegative
    {
      get { return onlinePageOperateAdditionalStatesLimitSwitchNegative; }
    }

    public TranslationItem OnlinePageOperateAdditionalStatesHomingSwitch
    {
      get { return onlinePageOperateAdditionalStatesHomingSwitch; }
    }
    #endregion
    #region params of Zallevia.TORNETOR.PlugInBase.Drives.OnlinePageGeneratorSection.OnlineHomingPage
    /// <summary>
    /// The homing page item comes first, then the two Label items, StartHoming and its tool tip,
    /// then three dynamic data items.
    /// </summary>
    public TranslationItem OnlinePageHoming
    {
      get { return onlinePageHoming; }
    }

    public TranslationItem OnlinePageHomingLabelTarget
    {
      get { return onlinePageHomingLabelTarget; }
    }

    public TranslationItem OnlinePageHomingLabelDirection
    {
      get { return onlinePageHomingLabelDirection; }
    }

    /// <summary>
    /// StartHoming and ToolTipStartHoming are two separate items for the same action, so changing
    /// one field leaves the other as it was.
    /// </summary>
    public TranslationItem OnlinePageHomingStartHoming
    {
      get { return onlinePageHomingStartHoming; }
    }

    public TranslationItem OnlinePageHomingToolTipStartHoming
    {
      get { return onlinePageHomingToolTipStartHoming; }
    }

    /// <summary>
    /// The homing page keeps its own ActualPositionX, ActualPositionY and ActualForce items instead
    /// of reusing the operate page ones; the getters read different fields, so the two sets can
    /// hold different items.
    /// </summary>
    public TranslationItem OnlinePageHomingDynamicDataActualPositionX
    {
      get { return onlinePageHomingDynamicDataActualPositionX; }
    }

    public TranslationItem OnlinePageHomingDynamicDataActualPositionY
    {
      get { return onlinePageHomingDynamicDataActualPositionY; }
    }

    public TranslationItem OnlinePageHomingDynamicDataActualForce
    {
      get { return onlinePageHomingDynamicDataActualForce; }
    }
    #endregion

    #region params of Zallevia.TORNETOR.PlugInBase.Drives.OnlinePageGeneratorSection collection

    #region OnlineManualMovePage
    /// <summary>
    /// The manual move group starts with the page item and its control group box item, followed by
    /// Increment and Velocity.
    /// </summary>
    public TranslationItem OnlinePageManualMove
    {
      get { return onlinePageManualMove; }
    }

    public TranslationItem OnlinePageManualMoveManualControlGroupbox
    {
      get { return onlinePageManualMoveManualControlGroupbox; }
    }

    public TranslationItem OnlinePageManualMoveIncrement
    {
      get { return onlinePageManualMoveIncrement; }
    }

    public TranslationItem OnlinePageManualMoveVelocity
    {
      get { return onlinePageManualMoveVelocity; }
    }

    /// <summary>
    /// SingleStepLabel and ContStepLabel are separate items; the tool tip items further down use
    /// the SingeStep and Jog names instead, so a search for one spelling does not find the other.
    /// </summary>
    public TranslationItem OnlinePageManualMoveSingleStepLabel
    {
      get { return onlinePageManualMoveSingleStepLabel; }
    }

    public TranslationItem OnlinePageManualMoveContStepLabel
    {
      get { return onlinePageManualMoveContStepLabel; }
    }

    /// <summary>
    /// CurrentPositionLabel is followed by the X and Y axis labels; only these two axes appear
    /// among the manual move items.
    /// </summary>
    public TranslationItem OnlinePageManualMoveCurrentPositionLabel
    {
      get { return onlinePageManualMoveCurrentPositionLabel; }
    }

    public TranslationItem OnlinePageManualMoveAxisXLabel
    {
      get { return onlinePageManualMoveAxisXLabel; }
    }

    public TranslationItem OnlinePageManualMoveAxisYLabel
    {
      get { return onlinePageManualMoveAxisYLabel; }
    }

    /// <summary>
    /// Six Teach button items follow, Inactive, AxisZeroPoint, ProjectZeroPoint, the negative and
    /// positive SoftwareLimit items and Position, each with its own field.
    /// </summary>
    public TranslationItem OnlinePageManualMoveButtonTeachInactive
    {
      get { return onlinePageManualMoveButtonTeachInactive; }
    }

    public TranslationItem OnlinePageManualMoveButtonTeachAxisZeroPoint
    {
      get { return onlinePageManualMoveButtonTeachAxisZeroPoint; }
    }

    public TranslationItem OnlinePageManualMoveButtonTeachProjectZeroPoint
    {
      get { return onlinePageManualMoveButtonTeachProjectZeroPoint; }
    }

    public TranslationItem OnlinePageManualMoveButtonTeachSoftwareLimitNegative
    {
      get { return onlinePageManualMoveButtonTeachSoftwareLimitNegative; }
    }

    public TranslationItem OnlinePageManualMoveButtonTeachSoftwareLimitPositive
    {
      get { return onlinePageManualMoveButtonTeachSoftwareLimitPositive; }
    }

    public TranslationItem OnlinePageManualMoveButtonTeachPosition
    {
      get { return onlinePageManualMoveButtonTeachPosition; }
    }

    /// <summary>
    /// The tool tip items form a grid of two kinds, SingeStep and Jog, two directions, Left and
    /// Right, and two axes, X and Y: 2 × 2 × 2 = 8 properties, one for each combination, which
    /// makes a missing combination easy to spot.
    /// </summary>
    public TranslationItem OnlinePageManualMoveToolTipSingeStepLeftX
    {
      get { return onlinePageManualMoveToolTipSingeStepLeftX; }
    }

    public TranslationItem OnlinePageManualMoveToolTipSingeStepLeftY
    {
      get { return onlinePageManualMoveToolTipSingeStepLeftY; }
    }

    public TranslationItem OnlinePageManualMoveToolTipSingeStepRightX
    {
      get { return onlinePageManualMoveToolTipSingeStepRightX; }
    }

    public TranslationItem OnlinePageManualMoveToolTipSingeStepRightY
    {
      get { return onlinePageManualMoveToolTipSingeStepRightY; }
    }

    public TranslationItem OnlinePageManualMoveToolTipJogLeftX
    {
      get { return onlinePageManualMoveToolTipJogLeftX; }
    }

    public TranslationItem OnlinePageManualMoveToolTipJogLeftY
    {
      get { return onlinePageManualMoveToolTipJogLeftY; }
    }

    public TranslationItem OnlinePageManualMoveToolTipJogRightX
    {
      get { return onlinePageManualMoveToolTipJogRightX; }
    }

    public TranslationItem OnlinePageManualMoveToolTipJogRightY
    {
      get { return onlinePageManualMoveToolTipJogRightY; }
    }

    #endregion
    #region OnlineFhppPages
    /// <summary>
    /// The FHPP region holds only Monitor and Plus, with no further items under their prefixes.
    /// </summary>
    public TranslationItem OnlinePageFhppMonitor
    {
      get { return onlinePageFhppMonitor; }
    }

    public TranslationItem OnlinePageFhppPlus
    {
      get { return onlinePageFhppPlus; }
    }

    #endregion
    #region OnlineOptimizePage
    /// <summary>
    /// The optimize items nest by name into CurrentControl, VelocityControl and PositionControl,
    /// each a group item followed by its settings.
    /// </summary>
    public TranslationItem OnlinePageOptimize
    {
      get { return onlinePageOptimize; }
    }

    /// <summary>
    /// The groups are not uniform: CurrentControl has Gain and TimeConstant, VelocityControl has
    /// those two plus ActualVelocityFilter, and PositionControl has Gain and MaxCorrectionVelocity,
    /// giving 2, 3 and 2 settings.
    /// </summary>
    public TranslationItem OnlinePageOptimizeCurrentControl
    {
      get { return onlinePageOptimizeCurrentControl; }
    }

    public TranslationItem OnlinePageOptimizeCurrentControlGain
    {
      get { return onlinePageOptimizeCurrentControlGain; }
    }

    public TranslationItem OnlinePageOptimizeCurrentControlTimeConstant
    {
      get { return onlinePageOptimizeCurrentControlTimeConstant; }
    }

    public TranslationItem OnlinePageOptimizeVelocityControl
    {
      get { return onlinePageOptimizeVelocityControl; }
    }

    public TranslationItem OnlinePageOptimizeVelocityControlGain
    {
      get { return onlinePageOptimizeVelocityControlGain; }
    }

    public TranslationItem OnlinePageOptimizeVelocityControlTimeConstant
    {
      get { return onlinePageOptimizeVelocityControlTimeConstant; }
    }

    public TranslationItem OnlinePageOptimizeVelocityControlActualVelocityFilter
    {
      get { return onlinePageOptimizeVelocityControlActualVelocityFilter; }
    }

    public TranslationItem OnlinePageOptimizePositionControl
    {
      get { return onlinePageOptimizePositionControl; }
    }

    public TranslationItem OnlinePageOptimizePositionControlGain
    {
      get { return onlinePageOptimizePositionControlGain; }
    }

    public TranslationItem OnlinePageOptimizePositionControlMaxCorrectionVelocity
    {
      get { return onlinePageOptimizePositionControlMaxCorrectionVelocity; }
    }

    #endregion
    #region OnlineDigitalIOPage
    /// <summary>
    /// The digital IO region has the page item, the Inputs and Outputs group items, then 12 input
    /// items and 6 output items.
    /// </summary>
    public TranslationItem OnlinePageDigitalIO
    {
      get { return onlinePageDigitalIO; }
    }

    public TranslationItem OnlinePageDigitalIOInputs
    {
      get { return onlinePageDigitalIOInputs; }
    }

    public TranslationItem OnlinePageDigitalIOOutputs
    {
      get { return onlinePageDigitalIOOutputs; }
    }

    /// <summary>
    /// RecordSelection is numbered 1 to 5 with one property per number; nothing here indexes them,
    /// so a sixth selection needs its own property and field.
    /// </summary>
    public TranslationItem OnlinePageDigitalIOInputsRecordSelection1
    {
      get { return onlinePageDigitalIOInputsRecordSelection1; }
    }

    public TranslationItem OnlinePageDigitalIOInputsRecordSelection2
    {
      get { return onlinePageDigitalIOInputsRecordSelection2; }
    }

    public TranslationItem OnlinePageDigitalIOInputsRecordSelection3
    {
      get { return onlinePageDigitalIOInputsRecordSelection3; }
    }

    public TranslationItem OnlinePageDigitalIOInputsRecordSelection4
    {
      get { return onlinePageDigitalIOInputsRecordSelection4; }
    }

    public TranslationItem OnlinePageDigitalIOInputsRecordSelection5
    {
      get { return onlinePageDigitalIOInputsRecordSelection5; }
    }

    public TranslationItem OnlinePageDigitalIOInputsReserved
    {
      get { return onlinePageDigitalIOInputsReserved; }
    }

    public TranslationItem OnlinePageDigitalIOInputsStartRecordExecution
    {
      get { return onlinePageDigitalIOInputsStartRecordExecution; }
    }

    public TranslationItem OnlinePageDigitalIOInputsControlEnable
    {
      get { return onlinePageDigitalIOInputsControlEnable; }
    }

    public TranslationItem OnlinePageDigitalIOInputsFailureReset
    {
      get { return onlinePageDigitalIOInputsFailureReset; }
    }

    public TranslationItem OnlinePageDigitalIOInputsStart
    {
      get { return onlinePageDigitalIOInputsStart; }
    }

    /// <summary>
    /// StoInput1 and StoInput2 are two independent items that differ only in the digit.
    /// </summary>
    public TranslationItem OnlinePageDigitalIOInputsStoInput1
    {
      get { return onlinePageDigitalIOInputsStoInput1; }
    }

    public TranslationItem OnlinePageDigitalIOInputsStoInput2
    {
      get { return onlinePageDigitalIOInputsStoInput2; }
    }

    /// <summary>
    /// The six output items follow; Outputs24VLoad puts a digit inside the identifier, which C#
    /// allows anywhere but the first character.
    /// </summary>
    public TranslationItem OnlinePageDigitalIOOutputsMotionComplete
    {
      get { return onlinePageDigitalIOOutputsMotionComplete; }
    }

    public TranslationItem OnlinePageDigitalIOOutputsStartAcknowledge
    {
      get { return onlinePageDigitalIOOutputsStartAcknowledge; }
    }

    public TranslationItem OnlinePageDigitalIOOutputsTeachAcknowledge
    {
      get { return onlinePageDigitalIOOutputsTeachAcknowledge; }
    }

    public TranslationItem OnlinePageDigitalIOOutputsFault
    {
      get { return onlinePageDigitalIOOutputsFault; }
    }

    public TranslationItem OnlinePageDigitalIOOutputs24VLoad
    {
      get { return onlinePageDigitalIOOutputs24VLoad; }
    }

    public TranslationItem OnlinePageDigitalIOOutputsReady
    {
      get { return onlinePageDigitalIOOutputsReady; }
    }

    #endregion
    #region OnlineDiagnosisPage
    /// <summary>
    /// Diagnosis items: the page and its DiagnosticMemory group, the Read, Delete and Export
    /// actions, three items extending Export, then FaultNumber, Type, Message, Timestamp,
    /// AdditionalInfo and Counter.
    /// </summary>
    public TranslationItem OnlinePageDiagnosis
    {
      get { return onlinePageDiagnosis; }
    }

    public TranslationItem OnlinePageDiagnosisDiagnosticMemory
    {
      get { return onlinePageDiagnosisDiagnosticMemory; }
    }

    public TranslationItem OnlinePageDiagnosisRead
    {
      get { return onlinePageDiagnosisRead; }
    }

    public TranslationItem OnlinePageDiagnosisDelete
    {
      get { return onlinePageDiagnosisDelete; }
    }

    public TranslationItem OnlinePageDiagnosisExport
    {
      get { return onlinePageDiagnosisExport; }
    }

    /// <summary>
    /// ExportTitle, ExportFilter and ExportEmptyMessage extend the Export name but read their own
    /// fields, independent of the Export item.
    /// </summary>
    public TranslationItem OnlinePageDiagnosisExportTitle
    {
      get { return onlinePageDiagnosisExportTitle; }
    }

    public TranslationItem OnlinePageDiagnosisExportFilter
    {
      get { return onlinePageDiagnosisExportFilter; }
    }

    public TranslationItem OnlinePageDiagnosisExportEmptyMessage
    {
      get { return onlinePageDiagnosisExportEmptyMessage; }
    }

    public TranslationItem OnlinePageDiagnosisFaultNumber
    {
      get { return onlinePageDiagnosisFaultNumber; }
    }

    public TranslationItem OnlinePageDiagnosisType
    {
      get { return onlinePageDiagnosisType; }
    }

    public TranslationItem OnlinePageDiagnosisMessage
    {
      get { return onlinePageDiagnosisMessage; }
    }

    public TranslationItem OnlinePageDiagnosisTimestamp
    {
      get { return onlinePageDiagnosisTimestamp; }
    }

    public TranslationItem OnlinePageDiagnosisAdditionalInfo
    {
      get { return onlinePageDiagnosisAdditionalInfo; }
    }

    public TranslationItem OnlinePageDiagnosisCounter
    {
      get { return onlinePageDiagnosisCounter; }
    }

    #endregion
    #region OnlineTerminalPage

    /// <summary>
    /// Terminal items: the page, its group box, the Read and Write buttons, then four labels for
    /// Object, Index, SubIndex and Answer.
    /// </summary>
    public TranslationItem OnlinePageTerminal
    {
      get { return onlinePageTerminal; }
    }

    public TranslationItem OnlinePageTerminalGroupBoxTerminal
    {
      get { return onlinePageTerminalGroupBoxTerminal; }
    }

    public TranslationItem OnlinePageTerminalButtonRead
    {
      get { return onlinePageTerminalButtonRead; }
    }

    public TranslationItem OnlinePageTerminalButtonWrite
    {
      get { return onlinePageTerminalButtonWrite; }
    }

    public TranslationItem OnlinePageTerminalLabelObject
    {
      get { return onlinePageTerminalLabelObject; }
    }

    public TranslationItem OnlinePageTerminalLabelIndex
    {
      get { return onlinePageTerminalLabelIndex; }
    }

    public TranslationItem OnlinePageTerminalLabelSubIndex
    {
      get { return onlinePageTerminalLabelSubIndex; }
    }

    public TranslationItem OnlinePageTerminalLabelAnswer
    {
      get { return onlinePageTerminalLabelAnswer; }
    }

    #endregion

    #region Online permanent trace
    // Permanent trace
    public TranslationItem OnlinePagePermanentTrace
    {
      get { return onlinePagePermanentTrace; }
    }
    /// <summary>
    /// Three items follow OnlinePagePermanentTrace: ControllerTemperature and I2TLevel for M1 and
    /// M2.
    /// </summary>
    public TranslationItem OnlinePagePermanentTraceControllerTemperature
    {
      get { return onlinePagePermanentTraceControllerTemperature; }
    }
    public TranslationItem OnlinePagePermanentTraceI2TLevelM1
    {
      get { return onlinePagePermanentTraceI2TLevelM1; }
    }
    public TranslationItem OnlinePagePermanentTraceI2TLevelM2
    {
      get { return onlinePagePermanentTraceI2TLevelM2; }
    }

    #endregion

    #endregion

    #region params of Zallevia.TORNETOR.PlugInBase.Drives
    /// <summary>
    /// Twelve menu command items run from Online to FirmwareDownload; Login and Logout, and
    /// ImportDeviceData and ExportDeviceData, are pairs of separate items, next to the single
    /// ImportExport item.
    /// </summary>
    public TranslationItem MenuCommandOnline
    {
      get { return menuCommandOnline; }
    }

    public TranslationItem MenuCommandLogin
    {
      get { return menuCommandLogin; }
    }

    public TranslationItem MenuCommandLogout
    {
      get { return menuCommandLogout; }
    }

    public TranslationItem MenuCommandMeasurements
    {
      get { return menuCommandMeasurements; }
    }

    public TranslationItem MenuCommandNetworkSettings
    {
      get { return menuCommandNetworkSettings; }
    }

    public TranslationItem MenuCommandRestartController
    {
      get { return menuCommandRestartController; }
    }

    public TranslationItem MenuCommandRestoreFactorySettings
    {
      get { return menuCommandRestoreFactorySettings; }
    }

    public TranslationItem MenuCommandImportExport
    {
      get { return menuCommandImportExport; }
    }

    public TranslationItem MenuCommandImportDeviceData
    {
      get { return menuCommandImportDeviceData; }
    }

    public TranslationItem MenuCommandExportDeviceData
    {
      get { return menuCommandExportDeviceData; }
    }

    public TranslationItem MenuCommandBackupRecovery
    {
      get { return menuCommandBackupRecovery; }
    }

    public TranslationItem MenuCommandFirmwareDownload
    {
      get { return menuCommandFirmwareDownload; }
    }

    /// <summary>
    /// The four progress handler items form a 2 × 2 set: Read and Delete of the diagnostic memory,
    /// each with a Title and a Message item.
    /// </summary>
    public TranslationItem ProgressHandlerReadDiagnosticMemoryTitle
    {
      get { return progressHandlerReadDiagnosticMemoryTitle; }
    }

    public TranslationItem ProgressHandlerReadDiagnosticMemoryMessage
    {
      get { return progressHandlerReadDiagnosticMemoryMessage; }
    }

    public TranslationItem ProgressHandlerDeleteDiagnosticMemoryTitle
    {
      get { return progressHandlerDeleteDiagnosticMemoryTitle; }
    }

    public TranslationItem ProgressHandlerDeleteDiagnosticMemoryMessage
    {
      get { return progressHandlerDeleteDiagnosticMemoryMessage; }
    }
    #endregion

    #region params of Zallevia.TORNETOR.PlugInBase.Drives.OnlinePageGeneratorSection.ResetDialog
    /// <summary>
    /// The reset dialog has twelve items: Actions, Text, Label, the two Title items, four options
    /// (three Reset and one Delete), then Ok, Cancel and Help.
    /// </summary>
    public TranslationItem DialogDataResetDialogActions
    {
      get { return dialogDataResetDialogActions; }
    }

    public TranslationItem DialogDataResetDialogText
    {
      get { return dialogDataResetDialogText; }
    }

    public TranslationItem DialogDataResetDialogLabel
    {
      get { return dialogDataResetDialogLabel; }
    }

    public TranslationItem DialogDataResetDialogTitleSize
    {
      get { return dialogDataResetDialogTitleSize; }
    }

    public TranslationItem DialogDataResetDialogTitleStroke
    {
      get { return dialogDataResetDialogTitleStroke; }
    }

    public TranslationItem DialogDataResetDialogResetAllPages
    {
      get { return dialogDataResetDialogResetAllPages; }
    }

    public TranslationItem DialogDataResetDialogResetClosedLoopSettings
    {
      get { return dialogDataResetDialogResetClosedLoopSettings; }
    }

    public TranslationItem DialogDataResetDialogResetMeasurements
    {
      get { return dialogDataResetDialogResetMeasurements; }
    }

    public TranslationItem DialogDataResetDialogDeletePositionTable
    {
      get { return dialogDataResetDialogDeletePositionTable; }
    }

    /// <summary>
    /// Ok, Cancel and Help belong to the reset dialog; the ask-user dialog region declares no such
    /// items.
    /// </summary>
    public TranslationItem DialogDataResetDialogOk
    {
      get { return dialogDataResetDialogOk; }
    }

    public TranslationItem DialogDataResetDialogCancel
    {
      get { return dialogDataResetDialogCancel; }
    }

    public TranslationItem DialogDataResetDialogHelp
    {
      get { return dialogDataResetDialogHelp; }
    }
    #endregion

    #region params of Zallevia.TORNETOR.PlugInBase.Drives.OnlinePageGeneratorSection.AskUserDialog
    /// <summary>
    /// The ask-user dialog has the same Actions and Text items as the reset dialog plus a single
    /// Title item, where the reset dialog has TitleSize and TitleStroke instead.
    /// </summary>
    public TranslationItem DialogAskUserDialogActions
    {
      get { return dialogAskUserDialogActions; }
    }

    public TranslationItem DialogAskUserDialogTitle
    {
      get { return dialogAskUserDialogTitle; }
    }

    /// <summary>
    /// A new item for this dialog goes in this region with a getter of the same form, and its field
    /// must carry the same name with a lowercase first letter, or the getter does not compile.
    /// </summary>
    public TranslationItem DialogAskUserDialogText
    {
      get { return dialogAskUserDialogText; }
    }
    #endregion

  }
}
