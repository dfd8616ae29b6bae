using System;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    /// <summary>
    /// Translation table containing the IDs and pre-defined English translations for the strings used in the controller plugin.
    /// </summary>
    public partial class CMMOSTTranslationTable : DrivesTranslationTable
    {
        #region Properties and Variables

        /// <summary>
        /// Empty string.
        /// </summary>
        public TranslationItem Empty
        {
            // This getter and all the others below only return the stored field. They do no lookup
            // or formatting, so the text shown depends entirely on what the field holds.
            get { return empty; }
        }

        /// <summary>
        /// Plugin name.
        /// </summary>
        public TranslationItem PluginName
        {
            get { return pluginName; }
        }

        /// <summary>
        /// Force.
        /// </summary>
        public TranslationItem Force
        {
            get { return force; }
        }

        /// <summary>
        /// Torque.
        /// </summary>
        public TranslationItem Torque
        {
            get { return torque; }
        }

        /// <summary>
        /// Force.
        /// </summary>
        public TranslationItem ForceLowerCase
        {
            // This is kept apart from Force so that mid-sentence uses can carry their own casing.
            // Callers choose this item or Force by where the word appears.
            get { return forceLowerCase; }
        }

        /// <summary>
        /// Torque.
        /// </summary>
        public TranslationItem TorqueLowerCase
        {
            // This is the lower-case counterpart of Torque, kept separate for the same casing
            // reason as ForceLowerCase.
            get { return torqueLowerCase; }
        }

        /// <summary>
        /// Torques.
        /// </summary>
        public TranslationItem TorquePlural
        {
            // The plural is its own item rather than being built from the singular, because plural
            // forms cannot be derived by rule in every language.
            get { return torquePlural; }
        }

        /// <summary>
        /// Axle type "customer specified linear".
        /// </summary>
        public TranslationItem AxisTypeCustomerSpecifiedLinear
        {
            get { return axisTypeCustomerSpecifiedLinear; }
        }

        /// <summary>
        /// Axle type "customer specified rotation".
        /// </summary>
        public TranslationItem AxisTypeCustomerSpecifiedRotation
        {
            get { return axisTypeCustomerSpecifiedRotation; }
        }

        /// <summary>
        /// Unlimited.
        /// </summary>
        public TranslationItem Unlimited
        {
            get { return unlimited; }
        }

        /// <summary>
        /// PKOMP min.
        /// </summary>
        public TranslationItem PKOMPMin
        {
            get { return pKOMPMin; }
        }

        /// <summary>
        /// Device type emca.
        /// </summary>
        public TranslationItem DeviceTypeEmca
        {
            get { return deviceTypeEmca; }
        }

        /// <summary>
        /// Device type CMMO.
        /// </summary>
        public TranslationItem DeviceTypeCmmo
        {
            get { return deviceTypeCmmo; }
        }

        /// <summary>
        /// Unknown device type.
        /// </summary>
        public TranslationItem DeviceTypeUnknown
        {
            // This is the fallback label when the device type matches neither the EMCA nor the
            // CMMO item.
            get { return deviceTypeUnknown; }
        }

        /// <summary>
        /// Contains the translation for the value is not in the valid range.
        /// </summary>
        public TranslationItem ErrorProviderLimitedValue
        {
            get { return errorProviderLimitedValue; }
        }

        /// <summary>
        /// Contains the translation for the error provider IP address validator.
        /// </summary>
        public TranslationItem ErrorProviderValidIpAddress
        {
            get { return errorProviderValidIpAddress; }
        }

        /// <summary>
        /// Gets the translation of the homing validator error message.
        /// </summary>
        public TranslationItem ErrorProviderValidHomingMethod
        {
            get { return errorProviderValidHomingMethod; }
        }

        /// <summary>
        /// Gets the translation of the trace configuration validator error message.
        /// </summary>
        public TranslationItem ErrorProviderValidTraceConfiguration
        {
            get { return errorProviderValidTraceConfiguration; }
        }

        /// <summary>
        /// Gets the translation of the limit switches validator error message.
        /// </summary>
        public TranslationItem ErrorProviderValidLimitSwitches
        {
            get { return errorProviderValidLimitSwitches; }
        }

        /// <summary>
        /// Gets the translation of the record comment validator error message.
        /// </summary>
        public TranslationItem ErrorProviderValidRecordComment
        {
            get { return errorProviderValidRecordComment; }
        }

        /// <summary>
        /// Gets the translation of the record comment validator error message.
        /// </summary>
        public TranslationItem ErrorProviderInvalidCharactersRecordComment
        {
            // This is a separate item from ErrorProviderValidRecordComment, so a comment rejected
            // for its characters can show a different message from one rejected for another
            // reason.
            get { return errorProviderInvalidCharactersRecordComment; }
        }

        /// <summary>
        /// Gets the translation of the manual move position validator error message.
        /// </summary>
        public TranslationItem ErrorProviderValidPositionManualMove
        {
            get { return errorProviderValidPositionManualMove; }
        }

        /// <summary>
        /// Gets the translation of the manual move velocity validator error message.
        /// </summary>
        public TranslationItem ErrorProviderValidVelocityManualMove
        {
            get { return errorProviderValidVelocityManualMove; }
        }

        /// <summary>
        /// Gets the translation of the Profinet device name validator error message.
        /// </summary>
        public TranslationItem ErrorProviderProfiNetDeviceNameValidator
        {
            get { return errorProviderProfiNetDeviceNameValidator; }
        }

        /// <summary>
        /// Gets the translation of the network mask validator error message.
        /// </summary>
        public TranslationItem ErrorProviderSubnetmaskValidator
        {
            get { return errorProviderSubnetmaskValidator; }
        }

        /// <summary>
        /// Contains the translation for the axis zero point validator.
        /// </summary>
        public TranslationItem ErrorProviderValidAxisZeroPoint
        {
            get { return errorProviderValidAxisZeroPoint; }
        }

        /// <summary>
        /// Contains the translation for the error definition validator.
        /// </summary>
        public TranslationItem ErrorProviderValidErrorDefinition
        {
            get { return errorProviderValidErrorDefinition; }
        }

        /// <summary>
        /// Contains the translation for the following error set validator.
        /// </summary>
        public TranslationItem ErrorProviderFollowingSetInvalid
        {
            get { return errorProviderFollowingSetInvalid; }
        }

        /// <summary>
        /// Contains the translation for the homing method not supported by firmware version.
        /// </summary>
        public TranslationItem HomingMethodNotSupportedByFirmwareVersion
        {
            // This is a separate item from ErrorProviderValidHomingMethod, so the
            // firmware-dependent rejection has its own text.
            get { return homingMethodNotSupportedByFirmwareVersion; }
        }

        /// <summary>
        /// Returns the translation of 'present'.
        /// </summary>
        public TranslationItem PrintPresent
        {
            // The print labels come in pairs (present and not present, active and inactive, yes
            // and no). Each state has its own item, so a translation never has to negate a word.
            get { return printPresent; }
        }

        /// <summary>
        /// Returns the translation of 'not present'.
        /// </summary>
        public TranslationItem PrintNotPresent
        {
            get { return printNotPresent; }
        }

        /// <summary>
        /// Returns the translation of 'active'.
        /// </summary>
        public TranslationItem PrintActive
        {
            get { return printActive; }
        }

        /// <summary>
        /// Returns the translation of 'inactive'.
        /// </summary>
        public TranslationItem PrintInactive
        {
            get { return printInactive; }
        }

        /// <summary>
        /// Returns the translation of 'yes'.
        /// </summary>
        public TranslationItem PrintYes
        {
            get { return printYes; }
        }

        /// <summary>
        /// Returns the translation of 'no'.
        /// </summary>
        public TranslationItem PrintNo
        {
            get { return printNo; }
        }

        /// <summary>
        /// Gets the translation of the parameter page "Configuration".
        /// </summary>
        public TranslationItem ParameterPageConfiguration
        {
            get { return parameterPageConfiguration; }
        }

        /// <summary>
        /// Gets the translation of the group box "Controller".
        /// </summary>
        public TranslationItem ParameterPageConfigurationGroupBoxController
        {
            get { return parameterPageConfigurationGroupBoxController; }
        }

        /// <summary>
        /// Gets the translation of the controller type combo panel.
        /// </summary>
        public TranslationItem ParameterPageConfigurationComboPanelControllerType
        {
            get { return parameterPageConfigurationComboPanelControllerType; }
        }

        /// <summary>
        /// Gets the translation of the caption of the data reset warning box.
        /// </summary>
        public TranslationItem ParameterPageConfigurationResetAllDataWarningCaption
        {
            get { return parameterPageConfigurationResetAllDataWarningCaption; }
        }

        /// <summary>
        /// Gets the translation of the text of the data reset warning box.
        /// </summary>
        public TranslationItem ParameterPageConfigurationResetAllDataWarning
        {
            get { return parameterPageConfigurationResetAllDataWarning; }
        }


        /// <summary>
        /// Gets the translation of the parameter page "Application Data".
        /// </summary>
        public TranslationItem ParameterPageApplicationData
        {
            get { return parameterPageApplicationData; }
        }

        /// <summary>
        /// Gets the translation of the group box "Environment & Operation modes".
        /// </summary>
        public TranslationItem ParameterPageApplicationDataEnvironment
        {
            get { return parameterPageApplicationDataEnvironment; }
        }

        /// <summary>
        /// Gets the translation of the combo panel "Operation modes".
        /// </summary>
        public TranslationItem ParameterPageApplicationDataOperationModes
        {
            get { return parameterPageApplicationDataOperationModes; }
        }

        /// <summary>
        /// Gets the translation of the combo panel "Control profile".
        /// </summary>
        public TranslationItem ParameterPageApplicationDataControlProfile
        {
            get { return parameterPageApplicationDataControlProfile; }
        }

        /// <summary>
        /// Gets the translation of the combo panel "Control interface".
        /// </summary>
        public TranslationItem ParameterPageApplicationDataControlInterface
        {
            get { return parameterPageApplicationDataControlInterface; }
        }

        /// <summary>
        /// Gets the translation of the group box "Settings".
        /// </summary>
        public TranslationItem ParameterPageApplicationDataSettings
        {
            get { return parameterPageApplicationDataSettings; }
        }

        /// <summary>
        /// Gets the translation of the group box "Load".
        /// </summary>
        public TranslationItem ParameterPageApplicationDataLoad
        {
            get { return parameterPageApplicationDataLoad; }
        }

        /// <summary>
        /// Gets the translation of the button "Inverse rotation polarity".
        /// </summary>
        public TranslationItem ParameterPageApplicationDataInverseRotationPolarity
        {
            get { return parameterPageApplicationDataInverseRotationPolarity; }
        }

        /// <summary>
        /// Gets the translation of the group box "Functions".
        /// </summary>
        public TranslationItem ParameterPageApplicationDataFunctions
        {
            get { return parameterPageApplicationDataFunctions; }
        }

        /// <summary>
        /// Gets the translation of the button "Use Record Sequence".
        /// </summary>
        public TranslationItem ParameterPageApplicationDataUseRecordSequence
        {
            get { return parameterPageApplicationDataUseRecordSequence; }
        }

        /// <summary>
        /// Gets the translation of the button "Use asymmetric ramp generator".
        /// </summary>
        public TranslationItem ParameterPageApplicationDataUseAsymmetricRampGenerator
        {
            get { return parameterPageApplicationDataUseAsymmetricRampGenerator; }
        }

        /// <summary>
        /// Gets the translation of the group box "Comparators".
        /// </summary>
        public TranslationItem ParameterPageApplicationDataComparators
        {
            get { return parameterPageApplicationDataComparators; }
        }

        /// <summary>
        /// Gets the translation of the button "Use position comparators".
        /// </summary>
        public TranslationItem ParameterPageApplicationDataUsePositionComparators
        {
            get { return parameterPageApplicationDataUsePositionComparators; }
        }

        /// <summary>
        /// Gets the translation of the button "Use velocity comparators".
        /// </summary>
        public TranslationItem ParameterPageApplicationDataUseVelocityComparators
        {
            get { return parameterPageApplicationDataUseVelocityComparators; }
        }

        /// <summary>
        /// Gets the translation of the button "Use force comparators".
        /// </summary>
        public TranslationItem ParameterPageApplicationDataUseForceComparators
        {
            get { return parameterPageApplicationDataUseForceComparators; }
        }

        /// <summary>
        /// Gets the translation of the button "Use time comparators".
        /// </summary>
        public TranslationItem ParameterPageApplicationDataUseTimeComparators
        {
            get { return parameterPageApplicationDataUseTimeComparators; }
        }

        /// <summary>
        /// Gets the translation of the warning message.
        /// </summary>
        public TranslationItem ParameterPageApplicationDataWarningText
        {
            get { return parameterPageApplicationDataWarningText; }
        }

        /// <summary>
        /// Gets the translation of the parameter page "Axis".
        /// </summary>
        public TranslationItem ParameterPageAxis
        {
            get { return parameterPageAxis; }
        }

        /// <summary>
        /// Gets the translation of the group box "Limits".
        /// </summary>
        public TranslationItem ParameterPageAxisLimits
        {
            get { return parameterPageAxisLimits; }
        }

        /// <summary>
        /// Gets the translation of the group box "Restrictions".
        /// </summary>
        public TranslationItem ParameterPageAxisLimitsCommonRestrictions
        {
            get { return parameterPageAxisLimitsCommonRestrictions; }
        }

        /// <summary>
        /// Gets the translation of the group box "Velocity".
        /// </summary>
        public TranslationItem ParameterPageAxisLimitsVelocity
        {
            get { return parameterPageAxisLimitsVelocity; }
        }

        /// <summary>
        /// Gets the translation of the group box "Acceleration".
        /// </summary>
        public TranslationItem ParameterPageAxisLimitsAcceleration
        {
            get { return parameterPageAxisLimitsAcceleration; }
        }

        /// <summary>
        /// Gets the translation of the group box "Stop delays".
        /// </summary>
        public TranslationItem ParameterPageAxisLimitsStopDelays
        {
            get { return parameterPageAxisLimitsStopDelays; }
        }

        /// <summary>
        /// Gets the translation of the group box "Quick stop".
        /// </summary>
        public TranslationItem ParameterPageAxisLimitsQuickStop
        {
            get { return parameterPageAxisLimitsQuickStop; }
        }

        /// <summary>
        /// Gets the translation of the message when the maximum velocity is exceeded.
        /// </summary>
        public TranslationItem ParameterPageAxisLimitsWarning
        {
            get { return parameterPageAxisLimitsWarning; }
        }

        /// <summary>
        /// Gets the translation of the group box "Options".
        /// </summary>
        public TranslationItem ParameterPageAxisOptions
        {
            get { return parameterPageAxisOptions; }
        }

        /// <summary>
        /// Gets the translation of the combo panel "Homing switch type".
        /// </summary>
        public TranslationItem ParameterPageAxisOptionsHomingSwitchType
        {
            get { return parameterPageAxisOptionsHomingSwitchType; }
        }

        /// <summary>
        /// Gets the translation of the button "Input 1".
        /// </summary>
        public TranslationItem ParameterPageAxisOptionsInput1
        {
            get { return parameterPageAxisOptionsInput1; }
        }

        /// <summary>
        /// Gets the translation of the button "Input 2".
        /// </summary>
        public TranslationItem ParameterPageAxisOptionsInput2
        {
            get { return parameterPageAxisOptionsInput2; }
        }

        /// <summary>
        /// Gets the translation of the parameter page "Homing".
        /// </summary>
        public TranslationItem ParameterPageHoming
        {
            get { return parameterPageHoming; }
        }

        /// <summary>
        /// Gets the translation of the group box "Method".
        /// </summary>
        public TranslationItem ParameterPageHomingMethod
        {
            get { return parameterPageHomingMethod; }
        }

        /// <summary>
        /// Gets the translation of the group box "Settings".
        /// </summary>
        public TranslationItem ParameterPageHomingSettings
        {
            // This is a separate item from ParameterPageApplicationDataSettings, although both
            // label a "Settings" group box, so each page's translation can differ.
            get { return parameterPageHomingSettings; }
        }

        /// <summary>
        /// Gets the translation of the combo panel "Homing method".
        /// </summary>
        public TranslationItem ParameterPageHomingHomingMethod
        {
            get { return parameterPageHomingHomingMethod; }
        }

        /// <summary>
        /// Gets the translation of the combo panel "Target".
        /// </summary>
        public TranslationItem ParameterPageHomingTarget
        {
            get { return parameterPageHomingTarget; }
        }

        /// <summary>
        /// Gets the translation of the combo panel "Direction".
        /// </summary>
        public TranslationItem ParameterPageHomingDirection
        {
            get { return parameterPageHomingDirection; }
        }

        /// <summary>
        /// Gets the translation of the group box "Description of homing method".
        /// </summary>
        public TranslationItem ParameterPageHomingMethodDescription
        {
            get { return parameterPageHomingMethodDescription; }
        }

        /// <summary>
        /// Gets the translation of the unknown homing method.
        /// </summary>
        public TranslationItem ParameterPageHomingMethodDescriptionUnknown
        {
            // This is the text for a homing method that has no description of its own.
            get { return parameterPageHomingMethodDescriptionUnknown; }
        }

        /// <summary>
        /// Gets the translation of the group box "Parameters".
        /// </summary>
        public TranslationItem ParameterPageHomingParameters
        {
            get { return parameterPageHomingParameters; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Search velocity".
        /// </summary>
        public TranslationItem ParameterPageHomingSearchVelocity
        {
            get { return parameterPageHomingSearchVelocity; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Crawling velocity".
        /// </summary>
        public TranslationItem ParameterPageHomingCrawlingVelocity
        {
            get { return parameterPageHomingCrawlingVelocity; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Drive velocity".
        /// </summary>
        public TranslationItem ParameterPageHomingDriveVelocity
        {
            get { return parameterPageHomingDriveVelocity; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Maximum acceleration".
        /// </summary>
        public TranslationItem ParameterPageHomingMaxAcceleration
        {
            get { return parameterPageHomingMaxAcceleration; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Offset axis zero point".
        /// </summary>
        public TranslationItem ParameterPageHomingAxisZeroPoint
        {
            get { return parameterPageHomingAxisZeroPoint; }
        }

        /// <summary>
        /// Gets the translation of the group box "Extra parameters".
        /// </summary>
        public TranslationItem ParameterPageHomingExtraParameters
        {
            get { return parameterPageHomingExtraParameters; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Velocity limit".
        /// </summary>
        public TranslationItem ParameterPageHomingVelocityLimit
        {
            get { return parameterPageHomingVelocityLimit; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Force limit".
        /// </summary>
        public TranslationItem ParameterPageHomingForceLimit
        {
            get { return parameterPageHomingForceLimit; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Message delay".
        /// </summary>
        public TranslationItem ParameterPageHomingMessageDelay
        {
            get { return parameterPageHomingMessageDelay; }
        }

        /// <summary>
        /// Gets the translation of the group box "Options".
        /// </summary>
        public TranslationItem ParameterPageHomingOptions
        {
            // This is a separate item from ParameterPageAxisOptions, although both label an
            // "Options" group box.
            get { return parameterPageHomingOptions; }
        }

        /// <summary>
        /// Gets the translation of the button "Go to zero point".
        /// </summary>
        public TranslationItem ParameterPageHomingGoToAxisZeroPoint
        {
            get { return parameterPageHomingGoToAxisZeroPoint; }
        }

        /// <summary>
        /// Gets the translation of the button "Automatic homing".
        /// </summary>
        public TranslationItem ParameterPageHomingAutomaticHoming
        {
            get { return parameterPageHomingAutomaticHoming; }
        }

        /// <summary>
        /// Gets the translation of the group box "Timeout monitoring".
        /// </summary>
        public TranslationItem ParameterPageHomingTimeoutMonitoring
        {
            // This is a separate item from ParameterPageNetworkSettingsTimeoutMonitoring, although
            // both label a "Timeout monitoring" group box.
            get { return parameterPageHomingTimeoutMonitoring; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Timeout".
        /// </summary>
        public TranslationItem ParameterPageHomingTimeout
        {
            // This is a separate item from ParameterPageNetworkSettingsTimeout, although both
            // label a "Timeout" value panel.
            get { return parameterPageHomingTimeout; }
        }

        /// <summary>
        /// Gets the translation of the button "Stop homing".
        /// </summary>
        public TranslationItem ParameterPageHomingStopHoming
        {
            get { return parameterPageHomingStopHoming; }
        }

        /// <summary>
        /// Gets the translation of the tool tip "Stops homing after the homing switch is found".
        /// </summary>
        public TranslationItem ParameterPageHomingToolTipStopHoming
        {
            get { return parameterPageHomingToolTipStopHoming; }
        }

        /// <summary>
        /// Gets the translation of the group box "Axis switch position".
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchPositionControlGroupBoxAxisSwitchPosition
        {
            get { return parameterPageHomingAxisSwitchPositionControlGroupBoxAxisSwitchPosition; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Index pulse distance".
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchPositionControlValuePanelIndexPulseDistance
        {
            get { return parameterPageHomingAxisSwitchPositionControlValuePanelIndexPulseDistance; }
        }

        /// <summary>
        /// Gets the translation of the group box "Axis switch".
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitch
        {
            get { return parameterPageHomingAxisSwitch; }
        }

        /// <summary>
        /// Gets the translation of the homing switch.
        /// </summary>
        public TranslationItem ParameterPageHomingHomingSwitch
        {
            get { return parameterPageHomingHomingSwitch; }
        }

        /// <summary>
        /// Gets the translation of the limit switch.
        /// </summary>
        public TranslationItem ParameterPageHomingLimitSwitch
        {
            get { return parameterPageHomingLimitSwitch; }
        }

        /// <summary>
        /// Gets the translation of the group box "message info".
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchGroupBoxMessageInfo
        {
            get { return parameterPageHomingAxisSwitchGroupBoxMessageInfo; }
        }

        /// <summary>
        /// Gets the translation of the group box "message warning".
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchGroupBoxMessageWarning
        {
            get { return parameterPageHomingAxisSwitchGroupBoxMessageWarning; }
        }

        /// <summary>
        /// Gets the translation of the group box "message error".
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchGroupBoxMessageError
        {
            get { return parameterPageHomingAxisSwitchGroupBoxMessageError; }
        }

        /// <summary>
        /// Gets the translation of the homing switch position message "Not referenced".
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchMessageNotReferenced
        {
            get { return parameterPageHomingAxisSwitchMessageNotReferenced; }
        }

        /// <summary>
        /// Gets the translation of the homing switch position message "Invalid position".
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchMessageInvalidPosition
        {
            get { return parameterPageHomingAxisSwitchMessageInvalidPosition; }
        }

        /// <summary>
        /// Gets the translation of the homing switch position message "Critical position".
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchMessageCriticalPosition
        {
            get { return parameterPageHomingAxisSwitchMessageCriticalPosition; }
        }

        /// <summary>
        /// Gets the translation of the homing switch position message "Valid position".
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchMessageValidPosition
        {
            get { return parameterPageHomingAxisSwitchMessageValidPosition; }
        }

        /// <summary>
        /// Gets the translation of the warning that the velocity limit or the homing method has changed.
        /// </summary>
        public TranslationItem ParameterPageHomingWarningMessage
        {
            get { return parameterPageHomingWarningMessage; }
        }

        /// <summary>
        /// Gets the translation of the parameter page "Measurements".
        /// </summary>
        public TranslationItem ParameterPageMeasurements
        {
            get { return parameterPageMeasurements; }
        }

        /// <summary>
        /// Gets the translation of the group box "Working stroke".
        /// </summary>
        public TranslationItem ParameterPageMeasurementsWorkingStroke
        {
            get { return parameterPageMeasurementsWorkingStroke; }
        }

        /// <summary>
        /// Gets the translation of the group box "Position range".
        /// </summary>
        public TranslationItem ParameterPageMeasurementsPositionRange
        {
            get { return parameterPageMeasurementsPositionRange; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Axis zero point".
        /// </summary>
        public TranslationItem ParameterPageMeasurementsAxisZeroPoint
        {
            get { return parameterPageMeasurementsAxisZeroPoint; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Project zero point".
        /// </summary>
        public TranslationItem ParameterPageMeasurementsProjectZeroPoint
        {
            get { return parameterPageMeasurementsProjectZeroPoint; }
        }

        /// <summary>
        /// Gets the translation of the group box "SW limit positive".
        /// </summary>
        public TranslationItem ParameterPageMeasurementsSWLimitPositive
        {
            get { return parameterPageMeasurementsSWLimitPositive; }
        }

        /// <summary>
        /// Gets the translation of the group box "SW limit negative".
        /// </summary>
        public TranslationItem ParameterPageMeasurementsSWLimitNegative
        {
            get { return parameterPageMeasurementsSWLimitNegative; }
        }

        /// <summary>
        /// Gets the translation of the value panel "SW limits disable".
        /// </summary>
        public TranslationItem ParameterPageMeasurementsSWLimitsDisable
        {
            get { return parameterPageMeasurementsSWLimitsDisable; }
        }

        /// <summary>
        /// Gets the translation of the group box "Usable stroke".
        /// </summary>
        public TranslationItem ParameterPageMeasurementsUsableStroke
        {
            get { return parameterPageMeasurementsUsableStroke; }
        }

        /// <summary>
        /// Gets the translation of the group box "Feed constant".
        /// </summary>
        public TranslationItem ParameterPageMeasurementsFeedConstant
        {
            get { return parameterPageMeasurementsFeedConstant; }
        }

        /// <summary>
        /// Gets the translation of the group box "Feed constant measured".
        /// </summary>
        public TranslationItem ParameterPageMeasurementsFeedConstantMeasured
        {
            get { return parameterPageMeasurementsFeedConstantMeasured; }
        }

        /// <summary>
        /// Gets the translation of the group box "Internal gear".
        /// </summary>
        public TranslationItem ParameterPageMeasurementsInternalGear
        {
            get { return parameterPageMeasurementsInternalGear; }
        }

        /// <summary>
        /// Gets the translation of the group box "External gear".
        /// </summary>
        public TranslationItem ParameterPageMeasurementsExternalGear
        {
            get { return parameterPageMeasurementsExternalGear; }
        }

        /// <summary>
        /// Gets the translation of the parameter page "Motor data".
        /// </summary>
        public TranslationItem ParameterPageMotorData
        {
            get { return parameterPageMotorData; }
        }

        /// <summary>
        /// Gets the translation of the group box "Motor operation".
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperation
        {
            get { return parameterPageMotorDataMotorOperation; }
        }

        /// <summary>
        /// Gets the translation of the combo panel "Operation mode".
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationOperationMode
        {
            get { return parameterPageMotorDataMotorOperationOperationMode; }
        }

        /// <summary>
        /// Gets the translation of the motor mode "controlled".
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationModeControlled
        {
            // This item and ParameterPageMotorDataMotorOperationModeOperated are the two entries
            // for the "Operation mode" combo panel.
            get { return parameterPageMotorDataMotorOperationModeControlled; }
        }

        /// <summary>
        /// Gets the translation of the motor mode "operated".
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationModeOperated
        {
            get { return parameterPageMotorDataMotorOperationModeOperated; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Effective motor current".
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationMotorCurrent
        {
            get { return parameterPageMotorDataMotorOperationMotorCurrent; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Rated Current".
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationRatedCurrent
        {
            get { return parameterPageMotorDataMotorOperationRatedCurrent; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Maximum current".
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationMaximumCurrent
        {
            get { return parameterPageMotorDataMotorOperationMaximumCurrent; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Hold force".
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationHoldForce
        {
            get { return parameterPageMotorDataMotorOperationHoldForce; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Nominal torque".
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationNominalTorque
        {
            get { return parameterPageMotorDataMotorOperationNominalTorque; }
        }

        /// <summary>
        /// Gets the translation of the group box "Messages".
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationMessages
        {
            get { return parameterPageMotorDataMotorOperationMessages; }
        }

        /// <summary>
        /// Gets the translation of the button "Undervoltage".
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationUnderVoltage
        {
            get { return parameterPageMotorDataMotorOperationUnderVoltage; }
        }

        /// <summary>
        /// Gets the translation of the button "Maximum current exceeded".
        /// </summary>
        public TranslationItem ParameterPageMotorDataMaximumCurrentExceeded
        {
            get { return parameterPageMotorDataMaximumCurrentExceeded; }
        }

        /// <summary>
        /// Gets the translation of the button "WARNING: The stroke limits must be observed".
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationWarning
        {
            get { return parameterPageMotorDataMotorOperationWarning; }
        }

        /// <summary>
        /// Gets the translation of the group box "Brake control".
        /// </summary>
        public TranslationItem ParameterPageMotorDataBrakeControl
        {
            get { return parameterPageMotorDataBrakeControl; }
        }

        /// <summary>
        /// Gets the translation of the group box "Brake timing".
        /// </summary>
        public TranslationItem ParameterPageMotorDataBrakeControlBrakeTiming
        {
            get { return parameterPageMotorDataBrakeControlBrakeTiming; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Lock delay".
        /// </summary>
        public TranslationItem ParameterPageMotorDataBrakeControlLockDelay
        {
            get { return parameterPageMotorDataBrakeControlLockDelay; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Unlock delay".
        /// </summary>
        public TranslationItem ParameterPageMotorDataBrakeControlUnlockDelay
        {
            get { return parameterPageMotorDataBrakeControlUnlockDelay; }
        }

        /// <summary>
        /// Gets the translation of the parameter page "Controller".
        /// </summary>
        public TranslationItem ParameterPageController
        {
            get { return parameterPageController; }
        }

        /// <summary>
        /// Gets the translation of the group box "Selected controller".
        /// </summary>
        public TranslationItem ParameterPageControllerSelectedController
        {
            get { return parameterPageControllerSelectedController; }
        }

        /// <summary>
        /// Gets the translation of the group box "Controller Information".
        /// </summary>
        public TranslationItem ParameterPageControllerControllerInfo
        {
            get { return parameterPageControllerControllerInfo; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Hardware version".
        /// </summary>
        public TranslationItem ParameterPageControllerHardwareVersion
        {
            get { return parameterPageControllerHardwareVersion; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Firmware version".
        /// </summary>
        public TranslationItem ParameterPageControllerFirmwareVersion
        {
            get { return parameterPageControllerFirmwareVersion; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Serial number".
        /// </summary>
        public TranslationItem ParameterPageControllerSerialNumber
        {
            get { return parameterPageControllerSerialNumber; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Unknown".
        /// </summary>
        public TranslationItem ParameterPageControllerUnknown
        {
            // This is the placeholder for controller information values that are not known.
            get { return parameterPageControllerUnknown; }
        }

        /// <summary>
        /// Gets the translation of the offline controller information.
        /// </summary>
        public TranslationItem ParameterPageControllerOfflineInfo
        {
            get { return parameterPageControllerOfflineInfo; }
        }

        /// <summary>
        /// Gets the translation of the warning that the timeout monitoring is active.
        /// </summary>
        public TranslationItem ParameterPageControllerWarningTimeoutMonitoring
        {
            get { return parameterPageControllerWarningTimeoutMonitoring; }
        }

        /// <summary>
        /// Gets the translation of the warning about validator.
        /// </summary>
        public TranslationItem ParameterPageControllerWarningValidator
        {
            get { return parameterPageControllerWarningValidator; }
        }

        /// <summary>
        /// Gets the translation of the group box "Enable-Logic".
        /// </summary>
        public TranslationItem ParameterPageControllerEnableLogicTitle
        {
            get { return parameterPageControllerEnableLogicTitle; }
        }

        /// <summary>
        /// Gets the translation of the combo panel "Enabled by".
        /// </summary>
        public TranslationItem ParameterPageControllerEnableLogicEnabledBy
        {
            get { return parameterPageControllerEnableLogicEnabledBy; }
        }

        /// <summary>
        /// Gets the translation of the enum "by Fieldbus".
        /// </summary>
        public TranslationItem EnumControllerEnableLogicByFieldbus
        {
            get { return enumControllerEnableLogicByFieldbus; }
        }

        /// <summary>
        /// Gets the translation of the enum "DIN6 & Fieldbus".
        /// </summary>
        /// <value>The translation item.</value>
        public TranslationItem EnumControllerEnableLogicByDIN6AndFieldbus
        {
            // This item and EnumControllerEnableLogicByFieldbus are the entries for the "Enabled
            // by" combo panel.
            get { return enumControllerEnableLogicByDIN6AndFieldbus; }
        }

        /// <summary>
        /// Gets the translation of the group box "Network settings".
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsTitle
        {
            get { return parameterPageNetworkSettingsTitle; }
        }

        /// <summary>
        /// Gets the translation of the button "Set Network settings".
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsButtonSetNetworkSettings
        {
            get { return parameterPageNetworkSettingsButtonSetNetworkSettings; }
        }

        /// <summary>
        /// Gets the translation of the group box "Current settings".
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsCurrentSettings
        {
            get { return parameterPageNetworkSettingsCurrentSettings; }
        }

        /// <summary>
        /// Gets the translation of the group box "Current mode".
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsCurrentMode
        {
            get { return parameterPageNetworkSettingsCurrentMode; }
        }

        /// <summary>
        /// Gets the translation of the group "Current IP".
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsCurrentIp
        {
            get { return parameterPageNetworkSettingsCurrentIp; }
        }

        /// <summary>
        /// Gets the translation of the button "DHCP Server".
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsDhcpServer
        {
            get { return parameterPageNetworkSettingsDhcpServer; }
        }

        /// <summary>
        /// Gets the translation of the button "DHCP Client".
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsDhcpClient
        {
            get { return parameterPageNetworkSettingsDhcpClient; }
        }

        /// <summary>
        /// Gets the translation of the group box "Constant IP".
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsConstantIp
        {
            get { return parameterPageNetworkSettingsConstantIp; }
        }

        /// <summary>
        /// Gets the translation of the group box "Control via Ethernet".
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsControlViaEthernet
        {
            get { return parameterPageNetworkSettingsControlViaEthernet; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Port".
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsPort
        {
            get { return parameterPageNetworkSettingsPort; }
        }

        /// <summary>
        /// Gets the translation of the group box "Timeout monitoring".
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsTimeoutMonitoring
        {
            get { return parameterPageNetworkSettingsTimeoutMonitoring; }
        }

        /// <summary>
        /// Gets the translation of the value panel "Timeout".
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsTimeout
        {
            get { return parameterPageNetworkSettingsTimeout; }
        }

        /// <summary>
        /// Gets the translation of the group box "Timeout monitoring".
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsTimeoutActive
        {
            // This is a separate item from ParameterPageNetworkSettingsTimeoutMonitoring, so it
            // can be translated independently.
            get { return parameterPageNetworkSettingsTimeoutActive; }
        }

        /// <summary>
        /// Gets the translation of the warning messages which indicates that processdata channel must not be used via port.
        /// </summary>
        public TranslationItem ParameterPageNetworkSettingsPortWarning
        {
            get { return parameterPageNetworkSettingsPortWarning; }
        }


        /// <summary>
        /// Gets the translation of the parameter page "Digital I/O".
        /// </summary>
        public TranslationItem ParameterPageDigitalIO
        {
            get { return parameterPageDigitalIO; }
        }

        /// <summary>
        /// Gets the translation of the group box "Selected control method".
        /// </summary>
        public TranslationItem ParameterPageDigitalIOSelectedControlMethod
        {
            get { return parameterPageDigitalIOSelectedControlMethod; }
        }

        /// <summary>
        /// Gets the translation of the group box "Digital inputs".
        /// </summary>
        public TranslationItem ParameterPageDigitalIODigitalInputs
        {
            get { return parameterPageDigitalIODigitalInputs; }
        }

        /// <summary>
        /// Gets the translation of the group box "Digital outputs".
        /// </summary>
        public TranslationItem ParameterPageDigitalIODigitalOutputs
        {
            get { return parameterPageDigitalIODigitalOutputs; }
        }

        /// <summary>
        /// Gets the translation of the combo panel "Number".
        /// </summary>
        public TranslationItem ParameterPageDigitalIONumber
        {
            get { return parameterPageDigitalIONumber; }
        }

        /// <summary>
        /// Gets the translation of the combo panel "Function".
        /// </summary>
        public TranslationItem ParameterPageDigitalIOFunction
        {
            get { return parameterPageDigitalIOFunction; }
        }

        /// <summary>
        /// Gets the translation of the group box "Limit Switches".
        /// </summary>
        public TranslationItem ParameterPageDigitalIOLimitSwitches
        {
            get { return parameterPageDigitalIOLimitSwitches; }
        }

        /// <summary>
        /// Gets the translation of the combo panel "This limit switch is on the positive side".
        /// </summary>
        public TranslationItem ParameterPageDigitalIOLimitSwitchePositive
        {
            get { return parameterPageDigitalIOLimitSwitchePositive; }
        }

        /// <summary>
        /// Gets the translation of the negative limit switch.
        /// </summary>
        public TranslationItem ParameterPageDigitalIOLimitSwitcheNegative
        {
            get { return parameterPageDigitalIOLimitSwitcheNegative; }
        }

        /// <summary>
        /// Gets the translation of the group box "Homing".
        /// </summary>
        public TranslationItem ParameterPageDigitalIOHoming
        {
            get { return parameterPageDigitalIOHoming; }
        }

        /// <summary>
         /// Gets the translation of the combo panel "Homing switch".
         /// </summary>
        public TranslationItem ParameterPageDigitalIOHomingSwitch
        {
            get { return parameterPageDigitalIOHomingSwitch; }
        }

        /// <summary>
        /// Gets the translation of the button "Automatic save when teaching".
        /// </summary>
        public TranslationItem ParameterPageDigitalIOAutomaticSaveAfterTeach
        {
            get { return parameterPageDigitalIOAutomaticSaveAfterTeach; }
        }

        /// <summary>
        /// Gets the translation of the group box "Teach data saving".
        /// </summary>
        public TranslationItem ParameterPageDigitalIOAutomaticSaveActivate
        {
            get { return parameterPageDigitalIOAutomaticSaveActivate; }
        }

        /// <summary>
        /// Gets the translation of the group "Flying measure".
        /// </summary>
        public TranslationItem ParameterPageDigitalIOFlyingMeasure
        {
            get { return parameterPageDigitalIOFlyingMeasure; }
        }

        /// <summary>
        /// Gets the translation of the combo panel "Flying measure mode".
        /// </summary>
        public TranslationItem ParameterPageDigitalIOFlyingMeasureMode
        {
            get { return parameterPageDigitalIOFlyingMeasureMode; }
        }

        /// <summary>
        /// Gets the translation of the parameter page "Fieldbus".
        /// </summary>
        public TranslationItem ParameterPageFieldbus
        {
            get { return parameterPageFieldbus; }
        }
        #endregion
    }
}
