/*
 * Exposes the texts of a motor and drive setup wizard as read-only TranslationItem properties on
 * EXCMTranslationTable, which extends DrivesTranslationTable. Every property has only a getter.
 * Each getter returns the field whose name is the property name with a lower-case first letter, so
 * callers can read an item but cannot replace it through these members. The properties follow the
 * wizard's steps: drive system decision, axis decision, Zallevia motor, motor gear, and the user
 * defined motor with its messages, motor data, measuring system, temperature monitoring, cable set
 * and load dialog. Nothing here formats or combines texts; a screen takes the item it needs by
 * property name.
 */
using Zallevia.EditorSDK.Translation;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMTranslationTable : DrivesTranslationTable
    {
        #region Public Properties

        /// <summary>
        /// Item for the user defined motor and axis combination in the drive system decision; the
        /// decision items after it are either plain choices or descriptions of those choices.
        /// </summary>
        public TranslationItem WizardStepsDriveSystemDecisionMotorAxisCombinationUserDefined
        {
            get { return wizardStepsDriveSystemDecisionMotorAxisCombinationUserDefined; }
        }

        #endregion
        /// <summary>
        /// Choice items of the drive system decision are axis and motor unit, motor controller,
        /// direct drive and special drive. Of these four, only the last three have a matching
        /// Description item among these properties, so there is no description text to show for the
        /// axis and motor unit choice.
        /// </summary>
        public TranslationItem WizardStepsDriveSystemDecisionAxisMotorUnit
        {
            get { return wizardStepsDriveSystemDecisionAxisMotorUnit; }
        }
        public TranslationItem WizardStepsDriveSystemDecisionMotorController
        {
            get { return wizardStepsDriveSystemDecisionMotorController; }
        }
        public TranslationItem WizardStepsDriveSystemDecisionDirectDrive
        {
            get { return wizardStepsDriveSystemDecisionDirectDrive; }
        }
        public TranslationItem WizardStepsDriveSystemDecisionSpecialDrive
        {
            get { return wizardStepsDriveSystemDecisionSpecialDrive; }
        }
        /// <summary>
        /// Each Description item pairs with the choice of the same name. Their order here is direct
        /// drive, special drive, motor controller, which differs from the order of the choices
        /// above, so match them by name and not by position.
        /// </summary>
        public TranslationItem WizardStepsDriveSystemDecisionDirectDriveDescription
        {
            get { return wizardStepsDriveSystemDecisionDirectDriveDescription; }
        }
        public TranslationItem WizardStepsDriveSystemDecisionSpecialDriveDescription
        {
            get { return wizardStepsDriveSystemDecisionSpecialDriveDescription; }
        }
        public TranslationItem WizardStepsDriveSystemDecisionMotorControllerDescription
        {
            get { return wizardStepsDriveSystemDecisionMotorControllerDescription; }
        }

        /// <summary>
        /// Texts for the step where a linear or rotative axis is chosen. For each kind of axis
        /// there is an Zallevia entry and a UserDefined entry.
        /// </summary>
        public TranslationItem WizardStepsAxisDecisionTitle
        {
            get { return wizardStepsAxisDecisionTitle; }
        }
        /// <summary>
        /// Title and instruction serve the whole axis step, while the four choice items that follow
        /// cover two kinds of axis, each with two sources.
        /// </summary>
        public TranslationItem WizardStepsAxisDecisionInstruction
        {
            get { return wizardStepsAxisDecisionInstruction; }
        }
        /// <summary>
        /// For a linear axis the Zallevia item and the UserDefined item sit next to each other, and
        /// the rotative pair repeats that layout, so adding another kind of axis means adding both
        /// of its entries.
        /// </summary>
        public TranslationItem WizardStepsAxisDecisionLinearAxisZallevia
        {
            get { return wizardStepsAxisDecisionLinearAxisZallevia; }
        }
        public TranslationItem WizardStepsAxisDecisionLinearAxisUserDefined
        {
            get { return wizardStepsAxisDecisionLinearAxisUserDefined; }
        }
        public TranslationItem WizardStepsAxisDecisionRotativeAxisZallevia
        {
            get { return wizardStepsAxisDecisionRotativeAxisZallevia; }
        }
        public TranslationItem WizardStepsAxisDecisionRotativeAxisUserDefined
        {
            get { return wizardStepsAxisDecisionRotativeAxisUserDefined; }
        }

        //Zallevia Motor Configuration: All Items are Public Readonly

        public TranslationItem WizardStepsZalleviaMotorConfigurationTitle
        {
            // Heads the Zallevia motor step, whose items run down to the cable length; all of them
            // carry ZalleviaMotorConfiguration in their names, which sets them apart from the user
            // defined motor items further down.
            get { return wizardStepsZalleviaMotorConfigurationTitle; }
        }
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotor
        {
            get { return wizardStepsZalleviaMotorConfigurationMotor; }
        }
        /// <summary>
        /// Motor family, size and extension are three separate items, so each can be translated and
        /// shown as its own label.
        /// </summary>
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotorFamily
        {
            get { return wizardStepsZalleviaMotorConfigurationMotorFamily; }
        }
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotorSize
        {
            get { return wizardStepsZalleviaMotorConfigurationMotorSize; }
        }
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotorExtension
        {
            get { return wizardStepsZalleviaMotorConfigurationMotorExtension; }
        }
        /// <summary>
        /// Brake for the Zallevia motor step; the user defined motor has a Brake item of its own,
        /// so a change to this text does not reach that step.
        /// </summary>
        public TranslationItem WizardStepsZalleviaMotorConfigurationBrake
        {
            get { return wizardStepsZalleviaMotorConfigurationBrake; }
        }
        public TranslationItem WizardStepsZalleviaMotorConfigurationNoData
        {
            get { return wizardStepsZalleviaMotorConfigurationNoData; }
        }
        /// <summary>
        /// Cable and cable length for the Zallevia motor step; the cable set items near the end of
        /// the class hold the same kind of labels for the user defined motor.
        /// </summary>
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotorCable
        {
            get { return wizardStepsZalleviaMotorConfigurationMotorCable; }
        }
        public TranslationItem WizardStepsZalleviaMotorConfigurationCableLength
        {
            get { return wizardStepsZalleviaMotorConfigurationCableLength; }
        }
        
        //Motor Gear Configuration: All Items are Public Readonly

        public TranslationItem WizardStepsMotorGearConfigurationTitle
        {
            // Title of the motor gear step, followed by the gear label and its two settings, type
            // and ratio.
            get { return wizardStepsMotorGearConfigurationTitle; }
        }
        public TranslationItem WizardStepsMotorGearConfigurationGear
        {
            get { return wizardStepsMotorGearConfigurationGear; }
        }
        public TranslationItem WizardStepsMotorGearConfigurationGearType
        {
            get { return wizardStepsMotorGearConfigurationGearType; }
        }
        public TranslationItem WizardStepsMotorGearConfigurationGearRatio
        {
            get { return wizardStepsMotorGearConfigurationGearRatio; }
        }

        //User Defined Motor Configuration: All Items are Public Readonly


		public TranslationItem WizardStepsUserDefinedMotorConfigurationTitle
		{
			// Heads the user defined motor step, the largest group in the class, which runs
			// through motor handling, messages, motor data, measuring system, temperature
			// monitoring, cable set and load dialog.
			get{return wizardStepsUserDefinedMotorConfigurationTitle;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotor
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotor;}
		}

		/// <summary>
		/// MotorName labels the name of the user defined motor; the two MotorNameError items
		/// further down hold the texts for a name that is invalid and for one that already exists.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorName
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorName;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationBrake
		{
			get{return wizardStepsUserDefinedMotorConfigurationBrake;}
		}

		/// <summary>
		/// Present item of the user defined motor step, placed with Brake among the motor labels.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationPresent
		{
			get{return wizardStepsUserDefinedMotorConfigurationPresent;}
		}

		/// <summary>
		/// Save, Load and Reset label the actions of this step; the Load action has a dialog title
		/// item of its own at the end of the class.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationSave
		{
			get{return wizardStepsUserDefinedMotorConfigurationSave;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationLoad
		{
			get{return wizardStepsUserDefinedMotorConfigurationLoad;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationReset
		{
			get{return wizardStepsUserDefinedMotorConfigurationReset;}
		}

		/// <summary>
		/// MotorList item, placed after the action labels and before the name errors of this step.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorList
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorList;}
		}

		/// <summary>
		/// Invalid and already exists are separate error items, so a caller picks the one that
		/// matches the check that failed.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorNameErrorInvalid
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorNameErrorInvalid;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorNameErrorAlreadyExists
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorNameErrorAlreadyExists;}
		}
		
		/// <summary>
		/// Message items come in Caption and Message pairs that share one name stem, for example
		/// SaveMotorSuccessCaption with SaveMotorSuccessMessage, so a caller that shows one of them
		/// takes both items of the same stem.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessCaption
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessCaption;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessMessage;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsCaption
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsCaption;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsMessage;}
		}
		
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedCaption
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedCaption;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedMessage;}
		}
		
		/// <summary>
		/// SaveMotorUnauthorizedMessage has no Caption item with the same stem among these
		/// properties. The same holds for the Unauthorized items of rename, delete, import and
		/// export, so a caption for any of them has to come from another item.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorUnauthorizedMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorUnauthorizedMessage;}
		}

		/// <summary>
		/// DeleteMotorData and the later DeleteMotor are two different pairs of items, so a caller
		/// must pick the pair by its full stem and not by the shared word Delete.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataCaption
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataCaption;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataMessage;}
		}

		/// <summary>
		/// Rename has a Failed pair and an Unauthorized message, but no success or already exists
		/// items among these properties.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedCaption
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedCaption;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedMessage;}
		}
		
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesRenameMotorUnauthorizedMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorUnauthorizedMessage;}
		}		

		/// <summary>
		/// DeleteMotor has a pair with no suffix, then a Failed pair and an Unauthorized message.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorCaption
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorCaption;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorMessage;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedCaption
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedCaption;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedMessage;}
		}
		
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorUnauthorizedMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorUnauthorizedMessage;}
		}		

		/// <summary>
		/// Import has an AlreadyExists pair, a Failed pair, an Unauthorized message and an Invalid
		/// message; the Invalid message has no Caption item of its own.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsCaption
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsCaption;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsMessage;}
		}
		
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedCaption
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedCaption;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedMessage;}
		}
		
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorUnauthorizedMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorUnauthorizedMessage;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorInvalidMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorInvalidMessage;}
		}

		/// <summary>
		/// Export has only a Failed pair and an Unauthorized message, with no AlreadyExists or
		/// Invalid items.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedCaption
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedCaption;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedMessage;}
		}
		
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesExportMotorUnauthorizedMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMessagesExportMotorUnauthorizedMessage;}
		}

		/// <summary>
		/// Title of the motor data part of the step; the items after it each label one motor value,
		/// down to the pole pairs.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataTitle
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorDataTitle;}
		}

		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque;}
		}
		
		/// <summary>
		/// Nominal voltage and controller voltage are separate labels for two different voltages,
		/// and maximum current and rated current are likewise separate labels for two currents.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage;}
		}
		
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataControllerVoltage
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorDataControllerVoltage;}
		}
		
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent;}
		}
		
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent;}
		}
		
		/// <summary>
		/// Velocity limit, torque constant, resistance, inductance, moment of inertia and pole
		/// pairs each have one label item.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit;}
		}
		
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant;}
		}
		
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance;}
		}
		
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance;}
		}
		
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia;}
		}
		
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataPolePairs
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorDataPolePairs;}
		}
		/// <summary>
		/// Hint items exist only for the rotor moment of inertia and the pole pairs; no other motor
		/// data label has a Hint item among these properties.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataHintRotorMomentOfInertia
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorDataHintRotorMomentOfInertia;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataHintPolePairs
		{
			get{return wizardStepsUserDefinedMotorConfigurationMotorDataHintPolePairs;}
		}
		/// <summary>
		/// Title of the measuring system part; the encoder type label and its choices follow it.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemTitle
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemTitle;}
		}
		
		#region Encoder Type Label
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType;}
		}
		/// <summary>
		/// Encoder choices are resolver, digital, analogue and three serial kinds. Each serial kind
		/// is its own item, so a new serial kind needs its own item here.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderResolver
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderResolver;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderDigital
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderDigital;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderAnalogue
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderAnalogue;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat21
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat21;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat22
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat22;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialHiperface
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialHiperface;}
		}
		#endregion
		
		/// <summary>
		/// Input, properties, power supply and line count label the encoder settings that sit
		/// between the encoder type and the options.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemInput
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemInput;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemProperties
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemProperties;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount;}
		}
		
		#region Encoder Options/Parameter modifier
		/// <summary>
		/// Options is the label, and the six items after it each name one option; five of them read
		/// With followed by a track or pulse name.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptions
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptions;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa;}
		}
		#endregion
		
		/// <summary>
		/// Error and warning items of the measuring system part, in that order.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemNoEncoderSelectedError
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemNoEncoderSelectedError;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemChangeWarning
		{
			get{return wizardStepsUserDefinedMotorConfigurationMeasuringSystemChangeWarning;}
		}

		/// <summary>
		/// Title of the temperature monitoring part; the sensor choice, settings, sensor type,
		/// switch type and monitoring labels follow.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringTitle
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringTitle;}
		}

		#region Sensor Choices
		/// <summary>
		/// Sensor label and its three choices: inactive, digital and analogue.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue;}
		}
		#endregion
		
		/// <summary>
		/// Settings labels the group of temperature settings that comes after the sensor choice.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings;}
		}

		#region SensorType Choices
		/// <summary>
		/// SensorType label and five sensor types: four are named as they stand, and the last one
		/// is user defined.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined;}
		}
		#endregion

		/// <summary>
		/// SwitchType label with its two value items, NO and NC.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC;}
		}
		/// <summary>
		/// Overtemperature, active, temperature warning, short circuit and wire break items label
		/// the monitoring settings.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring;}
		}
		/// <summary>
		/// CharacteristicCurve and the two Resistance items follow. The two resistances differ only
		/// by the suffix 25 or 100, and ResistanceDifferenceMessage holds a text that goes with
		/// that pair.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage;}
		}		
		/// <summary>
		/// NoSensorSelectedError is the error item of the temperature part, just as
		/// NoEncoderSelectedError is for the measuring system.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError
		{
			get{return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError;}
		}

		/// <summary>
		/// Cable set texts for the user defined motor. The Zallevia motor step has its own
		/// MotorCable and CableLength items, so choose the set that matches the step.
		/// </summary>
		public TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetTitle
		{
			// Title of the cable set, with motor cable and cable length after it.
			get{return wizardStepsUserDefinedMotorConfigurationCableSetTitle;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetMotorCable
		{
			get{return wizardStepsUserDefinedMotorConfigurationCableSetMotorCable;}
		}
		public TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetCableLength
		{
			get{return wizardStepsUserDefinedMotorConfigurationCableSetCableLength;}
		}
		
		/// <summary>
		/// LoadDialog Title
		/// </summary>
		public TranslationItem	WizardStepsUserDefinedMotorConfigurationLoadDialogTitle
		{
			// Title for the load dialog, which goes with the Load item of the user defined motor
			// step.
			get{return wizardStepsUserDefinedMotorConfigurationLoadDialogTitle;}
		}
    }
}
