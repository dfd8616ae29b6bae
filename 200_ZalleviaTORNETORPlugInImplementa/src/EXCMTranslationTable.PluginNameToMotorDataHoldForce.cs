using Zallevia.EditorSDK.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    /// <summary>
    /// The EXCM translation table. Provides all EXCM speciffic translations.
    /// </summary>
    public partial class EXCMTranslationTable : Zallevia.TORNETOR.PlugInBase.Drives.DrivesTranslationTable
    {
        #region Public Properties

        /// <summary>
        /// Gets the PluginName Translation
        /// </summary>
        /// <value>The PluginName</value>
        public TranslationItem PluginName
        {
            // Each getter here only returns its backing field. Nothing is computed, cached or
            // checked, so a property gives back whatever its field holds at the time of the call.
            get { return this.pluginName; }
        }

        /// <summary>
        /// Gets the Force Translation
        /// </summary>
        /// <value>The Force</value>
        public TranslationItem Force
        {
            get { return this.force; }
        }

        /// <summary>
        /// Gets the Torque Translation
        /// </summary>
        /// <value>The Torque</value>
        public TranslationItem Torque
        {
            get { return this.torque; }
        }

        /// <summary>
        /// Gets the Lower Case Force Translation
        /// </summary>
        /// <value>The Force</value>
        public TranslationItem ForceLowerCase
        {
            get { return this.forceLowerCase; }
        }

        /// <summary>
        /// Gets the Lower Case Torque Translation
        /// </summary>
        /// <value>The Torque</value>
        public TranslationItem TorqueLowerCase
        {
            get { return this.torqueLowerCase; }
        }

        /// <summary>
        /// Gets the Warning Caption Pluarl Torque Translation
        /// </summary>
        /// <value>The Torque</value>
        public TranslationItem TorquePlural
        {
            get { return this.torquePlural; }
        }

        /// <summary>
        /// Gets a TranslationItem which holds the caption or the axis type customer specified linear which
        /// is displayed on the axis page.
        /// </summary>
        public TranslationItem AxisTypeCustomerSpecifiedLinear
        {
            get { return this.axisTypeCustomerSpecifiedLinear; }
        }

        /// <summary>
        /// Gets a TranslationItem which holds the caption or the axis type customer specified rotation which
        /// is displayed on the axis page.
        /// </summary>
        public TranslationItem AxisTypeCustomerSpecifiedRotation
        {
            get { return this.axisTypeCustomerSpecifiedRotation; }
        }

        /// <summary>
        /// Gets a TranslationItem which contains the word unlimited.
        /// </summary>
        public TranslationItem Unlimited
        {
            get { return this.unlimited; }
        }

        /// <summary>
        /// Gets the PKOMP min.
        /// </summary>
        /// <value>The PKOMP min.</value>
        public TranslationItem PKOMPMin
        {
            get { return this.pKOMPMin; }
        }

        /// <summary>
        /// Gets a TranslationItem which contains the error message if a control is not filled with
        /// valid data.
        /// </summary>
        public TranslationItem ErrorProviderLimitedValue
        {
            get { return this.errorProviderLimitedValue; }
        }

        /// <summary>
        /// Gets a TranslationItem which contains the error message if the IP Adress of the CMMP-AS is invalid.
        /// </summary>
        public TranslationItem ErrorProviderValidIpAddress
        {
            get { return this.errorProviderValidIpAddress; }
        }

        /// <summary>
        /// Gets a TranslationItem which contains the error message if the homing is invalid.
        /// </summary>
        public TranslationItem ErrorProviderValidHomingMethod
        {
            get { return this.errorProviderValidHomingMethod; }
        }
        
        /// <summary>
        /// Gets a TranslationItem which contains the error message if the tracer configuration is invalid.
        /// </summary>
        public TranslationItem ErrorProviderValidTraceConfiguration
        {
            get { return this.errorProviderValidTraceConfiguration; }
        }
        
        /// <summary>
        /// Gets a TranslationItem which contains the error message if the limit switches configuration is invalid.
        /// </summary>
        public TranslationItem ErrorProviderValidLimitSwitches
        {
            get { return this.errorProviderValidLimitSwitches; }
        }
        
        /// <summary>
        /// Gets a TranslationItem which contains the error message if the record comment is invalid.
        /// </summary>
        public TranslationItem ErrorProviderValidRecordComment
        {
            get { return this.errorProviderValidRecordComment; }
        }

		/// <summary>
		/// Gets a TranslationItem which contains the error message if the record comment has invalid characters.
		/// </summary>
		public TranslationItem ErrorProviderInvalidCharactersRecordComment
		{
			get { return this.errorProviderInvalidCharactersRecordComment; }
		}

		/// <summary>
		/// Gets a TranslationItem which contains the error message if the value for position at manual move is invalid.
		/// </summary>
		public TranslationItem ErrorProviderValidPositionManualMove
		{
			get { return this.errorProviderValidPositionManualMove; }
		}

		/// <summary>
		/// Gets a TranslationItem which contains the error message if the value for velocity at manual move is invalid.
		/// </summary>
		public TranslationItem ErrorProviderValidVelocityManualMove
		{
			get { return this.errorProviderValidVelocityManualMove; }
		}

        /// <summary>
        /// Gets a TranslationItem which contains the "Profinet - Device Name" Validator Error Provider
        /// </summary>
        public TranslationItem ErrorProviderProfiNetDeviceNameValidator
        {
            get { return this.errorProviderProfiNetDeviceNameValidator; }
        }

	    /// <summary>
	    /// Gets a TranslationItem which contains the error message if the subnet mask for IP-Address is invalid.
	    /// </summary>
	    public TranslationItem ErrorProviderSubnetmaskValidator
	    {
	        get { return this.errorProviderSubnetmaskValidator; }
	    }

		/// <summary>
		/// Gets a TranslationItem which contains the error message if the value for the axis zero point is invalid.
		/// </summary>
		public TranslationItem ErrorProviderValidAxisZeroPoint
		{
			get { return this.errorProviderValidAxisZeroPoint; }
		}

		/// <summary>
		/// Gets a TranslationItem which contains the error message if the value for the gantry is invalid.
		/// </summary>
		public TranslationItem ErrorProviderValidGantrySize
		{
			get { return this.errorProviderValidGantrySize; }
		}

		/// <summary>
		/// Gets a TranslationItem which contains the firmware version 01.01.02 error message for the current selection.
		/// </summary>
		public TranslationItem ErrorProviderFirmwareVersion010102CurrentSelection
		{
			// The version number is part of the member name only. This getter compares nothing
			// against a firmware version; it just returns the message text.
			get { return this.errorProviderFirmwareVersion010102CurrentSelection; }
		}

		/// <summary>
		/// Gets a TranslationItem which contains the firmware version 01.01.02 error message for the current value.
		/// </summary>
		public TranslationItem ErrorProviderFirmwareVersion010102CurrentValue
		{
			// This pairs with the current-selection variant above. Both return stored texts, and
			// neither one decides when the message applies.
			get { return this.errorProviderFirmwareVersion010102CurrentValue; }
		}

		/// <summary>
		/// Gets a TranslationItem containing the "Present" 
		/// </summary>
		public TranslationItem PrintPresent
		{
			get
			{
				return this.printPresent;
			}
		}

		/// <summary>
		/// Gets a TranslationItem containing the "NotPresent" 
		/// </summary>
		public TranslationItem PrintNotPresent
		{
			get
			{
				return this.printNotPresent;
			}
		}

		/// <summary>
		/// Gets a TranslationItem containing the "Active" 
		/// </summary>
		public TranslationItem PrintActive
		{
			get
			{
				return this.printActive;
			}
		}

		/// <summary>
		/// Gets a TranslationItem containing the "Inactive" 
		/// </summary>
		public TranslationItem PrintInactive
		{
			get
			{
				return this.printInactive;
			}
		}

        /// <summary>
        /// Gets a TranslationItem containing the "Yes"
        /// </summary>
        public TranslationItem PrintYes
        {
            get
            {
                return this.printYes;
            }
        }
        
        /// <summary>
        /// Gets a TranslationItem containing the "No"
        /// </summary>
        public TranslationItem PrintNo
        {
            get
            {
                return this.printNo;
            }
        }

        /////////////////////////////////////////////////////////////////
        // Properties for Measurements parameter page

        /// <summary>
        /// Gets a TranslationItem containing the "Position of the axis zero point"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsPositionAxisZeroPoint
        {
            get { return this.parameterPageMeasurementsPositionAxisZeroPoint; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Project zero point for X (0...X)"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsProjectZeroPointX
        {
            get { return this.parameterPageMeasurementsProjectZeroPointX; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Project zero point for Y (0...Y)"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsProjectZeroPointY
        {
            get { return this.parameterPageMeasurementsProjectZeroPointY; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "SW limit for x"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsPSWLimitX
        {
            get { return this.parameterPageMeasurementsPSWLimitX; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "SW limit for y"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsPSWLimitY
        {
            get { return this.parameterPageMeasurementsPSWLimitY; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "SW limit for the positive direction"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsPSWLimitPositive
        {
            get { return this.parameterPageMeasurementsPSWLimitPositive; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Software limit for the negative direction"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsPSWLimitNegative
        {
            get { return this.parameterPageMeasurementsPSWLimitNegative; }
        }
        
        /// <summary>
        /// Gets a TranslationItem containing the "Usable stroke"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsPUsableStroke
        {
            get { return this.parameterPageMeasurementsPUsableStroke; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Pitch Circumference"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsPFeedConstant
        {
            get { return this.parameterPageMeasurementsPFeedConstant; }
        }
        
        /// <summary>
        /// Gets a TranslationItem containing the "Nominal pitch circumference"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsPNominal
        {
            get { return this.parameterPageMeasurementsPNominal; }
        }
        
        /// <summary>
        /// Gets a TranslationItem containing the "Measured pitch circumference (motor 1)"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsPFeedConstantMeasuredM1
        {
            get { return this.parameterPageMeasurementsPFeedConstantMeasuredM1; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Measured pitch circumference (motor 2)"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsPFeedConstantMeasuredM2
        {
            get { return this.parameterPageMeasurementsPFeedConstantMeasuredM2; }
        }

        /////////////////////////////////////////////////////////////////
        // Properties for Configuration parameter page

        /// <summary>
        /// Gets a TranslationItem containing the "ParameterPageConfiguration"
        /// </summary>
        public TranslationItem ParameterPageConfiguration
        {
            get { return this.parameterPageConfiguration; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Family"
        /// </summary>
        public TranslationItem ParameterPageConfigurationLabelFamily
        {
            get { return this.parameterPageConfigurationLabelFamily; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "MechanicalTitle"
        /// </summary>
        public TranslationItem ParameterPageConfigurationGroupboxMechanics
        {
            get { return this.parameterPageConfigurationGroupboxMechanics; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "ParameterPageConfigurationLabelFamilyName"
        /// </summary>
        public TranslationItem ParameterPageConfigurationLabelFamilyName
        {
            get { return this.parameterPageConfigurationLabelFamilyName; }
        }


        /// <summary>
        /// Gets a TranslationItem containing the "ParameterPageConfigurationSize"
        /// </summary>
        public TranslationItem ParameterPageConfigurationSize
        {
            get { return this.parameterPageConfigurationSize; }
        }

        /// <summary>
        /// Gets the EnumExcm10 Translation
        /// </summary>
        /// <value>The EnumExcm10</value>
        public TranslationItem EnumExcm10
        {
            get { return this.enumExcm10; }
        }
        
        /// <summary>
        /// Gets the EnumExcm30 Translation
        /// </summary>
        /// <value>The EnumExcm30</value>
        public TranslationItem EnumExcm30
        {
            get { return this.enumExcm30; }
        }

        /// <summary>
        /// Gets the EnumExcm40 Translation
        /// </summary>
        /// <value>The EnumExcm40</value>
        public TranslationItem EnumExcm40
        {
            get { return this.enumExcm40; }
        }

        /// <summary>
        /// Gets the ParameterPageConfigurationLabelWorkspaceX Translation
        /// </summary>
        /// <value>The ParameterPageConfigurationLabelWorkspaceX</value>
        public TranslationItem ParameterPageConfigurationLabelWorkspaceX
        {
            get { return this.parameterPageConfigurationLabelWorkspaceX; }
        }

        /// <summary>
        /// Gets the ParameterPageConfigurationLabelWorkspaceY Translation
        /// </summary>
        /// <value>The ParameterPageConfigurationLabelWorkspaceY</value>
        public TranslationItem ParameterPageConfigurationLabelWorkspaceY
        {
            get { return this.parameterPageConfigurationLabelWorkspaceY; }
        }

        /// <summary>
        /// Gets the size X in [mm]: 100 Translation
        /// </summary>
        /// <value>The size X in [mm]: 100</value>
        public TranslationItem EnumWorkspaceX100
        {
            // The millimetre sizes appear only in the member names. These getters supply captions,
            // so renaming a member or changing its text leaves the size values used elsewhere
            // untouched.
            get { return this.enumWorkspaceX100; }
        }
        
        /// <summary>
        /// Gets the size X in [mm]: 150 Translation
        /// </summary>
        /// <value>The size X in [mm]: 150</value>
        public TranslationItem EnumWorkspaceX150
        {
            get { return this.enumWorkspaceX150; }
        }
        
        /// <summary>
        /// Gets the size X in [mm]: 200 Translation
        /// </summary>
        /// <value>The size X in [mm]: 200</value>
        public TranslationItem EnumWorkspaceX200
        {
            get { return this.enumWorkspaceX200; }
        }

        /// <summary>
        /// Gets the size X in [mm]: 260 Translation
        /// </summary>
        /// <value>The size X in [mm]: 260</value>
        public TranslationItem EnumWorkspaceX260
        {
            get { return this.enumWorkspaceX260; }
        }

        /// <summary>
        /// Gets the size X in [mm]: 300 Translation
        /// </summary>
        /// <value>The size X in [mm]: 300</value>
        public TranslationItem EnumWorkspaceX300
        {
            get { return this.enumWorkspaceX300; }
        }

        /// <summary>
        /// Gets the size X in [mm]: 360 Translation
        /// </summary>
        /// <value>The size X in [mm]: 360</value>
        public TranslationItem EnumWorkspaceX360
        {
            get { return this.enumWorkspaceX360; }
        }

        /// <summary>
        /// Gets the size X in [mm]: 400 Translation
        /// </summary>
        /// <value>The size X in [mm]: 400</value>
        public TranslationItem EnumWorkspaceX400
        {
            get { return this.enumWorkspaceX400; }
        }

        /// <summary>
        /// Gets the size X in [mm]: 460 Translation
        /// </summary>
        /// <value>The size X in [mm]: 460</value>
        public TranslationItem EnumWorkspaceX460
        {
            get { return this.enumWorkspaceX460; }
        }

        /// <summary>
        /// Gets the size X in [mm]: 500 Translation
        /// </summary>
        /// <value>The size X in [mm]: 500</value>
        public TranslationItem EnumWorkspaceX500
        {
            get { return this.enumWorkspaceX500; }
        }

        /// <summary>
        /// Gets the size X in [mm]: 700 Translation
        /// </summary>
        /// <value>The size X in [mm]: 700</value>
        public TranslationItem EnumWorkspaceX700
        {
            get { return this.enumWorkspaceX700; }
        }

        /// <summary>
        /// Gets the size X in [mm]: User Defined Translation
        /// </summary>
        /// <value>The size X in [mm]: User Defined </value>
        public TranslationItem EnumWorkspaceXUserdef
        {
            // The user-defined entry is just another caption in this set. No size is attached to
            // it here.
            get { return this.enumWorkspaceXUserdef; }
        }

        /// <summary>
        /// Gets the size Y in [mm]: 110 Translation
        /// </summary>
        /// <value>The size Y in [mm]: 110</value>
        public TranslationItem EnumWorkspaceY110
        {
            get { return this.enumWorkspaceY110; }
        }
        
        /// <summary>
        /// Gets the size Y in [mm]: 160 Translation
        /// </summary>
        /// <value>The size Y in [mm]: 160</value>
        public TranslationItem EnumWorkspaceY160
        {
            get { return this.enumWorkspaceY160; }
        }

        /// <summary>
        /// Gets the size Y in [mm]: 210 Translation
        /// </summary>
        /// <value>The size Y in [mm]: 210</value>
        public TranslationItem EnumWorkspaceY210
        {
            get { return this.enumWorkspaceY210; }
        }

        /// <summary>
        /// Gets the size Y in [mm]: 260 Translation
        /// </summary>
        /// <value>The size Y in [mm]: 260</value>
        public TranslationItem EnumWorkspaceY260
        {
            get { return this.enumWorkspaceY260; }
        }

        /// <summary>
        /// Gets the size Y in [mm]: 310 Translation
        /// </summary>
        /// <value>The size Y in [mm]: 310</value>
        public TranslationItem EnumWorkspaceY310
        {
            get { return this.enumWorkspaceY310; }
        }

        /// <summary>
        /// Gets the size Y in [mm]: 360 Translation
        /// </summary>
        /// <value>The size Y in [mm]: 360</value>
        public TranslationItem EnumWorkspaceY360
        {
            get { return this.enumWorkspaceY360; }
        }

        /// <summary>
        /// Gets the size Y in [mm]: User Defined Translation
        /// </summary>
        /// <value>The size Y in [mm]: User Defined</value>
        public TranslationItem EnumWorkspaceYUserdef
        {
            get { return this.enumWorkspaceYUserdef; }
        }
        
        /// <summary>
        /// Gets a TranslationItem containing the "Variants"
        /// </summary>
        public TranslationItem ParameterPageConfigurationGroupboxVariants
        {
            get { return this.parameterPageConfigurationGroupboxVariants; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "BrakeAvailable"
        /// </summary>
        public TranslationItem ParameterPageConfigurationLabelVariantBrakeAvailable
        {
            get { return this.parameterPageConfigurationLabelVariantBrakeAvailable; }
        }
        
        /// <summary>
        /// Gets a TranslationItem containing the "MotorPosition"
        /// </summary>
        public TranslationItem ParameterPageConfigurationLabelVariantMotorPosition
        {
            get { return this.parameterPageConfigurationLabelVariantMotorPosition; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "without brake"
        /// </summary>
        public TranslationItem ParameterPageConfigurationMotorWithoutBrake
        {
            get { return this.parameterPageConfigurationMotorWithoutBrake; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "with brake"
        /// </summary>
        public TranslationItem ParameterPageConfigurationMotorWithBrake
        {
            get { return this.parameterPageConfigurationMotorWithBrake; }
        }
        
        /// <summary>
        /// Gets a TranslationItem containing the "bottom"
        /// </summary>
        public TranslationItem ParameterPageConfigurationMotorPositionBottom
        {
            get { return this.parameterPageConfigurationMotorPositionBottom; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "top"
        /// </summary>
        public TranslationItem ParameterPageConfigurationMotorPositionTop
        {
            get { return this.parameterPageConfigurationMotorPositionTop; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Motor Position Bottom"
        /// </summary>
        public TranslationItem EnumMotorPositionsBottom
        {
            get { return this.enumMotorPositionsBottom; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Motor Position Top"
        /// </summary>
        public TranslationItem EnumMotorPositionsTop
        {
            get { return this.enumMotorPositionsTop; }
        }

        /// <summary> 
        /// Gets a TranslationItem containing the "ParameterPageConfigurationGroupBoxController"
        /// </summary>
        public TranslationItem ParameterPageConfigurationGroupBoxController
        {
            get { return this.parameterPageConfigurationGroupBoxController; }
        }
        
        /// <summary> 
        /// Gets a TranslationItem containing the "ParameterPageConfigurationComboPanelControllerType"
        /// </summary>
        public TranslationItem ParameterPageConfigurationComboPanelControllerType
        {
            get { return this.parameterPageConfigurationComboPanelControllerType; }
        }


        /// <summary>
        /// Gets a TranslationItem containing the "ParameterPageConfigurationResetAllDataWarningCaption"
        /// </summary>
        public TranslationItem ParameterPageConfigurationResetAllDataWarningCaption
        {
            get { return this.parameterPageConfigurationResetAllDataWarningCaption; }
        }
        
        /// <summary>
        /// Gets a TranslationItem containing the "ParameterPageConfigurationResetAllDataWarning"
        /// </summary>
        public TranslationItem ParameterPageConfigurationResetAllDataWarning
        {
            get { return this.parameterPageConfigurationResetAllDataWarning; }
        }
        
        /// <summary>
        /// Gets a TranslationItem containing the "ParameterPageConfigurationSetSizeHint"
        /// </summary>
        public TranslationItem ParameterPageConfigurationSetSizeHint
        {
            get { return this.parameterPageConfigurationSetSizeHint; }
        }

        /// <summary>
        /// Gets the "LabelZeroPoint" TranslationItem.
        /// </summary>
        /// <value>The "LabelZeroPoint" TranslationItem.</value>
        public TranslationItem ParameterPageMeasurementsLabelAxisZeroPoint
        {
            get { return this.parameterPageMeasurementsLabelAxisZeroPoint; }
        }

        /// <summary>
        /// Gets the point of origin Lower Left Corner 1 translation.
        /// </summary>
        /// <value>The point of origin Lower Left Corner 1 translation.</value>
        public TranslationItem EnumPointOfOriginLowerLeftCorner1
        {
            get { return this.enumPointOfOriginLowerLeftCorner1; }
        }

        /// <summary>
        /// Gets the point of origin Lower Right Corner 2 translation.
        /// </summary>
        /// <value>The point of origin Lower Right Corner 2 translation.</value>
        public TranslationItem EnumPointOfOriginLowerRightCorner2
        {
            get { return this.enumPointOfOriginLowerRightCorner2; }
        }

        /// <summary>
        /// Gets the point of origin Upper Left Corner 3 translation.
        /// </summary>
        /// <value>The point of origin Upper Left Corner 3 translation.</value>
        public TranslationItem EnumPointOfOriginUpperLeftCorner3
        {
            get { return this.enumPointOfOriginUpperLeftCorner3; }
        }

        /// <summary>
        /// Gets the point of origin Upper Right Corner 4 translation.
        /// </summary>
        /// <value>The point of origin Upper Right Corner 4 translation.</value>
        public TranslationItem EnumPointOfOriginUpperRightCorner4
        {
            get { return this.enumPointOfOriginUpperRightCorner4; }
        }

        /// <summary>
        /// Gets the "Coordinate system" TranslationItem.
        /// </summary>
        /// <value>The "Coordinate system" TranslationItem.</value>
        public TranslationItem ParameterPageEXCMInformationCoordinateSystem
        {
            get { return this.parameterPageEXCMInformationCoordinateSystem; }
        }

        /// <summary>
        /// Gets the ConfigurationPanelNoPortalConfiguration Translation
        /// </summary>
        /// <value>The ConfigurationPanelNoPortalConfiguration</value>
        public TranslationItem ConfigurationPanelNoPortalConfiguration
        {
            get { return this.configurationPanelNoPortalConfiguration; }
        }

        /// <summary>
        /// Gets the ConfigurationPanelGotoConfigurationPage Translation
        /// </summary>
        /// <value>The ConfigurationPanelGotoConfigurationPage</value>
        public TranslationItem ConfigurationPanelGotoConfigurationPage
        {
            get { return this.configurationPanelGotoConfigurationPage; }
        }

        /// <summary>
        /// Gets the ConfigurationPanelTypeLabel Translation
        /// </summary>
        /// <value>The ConfigurationPanelTypeLabel</value>
        public TranslationItem ConfigurationPanelTypeLabel
        {
            get { return this.configurationPanelTypeLabel; }
        }

        /// <summary>
        /// Gets the ConfigurationPanelLabelRestart Translation
        /// </summary>
        /// <value>The ConfigurationPanelLabelRestart</value>
        public TranslationItem ConfigurationPanelLabelRestart
        {
            get { return this.configurationPanelLabelRestart; }
        }

        /// <summary>
        /// Gets the ConfigurationPanelHintRestartControlInterface Translation
        /// </summary>
        /// <value>The ConfigurationPanelHintRestartControlInterface</value>
        public TranslationItem ConfigurationPanelHintRestartControlInterface
        {
            get { return this.configurationPanelHintRestartControlInterface; }
        }

        /// <summary>
        /// Gets the ConfigurationPanelHintRestartPointOfOrigin Translation
        /// </summary>
        /// <value>The ConfigurationPanelHintRestartPointOfOrigin</value>
        public TranslationItem ConfigurationPanelHintRestartPointOfOrigin
        {
            get { return this.configurationPanelHintRestartPointOfOrigin; }
        }


        /// <summary>
        /// Gets a TranslationItem containing the "Setpoint data"
        /// </summary>
        public TranslationItem ParameterPageSetpointData
        {
            get { return this.parameterPageSetpointData; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Stop decelerations"
        /// </summary>
        public TranslationItem ParameterPageSetpointDataStopDecelerations
        {
            get { return this.parameterPageSetpointDataStopDecelerations; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Quick stop"
        /// </summary>
        public TranslationItem ParameterPageSetpointDataQuickStop
        {
            get { return this.parameterPageSetpointDataQuickStop; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Direct mode"
        /// </summary>
        public TranslationItem ParameterPageSetpointDataDirectMode
        {
            get { return this.parameterPageSetpointDataDirectMode; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Direct mode acceleration"
        /// </summary>
        public TranslationItem ParameterPageSetpointDataDirectModeAcceleration
        {
            get { return this.parameterPageSetpointDataDirectModeAcceleration; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Direct mode Max. following error"
        /// </summary>
        public TranslationItem ParameterPageSetpointDataDirectModeMaxFollowingError
        {
            get { return this.parameterPageSetpointDataDirectModeMaxFollowingError; }
        }
        
        /// <summary>
        /// Gets a TranslationItem containing the "Quick stop"
        /// </summary>
        public TranslationItem ParameterPageAxisLimitsQuickStop
        {
            get { return this.parameterPageAxisLimitsQuickStop; }
        }
        
        /// <summary>
        /// Gets a TranslationItem containing the "Max. velocity during direct mode ramp"
        /// </summary>
        public TranslationItem ParameterPageAxisLimitsDirectModeAcceleration
        {
            get { return this.parameterPageAxisLimitsDirectModeAcceleration; }
        }

        /// <summary>
        /// Gets a TranslationItem which contains the word "Axis".
        /// </summary>
        /// <value>The translation item.</value>
        public TranslationItem ParameterPageAxis
        {
            get { return this.parameterPageAxis; }
        }

        /// <summary>
        /// Gets a TranslationItem which contains the word "Limits".
        /// </summary>
        /// <value>The translation item.</value>
        public TranslationItem ParameterPageAxisLimits
        {
            get { return this.parameterPageAxisLimits; }
        }

        /// <summary>
        /// Gets a TranslationItem which contains the word "Common restrictions".
        /// </summary>
        /// <value>The translation item.</value>
        public TranslationItem ParameterPageAxisLimitsCommonRestrictions
        {
            get { return this.parameterPageAxisLimitsCommonRestrictions; }
        }

        /// <summary>
        /// Gets a TranslationItem which contains the word "Velocity".
        /// </summary>
        /// <value>The translation item.</value>
        public TranslationItem ParameterPageAxisLimitsVelocity
        {
            get { return this.parameterPageAxisLimitsVelocity; }
        }

        /// <summary>
        /// Gets a TranslationItem which contains the word "Acceleration".
        /// </summary>
        /// <value>The translation item.</value>
        public TranslationItem ParameterPageAxisLimitsAcceleration
        {
            get { return this.parameterPageAxisLimitsAcceleration; }
        }

        /// <summary>
        /// Gets the warning text.
        /// </summary>
        /// <value>The warning text.</value>
        public TranslationItem ParameterPageAxisLimitsWarning
        {
            get { return this.parameterPageAxisLimitsWarning; }
        }

        /// <summary>
        /// Gets the parameter page axis options.
        /// </summary>
        /// <value>The parameter page axis options.</value>
        public TranslationItem ParameterPageAxisOptions
        {
            get { return this.parameterPageAxisOptions; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Homing switch type"
        /// </summary>
        public TranslationItem ParameterPageAxisOptionsHomingSwitchType
        {
            get { return this.parameterPageAxisOptionsHomingSwitchType; }
        }
        
        /// <summary>
        /// Gets a TranslationItem containing the "Actuation of input 1"
        /// </summary>
        public TranslationItem ParameterPageAxisOptionsInput1
        {
            get { return this.parameterPageAxisOptionsInput1; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Actuation of input 2"
        /// </summary>
        public TranslationItem ParameterPageAxisOptionsInput2
        {
            get { return this.parameterPageAxisOptionsInput2; }
        }

        /// <summary>
        /// Gets the translation item for the HomingWizard label.
        /// </summary>
        public TranslationItem ParameterPageHoming
        {
            get { return this.parameterPageHoming; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing method label.
        /// </summary>
        public TranslationItem ParameterPageHomingMethod
        {
            get { return this.parameterPageHomingMethod; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing settings label.
        /// </summary>
        public TranslationItem ParameterPageHomingSettings
        {
            get { return this.parameterPageHomingSettings; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing homing method label.
        /// </summary>
        public TranslationItem ParameterPageHomingHomingMethod
        {
            get { return this.parameterPageHomingHomingMethod; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing target label.
        /// </summary>
        public TranslationItem ParameterPageHomingTarget
        {
            get { return this.parameterPageHomingTarget; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing direction label.
        /// </summary>
        public TranslationItem ParameterPageHomingDirection
        {
            get { return this.parameterPageHomingDirection; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing execution order label.
        /// </summary>
        public TranslationItem ParameterPageHomingExecutionOrder
        {
            get { return this.parameterPageHomingExecutionOrder; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing note label.
        /// </summary>
        public TranslationItem ParameterPageHomingNote
        {
            get { return this.parameterPageHomingNote; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing method description label.
        /// </summary>
        public TranslationItem ParameterPageHomingMethodDescription
        {
            get { return this.parameterPageHomingMethodDescription; }
        }
        
        /// <summary>
        /// Gets the translation item for the parameter page homing method description unknown label.
        /// </summary>
        public TranslationItem ParameterPageHomingMethodDescriptionUnknown
        {
            get { return this.parameterPageHomingMethodDescriptionUnknown; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing parameters label.
        /// </summary>
        public TranslationItem ParameterPageHomingParameters
        {
            get { return this.parameterPageHomingParameters; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing search velocity parameter.
        /// </summary>
        public TranslationItem ParameterPageHomingSearchVelocity
        {
            get { return this.parameterPageHomingSearchVelocity; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing crawling velocity parameter.
        /// </summary>
        public TranslationItem ParameterPageHomingCrawlingVelocity
        {
            get { return this.parameterPageHomingCrawlingVelocity; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing drive velocity parameter.
        /// </summary>
        public TranslationItem ParameterPageHomingDriveVelocity
        {
            get { return this.parameterPageHomingDriveVelocity; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing max acceleration parameter.
        /// </summary>
        public TranslationItem ParameterPageHomingMaxAcceleration
        {
            get { return this.parameterPageHomingMaxAcceleration; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing axis zero point parameter.
        /// </summary>
        public TranslationItem ParameterPageHomingAxisZeroPoint
        {
            get { return this.parameterPageHomingAxisZeroPoint; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing extra parameters label.
        /// </summary>
        public TranslationItem ParameterPageHomingExtraParameters
        {
            get { return this.parameterPageHomingExtraParameters; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing velocity limit parameter.
        /// </summary>
        public TranslationItem ParameterPageHomingVelocityLimit
        {
            get { return this.parameterPageHomingVelocityLimit; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing force limit parameter.
        /// </summary>
        public TranslationItem ParameterPageHomingForceLimit
        {
            get { return this.parameterPageHomingForceLimit; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing message delay label.
        /// </summary>
        public TranslationItem ParameterPageHomingMessageDelay
        {
            get { return this.parameterPageHomingMessageDelay; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing options label.
        /// </summary>
        public TranslationItem ParameterPageHomingOptions
        {
            get { return this.parameterPageHomingOptions; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing go to axis zer point parameter.
        /// </summary>
        public TranslationItem ParameterPageHomingGoToAxisZeroPoint
        {
            get { return this.parameterPageHomingGoToAxisZeroPoint; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing automatic homing parameter.
        /// </summary>
        public TranslationItem ParameterPageHomingAutomaticHoming
        {
            get { return this.parameterPageHomingAutomaticHoming; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing timeout monitoring label.
        /// </summary>
        public TranslationItem ParameterPageHomingTimeoutMonitoring
        {
            get { return this.parameterPageHomingTimeoutMonitoring; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing timeout parameter.
        /// </summary>
        public TranslationItem ParameterPageHomingTimeout
        {
            get { return this.parameterPageHomingTimeout; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing stop homing label.
        /// </summary>
        public TranslationItem ParameterPageHomingStopHoming
        {
            get { return this.parameterPageHomingStopHoming; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing stop homing tool-tip.
        /// </summary>
        public TranslationItem ParameterPageHomingToolTipStopHoming
        {
            get { return this.parameterPageHomingToolTipStopHoming; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing axis switch position control.
        /// </summary>
		public TranslationItem ParameterPageHomingAxisSwitchPositionControlGroupBoxAxisSwitchPosition
        {
			get { return this.parameterPageHomingAxisSwitchPositionControlGroupBoxAxisSwitchPosition; }
        }

        /// <summary>
		/// Gets the translation item for the parameter page homing axis switch position value panel index pulse distance.
        /// </summary>
		public TranslationItem ParameterPageHomingAxisSwitchPositionControlValuePanelIndexPulseDistance
        {
			get { return this.parameterPageHomingAxisSwitchPositionControlValuePanelIndexPulseDistance; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page homing axis switch.
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitch
        {
            get { return this.parameterPageHomingAxisSwitch; }
        }
        
        /// <summary>
        /// Gets the translation item for homing switch
        /// </summary>
        public TranslationItem ParameterPageHomingHomingSwitch
        {
            get { return this.parameterPageHomingHomingSwitch; }
        }
        
        /// <summary>
        /// Gets the translation item for limit switch
        /// </summary>
        public TranslationItem ParameterPageHomingLimitSwitch
        {
            get { return this.parameterPageHomingLimitSwitch; }
        }

        /// <summary>
        /// Gets the translation item for message
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchGroupBoxMessageInfo
        {
            get { return this.parameterPageHomingAxisSwitchGroupBoxMessageInfo; }
        }

        /// <summary>
        /// Gets the translation item for warning
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchGroupBoxMessageWarning
        {
            get { return this.parameterPageHomingAxisSwitchGroupBoxMessageWarning; }
        }

        /// <summary>
        /// Gets the translation item for error
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchGroupBoxMessageError
        {
            get { return this.parameterPageHomingAxisSwitchGroupBoxMessageError; }
        }

        /// <summary>
        /// Gets the translation item for an axis which is not referenced.
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchMessageNotReferenced
        {
            get { return this.parameterPageHomingAxisSwitchMessageNotReferenced; }
        }

        /// <summary>
        /// Gets the translation item for an axis which has an invalid position.
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchMessageInvalidPosition
        {
            get { return this.parameterPageHomingAxisSwitchMessageInvalidPosition; }
        }

        /// <summary>
        /// Gets the translation item for an axis which is in a critical position.
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchMessageCriticalPosition
        {
            get { return this.parameterPageHomingAxisSwitchMessageCriticalPosition; }
        }

        /// <summary>
        /// Gets the translation item for an axis which is in a valid position.
        /// </summary>
        public TranslationItem ParameterPageHomingAxisSwitchMessageValidPosition
        {
            get { return this.parameterPageHomingAxisSwitchMessageValidPosition; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page measurements.
        /// </summary>
        public TranslationItem ParameterPageMeasurements
        {
            get { return this.parameterPageMeasurements; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page measurements "Working stroke" parameter.
        /// </summary>
        public TranslationItem ParameterPageMeasurementsWorkingStroke
        {
            get { return this.parameterPageMeasurementsWorkingStroke; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page measurements "Position range" parameter.
        /// </summary>
        public TranslationItem ParameterPageMeasurementsPositionRange
        {
            get { return this.parameterPageMeasurementsPositionRange; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page measurements "Coordinate system" parameter.
        /// </summary>
        public TranslationItem ParameterPageMeasurementsCoordinateSystem
        {
            get { return this.parameterPageMeasurementsCoordinateSystem; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page measurements "Zero point" parameter.
        /// </summary>
        public TranslationItem ParameterPageMeasurementsAxisZeroPoint
        {
            get { return this.parameterPageMeasurementsAxisZeroPoint; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page measurements "Zero points and end positions" parameter.
        /// </summary>
        public TranslationItem ParameterPageMeasurementsZeroPointsEndPositions
        {
            get { return this.parameterPageMeasurementsZeroPointsEndPositions; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page measurements "Project zero point (0...X)" parameter.
        /// </summary>
        public TranslationItem ParameterPageMeasurementsProjectZeroPoint
        {
            get { return this.parameterPageMeasurementsProjectZeroPoint; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page measurements "SW limit for the positive direction (&lt;X)" parameter.
        /// </summary>
        public TranslationItem ParameterPageMeasurementsSWLimitPositive
        {
            // The bound in the summary belongs to the displayed text. This getter enforces no
            // limit on the positive software limit.
            get { return this.parameterPageMeasurementsSWLimitPositive; }
        }

		/// <summary>
		/// Gets the translation item for the parameter page measurements "Software limit for the negative direction (&gt;0)" parameter.
		/// </summary>
		public TranslationItem ParameterPageMeasurementsSWLimitNegative
		{
			// As with the positive side, the ">0" is caption text only. No check on the negative
			// software limit happens here.
			get { return this.parameterPageMeasurementsSWLimitNegative; }
		}

        /// <summary>
        /// Gets the translation item for the parameter page measurements "Usable stroke" parameter (x axis).
        /// X
        /// </summary>
        public TranslationItem ParameterPageMeasurementsUsableStrokeX
        {
            get { return this.parameterPageMeasurementsUsableStrokeX; }
        }
        
        

		/// <summary>
		/// Gets the translation item for the parameter page measurements "Usable stroke" parameter (y axis).
		/// Y
		/// </summary>
		public TranslationItem ParameterPageMeasurementsUsableStrokeY
		{
			get { return this.parameterPageMeasurementsUsableStrokeY; }
		}

        /// <summary>
        /// Gets the translation item for the parameter page measurements "Pitch Circumference" parameter.
        /// </summary>
        public TranslationItem ParameterPageMeasurementsFeedConstant
        {
            // The member name says feed constant, while the summary names the text "Pitch
            // Circumference". Callers look the item up by the member name, so rename with care.
            get { return this.parameterPageMeasurementsFeedConstant; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page measurements "Nominal pitch circumference" parameter.
        /// </summary>
        public TranslationItem ParameterPageMeasurementsFeedConstantNominal
        {
            get { return this.parameterPageMeasurementsFeedConstantNominal; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page measurements "Measured pitch circumference" parameter.
        /// </summary>
        public TranslationItem ParameterPageMeasurementsFeedConstantMeasured
        {
            get { return this.parameterPageMeasurementsFeedConstantMeasured; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page measurements "Internal gear" parameter.
        /// </summary>
        public TranslationItem ParameterPageMeasurementsInternalGear
        {
            get { return this.parameterPageMeasurementsInternalGear; }
        }

        /// <summary>
        /// Gets the translation item for the parameter page measurements "External gear" parameter.
        /// </summary>
        public TranslationItem ParameterPageMeasurementsExternalGear
        {
            get { return this.parameterPageMeasurementsExternalGear; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Axis X"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsAxisX
        {
            get { return this.parameterPageMeasurementsAxisX; }
        }
        
        /// <summary>
        /// Gets a TranslationItem containing the "Axis Y"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsAxisY
        {
            get { return this.parameterPageMeasurementsAxisY; }
        }
        
        /// <summary>
        /// Gets a TranslationItem containing the "Motor 1"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsMotor1
        {
            get { return this.parameterPageMeasurementsMotor1; }
        }
        
        /// <summary>
        /// Gets a TranslationItem containing the "Motor 2"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsMotor2
        {
            get { return this.parameterPageMeasurementsMotor2; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Pitch circumference"
        /// </summary>
        public TranslationItem ParameterPageMeasurementsFeedConstantMotor1
        {
            get { return this.parameterPageMeasurementsFeedConstantMotor1; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Motor data"
        /// </summary>
        public TranslationItem ParameterPageMotorData
        {
            get { return this.parameterPageMotorData; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Motor operation"
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperation
        {
            get { return this.parameterPageMotorDataMotorOperation; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Operation Mode"
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationOperationMode
        {
            get { return this.parameterPageMotorDataMotorOperationOperationMode; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Controlled"
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationModeControlled
        {
            get { return this.parameterPageMotorDataMotorOperationModeControlled; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Operated"
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationModeOperated
        {
            get { return this.parameterPageMotorDataMotorOperationModeOperated; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Motor Current"
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationMotorCurrent
        {
            get { return this.parameterPageMotorDataMotorOperationMotorCurrent; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Rated Current"
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationRatedCurrent
        {
            get { return this.parameterPageMotorDataMotorOperationRatedCurrent; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Maximum Current"
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationMaximumCurrent
        {
            get { return this.parameterPageMotorDataMotorOperationMaximumCurrent; }
        }

        /// <summary>
        /// Gets a TranslationItem containing the "Hold Force"
        /// </summary>
        public TranslationItem ParameterPageMotorDataMotorOperationHoldForce
        {
            get { return this.parameterPageMotorDataMotorOperationHoldForce; }
        }
	    
        #endregion
    }
}
