namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    using Zallevia.TORNETOR.PlugInImplementation.Cmxh.Properties;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.EditorSDK.Translation;

    public partial class CMXHTranslationTable : DrivesTranslationTable
    {
        #region Properties

        #region Parameter

        #region Error Management

        public TranslationItem ParameterPageErrorManagementTableHeaderDiagnosisSave
        {
            get
            {
                return this.parameterPageErrorManagementTableHeaderDiagnosisSave;
            }
        }

        public TranslationItem ParameterPageErrorManagementOutputStageOff
        {
            get
            {
                return this.parameterPageErrorManagementOutputStageOff;
            }
        }

        public TranslationItem ParameterPageErrorManagementOutputStageOn
        {
            get
            {
                return this.parameterPageErrorManagementOutputStageOn;
            }
        }

        public TranslationItem ParameterPageErrorManagementDiagnosisSaveActive
        {
            get
            {
                return this.parameterPageErrorManagementDiagnosisSaveActive;
            }
        }

        public TranslationItem ParameterPageErrorManagementDiagnosisSaveInactive
        {
            get
            {
                return this.parameterPageErrorManagementDiagnosisSaveInactive;
            }
        }

        #endregion

        #region Trace

        public TranslationItem ParameterPageTrace
        {
            get
            {
                return this.parameterPageTrace;
            }
        }

        public TranslationItem ParameterPageTraceConfiguration
        {
            get
            {
                return this.parameterPageTraceConfiguration;
            }
        }

        public TranslationItem ParameterPageTraceConfigurationType
        {
            get
            {
                return this.parameterPageTraceConfigurationType;
            }
        }

        public TranslationItem ParameterPageTraceConfigurationData
        {
            get
            {
                return this.parameterPageTraceConfigurationData;
            }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceChannel1
        {
            get
            {
                return this.parameterPageTraceConfigurationTraceChannel1;
            }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceChannel2
        {
            get
            {
                return this.parameterPageTraceConfigurationTraceChannel2;
            }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceChannel3
        {
            get
            {
                return this.parameterPageTraceConfigurationTraceChannel3;
            }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceChannel4
        {
            get
            {
                return this.parameterPageTraceConfigurationTraceChannel4;
            }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceSettings
        {
            get
            {
                return this.parameterPageTraceConfigurationTraceSettings;
            }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceSettingsResolution
        {
            get
            {
                return this.parameterPageTraceConfigurationTraceSettingsResolution;
            }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceSettingsDuration
        {
            get
            {
                return this.parameterPageTraceConfigurationTraceSettingsDuration;
            }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceSettingsDelay
        {
            get
            {
                return this.parameterPageTraceConfigurationTraceSettingsDelay;
            }
        }

        public TranslationItem ParameterPageTraceConfigurationTrigger
        {
            get
            {
                return this.parameterPageTraceConfigurationTrigger;
            }
        }
        public TranslationItem ParameterPageTraceConfigurationTriggerThreshold
        {
            get
            {
                return this.parameterPageTraceConfigurationTriggerThreshold;
            }
        }
        public TranslationItem ParameterPageTraceConfigurationTriggerEdge
        {
            get
            {
                return this.parameterPageTraceConfigurationTriggerEdge;
            }
        }
        public TranslationItem ParameterPageTraceConfigurationTriggerMode
        {
            get
            {
                return this.parameterPageTraceConfigurationTriggerMode;
            }
        }

        public TranslationItem ParameterPageTraceConfigurationDisplayMode
        {
            get
            {
                return this.parameterPageTraceConfigurationDisplayMode;
            }
        }
        public TranslationItem ParameterPageTraceConfigurationDisplayModeNewPage
        {
            get
            {
                return this.parameterPageTraceConfigurationDisplayModeNewPage;
            }
        }
        public TranslationItem ParameterPageTraceConfigurationDisplayModeSameViewReplace
        {
            get
            {
                return this.parameterPageTraceConfigurationDisplayModeSameViewReplace;
            }
        }
        public TranslationItem ParameterPageTraceConfigurationDisplayModeSameViewOverlay
        {
            get
            {
                return this.parameterPageTraceConfigurationDisplayModeSameViewOverlay;
            }
        }

        #endregion

        #endregion

        #region Control

        #region Operate

        public TranslationItem OnlinePageOperationEnabledLED
        {
            get
            {
                return this.onlinePageOperationEnabledLED;
            }
        }
        public TranslationItem OnlinePageStopLED
        {
            get
            {
                return this.onlinePageStopLED;
            }
        }
        public TranslationItem OnlinePageToLED
        {
            get
            {
                return this.onlinePageToLED;
            }
        }
        public TranslationItem OnlinePageReadyLED
        {
            get
            {
                return this.onlinePageReadyLED;
            }
        }
        public TranslationItem OnlinePageMotionCompleteLED
        {
            get
            {
                return this.onlinePageMotionCompleteLED;
            }
        }

        public TranslationItem OnlinePageRecordTypeItem
        {
            get
            {
                return this.onlinePageRecordTypeItem;
            }
        }
        public TranslationItem OnlinePageControlMethodItem
        {
            get
            {
                return this.onlinePageControlMethodItem;
            }
        }

        public TranslationItem OnlinePageOperate
        {
            get
            {
                return this.onlinePageOperate;
            }
        }
        public TranslationItem OnlinePageOperateDynamicData
        {
            get
            {
                return this.onlinePageOperateDynamicData;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataRecordNumber
        {
            get
            {
                return this.onlinePageOperateDynamicDataRecordNumber;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataTargetPositionX
        {
            get
            {
                return this.onlinePageOperateDynamicDataTargetPositionX;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataTargetPositionY
        {
            get
            {
                return this.onlinePageOperateDynamicDataTargetPositionY;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataTargetPositionM1
        {
            get
            {
                return this.onlinePageOperateDynamicDataTargetPositionM1;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataTargetPositionM2
        {
            get
            {
                return this.onlinePageOperateDynamicDataTargetPositionM2;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataActualPositionX
        {
            get
            {
                return this.onlinePageOperateDynamicDataActualPositionX;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataActualPositionY
        {
            get
            {
                return this.onlinePageOperateDynamicDataActualPositionY;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataActualPositionM1
        {
            get
            {
                return this.onlinePageOperateDynamicDataActualPositionM1;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataActualPositionM2
        {
            get
            {
                return this.onlinePageOperateDynamicDataActualPositionM2;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataTargetVelocityM1
        {
            get
            {
                return this.onlinePageOperateDynamicDataTargetVelocityM1;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataTargetVelocityM2
        {
            get
            {
                return this.onlinePageOperateDynamicDataTargetVelocityM2;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataActualVelocityM1
        {
            get
            {
                return this.onlinePageOperateDynamicDataActualVelocityM1;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataActualVelocityM2
        {
            get
            {
                return this.onlinePageOperateDynamicDataActualVelocityM2;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataActualAccelerationM1
        {
            get
            {
                return this.onlinePageOperateDynamicDataActualAccelerationM1;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataActualAccelerationM2
        {
            get
            {
                return this.onlinePageOperateDynamicDataActualAccelerationM2;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataTargetAccelerationM1
        {
            get
            {
                return this.onlinePageOperateDynamicDataTargetAccelerationM1;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataTargetAccelerationM2
        {
            get
            {
                return this.onlinePageOperateDynamicDataTargetAccelerationM2;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataTargetForce
        {
            get
            {
                return this.onlinePageOperateDynamicDataTargetForce;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataActualForce
        {
            get
            {
                return this.onlinePageOperateDynamicDataActualForce;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataContouringErrorM1
        {
            get
            {
                return this.onlinePageOperateDynamicDataContouringErrorM1;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataKmCounterX
        {
            get
            {
                return this.onlinePageOperateDynamicDataKmCounterX;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataKmCounterY
        {
            get
            {
                return this.onlinePageOperateDynamicDataKmCounterY;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataContouringErrorM2
        {
            get
            {
                return this.onlinePageOperateDynamicDataContouringErrorM2;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataMotorCurrentM1
        {
            get
            {
                return this.onlinePageOperateDynamicDataMotorCurrentM1;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataMotorCurrentM2
        {
            get
            {
                return this.onlinePageOperateDynamicDataMotorCurrentM2;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataPowerStageTemperature
        {
            get
            {
                return this.onlinePageOperateDynamicDataPowerStageTemperature;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataCpuTemperature
        {
            get
            {
                return this.onlinePageOperateDynamicDataCpuTemperature;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataIntermediateCircuitVoltage
        {
            get
            {
                return this.onlinePageOperateDynamicDataIntermediateCircuitVoltage;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataLogicVoltage
        {
            get
            {
                return this.onlinePageOperateDynamicDataLogicVoltage;
            }
        }
        public TranslationItem OnlinePageOperateDynamicDataI2TLevel
        {
            get
            {
                return this.onlinePageOperateDynamicDataI2TLevel;
            }
        }
        public TranslationItem OnlinePageOperateAdditionalStates
        {
            get
            {
                return this.onlinePageOperateAdditionalStates;
            }
        }
        public TranslationItem OnlinePageOperateAdditionalStatesHomingValid
        {
            get
            {
                return this.onlinePageOperateAdditionalStatesHomingValid;
            }
        }
        public TranslationItem OnlinePageOperateAdditionalStatesExternStop
        {
            get
            {
                return this.onlinePageOperateAdditionalStatesExternStop;
            }
        }
        public TranslationItem OnlinePageOperateAdditionalStatesLimitSwitchPositive
        {
            get
            {
                return this.onlinePageOperateAdditionalStatesLimitSwitchPositive;
            }
        }
        public TranslationItem OnlinePageOperateAdditionalStatesLimitSwitchNegative
        {
            get
            {
                return this.onlinePageOperateAdditionalStatesLimitSwitchNegative;
            }
        }
        public TranslationItem OnlinePageOperateAdditionalStatesHomingSwitch
        {
            get
            {
                return this.onlinePageOperateAdditionalStatesHomingSwitch;
            }
        }

        #endregion

        #region Homing

        public TranslationItem OnlinePageHoming
        {
            get
            {
                return this.onlinePageHoming;
            }
        }

        public TranslationItem OnlinePageHomingLabelTarget
        {
            get
            {
                return this.onlinePageHomingLabelTarget;
            }
        }
        public TranslationItem OnlinePageHomingLabelDirection
        {
            get
            {
                return this.onlinePageHomingLabelDirection;
            }
        }
        public TranslationItem OnlinePageHomingStartHoming
        {
            get
            {
                return this.onlinePageHomingStartHoming;
            }
        }
        public TranslationItem OnlinePageHomingToolTipStartHoming
        {
            get
            {
                return this.onlinePageHomingToolTipStartHoming;
            }
        }

        public TranslationItem OnlinePageHomingDynamicDataActualPositionX
        {
            get
            {
                return this.onlinePageHomingDynamicDataActualPositionX;
            }
        }
        public TranslationItem OnlinePageHomingDynamicDataActualPositionY
        {
            get
            {
                return this.onlinePageHomingDynamicDataActualPositionY;
            }
        }
        public TranslationItem OnlinePageHomingDynamicDataActualForce
        {
            get
            {
                return this.onlinePageHomingDynamicDataActualForce;
            }
        }

        #endregion

        #region Manual Move

        public TranslationItem OnlinePageManualMove
        {
            get
            {
                return this.onlinePageManualMove;
            }
        }

        // Sub-Panel: Manual Control

        public TranslationItem OnlinePageManualMoveManualControlGroupbox
        {
            get
            {
                return this.onlinePageManualMoveManualControlGroupbox;
            }
        }

        public TranslationItem OnlinePageManualMoveIncrement
        {
            get
            {
                return this.onlinePageManualMoveIncrement;
            }
        }

        public TranslationItem OnlinePageManualMoveVelocity
        {
            get
            {
                return this.onlinePageManualMoveVelocity;
            }
        }

        public TranslationItem OnlinePageManualMoveSingleStepLabel
        {
            get
            {
                return this.onlinePageManualMoveSingleStepLabel;
            }
        }
        public TranslationItem OnlinePageManualMoveContStepLabel
        {
            get
            {
                return this.onlinePageManualMoveContStepLabel;
            }
        }
        public TranslationItem OnlinePageManualMoveCurrentPositionLabel
        {
            get
            {
                return this.onlinePageManualMoveCurrentPositionLabel;
            }
        }
        public TranslationItem OnlinePageManualMoveAxisXLabel
        {
            get
            {
                return this.onlinePageManualMoveAxisXLabel;
            }
        }
        public TranslationItem OnlinePageManualMoveAxisYLabel
        {
            get
            {
                return this.onlinePageManualMoveAxisYLabel;
            }
        }

        public TranslationItem OnlinePageManualMoveButtonTeachInactive
        {
            get
            {
                return this.onlinePageManualMoveButtonTeachInactive;
            }
        }
        public TranslationItem OnlinePageManualMoveButtonTeachAxisZeroPoint
        {
            get
            {
                return this.onlinePageManualMoveButtonTeachAxisZeroPoint;
            }
        }
        public TranslationItem OnlinePageManualMoveButtonTeachProjectZeroPoint
        {
            get
            {
                return this.onlinePageManualMoveButtonTeachProjectZeroPoint;
            }
        }
        public TranslationItem OnlinePageManualMoveButtonTeachSoftwareLimitNegative
        {
            get
            {
                return this.onlinePageManualMoveButtonTeachSoftwareLimitNegative;
            }
        }
        public TranslationItem OnlinePageManualMoveButtonTeachSoftwareLimitPositive
        {
            get
            {
                return this.onlinePageManualMoveButtonTeachSoftwareLimitPositive;
            }
        }
        public TranslationItem OnlinePageManualMoveButtonTeachPosition
        {
            get
            {
                return this.onlinePageManualMoveButtonTeachPosition;
            }
        }

        public TranslationItem OnlinePageManualMoveToolTipSingeStepLeftX
        {
            get
            {
                return this.onlinePageManualMoveToolTipSingeStepLeftX;
            }
        }
        public TranslationItem OnlinePageManualMoveToolTipSingeStepLeftY
        {
            get
            {
                return this.onlinePageManualMoveToolTipSingeStepLeftY;
            }
        }
        public TranslationItem OnlinePageManualMoveToolTipSingeStepRightX
        {
            get
            {
                return this.onlinePageManualMoveToolTipSingeStepRightX;
            }
        }
        public TranslationItem OnlinePageManualMoveToolTipSingeStepRightY
        {
            get
            {
                return this.onlinePageManualMoveToolTipSingeStepRightY;
            }
        }

        public TranslationItem OnlinePageManualMoveToolTipJogLeftX
        {
            get
            {
                return this.onlinePageManualMoveToolTipJogLeftX;
            }
        }
        public TranslationItem OnlinePageManualMoveToolTipJogLeftY
        {
            get
            {
                return this.onlinePageManualMoveToolTipJogLeftY;
            }
        }
        public TranslationItem OnlinePageManualMoveToolTipJogRightX
        {
            get
            {
                return this.onlinePageManualMoveToolTipJogRightX;
            }
        }
        public TranslationItem OnlinePageManualMoveToolTipJogRightY
        {
            get
            {
                return this.onlinePageManualMoveToolTipJogRightY;
            }
        }

        #endregion

        #region FHPP Monitor

        public TranslationItem OnlinePageFhppMonitor
        {
            get
            {
                return this.onlinePageFhppMonitor;
            }
        }

        #endregion

        #region FHPP+

        public TranslationItem OnlinePageFhppPlus
        {
            get
            {
                return this.onlinePageFhppPlus;
            }
        }

        #endregion

        #region Optimize

        public TranslationItem OnlinePageOptimize
        {
            get
            {
                return this.onlinePageOptimize;
            }
        }

        #region Current Control

        public TranslationItem OnlinePageOptimizeCurrentControl
        {
            get
            {
                return this.onlinePageOptimizeCurrentControl;
            }
        }
        public TranslationItem OnlinePageOptimizeCurrentControlGain
        {
            get
            {
                return this.onlinePageOptimizeCurrentControlGain;
            }
        }
        public TranslationItem OnlinePageOptimizeCurrentControlTimeConstant
        {
            get
            {
                return this.onlinePageOptimizeCurrentControlTimeConstant;
            }
        }

        #endregion

        #region Velocity Control

        public TranslationItem OnlinePageOptimizeVelocityControl
        {
            get
            {
                return this.onlinePageOptimizeVelocityControl;
            }
        }
        public TranslationItem OnlinePageOptimizeVelocityControlGain
        {
            get
            {
                return this.onlinePageOptimizeVelocityControlGain;
            }
        }
        public TranslationItem OnlinePageOptimizeVelocityControlTimeConstant
        {
            get
            {
                return this.onlinePageOptimizeVelocityControlTimeConstant;
            }
        }
        public TranslationItem OnlinePageOptimizeVelocityControlActualVelocityFilter
        {
            get
            {
                return this.onlinePageOptimizeVelocityControlActualVelocityFilter;
            }
        }

        #endregion

        #region Position Control

        public TranslationItem OnlinePageOptimizePositionControl
        {
            get
            {
                return this.onlinePageOptimizePositionControl;
            }
        }
        public TranslationItem OnlinePageOptimizePositionControlGain
        {
            get
            {
                return this.onlinePageOptimizePositionControlGain;
            }
        }
        public TranslationItem OnlinePageOptimizePositionControlMaxCorrectionVelocity
        {
            get
            {
                return this.onlinePageOptimizePositionControlMaxCorrectionVelocity;
            }
        }

        #endregion

        #endregion

        #region Digital IO

        public TranslationItem OnlinePageDigitalIO
        {
            get
            {
                return this.onlinePageDigitalIO;
            }
        }

        public TranslationItem OnlinePageDigitalIOInputs
        {
            get
            {
                return this.onlinePageDigitalIOInputs;
            }
        }

        public TranslationItem OnlinePageDigitalIOOutputs
        {
            get
            {
                return this.onlinePageDigitalIOOutputs;
            }
        }

        public TranslationItem OnlinePageDigitalIOInputsRecordSelection1
        {
            get
            {
                return this.onlinePageDigitalIOInputsRecordSelection1;
            }
        }
        public TranslationItem OnlinePageDigitalIOInputsRecordSelection2
        {
            get
            {
                return this.onlinePageDigitalIOInputsRecordSelection2;
            }
        }
        public TranslationItem OnlinePageDigitalIOInputsRecordSelection3
        {
            get
            {
                return this.onlinePageDigitalIOInputsRecordSelection3;
            }
        }
        public TranslationItem OnlinePageDigitalIOInputsRecordSelection4
        {
            get
            {
                return this.onlinePageDigitalIOInputsRecordSelection4;
            }
        }
        public TranslationItem OnlinePageDigitalIOInputsRecordSelection5
        {
            get
            {
                return this.onlinePageDigitalIOInputsRecordSelection5;
            }
        }
        public TranslationItem OnlinePageDigitalIOInputsReserved
        {
            get
            {
                return this.onlinePageDigitalIOInputsReserved;
            }
        }
        public TranslationItem OnlinePageDigitalIOInputsStartRecordExecution
        {
            get
            {
                return this.onlinePageDigitalIOInputsStartRecordExecution;
            }
        }
        public TranslationItem OnlinePageDigitalIOInputsControlEnable
        {
            get
            {
                return this.onlinePageDigitalIOInputsControlEnable;
            }
        }
        public TranslationItem OnlinePageDigitalIOInputsFailureReset
        {
            get
            {
                return this.onlinePageDigitalIOInputsFailureReset;
            }
        }
        public TranslationItem OnlinePageDigitalIOInputsStart
        {
            get
            {
                return this.onlinePageDigitalIOInputsStart;
            }
        }
        public TranslationItem OnlinePageDigitalIOInputsStoInput1
        {
            get
            {
                return this.onlinePageDigitalIOInputsStoInput1;
            }
        }
        public TranslationItem OnlinePageDigitalIOInputsStoInput2
        {
            get
            {
                return this.onlinePageDigitalIOInputsStoInput2;
            }
        }

        public TranslationItem OnlinePageDigitalIOOutputsMotionComplete
        {
            get
            {
                return this.onlinePageDigitalIOOutputsMotionComplete;
            }
        }
        public TranslationItem OnlinePageDigitalIOOutputsStartAcknowledge
        {
            get
            {
                return this.onlinePageDigitalIOOutputsStartAcknowledge;
            }
        }
        public TranslationItem OnlinePageDigitalIOOutputsTeachAcknowledge
        {
            get
            {
                return this.onlinePageDigitalIOOutputsTeachAcknowledge;
            }
        }
        public TranslationItem OnlinePageDigitalIOOutputsFault
        {
            get
            {
                return this.onlinePageDigitalIOOutputsFault;
            }
        }
        public TranslationItem OnlinePageDigitalIOOutputs24VLoad
        {
            get
            {
                return this.onlinePageDigitalIOOutputs24VLoad;
            }
        }
        public TranslationItem OnlinePageDigitalIOOutputsReady
        {
            get
            {
                return this.onlinePageDigitalIOOutputsReady;
            }
        }

        #endregion

        #region Diagnosis

        public TranslationItem OnlinePageDiagnosis
        {
            get
            {
                return this.onlinePageDiagnosis;
            }
        }

        public TranslationItem OnlinePageDiagnosisDiagnosticMemory
        {
            get
            {
                return this.onlinePageDiagnosisDiagnosticMemory;
            }
        }

        public TranslationItem OnlinePageDiagnosisRead
        {
            get
            {
                return this.onlinePageDiagnosisRead;
            }
        }
        public TranslationItem OnlinePageDiagnosisDelete
        {
            get
            {
                return this.onlinePageDiagnosisDelete;
            }
        }
        public TranslationItem OnlinePageDiagnosisExport
        {
            get
            {
                return this.onlinePageDiagnosisExport;
            }
        }
        public TranslationItem OnlinePageDiagnosisExportTitle
        {
            get
            {
                return this.onlinePageDiagnosisExportTitle;
            }
        }
        public TranslationItem OnlinePageDiagnosisExportFilter
        {
            get
            {
                return this.onlinePageDiagnosisExportFilter;
            }
        }
        public TranslationItem OnlinePageDiagnosisExportEmptyMessage
        {
            get
            {
                return this.onlinePageDiagnosisExportEmptyMessage;
            }
        }

        public TranslationItem OnlinePageDiagnosisFaultNumber
        {
            get
            {
                return this.onlinePageDiagnosisFaultNumber;
            }
        }
        public TranslationItem OnlinePageDiagnosisType
        {
            get
            {
                return this.onlinePageDiagnosisType;
            }
        }
        public TranslationItem OnlinePageDiagnosisMessage
        {
            get
            {
                return this.onlinePageDiagnosisMessage;
            }
        }
        public TranslationItem OnlinePageDiagnosisTimestamp
        {
            get
            {
                return this.onlinePageDiagnosisTimestamp;
            }
        }
        public TranslationItem OnlinePageDiagnosisAdditionalInfo
        {
            get
            {
                return this.onlinePageDiagnosisAdditionalInfo;
            }
        }
        public TranslationItem OnlinePageDiagnosisCounter
        {
            get
            {
                return this.onlinePageDiagnosisCounter;
            }
        }

        #endregion

        #region Terminal

        public TranslationItem OnlinePageTerminal
        {
            get
            {
                return this.onlinePageTerminal;
            }
        }

        public TranslationItem OnlinePageTerminalGroupBoxTerminal
        {
            get
            {
                return this.onlinePageTerminalGroupBoxTerminal;
            }
        }
        public TranslationItem OnlinePageTerminalButtonRead
        {
            get
            {
                return this.onlinePageTerminalButtonRead;
            }
        }
        public TranslationItem OnlinePageTerminalButtonWrite
        {
            get
            {
                return this.onlinePageTerminalButtonWrite;
            }
        }
        public TranslationItem OnlinePageTerminalLabelObject
        {
            get
            {
                return this.onlinePageTerminalLabelObject;
            }
        }
        public TranslationItem OnlinePageTerminalLabelIndex
        {
            get
            {
                return this.onlinePageTerminalLabelIndex;
            }
        }
        public TranslationItem OnlinePageTerminalLabelSubIndex
        {
            get
            {
                return this.onlinePageTerminalLabelSubIndex;
            }
        }
        public TranslationItem OnlinePageTerminalLabelAnswer
        {
            get
            {
                return this.onlinePageTerminalLabelAnswer;
            }
        }

        #endregion

        #region Permanent Trace

        public TranslationItem OnlinePagePermanentTrace
        {
            get
            {
                return this.onlinePagePermanentTrace;
            }
        }

        public TranslationItem OnlinePagePermanentTraceControllerTemperature
        {
            get
            {
                return this.onlinePagePermanentTraceControllerTemperature;
            }
        }
        public TranslationItem OnlinePagePermanentTraceI2TLevelM1
        {
            get
            {
                return this.onlinePagePermanentTraceI2TLevelM1;
            }
        }
        public TranslationItem OnlinePagePermanentTraceI2TLevelM2
        {
            get
            {
                return this.onlinePagePermanentTraceI2TLevelM2;
            }
        }

        #endregion

        #endregion

        #region Commands

        public TranslationItem MenuCommandOnline
        {
            get
            {
                return this.menuCommandOnline;
            }
        }

        public TranslationItem MenuCommandLogin
        {
            get
            {
                return this.menuCommandLogin;
            }
        }

        public TranslationItem MenuCommandLogout
        {
            get
            {
                return this.menuCommandLogout;
            }
        }

        public TranslationItem MenuCommandMeasurements
        {
            get
            {
                return this.menuCommandMeasurements;
            }
        }

        public TranslationItem MenuCommandNetworkSettings
        {
            get
            {
                return this.menuCommandNetworkSettings;
            }
        }

        public TranslationItem MenuCommandRestartController
        {
            get
            {
                return this.menuCommandRestartController;
            }
        }

        public TranslationItem MenuCommandRestoreFactorySettings
        {
            get
            {
                return this.menuCommandRestoreFactorySettings;
            }
        }

        public TranslationItem MenuCommandImportExport
        {
            get
            {
                return this.menuCommandImportExport;
            }
        }
        public TranslationItem MenuCommandImportDeviceData
        {
            get
            {
                return this.menuCommandImportDeviceData;
            }
        }
        public TranslationItem MenuCommandExportDeviceData
        {
            get
            {
                return this.menuCommandExportDeviceData;
            }
        }
        public TranslationItem MenuCommandBackupRecovery
        {
            get
            {
                return this.menuCommandBackupRecovery;
            }
        }
        public TranslationItem MenuCommandFirmwareDownload
        {
            get
            {
                return this.menuCommandFirmwareDownload;
            }
        }

        #endregion
        #endregion
    }
}
