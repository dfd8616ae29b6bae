using System.Resources;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
	/// <summary>
	/// Provides all texts for the translation of the CMXH plugin.
	/// </summary>
	public partial class CMXHTranslationTable : DrivesTranslationTable
	{
		/// <summary>
		/// Gets the 'Servo-Drive CMXH' text.
		/// </summary>
		public TranslationItem PluginName
		{
			get { return pluginName; }
		}
		/// <summary>
		/// Gets the 'Force' text.
		/// </summary>
		public TranslationItem Force
		{
			get { return force; }
		}
		/// <summary>
		/// Gets the 'Torque' text.
		/// </summary>
		public TranslationItem Torque
		{
			get { return torque; }
		}
		/// <summary>
		/// Gets the 'force' text in lower case.
		/// </summary>
		public TranslationItem ForceLowerCase
		{
			get { return forceLowerCase; }
		}
		/// <summary>
		/// Gets the 'torque' text in lower case.
		/// </summary>
		public TranslationItem TorqueLowerCase
		{
			get { return torqueLowerCase; }
		}
		/// <summary>
		/// Gets the 'Torques' text in plural.
		/// </summary>
		public TranslationItem TorquePlural
		{
			get { return torquePlural; }
		}
		/// <summary>
		/// Gets the 'Customer specified linear' text.
		/// </summary>
		public TranslationItem AxisTypeCustomerSpecifiedLinear
		{
			get { return axisTypeCustomerSpecifiedLinear; }
		}
		/// <summary>
		/// Gets the 'Customer specified rotation' text.
		/// </summary>
		public TranslationItem AxisTypeCustomerSpecifiedRotation
		{
			get { return axisTypeCustomerSpecifiedRotation; }
		}
		/// <summary>
		/// Gets the 'Unlimited' text.
		/// </summary>
		public TranslationItem Unlimited
		{
			get { return unlimited; }
		}
		/// <summary>
		/// Gets the 'Minimal required KMP' text.
		/// </summary>
		public TranslationItem PKOMPMin
		{
			get { return pKOMPMin; }
		}
		/// <summary>
		/// Gets the 'Only the following values are allowed: ' text.
		/// </summary>
		public TranslationItem ErrorProviderLimitedValue
		{
			// The text ends in a colon and a space, so the allowed values are appended directly
			// after it.
			get { return errorProviderLimitedValue; }
		}
		/// <summary>
		/// Gets the 'Only a valid IP address is allowed.' text.
		/// </summary>
		public TranslationItem ErrorProviderValidIpAddress
		{
			get { return errorProviderValidIpAddress; }
		}
		/// <summary>
		/// Gets the 'Only a valid homing method is allowed.' text.
		/// </summary>
		public TranslationItem ErrorProviderValidHomingMethod
		{
			get { return errorProviderValidHomingMethod; }
		}
		/// <summary>
		/// Gets the 'Only a valid trace configuration is allowed.' text.
		/// </summary>
		public TranslationItem ErrorProviderValidTraceConfiguration
		{
			get { return errorProviderValidTraceConfiguration; }
		}
		/// <summary>
		/// Gets the 'Only a valid limit switch is allowed.' text.
		/// </summary>
		public TranslationItem ErrorProviderValidLimitSwitches
		{
			get { return errorProviderValidLimitSwitches; }
		}
		/// <summary>
		/// Gets the 'The comment for the record set contains not allowed characters.' text.
		/// </summary>
		public TranslationItem ErrorProviderValidRecordComment
		{
			// This item and the illegal-characters item below hold nearly the same sentence under
			// separate properties, so each can be translated and used on its own.
			get { return errorProviderValidRecordComment; }
		}
		/// <summary>
		/// Gets the 'The comment for the record set contains illegal characters.' text.
		/// </summary>
		public TranslationItem ErrorProviderInvalidCharactersRecordComment
		{
			get { return errorProviderInvalidCharactersRecordComment; }
		}
		/// <summary>
		/// Gets the 'Only a valid position is allowed.' text.
		/// </summary>
		public TranslationItem ErrorProviderValidPositionManualMove
		{
			get { return errorProviderValidPositionManualMove; }
		}
		/// <summary>
		/// Gets the 'Only a valid velocity is allowed.' text.
		/// </summary>
		public TranslationItem ErrorProviderValidVelocityManualMove
		{
			get { return errorProviderValidVelocityManualMove; }
		}
		/// <summary>
		/// Gets the 'Only the following characters are allowed: "0", ..., "9", "A", ..., "Z", "a", .., "z", "-"' text.
		/// </summary>
		public TranslationItem ErrorProviderProfiNetDeviceNameValidator
		{
			// The listed characters are part of the message itself, so a translation must keep the
			// quoted characters unchanged.
			get { return errorProviderProfiNetDeviceNameValidator; }
		}
		/// <summary>
		/// Gets the 'Only a valid subnet mask is allowed.' text.
		/// </summary>
		public TranslationItem ErrorProviderSubnetmaskValidator
		{
			get { return errorProviderSubnetmaskValidator; }
		}
		/// <summary>
		/// Gets the 'Only a valid zero point is allowed.' text.
		/// </summary>
		public TranslationItem ErrorProviderValidAxisZeroPoint
		{
			get { return errorProviderValidAxisZeroPoint; }
		}
		/// <summary>
		/// Gets the 'Only a valid gantry size is allowed.' text.
		/// </summary>
		public TranslationItem ErrorProviderValidGantrySize
		{
			get { return errorProviderValidGantrySize; }
		}
		/// <summary>
		/// Gets the 'The following entry is selected: {0}' text.
		/// </summary>
		public TranslationItem ErrorProviderFirmwareVersion0103CurrentSelection
		{
			// The text holds a {0} placeholder, so it has to be filled in with string formatting
			// before it is shown; the placeholder must stay in every translation.
			get { return errorProviderFirmwareVersion0103CurrentSelection; }
		}
		/// <summary>
		/// Gets the 'The current value is: {0}' text.
		/// </summary>
		public TranslationItem ErrorProviderFirmwareVersion0103CurrentValue
		{
			// Like the current-selection text, this one carries a {0} placeholder that is filled
			// with the value before display, and every translation has to keep it.
			get { return errorProviderFirmwareVersion0103CurrentValue; }
		}
		/// <summary>
		/// Gets the 'Present' text.
		/// </summary>
		public TranslationItem PrintPresent
		{
			get { return printPresent; }
		}
		/// <summary>
		/// Gets the 'Not present' text.
		/// </summary>
		public TranslationItem PrintNotPresent
		{
			get { return printNotPresent; }
		}
		/// <summary>
		/// Gets the 'Active' text.
		/// </summary>
		public TranslationItem PrintActive
		{
			get { return printActive; }
		}
		/// <summary>
		/// Gets the 'Inactive' text.
		/// </summary>
		public TranslationItem PrintInactive
		{
			get { return printInactive; }
		}
		/// <summary>
		/// Gets the 'Yes' text.
		/// </summary>
		public TranslationItem PrintYes
		{
			get { return printYes; }
		}
		/// <summary>
		/// Gets the 'No' text.
		/// </summary>
		public TranslationItem PrintNo
		{
			get { return printNo; }
		}
		/// <summary>
		/// Gets the 'Axis zero point:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsPositionAxisZeroPoint
		{
			get { return parameterPageMeasurementsPositionAxisZeroPoint; }
		}
		/// <summary>
		/// Gets the 'Project zero point X:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsProjectZeroPointX
		{
			get { return parameterPageMeasurementsProjectZeroPointX; }
		}
		/// <summary>
		/// Gets the 'Project zero point Y:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsProjectZeroPointY
		{
			get { return parameterPageMeasurementsProjectZeroPointY; }
		}
		/// <summary>
		/// Gets the 'PSW limit X:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsPSWLimitX
		{
			get { return parameterPageMeasurementsPSWLimitX; }
		}
		/// <summary>
		/// Gets the 'PSW limit Y:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsPSWLimitY
		{
			get { return parameterPageMeasurementsPSWLimitY; }
		}
		/// <summary>
		/// Gets the 'PSW limit positive:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsPSWLimitPositive
		{
			get { return parameterPageMeasurementsPSWLimitPositive; }
		}
		/// <summary>
		/// Gets the 'PSW limit negative:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsPSWLimitNegative
		{
			get { return parameterPageMeasurementsPSWLimitNegative; }
		}
		/// <summary>
		/// Gets the 'Usable stroke:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsPUsableStroke
		{
			get { return parameterPageMeasurementsPUsableStroke; }
		}
		/// <summary>
		/// Gets the 'Feed constant:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsPFeedConstant
		{
			get { return parameterPageMeasurementsPFeedConstant; }
		}
		/// <summary>
		/// Gets the 'Nominal:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsPNominal
		{
			get { return parameterPageMeasurementsPNominal; }
		}
		/// <summary>
		/// Gets the 'of M1:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsPFeedConstantMeasuredM1
		{
			get { return parameterPageMeasurementsPFeedConstantMeasuredM1; }
		}
		/// <summary>
		/// Gets the 'of M2:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsPFeedConstantMeasuredM2
		{
			get { return parameterPageMeasurementsPFeedConstantMeasuredM2; }
		}
		/// <summary>
		/// Gets the 'Configuration' text.
		/// </summary>
		public TranslationItem ParameterPageConfiguration
		{
			get { return parameterPageConfiguration; }
		}
		/// <summary>
		/// Gets the 'Family:' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationLabelFamily
		{
			get { return parameterPageConfigurationLabelFamily; }
		}
		/// <summary>
		/// Gets the 'Mechanics' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationGroupboxMechanics
		{
			get { return parameterPageConfigurationGroupboxMechanics; }
		}
		/// <summary>
		/// Gets the 'Family name:' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationLabelFamilyName
		{
			get { return parameterPageConfigurationLabelFamilyName; }
		}
		/// <summary>
		/// Gets the 'Size:' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationSize
		{
			get { return parameterPageConfigurationSize; }
		}
		/// <summary>
		/// Gets the 'EXCM10' text.
		/// </summary>
		public TranslationItem EnumExcm10
		{
			get { return enumExcm10; }
		}
		/// <summary>
		/// Gets the 'EXCM30' text.
		/// </summary>
		public TranslationItem EnumExcm30
		{
			get { return enumExcm30; }
		}
		/// <summary>
		/// Gets the 'EXCM40' text.
		/// </summary>
		public TranslationItem EnumExcm40
		{
			get { return enumExcm40; }
		}
		/// <summary>
		/// Gets the 'Size of x' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationLabelWorkspaceX
		{
			get { return parameterPageConfigurationLabelWorkspaceX; }
		}
		/// <summary>
		/// Gets the 'Size of y' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationLabelWorkspaceY
		{
			get { return parameterPageConfigurationLabelWorkspaceY; }
		}
		/// <summary>
		/// Gets the 'Axis type' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationLabelAxisType
		{
			get { return parameterPageConfigurationLabelAxisType; }
		}
		/// <summary>
		/// Gets the 'Motor position' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationLabelMotorPosition
		{
			get { return parameterPageConfigurationLabelMotorPosition; }
		}
		/// <summary>
		/// Gets the 'Brake' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationLabelBrakePresent
		{
			get { return parameterPageConfigurationLabelBrakePresent; }
		}
		/// <summary>
		/// Gets the 'Yes' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationValueBrakePresent
		{
			// This reads 'Yes' like PrintYes but is a separate item, so the brake label on the
			// configuration page can be translated apart from printed values.
			get { return parameterPageConfigurationValueBrakePresent; }
		}
		/// <summary>
		/// Gets the 'No' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationValueBrakeNotPresent
		{
			// This reads 'No' like PrintNo but is kept apart for the same reason as the brake
			// 'Yes' text.
			get { return parameterPageConfigurationValueBrakeNotPresent; }
		}
		/// <summary>
		/// Gets the 'Variant motor position' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationLabelVariantMotorPosition
		{
			get { return parameterPageConfigurationLabelVariantMotorPosition; }
		}
		/// <summary>
		/// Gets the 'Without brake' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationMotorWithoutBrake
		{
			get { return parameterPageConfigurationMotorWithoutBrake; }
		}
		/// <summary>
		/// Gets the 'With brake' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationMotorWithBrake
		{
			get { return parameterPageConfigurationMotorWithBrake; }
		}
		/// <summary>
		/// Gets the 'At the bottom' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationMotorPositionBottom
		{
			get { return parameterPageConfigurationMotorPositionBottom; }
		}
		/// <summary>
		/// Gets the 'On the top' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationMotorPositionTop
		{
			get { return parameterPageConfigurationMotorPositionTop; }
		}
		/// <summary>
		/// Gets the 'At the bottom' text.
		/// </summary>
		public TranslationItem EnumMotorPositionsBottom
		{
			// The enum texts repeat the motor position labels of the configuration page, so combo
			// entries and labels can be translated independently.
			get { return enumMotorPositionsBottom; }
		}
		/// <summary>
		/// Gets the 'On the top' text.
		/// </summary>
		public TranslationItem EnumMotorPositionsTop
		{
			get { return enumMotorPositionsTop; }
		}
		/// <summary>
		/// Gets the 'Controller panel' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationGroupBoxController
		{
			get { return parameterPageConfigurationGroupBoxController; }
		}
		/// <summary>
		/// Gets the 'Controller type:' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationComboPanelControllerType
		{
			get { return parameterPageConfigurationComboPanelControllerType; }
		}
		/// <summary>
		/// Gets the 'Warning' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationResetAllDataWarningCaption
		{
			get { return parameterPageConfigurationResetAllDataWarningCaption; }
		}
		/// <summary>
		/// Gets the 'Your changes will be lost.' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationResetAllDataWarning
		{
			get { return parameterPageConfigurationResetAllDataWarning; }
		}
		/// <summary>
		/// Gets the '24 volt motor' text.
		/// </summary>
		public TranslationItem EnumLoadVoltage24V
		{
			get { return enumLoadVoltage24V; }
		}
		/// <summary>
		/// Gets the '48 volt motor' text.
		/// </summary>
		public TranslationItem EnumLoadVoltage48V
		{
			get { return enumLoadVoltage48V; }
		}
		/// <summary>
		/// Gets the 'Voltage of intermediate circuit:' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationIntermediateCircuitVoltage
		{
			get { return parameterPageConfigurationIntermediateCircuitVoltage; }
		}
		/// <summary>
		/// Gets the 'Control interface' text.
		/// </summary>
		public TranslationItem ParameterPageConfigurationControlInterface
		{
			get { return parameterPageConfigurationControlInterface; }
		}
		/// <summary>
		/// Gets the 'Axis zero point:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsLabelAxisZeroPoint
		{
			// Several properties return an 'Axis zero point:' text; each belongs to its own page
			// or panel and has to be changed on its own.
			get { return parameterPageMeasurementsLabelAxisZeroPoint; }
		}
		/// <summary>
		/// Gets the 'Lower left corner (1)' text.
		/// </summary>
		public TranslationItem EnumPointOfOriginLowerLeftCorner1
		{
			// The corner number in parentheses is part of the label text and has to stay in every
			// translation.
			get { return enumPointOfOriginLowerLeftCorner1; }
		}
		/// <summary>
		/// Gets the 'Lower right corner (2)' text.
		/// </summary>
		public TranslationItem EnumPointOfOriginLowerRightCorner2
		{
			get { return enumPointOfOriginLowerRightCorner2; }
		}
		/// <summary>
		/// Gets the 'Upper left corner (3)' text.
		/// </summary>
		public TranslationItem EnumPointOfOriginUpperLeftCorner3
		{
			get { return enumPointOfOriginUpperLeftCorner3; }
		}
		/// <summary>
		/// Gets the 'Upper right corner (4)' text.
		/// </summary>
		public TranslationItem EnumPointOfOriginUpperRightCorner4
		{
			get { return enumPointOfOriginUpperRightCorner4; }
		}
		/// <summary>
		/// Gets the 'Coordinate system:' text.
		/// </summary>
		public TranslationItem ParameterPageEXCMInformationCoordinateSystem
		{
			get { return parameterPageEXCMInformationCoordinateSystem; }
		}
		/// <summary>
		/// Gets the 'This axis is configured as a linear gantry with stationary axis motor setup.' text.
		/// </summary>
		public TranslationItem ConfigurationPanelNoPortalConfiguration
		{
			get { return configurationPanelNoPortalConfiguration; }
		}
		/// <summary>
		/// Gets the 'Goto configuration page' text.
		/// </summary>
		public TranslationItem ConfigurationPanelGotoConfigurationPage
		{
			get { return configurationPanelGotoConfigurationPage; }
		}
		/// <summary>
		/// Gets the 'Gantry type:' text.
		/// </summary>
		public TranslationItem PlanarSurfaceGantryTypeLabel
		{
			get { return planarSurfaceGantryTypeLabel; }
		}
		/// <summary>
		/// Gets the 'Controller type:' text.
		/// </summary>
		public TranslationItem ControllerTypeLabel
		{
			get { return controllerTypeLabel; }
		}
		///<summary>
		///Gets the 'Restart of the device required!' text.
		///</summary>
		public TranslationItem ConfigurationPanelLabelRestart
		{
			get { return configurationPanelLabelRestart; }
		}
		///<summary>
		///Gets the 'Changing this setting requires a restart of device.' text.
		///</summary>
		public TranslationItem ConfigurationPanelHintRestartControlInterface
		{
			get { return configurationPanelHintRestartControlInterface; }
		}
		///<summary>
		///Gets the 'Changing this settings requires a restart of device.' text.
		///</summary>
		public TranslationItem ConfigurationPanelHintRestartErrorManagement
		{
			// This differs from the control interface hint only in 'setting' versus 'settings', so
			// the two restart hints are held as separate items.
			get { return configurationPanelHintRestartErrorManagement; }
		}
		/// <summary>
		/// Gets the 'Setpoints and control' text.
		/// </summary>
		public TranslationItem ParameterPageSetpointData
		{
			get { return parameterPageSetpointData; }
		}
		/// <summary>
		/// Gets the 'Delay times for the stop decelerations' text.
		/// </summary>
		public TranslationItem ParameterPageSetpointDataStopDecelerations
		{
			get { return parameterPageSetpointDataStopDecelerations; }
		}
		/// <summary>
		/// Gets the 'Quick stop:' text.
		/// </summary>
		public TranslationItem ParameterPageSetpointDataQuickStop
		{
			get { return parameterPageSetpointDataQuickStop; }
		}
		/// <summary>
		/// Gets the 'Direct mode' text.
		/// </summary>
		public TranslationItem ParameterPageSetpointDataDirectMode
		{
			get { return parameterPageSetpointDataDirectMode; }
		}
		/// <summary>
		/// Gets the 'Velocity:' text.
		/// </summary>
		public TranslationItem ParameterPageSetpointDataDirectModeVelocity
		{
			get { return parameterPageSetpointDataDirectModeVelocity; }
		}
		/// <summary>
		/// Gets the 'Acceleration:' text.
		/// </summary>
		public TranslationItem ParameterPageSetpointDataDirectModeAcceleration
		{
			get { return parameterPageSetpointDataDirectModeAcceleration; }
		}
		/// <summary>
		/// Gets the 'Max. following error:' text.
		/// </summary>
		public TranslationItem ParameterPageSetpointDataDirectModeMaxFollowingError
		{
			get { return parameterPageSetpointDataDirectModeMaxFollowingError; }
		}
		/// <summary>
		/// Gets the 'Jerk:' text.
		/// </summary>
		public TranslationItem ParameterPageSetpointDataDirectModeJerk
		{
			get { return parameterPageSetpointDataDirectModeJerk; }
		}
		/// <summary>
		/// Gets the 'Quick stop:' text.
		/// </summary>
		public TranslationItem ParameterPageAxisLimitsQuickStop
		{
			get { return parameterPageAxisLimitsQuickStop; }
		}
		/// <summary>
		/// Gets the 'Direct mode acceleration:' text.
		/// </summary>
		public TranslationItem ParameterPageAxisLimitsDirectModeAcceleration
		{
			get { return parameterPageAxisLimitsDirectModeAcceleration; }
		}
		/// <summary>
		/// Gets the 'Axis' text.
		/// </summary>
		public TranslationItem ParameterPageAxis
		{
			get { return parameterPageAxis; }
		}
		/// <summary>
		/// Gets the 'Limits for the setpoints' text.
		/// </summary>
		public TranslationItem ParameterPageAxisLimits
		{
			get { return parameterPageAxisLimits; }
		}
		/// <summary>
		/// Gets the 'Limits for the delay times' text.
		/// </summary>
		public TranslationItem ParameterPageAxisLimitsCommonRestrictions
		{
			get { return parameterPageAxisLimitsCommonRestrictions; }
		}
		/// <summary>
		/// Gets the 'Maximum velocity:' text.
		/// </summary>
		public TranslationItem ParameterPageAxisLimitsVelocity
		{
			get { return parameterPageAxisLimitsVelocity; }
		}
		/// <summary>
		/// Gets the 'Maximum acceleration:' text.
		/// </summary>
		public TranslationItem ParameterPageAxisLimitsAcceleration
		{
			get { return parameterPageAxisLimitsAcceleration; }
		}
		/// <summary>
		/// Gets the 'Warning' text.
		/// </summary>
		public TranslationItem ParameterPageAxisLimitsWarning
		{
			get { return parameterPageAxisLimitsWarning; }
		}
		/// <summary>
		/// Gets the 'Options' text.
		/// </summary>
		public TranslationItem ParameterPageAxisOptions
		{
			get { return parameterPageAxisOptions; }
		}
		/// <summary>
		/// Gets the 'Homing switch type' text.
		/// </summary>
		public TranslationItem ParameterPageAxisOptionsHomingSwitchType
		{
			get { return parameterPageAxisOptionsHomingSwitchType; }
		}
		/// <summary>
		/// Gets the '(0) Unidirectional input 1:' text.
		/// </summary>
		public TranslationItem ParameterPageAxisOptionsInput1
		{
			// The leading number in parentheses is part of the label text and has to stay in every
			// translation.
			get { return parameterPageAxisOptionsInput1; }
		}
		/// <summary>
		/// Gets the '(1) Unidirectional input 2:' text.
		/// </summary>
		public TranslationItem ParameterPageAxisOptionsInput2
		{
			get { return parameterPageAxisOptionsInput2; }
		}
		/// <summary>
		/// Gets the 'Homing' text.
		/// </summary>
		public TranslationItem ParameterPageHoming
		{
			get { return parameterPageHoming; }
		}
		/// <summary>
		/// Gets the homing method text.
		/// </summary>
		public TranslationItem ParameterPageHomingMethod
		{
			get { return parameterPageHomingMethod; }
		}
		/// <summary>
		/// Gets the 'Settings' text.
		/// </summary>
		public TranslationItem ParameterPageHomingSettings
		{
			get { return parameterPageHomingSettings; }
		}
		/// <summary>
		/// Gets the 'Homing method:' text.
		/// </summary>
		public TranslationItem ParameterPageHomingHomingMethod
		{
			get { return parameterPageHomingHomingMethod; }
		}
		/// <summary>
		/// Gets the 'Target:' text.
		/// </summary>
		public TranslationItem ParameterPageHomingTarget
		{
			get { return parameterPageHomingTarget; }
		}
		/// <summary>
		/// Gets the 'Direction:' text.
		/// </summary>
		public TranslationItem ParameterPageHomingDirection
		{
			get { return parameterPageHomingDirection; }
		}
		/// <summary>
		/// Gets the 'Execution order:' text.
		/// </summary>
		public TranslationItem ParameterPageHomingExecutionOrder
		{
			get { return parameterPageHomingExecutionOrder; }
		}
		/// <summary>
		/// Gets the 'Note: Additional settings can be carried out using the parameterization tool CMXH-assist.' text.
		/// </summary>
		public TranslationItem ParameterPageHomingNote
		{
			get { return parameterPageHomingNote; }
		}
		/// <summary>
		/// Gets the 'Description of the homing method:' text.
		/// </summary>
		public TranslationItem ParameterPageHomingMethodDescription
		{
			get { return parameterPageHomingMethodDescription; }
		}
		/// <summary>
		/// Gets the 'Choose a homing method to see its description.' text.
		/// </summary>
		public TranslationItem ParameterPageHomingMethodDescriptionUnknown
		{
			get { return parameterPageHomingMethodDescriptionUnknown; }
		}
		/// <summary>
		/// Gets the 'Parameters for the homing method' text.
		/// </summary>
		public TranslationItem ParameterPageHomingParameters
		{
			get { return parameterPageHomingParameters; }
		}
		/// <summary>
		/// Gets the 'Search velocity:' text.
		/// </summary>
		public TranslationItem ParameterPageHomingSearchVelocity
		{
			get { return parameterPageHomingSearchVelocity; }
		}
		/// <summary>
		/// Gets the 'Crawling velocity:' text.
		/// </summary>
		public TranslationItem ParameterPageHomingCrawlingVelocity
		{
			get { return parameterPageHomingCrawlingVelocity; }
		}
		/// <summary>
		/// Gets the 'Drive velocity:' text.
		/// </summary>
		public TranslationItem ParameterPageHomingDriveVelocity
		{
			get { return parameterPageHomingDriveVelocity; }
		}
		/// <summary>
		/// Gets the 'Max. acceleration:' text.
		/// </summary>
		public TranslationItem ParameterPageHomingMaxAcceleration
		{
			get { return parameterPageHomingMaxAcceleration; }
		}
		/// <summary>
		/// Gets the 'Axis zero point:' text.
		/// </summary>
		public TranslationItem ParameterPageHomingAxisZeroPoint
		{
			get { return parameterPageHomingAxisZeroPoint; }
		}
		/// <summary>
		/// Gets the 'Additional parameters' text.
		/// </summary>
		public TranslationItem ParameterPageHomingExtraParameters
		{
			get { return parameterPageHomingExtraParameters; }
		}
		/// <summary>
		/// Gets the 'Velocity limit:' text.
		/// </summary>
		public TranslationItem ParameterPageHomingVelocityLimit
		{
			get { return parameterPageHomingVelocityLimit; }
		}
		/// <summary>
		/// Gets the 'Force limit:' text.
		/// </summary>
		public TranslationItem ParameterPageHomingForceLimit
		{
			get { return parameterPageHomingForceLimit; }
		}
		/// <summary>
		/// Gets the 'Transmission delay of messages [ms]:' text.
		/// </summary>
		public TranslationItem ParameterPageHomingMessageDelay
		{
			// The unit in brackets is part of the label, so a translation must keep it.
			get { return parameterPageHomingMessageDelay; }
		}
		/// <summary>
		/// Gets the homing options text.
		/// </summary>
		public TranslationItem ParameterPageHomingOptions
		{
			get { return parameterPageHomingOptions; }
		}
		/// <summary>
		/// Gets the 'Goto axis zero point' text.
		/// </summary>
		public TranslationItem ParameterPageHomingGoToAxisZeroPoint
		{
			get { return parameterPageHomingGoToAxisZeroPoint; }
		}
		/// <summary>
		/// Gets the 'Automatic end position (preassigned homing)' text.
		/// </summary>
		public TranslationItem ParameterPageHomingAutomaticHoming
		{
			get { return parameterPageHomingAutomaticHoming; }
		}
		/// <summary>
		/// Gets the 'Homing monitoring' text.
		/// </summary>
		public TranslationItem ParameterPageHomingTimeoutMonitoring
		{
			get { return parameterPageHomingTimeoutMonitoring; }
		}
		/// <summary>
		/// Gets the 'Max. homing time [s]' text.
		/// </summary>
		public TranslationItem ParameterPageHomingTimeout
		{
			// The unit in brackets is part of the label, so a translation must keep it.
			get { return parameterPageHomingTimeout; }
		}
		/// <summary>
		/// Gets the 'Stop homing' text.
		/// </summary>
		public TranslationItem ParameterPageHomingStopHoming
		{
			get { return parameterPageHomingStopHoming; }
		}
		/// <summary>
		/// Gets the 'Aborts the current homing and discards the teached zero point.' text.
		/// </summary>
		public TranslationItem ParameterPageHomingToolTipStopHoming
		{
			get { return parameterPageHomingToolTipStopHoming; }
		}
		/// <summary>
		/// Gets the 'Axis switch position' text.
		/// </summary>
		public TranslationItem ParameterPageHomingAxisSwitchPositionControlGroupBoxAxisSwitchPosition
		{
			get { return parameterPageHomingAxisSwitchPositionControlGroupBoxAxisSwitchPosition; }
		}
		/// <summary>
		/// Gets the 'Index pulse distance to the switch:' text.
		/// </summary>
		public TranslationItem ParameterPageHomingAxisSwitchPositionControlValuePanelIndexPulseDistance
		{
			get { return parameterPageHomingAxisSwitchPositionControlValuePanelIndexPulseDistance; }
		}
		/// <summary>
		/// Gets the 'Axis switch' text.
		/// </summary>
		public TranslationItem ParameterPageHomingAxisSwitch
		{
			get { return parameterPageHomingAxisSwitch; }
		}
		/// <summary>
		/// Gets the 'Homing switch' text.
		/// </summary>
		public TranslationItem ParameterPageHomingHomingSwitch
		{
			get { return parameterPageHomingHomingSwitch; }
		}
		/// <summary>
		/// Gets the 'Limit switch' text.
		/// </summary>
		public TranslationItem ParameterPageHomingLimitSwitch
		{
			get { return parameterPageHomingLimitSwitch; }
		}
		/// <summary>
		/// Gets the 'Info' text.
		/// </summary>
		public TranslationItem ParameterPageHomingAxisSwitchGroupBoxMessageInfo
		{
			get { return parameterPageHomingAxisSwitchGroupBoxMessageInfo; }
		}
		/// <summary>
		/// Gets the 'Warning' text.
		/// </summary>
		public TranslationItem ParameterPageHomingAxisSwitchGroupBoxMessageWarning
		{
			get { return parameterPageHomingAxisSwitchGroupBoxMessageWarning; }
		}
		/// <summary>
		/// Gets the 'Error' text.
		/// </summary>
		public TranslationItem ParameterPageHomingAxisSwitchGroupBoxMessageError
		{
			get { return parameterPageHomingAxisSwitchGroupBoxMessageError; }
		}
		/// <summary>
		/// Gets the 'No data available.
		/// Carry out the homing action.' text.
		/// </summary>
		public TranslationItem ParameterPageHomingAxisSwitchMessageNotReferenced
		{
			// The text spans two lines, so translations keep the line break between the state and
			// the requested action.
			get { return parameterPageHomingAxisSwitchMessageNotReferenced; }
		}
		/// <summary>
		/// Gets the 'Position not allowed.
		/// Carry out new homing action.' text.
		/// </summary>
		public TranslationItem ParameterPageHomingAxisSwitchMessageInvalidPosition
		{
			// Like the not-referenced message, this text keeps its line break before the requested
			// action.
			get { return parameterPageHomingAxisSwitchMessageInvalidPosition; }
		}
		/// <summary>
		/// Gets the 'Reference position unsafe.
		/// Carry out another homing action.' text.
		/// </summary>
		public TranslationItem ParameterPageHomingAxisSwitchMessageCriticalPosition
		{
			// This two-line message is kept with its line break in the same way as the other axis
			// switch messages.
			get { return parameterPageHomingAxisSwitchMessageCriticalPosition; }
		}
		/// <summary>
		/// Gets the 'OK.' text.
		/// </summary>
		public TranslationItem ParameterPageHomingAxisSwitchMessageValidPosition
		{
			get { return parameterPageHomingAxisSwitchMessageValidPosition; }
		}
		/// <summary>
		/// Gets the 'Measurements' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurements
		{
			get { return parameterPageMeasurements; }
		}
		/// <summary>
		/// Gets the 'Working stroke' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsWorkingStroke
		{
			get { return parameterPageMeasurementsWorkingStroke; }
		}
		/// <summary>
		/// Gets the 'Positioning range' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsPositionRange
		{
			get { return parameterPageMeasurementsPositionRange; }
		}
		/// <summary>
		/// Gets the 'Coordinate system' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsCoordinateSystem
		{
			get { return parameterPageMeasurementsCoordinateSystem; }
		}
		/// <summary>
		/// Gets the 'Axis zero point:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsAxisZeroPoint
		{
			get { return parameterPageMeasurementsAxisZeroPoint; }
		}
		/// <summary>
		/// Gets the 'Zero points' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsZeroPoints
		{
			get { return parameterPageMeasurementsZeroPoints; }
		}
		/// <summary>
		/// Gets the 'Zero points and end positions' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsZeroPointsEndPositions
		{
			get { return parameterPageMeasurementsZeroPointsEndPositions; }
		}
		/// <summary>
		/// Gets the 'Project zero point:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsProjectZeroPoint
		{
			get { return parameterPageMeasurementsProjectZeroPoint; }
		}
		/// <summary>
		/// Gets the 'SW limit positive:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsSWLimitPositive
		{
			get { return parameterPageMeasurementsSWLimitPositive; }
		}
		/// <summary>
		/// Gets the 'SW limit negative:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsSWLimitNegative
		{
			get { return parameterPageMeasurementsSWLimitNegative; }
		}
		/// <summary>
		/// Gets the 'Usable stroke x:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsUsableStrokeX
		{
			get { return parameterPageMeasurementsUsableStrokeX; }
		}
		/// <summary>
		/// Gets the 'Usable stroke y:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsUsableStrokeY
		{
			get { return parameterPageMeasurementsUsableStrokeY; }
		}
		/// <summary>
		/// Gets the 'Feed constant' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsFeedConstant
		{
			get { return parameterPageMeasurementsFeedConstant; }
		}
		/// <summary>
		/// Gets the 'Nominal:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsFeedConstantNominal
		{
			get { return parameterPageMeasurementsFeedConstantNominal; }
		}
		/// <summary>
		/// Gets the 'Measured:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsFeedConstantMeasured
		{
			get { return parameterPageMeasurementsFeedConstantMeasured; }
		}
		/// <summary>
		/// Gets the 'Internal gear ratio:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsInternalGear
		{
			get { return parameterPageMeasurementsInternalGear; }
		}
		/// <summary>
		/// Gets the 'External gear ratio:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsExternalGear
		{
			get { return parameterPageMeasurementsExternalGear; }
		}
		/// <summary>
		/// Gets the 'X axis' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsAxisX
		{
			get { return parameterPageMeasurementsAxisX; }
		}
		/// <summary>
		/// Gets the 'Y axis' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsAxisY
		{
			get { return parameterPageMeasurementsAxisY; }
		}
		/// <summary>
		/// Gets the 'Motor 1' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsMotor1
		{
			get { return parameterPageMeasurementsMotor1; }
		}
		/// <summary>
		/// Gets the 'Motor 2' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsMotor2
		{
			get { return parameterPageMeasurementsMotor2; }
		}
		/// <summary>
		/// Gets the 'of M1:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsFeedConstantMotor1
		{
			get { return parameterPageMeasurementsFeedConstantMotor1; }
		}
		/// <summary>
		/// Gets the 'of M2:' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsFeedConstantMotor2
		{
			get { return parameterPageMeasurementsFeedConstantMotor2; }
		}
		/// <summary>
		/// Gets the 'Zero point' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsTeachInformationPZ
		{
			get { return parameterPageMeasurementsTeachInformationPZ; }
		}
		/// <summary>
		/// Gets the 'SLN' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsTeachInformationSLN
		{
			get { return parameterPageMeasurementsTeachInformationSLN; }
		}
		/// <summary>
		/// Gets the 'SLP' text.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsTeachInformationSLP
		{
			get { return parameterPageMeasurementsTeachInformationSLP; }
		}
		/// <summary>
		/// Gets the 'Motor data' text.
		/// </summary>
		public TranslationItem ParameterPageMotorData
		{
			get { return parameterPageMotorData; }
		}
		/// <summary>
		/// Gets the 'Motor operation' text.
		/// </summary>
		public TranslationItem ParameterPageMotorDataMotorOperation
		{
			get { return parameterPageMotorDataMotorOperation; }
		}
		/// <summary>
		/// Gets the 'Operation mode:' text.
		/// </summary>
		public TranslationItem ParameterPageMotorDataMotorOperationOperationMode
		{
			get { return parameterPageMotorDataMotorOperationOperationMode; }
		}
		/// <summary>
		/// Gets the 'Regulated' text.
		/// </summary>
		public TranslationItem ParameterPageMotorDataMotorOperationModeControlled
		{
			get { return parameterPageMotorDataMotorOperationModeControlled; }
		}
		/// <summary>
		/// Gets the 'Operated' text.
		/// </summary>
		public TranslationItem ParameterPageMotorDataMotorOperationModeOperated
		{
			get { return parameterPageMotorDataMotorOperationModeOperated; }
		}
		/// <summary>
		/// Gets the 'Motor current:' text.
		/// </summary>
		public TranslationItem ParameterPageMotorDataMotorOperationMotorCurrent
		{
			get { return parameterPageMotorDataMotorOperationMotorCurrent; }
		}
		/// <summary>
		/// Gets the 'Rated current:' text.
		/// </summary>
		public TranslationItem ParameterPageMotorDataMotorOperationRatedCurrent
		{
			get { return parameterPageMotorDataMotorOperationRatedCurrent; }
		}
		/// <summary>
		/// Gets the 'Maximum current:' text.
		/// </summary>
		public TranslationItem ParameterPageMotorDataMotorOperationMaximumCurrent
		{
			get { return parameterPageMotorDataMotorOperationMaximumCurrent; }
		}
		/// <summary>
		/// Gets the 'Holding force:' text.
		/// </summary>
		public TranslationItem ParameterPageMotorDataMotorOperationHoldForce
		{
			get { return parameterPageMotorDataMotorOperationHoldForce; }
		}
		/// <summary>
		/// Gets the 'Nominal torque:' text.
		/// </summary>
		public TranslationItem ParameterPageMotorDataMotorOperationNominalTorque
		{
			get { return parameterPageMotorDataMotorOperationNominalTorque; }
		}
	}
}
