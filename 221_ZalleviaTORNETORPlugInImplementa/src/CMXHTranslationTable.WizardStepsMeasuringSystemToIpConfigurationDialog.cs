/*
 * Exposes the translation entries used by the drive-configuration wizard, its dialogs, validation
 * messages, unit labels, drive-database value names and the IP configuration dialog, each as a
 * read-only TranslationItem property. Every property is a get-only accessor that returns the field
 * with the same name but a lower-case first letter. None of them computes, caches, checks or
 * converts anything, and none has a setter. Nothing here assigns those fields, so each item must
 * be set before its property is read, or the getter returns the field's default value. The class
 * derives from DrivesTranslationTable, so code that expects the base table can be given this one.
 */
using System;
using System.Text;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    /// <summary>
    /// part of language dictionary
    /// </summary>
    public partial class CMXHTranslationTable : DrivesTranslationTable
    {
        #region Wizard.Steps

        #region Direct Drive Configuration

        #region Measuring System
        /// <summary>
        /// Measuring system option Reference Pulse (Incremental Encoder)
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithReferencePulse
        {
            // Returns the field as it stands at the moment of the call, with no lazy creation and
            // no null check. Because there is no setter, callers can read this entry but cannot
            // replace it through the property.
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithReferencePulse; }
        }

        /// <summary>
        /// Measuring system option Z0-Track
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ0Track
        {
            // Reads only its own field, so each measuring-system option is looked up independently
            // and changing one entry leaves the other three unchanged.
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ0Track; }
        }

        /// <summary>
        /// Measuring system option Z1-Track (Absolute Encoder)
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ1Track
        {
            // Follows the same pattern as the other measuring-system getters. Adding an option
            // means adding both a property and a field with the matching lower-case name.
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ1Track; }
        }
        /// <summary>
        /// Measuring system option Yaskawa
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionYaskawa
        {
            // Has no blank line before it, unlike its neighbours. Spacing and region nesting are
            // layout only and do not change how any property resolves.
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemOptionYaskawa; }
        }

        #endregion

        #endregion

        #region Special Drive Configuration

        /// <summary>
        /// Title for Special Drive Configuration Page
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationTitle
        {
            // Begins the special-drive group. Every property in it takes no arguments and returns
            // a single stored item, so any formatting or combining of these texts happens in the
            // code that reads them.
            get { return wizardStepsSpecialDriveConfigurationTitle; }
        }

        /// <summary>
        /// Special Drive
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationSpecialDrive
        {
            // Returns the item as stored. A caller that needs the label's text must go through the
            // TranslationItem it gets back.
            get { return wizardStepsSpecialDriveConfigurationSpecialDrive; }
        }

        /// <summary>
        /// Type
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationType
        {
            // Is independent of the Size, Brake and Variant getters that follow; reading one never
            // triggers or affects another.
            get { return wizardStepsSpecialDriveConfigurationType; }
        }

        /// <summary>
        /// Size
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationSize
        {
            // A plain field read, so calling it repeatedly returns the same item until the field
            // is reassigned.
            get { return wizardStepsSpecialDriveConfigurationSize; }
        }

        /// <summary>
        /// Brake
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationBrake
        {
            // Holds a single label with no state of its own. Any on/off meaning is left to whoever
            // displays it.
            get { return wizardStepsSpecialDriveConfigurationBrake; }
        }

        /// <summary>
        /// Variant
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationVariant
        {
            // The getter is side-effect free, so it can be read during layout or data binding as
            // often as needed.
            get { return wizardStepsSpecialDriveConfigurationVariant; }
        }

        /// <summary>
        /// Gear Type
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationGearType
        {
            // Kept separate from the drive-database gear entries below. This getter and those
            // return different fields, even where the wording may overlap.
            get { return wizardStepsSpecialDriveConfigurationGearType; }
        }

        /// <summary>
        /// Ratio
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationRatio
        {
            // Returns one label only; it carries no ratio value.
            get { return wizardStepsSpecialDriveConfigurationRatio; }
        }

        /// <summary>
        /// Working Stroke
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationWorkingStroke
        {
            // Reads only its own field and has no link to the drive-database working-stroke getter
            // further down.
            get { return wizardStepsSpecialDriveConfigurationWorkingStroke; }
        }

        /// <summary>
        /// Unlimited
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationUnlimited
        {
            // This special-drive entry and WizardStepsSummaryUnlimited read different fields, so
            // each can be translated separately.
            get { return wizardStepsSpecialDriveConfigurationUnlimited; }
        }

        /// <summary>
        /// Integral
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationIntegral
        {
            // A direct field read, like every other getter here.
            get { return wizardStepsSpecialDriveConfigurationIntegral; }
        }

        /// <summary>
        /// No Data
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationNoData
        {
            // Returns the stored item unchanged. Deciding when to show it is up to the caller.
            get { return wizardStepsSpecialDriveConfigurationNoData; }
        }

        /// <summary>
        /// Motor Cable
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationMotorCable
        {
            // One of two cable-related special-drive entries. Each reads its own field.
            get { return wizardStepsSpecialDriveConfigurationMotorCable; }
        }

        /// <summary>
        /// Cable Length
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationCableLength
        {
            // Returns only the label text; range rules for cable length are not enforced by this
            // getter.
            get { return wizardStepsSpecialDriveConfigurationCableLength; }
        }
        #endregion

        #region Summary

        /// <summary>
        /// Title
        /// </summary>
        public TranslationItem WizardStepsSummaryTitle
        {
            // Begins the summary group. Like the other groups, it only exposes stored items and
            // builds no summary itself.
            get { return wizardStepsSummaryTitle; }
        }

        /// <summary>
        /// Motor
        /// </summary>
        public TranslationItem WizardStepsSummaryMotor
        {
            // Returns the motor label as stored.
            get { return wizardStepsSummaryMotor; }
        }

        /// <summary>
        /// Motor Controller
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorController
        {
            // Reads its own field. It is not built from the Motor item and the Controller text.
            get { return wizardStepsSummaryMotorController; }
        }

        /// <summary>
        /// Motor type
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorType
        {
            // The type and controller-type getters that follow are separate fields, so a caller
            // picks the one it needs by name.
            get { return wizardStepsSummaryMotorType; }
        }

        /// <summary>
        /// Motor Controller type
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorControllerType
        {
            // A plain read of its field, with nothing derived.
            get { return wizardStepsSummaryMotorControllerType; }
        }

        /// <summary>
        /// motor gear
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorGear
        {
            // Returns the gear label as stored.
            get { return wizardStepsSummaryMotorGear; }
        }

        /// <summary>
        /// Motor Brake
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorBrake
        {
            // Reads only the motor-brake field.
            get { return wizardStepsSummaryMotorBrake; }
        }

        /// <summary>
        /// motor cable length
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorCableLength
        {
            // This getter and the invalid-length entry after it are separate items. Choosing
            // between them is up to the caller.
            get { return wizardStepsSummaryMotorCableLength; }
        }

        /// <summary>
        /// motor cable length invalid
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorCableLengthInvalid
        {
            // Returns the alternative cable-length text. The getter itself does no validation that
            // decides when it applies.
            get { return wizardStepsSummaryMotorCableLengthInvalid; }
        }

        /// <summary>
        /// motor encoder
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorEncoder
        {
            // A direct field read.
            get { return wizardStepsSummaryMotorEncoder; }
        }

        /// <summary>
        /// user defined motor
        /// </summary>
        public TranslationItem WizardStepsSummaryUserDefinedMotor
        {
            // Kept apart from the drive-database user-defined entries. The two refer to different
            // fields.
            get { return wizardStepsSummaryUserDefinedMotor; }
        }

        /// <summary>
        /// axis
        /// </summary>
        public TranslationItem WizardStepsSummaryAxis
        {
            // Returns the axis label as stored.
            get { return wizardStepsSummaryAxis; }
        }

        /// <summary>
        /// axis type
        /// </summary>
        public TranslationItem WizardStepsSummaryAxisType
        {
            // Reads its own field, separate from the axis label above.
            get { return wizardStepsSummaryAxisType; }
        }

        /// <summary>
        /// present
        /// </summary>
        public TranslationItem WizardStepsSummaryPresent
        {
            // The present and not-present entries are two independent items. A caller mapping a
            // flag to text chooses one by name.
            get { return wizardStepsSummaryPresent; }
        }

        /// <summary>
        /// not present
        /// </summary>
        public TranslationItem WizardStepsSummaryNotPresent
        {
            // Returns the negative counterpart of the entry above. Nothing here links the two.
            get { return wizardStepsSummaryNotPresent; }
        }

        /// <summary>
        /// none
        /// </summary>
        public TranslationItem WizardStepsSummaryNone
        {
            // Reads its own field, separate from the other "none"-style entries in the
            // drive-database group.
            get { return wizardStepsSummaryNone; }
        }

        /// <summary>
        /// unlimited
        /// </summary>
        public TranslationItem WizardStepsSummaryUnlimited
        {
            // Independent of the special-drive Unlimited entry, although the names are alike.
            get { return wizardStepsSummaryUnlimited; }
        }

        /// <summary>
        /// User defined linear axis
        /// </summary>
        public TranslationItem WizardStepsSummaryUserDefinedLinearAxis
        {
            // The linear and rotative user-defined axis entries read different fields, so each can
            // be worded on its own.
            get { return wizardStepsSummaryUserDefinedLinearAxis; }
        }

        /// <summary>
        /// User defined rotative axis
        /// </summary>
        public TranslationItem WizardStepsSummaryUserDefinedRotativeAxis
        {
            // A direct field read, the last entry of the summary group.
            get { return wizardStepsSummaryUserDefinedRotativeAxis; }
        }
        #endregion

        #region Messages

        #region Find Device

        /// <summary>
        /// Find device not found caption
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceNotFoundCaption
        {
            // Begins the find-device messages. Captions and message bodies are separate
            // properties, so a caller showing a message box reads the caption and the text from
            // two getters.
            get { return wizardStepsMessagesFindDeviceNotFoundCaption; }
        }

        /// <summary>
        /// Find device no valid configuration found message
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceNotFoundMessage
        {
            // Returns the body text that goes with the not-found caption above.
            get { return wizardStepsMessagesFindDeviceNotFoundMessage; }
        }

        /// <summary>
        /// Find device not supported caption
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceNotSupportedCaption
        {
            // Caption for the not-supported case. Its body is the next property.
            get { return wizardStepsMessagesFindDeviceNotSupportedCaption; }
        }

        /// <summary>
        /// Find device not supported message
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceNotSupportedMessage
        {
            // Returns the not-supported body text as stored.
            get { return wizardStepsMessagesFindDeviceNotSupportedMessage; }
        }

        /// <summary>
        /// Find device not released caption
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceNotReleasedCaption
        {
            // Caption for the not-released case. The matching body follows.
            get { return wizardStepsMessagesFindDeviceNotReleasedCaption; }
        }

        /// <summary>
        /// Find device not released message
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceNotReleasedMessage
        {
            // Returns the not-released body text.
            get { return wizardStepsMessagesFindDeviceNotReleasedMessage; }
        }

        /// <summary>
        /// Find device invalid driveSystem
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceInvalidDriveSystemCaption
        {
            // The three invalid-value getters here expose captions only. No matching message
            // properties are declared alongside them.
            get { return wizardStepsMessagesFindDeviceInvalidDriveSystemCaption; }
        }

        /// <summary>
        /// Find device invalid devicetype
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceInvalidDeviceTypeCaption
        {
            // Reads only the device-type caption field.
            get { return wizardStepsMessagesFindDeviceInvalidDeviceTypeCaption; }
        }

        /// <summary>
        /// Find device invalid motionType
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceInvalidMotionTypeCaption
        {
            // Reads only the motion-type caption field.
            get { return wizardStepsMessagesFindDeviceInvalidMotionTypeCaption; }
        }

        /// <summary>
        /// Find device message if drivesystem and drivewizard panel exists
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage
        {
            // Returns the text for the case where both a drive system and a wizard panel exist.
            // The single-panel case is the next property.
            get { return wizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage; }
        }

        /// <summary>
        /// Find device message if drivewizard panel exists
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceWizardPanelMessage
        {
            // Returns the text for the wizard-panel-only case, separate from the combined case
            // above.
            get { return wizardStepsMessagesFindDeviceWizardPanelMessage; }
        }

        /// <summary>
        /// Find device wizard panel controller (axis name)
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceWizardPanelController
        {
            // Returns the controller label as stored. Any axis name that goes with it is supplied
            // by the caller, since the getter takes no argument.
            get { return wizardStepsMessagesFindDeviceWizardPanelController; }
        }

        /// <summary>
        /// Find device apply caption
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceApplyCaption
        {
            // Caption shared by name with the four apply messages below. Each of those reads its
            // own field.
            get { return wizardStepsMessagesFindDeviceApplyCaption; }
        }

        /// <summary>
        /// Find device apply controller message
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceApplyControllerMessage
        {
            // One of four apply messages. The controller, motor, axis and motor-controller
            // variants are independent items.
            get { return wizardStepsMessagesFindDeviceApplyControllerMessage; }
        }

        /// <summary>
        /// Find device apply motor message
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceApplyMotorMessage
        {
            // Returns the motor apply message as stored.
            get { return wizardStepsMessagesFindDeviceApplyMotorMessage; }
        }

        /// <summary>
        /// Find device apply axis message
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceApplyAxisMessage
        {
            // Returns the axis apply message as stored.
            get { return wizardStepsMessagesFindDeviceApplyAxisMessage; }
        }

        /// <summary>
        /// Find device apply motor controller message
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceApplyMotorControllerMessage
        {
            // The combined motor-controller variant is its own field, not built from the motor and
            // controller messages.
            get { return wizardStepsMessagesFindDeviceApplyMotorControllerMessage; }
        }

        #endregion

        #region Drive settings
        /// <summary>
        /// Drive settings warning hint for closed loop data
        /// </summary>
        public TranslationItem WizardStepsMessagesClosedLoopDataWarningHint
        {
            // The only entry in the drive-settings group. It is a plain read of its field.
            get { return wizardStepsMessagesClosedLoopDataWarningHint; }
        }
        #endregion

        #endregion

        #endregion

        #region Dialogs

        #region Developer Mode

        /// <summary>
        /// Enable developer mode dialog (title enter password)
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogTitle
        {
            // Begins the developer-mode dialog entries. Title, message, button text and the two
            // result captions and texts are all separate items read independently.
            get { return enableDeveloperModeDialogTitle; }
        }

        /// <summary>
        /// Enable developer mode dialog message (Enter password and press ok confidential)
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogMessage
        {
            // Returns the prompt text only. This getter takes, stores and checks no input.
            get { return enableDeveloperModeDialogMessage; }
        }

        /// <summary>
        /// Enable developer mode dialog enable text
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogEnable
        {
            // Returns the label for the enabling action as stored.
            get { return enableDeveloperModeDialogEnable; }
        }

        /// <summary>
        /// Enable developer mode dialog message success caption
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogMessagesSuccessCaption
        {
            // The success caption and success text are separate getters, read as a pair by whoever
            // shows the result.
            get { return enableDeveloperModeDialogMessagesSuccessCaption; }
        }

        /// <summary>
        /// Enable developer mode dialog message success text
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogMessagesSuccessText
        {
            // Returns the success body text.
            get { return enableDeveloperModeDialogMessagesSuccessText; }
        }

        /// <summary>
        /// Enable developer mode dialog message error caption
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogMessagesErrorCaption
        {
            // The error caption and error text mirror the success pair and also read separate
            // fields.
            get { return enableDeveloperModeDialogMessagesErrorCaption; }
        }

        /// <summary>
        /// Enable developer mode dialog message error text
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogMessagesErrorText
        {
            // Returns the error body text.
            get { return enableDeveloperModeDialogMessagesErrorText; }
        }
        #endregion

        #region Find Device Multiple Results

        /// <summary>
        /// Find Device Multiple Results Dialog: title
        /// </summary>
        public TranslationItem FindDeviceMultipleResultsDialogTitle
        {
            // Title of the multiple-results dialog.
            get { return findDeviceMultipleResultsDialogTitle; }
        }

        /// <summary>
        /// Find Device Multiple Results Dialog: message, multiple results where found
        /// </summary>
        public TranslationItem FindDeviceMultipleResultsDialogMessage
        {
            // Returns the dialog's message as stored. It carries no count of results, since the
            // getter takes no argument.
            get { return findDeviceMultipleResultsDialogMessage; }
        }

        #region unknown

        /// <summary>
        /// Text if something is unknown
        /// </summary>
        public TranslationItem FindDeviceMultipleResultsDialogUnknown
        {
            // Fallback text for any unknown value in that dialog. It is a single item, whatever
            // value was missing.
            get { return findDeviceMultipleResultsDialogUnknown; }
        }

        #endregion

        #endregion


        #endregion

        #region ErrorProvier

        #region SummaryOverview of Device Settings
        /// <summary>
        /// should be greater than 0
        /// </summary>
        public TranslationItem ErrorProviderGreaterThanZero
        {
            // Begins the validation messages. Each returns fixed wording; none receives the value
            // being checked.
            get { return errorProviderGreaterThanZero; }
        }

        /// <summary>
        /// should be between
        /// </summary>
        public TranslationItem ErrorProviderBetween
        {
            // Takes no arguments, so it carries no bounds; code that shows a range must add the
            // numbers itself.
            get { return errorProviderBetween; }
        }

        /// <summary>
        /// has to be between 0.2-40m in steps of 0.1 m cable length
        /// </summary>
        public TranslationItem ErrorProviderCableLenght
        {
            // Callers must use the property name exactly as spelled here. It reads a field with
            // the same spelling.
            get { return errorProviderCableLenght; }
        }
        #endregion

        #endregion

        #region Units

        #region Current
        /// <summary>
        /// Ampere [A]
        /// </summary>
        public TranslationItem UnitsCurrent
        {
            // Begins the unit labels. Each returns one stored label and performs no unit
            // conversion.
            get { return unitsCurrent; }
        }
        #endregion

        #region Degree 
        /// <summary>
        /// Degree
        /// </summary>
        public TranslationItem UnitsDegree
        {
            // Returns the degree label only. The rotative velocity labels below are separate
            // items.
            get { return unitsDegree; }
        }
        #endregion

        #region FeedConstant
        /// <summary>
        /// millimeter per revolution
        /// </summary>
        public TranslationItem UnitsFeedConstantMetric
        {
            // The metric and imperial feed-constant labels are two fields. A caller chooses one
            // according to its unit setting.
            get { return unitsFeedConstantMetric; }
        }

        /// <summary>
        /// inch/revolution
        /// </summary>
        public TranslationItem UnitsFeedConstantImperial
        {
            // Returns the imperial counterpart of the entry above.
            get { return unitsFeedConstantImperial; }
        }
        #endregion

        #region Inductance

        /// <summary>
        /// Inch
        /// </summary>
        public TranslationItem UnitsInch
        {
            // Sits in the Inductance region but behaves like any other getter. Regions are editor
            // grouping only and change nothing at compile time.
            get { return unitsInch; }
        }

        /// <summary>
        /// Milli Henry [mH]
        /// </summary>
        public TranslationItem UnitsInductance
        {
            // Returns the inductance unit label as stored.
            get { return unitsInductance; }
        }
        #endregion

        #region Length
        /// <summary>
        /// Millimeter
        /// </summary>
        public TranslationItem UnitsMillimeter
        {
            // The millimeter and meter labels are separate items, so a caller formatting a length
            // chooses the one that matches its value's scale.
            get { return unitsMillimeter; }
        }

        /// <summary>
        /// m
        /// </summary>
        public TranslationItem UnitsMeter
        {
            // Returns the meter label as stored.
            get { return unitsMeter; }
        }
        #endregion

        #region MomentOfInertia
        /// <summary>
        /// kgcm2
        /// </summary>
        public TranslationItem UnitsMomentOfInertiaImperial
        {
            // Paired with the metric label below. Each reads its own field.
            get { return unitsMomentOfInertiaImperial; }
        }

        /// <summary>
        /// kgm2
        /// </summary>
        public TranslationItem UnitsMomentOfInertiaMetric
        {
            // Returns the metric moment-of-inertia label.
            get { return unitsMomentOfInertiaMetric; }
        }
        #endregion

        #region Resistance
        /// <summary>
        /// Ohm [Ω]
        /// </summary>
        public TranslationItem UnitsResistance
        {
            // Returns the resistance unit label as stored.
            get { return unitsResistance; }
        }
        #endregion

        #region Revolution
        /// <summary>
        /// Revolution
        /// </summary>
        public TranslationItem UnitsRevolution
        {
            // Returns the revolution label, separate from the revolution-per-second label below.
            get { return unitsRevolution; }
        }
        #endregion

        #region Temperature
        /// <summary>
        /// Celsius [°C]
        /// </summary>
        public TranslationItem UnitsTemperature
        {
            // Returns the temperature unit label.
            get { return unitsTemperature; }
        }
        #endregion


        #region Torque
        /// <summary>
        /// Newton meter [Nm]
        /// </summary>
        public TranslationItem UnitsTorqueMetric
        {
            // The metric and imperial torque labels are independent fields selected by name.
            get { return unitsTorqueMetric; }
        }

        /// <summary>
        /// Pound-force inch [lbf-in]
        /// </summary>
        public TranslationItem UnitsTorqueImperial
        {
            // Returns the imperial torque label.
            get { return unitsTorqueImperial; }
        }
        #endregion

        #region TorqueConstant
        /// <summary>
        /// Newton meters per ampere (Nm/A)
        /// </summary>
        public TranslationItem UnitsTorqueConstantMetric
        {
            // The torque-constant pair follows the same metric/imperial split as the torque pair
            // above.
            get { return unitsTorqueConstantMetric; }
        }

        /// <summary>
        /// Pound-force inches per ampere (lbf-in/A) 
        /// </summary>
        public TranslationItem UnitsTorqueConstantImperial
        {
            // Returns the imperial torque-constant label.
            get { return unitsTorqueConstantImperial; }
        }
        #endregion

        #region Velocity
        /// <summary>
        /// 'revolution per second'
        /// </summary>
        public TranslationItem UnitsVelocityRotativeRevolution
        {
            // The two rotative velocity labels differ only in the angle unit. Each is its own
            // field.
            get { return unitsVelocityRotativeRevolution; }
        }

        /// <summary>
        /// 'degree per second'
        /// </summary>
        public TranslationItem UnitsVelocityRotativeDegree
        {
            // Returns the degree-based velocity label.
            get { return unitsVelocityRotativeDegree; }
        }
        #endregion

        #region Voltage
        /// <summary> 
        /// [V]
        /// </summary>
        public TranslationItem UnitsVoltage
        {
            // Returns the voltage unit label, the last of the units group.
            get { return unitsVoltage; }
        }
        #endregion

        #endregion

        #region Drives-Database

        #region DrivesDatabaseGearModule

        /// <summary>
        /// Keine Getriebe
        /// </summary>
        public TranslationItem DrivesDatabaseGearNone
        {
            // Begins the drive-database value names. Each returns the display text for one
            // possible value and performs no mapping from a value to its text.
            get { return drivesDatabaseGearNone; }
        }

        /// <summary>
        /// Spezialgetriebe
        /// </summary>
        public TranslationItem DrivesDatabaseGearSpecial
        {
            // Returns the special-gear entry as stored.
            get { return drivesDatabaseGearSpecial; }
        }

        /// <summary>
        /// Konfigurierbar
        /// </summary>
        public TranslationItem DrivesDatabaseGearRatioConfigurable
        {
            // Returns the configurable-ratio entry. It is text only and carries no ratio.
            get { return drivesDatabaseGearRatioConfigurable; }
        }

        /// <summary>
        /// Benutzerdefiniert
        /// </summary>
        public TranslationItem DrivesDatabaseGearUserDefined
        {
            // This gear entry and the motor and axis user-defined entries below are three separate
            // fields.
            get { return drivesDatabaseGearUserDefined; }
        }

        #endregion

        #region DrivesDatabaseMotorModul

        /// <summary>
        /// "Benutzerdefiniert"
        /// </summary>
        public TranslationItem DrivesDatabaseMotorUserDefined
        {
            // Reads only the motor user-defined field.
            get { return drivesDatabaseMotorUserDefined; }
        }

        #endregion

        #region DrivesDatabaseAxisModul

        /// <summary>
        /// "Benutzerdefiniert"
        /// </summary>
        public TranslationItem DrivesDatabaseAxisUserDefined
        {
            // Reads only the axis user-defined field.
            get { return drivesDatabaseAxisUserDefined; }
        }

        #endregion

        #region WorkingStrokeRead

        /// <summary>
        /// The only entry in the working-stroke region. Like the rest, it reads its field and
        /// returns it.
        /// </summary>
        public TranslationItem DrivesDatabaseWorkingStrokeCustom
        {
            get { return drivesDatabaseWorkingStrokeCustom; }

        }

        #endregion

        #region DrivesMotorType

        /// <summary>
        /// Begins the motor-type names. The property name is spelled as it stands here, and callers
        /// must match it exactly.
        /// </summary>
        public TranslationItem DrivesDatabaseMotorTypeUnkown
        {
            get { return drivesDatabaseMotorTypeUnkown; }
        }

        /// <summary>
        /// Each motor-type getter reads its own field. Adding a motor type means adding a property
        /// and a field together.
        /// </summary>
        public TranslationItem DrivesDatabaseMotorTypeStepper
        {
            get { return drivesDatabaseMotorTypeStepper; }
        }

        public TranslationItem DrivesDatabaseMotorTypeServo
        {
            get { return drivesDatabaseMotorTypeServo; }
        }

        /// <summary>
        /// Returns the name for this motor type as stored.
        /// </summary>
        public TranslationItem DrivesDatabaseMotorTypeBrushedDC
        {
            get { return drivesDatabaseMotorTypeBrushedDC; }
        }

        public TranslationItem DrivesDatabaseMotorTypeLinear
        {
            get { return drivesDatabaseMotorTypeLinear; }
        }

        public TranslationItem DrivesDatabaseMotorTypeCommutedDC
        {
            get { return drivesDatabaseMotorTypeCommutedDC; }
        }

        /// <summary>
        /// Separate from the commuted DC entry above. The two return different fields.
        /// </summary>
        public TranslationItem DrivesDatabaseMotorTypeCommutedMaxonDC
        {
            get { return drivesDatabaseMotorTypeCommutedMaxonDC; }
        }

        #endregion

        #region DrivesMotionType

        /// <summary>
        /// Begins the motion-type names, led by the entry for an unknown motion type.
        /// </summary>
        public TranslationItem DrivesDatabaseMotionTypeUnkown
        {
            get { return drivesDatabaseMotionTypeUnkown; }
        }

        public TranslationItem DrivesDatabaseMotionTypeLinearMotion
        {
            get { return drivesDatabaseMotionTypeLinearMotion; }
        }

        public TranslationItem DrivesDatabaseMotionTypeRotaryMotion
        {
            get { return drivesDatabaseMotionTypeRotaryMotion; }
        }

        /// <summary>
        /// The combined linear-rotary entry is its own field, not built from the linear and rotary
        /// entries.
        /// </summary>
        public TranslationItem DrivesDatabaseMotionTypeLinearRotaryMotion
        {
            get { return drivesDatabaseMotionTypeLinearRotaryMotion; }
        }

        #endregion

        #region DrivesAxisType

        /// <summary>
        /// Begins the axis-type names. The spelling of each name must match its field exactly.
        /// </summary>
        public TranslationItem DrivesDatabaseAxisTypeUnkown
        {
            get { return drivesDatabaseAxisTypeUnkown; }
        }

        public TranslationItem DrivesDatabaseAxisTypePortal
        {
            get { return drivesDatabaseAxisTypePortal; }
        }

        public TranslationItem DrivesDatabaseAxisTypeCantileverFix
        {
            get { return drivesDatabaseAxisTypeCantileverFix; }
        }

        public TranslationItem DrivesDatabaseAxisTypeDriveElectroCylinder
        {
            get { return drivesDatabaseAxisTypeDriveElectroCylinder; }
        }

        public TranslationItem DrivesDatabaseAxisTypeDriveMiniSlide
        {
            get { return drivesDatabaseAxisTypeDriveMiniSlide; }
        }

        /// <summary>
        /// The property and field names are used exactly as spelled here.
        /// </summary>
        public TranslationItem DrivesDatabaseAxisTypeCantivleverOpen
        {
            get { return drivesDatabaseAxisTypeCantivleverOpen; }
        }

        public TranslationItem DrivesDatabaseAxisTypeRotaryModule
        {
            get { return drivesDatabaseAxisTypeRotaryModule; }
        }

        #endregion

        #region DrivesEncoderType

        /// <summary>
        /// Begins the encoder-type names, starting with the no-encoder entry.
        /// </summary>
        public TranslationItem DrivesDatabaseEncoderNoEncoder
        {
            get { return drivesDatabaseEncoderNoEncoder; }
        }

        public TranslationItem DrivesDatabaseEncoderSingleTurn
        {
            get { return drivesDatabaseEncoderSingleTurn; }
        }

        public TranslationItem DrivesDatabaseEncoderMultiTurn
        {
            get { return drivesDatabaseEncoderMultiTurn; }
        }

        /// <summary>
        /// The combined single-or-multi-turn entry is independent of the two entries above it.
        /// </summary>
        public TranslationItem DrivesDatabaseEncoderSingleOrMultiTurn
        {
            get { return drivesDatabaseEncoderSingleOrMultiTurn; }
        }

        public TranslationItem DrivesDatabaseEncoderResolver
        {
            get { return drivesDatabaseEncoderResolver; }
        }

        public TranslationItem DrivesDatabaseEncoderBiSSInterface
        {
            get { return drivesDatabaseEncoderBiSSInterface; }
        }
        #endregion

        #region DrivesForceTransferPrincipleType

        /// <summary>
        /// Begins the force-transfer names. Each getter reads one field.
        /// </summary>
        public TranslationItem DrivesDatabaseForceTransferPrincipleUnkown
        {
            get { return drivesDatabaseForceTransferPrincipleUnkown; }
        }

        public TranslationItem DrivesDatabaseForceTransferPrincipleToothbelt
        {
            get { return drivesDatabaseForceTransferPrincipleToothbelt; }
        }

        public TranslationItem DrivesDatabaseForceTransferPrincipleSpindleBall
        {
            get { return drivesDatabaseForceTransferPrincipleSpindleBall; }
        }

        public TranslationItem DrivesDatabaseForceTransferPrincipleSpindleLead
        {
            get { return drivesDatabaseForceTransferPrincipleSpindleLead; }
        }

        public TranslationItem DrivesDatabaseForceTransferPrincipleSpindleBallCentralSupport
        {
            get { return drivesDatabaseForceTransferPrincipleSpindleBallCentralSupport; }
        }

        public TranslationItem DrivesDatabaseForceTransferPrincipleAxisDirect
        {
            get { return drivesDatabaseForceTransferPrincipleAxisDirect; }
        }

        public TranslationItem DrivesDatabaseForceTransferPrincipleSpindleBallRace
        {
            get { return drivesDatabaseForceTransferPrincipleSpindleBallRace; }
        }

        public TranslationItem DrivesDatabaseForceTransferPrincipleCogwheel
        {
            get { return drivesDatabaseForceTransferPrincipleCogwheel; }
        }

        public TranslationItem DrivesDatabaseForceTransferPrinciplePneumatical
        {
            get { return drivesDatabaseForceTransferPrinciplePneumatical; }
        }

        #endregion

        #region DrivesGuidanceType

        /// <summary>
        /// Begins the guidance-type names. The no-guidance entry here is separate from the one in
        /// the construction group below.
        /// </summary>
        public TranslationItem DrivesDatabaseGuidanceNoGuidance
        {
            get { return drivesDatabaseGuidanceNoGuidance; }
        }

        public TranslationItem DrivesDatabaseGuidanceGuideBall
        {
            get { return drivesDatabaseGuidanceGuideBall; }
        }

        public TranslationItem DrivesDatabaseGuidanceGuideRoller
        {
            get { return drivesDatabaseGuidanceGuideRoller; }
        }

        public TranslationItem DrivesDatabaseGuidanceGuideSlide
        {
            get { return drivesDatabaseGuidanceGuideSlide; }
        }

        public TranslationItem DrivesDatabaseGuidanceGuideHeavy
        {
            get { return drivesDatabaseGuidanceGuideHeavy; }
        }

        public TranslationItem DrivesDatabaseGuidanceGuideBallCage
        {
            get { return drivesDatabaseGuidanceGuideBallCage; }
        }

        public TranslationItem DrivesDatabaseGuidanceGuideBallRace
        {
            get { return drivesDatabaseGuidanceGuideBallRace; }
        }


        /// <summary>
        /// Follows a double blank line. Spacing has no effect, and this getter works like its
        /// neighbours.
        /// </summary>
        public TranslationItem DrivesDatabaseGuidanceBallBearing
        {
            get { return drivesDatabaseGuidanceBallBearing; }
        }

        public TranslationItem DrivesDatabaseGuidanceBallLining
        {
            get { return drivesDatabaseGuidanceBallLining; }
        }

        #endregion

        #region DrivesGuidanceConstructionType

        /// <summary>
        /// Begins the guidance-construction names. Its no-guidance entry reads a different field
        /// from the guidance-type one.
        /// </summary>
        public TranslationItem DrivesDatabaseGuidanceConstructionNoGuidance
        {
            get { return drivesDatabaseGuidanceConstructionNoGuidance; }
        }

        public TranslationItem DrivesDatabaseGuidanceConstructionStandard
        {
            get { return drivesDatabaseGuidanceConstructionStandard; }
        }

        public TranslationItem DrivesDatabaseGuidanceConstructionExtended
        {
            get { return drivesDatabaseGuidanceConstructionExtended; }
        }

        public TranslationItem DrivesDatabaseGuidanceConstructionProtected
        {
            get { return drivesDatabaseGuidanceConstructionProtected; }
        }

        public TranslationItem DrivesDatabaseGuidanceConstructionExtendedProtected
        {
            get { return drivesDatabaseGuidanceConstructionExtendedProtected; }
        }

        public TranslationItem DrivesDatabaseGuidanceConstructionExtra
        {
            get { return drivesDatabaseGuidanceConstructionExtra; }
        }

        public TranslationItem DrivesDatabaseGuidanceConstructionShort
        {
            get { return drivesDatabaseGuidanceConstructionShort; }
        }

        public TranslationItem DrivesDatabaseGuidanceConstructionStandardProtected
        {
            get { return drivesDatabaseGuidanceConstructionStandardProtected; }
        }

        #endregion

        #region DrivesSystemType

        /// <summary>
        /// Begins the drive-system names, which mirror the find-device messages about an invalid
        /// drive system only by name.
        /// </summary>
        public TranslationItem DrivesDatabaseDriveSystemUnkown
        {
            get { return drivesDatabaseDriveSystemUnkown; }
        }

        public TranslationItem DrivesDatabaseDriveSystemMotorAxisCombination
        {
            get { return drivesDatabaseDriveSystemMotorAxisCombination; }
        }

        public TranslationItem DrivesDatabaseDriveSystemAxisMotorUnit
        {
            get { return drivesDatabaseDriveSystemAxisMotorUnit; }
        }

        public TranslationItem DrivesDatabaseDriveSystemMotorController
        {
            get { return drivesDatabaseDriveSystemMotorController; }
        }

        public TranslationItem DrivesDatabaseDriveSystemDirectDrive
        {
            get { return drivesDatabaseDriveSystemDirectDrive; }
        }

        public TranslationItem DrivesDatabaseDriveSystemSpecialDrive
        {
            get { return drivesDatabaseDriveSystemSpecialDrive; }
        }
        #endregion

        #region DrivesDatabaseDriveType

        /// <summary>
        /// Begins the drive-type names: unknown, electric and pneumatic.
        /// </summary>
        public TranslationItem DrivesDatabaseDriveTypeUnkown
        {
            get { return drivesDatabaseDriveTypeUnkown; }
        }

        public TranslationItem DrivesDatabaseDriveTypeElectric
        {
            get { return drivesDatabaseDriveTypeElectric; }
        }

        public TranslationItem DrivesDatabaseDriveTypePneumatic
        {
            get { return drivesDatabaseDriveTypePneumatic; }
        }

        #endregion
         
        #region DrivesFielbusProtocolType

        /// <summary>
        /// Begins the fieldbus protocol names, starting with the entry for no protocol.
        /// </summary>
        public TranslationItem DrivesDatabaseFieldbusProtocolNone
        {
            get { return drivesDatabaseFieldbusProtocolNone; }
        }

        public TranslationItem DrivesDatabaseFieldbusProtocolCANopen
        {
            get { return drivesDatabaseFieldbusProtocolCANopen; }
        }

        public TranslationItem DrivesDatabaseFieldbusProtocolEtherCAT
        {
            get { return drivesDatabaseFieldbusProtocolEtherCAT; }
        }

        public TranslationItem DrivesDatabaseFieldbusProtocolEthernetIP
        {
            get { return drivesDatabaseFieldbusProtocolEthernetIP; }
        }

        public TranslationItem DrivesDatabaseFieldbusProtocolIOLink
        {
            get { return drivesDatabaseFieldbusProtocolIOLink; }
        }

        public TranslationItem DrivesDatabaseFieldbusProtocolProfibus
        {
            get { return drivesDatabaseFieldbusProtocolProfibus; }
        }

        public TranslationItem DrivesDatabaseFieldbusProtocolProfinet
        {
            get { return drivesDatabaseFieldbusProtocolProfinet; }
        }
        /// <summary>
        /// The digital I/O entry has no blank line before it but otherwise matches the other
        /// protocol getters.
        /// </summary>
        public TranslationItem DrivesDatabaseFieldbusProtocolDigitalIO
        {
            get { return drivesDatabaseFieldbusProtocolDigitalIO; }
        }
        #endregion

        #endregion

        #region IpConfiguration

        #region Dialog

        /// <summary>
        /// Ip configuration dialog: title
        /// </summary>
        public TranslationItem IpConfigurationDialogTitle
        {
            // Begins the IP configuration dialog entries: title and description, then three mode
            // labels and three address field labels.
            get { return ipConfigurationDialogTitle; }
        }

        /// <summary>
        /// Ip configuration dialog: description
        /// </summary>
        public TranslationItem IpConfigurationDialogDescription
        {
            get { return ipConfigurationDialogDescription; }
        }

        #region Selections
                
        /// <summary>
        /// Automatic using DHCP
        /// </summary>
        public TranslationItem IpConfigurationDialogDHCP
        {
            // The three mode labels are independent items. The getters do not enforce that only
            // one mode is chosen.
            get { return ipConfigurationDialogDHCP; }
        }

        /// <summary>
        /// Automatic without DHCP
        /// </summary>
        public TranslationItem IpConfigurationDialogAutomaticIp
        {
            get { return ipConfigurationDialogAutomaticIp; }
        }

        /// <summary>
        /// Manual
        /// </summary>
        public TranslationItem IpConfigurationDialogManualIp
        {
            get { return ipConfigurationDialogManualIp; }
        }

        #endregion

        #region Data

        /// <summary>
        /// IP address
        /// </summary>
        public TranslationItem IpConfigurationDialogIpAddress
        {
            // Returns the label for the address field only. No address parsing or validation
            // happens here.
            get { return ipConfigurationDialogIpAddress; }
        }

        /// <summary>
        /// Subnet mask
        /// </summary>
        public TranslationItem IpConfigurationDialogSubnetMask
        {
            // Returns the subnet mask label as stored.
            get { return ipConfigurationDialogSubnetMask; }
        }

        /// <summary>
        /// Default gateway
        /// </summary>
        public TranslationItem IpConfigurationDialogDefaultGateway
        {
            // Returns the gateway label, the last entry in the table.
            get { return ipConfigurationDialogDefaultGateway; }
        }

        #endregion

        #endregion

        #endregion
    }
}
