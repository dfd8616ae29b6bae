/*
 * Exposes translation entries for dialogs, validation messages, unit labels and drive database
 * value names as read-only properties of CMMXBaseTranslationTable. Every property is a getter that
 * returns the instance field whose name is the property name with a lower-case first letter. The
 * getters do no computation, caching, validation or other side effect. Because the class derives
 * from DrivesTranslationTable and is declared partial, these members sit beside the members
 * inherited from that base type on any CMMXBaseTranslationTable instance. Each getter returns
 * whatever its field holds at the moment of reading, so a field left unassigned makes its property
 * return null.
 */
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    public partial class CMMXBaseTranslationTable : DrivesTranslationTable
    {
        #region properties

        /// <summary>
        /// The six EnableDeveloperModeDialog entries group into a message, an enable label, and two
        /// caption/text pairs, one pair named Success and one named Error. When adding or renaming
        /// entries, keep each pair's caption and text together so callers can rely on finding both
        /// halves under matching names.
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogMessage { get { return this.enableDeveloperModeDialogMessage; } }
        public TranslationItem EnableDeveloperModeDialogEnable { get { return this.enableDeveloperModeDialogEnable; } }
        public TranslationItem EnableDeveloperModeDialogMessagesSuccessCaption { get { return this.enableDeveloperModeDialogMessagesSuccessCaption; } }
        public TranslationItem EnableDeveloperModeDialogMessagesSuccessText { get { return this.enableDeveloperModeDialogMessagesSuccessText; } }
        public TranslationItem EnableDeveloperModeDialogMessagesErrorCaption { get { return this.enableDeveloperModeDialogMessagesErrorCaption; } }
        public TranslationItem EnableDeveloperModeDialogMessagesErrorText { get { return this.enableDeveloperModeDialogMessagesErrorText; } }

        /// <summary>
        /// Three entries carry the FindDeviceMultipleResultsDialog prefix: a title, a message and
        /// an entry named Unknown. None of the properties has a setter, so callers cannot replace
        /// an item through them. A different item can only come from changing the backing field
        /// inside the class.
        /// </summary>
        public TranslationItem FindDeviceMultipleResultsDialogTitle { get { return this.findDeviceMultipleResultsDialogTitle; } }
        public TranslationItem FindDeviceMultipleResultsDialogMessage { get { return this.findDeviceMultipleResultsDialogMessage; } }
        public TranslationItem FindDeviceMultipleResultsDialogUnknown { get { return this.findDeviceMultipleResultsDialogUnknown; } }

        /// <summary>
        /// Validation message entries carrying the ErrorProvider prefix. Identifiers such as
        /// ErrorProviderCableLenght must stay exactly as spelled here, because each property and
        /// its field share the name and callers bind to it. Renaming one without the other, or
        /// without its callers, stops the code from compiling.
        /// </summary>
        public TranslationItem ErrorProviderGreaterThanZero { get { return this.errorProviderGreaterThanZero; } }
        public TranslationItem ErrorProviderBetween { get { return this.errorProviderBetween; } }
        public TranslationItem ErrorProviderCableLenght { get { return this.errorProviderCableLenght; } }

        /// <summary>
        /// Unit label entries, each backed by its own field. Four kinds come as Metric and Imperial
        /// pairs: feed constant, moment of inertia, torque and torque constant. Both members of a
        /// pair must be assigned for either measurement system to yield a non-null item.
        /// </summary>
        public TranslationItem UnitsCurrent { get { return this.unitsCurrent; } }
        public TranslationItem UnitsDegree { get { return this.unitsDegree; } }
        public TranslationItem UnitsFeedConstantMetric { get { return this.unitsFeedConstantMetric; } }
        public TranslationItem UnitsFeedConstantImperial { get { return this.unitsFeedConstantImperial; } }
        public TranslationItem UnitsInch { get { return this.unitsInch; } }
        public TranslationItem UnitsInductance { get { return this.unitsInductance; } }
        public TranslationItem UnitsMillimeter { get { return this.unitsMillimeter; } }
        public TranslationItem UnitsMeter { get { return this.unitsMeter; } }
        public TranslationItem UnitsMomentOfInertiaImperial { get { return this.unitsMomentOfInertiaImperial; } }
        public TranslationItem UnitsMomentOfInertiaMetric { get { return this.unitsMomentOfInertiaMetric; } }
        public TranslationItem UnitsResistance { get { return this.unitsResistance; } }
        public TranslationItem UnitsRevolution { get { return this.unitsRevolution; } }
        public TranslationItem UnitsTemperature { get { return this.unitsTemperature; } }
        public TranslationItem UnitsTorqueMetric { get { return this.unitsTorqueMetric; } }
        public TranslationItem UnitsTorqueImperial { get { return this.unitsTorqueImperial; } }
        public TranslationItem UnitsTorqueConstantMetric { get { return this.unitsTorqueConstantMetric; } }
        public TranslationItem UnitsTorqueConstantImperial { get { return this.unitsTorqueConstantImperial; } }
        /// <summary>
        /// The two rotary velocity entries, one named for revolutions and one for degrees, parallel
        /// the separate UnitsRevolution and UnitsDegree entries above. All four are distinct
        /// fields, so each returns its own item and none falls back to another.
        /// </summary>
        public TranslationItem UnitsVelocityRotativeRevolution { get { return this.unitsVelocityRotativeRevolution; } }
        public TranslationItem UnitsVelocityRotativeDegree { get { return this.unitsVelocityRotativeDegree; } }
        public TranslationItem UnitsVoltage { get { return this.unitsVoltage; } }

        /// <summary>
        /// Four gear entries for the drives database: None, Special, RatioConfigurable and
        /// UserDefined. Each getter returns its field directly, so an unassigned gear entry yields
        /// null rather than a shared default item.
        /// </summary>
        public TranslationItem DrivesDatabaseGearNone { get { return this.drivesDatabaseGearNone; } }
        public TranslationItem DrivesDatabaseGearSpecial { get { return this.drivesDatabaseGearSpecial; } }
        public TranslationItem DrivesDatabaseGearRatioConfigurable { get { return this.drivesDatabaseGearRatioConfigurable; } }
        public TranslationItem DrivesDatabaseGearUserDefined { get { return this.drivesDatabaseGearUserDefined; } }

        /// <summary>
        /// UserDefined entries exist separately for gear, motor and axis. Each has its own field,
        /// so the three can hold different items even though their names differ only in the middle
        /// word.
        /// </summary>
        public TranslationItem DrivesDatabaseMotorUserDefined { get { return this.drivesDatabaseMotorUserDefined; } }

        public TranslationItem DrivesDatabaseAxisUserDefined { get { return this.drivesDatabaseAxisUserDefined; } }
        /// <summary>
        /// The custom working stroke entry stands apart from the UserDefined entries and is
        /// returned the same way, straight from its own field.
        /// </summary>
        public TranslationItem DrivesDatabaseWorkingStrokeCustom { get { return this.drivesDatabaseWorkingStrokeCustom; } }

        /// <summary>
        /// The motor type group opens with an entry named Unkown, as do the motion type, axis type,
        /// force transfer principle, drive system and drive type groups below. These fallback
        /// entries are ordinary properties with no special handling, and callers reach them under
        /// the spelling shown.
        /// </summary>
        public TranslationItem DrivesDatabaseMotorTypeUnkown { get { return this.drivesDatabaseMotorTypeUnkown; } }
        public TranslationItem DrivesDatabaseMotorTypeStepper { get { return this.drivesDatabaseMotorTypeStepper; } }
        public TranslationItem DrivesDatabaseMotorTypeServo { get { return this.drivesDatabaseMotorTypeServo; } }
        public TranslationItem DrivesDatabaseMotorTypeBrushedDC { get { return this.drivesDatabaseMotorTypeBrushedDC; } }
        public TranslationItem DrivesDatabaseMotorTypeLinear { get { return this.drivesDatabaseMotorTypeLinear; } }
        public TranslationItem DrivesDatabaseMotorTypeCommutedDC { get { return this.drivesDatabaseMotorTypeCommutedDC; } }
        public TranslationItem DrivesDatabaseMotorTypeCommutedMaxonDC { get { return this.drivesDatabaseMotorTypeCommutedMaxonDC; } }
        
        /// <summary>
        /// Motion type entries: besides Unkown there are separate linear and rotary entries and a
        /// combined LinearRotaryMotion entry. That combined entry is its own field, not a join of
        /// the other two.
        /// </summary>
        public TranslationItem DrivesDatabaseMotionTypeUnkown { get { return this.drivesDatabaseMotionTypeUnkown; } }
        public TranslationItem DrivesDatabaseMotionTypeLinearMotion { get { return this.drivesDatabaseMotionTypeLinearMotion; } }
        public TranslationItem DrivesDatabaseMotionTypeRotaryMotion { get { return this.drivesDatabaseMotionTypeRotaryMotion; } }
        public TranslationItem DrivesDatabaseMotionTypeLinearRotaryMotion { get { return this.drivesDatabaseMotionTypeLinearRotaryMotion; } }

        /// <summary>
        /// Seven axis type entries including Unkown. DrivesDatabaseAxisTypeCantivleverOpen and
        /// DrivesDatabaseAxisTypeCantileverFix are separate identifiers with different spellings of
        /// the shared stem, so code searching for one spelling will not find the other.
        /// </summary>
        public TranslationItem DrivesDatabaseAxisTypeUnkown { get { return this.drivesDatabaseAxisTypeUnkown; } }
        public TranslationItem DrivesDatabaseAxisTypePortal { get { return this.drivesDatabaseAxisTypePortal; } }
        public TranslationItem DrivesDatabaseAxisTypeCantileverFix { get { return this.drivesDatabaseAxisTypeCantileverFix; } }
        public TranslationItem DrivesDatabaseAxisTypeDriveElectroCylinder { get { return this.drivesDatabaseAxisTypeDriveElectroCylinder; } }
        public TranslationItem DrivesDatabaseAxisTypeDriveMiniSlide { get { return this.drivesDatabaseAxisTypeDriveMiniSlide; } }
        public TranslationItem DrivesDatabaseAxisTypeCantivleverOpen { get { return this.drivesDatabaseAxisTypeCantivleverOpen; } }
        public TranslationItem DrivesDatabaseAxisTypeRotaryModule { get { return this.drivesDatabaseAxisTypeRotaryModule; } }

        /// <summary>
        /// Encoder entries open with NoEncoder instead of Unkown. SingleOrMultiTurn is a field of
        /// its own rather than being derived from the SingleTurn and MultiTurn entries, so all
        /// three must be assigned independently.
        /// </summary>
        public TranslationItem DrivesDatabaseEncoderNoEncoder { get { return this.drivesDatabaseEncoderNoEncoder; } }
        public TranslationItem DrivesDatabaseEncoderSingleTurn { get { return this.drivesDatabaseEncoderSingleTurn; } }
        public TranslationItem DrivesDatabaseEncoderMultiTurn { get { return this.drivesDatabaseEncoderMultiTurn; } }
        public TranslationItem DrivesDatabaseEncoderSingleOrMultiTurn { get { return this.drivesDatabaseEncoderSingleOrMultiTurn; } }
        public TranslationItem DrivesDatabaseEncoderResolver { get { return this.drivesDatabaseEncoderResolver; } }
        public TranslationItem DrivesDatabaseEncoderBiSSInterface { get { return this.drivesDatabaseEncoderBiSSInterface; } }

        /// <summary>
        /// Nine force transfer principle entries, starting with Unkown. Four carry a Spindle stem:
        /// SpindleBall, SpindleLead, SpindleBallCentralSupport and SpindleBallRace. Each is read
        /// from its own field, and the property order here has no effect on how callers reach them.
        /// </summary>
        public TranslationItem DrivesDatabaseForceTransferPrincipleUnkown { get { return this.drivesDatabaseForceTransferPrincipleUnkown; } }
        public TranslationItem DrivesDatabaseForceTransferPrincipleToothbelt { get { return this.drivesDatabaseForceTransferPrincipleToothbelt; } }
        public TranslationItem DrivesDatabaseForceTransferPrincipleSpindleBall { get { return this.drivesDatabaseForceTransferPrincipleSpindleBall; } }
        public TranslationItem DrivesDatabaseForceTransferPrincipleSpindleLead { get { return this.drivesDatabaseForceTransferPrincipleSpindleLead; } }
        public TranslationItem DrivesDatabaseForceTransferPrincipleSpindleBallCentralSupport { get { return this.drivesDatabaseForceTransferPrincipleSpindleBallCentralSupport; } }
        public TranslationItem DrivesDatabaseForceTransferPrincipleAxisDirect { get { return this.drivesDatabaseForceTransferPrincipleAxisDirect; } }
        public TranslationItem DrivesDatabaseForceTransferPrincipleSpindleBallRace { get { return this.drivesDatabaseForceTransferPrincipleSpindleBallRace; } }
        public TranslationItem DrivesDatabaseForceTransferPrincipleCogwheel { get { return this.drivesDatabaseForceTransferPrincipleCogwheel; } }
        public TranslationItem DrivesDatabaseForceTransferPrinciplePneumatical { get { return this.drivesDatabaseForceTransferPrinciplePneumatical; } }

        /// <summary>
        /// Guidance entries open with NoGuidance. The guidance construction group below also opens
        /// with a NoGuidance entry, but the two live in separate fields, so they can differ and
        /// assigning one does not fill the other.
        /// </summary>
        public TranslationItem DrivesDatabaseGuidanceNoGuidance { get { return this.drivesDatabaseGuidanceNoGuidance; } }
        public TranslationItem DrivesDatabaseGuidanceGuideBall { get { return this.drivesDatabaseGuidanceGuideBall; } }
        public TranslationItem DrivesDatabaseGuidanceGuideRoller { get { return this.drivesDatabaseGuidanceGuideRoller; } }
        public TranslationItem DrivesDatabaseGuidanceGuideSlide { get { return this.drivesDatabaseGuidanceGuideSlide; } }
        public TranslationItem DrivesDatabaseGuidanceGuideHeavy { get { return this.drivesDatabaseGuidanceGuideHeavy; } }
        public TranslationItem DrivesDatabaseGuidanceGuideBallCage { get { return this.drivesDatabaseGuidanceGuideBallCage; } }
        public TranslationItem DrivesDatabaseGuidanceGuideBallRace { get { return this.drivesDatabaseGuidanceGuideBallRace; } }
        public TranslationItem DrivesDatabaseGuidanceBallBearing { get { return this.drivesDatabaseGuidanceBallBearing; } }
        public TranslationItem DrivesDatabaseGuidanceBallLining { get { return this.drivesDatabaseGuidanceBallLining; } }

        /// <summary>
        /// Eight guidance construction entries. Combined names such as ExtendedProtected and
        /// StandardProtected are separate fields rather than compositions of the Extended, Standard
        /// and Protected entries.
        /// </summary>
        public TranslationItem DrivesDatabaseGuidanceConstructionNoGuidance { get { return this.drivesDatabaseGuidanceConstructionNoGuidance; } }
        public TranslationItem DrivesDatabaseGuidanceConstructionStandard { get { return this.drivesDatabaseGuidanceConstructionStandard; } }
        public TranslationItem DrivesDatabaseGuidanceConstructionExtended { get { return this.drivesDatabaseGuidanceConstructionExtended; } }
        public TranslationItem DrivesDatabaseGuidanceConstructionProtected { get { return this.drivesDatabaseGuidanceConstructionProtected; } }
        public TranslationItem DrivesDatabaseGuidanceConstructionExtendedProtected { get { return this.drivesDatabaseGuidanceConstructionExtendedProtected; } }
        public TranslationItem DrivesDatabaseGuidanceConstructionExtra { get { return this.drivesDatabaseGuidanceConstructionExtra; } }
        public TranslationItem DrivesDatabaseGuidanceConstructionShort { get { return this.drivesDatabaseGuidanceConstructionShort; } }
        public TranslationItem DrivesDatabaseGuidanceConstructionStandardProtected { get { return this.drivesDatabaseGuidanceConstructionStandardProtected; } }

        /// <summary>
        /// Six drive system entries, starting with Unkown. Each returns its field unchanged, so any
        /// formatting or lookup of the text is left to the TranslationItem and its callers.
        /// </summary>
        public TranslationItem DrivesDatabaseDriveSystemUnkown { get { return this.drivesDatabaseDriveSystemUnkown; } }
        public TranslationItem DrivesDatabaseDriveSystemMotorAxisCombination { get { return this.drivesDatabaseDriveSystemMotorAxisCombination; } }
        public TranslationItem DrivesDatabaseDriveSystemAxisMotorUnit { get { return this.drivesDatabaseDriveSystemAxisMotorUnit; } }
        public TranslationItem DrivesDatabaseDriveSystemMotorController { get { return this.drivesDatabaseDriveSystemMotorController; } }
        public TranslationItem DrivesDatabaseDriveSystemDirectDrive { get { return this.drivesDatabaseDriveSystemDirectDrive; } }
        public TranslationItem DrivesDatabaseDriveSystemSpecialDrive { get { return this.drivesDatabaseDriveSystemSpecialDrive; } }

        /// <summary>
        /// Three drive type entries: Unkown, Electric and Pneumatic. The Pneumatic entry here and
        /// the Pneumatical force transfer entry above are distinct identifiers with different
        /// fields.
        /// </summary>
        public TranslationItem DrivesDatabaseDriveTypeUnkown { get { return this.drivesDatabaseDriveTypeUnkown; } }
        public TranslationItem DrivesDatabaseDriveTypeElectric { get { return this.drivesDatabaseDriveTypeElectric; } }
        public TranslationItem DrivesDatabaseDriveTypePneumatic { get { return this.drivesDatabaseDriveTypePneumatic; } }

        /// <summary>
        /// Fieldbus protocol entries open with None rather than Unkown. The remaining seven each
        /// name one protocol or DigitalIO, and every one is backed by its own field.
        /// </summary>
        public TranslationItem DrivesDatabaseFieldbusProtocolNone { get { return this.drivesDatabaseFieldbusProtocolNone; } }
        public TranslationItem DrivesDatabaseFieldbusProtocolCANopen { get { return this.drivesDatabaseFieldbusProtocolCANopen; } }
        public TranslationItem DrivesDatabaseFieldbusProtocolEtherCAT { get { return this.drivesDatabaseFieldbusProtocolEtherCAT; } }
        public TranslationItem DrivesDatabaseFieldbusProtocolEthernetIP { get { return this.drivesDatabaseFieldbusProtocolEthernetIP; } }
        public TranslationItem DrivesDatabaseFieldbusProtocolIOLink { get { return this.drivesDatabaseFieldbusProtocolIOLink; } }
        public TranslationItem DrivesDatabaseFieldbusProtocolProfibus { get { return this.drivesDatabaseFieldbusProtocolProfibus; } }
        public TranslationItem DrivesDatabaseFieldbusProtocolProfinet { get { return this.drivesDatabaseFieldbusProtocolProfinet; } }
        public TranslationItem DrivesDatabaseFieldbusProtocolDigitalIO { get { return this.drivesDatabaseFieldbusProtocolDigitalIO; } }

        /// <summary>
        /// Sixteen entries carry the IpConfigurationDialog prefix: title, description, the three
        /// address modes (DHCP, AutomaticIp, ManualIp), the three address fields, status, hint, and
        /// the OK, Cancel and Help buttons. Each button has its own field, separate from the wizard
        /// button entries further down.
        /// </summary>
        public TranslationItem IpConfigurationDialogTitle { get { return this.ipConfigurationDialogTitle; } }
        public TranslationItem IpConfigurationDialogDescription { get { return this.ipConfigurationDialogDescription; } }
        public TranslationItem IpConfigurationDialogDHCP { get { return this.ipConfigurationDialogDHCP; } }
        public TranslationItem IpConfigurationDialogAutomaticIp { get { return this.ipConfigurationDialogAutomaticIp; } }
        public TranslationItem IpConfigurationDialogManualIp { get { return this.ipConfigurationDialogManualIp; } }
        public TranslationItem IpConfigurationDialogIpAddress { get { return this.ipConfigurationDialogIpAddress; } }
        public TranslationItem IpConfigurationDialogSubnetMask { get { return this.ipConfigurationDialogSubnetMask; } }
        public TranslationItem IpConfigurationDialogDefaultGateway { get { return this.ipConfigurationDialogDefaultGateway; } }
        public TranslationItem IpConfigurationDialogStatus { get { return this.ipConfigurationDialogStatus; } }
        public TranslationItem IpConfigurationDialogHint { get { return this.ipConfigurationDialogHint; } }
        public TranslationItem IpConfigurationDialogOK { get { return this.ipConfigurationDialogOK; } }
        public TranslationItem IpConfigurationDialogCancel { get { return this.ipConfigurationDialogCancel; } }
        public TranslationItem IpConfigurationDialogHelp { get { return this.ipConfigurationDialogHelp; } }
        /// <summary>
        /// Three validation entries for the IP configuration dialog, covering an invalid IP
        /// address, an invalid subnet mask and a same-subnet check. They are separate from the
        /// general ErrorProvider entries near the top and must be assigned on their own.
        /// </summary>
        public TranslationItem IpConfigurationDialogErrorProviderInvalidIpAddress { get { return this.ipConfigurationDialogErrorProviderInvalidIpAddress; } }
        public TranslationItem IpConfigurationDialogErrorProviderInvalidSubnetMask { get { return this.ipConfigurationDialogErrorProviderInvalidSubnetMask; } }
        public TranslationItem IpConfigurationDialogErrorProviderSameSubnetValidator { get { return this.ipConfigurationDialogErrorProviderSameSubnetValidator; } }

        /// <summary>
        /// The IpStatusDialog entries reuse names from the configuration dialog (IpAddress,
        /// SubnetMask, DefaultGateway, DHCP, AutomaticIp, ManualIp) but read different fields.
        /// Changing the item behind one dialog's entry therefore leaves the other dialog's matching
        /// entry unchanged.
        /// </summary>
        public TranslationItem IpStatusDialogTitle { get { return this.ipStatusDialogTitle; } }
        public TranslationItem IpStatusDialogConnectionState { get { return this.ipStatusDialogConnectionState; } }
        public TranslationItem IpStatusDialogAddressType { get { return this.ipStatusDialogAddressType; } }
        public TranslationItem IpStatusDialogIpAddress { get { return this.ipStatusDialogIpAddress; } }
        public TranslationItem IpStatusDialogSubnetMask { get { return this.ipStatusDialogSubnetMask; } }
        public TranslationItem IpStatusDialogDefaultGateway { get { return this.ipStatusDialogDefaultGateway; } }
        public TranslationItem IpStatusDialogDHCP { get { return this.ipStatusDialogDHCP; } }
        public TranslationItem IpStatusDialogAutomaticIp { get { return this.ipStatusDialogAutomaticIp; } }
        public TranslationItem IpStatusDialogManualIp { get { return this.ipStatusDialogManualIp; } }
        public TranslationItem IpStatusDialogClose { get { return this.ipStatusDialogClose; } }
        public TranslationItem IpStatusDialogHelp { get { return this.ipStatusDialogHelp; } }

        /// <summary>
        /// Six wizard button entries: OK, Back, Next, Finish, Cancel and Help. They are independent
        /// of the IP dialog buttons with the same names, so each set must be assigned separately.
        /// </summary>
        public TranslationItem WizardDialogOK { get { return this.wizardDialogOK; } }
        public TranslationItem WizardDialogBack { get { return this.wizardDialogBack; } }
        public TranslationItem WizardDialogNext { get { return this.wizardDialogNext; } }
        public TranslationItem WizardDialogFinish { get { return this.wizardDialogFinish; } }
        public TranslationItem WizardDialogCancel { get { return this.wizardDialogCancel; } }
        public TranslationItem WizardDialogHelp { get { return this.wizardDialogHelp; } }

        /// <summary>
        /// The editability entries come as three actions (EnableEdit, DisableEdit, DefaultValues),
        /// each with a label entry here and a matching ToolTip entry below. Add or rename them in
        /// pairs so every label keeps a tooltip under the corresponding name.
        /// </summary>
        public TranslationItem EditabilityUserControlEnableEdit { get { return this.editabilityUserControlEnableEdit; } }
        public TranslationItem EditabilityUserControlDisableEdit { get { return this.editabilityUserControlDisableEdit; } }
        public TranslationItem EditabilityUserControlDefaultValues { get { return this.editabilityUserControlDefaultValues; } }
        public TranslationItem EditabilityUserControlToolTipEnableEdit { get { return this.editabilityUserControlToolTipEnableEdit; } }
        public TranslationItem EditabilityUserControlToolTipDisableEdit { get { return this.editabilityUserControlToolTipDisableEdit; } }
        public TranslationItem EditabilityUserControlToolTipDefaultValues { get { return this.editabilityUserControlToolTipDefaultValues; } }
        /// <summary>
        /// Three ConfigurationInfoPanel entries, covering no configuration, an invalid
        /// configuration and a create action. Like every property in this class, they return their
        /// field as is and return null until that field is assigned.
        /// </summary>
        public TranslationItem ConfigurationInfoPanelNoConfiguration { get { return this.configurationInfoPanelNoConfiguration; } }
        public TranslationItem ConfigurationInfoPanelInvalidConfiguration { get { return this.configurationInfoPanelInvalidConfiguration; } }
        public TranslationItem ConfigurationInfoPanelCreate { get { return this.configurationInfoPanelCreate; } }

        #endregion
    }
}
