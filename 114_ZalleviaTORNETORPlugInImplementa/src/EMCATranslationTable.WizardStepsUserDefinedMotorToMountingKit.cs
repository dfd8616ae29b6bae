namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{
    using Zallevia.EditorSDK.Translation;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    /// <summary>
    /// Provides translation items that are specific to the EMCA drive type.
    /// </summary>
    public partial class EMCATranslationTable : DrivesTranslationTable
    {
        #region UserDefinedMotorConfigurationWizardStep translation items

        /// <summary>
        /// Gets the translation text for the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTitle
        {
            // Every property in this partial class is get-only and returns its backing field,
            // which is declared and assigned in another part of the class, so callers cannot
            // replace a text through these properties.
            get { return this.wizardStepsUserDefinedMotorConfigurationTitle; }
        }

        /// <summary>
        /// Gets the translation text for the "Motor" label of the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotor
        {
            // The "Motor" label and the motor name below are separate items, so the label and the
            // name field can be translated independently.
            get { return this.wizardStepsUserDefinedMotorConfigurationMotor; }
        }

        /// <summary>
        /// Gets the translation text for the motor name of the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorName
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorName; }
        }

        /// <summary>
        /// Gets the translation text for the "Brake" label of the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationBrake
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationBrake; }
        }

        /// <summary>
        /// Gets the translation text for the "Present" label of the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationPresent
        {
            // This "Present" text belongs to the motor configuration step; the "Axis options" step
            // has its own "Present" item, so changing one does not change the other.
            get { return this.wizardStepsUserDefinedMotorConfigurationPresent; }
        }

        /// <summary>
        /// Gets the translation text for the "Save" button of the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationSave
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationSave; }
        }

        /// <summary>
        /// Gets the translation text for the "Load" button of the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoad
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationLoad; }
        }

        /// <summary>
        /// Gets the translation text for the "Reset" button of the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationReset
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationReset; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Motor list" button of the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorList
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorList; }
        }

        /// <summary>
        /// Gets the translation text for the message sequence "Cannot save motor configuration! The specified name is invalid.".
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorNameErrorInvalid
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorNameErrorInvalid; }
        }

        /// <summary>
        /// Gets the translation text for the message sequence "Cannot save motor configuration! The specified name already exists.".
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorNameErrorAlreadyExists
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorNameErrorAlreadyExists; }
        }

        /// <summary>
        /// Gets the translation text for the success message title of the "Save motor" activity on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessCaption
        {
            // The Caption and Message properties for each save, rename, delete, import and export
            // outcome form pairs; when adding or removing one, keep its partner in step.
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessCaption; }
        }

        /// <summary>
        /// Gets the translation text for the success message of the "Save motor" activity on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessMessage; }
        }

        /// <summary>
        /// Gets the translation text for the message title of the "Save motor" activity on the "Motor configuration" wizard step user interface if the entered motor name already exists.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsCaption; }
        }

        /// <summary>
        /// Gets the translation text for the message of the "Save motor" activity on the "Motor configuration" wizard step user interface if the entered motor name already exists.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsMessage; }
        }

        /// <summary>
        /// Gets the translation text for the failed message title of the "Save motor" activity on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedCaption; }
        }

        /// <summary>
        /// Gets the translation text for the failed message of the "Save motor" activity on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedMessage; }
        }

        /// <summary>
        /// Gets the translation text for the unauthorized message of the "Save motor" activity on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorUnauthorizedMessage
        {
            // The unauthorized cases (save, rename, delete, import, export) have only a Message
            // property here and no matching Caption property of their own.
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorUnauthorizedMessage; }
        }

        /// <summary>
        /// Gets the translation text for the message title of the "Save motor" activity on the "Motor configuration" wizard step user interface if motor data already exists.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataCaption
        {
            // Although named DeleteMotorData, this pair belongs to the "Save motor" activity and
            // is used when motor data already exists.
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataCaption; }
        }

        /// <summary>
        /// Gets the translation text for the message of the "Save motor" activity on the "Motor configuration" wizard step user interface if motor data already exists.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataMessage; }
        }

        /// <summary>
        /// Gets the translation text for the "rename motor failed" message title of the "Rename motor" activity on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedCaption; }
        }

        /// <summary>
        /// Gets the translation text for the "rename motor failed" message of the "Rename motor" activity on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedMessage; }
        }

        /// <summary>
        /// Gets the translation text for the unauthorized message of the "Rename motor" activity on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesRenameMotorUnauthorizedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorUnauthorizedMessage; }
        }

        /// <summary>
        /// Gets the translation text for the message title of the "Delete motor" activity.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorCaption
        {
            // The "Delete motor" caption and message have no "on the Motor configuration wizard
            // step" qualifier, unlike the failed and unauthorized delete texts that follow.
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorCaption; }
        }

        /// <summary>
        /// Gets the translation text for the message of the "Delete motor" activity.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorMessage; }
        }

        /// <summary>
        /// Gets the translation text for the failed message title of the "Delete motor" activity on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedCaption; }
        }

        /// <summary>
        /// Gets the translation text for the failed message of the "Delete motor" activity on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedMessage; }
        }

        /// <summary>
        /// Gets the translation text for the unauthorized message of the "Delete motor" activity on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorUnauthorizedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorUnauthorizedMessage; }
        }

        /// <summary>
        /// Gets the translation text for the "import motor already exists" message title on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsCaption; }
        }

        /// <summary>
        /// Gets the translation text for the "import motor already exists" message on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsMessage; }
        }

        /// <summary>
        /// Gets the translation text for the "failed import motor" message title on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedCaption; }
        }

        /// <summary>
        /// Gets the translation text for the "failed import motor" message on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedMessage; }
        }

        /// <summary>
        /// Gets the translation text for the "unauthorized import motor" message on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorUnauthorizedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesImportMotorUnauthorizedMessage; }
        }

        /// <summary>
        /// Gets the translation text for the "invalid import motor" message on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorInvalidMessage
        {
            // Import has four outcomes (already exists, failed, unauthorized, invalid), while
            // export has only failed and unauthorized.
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesImportMotorInvalidMessage; }
        }

        /// <summary>
        /// Gets the translation text for the "failed export motor" message title on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedCaption; }
        }

        /// <summary>
        /// Gets the translation text for the "failed export motor" message on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedMessage; }
        }

        /// <summary>
        /// Gets the translation text for the "unauthorized export motor" message on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesExportMotorUnauthorizedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesExportMotorUnauthorizedMessage; }
        }

        /// <summary>
        /// Gets the translation text for the "Motor data" group box of the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataTitle; }
        }

        /// <summary>
        /// Gets the translation text for the "Maximum torque" label of the "Motor data" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque; }
        }

        /// <summary>
        /// Gets the translation text for the "Controller Voltage" label of the "Motor data" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataControllerVoltage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataControllerVoltage; }
        }

        /// <summary>
        /// Gets the translation text for the "Nominal Voltage" label of the "Motor data" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage; }
        }

        /// <summary>
        /// Gets the translation text for the "Maximum current" label of the "Motor data" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent; }
        }

        /// <summary>
        /// Gets the translation text for the "Rated current" label of the "Motor data" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent; }
        }

        /// <summary>
        /// Gets the translation text for the "Velocity limit" label of the "Motor data" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit; }
        }

        /// <summary>
        /// Gets the translation text for the "Torque constant" label of the "Motor data" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant; }
        }

        /// <summary>
        /// Gets the translation text for the "Motor resistance" label of the "Motor data" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance; }
        }

        /// <summary>
        /// Gets the translation text for the "Motor inductance" label of the "Motor data" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance; }
        }

        /// <summary>
        /// Gets the translation text for the "Rotor mass moment of inertia" label of the "Motor data" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia; }
        }

        /// <summary>
        /// Gets the translation text for the "Pole pairs" label of the "Motor data" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataPolePairs
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataPolePairs; }
        }

        /// <summary>
        /// Gets the translation text for the ToolTip of the "Rotor mass moment of inertia" label of the "Motor data" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataHintRotorMomentOfInertia
        {
            // The Hint items hold ToolTip texts for the labels that have the same names, and are
            // kept apart from the label texts themselves.
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataHintRotorMomentOfInertia; }
        }

        /// <summary>
        /// Gets the translation text for the ToolTip of the "Pole pairs" label of the "Motor data" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataHintPolePairs
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataHintPolePairs; }
        }

        /// <summary>
        /// Gets the translation text for the "Measuring system" group box of the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemTitle; }
        }

        /// <summary>
        /// Gets the translation text for the "Encoder type" label of the the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType; }
        }

        /// <summary>
        /// Gets the translation text for the "Resolver" type of the the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderResolver
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderResolver; }
        }

        /// <summary>
        /// Gets the translation text for the "Digital" encoder type of the the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderDigital
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderDigital; }
        }

        /// <summary>
        /// Gets the translation text for the "Analogue" encoder type of the the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderAnalogue
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderAnalogue; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Serial EnDat 2.1" encoder type of the the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat21
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat21; }
        }

        /// <summary>
        /// Gets the translation text for the "Serial EnDat 2.2" encoder type of the the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat22
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat22; }
        }

        /// <summary>
        /// Gets the translation text for the "Serial Hiperface" encoder type of the the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialHiperface
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialHiperface; }
        }
            
        /// <summary>
        /// Gets the translation text for the "Input" label of the the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemInput
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemInput; }
        }

        /// <summary>
        /// Gets the translation text for the "Properties" label of the the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemProperties
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemProperties; }
        }

        /// <summary>
        /// Gets the translation text for the "Power supply" label of the the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply; }
        }

        /// <summary>
        /// Gets the translation text for the "Line count" label of the the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount; }
        }

        /// <summary>
        /// Gets the translation text for the "Options" label of the the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptions
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptions; }
        }

        /// <summary>
        /// Gets the translation text for the "Without AB track" option of the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack
        {
            // The texts for the With... option properties describe "Without ..." options, so the
            // property name and its displayed wording read the opposite way; match by property
            // name when wiring options.
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack; }
        }

        /// <summary>
        /// Gets the translation text for the "Without Index track" option of the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack; }
        }

        /// <summary>
        /// Gets the translation text for the "Without reference pulse" option of the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Without Z track" option of the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track
        {
            // Z0 and Z1 are separate items, documented as the "Z track" and "Z/C track" options
            // respectively.
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Without Z/C track" option of the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Yaskawa" option of the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa; }
        }
        
        /// <summary>
        /// Gets the translation text for the "The emca controller does not provide commutation." option of the "Measuring system" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithoutCommutation
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithoutCommutation; }
        }

        /// <summary>
        /// Gets the translation text for the message sequence "Cannot save motor configuration! No encoder selected.".
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemNoEncoderSelectedError
        {
            // Shown when saving with no encoder chosen; the matching sensor error is
            // WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError.
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemNoEncoderSelectedError; }
        }

        /// <summary>
        /// Gets the translation text for the message sequence "Changing the measuring system identification may cause the motor to move uncontrolled.".
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemChangeWarning
        {
            // Warning text for changing the measuring system identification, which can cause
            // uncontrolled motor movement.
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemChangeWarning; }
        }

        /// <summary>
        /// Gets the translation text for the "Temperature-monitoring" group box of the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringTitle; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Sensor" label of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Inactive" option of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Digital" option of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Analogue" option of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Settings" label of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Sensor type" label of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel; }
        }

        /// <summary>
        /// Gets the translation text for the "KTY 81-219/223" option of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx
        {
            // The KTY81821xx property is documented as "KTY 81-219/223" and KTY81822xx as "KTY
            // 81-182/186", so the digits in each name do not follow the order of the type numbers
            // shown.
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx; }
        }

        /// <summary>
        /// Gets the translation text for the "KTY 81-182/186" option of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx; }
        }
        
        /// <summary>
        /// Gets the translation text for the "KTY 83-1xx" option of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx; }
        }
        
        /// <summary>
        /// Gets the translation text for the "KTY 84-1xx" option of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx; }
        }
        
        /// <summary>
        /// Gets the translation text for the "User-defined" option of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Switch type" label of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType; }
        }
        
        /// <summary>
        /// Gets the translation text for the "NO" option of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO
        {
            // NO and NC are the two switch type options that belong under the "Switch type" label
            // above.
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO; }
        }
        
        /// <summary>
        /// Gets the translation text for the "NC" option of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Overtemperature motor" option of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Active" label of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Motor temperature warning" option of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Short circuit" option of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Wire break" option of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Characteristic curve" label of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Resistance at 25°C" label of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25
        {
            // The 25°C and 100°C resistances are the two values on the user-defined characteristic
            // curve; the mismatch message below refers to these values.
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Resistance at 100°C" label of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100; }
        }
        
        /// <summary>
        /// Gets the translation text for the message "KTY resistances do not match selected KTY type." of the "Temperature-monitoring" group box.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage
        {
            // Displayed when the entered KTY resistances do not match the selected KTY type.
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage; }
        }
        
        /// <summary>
        /// Gets the translation text for the message sequence "Cannot save motor configuration! No sensor selected.".
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError; }
        }

        /// <summary>
        /// Gets the translation text for the "Cable set" group box of the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationCableSetTitle; }
        }

        /// <summary>
        /// Gets the translation text for the "Motor cable" label of the "Cable set" group box of the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetMotorCable
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationCableSetMotorCable; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Cable length" label of the "Cable set" group box of the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetCableLength
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationCableSetCableLength; }
        }

        /// <summary>
        /// Gets the translation text for the "Load file" dialog title on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationLoadDialogTitle; }
        }

        /// <summary>
        /// Gets the translation text for the "No motor" message of the "Load file" dialog on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors; }
        }

        /// <summary>
        /// Gets the translation text for the "Ok" button of the "Load motor configuration" dialog on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogOk
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationLoadDialogOk; }
        }

        /// <summary>
        /// Gets the translation text for the "Cancel" button of the "Load motor configuration" dialog on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogCancel
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationLoadDialogCancel; }
        }

        /// <summary>
        /// Gets the translation text for the "Help" button of the "Load motor configuration" dialog on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogHelp
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationLoadDialogHelp; }
        }

        /// <summary>
        /// Gets the translation text for the "Manage motor configuration" dialog title on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogTitle; }
        }

        /// <summary>
        /// Gets the translation text for the "Rename" button of the "Manage motor configuration" dialog on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogRename
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogRename; }
        }

        /// <summary>
        /// Gets the translation text for the "Delete" button of the "Manage motor configuration" dialog on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogDelete
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogDelete; }
        }

        /// <summary>
        /// Gets the translation text for the "Import" button of the "Manage motor configuration" dialog on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogImport
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogImport; }
        }

        /// <summary>
        /// Gets the translation text for the "Export" button of the "Manage motor configuration" dialog on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogExport
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogExport; }
        }

        /// <summary>
        /// Gets the translation text for the "Close" button of the "Manage motor configuration" dialog on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogClose
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogClose; }
        }

        /// <summary>
        /// Gets the translation text for the "Help" button of the "Manage motor configuration" dialog on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogHelp
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogHelp; }
        }

        /// <summary>
        /// Gets the translation text for the file filter of the "Manage motor configuration" dialog on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogFileFilter
        {
            // The file filter text is shared by the import and export dialogs of the manage
            // dialog.
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogFileFilter; }
        }

        /// <summary>
        /// Gets the translation text for the "Import motor configuration" dialog title on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogImportTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogImportTitle; }
        }

        /// <summary>
        /// Gets the translation text for the "Export motor configuration" dialog title on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogExportTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogExportTitle; }
        }

        /// <summary>
        /// Gets the translation text for the "Rename motor" dialog title on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationRenameDialogTitle; }
        }

        /// <summary>
        /// Gets the translation text for the "Ok" button of the "Rename motor" dialog on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogOk
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationRenameDialogOk; }
        }
        
        /// <summary>
        /// Gets the translation text for the "Cancel" button of the "Rename motor" dialog on the "Motor configuration" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogCancel
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationRenameDialogCancel; }
        }
        #endregion

        #region AxisOptionsWizardStep translation items

        /// <summary>
        /// Gets the translation text for "Drive configuration" in wizard step "Axis options"
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsTitle
        {
            // Although the property is named Title, its documented text is "Drive configuration".
            get { return this.wizardStepsAxisOptionsTitle; }
        }

        /// <summary>
        /// Gets the translation text for the "External gear" button of the "Axis options" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsExternalGear
        {
            get { return this.wizardStepsAxisOptionsExternalGear; }
        }

        /// <summary>
        /// Gets the translation text for "Gear" in wizard step "Axis options"
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsGear
        {
            get { return this.wizardStepsAxisOptionsGear; }
        }

        /// <summary>
        /// Gets the translation text for the "Present" label of the "Axis options" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsPresent
        {
            get { return this.wizardStepsAxisOptionsPresent; }
        }

        /// <summary>
        /// Gets the translation text for the "Setup" button of the "Axis options" wizard step user interface.
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsSetup
        {
            get { return this.wizardStepsAxisOptionsSetup; }
        }
        #endregion

        #region Mechanic wizard
        
        /// <summary>
        /// Gets the translation text for "Drive configuration" as Group Box Title in Mechanic Wizard
        /// </summary>
        public TranslationItem WizardStepsMountingKitTitle
        {
            // The mounting kit title and text are both documented as "Drive configuration"; one is
            // a group box title and the other a message text.
            get { return this.wizardStepsMountingKitTitle; }
        }

        /// <summary>
        /// Gets the translation text for "Drive configuration" as text Message in Mechanic Wizard
        /// </summary>
        public TranslationItem WizardStepsMountingKitText
        {
            get { return this.wizardStepsMountingKitText; }
        }

        #endregion
    }
}
