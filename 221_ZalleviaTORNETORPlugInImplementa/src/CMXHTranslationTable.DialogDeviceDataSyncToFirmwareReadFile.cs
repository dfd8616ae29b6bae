using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    /// <summary>
    /// Represents a translation table.
    /// </summary>
    public partial class CMXHTranslationTable : DrivesTranslationTable
    {
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogNotInitialized' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogNotInitialized 
        { 
            // The getter only reads the field, so callers cannot replace the item. Only code
            // inside this class can assign it. The same pattern holds for every property below.
            get
            {
                // The field is returned as stored, with no fallback and no lookup by key. Whatever
                // value the field holds at the time of the call is what the dialog shows.
                return this.dialogDeviceDataSyncDialogNotInitialized;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogSystemOfMeasurementsDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogSystemOfMeasurementsDescription 
        { 
            get
            {
                // This property name, the quoted name in its summary and the backing field differ
                // only in the case of the first letter. Keep all three in step when renaming.
                return this.dialogDeviceDataSyncDialogSystemOfMeasurementsDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogSystemOfMeasurementsSyncMessage' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogSystemOfMeasurementsSyncMessage 
        { 
            get
            {
                // The field is returned as stored, with no fallback and no lookup by key.
                return this.dialogDeviceDataSyncDialogSystemOfMeasurementsSyncMessage;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalParameterSyncMessage' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalParameterSyncMessage 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalParameterSyncMessage;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalEncoderResolutionDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalEncoderResolutionDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalEncoderResolutionDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalPolpairsDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalPolpairsDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalPolpairsDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalI2TUpDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalI2TUpDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalI2TUpDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalI2TDownDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalI2TDownDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalI2TDownDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalRatedCurrentDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalRatedCurrentDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalRatedCurrentDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorInductanceDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorInductanceDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorInductanceDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorResistanceDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorResistanceDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorResistanceDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorCommutationAngleDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorCommutationAngleDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorCommutationAngleDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorCommutationStartVelDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorCommutationStartVelDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorCommutationStartVelDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorCommutationMaxVelDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorCommutationMaxVelDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorCommutationMaxVelDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorGearIdDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorGearIdDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorGearIdDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorGearRatioDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorGearRatioDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorGearRatioDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorNominalTorqueDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorNominalTorqueDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorNominalTorqueDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalAxisIdDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalAxisIdDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalAxisIdDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalAxisUnlimtedDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalAxisUnlimtedDescription 
        { 
            get
            {
                // The name is used exactly as spelled. Property, field and summary key all share
                // this spelling, so changing one alone breaks the match.
                return this.dialogDeviceDataSyncDialogInternalAxisUnlimtedDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalParallelMountDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalParallelMountDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalParallelMountDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalExtGearRatioDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalExtGearRatioDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalExtGearRatioDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalPolarityInverseDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalPolarityInverseDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalPolarityInverseDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalBaseLoadDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalBaseLoadDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalBaseLoadDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalUseRecordSequenceDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalUseRecordSequenceDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalUseRecordSequenceDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalUseAsymmetricRampGeneratorDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalUseAsymmetricRampGeneratorDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalUseAsymmetricRampGeneratorDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalUsePositionComparatorDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalUsePositionComparatorDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalUsePositionComparatorDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalUseVelocityComparatorDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalUseVelocityComparatorDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalUseVelocityComparatorDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalUseTimeComparatorDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalUseTimeComparatorDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalUseTimeComparatorDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalUseForceComparatorDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalUseForceComparatorDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalUseForceComparatorDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMappingDout6Description' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMappingDout6Description 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMappingDout6Description;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMappingDout7Description' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMappingDout7Description 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMappingDout7Description;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalAutomaticSaveTeachDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalAutomaticSaveTeachDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalAutomaticSaveTeachDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalFHPPFollowingErrorDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalFHPPFollowingErrorDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalFHPPFollowingErrorDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalSwitchConfigurationDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalSwitchConfigurationDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalSwitchConfigurationDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalHomingTargetDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalHomingTargetDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalHomingTargetDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalHomingDirectionDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalHomingDirectionDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalHomingDirectionDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalCrawlingVelocityDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalCrawlingVelocityDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalCrawlingVelocityDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalDriveVelocityDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalDriveVelocityDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalDriveVelocityDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalVelocityLimitDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalVelocityLimitDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalVelocityLimitDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMessageDelayDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMessageDelayDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMessageDelayDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalGoToAxisZeroPointDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalGoToAxisZeroPointDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalGoToAxisZeroPointDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalAutomaticHomingDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalAutomaticHomingDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalAutomaticHomingDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalTimeoutDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalTimeoutDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalTimeoutDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogAxisZeroPointDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogAxisZeroPointDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogAxisZeroPointDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorOperationModeDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorOperationModeDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorOperationModeDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorMaximumCurrentDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorMaximumCurrentDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorMaximumCurrentDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorHoldForceDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorHoldForceDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorHoldForceDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorVoltageLowerLimitDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorVoltageLowerLimitDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorVoltageLowerLimitDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorVoltageUpperLimitDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorVoltageUpperLimitDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorVoltageUpperLimitDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorBrakeLockDelayDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorBrakeLockDelayDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorBrakeLockDelayDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalMotorBrakeUnlockDelayDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalMotorBrakeUnlockDelayDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalMotorBrakeUnlockDelayDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalJogModeFollowingErrorDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalJogModeFollowingErrorDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalJogModeFollowingErrorDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalJogModeMessageDelayDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalJogModeMessageDelayDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalJogModeMessageDelayDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalTFFBaseNumDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalTFFBaseNumDescription 
        { 
            // The Base and Vel items each come as a Num and a Den property. Keep both halves of
            // each pair together when adding or removing entries.
            get
            {
                return this.dialogDeviceDataSyncDialogInternalTFFBaseNumDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalTFFBaseDenDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalTFFBaseDenDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalTFFBaseDenDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalTFFVelNumDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalTFFVelNumDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalTFFVelNumDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogInternalTFFVelDenDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogInternalTFFVelDenDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogInternalTFFVelDenDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersFirmwareOutdatedMessage' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersFirmwareOutdatedMessage 
        { 
            // The Differs...Message and Differs...Description items below belong to the same sync
            // dialog as the Internal... items above. They are grouped by the dialog prefix of
            // their names.
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersFirmwareOutdatedMessage;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersErrorWrongControllerMessage' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersErrorWrongControllerMessage 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersErrorWrongControllerMessage;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersErrorWrongMotorMessage' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersErrorWrongMotorMessage 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersErrorWrongMotorMessage;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersErrorWrongMotorUnitMessage' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersErrorWrongMotorUnitMessage 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersErrorWrongMotorUnitMessage;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersControllerMessage' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersControllerMessage 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersControllerMessage;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersMotorMessage' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersMotorMessage 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersMotorMessage;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedLinear' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedLinear 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedLinear;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedRotation' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedRotation 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedRotation;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersMotorGearMessage' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersMotorGearMessage 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersMotorGearMessage;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersIsUnlimitedDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersIsUnlimitedDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersIsUnlimitedDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersIsUnlimitedMessage' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersIsUnlimitedMessage 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersIsUnlimitedMessage;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersLimitSwitchTypeDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersLimitSwitchTypeDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersLimitSwitchTypeDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersHomingSwitchTypeDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersHomingSwitchTypeDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersHomingSwitchTypeDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersControlInterfaceDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersControlInterfaceDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersControlInterfaceDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersMotorOperationModeDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersMotorOperationModeDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersMotorOperationModeDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersLimitSwitchNegativeDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersLimitSwitchNegativeDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersLimitSwitchNegativeDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersLimitSwitchPositiveDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersLimitSwitchPositiveDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersLimitSwitchPositiveDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersHomingSwitchDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersHomingSwitchDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersHomingSwitchDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersAxisOptionsInput1Description' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersAxisOptionsInput1Description 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersAxisOptionsInput1Description;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersAxisOptionsInput2Description' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersAxisOptionsInput2Description 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersAxisOptionsInput2Description;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogDiffersInternalParametersDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDiffersInternalParametersDescription 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogDiffersInternalParametersDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogSet' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogSet 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogSet;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataSyncDialogError' text.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogError 
        { 
            get
            {
                return this.dialogDeviceDataSyncDialogError;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DiffersGearDisabled' text.
        /// </summary>
        public TranslationItem DiffersGearDisabled 
        { 
            // These two names carry no "Dialog" prefix, unlike their neighbours. Callers refer to
            // them by this shorter name.
            get
            {
                return this.differsGearDisabled;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DiffersGearEnabled' text.
        /// </summary>
        public TranslationItem DiffersGearEnabled 
        { 
            get
            {
                return this.differsGearEnabled;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogBackupRecoveryTitle' text.
        /// </summary>
        public TranslationItem DialogBackupRecoveryTitle 
        { 
            get
            {
                return this.dialogBackupRecoveryTitle;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogBackupRecoverySubTitle' text.
        /// </summary>
        public TranslationItem DialogBackupRecoverySubTitle 
        { 
            get
            {
                return this.dialogBackupRecoverySubTitle;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogBackupRecoveryTabPageSave' text.
        /// </summary>
        public TranslationItem DialogBackupRecoveryTabPageSave 
        { 
            get
            {
                return this.dialogBackupRecoveryTabPageSave;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogBackupRecoveryTabPageRecovery' text.
        /// </summary>
        public TranslationItem DialogBackupRecoveryTabPageRecovery 
        { 
            get
            {
                return this.dialogBackupRecoveryTabPageRecovery;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogBackupRecoverySaveInfo' text.
        /// </summary>
        public TranslationItem DialogBackupRecoverySaveInfo 
        { 
            get
            {
                return this.dialogBackupRecoverySaveInfo;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogBackupRecoveryRecoveryInfo' text.
        /// </summary>
        public TranslationItem DialogBackupRecoveryRecoveryInfo 
        { 
            get
            {
                return this.dialogBackupRecoveryRecoveryInfo;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogBackupRecoveryRecoveryInfo2' text.
        /// </summary>
        public TranslationItem DialogBackupRecoveryRecoveryInfo2 
        { 
            get
            {
                return this.dialogBackupRecoveryRecoveryInfo2;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogBackupRecoveryButtonSave' text.
        /// </summary>
        public TranslationItem DialogBackupRecoveryButtonSave 
        { 
            get
            {
                return this.dialogBackupRecoveryButtonSave;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogBackupRecoveryButtonRecovery' text.
        /// </summary>
        public TranslationItem DialogBackupRecoveryButtonRecovery 
        { 
            get
            {
                return this.dialogBackupRecoveryButtonRecovery;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogBackupRecoveryButtonSearchFile' text.
        /// </summary>
        public TranslationItem DialogBackupRecoveryButtonSearchFile 
        { 
            get
            {
                return this.dialogBackupRecoveryButtonSearchFile;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogBackupRecoveryButtonHelp' text.
        /// </summary>
        public TranslationItem DialogBackupRecoveryButtonHelp 
        { 
            get
            {
                return this.dialogBackupRecoveryButtonHelp;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogBackupRecoveryButtonCancel' text.
        /// </summary>
        public TranslationItem DialogBackupRecoveryButtonCancel 
        { 
            get
            {
                return this.dialogBackupRecoveryButtonCancel;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogBackupRecoveryRecoverNotPossibleInPassiveConnectionStatus' text.
        /// </summary>
        public TranslationItem DialogBackupRecoveryRecoverNotPossibleInPassiveConnectionStatus 
        { 
            get
            {
                return this.dialogBackupRecoveryRecoverNotPossibleInPassiveConnectionStatus;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogRecoverySuccessTitle' text.
        /// </summary>
        public TranslationItem DialogRecoverySuccessTitle 
        { 
            get
            {
                return this.dialogRecoverySuccessTitle;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogRecoverySuccessMessage' text.
        /// </summary>
        public TranslationItem DialogRecoverySuccessMessage 
        { 
            get
            {
                return this.dialogRecoverySuccessMessage;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportTitle' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportTitle 
        { 
            get
            {
                return this.dialogDeviceDataImportTitle;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportSubTitle' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportSubTitle 
        { 
            get
            {
                return this.dialogDeviceDataImportSubTitle;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportImportFile' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportImportFile 
        { 
            get
            {
                return this.dialogDeviceDataImportImportFile;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportSearch' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportSearch 
        { 
            get
            {
                return this.dialogDeviceDataImportSearch;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportFileInformation' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportFileInformation 
        { 
            get
            {
                return this.dialogDeviceDataImportFileInformation;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportController' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportController 
        { 
            get
            {
                return this.dialogDeviceDataImportController;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportMotor' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportMotor 
        { 
            get
            {
                return this.dialogDeviceDataImportMotor;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportMotorUnit' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportMotorUnit 
        { 
            get
            {
                return this.dialogDeviceDataImportMotorUnit;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportAxis' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportAxis 
        { 
            get
            {
                return this.dialogDeviceDataImportAxis;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportMeasurementSystem' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportMeasurementSystem 
        { 
            get
            {
                return this.dialogDeviceDataImportMeasurementSystem;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportComment' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportComment 
        { 
            get
            {
                return this.dialogDeviceDataImportComment;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportImport' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportImport 
        { 
            get
            {
                return this.dialogDeviceDataImportImport;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportCancel' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportCancel 
        { 
            get
            {
                return this.dialogDeviceDataImportCancel;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportHelp' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportHelp 
        { 
            get
            {
                return this.dialogDeviceDataImportHelp;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportReadFileErrorCaption' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportReadFileErrorCaption 
        { 
            // Caption and Message items come in pairs for one message box. Removing one half
            // leaves the other without its partner.
            get
            {
                return this.dialogDeviceDataImportReadFileErrorCaption;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportReadFileErrorMessage' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportReadFileErrorMessage 
        { 
            get
            {
                return this.dialogDeviceDataImportReadFileErrorMessage;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportReadFileErrorOpenDocumentFailed' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportReadFileErrorOpenDocumentFailed 
        { 
            // The import read-error items and the firmware read-error items are separate
            // properties. Changing the text of one does not change the other.
            get
            {
                return this.dialogDeviceDataImportReadFileErrorOpenDocumentFailed;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportReadFileErrorReadingDocumentFailed' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportReadFileErrorReadingDocumentFailed 
        { 
            get
            {
                return this.dialogDeviceDataImportReadFileErrorReadingDocumentFailed;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportReadFileErrorInvalidDefinition' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportReadFileErrorInvalidDefinition 
        { 
            get
            {
                return this.dialogDeviceDataImportReadFileErrorInvalidDefinition;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportImportErrorCaption' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportImportErrorCaption 
        { 
            get
            {
                return this.dialogDeviceDataImportImportErrorCaption;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportImportErrorMessage' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportImportErrorMessage 
        { 
            get
            {
                return this.dialogDeviceDataImportImportErrorMessage;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportImportSuccessCaption' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportImportSuccessCaption 
        { 
            get
            {
                return this.dialogDeviceDataImportImportSuccessCaption;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataImportImportSuccessMessage' text.
        /// </summary>
        public TranslationItem DialogDeviceDataImportImportSuccessMessage 
        { 
            get
            {
                return this.dialogDeviceDataImportImportSuccessMessage;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportTitle' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportTitle 
        { 
            get
            {
                return this.dialogDeviceDataExportTitle;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportSubTitle' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportSubTitle 
        { 
            get
            {
                return this.dialogDeviceDataExportSubTitle;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportGroupBoxDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportGroupBoxDescription 
        { 
            get
            {
                return this.dialogDeviceDataExportGroupBoxDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportLabelChooseExportFormat' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportLabelChooseExportFormat 
        { 
            get
            {
                return this.dialogDeviceDataExportLabelChooseExportFormat;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportLabelComment' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportLabelComment 
        { 
            get
            {
                return this.dialogDeviceDataExportLabelComment;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportExample' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportExample 
        { 
            get
            {
                return this.dialogDeviceDataExportExample;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportFPF' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportFPF 
        { 
            get
            {
                return this.dialogDeviceDataExportFPF;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportFPFDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportFPFDescription 
        { 
            get
            {
                return this.dialogDeviceDataExportFPFDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportCSV' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportCSV 
        { 
            get
            {
                return this.dialogDeviceDataExportCSV;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportCSVDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportCSVDescription 
        { 
            get
            {
                return this.dialogDeviceDataExportCSVDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportText' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportText 
        { 
            get
            {
                return this.dialogDeviceDataExportText;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportTextDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportTextDescription 
        { 
            get
            {
                return this.dialogDeviceDataExportTextDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportXML' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportXML 
        { 
            get
            {
                return this.dialogDeviceDataExportXML;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportXMLDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportXMLDescription 
        { 
            get
            {
                return this.dialogDeviceDataExportXMLDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportPRN' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportPRN 
        { 
            get
            {
                return this.dialogDeviceDataExportPRN;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportPRNDescription' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportPRNDescription 
        { 
            get
            {
                return this.dialogDeviceDataExportPRNDescription;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportButtonExport' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportButtonExport 
        { 
            get
            {
                return this.dialogDeviceDataExportButtonExport;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportButtonCancel' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportButtonCancel 
        { 
            get
            {
                return this.dialogDeviceDataExportButtonCancel;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportButtonHelp' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportButtonHelp 
        { 
            get
            {
                return this.dialogDeviceDataExportButtonHelp;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogDeviceDataExportInvalidCharacters' text.
        /// </summary>
        public TranslationItem DialogDeviceDataExportInvalidCharacters 
        { 
            // The field is returned as stored, with no fallback and no lookup by key.
            get
            {
                return this.dialogDeviceDataExportInvalidCharacters;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogIPConfigurationStoreAndResetQuestionCaption' text.
        /// </summary>
        public TranslationItem DialogIPConfigurationStoreAndResetQuestionCaption 
        { 
            get
            {
                return this.dialogIPConfigurationStoreAndResetQuestionCaption;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogIPConfigurationStoreAndResetQuestion' text.
        /// </summary>
        public TranslationItem DialogIPConfigurationStoreAndResetQuestion 
        { 
            get
            {
                return this.dialogIPConfigurationStoreAndResetQuestion;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogConfigurationWizardControllerConfigurationTitle' text.
        /// </summary>
        public TranslationItem DialogConfigurationWizardControllerConfigurationTitle 
        { 
            get
            {
                return this.dialogConfigurationWizardControllerConfigurationTitle;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogFirmwareTitle' text.
        /// </summary>
        public TranslationItem DialogFirmwareTitle 
        { 
            get
            {
                return this.dialogFirmwareTitle;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogFirmwareFirmwareFileLoad' text.
        /// </summary>
        public TranslationItem DialogFirmwareFirmwareFileLoad 
        { 
            get
            {
                return this.dialogFirmwareFirmwareFileLoad;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogFirmwareReadFileErrorCaption' text.
        /// </summary>
        public TranslationItem DialogFirmwareReadFileErrorCaption 
        { 
            // Caption and Message items come in pairs for one message box. Keep both when changing
            // either.
            get
            {
                return this.dialogFirmwareReadFileErrorCaption;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogFirmwareReadFileErrorMessage' text.
        /// </summary>
        public TranslationItem DialogFirmwareReadFileErrorMessage 
        { 
            get
            {
                return this.dialogFirmwareReadFileErrorMessage;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogFirmwareReadFileErrorOpenDocumentFailed' text.
        /// </summary>
        public TranslationItem DialogFirmwareReadFileErrorOpenDocumentFailed 
        { 
            get
            {
                return this.dialogFirmwareReadFileErrorOpenDocumentFailed;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogFirmwareReadFileErrorInvalidFwVersion' text.
        /// </summary>
        public TranslationItem DialogFirmwareReadFileErrorInvalidFwVersion 
        { 
            get
            {
                return this.dialogFirmwareReadFileErrorInvalidFwVersion;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogFirmwareReadFileErrorInvalidDevicePartNumber' text.
        /// </summary>
        public TranslationItem DialogFirmwareReadFileErrorInvalidDevicePartNumber 
        { 
            get
            {
                return this.dialogFirmwareReadFileErrorInvalidDevicePartNumber;
            }
        }
        
        /// <summary>
        /// Gets the translated version of the 'DialogFirmwareReadFileErrorHardwareCompatibility' text.
        /// </summary>
        public TranslationItem DialogFirmwareReadFileErrorHardwareCompatibility 
        { 
            // The field is returned as stored, with no fallback and no lookup by key.
            get
            {
                return this.dialogFirmwareReadFileErrorHardwareCompatibility;
            }
        }
    }
}
