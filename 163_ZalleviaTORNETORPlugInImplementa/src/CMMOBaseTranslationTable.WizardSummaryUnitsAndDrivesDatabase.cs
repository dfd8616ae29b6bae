/*
 * Exposes the TranslationItem entries that CMMOBaseTranslationTable offers for wizard steps, the
 * summary page, find-device messages, several dialogs, validation errors, physical units,
 * drive-database labels and IP configuration, as get-only properties on a partial class derived
 * from DrivesTranslationTable. Every property is a one-line getter that returns the private field
 * with the same name in lower camel case, so reading one is a single field read with no lookup,
 * caching, fallback or side effect. Nothing in this code assigns those fields, so a getter returns
 * whatever its field holds at that moment, null included. With no setters, callers can read
 * entries here but cannot replace them.
 */
#region DX_Using
using Zallevia.Common;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;
#endregion //DX_Using

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase
{
#region DX_Class
#endregion //DX_Class
	public partial class CMMOBaseTranslationTable : DrivesTranslationTable
	{
		/// <summary>
		/// The measuring-system options for the direct-drive step each have their own entry, so a
		/// list of choices can show one text per option. A caller that maps an option to its text
		/// must pick the matching property, because nothing here maps option values to entries.
		/// </summary>
		public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithReferencePulse
		{
		    get { return this.wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithReferencePulse; }
		}
		public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ0Track
		{
		    get { return this.wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ0Track; }
		}
		public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ1Track
		{
		    get { return this.wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ1Track; }
		}
        
		/// <summary>
		/// Like the options above, this getter returns its field unchanged, so a field that has not
		/// been set yields null to the caller.
		/// </summary>
		public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionYaskawa
		{
		    get { return this.wizardStepsDirectDriveConfigurationMeasuringSystemOptionYaskawa; }
		}

		/// <summary>
		/// The special-drive step has one title entry plus one entry per field label (drive, type,
		/// size, brake, variant, gear type, ratio). Keeping the title separate lets a step header
		/// and its field labels be filled from different properties.
		/// </summary>
		public TranslationItem WizardStepsSpecialDriveConfigurationTitle
		{
			get { return this.wizardStepsSpecialDriveConfigurationTitle; }
		}
		public TranslationItem WizardStepsSpecialDriveConfigurationSpecialDrive
		{
			get { return this.wizardStepsSpecialDriveConfigurationSpecialDrive; }
		}
		public TranslationItem WizardStepsSpecialDriveConfigurationType
		{
			get { return this.wizardStepsSpecialDriveConfigurationType; }
		}
		public TranslationItem WizardStepsSpecialDriveConfigurationSize
		{
			get { return this.wizardStepsSpecialDriveConfigurationSize; }
		}
		public TranslationItem WizardStepsSpecialDriveConfigurationBrake
		{
			get { return this.wizardStepsSpecialDriveConfigurationBrake; }
		}
		public TranslationItem WizardStepsSpecialDriveConfigurationVariant
		{
			get { return this.wizardStepsSpecialDriveConfigurationVariant; }
		}
		public TranslationItem WizardStepsSpecialDriveConfigurationGearType
		{
			get { return this.wizardStepsSpecialDriveConfigurationGearType; }
		}
		public TranslationItem WizardStepsSpecialDriveConfigurationRatio
		{
			get { return this.wizardStepsSpecialDriveConfigurationRatio; }
		}
        /// <summary>
        /// Working-stroke, unlimited and integral are separate entries. Code that shows a stroke
        /// value or one of these alternatives has to choose which text to read, because none of
        /// these getters inspects a value.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationWorkingStroke
        {
            get { return this.wizardStepsSpecialDriveConfigurationWorkingStroke; }
        }
        public TranslationItem WizardStepsSpecialDriveConfigurationUnlimited
        {
            get {return this.wizardStepsSpecialDriveConfigurationUnlimited;}
        }
        public TranslationItem WizardStepsSpecialDriveConfigurationIntegral
        {
            get {return this.wizardStepsSpecialDriveConfigurationIntegral;}
        }
	      
		/// <summary>
		/// The no-data text sits among the special-drive labels. The field a caller shows it in
		/// still depends on that caller, because this getter only returns the item.
		/// </summary>
		public TranslationItem WizardStepsSpecialDriveConfigurationNoData
		{
			get {return this.wizardStepsSpecialDriveConfigurationNoData;}
		}
		/// <summary>
		/// The motor-cable and cable-length labels for the special-drive step are separate from the
		/// summary's cable-length entries further down. Changing one set leaves the other as it is.
		/// </summary>
		public TranslationItem WizardStepsSpecialDriveConfigurationMotorCable
		{
			get { return this.wizardStepsSpecialDriveConfigurationMotorCable; }
		}
		public TranslationItem WizardStepsSpecialDriveConfigurationCableLength
		{
			get { return this.wizardStepsSpecialDriveConfigurationCableLength; }
		}

		/// <summary>
		/// The summary page has its own title and motor rows. They are distinct from the
		/// configuration-step labels even where the wording of the names overlaps, so each page can
		/// be translated independently.
		/// </summary>
		public TranslationItem WizardStepsSummaryTitle
		{
			get { return this.wizardStepsSummaryTitle; }
		}
		public TranslationItem WizardStepsSummaryMotor
		{
			get { return this.wizardStepsSummaryMotor; }
		}
		public TranslationItem WizardStepsSummaryMotorController
		{
			get { return this.wizardStepsSummaryMotorController; }
		}
		public TranslationItem WizardStepsSummaryMotorType
		{
			get { return this.wizardStepsSummaryMotorType; }
		}
		public TranslationItem WizardStepsSummaryMotorControllerType
		{
			get { return this.wizardStepsSummaryMotorControllerType; }
		}
		public TranslationItem WizardStepsSummaryMotorGear
		{
			get { return this.wizardStepsSummaryMotorGear; }
		}
		public TranslationItem WizardStepsSummaryMotorBrake
		{
			get { return this.wizardStepsSummaryMotorBrake; }
		}
		public TranslationItem WizardStepsSummaryMotorCableLength
		{
			get { return this.wizardStepsSummaryMotorCableLength; }
		}
        /// <summary>
        /// The invalid variant of the cable-length text is a separate item. A caller that has found
        /// a cable length invalid reads this property instead of the plain label, because the
        /// getters hold no validation logic themselves.
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorCableLengthInvalid
        {
            get { return this.wizardStepsSummaryMotorCableLengthInvalid; }
        }
        public TranslationItem WizardStepsSummaryMotorEncoder
        {
            get { return this.wizardStepsSummaryMotorEncoder; }
        }
		/// <summary>
		/// The user-defined motor and axis summary entries are distinct from the drives-database
		/// user-defined entries further down. A caller must pick the one that fits its page.
		/// </summary>
		public TranslationItem WizardStepsSummaryUserDefinedMotor
		{
			get { return this.wizardStepsSummaryUserDefinedMotor; }
		}
		public TranslationItem WizardStepsSummaryAxis
		{
			get { return this.wizardStepsSummaryAxis; }
		}

		/// <summary>
		/// Present, not present, none and unlimited are shared value words for summary rows. Any
		/// row that shows one of these states reads the same item, so changing its field changes
		/// every such row at once.
		/// </summary>
		public TranslationItem WizardStepsSummaryAxisType
		{
			get { return this.wizardStepsSummaryAxisType; }
		}
		public TranslationItem WizardStepsSummaryPresent
		{
			get { return this.wizardStepsSummaryPresent; }
		}
		public TranslationItem WizardStepsSummaryNotPresent
		{
			get { return this.wizardStepsSummaryNotPresent; }
		}
		public TranslationItem WizardStepsSummaryNone
		{
			get { return this.wizardStepsSummaryNone; }
		}
		public TranslationItem WizardStepsSummaryUnlimited
		{
			get { return this.wizardStepsSummaryUnlimited; }
		}
		/// <summary>
		/// The user-defined axis text comes as linear and rotative variants. A caller chooses
		/// between them by the axis's motion, because this getter returns one fixed item.
		/// </summary>
		public TranslationItem WizardStepsSummaryUserDefinedLinearAxis
		{
			get { return this.wizardStepsSummaryUserDefinedLinearAxis; }
		}
		public TranslationItem WizardStepsSummaryUserDefinedRotativeAxis
		{
			get { return this.wizardStepsSummaryUserDefinedRotativeAxis; }
		}
		/// <summary>
		/// Find-device messages come in caption and message pairs (not found, not supported, not
		/// released). The two parts stay separate items so that a dialog's title and body can each
		/// be filled from its own property.
		/// </summary>
		public TranslationItem WizardStepsMessagesFindDeviceNotFoundCaption
		{
			get { return this.wizardStepsMessagesFindDeviceNotFoundCaption; }
		}
		public TranslationItem WizardStepsMessagesFindDeviceNotFoundMessage
		{
			get { return this.wizardStepsMessagesFindDeviceNotFoundMessage; }
		}
		public TranslationItem WizardStepsMessagesFindDeviceNotSupportedCaption
		{
			get { return this.wizardStepsMessagesFindDeviceNotSupportedCaption; }
		}
		public TranslationItem WizardStepsMessagesFindDeviceNotSupportedMessage
		{
			get { return this.wizardStepsMessagesFindDeviceNotSupportedMessage; }
		}
		public TranslationItem WizardStepsMessagesFindDeviceNotReleasedCaption
		{
			get { return this.wizardStepsMessagesFindDeviceNotReleasedCaption; }
		}
		public TranslationItem WizardStepsMessagesFindDeviceNotReleasedMessage
		{
			get { return this.wizardStepsMessagesFindDeviceNotReleasedMessage; }
		}
		/// <summary>
		/// The invalid drive-system, device-type and motion-type cases each have a caption, but the
		/// message properties that follow are shared texts. A caller combines one of these captions
		/// with one of the shared messages.
		/// </summary>
		public TranslationItem WizardStepsMessagesFindDeviceInvalidDriveSystemCaption
		{
			get { return this.wizardStepsMessagesFindDeviceInvalidDriveSystemCaption; }
		}
		public TranslationItem WizardStepsMessagesFindDeviceInvalidDeviceTypeCaption
		{
			get { return this.wizardStepsMessagesFindDeviceInvalidDeviceTypeCaption; }
		}
		public TranslationItem WizardStepsMessagesFindDeviceInvalidMotionTypeCaption
		{
			get { return this.wizardStepsMessagesFindDeviceInvalidMotionTypeCaption; }
		}
        /// <summary>
        /// This getter keeps the indentation of the surrounding block but still only returns its
        /// field, like the rest.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage
		{
			get { return this.wizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage; }
		}
		public TranslationItem WizardStepsMessagesFindDeviceWizardPanelMessage
		{
			get { return this.wizardStepsMessagesFindDeviceWizardPanelMessage; }
		}
        /// <summary>
        /// The wizard-panel controller entry sits next to the wizard-panel message text. It is a
        /// separate item, so a dialog that needs both reads the two properties.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceWizardPanelController
        {
            get { return this.wizardStepsMessagesFindDeviceWizardPanelController; }
        }
		/// <summary>
		/// The apply step has one caption and four message variants: controller, motor, axis and
		/// motor controller. A caller shows the caption with whichever variant fits what is being
		/// applied, because nothing here selects the variant.
		/// </summary>
		public TranslationItem WizardStepsMessagesFindDeviceApplyCaption
		{
			get { return this.wizardStepsMessagesFindDeviceApplyCaption; }
		}
		public TranslationItem WizardStepsMessagesFindDeviceApplyControllerMessage
		{
			get { return this.wizardStepsMessagesFindDeviceApplyControllerMessage; }
		}
		public TranslationItem WizardStepsMessagesFindDeviceApplyMotorMessage
		{
			get { return this.wizardStepsMessagesFindDeviceApplyMotorMessage; }
		}
		public TranslationItem WizardStepsMessagesFindDeviceApplyAxisMessage
		{
			get { return this.wizardStepsMessagesFindDeviceApplyAxisMessage; }
		}
        public TranslationItem WizardStepsMessagesFindDeviceApplyMotorControllerMessage
        {
            get { return this.wizardStepsMessagesFindDeviceApplyMotorControllerMessage; }
        }
        /// <summary>
        /// The closed-loop data warning hint is a standalone item with no caption partner in this
        /// block.
        /// </summary>
        public TranslationItem WizardStepsMessagesClosedLoopDataWarningHint
        {
            get { return this.wizardStepsMessagesClosedLoopDataWarningHint; }
        }
   
		/// <summary>
		/// The developer-mode dialog has a title, a body message and an enable label. A separate
		/// caption and text pair follows for success and another for error, so the outcome of the
		/// enable action can be reported with its own title and body.
		/// </summary>
		public TranslationItem EnableDeveloperModeDialogTitle
		{
			get { return this.enableDeveloperModeDialogTitle; }
		}
		public TranslationItem EnableDeveloperModeDialogMessage
		{
			get { return this.enableDeveloperModeDialogMessage; }
		}
        public TranslationItem EnableDeveloperModeDialogEnable
		{
			get { return this.enableDeveloperModeDialogEnable; }
		}
		/// <summary>
		/// The success and error results each keep caption and text as separate items, matching the
		/// caption and message pattern used for the find-device messages.
		/// </summary>
		public TranslationItem EnableDeveloperModeDialogMessagesSuccessCaption
		{
			get { return this.enableDeveloperModeDialogMessagesSuccessCaption; }
		}
		public TranslationItem EnableDeveloperModeDialogMessagesSuccessText
		{
			get { return this.enableDeveloperModeDialogMessagesSuccessText; }
		}
		public TranslationItem EnableDeveloperModeDialogMessagesErrorCaption
		{
			get { return this.enableDeveloperModeDialogMessagesErrorCaption; }
		}
		public TranslationItem EnableDeveloperModeDialogMessagesErrorText
		{
			get { return this.enableDeveloperModeDialogMessagesErrorText; }
		}

		/// <summary>
		/// The multiple-results dialog has a title, a message and an unknown label. A caller uses
		/// the unknown label where a found device cannot be named.
		/// </summary>
		public TranslationItem FindDeviceMultipleResultsDialogTitle
		{
			get { return this.findDeviceMultipleResultsDialogTitle; }
		}
		public TranslationItem FindDeviceMultipleResultsDialogMessage
		{
			get { return this.findDeviceMultipleResultsDialogMessage; }
		}
		public TranslationItem FindDeviceMultipleResultsDialogUnknown
		{
			get { return this.findDeviceMultipleResultsDialogUnknown; }
		}

		/// <summary>
		/// These validation texts are bare items. The greater-than-zero, between and cable-length
		/// checks happen wherever the caller tests its input; this getter only supplies the text
		/// shown when that check fails.
		/// </summary>
		public TranslationItem ErrorProviderGreaterThanZero
		{
			get { return this.errorProviderGreaterThanZero; }
		}
		public TranslationItem ErrorProviderBetween
		{
			get { return this.errorProviderBetween; }
		}
		/// <summary>
		/// This getter follows the same pattern: the property name matches its field name exactly,
		/// and it returns that field.
		/// </summary>
		public TranslationItem ErrorProviderCableLenght
		{
			get { return this.errorProviderCableLenght; }
		}
        
		/// <summary>
		/// The unit labels are plain items with no conversion logic. Turning a number into the unit
		/// named here is the caller's job.
		/// </summary>
		public TranslationItem UnitsCurrent
		{
		    get { return this.unitsCurrent; }
		}
		public TranslationItem UnitsDegree
		{
			get { return this.unitsDegree; }
		}
		/// <summary>
		/// Metric and imperial units come as separate entries, for example feed constant, moment of
		/// inertia, torque and torque constant. The unit system a caller displays decides which one
		/// to read; this table stores both and never picks between them.
		/// </summary>
		public TranslationItem UnitsFeedConstantMetric
		{
			get { return this.unitsFeedConstantMetric; }
		}
		public TranslationItem UnitsFeedConstantImperial
		{
			get { return this.unitsFeedConstantImperial; }
		}
		public TranslationItem UnitsInch
		{
		    get { return this.unitsInch; }
		}
		public TranslationItem UnitsInductance
		{
		    get { return this.unitsInductance; }
		}
		public TranslationItem UnitsMillimeter
		{
			get { return this.unitsMillimeter; }
		}
		public TranslationItem UnitsMeter
		{
			get { return this.unitsMeter; }
		}
		/// <summary>
		/// In this pair the imperial entry is declared before the metric one, the reverse of the
		/// feed-constant pair. The order of the properties has no effect, because each one is read
		/// by name.
		/// </summary>
		public TranslationItem UnitsMomentOfInertiaImperial
		{
			get { return this.unitsMomentOfInertiaImperial; }
		}
		public TranslationItem UnitsMomentOfInertiaMetric
		{
			get { return this.unitsMomentOfInertiaMetric; }
		}
		public TranslationItem UnitsResistance
		{
		    get { return this.unitsResistance; }
		}
		public TranslationItem UnitsRevolution
		{
			get { return this.unitsRevolution; }
		}
		public TranslationItem UnitsTemperature
		{
			get { return this.unitsTemperature; }
		}
		public TranslationItem UnitsTorqueMetric
		{
			get { return this.unitsTorqueMetric; }
		}
		public TranslationItem UnitsTorqueImperial
		{
			get { return this.unitsTorqueImperial; }
		}
		public TranslationItem UnitsTorqueConstantMetric
		{
			get { return this.unitsTorqueConstantMetric; }
		}
		public TranslationItem UnitsTorqueConstantImperial
		{
			get { return this.unitsTorqueConstantImperial; }
		}
		/// <summary>
		/// Rotative velocity has one entry per revolution and one per degree. A caller showing a
		/// rotary speed reads the entry that matches the angle unit it uses, in line with the
		/// revolution and degree entries above.
		/// </summary>
		public TranslationItem UnitsVelocityRotativeRevolution
		{
			get { return this.unitsVelocityRotativeRevolution; }
		}
		public TranslationItem UnitsVelocityRotativeDegree
		{
			get { return this.unitsVelocityRotativeDegree; }
		}
		public TranslationItem UnitsVoltage
		{
			get { return this.unitsVoltage; }
		}

		/// <summary>
		/// The gear labels cover four cases: none, special, configurable ratio and user-defined. A
		/// caller that turns a gear choice into text maps each case to one of these getters itself,
		/// because no mapping lives here.
		/// </summary>
		public TranslationItem DrivesDatabaseGearNone
		{
		    get { return this.drivesDatabaseGearNone; }
		}
		public TranslationItem DrivesDatabaseGearSpecial
		{
			get { return this.drivesDatabaseGearSpecial; }
		}
		public TranslationItem DrivesDatabaseGearRatioConfigurable
		{
			get { return this.drivesDatabaseGearRatioConfigurable; }
		}
		public TranslationItem DrivesDatabaseGearUserDefined
		{
			get { return this.drivesDatabaseGearUserDefined; }
		}
		/// <summary>
		/// The motor, axis and working-stroke user-defined labels for the drives database are
		/// separate from the summary's user-defined entries above.
		/// </summary>
		public TranslationItem DrivesDatabaseMotorUserDefined
		{
			get { return this.drivesDatabaseMotorUserDefined; }
		}
		public TranslationItem DrivesDatabaseAxisUserDefined
		{
			get { return this.drivesDatabaseAxisUserDefined; }
		}
        public TranslationItem DrivesDatabaseWorkingStrokeCustom
        {
            get { return this.drivesDatabaseWorkingStrokeCustom; }
        }

		/// <summary>
		/// Motor-type labels: there are seven entries, from an unknown case through stepper, servo,
		/// brushed DC, linear and two commuted DC variants. A caller maps a motor type to one of
		/// these properties; any type it does not map has no text from this table.
		/// </summary>
		public TranslationItem DrivesDatabaseMotorTypeUnkown
		{
		    get { return this.drivesDatabaseMotorTypeUnkown; }
		}
		public TranslationItem DrivesDatabaseMotorTypeStepper
		{
		    get { return this.drivesDatabaseMotorTypeStepper; }
		}
		public TranslationItem DrivesDatabaseMotorTypeServo
		{
		    get { return this.drivesDatabaseMotorTypeServo; }
		}
		public TranslationItem DrivesDatabaseMotorTypeBrushedDC
		{
			get { return this.drivesDatabaseMotorTypeBrushedDC; }
		}
		public TranslationItem DrivesDatabaseMotorTypeLinear
		{
			get { return this.drivesDatabaseMotorTypeLinear; }
		}
		public TranslationItem DrivesDatabaseMotorTypeCommutedDC
		{
			get { return this.drivesDatabaseMotorTypeCommutedDC; }
		}
		public TranslationItem DrivesDatabaseMotorTypeCommutedMaxonDC
		{
			get { return this.drivesDatabaseMotorTypeCommutedMaxonDC; }
		}

		/// <summary>
		/// Motion-type labels cover unknown, linear, rotary and combined linear-rotary. Each is
		/// read by its own property name.
		/// </summary>
		public TranslationItem DrivesDatabaseMotionTypeUnkown
		{
		    get { return this.drivesDatabaseMotionTypeUnkown; }
		}
		public TranslationItem DrivesDatabaseMotionTypeLinearMotion
		{
		    get { return this.drivesDatabaseMotionTypeLinearMotion; }
		}
		public TranslationItem DrivesDatabaseMotionTypeRotaryMotion
		{
		    get { return this.drivesDatabaseMotionTypeRotaryMotion; }
		}
		public TranslationItem DrivesDatabaseMotionTypeLinearRotaryMotion
		{
		    get { return this.drivesDatabaseMotionTypeLinearRotaryMotion; }
		}

		/// <summary>
		/// Axis-type labels have seven entries including an unknown case. Like the other database
		/// groups, each entry is returned unchanged from its field.
		/// </summary>
		public TranslationItem DrivesDatabaseAxisTypeUnkown
		{
		    get { return this.drivesDatabaseAxisTypeUnkown; }
		}
		public TranslationItem DrivesDatabaseAxisTypePortal
		{
			get { return this.drivesDatabaseAxisTypePortal; }
		}
		public TranslationItem DrivesDatabaseAxisTypeCantileverFix
		{
			get { return this.drivesDatabaseAxisTypeCantileverFix; }
		}
		public TranslationItem DrivesDatabaseAxisTypeDriveElectroCylinder
		{
			get { return this.drivesDatabaseAxisTypeDriveElectroCylinder; }
		}
		public TranslationItem DrivesDatabaseAxisTypeDriveMiniSlide
		{
			get { return this.drivesDatabaseAxisTypeDriveMiniSlide; }
		}
		public TranslationItem DrivesDatabaseAxisTypeCantivleverOpen
		{
			get { return this.drivesDatabaseAxisTypeCantivleverOpen; }
		}
		public TranslationItem DrivesDatabaseAxisTypeRotaryModule
		{
			get { return this.drivesDatabaseAxisTypeRotaryModule; }
		}
        
		/// <summary>
		/// Encoder labels run from no encoder through single-turn, multi-turn,
		/// single-or-multi-turn, resolver and BiSS interface. The single-or-multi-turn entry is its
		/// own item, separate from the two single entries.
		/// </summary>
		public TranslationItem DrivesDatabaseEncoderNoEncoder
		{
		    get { return this.drivesDatabaseEncoderNoEncoder; }
		}
		public TranslationItem DrivesDatabaseEncoderSingleTurn
		{
		    get { return this.drivesDatabaseEncoderSingleTurn; }
		}
		public TranslationItem DrivesDatabaseEncoderMultiTurn
		{
		    get { return this.drivesDatabaseEncoderMultiTurn; }
		}
		public TranslationItem DrivesDatabaseEncoderSingleOrMultiTurn
		{
			get { return this.drivesDatabaseEncoderSingleOrMultiTurn; }
		}
		public TranslationItem DrivesDatabaseEncoderResolver
		{
			get { return this.drivesDatabaseEncoderResolver; }
		}
		public TranslationItem DrivesDatabaseEncoderBiSSInterface
		{
			get { return this.drivesDatabaseEncoderBiSSInterface; }
		}
        
		/// <summary>
		/// Force-transfer principle labels have nine entries, starting with an unknown case. Each
		/// entry is a separate field, so adding a principle needs a new field and a new getter
		/// here.
		/// </summary>
		public TranslationItem DrivesDatabaseForceTransferPrincipleUnkown
		{
		    get { return this.drivesDatabaseForceTransferPrincipleUnkown; }
		}
		public TranslationItem DrivesDatabaseForceTransferPrincipleToothbelt
		{
		    get { return this.drivesDatabaseForceTransferPrincipleToothbelt; }
		}
		public TranslationItem DrivesDatabaseForceTransferPrincipleSpindleBall
		{
		    get { return this.drivesDatabaseForceTransferPrincipleSpindleBall; }
		}
		public TranslationItem DrivesDatabaseForceTransferPrincipleSpindleLead
		{
		    get { return this.drivesDatabaseForceTransferPrincipleSpindleLead; }
		}
		public TranslationItem DrivesDatabaseForceTransferPrincipleSpindleBallCentralSupport
		{
		    get { return this.drivesDatabaseForceTransferPrincipleSpindleBallCentralSupport; }
		}
		public TranslationItem DrivesDatabaseForceTransferPrincipleAxisDirect
		{
		    get { return this.drivesDatabaseForceTransferPrincipleAxisDirect; }
		}
		public TranslationItem DrivesDatabaseForceTransferPrincipleSpindleBallRace
		{
		    get { return this.drivesDatabaseForceTransferPrincipleSpindleBallRace; }
		}
		public TranslationItem DrivesDatabaseForceTransferPrincipleCogwheel
		{
		    get { return this.drivesDatabaseForceTransferPrincipleCogwheel; }
		}
		public TranslationItem DrivesDatabaseForceTransferPrinciplePneumatical
		{
		    get { return this.drivesDatabaseForceTransferPrinciplePneumatical; }
		}
        
		/// <summary>
		/// Guidance labels (nine entries, including no guidance) are separate from the
		/// guidance-construction labels that follow. Both groups have their own no-guidance entry,
		/// so a caller must read the one from the group it is showing.
		/// </summary>
		public TranslationItem DrivesDatabaseGuidanceNoGuidance
		{
		    get { return this.drivesDatabaseGuidanceNoGuidance; }
		}
		public TranslationItem DrivesDatabaseGuidanceGuideBall
		{
		    get { return this.drivesDatabaseGuidanceGuideBall; }
		}
		public TranslationItem DrivesDatabaseGuidanceGuideRoller
		{
		    get { return this.drivesDatabaseGuidanceGuideRoller; }
		}
		public TranslationItem DrivesDatabaseGuidanceGuideSlide
		{
		    get { return this.drivesDatabaseGuidanceGuideSlide; }
		}
		public TranslationItem DrivesDatabaseGuidanceGuideHeavy
		{
		    get { return this.drivesDatabaseGuidanceGuideHeavy; }
		}
		public TranslationItem DrivesDatabaseGuidanceGuideBallCage
		{
		    get { return this.drivesDatabaseGuidanceGuideBallCage; }
		}
		public TranslationItem DrivesDatabaseGuidanceGuideBallRace
		{
		    get { return this.drivesDatabaseGuidanceGuideBallRace; }
		}
		public TranslationItem DrivesDatabaseGuidanceBallBearing
		{
		    get { return this.drivesDatabaseGuidanceBallBearing; }
		}
		public TranslationItem DrivesDatabaseGuidanceBallLining
		{
		    get { return this.drivesDatabaseGuidanceBallLining; }
		}
        
		/// <summary>
		/// Guidance-construction labels have eight entries. The standard-protected entry comes
		/// last, after short, but its position in the file does not matter because each entry is
		/// read by name.
		/// </summary>
		public TranslationItem DrivesDatabaseGuidanceConstructionNoGuidance
		{
		    get { return this.drivesDatabaseGuidanceConstructionNoGuidance; }
		}
		public TranslationItem DrivesDatabaseGuidanceConstructionStandard
		{
		    get { return this.drivesDatabaseGuidanceConstructionStandard; }
		}
		public TranslationItem DrivesDatabaseGuidanceConstructionExtended
		{
		    get { return this.drivesDatabaseGuidanceConstructionExtended; }
		}
		public TranslationItem DrivesDatabaseGuidanceConstructionProtected
		{
		    get { return this.drivesDatabaseGuidanceConstructionProtected; }
		}
		public TranslationItem DrivesDatabaseGuidanceConstructionExtendedProtected
		{
		    get { return this.drivesDatabaseGuidanceConstructionExtendedProtected; }
		}
		public TranslationItem DrivesDatabaseGuidanceConstructionExtra
		{
		    get { return this.drivesDatabaseGuidanceConstructionExtra; }
		}
		public TranslationItem DrivesDatabaseGuidanceConstructionShort
		{
		    get { return this.drivesDatabaseGuidanceConstructionShort; }
		}
		public TranslationItem DrivesDatabaseGuidanceConstructionStandardProtected
		{
			get { return this.drivesDatabaseGuidanceConstructionStandardProtected; }
		}

		/// <summary>
		/// Drive-system labels cover unknown, motor-axis combination, axis-motor unit, motor
		/// controller, direct drive and special drive. The direct and special entries name the same
		/// systems as the wizard steps above, but they are separate items with their own fields.
		/// </summary>
		public TranslationItem DrivesDatabaseDriveSystemUnkown
		{
		    get { return this.drivesDatabaseDriveSystemUnkown; }
		}
		public TranslationItem DrivesDatabaseDriveSystemMotorAxisCombination
		{
			get { return this.drivesDatabaseDriveSystemMotorAxisCombination; }
		}
		public TranslationItem DrivesDatabaseDriveSystemAxisMotorUnit
		{
			get { return this.drivesDatabaseDriveSystemAxisMotorUnit; }
		}
		public TranslationItem DrivesDatabaseDriveSystemMotorController
		{
			get { return this.drivesDatabaseDriveSystemMotorController; }
		}
		public TranslationItem DrivesDatabaseDriveSystemDirectDrive
		{
			get { return this.drivesDatabaseDriveSystemDirectDrive; }
		}
		public TranslationItem DrivesDatabaseDriveSystemSpecialDrive
		{
			get { return this.drivesDatabaseDriveSystemSpecialDrive; }
		}

		/// <summary>
		/// Drive-type labels have three entries: unknown, electric and pneumatic. These getters put
		/// the brace on the same line as the return, which has no effect on their behaviour.
		/// </summary>
		public TranslationItem DrivesDatabaseDriveTypeUnkown
		{
			get {return this.drivesDatabaseDriveTypeUnkown; }	
		}
		public TranslationItem DrivesDatabaseDriveTypeElectric
		{
			get {return this.drivesDatabaseDriveTypeElectric; }	
		}
		public TranslationItem DrivesDatabaseDriveTypePneumatic
		{
			get {return this.drivesDatabaseDriveTypePneumatic; }	
		}

		/// <summary>
		/// Fieldbus protocol labels have eight entries, starting with none and ending with digital
		/// I/O. Protocols that are public standards, such as CANopen, EtherCAT, EtherNet/IP,
		/// IO-Link, PROFIBUS and PROFINET, each keep their own entry, so a caller maps its protocol
		/// value to one property.
		/// </summary>
		public TranslationItem DrivesDatabaseFieldbusProtocolNone
		{
		    get { return this.drivesDatabaseFieldbusProtocolNone; }
		}
		public TranslationItem DrivesDatabaseFieldbusProtocolCANopen
		{
		    get { return this.drivesDatabaseFieldbusProtocolCANopen; }
		}
		public TranslationItem DrivesDatabaseFieldbusProtocolEtherCAT
		{
		    get { return this.drivesDatabaseFieldbusProtocolEtherCAT; }
		}
		public TranslationItem DrivesDatabaseFieldbusProtocolEthernetIP
		{
		    get { return this.drivesDatabaseFieldbusProtocolEthernetIP; }
		}
        public TranslationItem DrivesDatabaseFieldbusProtocolIOLink
        {
            get { return this.drivesDatabaseFieldbusProtocolIOLink; }
        }
		public TranslationItem DrivesDatabaseFieldbusProtocolProfibus
		{
		    get { return this.drivesDatabaseFieldbusProtocolProfibus; }
		}
		public TranslationItem DrivesDatabaseFieldbusProtocolProfinet
		{
		    get { return this.drivesDatabaseFieldbusProtocolProfinet; }
		}
		public TranslationItem DrivesDatabaseFieldbusProtocolDigitalIO
		{
		    get { return this.drivesDatabaseFieldbusProtocolDigitalIO; }
		}

		/// <summary>
		/// The IP configuration dialog has a title, a description, three mode labels (DHCP,
		/// automatic, manual) and three field labels (address, subnet mask, default gateway). The
		/// mode labels and field labels are separate items, so a dialog can label its mode choice
		/// and its input fields independently.
		/// </summary>
		public TranslationItem IpConfigurationDialogTitle
		{
			get { return this.ipConfigurationDialogTitle; }
		}
		public TranslationItem IpConfigurationDialogDescription
		{
			get { return this.ipConfigurationDialogDescription; }
		}
		public TranslationItem IpConfigurationDialogDHCP
		{
			get { return this.ipConfigurationDialogDHCP; }
		}
		public TranslationItem IpConfigurationDialogAutomaticIp
		{
			get { return this.ipConfigurationDialogAutomaticIp; }
		}
		public TranslationItem IpConfigurationDialogManualIp
		{
			get { return this.ipConfigurationDialogManualIp; }
		}
		public TranslationItem IpConfigurationDialogIpAddress
		{
			get { return this.ipConfigurationDialogIpAddress; }
		}
		public TranslationItem IpConfigurationDialogSubnetMask
		{
			get { return this.ipConfigurationDialogSubnetMask; }
		}
		public TranslationItem IpConfigurationDialogDefaultGateway
		{
			get { return this.ipConfigurationDialogDefaultGateway; }
		}
	}
}
