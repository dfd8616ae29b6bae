using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    /// <summary>
    /// Contains all CMAX specific texts of the application, both GUI and value range checking texts.
    /// </summary>
    public partial class CMAXTranslationTable : DrivesTranslationTable
    {

        #region Properties

        /// <summary>
        /// Property for limit for max. distance for unit micrometer and absolute value.
        /// </summary>
        public TranslationItem LimitDistanceMaxAbsolute
        {
            // Every property in this region only returns its backing field, with no lazy creation,
            // caching or null check, so callers get whatever item the other parts of this partial
            // class assigned. If that field was never set, the property yields null.
            get { return this.limitDistanceMaxAbsolute; }
        }
        /// <summary>
        /// Property for limit for min. max. for position in runtime for unit micrometer and absolute values.
        /// </summary>
        public TranslationItem LimitPositionRuntimeMinMaxAbsolute
        {
            // Getter only: there is no setter, so the item can be replaced only from inside this
            // class, not by callers.
            get { return this.limitPositionRuntimeMinMaxAbsolute; }
        }
        /// <summary>
        /// Property for limit for min. max. for position step increment for unit micrometer and absolute values.
        /// </summary>
        public TranslationItem LimitPositionStepMinMaxAbsolute
        {
            get { return this.limitPositionStepMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for offset axis zero point 1 for unit micrometer and absolute values.
        /// </summary>
        public TranslationItem LimitOffsetAxisZeroPointMinMaxAbsolute1
        {
            // The four zero-point offset limits are separate items numbered 1 to 4, not one
            // indexed item, so each one can have its own text.
            get { return this.limitOffsetAxisZeroPointMinMaxAbsolute1; }
        }

        /// <summary>
        /// Property for limit for min. max. for offset axis zero point 2 for unit micrometer and absolute values.
        /// </summary>
        public TranslationItem LimitOffsetAxisZeroPointMinMaxAbsolute2
        {
            get { return this.limitOffsetAxisZeroPointMinMaxAbsolute2; }
        }

        /// <summary>
        /// Property for limit for min. max. for offset axis zero point 3 for unit micrometer and absolute values.
        /// </summary>
        public TranslationItem LimitOffsetAxisZeroPointMinMaxAbsolute3
        {
            get { return this.limitOffsetAxisZeroPointMinMaxAbsolute3; }
        }

        /// <summary>
        /// Property for limit for min. max. for offset axis zero point 4 for unit micrometer and absolute values.
        /// </summary>
        public TranslationItem LimitOffsetAxisZeroPointMinMaxAbsolute4
        {
            get { return this.limitOffsetAxisZeroPointMinMaxAbsolute4; }
        }

        /// <summary>
        /// Property for limit for min. max. for software limit for unit micrometer and absolute values.
        /// </summary>
        public TranslationItem LimitSoftwareLimitMinMaxAbsolute
        {
            get { return this.limitSoftwareLimitMinMaxAbsolute; }
        }
        /// <summary>
        /// Property for limit for min. max. for stroke limit for unit micrometer and absolute values.
        /// </summary>
        public TranslationItem LimitStrokeLimitMinMaxAbsolute
        {
            get { return this.limitStrokeLimitMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for tolerance position control for unit micrometer and absolute values.
        /// </summary>
        public TranslationItem LimitTolerancePositionMinMaxAbsolute
        {
            get { return this.limitTolerancePositionMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for velocity for unit micrometer per seconds and absolute values.
        /// </summary>
        public TranslationItem LimitVelocityMinMaxAbsolute
        {
            get { return this.limitVelocityMinMaxAbsolute; }
        }
        /// <summary>
        /// Property for limit for min. max. for velocity in force control operation mode for unit micrometer per seconds and absolute values.
        /// </summary>
        public TranslationItem LimitVelocityForceMinMaxAbsolute
        {
            get { return this.limitVelocityForceMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for velocity inching for unit micrometer per seconds and absolute values.
        /// </summary>
        public TranslationItem LimitVelocityJogCrawlingMinMaxAbsolute
        {
            get { return this.limitVelocityJogCrawlingMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for velocity of virtual input control interface for unit micrometer per seconds and absolute values.
        /// </summary>
        public TranslationItem LimitVelocityJogMaxMinMaxAbsolute
        {
            get { return this.limitVelocityJogMaxMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for homing velocity for unit micrometer per seconds and absolute values.
        /// </summary>
        public TranslationItem LimitVelocityHomingMinMaxAbsolute
        {
            get { return this.limitVelocityHomingMinMaxAbsolute; }
        }
        /// <summary>
        /// Property for limit for min. max. for velocity for maximum permitted for unit micrometer per seconds and absolute values.
        /// </summary>
        public TranslationItem LimitVelocityMaxPermittedMinMaxAbsolute
        {
            get { return this.limitVelocityMaxPermittedMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for acceleration for unit micrometer per seconds and absolute values.
        /// </summary>
        public TranslationItem LimitAccelerationMinMaxAbsolute
        {
            get { return this.limitAccelerationMinMaxAbsolute; }
        }
        /// <summary>
        /// Property for limit for min. max. for acceleration in runtime for unit micrometer per seconds and absolute values.
        /// </summary>
        public TranslationItem LimitAccelerationRuntimeMinMaxAbsolute
        {
            get { return this.limitAccelerationRuntimeMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for length for unit micrometer and absolute values.
        /// </summary>
        public TranslationItem LimitLengthMinMaxAbsolute
        {
            // This length limit has its own item, apart from the cylinder-length user range below,
            // so the two checks can report different texts.
            get { return this.limitLengthMinMaxAbsolute; }
        }
        /// <summary>
        /// Property for limit for min. max. for cylinder length for unit micrometer and absolute values.
        /// Property for limit for min. max. for length devation for unit micrometer and absolute values.
        /// </summary>
        public TranslationItem LimitLengthUserRange
        {
            // The summary names both cylinder length and length deviation, so one item is shared
            // by two checks. A text change here shows in both.
            get { return this.limitLengthUserRange; }
        }

        /// <summary>
        /// Property for limit for min. max. for diameter and absolute values.
        /// </summary>
        public TranslationItem LimitDiameterMinMaxAbsolute
        {
            get { return this.limitDiameterMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for piston rod diameter and absolute values.
        /// </summary>
        public TranslationItem LimitPistonRodDiameterMinMaxAbsolute
        {
            get { return this.limitPistonRodDiameterMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for device piston rod diameter and absolute values.
        /// </summary>
        public TranslationItem LimitDevicePistonRodDiameterMinMaxAbsolute
        {
            get { return this.limitDevicePistonRodDiameterMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for mass for unit milligram and absolute values.
        /// </summary>
        public TranslationItem LimitMassMinMaxAbsolute
        {
            get { return this.limitMassMinMaxAbsolute; }
        }
        /// <summary>
        /// Property for limit for min. max. for mass in runtime for unit milligram and absolute values.
        /// </summary>
        public TranslationItem LimitMassRuntimeMinMaxAbsolute
        {
            get { return this.limitMassRuntimeMinMaxAbsolute; }
        }
        /// <summary>
        /// Property for limit for min. max. for mass without work piece for unit milligram and absolute values.
        /// </summary>
        public TranslationItem LimitMassWithoutWorkPieceMinMaxAbsolute
        {
            get { return this.limitMassWithoutWorkPieceMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for pressure for unit milli bar and absolute values.
        /// </summary>
        public TranslationItem LimitPressureMinMaxAbsolute
        {
            get { return this.limitPressureMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for position controller's fitting and follow-up window for unit milli millimeter and absolute values.
        /// </summary>
        public TranslationItem LimitFittingPositionMinMaxAbsolute
        {
            get { return this.limitFittingPositionMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for position controller's amplification in fitting state for unit milli km per h and absolute values.
        /// </summary>
        public TranslationItem LimitAmplificationPositionMinMaxAbsolute
        {
            get { return this.limitAmplificationPositionMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for force controller's amplification in fitting state for unit milli newton and absolute values.
        /// </summary>
        public TranslationItem LimitAmplificationForceMinMaxAbsolute
        {
            get { return this.limitAmplificationForceMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for position controller's amplification in runtime for unit milli km per h and absolute values.
        /// </summary>
        public TranslationItem LimitAmplificationPositionRuntimeMinMaxAbsolute
        {
            get { return this.limitAmplificationPositionRuntimeMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for force controller's amplification in runtime for unit milli newton and absolute values.
        /// </summary>
        public TranslationItem LimitAmplificationForceRuntimeMinMaxAbsolute
        {
            get { return this.limitAmplificationForceRuntimeMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for time for unit millisecond and absolute values.
        /// </summary>
        public TranslationItem LimitTimeMinMaxAbsolute
        {
            get { return this.limitTimeMinMaxAbsolute; }
        }
        /// <summary>
        /// Property for limit for min. max. for slow moving time for unit millisecond and absolute values.
        /// </summary>
        public TranslationItem LimitSlowMovingTimeMinMaxAbsolute
        {
            get { return this.limitSlowMovingTimeMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for attention time for unit millisecond and absolute values.
        /// </summary>
        public TranslationItem LimitAttentionTimeMinMaxAbsolute
        {
            get { return this.limitAttentionTimeMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for timeout for end position for unit millisecond and absolute values.
        /// </summary>
        public TranslationItem LimitTimeOutMinMaxAbsolute
        {
            get { return this.limitTimeOutMinMaxAbsolute; }
        }



        /// <summary>
        /// Property for limit for min. max. for force for unit newton and absolute values.
        /// </summary>
        public TranslationItem LimitForceMinMaxAbsolute
        {
            get { return this.limitForceMinMaxAbsolute; }
        }
        /// <summary>
        /// Property for limit for min. max. for force in runtime for unit newton and absolute values.
        /// </summary>
        public TranslationItem LimitForceRuntimeMinMaxAbsolute
        {
            get { return this.limitForceRuntimeMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for force step for unit newton and absolute values.
        /// </summary>
        public TranslationItem LimitForceStepMinMaxAbsolute
        {
            get { return this.limitForceStepMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for force tolerance window for unit newton and absolute values.
        /// </summary>
        public TranslationItem LimitForceToleranceMinMaxAbsolute
        {
            get { return this.limitForceToleranceMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for force ramp for unit newton and absolute values.
        /// </summary>
        public TranslationItem LimitForceRampMinMaxAbsolute
        {
            get { return this.limitForceRampMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. positive for force for unit newton and relative values.
        /// </summary>
        public TranslationItem LimitForcePositiveMinMax
        {
            // The relative positive and negative force limits are separate items from the absolute
            // force limits above, so a relative check must take one of these pair.
            get { return this.limitForcePositiveMinMax; }
        }

        /// <summary>
        /// Property for limit for min. max. negative for force for unit newton and relative values.
        /// </summary>
        public TranslationItem LimitForceNegativeMinMax
        {
            get { return this.limitForceNegativeMinMax; }
        }

        /// <summary>
        /// Property for limit for min. for positive force for unit newton.
        /// </summary>
        public TranslationItem LimitForcePositiveMin
        {
            // These minimum-only force items stand apart from the min/max pairs above, for checks
            // that have a lower bound only.
            get { return this.limitForcePositiveMin; }
        }

        /// <summary>
        /// Property for limit for min. for negative force for unit newton.
        /// </summary>
        public TranslationItem LimitForceNegativeMin
        {
            get { return this.limitForceNegativeMin; }
        }

        /// <summary>
        /// Property for warning if force to high for valve's pilot stage.
        /// </summary>
        public TranslationItem ForceOverloaded
        {
            // This is a warning rather than a range limit, though it sits among the limit items.
            get { return this.forceOverloaded; }
        }

        /// <summary>
        /// Property for limit for max. string length.
        /// </summary>
        public TranslationItem LimitStringMax
        {
            get { return this.limitStringMax; }
        }

        /// <summary>
        /// Property for limit for invalid characters in name.
        /// </summary>
        public TranslationItem LimitStringInValidCharacters
        {
            get { return this.limitStringInValidCharacters; }
        }

        /// <summary>
        /// Property for limit for min. max. positive for software limit for unit micrometer and absolute values.
        /// </summary>
        public TranslationItem LimitSoftwareLimitPositiveMinMax
        {
            get { return this.limitSoftwareLimitPositiveMinMax; }
        }

        /// <summary>
        /// Property for limit for min. max. for VAT PNU for absolute values.
        /// </summary>
        public TranslationItem LimitVATPNUMinMaxAbsolute
        {
            get { return this.limitVATPNUMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for VAT index for absolute values.
        /// </summary>
        public TranslationItem LimitVATIndexMinMaxAbsolute
        {
            get { return this.limitVATIndexMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for IO direct record number.
        /// </summary>
        public TranslationItem LimitIODirectRecordNumber
        {
            get { return this.limitIODirectRecordNumber; }
        }

        /// <summary>
        /// Property for limit for min. max. for IO direct PNU for absolute values.
        /// </summary>
        public TranslationItem LimitIODirectPNUMinMaxAbsolute
        {
            get { return this.limitIODirectPNUMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for IO direct request identifier for absolute values.
        /// </summary>
        public TranslationItem LimitIODirectReqIdMinMaxAbsolute
        {
            get { return this.limitIODirectReqIdMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for IO direct byte for absolute values.
        /// </summary>
        public TranslationItem LimitIODirectByteMinMaxAbsolute
        {
            get { return this.limitIODirectByteMinMaxAbsolute; }
        }

        /// <summary>
        /// Byte range limit with no unit named, kept apart from the IO direct byte limit above so
        /// the two checks can word their texts differently.
        /// </summary>
        public TranslationItem LimitByteMinMaxAbsolute
        {
            get { return this.limitByteMinMaxAbsolute; }
        }

        /// <summary>
        /// Property for limit for min. max. for adjustable parameter via ID2 for unit millimeter and absolute values.
        /// </summary>
        public TranslationItem LimitNominalValue2MinMaxAbsolute
        {
            get { return this.limitNominalValue2MinMaxAbsolute; }
        }

        /// <summary>
        /// Limit text for the drive profile value. Like the other limit items it is handed out
        /// read-only.
        /// </summary>
        public TranslationItem LimitDriveProfile
        {
            get { return this.limitDriveProfile; }
        }


        /// <summary>
        /// Property for information text that DGCI is not supported by amplifier type CMAX.
        /// </summary>
        public TranslationItem NotSupportedDgciOptionAndLength
        {
            // Text naming an option and a length together, so one item covers both parts of that
            // combination.
            get { return this.notSupportedDgciOptionAndLength; }
        }

        /// <summary>
        /// Property for limit for min. max. for alive cycle time for unit milliseconds and absolute values.
        /// </summary>
        public TranslationItem LimitAliveCycleTime
        {
            get { return this.limitAliveCycleTime; }
        }

        /// <summary>
        /// Property for information text that lubrication adapter CRVDL is not supported by amplifier type CMAX, if ball bearing guide is selected.
        /// </summary>
        public TranslationItem NotSupportedLubricationAdapterAndBallBearingGuide
        {
            // The unsupported-combination texts come in mirrored pairs, one for each side of the
            // clash, so the message can name whichever component was picked last. Both items of a
            // pair should stay worded alike.
            get { return this.notSupportedLubricationAdapterAndBallBearingGuide; }
        }
        /// <summary>
        /// Property for information text that ball bearing guide DGP is not supported by amplifier type CMAX, if lubrication adapter is selected.
        /// </summary>
        public TranslationItem NotSupportedBallBearingGuideAndLubricationAdapter
        {
            get { return this.notSupportedBallBearingGuideAndLubricationAdapter; }
        }

        /// <summary>
        /// Property for information text that ball bearing guide DGP is not supported by amplifier type CMAX, if clamping unit is selected.
        /// </summary>
        public TranslationItem NotSupportedBallBearingGuideAndClampingUnit
        {
            get { return this.notSupportedBallBearingGuideAndClampingUnit; }
        }
        /// <summary>
        /// Property for information text that additional slide is not supported by amplifier type CMAX, together with clamping unit.
        /// </summary>
        public TranslationItem NotSupportedAdditionalSlideAndClampingUnit
        {
            get { return this.notSupportedAdditionalSlideAndClampingUnit; }
        }
        /// <summary>
        /// Property for information text that clamping unit is not supported by amplifier type CMAX, together with additional slide.
        /// </summary>
        public TranslationItem NotSupportedClampingUnitAndAdditionalSlide
        {
            get { return this.notSupportedClampingUnitAndAdditionalSlide; }
        }
        /// <summary>
        /// Property for information text that clamping unit is not supported by amplifier type CMAX, together ball bearing guide.
        /// </summary>
        public TranslationItem NotSupportedClampingUnitAndBallBearingGuide
        {
            get { return this.notSupportedClampingUnitAndBallBearingGuide; }
        }

        /// <summary>
        /// Property for information text that a cylinder's option is available.
        /// </summary>
        public TranslationItem OptionInfoAvailable
        {
            get { return this.optionInfoAvailable; }
        }
        /// <summary>
        /// Property for information text that a cylinder's option is not available.
        /// </summary>
        public TranslationItem OptionInfoNotAvailable
        {
            get { return this.optionInfoNotAvailable; }
        }

        /// <summary>
        /// Property for information text while in step mode.
        /// </summary>
        public TranslationItem LimitStepCondition
        {
            get { return this.limitStepCondition; }
        }

        /// <summary>
        /// Force counterpart of LimitStepCondition, so step-mode checks in force control get their
        /// own text.
        /// </summary>
        public TranslationItem LimitStepConditionForce
        {
            get { return this.limitStepConditionForce; }
        }

        /// <summary>
        /// Property for information text of invalid format for controlling with value and unit.
        /// </summary>
        public TranslationItem InvalidControlValueFormat
        {
            get { return this.invalidControlValueFormat; }
        }

        /// <summary>
        /// Property for information text while a feature is not supported by current firmware version.
        /// </summary>
        public TranslationItem NotSupportedByFirmwareVersion
        {
            get { return this.notSupportedByFirmwareVersion; }
        }

        /// <summary>
        /// Property for information text while no firmware files are available.
        /// </summary>
        public TranslationItem NoFirmwareFilesAvailable
        {
            get { return this.noFirmwareFilesAvailable; }
        }

        /// <summary>
        /// Property for information text while no project relevant firmware files are available.
        /// </summary>
        public TranslationItem ProjectFirmwareStandardVersionInfo
        {
            // The summary speaks of missing project firmware files, but the name speaks of a
            // standard version. Go by the call sites before changing the wording.
            get { return this.projectFirmwareStandardVersionInfo; }
        }

        /// <summary>
        /// Property for information text while project's firmware version is different from current installed one.
        /// </summary>
        public TranslationItem ProjectFirmwareVersionIsDifferent
        {
            get { return this.projectFirmwareVersionIsDifferent; }
        }

        /// <summary>
        /// Property for information text while a feature is not supported by project's firmware version.
        /// </summary>
        public TranslationItem NotSupportedByFirmwareVersionProjectFirmwareVersion
        {
            // Unlike NotSupportedByFirmwareVersion, this one is about the project's firmware
            // version, not the version in use. Pick whichever item matches the version actually
            // being checked.
            get { return this.notSupportedByFirmwareVersionProjectFirmwareVersion; }
        }
        /// <summary>
        /// Property for information text while a feature is not supported with expected cycle time.
        /// </summary>
        public TranslationItem NotSupportedByFirmwareVersionAliveCycleTime
        {
            get { return this.notSupportedByFirmwareVersionAliveCycleTime; }
        }

        /// <summary>
        /// Property for information text while language setting is not supported.
        /// </summary>
        public TranslationItem NotSupportedLanguage
        {
            get { return this.notSupportedLanguage; }
        }

        /// <summary>
        /// Text shown when the drive records extension is not supported.
        /// </summary>
        public TranslationItem NotSupportedDriveRecordsExtension
        {
            get { return this.notSupportedDriveRecordsExtension; }
        }

        /// <summary>
        /// The three Read items below are texts for reading configuration, controller information
        /// and diagnosis from the device.
        /// </summary>
        public TranslationItem ReadDeviceConfiguration
        {
            get { return this.readDeviceConfiguration; }
        }

        public TranslationItem ReadControllerInformation
        {
            get { return this.readControllerInformation; }
        }

        public TranslationItem ReadDiagnosis
        {
            get { return this.readDiagnosis; }
        }

        /// <summary>
        /// Prompt text shared by the wizards. The configuration wizard's own items follow, grouped
        /// by page as title, subtitle and description.
        /// </summary>
        public TranslationItem WizardPrompt
        {
            get { return this.wizardPrompt; }
        }
        public TranslationItem WizardConfigurationTitle
        {
            get { return this.wizardConfigurationTitle; }
        }
        public TranslationItem WizardConfigurationStartTitle
        {
            get { return this.wizardConfigurationStartTitle; }
        }
        public TranslationItem WizardConfigurationStartDescription
        {
            get { return this.wizardConfigurationStartDescription; }
        }

        /// <summary>
        /// Automatic hardware page: one header pair plus one row text each for cylinder, sensor and
        /// valve.
        /// </summary>
        public TranslationItem WizardConfigurationAutoHardwareTitle
        {
            get { return this.wizardConfigurationAutoHardwareTitle; }
        }
        public TranslationItem WizardConfigurationAutoHardwareSubtitle
        {
            get { return this.wizardConfigurationAutoHardwareSubtitle; }
        }
        public TranslationItem WizardConfigurationDetectedHeader
        {
            get { return this.wizardConfigurationDetectedHeader; }
        }
        public TranslationItem WizardConfigurationComponentHeader
        {
            get { return this.wizardConfigurationComponentHeader; }
        }
        public TranslationItem WizardConfigurationAutoHardwareCylinder
        {
            get { return this.wizardConfigurationAutoHardwareCylinder; }
        }
        public TranslationItem WizardConfigurationAutoHardwareSensor
        {
            get { return this.wizardConfigurationAutoHardwareSensor; }
        }
        public TranslationItem WizardConfigurationAutoHardwareValve
        {
            get { return this.wizardConfigurationAutoHardwareValve; }
        }
        public TranslationItem WizardConfigurationAutoHardwareDescription
        {
            get { return this.wizardConfigurationAutoHardwareDescription; }
        }
        public TranslationItem WizardConfigurationAutoHardwareDownloadProjectButton
        {
            get { return this.wizardConfigurationAutoHardwareDownloadProjectButton; }
        }

        /// <summary>
        /// Used components page, including the text for components that are already configured.
        /// </summary>
        public TranslationItem WizardConfigurationUsedComponentsTitle
        {
            get { return this.wizardConfigurationUsedComponentsTitle; }
        }
        public TranslationItem WizardConfigurationUsedComponentsSubtitle
        {
            get { return this.wizardConfigurationUsedComponentsSubtitle; }
        }
        public TranslationItem WizardConfigurationUsedComponentsDescription
        {
            get { return this.wizardConfigurationUsedComponentsDescription; }
        }
        public TranslationItem WizardConfigurationUsedComponentsAlreadyConfigured
        {
            get { return this.wizardConfigurationUsedComponentsAlreadyConfigured; }
        }

        /// <summary>
        /// Length and diameter page. Only imperial variants are given for the field labels, so each
        /// of these items covers the imperial case only.
        /// </summary>
        public TranslationItem WizardConfigurationLengthAndDiameterTitle
        {
            get { return this.wizardConfigurationLengthAndDiameterTitle; }
        }
        public TranslationItem WizardConfigurationLengthAndDiameterSubtitle
        {
            get { return this.wizardConfigurationLengthAndDiameterSubtitle; }
        }
        public TranslationItem WizardConfigurationLengthAndDiameterDescription
        {
            get { return this.wizardConfigurationLengthAndDiameterDescription; }
        }
        public TranslationItem WizardConfigurationLengthAndDiameterCylinderDiameterImperial
        {
            get { return this.wizardConfigurationLengthAndDiameterCylinderDiameterImperial; }
        }
        public TranslationItem WizardConfigurationLengthAndDiameterCylinderLengthImperial
        {
            get { return this.wizardConfigurationLengthAndDiameterCylinderLengthImperial; }
        }

        public TranslationItem WizardConfigurationLengthAndDiameterPistonRodDiameterImperial
        {
            get { return this.wizardConfigurationLengthAndDiameterPistonRodDiameterImperial; }
        }

        public TranslationItem WizardConfigurationLengthAndDiameterSensorLengthImperial
        {
            get { return this.wizardConfigurationLengthAndDiameterSensorLengthImperial; }
        }

        /// <summary>
        /// Options page, with only a title and a subtitle.
        /// </summary>
        public TranslationItem WizardConfigurationOptionsTitle
        {
            get { return this.wizardConfigurationOptionsTitle; }
        }
        public TranslationItem WizardConfigurationOptionsSubtitle
        {
            get { return this.wizardConfigurationOptionsSubtitle; }
        }

        /// <summary>
        /// Closing page of the configuration wizard.
        /// </summary>
        public TranslationItem WizardConfigurationCompleteTitle
        {
            get { return this.wizardConfigurationCompleteTitle; }
        }
        public TranslationItem WizardConfigurationCompleteDescription
        {
            get { return this.wizardConfigurationCompleteDescription; }
        }

        /// <summary>
        /// Caption and message of the box shown for an invalid configuration, kept as two items to
        /// match a title and body.
        /// </summary>
        public TranslationItem WizardConfigurationInvalidConfigurationCaption
        {
            get { return this.wizardConfigurationInvalidConfigurationCaption; }
        }

        public TranslationItem WizardConfigurationInvalidConfigurationMessage
        {
            get { return this.wizardConfigurationInvalidConfigurationMessage; }
        }

        /// <summary>
        /// Hardware synchronization wizard. Its Message items and Choice items below come in
        /// matching sets, such as load device configuration, adopt detected hardware and
        /// reconfigure. When you add an outcome, add both items.
        /// </summary>
        public TranslationItem WizardHardwareSynchronizationTitle
        {
            get { return this.wizardHardwareSynchronizationTitle; }
        }

        public TranslationItem WizardHardwareSynchronizationStartTitle
        {
            get { return this.wizardHardwareSynchronizationStartTitle; }
        }

        public TranslationItem WizardHardwareSynchronizationStartDescription
        {
            get { return this.wizardHardwareSynchronizationStartDescription; }
        }

        public TranslationItem WizardHardwareSynchronizationUploadProjectButton
        {
            get { return this.wizardHardwareSynchronizationUploadProjectButton; }
        }

        /// <summary>
        /// This message covers the case where only serial numbers differ. It pairs with
        /// ChoiceUpdateSerialNumbers.
        /// </summary>
        public TranslationItem WizardHardwareSynchronizationMessageOnlySerialNumbersChanged
        {
            get { return this.wizardHardwareSynchronizationMessageOnlySerialNumbersChanged; }
        }

        public TranslationItem WizardHardwareSynchronizationMessageAdoptDetectedHardware
        {
            get { return this.wizardHardwareSynchronizationMessageAdoptDetectedHardware; }
        }

        public TranslationItem WizardHardwareSynchronizationMessageLoadDeviceConfiguration
        {
            get { return this.wizardHardwareSynchronizationMessageLoadDeviceConfiguration; }
        }

        /// <summary>
        /// This message has no Choice counterpart with the same suffix. The download-options choice
        /// is the nearest match.
        /// </summary>
        public TranslationItem WizardHardwareSynchronizationMessageWriteTORNETORConfiguration
        {
            get { return this.wizardHardwareSynchronizationMessageWriteTORNETORConfiguration; }
        }
        public TranslationItem WizardHardwareSynchronizationMessageReconfigure
        {
            get { return this.wizardHardwareSynchronizationMessageReconfigure; }
        }

        public TranslationItem WizardHardwareSynchronizationChoiceLoadDeviceConfiguration
        {
            get { return this.wizardHardwareSynchronizationChoiceLoadDeviceConfiguration; }
        }

        public TranslationItem WizardHardwareSynchronizationChoiceAdoptDetectedHardware
        {
            get { return this.wizardHardwareSynchronizationChoiceAdoptDetectedHardware; }
        }

        public TranslationItem WizardHardwareSynchronizationChoiceUpdateSerialNumbers
        {
            get { return this.wizardHardwareSynchronizationChoiceUpdateSerialNumbers; }
        }

        public TranslationItem WizardHardwareSynchronizationChoiceDownloadOptions
        {
            get { return this.wizardHardwareSynchronizationChoiceDownloadOptions; }
        }

        public TranslationItem WizardHardwareSynchronizationChoiceReconfigure
        {
            get { return this.wizardHardwareSynchronizationChoiceReconfigure; }
        }

        /// <summary>
        /// Page titles and subtitles for the comparison, action-choice, upload and completion steps
        /// follow in that order.
        /// </summary>
        public TranslationItem WizardHardwareSynchronizationComparisonTitle
        {
            get { return this.wizardHardwareSynchronizationComparisonTitle; }
        }

        public TranslationItem WizardHardwareSynchronizationComparisonSubTitle
        {
            get { return this.wizardHardwareSynchronizationComparisonSubTitle; }
        }

        public TranslationItem WizardHardwareSynchronizationActionChoiceTitle
        {
            get { return this.wizardHardwareSynchronizationActionChoiceTitle; }
        }

        public TranslationItem WizardHardwareSynchronizationActionChoiceSubTitle
        {
            get { return this.wizardHardwareSynchronizationActionChoiceSubTitle; }
        }

        public TranslationItem WizardHardwareSynchronizationUploadTitle
        {
            get { return this.wizardHardwareSynchronizationUploadTitle; }
        }

        public TranslationItem WizardHardwareSynchronizationUploadSubTitle
        {
            get { return this.wizardHardwareSynchronizationUploadSubTitle; }
        }

        public TranslationItem WizardHardwareSynchronizationUploadDescription
        {
            get { return this.wizardHardwareSynchronizationUploadDescription; }
        }

        public TranslationItem WizardHardwareSynchronizationUploadQuestion
        {
            get { return this.wizardHardwareSynchronizationUploadQuestion; }
        }

        /// <summary>
        /// The two upload choices are a configuration-only upload and a complete upload. The
        /// question above introduces them.
        /// </summary>
        public TranslationItem WizardHardwareSynchronizationUploadCoiceOnlyConfiguration
        {
            get { return this.wizardHardwareSynchronizationUploadCoiceOnlyConfiguration; }
        }

        public TranslationItem WizardHardwareSynchronizationUploadCoiceCompleteUpload
        {
            get { return this.wizardHardwareSynchronizationUploadCoiceCompleteUpload; }
        }

        public TranslationItem WizardHardwareSynchronizationCompleteTitle
        {
            get { return this.wizardHardwareSynchronizationCompleteTitle; }
        }
        public TranslationItem WizardHardwareSynchronizationCompleteSubTitle
        {
            get { return this.wizardHardwareSynchronizationCompleteSubTitle; }
        }

        /// <summary>
        /// Progress texts for file transfer, one for decompressing only and one for decompressing
        /// and saving.
        /// </summary>
        public TranslationItem FileTransferDecompressingFile
        {
            get { return this.fileTransferDecompressingFile; }
        }

        public TranslationItem FileTransferDecompressingAndSavingFile
        {
            get { return this.fileTransferDecompressingAndSavingFile; }
        }

        /// <summary>
        /// The acknowledge-error dialog has a title, a message and an action text, kept separate
        /// from the device error dialog's items further down.
        /// </summary>
        public TranslationItem AcknowledgeErrorDialogAcknowledgeError
        {
            get { return this.acknowledgeErrorDialogAcknowledgeError; }
        }

        public TranslationItem AcknowledgeErrorDialogTitle
        {
            get { return this.acknowledgeErrorDialogTitle; }
        }

        public TranslationItem AcknowledgeErrorDialogMessage
        {
            get { return this.acknowledgeErrorDialogMessage; }
        }

        /// <summary>
        /// The reset dialog offers two radio-button choices, axis data and device data, each with
        /// its own description. The X and Y check boxes pick the axes, and only the axis-data
        /// choice has them.
        /// </summary>
        public TranslationItem ResetDialogTitle
        {
            get { return this.resetDialogTitle; }
        }

        public TranslationItem ResetDialogResetData
        {
            get { return this.resetDialogResetData; }
        }

        public TranslationItem ResetDialogRadioButtonResetAxisData
        {
            get { return this.resetDialogRadioButtonResetAxisData; }
        }

        public TranslationItem ResetDialogRadioButtonResetDeviceData
        {
            get { return this.resetDialogRadioButtonResetDeviceData; }
        }

        public TranslationItem ResetDialogCheckBoxAxisX
        {
            get { return this.resetDialogCheckBoxAxisX; }
        }

        public TranslationItem ResetDialogCheckBoxAxisY
        {
            get { return this.resetDialogCheckBoxAxisY; }
        }

        public TranslationItem ResetDialogDescriptionResetAxisData
        {
            get { return this.resetDialogDescriptionResetAxisData; }
        }

        public TranslationItem ResetDialogDescriptionResetDeviceData
        {
            get { return this.resetDialogDescriptionResetDeviceData; }
        }
        /// <summary>
        /// Firmware conflict dialog texts. The three radio-button items are the choices in the
        /// group box. The warning text goes with the download-project-firmware choice only.
        /// </summary>
        public TranslationItem FirmwareConflictDialogTitle
        {
            get { return this.firmwareConflictDialogTitle; }
        }

        public TranslationItem FirmwareConflictDialogMessage
        {
            get { return this.firmwareConflictDialogMessage; }
        }

        public TranslationItem FirmwareConflictDialogWarningTextDownloadProjectFirmware
        {
            get { return this.firmwareConflictDialogWarningTextDownloadProjectFirmware; }
        }

        public TranslationItem FirmwareConflictDialogGroupBoxChoice
        {
            get { return this.firmwareConflictDialogGroupBoxChoice; }
        }

        public TranslationItem FirmwareConflictDialogRadioButtonDownloadProjectFirmware
        {
            get { return this.firmwareConflictDialogRadioButtonDownloadProjectFirmware; }
        }

        public TranslationItem FirmwareConflictDialogRadioButtonSetFirmwareToInstalledVersion
        {
            get { return this.firmwareConflictDialogRadioButtonSetFirmwareToInstalledVersion; }
        }

        public TranslationItem FirmwareConflictDialogRadioButtonSetFirmwareToNotFixed
        {
            get { return this.firmwareConflictDialogRadioButtonSetFirmwareToNotFixed; }
        }

        public TranslationItem FirmwareConflictDialogButtonContinue
        {
            get { return this.firmwareConflictDialogButtonContinue; }
        }

        /// <summary>
        /// Device error dialog: a title, a header and two actions, acknowledge and ignore.
        /// </summary>
        public TranslationItem DeviceErrorDialogTitle
        {
            get { return this.deviceErrorDialogTitle; }
        }

        public TranslationItem DeviceErrorDialogHeader
        {
            get { return this.deviceErrorDialogHeader; }
        }

        public TranslationItem DeviceErrorDialogAcknowledgeError
        {
            get { return this.deviceErrorDialogAcknowledgeError; }
        }

        public TranslationItem DeviceErrorDialogIgnore
        {
            get { return this.deviceErrorDialogIgnore; }
        }

        /// <summary>
        /// Output text for the case where output is disabled while a block download is active.
        /// </summary>
        public TranslationItem OutputWindowsDisabledActiveBlockDownload
        {
            get { return this.outputWindowsDisabledActiveBlockDownload; }
        }

        /// <summary>
        /// Parameter-level text for firmware support, kept apart from the feature-level
        /// NotSupportedByFirmwareVersion item.
        /// </summary>
        public TranslationItem ParameterNotSupportedByFirmware
        {
            get { return this.parameterNotSupportedByFirmware; }
        }
        #endregion
    }
}
