/*
 * Declares a partial class deriving from DrivesTranslationTable whose body here is only private
 * TranslationItem fields, sorted by #region blocks into parameter pages, online pages, menu
 * commands, dialogs, units, enumeration values, trace strings, the configuration wizard,
 * drives-database terms, device errors, communication return codes and monitor entries. No field
 * has an initializer and no constructor, method or property is declared, so nothing in this
 * declaration assigns or reads any field. Being private, each item can be reached only by code of
 * this class. The #region directives only fold the list in an editor, so moving a field between
 * regions changes nothing when the program runs.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.EditorSDK.Translation;

    /// <summary>
    /// This class defines all TranslationItems for CMXH, including devices like CMXH-...
    /// </summary>
    public partial class CMXHTranslationTable : DrivesTranslationTable
    {
        #region Translation items

        /// <summary>
        /// Like every field that follows, this one has no initializer, so until code of this class
        /// assigns it, it holds the default value of TranslationItem.
        /// </summary>
        private TranslationItem pluginName;

#region Parameter related texts

        #region Parameter general

        /// <summary>
        /// Force and torque each get a plain item and a lower-case item, and torque also gets a
        /// plural one. These are five distinct fields, so each capitalisation or number form can
        /// carry its own wording.
        /// </summary>
        private TranslationItem force;
        private TranslationItem torque;
        private TranslationItem forceLowerCase;
        private TranslationItem torqueLowerCase;
        private TranslationItem torquePlural;
        /// <summary>
        /// The linear and rotation variants of the customer-specified axis type are two fields. A
        /// matching pair with the same suffixes is declared separately under the device-data sync
        /// group, so changing one pair leaves the other as it is.
        /// </summary>
        private TranslationItem axisTypeCustomerSpecifiedLinear;
        private TranslationItem axisTypeCustomerSpecifiedRotation;
        private TranslationItem unlimited;
        private TranslationItem pKOMPMin;

        #endregion
        #region Error provider

        /// <summary>
        /// Fifteen error-provider items. Each validator-style name has its own field, so a new
        /// validation message needs a new field rather than a reuse of one of these.
        /// </summary>
        private TranslationItem errorProviderLimitedValue;
        private TranslationItem errorProviderValidIpAddress;
        private TranslationItem errorProviderValidHomingMethod;
        private TranslationItem errorProviderValidTraceConfiguration;
        private TranslationItem errorProviderValidLimitSwitches;
        private TranslationItem errorProviderValidRecordComment;
        private TranslationItem errorProviderInvalidCharactersRecordComment;
        private TranslationItem errorProviderValidPositionManualMove;
        private TranslationItem errorProviderValidVelocityManualMove;
        private TranslationItem errorProviderProfiNetDeviceNameValidator;
        private TranslationItem errorProviderSubnetmaskValidator;
        private TranslationItem errorProviderValidAxisZeroPoint;
        private TranslationItem errorProviderValidGantrySize;
        /// <summary>
        /// The two firmware-version items differ only in ending with CurrentSelection or
        /// CurrentValue. They are independent fields and can hold different text.
        /// </summary>
        private TranslationItem errorProviderFirmwareVersion0103CurrentSelection;
        private TranslationItem errorProviderFirmwareVersion0103CurrentValue;

        #endregion
        #region Print

        /// <summary>
        /// Six print items form three opposite pairs: present and not present, active and inactive,
        /// yes and no. Each word of a pair is its own field.
        /// </summary>
        private TranslationItem printPresent;
        private TranslationItem printNotPresent;
        private TranslationItem printActive;
        private TranslationItem printInactive;
        private TranslationItem printYes;
        private TranslationItem printNo;

        #endregion

#endregion


#region Parameter Pages

        #region Measurement
        /// <summary>
        /// This first measurement block splits labels by axis. The project zero point and the
        /// software limit each have X and Y fields, and the measured feed constant has M1 and M2
        /// fields, so each axis or motor has its own member.
        /// </summary>
        private TranslationItem parameterPageMeasurementsPositionAxisZeroPoint;
        private TranslationItem parameterPageMeasurementsProjectZeroPointX;
        private TranslationItem parameterPageMeasurementsProjectZeroPointY;
        private TranslationItem parameterPageMeasurementsPSWLimitX;
        private TranslationItem parameterPageMeasurementsPSWLimitY;
        /// <summary>
        /// The positive and negative software-limit items sit beside the X and Y ones, giving four
        /// fields for this block's limit labels. The later Measurement region declares its own
        /// positive and negative limit items, and those are different fields.
        /// </summary>
        private TranslationItem parameterPageMeasurementsPSWLimitPositive;
        private TranslationItem parameterPageMeasurementsPSWLimitNegative;
        private TranslationItem parameterPageMeasurementsPUsableStroke;
        private TranslationItem parameterPageMeasurementsPFeedConstant;
        private TranslationItem parameterPageMeasurementsPNominal;
        private TranslationItem parameterPageMeasurementsPFeedConstantMeasuredM1;
        private TranslationItem parameterPageMeasurementsPFeedConstantMeasuredM2;

        #endregion // Measurement

        #region Configuration

        /// <summary>
        /// Region names such as Configuration, Axis and Measurement are used more than once in this
        /// class. That is allowed for regions, but every field name must still be unique, because
        /// C# rejects two fields with the same name in one class.
        /// </summary>
        private TranslationItem parameterPageConfiguration;

        private TranslationItem parameterPageConfigurationLabelFamily;

        private TranslationItem parameterPageConfigurationGroupboxMechanics;

        private TranslationItem parameterPageConfigurationLabelFamilyName;
        private TranslationItem parameterPageConfigurationSize;

        /// <summary>
        /// Three size values carry the numbers 10, 30 and 40 in their names. There is one field per
        /// size, so another size would need its own field.
        /// </summary>
        private TranslationItem enumExcm10;
        private TranslationItem enumExcm30;
        private TranslationItem enumExcm40;

        private TranslationItem parameterPageConfigurationLabelWorkspaceX;
        private TranslationItem parameterPageConfigurationLabelWorkspaceY;        
		
        private TranslationItem parameterPageConfigurationLabelAxisType;

        private TranslationItem parameterPageConfigurationLabelMotorPosition;

        /// <summary>
        /// The brake has one label item and two value items, one for present and one for not
        /// present, declared under the configuration-page prefix.
        /// </summary>
        private TranslationItem parameterPageConfigurationLabelBrakePresent;
        private TranslationItem parameterPageConfigurationValueBrakePresent;
        private TranslationItem parameterPageConfigurationValueBrakeNotPresent;

        private TranslationItem parameterPageConfigurationLabelVariantMotorPosition;

        /// <summary>
        /// The with-brake and without-brake motor items are separate from the brake present and
        /// not-present values above, even though both pairs describe a brake.
        /// </summary>
        private TranslationItem parameterPageConfigurationMotorWithoutBrake;
        private TranslationItem parameterPageConfigurationMotorWithBrake;

        /// <summary>
        /// Bottom and top each appear twice, once under the configuration-page prefix and once as
        /// enum values, so there are four separate fields for two positions.
        /// </summary>
        private TranslationItem parameterPageConfigurationMotorPositionBottom;
        private TranslationItem parameterPageConfigurationMotorPositionTop;

        private TranslationItem enumMotorPositionsBottom;
        private TranslationItem enumMotorPositionsTop;

        private TranslationItem parameterPageConfigurationGroupBoxController;

        private TranslationItem parameterPageConfigurationComboPanelControllerType;

        /// <summary>
        /// A caption and a warning are declared as a pair, so the title and the body of the
        /// reset-all-data warning can carry different text.
        /// </summary>
        private TranslationItem parameterPageConfigurationResetAllDataWarningCaption;
        private TranslationItem parameterPageConfigurationResetAllDataWarning;

        /// <summary>
        /// Two load-voltage values, 24 V and 48 V by their names, are followed by a separate
        /// intermediate-circuit voltage item. Changing the label item does not touch either value
        /// item.
        /// </summary>
        private TranslationItem enumLoadVoltage24V;
        private TranslationItem enumLoadVoltage48V;
        private TranslationItem parameterPageConfigurationIntermediateCircuitVoltage;

        private TranslationItem parameterPageConfigurationControlInterface;

        #endregion //configuration

        #region Axis
        private TranslationItem parameterPageMeasurementsLabelAxisZeroPoint;

        /// <summary>
        /// Four point-of-origin corner values, with the digits 1 to 4 ending their names. There is
        /// exactly one field per corner.
        /// </summary>
        private TranslationItem enumPointOfOriginLowerLeftCorner1;
        private TranslationItem enumPointOfOriginLowerRightCorner2;
        private TranslationItem enumPointOfOriginUpperLeftCorner3;
        private TranslationItem enumPointOfOriginUpperRightCorner4;

        #endregion
#endregion

#region EMC Configuration Wizard and controller specific page configuration

        #region Controller specific pages configuration panel

        /// <summary>
        /// These items are grouped for the controller-specific configuration panel. They include
        /// the coordinate-system information and the no-portal-configuration text, which are
        /// independent of the measurement-page items of similar meaning.
        /// </summary>
        private TranslationItem parameterPageEXCMInformationCoordinateSystem;

        private TranslationItem configurationPanelNoPortalConfiguration;

        private TranslationItem configurationPanelGotoConfigurationPage;

        private TranslationItem planarSurfaceGantryTypeLabel;

        private TranslationItem controllerTypeLabel;

        /// <summary>
        /// One restart label is followed by two restart hints, one for the control interface and
        /// one for error management. Each hint is its own field.
        /// </summary>
        private TranslationItem configurationPanelLabelRestart;
        private TranslationItem configurationPanelHintRestartControlInterface;
        private TranslationItem configurationPanelHintRestartErrorManagement;

        #endregion

        #region Setpoint data

        /// <summary>
        /// Eight setpoint-data items. The direct-mode entries split into velocity, acceleration,
        /// maximum following error and jerk, each with its own field.
        /// </summary>
        private TranslationItem parameterPageSetpointData;
        private TranslationItem parameterPageSetpointDataStopDecelerations;
        private TranslationItem parameterPageSetpointDataQuickStop;
        private TranslationItem parameterPageSetpointDataDirectMode;
        private TranslationItem parameterPageSetpointDataDirectModeVelocity;
        private TranslationItem parameterPageSetpointDataDirectModeAcceleration;
        private TranslationItem parameterPageSetpointDataDirectModeMaxFollowingError;
        private TranslationItem parameterPageSetpointDataDirectModeJerk;

        #endregion // Setpoint data

        #region Axis

        #region Limits

        #region reused

        /// <summary>
        /// The two items in the reused region repeat terms of the setpoint-data block, quick stop
        /// and direct-mode acceleration, under an axis-limits prefix. They are separate fields from
        /// those setpoint items.
        /// </summary>
        private TranslationItem parameterPageAxisLimitsQuickStop;
        private TranslationItem parameterPageAxisLimitsDirectModeAcceleration;

        #endregion//reused

        #region change controlled
        /// <summary>
        /// Six axis-limit items sit in the change-controlled region. The velocity, acceleration and
        /// warning entries each have their own field.
        /// </summary>
        private TranslationItem parameterPageAxis;
        private TranslationItem parameterPageAxisLimits;
        private TranslationItem parameterPageAxisLimitsCommonRestrictions;
        private TranslationItem parameterPageAxisLimitsVelocity;
        private TranslationItem parameterPageAxisLimitsAcceleration;
        private TranslationItem parameterPageAxisLimitsWarning;
        #endregion

        #endregion // Limits

        #region Options
        /// <summary>
        /// The axis options group has a title, a homing switch type and exactly two input items,
        /// numbered 1 and 2. A third input would need a new field.
        /// </summary>
        private TranslationItem parameterPageAxisOptions;
        private TranslationItem parameterPageAxisOptionsHomingSwitchType;
        private TranslationItem parameterPageAxisOptionsInput1;
        private TranslationItem parameterPageAxisOptionsInput2;
        #endregion // Options
        #endregion // Axis

        #region Homing

        /// <summary>
        /// Thirty-nine homing items cover the method, settings, velocities, options, timeout and
        /// the axis-switch position messages.
        /// </summary>
        private TranslationItem parameterPageHoming;
        private TranslationItem parameterPageHomingMethod;
        private TranslationItem parameterPageHomingSettings;
        private TranslationItem parameterPageHomingHomingMethod;
        private TranslationItem parameterPageHomingTarget;
        private TranslationItem parameterPageHomingDirection;
        private TranslationItem parameterPageHomingExecutionOrder;
        private TranslationItem parameterPageHomingNote;
        private TranslationItem parameterPageHomingMethodDescription;
        private TranslationItem parameterPageHomingMethodDescriptionUnknown;
        private TranslationItem parameterPageHomingParameters;
        private TranslationItem parameterPageHomingSearchVelocity;
        private TranslationItem parameterPageHomingCrawlingVelocity;
        private TranslationItem parameterPageHomingDriveVelocity;
        private TranslationItem parameterPageHomingMaxAcceleration;
        private TranslationItem parameterPageHomingAxisZeroPoint;
        private TranslationItem parameterPageHomingExtraParameters;
        private TranslationItem parameterPageHomingVelocityLimit;
        private TranslationItem parameterPageHomingForceLimit;
        private TranslationItem parameterPageHomingMessageDelay;
        private TranslationItem parameterPageHomingOptions;
        private TranslationItem parameterPageHomingGoToAxisZeroPoint;
        private TranslationItem parameterPageHomingAutomaticHoming;
        private TranslationItem parameterPageHomingTimeoutMonitoring;
        private TranslationItem parameterPageHomingTimeout;
        private TranslationItem parameterPageHomingStopHoming;
        /// <summary>
        /// The stop-homing button text and its tooltip are two separate fields, so the tooltip can
        /// say more than the button label.
        /// </summary>
        private TranslationItem parameterPageHomingToolTipStopHoming;
        private TranslationItem parameterPageHomingAxisSwitchPositionControlGroupBoxAxisSwitchPosition;
        private TranslationItem parameterPageHomingAxisSwitchPositionControlValuePanelIndexPulseDistance;
        private TranslationItem parameterPageHomingAxisSwitch;
        private TranslationItem parameterPageHomingHomingSwitch;
        private TranslationItem parameterPageHomingLimitSwitch;
        /// <summary>
        /// The three group-box message items, for info, warning and error, are separate from the
        /// four axis-switch message items that follow them: not referenced, invalid, critical and
        /// valid position.
        /// </summary>
        private TranslationItem parameterPageHomingAxisSwitchGroupBoxMessageInfo;
        private TranslationItem parameterPageHomingAxisSwitchGroupBoxMessageWarning;
        private TranslationItem parameterPageHomingAxisSwitchGroupBoxMessageError;
        private TranslationItem parameterPageHomingAxisSwitchMessageNotReferenced;
        private TranslationItem parameterPageHomingAxisSwitchMessageInvalidPosition;
        private TranslationItem parameterPageHomingAxisSwitchMessageCriticalPosition;
        private TranslationItem parameterPageHomingAxisSwitchMessageValidPosition;

        #endregion // Homing

        #region Measurement

        /// <summary>
        /// Twenty-six measurement items form the second Measurement region. Their names overlap
        /// with the first block but none of them is the same field.
        /// </summary>
        private TranslationItem parameterPageMeasurements;
        private TranslationItem parameterPageMeasurementsWorkingStroke;
        private TranslationItem parameterPageMeasurementsPositionRange;
        private TranslationItem parameterPageMeasurementsCoordinateSystem;
        private TranslationItem parameterPageMeasurementsAxisZeroPoint;
        private TranslationItem parameterPageMeasurementsZeroPoints;
        private TranslationItem parameterPageMeasurementsZeroPointsEndPositions;
        private TranslationItem parameterPageMeasurementsProjectZeroPoint;
        private TranslationItem parameterPageMeasurementsSWLimitPositive;
        private TranslationItem parameterPageMeasurementsSWLimitNegative;
        private TranslationItem parameterPageMeasurementsUsableStrokeX;
        private TranslationItem parameterPageMeasurementsUsableStrokeY;
        private TranslationItem parameterPageMeasurementsFeedConstant;
        private TranslationItem parameterPageMeasurementsFeedConstantNominal;
        private TranslationItem parameterPageMeasurementsFeedConstantMeasured;
        private TranslationItem parameterPageMeasurementsInternalGear;
        private TranslationItem parameterPageMeasurementsExternalGear;
        private TranslationItem parameterPageMeasurementsAxisX;
        private TranslationItem parameterPageMeasurementsAxisY;
        /// <summary>
        /// Motor 1 and motor 2 each get a plain item and a feed-constant item, giving four
        /// motor-numbered fields in this block.
        /// </summary>
        private TranslationItem parameterPageMeasurementsMotor1;
        private TranslationItem parameterPageMeasurementsMotor2;
        private TranslationItem parameterPageMeasurementsFeedConstantMotor1;
        private TranslationItem parameterPageMeasurementsFeedConstantMotor2;
        /// <summary>
        /// The three teach-information items end with PZ, SLN and SLP. Each suffix is its own
        /// field.
        /// </summary>
        private TranslationItem parameterPageMeasurementsTeachInformationPZ;
        private TranslationItem parameterPageMeasurementsTeachInformationSLN;
        private TranslationItem parameterPageMeasurementsTeachInformationSLP;

        #endregion // Measurement

        #region Motor data

        /// <summary>
        /// Seventeen motor-data items. The controlled and operated operation modes here are
        /// separate from the two motor operation mode enum values declared with the enumerations.
        /// </summary>
        private TranslationItem parameterPageMotorData;
        private TranslationItem parameterPageMotorDataMotorOperation;
        private TranslationItem parameterPageMotorDataMotorOperationOperationMode;
        private TranslationItem parameterPageMotorDataMotorOperationModeControlled;
        private TranslationItem parameterPageMotorDataMotorOperationModeOperated;
        private TranslationItem parameterPageMotorDataMotorOperationMotorCurrent;
        private TranslationItem parameterPageMotorDataMotorOperationRatedCurrent;
        private TranslationItem parameterPageMotorDataMotorOperationMaximumCurrent;
        private TranslationItem parameterPageMotorDataMotorOperationHoldForce;
        private TranslationItem parameterPageMotorDataMotorOperationNominalTorque;
        private TranslationItem parameterPageMotorDataMotorOperationMessages;
        private TranslationItem parameterPageMotorDataMotorOperationUnderVoltage;
        private TranslationItem parameterPageMotorDataMotorOperationWarning;
        /// <summary>
        /// The brake-control items split into timing, lock delay and unlock delay, so each delay
        /// has its own text field.
        /// </summary>
        private TranslationItem parameterPageMotorDataBrakeControl;
        private TranslationItem parameterPageMotorDataBrakeControlBrakeTiming;
        private TranslationItem parameterPageMotorDataBrakeControlLockDelay;
        private TranslationItem parameterPageMotorDataBrakeControlUnlockDelay;

        #endregion // Motor data

        #region Controller

        /// <summary>
        /// Nine controller-page items. The unknown item and the offline-info item are separate from
        /// the hardware version, firmware version and serial number labels.
        /// </summary>
        private TranslationItem parameterPageController;
        private TranslationItem parameterPageControllerSelectedController;
        private TranslationItem parameterPageControllerControllerInfo;
        private TranslationItem parameterPageControllerHardwareVersion;
        private TranslationItem parameterPageControllerFirmwareVersion;
        private TranslationItem parameterPageControllerSerialNumber;
        private TranslationItem parameterPageControllerUnknown;
        private TranslationItem parameterPageControllerOfflineInfo;
        private TranslationItem parameterPageControllerWarningTimeoutMonitoring;

        #endregion // Controller

        #region Network settings

        /// <summary>
        /// Fifteen network-settings items. Three mode items are declared, for DHCP server, DHCP
        /// client and constant IP, with one field for each mode.
        /// </summary>
        private TranslationItem parameterPageNetworkSettingsTitle;
        private TranslationItem parameterPageNetworkSettingsButtonSetNetworkSettings;
        private TranslationItem parameterPageNetworkSettingsCurrentSettings;
        private TranslationItem parameterPageNetworkSettingsCurrentMode;
        private TranslationItem parameterPageNetworkSettingsCurrentIp;
        private TranslationItem parameterPageNetworkSettingsDhcpServer;
        private TranslationItem parameterPageNetworkSettingsDhcpClient;
        private TranslationItem parameterPageNetworkSettingsConstantIp;
        private TranslationItem parameterPageNetworkSettingsPort;
        private TranslationItem parameterPageNetworkSettingsTimeout;
        /// <summary>
        /// The activate and deactivate timeout items are separate from the deactivate-timeout item
        /// declared at the end of this group, so the two deactivate texts are independent.
        /// </summary>
        private TranslationItem parameterPageNetworkSettingsTimeoutActivate;
        private TranslationItem parameterPageNetworkSettingsTimeoutDeactivate;
        private TranslationItem parameterPageNetworkSettingsPortWarning;
        private TranslationItem parameterPageNetworkSettingsRestartInfo;
        private TranslationItem parameterPageNetworkSettingsDeactivateTimeout;

        #endregion // Network settings

        #region DigitalIO

        /// <summary>
        /// Fifteen digital IO page items. The positive and negative limit-switch entries and the
        /// homing switch each have their own field.
        /// </summary>
        private TranslationItem parameterPageDigitalIO;
        private TranslationItem parameterPageDigitalIOSelectedControlMethod;
        private TranslationItem parameterPageDigitalIODigitalInputs;
        private TranslationItem parameterPageDigitalIODigitalOutputs;
        private TranslationItem parameterPageDigitalIONumber;
        private TranslationItem parameterPageDigitalIOFunction;
        private TranslationItem parameterPageDigitalIOLimitSwitches;
        private TranslationItem parameterPageDigitalIOLimitSwitchePositive;
        private TranslationItem parameterPageDigitalIOLimitSwitcheNegative;
        private TranslationItem parameterPageDigitalIOHoming;
        private TranslationItem parameterPageDigitalIOHomingSwitch;
        private TranslationItem parameterPageDigitalIOAutomaticSaveAfterTeach;
        private TranslationItem parameterPageDigitalIOAutomaticSaveActivate;
        private TranslationItem parameterPageDigitalIOFlyingMeasure;
        private TranslationItem parameterPageDigitalIOFlyingMeasureMode;

        #endregion

        #region FieldBus

        /// <summary>
        /// Twenty-two fieldbus items. There are exactly three MAC-address items, numbered 0, 1 and
        /// 2.
        /// </summary>
        private TranslationItem parameterPageFieldbus;
        private TranslationItem parameterPageFieldbusOperationParameters;
        private TranslationItem parameterPageFieldbusOperationParametersParameter;
        private TranslationItem parameterPageFieldbusOperationParametersCurrentSettings;
        private TranslationItem parameterPageFieldbusOperationParametersType;
        private TranslationItem parameterPageFieldbusOperationParametersCanID;
        private TranslationItem parameterPageFieldbusOperationParametersBaudrate;
        private TranslationItem parameterPageFieldbusOperationParametersProfile;
        private TranslationItem parameterPageFieldbusFHPPPlusEditor;
        private TranslationItem parameterPageFieldbusProfiNet;
        private TranslationItem parameterPageFieldbusProfiNetCtrlInterface;
        private TranslationItem parameterPageFieldbusProfiNetParameter;
        private TranslationItem parameterPageFieldbusProfiNetCurrentSettings;
        private TranslationItem parameterPageFieldbusProfiNetFieldbusDeviceName;
        private TranslationItem parameterPageFieldbusProfiNetIpAddress;
        private TranslationItem parameterPageFieldbusProfiNetSubnetmask;
        private TranslationItem parameterPageFieldbusProfiNetGateway;
        private TranslationItem parameterPageFieldbusProfiNetMacAddress0;
        private TranslationItem parameterPageFieldbusProfiNetMacAddress1;
        private TranslationItem parameterPageFieldbusProfiNetMacAddress2;
        /// <summary>
        /// The Modbus timeout has a label item and a separate active item.
        /// </summary>
        private TranslationItem parameterPageFieldbusModbusTimeout;
        private TranslationItem parameterPageFieldbusModbusTimeoutActive;

        #endregion

        #region Jog

        /// <summary>
        /// Ten jog-mode items. Crawling velocity and slow moving time are separate from the maximum
        /// velocity, acceleration, following-error and message-delay parameters.
        /// </summary>
        private TranslationItem parameterPageJogMode;
        private TranslationItem parameterPageJogModeCrawling;
        private TranslationItem parameterPageJogModeParameter;
        private TranslationItem parameterPageJogModeCrawlingVelocity;
        private TranslationItem parameterPageJogModeSlowMovingTime;
        private TranslationItem parameterPageJogModeParameters;
        private TranslationItem parameterPageJogModeMaximumVelocity;
        private TranslationItem parameterPageJogModeAcceleration;
        private TranslationItem parameterPageJogModeMaxFollowingError;
        private TranslationItem parameterPageJogModeMessageDelay;

        #endregion

        #region DirectMode

        /// <summary>
        /// Twenty-seven direct-mode items. The positioning, velocity and force modes each have one
        /// field, and the shared motion parameters follow as their own fields.
        /// </summary>
        private TranslationItem parameterPageDirectMode;
        private TranslationItem parameterPageDirectModeParameter;
        private TranslationItem parameterPageDirectModeComparator;
        private TranslationItem parameterPageDirectModePositioningMode;
        private TranslationItem parameterPageDirectModeVelocityMode;
        private TranslationItem parameterPageDirectModeForceMode;
        private TranslationItem parameterPageDirectModeGeneral;
        private TranslationItem parameterPageDirectModeVelocity;
        private TranslationItem parameterPageDirectModeEndVelocity;
        private TranslationItem parameterPageDirectModeAcceleration;
        private TranslationItem parameterPageDirectModeDeceleration;
        private TranslationItem parameterPageDirectModeBasisAcceleration;
        private TranslationItem parameterPageDirectModeJerk;
        private TranslationItem parameterPageDirectModeMaximumForce;
        private TranslationItem parameterPageDirectModeMaximumDistance;
        private TranslationItem parameterPageDirectModeTorqueFeedForward;
        private TranslationItem parameterPageDirectModeStartDelay;
        private TranslationItem parameterPageDirectModeStartCondition;
        /// <summary>
        /// The set-message items hold the comparator title, the minimum, maximum and window time
        /// entries, and four comparator kinds: position, velocity, time and force.
        /// </summary>
        private TranslationItem parameterPageDirectModeSetMessages;
        private TranslationItem parameterPageDirectModeSetMessagesComparators;
        private TranslationItem parameterPageDirectModeSetMessagesMinimum;
        private TranslationItem parameterPageDirectModeSetMessagesMaximum;
        private TranslationItem parameterPageDirectModeSetMessagesWindowTime;
        private TranslationItem parameterPageDirectModeSetMessagesPosition;
        private TranslationItem parameterPageDirectModeSetMessagesVelocity;
        private TranslationItem parameterPageDirectModeSetMessagesTime;
        private TranslationItem parameterPageDirectModeSetMessagesForce;

        #endregion

        #region RecordTable

        /// <summary>
        /// Twenty record-table items. Target X, target Y, velocity, acceleration and jerk each come
        /// in three forms: plain, Sync and Print. Type and comment have only the plain and Sync
        /// forms, with no Print item.
        /// </summary>
        private TranslationItem parameterPageRecordTable;
        private TranslationItem parameterPageRecordTableType;
        private TranslationItem parameterPageRecordTableSyncType;
        private TranslationItem parameterPageRecordTableTargetX;
        private TranslationItem parameterPageRecordTableSyncTargetX;
        private TranslationItem parameterPageRecordTablePrintTargetX;
        private TranslationItem parameterPageRecordTableTargetY;
        private TranslationItem parameterPageRecordTableSyncTargetY;
        private TranslationItem parameterPageRecordTablePrintTargetY;
        private TranslationItem parameterPageRecordTableComment;
        private TranslationItem parameterPageRecordTableSyncComment;
        private TranslationItem parameterPageRecordTableVelocity;
        private TranslationItem parameterPageRecordTableSyncVelocity;
        private TranslationItem parameterPageRecordTablePrintVelocity;
        private TranslationItem parameterPageRecordTableAcceleration;
        private TranslationItem parameterPageRecordTableSyncAcceleration;
        private TranslationItem parameterPageRecordTablePrintAcceleration;
        private TranslationItem parameterPageRecordTableJerk;
        private TranslationItem parameterPageRecordTableSyncJerk;
        private TranslationItem parameterPageRecordTablePrintJerk;

        #endregion

        #region Controller diagnosis messages

        /// <summary>
        /// Ten controller diagnosis items. Following error, velocity zero and motion complete each
        /// have a value or window item and a delay item. The first following-error name is spelled
        /// as declared and must be used that way.
        /// </summary>
        private TranslationItem parameterPageControllerMessages;
        private TranslationItem parameterPageControllerMessagesFollwoingError;
        private TranslationItem parameterPageControllerMessagesFollowingErrorValue;
        private TranslationItem parameterPageControllerMessagesFollowingErrorDelay;
        private TranslationItem parameterPageControllerMessagesVelocityZero;
        private TranslationItem parameterPageControllerMessagesVelocityZeroWindow;
        private TranslationItem parameterPageControllerMessagesVelocityZeroDelay;
        private TranslationItem parameterPageControllerMessagesMotionComplete;
        private TranslationItem parameterPageControllerMessagesMotionCompleteWindowPosition;
        private TranslationItem parameterPageControllerMessagesMotionCompleteDelay;

        #endregion // Controller diagnosis messages

        #region ClosedLoop and optimization

        /// <summary>
        /// Twenty-seven closed-loop items. There are exactly three stiffness settings, soft, medium
        /// and hard, each with its own field.
        /// </summary>
        private TranslationItem parameterPageClosedLoop;
        private TranslationItem parameterPageClosedLoopGain;
        private TranslationItem parameterPageClosedLoopTimeConstant;
        private TranslationItem parameterPageClosedLoopCurrentControl;
        private TranslationItem parameterPageClosedLoopVelocityControl;
        private TranslationItem parameterPageClosedLoopActualVelocityFilter;
        private TranslationItem parameterPageClosedLoopPositionControl;
        private TranslationItem parameterPageClosedLoopApplicationData;
        private TranslationItem parameterPageClosedLoopCorrectionVelocity;
        private TranslationItem parameterPageClosedLoopInertiaRatio;
        private TranslationItem parameterPageClosedLoopClosedLoopCalculation;
        private TranslationItem parameterPageClosedLoopSoft;
        private TranslationItem parameterPageClosedLoopMedium;
        private TranslationItem parameterPageClosedLoopHard;
        private TranslationItem parameterPageClosedLoopCalculate;
        private TranslationItem parameterPageClosedLoopWarning;
        private TranslationItem parameterPageClosedLoopToolTipCalculate;
        /// <summary>
        /// Five simulation messages are each split into a title field and a text field: error,
        /// invalid, invalid values, not possible and missing clutch.
        /// </summary>
        private TranslationItem parameterPageClosedLoopSimulationErrorTitle;
        private TranslationItem parameterPageClosedLoopSimulationError;
        private TranslationItem parameterPageClosedLoopSimulationInvalidTitle;
        private TranslationItem parameterPageClosedLoopSimulationInvalid;
        private TranslationItem parameterPageClosedLoopSimulationInvalidValuesTitle;
        private TranslationItem parameterPageClosedLoopSimulationInvalidValues;
        private TranslationItem parameterPageClosedLoopSimulationNotPossibleTitle;
        private TranslationItem parameterPageClosedLoopSimulationNotPossible;
        private TranslationItem parameterPageClosedLoopSimulationMissingClutchMessageTitle;
        private TranslationItem parameterPageClosedLoopSimulationMissingClutchMessage;

        #endregion

        #region Error management

        /// <summary>
        /// Three fault-location values, generic, motor 1 and motor 2, are followed by the
        /// error-management page items.
        /// </summary>
        private TranslationItem enumFaultLocationGeneric;
        private TranslationItem enumFaultLocationMotor1;
        private TranslationItem enumFaultLocationMotor2;
        private TranslationItem parameterPageErrorManagement;
        private TranslationItem parameterPageErrorManagementSorting;
        private TranslationItem parameterPageErrorManagementDefaultValues;
        /// <summary>
        /// The table-header items include error, warning and ignore headers. These are separate
        /// from the three error-type enum values declared with the enumerations.
        /// </summary>
        private TranslationItem parameterPageErrorManagementTableHeaderNumber;
        private TranslationItem parameterPageErrorManagementTableHeaderErrorText;
        private TranslationItem parameterPageErrorManagementTableHeaderError;
        private TranslationItem parameterPageErrorManagementTableHeaderWarning;
        private TranslationItem parameterPageErrorManagementTableHeaderIgnore;
        private TranslationItem parameterPageErrorManagementTableHeaderErrorWarningIgnore;
        private TranslationItem parameterPageErrorManagementTableHeaderReactionOnError;
        /// <summary>
        /// The output-stage-on table header is a different field from the output-stage on and off
        /// values below it. The same holds for the diagnosis-save header and its active and
        /// inactive values.
        /// </summary>
        private TranslationItem parameterPageErrorManagementTableHeaderOutputStageOn;
        private TranslationItem parameterPageErrorManagementTableHeaderDiagnosisSave;
        private TranslationItem parameterPageErrorManagementOutputStageOff;
        private TranslationItem parameterPageErrorManagementOutputStageOn;
        private TranslationItem parameterPageErrorManagementDiagnosisSaveActive;
        private TranslationItem parameterPageErrorManagementDiagnosisSaveInactive;

        #endregion

        #region Trace

        /// <summary>
        /// Twenty trace-configuration items. There are exactly four channel items, numbered 1 to 4,
        /// so a fifth channel would need its own field.
        /// </summary>
        private TranslationItem parameterPageTrace;
        private TranslationItem parameterPageTraceConfiguration;
        private TranslationItem parameterPageTraceConfigurationType;
        private TranslationItem parameterPageTraceConfigurationData;
        private TranslationItem parameterPageTraceConfigurationTraceChannel1;
        private TranslationItem parameterPageTraceConfigurationTraceChannel2;
        private TranslationItem parameterPageTraceConfigurationTraceChannel3;
        private TranslationItem parameterPageTraceConfigurationTraceChannel4;
        private TranslationItem parameterPageTraceConfigurationTraceSettings;
        private TranslationItem parameterPageTraceConfigurationTraceSettingsResolution;
        private TranslationItem parameterPageTraceConfigurationTraceSettingsDuration;
        private TranslationItem parameterPageTraceConfigurationTraceSettingsDelay;
        private TranslationItem parameterPageTraceConfigurationTrigger;
        private TranslationItem parameterPageTraceConfigurationTriggerThreshold;
        private TranslationItem parameterPageTraceConfigurationTriggerEdge;
        private TranslationItem parameterPageTraceConfigurationTriggerMode;
        /// <summary>
        /// The display-mode label and its three options, new page, replace and overlay, are four
        /// fields. They are separate from the two trace display-mode enum values declared further
        /// down.
        /// </summary>
        private TranslationItem parameterPageTraceConfigurationDisplayMode;
        private TranslationItem parameterPageTraceConfigurationDisplayModeNewPage;
        private TranslationItem parameterPageTraceConfigurationDisplayModeSameViewReplace;
        private TranslationItem parameterPageTraceConfigurationDisplayModeSameViewOverlay;

        #endregion

#endregion

#region Online

        #region mandatory page(s)

        #region stateIndicator

        /// <summary>
        /// Five state-indicator items, each with its own field: operation enabled, stop, an item
        /// ending in ToLED, ready and motion complete.
        /// </summary>
        private TranslationItem onlinePageOperationEnabledLED;
        private TranslationItem onlinePageStopLED;
        private TranslationItem onlinePageToLED;
        private TranslationItem onlinePageReadyLED;
        private TranslationItem onlinePageMotionCompleteLED;

        #endregion //stateIndicator

        #region diagramHeader

        private TranslationItem onlinePageRecordTypeItem;
        private TranslationItem onlinePageControlMethodItem;

        #endregion // diagramHeader

        #region Operate

        /// <summary>
        /// The operate-page dynamic data splits most values by axis (X, Y) or by motor (M1, M2).
        /// Each axis or motor is a separate field.
        /// </summary>
        private TranslationItem onlinePageOperate;
        private TranslationItem onlinePageOperateDynamicData;
        private TranslationItem onlinePageOperateDynamicDataRecordNumber;
        private TranslationItem onlinePageOperateDynamicDataTargetPositionX;
        private TranslationItem onlinePageOperateDynamicDataTargetPositionY;
        private TranslationItem onlinePageOperateDynamicDataTargetPositionM1;
        private TranslationItem onlinePageOperateDynamicDataTargetPositionM2;
        private TranslationItem onlinePageOperateDynamicDataActualPositionX;
        private TranslationItem onlinePageOperateDynamicDataActualPositionY;
        private TranslationItem onlinePageOperateDynamicDataActualPositionM1;
        private TranslationItem onlinePageOperateDynamicDataActualPositionM2;
        private TranslationItem onlinePageOperateDynamicDataTargetVelocityM1;
        private TranslationItem onlinePageOperateDynamicDataTargetVelocityM2;
        private TranslationItem onlinePageOperateDynamicDataActualVelocityM1;
        private TranslationItem onlinePageOperateDynamicDataActualVelocityM2;
        private TranslationItem onlinePageOperateDynamicDataActualAccelerationM1;
        private TranslationItem onlinePageOperateDynamicDataActualAccelerationM2;
        private TranslationItem onlinePageOperateDynamicDataTargetAccelerationM1;
        private TranslationItem onlinePageOperateDynamicDataTargetAccelerationM2;
        private TranslationItem onlinePageOperateDynamicDataTargetForce;
        private TranslationItem onlinePageOperateDynamicDataActualForce;
        /// <summary>
        /// The contouring-error items for M1 and M2 are not next to each other, because the
        /// km-counter items sit between them. Declaration order does not affect how any field is
        /// used.
        /// </summary>
        private TranslationItem onlinePageOperateDynamicDataContouringErrorM1;
        private TranslationItem onlinePageOperateDynamicDataKmCounterX;
        private TranslationItem onlinePageOperateDynamicDataKmCounterY;
        private TranslationItem onlinePageOperateDynamicDataContouringErrorM2;
        private TranslationItem onlinePageOperateDynamicDataMotorCurrentM1;
        private TranslationItem onlinePageOperateDynamicDataMotorCurrentM2;
        private TranslationItem onlinePageOperateDynamicDataPowerStageTemperature;
        private TranslationItem onlinePageOperateDynamicDataCpuTemperature;
        private TranslationItem onlinePageOperateDynamicDataIntermediateCircuitVoltage;
        private TranslationItem onlinePageOperateDynamicDataLogicVoltage;
        private TranslationItem onlinePageOperateDynamicDataI2TLevel;

        /// <summary>
        /// Six additional-state items: a group title, homing valid, external stop, two limit
        /// switches and the homing switch.
        /// </summary>
        private TranslationItem onlinePageOperateAdditionalStates;
        private TranslationItem onlinePageOperateAdditionalStatesHomingValid;
        private TranslationItem onlinePageOperateAdditionalStatesExternStop;
        private TranslationItem onlinePageOperateAdditionalStatesLimitSwitchPositive;
        private TranslationItem onlinePageOperateAdditionalStatesLimitSwitchNegative;
        private TranslationItem onlinePageOperateAdditionalStatesHomingSwitch;

        #endregion // Operate

        #region Homing

        /// <summary>
        /// The online homing page has its own actual-position X and Y and actual-force items. They
        /// are separate from the operate-page fields of the same kind.
        /// </summary>
        private TranslationItem onlinePageHoming;
        private TranslationItem onlinePageHomingLabelTarget;
        private TranslationItem onlinePageHomingLabelDirection;

        /// <summary>
        /// The start-homing button text and its tooltip are separate fields, like the stop-homing
        /// pair on the homing parameter page.
        /// </summary>
        private TranslationItem onlinePageHomingStartHoming;
        private TranslationItem onlinePageHomingToolTipStartHoming;

        private TranslationItem onlinePageHomingDynamicDataActualPositionX;
        private TranslationItem onlinePageHomingDynamicDataActualPositionY;
        private TranslationItem onlinePageHomingDynamicDataActualForce;

        #endregion // Homing



        #region ManualMove

        private TranslationItem onlinePageManualMove;
        private TranslationItem onlinePageManualMoveManualControlGroupbox;
        private TranslationItem onlinePageManualMoveIncrement;
        private TranslationItem onlinePageManualMoveVelocity;
        private TranslationItem onlinePageManualMoveSingleStepLabel;
        private TranslationItem onlinePageManualMoveContStepLabel;

        private TranslationItem onlinePageManualMoveCurrentPositionLabel;
        private TranslationItem onlinePageManualMoveAxisXLabel;
        private TranslationItem onlinePageManualMoveAxisYLabel;

        /// <summary>
        /// Six teach buttons: inactive, axis zero point, project zero point, the two software
        /// limits and position. Compare the seven teach-target enum values declared with the
        /// enumerations, which are separate fields.
        /// </summary>
        private TranslationItem onlinePageManualMoveButtonTeachInactive;
        private TranslationItem onlinePageManualMoveButtonTeachAxisZeroPoint;
        private TranslationItem onlinePageManualMoveButtonTeachProjectZeroPoint;
        private TranslationItem onlinePageManualMoveButtonTeachSoftwareLimitNegative;
        private TranslationItem onlinePageManualMoveButtonTeachSoftwareLimitPositive;
        private TranslationItem onlinePageManualMoveButtonTeachPosition;

        /// <summary>
        /// Eight tooltips cover single step and jog, each to the left and to the right, for X and
        /// for Y. Each combination has its own field, so nothing is built up from parts.
        /// </summary>
        private TranslationItem onlinePageManualMoveToolTipSingeStepLeftX;
        private TranslationItem onlinePageManualMoveToolTipSingeStepLeftY;
        private TranslationItem onlinePageManualMoveToolTipSingeStepRightX;
        private TranslationItem onlinePageManualMoveToolTipSingeStepRightY;

        private TranslationItem onlinePageManualMoveToolTipJogLeftX;
        private TranslationItem onlinePageManualMoveToolTipJogLeftY;
        private TranslationItem onlinePageManualMoveToolTipJogRightX;
        private TranslationItem onlinePageManualMoveToolTipJogRightY;

        #endregion // ManualMove

        #region FhppMonitor
        private TranslationItem onlinePageFhppMonitor;
        #endregion // FhppMonitor

        #endregion // mandatory page(s)

        #region Controller specific

        #region FHPPPlus

        private TranslationItem onlinePageFhppPlus;

        #endregion // FHPPPlus

        #region Optimize
        /// <summary>
        /// Eleven optimize-page items cover three control loops. The current loop has gain and time
        /// constant, the velocity loop adds an actual-velocity filter, and the position loop has
        /// gain and maximum correction velocity.
        /// </summary>
        private TranslationItem onlinePageOptimize;
        private TranslationItem onlinePageOptimizeCurrentControl;
        private TranslationItem onlinePageOptimizeCurrentControlGain;
        private TranslationItem onlinePageOptimizeCurrentControlTimeConstant;
        private TranslationItem onlinePageOptimizeVelocityControl;
        private TranslationItem onlinePageOptimizeVelocityControlGain;
        private TranslationItem onlinePageOptimizeVelocityControlTimeConstant;
        private TranslationItem onlinePageOptimizeVelocityControlActualVelocityFilter;
        private TranslationItem onlinePageOptimizePositionControl;
        private TranslationItem onlinePageOptimizePositionControlGain;
        private TranslationItem onlinePageOptimizePositionControlMaxCorrectionVelocity;
        #endregion // Optimize

        #region DigitalIO

        private TranslationItem onlinePageDigitalIO;
        private TranslationItem onlinePageDigitalIOInputs;
        private TranslationItem onlinePageDigitalIOOutputs;

        /// <summary>
        /// Exactly five record-selection inputs, numbered 1 to 5.
        /// </summary>
        private TranslationItem onlinePageDigitalIOInputsRecordSelection1;
        private TranslationItem onlinePageDigitalIOInputsRecordSelection2;
        private TranslationItem onlinePageDigitalIOInputsRecordSelection3;
        private TranslationItem onlinePageDigitalIOInputsRecordSelection4;
        private TranslationItem onlinePageDigitalIOInputsRecordSelection5;

        /// <summary>
        /// The remaining input items name reserved, start record execution, control enable, failure
        /// reset, start and two STO inputs numbered 1 and 2.
        /// </summary>
        private TranslationItem onlinePageDigitalIOInputsReserved;
        private TranslationItem onlinePageDigitalIOInputsStartRecordExecution;
        private TranslationItem onlinePageDigitalIOInputsControlEnable;
        private TranslationItem onlinePageDigitalIOInputsFailureReset;
        private TranslationItem onlinePageDigitalIOInputsStart;
        private TranslationItem onlinePageDigitalIOInputsStoInput1;
        private TranslationItem onlinePageDigitalIOInputsStoInput2;

        /// <summary>
        /// Six output items, each with its own field.
        /// </summary>
        private TranslationItem onlinePageDigitalIOOutputsMotionComplete;
        private TranslationItem onlinePageDigitalIOOutputsStartAcknowledge;
        private TranslationItem onlinePageDigitalIOOutputsTeachAcknowledge;
        private TranslationItem onlinePageDigitalIOOutputsFault;
        private TranslationItem onlinePageDigitalIOOutputs24VLoad;
        private TranslationItem onlinePageDigitalIOOutputsReady;

        #endregion // DigitalIO

        #region Diagnosis

        /// <summary>
        /// Fourteen diagnosis items. The export action has its own title, filter and empty-message
        /// fields, followed by six items named for the entry fields: number, type, message,
        /// timestamp, additional info and counter.
        /// </summary>
        private TranslationItem onlinePageDiagnosis;
        private TranslationItem onlinePageDiagnosisDiagnosticMemory;
        private TranslationItem onlinePageDiagnosisRead;
        private TranslationItem onlinePageDiagnosisDelete;
        private TranslationItem onlinePageDiagnosisExport;
        private TranslationItem onlinePageDiagnosisExportTitle;
        private TranslationItem onlinePageDiagnosisExportFilter;
        private TranslationItem onlinePageDiagnosisExportEmptyMessage;

        private TranslationItem onlinePageDiagnosisFaultNumber;
        private TranslationItem onlinePageDiagnosisType;
        private TranslationItem onlinePageDiagnosisMessage;
        private TranslationItem onlinePageDiagnosisTimestamp;
        private TranslationItem onlinePageDiagnosisAdditionalInfo;
        private TranslationItem onlinePageDiagnosisCounter;

        #endregion // Diagnosis

        #region Terminal

        /// <summary>
        /// Eight terminal items. Object, index and subindex labels are separate fields from the
        /// answer label and from the read and write buttons.
        /// </summary>
        private TranslationItem onlinePageTerminal;
        private TranslationItem onlinePageTerminalGroupBoxTerminal;
        private TranslationItem onlinePageTerminalButtonRead;
        private TranslationItem onlinePageTerminalButtonWrite;
        private TranslationItem onlinePageTerminalLabelObject;
        private TranslationItem onlinePageTerminalLabelIndex;
        private TranslationItem onlinePageTerminalLabelSubIndex;
        private TranslationItem onlinePageTerminalLabelAnswer;

        #endregion // Terminal

        #region PermanentTrace
        /// <summary>
        /// Four permanent-trace items. The I2T level is split into M1 and M2 fields.
        /// </summary>
        private TranslationItem onlinePagePermanentTrace;
        private TranslationItem onlinePagePermanentTraceControllerTemperature;
        private TranslationItem onlinePagePermanentTraceI2TLevelM1;
        private TranslationItem onlinePagePermanentTraceI2TLevelM2;
        #endregion //PermanentTrace

        #endregion // Controller specific

#endregion

#region menu commands
        /// <summary>
        /// Eleven menu-command items. The import/export group has its own title field in addition
        /// to the import and export device-data items.
        /// </summary>
        private TranslationItem menuCommandOnline;
        private TranslationItem menuCommandLogin;
        private TranslationItem menuCommandLogout;

        private TranslationItem menuCommandMeasurements;
        private TranslationItem menuCommandNetworkSettings;
        private TranslationItem menuCommandRestartController;
        private TranslationItem menuCommandRestoreFactorySettings;

        private TranslationItem menuCommandImportExport;
        private TranslationItem menuCommandImportDeviceData;
        private TranslationItem menuCommandExportDeviceData;

        private TranslationItem menuCommandBackupRecovery;

        private TranslationItem menuCommandFirmwareDownload;

        #endregion
        #region strings for progress handler

        /// <summary>
        /// The progress handler uses two title-and-message pairs, one for reading the diagnostic
        /// memory and one for deleting it.
        /// </summary>
        private TranslationItem progressHandlerReadDiagnosticMemoryTitle;
        private TranslationItem progressHandlerReadDiagnosticMemoryMessage;

        private TranslationItem progressHandlerDeleteDiagnosticMemoryTitle;
        private TranslationItem progressHandlerDeleteDiagnosticMemoryMessage;

        #endregion

#region Enums

        #region EMC specific

        /// <summary>
        /// Three controller enum values, with names ending in DIOP, DION and LNK. There is one
        /// field per value, and the names must be used exactly as declared.
        /// </summary>
        private TranslationItem emumCmxhControllerDIOP;
        private TranslationItem emumCmxhControllerDION;
        private TranslationItem emumCmxhControllerLNK;

        /// <summary>
        /// One motor-unit value and two planar surface gantry items. The configure item and the
        /// group-line item are separate fields.
        /// </summary>
        private TranslationItem enumAxisMotorUnitEXCM;
        private TranslationItem configureAxisMotorUnitPlanarSurfaceGantry;
        private TranslationItem grouplineAxisMotorUnitPlanarSurfaceGantry;

        #endregion // EMC

#endregion // enums

#region Common dialogs

        #region DataResetDialog
        /// <summary>
        /// Thirteen data-reset dialog items. The three changing-reason items, for planar surface
        /// gantry, control interface and intermediate-circuit voltage, each have their own field.
        /// </summary>
        private TranslationItem dialogResetConfigurationText;
        private TranslationItem dialogResetConfigurationCaption;
        private TranslationItem dialogDataResetDialogChangingPlanarSurfaceGantry;
        private TranslationItem dialogDataResetDialogChangingControlInterface;
        private TranslationItem dialogDataResetDialogChangingIntermediateCircuitVoltage;
        private TranslationItem dialogDataResetDialogResetAllPages;
        private TranslationItem dialogDataResetDialogResetFieldbus;
        private TranslationItem dialogDataResetDialogResetClosedLoopSettings;
        private TranslationItem dialogDataResetDialogDeletePositionTable;
        private TranslationItem dialogDataResetDialogTitle;
        private TranslationItem dialogDataResetDialogOk;
        private TranslationItem dialogDataResetDialogCancel;
        private TranslationItem dialogDataResetDialogHelp;

        #endregion

        #region AskUserForProceedingDialog

        /// <summary>
        /// Thirty-five items for the ask-user dialog. Nine are the dialog's own texts and buttons,
        /// and twenty-six ResetData items follow, one for each data area.
        /// </summary>
        private TranslationItem dialogAskUserDialogActions;
        private TranslationItem dialogAskUserDialogTitle;
        private TranslationItem dialogAskUserDialogText;
        private TranslationItem dialogAskUserDialogResetAllPages;
        private TranslationItem dialogAskUserDialogResetAffectedPages;
        private TranslationItem dialogAskUserDialogDeletePositionTable;
        private TranslationItem dialogAskUserDialogOk;
        private TranslationItem dialogAskUserDialogCancel;
        private TranslationItem dialogAskUserDialogHelp;
        /// <summary>
        /// Each reset-data area is its own field, so adding an area to this dialog means declaring
        /// another item here.
        /// </summary>
        private TranslationItem dialogAskUserDialogResetDataApplicationData;
        private TranslationItem dialogAskUserDialogResetDataMotorData;
        private TranslationItem dialogAskUserDialogResetDataClosedLoopSettings;
        private TranslationItem dialogAskUserDialogResetDataMeasurements;
        private TranslationItem dialogAskUserDialogResetDataFieldBus;
        private TranslationItem dialogAskUserDialogResetDataDigitalIo;
        private TranslationItem dialogAskUserDialogResetDataLimits;
        private TranslationItem dialogAskUserDialogResetDataAxis;
        private TranslationItem dialogAskUserDialogResetDataHoming;
        private TranslationItem dialogAskUserDialogResetDataHomingSettings;
        private TranslationItem dialogAskUserDialogResetDataJogMode;
        private TranslationItem dialogAskUserDialogResetDataAsymmetricRampGenerator;
        private TranslationItem dialogAskUserDialogResetDataForceComparator;
        private TranslationItem dialogAskUserDialogResetDataPositionComparator;
        private TranslationItem dialogAskUserDialogResetDataRecordSequence;
        private TranslationItem dialogAskUserDialogResetDataTimeComparator;
        private TranslationItem dialogAskUserDialogResetDataVelocityComparator;
        private TranslationItem dialogAskUserDialogResetDataRecordTableEnlarge;
        private TranslationItem dialogAskUserDialogResetDataRecordTableMinimize;
        private TranslationItem dialogAskUserDialogResetDataRecordTableForceRecords;
        private TranslationItem dialogAskUserDialogResetDataRecordTableVelocityRecords;
        private TranslationItem dialogAskUserDialogResetDataRecordTableMaxForce;
        private TranslationItem dialogAskUserDialogResetDataForceValueDeactivation;
        private TranslationItem dialogAskUserDialogResetDataTraceConfiguration;
        private TranslationItem dialogAskUserDialogResetDataAutomaticHoming;
        private TranslationItem dialogAskUserDialogResetDataRecordSequenceCondition;

        #endregion

        #region RecordDefaultsDialog

        /// <summary>
        /// Eleven record-defaults items. Deceleration, maximal force and maximal distance are
        /// separate from the velocity, acceleration and jerk entries.
        /// </summary>
        private TranslationItem dialogRecordDefaultsDialogTitle;
        private TranslationItem dialogRecordDefaultsDialogReset;
        private TranslationItem dialogRecordDefaultsDialogOK;
        private TranslationItem dialogRecordDefaultsDialogCancel;
        private TranslationItem dialogRecordDefaultsDialogHelp;
        private TranslationItem dialogRecordDefaultsDialogVelocity;
        private TranslationItem dialogRecordDefaultsDialogAcceleration;
        private TranslationItem dialogRecordDefaultsDialogDeceleration;
        private TranslationItem dialogRecordDefaultsDialogJerk;
        private TranslationItem dialogRecordDefaultsDialogMaximalForce;
        private TranslationItem dialogRecordDefaultsDialogMaximalDistance;

        #endregion

        #region RecordDetailsDialog

        /// <summary>
        /// Twenty-four record-details items, including seven tooltips for previous, next, start
        /// movement, set defaults, OK, cancel and apply. The edit-defaults and set-as-default items
        /// are separate from the set-defaults tooltip.
        /// </summary>
        private TranslationItem dialogRecordDetailsDialogTitle;
        private TranslationItem dialogRecordDetailsDialogRecordNumber;
        private TranslationItem dialogRecordDetailsDialogRecordType;
        private TranslationItem dialogRecordDetailsDialogTargetX;
        private TranslationItem dialogRecordDetailsDialogTargetY;
        private TranslationItem dialogRecordDetailsDialogJerk;
        private TranslationItem dialogRecordDetailsDialogAcceleration;
        private TranslationItem dialogRecordDetailsDialogVelocity;
        private TranslationItem dialogRecordDetailsDialogComment;
        private TranslationItem dialogRecordDetailsDialogEditDefaults;
        private TranslationItem dialogRecordDetailsDialogSetAsDefault;
        private TranslationItem dialogRecordDetailsDialogOK;
        private TranslationItem dialogRecordDetailsDialogCancel;
        private TranslationItem dialogRecordDetailsDialogApply;
        private TranslationItem dialogRecordDetailsDialogHelp;
        private TranslationItem dialogRecordDetailsDialogToolTipPrevious;
        private TranslationItem dialogRecordDetailsDialogToolTipNext;
        private TranslationItem dialogRecordDetailsDialogToolTipStartMovement;
        private TranslationItem dialogRecordDetailsDialogToolTipSetDefaults;
        private TranslationItem dialogRecordDetailsDialogToolTipOK;
        private TranslationItem dialogRecordDetailsDialogToolTipCancel;
        private TranslationItem dialogRecordDetailsDialogToolTipApply;

        private TranslationItem dialogRecordDetailsDialogSaveMessageText;

        #endregion

        #region MeasurementsDialog
        /// <summary>
        /// Twelve measurements-dialog items. Linear axes and rotative axes have one heading field
        /// each, sharing the unit, decimal-place and quantity labels that follow.
        /// </summary>
        private TranslationItem dialogMeasurementsDialogTitle;
        private TranslationItem dialogMeasurementsDialogLinearAxes;
        private TranslationItem dialogMeasurementsDialogRotativeAxes;
        private TranslationItem dialogMeasurementsDialogMeasurementUnit;
        private TranslationItem dialogMeasurementsDialogDecimalPlaces;
        private TranslationItem dialogMeasurementsDialogPosition;
        private TranslationItem dialogMeasurementsDialogVelocity;
        private TranslationItem dialogMeasurementsDialogAcceleration;
        private TranslationItem dialogMeasurementsDialogReset;
        private TranslationItem dialogMeasurementsDialogOK;
        private TranslationItem dialogMeasurementsDialogCancel;
        private TranslationItem dialogMeasurementsDialogHelp;

        #endregion

        #region UndockedDialog
        private TranslationItem dialogUndockedDialogTitle;
        #endregion

        #region FatalErrorMessageDialog

        /// <summary>
        /// The fatal communication-error group has six dialog items, a general template, a
        /// parameter template and ten service items. Each communication service has its own field.
        /// </summary>
        private TranslationItem dialogFatalCommunicationErrorTitle;
        private TranslationItem dialogFatalCommunicationErrorHeader;
        private TranslationItem dialogFatalCommunicationErrorOfflineMessage;
        private TranslationItem dialogFatalCommunicationErrorInformation;
        private TranslationItem dialogFatalCommunicationErrorClose;
        private TranslationItem dialogFatalCommunicationErrorHelp;

        private TranslationItem dialogFatalCommunicationErrorTemplate;

        private TranslationItem dialogFatalCommunicationErrorParameterTemplate;
        private TranslationItem dialogFatalCommunicationErrorServiceGetInformation;
        private TranslationItem dialogFatalCommunicationErrorServiceWriteSingleParameter;
        private TranslationItem dialogFatalCommunicationErrorServiceReadSingleParameter;
        private TranslationItem dialogFatalCommunicationErrorServiceWriteParameter;
        private TranslationItem dialogFatalCommunicationErrorServiceReadParameter;
        private TranslationItem dialogFatalCommunicationErrorServiceStartBlockTransfer;
        private TranslationItem dialogFatalCommunicationErrorServiceEndBlockTransfer;
        private TranslationItem dialogFatalCommunicationErrorServiceReadTraceData;
        private TranslationItem dialogFatalCommunicationErrorServiceReadFile;
        private TranslationItem dialogFatalCommunicationErrorServiceWriteFile;

        #endregion

        #region ResetFaultDialog

        private TranslationItem dialogResetFaultTitle;
        private TranslationItem dialogResetFaultText;
        #endregion

        #region RestartControllerDialog

        /// <summary>
        /// Five restart items. The not-possible-in-passive-connection-status suffix also ends item
        /// names under restore factory settings, firmware download and backup recovery. Those are
        /// four separate fields, so each can carry its own wording.
        /// </summary>
        private TranslationItem dialogRestartControllerTitle;
        private TranslationItem dialogRestartControllerQuestion;
        private TranslationItem dialogRestartControllerSuccess;
        private TranslationItem dialogRestartControllerNotOnline;
        private TranslationItem dialogRestartControllerNotPossibleInPassiveConnectionStatus;

        #endregion

        #region StoreDataInDeviceDialog

        /// <summary>
        /// The store-data dialog has a title and an error item only.
        /// </summary>
        private TranslationItem dialogStoreDataInDeviceTitle;

        private TranslationItem dialogStoreDataInDeviceError;

        #endregion

        #region RestoreFactorySettingsDialog

        /// <summary>
        /// Five restore-factory-settings items: title, question, success, error and the
        /// passive-connection-status case.
        /// </summary>
        private TranslationItem dialogRestoreFactorySettingsTitle;
        private TranslationItem dialogRestoreFactorySettingsQuestion;
        private TranslationItem dialogRestoreFactorySettingsSuccess;
        private TranslationItem dialogRestoreFactorySettingsError;
        private TranslationItem dialogRestoreFactorySettingsNotPossibleInPassiveConnectionStatus;

        #endregion

        #region PlugInBaseLoadChangedWarningtDialog
        /// <summary>
        /// The base-load-changed dialog has one title and one message.
        /// </summary>
        private TranslationItem dialogBaseLoadChangedTitle;
        private TranslationItem dialogBaseLoadChangedMessage;
        #endregion


        #region DisableDialog
        /// <summary>
        /// The EnableTornetorControl items and the DisableEnableOperation items both describe restart,
        /// firmware update and factory restore. They are different fields and can carry different
        /// text.
        /// </summary>
        private TranslationItem dialogEnableTornetorControlRestartController;
        private TranslationItem dialogEnableTornetorControlFirmwareUpdate;
        private TranslationItem dialogEnableTornetorControlRestoreFactorySettings;
        private TranslationItem dialogEnableTornetorControlAcknowledgeError;

        /// <summary>
        /// Six disable/enable operation items are followed by a separate failed item.
        /// </summary>
        private TranslationItem dialogDisableEnableOperationTitle;
        private TranslationItem dialogDisableEnableOperationDownload;
        private TranslationItem dialogDisableEnableOperationStore;
        private TranslationItem dialogDisableEnableOperationRestartController;
        private TranslationItem dialogDisableEnableOperationFirmwareUpdate;
        private TranslationItem dialogDisableEnableOperationRestoreFactorySettings;

        private TranslationItem dialogDisableEnableOperationFailed;
        #endregion


        #region DeviceDataSync

        /// <summary>
        /// The not-initialized case is split three ways: device, plug-in, and both. Each way has a
        /// SyncMessage field and a Description field.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogDeviceNotInitializedSyncMessage;
        private TranslationItem dialogDeviceDataSyncDialogPlugInNotInitializedSyncMessage;
        private TranslationItem dialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedSyncMessage;

        private TranslationItem dialogDeviceDataSyncDialogDeviceNotInitializedDescription;
        private TranslationItem dialogDeviceDataSyncDialogPlugInNotInitializedDescription;
        private TranslationItem dialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedDescription;

        /// <summary>
        /// Only the device and plug-in cases have a plain Message field here. No Message field is
        /// declared for the device-and-plug-in case.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogDeviceNotInitializedMessage;
        private TranslationItem dialogDeviceDataSyncDialogPlugInNotInitializedMessage;
        private TranslationItem dialogDeviceDataSyncDialogGeneralDifferencesSyncMessage;

        /// <summary>
        /// Three sync messages cover upload/download only, write protection and an unsupported
        /// feature, each with its own field.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogExcmConfigurationSyncMessageUploadDownloadOnly;
        private TranslationItem dialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage;
        private TranslationItem dialogDeviceDataSyncDialogFeatureNotSupportedSyncMessage;

        /// <summary>
        /// Eight description items for individual differences, ending with a separate
        /// not-initialized item.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogDeviceNamesDifferDescription;
        private TranslationItem dialogDeviceDataSyncDialogExcmConfigurationDescription;
        private TranslationItem dialogDeviceDataSyncDialogFeedConstantM1Description;
        private TranslationItem dialogDeviceDataSyncDialogFeedConstantM2Description;
        private TranslationItem dialogDeviceDataSyncDialogControlInterfaceDescription;
        private TranslationItem dialogDeviceDataSyncDialogIntermediateCiruitVoltageDescription;
        private TranslationItem dialogDeviceDataSyncDialogPointOfOriginDescription;
        private TranslationItem dialogDeviceDataSyncDialogNotInitialized;

        /// <summary>
        /// Description and sync message for the system of measurements are declared as a pair.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogSystemOfMeasurementsDescription;
        private TranslationItem dialogDeviceDataSyncDialogSystemOfMeasurementsSyncMessage;

        /// <summary>
        /// One internal-parameter sync message is followed by forty-one internal description items,
        /// one field per parameter.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogInternalParameterSyncMessage;
        private TranslationItem dialogDeviceDataSyncDialogInternalEncoderResolutionDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalPolpairsDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalI2TUpDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalI2TDownDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalRatedCurrentDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorInductanceDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorResistanceDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorCommutationAngleDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorCommutationStartVelDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorCommutationMaxVelDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorGearIdDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorGearRatioDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorNominalTorqueDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalAxisIdDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalAxisUnlimtedDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalParallelMountDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalExtGearRatioDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalPolarityInverseDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalBaseLoadDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalUseRecordSequenceDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalUseAsymmetricRampGeneratorDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalUsePositionComparatorDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalUseVelocityComparatorDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalUseTimeComparatorDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalUseForceComparatorDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMappingDout6Description;
        private TranslationItem dialogDeviceDataSyncDialogInternalMappingDout7Description;
        private TranslationItem dialogDeviceDataSyncDialogInternalAutomaticSaveTeachDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalFHPPFollowingErrorDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalSwitchConfigurationDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalHomingTargetDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalHomingDirectionDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalCrawlingVelocityDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalDriveVelocityDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalVelocityLimitDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMessageDelayDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalGoToAxisZeroPointDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalAutomaticHomingDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalTimeoutDescription;
        private TranslationItem dialogDeviceDataSyncDialogAxisZeroPointDescription;

        /// <summary>
        /// Seven motor-related internal descriptions: operation mode, maximum current, hold force,
        /// the lower and upper voltage limits and the brake lock and unlock delays.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorOperationModeDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorMaximumCurrentDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorHoldForceDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorVoltageLowerLimitDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorVoltageUpperLimitDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorBrakeLockDelayDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorBrakeUnlockDelayDescription;

        /// <summary>
        /// Two jog-mode internal descriptions, one for following error and one for message delay.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogInternalJogModeFollowingErrorDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalJogModeMessageDelayDescription;

        /// <summary>
        /// Four TFF descriptions, split into Base and Vel, each with a Num and a Den field.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogInternalTFFBaseNumDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalTFFBaseDenDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalTFFVelNumDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalTFFVelDenDescription;

        /// <summary>
        /// Twenty-one Differs items. Some end in Message and others in Description, and the
        /// axis-type pair repeats the customer-specified linear and rotation suffixes of the
        /// general parameter items as separate fields.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogDiffersFirmwareOutdatedMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersErrorWrongControllerMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersErrorWrongMotorMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersErrorWrongMotorUnitMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersControllerMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersMotorMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedLinear;
        private TranslationItem dialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedRotation;
        private TranslationItem dialogDeviceDataSyncDialogDiffersMotorGearMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersIsUnlimitedDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersIsUnlimitedMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersLimitSwitchTypeDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersHomingSwitchTypeDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersControlInterfaceDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersMotorOperationModeDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersLimitSwitchNegativeDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersLimitSwitchPositiveDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersHomingSwitchDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersAxisOptionsInput1Description;
        private TranslationItem dialogDeviceDataSyncDialogDiffersAxisOptionsInput2Description;
        private TranslationItem dialogDeviceDataSyncDialogDiffersInternalParametersDescription;


        /// <summary>
        /// The set and error items close the sync dialog group.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogSet;
        private TranslationItem dialogDeviceDataSyncDialogError;

        /// <summary>
        /// The gear disabled and enabled items are declared as a separate two-field pair.
        /// </summary>
        private TranslationItem differsGearDisabled;
        private TranslationItem differsGearEnabled;
        #endregion


        #region Cmxh specific dialogs

        #region BackupRecoveryDialog
        /// <summary>
        /// Thirteen backup-recovery items, with separate tab pages and buttons for save and
        /// recovery. There are two recovery-info fields.
        /// </summary>
        private TranslationItem dialogBackupRecoveryTitle;
        private TranslationItem dialogBackupRecoverySubTitle;
        private TranslationItem dialogBackupRecoveryTabPageSave;
        private TranslationItem dialogBackupRecoveryTabPageRecovery;
        private TranslationItem dialogBackupRecoverySaveInfo;
        private TranslationItem dialogBackupRecoveryRecoveryInfo;
        private TranslationItem dialogBackupRecoveryRecoveryInfo2;
        private TranslationItem dialogBackupRecoveryButtonSave;
        private TranslationItem dialogBackupRecoveryButtonRecovery;
        private TranslationItem dialogBackupRecoveryButtonSearchFile;
        private TranslationItem dialogBackupRecoveryButtonHelp;
        private TranslationItem dialogBackupRecoveryButtonCancel;

        private TranslationItem dialogBackupRecoveryRecoverNotPossibleInPassiveConnectionStatus;
        #endregion
        #region RecoverSuccessDialog
        /// <summary>
        /// The recovery-success dialog has one title and one message.
        /// </summary>
        private TranslationItem dialogRecoverySuccessTitle;
        private TranslationItem dialogRecoverySuccessMessage;
        #endregion
        #region ImportDeviceDataDialog
        /// <summary>
        /// Twenty-three import items: fourteen dialog texts, five read-file error items, and one
        /// caption-and-message pair each for import error and import success.
        /// </summary>
        private TranslationItem dialogDeviceDataImportTitle;
        private TranslationItem dialogDeviceDataImportSubTitle;
        private TranslationItem dialogDeviceDataImportImportFile;
        private TranslationItem dialogDeviceDataImportSearch;
        private TranslationItem dialogDeviceDataImportFileInformation;
        private TranslationItem dialogDeviceDataImportController;
        private TranslationItem dialogDeviceDataImportMotor;
        private TranslationItem dialogDeviceDataImportMotorUnit;
        private TranslationItem dialogDeviceDataImportAxis;
        private TranslationItem dialogDeviceDataImportMeasurementSystem;
        private TranslationItem dialogDeviceDataImportComment;
        private TranslationItem dialogDeviceDataImportImport;
        private TranslationItem dialogDeviceDataImportCancel;
        private TranslationItem dialogDeviceDataImportHelp;

        private TranslationItem dialogDeviceDataImportReadFileErrorCaption;
        private TranslationItem dialogDeviceDataImportReadFileErrorMessage;
        private TranslationItem dialogDeviceDataImportReadFileErrorOpenDocumentFailed;
        private TranslationItem dialogDeviceDataImportReadFileErrorReadingDocumentFailed;
        private TranslationItem dialogDeviceDataImportReadFileErrorInvalidDefinition;

        private TranslationItem dialogDeviceDataImportImportErrorCaption;
        private TranslationItem dialogDeviceDataImportImportErrorMessage;

        private TranslationItem dialogDeviceDataImportImportSuccessCaption;
        private TranslationItem dialogDeviceDataImportImportSuccessMessage;
        #endregion
        #region ExportDeviceDataDialog
        /// <summary>
        /// Twenty export items. Five formats, FPF, CSV, Text, XML and PRN, each have a name field
        /// and a description field.
        /// </summary>
        private TranslationItem dialogDeviceDataExportTitle;
        private TranslationItem dialogDeviceDataExportSubTitle;
        private TranslationItem dialogDeviceDataExportGroupBoxDescription;
        private TranslationItem dialogDeviceDataExportLabelChooseExportFormat;
        private TranslationItem dialogDeviceDataExportLabelComment;
        private TranslationItem dialogDeviceDataExportExample;
        private TranslationItem dialogDeviceDataExportFPF;
        private TranslationItem dialogDeviceDataExportFPFDescription;
        private TranslationItem dialogDeviceDataExportCSV;
        private TranslationItem dialogDeviceDataExportCSVDescription;
        private TranslationItem dialogDeviceDataExportText;
        private TranslationItem dialogDeviceDataExportTextDescription;
        private TranslationItem dialogDeviceDataExportXML;
        private TranslationItem dialogDeviceDataExportXMLDescription;
        private TranslationItem dialogDeviceDataExportPRN;
        private TranslationItem dialogDeviceDataExportPRNDescription;
        private TranslationItem dialogDeviceDataExportButtonExport;
        private TranslationItem dialogDeviceDataExportButtonCancel;
        private TranslationItem dialogDeviceDataExportButtonHelp;

        private TranslationItem dialogDeviceDataExportInvalidCharacters;
        #endregion


        #region IpConfigurationStoreAndResetQuestion
        /// <summary>
        /// A caption and a question for storing and resetting the IP configuration.
        /// </summary>
        private TranslationItem dialogIPConfigurationStoreAndResetQuestionCaption;
        private TranslationItem dialogIPConfigurationStoreAndResetQuestion;
        #endregion


        #region ConfigurationWizardControllerConfiguration
        private TranslationItem dialogConfigurationWizardControllerConfigurationTitle;

        #endregion


        #region firmwareDialogs


		#region FirmwareDialog
		/// <summary>
		/// Twenty-three firmware-dialog items. Nine of them are read-file errors, so each rejection
		/// reason has its own field.
		/// </summary>
		private TranslationItem dialogFirmwareTitle;
        private TranslationItem dialogFirmwareFirmwareFileLoad;
        private TranslationItem dialogFirmwareReadFileErrorCaption;
        private TranslationItem dialogFirmwareReadFileErrorMessage;
        private TranslationItem dialogFirmwareReadFileErrorOpenDocumentFailed;
        private TranslationItem dialogFirmwareReadFileErrorInvalidFwVersion;
        private TranslationItem dialogFirmwareReadFileErrorInvalidDevicePartNumber;
        private TranslationItem dialogFirmwareReadFileErrorHardwareCompatibility;
        private TranslationItem dialogFirmwareReadFileErrorPluginCompatibility;
        private TranslationItem dialogFirmwareReadFileErrorFirmwareNotValid;
        private TranslationItem dialogFirmwareReadFileErrorReadingDocumentFailed;
        private TranslationItem dialogFirmwareSearch;
        private TranslationItem dialogFirmwareLoadText;
        private TranslationItem dialogFirmwareFileInformation;
        private TranslationItem dialogFirmwareFileInformationFirmwareVersion;
        private TranslationItem dialogFirmwareFirmwareVersionCurrent;
        private TranslationItem dialogFirmwareFirmwareVersionNew;
        private TranslationItem dialogFirmwareFileInformationFirmwareCreationDate;
        private TranslationItem dialogFirmwareWarningDownload;
        private TranslationItem dialogFirmwareImportError;
        private TranslationItem dialogFirmwareImportErrorMessage;
        private TranslationItem dialogFirmwareFirmwareAlreadyLoaded;
        private TranslationItem dialogFirmwareOverviewFirmwareAlreadyLoadedTitle;
        #endregion

        #region FirmwareDownloadDialog
        /// <summary>
        /// Thirteen firmware-download items. The failed and successful outcomes each have a short
        /// field and a text field.
        /// </summary>
        private TranslationItem dialogFirmwareDownloadTitle;
        private TranslationItem dialogFirmwareDownloadMessage;
        private TranslationItem dialogFirmwareDownloadStart;
        private TranslationItem dialogFirmwareDownloadWarningMessage;
        private TranslationItem dialogFirmwareHintRecovery;
        private TranslationItem dialogFirmwareVersionConflict;

        private TranslationItem dialogFirmwareDownloadFailed;
        private TranslationItem dialogFirmwareDownloadSuccessfull;
        private TranslationItem dialogFirmwareDownloadFailedText;
        private TranslationItem dialogFirmwareDownloadSucceededText;
        private TranslationItem dialogFirmwareDownloadFileNotExist;

        private TranslationItem dialogFirmwareDownloadNotPossibleInPassiveConnectionStatus;
        private TranslationItem dialogFirmwareDownloadNotPossible;
        #endregion
        
        #region BrakeReleaseDialog
        /// <summary>
        /// The brake-release dialog has a title and one release item.
        /// </summary>
        private TranslationItem dialogBrakeTitle;
        private TranslationItem dialogBrakeReleaseBrake;

        #endregion
        #region DeleteTraceDialog
        /// <summary>
        /// The delete-trace dialog has one title and one message.
        /// </summary>
        private TranslationItem dialogDeleteTraceTitle;
        private TranslationItem dialogDeleteTraceMessage;

        #endregion

        #region FirmwareOutdatedDialog
        /// <summary>
        /// The firmware-outdated dialog has one title and one message. The firmware-outdated sync
        /// message declared earlier is a separate field.
        /// </summary>
        private TranslationItem dialogFirmwareOutdatedTitle;
        private TranslationItem dialogFirmwareOutdatedMessage;
        #endregion
        #region LogExportSucceededDialog

        /// <summary>
        /// Five log-export items: the succeeded caption and message, choose files, save and a
        /// filter.
        /// </summary>
        private TranslationItem dialogLogExportSucceededCaption;
        private TranslationItem dialogLogExportSucceededMessage;
        private TranslationItem dialogLogExportChooseFiles;
        private TranslationItem dialogLogExportSave;
        private TranslationItem dialogLogExportFilter;
        #endregion

        #region FirmwareRestoreDialog
        /// <summary>
        /// Backup outcomes are two title-and-message pairs, for success and fault. The restore
        /// outcomes below add upload, restore and cancel items.
        /// </summary>
        private TranslationItem dialogBackupDeviceDataSuccessTitle;
        private TranslationItem dialogBackupDeviceDataSuccessMessage;

        private TranslationItem dialogBackupDeviceDataFaultTitle;
        private TranslationItem dialogBackupDeviceDataFaultMessage;

        private TranslationItem dialogRestoreDeviceDataSuccessTitle;
        private TranslationItem dialogRestoreDeviceDataSuccessMessage;
        private TranslationItem dialogRestoreDeviceDataSuccessRestore;
        private TranslationItem dialogRestoreDeviceDataSuccessRestoreUpload;
        private TranslationItem dialogRestoreDeviceDataUpload;
        private TranslationItem dialogRestoreDeviceDataCancel;

        /// <summary>
        /// Seven restore-fault items. The plain fault message is separate from the error, timeout
        /// and acknowledge-error variants, and upload faults have their own title and message.
        /// </summary>
        private TranslationItem dialogRestoreDeviceDataFaultTitle;
        private TranslationItem dialogRestoreDeviceDataFaultUploadTitle;
        private TranslationItem dialogRestoreDeviceDataFaultMessage;
        private TranslationItem dialogRestoreDeviceDataFaultMessageError;
        private TranslationItem dialogRestoreDeviceDataFaultMessageTimeout;
        private TranslationItem dialogRestoreDeviceDataFaultMessageAckError;
        private TranslationItem dialogRestoreDeviceDataFaultUploadMessage;


        #endregion

        #endregion // firmwareDialogs

        #region ErrorManagemend

        /// <summary>
        /// Sixteen error-message items, one field per action that can be refused, plus
        /// not-acknowledgeable and unknown-device cases.
        /// </summary>
        private TranslationItem dialogErrorMessagesTitle;
        private TranslationItem dialogErrorMessagesAcknowledgeError;
        private TranslationItem dialogErrorMessagesStartHoming;
        private TranslationItem dialogErrorMessagesStartPositioning;
        private TranslationItem dialogErrorMessagesStartTestMode;
        private TranslationItem dialogErrorMessagesStartTestModePositioning;
        private TranslationItem dialogErrorMessagesStartJog;
        private TranslationItem dialogErrorMessagesStartSingleStep;
        private TranslationItem dialogErrorMessagesStop;
        private TranslationItem dialogErrorMessagesRestartController;
        private TranslationItem dialogErrorMessagesRestoreFactorySettings;
        private TranslationItem dialogErrorMessagesExportDeviceData;
        private TranslationItem dialogErrorMessagesExportDeviceDataEmptyProject;
        private TranslationItem dialogErrorMessagesExportDeviceDataInvalidData;
        private TranslationItem dialogErrorMessagesErrorNotAcknowlegeable;
        private TranslationItem dialogErrorMessagesUnknownDevice;

        #endregion //error Management

        #region MessageDialogWrongDevice
        /// <summary>
        /// Five device-type items, including an unknown type, followed by the title and text for
        /// the wrong-device message.
        /// </summary>
        private TranslationItem deviceTypeEmca;
        private TranslationItem deviceTypeCmmoSt;
        private TranslationItem deviceTypeExcm;
        private TranslationItem deviceTypeCmxh;
        private TranslationItem deviceTypeUnknown;

        private TranslationItem messageDialogWrongDeviceTitle;
        private TranslationItem messageDialogWrongDevice;
        #endregion

        #region SynchronizationWarningDialog
        /// <summary>
        /// Seven synchronization-warning items. Upload, download and sync each have their own
        /// field.
        /// </summary>
        private TranslationItem dialogSynchronizationDialogTitle;
        private TranslationItem dialogSynchronizationDialogHeader;
        private TranslationItem dialogSynchronizationDialogInformation;
        private TranslationItem dialogSynchronizationDialogUpload;
        private TranslationItem dialogSynchronizationDialogDownload;
        private TranslationItem dialogSynchronizationDialogSync;
        private TranslationItem dialogSynchronizationDialogCancel;
        #endregion
        #region AutomaticDownloadWarningDialog
        /// <summary>
        /// Six automatic-download-warning items, including a separate suppress-this-dialog item.
        /// </summary>
        private TranslationItem dialogAutomaticDownloadWarningDialogTitle;
        private TranslationItem dialogAutomaticDownloadWarningDialogHeader;
        private TranslationItem dialogAutomaticDownloadWarningDialogInformation;
        private TranslationItem dialogAutomaticDownloadWarningDialogSupressThisDialog;
        private TranslationItem dialogAutomaticDownloadWarningDialogOK;
        private TranslationItem dialogAutomaticDownloadWarningDialogCancel;
        #endregion

        #region WaitDialogs
        /// <summary>
        /// Three wait-dialog items: a general please-wait text and two task-specific ones.
        /// </summary>
        private TranslationItem dialogWaitDialogPleaseWait;
        private TranslationItem dialogWaitDialogCalculateClosedLoopSettings;
        private TranslationItem dialogWaitDialogRestoreDeviceData;
        #endregion

        #region UnitConversionWarnings

        /// <summary>
        /// Three title-and-message pairs, one for each change: error management, control interface
        /// and point of origin.
        /// </summary>
        private TranslationItem dialogErrormanagementChangedTitle;
        private TranslationItem dialogErrormanagementChangedMessage;
        private TranslationItem dialogControlInterfaceChangedTitle;
        private TranslationItem dialogControlInterfaceChangedMessage;
        private TranslationItem dialogPointOfOriginChangedTitle;
        private TranslationItem dialogPointOfOriginChangedMessage;

        #endregion
        #region CloseDeviceDialog
        /// <summary>
        /// One title and one message.
        /// </summary>
        private TranslationItem dialogDeviceControlTitle;
        private TranslationItem dialogDeviceControlMessage;
        #endregion

        #region PlugInVersionNotCompatibleDialog
        private TranslationItem dialogPluginVersionNotCompatibleEx;
        #endregion
        #endregion
#endregion

#region userControls

        #region Common user controls

        /// <summary>
        /// One undocked message item for the test-mode user control.
        /// </summary>
        private TranslationItem userControlCmmoBaseTestModeUserControlUndockedMessage;
        #endregion // User controls

#endregion

#region Common Hints / Messages

        /// <summary>
        /// Nine common items. The selected motor and selected axis items are separate from the
        /// plain motor and axis items.
        /// </summary>
        private TranslationItem commonController;
        private TranslationItem commonMotor;
        private TranslationItem commonAxis;
        private TranslationItem commonAxisMotorUnit;
        private TranslationItem commonDirectDrive;
        private TranslationItem commonSpecialDrive;
        private TranslationItem commonMotorUnit;

        private TranslationItem commonSelectedMotor;
        private TranslationItem commonSelectedAxis;

#endregion

#region units

        #region acceleration
        /// <summary>
        /// Acceleration has one unit item for each of four systems: metric, inch, revolution and
        /// degree. Feed constant, stroke, jerk and velocity use the same four-way split.
        /// </summary>
        private TranslationItem unitAccelerationMetric;
        private TranslationItem unitAccelerationInch;
        private TranslationItem unitAccelerationRevolution;
        private TranslationItem unitAccelerationDegree;
        #endregion

        private TranslationItem unitCurrent;

        private TranslationItem unitEmpty;

        #region feedConstant

        private TranslationItem unitFeedConstantMetric;
        private TranslationItem unitFeedConstantInch;
        private TranslationItem unitFeedConstantRevolution;
        private TranslationItem unitFeedConstantDegree;

        #endregion

        private TranslationItem unitForcePercent;

        private TranslationItem unitMass;

        private TranslationItem unitGain;

        private TranslationItem unitMassMomentOfInertia;

        #region position
        /// <summary>
        /// Position has the same four units plus three more, micro, micro inch and meter, for seven
        /// fields.
        /// </summary>
        private TranslationItem unitPositionMetric;
        private TranslationItem unitPositionInch;
        private TranslationItem unitPositionRevolution;
        private TranslationItem unitPositionDegree;
        private TranslationItem unitPositionMicro;
        private TranslationItem unitPositionMicroInch;
        private TranslationItem unitPositionMeter;
        #endregion

        #region stroke
        private TranslationItem unitStrokeMetric;
        private TranslationItem unitStrokeInch;
        private TranslationItem unitStrokeRevolution;
        private TranslationItem unitStrokeDegree;
        #endregion

        #region jerk
        private TranslationItem unitJerkMetric;
        private TranslationItem unitJerkInch;
        private TranslationItem unitJerkRevolution;
        private TranslationItem unitJerkDegree;
        #endregion

        /// <summary>
        /// Temperature has one unit item, and time has two, seconds and milliseconds.
        /// </summary>
        private TranslationItem unitTemperatureCelcius;

        private TranslationItem unitTimeSeconds;
        private TranslationItem unitTimeMilliSeconds;

        #region velocity
        private TranslationItem unitVelocityMetric;
        private TranslationItem unitVelocityInch;
        private TranslationItem unitVelocityRevolution;
        private TranslationItem unitVelocityDegree;
        #endregion

        /// <summary>
        /// Single unit items for voltage, torque, torque constant, resistance, inductance, I2T
        /// level, torque feed-forward and IP address each hold their own text.
        /// </summary>
        private TranslationItem unitVoltage;
        private TranslationItem unitTorque;

        private TranslationItem unitTorqueConstant;
        private TranslationItem unitResistance;
        private TranslationItem unitInductance;

        private TranslationItem unitI2TLevelPercent;

        private TranslationItem unitTorqueFeedForward;

        private TranslationItem unitIpAdress;

#endregion

#region Enumerations

        #region parameter value texts

        /// <summary>
        /// One brake-chopper threshold value.
        /// </summary>
        private TranslationItem enumBrakeChopperThresholds90V;

        /// <summary>
        /// Nine CAN baud-rate items: eight rates from 1 MBaud down to 20 kBaud and a separate
        /// invalid item.
        /// </summary>
        private TranslationItem enumCanOpenBaudrates1MBaud;
        private TranslationItem enumCanOpenBaudrates800kBaud;
        private TranslationItem enumCanOpenBaudrates500kBaud;
        private TranslationItem enumCanOpenBaudrates250kBaud;
        private TranslationItem enumCanOpenBaudrates125kBaud;
        private TranslationItem enumCanOpenBaudrates100kBaud;
        private TranslationItem enumCanOpenBaudrates50kBaud;
        private TranslationItem enumCanOpenBaudrates20kBaud;
        private TranslationItem enumCanOpenBaudratesInvalid;

        /// <summary>
        /// Two profile values, with 0 and 1 at the start of their suffixes.
        /// </summary>
        private TranslationItem enumFhppProfiles0FHPP;
        private TranslationItem enumFhppProfiles1FHPPEFPC;

        /// <summary>
        /// Six closed-loop data modes, including not supported and invalid values, each as its own
        /// field.
        /// </summary>
        private TranslationItem enumClosedLoopDataModesDefault;
        private TranslationItem enumClosedLoopDataModesCalculated;
        private TranslationItem enumClosedLoopDataModesNotSupported;
        private TranslationItem enumClosedLoopDataModesOptimized;
        private TranslationItem enumClosedLoopDataModesUploaded;
        private TranslationItem enumClosedLoopDataModesInvalidValues;

        private TranslationItem enumControlProfilesValveType;
        private TranslationItem enumControlProfilesBCD;

        /// <summary>
        /// Five control-interface values. They are separate from the ten bus-protocol values and
        /// the eight drives-database fieldbus protocols.
        /// </summary>
        private TranslationItem enumControlInterfacesIoLink;
        private TranslationItem enumControlInterfacesIport;
        private TranslationItem enumControlInterfacesModbus;
        private TranslationItem enumControlInterfacesDigitalIo;
        private TranslationItem enumControlInterfacesCANopen;


        /// <summary>
        /// Twenty-five output-mapping items: twenty-one mapping values and four Node items for
        /// motion, homing, comparators and errors/warnings.
        /// </summary>
        private TranslationItem enumDigitalOutputMappingInactive;
        private TranslationItem enumDigitalOutputMappingMotionCompleteActualValue;
        private TranslationItem enumDigitalOutputMappingMotionCompleteSetpoint;
        private TranslationItem enumDigitalOutputMappingHomingActive;
        private TranslationItem enumDigitalOutputMappingHomingPositionValid;
        private TranslationItem enumDigitalOutputMappingAxisInMotion;
        private TranslationItem enumDigitalOutputMappingConstantSpeedReached;
        private TranslationItem enumDigitalOutputMappingCollectError;
        private TranslationItem enumDigitalOutputMappingFollowingError;
        private TranslationItem enumDigitalOutputMappingOvervoltageLoad;
        private TranslationItem enumDigitalOutputMappingUndervoltageLoad;
        private TranslationItem enumDigitalOutputMappingI2TError;
        private TranslationItem enumDigitalOutputMappingPositionComparator;
        private TranslationItem enumDigitalOutputMappingVelocityComparator;
        private TranslationItem enumDigitalOutputMappingForceComparator;
        private TranslationItem enumDigitalOutputMappingTimeComparator;
        private TranslationItem enumDigitalOutputMappingForceLimitReached;
        private TranslationItem enumDigitalOutputMappingOutputHigh;
        private TranslationItem enumDigitalOutputMappingOutputLow;
        private TranslationItem enumDigitalOutputMappingI2TWarning;
        private TranslationItem enumDigitalOutputMappingVelocity0Warning;
        private TranslationItem enumDigitalOutputMappingMotionNode;
        private TranslationItem enumDigitalOutputMappingHomingNode;
        private TranslationItem enumDigitalOutputMappingComparatorsNode;
        private TranslationItem enumDigitalOutputMappingErrorWarningsNode;

        /// <summary>
        /// Four motion-end options: no ramp, quick-stop brake ramp, brake ramp and positioning end.
        /// </summary>
        private TranslationItem enumMotionEndOptionsNoRamp;
        private TranslationItem enumMotionEndOptionsQSBrakeRamp;
        private TranslationItem enumMotionEndOptionsBrakeRamp;
        private TranslationItem enumMotionEndOptionsPositioningEnd;

        #region Error management

        /// <summary>
        /// Seven error reactions lettered A to G. There is one field per letter.
        /// </summary>
        private TranslationItem enumErrorReactionsA;
        private TranslationItem enumErrorReactionsB;
        private TranslationItem enumErrorReactionsC;
        private TranslationItem enumErrorReactionsD;
        private TranslationItem enumErrorReactionsE;
        private TranslationItem enumErrorReactionsF;
        private TranslationItem enumErrorReactionsG;

        /// <summary>
        /// Three error types: error, warning and ignore.
        /// </summary>
        private TranslationItem enumErrorTypesError;
        private TranslationItem enumErrorTypesWarning;
        private TranslationItem enumErrorTypesIgnore;

        #endregion

        /// <summary>
        /// Two homing directions, six homing targets and two execution orders. The targets split
        /// limit and homing switches into with-index and without-index forms.
        /// </summary>
        private TranslationItem enumHomingMethodDirectionsNegative;
        private TranslationItem enumHomingMethodDirectionsPositive;

        private TranslationItem enumHomingMethodTargetsBlock;
        private TranslationItem enumHomingMethodTargetsLimitSwitchIndex;
        private TranslationItem enumHomingMethodTargetsHomingSwitchIndex;
        private TranslationItem enumHomingMethodTargetsCurrentPosition;
        private TranslationItem enumHomingMethodTargetsLimitSwitchWithoutIndex;
        private TranslationItem enumHomingMethodTargetsHomingSwitchWithoutIndex;

        private TranslationItem enumHomingExecutionOrderFirstXThenY;
        private TranslationItem enumHomingExecutionOrderFirstYThenX;

        #region Axis options

        /// <summary>
        /// Seven input types: none, the two limit switches, the homing switch and three Special
        /// forms (none, open and closed).
        /// </summary>
        private TranslationItem enumAxisOptionsInputTypesNone;
        private TranslationItem enumAxisOptionsInputTypesLimitSwitchNegative;
        private TranslationItem enumAxisOptionsInputTypesLimitSwitchPositive;
        private TranslationItem enumAxisOptionsInputTypesHomingSwitch;
        private TranslationItem enumAxisOptionsInputTypesSpecialNone;
        private TranslationItem enumAxisOptionsInputTypesSpecialOpen;
        private TranslationItem enumAxisOptionsInputTypesSpecialClosed;

        /// <summary>
        /// Seven selected input types: none, plus closed and open forms of the negative limit
        /// switch, the positive limit switch and the negative homing switch.
        /// </summary>
        private TranslationItem enumAxisOptionsInputSelectedTypeNone;
        private TranslationItem enumAxisOptionsInputSelectedTypeLimitSwitchNegativeClosed;
        private TranslationItem enumAxisOptionsInputSelectedTypeLimitSwitchNegativeOpen;
        private TranslationItem enumAxisOptionsInputSelectedTypeLimitSwitchPositiveClosed;
        private TranslationItem enumAxisOptionsInputSelectedTypeLimitSwitchPositiveOpen;
        private TranslationItem enumAxisOptionsInputSelectedTypeHomingSwitchNegativeClosed;
        private TranslationItem enumAxisOptionsInputSelectedTypeHomingSwitchNegativeOpen;

        #endregion

        /// <summary>
        /// Two linear measurement systems and three record start conditions.
        /// </summary>
        private TranslationItem enumLinearMeasurementsMetric;
        private TranslationItem enumLinearMeasurementsInch;

        private TranslationItem enumRecordStartConditionsIgnore;
        private TranslationItem enumRecordStartConditionsDelay;
        private TranslationItem enumRecordStartConditionsInterrupt;

        #region RecordType

        /// <summary>
        /// Eight record types. The enhanced set below has the same eight suffixes in separate
        /// fields, so the two sets can carry different wording.
        /// </summary>
        private TranslationItem enumRecordTypesInactive;
        private TranslationItem enumRecordTypesPosAbsolute;
        private TranslationItem enumRecordTypesPosRelativeN;
        private TranslationItem enumRecordTypesPosRelativeA;
        private TranslationItem enumRecordTypesVelocitySL;
        private TranslationItem enumRecordTypesVelocitySLO;
        private TranslationItem enumRecordTypesForceSL;
        private TranslationItem enumRecordTypesForceSLO;

        #region enhanced
        private TranslationItem enhancedEnumRecordTypesInactive;
        private TranslationItem enhancedEnumRecordTypesPosAbsolute;
        private TranslationItem enhancedEnumRecordTypesPosRelativeN;
        private TranslationItem enhancedEnumRecordTypesPosRelativeA;
        private TranslationItem enhancedEnumRecordTypesVelocitySL;
        private TranslationItem enhancedEnumRecordTypesVelocitySLO;
        private TranslationItem enhancedEnumRecordTypesForceSL;
        private TranslationItem enhancedEnumRecordTypesForceSLO;
        #endregion
        #endregion

        /// <summary>
        /// Two rotative measurement systems, revolutions and degree.
        /// </summary>
        private TranslationItem enumRotativeMeasurementsRevolutions;
        private TranslationItem enumRotativeMeasurementsDegree;

        /// <summary>
        /// Six sequence conditions: inactive, an MC item and four comparator-active items.
        /// </summary>
        private TranslationItem enumSetSequenceConditionsInactive;
        private TranslationItem enumSetSequenceConditionsMCActive;
        private TranslationItem enumSetSequenceConditionsPositionComparatorActive;
        private TranslationItem enumSetSequenceConditionsVelocityComparatorActive;
        private TranslationItem enumSetSequenceConditionsTimeComparatorActive;
        private TranslationItem enumSetSequenceConditionsForceComparatorActive;

        /// <summary>
        /// Seven teach targets. They include the minimum and maximum position of the selected
        /// record's comparator as two separate fields.
        /// </summary>
        private TranslationItem enumTeachTargetSelectedRecordTarget;
        private TranslationItem enumTeachTargetAxisZeroPoint;
        private TranslationItem enumTeachTargetProjectZeroPoint;
        private TranslationItem enumTeachTargetSoftwareLimitPositive;
        private TranslationItem enumTeachTargetSoftwareLimitNegative;
        private TranslationItem enumTeachTargetSelectedRecordComparatorPositionMaximum;
        private TranslationItem enumTeachTargetSelectedRecordComparatorPositionMinimum;

        #region trace

        /// <summary>
        /// Two curve modes, two data types and three trigger modes.
        /// </summary>
        private TranslationItem enumTraceCurveModesOverwrite;
        private TranslationItem enumTraceCurveModesAdd;

        private TranslationItem enumTraceDataTypesNumeric;
        private TranslationItem enumTraceDataTypesDigital;

        private TranslationItem enumTraceTriggerModesNormal;
        private TranslationItem enumTraceTriggerModesCyclic;
        private TranslationItem enumTraceTriggerModesSingle;

        #region trace data

        #region digital

        /// <summary>
        /// Twenty-one digital trace items, including three Node items for operation state,
        /// comparators and motion, which sit beside the data values.
        /// </summary>
        private TranslationItem enumTraceDigitalDataInactive;

        private TranslationItem enumTraceDigitalDataPowerStageActive;
        private TranslationItem enumTraceDigitalDataControllerEnable;

        private TranslationItem enumTraceDigitalDataGeneralError;
        private TranslationItem enumTraceDigitalDataGeneralWarning;

        private TranslationItem enumTraceDigitalDataPositionComparatorActive;
        private TranslationItem enumTraceDigitalDataVelocityComparatorActive;
        private TranslationItem enumTraceDigitalDataForceComparatorActive;
        private TranslationItem enumTraceDigitalDataTimeComparatorActive;

        private TranslationItem enumTraceDigitalDataMotionComplete;
        private TranslationItem enumTraceDigitalDataForceLimitReached;
        private TranslationItem enumTraceDigitalDataStrokeLimitReached;
        private TranslationItem enumTraceDigitalDataVelocityLimitReached;

        private TranslationItem enumTraceDigitalDataQuickStop;
        private TranslationItem enumTraceDigitalDataLimitSwitchNegative;
        private TranslationItem enumTraceDigitalDataLimitSwitchPositive;
        private TranslationItem enumTraceDigitalDataHomingSwitch;

        private TranslationItem enumTraceDigitalDataEncoderIndexPulse;

        private TranslationItem enumTraceDigitalDataOperationStateNode;
        private TranslationItem enumTraceDigitalDataComparatorsNode;
        private TranslationItem enumTraceDigitalDataMotionNode;

        #endregion

        /// <summary>
        /// Two trace display modes, new page and current page.
        /// </summary>
        private TranslationItem enumTraceDisplayModesNewPage;
        private TranslationItem enumTraceDisplayModesCurrentPage;

        #region numeric

        /// <summary>
        /// Forty numeric trace items. Most values split into M1 and M2, or X and Y, fields.
        /// </summary>
        private TranslationItem enumTraceNumericDataInactive;

        private TranslationItem enumTraceNumericDataPositionActualM1;
        private TranslationItem enumTraceNumericDataPositionActualM2;
        private TranslationItem enumTraceNumericDataPositionSetpointM1;
        private TranslationItem enumTraceNumericDataPositionSetpointM2;

        private TranslationItem enumTraceNumericDataFollowingErrorM1;
        private TranslationItem enumTraceNumericDataFollowingErrorM2;

        private TranslationItem enumTraceNumericDataPositionActualX;
        private TranslationItem enumTraceNumericDataPositionActualY;
        private TranslationItem enumTraceNumericDataPositionSetpointX;
        private TranslationItem enumTraceNumericDataPositionSetpointY;

        private TranslationItem enumTraceNumericDataVelocityActualM1;
        private TranslationItem enumTraceNumericDataVelocityActualM2;
        private TranslationItem enumTraceNumericDataVelocitySetpointM1;
        private TranslationItem enumTraceNumericDataVelocitySetpointM2;
        private TranslationItem enumTraceNumericDataDeviationVelocityM1;
        private TranslationItem enumTraceNumericDataDeviationVelocityM2;
        private TranslationItem enumTraceNumericDataVelocitySetpointTrajectoryGeneratorM1;
        private TranslationItem enumTraceNumericDataVelocitySetpointTrajectoryGeneratorM2;

        private TranslationItem enumTraceNumericDataAccelerationSetpointM1;
        private TranslationItem enumTraceNumericDataAccelerationSetpointM2;

        private TranslationItem enumTraceNumericDataMotorCurrentActualM1;
        private TranslationItem enumTraceNumericDataMotorCurrentActualM2;
        private TranslationItem enumTraceNumericDataMotorCurrentSetpointM1;
        private TranslationItem enumTraceNumericDataMotorCurrentSetpointM2;
        private TranslationItem enumTraceNumericDataDeviationMotorCurrentM1;
        private TranslationItem enumTraceNumericDataDeviationMotorCurrentM2;

        private TranslationItem enumTraceNumericDataPowerStageTemperature;

        private TranslationItem enumTraceNumericDataRecordNumberActual;
        private TranslationItem enumTraceNumericDataRecordNumberSetpoint;

        private TranslationItem enumTraceNumericDataErrorActual;
        private TranslationItem enumTraceNumericDataWarningActual;

        private TranslationItem enumTraceNumericDataI2TLevel;

        /// <summary>
        /// Six Node items group the numeric values: motor position, axis position, velocity, motor
        /// current, force/torque and record number. The operation-mode item after them is a
        /// separate field.
        /// </summary>
        private TranslationItem enumTraceNumericDataPositionNodeMotor;
        private TranslationItem enumTraceNumericDataPositionNodeAxis;
        private TranslationItem enumTraceNumericDataVelocityNode;
        private TranslationItem enumTraceNumericDataMotorCurrentNode;
        private TranslationItem enumTraceNumericDataForceTorqueNode;
        private TranslationItem enumTraceNumericDataRecordNumberNode;
        private TranslationItem enumTraceNumericDataOperationMode;

        #endregion

        /// <summary>
        /// Three trigger edges: trailing, rising and both.
        /// </summary>
        private TranslationItem enumTraceTriggerEdgesTrailing;
        private TranslationItem enumTraceTriggerEdgesRising;
        private TranslationItem enumTraceTriggerEdgesBoth;

        #endregion // trace data

        #endregion // trace

        /// <summary>
        /// Two motor operation modes, controlled and operated.
        /// </summary>
        private TranslationItem enumMotorOperationModesControlled;
        private TranslationItem enumMotorOperationModesOperated;

        #region FieldBus

        /// <summary>
        /// Ten bus-protocol values, including a separate invalid item.
        /// </summary>
        private TranslationItem enumBusProtocolsInvalid;
        private TranslationItem enumBusProtocolsDIO;
        private TranslationItem enumBusProtocolsTORNETOR;
        private TranslationItem enumBusProtocolsWeb;
        private TranslationItem enumBusProtocolsCO;
        private TranslationItem enumBusProtocolsPB;
        private TranslationItem enumBusProtocolsPN;
        private TranslationItem enumBusProtocolsEC;
        private TranslationItem enumBusProtocolsEP;
        private TranslationItem enumBusProtocolsLK;

        #endregion

        #region permanentTrace

        /// <summary>
        /// Three flying-measure modes, though the enclosing region is labelled permanentTrace.
        /// Region labels are not tied to the fields inside them.
        /// </summary>
        private TranslationItem enumFlyingMeasureModeDeactivated;
        private TranslationItem enumFlyingMeasureModeAfterReadOut;
        private TranslationItem enumFlyingMeasureModeImmediately;

        #endregion

        #region ErrorManagement

        /// <summary>
        /// Two sorting options for error management, index and affiliation.
        /// </summary>
        private TranslationItem enumErrorManagementSortingOptionsIndex;
        private TranslationItem enumErrorManagementSortingOptionsAffiliation;

        #endregion

        #endregion // parameter values

        #region device specific

        /// <summary>
        /// One unknown-error item, separate from the numbered device-error items.
        /// </summary>
        private TranslationItem deviceErrorUnknownError;

        #endregion // device specific

        #region Trace specific strings

        #region delegates

        /// <summary>
        /// Trace view commands: close and unzoom, show and hide a signal, insert and delete a cam,
        /// smoothing, line width and style, and four export items.
        /// </summary>
        private TranslationItem traceClose;
        private TranslationItem traceUnZoom;

        private TranslationItem traceShowSignal;
        private TranslationItem traceHideSignal;

        private TranslationItem traceInsertCam;
        private TranslationItem traceDeleteCam;

        private TranslationItem traceCurveSmooth;

        private TranslationItem traceLineWidth;

        private TranslationItem traceLineStyle;
        private TranslationItem traceExport;
        private TranslationItem traceExportCSVToClipboard;
        private TranslationItem traceExportDiagramAsImage;
        private TranslationItem traceExportAllDiagramsAsImage;

        /// <summary>
        /// An original-size item and three height items carrying 640, 800 and 1024 in their names.
        /// </summary>
        private TranslationItem traceOriginalSize;
        private TranslationItem trace640Height;
        private TranslationItem trace800Height;
        private TranslationItem trace1024Height;

        private TranslationItem traceLeftAxis;
        private TranslationItem traceRightAxis;

        private TranslationItem traceDigitalDiagram;
        private TranslationItem traceAnalogDiagram;
        private TranslationItem traceMarkers;

        private TranslationItem traceColor;

        private TranslationItem traceDeltaTime;
        private TranslationItem traceDeltaX;

        #endregion

        #region signal names

        /// <summary>
        /// Forty-four signal-name fields form twenty-two Nominal and Actual pairs. Each quantity,
        /// and its rotative or angular variant, has both fields.
        /// </summary>
        private TranslationItem traceNominalPosition;
        private TranslationItem traceActualPosition;
        private TranslationItem traceNominalVelocity;
        private TranslationItem traceActualVelocity;
        private TranslationItem traceNominalAcceleration;
        private TranslationItem traceActualAcceleration;
        private TranslationItem traceNominalDeceleration;
        private TranslationItem traceActualDeceleration;
        private TranslationItem traceNominalJerk;
        private TranslationItem traceActualJerk;

        private TranslationItem traceNominalPositionRotative;
        private TranslationItem traceActualPositionRotative;
        private TranslationItem traceNominalVelocityRotative;
        private TranslationItem traceActualVelocityRotative;
        private TranslationItem traceNominalAccelerationRotative;
        private TranslationItem traceActualAccelerationRotative;
        private TranslationItem traceNominalDecelerationRotative;
        private TranslationItem traceActualDecelerationRotative;

        private TranslationItem traceNominalCurrent;
        private TranslationItem traceActualCurrent;

        private TranslationItem traceNominalVoltage;
        private TranslationItem traceActualVoltage;

        private TranslationItem traceNominalAngle;
        private TranslationItem traceActualAngle;
        private TranslationItem traceNominalAngularVelocity;
        private TranslationItem traceActualAngularVelocity;
        private TranslationItem traceNominalAngularAcceleration;
        private TranslationItem traceActualAngularAcceleration;
        private TranslationItem traceNominalAngularDeceleration;
        private TranslationItem traceActualAngularDeceleration;

        private TranslationItem traceNominalPressure;
        private TranslationItem traceActualPressure;

        private TranslationItem traceNominalForceRelative;
        private TranslationItem traceActualForceRelative;
        private TranslationItem traceNominalForceAbsolute;
        private TranslationItem traceActualForceAbsolute;
        private TranslationItem traceNominalForceAbsoluteRotative;
        private TranslationItem traceActualForceAbsoluteRotative;

        private TranslationItem traceNominalTorqueRelative;
        private TranslationItem traceActualTorqueRelative;
        private TranslationItem traceNominalTorqueAbsolute;
        private TranslationItem traceActualTorqueAbsolute;

        private TranslationItem traceNominalPower;
        private TranslationItem traceActualPower;

        /// <summary>
        /// Five single-state signal names follow the pairs: motion complete, stop, enable, warning
        /// and error.
        /// </summary>
        private TranslationItem traceMotionComplete;

        private TranslationItem traceStop;
        private TranslationItem traceEnable;
        private TranslationItem traceWarning;
        private TranslationItem traceError;

        #endregion
        #region menu commands
        /// <summary>
        /// Four trace menu commands for showing symbols and deleting tabs.
        /// </summary>
        private TranslationItem traceShowSymbols;
        private TranslationItem traceDeleteTab;
        private TranslationItem traceDeleteAllTabs;
        private TranslationItem traceDeleteAllTabsButThis;
        #endregion
        #region questions
        /// <summary>
        /// Three delete questions, for this view, all views and all but one view, each split into a
        /// text field and a title field.
        /// </summary>
        private TranslationItem traceQuestionDeleteTraceView;
        private TranslationItem traceQuestionDeleteTraceViewTitle;
        private TranslationItem traceQuestionDeleteAllTraceView;
        private TranslationItem traceQuestionDeleteAllTraceViewTitle;
        private TranslationItem traceQuestionDeleteAllButOneTraceView;
        private TranslationItem traceQuestionDeleteAllButOneTraceViewTitle;

        private TranslationItem traceTraceViewTabTitle;
        #endregion
        #region units

        /// <summary>
        /// Twenty-seven quantity items for trace axes. The rotative variants of position, velocity,
        /// acceleration and deceleration are separate fields.
        /// </summary>
        private TranslationItem traceLength;
        private TranslationItem tracePosition;
        private TranslationItem traceDistance;
        private TranslationItem traceVelocity;
        private TranslationItem traceAcceleration;
        private TranslationItem traceDeceleration;
        private TranslationItem traceJerk;
        private TranslationItem tracePositionRotative;
        private TranslationItem traceVelocityRotative;
        private TranslationItem traceAccelerationRotative;
        private TranslationItem traceDecelerationRotative;
        private TranslationItem traceCurrent;
        private TranslationItem traceVoltage;
        private TranslationItem traceAngle;
        private TranslationItem traceAngularVelocity;
        private TranslationItem traceAngularAcceleration;
        private TranslationItem traceAngularDeceleration;
        private TranslationItem tracePressure;
        private TranslationItem traceTemperature;
        private TranslationItem traceForceRelative;
        private TranslationItem traceForceAbsolute;
        private TranslationItem traceForceAbsoluteRotative;
        private TranslationItem traceTorqueRelative;
        private TranslationItem traceTorqueAbsolute;
        private TranslationItem tracePower;
        private TranslationItem traceTime;
        private TranslationItem traceDigital;

        #endregion

        #region messages

        /// <summary>
        /// Four numeric-style items are followed by nineteen message items, with five file errors
        /// at the end: file error, open, deserialize, decompress and save.
        /// </summary>
        private TranslationItem traceNumeric;
        private TranslationItem traceNumericStepped;
        private TranslationItem traceNumericPercentage;
        private TranslationItem traceUndefined;

        private TranslationItem traceLoadTraceFromDevice;
        private TranslationItem traceViewConfiguration;
        private TranslationItem traceUnzoomDiagrams;
        private TranslationItem traceRemoveMeasuringMarkers;
        private TranslationItem traceSetMeasuringMarker1;
        private TranslationItem traceMoveDiagramContentWithMouse;
        private TranslationItem traceSetMeasuringMarker2;
        private TranslationItem traceSnapMouseCursorToSignal;
        private TranslationItem traceSnapMouseShort;
        private TranslationItem traceLoadViewFromFile;
        private TranslationItem traceSaveViewToFile;
        private TranslationItem traceShowMemo;
        private TranslationItem traceExpandButton;
        private TranslationItem traceReduceButton;
        private TranslationItem traceFileError;
        private TranslationItem traceErrorFileOpen;
        private TranslationItem traceErrorDeserialize;
        private TranslationItem traceErrorDecompress;
        private TranslationItem traceErrorFileSave;

        #endregion

        #region units

        /// <summary>
        /// Trace unit names. Each unit, from micrometer through miles per hour and inch per second
        /// cubed, has its own field.
        /// </summary>
        private TranslationItem traceMicrometer;
        private TranslationItem traceMillimeter;
        private TranslationItem traceMeter;
        private TranslationItem traceInch;
        private TranslationItem traceMillimetersPerSecond;
        private TranslationItem traceMetersPerSecond;
        private TranslationItem traceKilometersPerHour;
        private TranslationItem traceInchPerSecond;
        private TranslationItem traceFeetPerSecond;
        private TranslationItem traceMilesPerHour;
        private TranslationItem traceMillimetersPerSecondSquared;
        private TranslationItem traceMetersPerSecondSquared;
        private TranslationItem traceInchPerSecondSquared;
        private TranslationItem traceFeetPerSecondSquared;
        private TranslationItem traceMillimetersPerSecondCubed;
        private TranslationItem traceMetersPerSecondCubed;
        private TranslationItem traceInchPerSecondCubed;

        /// <summary>
        /// Current, voltage, angle, angular velocity and angular acceleration units each have their
        /// own fields.
        /// </summary>
        private TranslationItem traceMilliampere;
        private TranslationItem traceAmpere;

        private TranslationItem traceMillivolt;
        private TranslationItem traceVolt;

        private TranslationItem traceDegree;
        private TranslationItem traceMinuteOfArc;
        private TranslationItem traceSecondOfArc;
        private TranslationItem traceRadian;
        private TranslationItem traceRevolution;

        private TranslationItem traceDegreePerSecond;
        private TranslationItem traceKiloDegreePerSecond;
        private TranslationItem traceMinuteOfArcPerSecond;
        private TranslationItem traceSecondOfArcPerSecond;
        private TranslationItem traceRadianPerSecond;
        private TranslationItem traceRevolutionsPerMinute;

        private TranslationItem traceDegreePerSecondSquared;
        private TranslationItem traceKiloDegreePerSecondSquared;
        private TranslationItem traceMinuteOfArcPerSecondSquared;
        private TranslationItem traceSecondOfArcPerSecondSquared;
        private TranslationItem traceRadianPerSecondSquared;
        private TranslationItem traceRevolutionsPerMinutePerSecond;

        /// <summary>
        /// Pressure, temperature, force, time, torque, ratio and power units, each as a separate
        /// field.
        /// </summary>
        private TranslationItem traceMegapascal;
        private TranslationItem traceMillibar;
        private TranslationItem traceBar;
        private TranslationItem tracePoundPerSquareInch;

        private TranslationItem traceDegreeCelsius;

        private TranslationItem traceDegreeFahrenheit;

        private TranslationItem traceKelvin;

        private TranslationItem tracePoundForce;
        private TranslationItem traceNewton;
        private TranslationItem traceKilonewton;

        private TranslationItem traceMicrosecond;
        private TranslationItem traceMillisecond;
        private TranslationItem traceSecond;
        private TranslationItem traceMinute;
        private TranslationItem traceHour;
        private TranslationItem traceDay;
        private TranslationItem traceWeek;

        private TranslationItem traceNewtonMillimeter;
        private TranslationItem traceNewtonMeter;
        private TranslationItem traceMilliNewtonMeter;
        private TranslationItem tracePoundForceInch;
        private TranslationItem tracePoundForceFoot;

        private TranslationItem tracePercent;
        private TranslationItem tracePermill;

        private TranslationItem traceWatt;
        private TranslationItem traceMilliwatt;

        /// <summary>
        /// Four generic units: numeric, numeric integer, digital and undefined.
        /// </summary>
        private TranslationItem traceNumericUnit;
        private TranslationItem traceNumericIntegerUnit;
        private TranslationItem traceDigitalUnit;
        private TranslationItem traceUndefinedUnit;

        #endregion

        #region memo dialog

        /// <summary>
        /// Seven memo-dialog items: the dialog, OK, cancel, title, subject, author and comment.
        /// </summary>
        private TranslationItem traceMemoDialog;
        private TranslationItem traceMemoOK;
        private TranslationItem traceMemoCancel;
        private TranslationItem traceMemoTitle;
        private TranslationItem traceMemoSubject;
        private TranslationItem traceMemoAuthor;
        private TranslationItem traceMemoComment;

        #endregion

        #region configDetails

        /// <summary>
        /// Twenty-one configuration-detail items, including yMin/yMax and xMin/xMax labels and
        /// three line widths carrying 1, 2 and 3 px in their names.
        /// </summary>
        private TranslationItem traceConfigConfiguration;
        private TranslationItem traceConfigDetails;
        private TranslationItem traceConfigDeleteSignal;
        private TranslationItem traceConfigOpenFile;
        private TranslationItem traceConfigColor;
        private TranslationItem traceConfigClose;

        private TranslationItem traceConfigTraceView;
        private TranslationItem traceConfigImportSignals;

        private TranslationItem traceConfigyMin;
        private TranslationItem traceConfigyMax;

        private TranslationItem traceConfigxMin;
        private TranslationItem traceConfigxMax;

        private TranslationItem traceConfig1px;
        private TranslationItem traceConfig2px;
        private TranslationItem traceConfig3px;

        /// <summary>
        /// Four exceed-limit messages, one per axis and bound, plus two min-smaller-than-max
        /// messages, one for X and one for Y.
        /// </summary>
        private TranslationItem traceConfigXValueExceedMax;
        private TranslationItem traceConfigXValueExceedMin;
        private TranslationItem traceConfigYValueExceedMax;
        private TranslationItem traceConfigYValueExceedMin;

        private TranslationItem traceConfigYValueMinSmallerMax;
        private TranslationItem traceConfigXValueMinSmallerMax;

        #endregion
        #endregion

#endregion

#region Configuration wizard

        #region configurationPanelUserControl

        /// <summary>
        /// Eighteen configuration-panel items. The developer-mode variants of no configuration,
        /// current configuration and the two titles are separate fields from the normal ones.
        /// </summary>
        private TranslationItem configurationPanelNoConfiguration;
        private TranslationItem configurationPanelCurrentConfiguration;
        private TranslationItem configurationPanelInvalidConfiguration;
        private TranslationItem configurationPanelNewConfigurationTitle;
        private TranslationItem configurationPanelEditConfigurationTitle;

        private TranslationItem configurationPanelDeveloperModeNoConfiguration;
        private TranslationItem configurationPanelDeveloperModeCurrentConfiguration;
        private TranslationItem configurationPanelDeveloperModeNewConfigurationTitle;
        private TranslationItem configurationPanelDeveloperModeEditConfigurationTitle;

        private TranslationItem configurationPanelCreate;
        private TranslationItem configurationPanelEnableDeveloperMode;
        private TranslationItem configurationPanelChange;
        private TranslationItem configurationPanelDelete;

        /// <summary>
        /// Tooltips exist for create, change and delete. The enable-developer-mode action has no
        /// tooltip field here.
        /// </summary>
        private TranslationItem configurationPanelToolTipCreate;
        private TranslationItem configurationPanelToolTipChange;
        private TranslationItem configurationPanelToolTipDelete;

        /// <summary>
        /// Two invalid-configuration messages, one for a newer plug-in version and one for
        /// developer mode.
        /// </summary>
        private TranslationItem configurationPanelMessageInvalidConfigurationNewerPlugInVersion;
        private TranslationItem configurationPanelMessageInvalidConfigurationDeveloperMode;

        #endregion // configurationPanelUserControl

        #region configuration wizard user controls

        private TranslationItem configurationWizardUserControlSearching;
        #endregion

        #region partNumber userControl

        /// <summary>
        /// Three part-number items: a title, the part number label and a search item.
        /// </summary>
        private TranslationItem partNumberUserControlTitle;
        private TranslationItem partNumberUserControlPartNumber;
        private TranslationItem partNumberUserControlSearch;
        #endregion

        #region find device dialog
        private TranslationItem configurationWizardDialogDeveloperModeEnabled;
        
		#region common
        private TranslationItem wizardStepsCommonResult;
        #endregion

        #region DriveSystemDecision
        /// <summary>
        /// Eleven drive-system decision items. Direct drive, special drive and motor controller
        /// each have a description field.
        /// </summary>
        private TranslationItem wizardStepsDriveSystemDecisionTitle;
        private TranslationItem wizardStepsDriveSystemDecisionInstruction;
        private TranslationItem wizardStepsDriveSystemDecisionMotorAxisCombinationZallevia;
        private TranslationItem wizardStepsDriveSystemDecisionMotorAxisCombinationUserDefined;
        private TranslationItem wizardStepsDriveSystemDecisionAxisMotorUnit;
        private TranslationItem wizardStepsDriveSystemDecisionMotorController;
        private TranslationItem wizardStepsDriveSystemDecisionDirectDrive;
        private TranslationItem wizardStepsDriveSystemDecisionSpecialDrive;
        private TranslationItem wizardStepsDriveSystemDecisionDirectDriveDescription;
        private TranslationItem wizardStepsDriveSystemDecisionSpecialDriveDescription;
        private TranslationItem wizardStepsDriveSystemDecisionMotorControllerDescription;
        #endregion
        #region axisTypeDecision
        /// <summary>
        /// Six axis-decision items. Linear and rotative axes each have two variants, one of them
        /// ending in UserDefined.
        /// </summary>
        private TranslationItem wizardStepsAxisDecisionTitle;
        private TranslationItem wizardStepsAxisDecisionInstruction;
        private TranslationItem wizardStepsAxisDecisionLinearAxisZallevia;
        private TranslationItem wizardStepsAxisDecisionLinearAxisUserDefined;
        private TranslationItem wizardStepsAxisDecisionRotativeAxisZallevia;
        private TranslationItem wizardStepsAxisDecisionRotativeAxisUserDefined;
        #endregion

        #region MotorConfiguration

        #region zalleviaMotor
        /// <summary>
        /// Ten motor configuration items: family, size, control interface, extension, brake, cable
        /// and cable length, plus a no-data item.
        /// </summary>
        private TranslationItem wizardStepsZalleviaMotorConfigurationTitle;
        private TranslationItem wizardStepsZalleviaMotorConfigurationMotor;
        private TranslationItem wizardStepsZalleviaMotorConfigurationMotorFamily;
        private TranslationItem wizardStepsZalleviaMotorConfigurationMotorSize;
        private TranslationItem wizardStepsZalleviaMotorConfigurationMotorControlInterface;
        private TranslationItem wizardStepsZalleviaMotorConfigurationMotorExtension;
        private TranslationItem wizardStepsZalleviaMotorConfigurationBrake;
        private TranslationItem wizardStepsZalleviaMotorConfigurationNoData;
        private TranslationItem wizardStepsZalleviaMotorConfigurationMotorCable;
        private TranslationItem wizardStepsZalleviaMotorConfigurationCableLength;
        #endregion

        #region gear
        /// <summary>
        /// Five gear items: title, gear, type, extension and ratio.
        /// </summary>
        private TranslationItem wizardStepsMotorGearConfigurationTitle;
        private TranslationItem wizardStepsMotorGearConfigurationGear;
        private TranslationItem wizardStepsMotorGearConfigurationGearType;
        private TranslationItem wizardStepsMotorGearConfigurationGearExtension;
        private TranslationItem wizardStepsMotorGearConfigurationGearRatio;
        #endregion

        #region userdefinedMotor
        /// <summary>
        /// User-defined motor items: name, brake, save, load, reset and motor list, followed by two
        /// name errors (invalid and already exists).
        /// </summary>
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotor;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorName;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationBrake;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationPresent;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationSave;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoad;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationReset;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorList;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorNameErrorInvalid;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorNameErrorAlreadyExists;

        /// <summary>
        /// Save, rename, delete, import and export messages mostly come as Caption and Message
        /// pairs. The unauthorized case of each action has only a Message field, and the import
        /// invalid case is message-only too.
        /// </summary>
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessCaption;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessMessage;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsCaption;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsMessage;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedCaption;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedMessage;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorUnauthorizedMessage;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataCaption;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataMessage;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedCaption;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedMessage;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorUnauthorizedMessage;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorCaption;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorMessage;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedCaption;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedMessage;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorUnauthorizedMessage;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsCaption;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsMessage;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedCaption;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedMessage;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesImportMotorUnauthorizedMessage;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesImportMotorInvalidMessage;


        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedCaption;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedMessage;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesExportMotorUnauthorizedMessage;

        /// <summary>
        /// Ten motor-data labels are followed by rotor moment of inertia and pole pairs, each with
        /// a separate hint field.
        /// </summary>
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataControllerVoltage;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataPolePairs;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataHintRotorMomentOfInertia;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMotorDataHintPolePairs;

        /// <summary>
        /// The user-defined measuring system lists six encoder types, starting with resolver. The
        /// direct-drive set below has a default type in place of resolver.
        /// </summary>
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderResolver;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderDigital;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderAnalogue;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat21;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat22;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialHiperface;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemInput;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemProperties;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptions;

        /// <summary>
        /// Seven encoder options, one of them without commutation. The direct-drive set below
        /// declares six options with no without-commutation item.
        /// </summary>
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa;
	    private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithoutCommutation;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemNoEncoderSelectedError;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemChangeWarning;

        /// <summary>
        /// Twenty-five temperature-monitoring items. Five sensor-type items end in four part names
        /// and a user-defined entry, and NO and NC are separate switch-type fields.
        /// </summary>
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve;
        /// <summary>
        /// The characteristic-curve resistances at 25 and 100 have one field each, followed by a
        /// resistance-difference message and a no-sensor-selected error.
        /// </summary>
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError;

        /// <summary>
        /// The cable set has three items. The load dialog has five, and one of them is a no-motors
        /// item.
        /// </summary>
        private TranslationItem wizardStepsUserDefinedMotorConfigurationCableSetTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationCableSetMotorCable;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationCableSetCableLength;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoadDialogTitle;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors;

        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoadDialogOk;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoadDialogCancel;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoadDialogHelp;

        /// <summary>
        /// Ten manage-dialog items. Import and export each have an action field and a title field.
        /// </summary>
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogRename;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogDelete;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogImport;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogExport;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogClose;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogHelp;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogFileFilter;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogImportTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogExportTitle;

        /// <summary>
        /// Three rename-dialog items: title, OK and cancel.
        /// </summary>
        private TranslationItem wizardStepsUserDefinedMotorConfigurationRenameDialogTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationRenameDialogOk;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationRenameDialogCancel;
        #endregion
        #endregion
        #region AxisConfiguration

        #region axisOptions

        /// <summary>
        /// Eight axis-option items, including the mounting-kit title and text and the
        /// connection-shaft setup item.
        /// </summary>
        private TranslationItem wizardStepsAxisOptionsTitle;
        private TranslationItem wizardStepsAxisOptionsExternalGear;
        private TranslationItem wizardStepsAxisOptionsGear;
        private TranslationItem wizardStepsAxisOptionsPresent;
        private TranslationItem wizardStepsAxisOptionsSetup;
        private TranslationItem wizardStepsMountingKitTitle;
        private TranslationItem wizardStepsMountingKitText;
        private TranslationItem wizardStepsAxisSetupConnectionShaft;

        #endregion
        #region zalleviaLinearAxisConfiguration
        /// <summary>
        /// Eighteen linear-axis configuration items. The standard, guided and synchronized setup
        /// variants each have their own field.
        /// </summary>
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationTitle;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationAxis;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationAxisType;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationTechnology;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationAxisSize;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationGuidance;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationVariant;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationWorkingStroke;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationFeedConstant;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationInternalGear;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationNotPresent;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationInternal;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationNoData;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationAxisSetup;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationStandard;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationGuided;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationSynchronized;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationConnectionShaft;
        #endregion
        #region zalleviaRotativeAxisConfiguration
        /// <summary>
        /// Twelve rotative-axis configuration items, including a separate unlimited item.
        /// </summary>
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationTitle;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationAxis;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationAxisType;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationAxisSize;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationVariant;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationWorkingStroke;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationUnlimited;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationTechnology;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationGuidance;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationInternalGear;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationPresent;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationNoData;
        #endregion

        #region userDefinedLinearAxisConfiguration
        /// <summary>
        /// User-defined linear axes have eight items and user-defined rotative axes have five. Each
        /// set has its own unlimited and accept fields.
        /// </summary>
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationTitle;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationAxis;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationConstruction;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationTechnology;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationWorkingStroke;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationUnlimited;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationFeedConstant;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationAccept;
        #endregion
        #region userDefinedRotativeAxisConfiguration
        private TranslationItem wizardStepsUserDefinedRotativeAxisConfigurationTitle;
        private TranslationItem wizardStepsUserDefinedRotativeAxisConfigurationAxis;
        private TranslationItem wizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke;
        private TranslationItem wizardStepsUserDefinedRotativeAxisConfigurationUnlimited;
        private TranslationItem wizardStepsUserDefinedRotativeAxisConfigurationAccept;
        #endregion
        #region AxisMotorUnitConfiguration
        /// <summary>
        /// Nineteen axis-motor-unit items. Working stroke has a separate rotative field, and the
        /// part number has its own title and label.
        /// </summary>
        private TranslationItem wizardStepsAxisMotorUnitConfigurationTitle;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationAxisMotorUnit;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationType;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationTechnology;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationSize;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationGuidance;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationVariant;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationWorkingStroke;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationUnlimited;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationFeedConstant;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationWorkingStrokeRotative;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationInternalGear;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationMotor;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationBrake;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationEncoder;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationPresent;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationNoData;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationPartNumberTitle;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationPartNumberLabel;
        #endregion
        #endregion
        #region ControllerConfiguration
        /// <summary>
        /// Two motor-controller configuration items.
        /// </summary>
        private TranslationItem wizardStepsMotorControllerConfigurationTitle;
        private TranslationItem wizardStepsMotorControllerConfigurationMotorController;
        #endregion
        #region DirectDriveConfiguration

        /// <summary>
        /// Twenty-six direct-drive items. The measuring-system block repeats encoder and option
        /// names under a direct-drive prefix as separate fields.
        /// </summary>
        private TranslationItem wizardStepsDirectDriveConfigurationTitle;
        private TranslationItem wizardStepsDirectDriveConfigurationDirectDrive;
        private TranslationItem wizardStepsDirectDriveConfigurationType;
        private TranslationItem wizardStepsDirectDriveConfigurationSize;
        private TranslationItem wizardStepsDirectDriveConfigurationVariant;
        private TranslationItem wizardStepsDirectDriveConfigurationBrake;
        private TranslationItem wizardStepsDirectDriveConfigurationWorkingStroke;
        private TranslationItem wizardStepsDirectDriveConfigurationMotorCable;
        private TranslationItem wizardStepsDirectDriveConfigurationCableLength;
        private TranslationItem wizardStepsDirectDriveConfigurationNoData;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemTitle;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemEncoderType;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDefault;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDigital;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemEncoderAnalogue;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat21;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat22;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialHiperface;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemPowerSupply;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemLineCount;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithABTrack;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithIndexTrack;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithReferencePulse;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ0Track;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ1Track;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemOptionYaskawa;

        #endregion
        #region SpecialDriveConfiguration

        /// <summary>
        /// Fourteen special-drive items. Gear type and ratio are separate from the integral and
        /// unlimited items.
        /// </summary>
        private TranslationItem wizardStepsSpecialDriveConfigurationTitle;
        private TranslationItem wizardStepsSpecialDriveConfigurationSpecialDrive;
        private TranslationItem wizardStepsSpecialDriveConfigurationType;
        private TranslationItem wizardStepsSpecialDriveConfigurationSize;
        private TranslationItem wizardStepsSpecialDriveConfigurationBrake;
        private TranslationItem wizardStepsSpecialDriveConfigurationVariant;
        private TranslationItem wizardStepsSpecialDriveConfigurationGearType;
        private TranslationItem wizardStepsSpecialDriveConfigurationRatio;
        private TranslationItem wizardStepsSpecialDriveConfigurationWorkingStroke;
        private TranslationItem wizardStepsSpecialDriveConfigurationUnlimited;
        private TranslationItem wizardStepsSpecialDriveConfigurationIntegral;
        private TranslationItem wizardStepsSpecialDriveConfigurationNoData;
        private TranslationItem wizardStepsSpecialDriveConfigurationMotorCable;
        private TranslationItem wizardStepsSpecialDriveConfigurationCableLength;
        #endregion
        #region Summary
        /// <summary>
        /// Nineteen summary items. The cable-length invalid item is separate from the cable-length
        /// label, and present, not present, none and unlimited have one field each.
        /// </summary>
        private TranslationItem wizardStepsSummaryTitle;
        private TranslationItem wizardStepsSummaryMotor;
        private TranslationItem wizardStepsSummaryMotorController;
        private TranslationItem wizardStepsSummaryMotorType;
        private TranslationItem wizardStepsSummaryMotorControllerType;
        private TranslationItem wizardStepsSummaryMotorGear;
        private TranslationItem wizardStepsSummaryMotorBrake;
        private TranslationItem wizardStepsSummaryMotorCableLength;
        private TranslationItem wizardStepsSummaryMotorCableLengthInvalid;
        private TranslationItem wizardStepsSummaryMotorEncoder;
        private TranslationItem wizardStepsSummaryUserDefinedMotor;
        private TranslationItem wizardStepsSummaryAxis;
        private TranslationItem wizardStepsSummaryAxisType;
        private TranslationItem wizardStepsSummaryPresent;
        private TranslationItem wizardStepsSummaryNotPresent;
        private TranslationItem wizardStepsSummaryNone;
        private TranslationItem wizardStepsSummaryUnlimited;
        private TranslationItem wizardStepsSummaryUserDefinedLinearAxis;
        private TranslationItem wizardStepsSummaryUserDefinedRotativeAxis;
        #endregion

        #region Messages
        /// <summary>
        /// Eighteen find-device messages: three caption-and-message pairs, three invalid captions,
        /// three wizard-panel items, an apply caption with four apply messages, and a closed-loop
        /// hint.
        /// </summary>
        private TranslationItem wizardStepsMessagesFindDeviceNotFoundCaption;
        private TranslationItem wizardStepsMessagesFindDeviceNotFoundMessage;
        private TranslationItem wizardStepsMessagesFindDeviceNotSupportedCaption;
        private TranslationItem wizardStepsMessagesFindDeviceNotSupportedMessage;
        private TranslationItem wizardStepsMessagesFindDeviceNotReleasedCaption;
        private TranslationItem wizardStepsMessagesFindDeviceNotReleasedMessage;

        private TranslationItem wizardStepsMessagesFindDeviceInvalidDriveSystemCaption;
        private TranslationItem wizardStepsMessagesFindDeviceInvalidDeviceTypeCaption;
        private TranslationItem wizardStepsMessagesFindDeviceInvalidMotionTypeCaption;

        private TranslationItem wizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage;
        private TranslationItem wizardStepsMessagesFindDeviceWizardPanelMessage;
        private TranslationItem wizardStepsMessagesFindDeviceWizardPanelController;

        private TranslationItem wizardStepsMessagesFindDeviceApplyCaption;
        private TranslationItem wizardStepsMessagesFindDeviceApplyControllerMessage;
        private TranslationItem wizardStepsMessagesFindDeviceApplyMotorMessage;
        private TranslationItem wizardStepsMessagesFindDeviceApplyAxisMessage;
        private TranslationItem wizardStepsMessagesFindDeviceApplyMotorControllerMessage;

        private TranslationItem wizardStepsMessagesClosedLoopDataWarningHint;

        #endregion
        #endregion

        #region enableDeveloperModeDialog

        /// <summary>
        /// Seven developer-mode dialog items. Success and error each have a caption and a text
        /// field.
        /// </summary>
        private TranslationItem enableDeveloperModeDialogTitle;
        private TranslationItem enableDeveloperModeDialogMessage;
        private TranslationItem enableDeveloperModeDialogEnable;

        private TranslationItem enableDeveloperModeDialogMessagesSuccessCaption;
        private TranslationItem enableDeveloperModeDialogMessagesSuccessText;

        private TranslationItem enableDeveloperModeDialogMessagesErrorCaption;
        private TranslationItem enableDeveloperModeDialogMessagesErrorText;
        #endregion

        #region FindDeviceMultipleResultDialog

        /// <summary>
        /// Three items for the multiple-results dialog, including a separate unknown item.
        /// </summary>
        private TranslationItem findDeviceMultipleResultsDialogTitle;
        private TranslationItem findDeviceMultipleResultsDialogMessage;

        private TranslationItem findDeviceMultipleResultsDialogUnknown;
        #endregion

#endregion // Configuration wizard

#region ErrorProvider

        /// <summary>
        /// Three error-provider items: greater than zero, between and cable length.
        /// </summary>
        private TranslationItem errorProviderGreaterThanZero;

        private TranslationItem errorProviderBetween;

        private TranslationItem errorProviderCableLenght;

        #endregion

#region DrivesDatabase

        #region units

        /// <summary>
        /// Twenty database unit items. Feed constant, moment of inertia, torque and torque constant
        /// each have metric and imperial fields, and rotative velocity has revolution and degree
        /// fields.
        /// </summary>
        private TranslationItem unitsCurrent;
        private TranslationItem unitsDegree;
        private TranslationItem unitsFeedConstantMetric;
        private TranslationItem unitsFeedConstantImperial;
        private TranslationItem unitsInch;
        private TranslationItem unitsInductance;
        private TranslationItem unitsMillimeter;
        private TranslationItem unitsMeter;
        private TranslationItem unitsMomentOfInertiaImperial;
        private TranslationItem unitsMomentOfInertiaMetric;
        private TranslationItem unitsResistance;
        private TranslationItem unitsRevolution;
        private TranslationItem unitsTemperature;
        private TranslationItem unitsTorqueMetric;
        private TranslationItem unitsTorqueImperial;
        private TranslationItem unitsTorqueConstantMetric;
        private TranslationItem unitsTorqueConstantImperial;
        private TranslationItem unitsVelocityRotativeRevolution;
        private TranslationItem unitsVelocityRotativeDegree;
        private TranslationItem unitsVoltage;
        #endregion


        #region General

        /// <summary>
        /// Seven general database items: the gear none, special, ratio-configurable and
        /// user-defined entries, user-defined motor and axis entries, and a custom working stroke.
        /// </summary>
        private TranslationItem drivesDatabaseGearNone;
        private TranslationItem drivesDatabaseGearSpecial;
        private TranslationItem drivesDatabaseGearRatioConfigurable;
        private TranslationItem drivesDatabaseGearUserDefined;
        private TranslationItem drivesDatabaseMotorUserDefined;
        private TranslationItem drivesDatabaseAxisUserDefined;

        private TranslationItem drivesDatabaseWorkingStrokeCustom;
		#endregion
		
		#region motorTypes

        /// <summary>
        /// Seven motor types, including an unknown type as its own field.
        /// </summary>
        private TranslationItem drivesDatabaseMotorTypeUnkown;
        private TranslationItem drivesDatabaseMotorTypeStepper;
        private TranslationItem drivesDatabaseMotorTypeServo;
        private TranslationItem drivesDatabaseMotorTypeBrushedDC;
        private TranslationItem drivesDatabaseMotorTypeLinear;
        private TranslationItem drivesDatabaseMotorTypeCommutedDC;
        private TranslationItem drivesDatabaseMotorTypeCommutedMaxonDC;
		
        #endregion

        #region motionTypes

        /// <summary>
        /// Four motion types: unknown, linear, rotary and linear-rotary.
        /// </summary>
        private TranslationItem drivesDatabaseMotionTypeUnkown;
        private TranslationItem drivesDatabaseMotionTypeLinearMotion;
        private TranslationItem drivesDatabaseMotionTypeRotaryMotion;
        private TranslationItem drivesDatabaseMotionTypeLinearRotaryMotion;

        #endregion

        #region axisTypes

        /// <summary>
        /// Seven axis types, including an unknown type.
        /// </summary>
        private TranslationItem drivesDatabaseAxisTypeUnkown;
        private TranslationItem drivesDatabaseAxisTypePortal;
        private TranslationItem drivesDatabaseAxisTypeCantileverFix;
        private TranslationItem drivesDatabaseAxisTypeDriveElectroCylinder;
        private TranslationItem drivesDatabaseAxisTypeDriveMiniSlide;
        private TranslationItem drivesDatabaseAxisTypeCantivleverOpen;
        private TranslationItem drivesDatabaseAxisTypeRotaryModule;

        #endregion

        #region encoders

        /// <summary>
        /// Six encoder items, including a separate no-encoder item.
        /// </summary>
        private TranslationItem drivesDatabaseEncoderNoEncoder;
        private TranslationItem drivesDatabaseEncoderSingleTurn;
        private TranslationItem drivesDatabaseEncoderMultiTurn;
        private TranslationItem drivesDatabaseEncoderSingleOrMultiTurn;
        private TranslationItem drivesDatabaseEncoderResolver;
        private TranslationItem drivesDatabaseEncoderBiSSInterface;

        #endregion

        #region forceTransferPrinciples

        /// <summary>
        /// Nine force-transfer principles, including an unknown entry.
        /// </summary>
        private TranslationItem drivesDatabaseForceTransferPrincipleUnkown;
        private TranslationItem drivesDatabaseForceTransferPrincipleToothbelt;
        private TranslationItem drivesDatabaseForceTransferPrincipleSpindleBall;
        private TranslationItem drivesDatabaseForceTransferPrincipleSpindleLead;
        private TranslationItem drivesDatabaseForceTransferPrincipleSpindleBallCentralSupport;
        private TranslationItem drivesDatabaseForceTransferPrincipleAxisDirect;
        private TranslationItem drivesDatabaseForceTransferPrincipleSpindleBallRace;
        private TranslationItem drivesDatabaseForceTransferPrincipleCogwheel;
        private TranslationItem drivesDatabaseForceTransferPrinciplePneumatical;

        #endregion

        #region guidances

        /// <summary>
        /// Nine guidance items are followed by eight guidance construction items. Both sets start
        /// with a no-guidance entry, in separate fields.
        /// </summary>
        private TranslationItem drivesDatabaseGuidanceNoGuidance;
        private TranslationItem drivesDatabaseGuidanceGuideBall;
        private TranslationItem drivesDatabaseGuidanceGuideRoller;
        private TranslationItem drivesDatabaseGuidanceGuideSlide;
        private TranslationItem drivesDatabaseGuidanceGuideHeavy;
        private TranslationItem drivesDatabaseGuidanceGuideBallCage;
        private TranslationItem drivesDatabaseGuidanceGuideBallRace;
        private TranslationItem drivesDatabaseGuidanceBallBearing;
        private TranslationItem drivesDatabaseGuidanceBallLining;


        private TranslationItem drivesDatabaseGuidanceConstructionNoGuidance;
        private TranslationItem drivesDatabaseGuidanceConstructionStandard;
        private TranslationItem drivesDatabaseGuidanceConstructionExtended;
        private TranslationItem drivesDatabaseGuidanceConstructionProtected;
        private TranslationItem drivesDatabaseGuidanceConstructionExtendedProtected;
        private TranslationItem drivesDatabaseGuidanceConstructionExtra;
        private TranslationItem drivesDatabaseGuidanceConstructionShort;
        private TranslationItem drivesDatabaseGuidanceConstructionStandardProtected;

        #endregion

        #region driveSystems

        /// <summary>
        /// Six drive systems, including unknown. They are separate from the drive-system decision
        /// items of the wizard.
        /// </summary>
        private TranslationItem drivesDatabaseDriveSystemUnkown;
        private TranslationItem drivesDatabaseDriveSystemMotorAxisCombination;
        private TranslationItem drivesDatabaseDriveSystemAxisMotorUnit;
        private TranslationItem drivesDatabaseDriveSystemMotorController;
        private TranslationItem drivesDatabaseDriveSystemDirectDrive;
        private TranslationItem drivesDatabaseDriveSystemSpecialDrive;

        #endregion

        #region driveTypes

        /// <summary>
        /// Three drive types: unknown, electric and pneumatic.
        /// </summary>
        private TranslationItem drivesDatabaseDriveTypeUnkown;
        private TranslationItem drivesDatabaseDriveTypeElectric;
        private TranslationItem drivesDatabaseDriveTypePneumatic;

        #endregion
        #region fieldbus protocols

        /// <summary>
        /// Eight fieldbus protocols, including none and digital IO.
        /// </summary>
        private TranslationItem drivesDatabaseFieldbusProtocolNone;
        private TranslationItem drivesDatabaseFieldbusProtocolCANopen;
        private TranslationItem drivesDatabaseFieldbusProtocolEtherCAT;
        private TranslationItem drivesDatabaseFieldbusProtocolEthernetIP;
        private TranslationItem drivesDatabaseFieldbusProtocolIOLink;
        private TranslationItem drivesDatabaseFieldbusProtocolProfibus;
        private TranslationItem drivesDatabaseFieldbusProtocolProfinet;
        private TranslationItem drivesDatabaseFieldbusProtocolDigitalIO;

        #endregion

#endregion // DrivesDatabase
        #region ipConfigurationDialog
        /// <summary>
        /// Thirteen IP configuration dialog items followed by three validation errors. DHCP,
        /// automatic IP and manual IP appear here and again in the status dialog as separate
        /// fields.
        /// </summary>
        private TranslationItem ipConfigurationDialogTitle;
        private TranslationItem ipConfigurationDialogDescription;
        private TranslationItem ipConfigurationDialogDHCP;
        private TranslationItem ipConfigurationDialogAutomaticIp;
        private TranslationItem ipConfigurationDialogManualIp;
        private TranslationItem ipConfigurationDialogIpAddress;
        private TranslationItem ipConfigurationDialogSubnetMask;
        private TranslationItem ipConfigurationDialogDefaultGateway;
        private TranslationItem ipConfigurationDialogStatus;
        private TranslationItem ipConfigurationDialogHint;
        private TranslationItem ipConfigurationDialogOK;
        private TranslationItem ipConfigurationDialogCancel;
        private TranslationItem ipConfigurationDialogHelp;

        private TranslationItem ipConfigurationDialogErrorProviderInvalidIpAddress;
        private TranslationItem ipConfigurationDialogErrorProviderInvalidSubnetMask;
        private TranslationItem ipConfigurationDialogErrorProviderSameSubnetValidator;

        #endregion
        #region ip state dialog

        /// <summary>
        /// Eleven IP status items: a title, eight state and address labels, close and help.
        /// </summary>
        private TranslationItem ipStatusDialogTitle;
       
        private TranslationItem ipStatusDialogConnectionState;
        private TranslationItem ipStatusDialogAddressType;
        private TranslationItem ipStatusDialogIpAddress;
        private TranslationItem ipStatusDialogSubnetMask;
        private TranslationItem ipStatusDialogDefaultGateway;
        private TranslationItem ipStatusDialogDHCP;
        private TranslationItem ipStatusDialogAutomaticIp;
        private TranslationItem ipStatusDialogManualIp;

        private TranslationItem ipStatusDialogClose;
        private TranslationItem ipStatusDialogHelp;

        #endregion
        #region wizardDialog
        
		#region buttons

        /// <summary>
        /// Six wizard buttons: OK, back, next, finish, cancel and help.
        /// </summary>
        private TranslationItem wizardDialogOK;
        private TranslationItem wizardDialogBack;
        private TranslationItem wizardDialogNext;
        private TranslationItem wizardDialogFinish;
        private TranslationItem wizardDialogCancel;
        private TranslationItem wizardDialogHelp;

        #endregion
        #region editabilityUserControlWithInfo
        /// <summary>
        /// Enable edit, disable edit and default values each have a label field and a tooltip
        /// field. Three configuration-info-panel items follow.
        /// </summary>
        private TranslationItem editabilityUserControlEnableEdit;
        private TranslationItem editabilityUserControlDisableEdit;
        private TranslationItem editabilityUserControlDefaultValues;

        private TranslationItem editabilityUserControlToolTipEnableEdit;
        private TranslationItem editabilityUserControlToolTipDisableEdit;
        private TranslationItem editabilityUserControlToolTipDefaultValues;

        private TranslationItem configurationInfoPanelNoConfiguration;
        private TranslationItem configurationInfoPanelInvalidConfiguration;
        private TranslationItem configurationInfoPanelCreate;
        #endregion

#endregion

#region device errors

        /// <summary>
        /// Seventy-one device-error items named with the numbers 1 to 48, 50 to 68, 71, 72, 76 and
        /// 77, each number used once. They are declared out of numeric order, which has no effect,
        /// since each is reached by its own name.
        /// </summary>
        private TranslationItem deviceError1;
        private TranslationItem deviceError16;
        private TranslationItem deviceError52;
        private TranslationItem deviceError37;
        private TranslationItem deviceError3;
        private TranslationItem deviceError10;
        private TranslationItem deviceError64;
        private TranslationItem deviceError2;
        private TranslationItem deviceError11;
        private TranslationItem deviceError39;
        private TranslationItem deviceError56;
        private TranslationItem deviceError6;
        private TranslationItem deviceError13;
        private TranslationItem deviceError29;
        private TranslationItem deviceError28;
        private TranslationItem deviceError38;
        private TranslationItem deviceError54;
        private TranslationItem deviceError53;
        private TranslationItem deviceError60;
        private TranslationItem deviceError50;
        private TranslationItem deviceError44;
        private TranslationItem deviceError32;
        private TranslationItem deviceError33;
        private TranslationItem deviceError15;
        private TranslationItem deviceError31;
        private TranslationItem deviceError30;
        private TranslationItem deviceError66;
        private TranslationItem deviceError62;
        private TranslationItem deviceError61;
        private TranslationItem deviceError4;
        private TranslationItem deviceError65;
        private TranslationItem deviceError48;
        private TranslationItem deviceError9;
        private TranslationItem deviceError5;
        private TranslationItem deviceError36;
        private TranslationItem deviceError57;
        private TranslationItem deviceError14;
        private TranslationItem deviceError45;
        private TranslationItem deviceError23;
        private TranslationItem deviceError24;
        private TranslationItem deviceError26;
        private TranslationItem deviceError27;
        private TranslationItem deviceError21;
        private TranslationItem deviceError22;
        private TranslationItem deviceError51;
        private TranslationItem deviceError25;
        private TranslationItem deviceError12;
        private TranslationItem deviceError43;
        private TranslationItem deviceError8;
        private TranslationItem deviceError7;
        private TranslationItem deviceError55;
        private TranslationItem deviceError47;
        private TranslationItem deviceError34;
        private TranslationItem deviceError40;
        private TranslationItem deviceError59;
        private TranslationItem deviceError58;
        private TranslationItem deviceError46;
        private TranslationItem deviceError35;
        private TranslationItem deviceError63;
        private TranslationItem deviceError20;
        private TranslationItem deviceError19;
        private TranslationItem deviceError18;
        private TranslationItem deviceError17;
        private TranslationItem deviceError41;
        private TranslationItem deviceError42;
        private TranslationItem deviceError67;
        private TranslationItem deviceError68;
        private TranslationItem deviceError71;
        private TranslationItem deviceError72;
        private TranslationItem deviceError76;
        private TranslationItem deviceError77;
#endregion

#region communicationError/ReturnCode-Texts

        /// <summary>
        /// Communication return codes, grouped by prefix: Common (0 to 5 and 16), ObjectAccess,
        /// Trace and ParameterFile.
        /// </summary>
        private TranslationItem communicationReturnCodesCommon0;
        private TranslationItem communicationReturnCodesCommon1;
        private TranslationItem communicationReturnCodesCommon2;
        private TranslationItem communicationReturnCodesCommon3;
        private TranslationItem communicationReturnCodesCommon4;
        private TranslationItem communicationReturnCodesCommon5;
        private TranslationItem communicationReturnCodesCommon16;

        /// <summary>
        /// The number 128 ends names in three groups, ObjectAccess, Trace and ParameterFile. Each
        /// is a separate field, so the same code in different groups can carry different text.
        /// </summary>
        private TranslationItem communicationReturnCodesObjectAccess128;
        private TranslationItem communicationReturnCodesObjectAccess160;
        private TranslationItem communicationReturnCodesObjectAccess162;
        private TranslationItem communicationReturnCodesObjectAccess163;
        private TranslationItem communicationReturnCodesObjectAccess164;
        private TranslationItem communicationReturnCodesObjectAccess165;
        private TranslationItem communicationReturnCodesObjectAccess166;
        private TranslationItem communicationReturnCodesObjectAccess167;
        private TranslationItem communicationReturnCodesObjectAccess168;
        private TranslationItem communicationReturnCodesObjectAccess169;
        private TranslationItem communicationReturnCodesObjectAccess170;
        private TranslationItem communicationReturnCodesObjectAccess171;
        private TranslationItem communicationReturnCodesObjectAccess172;
        private TranslationItem communicationReturnCodesObjectAccess173;
        private TranslationItem communicationReturnCodesObjectAccess174;
        private TranslationItem communicationReturnCodesObjectAccess224;
        private TranslationItem communicationReturnCodesObjectAccess225;

        private TranslationItem communicationReturnCodesTrace128;

        /// <summary>
        /// Five parameter-file codes, 128 to 132.
        /// </summary>
        private TranslationItem communicationReturnCodesParameterFile128;
        private TranslationItem communicationReturnCodesParameterFile129;
        private TranslationItem communicationReturnCodesParameterFile130;
        private TranslationItem communicationReturnCodesParameterFile131;
        private TranslationItem communicationReturnCodesParameterFile132;


#endregion



#region FHPPMonitor
        #region Groups
        /// <summary>
        /// Five groups numbered 1 to 5, one field each.
        /// </summary>
        private TranslationItem fHPPGroup1;
        private TranslationItem fHPPGroup2;
        private TranslationItem fHPPGroup3;
        private TranslationItem fHPPGroup4;
        private TranslationItem fHPPGroup5;
        #endregion
        #region Objects
        /// <summary>
        /// One hundred twenty-one object items. Their suffixes end either in xx or in two digits,
        /// and each suffix appears only once.
        /// </summary>
        private TranslationItem fHPPObject000A01;
        private TranslationItem fHPPObject000B01;
        private TranslationItem fHPPObject000C01;
        private TranslationItem fHPPObject007D01;
        private TranslationItem fHPPObject007Fxx;
        private TranslationItem fHPPObject00C8xx;
        private TranslationItem fHPPObject00C9xx;
        private TranslationItem fHPPObject00CAxx;
        private TranslationItem fHPPObject00CBxx;
        private TranslationItem fHPPObject00CCxx;
        private TranslationItem fHPPObject00DCxx;
        private TranslationItem fHPPObject00DDxx;
        private TranslationItem fHPPObject00EAxx;
        private TranslationItem fHPPObject00EExx;
        private TranslationItem fHPPObject00F2xx;
        private TranslationItem fHPPObject00F6xx;
        private TranslationItem fHPPObject016001;
        private TranslationItem fHPPObject0190xx;
        private TranslationItem fHPPObject0191xx;
        private TranslationItem fHPPObject0192xx;
        private TranslationItem fHPPObject0194xx;
        private TranslationItem fHPPObject0196xx;
        private TranslationItem fHPPObject0197xx;
        private TranslationItem fHPPObject00CD01;
        private TranslationItem fHPPObject0198xx;
        private TranslationItem fHPPObject0199xx;
        private TranslationItem fHPPObject019Axx;
        private TranslationItem fHPPObject01A0xx;
        private TranslationItem fHPPObject01A1xx;
        private TranslationItem fHPPObject01A2xx;
        private TranslationItem fHPPObject01A5xx;
        private TranslationItem fHPPObject01A7xx;
        private TranslationItem fHPPObject01A9xx;
        private TranslationItem fHPPObject01AAxx;
        private TranslationItem fHPPObject01ABxx;
        private TranslationItem fHPPObject01AExx;
        private TranslationItem fHPPObject01AFxx;
        private TranslationItem fHPPObject01B0xx;
        private TranslationItem fHPPObject01B1xx;
        private TranslationItem fHPPObject01B2xx;
        private TranslationItem fHPPObject01B3xx;
        private TranslationItem fHPPObject01B4xx;
        private TranslationItem fHPPObject01B5xx;
        private TranslationItem fHPPObject01B6xx;
        private TranslationItem fHPPObject01B7xx;
        private TranslationItem fHPPObject01B8xx;
        private TranslationItem fHPPObject00E601;
        private TranslationItem fHPPObject011801;
        private TranslationItem fHPPObject012Cxx;
        private TranslationItem fHPPObject012Dxx;
        private TranslationItem fHPPObject012F01;
        private TranslationItem fHPPObject013001;
        private TranslationItem fHPPObject0136xx;
        private TranslationItem fHPPObject015E01;
        private TranslationItem fHPPObject015F01;
        private TranslationItem fHPPObject01F401;
        private TranslationItem fHPPObject01F5xx;
        private TranslationItem fHPPObject01F601;
        private TranslationItem fHPPObject01F701;
        private TranslationItem fHPPObject01FE01;
        private TranslationItem fHPPObject020001;
        private TranslationItem fHPPObject020801;
        private TranslationItem fHPPObject021201;
        private TranslationItem fHPPObject021301;
        private TranslationItem fHPPObject021401;
        private TranslationItem fHPPObject021601;
        private TranslationItem fHPPObject021A01;
        private TranslationItem fHPPObject021B01;
        private TranslationItem fHPPObject021C01;
        private TranslationItem fHPPObject021D01;
        private TranslationItem fHPPObject021E01;
        private TranslationItem fHPPObject021F01;
        private TranslationItem fHPPObject022001;
        private TranslationItem fHPPObject022301;
        private TranslationItem fHPPObject022401;
        private TranslationItem fHPPObject022801;
        private TranslationItem fHPPObject023001;
        private TranslationItem fHPPObject023101;
        private TranslationItem fHPPObject023601;
        private TranslationItem fHPPObject024501;
        private TranslationItem fHPPObject024601;
        private TranslationItem fHPPObject024901;
        private TranslationItem fHPPObject024A01;
        private TranslationItem fHPPObject024B01;
        private TranslationItem fHPPObject024C01;
        private TranslationItem fHPPObject024D01;
        private TranslationItem fHPPObject024E01;
        private TranslationItem fHPPObject024F01;
        private TranslationItem fHPPObject025001;
        private TranslationItem fHPPObject025101;
        private TranslationItem fHPPObject025201;
        private TranslationItem fHPPObject025301;
        private TranslationItem fHPPObject025801;
        private TranslationItem fHPPObject025901;
        private TranslationItem fHPPObject03E801;
        private TranslationItem fHPPObject03E9xx;
        private TranslationItem fHPPObject03EAxx;
        private TranslationItem fHPPObject03EBxx;
        private TranslationItem fHPPObject03EDxx;
        private TranslationItem fHPPObject03FE01;
        private TranslationItem fHPPObject03FF01;
        private TranslationItem fHPPObject0400xx;
        private TranslationItem fHPPObject040301;
        private TranslationItem fHPPObject040501;
        private TranslationItem fHPPObject041001;
        private TranslationItem fHPPObject041101;
        private TranslationItem fHPPObject041201;
        private TranslationItem fHPPObject041301;
        private TranslationItem fHPPObject041501;
        private TranslationItem fHPPObject042301;
        private TranslationItem fHPPObject042A01;
        private TranslationItem fHPPObject042Cxx;
        private TranslationItem fHPPObject042F01;
        private TranslationItem fHPPObject043101;
        private TranslationItem fHPPObject043201;
        private TranslationItem fHPPObject03F201;
        private TranslationItem fHPPObject03F301;
        private TranslationItem fHPPObject03F4xx;
        private TranslationItem fHPPObject03F501;
        private TranslationItem fHPPObject03F701;
        private TranslationItem fHPPObject03F901;
        #endregion
        #endregion

#endregion // translation items

    }
}
