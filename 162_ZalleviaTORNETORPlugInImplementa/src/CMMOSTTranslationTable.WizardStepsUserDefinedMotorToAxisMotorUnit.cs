/*
 * Provides the wizard text items used by this drive's translation table, and adds them to the
 * DrivesTranslationTable base type. The items cover user-defined motor configuration (motor data,
 * measuring system, temperature monitoring, cable set, and the load, manage and rename dialogs).
 * They also cover axis options, the mounting kit, the Zallevia and user-defined linear and
 * rotative axis steps, and axis-motor unit configuration. Each property has only a getter and
 * returns the private field with the same name in camel case. These getters do no lookup, no
 * caching and no fallback, so the stored item is what a caller receives. The fields must be set
 * before the properties are read, and nothing here enforces that order.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Translation;
	using Zallevia.TORNETOR.PlugInBase.Drives;
	using Zallevia.TornetorProjectGenerator.Contracts;

    /// <summary>
    /// Implementation of the CMMOSTTranslationTable class.
    /// </summary>
    public partial class CMMOSTTranslationTable : DrivesTranslationTable
    {
		#region Read-only string resource properties

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMotorDataPolePairs.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataPolePairs
        {
            // The getter only returns its backing field. It looks nothing up by key or culture, so
            // the caller gets exactly the item held in the field at that moment. If the field was
            // never assigned, that result is null, and nothing here checks for it.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMotorDataPolePairs;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMotorDataHintRotorMomentOfInertia.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataHintRotorMomentOfInertia
        {
            // The hint has its own field rather than being built from another item, so this text
            // can change independently of the other motor-data entries.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMotorDataHintRotorMomentOfInertia;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMotorDataHintPolePairs.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataHintPolePairs
        {
            // This pole-pairs hint and the pole-pairs item above are two separate fields, so they
            // are distinct references. Changing or reloading one has no effect on the other.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMotorDataHintPolePairs;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemTitle.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemTitle
        {
            // The measuring-system entries run from this title down to the change warning. Like
            // every getter in this region, this getter has no side effects, so repeated reads
            // return the same reference unless the field is reassigned.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemTitle;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType
        {
            // The encoder-type label is followed by six encoder-kind items: resolver, digital,
            // analogue, two serial EnDat entries and Hiperface. Each kind has its own field and
            // getter, so adding a kind means adding both a field and a matching property here.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderResolver.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderResolver
        {
            // Each read returns the stored resolver item directly; nothing is computed from the
            // encoder-type label above.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderResolver;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderDigital.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderDigital
        {
            // This digital encoder item is a separate field from the digital temperature-sensor
            // item further down, even though both names end in Digital, so the two can hold
            // different items.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderDigital;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderAnalogue.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderAnalogue
        {
            // This analogue encoder item is likewise separate from the analogue temperature-sensor
            // item, so editing one does not touch the other.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderAnalogue;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat21.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat21
        {
            // The two EnDat entries, ending in 21 and 22, use separate fields. Code that treats
            // them alike must read both properties, because no shared value links them.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat21;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat22.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat22
        {
            // The second EnDat item is returned as stored, with no derivation from the first one.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat22;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialHiperface.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialHiperface
        {
            // Hiperface is the last of the six encoder-kind items.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialHiperface;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemInput.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemInput
        {
            // The input, properties, power-supply and line-count items that follow are plain
            // labels for the measuring-system step. Each returns its field unchanged.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemInput;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemProperties.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemProperties
        {
            // This getter holds no state of its own, so any caching or formatting of this item
            // must happen in the caller.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemProperties;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply
        {
            // Reading this property never triggers loading or changes the table.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount
        {
            // Only the label item is returned here. Any line-count value shown beside it comes
            // from outside these getters.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptions.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptions
        {
            // The options header is followed by seven option items: A/B track, index track,
            // reference pulse, Z0 track, Z1 track, Yaskawa, and without commutation. Each is an
            // independent field.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptions;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack
        {
            // The getter returns the stored item for the A/B track option without checking which
            // options are selected.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack
        {
            // The index-track option text is kept separate from the reference-pulse text that
            // follows.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse
        {
            // The getter returns the reference-pulse option item as stored.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track
        {
            // The Z0 and Z1 track options are two separate fields, each read on its own.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track
        {
            // The getter returns the Z1 track option item directly.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa
        {
            // The Yaskawa option name is used as it stands; this getter only returns its field.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithoutCommutation.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithoutCommutation
        {
            // This is the last of the seven measuring-system option items.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithoutCommutation;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemNoEncoderSelectedError.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemNoEncoderSelectedError
        {
            // The getter only supplies the error text. Deciding whether an encoder is missing, and
            // when to show this item, is left to the caller.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemNoEncoderSelectedError;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationMeasuringSystemChangeWarning.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemChangeWarning
        {
            // The warning item is returned as stored; nothing here detects a change.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemChangeWarning;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringTitle.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringTitle
        {
            // The temperature-monitoring entries run from this title down to the no-sensor error.
            // Like the measuring-system group, they are independent fields.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringTitle;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel
        {
            // The sensor label precedes three sensor-state items: inactive, digital and analogue.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive
        {
            // The getter returns the inactive-sensor item without consulting any sensor state.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital
        {
            // This digital sensor item is distinct from the encoder item of the same suffix.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue
        {
            // The analogue sensor item is the last of the three sensor-state entries.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings
        {
            // The getter returns the settings label for the temperature-monitoring step as stored.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel
        {
            // The sensor-type label is followed by five type items: KTY81822xx, KTY81821xx,
            // KTY831xx, KTY841xx and user-defined. The type names are used exactly as they appear.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx
        {
            // This type item and the next differ only in their digits, yet each has its own field,
            // so mixing them up in a caller would show the wrong text.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx
        {
            // The getter returns the KTY81821xx item from its own field.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx
        {
            // The getter returns the KTY831xx item as stored.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx
        {
            // The getter returns the KTY841xx item as stored.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined
        {
            // The user-defined type is the fifth and last sensor-type item.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType
        {
            // The switch-type label is followed by two items, NO and NC. Each has its own field
            // and no value is shared between them.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO
        {
            // The getter returns the NO item directly.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC
        {
            // The getter returns the NC item directly; it is not derived from the NO item.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor
        {
            // The overtemperature, active, motor-temperature warning, short-circuit and wire-break
            // items that follow are independent text fields for monitoring choices.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive
        {
            // This Active item belongs to temperature monitoring only; no other group in this
            // region has a property with this name.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning
        {
            // The getter supplies only the warning text and checks no temperature.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring
        {
            // The short-circuit monitoring item is returned as stored.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring
        {
            // The wire-break monitoring item is returned as stored.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve
        {
            // The characteristic-curve label is followed by the two resistance items, ending in 25
            // and 100, and a difference message. The numbers in those names are used as they
            // stand.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25
        {
            // The getter returns the resistance item ending in 25 and does no calculation on any
            // resistance value.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100
        {
            // This resistance item, ending in 100, has its own field and is not derived from the
            // one ending in 25.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage
        {
            // The getter supplies only the message text. Any comparison of the two resistances
            // takes place outside these getters.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError
        {
            // As with the encoder error, this getter only returns the error text; the caller
            // decides when it applies.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationCableSetTitle.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetTitle
        {
            // The cable-set group holds three items: title, motor cable and cable length.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationCableSetTitle;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationCableSetMotorCable.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetMotorCable
        {
            // The getter returns the motor-cable label as stored.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationCableSetMotorCable;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationCableSetCableLength.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetCableLength
        {
            // Only the length label is returned here, not a length value.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationCableSetCableLength;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationLoadDialogTitle.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogTitle
        {
            // The load dialog has five items: title, no-motors text, OK, cancel and help.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationLoadDialogTitle;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors
        {
            // The getter supplies the text for an empty motor list; checking whether the list is
            // empty is done elsewhere by the caller.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationLoadDialogOk.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogOk
        {
            // This OK item is separate from the rename dialog's OK item, so each dialog can show
            // its own wording.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationLoadDialogOk;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationLoadDialogCancel.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogCancel
        {
            // This cancel item is likewise separate from the rename dialog's cancel item.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationLoadDialogCancel;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationLoadDialogHelp.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogHelp
        {
            // The load dialog's help item is distinct from the manage dialog's help item.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationLoadDialogHelp;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationManageDialogTitle.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogTitle
        {
            // The manage dialog has ten items: title, rename, delete, import, export, close, help,
            // file filter, import title and export title.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogTitle;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationManageDialogRename.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogRename
        {
            // The rename button item here is separate from the rename dialog title further down.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogRename;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationManageDialogDelete.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogDelete
        {
            // The getter returns the delete item and performs no deletion.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogDelete;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationManageDialogImport.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogImport
        {
            // The import button item is separate from the import title item below.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogImport;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationManageDialogExport.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogExport
        {
            // The export button item is separate from the export title item below.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogExport;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationManageDialogClose.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogClose
        {
            // The getter returns the close item as stored.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogClose;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationManageDialogHelp.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogHelp
        {
            // The getter returns the manage dialog's help item.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogHelp;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationManageDialogFileFilter.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogFileFilter
        {
            // This property returns a TranslationItem rather than a ready filter string. Any
            // conversion into the form a file dialog needs happens in the caller.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogFileFilter;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationManageDialogImportTitle.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogImportTitle
        {
            // The getter returns the title item used for importing, held apart from the import
            // button text.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogImportTitle;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationManageDialogExportTitle.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogExportTitle
        {
            // The getter returns the title item used for exporting, held apart from the export
            // button text.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogExportTitle;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationRenameDialogTitle.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogTitle
        {
            // The rename dialog has three items: title, OK and cancel.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationRenameDialogTitle;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationRenameDialogOk.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogOk
        {
            // The getter returns the rename dialog's own OK item.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationRenameDialogOk;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedMotorConfigurationRenameDialogCancel.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogCancel
        {
            // The getter returns the rename dialog's own cancel item.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationRenameDialogCancel;
            }
        }

        /// <summary>
        /// Gets the WizardStepsAxisOptionsTitle.
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsTitle
        {
            // From here on, the names drop the user-defined motor prefix. The axis-options group
            // has five items: title, external gear, gear, present and setup.
            get
            {
                return this.wizardStepsAxisOptionsTitle;
            }
        }

		/// <summary>
        /// Gets the WizardStepsAxisOptionsExternalGear.
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsExternalGear
        {
            // The getter returns the external-gear item as stored.
            get
            {
                return this.wizardStepsAxisOptionsExternalGear;
            }
        }
		
        /// <summary>
        /// Gets the WizardStepsAxisOptionsGear.
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsGear
        {
            // This gear item is separate from the internal-gear items in the axis groups below.
            get
            {
                return this.wizardStepsAxisOptionsGear;
            }
        }

		/// <summary>
        /// Gets the WizardStepsAxisOptionsPresent.
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsPresent
        {
            // This present item belongs to axis options and is distinct from the rotative group's
            // present item.
            get
            {
                return this.wizardStepsAxisOptionsPresent;
            }
        }
		
		/// <summary>
        /// Gets the WizardStepsAxisOptionsSetup.
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsSetup
        {
            // The getter returns the setup item for the axis-options step.
            get
            {
                return this.wizardStepsAxisOptionsSetup;
            }
        }

		/// <summary>
        /// Gets the WizardStepsMountingKitTitle.
        /// </summary>
        public TranslationItem WizardStepsMountingKitTitle
        {
            // The mounting-kit group has two items, title and text, each from its own field.
            get
            {
                return this.wizardStepsMountingKitTitle;
            }
        }

		/// <summary>
        /// Gets the WizardStepsMountingKitText.
        /// </summary>
        public TranslationItem WizardStepsMountingKitText
        {
            // The getter returns the mounting-kit text item as stored.
            get
            {
                return this.wizardStepsMountingKitText;
            }
        }

		/// <summary>
        /// Gets the WizardStepsAxisSetupConnectionShaft.
        /// </summary>
        public TranslationItem WizardStepsAxisSetupConnectionShaft
        {
            // This connection-shaft item is a different field from the one at the end of the
            // Zallevia linear group, so the two can differ.
            get
            {
                return this.wizardStepsAxisSetupConnectionShaft;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationTitle.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationTitle
        {
            // The Zallevia linear axis group has eighteen items, ending with its own
            // connection-shaft entry.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationTitle;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationAxis.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxis
        {
            // The getter returns the axis label for the linear group; it is separate from the
            // rotative group's axis label.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationAxis;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationAxisType.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisType
        {
            // The getter returns the axis-type item as stored.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationAxisType;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationTechnology.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationTechnology
        {
            // The linear group's technology item is separate from the technology items of the
            // other axis groups.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationTechnology;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationAxisSize.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisSize
        {
            // The getter returns the axis-size item as stored.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationAxisSize;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationGuidance.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationGuidance
        {
            // The getter returns the guidance item for the linear group.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationGuidance;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationVariant.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationVariant
        {
            // The getter returns the variant item for the linear group.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationVariant;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationWorkingStroke.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationWorkingStroke
        {
            // The linear and rotative working-stroke items are separate fields.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationWorkingStroke;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationFeedConstant.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationFeedConstant
        {
            // The feed-constant item exists in three groups: Zallevia linear, user-defined linear
            // and axis-motor unit. Each has its own field.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationFeedConstant;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationInternalGear.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationInternalGear
        {
            // The internal-gear item exists in three groups, and this one belongs to the Zallevia
            // linear group.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationInternalGear;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationNotPresent.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationNotPresent
        {
            // The linear group offers not-present while the rotative group offers present. These
            // are separate fields, not negations of each other.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationNotPresent;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationInternal.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationInternal
        {
            // The getter returns the internal item as stored.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationInternal;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationNoData.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationNoData
        {
            // The getter supplies only the no-data text; detecting missing data is up to the
            // caller.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationNoData;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationAxisSetup.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisSetup
        {
            // The getter returns the axis-setup item for the linear group.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationAxisSetup;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationStandard.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationStandard
        {
            // The standard, guided and synchronized items that follow are independent entries for
            // this group.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationStandard;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationGuided.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationGuided
        {
            // The getter returns the guided item as stored.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationGuided;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationSynchronized.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationSynchronized
        {
            // The getter returns the synchronized item as stored.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationSynchronized;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaLinearAxisConfigurationConnectionShaft.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationConnectionShaft
        {
            // This is the last item of the Zallevia linear group.
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationConnectionShaft;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaRotativeAxisConfigurationTitle.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationTitle
        {
            // The Zallevia rotative group has twelve items. Unlike the linear group, it has an
            // unlimited item and no feed-constant item.
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationTitle;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaRotativeAxisConfigurationAxis.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxis
        {
            // The getter returns the rotative group's own axis label.
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationAxis;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaRotativeAxisConfigurationAxisType.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxisType
        {
            // The getter returns the rotative axis-type item.
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationAxisType;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaRotativeAxisConfigurationAxisSize.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxisSize
        {
            // The getter returns the rotative axis-size item.
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationAxisSize;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaRotativeAxisConfigurationVariant.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationVariant
        {
            // The getter returns the rotative variant item.
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationVariant;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaRotativeAxisConfigurationWorkingStroke.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationWorkingStroke
        {
            // The getter returns the rotative working-stroke item, kept separate from the linear
            // one.
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationWorkingStroke;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaRotativeAxisConfigurationUnlimited.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationUnlimited
        {
            // The unlimited item appears in four groups, each with its own field. This one is the
            // Zallevia rotative entry.
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationUnlimited;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaRotativeAxisConfigurationTechnology.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationTechnology
        {
            // The getter returns the rotative technology item.
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationTechnology;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaRotativeAxisConfigurationGuidance.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationGuidance
        {
            // The getter returns the rotative guidance item.
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationGuidance;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaRotativeAxisConfigurationInternalGear.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationInternalGear
        {
            // This is the Zallevia rotative group's internal-gear item.
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationInternalGear;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaRotativeAxisConfigurationPresent.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationPresent
        {
            // The rotative present item is distinct from the present item in axis options.
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationPresent;
            }
        }

		/// <summary>
        /// Gets the WizardStepsZalleviaRotativeAxisConfigurationNoData.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationNoData
        {
            // The rotative no-data item is separate from the linear group's no-data item.
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationNoData;
            }
        }

        /// <summary>
        /// Gets the WizardStepsUserDefinedLinearAxisConfigurationTitle.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationTitle
        {
            // The user-defined linear group has eight items, including construction and accept,
            // which the Zallevia linear group lacks.
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationTitle;
            }
        }

		/// <summary>
        /// Gets the WizardStepsUserDefinedLinearAxisConfigurationAxis.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationAxis
        {
            // The getter returns the user-defined linear axis label.
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationAxis;
            }
        }

		/// <summary>
        /// Gets the WizardStepsUserDefinedLinearAxisConfigurationConstruction.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationConstruction
        {
            // The construction item appears only in this group.
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationConstruction;
            }
        }

		/// <summary>
        /// Gets the WizardStepsUserDefinedLinearAxisConfigurationTechnology.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationTechnology
        {
            // The getter returns the user-defined linear technology item.
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationTechnology;
            }
        }

		/// <summary>
        /// Gets the WizardStepsUserDefinedLinearAxisConfigurationWorkingStroke.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationWorkingStroke
        {
            // The getter returns the user-defined linear working-stroke item.
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationWorkingStroke;
            }
        }

		/// <summary>
        /// Gets the WizardStepsUserDefinedLinearAxisConfigurationUnlimited.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationUnlimited
        {
            // This is the user-defined linear group's unlimited item.
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationUnlimited;
            }
        }

		/// <summary>
        /// Gets the WizardStepsUserDefinedLinearAxisConfigurationFeedConstant.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationFeedConstant
        {
            // This is the user-defined linear group's feed-constant item.
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationFeedConstant;
            }
        }

		/// <summary>
        /// Gets the WizardStepsUserDefinedLinearAxisConfigurationAccept.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationAccept
        {
            // The accept item here is separate from the user-defined rotative group's accept item.
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationAccept;
            }
        }

		/// <summary>
        /// Gets the WizardStepsUserDefinedRotativeAxisConfigurationTitle.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationTitle
        {
            // The user-defined rotative group has five items: title, axis, working stroke,
            // unlimited and accept.
            get
            {
                return this.wizardStepsUserDefinedRotativeAxisConfigurationTitle;
            }
        }

		/// <summary>
        /// Gets the WizardStepsUserDefinedRotativeAxisConfigurationAxis.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationAxis
        {
            // The getter returns the user-defined rotative axis label.
            get
            {
                return this.wizardStepsUserDefinedRotativeAxisConfigurationAxis;
            }
        }

		/// <summary>
        /// Gets the WizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke
        {
            // The getter returns the user-defined rotative working-stroke item.
            get
            {
                return this.wizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke;
            }
        }

		/// <summary>
        /// Gets the WizardStepsUserDefinedRotativeAxisConfigurationUnlimited.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationUnlimited
        {
            // This is the user-defined rotative group's unlimited item.
            get
            {
                return this.wizardStepsUserDefinedRotativeAxisConfigurationUnlimited;
            }
        }

		/// <summary>
        /// Gets the WizardStepsUserDefinedRotativeAxisConfigurationAccept.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationAccept
        {
            // This is the last item of the user-defined rotative group.
            get
            {
                return this.wizardStepsUserDefinedRotativeAxisConfigurationAccept;
            }
        }

        /// <summary>
        /// Gets the WizardStepsAxisMotorUnitConfigurationTitle.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationTitle
        {
            // The axis-motor unit group has twelve items and closes this region.
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationTitle;
            }
        }

		/// <summary>
        /// Gets the WizardStepsAxisMotorUnitConfigurationAxisMotorUnit.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationAxisMotorUnit
        {
            // The getter returns the axis-motor unit label as stored.
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationAxisMotorUnit;
            }
        }

		/// <summary>
        /// Gets the WizardStepsAxisMotorUnitConfigurationType.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationType
        {
            // The getter returns the type item for this group.
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationType;
            }
        }

		/// <summary>
        /// Gets the WizardStepsAxisMotorUnitConfigurationTechnology.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationTechnology
        {
            // The getter returns the technology item for this group.
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationTechnology;
            }
        }

		/// <summary>
        /// Gets the WizardStepsAxisMotorUnitConfigurationSize.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationSize
        {
            // The getter returns the size item for this group.
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationSize;
            }
        }

		/// <summary>
        /// Gets the WizardStepsAxisMotorUnitConfigurationGuidance.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationGuidance
        {
            // The getter returns the guidance item for this group.
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationGuidance;
            }
        }

		/// <summary>
        /// Gets the WizardStepsAxisMotorUnitConfigurationVariant.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationVariant
        {
            // The getter returns the variant item for this group.
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationVariant;
            }
        }

		/// <summary>
        /// Gets the WizardStepsAxisMotorUnitConfigurationWorkingStroke.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationWorkingStroke
        {
            // This group has two working-stroke items, a plain one and a rotative one, held in
            // separate fields.
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationWorkingStroke;
            }
        }

		/// <summary>
        /// Gets the WizardStepsAxisMotorUnitConfigurationUnlimited.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationUnlimited
        {
            // This is the axis-motor unit group's unlimited item.
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationUnlimited;
            }
        }

		/// <summary>
        /// Gets the WizardStepsAxisMotorUnitConfigurationFeedConstant.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationFeedConstant
        {
            // This is the axis-motor unit group's feed-constant item.
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationFeedConstant;
            }
        }

		/// <summary>
        /// Gets the WizardStepsAxisMotorUnitConfigurationWorkingStrokeRotative.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationWorkingStrokeRotative
        {
            // The rotative working-stroke item is not derived from the plain working-stroke item
            // above.
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationWorkingStrokeRotative;
            }
        }

		/// <summary>
        /// Gets the WizardStepsAxisMotorUnitConfigurationInternalGear.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationInternalGear
        {
            // This is the last property in the region and the third internal-gear item, after the
            // two Zallevia axis groups.
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationInternalGear;
            }
        }

        #endregion
    }
}
