/*
 * Declares, inside a class derived from DrivesTranslationTable, a long list of private
 * TranslationItem fields whose names mark them as captions, messages, tool tips, button labels,
 * enum value names, unit names, device error texts, return-code texts and parameter texts. None of
 * the declarations has an initializer, attribute or logic, so each field holds the default value
 * of TranslationItem unless the class assigns it, and nothing here reads, orders or checks the
 * fields. #region blocks group the fields by the page, dialog, enum, unit set or table that their
 * names point to. Regions only fold source in an editor, and the names Units, Trace,
 * EditabilityUserControl and ConfigurationWizardDialog each label two separate regions with no
 * effect on the class. Because every field is private, only this class's own code can reach them;
 * DrivesTranslationTable and types derived from this class cannot.
 */
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    /// <summary>
    /// class which holds all available language strings
    /// </summary>
    public partial class CMMOSTTranslationTable : DrivesTranslationTable
    {
        #region TranslationItems

        #region Menu

        /// <summary>
        /// The Menu region holds only this one field. It is a separate field from unitEmpty in the
        /// Units region, so assigning one of them leaves the other as it was.
        /// </summary>
        private TranslationItem empty;

        #endregion

        #region Reusable From Translationtables

        /// <summary>
        /// The ten fields in this region have short names with no page, dialog or enum prefix,
        /// unlike almost every field below. Like all the others they are private, so any code of
        /// this class can use them but nothing outside it can.
        /// </summary>
        private TranslationItem pluginName;
        /// <summary>
        /// force and torque each come with separate spelling variants (forceLowerCase,
        /// torqueLowerCase, torquePlural). Each variant is its own field, so assigning force does
        /// not change forceLowerCase, and a change to one spelling has to be made in each field
        /// that needs it.
        /// </summary>
        private TranslationItem force;
        private TranslationItem torque;
        private TranslationItem forceLowerCase;
        private TranslationItem torqueLowerCase;
        private TranslationItem torquePlural;
        /// <summary>
        /// These two axis-type fields and unlimited have counterparts with longer names in the
        /// SyncDialog region (dialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedLinear,
        /// ...Rotation and ...DiffersAxisUnlimited). Those are independent fields, so a value set
        /// here is not seen through the sync-dialog names.
        /// </summary>
        private TranslationItem axisTypeCustomerSpecifiedLinear;
        private TranslationItem axisTypeCustomerSpecifiedRotation;
        private TranslationItem unlimited;
        /// <summary>
        /// pKOMPMin stands apart from the record-table fields
        /// parameterPageRecordTableSetMessagesPKOMPMinimum and ...SyncPKOMPMinimum; the three names
        /// refer to three independent fields.
        /// </summary>
        private TranslationItem pKOMPMin;

        #endregion

/*Forms-entries*/
/* ParameterPage */
        #region ParameterPageConfiguration

        private TranslationItem deviceTypeEmca;
        /// <summary>
        /// Three device-type fields make up this region: two named after a device type and
        /// deviceTypeUnknown as the third, for a type that matches neither name.
        /// </summary>
        private TranslationItem deviceTypeCmmo;
        private TranslationItem deviceTypeUnknown;
        #endregion

/* Controlspecific */
        #region PluginErrorProvider

        private TranslationItem errorProviderLimitedValue;
        /// <summary>
        /// Fourteen fields with the errorProvider prefix sit in this region, from
        /// errorProviderLimitedValue through errorProviderFollowingSetInvalid. Three more with the
        /// same prefix are in the later ErrorProvider region (errorProviderGreaterThanZero,
        /// errorProviderBetween, errorProviderCableLenght), so searching only this region misses
        /// them.
        /// </summary>
        private TranslationItem errorProviderValidIpAddress;
        private TranslationItem errorProviderValidHomingMethod;
        private TranslationItem errorProviderValidTraceConfiguration;
        private TranslationItem errorProviderValidLimitSwitches;
        private TranslationItem errorProviderValidRecordComment;
        /// <summary>
        /// errorProviderValidRecordComment and errorProviderInvalidCharactersRecordComment both
        /// name the record comment but are separate fields. dialogDeviceDataExportInvalidCharacters
        /// in the export dialog region is a third, independent field.
        /// </summary>
        private TranslationItem errorProviderInvalidCharactersRecordComment;
        private TranslationItem errorProviderValidPositionManualMove;
        private TranslationItem errorProviderValidVelocityManualMove;
        /// <summary>
        /// errorProviderProfiNetDeviceNameValidator and errorProviderSubnetmaskValidator keep the
        /// Validator suffix at the end, while their neighbours start with Valid. A prefix search
        /// for errorProviderValid therefore skips these two.
        /// </summary>
        private TranslationItem errorProviderProfiNetDeviceNameValidator;
        /// <summary>
        /// errorProviderSubnetmaskValidator here and
        /// ipConfigurationDialogErrorProviderInvalidSubnetMask in the IPConfigurationDialog region
        /// differ in spelling (Subnetmask vs SubnetMask) and are different fields; C# identifiers
        /// are case-sensitive, so neither name reaches the other.
        /// </summary>
        private TranslationItem errorProviderSubnetmaskValidator;
        private TranslationItem errorProviderValidAxisZeroPoint;
        private TranslationItem errorProviderValidErrorDefinition;
        private TranslationItem errorProviderFollowingSetInvalid;
        #endregion

        #region print

        /// <summary>
        /// The print region holds seven fields. The first,
        /// homingMethodNotSupportedByFirmwareVersion, does not carry the print prefix the other six
        /// share, so it is found by region and not by name.
        /// </summary>
        private TranslationItem homingMethodNotSupportedByFirmwareVersion;
        /// <summary>
        /// The six print fields come as three opposite pairs, Present/NotPresent, Active/Inactive
        /// and Yes/No, each with the positive member first.
        /// </summary>
        private TranslationItem printPresent;
        private TranslationItem printNotPresent;
        private TranslationItem printActive;
        private TranslationItem printInactive;
        private TranslationItem printYes;
        private TranslationItem printNo;

        #endregion

        #region ParameterPage

        /* ParameterPageConfiguration */
        private TranslationItem parameterPageConfiguration;
        /// <summary>
        /// The configuration page has five fields, led by the bare page name
        /// parameterPageConfiguration. Most page sections below also begin with a field named only
        /// after the page and continue with fields that extend that name; the network settings
        /// section is the exception and begins with a Title field.
        /// </summary>
        private TranslationItem parameterPageConfigurationGroupBoxController;
        private TranslationItem parameterPageConfigurationComboPanelControllerType;
        /// <summary>
        /// ResetAllDataWarningCaption and ResetAllDataWarning form a caption and text pair. The
        /// same pairing by a Caption or Title suffix recurs throughout the dialog regions, for
        /// example dialogIPConfigurationStoreAndResetQuestionCaption with
        /// dialogIPConfigurationStoreAndResetQuestion.
        /// </summary>
        private TranslationItem parameterPageConfigurationResetAllDataWarningCaption;
        private TranslationItem parameterPageConfigurationResetAllDataWarning;

        /* ParameterPageApplicationData */
        private TranslationItem parameterPageApplicationData;
        /// <summary>
        /// The application data page has seventeen fields: the page name, headings such as
        /// Environment, OperationModes, Settings, Load and Functions, a group of Use... switches,
        /// and WarningText as the last entry.
        /// </summary>
        private TranslationItem parameterPageApplicationDataEnvironment;
        private TranslationItem parameterPageApplicationDataOperationModes;
        private TranslationItem parameterPageApplicationDataControlProfile;
        private TranslationItem parameterPageApplicationDataControlInterface;
        private TranslationItem parameterPageApplicationDataSettings;
        private TranslationItem parameterPageApplicationDataLoad;
        /// <summary>
        /// InverseRotationPolarity, UseRecordSequence and UseAsymmetricRampGenerator each have a
        /// counterpart among the AskUserDialog ResetData fields
        /// (dialogAskUserDialogResetDataInverseRotationPolarity, ...RecordSequence,
        /// ...AsymmetricRampGenerator). They are independent fields, so one value does not serve
        /// both places.
        /// </summary>
        private TranslationItem parameterPageApplicationDataInverseRotationPolarity;
        private TranslationItem parameterPageApplicationDataFunctions;
        private TranslationItem parameterPageApplicationDataUseRecordSequence;
        private TranslationItem parameterPageApplicationDataUseAsymmetricRampGenerator;
        /// <summary>
        /// The four Use...Comparators fields cover position, velocity, force and time. The same
        /// four kinds recur in the direct-mode and record-table SetMessages fields, the record
        /// details dialog, the AskUserDialog ResetData fields, the digital output mapping enum, the
        /// set sequence conditions enum and the trace digital data enum, and each occurrence is its
        /// own field.
        /// </summary>
        private TranslationItem parameterPageApplicationDataComparators;
        private TranslationItem parameterPageApplicationDataUsePositionComparators;
        private TranslationItem parameterPageApplicationDataUseVelocityComparators;
        private TranslationItem parameterPageApplicationDataUseForceComparators;
        private TranslationItem parameterPageApplicationDataUseTimeComparators;
        private TranslationItem parameterPageApplicationDataWarningText;

        /* ParameterPageAxis */
        private TranslationItem parameterPageAxis;
        /// <summary>
        /// The axis page has twelve fields: the page name, a Limits heading with six Limits...
        /// fields, and an Options heading with three Options... fields.
        /// </summary>
        private TranslationItem parameterPageAxisLimits;
        private TranslationItem parameterPageAxisLimitsCommonRestrictions;
        private TranslationItem parameterPageAxisLimitsVelocity;
        private TranslationItem parameterPageAxisLimitsAcceleration;
        private TranslationItem parameterPageAxisLimitsStopDelays;
        private TranslationItem parameterPageAxisLimitsQuickStop;
        private TranslationItem parameterPageAxisLimitsWarning;
        private TranslationItem parameterPageAxisOptions;
        /// <summary>
        /// parameterPageAxisOptionsHomingSwitchType is a separate field from
        /// dialogDeviceDataSyncDialogDiffersHomingSwitchTypeDescription in the SyncDialog region,
        /// even though both names contain HomingSwitchType.
        /// </summary>
        private TranslationItem parameterPageAxisOptionsHomingSwitchType;
        /// <summary>
        /// The axis options inputs are numbered 1 and 2. The same two inputs reappear in
        /// dialogDeviceDataSyncDialogDiffersAxisOptionsInput1Description and ...Input2Description,
        /// and their possible values appear in the EnumAxisOptionsInputTypes and
        /// EnumAxisOptionsInputSelectedType regions.
        /// </summary>
        private TranslationItem parameterPageAxisOptionsInput1;
        private TranslationItem parameterPageAxisOptionsInput2;

        /* ParameterPageHoming */
        private TranslationItem parameterPageHoming;
        /// <summary>
        /// The homing page has thirty-eight fields, the largest page section before the fieldbus
        /// page. It runs from method and settings headings through velocities, options and tool
        /// tips to axis-switch position messages, and ends with a warning message.
        /// </summary>
        private TranslationItem parameterPageHomingMethod;
        private TranslationItem parameterPageHomingSettings;
        /// <summary>
        /// parameterPageHomingMethod and parameterPageHomingHomingMethod differ only by a repeated
        /// Homing in the name. They are two fields, so picking the wrong one compiles without
        /// complaint and points to a different item.
        /// </summary>
        private TranslationItem parameterPageHomingHomingMethod;
        private TranslationItem parameterPageHomingTarget;
        private TranslationItem parameterPageHomingDirection;
        /// <summary>
        /// MethodDescription and MethodDescriptionUnknown form a pair, the second for a method
        /// without its own description. onlinePageHomingMethodDescription in the online page region
        /// is a separate field.
        /// </summary>
        private TranslationItem parameterPageHomingMethodDescription;
        private TranslationItem parameterPageHomingMethodDescriptionUnknown;
        private TranslationItem parameterPageHomingParameters;
        /// <summary>
        /// Search, crawling and drive velocity are three separate homing fields. The jog page has
        /// its own parameterPageJogModeCrawlingVelocity, which is not one of these.
        /// </summary>
        private TranslationItem parameterPageHomingSearchVelocity;
        private TranslationItem parameterPageHomingCrawlingVelocity;
        private TranslationItem parameterPageHomingDriveVelocity;
        private TranslationItem parameterPageHomingMaxAcceleration;
        /// <summary>
        /// AxisZeroPoint occurs in several independent fields: here, in
        /// parameterPageMeasurementsAxisZeroPoint, in errorProviderValidAxisZeroPoint, in
        /// enumTeachTargetAxisZeroPoint and, as a go-to action, in
        /// parameterPageHomingGoToAxisZeroPoint.
        /// </summary>
        private TranslationItem parameterPageHomingAxisZeroPoint;
        private TranslationItem parameterPageHomingExtraParameters;
        private TranslationItem parameterPageHomingVelocityLimit;
        private TranslationItem parameterPageHomingForceLimit;
        /// <summary>
        /// MessageDelay is the last part of the name of fields in the homing, jog and controller
        /// messages sections; each one is a separate field.
        /// </summary>
        private TranslationItem parameterPageHomingMessageDelay;
        private TranslationItem parameterPageHomingOptions;
        private TranslationItem parameterPageHomingGoToAxisZeroPoint;
        private TranslationItem parameterPageHomingAutomaticHoming;
        private TranslationItem parameterPageHomingTimeoutMonitoring;
        private TranslationItem parameterPageHomingTimeout;
        /// <summary>
        /// StopHoming is paired with ToolTipStopHoming; the online page has the matching pair
        /// onlinePageHomingStartHoming and onlinePageHomingToolTipStartHoming.
        /// </summary>
        private TranslationItem parameterPageHomingStopHoming;
        private TranslationItem parameterPageHomingToolTipStopHoming;
        /// <summary>
        /// These two long names both belong to an axis-switch position group box, one for the box
        /// itself and one for an index pulse distance value panel inside it.
        /// </summary>
        private TranslationItem parameterPageHomingAxisSwitchPositionControlGroupBoxAxisSwitchPosition;
        private TranslationItem parameterPageHomingAxisSwitchPositionControlValuePanelIndexPulseDistance;
        /// <summary>
        /// Three switch kinds follow: axis switch, homing switch and limit switch.
        /// </summary>
        private TranslationItem parameterPageHomingAxisSwitch;
        private TranslationItem parameterPageHomingHomingSwitch;
        private TranslationItem parameterPageHomingLimitSwitch;
        /// <summary>
        /// The axis-switch messages come as three group box levels (Info, Warning, Error) and four
        /// message fields (NotReferenced, InvalidPosition, CriticalPosition, ValidPosition).
        /// </summary>
        private TranslationItem parameterPageHomingAxisSwitchGroupBoxMessageInfo;
        private TranslationItem parameterPageHomingAxisSwitchGroupBoxMessageWarning;
        private TranslationItem parameterPageHomingAxisSwitchGroupBoxMessageError;
        private TranslationItem parameterPageHomingAxisSwitchMessageNotReferenced;
        private TranslationItem parameterPageHomingAxisSwitchMessageInvalidPosition;
        private TranslationItem parameterPageHomingAxisSwitchMessageCriticalPosition;
        private TranslationItem parameterPageHomingAxisSwitchMessageValidPosition;
        private TranslationItem parameterPageHomingWarningMessage;

        /* ParameterPageMeasurements */
        private TranslationItem parameterPageMeasurements;
        /// <summary>
        /// The measurements page has thirteen fields covering working stroke, position range, zero
        /// points, software limits, usable stroke, feed constant and gears.
        /// </summary>
        private TranslationItem parameterPageMeasurementsWorkingStroke;
        private TranslationItem parameterPageMeasurementsPositionRange;
        private TranslationItem parameterPageMeasurementsAxisZeroPoint;
        /// <summary>
        /// The project zero point here is a separate field from enumTeachTargetProjectZeroPoint in
        /// the EnumTeachTarget region.
        /// </summary>
        private TranslationItem parameterPageMeasurementsProjectZeroPoint;
        /// <summary>
        /// The software limit fields come as Positive, Negative and a Disable switch. The teach
        /// target enum has its own enumTeachTargetSoftwareLimitPositive and ...Negative, which are
        /// not these fields.
        /// </summary>
        private TranslationItem parameterPageMeasurementsSWLimitPositive;
        private TranslationItem parameterPageMeasurementsSWLimitNegative;
        private TranslationItem parameterPageMeasurementsSWLimitsDisable;
        private TranslationItem parameterPageMeasurementsUsableStroke;
        /// <summary>
        /// FeedConstant and FeedConstantMeasured are two fields. The unit names for a feed constant
        /// are kept apart in unitFeedConstantMetric, ...Inch, ...Revolution and ...Degree, and in
        /// unitsFeedConstantMetric and ...Imperial.
        /// </summary>
        private TranslationItem parameterPageMeasurementsFeedConstant;
        private TranslationItem parameterPageMeasurementsFeedConstantMeasured;
        /// <summary>
        /// InternalGear and ExternalGear here have wizard counterparts such as
        /// wizardStepsZalleviaLinearAxisConfigurationInternalGear and
        /// wizardStepsAxisOptionsExternalGear; every one of them is an independent field.
        /// </summary>
        private TranslationItem parameterPageMeasurementsInternalGear;
        private TranslationItem parameterPageMeasurementsExternalGear;

        /* ParameterPageMotorData */
        private TranslationItem parameterPageMotorData;
        /// <summary>
        /// The motor data page has eighteen fields, split into a motor operation block and a brake
        /// control block of four fields.
        /// </summary>
        private TranslationItem parameterPageMotorDataMotorOperation;
        private TranslationItem parameterPageMotorDataMotorOperationOperationMode;
        /// <summary>
        /// ModeControlled and ModeOperated use the same suffixes as
        /// enumMotorOperationModesControlled and ...Operated, but the page fields and the enum
        /// fields are separate.
        /// </summary>
        private TranslationItem parameterPageMotorDataMotorOperationModeControlled;
        private TranslationItem parameterPageMotorDataMotorOperationModeOperated;
        private TranslationItem parameterPageMotorDataMotorOperationMotorCurrent;
        private TranslationItem parameterPageMotorDataMotorOperationRatedCurrent;
        private TranslationItem parameterPageMotorDataMotorOperationMaximumCurrent;
        /// <summary>
        /// HoldForce and NominalTorque sit side by side, in the same way the force and torque
        /// fields in the reusable region come as a pair.
        /// </summary>
        private TranslationItem parameterPageMotorDataMotorOperationHoldForce;
        private TranslationItem parameterPageMotorDataMotorOperationNominalTorque;
        private TranslationItem parameterPageMotorDataMotorOperationMessages;
        private TranslationItem parameterPageMotorDataMotorOperationUnderVoltage;
        /// <summary>
        /// parameterPageMotorDataMaximumCurrentExceeded lacks the MotorOperation part that its
        /// neighbours carry, so a prefix search for parameterPageMotorDataMotorOperation does not
        /// find it.
        /// </summary>
        private TranslationItem parameterPageMotorDataMaximumCurrentExceeded;
        private TranslationItem parameterPageMotorDataMotorOperationWarning;
        /// <summary>
        /// The brake control block is a heading, a timing heading and the lock and unlock delays.
        /// </summary>
        private TranslationItem parameterPageMotorDataBrakeControl;
        private TranslationItem parameterPageMotorDataBrakeControlBrakeTiming;
        private TranslationItem parameterPageMotorDataBrakeControlLockDelay;
        private TranslationItem parameterPageMotorDataBrakeControlUnlockDelay;

        /* ParameterPageController */
        private TranslationItem parameterPageController;
        /// <summary>
        /// The controller page has fourteen fields. The last two use the enum prefix
        /// (enumControllerEnableLogicByFieldbus, enumControllerEnableLogicByDIN6AndFieldbus) but
        /// are declared here, not in the Enum region.
        /// </summary>
        private TranslationItem parameterPageControllerSelectedController;
        private TranslationItem parameterPageControllerControllerInfo;
        /// <summary>
        /// Hardware version, firmware version and serial number are three fields;
        /// parameterPageControllerUnknown follows them as a separate field.
        /// </summary>
        private TranslationItem parameterPageControllerHardwareVersion;
        private TranslationItem parameterPageControllerFirmwareVersion;
        private TranslationItem parameterPageControllerSerialNumber;
        private TranslationItem parameterPageControllerUnknown;
        private TranslationItem parameterPageControllerOfflineInfo;
        /// <summary>
        /// parameterPageControllerWarningTimeoutMonitoring, parameterPageHomingTimeoutMonitoring
        /// and parameterPageNetworkSettingsTimeoutMonitoring are three separate fields despite
        /// sharing TimeoutMonitoring.
        /// </summary>
        private TranslationItem parameterPageControllerWarningTimeoutMonitoring;
        private TranslationItem parameterPageControllerWarningValidator;
        /// <summary>
        /// The enable logic block is a title, an enabled-by label and the two enum value fields
        /// that follow.
        /// </summary>
        private TranslationItem parameterPageControllerEnableLogicTitle;
        private TranslationItem parameterPageControllerEnableLogicEnabledBy;
        private TranslationItem enumControllerEnableLogicByFieldbus;
        private TranslationItem enumControllerEnableLogicByDIN6AndFieldbus;

        /* ParameterPageNetworkSettings */
        private TranslationItem parameterPageNetworkSettingsTitle;
        /// <summary>
        /// The network settings section has fourteen fields and, unlike the other page sections,
        /// begins with a Title field instead of the bare page name.
        /// </summary>
        private TranslationItem parameterPageNetworkSettingsButtonSetNetworkSettings;
        private TranslationItem parameterPageNetworkSettingsCurrentSettings;
        private TranslationItem parameterPageNetworkSettingsCurrentMode;
        private TranslationItem parameterPageNetworkSettingsCurrentIp;
        /// <summary>
        /// DhcpServer, DhcpClient and ConstantIp form one set of three modes. The IP configuration
        /// and IP status dialogs each declare their own set (DHCP, AutomaticIp, ManualIp), so there
        /// are three separate sets in all.
        /// </summary>
        private TranslationItem parameterPageNetworkSettingsDhcpServer;
        private TranslationItem parameterPageNetworkSettingsDhcpClient;
        private TranslationItem parameterPageNetworkSettingsConstantIp;
        private TranslationItem parameterPageNetworkSettingsControlViaEthernet;
        /// <summary>
        /// Port and PortWarning belong to this page; parameterPageFieldbusModbusPort on the
        /// fieldbus page is a separate field.
        /// </summary>
        private TranslationItem parameterPageNetworkSettingsPort;
        private TranslationItem parameterPageNetworkSettingsTimeoutMonitoring;
        private TranslationItem parameterPageNetworkSettingsTimeout;
        /// <summary>
        /// Timeout and TimeoutActive are two fields next to the TimeoutMonitoring heading.
        /// </summary>
        private TranslationItem parameterPageNetworkSettingsTimeoutActive;
        private TranslationItem parameterPageNetworkSettingsPortWarning;

        /* ParameterPageDigitalIO */
        private TranslationItem parameterPageDigitalIO;
        /// <summary>
        /// The digital I/O page has fifteen fields covering control method, inputs and outputs,
        /// limit switches, homing switch, automatic save after teach and flying measure.
        /// </summary>
        private TranslationItem parameterPageDigitalIOSelectedControlMethod;
        private TranslationItem parameterPageDigitalIODigitalInputs;
        private TranslationItem parameterPageDigitalIODigitalOutputs;
        private TranslationItem parameterPageDigitalIONumber;
        private TranslationItem parameterPageDigitalIOFunction;
        private TranslationItem parameterPageDigitalIOLimitSwitches;
        /// <summary>
        /// The two limit switch fields here are spelled LimitSwitche...; names are used exactly as
        /// written, so any reference must keep that spelling.
        /// </summary>
        private TranslationItem parameterPageDigitalIOLimitSwitchePositive;
        private TranslationItem parameterPageDigitalIOLimitSwitcheNegative;
        private TranslationItem parameterPageDigitalIOHoming;
        private TranslationItem parameterPageDigitalIOHomingSwitch;
        private TranslationItem parameterPageDigitalIOAutomaticSaveAfterTeach;
        private TranslationItem parameterPageDigitalIOAutomaticSaveActivate;
        /// <summary>
        /// FlyingMeasure and FlyingMeasureMode go with the three values in the
        /// EnumFlyingMeasureModes region: Deactivated, AfterReadOut and Immediately.
        /// </summary>
        private TranslationItem parameterPageDigitalIOFlyingMeasure;
        private TranslationItem parameterPageDigitalIOFlyingMeasureMode;

        /* ParameterPageFieldbus */
        private TranslationItem parameterPageFieldbus;
        /// <summary>
        /// The fieldbus page has thirty-three fields, the largest page section. It covers the
        /// control interface, operation parameters, factor group, Modbus settings, PROFINET
        /// settings and the factor group exponents.
        /// </summary>
        private TranslationItem parameterPageFieldbusControlInterface;
        private TranslationItem parameterPageFieldbusOperationParameters;
        private TranslationItem parameterPageFieldbusOperationParametersParameter;
        private TranslationItem parameterPageFieldbusOperationParametersCurrentSettings;
        private TranslationItem parameterPageFieldbusOperationParametersType;
        /// <summary>
        /// CanID, Baudrate, Profile and Address are operation parameter fields. The allowed values
        /// are kept separately in the EnumCanOpenBaudrates and EnumCanOpenProfiles regions.
        /// </summary>
        private TranslationItem parameterPageFieldbusOperationParametersCanID;
        private TranslationItem parameterPageFieldbusOperationParametersBaudrate;
        private TranslationItem parameterPageFieldbusOperationParametersProfile;
        private TranslationItem parameterPageFieldbusOperationParametersAddress;
        private TranslationItem parameterPageFieldbusFactorGroup;
        /// <summary>
        /// parameterPageFieldbusFHPPPlusEditor is spelled FHPP in capitals, while
        /// onlinePageFhppPlus and the EnumFhppProfiles fields use Fhpp. C# names are
        /// case-sensitive, so the two spellings never refer to the same field.
        /// </summary>
        private TranslationItem parameterPageFieldbusFHPPPlusEditor;
        private TranslationItem parameterPageFieldbusModbusPort;
        private TranslationItem parameterPageFieldbusModbusTimeout;
        /// <summary>
        /// The PROFINET block has ten fields: heading, control interface, parameter and current
        /// settings headings, device name, IP address, subnet mask, gateway and three MAC address
        /// fields.
        /// </summary>
        private TranslationItem parameterPageFieldbusProfiNet;
        private TranslationItem parameterPageFieldbusProfiNetCtrlInterface;
        private TranslationItem parameterPageFieldbusProfiNetParameter;
        private TranslationItem parameterPageFieldbusProfiNetCurrentSettings;
        private TranslationItem parameterPageFieldbusProfiNetFieldbusDeviceName;
        private TranslationItem parameterPageFieldbusProfiNetIpAddress;
        private TranslationItem parameterPageFieldbusProfiNetSubnetmask;
        private TranslationItem parameterPageFieldbusProfiNetGateway;
        /// <summary>
        /// The MAC address fields are numbered 0, 1 and 2, starting from zero. The trace channels
        /// and axis options inputs elsewhere start from 1.
        /// </summary>
        private TranslationItem parameterPageFieldbusProfiNetMacAddress0;
        private TranslationItem parameterPageFieldbusProfiNetMacAddress1;
        private TranslationItem parameterPageFieldbusProfiNetMacAddress2;
        /// <summary>
        /// The four exponent fields cover position, velocity, acceleration and smoothing. The same
        /// four quantities appear in the unit*FactorGroup* fields, each in four variants (Metric,
        /// Inch, Revolution, Degree), which gives 4 × 4 = 16 separate unit fields.
        /// </summary>
        private TranslationItem parameterPageFieldbusFactorGroupCurrentExponents;
        private TranslationItem parameterPageFieldbusFactorGroupExponentPosition;
        private TranslationItem parameterPageFieldbusFactorGroupExponentVelocity;
        private TranslationItem parameterPageFieldbusFactorGroupExponentAcceleration;
        private TranslationItem parameterPageFieldbusFactorGroupExponentSmoothing;
        /// <summary>
        /// InterfaceUnit, Normed and Project close the factor group block as three separate fields.
        /// </summary>
        private TranslationItem parameterPageFieldbusFactorGroupInterfaceUnit;
        private TranslationItem parameterPageFieldbusFactorGroupNormed;
        private TranslationItem parameterPageFieldbusFactorGroupProject;

        /* ParameterPageDefaultSettings */
        private TranslationItem parameterPageDefaultSettings;
        /// <summary>
        /// The default settings page has sixteen fields and declares both the bare page name and a
        /// Title field, then Reset, Hint, basic data headings and the value fields.
        /// </summary>
        private TranslationItem parameterPageDefaultSettingsTitle;
        private TranslationItem parameterPageDefaultSettingsReset;
        private TranslationItem parameterPageDefaultSettingsHint;
        private TranslationItem parameterPageDefaultSettingsBasicData;
        private TranslationItem parameterPageDefaultSettingsBasicDataLimits;
        private TranslationItem parameterPageDefaultSettingsVelocity;
        private TranslationItem parameterPageDefaultSettingsAcceleration;
        private TranslationItem parameterPageDefaultSettingsDeceleration;
        /// <summary>
        /// TorqueFeedForward appears here and in the direct-mode, record-table (plain and Sync) and
        /// record-details fields, with unitTorqueFeedForward for its unit; each is an independent
        /// field.
        /// </summary>
        private TranslationItem parameterPageDefaultSettingsTorqueFeedForward;
        /// <summary>
        /// The smoothing fields come as separate Acceleration and Deceleration entries here. The
        /// record table and record details dialog add a combined SmoothingAccelerationDeceleration
        /// field as well.
        /// </summary>
        private TranslationItem parameterPageDefaultSettingsSmoothingAcceleration;
        private TranslationItem parameterPageDefaultSettingsSmoothingDeceleration;
        private TranslationItem parameterPageDefaultSettingsMaximumForce;
        private TranslationItem parameterPageDefaultSettingsMaximumDistance;
        /// <summary>
        /// MaximumOffsetPosition and MaximumOffsetVelocity are separate here, while the direct mode
        /// and record table each have a single MaximumOffset field.
        /// </summary>
        private TranslationItem parameterPageDefaultSettingsMaximumOffsetPosition;
        private TranslationItem parameterPageDefaultSettingsMaximumOffsetVelocity;

        /* ParameterPageJogMode */
        private TranslationItem parameterPageJogMode;
        /// <summary>
        /// The jog page has nine fields: crawling settings, then parameters for maximum velocity,
        /// acceleration, maximum following error and message delay.
        /// </summary>
        private TranslationItem parameterPageJogModeCrawling;
        private TranslationItem parameterPageJogModeCrawlingVelocity;
        private TranslationItem parameterPageJogModeSlowMovingTime;
        private TranslationItem parameterPageJogModeParameters;
        private TranslationItem parameterPageJogModeMaximumVelocity;
        private TranslationItem parameterPageJogModeAcceleration;
        private TranslationItem parameterPageJogModeMaxFollowingError;
        private TranslationItem parameterPageJogModeMessageDelay;

        /* ParameterPageDirectMode */
        private TranslationItem parameterPageDirectMode;
        /// <summary>
        /// The direct mode page has thirty-five fields: twenty-six in the main block after the page
        /// name and nine in the SetMessages block that follows the blank line.
        /// </summary>
        private TranslationItem parameterPageDirectModeParameter;
        private TranslationItem parameterPageDirectModeComparator;
        /// <summary>
        /// Positioning, velocity and force mode are three separate fields. The record type enum
        /// fields use the same three groups in their Pos..., Velocity... and Force... names.
        /// </summary>
        private TranslationItem parameterPageDirectModePositioningMode;
        private TranslationItem parameterPageDirectModeVelocityMode;
        private TranslationItem parameterPageDirectModeForceMode;
        private TranslationItem parameterPageDirectModeGeneral;
        /// <summary>
        /// OptionCodes heads four option fields (QuickStop, Shutdown, DisableOperation,
        /// HaltBehaviour). Their values are in the EnumRecordOptionCodes region: five quick stop
        /// values and two each for shutdown, disable operation and halt behaviour, 5 + 2 + 2 + 2 =
        /// 11 fields.
        /// </summary>
        private TranslationItem parameterPageDirectModeOptionCodes;
        private TranslationItem parameterPageDirectModeVelocity;
        private TranslationItem parameterPageDirectModeMaxVelocity;
        /// <summary>
        /// EndVelocity is the name used here and in the record details dialog, while the record
        /// table SetSequence block uses FinalVelocity. The names differ, so a search for one does
        /// not find the other.
        /// </summary>
        private TranslationItem parameterPageDirectModeEndVelocity;
        private TranslationItem parameterPageDirectModeAcceleration;
        private TranslationItem parameterPageDirectModeDeceleration;
        /// <summary>
        /// BasisAcceleration exists only in the direct mode block; the record table and default
        /// settings have no field with that name.
        /// </summary>
        private TranslationItem parameterPageDirectModeBasisAcceleration;
        private TranslationItem parameterPageDirectModeSmoothingAcceleration;
        private TranslationItem parameterPageDirectModeSmoothingDeceleration;
        private TranslationItem parameterPageDirectModeMaximumOffset;
        private TranslationItem parameterPageDirectModeMaximumForce;
        private TranslationItem parameterPageDirectModeMaximumDistance;
        private TranslationItem parameterPageDirectModeTorqueFeedForward;
        /// <summary>
        /// StartDelay and StartCondition are direct mode fields; the record table has its own
        /// StartCondition and SyncStartCondition in its BasicData block and StartDelay in its
        /// SetSequence block.
        /// </summary>
        private TranslationItem parameterPageDirectModeStartDelay;
        private TranslationItem parameterPageDirectModeStartCondition;
        private TranslationItem parameterPageDirectModeQuickStop;
        private TranslationItem parameterPageDirectModeShutdown;
        private TranslationItem parameterPageDirectModeDisableOperation;
        private TranslationItem parameterPageDirectModeHaltBehaviour;

        /// <summary>
        /// The direct mode SetMessages block has a heading, a comparators heading, three bound
        /// fields (Minimum, Maximum, WindowTime) and four comparator kinds, 1 + 1 + 3 + 4 = 9
        /// fields.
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

        /* ParameterPageRecordTable */
        private TranslationItem parameterPageRecordTable;
        /// <summary>
        /// The record table section has five common fields (page name, Type, HeaderNumber, Target,
        /// Comment), followed by BasicData, SetMessages and SetSequence blocks of 19, 30 and 6
        /// fields.
        /// </summary>
        private TranslationItem parameterPageRecordTableType;
        private TranslationItem parameterPageRecordTableHeaderNumber;
        private TranslationItem parameterPageRecordTableTarget;
        private TranslationItem parameterPageRecordTableComment;
        // BasicData
        private TranslationItem parameterPageRecordTableBasicData;
        private TranslationItem parameterPageRecordTableBasicDataStartCondition;
        /// <summary>
        /// Several BasicData values come twice, once plain and once with a Sync prefix
        /// (StartCondition, TorqueFeedForward, SmoothingAcceleration, SmoothingDeceleration). The
        /// Sync field is always separate from its plain counterpart.
        /// </summary>
        private TranslationItem parameterPageRecordTableBasicDataSyncStartCondition;
        private TranslationItem parameterPageRecordTableBasicDataVelocity;
        private TranslationItem parameterPageRecordTableBasicDataAcceleration;
        private TranslationItem parameterPageRecordTableBasicDataDeceleration;
        /// <summary>
        /// Acceleration, Deceleration and the combined AccelerationDeceleration are three fields;
        /// the smoothing values follow the same three-way split.
        /// </summary>
        private TranslationItem parameterPageRecordTableBasicDataAccelerationDeceleration;
        private TranslationItem parameterPageRecordTableBasicDataExtraLoad;
        private TranslationItem parameterPageRecordTableBasicDataTorqueFeedForward;
        private TranslationItem parameterPageRecordTableBasicDataSyncTorqueFeedForward;
        private TranslationItem parameterPageRecordTableBasicDataLimits;
        private TranslationItem parameterPageRecordTableBasicDataSmoothingAcceleration;
        private TranslationItem parameterPageRecordTableBasicDataSmoothingDeceleration;
        private TranslationItem parameterPageRecordTableBasicDataSmoothingAccelerationDeceleration;
        private TranslationItem parameterPageRecordTableBasicDataSyncSmoothingAcceleration;
        private TranslationItem parameterPageRecordTableBasicDataSyncSmoothingDeceleration;
        private TranslationItem parameterPageRecordTableBasicDataMaximumForce;
        private TranslationItem parameterPageRecordTableBasicDataMaximumDistance;
        private TranslationItem parameterPageRecordTableBasicDataMaximumOffset;
        // SetMessages
        private TranslationItem parameterPageRecordTableSetMessages;
        /// <summary>
        /// The SetMessages block has generic Minimum, Maximum and WindowTime and four comparator
        /// names. Then PKOMP, VKOMP and FKOMP each have Minimum, Maximum and WindowTime, while
        /// TKOMP has only Minimum and Maximum, so 3 + 3 + 3 + 2 = 11 fields. The Sync set repeats
        /// that pattern, and with the heading the block has 30 fields.
        /// </summary>
        private TranslationItem parameterPageRecordTableSetMessagesMinimum;
        private TranslationItem parameterPageRecordTableSetMessagesMaximum;
        private TranslationItem parameterPageRecordTableSetMessagesWindowTime;
        private TranslationItem parameterPageRecordTableSetMessagesPositionComparator;
        private TranslationItem parameterPageRecordTableSetMessagesVelocityComparator;
        private TranslationItem parameterPageRecordTableSetMessagesTimeComparator;
        private TranslationItem parameterPageRecordTableSetMessagesForceComparator;
        /// <summary>
        /// These per-kind fields are independent of pKOMPMin in the reusable region, even though
        /// the names overlap.
        /// </summary>
        private TranslationItem parameterPageRecordTableSetMessagesPKOMPMinimum;
        private TranslationItem parameterPageRecordTableSetMessagesPKOMPMaximum;
        private TranslationItem parameterPageRecordTableSetMessagesPKOMPWindowTime;
        private TranslationItem parameterPageRecordTableSetMessagesVKOMPMinimum;
        private TranslationItem parameterPageRecordTableSetMessagesVKOMPMaximum;
        private TranslationItem parameterPageRecordTableSetMessagesVKOMPWindowTime;
        private TranslationItem parameterPageRecordTableSetMessagesFKOMPMinimum;
        private TranslationItem parameterPageRecordTableSetMessagesFKOMPMaximum;
        private TranslationItem parameterPageRecordTableSetMessagesFKOMPWindowTime;
        /// <summary>
        /// TKOMP has no WindowTime field in either the plain or the Sync set, so code that loops
        /// over all four kinds for a window time finds only three.
        /// </summary>
        private TranslationItem parameterPageRecordTableSetMessagesTKOMPMinimum;
        private TranslationItem parameterPageRecordTableSetMessagesTKOMPMaximum;
        /// <summary>
        /// The Sync set below mirrors the plain set name by name, with Sync inserted after
        /// SetMessages; each Sync field is its own field.
        /// </summary>
        private TranslationItem parameterPageRecordTableSetMessagesSyncPKOMPMinimum;
        private TranslationItem parameterPageRecordTableSetMessagesSyncPKOMPMaximum;
        private TranslationItem parameterPageRecordTableSetMessagesSyncPKOMPWindowTime;
        private TranslationItem parameterPageRecordTableSetMessagesSyncVKOMPMinimum;
        private TranslationItem parameterPageRecordTableSetMessagesSyncVKOMPMaximum;
        private TranslationItem parameterPageRecordTableSetMessagesSyncVKOMPWindowTime;
        private TranslationItem parameterPageRecordTableSetMessagesSyncFKOMPMinimum;
        private TranslationItem parameterPageRecordTableSetMessagesSyncFKOMPMaximum;
        private TranslationItem parameterPageRecordTableSetMessagesSyncFKOMPWindowTime;
        private TranslationItem parameterPageRecordTableSetMessagesSyncTKOMPMinimum;
        private TranslationItem parameterPageRecordTableSetMessagesSyncTKOMPMaximum;
        // SetSequence
        private TranslationItem parameterPageRecordTableSetSequence;
        /// <summary>
        /// The SetSequence block has Condition, StartDelay, MCVisible, FinalVelocity and
        /// FollowingSet. The values for Condition are in the EnumSetSequenceConditions region.
        /// </summary>
        private TranslationItem parameterPageRecordTableSetSequenceCondition;
        private TranslationItem parameterPageRecordTableSetSequenceStartDelay;
        private TranslationItem parameterPageRecordTableSetSequenceMCVisible;
        private TranslationItem parameterPageRecordTableSetSequenceFinalVelocity;
        /// <summary>
        /// FollowingSet goes with errorProviderFollowingSetInvalid in the error provider region,
        /// but they are two independent fields.
        /// </summary>
        private TranslationItem parameterPageRecordTableSetSequenceFollowingSet;

        /* ParameterPageControllerMessages */
        private TranslationItem parameterPageControllerMessages;
        /// <summary>
        /// The controller messages page has seventeen fields: message delay, offset, velocity-zero
        /// and motion-complete messages, each with a delay where named, then the message window,
        /// axis-in-motion and velocity entries.
        /// </summary>
        private TranslationItem parameterPageControllerMessagesMessageDelay;
        private TranslationItem parameterPageControllerMessagesMessageOffset;
        /// <summary>
        /// Names such as MessageOffsetMessageDelay repeat Message on purpose in this section: the
        /// first part names the message and the trailing MessageDelay names its delay field.
        /// </summary>
        private TranslationItem parameterPageControllerMessagesMessageOffsetMessageDelay;
        private TranslationItem parameterPageControllerMessagesMessageVelocityZero;
        private TranslationItem parameterPageControllerMessagesMessageVelocityZeroMessageDelay;
        private TranslationItem parameterPageControllerMessagesMessageWindow;
        private TranslationItem parameterPageControllerMessagesMessageMotionComplete;
        private TranslationItem parameterPageControllerMessagesMessageMotionCompleteMessageDelay;
        /// <summary>
        /// The message window covers position, velocity and force, each as a value field followed
        /// by a Delta field, six fields in all.
        /// </summary>
        private TranslationItem parameterPageControllerMessagesMessageWindowPosition;
        private TranslationItem parameterPageControllerMessagesMessageWindowPositionDelta;
        private TranslationItem parameterPageControllerMessagesMessageWindowVelocity;
        private TranslationItem parameterPageControllerMessagesMessageWindowVelocityDelta;
        private TranslationItem parameterPageControllerMessagesMessageWindowForce;
        private TranslationItem parameterPageControllerMessagesMessageWindowForceDelta;
        private TranslationItem parameterPageControllerMessagesMessageAxisInMotion;
        private TranslationItem parameterPageControllerMessagesMessageVelocity;

        /* ParameterPageClosedLoop */
        private TranslationItem parameterPageClosedLoop;
        /// <summary>
        /// The closed loop page has twenty-seven fields: gain and time constant, three control
        /// loops, application data, the calculation controls and five simulation message pairs.
        /// </summary>
        private TranslationItem parameterPageClosedLoopGain;
        private TranslationItem parameterPageClosedLoopTimeConstant;
        /// <summary>
        /// Current, velocity and position control also appear under onlinePageOptimize... with
        /// their own gain, time constant, filter and correction velocity fields; none of those are
        /// these fields.
        /// </summary>
        private TranslationItem parameterPageClosedLoopCurrentControl;
        private TranslationItem parameterPageClosedLoopVelocityControl;
        private TranslationItem parameterPageClosedLoopActualVelocityFilter;
        private TranslationItem parameterPageClosedLoopPositionControl;
        private TranslationItem parameterPageClosedLoopApplicationData;
        private TranslationItem parameterPageClosedLoopCorrectionVelocity;
        private TranslationItem parameterPageClosedLoopInertiaRatio;
        private TranslationItem parameterPageClosedLoopClosedLoopCalculation;
        /// <summary>
        /// Soft, Medium and Hard are three separate settings used by the closed loop calculation.
        /// </summary>
        private TranslationItem parameterPageClosedLoopSoft;
        private TranslationItem parameterPageClosedLoopMedium;
        private TranslationItem parameterPageClosedLoopHard;
        /// <summary>
        /// Calculate has a matching ToolTipCalculate further down.
        /// </summary>
        private TranslationItem parameterPageClosedLoopCalculate;
        private TranslationItem parameterPageClosedLoopWarning;
        private TranslationItem parameterPageClosedLoopToolTipCalculate;
        /// <summary>
        /// Five simulation pairs follow, each with the Title field first and its text second:
        /// Error, Invalid, InvalidValues, NotPossible and MissingClutchMessage.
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

        /* ParameterPageErrorManagement */
        private TranslationItem parameterPageErrorManagement;
        /// <summary>
        /// The error management page has sixteen fields: Sorting and DefaultValues, nine table
        /// header fields and two pairs of cell values.
        /// </summary>
        private TranslationItem parameterPageErrorManagementSorting;
        private TranslationItem parameterPageErrorManagementDefaultValues;
        /// <summary>
        /// The table header fields are Number, ErrorText, Error, Warning, Ignore, a combined
        /// ErrorWarningIgnore, ReactionOnError, OutputStageOn and DiagnosisSave. The enum fields
        /// enumErrorTypesError, ...Warning and ...Ignore are separate from these headers.
        /// </summary>
        private TranslationItem parameterPageErrorManagementTableHeaderNumber;
        private TranslationItem parameterPageErrorManagementTableHeaderErrorText;
        private TranslationItem parameterPageErrorManagementTableHeaderError;
        private TranslationItem parameterPageErrorManagementTableHeaderWarning;
        private TranslationItem parameterPageErrorManagementTableHeaderIgnore;
        private TranslationItem parameterPageErrorManagementTableHeaderErrorWarningIgnore;
        private TranslationItem parameterPageErrorManagementTableHeaderReactionOnError;
        private TranslationItem parameterPageErrorManagementTableHeaderOutputStageOn;
        private TranslationItem parameterPageErrorManagementTableHeaderDiagnosisSave;
        /// <summary>
        /// OutputStageOff/On and DiagnosisSaveActive/Inactive are cell value pairs.
        /// TableHeaderOutputStageOn above is a different field from OutputStageOn here.
        /// </summary>
        private TranslationItem parameterPageErrorManagementOutputStageOff;
        private TranslationItem parameterPageErrorManagementOutputStageOn;
        private TranslationItem parameterPageErrorManagementDiagnosisSaveActive;
        private TranslationItem parameterPageErrorManagementDiagnosisSaveInactive;

        /* ParameterPageTrace */
        private TranslationItem parameterPageTrace;
        /// <summary>
        /// The trace configuration page has twenty fields: type and data, four channels,
        /// resolution, duration and delay settings, trigger threshold, edge and mode, and three
        /// display modes.
        /// </summary>
        private TranslationItem parameterPageTraceConfiguration;
        private TranslationItem parameterPageTraceConfigurationType;
        private TranslationItem parameterPageTraceConfigurationData;
        /// <summary>
        /// The trace channels are numbered 1 to 4, four fields in all.
        /// </summary>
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
        /// <summary>
        /// TriggerEdge and TriggerMode here are headings; their values are in the
        /// EnumTraceTriggerEdge region (Trailing, Rising, Both) and the EnumTraceTriggerMode region
        /// (Cyclic, Single).
        /// </summary>
        private TranslationItem parameterPageTraceConfigurationTriggerEdge;
        private TranslationItem parameterPageTraceConfigurationTriggerMode;
        /// <summary>
        /// This section has three display mode variants (NewPage, SameViewReplace,
        /// SameViewOverlay). The EnumTraceDisplayMode region has only NewPage and CurrentPage, so
        /// the two sets do not map one to one.
        /// </summary>
        private TranslationItem parameterPageTraceConfigurationDisplayMode;
        private TranslationItem parameterPageTraceConfigurationDisplayModeNewPage;
        private TranslationItem parameterPageTraceConfigurationDisplayModeSameViewReplace;
        private TranslationItem parameterPageTraceConfigurationDisplayModeSameViewOverlay;
        #endregion

        #region OnlinePage

        /// <summary>
        /// The online page begins with five LED fields: operation enabled, stop, STO, ready and
        /// motion complete.
        /// </summary>
        private TranslationItem onlinePageOperationEnabledLED;
        private TranslationItem onlinePageStopLED;
        private TranslationItem onlinePageStoLED;
        private TranslationItem onlinePageReadyLED;
        private TranslationItem onlinePageMotionCompleteLED;
        /// <summary>
        /// RecordTypeItem and ControlMethodItem are two single items placed before the operate
        /// block.
        /// </summary>
        private TranslationItem onlinePageRecordTypeItem;
        private TranslationItem onlinePageControlMethodItem;
        private TranslationItem onlinePageOperate;
        /// <summary>
        /// The dynamic data block lists record numbers (plus a RecordNumberTemp field) and
        /// target/actual values for position, velocity, acceleration and force. The acceleration
        /// pair declares Actual before Target, while the other pairs declare Target first.
        /// </summary>
        private TranslationItem onlinePageOperateDynamicData;
        private TranslationItem onlinePageOperateDynamicDataRecordNumber;
        private TranslationItem onlinePageOperateDynamicDataRecordNumberTemp;
        private TranslationItem onlinePageOperateDynamicDataTargetPosition;
        private TranslationItem onlinePageOperateDynamicDataActualPosition;
        private TranslationItem onlinePageOperateDynamicDataTargetVelocity;
        private TranslationItem onlinePageOperateDynamicDataActualVelocity;
        private TranslationItem onlinePageOperateDynamicDataActualAcceleration;
        private TranslationItem onlinePageOperateDynamicDataTargetAcceleration;
        private TranslationItem onlinePageOperateDynamicDataTargetForce;
        private TranslationItem onlinePageOperateDynamicDataActualForce;
        /// <summary>
        /// After the pairs come single readings: contouring error, motor current, power stage
        /// temperature, intermediate circuit and logic voltages and I2T level.
        /// </summary>
        private TranslationItem onlinePageOperateDynamicDataContouringError;
        private TranslationItem onlinePageOperateDynamicDataMotorCurrent;
        private TranslationItem onlinePageOperateDynamicDataPowerStageTemperature;
        private TranslationItem onlinePageOperateDynamicDataIntermediateCircuitVoltage;
        private TranslationItem onlinePageOperateDynamicDataLogicVoltage;
        private TranslationItem onlinePageOperateDynamicDataI2TLevel;
        /// <summary>
        /// AdditionalStates heads four state fields: homing valid, the two limit switches and the
        /// homing switch.
        /// </summary>
        private TranslationItem onlinePageOperateAdditionalStates;
        private TranslationItem onlinePageOperateAdditionalStatesHomingValid;
        private TranslationItem onlinePageOperateAdditionalStatesLimitSwitchPositive;
        private TranslationItem onlinePageOperateAdditionalStatesLimitSwitchNegative;
        private TranslationItem onlinePageOperateAdditionalStatesHomingSwitch;

        /// <summary>
        /// The online homing block has eight fields: heading, method description, start button, its
        /// tool tip, three actual values and the manual move entry.
        /// </summary>
        private TranslationItem onlinePageHoming;
        private TranslationItem onlinePageHomingMethodDescription;
        private TranslationItem onlinePageHomingStartHoming;
        private TranslationItem onlinePageHomingToolTipStartHoming;
        private TranslationItem onlinePageHomingDynamicDataActualPosition;
        private TranslationItem onlinePageHomingDynamicDataActualVelocity;
        private TranslationItem onlinePageHomingDynamicDataActualForce;
        private TranslationItem onlinePageManualMove;

        /// <summary>
        /// onlinePageFhppMonitor and onlinePageFhppPlus use the Fhpp spelling, which is not the
        /// same name as the FHPP spelling on the fieldbus page.
        /// </summary>
        private TranslationItem onlinePageFhppMonitor;
        private TranslationItem onlinePageFhppPlus;

        /// <summary>
        /// The optimize block has eleven fields, with gain and time constant for current and
        /// velocity control, a velocity filter, and gain and maximum correction velocity for
        /// position control.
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

        /// <summary>
        /// The online digital I/O block has forty-eight fields: three headings, twenty-five input
        /// names and twenty outputs.
        /// </summary>
        private TranslationItem onlinePageDigitalIO;
        private TranslationItem onlinePageDigitalIOInputs;
        private TranslationItem onlinePageDigitalIOOutputs;
        /// <summary>
        /// The set selection inputs carry the suffixes 1, 2, 4, 8 and 16, each double the one
        /// before. The start record inputs carry 1 to 7 in steps of one.
        /// </summary>
        private TranslationItem onlinePageDigitalIOInputsSetSelection1;
        private TranslationItem onlinePageDigitalIOInputsSetSelection2;
        private TranslationItem onlinePageDigitalIOInputsSetSelection4;
        private TranslationItem onlinePageDigitalIOInputsSetSelection8;
        private TranslationItem onlinePageDigitalIOInputsSetSelection16;
        private TranslationItem onlinePageDigitalIOInputsStartRecord1;
        private TranslationItem onlinePageDigitalIOInputsStartRecord2;
        private TranslationItem onlinePageDigitalIOInputsStartRecord3;
        private TranslationItem onlinePageDigitalIOInputsStartRecord4;
        private TranslationItem onlinePageDigitalIOInputsStartRecord5;
        private TranslationItem onlinePageDigitalIOInputsStartRecord6;
        private TranslationItem onlinePageDigitalIOInputsStartRecord7;
        private TranslationItem onlinePageDigitalIOInputsStartSetExecution;
        private TranslationItem onlinePageDigitalIOInputsStopover;
        private TranslationItem onlinePageDigitalIOInputsMode;
        private TranslationItem onlinePageDigitalIOInputsBrakeControl;
        /// <summary>
        /// ControlEnableLKP sits next to ControlEnable, and ReadyLKP next to Ready in the outputs.
        /// In each pair the two names are separate fields.
        /// </summary>
        private TranslationItem onlinePageDigitalIOInputsControlEnableLKP;
        private TranslationItem onlinePageDigitalIOInputsControlEnable;
        private TranslationItem onlinePageDigitalIOInputsFailureReset;
        private TranslationItem onlinePageDigitalIOInputsJogPositive;
        private TranslationItem onlinePageDigitalIOInputsJogNegative;
        private TranslationItem onlinePageDigitalIOInputsTeachPosition;
        private TranslationItem onlinePageDigitalIOInputsStop;
        private TranslationItem onlinePageDigitalIOInputsStart;
        private TranslationItem onlinePageDigitalIOInputsHoming;
        /// <summary>
        /// The twenty output fields run from motion complete through torque limit reached and end
        /// with OnPosition1 to OnPosition7.
        /// </summary>
        private TranslationItem onlinePageDigitalIOOutputsMotionComplete;
        private TranslationItem onlinePageDigitalIOOutputsStartAcknowledge;
        private TranslationItem onlinePageDigitalIOOutputsTeachAcknowledge;
        private TranslationItem onlinePageDigitalIOOutputsStopped;
        private TranslationItem onlinePageDigitalIOOutputsOnMove;
        private TranslationItem onlinePageDigitalIOOutputsAlarm;
        private TranslationItem onlinePageDigitalIOOutputsConfigurable1;
        private TranslationItem onlinePageDigitalIOOutputsConfigurable2;
        private TranslationItem onlinePageDigitalIOOutputsInZone;
        private TranslationItem onlinePageDigitalIOOutputsReferenced;
        private TranslationItem onlinePageDigitalIOOutputsReadyLKP;
        private TranslationItem onlinePageDigitalIOOutputsReady;
        private TranslationItem onlinePageDigitalIOOutputsTorqueLimitReached;
        /// <summary>
        /// OnPosition1 to OnPosition7 are seven fields, the same count as the StartRecord1 to
        /// StartRecord7 inputs.
        /// </summary>
        private TranslationItem onlinePageDigitalIOOutputsOnPosition1;
        private TranslationItem onlinePageDigitalIOOutputsOnPosition2;
        private TranslationItem onlinePageDigitalIOOutputsOnPosition3;
        private TranslationItem onlinePageDigitalIOOutputsOnPosition4;
        private TranslationItem onlinePageDigitalIOOutputsOnPosition5;
        private TranslationItem onlinePageDigitalIOOutputsOnPosition6;
        private TranslationItem onlinePageDigitalIOOutputsOnPosition7;

        /// <summary>
        /// The diagnosis block has seventeen fields: memory heading, read and delete actions, copy
        /// and export actions with their titles and empty messages, and six column fields.
        /// </summary>
        private TranslationItem onlinePageDiagnosis;
        private TranslationItem onlinePageDiagnosisDiagnosticMemory;
        private TranslationItem onlinePageDiagnosisRead;
        private TranslationItem onlinePageDiagnosisDelete;
        /// <summary>
        /// Copy and Export each have a Title and an EmptyMessage field; Export also has a Filter
        /// field that Copy lacks.
        /// </summary>
        private TranslationItem onlinePageDiagnosisCopy;
        private TranslationItem onlinePageDiagnosisCopyTitle;
        private TranslationItem onlinePageDiagnosisCopyEmptyMessage;
        private TranslationItem onlinePageDiagnosisExport;
        private TranslationItem onlinePageDiagnosisExportTitle;
        private TranslationItem onlinePageDiagnosisExportFilter;
        private TranslationItem onlinePageDiagnosisExportEmptyMessage;
        /// <summary>
        /// The six column fields are fault number, type, message, timestamp, additional info and
        /// counter.
        /// </summary>
        private TranslationItem onlinePageDiagnosisFaultNumber;
        private TranslationItem onlinePageDiagnosisType;
        private TranslationItem onlinePageDiagnosisMessage;
        private TranslationItem onlinePageDiagnosisTimestamp;
        private TranslationItem onlinePageDiagnosisAdditionalInfo;
        private TranslationItem onlinePageDiagnosisCounter;


        /// <summary>
        /// The terminal block has nine fields: group box, read and write buttons, labels for
        /// object, index, sub-index and answer, and an activation warning.
        /// </summary>
        private TranslationItem onlinePageTerminal;
        private TranslationItem onlinePageTerminalGroupBoxTerminal;
        private TranslationItem onlinePageTerminalButtonRead;
        private TranslationItem onlinePageTerminalButtonWrite;
        private TranslationItem onlinePageTerminalLabelObject;
        private TranslationItem onlinePageTerminalLabelIndex;
        private TranslationItem onlinePageTerminalLabelSubIndex;
        private TranslationItem onlinePageTerminalLabelAnswer;
        private TranslationItem onlinePageTerminalActivationWarning;

        /// <summary>
        /// The permanent trace block has two fields, the heading and the controller temperature
        /// entry.
        /// </summary>
        private TranslationItem onlinePagePermanentTrace;
        private TranslationItem onlinePagePermanentTraceControllerTemperature;
        #endregion

        #region MenuStrip
        // main menu commands
        private TranslationItem menuCommandOnline;
        /// <summary>
        /// The menu strip has fifteen command fields, from online, login and logout through
        /// import/export, backup, firmware download and the three parameter file generation
        /// commands.
        /// </summary>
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
        /// <summary>
        /// The three parameter file generation commands line up with the three title fields at the
        /// start of the ParameterFileCreatorDialog region.
        /// </summary>
        private TranslationItem menuCommandGenerationEpcoParameterFiles;
        private TranslationItem menuCommandGenerationElgrParameterFiles;
        private TranslationItem menuCommandGenerationErmoParameterFiles;
        #endregion

        #region ProgressHandler
        // progress handlers
        private TranslationItem progressHandlerReadDiagnosticMemoryTitle;
        /// <summary>
        /// Two title and message pairs, one for reading and one for deleting the diagnostic memory.
        /// </summary>
        private TranslationItem progressHandlerReadDiagnosticMemoryMessage;
        private TranslationItem progressHandlerDeleteDiagnosticMemoryTitle;
        private TranslationItem progressHandlerDeleteDiagnosticMemoryMessage;
        #endregion

        #region Dialogs

        #region AskUserDialog
        // AskUserDialog
        private TranslationItem dialogAskUserDialogActions;
        /// <summary>
        /// The AskUserDialog region has forty-one fields: seven for the dialog and its buttons,
        /// followed by thirty-two ResetData... fields and the Actions field declared first.
        /// </summary>
        private TranslationItem dialogAskUserDialogTitle;
        private TranslationItem dialogAskUserDialogText;
        private TranslationItem dialogAskUserDialogResetAllPages;
        private TranslationItem dialogAskUserDialogResetAffectedPages;
        private TranslationItem dialogAskUserDialogDeletePositionTable;
        private TranslationItem dialogAskUserDialogOk;
        private TranslationItem dialogAskUserDialogCancel;
        private TranslationItem dialogAskUserDialogHelp;
        /// <summary>
        /// The thirty-two ResetData... fields each name one area that can be reset, from
        /// application data and motor data to direct mode and error management. Adding a new
        /// resettable area means declaring a new field here; nothing here creates one by itself.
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
        private TranslationItem dialogAskUserDialogResetDataHomingDirection;
        private TranslationItem dialogAskUserDialogResetDataHomingSettings;
        private TranslationItem dialogAskUserDialogResetDataJogMode;
        private TranslationItem dialogAskUserDialogResetDataAsymmetricRampGenerator;
        private TranslationItem dialogAskUserDialogResetDataInverseRotationPolarity;
        private TranslationItem dialogAskUserDialogResetDataForceComparator;
        private TranslationItem dialogAskUserDialogResetDataPositionComparator;
        private TranslationItem dialogAskUserDialogResetDataRecordSequence;
        private TranslationItem dialogAskUserDialogResetDataTimeComparator;
        private TranslationItem dialogAskUserDialogResetDataVelocityComparator;
        /// <summary>
        /// RecordTableEnlargeCmmo and RecordTableMinimizeCmmo are a pair for enlarging and
        /// shrinking the record table, followed by fields for the table count, force records,
        /// velocity records and maximum force.
        /// </summary>
        private TranslationItem dialogAskUserDialogResetDataRecordTableEnlargeCmmo;
        private TranslationItem dialogAskUserDialogResetDataRecordTableMinimizeCmmo;
        private TranslationItem dialogAskUserDialogResetDataRecordTableCount;
        private TranslationItem dialogAskUserDialogResetDataRecordTableForceRecords;
        private TranslationItem dialogAskUserDialogResetDataRecordTableVelocityRecords;
        private TranslationItem dialogAskUserDialogResetDataRecordTableMaxForce;
        private TranslationItem dialogAskUserDialogResetDataForceValueDeactivation;
        private TranslationItem dialogAskUserDialogResetDataTraceConfiguration;
        private TranslationItem dialogAskUserDialogResetDataAutomaticHoming;
        private TranslationItem dialogAskUserDialogResetDataRecordSequenceCondition;
        private TranslationItem dialogAskUserDialogResetDataRecordTableDefaults;
        private TranslationItem dialogAskUserDialogResetDataDirectMode;
        private TranslationItem dialogAskUserDialogResetDataErrorManagement;
        #endregion

        #region RecordDetailsDialog
        // RecordDetailsDialog
        private TranslationItem dialogRecordDetailsDialogTitle;
        /// <summary>
        /// The record details dialog has fifty-three fields: common fields, a basic data block, a
        /// set messages block, a set sequence block, default handling, four buttons and eight tool
        /// tips, ending with a save message.
        /// </summary>
        private TranslationItem dialogRecordDetailsDialogRecordNumber;
        private TranslationItem dialogRecordDetailsDialogCommon;
        private TranslationItem dialogRecordDetailsDialogCommonSetType;
        private TranslationItem dialogRecordDetailsDialogCommonTarget;
        private TranslationItem dialogRecordDetailsDialogCommonComment;
        private TranslationItem dialogRecordDetailsDialogBasicData;
        private TranslationItem dialogRecordDetailsDialogBasicDataLimits;
        private TranslationItem dialogRecordDetailsDialogBasicDataStartCondition;
        private TranslationItem dialogRecordDetailsDialogBasicDataVelocity;
        private TranslationItem dialogRecordDetailsDialogBasicDataAcceleration;
        private TranslationItem dialogRecordDetailsDialogBasicDataDeceleration;
        private TranslationItem dialogRecordDetailsDialogBasicDataAccelerationDeceleration;
        private TranslationItem dialogRecordDetailsDialogBasicDataSmoothingAcceleration;
        private TranslationItem dialogRecordDetailsDialogBasicDataSmoothingDeceleration;
        private TranslationItem dialogRecordDetailsDialogBasicDataSmoothingAccelerationDeceleration;
        private TranslationItem dialogRecordDetailsDialogBasicDataMaximumForce;
        private TranslationItem dialogRecordDetailsDialogBasicDataMaximumDistance;
        private TranslationItem dialogRecordDetailsDialogBasicDataMaximumOffset;
        private TranslationItem dialogRecordDetailsDialogBasicDataExtraLoad;
        private TranslationItem dialogRecordDetailsDialogBasicDataTorqueFeedForward;
        /// <summary>
        /// JerkfreeTime exists only in the record details dialog; the record table and default
        /// settings blocks have no field with that name.
        /// </summary>
        private TranslationItem dialogRecordDetailsDialogBasicDataJerkfreeTime;
        private TranslationItem dialogRecordDetailsDialogSetMessages;
        private TranslationItem dialogRecordDetailsDialogSetMessagesComparators;
        private TranslationItem dialogRecordDetailsDialogSetMessagesMinimum;
        private TranslationItem dialogRecordDetailsDialogSetMessagesMaximum;
        private TranslationItem dialogRecordDetailsDialogSetMessagesWindowTime;
        private TranslationItem dialogRecordDetailsDialogSetMessagesPosition;
        private TranslationItem dialogRecordDetailsDialogSetMessagesVelocity;
        private TranslationItem dialogRecordDetailsDialogSetMessagesTime;
        private TranslationItem dialogRecordDetailsDialogSetMessagesForce;
        private TranslationItem dialogRecordDetailsDialogSetSequence;
        private TranslationItem dialogRecordDetailsDialogSetSequenceCondition;
        private TranslationItem dialogRecordDetailsDialogSetSequenceStartDelay;
        private TranslationItem dialogRecordDetailsDialogSetSequenceMCVisible;
        private TranslationItem dialogRecordDetailsDialogSetSequenceEndVelocity;
        private TranslationItem dialogRecordDetailsDialogSetSequenceFollowingSet;
        /// <summary>
        /// EditDefaults, SetAsDefault and DefaultValues are three fields, with matching tool tips
        /// ToolTipSetDefaults and ToolTipDefaultValues below.
        /// </summary>
        private TranslationItem dialogRecordDetailsDialogEditDefaults;
        private TranslationItem dialogRecordDetailsDialogSetAsDefault;
        private TranslationItem dialogRecordDetailsDialogDefaultValues;
        private TranslationItem dialogRecordDetailsDialogOK;
        private TranslationItem dialogRecordDetailsDialogCancel;
        private TranslationItem dialogRecordDetailsDialogApply;
        private TranslationItem dialogRecordDetailsDialogHelp;
        /// <summary>
        /// Eight tool tip fields follow: previous, next, start movement, set defaults, default
        /// values, OK, cancel and apply. The Help button has no tool tip field.
        /// </summary>
        private TranslationItem dialogRecordDetailsDialogToolTipPrevious;
        private TranslationItem dialogRecordDetailsDialogToolTipNext;
        private TranslationItem dialogRecordDetailsDialogToolTipStartMovement;
        private TranslationItem dialogRecordDetailsDialogToolTipSetDefaults;
        private TranslationItem dialogRecordDetailsDialogToolTipDefaultValues;
        private TranslationItem dialogRecordDetailsDialogToolTipOK;
        private TranslationItem dialogRecordDetailsDialogToolTipCancel;
        private TranslationItem dialogRecordDetailsDialogToolTipApply;
        private TranslationItem dialogRecordDetailsDialogSaveMessageText;
        #endregion

        #region MeasurementsDialog
        /* MeasurementsDialog */
        private TranslationItem dialogMeasurementsDialogTitle;
        /// <summary>
        /// The measurements dialog has twelve fields: title, linear and rotative axes, measurement
        /// unit and decimal places, three quantities, and reset, OK, cancel and help buttons.
        /// </summary>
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
        /* UndockedDialog */
        private TranslationItem dialogUndockedDialogTitle;
        #endregion

        #region FatalCommunicationErrorDialog
        /* FatalCommunicationErrorDialog */
        private TranslationItem dialogFatalCommunicationErrorTitle;
        /// <summary>
        /// The fatal communication error dialog has eight general fields, including Template and
        /// ParameterTemplate, and ten Service... fields after the blank line.
        /// </summary>
        private TranslationItem dialogFatalCommunicationErrorHeader;
        private TranslationItem dialogFatalCommunicationErrorOfflineMessage;
        private TranslationItem dialogFatalCommunicationErrorInformation;
        private TranslationItem dialogFatalCommunicationErrorClose;
        private TranslationItem dialogFatalCommunicationErrorHelp;
        private TranslationItem dialogFatalCommunicationErrorTemplate;
        private TranslationItem dialogFatalCommunicationErrorParameterTemplate;

        /// <summary>
        /// The ten service fields name get information, single and block parameter read and write,
        /// start and end of block transfer, trace data read, and file read and write.
        /// </summary>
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

        #region RestartController
        /* RestartControllerDialog */
        private TranslationItem dialogRestartControllerTitle;
        /// <summary>
        /// The restart dialog has six fields: title, question, two success variants (plain and
        /// NotOnline) and two not-possible messages.
        /// </summary>
        private TranslationItem dialogRestartControllerQuestion;
        private TranslationItem dialogRestartControllerSuccess;
        private TranslationItem dialogRestartControllerSuccessNotOnline;
        /// <summary>
        /// The pattern of a NotPossibleInPassiveConnectionStatus field followed by a plain
        /// NotPossible field recurs four times: restart controller, restore factory settings,
        /// backup recovery and firmware download.
        /// </summary>
        private TranslationItem dialogRestartControllerNotPossibleInPassiveConnectionStatus;
        private TranslationItem dialogRestartControllerNotPossible;
        #endregion

        #region StoreDataInDeviceDialog
        /* StoreDataInDeviceDialog */
        private TranslationItem dialogStoreDataInDeviceTitle;
        /// <summary>
        /// Two fields: the title and an error text.
        /// </summary>
        private TranslationItem dialogStoreDataInDeviceError;
        #endregion

        #region RestoreFactorySettingsDialog
        /* RestoreFactorySettingsDialog */
        private TranslationItem dialogRestoreFactorySettingsTitle;
        /// <summary>
        /// The restore factory settings dialog follows the restart dialog's shape: title, question,
        /// success, error and the two not-possible messages.
        /// </summary>
        private TranslationItem dialogRestoreFactorySettingsQuestion;
        private TranslationItem dialogRestoreFactorySettingsSuccess;
        private TranslationItem dialogRestoreFactorySettingsError;
        private TranslationItem dialogRestoreFactorySettingsNotPossibleInPassiveConnectionStatus;
        private TranslationItem dialogRestoreFactorySettingsNotPossible;
        #endregion

        #region UnitConverter
        /* UnitConverter */
        private TranslationItem dialogBaseLoadChangedTitle;
        /// <summary>
        /// Two fields, title and message, shown when the base load changes.
        /// </summary>
        private TranslationItem dialogBaseLoadChangedMessage;
        #endregion

        #region EnableTornetorControl
        /* EnableTornetorControl */
        private TranslationItem dialogEnableTornetorControlRestartController;
        /// <summary>
        /// The five fields here (restart controller, firmware update, restore factory settings,
        /// restore device data and acknowledge error) share four names with the
        /// DisableEnableOperation region. Acknowledge error exists only here, and download, store,
        /// sync and failed exist only there.
        /// </summary>
        private TranslationItem dialogEnableTornetorControlFirmwareUpdate;
        private TranslationItem dialogEnableTornetorControlRestoreFactorySettings;
        private TranslationItem dialogEnableTornetorControlRestoreDeviceData;
        private TranslationItem dialogEnableTornetorControlAcknowledgeError;
        #endregion

        #region DisableEnableOperation
        /* DialogDisableEnableOperation */
        private TranslationItem dialogDisableEnableOperationTitle;
        /// <summary>
        /// The disable/enable operation dialog has nine fields: title, eight operation names and a
        /// failure entry.
        /// </summary>
        private TranslationItem dialogDisableEnableOperationDownload;
        private TranslationItem dialogDisableEnableOperationStore;
        private TranslationItem dialogDisableEnableOperationSync;
        private TranslationItem dialogDisableEnableOperationRestartController;
        private TranslationItem dialogDisableEnableOperationFirmwareUpdate;
        private TranslationItem dialogDisableEnableOperationRestoreFactorySettings;
        private TranslationItem dialogDisableEnableOperationRestoreDeviceData;
        private TranslationItem dialogDisableEnableOperationFailed;
        #endregion

        #region SyncDialog
        /// <summary>
        /// The device-not-initialized case has a description, four specific messages (motor axis
        /// not selected, wrong controller, wrong motor, wrong motor unit) and a general message.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogDiffersDeviceNotInitializedDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersDeviceNotInitializedMotorAxisNotSelectedMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersDeviceNotInitializedWrongControllerMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersDeviceNotInitializedWrongMotorMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersDeviceNotInitializedWrongMotorUnitMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersDeviceNotInitializedMessage;

        /// <summary>
        /// The plug-in-not-initialized case has a description and a message.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogDiffersPlugInNotInitializedDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersPlugInNotInitializedMessage;

        /// <summary>
        /// A single firmware-outdated message for the sync dialog, separate from the
        /// FirmwareOutdatedDialog fields.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogDiffersFirmwareOutdatedMessage;

        /// <summary>
        /// Six Error... messages cover wrong controller, wrong motor, wrong motor unit, device not
        /// initialized, plug-in not initialized and motor axis not selected, mirroring the
        /// not-initialized cases above.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogDiffersErrorWrongControllerMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersErrorWrongMotorMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersErrorWrongMotorUnitMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersErrorDeviceNotInitializedMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersErrorPlugInNotInitializedMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersErrorMotorAxisNotSelectedMessage;
        /// <summary>
        /// Eight comparison items come as Description and Message pairs: system of measurements,
        /// controller, motor, axis, feed constant, motor gear, mounting kit and is-unlimited.
        /// Working stroke, external gear ratio, device name and the switch types have only a
        /// Description field.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogDiffersSystemOfMeasurementsDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersSystemOfMeasurementsMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersControllerDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersControllerMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersMotorDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersMotorMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersAxisDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersAxisMessage;
        /// <summary>
        /// These two axis-type fields and the Unlimited field after them are sync-dialog copies;
        /// the short-named versions in the reusable region are independent fields.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedLinear;
        private TranslationItem dialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedRotation;
        private TranslationItem dialogDeviceDataSyncDialogDiffersAxisUnlimited;
        private TranslationItem dialogDeviceDataSyncDialogDiffersFeedConstantDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersFeedConstantMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersMotorGearDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersMotorGearMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersMountingKitDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersMountingKitMessage;
        /// <summary>
        /// MountingKitNotPresent is an extra value field for the mounting kit comparison, next to
        /// its description and message.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogDiffersMountingKitNotPresent;
        private TranslationItem dialogDeviceDataSyncDialogDiffersIsUnlimitedDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersIsUnlimitedMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersWorkingStrokeDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersExtGearRatioDescription;
        /// <summary>
        /// dialogDeviceDataSyncDialogDeviceDataSyncMessage has no Differs part in its name, unlike
        /// the comparison fields around it.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogDeviceDataSyncMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersDeviceNameDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersLimitSwitchTypeDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersHomingSwitchTypeDescription;

        /// <summary>
        /// Control profile, control interface, motor operation mode and CANopen profile each have
        /// only a Description field.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogDiffersControlProfileDescription;

        private TranslationItem dialogDeviceDataSyncDialogDiffersControlInterfaceDescription;

        private TranslationItem dialogDeviceDataSyncDialogDiffersMotorOperationModeDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersCanOpenProfileDescription;

        /// <summary>
        /// The two limit switches, the homing switch and the two axis options inputs each have only
        /// a Description field.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogDiffersLimitSwitchNegativeDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersLimitSwitchPositiveDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersHomingSwitchDescription;
        private TranslationItem dialogDeviceDataSyncDialogDiffersAxisOptionsInput1Description;
        private TranslationItem dialogDeviceDataSyncDialogDiffersAxisOptionsInput2Description;

        /// <summary>
        /// The closing block covers compatibility (Incompatible and its message,
        /// InvalidConfiguration), three configuration states (Configured, NotConfigured,
        /// ConfiguredWithIncompatiblePlugin), and Set and Error.
        /// </summary>
        private TranslationItem dialogDeviceDataSyncDialogDiffersIncompatible;
        private TranslationItem dialogDeviceDataSyncDialogDiffersIncompatibleMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersInvalidConfiguration;
        private TranslationItem dialogDeviceDataSyncDialogDiffersConfigured;
        private TranslationItem dialogDeviceDataSyncDialogDiffersNotConfigured;
        private TranslationItem dialogDeviceDataSyncDialogDiffersConfiguredWithIncompatiblePlugin;
        private TranslationItem dialogDeviceDataSyncDialogSet;
        private TranslationItem dialogDeviceDataSyncDialogError;
        /// <summary>
        /// differsGearDisabled and differsGearEnabled belong to this region but have no dialog
        /// prefix, so a search for the dialogDeviceDataSyncDialog prefix misses them.
        /// </summary>
        private TranslationItem differsGearDisabled;
        private TranslationItem differsGearEnabled;
        #endregion

        #region BackupRecoveryDialog
        /* BackupRecoveryDialog */
        private TranslationItem dialogBackupRecoveryTitle;
        /// <summary>
        /// The backup and recovery dialog has fourteen fields: title, subtitle, two tab pages,
        /// three info texts, five buttons and the two not-possible messages.
        /// </summary>
        private TranslationItem dialogBackupRecoverySubTitle;
        private TranslationItem dialogBackupRecoveryTabPageSave;
        private TranslationItem dialogBackupRecoveryTabPageRecovery;
        private TranslationItem dialogBackupRecoverySaveInfo;
        private TranslationItem dialogBackupRecoveryRecoveryInfo;
        /// <summary>
        /// RecoveryInfo and RecoveryInfo2 are two separate recovery texts; the second adds to the
        /// first without replacing it.
        /// </summary>
        private TranslationItem dialogBackupRecoveryRecoveryInfo2;
        private TranslationItem dialogBackupRecoveryButtonSave;
        private TranslationItem dialogBackupRecoveryButtonRecovery;
        private TranslationItem dialogBackupRecoveryButtonSearchFile;
        private TranslationItem dialogBackupRecoveryButtonHelp;
        private TranslationItem dialogBackupRecoveryButtonCancel;
        private TranslationItem dialogBackupRecoveryRecoverNotPossibleInPassiveConnectionStatus;
        private TranslationItem dialogBackupRecoveryRecoverNotPossible;
        #endregion

        #region RecoverySuccessDialog
        /* RecoverySuccessDialog */
        private TranslationItem dialogRecoverySuccessTitle;
        /// <summary>
        /// Two fields for the recovery success dialog, title and message.
        /// </summary>
        private TranslationItem dialogRecoverySuccessMessage;
        #endregion

        #region DeviceDataImportDialog
        /* DeviceDataImportDialog */
        private TranslationItem dialogDeviceDataImportTitle;
        /// <summary>
        /// The device data import dialog has twenty-five fields: file and search controls, six file
        /// information fields, three buttons, a read-file error group and import error and success
        /// pairs.
        /// </summary>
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
        /// <summary>
        /// The read-file error group has a caption, a message and four reasons: open failed,
        /// reading failed, invalid definition and unsupported firmware version. The firmware dialog
        /// has its own set, which shares the open-failed and reading-failed names.
        /// </summary>
        private TranslationItem dialogDeviceDataImportReadFileErrorCaption;
        private TranslationItem dialogDeviceDataImportReadFileErrorMessage;
        private TranslationItem dialogDeviceDataImportReadFileErrorOpenDocumentFailed;
        private TranslationItem dialogDeviceDataImportReadFileErrorReadingDocumentFailed;
        private TranslationItem dialogDeviceDataImportReadFileErrorInvalidDefinition;
        private TranslationItem dialogDeviceDataImportReadFileErrorFirmwareVersionNotSupported;
        private TranslationItem dialogDeviceDataImportImportErrorCaption;
        private TranslationItem dialogDeviceDataImportImportErrorMessage;
        private TranslationItem dialogDeviceDataImportImportSuccessCaption;
        private TranslationItem dialogDeviceDataImportImportSuccessMessage;
        /// <summary>
        /// ImportSuccessClosedLoopCalculationNecessary is separate from
        /// dialogClosedLoopCalculationNecessaryCaption and ...Message in the
        /// ClosedLoopCalculationDialog region.
        /// </summary>
        private TranslationItem dialogDeviceDataImportImportSuccessClosedLoopCalculationNecessary;
        #endregion

        #region DeviceDataExportDialog
        /* DeviceDataExportDialog*/
        private TranslationItem dialogDeviceDataExportTitle;
        /// <summary>
        /// The export dialog has twenty fields: title, subtitle, description box, format and
        /// comment labels, an example, five formats each with a description, three buttons and an
        /// invalid-characters message.
        /// </summary>
        private TranslationItem dialogDeviceDataExportSubTitle;
        private TranslationItem dialogDeviceDataExportGroupBoxDescription;
        private TranslationItem dialogDeviceDataExportLabelChooseExportFormat;
        private TranslationItem dialogDeviceDataExportLabelComment;
        private TranslationItem dialogDeviceDataExportExample;
        /// <summary>
        /// The five export formats are FPF, CSV, Text, XML and PRN, each followed by its
        /// Description field, ten fields in all.
        /// </summary>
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

        #region DeviceDataInvalidDialog
        /* DeviceDataInvalidDialog */
        private TranslationItem dialogDeviceDataInvalidTitle;
        /// <summary>
        /// The device data invalid dialog has eight fields: title, description, message, hint, a
        /// download button with title and description, and help and cancel buttons.
        /// </summary>
        private TranslationItem dialogDeviceDataInvalidDescription;
        private TranslationItem dialogDeviceDataInvalidMessage;
        private TranslationItem dialogDeviceDataInvalidHint;
        private TranslationItem dialogDeviceDataInvalidButtonDownloadTitle;
        private TranslationItem dialogDeviceDataInvalidButtonDownloadDescription;
        private TranslationItem dialogDeviceDataInvalidButtonHelp;
        private TranslationItem dialogDeviceDataInvalidButtonCancel;
        #endregion

        #region IPConfigurationStoreAndResetAskUserDialog
        /// <summary>
        /// Caption and question for storing the IP configuration and resetting.
        /// </summary>
        private TranslationItem dialogIPConfigurationStoreAndResetQuestionCaption;
        private TranslationItem dialogIPConfigurationStoreAndResetQuestion;
        #endregion

        #region ConfigurationWizardDialog
        /// <summary>
        /// This region holds one title field; a second region with the same name further down holds
        /// configurationWizardDialogDeveloperModeEnabled.
        /// </summary>
        private TranslationItem dialogConfigurationWizardControllerConfigurationTitle;
        #endregion

        #region FirmwareDialogs
        /* FirmwareDialog */
        private TranslationItem dialogFirmwareTitle;
        /// <summary>
        /// The firmware dialog has thirty-six fields: loading and search, a read-file error group
        /// of nine, file information, download warnings, success and failure texts and the two
        /// not-possible messages.
        /// </summary>
        private TranslationItem dialogFirmwareFirmwareFileLoad;
        /// <summary>
        /// The firmware read-file error group has a caption, a message and seven reasons, among
        /// them invalid firmware version, invalid device part number, hardware and plug-in
        /// compatibility, and firmware not valid.
        /// </summary>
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
        /// <summary>
        /// File information lists the firmware version, the current and new versions as two more
        /// fields, and the creation date.
        /// </summary>
        private TranslationItem dialogFirmwareFileInformationFirmwareVersion;
        private TranslationItem dialogFirmwareFirmwareVersionCurrent;
        private TranslationItem dialogFirmwareFirmwareVersionNew;
        private TranslationItem dialogFirmwareFileInformationFirmwareCreationDate;
        private TranslationItem dialogFirmwareWarningDownload;
        private TranslationItem dialogFirmwareImportError;
        private TranslationItem dialogFirmwareImportErrorMessage;
        /// <summary>
        /// FirmwareAlreadyLoaded pairs with OverviewFirmwareAlreadyLoadedTitle, which carries an
        /// Overview part in its name that the message field lacks.
        /// </summary>
        private TranslationItem dialogFirmwareFirmwareAlreadyLoaded;
        private TranslationItem dialogFirmwareOverviewFirmwareAlreadyLoadedTitle;
        private TranslationItem dialogFirmwareDownloadTitle;
        private TranslationItem dialogFirmwareDownloadMessage;
        private TranslationItem dialogFirmwareDownloadStart;
        private TranslationItem dialogFirmwareDownloadWarningMessage;
        private TranslationItem dialogFirmwareHintRecovery;
        private TranslationItem dialogFirmwareVersionConflict;
        /// <summary>
        /// DownloadFailed/DownloadSuccessfull and DownloadFailedText/DownloadSucceededText are two
        /// pairs; the success field names are spelled differently (Successfull vs Succeeded) and
        /// must be used as written.
        /// </summary>
        private TranslationItem dialogFirmwareDownloadFailed;
        private TranslationItem dialogFirmwareDownloadSuccessfull;
        private TranslationItem dialogFirmwareDownloadFailedText;
        private TranslationItem dialogFirmwareDownloadSucceededText;
        private TranslationItem dialogFirmwareDownloadFileNotExist;
        private TranslationItem dialogFirmwareDownloadNotPossibleInPassiveConnectionStatus;
        private TranslationItem dialogFirmwareDownloadNotPossible;
        #endregion

        #region BrakeDialog
        /* BrakeDialog */
        private TranslationItem dialogBrakeTitle;
        /// <summary>
        /// Two fields: title and the release brake entry.
        /// </summary>
        private TranslationItem dialogBrakeReleaseBrake;
        #endregion

        #region DeleteTraceDialog
        /* DeleteTraceDialog */
        private TranslationItem dialogDeleteTraceTitle;
        /// <summary>
        /// Title and message for deleting a trace; the traceQuestionDeleteTraceView fields in the
        /// trace region are separate.
        /// </summary>
        private TranslationItem dialogDeleteTraceMessage;
        #endregion

        #region FirmwareOutdatedDialog
        /* FirmwareOutdatedDialog*/
        private TranslationItem dialogFirmwareOutdatedTitle;
        /// <summary>
        /// Title and message for the firmware-outdated dialog.
        /// </summary>
        private TranslationItem dialogFirmwareOutdatedMessage;
        #endregion

        #region ExportLogSuccessfulDialog
        /* ExportLogSuccessfulDialog*/
        private TranslationItem dialogLogExportSucceededCaption;
        /// <summary>
        /// The log export block has six fields: succeeded and failed captions, a single success
        /// message, a choose-files entry, save and a file filter.
        /// </summary>
        private TranslationItem dialogLogExportFailedCaption;
        private TranslationItem dialogLogExportSucceededMessage;
        private TranslationItem dialogLogExportChooseFiles;
        private TranslationItem dialogLogExportSave;
        private TranslationItem dialogLogExportFilter;
        #endregion

        #region MessageBox DeviceData
        /// <summary>
        /// The device data message boxes have seventeen fields: four for backup (success and fault,
        /// each with title and message) and thirteen for restore.
        /// </summary>
        private TranslationItem dialogBackupDeviceDataSuccessTitle;
        private TranslationItem dialogBackupDeviceDataSuccessMessage;
        private TranslationItem dialogBackupDeviceDataFaultTitle;
        private TranslationItem dialogBackupDeviceDataFaultMessage;
        private TranslationItem dialogRestoreDeviceDataSuccessTitle;
        private TranslationItem dialogRestoreDeviceDataSuccessMessage;
        /// <summary>
        /// SuccessRestore and SuccessRestoreUpload are two success texts, with Upload and Cancel as
        /// action names after them.
        /// </summary>
        private TranslationItem dialogRestoreDeviceDataSuccessRestore;
        private TranslationItem dialogRestoreDeviceDataSuccessRestoreUpload;
        private TranslationItem dialogRestoreDeviceDataUpload;
        private TranslationItem dialogRestoreDeviceDataCancel;
        private TranslationItem dialogRestoreDeviceDataFaultTitle;
        private TranslationItem dialogRestoreDeviceDataFaultUploadTitle;
        /// <summary>
        /// The restore fault message has three more specific variants (Error, Timeout, AckError),
        /// and an upload fault has its own title and message.
        /// </summary>
        private TranslationItem dialogRestoreDeviceDataFaultMessage;
        private TranslationItem dialogRestoreDeviceDataFaultMessageError;
        private TranslationItem dialogRestoreDeviceDataFaultMessageTimeout;
        private TranslationItem dialogRestoreDeviceDataFaultMessageAckError;
        private TranslationItem dialogRestoreDeviceDataFaultUploadMessage;
        #endregion

        #region ErrorMessagesDialog
        /// <summary>
        /// The error messages dialog has seventeen fields, one per action that can fail:
        /// acknowledge, six start actions, stop, restart, restore factory settings, three export
        /// variants, not-acknowledgeable, identification failed and unknown device.
        /// </summary>
        private TranslationItem dialogErrorMessagesTitle;
        private TranslationItem dialogErrorMessagesAcknowledgeError;
        private TranslationItem dialogErrorMessagesStartHoming;
        /// <summary>
        /// Six start actions are listed: homing, positioning, test mode, test mode positioning, jog
        /// and single step.
        /// </summary>
        private TranslationItem dialogErrorMessagesStartPositioning;
        private TranslationItem dialogErrorMessagesStartTestMode;
        private TranslationItem dialogErrorMessagesStartTestModePositioning;
        private TranslationItem dialogErrorMessagesStartJog;
        private TranslationItem dialogErrorMessagesStartSingleStep;
        private TranslationItem dialogErrorMessagesStop;
        private TranslationItem dialogErrorMessagesRestartController;
        private TranslationItem dialogErrorMessagesRestoreFactorySettings;
        /// <summary>
        /// Export device data has a general message and two specific ones for an empty project and
        /// invalid data.
        /// </summary>
        private TranslationItem dialogErrorMessagesExportDeviceData;
        private TranslationItem dialogErrorMessagesExportDeviceDataEmptyProject;
        private TranslationItem dialogErrorMessagesExportDeviceDataInvalidData;
        private TranslationItem dialogErrorMessagesErrorNotAcknowlegeable;
        private TranslationItem dialogErrorMessagesDeviceIdentificationFailed;
        private TranslationItem dialogErrorMessagesUnknownDevice;
        #endregion

        #region SynchronizationDialog
        /// <summary>
        /// The synchronization dialog has seven fields: title, header, information and the upload,
        /// download, sync and cancel choices.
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
        /// The automatic download warning dialog has eight fields, three of them information texts
        /// (Base, plain and BeforeDetailStart), plus a suppress option and OK and cancel.
        /// </summary>
        private TranslationItem dialogAutomaticDownloadWarningDialogTitle;
        private TranslationItem dialogAutomaticDownloadWarningDialogHeader;
        private TranslationItem dialogAutomaticDownloadWarningDialogInformationBase;
        private TranslationItem dialogAutomaticDownloadWarningDialogInformation;
        private TranslationItem dialogAutomaticDownloadWarningDialogInformationBeforeDetailStart;
        private TranslationItem dialogAutomaticDownloadWarningDialogSupressThisDialog;
        private TranslationItem dialogAutomaticDownloadWarningDialogOK;
        private TranslationItem dialogAutomaticDownloadWarningDialogCancel;
        #endregion

        #region WaitDialog
        /// <summary>
        /// Three wait texts: a general please-wait and two for specific long operations.
        /// </summary>
        private TranslationItem dialogWaitDialogPleaseWait;
        private TranslationItem dialogWaitDialogCalculateClosedLoopSettings;
        private TranslationItem dialogWaitDialogRestoreDeviceData;
        #endregion
        #endregion

        #region EditabilityUserControl
        /* EditabilityUserControl */
        private TranslationItem dialogRestartAndStoreTitle;
        /// <summary>
        /// This EditabilityUserControl region holds fields with the dialog prefix; the second
        /// region of the same name further down holds the six editabilityUserControl fields.
        /// </summary>
        private TranslationItem dialogErrormanagementChangedMessage;
        private TranslationItem dialogControlInterfaceChangedMessage;
        private TranslationItem dialogFhppSettingsChangedMessage;

        #endregion

        #region DeviceControlUserControl
        /* DeviceControlUserControl */
        private TranslationItem dialogDeviceControlTitle;
        /// <summary>
        /// Title and message for the device control user control.
        /// </summary>
        private TranslationItem dialogDeviceControlMessage;
        #endregion

        #region ParameterFileCreatorDialog
        /* ParameterFileCreatorDialog */
        private TranslationItem dialogParameterFileCreatorEpcoTitle;
        /// <summary>
        /// The parameter file creator has twelve fields: three titles (matching the three menu
        /// generation commands), path and search, cancel, comment, an only-released option, the
        /// current configuration, generate, and success and error messages.
        /// </summary>
        private TranslationItem dialogParameterFileCreatorElgrTitle;
        private TranslationItem dialogParameterFileCreatorErmoTitle;
        private TranslationItem dialogParameterFileCreatorPathParameterFiles;
        private TranslationItem dialogParameterFileCreatorSearch;
        private TranslationItem dialogParameterFileCreatorCancel;
        private TranslationItem dialogParameterFileCreatorComment;
        private TranslationItem dialogParameterFileCreatorOnlyReleased;
        private TranslationItem dialogParameterFileCreatorCurrentConfiguration;
        private TranslationItem dialogParameterFileCreatorGenerateParameterFiles;
        private TranslationItem dialogParameterFileCreatorImportSuccessMessage;
        private TranslationItem dialogParameterFileCreatorImportErrorMessage;
        #endregion

        #region ClosedLoopCalculationDialog
        /* ClosedLoopCalculationDialog */
        private TranslationItem dialogClosedLoopCalculationNecessaryCaption;
        /// <summary>
        /// Caption and message for the dialog that says a closed loop calculation is needed.
        /// </summary>
        private TranslationItem dialogClosedLoopCalculationNecessaryMessage;
        #endregion

        #region PasswordReset
        /// <summary>
        /// Title and message for a password reset; the name repeats Password after the dialog
        /// prefix.
        /// </summary>
        private TranslationItem dialogPasswordPasswordResetTitle;
        private TranslationItem dialogPasswordPasswordResetMessage;
        #endregion

        #region TeachPositionWarning
        /// <summary>
        /// Title and message for the teach position warning.
        /// </summary>
        private TranslationItem dialogTeachPositionWarningTitle;
        private TranslationItem dialogTeachPositionWarningMessage;
        #endregion

        #region UserControlCmmoBaseTestMode
        /// <summary>
        /// The single message for the test mode user control when it is undocked.
        /// </summary>
        private TranslationItem userControlCmmoBaseTestModeUserControlUndockedMessage;
        #endregion


        #region Common
        /* Common Texts from DdImportExportDialog, Firmware Dialog, WizardUserControl */
        private TranslationItem commonController;
        /// <summary>
        /// The common region has ten fields shared by import/export, firmware and wizard texts.
        /// commonAxisMotorUnit and commonMotorUnit are two separate fields, and so are commonMotor
        /// and commonSelectedMotor.
        /// </summary>
        private TranslationItem commonMotor;
        private TranslationItem commonAxis;
        private TranslationItem commonAxisMotorUnit;
        private TranslationItem commonDirectDrive;
        private TranslationItem commonSpecialDrive;
        private TranslationItem commonMotorUnit;
        private TranslationItem commonSelectedMotor;
        private TranslationItem commonSelectedAxis;
        private TranslationItem commonGear;
        #endregion

        #region Units
        /* Unit Conversion, SpecialDataGridCell, Measurements, Measurement Label*/

        private TranslationItem unitAccelerationMetric;
        /// <summary>
        /// Acceleration, feed constant, position, smoothing and velocity units each come in Metric,
        /// Inch, Revolution and Degree variants; position adds Micro and MicroInch. That gives 4 +
        /// 4 + 6 + 4 + 4 = 22 fields outside the FactorGroup sets.
        /// </summary>
        private TranslationItem unitAccelerationInch;
        private TranslationItem unitAccelerationRevolution;
        private TranslationItem unitAccelerationDegree;

        /// <summary>
        /// Each FactorGroup set mirrors the plain set of the same quantity with FactorGroup
        /// inserted in the name. The two sets are independent, so a unit changed in one is not
        /// changed in the other.
        /// </summary>
        private TranslationItem unitAccelerationFactorGroupMetric;
        private TranslationItem unitAccelerationFactorGroupInch;
        private TranslationItem unitAccelerationFactorGroupRevolution;
        private TranslationItem unitAccelerationFactorGroupDegree;

        /// <summary>
        /// Single-unit fields follow: current, an empty unit, feed constants, force percent, mass,
        /// gain and mass moment of inertia.
        /// </summary>
        private TranslationItem unitCurrent;
        private TranslationItem unitEmpty;
        private TranslationItem unitFeedConstantMetric;
        private TranslationItem unitFeedConstantInch;
        private TranslationItem unitFeedConstantRevolution;
        private TranslationItem unitFeedConstantDegree;
        private TranslationItem unitForcePercent;
        private TranslationItem unitMass;
        private TranslationItem unitGain;
        private TranslationItem unitMassMomentOfInertia;

        /// <summary>
        /// Position is the only quantity with six unit fields: the four usual variants plus Micro
        /// and MicroInch.
        /// </summary>
        private TranslationItem unitPositionMetric;
        private TranslationItem unitPositionInch;
        private TranslationItem unitPositionRevolution;
        private TranslationItem unitPositionDegree;
        private TranslationItem unitPositionMicro;
        private TranslationItem unitPositionMicroInch;

        private TranslationItem unitPositionFactorGroupMetric;
        private TranslationItem unitPositionFactorGroupInch;
        private TranslationItem unitPositionFactorGroupRevolution;
        private TranslationItem unitPositionFactorGroupDegree;

        private TranslationItem unitSmoothingMetric;
        private TranslationItem unitSmoothingInch;
        private TranslationItem unitSmoothingRevolution;
        private TranslationItem unitSmoothingDegree;

        private TranslationItem unitSmoothingFactorGroupMetric;
        private TranslationItem unitSmoothingFactorGroupInch;
        private TranslationItem unitSmoothingFactorGroupRevolution;
        private TranslationItem unitSmoothingFactorGroupDegree;

        /// <summary>
        /// Temperature, seconds and milliseconds close this block of units before the velocity
        /// sets.
        /// </summary>
        private TranslationItem unitTemperatureCelcius;
        private TranslationItem unitTimeSeconds;
        private TranslationItem unitTimeMilliSeconds;

        private TranslationItem unitVelocityMetric;
        private TranslationItem unitVelocityInch;
        private TranslationItem unitVelocityRevolution;
        private TranslationItem unitVelocityDegree;

        private TranslationItem unitVelocityFactorGroupMetric;
        private TranslationItem unitVelocityFactorGroupInch;
        private TranslationItem unitVelocityFactorGroupRevolution;
        private TranslationItem unitVelocityFactorGroupDegree;

        /// <summary>
        /// Voltage, torque, torque constant, resistance and inductance here use the unit prefix.
        /// The later Units region has unitsVoltage, unitsTorque..., unitsTorqueConstant...,
        /// unitsResistance and unitsInductance with the units prefix; the names differ by one
        /// letter and are different fields.
        /// </summary>
        private TranslationItem unitVoltage;
        private TranslationItem unitTorque;
        private TranslationItem unitTorqueConstant;
        private TranslationItem unitResistance;
        private TranslationItem unitInductance;

        /// <summary>
        /// I2T level percent, torque feed forward and IP address are the last unit fields of this
        /// region.
        /// </summary>
        private TranslationItem unitI2TLevelPercent;
        private TranslationItem unitTorqueFeedForward;
        private TranslationItem unitIpAddress;
        #endregion

        #region Enum

        #region EnumBrakeChopperThresholds
        /* EnumBrakeChopperThresholds */
        private TranslationItem enumBrakeChopperThresholds90V;
        #endregion

        #region EnumCanOpenBaudrates
        /* EnumCanOpenBaudrates */
        private TranslationItem enumCanOpenBaudrates1MBaud;
        /// <summary>
        /// The CANopen baud rate fields run in falling order by name, 1MBaud, 800k, 500k, 250k,
        /// 125k, 100k, 50k and 20k, eight rates in all, followed by one Invalid field.
        /// </summary>
        private TranslationItem enumCanOpenBaudrates800kBaud;
        private TranslationItem enumCanOpenBaudrates500kBaud;
        private TranslationItem enumCanOpenBaudrates250kBaud;
        private TranslationItem enumCanOpenBaudrates125kBaud;
        private TranslationItem enumCanOpenBaudrates100kBaud;
        private TranslationItem enumCanOpenBaudrates50kBaud;
        private TranslationItem enumCanOpenBaudrates20kBaud;

        private TranslationItem enumCanOpenBaudratesInvalid;
        #endregion

        #region EnumFhppProfiles
        /* EnumFhppProfiles */
        private TranslationItem enumFhppProfilesOnlyFhpp;
        /// <summary>
        /// Two FHPP profile values; enumCanOpenProfilesFHPP in the next region is a different field
        /// with a different spelling.
        /// </summary>
        private TranslationItem enumFhppProfilesFpcandFhpp;
        #endregion

        #region EnumCanOpenProfiles
        /* EnumCanOpenProfiles */
        private TranslationItem enumCanOpenProfilesCiA402;
        /// <summary>
        /// Two CANopen profile values, CiA402 and FHPP.
        /// </summary>
        private TranslationItem enumCanOpenProfilesFHPP;
        #endregion

        #region EnumClosedLoopDataModes
        /* EnumClosedLoopDataModes */
        private TranslationItem enumClosedLoopDataModesDefault;
        /// <summary>
        /// Six closed loop data modes: Default, Calculated, NotSupported, Optimized, Uploaded and
        /// InvalidValues.
        /// </summary>
        private TranslationItem enumClosedLoopDataModesCalculated;
        private TranslationItem enumClosedLoopDataModesNotSupported;
        private TranslationItem enumClosedLoopDataModesOptimized;
        private TranslationItem enumClosedLoopDataModesUploaded;
        private TranslationItem enumClosedLoopDataModesInvalidValues;
        #endregion

        #region EnumControlProfiles
        /* EnumControlProfiles */
        private TranslationItem enumControlProfilesValveType;
        /// <summary>
        /// Two control profile values.
        /// </summary>
        private TranslationItem enumControlProfilesBCD;
        #endregion

        #region EnumControlInterfaces
        /* EnumControlInterfaces */
        private TranslationItem enumControlInterfacesIoLink;
        /// <summary>
        /// Four control interface values: IO-Link, I-Port, Modbus and digital I/O.
        /// </summary>
        private TranslationItem enumControlInterfacesIport;
        private TranslationItem enumControlInterfacesModbus;
        private TranslationItem enumControlInterfacesDigitalIo;
        #endregion

        #region EnumDigitalOutputMapping
        /* EnumDigitalOutputMapping combined with DigitalOutputNode */
        private TranslationItem enumDigitalOutputMappingInactive;
        /// <summary>
        /// After the Inactive field come twenty-one value fields in all, ending with
        /// Velocity0Warning, and then four Node fields (Motion, Homing, Comparators, ErrorWarnings)
        /// that group them.
        /// </summary>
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
        /// <summary>
        /// ForceLimitReached here and enumTraceDigitalDataForceLimitReached in the trace digital
        /// data enum are two separate fields.
        /// </summary>
        private TranslationItem enumDigitalOutputMappingForceLimitReached;
        private TranslationItem enumDigitalOutputMappingOutputHigh;
        private TranslationItem enumDigitalOutputMappingOutputLow;
        private TranslationItem enumDigitalOutputMappingI2TWarning;
        private TranslationItem enumDigitalOutputMappingVelocity0Warning;
        private TranslationItem enumDigitalOutputMappingMotionNode;
        private TranslationItem enumDigitalOutputMappingHomingNode;
        private TranslationItem enumDigitalOutputMappingComparatorsNode;
        private TranslationItem enumDigitalOutputMappingErrorWarningsNode;
        #endregion

        #region EnumMotionEndOptions
        /* EnumMotionEndOptions*/
        private TranslationItem enumMotionEndOptionsNoRamp;
        /// <summary>
        /// Four motion end options: no ramp, quick stop brake ramp, brake ramp and positioning end.
        /// </summary>
        private TranslationItem enumMotionEndOptionsQSBrakeRamp;
        private TranslationItem enumMotionEndOptionsBrakeRamp;
        private TranslationItem enumMotionEndOptionsPositioningEnd;
        #endregion

        #region EnumErrorReactionsAG
        /* EnumErrorReactionsA EnumErrorReactionsB EnumErrorReactionsC EnumErrorReactionsD*/
        private TranslationItem enumErrorReactionsA;
        /// <summary>
        /// Five fields, A through E, sit under the first comment, although that comment names only
        /// A to D; F and G follow under the second comment, seven in all.
        /// </summary>
        private TranslationItem enumErrorReactionsB;
        private TranslationItem enumErrorReactionsC;
        private TranslationItem enumErrorReactionsD;
        private TranslationItem enumErrorReactionsE;
        /* EnumErrorReactionsF EnumErrorReactionsG */
        private TranslationItem enumErrorReactionsF;
        private TranslationItem enumErrorReactionsG;
        #endregion

        #region EnumErrorTypes
        /* EnumErrorTypes */
        private TranslationItem enumErrorTypesError;
        /// <summary>
        /// Three error types (error, warning, ignore), used apart from the error management table
        /// headers of the same names.
        /// </summary>
        private TranslationItem enumErrorTypesWarning;
        private TranslationItem enumErrorTypesIgnore;
        #endregion

        #region EnumHomingMethodDirections
        /* EnumHomingMethodDirections */
        private TranslationItem enumHomingMethodDirectionsNegative;
        /// <summary>
        /// Two homing directions, negative first.
        /// </summary>
        private TranslationItem enumHomingMethodDirectionsPositive;
        #endregion

        #region EnumHomingMethodTargets
        /* EnumHomingMethodTargets */
        private TranslationItem enumHomingMethodTargetsBlock;
        /// <summary>
        /// The eight homing targets pair up. Limit switch, homing switch and current position each
        /// have a with-index and a without-index form, and block has a plain form and a
        /// WithCurrentLimit form.
        /// </summary>
        private TranslationItem enumHomingMethodTargetsBlockWithCurrentLimit;
        private TranslationItem enumHomingMethodTargetsLimitSwitchIndex;
        private TranslationItem enumHomingMethodTargetsHomingSwitchIndex;
        private TranslationItem enumHomingMethodTargetsCurrentPosition;
        private TranslationItem enumHomingMethodTargetsLimitSwitchWithoutIndex;
        private TranslationItem enumHomingMethodTargetsHomingSwitchWithoutIndex;
        private TranslationItem enumHomingMethodTargetsCurrentPositionWithIndex;
        #endregion

        #region EnumAxisOptionsInputTypes
        /* EnumAxisOptionsInputTypes */
        private TranslationItem enumAxisOptionsInputTypesNone;
        /// <summary>
        /// Seven input types: none, negative and positive limit switch, homing switch and three
        /// Special values (None, Open, Closed).
        /// </summary>
        private TranslationItem enumAxisOptionsInputTypesLimitSwitchNegative;
        private TranslationItem enumAxisOptionsInputTypesLimitSwitchPositive;
        private TranslationItem enumAxisOptionsInputTypesHomingSwitch;
        private TranslationItem enumAxisOptionsInputTypesSpecialNone;
        private TranslationItem enumAxisOptionsInputTypesSpecialOpen;
        private TranslationItem enumAxisOptionsInputTypesSpecialClosed;
        #endregion

        #region EnumAxisOptionsInputSelectedType
        /* EnumAxisOptionsInputSelectedType */
        private TranslationItem enumAxisOptionsInputSelectedTypeNone;
        /// <summary>
        /// The seven selected types combine switch and contact state. The limit switches appear as
        /// Negative and Positive, each Closed and Open, while the homing switch appears only as
        /// Negative.
        /// </summary>
        private TranslationItem enumAxisOptionsInputSelectedTypeLimitSwitchNegativeClosed;
        private TranslationItem enumAxisOptionsInputSelectedTypeLimitSwitchNegativeOpen;
        private TranslationItem enumAxisOptionsInputSelectedTypeLimitSwitchPositiveClosed;
        private TranslationItem enumAxisOptionsInputSelectedTypeLimitSwitchPositiveOpen;
        private TranslationItem enumAxisOptionsInputSelectedTypeHomingSwitchNegativeClosed;
        private TranslationItem enumAxisOptionsInputSelectedTypeHomingSwitchNegativeOpen;
        #endregion

        #region EnumLinearMeasurements
        /* EnumLinearMeasurements */
        private TranslationItem enumLinearMeasurementsMetric;
        /// <summary>
        /// Two linear measurement systems, metric and inch.
        /// </summary>
        private TranslationItem enumLinearMeasurementsInch;
        #endregion

        #region EnumRecordStartConditions
        /* EnumRecordStartConditions */
        private TranslationItem enumRecordStartConditionsIgnore;
        /// <summary>
        /// Three record start conditions: ignore, delay and interrupt.
        /// </summary>
        private TranslationItem enumRecordStartConditionsDelay;
        private TranslationItem enumRecordStartConditionsInterrupt;
        #endregion

        #region EnumRecordOptionCodes
        /* EnumRecordQuickStopOptions */
        private TranslationItem enumRecordQuickStopOptionsDisable;
        /// <summary>
        /// Five quick stop options, each naming a ramp and the state it leads to.
        /// </summary>
        private TranslationItem enumRecordQuickStopOptionsSlowDownRampSwitchOnDisabled;
        private TranslationItem enumRecordQuickStopOptionsQuickStopRampSwitchOnDisabled;
        private TranslationItem enumRecordQuickStopOptionsSlowDownRampQuickStopActive;
        private TranslationItem enumRecordQuickStopOptionsQuickStopRampQuickStopActive;
        /* EnumRecordShutdownOptions */
        private TranslationItem enumRecordShutdownOptionsDisable;
        /// <summary>
        /// Shutdown has two options, disable and slow-down ramp.
        /// </summary>
        private TranslationItem enumRecordShutdownOptionsSlowDownRamp;
        /* EnumRecordDisableOperationOptions */
        private TranslationItem enumRecordDisableOperationOptionsDisable;
        /// <summary>
        /// Disable operation has the same two options as shutdown, as separate fields.
        /// </summary>
        private TranslationItem enumRecordDisableOperationOptionsSlowDownRamp;
        /* EnumRecordHaltBehaviourOptions */
        private TranslationItem enumRecordHaltBehaviourOptionsSlowDownRamp;
        /// <summary>
        /// Halt behaviour has two options, slow-down ramp and quick stop ramp.
        /// </summary>
        private TranslationItem enumRecordHaltBehaviourOptionsQuickStopRamp;
        #endregion

        #region EnumRecordTypes

        /* EnumRecordTypes take care the selected order! */
        private TranslationItem enumRecordTypesInactive;
        /// <summary>
        /// The plain set has eight fields in this order: Inactive, PosAbsolute, PosRelativeN,
        /// PosRelativeA, VelocitySL, VelocitySLO, ForceSL, ForceSLO.
        /// </summary>
        private TranslationItem enumRecordTypesPosAbsolute;
        private TranslationItem enumRecordTypesPosRelativeN;
        private TranslationItem enumRecordTypesPosRelativeA;
        private TranslationItem enumRecordTypesVelocitySL;
        private TranslationItem enumRecordTypesVelocitySLO;
        private TranslationItem enumRecordTypesForceSL;
        private TranslationItem enumRecordTypesForceSLO;

        /* EnumRecordTypes take care the selected order! */
        private TranslationItem enhancedEnumRecordTypesInactive;
        /// <summary>
        /// The enhanced set uses the same eight suffixes in the same order as the plain set above.
        /// Reordering or adding a field in one set does not touch the other, so the two need to be
        /// kept in step by hand.
        /// </summary>
        private TranslationItem enhancedEnumRecordTypesPosAbsolute;
        private TranslationItem enhancedEnumRecordTypesPosRelativeN;
        private TranslationItem enhancedEnumRecordTypesPosRelativeA;
        private TranslationItem enhancedEnumRecordTypesVelocitySL;
        private TranslationItem enhancedEnumRecordTypesVelocitySLO;
        private TranslationItem enhancedEnumRecordTypesForceSL;
        private TranslationItem enhancedEnumRecordTypesForceSLO;

        #endregion

        #region EnumRotativeMeasurements
        /* EnumRotativeMeasurements */
        private TranslationItem enumRotativeMeasurementsRevolutions;
        /// <summary>
        /// Two rotative measurement units, revolutions and degree.
        /// </summary>
        private TranslationItem enumRotativeMeasurementsDegree;
        #endregion

        #region EnumSetSequenceConditions
        /* EnumSetSequenceConditions */
        private TranslationItem enumSetSequenceConditionsInactive;
        /// <summary>
        /// Six set sequence conditions: inactive, MC active and the four comparator kinds.
        /// </summary>
        private TranslationItem enumSetSequenceConditionsMCActive;
        private TranslationItem enumSetSequenceConditionsPositionComparatorActive;
        private TranslationItem enumSetSequenceConditionsVelocityComparatorActive;
        private TranslationItem enumSetSequenceConditionsTimeComparatorActive;
        private TranslationItem enumSetSequenceConditionsForceComparatorActive;
        #endregion

        #region EnumTeachTarget
        /* EnumTeachTarget*/
        private TranslationItem enumTeachTargetSelectedRecordTarget;
        /// <summary>
        /// Seven teach targets: the selected record target, axis and project zero points, both
        /// software limits, and the comparator position maximum and minimum of the selected record.
        /// </summary>
        private TranslationItem enumTeachTargetAxisZeroPoint;
        private TranslationItem enumTeachTargetProjectZeroPoint;
        private TranslationItem enumTeachTargetSoftwareLimitPositive;
        private TranslationItem enumTeachTargetSoftwareLimitNegative;
        private TranslationItem enumTeachTargetSelectedRecordComparatorPositionMaximum;
        private TranslationItem enumTeachTargetSelectedRecordComparatorPositionMinimum;
        #endregion

        #region Trace
        #region EnumCurveMode
        /* EnumCurveMode */
        private TranslationItem enumTraceCurveModesOverwrite;
        /// <summary>
        /// Two curve modes, overwrite and add.
        /// </summary>
        private TranslationItem enumTraceCurveModesAdd;
        #endregion

        #region EnumTraceDataType
        /* EnumTraceDataType */
        private TranslationItem enumTraceDataTypesNumeric;
        /// <summary>
        /// Three trace data types: numeric, digital and force trace.
        /// </summary>
        private TranslationItem enumTraceDataTypesDigital;
        private TranslationItem enumTraceDataTypesForceTrace;

        #endregion

        #region EnumTraceTriggerMode
        /*  EnumTraceTriggerMode */
        private TranslationItem enumTraceTriggerModesCyclic;
        /// <summary>
        /// Two trigger modes, cyclic and single.
        /// </summary>
        private TranslationItem enumTraceTriggerModesSingle;
        #endregion

        #region EnumTraceDigitalData
        /* EnumTraceDigitalData*/
        private TranslationItem enumTraceDigitalDataInactive;
        /// <summary>
        /// After the Inactive field come sixteen signal fields, from controller enable to encoder
        /// index pulse, and then three Node fields (OperationState, Comparators, Motion) that group
        /// them.
        /// </summary>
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

        #region EnumTraceDisplayMode
        /* EnumTraceDisplayMode*/
        private TranslationItem enumTraceDisplayModesNewPage;
        /// <summary>
        /// Two display modes, new page and current page.
        /// </summary>
        private TranslationItem enumTraceDisplayModesCurrentPage;
        #endregion

        #region EnumTraceNumericData
        /* EnumTraceNumericData */
        private TranslationItem enumTraceNumericDataInactive;
        /// <summary>
        /// Position has actual, setpoint and following error. Velocity, motor current and force
        /// each come as actual, setpoint and deviation, and velocity also has a trajectory
        /// generator setpoint.
        /// </summary>
        private TranslationItem enumTraceNumericDataPositionActual;
        private TranslationItem enumTraceNumericDataPositionSetpoint;
        private TranslationItem enumTraceNumericDataFollowingError;
        private TranslationItem enumTraceNumericDataVelocityActual;
        private TranslationItem enumTraceNumericDataVelocitySetpoint;
        private TranslationItem enumTraceNumericDataDeviationVelocity;
        private TranslationItem enumTraceNumericDataVelocitySetpointTrajectoryGenerator;
        private TranslationItem enumTraceNumericDataAccelerationSetpoint;
        private TranslationItem enumTraceNumericDataMotorCurrentActual;
        private TranslationItem enumTraceNumericDataMotorCurrentSetpoint;
        private TranslationItem enumTraceNumericDataDeviationMotorCurrent;
        private TranslationItem enumTraceNumericDataForceActual;
        private TranslationItem enumTraceNumericDataForceSetpoint;
        private TranslationItem enumTraceNumericDataDeviationForce;
        private TranslationItem enumTraceNumericDataIntermediateCircuitVoltage;
        private TranslationItem enumTraceNumericDataPowerStageTemperature;
        /// <summary>
        /// Record number comes as actual and setpoint, and error and warning as actual values.
        /// </summary>
        private TranslationItem enumTraceNumericDataRecordNumberActual;
        private TranslationItem enumTraceNumericDataRecordNumberSetpoint;
        private TranslationItem enumTraceNumericDataErrorActual;
        private TranslationItem enumTraceNumericDataWarningActual;
        private TranslationItem enumTraceNumericDataI2TLevel;
        /// <summary>
        /// Five Node fields group the numeric data: position, velocity, motor current, force/torque
        /// and record number.
        /// </summary>
        private TranslationItem enumTraceNumericDataPositionNode;
        private TranslationItem enumTraceNumericDataVelocityNode;
        private TranslationItem enumTraceNumericDataMotorCurrentNode;
        private TranslationItem enumTraceNumericDataForceTorqueNode;
        private TranslationItem enumTraceNumericDataRecordNumberNode;

        /// <summary>
        /// OperationMode comes after the Node fields and belongs to none of the groups named above
        /// it.
        /// </summary>
        private TranslationItem enumTraceNumericDataOperationMode;

        #endregion

        #region EnumTraceTriggerEdge
        /* EnumTraceTriggerEdge */
        private TranslationItem enumTraceTriggerEdgesTrailing;
        /// <summary>
        /// Three trigger edges: trailing, rising and both.
        /// </summary>
        private TranslationItem enumTraceTriggerEdgesRising;
        private TranslationItem enumTraceTriggerEdgesBoth;
        #endregion
        #endregion
        #region EnumMotorOperationModes
        /* EnumMotorOperationModes */
        private TranslationItem enumMotorOperationModesControlled;
        /// <summary>
        /// Two motor operation modes; the motor data page has its own ModeControlled and
        /// ModeOperated fields.
        /// </summary>
        private TranslationItem enumMotorOperationModesOperated;
        #endregion
        #region DiagnosticBusProtocols
        /* DiagnosticBusProtocols*/
        private TranslationItem enumBusProtocolsInvalid;
        /// <summary>
        /// Twelve bus protocol values: Invalid followed by eleven protocol fields with short
        /// suffixes, used as written.
        /// </summary>
        private TranslationItem enumBusProtocolsDIO;
        private TranslationItem enumBusProtocolsTORNETOR;
        private TranslationItem enumBusProtocolsSVE;
        private TranslationItem enumBusProtocolsWeb;
        private TranslationItem enumBusProtocolsCO;
        private TranslationItem enumBusProtocolsPB;
        private TranslationItem enumBusProtocolsPN;
        private TranslationItem enumBusProtocolsEC;
        private TranslationItem enumBusProtocolsEP;
        private TranslationItem enumBusProtocolsLK;
        private TranslationItem enumBusProtocolsMT;


        #endregion
        #region EnumFlyingMeasureModes
        /* EnumFlyingMeasureModes */
        private TranslationItem enumFlyingMeasureModeDeactivated;
        /// <summary>
        /// Three flying measure modes: deactivated, after read-out and immediately.
        /// </summary>
        private TranslationItem enumFlyingMeasureModeAfterReadOut;
        private TranslationItem enumFlyingMeasureModeImmediately;

        #endregion
        #region EnumErrorManagementSortingOptions
        /// <summary>
        /// Two sorting options, index and affiliation, separate from the error management page's
        /// Sorting heading.
        /// </summary>
        private TranslationItem enumErrorManagementSortingOptionsIndex;
        private TranslationItem enumErrorManagementSortingOptionsAffiliation;
        #endregion
        #endregion
        #region DeviceError
        /// <summary>
        /// Three named device error texts (unknown error, set enable operation in device, fault
        /// flag set), kept apart from the numbered deviceError fields in the Errors region.
        /// </summary>
        private TranslationItem deviceErrorUnknownError;
        private TranslationItem deviceErrorSetEnableOperationInDevice;
        private TranslationItem deviceErrorFaultFlagSet;
        #endregion
        #region Trace
        /// <summary>
        /// The trace view commands start with close, unzoom, show and hide signal, cam insert and
        /// delete, curve smoothing, line width and style, and the export commands.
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
        /// <summary>
        /// Three export variants follow: CSV to clipboard, one diagram as image and all diagrams as
        /// image.
        /// </summary>
        private TranslationItem traceExportCSVToClipboard;
        private TranslationItem traceExportDiagramAsImage;
        private TranslationItem traceExportAllDiagramsAsImage;
        /// <summary>
        /// OriginalSize and the three height fields trace640Height, trace800Height and
        /// trace1024Height make four size choices.
        /// </summary>
        private TranslationItem traceOriginalSize;
        private TranslationItem trace640Height;
        private TranslationItem trace800Height;
        private TranslationItem trace1024Height;
        /// <summary>
        /// Left and right axis, digital and analog diagram complete the view commands.
        /// </summary>
        private TranslationItem traceLeftAxis;
        private TranslationItem traceRightAxis;
        private TranslationItem traceDigitalDiagram;
        private TranslationItem traceAnalogDiagram;

        /// <summary>
        /// Markers, colour, delta time and delta X are the measuring marker read-outs.
        /// </summary>
        private TranslationItem traceMarkers;
        private TranslationItem traceColor;
        private TranslationItem traceDeltaTime;
        private TranslationItem traceDeltaX;

        /// <summary>
        /// Twenty-two Nominal/Actual pairs follow, 44 fields in all, with the Nominal field always
        /// first. They cover linear motion through jerk, four rotative variants, current and
        /// voltage, four angular quantities, pressure, force, torque and power.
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

        /// <summary>
        /// The Rotative pairs cover position, velocity, acceleration and deceleration only; jerk
        /// has no Rotative pair.
        /// </summary>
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

        /// <summary>
        /// Force comes as Relative, Absolute and AbsoluteRotative pairs; torque has only Relative
        /// and Absolute.
        /// </summary>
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
        /// Five state signals: motion complete, stop, enable, warning and error.
        /// </summary>
        private TranslationItem traceMotionComplete;
        private TranslationItem traceStop;
        private TranslationItem traceEnable;
        private TranslationItem traceWarning;
        private TranslationItem traceError;

        private TranslationItem traceShowSymbols;

        /// <summary>
        /// Three tab delete commands: this tab, all tabs and all but this one.
        /// </summary>
        private TranslationItem traceDeleteTab;

        private TranslationItem traceDeleteAllTabs;

        private TranslationItem traceDeleteAllTabsButThis;

        /// <summary>
        /// Three question and title pairs follow, one per delete command, with the question
        /// declared before its title each time.
        /// </summary>
        private TranslationItem traceQuestionDeleteTraceView;

        private TranslationItem traceQuestionDeleteTraceViewTitle;

        private TranslationItem traceQuestionDeleteAllTraceView;

        private TranslationItem traceQuestionDeleteAllTraceViewTitle;

        private TranslationItem traceQuestionDeleteAllButOneTraceView;

        private TranslationItem traceQuestionDeleteAllButOneTraceViewTitle;

        private TranslationItem traceTraceViewTabTitle;

        /// <summary>
        /// These quantity names match the Nominal/Actual pairs without the prefix, plus Length,
        /// Distance, Temperature, Time and the Digital, Numeric, NumericStepped, NumericPercentage
        /// and Undefined types. Temperature has no Nominal/Actual pair.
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
        private TranslationItem traceNumeric;
        private TranslationItem traceNumericStepped;
        private TranslationItem traceNumericPercentage;
        private TranslationItem traceUndefined;

        /// <summary>
        /// Toolbar and file commands for the trace view follow: load from device, view
        /// configuration, unzoom, two measuring markers, move with mouse, snap options, load and
        /// save view, memo, and expand and reduce buttons.
        /// </summary>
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
        /// <summary>
        /// FileError is followed by four specific errors: file open, deserialize, decompress and
        /// file save.
        /// </summary>
        private TranslationItem traceFileError;
        private TranslationItem traceErrorFileOpen;
        private TranslationItem traceErrorDeserialize;
        private TranslationItem traceErrorDecompress;
        private TranslationItem traceErrorFileSave;

        /// <summary>
        /// Length units: micrometre, millimetre, metre and inch.
        /// </summary>
        private TranslationItem traceMicrometer;
        private TranslationItem traceMillimeter;
        private TranslationItem traceMeter;
        private TranslationItem traceInch;

        /// <summary>
        /// Six velocity units, four metric-based and two imperial-based.
        /// </summary>
        private TranslationItem traceMillimetersPerSecond;
        private TranslationItem traceMetersPerSecond;
        private TranslationItem traceKilometersPerHour;
        private TranslationItem traceInchPerSecond;
        private TranslationItem traceFeetPerSecond;
        private TranslationItem traceMilesPerHour;

        /// <summary>
        /// Four acceleration units in squared form, and three in cubed form below.
        /// </summary>
        private TranslationItem traceMillimetersPerSecondSquared;
        private TranslationItem traceMetersPerSecondSquared;
        private TranslationItem traceInchPerSecondSquared;
        private TranslationItem traceFeetPerSecondSquared;

        private TranslationItem traceMillimetersPerSecondCubed;
        private TranslationItem traceMetersPerSecondCubed;
        private TranslationItem traceInchPerSecondCubed;

        /// <summary>
        /// Current and voltage each have a milli and a base unit.
        /// </summary>
        private TranslationItem traceMilliampere;
        private TranslationItem traceAmpere;

        private TranslationItem traceMillivolt;
        private TranslationItem traceVolt;

        /// <summary>
        /// Five angle units: degree, minute and second of arc, radian and revolution.
        /// </summary>
        private TranslationItem traceDegree;
        private TranslationItem traceMinuteOfArc;
        private TranslationItem traceSecondOfArc;
        private TranslationItem traceRadian;
        private TranslationItem traceRevolution;

        /// <summary>
        /// Six angular velocity units, each matching one angle unit or a thousand degrees per
        /// second, with revolutions per minute last.
        /// </summary>
        private TranslationItem traceDegreePerSecond;
        private TranslationItem traceKiloDegreePerSecond;
        private TranslationItem traceMinuteOfArcPerSecond;
        private TranslationItem traceSecondOfArcPerSecond;
        private TranslationItem traceRadianPerSecond;
        private TranslationItem traceRevolutionsPerMinute;

        /// <summary>
        /// Six angular acceleration units in the same order as the angular velocity units.
        /// </summary>
        private TranslationItem traceDegreePerSecondSquared;
        private TranslationItem traceKiloDegreePerSecondSquared;
        private TranslationItem traceMinuteOfArcPerSecondSquared;
        private TranslationItem traceSecondOfArcPerSecondSquared;
        private TranslationItem traceRadianPerSecondSquared;
        private TranslationItem traceRevolutionsPerMinutePerSecond;

        /// <summary>
        /// Four pressure units and three temperature units share this block without a blank line
        /// between them.
        /// </summary>
        private TranslationItem traceMegapascal;
        private TranslationItem traceMillibar;
        private TranslationItem traceBar;
        private TranslationItem tracePoundPerSquareInch;
        private TranslationItem traceDegreeCelsius;
        private TranslationItem traceDegreeFahrenheit;
        private TranslationItem traceKelvin;

        /// <summary>
        /// Three force units: pound-force, newton and kilonewton.
        /// </summary>
        private TranslationItem tracePoundForce;
        private TranslationItem traceNewton;
        private TranslationItem traceKilonewton;

        /// <summary>
        /// Seven time units from microsecond to week in rising order.
        /// </summary>
        private TranslationItem traceMicrosecond;
        private TranslationItem traceMillisecond;
        private TranslationItem traceSecond;
        private TranslationItem traceMinute;
        private TranslationItem traceHour;
        private TranslationItem traceDay;
        private TranslationItem traceWeek;

        /// <summary>
        /// Five torque units, three metric and two imperial.
        /// </summary>
        private TranslationItem traceNewtonMillimeter;
        private TranslationItem traceNewtonMeter;
        private TranslationItem traceMilliNewtonMeter;
        private TranslationItem tracePoundForceInch;
        private TranslationItem tracePoundForceFoot;

        /// <summary>
        /// Percent and per mille, then watt and milliwatt.
        /// </summary>
        private TranslationItem tracePercent;
        private TranslationItem tracePermill;

        private TranslationItem traceWatt;
        private TranslationItem traceMilliwatt;

        /// <summary>
        /// Four generic units for numeric, integer, digital and undefined signals.
        /// </summary>
        private TranslationItem traceNumericUnit;
        private TranslationItem traceNumericIntegerUnit;
        private TranslationItem traceDigitalUnit;
        private TranslationItem traceUndefinedUnit;

        /// <summary>
        /// Seven memo dialog fields: dialog, OK, cancel, title, subject, author and comment.
        /// </summary>
        private TranslationItem traceMemoDialog;
        private TranslationItem traceMemoOK;
        private TranslationItem traceMemoCancel;
        private TranslationItem traceMemoTitle;
        private TranslationItem traceMemoSubject;
        private TranslationItem traceMemoAuthor;
        private TranslationItem traceMemoComment;
        /// <summary>
        /// Trace configuration fields: configuration and details headings, delete signal, open
        /// file, colour, close, trace view and import signals.
        /// </summary>
        private TranslationItem traceConfigConfiguration;
        private TranslationItem traceConfigDetails;
        private TranslationItem traceConfigDeleteSignal;
        private TranslationItem traceConfigOpenFile;
        private TranslationItem traceConfigColor;
        private TranslationItem traceConfigClose;
        private TranslationItem traceConfigTraceView;
        private TranslationItem traceConfigImportSignals;
        /// <summary>
        /// Four axis range fields (y and x minimum and maximum) and three line widths of 1, 2 and 3
        /// pixels.
        /// </summary>
        private TranslationItem traceConfigyMin;
        private TranslationItem traceConfigyMax;
        private TranslationItem traceConfigxMin;
        private TranslationItem traceConfigxMax;
        private TranslationItem traceConfig1px;
        private TranslationItem traceConfig2px;
        private TranslationItem traceConfig3px;

        /// <summary>
        /// Six validation texts: X and Y exceeding the maximum or minimum, and one each for the
        /// minimum being smaller than the maximum, with Y declared before X.
        /// </summary>
        private TranslationItem traceConfigXValueExceedMax;
        private TranslationItem traceConfigXValueExceedMin;
        private TranslationItem traceConfigYValueExceedMax;
        private TranslationItem traceConfigYValueExceedMin;
        private TranslationItem traceConfigYValueMinSmallerMax;
        private TranslationItem traceConfigXValueMinSmallerMax;
        #endregion
        #region ConfigurationPanel
        /// <summary>
        /// Eighteen configuration panel fields. NoConfiguration, CurrentConfiguration,
        /// NewConfigurationTitle and EditConfigurationTitle each have a DeveloperMode twin; Create,
        /// Change and Delete each have a tool tip, while EnableDeveloperMode has none.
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
        private TranslationItem configurationPanelToolTipCreate;
        private TranslationItem configurationPanelToolTipChange;
        private TranslationItem configurationPanelToolTipDelete;
        /// <summary>
        /// Two reasons a configuration can be invalid: a newer plug-in version and developer mode.
        /// </summary>
        private TranslationItem configurationPanelMessageInvalidConfigurationNewerPlugInVersion;
        private TranslationItem configurationPanelMessageInvalidConfigurationDeveloperMode;
        #endregion

        #region ConfigurationWizard
        /// <summary>
        /// Wizard searching text and three part number fields: title, label and search.
        /// </summary>
        private TranslationItem configurationWizardUserControlSearching;
        private TranslationItem partNumberUserControlTitle;
        private TranslationItem partNumberUserControlPartNumber;
        private TranslationItem partNumberUserControlSearch;
        #endregion

        #region ConfigurationWizardDialog
        /// <summary>
        /// The second region named ConfigurationWizardDialog holds this single field.
        /// </summary>
        private TranslationItem configurationWizardDialogDeveloperModeEnabled;
        #endregion

        #region Steps
        /// <summary>
        /// CommonResult stands alone before the step fields.
        /// </summary>
        private TranslationItem wizardStepsCommonResult;
        /// <summary>
        /// The drive system decision step has eleven fields: title and instruction, two motor-axis
        /// combination choices, four drive systems and three descriptions. The axis motor unit has
        /// no Description field among them.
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
        /// <summary>
        /// The axis decision step has six fields: title, instruction, and linear and rotative axes,
        /// each in two variants.
        /// </summary>
        private TranslationItem wizardStepsAxisDecisionTitle;
        private TranslationItem wizardStepsAxisDecisionInstruction;
        private TranslationItem wizardStepsAxisDecisionLinearAxisZallevia;
        private TranslationItem wizardStepsAxisDecisionLinearAxisUserDefined;

        private TranslationItem wizardStepsAxisDecisionRotativeAxisZallevia;

        private TranslationItem wizardStepsAxisDecisionRotativeAxisUserDefined;
        /// <summary>
        /// Eleven motor configuration fields: title, motor, family, size, control interface,
        /// extension, brake, a no-data text, cable and cable length.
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
        /// <summary>
        /// Five motor gear fields: title, gear, type, extension and ratio.
        /// </summary>
        private TranslationItem wizardStepsMotorGearConfigurationTitle;
        private TranslationItem wizardStepsMotorGearConfigurationGear;
        private TranslationItem wizardStepsMotorGearConfigurationGearType;
        private TranslationItem wizardStepsMotorGearConfigurationGearExtension;
        private TranslationItem wizardStepsMotorGearConfigurationGearRatio;
        /// <summary>
        /// The user-defined motor step begins with eleven fields for title, motor and name, brake
        /// and presence, save, load and reset, the motor list and two name errors.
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
        /// Twenty-six message fields follow. Save has seven (success, already exists and failed
        /// pairs plus an unauthorized message), delete motor data has two, rename has three and
        /// delete motor has five. Import has six (two pairs plus unauthorized and invalid) and
        /// export has three (a failed pair plus unauthorized).
        /// </summary>
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessCaption;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessMessage;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsCaption;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsMessage;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedCaption;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedMessage;
        /// <summary>
        /// Five Unauthorized messages (save, rename, delete, import, export) have no Caption field
        /// of their own, unlike the other outcomes here.
        /// </summary>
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
        /// The motor data block has fourteen fields: a title, eleven values, and two Hint fields
        /// for the rotor moment of inertia and the pole pairs, each tied to a value field of the
        /// same name.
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
        /// The measuring system block has twenty-two fields: six encoder types, input, properties,
        /// power supply, line count, an options heading, seven option fields, and an error and a
        /// change warning.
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
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse;

        /// <summary>
        /// The seven option fields include WithoutCommutation. The direct drive measuring system
        /// has the other six option names but not this one.
        /// </summary>
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithoutCommutation;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemNoEncoderSelectedError;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationMeasuringSystemChangeWarning;
        /// <summary>
        /// The temperature monitoring block has twenty-five fields: sensor kinds (inactive,
        /// digital, analogue), five sensor types including user defined, switch type with NO and
        /// NC, the monitoring options, and a characteristic curve with two resistance values and a
        /// difference message.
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
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError;
        /// <summary>
        /// Three cable set fields: title, motor cable and cable length.
        /// </summary>
        private TranslationItem wizardStepsUserDefinedMotorConfigurationCableSetTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationCableSetMotorCable;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationCableSetCableLength;

        /// <summary>
        /// Five load dialog fields, ten manage dialog fields and three rename dialog fields follow,
        /// each with its own buttons.
        /// </summary>
        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoadDialogTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoadDialogOk;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoadDialogCancel;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoadDialogHelp;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogRename;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogDelete;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogImport;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogExport;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogClose;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogHelp;
        /// <summary>
        /// The manage dialog has a file filter and separate titles for import and export.
        /// </summary>
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogFileFilter;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogImportTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogExportTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationRenameDialogTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationRenameDialogOk;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationRenameDialogCancel;
        /// <summary>
        /// Five axis option fields, then two mounting kit fields and the connection shaft setup.
        /// </summary>
        private TranslationItem wizardStepsAxisOptionsTitle;
        private TranslationItem wizardStepsAxisOptionsExternalGear;
        private TranslationItem wizardStepsAxisOptionsGear;
        private TranslationItem wizardStepsAxisOptionsPresent;
        private TranslationItem wizardStepsAxisOptionsSetup;
        private TranslationItem wizardStepsMountingKitTitle;
        private TranslationItem wizardStepsMountingKitText;
        private TranslationItem wizardStepsAxisSetupConnectionShaft;
        /// <summary>
        /// The vendor linear axis step has eighteen fields, ending with axis setup variants
        /// (standard, guided, synchronized) and the connection shaft.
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
        /// <summary>
        /// The vendor rotative axis step has twelve fields, including Unlimited, which the linear
        /// step lacks.
        /// </summary>
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationTitle;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationAxis;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationAxisType;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationAxisSize;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationVariant;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationWorkingStroke;
        /// <summary>
        /// Unlimited appears in separate fields across many steps: the rotative axis, user-defined
        /// linear and rotative axes, axis motor unit, special drive and summary, plus the reusable
        /// and sync dialog fields.
        /// </summary>
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationUnlimited;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationTechnology;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationGuidance;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationInternalGear;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationPresent;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationNoData;
        /// <summary>
        /// Eight user-defined linear axis fields and five user-defined rotative axis fields, each
        /// set ending with Accept.
        /// </summary>
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationTitle;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationAxis;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationConstruction;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationTechnology;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationWorkingStroke;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationUnlimited;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationFeedConstant;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationAccept;
        private TranslationItem wizardStepsUserDefinedRotativeAxisConfigurationTitle;
        private TranslationItem wizardStepsUserDefinedRotativeAxisConfigurationAxis;
        private TranslationItem wizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke;
        private TranslationItem wizardStepsUserDefinedRotativeAxisConfigurationUnlimited;
        private TranslationItem wizardStepsUserDefinedRotativeAxisConfigurationAccept;
        /// <summary>
        /// The axis motor unit step has nineteen fields, with a separate working stroke for
        /// rotative use and a part number title and label at the end.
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
        /// <summary>
        /// Two motor controller fields, title and controller.
        /// </summary>
        private TranslationItem wizardStepsMotorControllerConfigurationTitle;
        private TranslationItem wizardStepsMotorControllerConfigurationMotorController;
        /// <summary>
        /// The direct drive step has twenty-six fields: ten general ones and a measuring system
        /// block of sixteen. Its encoder list starts with Default where the user-defined motor list
        /// starts with Resolver.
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
        /// <summary>
        /// The special drive step has fourteen fields, with gear type, ratio, unlimited stroke and
        /// an Integral option.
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
        /// <summary>
        /// Nineteen summary fields list motor, controller, gear, brake, cable length (with an
        /// invalid variant), encoder and axis details, plus Present, NotPresent, None and Unlimited
        /// values.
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
        /// <summary>
        /// The find-device messages come as caption and message pairs for not found, not supported
        /// and not released. There are three Invalid... captions without a message of their own and
        /// two wizard panel messages.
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
        /// <summary>
        /// One apply caption is followed by four apply messages for controller, motor, axis and
        /// motor controller.
        /// </summary>
        private TranslationItem wizardStepsMessagesFindDeviceApplyCaption;
        private TranslationItem wizardStepsMessagesFindDeviceApplyControllerMessage;
        private TranslationItem wizardStepsMessagesFindDeviceApplyMotorMessage;
        private TranslationItem wizardStepsMessagesFindDeviceApplyAxisMessage;
        private TranslationItem wizardStepsMessagesFindDeviceApplyMotorControllerMessage;
        /// <summary>
        /// A single hint about closed loop data closes the steps.
        /// </summary>
        private TranslationItem wizardStepsMessagesClosedLoopDataWarningHint;

        #endregion

        #region EnableDeveloperModeDialog
        /// <summary>
        /// Seven developer mode dialog fields: title, message, enable, and success and error
        /// caption/text pairs.
        /// </summary>
        private TranslationItem enableDeveloperModeDialogTitle;
        private TranslationItem enableDeveloperModeDialogMessage;
        private TranslationItem enableDeveloperModeDialogEnable;
        private TranslationItem enableDeveloperModeDialogMessagesSuccessCaption;
        private TranslationItem enableDeveloperModeDialogMessagesSuccessText;
        private TranslationItem enableDeveloperModeDialogMessagesErrorCaption;
        private TranslationItem enableDeveloperModeDialogMessagesErrorText;
        #endregion

        #region FindDeviceMultipleResultsDialog
        /// <summary>
        /// Three fields for the multiple-results dialog: title, message and an unknown entry.
        /// </summary>
        private TranslationItem findDeviceMultipleResultsDialogTitle;
        private TranslationItem findDeviceMultipleResultsDialogMessage;
        private TranslationItem findDeviceMultipleResultsDialogUnknown;
        #endregion

        #region ErrorProvider
        /// <summary>
        /// Three more errorProvider fields, apart from the fourteen in the PluginErrorProvider
        /// region: greater than zero, between and cable length.
        /// </summary>
        private TranslationItem errorProviderGreaterThanZero;
        private TranslationItem errorProviderBetween;
        private TranslationItem errorProviderCableLenght;
        #endregion

        #region Units
        /// <summary>
        /// Twenty units fields. Feed constant, moment of inertia, torque and torque constant come
        /// as Metric/Imperial pairs, and rotative velocity as Revolution/Degree. This set says
        /// Imperial where the unit* fields say Inch.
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

        #region DatabaseComboBoxItems
        /// <summary>
        /// Seven generic entries: gear none, special, configurable ratio, user-defined gear, motor
        /// and axis, and a custom working stroke.
        /// </summary>
        private TranslationItem drivesDatabaseGearNone;
        private TranslationItem drivesDatabaseGearSpecial;
        private TranslationItem drivesDatabaseGearRatioConfigurable;
        private TranslationItem drivesDatabaseGearUserDefined;
        private TranslationItem drivesDatabaseMotorUserDefined;
        private TranslationItem drivesDatabaseAxisUserDefined;
        private TranslationItem drivesDatabaseWorkingStrokeCustom;

        /// <summary>
        /// Every database category below starts with a none or unknown entry. Counts: motor types
        /// 7, motion types 4, axis types 7, encoders 6, force transfer principles 9, guidances 9,
        /// guidance constructions 8, drive systems 6, drive types 3, fieldbus protocols 8.
        /// </summary>
        private TranslationItem drivesDatabaseMotorTypeUnkown;
        private TranslationItem drivesDatabaseMotorTypeStepper;
        private TranslationItem drivesDatabaseMotorTypeServo;
        private TranslationItem drivesDatabaseMotorTypeBrushedDC;
        private TranslationItem drivesDatabaseMotorTypeLinear;
        private TranslationItem drivesDatabaseMotorTypeCommutedDC;
        private TranslationItem drivesDatabaseMotorTypeCommutedMaxonDC;

        /// <summary>
        /// Motion types: unknown, linear, rotary and combined linear-rotary.
        /// </summary>
        private TranslationItem drivesDatabaseMotionTypeUnkown;
        private TranslationItem drivesDatabaseMotionTypeLinearMotion;
        private TranslationItem drivesDatabaseMotionTypeRotaryMotion;
        private TranslationItem drivesDatabaseMotionTypeLinearRotaryMotion;
        private TranslationItem drivesDatabaseAxisTypeUnkown;
        private TranslationItem drivesDatabaseAxisTypePortal;
        private TranslationItem drivesDatabaseAxisTypeCantileverFix;
        private TranslationItem drivesDatabaseAxisTypeDriveElectroCylinder;
        private TranslationItem drivesDatabaseAxisTypeDriveMiniSlide;
        private TranslationItem drivesDatabaseAxisTypeCantivleverOpen;
        private TranslationItem drivesDatabaseAxisTypeRotaryModule;

        /// <summary>
        /// The encoder category starts with NoEncoder instead of an unknown entry.
        /// </summary>
        private TranslationItem drivesDatabaseEncoderNoEncoder;
        private TranslationItem drivesDatabaseEncoderSingleTurn;
        private TranslationItem drivesDatabaseEncoderMultiTurn;
        private TranslationItem drivesDatabaseEncoderSingleOrMultiTurn;
        private TranslationItem drivesDatabaseEncoderResolver;
        private TranslationItem drivesDatabaseEncoderBiSSInterface;
        /// <summary>
        /// Nine force transfer principles, starting with unknown.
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
        /// <summary>
        /// The guidance category starts with NoGuidance, and the guidance construction category
        /// after it starts with its own NoGuidance field; the two are separate.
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

        /// <summary>
        /// Six drive systems match the choices in the drive system decision step, with an unknown
        /// entry first.
        /// </summary>
        private TranslationItem drivesDatabaseDriveSystemUnkown;
        private TranslationItem drivesDatabaseDriveSystemMotorAxisCombination;
        private TranslationItem drivesDatabaseDriveSystemAxisMotorUnit;
        private TranslationItem drivesDatabaseDriveSystemMotorController;
        private TranslationItem drivesDatabaseDriveSystemDirectDrive;
        private TranslationItem drivesDatabaseDriveSystemSpecialDrive;

        /// <summary>
        /// Three drive types: unknown, electric and pneumatic.
        /// </summary>
        private TranslationItem drivesDatabaseDriveTypeUnkown;
        private TranslationItem drivesDatabaseDriveTypeElectric;
        private TranslationItem drivesDatabaseDriveTypePneumatic;

        /// <summary>
        /// Eight fieldbus protocols, starting with None and ending with digital I/O.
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

        #region IPConfigurationDialog
        /* IPConfigurationDialog */
        private TranslationItem ipConfigurationDialogTitle;
        /// <summary>
        /// The IP configuration dialog has sixteen fields: title, description, three address modes,
        /// address, mask and gateway, status, hint, four buttons and three error provider texts.
        /// </summary>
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

        /// <summary>
        /// The three error provider texts cover an invalid address, an invalid subnet mask and the
        /// same-subnet check.
        /// </summary>
        private TranslationItem ipConfigurationDialogErrorProviderInvalidIpAddress;
        private TranslationItem ipConfigurationDialogErrorProviderInvalidSubnetMask;
        private TranslationItem ipConfigurationDialogErrorProviderSameSubnetValidator;
        #endregion

        #region IPStatusDialog
        /* IPStatusDialog */
        private TranslationItem ipStatusDialogTitle;
        /// <summary>
        /// The IP status dialog has eleven fields, its own set of the three address modes, and
        /// close and help buttons.
        /// </summary>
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

        #region WizardDialog
        /* WizardDialog */
        private TranslationItem wizardDialogOK;
        /// <summary>
        /// Six wizard buttons: OK, back, next, finish, cancel and help.
        /// </summary>
        private TranslationItem wizardDialogBack;
        private TranslationItem wizardDialogNext;
        private TranslationItem wizardDialogFinish;
        private TranslationItem wizardDialogCancel;
        private TranslationItem wizardDialogHelp;
        #endregion
        #region EditabilityUserControl
        /// <summary>
        /// Three editability actions (enable edit, disable edit, default values), each followed
        /// later by a matching tool tip field.
        /// </summary>
        private TranslationItem editabilityUserControlEnableEdit;
        private TranslationItem editabilityUserControlDisableEdit;
        private TranslationItem editabilityUserControlDefaultValues;
        private TranslationItem editabilityUserControlToolTipEnableEdit;
        private TranslationItem editabilityUserControlToolTipDisableEdit;
        private TranslationItem editabilityUserControlToolTipDefaultValues;
        #endregion

        #region ConfigurationInfoPanel
        /// <summary>
        /// Three info panel fields, kept apart from configurationPanelNoConfiguration,
        /// configurationPanelInvalidConfiguration and configurationPanelCreate.
        /// </summary>
        private TranslationItem configurationInfoPanelNoConfiguration;
        private TranslationItem configurationInfoPanelInvalidConfiguration;
        private TranslationItem configurationInfoPanelCreate;
        #endregion

        #region Errors
        /// <summary>
        /// Seventy-nine numbered error fields, deviceError1 to deviceError79, with no gaps in the
        /// numbering. The number in each name is part of the identifier only; nothing here links it
        /// to any value.
        /// </summary>
        private TranslationItem deviceError1;
        private TranslationItem deviceError2;
        private TranslationItem deviceError3;
        private TranslationItem deviceError4;
        private TranslationItem deviceError5;
        private TranslationItem deviceError6;
        private TranslationItem deviceError7;
        private TranslationItem deviceError8;
        private TranslationItem deviceError9;
        private TranslationItem deviceError10;
        private TranslationItem deviceError11;
        private TranslationItem deviceError12;
        private TranslationItem deviceError13;
        private TranslationItem deviceError14;
        private TranslationItem deviceError15;
        private TranslationItem deviceError16;
        private TranslationItem deviceError17;
        private TranslationItem deviceError18;
        private TranslationItem deviceError19;
        private TranslationItem deviceError20;
        private TranslationItem deviceError21;
        private TranslationItem deviceError22;
        private TranslationItem deviceError23;
        private TranslationItem deviceError24;
        private TranslationItem deviceError25;
        private TranslationItem deviceError26;
        private TranslationItem deviceError27;
        private TranslationItem deviceError28;
        private TranslationItem deviceError29;
        private TranslationItem deviceError30;
        private TranslationItem deviceError31;
        private TranslationItem deviceError32;
        private TranslationItem deviceError33;
        private TranslationItem deviceError34;
        private TranslationItem deviceError35;
        private TranslationItem deviceError36;
        private TranslationItem deviceError37;
        private TranslationItem deviceError38;
        private TranslationItem deviceError39;
        private TranslationItem deviceError40;
        private TranslationItem deviceError41;
        private TranslationItem deviceError42;
        private TranslationItem deviceError43;
        private TranslationItem deviceError44;
        private TranslationItem deviceError45;
        private TranslationItem deviceError46;
        private TranslationItem deviceError47;
        private TranslationItem deviceError48;
        private TranslationItem deviceError49;
        private TranslationItem deviceError50;
        private TranslationItem deviceError51;
        private TranslationItem deviceError52;
        private TranslationItem deviceError53;
        private TranslationItem deviceError54;
        private TranslationItem deviceError55;
        private TranslationItem deviceError56;
        private TranslationItem deviceError57;
        private TranslationItem deviceError58;
        private TranslationItem deviceError59;
        private TranslationItem deviceError60;
        private TranslationItem deviceError61;
        private TranslationItem deviceError62;
        private TranslationItem deviceError63;
        private TranslationItem deviceError64;
        private TranslationItem deviceError65;
        private TranslationItem deviceError66;
        private TranslationItem deviceError67;
        private TranslationItem deviceError68;
        private TranslationItem deviceError69;
        private TranslationItem deviceError70;
        private TranslationItem deviceError71;
        private TranslationItem deviceError72;
        private TranslationItem deviceError73;
        private TranslationItem deviceError74;
        private TranslationItem deviceError75;
        private TranslationItem deviceError76;
        private TranslationItem deviceError77;
        private TranslationItem deviceError78;
        private TranslationItem deviceError79;
        #endregion

        #region ReturnCodes
        /// <summary>
        /// Thirty return-code fields in four groups. Common uses 0 to 5 and 16 (seven fields), and
        /// ObjectAccess uses 128, 160, 162 to 174 and 224 to 225 (seventeen fields). Trace has one
        /// field with 128, and ParameterFile uses 128 to 132 (five fields).
        /// </summary>
        private TranslationItem communicationReturnCodesCommon0;
        private TranslationItem communicationReturnCodesCommon1;
        private TranslationItem communicationReturnCodesCommon2;
        private TranslationItem communicationReturnCodesCommon3;
        private TranslationItem communicationReturnCodesCommon4;
        private TranslationItem communicationReturnCodesCommon5;
        private TranslationItem communicationReturnCodesCommon16;
        /// <summary>
        /// ObjectAccess skips 161 between 160 and 162; a code without a field here has no matching
        /// name.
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
        /// <summary>
        /// The same suffix 128 appears in ObjectAccess, Trace and ParameterFile; the group word in
        /// the name keeps the three fields apart.
        /// </summary>
        private TranslationItem communicationReturnCodesTrace128;
        private TranslationItem communicationReturnCodesParameterFile128;
        private TranslationItem communicationReturnCodesParameterFile129;
        private TranslationItem communicationReturnCodesParameterFile130;
        private TranslationItem communicationReturnCodesParameterFile131;
        private TranslationItem communicationReturnCodesParameterFile132;
        #endregion

        #region FhppParameter
        /// <summary>
        /// Five fHPPGroup fields split the following object fields: 86 after Group1, 3 after
        /// Group2, 7 after Group3, 15 after Group4 and 10 after Group5, 126 fields in all with the
        /// group fields. Within each group the object names follow the sort order of the six
        /// characters after fHPPObject.
        /// </summary>
        private TranslationItem fHPPGroup1;
        private TranslationItem fHPPObject000A01;
        private TranslationItem fHPPObject000B01;
        private TranslationItem fHPPObject000C01;
        private TranslationItem fHPPObject007D01;
        /// <summary>
        /// Object names end either in 01 or in xx; the names are used as written.
        /// </summary>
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
        private TranslationItem fHPPObject01F401;
        private TranslationItem fHPPObject01F5xx;
        private TranslationItem fHPPObject01F601;
        private TranslationItem fHPPObject01F701;
        private TranslationItem fHPPObject020001;
        private TranslationItem fHPPObject021201;
        private TranslationItem fHPPObject021301;
        private TranslationItem fHPPObject021401;
        private TranslationItem fHPPObject021601;
        private TranslationItem fHPPObject021A01;
        private TranslationItem fHPPObject021B01;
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
        private TranslationItem fHPPObject03F201;
        private TranslationItem fHPPObject03F301;
        private TranslationItem fHPPObject03F4xx;
        private TranslationItem fHPPObject03F501;
        private TranslationItem fHPPObject03F701;
        private TranslationItem fHPPObject03F901;
        private TranslationItem fHPPObject0400xx;
        private TranslationItem fHPPObject040501;
        private TranslationItem fHPPObject041001;
        private TranslationItem fHPPObject041101;
        private TranslationItem fHPPObject042Cxx;
        private TranslationItem fHPPObject043201;
        /// <summary>
        /// Group2 starts a new run, and its first name sorts before some names in Group1, so the
        /// order holds only within a group and not across groups.
        /// </summary>
        private TranslationItem fHPPGroup2;
        private TranslationItem fHPPObject00CD01;
        private TranslationItem fHPPObject00E601;
        private TranslationItem fHPPObject011801;
        /// <summary>
        /// Group3 holds seven object fields.
        /// </summary>
        private TranslationItem fHPPGroup3;
        private TranslationItem fHPPObject012Cxx;
        private TranslationItem fHPPObject012Dxx;
        private TranslationItem fHPPObject012F01;
        private TranslationItem fHPPObject013001;
        private TranslationItem fHPPObject0136xx;
        private TranslationItem fHPPObject015E01;
        private TranslationItem fHPPObject015F01;
        /// <summary>
        /// Group4 holds fifteen object fields, each ending in 01.
        /// </summary>
        private TranslationItem fHPPGroup4;
        private TranslationItem fHPPObject01FE01;
        private TranslationItem fHPPObject020801;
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
        /// <summary>
        /// Group5 holds the last ten object fields, each ending in 01.
        /// </summary>
        private TranslationItem fHPPGroup5;
        private TranslationItem fHPPObject03FE01;
        private TranslationItem fHPPObject03FF01;
        private TranslationItem fHPPObject040301;
        private TranslationItem fHPPObject041201;
        private TranslationItem fHPPObject041301;
        private TranslationItem fHPPObject041501;
        private TranslationItem fHPPObject042301;
        private TranslationItem fHPPObject042A01;
        private TranslationItem fHPPObject042F01;
        private TranslationItem fHPPObject043101;
        #endregion
        #endregion
    }
}
