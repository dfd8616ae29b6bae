// The generated part of the translation table (its items and Init). Each item is created under its property name as
// ID; the table holds no texts, so the ID stands as the text in every language.
using Zallevia.EditorSDK.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase
{
    public partial class CMMOBaseTranslationTable
    {
        private TranslationItem commonAxis;
        private TranslationItem commonAxisMotorUnit;
        private TranslationItem commonController;
        private TranslationItem commonDirectDrive;
        private TranslationItem commonGear;
        private TranslationItem commonMotor;
        private TranslationItem commonMotorUnit;
        private TranslationItem commonSpecialDrive;
        private TranslationItem configurationPanelChange;
        private TranslationItem configurationPanelCreate;
        private TranslationItem configurationPanelCurrentConfiguration;
        private TranslationItem configurationPanelDelete;
        private TranslationItem configurationPanelEditConfigurationTitle;
        private TranslationItem configurationPanelGotoConfigurationPage;
        private TranslationItem configurationPanelHintRestartControlInterface;
        private TranslationItem configurationPanelHintRestartErrorManagement;
        private TranslationItem configurationPanelLabelRestart;
        private TranslationItem configurationPanelNewConfigurationTitle;
        private TranslationItem configurationPanelNoConfiguration;
        private TranslationItem configurationPanelNoPortalConfiguration;
        private TranslationItem configureAxisMotorUnitPlanarSurfaceGantry;
        private TranslationItem controllerTypeLabel;
        private TranslationItem deviceTypeCmmoSt;
        private TranslationItem deviceTypeCmxh;
        private TranslationItem deviceTypeEmca;
        private TranslationItem deviceTypeExcm;
        private TranslationItem deviceTypeUnknown;
        private TranslationItem dialogAskUserDialogResetDataApplicationData;
        private TranslationItem dialogAskUserDialogResetDataAsymmetricRampGenerator;
        private TranslationItem dialogAskUserDialogResetDataAutomaticHoming;
        private TranslationItem dialogAskUserDialogResetDataAxis;
        private TranslationItem dialogAskUserDialogResetDataClosedLoopSettings;
        private TranslationItem dialogAskUserDialogResetDataDigitalIo;
        private TranslationItem dialogAskUserDialogResetDataDirectMode;
        private TranslationItem dialogAskUserDialogResetDataErrorManagement;
        private TranslationItem dialogAskUserDialogResetDataFieldBus;
        private TranslationItem dialogAskUserDialogResetDataForceComparator;
        private TranslationItem dialogAskUserDialogResetDataForceValueDeactivation;
        private TranslationItem dialogAskUserDialogResetDataHoming;
        private TranslationItem dialogAskUserDialogResetDataHomingDirection;
        private TranslationItem dialogAskUserDialogResetDataHomingSettings;
        private TranslationItem dialogAskUserDialogResetDataInverseRotationPolarity;
        private TranslationItem dialogAskUserDialogResetDataJogMode;
        private TranslationItem dialogAskUserDialogResetDataLimits;
        private TranslationItem dialogAskUserDialogResetDataMeasurements;
        private TranslationItem dialogAskUserDialogResetDataMotorData;
        private TranslationItem dialogAskUserDialogResetDataPositionComparator;
        private TranslationItem dialogAskUserDialogResetDataRecordSequence;
        private TranslationItem dialogAskUserDialogResetDataRecordSequenceCondition;
        private TranslationItem dialogAskUserDialogResetDataRecordTableDefaults;
        private TranslationItem dialogAskUserDialogResetDataRecordTableEnlargeCmmo;
        private TranslationItem dialogAskUserDialogResetDataRecordTableForceRecords;
        private TranslationItem dialogAskUserDialogResetDataRecordTableMaxForce;
        private TranslationItem dialogAskUserDialogResetDataRecordTableMinimizeCmmo;
        private TranslationItem dialogAskUserDialogResetDataRecordTableVelocityRecords;
        private TranslationItem dialogAskUserDialogResetDataTimeComparator;
        private TranslationItem dialogAskUserDialogResetDataTraceConfiguration;
        private TranslationItem dialogAskUserDialogResetDataVelocityComparator;
        private TranslationItem dialogBackupRecoveryButtonCancel;
        private TranslationItem dialogBackupRecoveryButtonHelp;
        private TranslationItem dialogBackupRecoveryButtonRecovery;
        private TranslationItem dialogBackupRecoveryButtonSave;
        private TranslationItem dialogBackupRecoveryButtonSearchFile;
        private TranslationItem dialogBackupRecoveryRecoveryInfo;
        private TranslationItem dialogBackupRecoveryRecoveryInfo2;
        private TranslationItem dialogBackupRecoverySaveInfo;
        private TranslationItem dialogBackupRecoverySubTitle;
        private TranslationItem dialogBackupRecoveryTabPageRecovery;
        private TranslationItem dialogBackupRecoveryTabPageSave;
        private TranslationItem dialogBackupRecoveryTitle;
        private TranslationItem dialogBrakeReleaseBrake;
        private TranslationItem dialogBrakeTitle;
        private TranslationItem dialogControlInterfaceChangedMessage;
        private TranslationItem dialogControlInterfaceChangedTitle;
        private TranslationItem dialogDataResetDialogCancel;
        private TranslationItem dialogDataResetDialogChangingControlInterface;
        private TranslationItem dialogDataResetDialogChangingIntermediateCircuitVoltage;
        private TranslationItem dialogDataResetDialogChangingPlanarSurfaceGantry;
        private TranslationItem dialogDataResetDialogDeletePositionTable;
        private TranslationItem dialogDataResetDialogHelp;
        private TranslationItem dialogDataResetDialogOk;
        private TranslationItem dialogDataResetDialogResetAllPages;
        private TranslationItem dialogDataResetDialogResetFieldbus;
        private TranslationItem dialogDataResetDialogTitle;
        private TranslationItem dialogDeleteTraceMessage;
        private TranslationItem dialogDeleteTraceTitle;
        private TranslationItem dialogDeviceControlMessage;
        private TranslationItem dialogDeviceControlTitle;
        private TranslationItem dialogDeviceDataExportButtonCancel;
        private TranslationItem dialogDeviceDataExportButtonExport;
        private TranslationItem dialogDeviceDataExportButtonHelp;
        private TranslationItem dialogDeviceDataExportCSV;
        private TranslationItem dialogDeviceDataExportCSVDescription;
        private TranslationItem dialogDeviceDataExportExample;
        private TranslationItem dialogDeviceDataExportFPF;
        private TranslationItem dialogDeviceDataExportFPFDescription;
        private TranslationItem dialogDeviceDataExportGroupBoxDescription;
        private TranslationItem dialogDeviceDataExportInvalidCharacters;
        private TranslationItem dialogDeviceDataExportLabelChooseExportFormat;
        private TranslationItem dialogDeviceDataExportLabelComment;
        private TranslationItem dialogDeviceDataExportPRN;
        private TranslationItem dialogDeviceDataExportPRNDescription;
        private TranslationItem dialogDeviceDataExportSubTitle;
        private TranslationItem dialogDeviceDataExportText;
        private TranslationItem dialogDeviceDataExportTextDescription;
        private TranslationItem dialogDeviceDataExportTitle;
        private TranslationItem dialogDeviceDataExportXML;
        private TranslationItem dialogDeviceDataExportXMLDescription;
        private TranslationItem dialogDeviceDataImportAxis;
        private TranslationItem dialogDeviceDataImportCancel;
        private TranslationItem dialogDeviceDataImportComment;
        private TranslationItem dialogDeviceDataImportController;
        private TranslationItem dialogDeviceDataImportFileInformation;
        private TranslationItem dialogDeviceDataImportHelp;
        private TranslationItem dialogDeviceDataImportImport;
        private TranslationItem dialogDeviceDataImportImportErrorCaption;
        private TranslationItem dialogDeviceDataImportImportErrorMessage;
        private TranslationItem dialogDeviceDataImportImportFile;
        private TranslationItem dialogDeviceDataImportImportSuccessCaption;
        private TranslationItem dialogDeviceDataImportImportSuccessMessage;
        private TranslationItem dialogDeviceDataImportMeasurementSystem;
        private TranslationItem dialogDeviceDataImportMotor;
        private TranslationItem dialogDeviceDataImportMotorUnit;
        private TranslationItem dialogDeviceDataImportReadFileErrorCaption;
        private TranslationItem dialogDeviceDataImportReadFileErrorInvalidDefinition;
        private TranslationItem dialogDeviceDataImportReadFileErrorMessage;
        private TranslationItem dialogDeviceDataImportReadFileErrorOpenDocumentFailed;
        private TranslationItem dialogDeviceDataImportReadFileErrorReadingDocumentFailed;
        private TranslationItem dialogDeviceDataImportSearch;
        private TranslationItem dialogDeviceDataImportSubTitle;
        private TranslationItem dialogDeviceDataImportTitle;
        private TranslationItem dialogDeviceDataSyncDialogAxisZeroPointDescription;
        private TranslationItem dialogDeviceDataSyncDialogControlInterfaceDescription;
        private TranslationItem dialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedDescription;
        private TranslationItem dialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedSyncMessage;
        private TranslationItem dialogDeviceDataSyncDialogDeviceNamesDifferDescription;
        private TranslationItem dialogDeviceDataSyncDialogDeviceNotInitializedDescription;
        private TranslationItem dialogDeviceDataSyncDialogDeviceNotInitializedMessage;
        private TranslationItem dialogDeviceDataSyncDialogDeviceNotInitializedSyncMessage;
        private TranslationItem dialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedLinear;
        private TranslationItem dialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedRotation;
        private TranslationItem dialogDeviceDataSyncDialogError;
        private TranslationItem dialogDeviceDataSyncDialogExcmConfigurationDescription;
        private TranslationItem dialogDeviceDataSyncDialogExcmConfigurationSyncMessageUploadDownloadOnly;
        private TranslationItem dialogDeviceDataSyncDialogFeatureNotSupportedSyncMessage;
        private TranslationItem dialogDeviceDataSyncDialogFeedConstantM1Description;
        private TranslationItem dialogDeviceDataSyncDialogFeedConstantM2Description;
        private TranslationItem dialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage;
        private TranslationItem dialogDeviceDataSyncDialogGeneralDifferencesSyncMessage;
        private TranslationItem dialogDeviceDataSyncDialogIntermediateCiruitVoltageDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalAutomaticHomingDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalAutomaticSaveTeachDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalAxisIdDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalAxisUnlimtedDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalBaseLoadDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalCrawlingVelocityDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalDriveVelocityDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalEncoderResolutionDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalExtGearRatioDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalGoToAxisZeroPointDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalHomingDirectionDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalHomingTargetDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalI2TDownDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalI2TUpDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMappingDout6Description;
        private TranslationItem dialogDeviceDataSyncDialogInternalMappingDout7Description;
        private TranslationItem dialogDeviceDataSyncDialogInternalMessageDelayDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorBrakeLockDelayDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorBrakeUnlockDelayDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorCommutationAngleDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorCommutationMaxVelDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorCommutationStartVelDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorGearIdDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorGearRatioDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorHoldForceDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorInductanceDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorMaximumCurrentDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorOperationModeDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorResistanceDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorVoltageLowerLimitDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalMotorVoltageUpperLimitDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalParameterSyncMessage;
        private TranslationItem dialogDeviceDataSyncDialogInternalPolarityInverseDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalPolpairsDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalRatedCurrentDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalSwitchConfigurationDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalTFFBaseDenDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalTFFBaseNumDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalTimeoutDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalUseAsymmetricRampGeneratorDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalUseForceComparatorDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalUsePositionComparatorDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalUseRecordSequenceDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalUseTimeComparatorDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalUseVelocityComparatorDescription;
        private TranslationItem dialogDeviceDataSyncDialogInternalVelocityLimitDescription;
        private TranslationItem dialogDeviceDataSyncDialogNotInitialized;
        private TranslationItem dialogDeviceDataSyncDialogPlugInNotInitializedDescription;
        private TranslationItem dialogDeviceDataSyncDialogPlugInNotInitializedMessage;
        private TranslationItem dialogDeviceDataSyncDialogPlugInNotInitializedSyncMessage;
        private TranslationItem dialogDeviceDataSyncDialogPointOfOriginDescription;
        private TranslationItem dialogDeviceDataSyncDialogSet;
        private TranslationItem dialogDeviceDataSyncDialogSystemOfMeasurementsDescription;
        private TranslationItem dialogDeviceDataSyncDialogSystemOfMeasurementsSyncMessage;
        private TranslationItem dialogDisableEnableOperationDownload;
        private TranslationItem dialogDisableEnableOperationFailed;
        private TranslationItem dialogDisableEnableOperationFirmwareUpdate;
        private TranslationItem dialogDisableEnableOperationRestartController;
        private TranslationItem dialogDisableEnableOperationRestoreFactorySettings;
        private TranslationItem dialogDisableEnableOperationStore;
        private TranslationItem dialogDisableEnableOperationTitle;
        private TranslationItem dialogEnableTornetorControlAcknowledgeError;
        private TranslationItem dialogEnableTornetorControlFirmwareUpdate;
        private TranslationItem dialogEnableTornetorControlRestartController;
        private TranslationItem dialogEnableTornetorControlRestoreFactorySettings;
        private TranslationItem dialogErrorMessagesAcknowledgeError;
        private TranslationItem dialogErrorMessagesErrorNotAcknowlegeable;
        private TranslationItem dialogErrorMessagesExportDeviceData;
        private TranslationItem dialogErrorMessagesExportDeviceDataEmptyProject;
        private TranslationItem dialogErrorMessagesExportDeviceDataInvalidData;
        private TranslationItem dialogErrorMessagesRestartController;
        private TranslationItem dialogErrorMessagesRestoreFactorySettings;
        private TranslationItem dialogErrorMessagesStartHoming;
        private TranslationItem dialogErrorMessagesStartJog;
        private TranslationItem dialogErrorMessagesStartPositioning;
        private TranslationItem dialogErrorMessagesStartSingleStep;
        private TranslationItem dialogErrorMessagesStartTestMode;
        private TranslationItem dialogErrorMessagesStartTestModePositioning;
        private TranslationItem dialogErrorMessagesStop;
        private TranslationItem dialogErrorMessagesTitle;
        private TranslationItem dialogErrorMessagesUnknownDevice;
        private TranslationItem dialogErrormanagementChangedMessage;
        private TranslationItem dialogErrormanagementChangedTitle;
        private TranslationItem dialogFatalCommunicationErrorParameterTemplate;
        private TranslationItem dialogFatalCommunicationErrorTemplate;
        private TranslationItem dialogFirmwareDownloadFailed;
        private TranslationItem dialogFirmwareDownloadFailedText;
        private TranslationItem dialogFirmwareDownloadFileNotExist;
        private TranslationItem dialogFirmwareDownloadMessage;
        private TranslationItem dialogFirmwareDownloadNotPossibleInPassiveConnectionStatus;
        private TranslationItem dialogFirmwareDownloadStart;
        private TranslationItem dialogFirmwareDownloadSucceededText;
        private TranslationItem dialogFirmwareDownloadSuccessfull;
        private TranslationItem dialogFirmwareDownloadTitle;
        private TranslationItem dialogFirmwareDownloadWarningMessage;
        private TranslationItem dialogFirmwareFileInformation;
        private TranslationItem dialogFirmwareFileInformationFirmwareCreationDate;
        private TranslationItem dialogFirmwareFileInformationFirmwareVersion;
        private TranslationItem dialogFirmwareFirmwareFileLoad;
        private TranslationItem dialogFirmwareFirmwareVersionCurrent;
        private TranslationItem dialogFirmwareFirmwareVersionNew;
        private TranslationItem dialogFirmwareLoadText;
        private TranslationItem dialogFirmwareOutdatedMessage;
        private TranslationItem dialogFirmwareOutdatedTitle;
        private TranslationItem dialogFirmwareReadFileErrorCaption;
        private TranslationItem dialogFirmwareReadFileErrorFirmwareNotValid;
        private TranslationItem dialogFirmwareReadFileErrorHardwareCompatibility;
        private TranslationItem dialogFirmwareReadFileErrorInvalidDevicePartNumber;
        private TranslationItem dialogFirmwareReadFileErrorInvalidFwVersion;
        private TranslationItem dialogFirmwareReadFileErrorMessage;
        private TranslationItem dialogFirmwareReadFileErrorOpenDocumentFailed;
        private TranslationItem dialogFirmwareReadFileErrorPluginCompatibility;
        private TranslationItem dialogFirmwareReadFileErrorReadingDocumentFailed;
        private TranslationItem dialogFirmwareSearch;
        private TranslationItem dialogFirmwareTitle;
        private TranslationItem dialogFirmwareVersionConflict;
        private TranslationItem dialogFirmwareWarningDownload;
        private TranslationItem dialogMeasurementsDialogCancel;
        private TranslationItem dialogMeasurementsDialogHelp;
        private TranslationItem dialogMeasurementsDialogLinearAxes;
        private TranslationItem dialogMeasurementsDialogOK;
        private TranslationItem dialogMeasurementsDialogRotativeAxes;
        private TranslationItem dialogMeasurementsDialogTitle;
        private TranslationItem dialogParameterFileCreatorCancel;
        private TranslationItem dialogParameterFileCreatorComment;
        private TranslationItem dialogParameterFileCreatorCurrentConfiguration;
        private TranslationItem dialogParameterFileCreatorElgrTitle;
        private TranslationItem dialogParameterFileCreatorEpcoTitle;
        private TranslationItem dialogParameterFileCreatorErmoTitle;
        private TranslationItem dialogParameterFileCreatorGenerateParameterFiles;
        private TranslationItem dialogParameterFileCreatorImportErrorMessage;
        private TranslationItem dialogParameterFileCreatorImportSuccessMessage;
        private TranslationItem dialogParameterFileCreatorOnlyReleased;
        private TranslationItem dialogParameterFileCreatorPathParameterFiles;
        private TranslationItem dialogParameterFileCreatorSearch;
        private TranslationItem dialogPluginVersionNotCompatibleEx;
        private TranslationItem dialogRecordDefaultsDialogAcceleration;
        private TranslationItem dialogRecordDefaultsDialogCancel;
        private TranslationItem dialogRecordDefaultsDialogHelp;
        private TranslationItem dialogRecordDefaultsDialogJerk;
        private TranslationItem dialogRecordDefaultsDialogOK;
        private TranslationItem dialogRecordDefaultsDialogReset;
        private TranslationItem dialogRecordDefaultsDialogTitle;
        private TranslationItem dialogRecordDefaultsDialogVelocity;
        private TranslationItem dialogResetConfigurationCaption;
        private TranslationItem dialogResetConfigurationText;
        private TranslationItem dialogResetFaultText;
        private TranslationItem dialogResetFaultTitle;
        private TranslationItem dialogRestartControllerNotOnline;
        private TranslationItem dialogRestartControllerNotPossibleInPassiveConnectionStatus;
        private TranslationItem dialogRestartControllerQuestion;
        private TranslationItem dialogRestartControllerSuccess;
        private TranslationItem dialogRestartControllerTitle;
        private TranslationItem dialogRestoreDeviceDataCancel;
        private TranslationItem dialogRestoreDeviceDataSuccessMessage;
        private TranslationItem dialogRestoreDeviceDataSuccessTitle;
        private TranslationItem dialogRestoreDeviceDataUpload;
        private TranslationItem dialogRestoreFactorySettingsNotPossibleInPassiveConnectionStatus;
        private TranslationItem dialogRestoreFactorySettingsQuestion;
        private TranslationItem dialogRestoreFactorySettingsSuccess;
        private TranslationItem dialogRestoreFactorySettingsTitle;
        private TranslationItem dialogStoreDataInDeviceError;
        private TranslationItem dialogStoreDataInDeviceTitle;
        private TranslationItem dialogSynchronizationDialogCancel;
        private TranslationItem dialogSynchronizationDialogDownload;
        private TranslationItem dialogSynchronizationDialogHeader;
        private TranslationItem dialogSynchronizationDialogInformation;
        private TranslationItem dialogSynchronizationDialogSync;
        private TranslationItem dialogSynchronizationDialogTitle;
        private TranslationItem dialogSynchronizationDialogUpload;
        private TranslationItem dialogWaitDialogPleaseWait;
        private TranslationItem drivesDatabaseAxisTypeCantileverFix;
        private TranslationItem drivesDatabaseAxisTypeCantivleverOpen;
        private TranslationItem drivesDatabaseAxisTypeDriveElectroCylinder;
        private TranslationItem drivesDatabaseAxisTypeDriveMiniSlide;
        private TranslationItem drivesDatabaseAxisTypePortal;
        private TranslationItem drivesDatabaseAxisTypeRotaryModule;
        private TranslationItem drivesDatabaseAxisTypeUnkown;
        private TranslationItem drivesDatabaseAxisUserDefined;
        private TranslationItem drivesDatabaseDriveSystemAxisMotorUnit;
        private TranslationItem drivesDatabaseDriveSystemDirectDrive;
        private TranslationItem drivesDatabaseDriveSystemMotorAxisCombination;
        private TranslationItem drivesDatabaseDriveSystemMotorController;
        private TranslationItem drivesDatabaseDriveSystemSpecialDrive;
        private TranslationItem drivesDatabaseDriveSystemUnkown;
        private TranslationItem drivesDatabaseDriveTypeElectric;
        private TranslationItem drivesDatabaseDriveTypePneumatic;
        private TranslationItem drivesDatabaseDriveTypeUnkown;
        private TranslationItem drivesDatabaseEncoderBiSSInterface;
        private TranslationItem drivesDatabaseEncoderMultiTurn;
        private TranslationItem drivesDatabaseEncoderNoEncoder;
        private TranslationItem drivesDatabaseEncoderResolver;
        private TranslationItem drivesDatabaseEncoderSingleOrMultiTurn;
        private TranslationItem drivesDatabaseEncoderSingleTurn;
        private TranslationItem drivesDatabaseFieldbusProtocolCANopen;
        private TranslationItem drivesDatabaseFieldbusProtocolDigitalIO;
        private TranslationItem drivesDatabaseFieldbusProtocolEtherCAT;
        private TranslationItem drivesDatabaseFieldbusProtocolEthernetIP;
        private TranslationItem drivesDatabaseFieldbusProtocolIOLink;
        private TranslationItem drivesDatabaseFieldbusProtocolNone;
        private TranslationItem drivesDatabaseFieldbusProtocolProfibus;
        private TranslationItem drivesDatabaseFieldbusProtocolProfinet;
        private TranslationItem drivesDatabaseForceTransferPrincipleAxisDirect;
        private TranslationItem drivesDatabaseForceTransferPrincipleCogwheel;
        private TranslationItem drivesDatabaseForceTransferPrinciplePneumatical;
        private TranslationItem drivesDatabaseForceTransferPrincipleSpindleBall;
        private TranslationItem drivesDatabaseForceTransferPrincipleSpindleBallCentralSupport;
        private TranslationItem drivesDatabaseForceTransferPrincipleSpindleBallRace;
        private TranslationItem drivesDatabaseForceTransferPrincipleSpindleLead;
        private TranslationItem drivesDatabaseForceTransferPrincipleToothbelt;
        private TranslationItem drivesDatabaseForceTransferPrincipleUnkown;
        private TranslationItem drivesDatabaseGearNone;
        private TranslationItem drivesDatabaseGearRatioConfigurable;
        private TranslationItem drivesDatabaseGearSpecial;
        private TranslationItem drivesDatabaseGearUserDefined;
        private TranslationItem drivesDatabaseGuidanceBallBearing;
        private TranslationItem drivesDatabaseGuidanceBallLining;
        private TranslationItem drivesDatabaseGuidanceConstructionExtended;
        private TranslationItem drivesDatabaseGuidanceConstructionExtendedProtected;
        private TranslationItem drivesDatabaseGuidanceConstructionExtra;
        private TranslationItem drivesDatabaseGuidanceConstructionNoGuidance;
        private TranslationItem drivesDatabaseGuidanceConstructionProtected;
        private TranslationItem drivesDatabaseGuidanceConstructionShort;
        private TranslationItem drivesDatabaseGuidanceConstructionStandard;
        private TranslationItem drivesDatabaseGuidanceConstructionStandardProtected;
        private TranslationItem drivesDatabaseGuidanceGuideBall;
        private TranslationItem drivesDatabaseGuidanceGuideBallCage;
        private TranslationItem drivesDatabaseGuidanceGuideBallRace;
        private TranslationItem drivesDatabaseGuidanceGuideHeavy;
        private TranslationItem drivesDatabaseGuidanceGuideRoller;
        private TranslationItem drivesDatabaseGuidanceGuideSlide;
        private TranslationItem drivesDatabaseGuidanceNoGuidance;
        private TranslationItem drivesDatabaseMotionTypeLinearMotion;
        private TranslationItem drivesDatabaseMotionTypeLinearRotaryMotion;
        private TranslationItem drivesDatabaseMotionTypeRotaryMotion;
        private TranslationItem drivesDatabaseMotionTypeUnkown;
        private TranslationItem drivesDatabaseMotorTypeBrushedDC;
        private TranslationItem drivesDatabaseMotorTypeCommutedDC;
        private TranslationItem drivesDatabaseMotorTypeCommutedMaxonDC;
        private TranslationItem drivesDatabaseMotorTypeLinear;
        private TranslationItem drivesDatabaseMotorTypeServo;
        private TranslationItem drivesDatabaseMotorTypeStepper;
        private TranslationItem drivesDatabaseMotorTypeUnkown;
        private TranslationItem drivesDatabaseMotorUserDefined;
        private TranslationItem drivesDatabaseWorkingStrokeCustom;
        private TranslationItem enableDeveloperModeDialogEnable;
        private TranslationItem enableDeveloperModeDialogMessage;
        private TranslationItem enableDeveloperModeDialogMessagesErrorCaption;
        private TranslationItem enableDeveloperModeDialogMessagesErrorText;
        private TranslationItem enableDeveloperModeDialogMessagesSuccessCaption;
        private TranslationItem enableDeveloperModeDialogMessagesSuccessText;
        private TranslationItem enableDeveloperModeDialogTitle;
        private TranslationItem enhancedEnumRecordTypesPosAbsolute;
        private TranslationItem enhancedEnumRecordTypesPosRelativeA;
        private TranslationItem enhancedEnumRecordTypesPosRelativeN;
        private TranslationItem enumControlInterfacesCANopen;
        private TranslationItem enumControlInterfacesDigitalIo;
        private TranslationItem enumControlInterfacesModbus;
        private TranslationItem enumHomingExecutionOrderFirstXThenY;
        private TranslationItem enumHomingExecutionOrderFirstYThenX;
        private TranslationItem enumHomingMethodTargetsBlock;
        private TranslationItem enumLinearMeasurementsInch;
        private TranslationItem enumLinearMeasurementsMetric;
        private TranslationItem enumLoadVoltage24V;
        private TranslationItem enumLoadVoltage48V;
        private TranslationItem enumMotorPositionsBottom;
        private TranslationItem enumMotorPositionsTop;
        private TranslationItem enumPointOfOriginLowerLeftCorner1;
        private TranslationItem enumPointOfOriginLowerRightCorner2;
        private TranslationItem enumPointOfOriginUpperLeftCorner3;
        private TranslationItem enumPointOfOriginUpperRightCorner4;
        private TranslationItem enumRecordTypesPosAbsolute;
        private TranslationItem enumRecordTypesPosRelativeA;
        private TranslationItem enumRecordTypesPosRelativeN;
        private TranslationItem enumRotativeMeasurementsDegree;
        private TranslationItem enumRotativeMeasurementsRevolutions;
        private TranslationItem enumTraceDigitalDataComparatorsNode;
        private TranslationItem enumTraceDigitalDataEncoderIndexPulse;
        private TranslationItem enumTraceDigitalDataHomingSwitch;
        private TranslationItem enumTraceDigitalDataInactive;
        private TranslationItem enumTraceDigitalDataLimitSwitchNegative;
        private TranslationItem enumTraceDigitalDataLimitSwitchPositive;
        private TranslationItem enumTraceDigitalDataMotionNode;
        private TranslationItem enumTraceDigitalDataOperationStateNode;
        private TranslationItem enumTraceNumericDataAccelerationSetpointM1;
        private TranslationItem enumTraceNumericDataErrorActual;
        private TranslationItem enumTraceNumericDataI2TLevel;
        private TranslationItem enumTraceNumericDataInactive;
        private TranslationItem enumTraceNumericDataMotorCurrentNode;
        private TranslationItem enumTraceNumericDataOperationMode;
        private TranslationItem enumTraceNumericDataPositionNodeAxis;
        private TranslationItem enumTraceNumericDataPositionNodeMotor;
        private TranslationItem enumTraceNumericDataPowerStageTemperature;
        private TranslationItem enumTraceNumericDataRecordNumberNode;
        private TranslationItem enumTraceNumericDataVelocityNode;
        private TranslationItem enumTraceNumericDataWarningActual;
        private TranslationItem errorProviderBetween;
        private TranslationItem errorProviderCableLenght;
        private TranslationItem errorProviderFirmwareVersion0103CurrentValue;
        private TranslationItem errorProviderFollowingSetInvalid;
        private TranslationItem errorProviderGreaterThanZero;
        private TranslationItem errorProviderLimitedValue;
        private TranslationItem errorProviderValidAxisZeroPoint;
        private TranslationItem fHPPGroup2;
        private TranslationItem fHPPGroup3;
        private TranslationItem fHPPGroup4;
        private TranslationItem fHPPGroup5;
        private TranslationItem fHPPObject00CD01;
        private TranslationItem fHPPObject00E601;
        private TranslationItem fHPPObject011801;
        private TranslationItem fHPPObject012Cxx;
        private TranslationItem fHPPObject012Dxx;
        private TranslationItem fHPPObject012F01;
        private TranslationItem fHPPObject013001;
        private TranslationItem fHPPObject0136xx;
        private TranslationItem fHPPObject015E01;
        private TranslationItem fHPPObject015F01;
        private TranslationItem fHPPObject01FE01;
        private TranslationItem fHPPObject020801;
        private TranslationItem fHPPObject021C01;
        private TranslationItem fHPPObject021D01;
        private TranslationItem fHPPObject021E01;
        private TranslationItem fHPPObject021F01;
        private TranslationItem fHPPObject022001;
        private TranslationItem fHPPObject022301;
        private TranslationItem fHPPObject022401;
        private TranslationItem fHPPObject022801;
        private TranslationItem fHPPObject023001;
        private TranslationItem fHPPObject023101;
        private TranslationItem fHPPObject023601;
        private TranslationItem fHPPObject024501;
        private TranslationItem fHPPObject024601;
        private TranslationItem fHPPObject03FE01;
        private TranslationItem fHPPObject03FF01;
        private TranslationItem fHPPObject040301;
        private TranslationItem fHPPObject041201;
        private TranslationItem fHPPObject041301;
        private TranslationItem fHPPObject041501;
        private TranslationItem fHPPObject042301;
        private TranslationItem fHPPObject042A01;
        private TranslationItem fHPPObject042F01;
        private TranslationItem fHPPObject043101;
        private TranslationItem fHPPPlusMonitorHex;
        private TranslationItem fHPPPlusMonitorTabPageRequest;
        private TranslationItem fHPPPlusMonitorTabPageResponse;
        private TranslationItem findDeviceMultipleResultsDialogMessage;
        private TranslationItem findDeviceMultipleResultsDialogTitle;
        private TranslationItem findDeviceMultipleResultsDialogUnknown;
        private TranslationItem grouplineAxisMotorUnitPlanarSurfaceGantry;
        private TranslationItem ipConfigurationDialogAutomaticIp;
        private TranslationItem ipConfigurationDialogDHCP;
        private TranslationItem ipConfigurationDialogDefaultGateway;
        private TranslationItem ipConfigurationDialogDescription;
        private TranslationItem ipConfigurationDialogIpAddress;
        private TranslationItem ipConfigurationDialogManualIp;
        private TranslationItem ipConfigurationDialogSubnetMask;
        private TranslationItem ipConfigurationDialogTitle;
        private TranslationItem manualMoveUserControlButtonTeachAxisZeroPoint;
        private TranslationItem manualMoveUserControlButtonTeachInactive;
        private TranslationItem manualMoveUserControlButtonTeachPosition;
        private TranslationItem manualMoveUserControlButtonTeachProjectZeroPoint;
        private TranslationItem manualMoveUserControlButtonTeachSoftwareLimitNegative;
        private TranslationItem manualMoveUserControlButtonTeachSoftwareLimitPositive;
        private TranslationItem manualMoveUserControlToolTipButtonTeachAxisZeroPoint;
        private TranslationItem manualMoveUserControlToolTipButtonTeachPosition;
        private TranslationItem manualMoveUserControlToolTipButtonTeachProjectZeroPoint;
        private TranslationItem manualMoveUserControlToolTipButtonTeachSoftwareLimitNegative;
        private TranslationItem manualMoveUserControlToolTipButtonTeachSoftwareLimitPositive;
        private TranslationItem menuCommandFirmwareDownload;
        private TranslationItem menuCommandMeasurements;
        private TranslationItem menuCommandLogin;
        private TranslationItem menuCommandLogout;
        private TranslationItem menuCommandNetworkSettings;
        private TranslationItem menuCommandOnline;
        private TranslationItem messageDialogWrongDevice;
        private TranslationItem messageDialogWrongDeviceName;
        private TranslationItem messageDialogWrongDeviceNameTitle;
        private TranslationItem messageDialogWrongDeviceTitle;
        private TranslationItem motionCompleteLed;
        private TranslationItem onlinePageDiagnosis;
        private TranslationItem onlinePageDiagnosisAdditionalInfo;
        private TranslationItem onlinePageDiagnosisCounter;
        private TranslationItem onlinePageDiagnosisDelete;
        private TranslationItem onlinePageDiagnosisDiagnosticMemory;
        private TranslationItem onlinePageDiagnosisExport;
        private TranslationItem onlinePageDiagnosisExportEmptyMessage;
        private TranslationItem onlinePageDiagnosisExportFilter;
        private TranslationItem onlinePageDiagnosisExportTitle;
        private TranslationItem onlinePageDiagnosisFaultNumber;
        private TranslationItem onlinePageDiagnosisMessage;
        private TranslationItem onlinePageDiagnosisRead;
        private TranslationItem onlinePageDiagnosisTimestamp;
        private TranslationItem onlinePageDiagnosisType;
        private TranslationItem onlinePageDigitalIOInputsControlEnableAckError;
        private TranslationItem onlinePageDigitalIOInputsDeleteRestDistance;
        private TranslationItem onlinePageDigitalIOInputsFlyingMeasure;
        private TranslationItem onlinePageDigitalIOInputsFlyingMeasureDIO;
        private TranslationItem onlinePageDigitalIOInputsOpenBrake;
        private TranslationItem onlinePageDigitalIOInputsRecordSelection1;
        private TranslationItem onlinePageDigitalIOInputsRecordSelection2;
        private TranslationItem onlinePageDigitalIOInputsRecordSelection3;
        private TranslationItem onlinePageDigitalIOInputsRecordSelection4;
        private TranslationItem onlinePageDigitalIOInputsRecordSelection5;
        private TranslationItem onlinePageDigitalIOInputsReserved;
        private TranslationItem onlinePageDigitalIOInputsSetSelection32;
        private TranslationItem onlinePageDigitalIOInputsStart;
        private TranslationItem onlinePageDigitalIOInputsStartRecordExecution;
        private TranslationItem onlinePageDigitalIOInputsStoInput1;
        private TranslationItem onlinePageDigitalIOInputsStoInput2;
        private TranslationItem onlinePageDigitalIOInputsSwitchInput1;
        private TranslationItem onlinePageDigitalIOInputsSwitchInput2;
        private TranslationItem onlinePageDigitalIOInputsTeach;
        private TranslationItem onlinePageDigitalIOOutputs24VLoad;
        private TranslationItem onlinePageDigitalIOOutputsFault;
        private TranslationItem onlinePageDigitalIOOutputsReadyDIO;
        private TranslationItem onlinePageFhppPlus;
        private TranslationItem onlinePageHoming;
        private TranslationItem onlinePageHomingDynamicDataActualPositionX;
        private TranslationItem onlinePageHomingDynamicDataActualPositionY;
        private TranslationItem onlinePageHomingLabelDirection;
        private TranslationItem onlinePageHomingLabelTarget;
        private TranslationItem onlinePageHomingStartHoming;
        private TranslationItem onlinePageHomingToolTipStartHoming;
        private TranslationItem onlinePageManualMove;
        private TranslationItem onlinePageManualMoveAxisXLabel;
        private TranslationItem onlinePageManualMoveAxisYLabel;
        private TranslationItem onlinePageManualMoveButtonTeachInactive;
        private TranslationItem onlinePageManualMoveContStepLabel;
        private TranslationItem onlinePageManualMoveCurrentPositionLabel;
        private TranslationItem onlinePageManualMoveIncrement;
        private TranslationItem onlinePageManualMoveManualControlGroupbox;
        private TranslationItem onlinePageManualMoveSingleStepLabel;
        private TranslationItem onlinePageManualMoveToolTipJogLeftX;
        private TranslationItem onlinePageManualMoveToolTipJogLeftY;
        private TranslationItem onlinePageManualMoveToolTipJogRightX;
        private TranslationItem onlinePageManualMoveToolTipJogRightY;
        private TranslationItem onlinePageManualMoveToolTipSingeStepLeftX;
        private TranslationItem onlinePageManualMoveToolTipSingeStepLeftY;
        private TranslationItem onlinePageManualMoveToolTipSingeStepRightX;
        private TranslationItem onlinePageManualMoveToolTipSingeStepRightY;
        private TranslationItem onlinePageManualMoveVelocity;
        private TranslationItem onlinePageOperate;
        private TranslationItem onlinePageOperateAdditionalStates;
        private TranslationItem onlinePageOperateAdditionalStatesExternStop;
        private TranslationItem onlinePageOperateAdditionalStatesHomingSwitch;
        private TranslationItem onlinePageOperateAdditionalStatesHomingValid;
        private TranslationItem onlinePageOperateAdditionalStatesLimitSwitchNegative;
        private TranslationItem onlinePageOperateAdditionalStatesLimitSwitchPositive;
        private TranslationItem onlinePageOperateDynamicData;
        private TranslationItem onlinePageOperateDynamicDataActualAccelerationM1;
        private TranslationItem onlinePageOperateDynamicDataActualAccelerationM2;
        private TranslationItem onlinePageOperateDynamicDataActualPositionM1;
        private TranslationItem onlinePageOperateDynamicDataActualPositionM2;
        private TranslationItem onlinePageOperateDynamicDataActualPositionX;
        private TranslationItem onlinePageOperateDynamicDataActualPositionY;
        private TranslationItem onlinePageOperateDynamicDataActualVelocityM1;
        private TranslationItem onlinePageOperateDynamicDataActualVelocityM2;
        private TranslationItem onlinePageOperateDynamicDataContouringErrorM1;
        private TranslationItem onlinePageOperateDynamicDataContouringErrorM2;
        private TranslationItem onlinePageOperateDynamicDataIntermediateCircuitVoltage;
        private TranslationItem onlinePageOperateDynamicDataKmCounterX;
        private TranslationItem onlinePageOperateDynamicDataKmCounterY;
        private TranslationItem onlinePageOperateDynamicDataLogicVoltage;
        private TranslationItem onlinePageOperateDynamicDataMotorCurrentM1;
        private TranslationItem onlinePageOperateDynamicDataMotorCurrentM2;
        private TranslationItem onlinePageOperateDynamicDataRecordNumber;
        private TranslationItem onlinePageOperateDynamicDataTargetAccelerationM1;
        private TranslationItem onlinePageOperateDynamicDataTargetAccelerationM2;
        private TranslationItem onlinePageOperateDynamicDataTargetPositionM1;
        private TranslationItem onlinePageOperateDynamicDataTargetPositionM2;
        private TranslationItem onlinePageOperateDynamicDataTargetPositionX;
        private TranslationItem onlinePageOperateDynamicDataTargetPositionY;
        private TranslationItem onlinePageOperateDynamicDataTargetVelocityM1;
        private TranslationItem onlinePageOperateDynamicDataTargetVelocityM2;
        private TranslationItem onlinePageOptimize;
        private TranslationItem onlinePageOptimizeCurrentControl;
        private TranslationItem onlinePageOptimizeCurrentControlGain;
        private TranslationItem onlinePageOptimizeCurrentControlTimeConstant;
        private TranslationItem onlinePageOptimizePositionControl;
        private TranslationItem onlinePageOptimizePositionControlGain;
        private TranslationItem onlinePageOptimizePositionControlMaxCorrectionVelocity;
        private TranslationItem onlinePageOptimizeVelocityControl;
        private TranslationItem onlinePageOptimizeVelocityControlActualVelocityFilter;
        private TranslationItem onlinePageOptimizeVelocityControlGain;
        private TranslationItem onlinePageOptimizeVelocityControlTimeConstant;
        private TranslationItem onlinePagePermanentTrace;
        private TranslationItem onlinePagePermanentTraceI2TLevelM1;
        private TranslationItem onlinePagePermanentTraceI2TLevelM2;
        private TranslationItem onlinePageTerminal;
        private TranslationItem onlinePageTerminalButtonRead;
        private TranslationItem onlinePageTerminalButtonWrite;
        private TranslationItem onlinePageTerminalGroupBoxTerminal;
        private TranslationItem onlinePageTerminalLabelAnswer;
        private TranslationItem onlinePageTerminalLabelIndex;
        private TranslationItem onlinePageTerminalLabelObject;
        private TranslationItem onlinePageTerminalLabelSubIndex;
        private TranslationItem onlinePageToLED;
        private TranslationItem outputWindowsWrongDevice;
        private TranslationItem parameterPageAxis;
        private TranslationItem parameterPageAxisLimitsAcceleration;
        private TranslationItem parameterPageAxisLimitsCommonRestrictions;
        private TranslationItem parameterPageAxisLimitsQuickStop;
        private TranslationItem parameterPageAxisLimitsStopDelays;
        private TranslationItem parameterPageAxisLimitsVelocity;
        private TranslationItem parameterPageAxisLimitsWarning;
        private TranslationItem parameterPageAxisOptions;
        private TranslationItem parameterPageAxisOptionsInput1;
        private TranslationItem parameterPageAxisOptionsInput2;
        private TranslationItem parameterPageConfiguration;
        private TranslationItem parameterPageConfigurationControlInterface;
        private TranslationItem parameterPageConfigurationGroupboxMechanics;
        private TranslationItem parameterPageConfigurationIntermediateCircuitVoltage;
        private TranslationItem parameterPageConfigurationLabelAxisType;
        private TranslationItem parameterPageConfigurationLabelBrakePresent;
        private TranslationItem parameterPageConfigurationLabelFamily;
        private TranslationItem parameterPageConfigurationLabelFamilyName;
        private TranslationItem parameterPageConfigurationLabelMotorPosition;
        private TranslationItem parameterPageConfigurationLabelVariantBrakeAvailable;
        private TranslationItem parameterPageConfigurationLabelVariantMotorPosition;
        private TranslationItem parameterPageConfigurationLabelWorkspaceX;
        private TranslationItem parameterPageConfigurationLabelWorkspaceY;
        private TranslationItem parameterPageConfigurationMotorPositionBottom;
        private TranslationItem parameterPageConfigurationMotorPositionTop;
        private TranslationItem parameterPageConfigurationMotorWithBrake;
        private TranslationItem parameterPageConfigurationMotorWithoutBrake;
        private TranslationItem parameterPageConfigurationSetSizeHint;
        private TranslationItem parameterPageConfigurationSize;
        private TranslationItem parameterPageConfigurationValueBrakeNotPresent;
        private TranslationItem parameterPageConfigurationValueBrakePresent;
        private TranslationItem parameterPageControlInterface;
        private TranslationItem parameterPageControlInterfaceGroupbox;
        private TranslationItem parameterPageController;
        private TranslationItem parameterPageControllerControllerInfo;
        private TranslationItem parameterPageControllerFirmwareVersion;
        private TranslationItem parameterPageControllerHardwareVersion;
        private TranslationItem parameterPageControllerMessages;
        private TranslationItem parameterPageControllerMessagesFollowingErrorDelay;
        private TranslationItem parameterPageControllerMessagesFollowingErrorValue;
        private TranslationItem parameterPageControllerMessagesFollwoingError;
        private TranslationItem parameterPageControllerMessagesMotionComplete;
        private TranslationItem parameterPageControllerMessagesMotionCompleteDelay;
        private TranslationItem parameterPageControllerMessagesMotionCompleteWindowPosition;
        private TranslationItem parameterPageControllerMessagesVelocityZero;
        private TranslationItem parameterPageControllerMessagesVelocityZeroDelay;
        private TranslationItem parameterPageControllerMessagesVelocityZeroWindow;
        private TranslationItem parameterPageControllerOfflineInfo;
        private TranslationItem parameterPageControllerSerialNumber;
        private TranslationItem parameterPageControllerUnknown;
        private TranslationItem parameterPageControllerWarningTimeoutMonitoring;
        private TranslationItem parameterPageControllerWarningValidator;
        private TranslationItem parameterPageDefaultSettings;
        private TranslationItem parameterPageDefaultSettingsAcceleration;
        private TranslationItem parameterPageDefaultSettingsBasicData;
        private TranslationItem parameterPageDefaultSettingsBasicDataLimits;
        private TranslationItem parameterPageDefaultSettingsDeceleration;
        private TranslationItem parameterPageDefaultSettingsHint;
        private TranslationItem parameterPageDefaultSettingsMaximumDistance;
        private TranslationItem parameterPageDefaultSettingsMaximumForce;
        private TranslationItem parameterPageDefaultSettingsMaximumOffsetPosition;
        private TranslationItem parameterPageDefaultSettingsMaximumOffsetVelocity;
        private TranslationItem parameterPageDefaultSettingsReset;
        private TranslationItem parameterPageDefaultSettingsSmoothingAcceleration;
        private TranslationItem parameterPageDefaultSettingsSmoothingDeceleration;
        private TranslationItem parameterPageDefaultSettingsTorqueFeedForward;
        private TranslationItem parameterPageDefaultSettingsVelocity;
        private TranslationItem parameterPageDigitalIOFlyingMeasure;
        private TranslationItem parameterPageDigitalIOFlyingMeasureMode;
        private TranslationItem parameterPageDirectMode;
        private TranslationItem parameterPageDirectModeAcceleration;
        private TranslationItem parameterPageDirectModeBasisAcceleration;
        private TranslationItem parameterPageDirectModeDeceleration;
        private TranslationItem parameterPageDirectModeDisableOperation;
        private TranslationItem parameterPageDirectModeEndVelocity;
        private TranslationItem parameterPageDirectModeForceMode;
        private TranslationItem parameterPageDirectModeGeneral;
        private TranslationItem parameterPageDirectModeHaltBehaviour;
        private TranslationItem parameterPageDirectModeMaximumDistance;
        private TranslationItem parameterPageDirectModeMaximumForce;
        private TranslationItem parameterPageDirectModeMaximumOffset;
        private TranslationItem parameterPageDirectModeMaxVelocity;
        private TranslationItem parameterPageDirectModeOptionCodes;
        private TranslationItem parameterPageDirectModePositioningMode;
        private TranslationItem parameterPageDirectModeQuickStop;
        private TranslationItem parameterPageDirectModeSetMessages;
        private TranslationItem parameterPageDirectModeSetMessagesComparators;
        private TranslationItem parameterPageDirectModeSetMessagesForce;
        private TranslationItem parameterPageDirectModeSetMessagesMaximum;
        private TranslationItem parameterPageDirectModeSetMessagesMinimum;
        private TranslationItem parameterPageDirectModeSetMessagesPosition;
        private TranslationItem parameterPageDirectModeSetMessagesTime;
        private TranslationItem parameterPageDirectModeSetMessagesVelocity;
        private TranslationItem parameterPageDirectModeSetMessagesWindowTime;
        private TranslationItem parameterPageDirectModeShutdown;
        private TranslationItem parameterPageDirectModeSmoothingAcceleration;
        private TranslationItem parameterPageDirectModeSmoothingDeceleration;
        private TranslationItem parameterPageDirectModeStartCondition;
        private TranslationItem parameterPageDirectModeStartDelay;
        private TranslationItem parameterPageDirectModeTorqueFeedForward;
        private TranslationItem parameterPageDirectModeVelocity;
        private TranslationItem parameterPageDirectModeVelocityMode;
        private TranslationItem parameterPageErrorManagement;
        private TranslationItem parameterPageErrorManagementDefaultValues;
        private TranslationItem parameterPageErrorManagementDiagnosisSaveActive;
        private TranslationItem parameterPageErrorManagementDiagnosisSaveInactive;
        private TranslationItem parameterPageErrorManagementOutputStageOff;
        private TranslationItem parameterPageErrorManagementOutputStageOn;
        private TranslationItem parameterPageErrorManagementSorting;
        private TranslationItem parameterPageErrorManagementTableHeaderDiagnosisSave;
        private TranslationItem parameterPageErrorManagementTableHeaderError;
        private TranslationItem parameterPageErrorManagementTableHeaderErrorText;
        private TranslationItem parameterPageErrorManagementTableHeaderIgnore;
        private TranslationItem parameterPageErrorManagementTableHeaderNumber;
        private TranslationItem parameterPageErrorManagementTableHeaderOutputStageOn;
        private TranslationItem parameterPageErrorManagementTableHeaderReactionOnError;
        private TranslationItem parameterPageErrorManagementTableHeaderWarning;
        private TranslationItem parameterPageFieldbusEthernetIpAddressType;
        private TranslationItem parameterPageFieldbusEthernetIpAutomaticIp;
        private TranslationItem parameterPageFieldbusEthernetIpAutoNegotiation;
        private TranslationItem parameterPageFieldbusEthernetIpConfigurationMode;
        private TranslationItem parameterPageFieldbusEthernetIpCurrentSettings;
        private TranslationItem parameterPageFieldbusEthernetIpCustomIp;
        private TranslationItem parameterPageFieldbusEthernetIpDuplexMode;
        private TranslationItem parameterPageFieldbusEthernetIpFieldbusDeviceName;
        private TranslationItem parameterPageFieldbusEthernetIpGateway;
        private TranslationItem parameterPageFieldbusEthernetIpIpAddress;
        private TranslationItem parameterPageFieldbusEthernetIpMacAddress;
        private TranslationItem parameterPageFieldbusEthernetIpManualAssignment;
        private TranslationItem parameterPageFieldbusEthernetIpParameter;
        private TranslationItem parameterPageFieldbusEthernetIpPort1;
        private TranslationItem parameterPageFieldbusEthernetIpPort2;
        private TranslationItem parameterPageFieldbusEthernetIpPortConfiguration;
        private TranslationItem parameterPageFieldbusEthernetIpSpeed;
        private TranslationItem parameterPageFieldbusEthernetIpSubnetmask;
        private TranslationItem parameterPageFieldbusFHPPPlusEditor;
        private TranslationItem parameterPageFieldbusOperationParametersAddress;
        private TranslationItem parameterPageFieldbusOperationParametersBaudrate;
        private TranslationItem parameterPageFieldbusOperationParametersCanID;
        private TranslationItem parameterPageFieldbusOperationParametersCycleTime;
        private TranslationItem parameterPageFieldbusOperationParametersDistributedClocks;
        private TranslationItem parameterPageFieldbusOperationParametersParameter;
        private TranslationItem parameterPageFieldbusOperationParametersProfile;
        private TranslationItem parameterPageFieldbusOperationParametersSyncUnitCycleTime;
        private TranslationItem parameterPageFieldbusProfiNetCurrentSettings;
        private TranslationItem parameterPageFieldbusProfiNetFieldbusDeviceName;
        private TranslationItem parameterPageFieldbusProfiNetGateway;
        private TranslationItem parameterPageFieldbusProfiNetIpAddress;
        private TranslationItem parameterPageFieldbusProfiNetMacAddress0;
        private TranslationItem parameterPageFieldbusProfiNetMacAddress1;
        private TranslationItem parameterPageFieldbusProfiNetMacAddress2;
        private TranslationItem parameterPageFieldbusProfiNetParameter;
        private TranslationItem parameterPageFieldbusProfiNetParameterization;
        private TranslationItem parameterPageFieldbusProfiNetSubnetmask;
        private TranslationItem parameterPageHoming;
        private TranslationItem parameterPageHomingAutomaticHoming;
        private TranslationItem parameterPageHomingAxisSwitchPositionControlGroupBoxAxisSwitchPosition;
        private TranslationItem parameterPageHomingAxisSwitchPositionControlValuePanelIndexPulseDistance;
        private TranslationItem parameterPageHomingDirection;
        private TranslationItem parameterPageHomingExecutionOrder;
        private TranslationItem parameterPageHomingForceLimit;
        private TranslationItem parameterPageHomingGoToAxisZeroPoint;
        private TranslationItem parameterPageHomingHomingMethod;
        private TranslationItem parameterPageHomingHomingSwitchPositionControlGroupBoxHomingSwitchPosition;
        private TranslationItem parameterPageHomingHomingSwitchPositionControlValuePanelIndexPulseDistance;
        private TranslationItem parameterPageHomingMaxAcceleration;
        private TranslationItem parameterPageHomingMethod;
        private TranslationItem parameterPageHomingNote;
        private TranslationItem parameterPageHomingOptions;
        private TranslationItem parameterPageHomingParameters;
        private TranslationItem parameterPageHomingSearchVelocity;
        private TranslationItem parameterPageHomingSettings;
        private TranslationItem parameterPageHomingStopHoming;
        private TranslationItem parameterPageHomingTimeout;
        private TranslationItem parameterPageHomingTimeoutMonitoring;
        private TranslationItem parameterPageHomingToolTipStopHoming;
        private TranslationItem parameterPageJogMode;
        private TranslationItem parameterPageJogModeAcceleration;
        private TranslationItem parameterPageJogModeCrawlingVelocity;
        private TranslationItem parameterPageJogModeMaximumVelocity;
        private TranslationItem parameterPageJogModeParameter;
        private TranslationItem parameterPageJogModeSlowMovingTime;
        private TranslationItem parameterPageMeasurements;
        private TranslationItem parameterPageMeasurementsAxisX;
        private TranslationItem parameterPageMeasurementsAxisY;
        private TranslationItem parameterPageMeasurementsAxisZeroPoint;
        private TranslationItem parameterPageMeasurementsCoordinateSystem;
        private TranslationItem parameterPageMeasurementsExternalGear;
        private TranslationItem parameterPageMeasurementsFeedConstant;
        private TranslationItem parameterPageMeasurementsFeedConstantMeasured;
        private TranslationItem parameterPageMeasurementsFeedConstantMotor1;
        private TranslationItem parameterPageMeasurementsFeedConstantMotor2;
        private TranslationItem parameterPageMeasurementsFeedConstantNominal;
        private TranslationItem parameterPageMeasurementsInternalGear;
        private TranslationItem parameterPageMeasurementsLabelAxisZeroPoint;
        private TranslationItem parameterPageMeasurementsMotor1;
        private TranslationItem parameterPageMeasurementsMotor2;
        private TranslationItem parameterPageMeasurementsPositionRange;
        private TranslationItem parameterPageMeasurementsProjectZeroPoint;
        private TranslationItem parameterPageMeasurementsSWLimitNegative;
        private TranslationItem parameterPageMeasurementsSWLimitPositive;
        private TranslationItem parameterPageMeasurementsSWLimitsDisable;
        private TranslationItem parameterPageMeasurementsTeachInformationPZ;
        private TranslationItem parameterPageMeasurementsTeachInformationSLN;
        private TranslationItem parameterPageMeasurementsTeachInformationSLP;
        private TranslationItem parameterPageMeasurementsUsableStroke;
        private TranslationItem parameterPageMeasurementsWorkingStroke;
        private TranslationItem parameterPageMeasurementsZeroPointsEndPositions;
        private TranslationItem parameterPageMotorData;
        private TranslationItem parameterPageMotorDataBrakeControlBrakeTiming;
        private TranslationItem parameterPageMotorDataBrakeControlLockDelay;
        private TranslationItem parameterPageMotorDataBrakeControlUnlockDelay;
        private TranslationItem parameterPageMotorDataMotorOperationBasisCurrent;
        private TranslationItem parameterPageMotorDataMotorOperationOperationMode;
        private TranslationItem parameterPageMotorDataRatedCurrentMessage;
        private TranslationItem parameterPageNetworkSettingsButtonSetNetworkSettings;
        private TranslationItem parameterPageNetworkSettingsControlViaEthernet;
        private TranslationItem parameterPageNetworkSettingsCurrentIp;
        private TranslationItem parameterPageNetworkSettingsCurrentMode;
        private TranslationItem parameterPageNetworkSettingsCurrentSettings;
        private TranslationItem parameterPageNetworkSettingsPort;
        private TranslationItem parameterPageNetworkSettingsPortWarning;
        private TranslationItem parameterPageNetworkSettingsTimeout;
        private TranslationItem parameterPageNetworkSettingsTimeoutActivate;
        private TranslationItem parameterPageNetworkSettingsTimeoutActive;
        private TranslationItem parameterPageNetworkSettingsTimeoutDeactivate;
        private TranslationItem parameterPageNetworkSettingsTimeoutMonitoring;
        private TranslationItem parameterPageNetworkSettingsTitle;
        private TranslationItem parameterPageRecordTable;
        private TranslationItem parameterPageRecordTableAcceleration;
        private TranslationItem parameterPageRecordTableBasicData;
        private TranslationItem parameterPageRecordTableBasicDataLimits;
        private TranslationItem parameterPageRecordTableBasicDataMaximumDistance;
        private TranslationItem parameterPageRecordTableBasicDataMaximumForce;
        private TranslationItem parameterPageRecordTableBasicDataMaximumOffset;
        private TranslationItem parameterPageRecordTableBasicDataSmoothingAcceleration;
        private TranslationItem parameterPageRecordTableBasicDataSmoothingAccelerationDeceleration;
        private TranslationItem parameterPageRecordTableBasicDataSmoothingDeceleration;
        private TranslationItem parameterPageRecordTableComment;
        private TranslationItem parameterPageRecordTableHeaderNumber;
        private TranslationItem parameterPageRecordTableJerk;
        private TranslationItem parameterPageRecordTableSetMessages;
        private TranslationItem parameterPageRecordTableSetMessagesForceComparator;
        private TranslationItem parameterPageRecordTableSetMessagesMaximum;
        private TranslationItem parameterPageRecordTableSetMessagesMinimum;
        private TranslationItem parameterPageRecordTableSetMessagesPositionComparator;
        private TranslationItem parameterPageRecordTableSetMessagesTimeComparator;
        private TranslationItem parameterPageRecordTableSetMessagesVelocityComparator;
        private TranslationItem parameterPageRecordTableSetMessagesWindowTime;
        private TranslationItem parameterPageRecordTableSetSequence;
        private TranslationItem parameterPageRecordTableSetSequenceCondition;
        private TranslationItem parameterPageRecordTableSetSequenceFinalVelocity;
        private TranslationItem parameterPageRecordTableSetSequenceFollowingSet;
        private TranslationItem parameterPageRecordTableSetSequenceMCVisible;
        private TranslationItem parameterPageRecordTableSetSequenceStartDelay;
        private TranslationItem parameterPageRecordTableSyncAcceleration;
        private TranslationItem parameterPageRecordTableSyncJerk;
        private TranslationItem parameterPageRecordTableSyncTargetX;
        private TranslationItem parameterPageRecordTableSyncTargetY;
        private TranslationItem parameterPageRecordTableSyncType;
        private TranslationItem parameterPageRecordTableSyncVelocity;
        private TranslationItem parameterPageRecordTableTarget;
        private TranslationItem parameterPageRecordTableTargetX;
        private TranslationItem parameterPageRecordTableTargetY;
        private TranslationItem parameterPageRecordTableType;
        private TranslationItem parameterPageRecordTableVelocity;
        private TranslationItem parameterPageSetpointData;
        private TranslationItem parameterPageSetpointDataDirectMode;
        private TranslationItem parameterPageSetpointDataDirectModeAcceleration;
        private TranslationItem parameterPageSetpointDataDirectModeJerk;
        private TranslationItem parameterPageSetpointDataDirectModeVelocity;
        private TranslationItem parameterPageSetpointDataQuickStop;
        private TranslationItem parameterPageSetpointDataStopDecelerations;
        private TranslationItem parameterPageTrace;
        private TranslationItem parameterPageTraceConfiguration;
        private TranslationItem parameterPageTraceConfigurationData;
        private TranslationItem parameterPageTraceConfigurationDisplayMode;
        private TranslationItem parameterPageTraceConfigurationDisplayModeNewPage;
        private TranslationItem parameterPageTraceConfigurationDisplayModeSameViewOverlay;
        private TranslationItem parameterPageTraceConfigurationDisplayModeSameViewReplace;
        private TranslationItem parameterPageTraceConfigurationTraceChannel1;
        private TranslationItem parameterPageTraceConfigurationTraceChannel2;
        private TranslationItem parameterPageTraceConfigurationTraceChannel3;
        private TranslationItem parameterPageTraceConfigurationTraceChannel4;
        private TranslationItem parameterPageTraceConfigurationTraceSettings;
        private TranslationItem parameterPageTraceConfigurationTraceSettingsDelay;
        private TranslationItem parameterPageTraceConfigurationTraceSettingsDuration;
        private TranslationItem parameterPageTraceConfigurationTraceSettingsResolution;
        private TranslationItem parameterPageTraceConfigurationTrigger;
        private TranslationItem parameterPageTraceConfigurationTriggerEdge;
        private TranslationItem parameterPageTraceConfigurationTriggerMode;
        private TranslationItem parameterPageTraceConfigurationTriggerThreshold;
        private TranslationItem parameterPageTraceConfigurationType;
        private TranslationItem planarSurfaceGantryTypeLabel;
        private TranslationItem pluginName;
        private TranslationItem printActive;
        private TranslationItem printInactive;
        private TranslationItem printNo;
        private TranslationItem printNotPresent;
        private TranslationItem printPresent;
        private TranslationItem printYes;
        private TranslationItem progressHandlerDeleteDiagnosticMemoryMessage;
        private TranslationItem progressHandlerDeleteDiagnosticMemoryTitle;
        private TranslationItem progressHandlerReadDiagnosticMemoryMessage;
        private TranslationItem progressHandlerReadDiagnosticMemoryTitle;
        private TranslationItem readyLed;
        private TranslationItem releaseLed;
        private TranslationItem unitI2TLevelPercent;
        private TranslationItem unitsCurrent;
        private TranslationItem unitsDegree;
        private TranslationItem unitsFeedConstantImperial;
        private TranslationItem unitsFeedConstantMetric;
        private TranslationItem unitsInch;
        private TranslationItem unitsInductance;
        private TranslationItem unitsMeter;
        private TranslationItem unitsMillimeter;
        private TranslationItem unitsMomentOfInertiaImperial;
        private TranslationItem unitsMomentOfInertiaMetric;
        private TranslationItem unitsResistance;
        private TranslationItem unitsRevolution;
        private TranslationItem unitsTemperature;
        private TranslationItem unitsTorqueConstantImperial;
        private TranslationItem unitsTorqueConstantMetric;
        private TranslationItem unitsTorqueImperial;
        private TranslationItem unitsTorqueMetric;
        private TranslationItem unitStrokeMetric;
        private TranslationItem unitsVelocityRotativeDegree;
        private TranslationItem unitsVelocityRotativeRevolution;
        private TranslationItem unitsVoltage;
        private TranslationItem userControlCmmoBaseTestModeUserControlUndockedMessage;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationAxisMotorUnit;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationBrake;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationEncoder;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationFeedConstant;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationGuidance;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationInternalGear;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationMotor;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationNoData;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationPartNumberLabel;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationPartNumberTitle;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationPresent;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationSize;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationTechnology;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationTitle;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationType;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationUnlimited;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationVariant;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationWorkingStroke;
        private TranslationItem wizardStepsAxisMotorUnitConfigurationWorkingStrokeRotative;
        private TranslationItem wizardStepsAxisOptionsExternalGear;
        private TranslationItem wizardStepsAxisOptionsGear;
        private TranslationItem wizardStepsAxisOptionsPresent;
        private TranslationItem wizardStepsAxisOptionsSetup;
        private TranslationItem wizardStepsAxisOptionsTitle;
        private TranslationItem wizardStepsAxisSetupConnectionShaft;
        private TranslationItem wizardStepsCommonResult;
        private TranslationItem wizardStepsDirectDriveConfigurationBrake;
        private TranslationItem wizardStepsDirectDriveConfigurationCableLength;
        private TranslationItem wizardStepsDirectDriveConfigurationDirectDrive;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemEncoderAnalogue;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDefault;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDigital;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat21;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat22;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialHiperface;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemEncoderType;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemLineCount;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithABTrack;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithIndexTrack;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithReferencePulse;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ0Track;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ1Track;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemOptionYaskawa;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemPowerSupply;
        private TranslationItem wizardStepsDirectDriveConfigurationMeasuringSystemTitle;
        private TranslationItem wizardStepsDirectDriveConfigurationMotorCable;
        private TranslationItem wizardStepsDirectDriveConfigurationNoData;
        private TranslationItem wizardStepsDirectDriveConfigurationSize;
        private TranslationItem wizardStepsDirectDriveConfigurationTitle;
        private TranslationItem wizardStepsDirectDriveConfigurationType;
        private TranslationItem wizardStepsDirectDriveConfigurationVariant;
        private TranslationItem wizardStepsDirectDriveConfigurationWorkingStroke;
        private TranslationItem wizardStepsMessagesClosedLoopDataWarningHint;
        private TranslationItem wizardStepsMessagesFindDeviceApplyAxisMessage;
        private TranslationItem wizardStepsMessagesFindDeviceApplyCaption;
        private TranslationItem wizardStepsMessagesFindDeviceApplyControllerMessage;
        private TranslationItem wizardStepsMessagesFindDeviceApplyMotorControllerMessage;
        private TranslationItem wizardStepsMessagesFindDeviceApplyMotorMessage;
        private TranslationItem wizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage;
        private TranslationItem wizardStepsMessagesFindDeviceInvalidDeviceTypeCaption;
        private TranslationItem wizardStepsMessagesFindDeviceInvalidDriveSystemCaption;
        private TranslationItem wizardStepsMessagesFindDeviceInvalidMotionTypeCaption;
        private TranslationItem wizardStepsMessagesFindDeviceNotFoundCaption;
        private TranslationItem wizardStepsMessagesFindDeviceNotFoundMessage;
        private TranslationItem wizardStepsMessagesFindDeviceNotReleasedCaption;
        private TranslationItem wizardStepsMessagesFindDeviceNotReleasedMessage;
        private TranslationItem wizardStepsMessagesFindDeviceNotSupportedCaption;
        private TranslationItem wizardStepsMessagesFindDeviceNotSupportedMessage;
        private TranslationItem wizardStepsMessagesFindDeviceWizardPanelController;
        private TranslationItem wizardStepsMessagesFindDeviceWizardPanelMessage;
        private TranslationItem wizardStepsMotorControllerConfigurationMotorController;
        private TranslationItem wizardStepsMotorControllerConfigurationTitle;
        private TranslationItem wizardStepsMountingKitText;
        private TranslationItem wizardStepsMountingKitTitle;
        private TranslationItem wizardStepsSpecialDriveConfigurationBrake;
        private TranslationItem wizardStepsSpecialDriveConfigurationCableLength;
        private TranslationItem wizardStepsSpecialDriveConfigurationGearType;
        private TranslationItem wizardStepsSpecialDriveConfigurationIntegral;
        private TranslationItem wizardStepsSpecialDriveConfigurationMotorCable;
        private TranslationItem wizardStepsSpecialDriveConfigurationNoData;
        private TranslationItem wizardStepsSpecialDriveConfigurationRatio;
        private TranslationItem wizardStepsSpecialDriveConfigurationSize;
        private TranslationItem wizardStepsSpecialDriveConfigurationSpecialDrive;
        private TranslationItem wizardStepsSpecialDriveConfigurationTitle;
        private TranslationItem wizardStepsSpecialDriveConfigurationType;
        private TranslationItem wizardStepsSpecialDriveConfigurationUnlimited;
        private TranslationItem wizardStepsSpecialDriveConfigurationVariant;
        private TranslationItem wizardStepsSpecialDriveConfigurationWorkingStroke;
        private TranslationItem wizardStepsSummaryAxis;
        private TranslationItem wizardStepsSummaryAxisType;
        private TranslationItem wizardStepsSummaryMotor;
        private TranslationItem wizardStepsSummaryMotorBrake;
        private TranslationItem wizardStepsSummaryMotorCableLength;
        private TranslationItem wizardStepsSummaryMotorCableLengthInvalid;
        private TranslationItem wizardStepsSummaryMotorController;
        private TranslationItem wizardStepsSummaryMotorControllerType;
        private TranslationItem wizardStepsSummaryMotorEncoder;
        private TranslationItem wizardStepsSummaryMotorGear;
        private TranslationItem wizardStepsSummaryMotorType;
        private TranslationItem wizardStepsSummaryNone;
        private TranslationItem wizardStepsSummaryNotPresent;
        private TranslationItem wizardStepsSummaryPresent;
        private TranslationItem wizardStepsSummaryTitle;
        private TranslationItem wizardStepsSummaryUnlimited;
        private TranslationItem wizardStepsSummaryUserDefinedLinearAxis;
        private TranslationItem wizardStepsSummaryUserDefinedMotor;
        private TranslationItem wizardStepsSummaryUserDefinedRotativeAxis;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationAccept;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationAxis;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationConstruction;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationFeedConstant;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationTechnology;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationTitle;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationUnlimited;
        private TranslationItem wizardStepsUserDefinedLinearAxisConfigurationWorkingStroke;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationCableSetCableLength;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationCableSetMotorCable;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationCableSetTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoadDialogCancel;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoadDialogHelp;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoadDialogOk;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationLoadDialogTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogClose;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogDelete;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogExport;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogExportTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogFileFilter;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogHelp;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogImport;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogImportTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogRename;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationManageDialogTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationRenameDialogCancel;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationRenameDialogOk;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationRenameDialogTitle;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType;
        private TranslationItem wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring;
        private TranslationItem wizardStepsUserDefinedRotativeAxisConfigurationAccept;
        private TranslationItem wizardStepsUserDefinedRotativeAxisConfigurationAxis;
        private TranslationItem wizardStepsUserDefinedRotativeAxisConfigurationTitle;
        private TranslationItem wizardStepsUserDefinedRotativeAxisConfigurationUnlimited;
        private TranslationItem wizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationAxis;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationAxisSetup;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationAxisSize;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationAxisType;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationConnectionShaft;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationFeedConstant;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationGuidance;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationGuided;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationInternal;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationInternalGear;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationNoData;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationNotPresent;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationStandard;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationSynchronized;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationTechnology;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationTitle;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationVariant;
        private TranslationItem wizardStepsZalleviaLinearAxisConfigurationWorkingStroke;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationAxis;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationAxisSize;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationAxisType;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationGuidance;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationInternalGear;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationNoData;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationPresent;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationTechnology;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationTitle;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationUnlimited;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationVariant;
        private TranslationItem wizardStepsZalleviaRotativeAxisConfigurationWorkingStroke;

        private TranslationItem deviceTypeCmmo;
        private TranslationItem dialogConfigurationWizardControllerConfigurationTitle;
        private TranslationItem dialogErrorMessagesDeviceIdentificationFailed;
        private TranslationItem enumAxisOptionsInputTypesSpecialClosed;
        private TranslationItem enumAxisOptionsInputTypesSpecialNone;
        private TranslationItem enumAxisOptionsInputTypesSpecialOpen;
        private TranslationItem enumDigitalOutputMappingComparatorsNode;
        private TranslationItem enumDigitalOutputMappingErrorWarningsNode;
        private TranslationItem enumDigitalOutputMappingHomingNode;
        private TranslationItem enumDigitalOutputMappingInactive;
        private TranslationItem enumDigitalOutputMappingMotionNode;
        private TranslationItem enumDigitalOutputMappingOutputHigh;
        private TranslationItem enumDigitalOutputMappingOutputLow;
        private TranslationItem menuCommandGenerationElgrParameterFiles;
        private TranslationItem menuCommandGenerationEpcoParameterFiles;
        private TranslationItem menuCommandGenerationErmoParameterFiles;
        private TranslationItem onlinePageDigitalIO;
        private TranslationItem onlinePageDigitalIOInputs;
        private TranslationItem onlinePageDigitalIOInputsBrakeControl;
        private TranslationItem onlinePageDigitalIOInputsControlEnable;
        private TranslationItem onlinePageDigitalIOInputsControlEnableLKP;
        private TranslationItem onlinePageDigitalIOInputsFailureReset;
        private TranslationItem onlinePageDigitalIOInputsHoming;
        private TranslationItem onlinePageDigitalIOInputsJogNegative;
        private TranslationItem onlinePageDigitalIOInputsJogPositive;
        private TranslationItem onlinePageDigitalIOInputsMode;
        private TranslationItem onlinePageDigitalIOInputsSetSelection1;
        private TranslationItem onlinePageDigitalIOInputsSetSelection16;
        private TranslationItem onlinePageDigitalIOInputsSetSelection2;
        private TranslationItem onlinePageDigitalIOInputsSetSelection4;
        private TranslationItem onlinePageDigitalIOInputsSetSelection8;
        private TranslationItem onlinePageDigitalIOInputsStartRecord1;
        private TranslationItem onlinePageDigitalIOInputsStartRecord2;
        private TranslationItem onlinePageDigitalIOInputsStartRecord3;
        private TranslationItem onlinePageDigitalIOInputsStartRecord4;
        private TranslationItem onlinePageDigitalIOInputsStartRecord5;
        private TranslationItem onlinePageDigitalIOInputsStartRecord6;
        private TranslationItem onlinePageDigitalIOInputsStartRecord7;
        private TranslationItem onlinePageDigitalIOInputsStartSetExecution;
        private TranslationItem onlinePageDigitalIOInputsStop;
        private TranslationItem onlinePageDigitalIOInputsStopover;
        private TranslationItem onlinePageDigitalIOInputsTeachPosition;
        private TranslationItem onlinePageDigitalIOOutputs;
        private TranslationItem onlinePageDigitalIOOutputsAlarm;
        private TranslationItem onlinePageDigitalIOOutputsConfigurable1;
        private TranslationItem onlinePageDigitalIOOutputsConfigurable2;
        private TranslationItem onlinePageDigitalIOOutputsInZone;
        private TranslationItem onlinePageDigitalIOOutputsMotionComplete;
        private TranslationItem onlinePageDigitalIOOutputsOnMove;
        private TranslationItem onlinePageDigitalIOOutputsOnPosition1;
        private TranslationItem onlinePageDigitalIOOutputsOnPosition2;
        private TranslationItem onlinePageDigitalIOOutputsOnPosition3;
        private TranslationItem onlinePageDigitalIOOutputsOnPosition4;
        private TranslationItem onlinePageDigitalIOOutputsOnPosition5;
        private TranslationItem onlinePageDigitalIOOutputsOnPosition6;
        private TranslationItem onlinePageDigitalIOOutputsOnPosition7;
        private TranslationItem onlinePageDigitalIOOutputsReady;
        private TranslationItem onlinePageDigitalIOOutputsReadyLKP;
        private TranslationItem onlinePageDigitalIOOutputsReferenced;
        private TranslationItem onlinePageDigitalIOOutputsStartAcknowledge;
        private TranslationItem onlinePageDigitalIOOutputsStopped;
        private TranslationItem onlinePageDigitalIOOutputsTeachAcknowledge;
        private TranslationItem onlinePageDigitalIOOutputsTorqueLimitReached;
        private TranslationItem onlinePageFhppMonitor;
        private TranslationItem parameterPageApplicationData;
        private TranslationItem parameterPageApplicationDataComparators;
        private TranslationItem parameterPageApplicationDataControlInterface;
        private TranslationItem parameterPageApplicationDataControlProfile;
        private TranslationItem parameterPageApplicationDataEnvironment;
        private TranslationItem parameterPageApplicationDataFunctions;
        private TranslationItem parameterPageApplicationDataInverseRotationPolarity;
        private TranslationItem parameterPageApplicationDataLoad;
        private TranslationItem parameterPageApplicationDataOperationModes;
        private TranslationItem parameterPageApplicationDataSettings;
        private TranslationItem parameterPageApplicationDataUseAsymmetricRampGenerator;
        private TranslationItem parameterPageApplicationDataUseForceComparators;
        private TranslationItem parameterPageApplicationDataUsePositionComparators;
        private TranslationItem parameterPageApplicationDataUseRecordSequence;
        private TranslationItem parameterPageApplicationDataUseTimeComparators;
        private TranslationItem parameterPageApplicationDataUseVelocityComparators;
        private TranslationItem parameterPageApplicationDataWarningText;
        private TranslationItem parameterPageAxisLimits;
        private TranslationItem parameterPageAxisOptionsHomingSwitchType;
        private TranslationItem parameterPageClosedLoop;
        private TranslationItem parameterPageClosedLoopActualVelocityFilter;
        private TranslationItem parameterPageClosedLoopApplicationData;
        private TranslationItem parameterPageClosedLoopCalculate;
        private TranslationItem parameterPageClosedLoopClosedLoopCalculation;
        private TranslationItem parameterPageClosedLoopCorrectionVelocity;
        private TranslationItem parameterPageClosedLoopCurrentControl;
        private TranslationItem parameterPageClosedLoopGain;
        private TranslationItem parameterPageClosedLoopHard;
        private TranslationItem parameterPageClosedLoopInertiaRatio;
        private TranslationItem parameterPageClosedLoopMedium;
        private TranslationItem parameterPageClosedLoopPositionControl;
        private TranslationItem parameterPageClosedLoopSoft;
        private TranslationItem parameterPageClosedLoopTimeConstant;
        private TranslationItem parameterPageClosedLoopToolTipCalculate;
        private TranslationItem parameterPageClosedLoopVelocityControl;
        private TranslationItem parameterPageClosedLoopWarning;
        private TranslationItem parameterPageConfigurationComboPanelControllerType;
        private TranslationItem parameterPageConfigurationGroupBoxController;
        private TranslationItem parameterPageConfigurationResetAllDataWarning;
        private TranslationItem parameterPageConfigurationResetAllDataWarningCaption;
        private TranslationItem parameterPageDigitalIO;
        private TranslationItem parameterPageDigitalIOAutomaticSaveActivate;
        private TranslationItem parameterPageDigitalIOAutomaticSaveAfterTeach;
        private TranslationItem parameterPageDigitalIODigitalOutputs;
        private TranslationItem parameterPageDigitalIOFunction;
        private TranslationItem parameterPageDigitalIONumber;
        private TranslationItem parameterPageDirectModeComparator;
        private TranslationItem parameterPageDirectModeParameter;
        private TranslationItem parameterPageFieldbus;
        private TranslationItem parameterPageFieldbusControlInterface;
        private TranslationItem parameterPageFieldbusFactorGroup;
        private TranslationItem parameterPageFieldbusFactorGroupCurrentExponents;
        private TranslationItem parameterPageFieldbusFactorGroupExponentAcceleration;
        private TranslationItem parameterPageFieldbusFactorGroupExponentPosition;
        private TranslationItem parameterPageFieldbusFactorGroupExponentSmoothing;
        private TranslationItem parameterPageFieldbusFactorGroupExponentVelocity;
        private TranslationItem parameterPageFieldbusFactorGroupInterfaceUnit;
        private TranslationItem parameterPageFieldbusFactorGroupNormed;
        private TranslationItem parameterPageFieldbusFactorGroupProject;
        private TranslationItem parameterPageFieldbusModbusPort;
        private TranslationItem parameterPageFieldbusModbusTimeout;
        private TranslationItem parameterPageFieldbusOperationParameters;
        private TranslationItem parameterPageFieldbusOperationParametersCurrentSettings;
        private TranslationItem parameterPageMotorDataBrakeControl;
        private TranslationItem parameterPageMotorDataMaximumCurrentExceeded;
        private TranslationItem parameterPageMotorDataMotorOperation;
        private TranslationItem parameterPageMotorDataMotorOperationHoldForce;
        private TranslationItem parameterPageMotorDataMotorOperationMaximumCurrent;
        private TranslationItem parameterPageMotorDataMotorOperationMessages;
        private TranslationItem parameterPageMotorDataMotorOperationModeControlled;
        private TranslationItem parameterPageMotorDataMotorOperationModeOperated;
        private TranslationItem parameterPageMotorDataMotorOperationMotorCurrent;
        private TranslationItem parameterPageMotorDataMotorOperationUnderVoltage;
        private TranslationItem parameterPageMotorDataMotorOperationWarning;
        public TranslationItem CommonAxis
        {
            get { return commonAxis; }
        }

        public TranslationItem CommonAxisMotorUnit
        {
            get { return commonAxisMotorUnit; }
        }

        public TranslationItem CommonController
        {
            get { return commonController; }
        }

        public TranslationItem CommonDirectDrive
        {
            get { return commonDirectDrive; }
        }

        public TranslationItem CommonGear
        {
            get { return commonGear; }
        }

        public TranslationItem CommonMotor
        {
            get { return commonMotor; }
        }

        public TranslationItem CommonMotorUnit
        {
            get { return commonMotorUnit; }
        }

        public TranslationItem CommonSpecialDrive
        {
            get { return commonSpecialDrive; }
        }

        public TranslationItem ConfigurationPanelChange
        {
            get { return configurationPanelChange; }
        }

        public TranslationItem ConfigurationPanelCreate
        {
            get { return configurationPanelCreate; }
        }

        public TranslationItem ConfigurationPanelCurrentConfiguration
        {
            get { return configurationPanelCurrentConfiguration; }
        }

        public TranslationItem ConfigurationPanelDelete
        {
            get { return configurationPanelDelete; }
        }

        public TranslationItem ConfigurationPanelEditConfigurationTitle
        {
            get { return configurationPanelEditConfigurationTitle; }
        }

        public TranslationItem ConfigurationPanelGotoConfigurationPage
        {
            get { return configurationPanelGotoConfigurationPage; }
        }

        public TranslationItem ConfigurationPanelHintRestartControlInterface
        {
            get { return configurationPanelHintRestartControlInterface; }
        }

        public TranslationItem ConfigurationPanelHintRestartErrorManagement
        {
            get { return configurationPanelHintRestartErrorManagement; }
        }

        public TranslationItem ConfigurationPanelLabelRestart
        {
            get { return configurationPanelLabelRestart; }
        }

        public TranslationItem ConfigurationPanelNewConfigurationTitle
        {
            get { return configurationPanelNewConfigurationTitle; }
        }

        public TranslationItem ConfigurationPanelNoConfiguration
        {
            get { return configurationPanelNoConfiguration; }
        }

        public TranslationItem ConfigurationPanelNoPortalConfiguration
        {
            get { return configurationPanelNoPortalConfiguration; }
        }

        public TranslationItem ConfigureAxisMotorUnitPlanarSurfaceGantry
        {
            get { return configureAxisMotorUnitPlanarSurfaceGantry; }
        }

        public TranslationItem ControllerTypeLabel
        {
            get { return controllerTypeLabel; }
        }

        public TranslationItem DeviceTypeCmmoSt
        {
            get { return deviceTypeCmmoSt; }
        }

        public TranslationItem DeviceTypeCmxh
        {
            get { return deviceTypeCmxh; }
        }

        public TranslationItem DeviceTypeEmca
        {
            get { return deviceTypeEmca; }
        }

        public TranslationItem DeviceTypeExcm
        {
            get { return deviceTypeExcm; }
        }

        public TranslationItem DeviceTypeUnknown
        {
            get { return deviceTypeUnknown; }
        }

        public TranslationItem DialogAskUserDialogResetDataApplicationData
        {
            get { return dialogAskUserDialogResetDataApplicationData; }
        }

        public TranslationItem DialogAskUserDialogResetDataAsymmetricRampGenerator
        {
            get { return dialogAskUserDialogResetDataAsymmetricRampGenerator; }
        }

        public TranslationItem DialogAskUserDialogResetDataAutomaticHoming
        {
            get { return dialogAskUserDialogResetDataAutomaticHoming; }
        }

        public TranslationItem DialogAskUserDialogResetDataAxis
        {
            get { return dialogAskUserDialogResetDataAxis; }
        }

        public TranslationItem DialogAskUserDialogResetDataClosedLoopSettings
        {
            get { return dialogAskUserDialogResetDataClosedLoopSettings; }
        }

        public TranslationItem DialogAskUserDialogResetDataDigitalIo
        {
            get { return dialogAskUserDialogResetDataDigitalIo; }
        }

        public TranslationItem DialogAskUserDialogResetDataDirectMode
        {
            get { return dialogAskUserDialogResetDataDirectMode; }
        }

        public TranslationItem DialogAskUserDialogResetDataErrorManagement
        {
            get { return dialogAskUserDialogResetDataErrorManagement; }
        }

        public TranslationItem DialogAskUserDialogResetDataFieldBus
        {
            get { return dialogAskUserDialogResetDataFieldBus; }
        }

        public TranslationItem DialogAskUserDialogResetDataForceComparator
        {
            get { return dialogAskUserDialogResetDataForceComparator; }
        }

        public TranslationItem DialogAskUserDialogResetDataForceValueDeactivation
        {
            get { return dialogAskUserDialogResetDataForceValueDeactivation; }
        }

        public TranslationItem DialogAskUserDialogResetDataHoming
        {
            get { return dialogAskUserDialogResetDataHoming; }
        }

        public TranslationItem DialogAskUserDialogResetDataHomingDirection
        {
            get { return dialogAskUserDialogResetDataHomingDirection; }
        }

        public TranslationItem DialogAskUserDialogResetDataHomingSettings
        {
            get { return dialogAskUserDialogResetDataHomingSettings; }
        }

        public TranslationItem DialogAskUserDialogResetDataInverseRotationPolarity
        {
            get { return dialogAskUserDialogResetDataInverseRotationPolarity; }
        }

        public TranslationItem DialogAskUserDialogResetDataJogMode
        {
            get { return dialogAskUserDialogResetDataJogMode; }
        }

        public TranslationItem DialogAskUserDialogResetDataLimits
        {
            get { return dialogAskUserDialogResetDataLimits; }
        }

        public TranslationItem DialogAskUserDialogResetDataMeasurements
        {
            get { return dialogAskUserDialogResetDataMeasurements; }
        }

        public TranslationItem DialogAskUserDialogResetDataMotorData
        {
            get { return dialogAskUserDialogResetDataMotorData; }
        }

        public TranslationItem DialogAskUserDialogResetDataPositionComparator
        {
            get { return dialogAskUserDialogResetDataPositionComparator; }
        }

        public TranslationItem DialogAskUserDialogResetDataRecordSequence
        {
            get { return dialogAskUserDialogResetDataRecordSequence; }
        }

        public TranslationItem DialogAskUserDialogResetDataRecordSequenceCondition
        {
            get { return dialogAskUserDialogResetDataRecordSequenceCondition; }
        }

        public TranslationItem DialogAskUserDialogResetDataRecordTableDefaults
        {
            get { return dialogAskUserDialogResetDataRecordTableDefaults; }
        }

        public TranslationItem DialogAskUserDialogResetDataRecordTableEnlargeCmmo
        {
            get { return dialogAskUserDialogResetDataRecordTableEnlargeCmmo; }
        }

        public TranslationItem DialogAskUserDialogResetDataRecordTableForceRecords
        {
            get { return dialogAskUserDialogResetDataRecordTableForceRecords; }
        }

        public TranslationItem DialogAskUserDialogResetDataRecordTableMaxForce
        {
            get { return dialogAskUserDialogResetDataRecordTableMaxForce; }
        }

        public TranslationItem DialogAskUserDialogResetDataRecordTableMinimizeCmmo
        {
            get { return dialogAskUserDialogResetDataRecordTableMinimizeCmmo; }
        }

        public TranslationItem DialogAskUserDialogResetDataRecordTableVelocityRecords
        {
            get { return dialogAskUserDialogResetDataRecordTableVelocityRecords; }
        }

        public TranslationItem DialogAskUserDialogResetDataTimeComparator
        {
            get { return dialogAskUserDialogResetDataTimeComparator; }
        }

        public TranslationItem DialogAskUserDialogResetDataTraceConfiguration
        {
            get { return dialogAskUserDialogResetDataTraceConfiguration; }
        }

        public TranslationItem DialogAskUserDialogResetDataVelocityComparator
        {
            get { return dialogAskUserDialogResetDataVelocityComparator; }
        }

        public TranslationItem DialogBackupRecoveryButtonCancel
        {
            get { return dialogBackupRecoveryButtonCancel; }
        }

        public TranslationItem DialogBackupRecoveryButtonHelp
        {
            get { return dialogBackupRecoveryButtonHelp; }
        }

        public TranslationItem DialogBackupRecoveryButtonRecovery
        {
            get { return dialogBackupRecoveryButtonRecovery; }
        }

        public TranslationItem DialogBackupRecoveryButtonSave
        {
            get { return dialogBackupRecoveryButtonSave; }
        }

        public TranslationItem DialogBackupRecoveryButtonSearchFile
        {
            get { return dialogBackupRecoveryButtonSearchFile; }
        }

        public TranslationItem DialogBackupRecoveryRecoveryInfo
        {
            get { return dialogBackupRecoveryRecoveryInfo; }
        }

        public TranslationItem DialogBackupRecoveryRecoveryInfo2
        {
            get { return dialogBackupRecoveryRecoveryInfo2; }
        }

        public TranslationItem DialogBackupRecoverySaveInfo
        {
            get { return dialogBackupRecoverySaveInfo; }
        }

        public TranslationItem DialogBackupRecoverySubTitle
        {
            get { return dialogBackupRecoverySubTitle; }
        }

        public TranslationItem DialogBackupRecoveryTabPageRecovery
        {
            get { return dialogBackupRecoveryTabPageRecovery; }
        }

        public TranslationItem DialogBackupRecoveryTabPageSave
        {
            get { return dialogBackupRecoveryTabPageSave; }
        }

        public TranslationItem DialogBackupRecoveryTitle
        {
            get { return dialogBackupRecoveryTitle; }
        }

        public TranslationItem DialogBrakeReleaseBrake
        {
            get { return dialogBrakeReleaseBrake; }
        }

        public TranslationItem DialogBrakeTitle
        {
            get { return dialogBrakeTitle; }
        }

        public TranslationItem DialogControlInterfaceChangedMessage
        {
            get { return dialogControlInterfaceChangedMessage; }
        }

        public TranslationItem DialogControlInterfaceChangedTitle
        {
            get { return dialogControlInterfaceChangedTitle; }
        }

        public TranslationItem DialogDataResetDialogCancel
        {
            get { return dialogDataResetDialogCancel; }
        }

        public TranslationItem DialogDataResetDialogChangingControlInterface
        {
            get { return dialogDataResetDialogChangingControlInterface; }
        }

        public TranslationItem DialogDataResetDialogChangingIntermediateCircuitVoltage
        {
            get { return dialogDataResetDialogChangingIntermediateCircuitVoltage; }
        }

        public TranslationItem DialogDataResetDialogChangingPlanarSurfaceGantry
        {
            get { return dialogDataResetDialogChangingPlanarSurfaceGantry; }
        }

        public TranslationItem DialogDataResetDialogDeletePositionTable
        {
            get { return dialogDataResetDialogDeletePositionTable; }
        }

        public TranslationItem DialogDataResetDialogHelp
        {
            get { return dialogDataResetDialogHelp; }
        }

        public TranslationItem DialogDataResetDialogOk
        {
            get { return dialogDataResetDialogOk; }
        }

        public TranslationItem DialogDataResetDialogResetAllPages
        {
            get { return dialogDataResetDialogResetAllPages; }
        }

        public TranslationItem DialogDataResetDialogResetFieldbus
        {
            get { return dialogDataResetDialogResetFieldbus; }
        }

        public TranslationItem DialogDataResetDialogTitle
        {
            get { return dialogDataResetDialogTitle; }
        }

        public TranslationItem DialogDeleteTraceMessage
        {
            get { return dialogDeleteTraceMessage; }
        }

        public TranslationItem DialogDeleteTraceTitle
        {
            get { return dialogDeleteTraceTitle; }
        }

        public TranslationItem DialogDeviceControlMessage
        {
            get { return dialogDeviceControlMessage; }
        }

        public TranslationItem DialogDeviceControlTitle
        {
            get { return dialogDeviceControlTitle; }
        }

        public TranslationItem DialogDeviceDataExportButtonCancel
        {
            get { return dialogDeviceDataExportButtonCancel; }
        }

        public TranslationItem DialogDeviceDataExportButtonExport
        {
            get { return dialogDeviceDataExportButtonExport; }
        }

        public TranslationItem DialogDeviceDataExportButtonHelp
        {
            get { return dialogDeviceDataExportButtonHelp; }
        }

        public TranslationItem DialogDeviceDataExportCSV
        {
            get { return dialogDeviceDataExportCSV; }
        }

        public TranslationItem DialogDeviceDataExportCSVDescription
        {
            get { return dialogDeviceDataExportCSVDescription; }
        }

        public TranslationItem DialogDeviceDataExportExample
        {
            get { return dialogDeviceDataExportExample; }
        }

        public TranslationItem DialogDeviceDataExportFPF
        {
            get { return dialogDeviceDataExportFPF; }
        }

        public TranslationItem DialogDeviceDataExportFPFDescription
        {
            get { return dialogDeviceDataExportFPFDescription; }
        }

        public TranslationItem DialogDeviceDataExportGroupBoxDescription
        {
            get { return dialogDeviceDataExportGroupBoxDescription; }
        }

        public TranslationItem DialogDeviceDataExportInvalidCharacters
        {
            get { return dialogDeviceDataExportInvalidCharacters; }
        }

        public TranslationItem DialogDeviceDataExportLabelChooseExportFormat
        {
            get { return dialogDeviceDataExportLabelChooseExportFormat; }
        }

        public TranslationItem DialogDeviceDataExportLabelComment
        {
            get { return dialogDeviceDataExportLabelComment; }
        }

        public TranslationItem DialogDeviceDataExportPRN
        {
            get { return dialogDeviceDataExportPRN; }
        }

        public TranslationItem DialogDeviceDataExportPRNDescription
        {
            get { return dialogDeviceDataExportPRNDescription; }
        }

        public TranslationItem DialogDeviceDataExportSubTitle
        {
            get { return dialogDeviceDataExportSubTitle; }
        }

        public TranslationItem DialogDeviceDataExportText
        {
            get { return dialogDeviceDataExportText; }
        }

        public TranslationItem DialogDeviceDataExportTextDescription
        {
            get { return dialogDeviceDataExportTextDescription; }
        }

        public TranslationItem DialogDeviceDataExportTitle
        {
            get { return dialogDeviceDataExportTitle; }
        }

        public TranslationItem DialogDeviceDataExportXML
        {
            get { return dialogDeviceDataExportXML; }
        }

        public TranslationItem DialogDeviceDataExportXMLDescription
        {
            get { return dialogDeviceDataExportXMLDescription; }
        }

        public TranslationItem DialogDeviceDataImportAxis
        {
            get { return dialogDeviceDataImportAxis; }
        }

        public TranslationItem DialogDeviceDataImportCancel
        {
            get { return dialogDeviceDataImportCancel; }
        }

        public TranslationItem DialogDeviceDataImportComment
        {
            get { return dialogDeviceDataImportComment; }
        }

        public TranslationItem DialogDeviceDataImportController
        {
            get { return dialogDeviceDataImportController; }
        }

        public TranslationItem DialogDeviceDataImportFileInformation
        {
            get { return dialogDeviceDataImportFileInformation; }
        }

        public TranslationItem DialogDeviceDataImportHelp
        {
            get { return dialogDeviceDataImportHelp; }
        }

        public TranslationItem DialogDeviceDataImportImport
        {
            get { return dialogDeviceDataImportImport; }
        }

        public TranslationItem DialogDeviceDataImportImportErrorCaption
        {
            get { return dialogDeviceDataImportImportErrorCaption; }
        }

        public TranslationItem DialogDeviceDataImportImportErrorMessage
        {
            get { return dialogDeviceDataImportImportErrorMessage; }
        }

        public TranslationItem DialogDeviceDataImportImportFile
        {
            get { return dialogDeviceDataImportImportFile; }
        }

        public TranslationItem DialogDeviceDataImportImportSuccessCaption
        {
            get { return dialogDeviceDataImportImportSuccessCaption; }
        }

        public TranslationItem DialogDeviceDataImportImportSuccessMessage
        {
            get { return dialogDeviceDataImportImportSuccessMessage; }
        }

        public TranslationItem DialogDeviceDataImportMeasurementSystem
        {
            get { return dialogDeviceDataImportMeasurementSystem; }
        }

        public TranslationItem DialogDeviceDataImportMotor
        {
            get { return dialogDeviceDataImportMotor; }
        }

        public TranslationItem DialogDeviceDataImportMotorUnit
        {
            get { return dialogDeviceDataImportMotorUnit; }
        }

        public TranslationItem DialogDeviceDataImportReadFileErrorCaption
        {
            get { return dialogDeviceDataImportReadFileErrorCaption; }
        }

        public TranslationItem DialogDeviceDataImportReadFileErrorInvalidDefinition
        {
            get { return dialogDeviceDataImportReadFileErrorInvalidDefinition; }
        }

        public TranslationItem DialogDeviceDataImportReadFileErrorMessage
        {
            get { return dialogDeviceDataImportReadFileErrorMessage; }
        }

        public TranslationItem DialogDeviceDataImportReadFileErrorOpenDocumentFailed
        {
            get { return dialogDeviceDataImportReadFileErrorOpenDocumentFailed; }
        }

        public TranslationItem DialogDeviceDataImportReadFileErrorReadingDocumentFailed
        {
            get { return dialogDeviceDataImportReadFileErrorReadingDocumentFailed; }
        }

        public TranslationItem DialogDeviceDataImportSearch
        {
            get { return dialogDeviceDataImportSearch; }
        }

        public TranslationItem DialogDeviceDataImportSubTitle
        {
            get { return dialogDeviceDataImportSubTitle; }
        }

        public TranslationItem DialogDeviceDataImportTitle
        {
            get { return dialogDeviceDataImportTitle; }
        }

        public TranslationItem DialogDeviceDataSyncDialogAxisZeroPointDescription
        {
            get { return dialogDeviceDataSyncDialogAxisZeroPointDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogControlInterfaceDescription
        {
            get { return dialogDeviceDataSyncDialogControlInterfaceDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedDescription
        {
            get { return dialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedSyncMessage
        {
            get { return dialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedSyncMessage; }
        }

        public TranslationItem DialogDeviceDataSyncDialogDeviceNamesDifferDescription
        {
            get { return dialogDeviceDataSyncDialogDeviceNamesDifferDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogDeviceNotInitializedDescription
        {
            get { return dialogDeviceDataSyncDialogDeviceNotInitializedDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogDeviceNotInitializedMessage
        {
            get { return dialogDeviceDataSyncDialogDeviceNotInitializedMessage; }
        }

        public TranslationItem DialogDeviceDataSyncDialogDeviceNotInitializedSyncMessage
        {
            get { return dialogDeviceDataSyncDialogDeviceNotInitializedSyncMessage; }
        }

        public TranslationItem DialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedLinear
        {
            get { return dialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedLinear; }
        }

        public TranslationItem DialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedRotation
        {
            get { return dialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedRotation; }
        }

        public TranslationItem DialogDeviceDataSyncDialogError
        {
            get { return dialogDeviceDataSyncDialogError; }
        }

        public TranslationItem DialogDeviceDataSyncDialogExcmConfigurationDescription
        {
            get { return dialogDeviceDataSyncDialogExcmConfigurationDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogExcmConfigurationSyncMessageUploadDownloadOnly
        {
            get { return dialogDeviceDataSyncDialogExcmConfigurationSyncMessageUploadDownloadOnly; }
        }

        public TranslationItem DialogDeviceDataSyncDialogFeatureNotSupportedSyncMessage
        {
            get { return dialogDeviceDataSyncDialogFeatureNotSupportedSyncMessage; }
        }

        public TranslationItem DialogDeviceDataSyncDialogFeedConstantM1Description
        {
            get { return dialogDeviceDataSyncDialogFeedConstantM1Description; }
        }

        public TranslationItem DialogDeviceDataSyncDialogFeedConstantM2Description
        {
            get { return dialogDeviceDataSyncDialogFeedConstantM2Description; }
        }

        public TranslationItem DialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage
        {
            get { return dialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage; }
        }

        public TranslationItem DialogDeviceDataSyncDialogGeneralDifferencesSyncMessage
        {
            get { return dialogDeviceDataSyncDialogGeneralDifferencesSyncMessage; }
        }

        public TranslationItem DialogDeviceDataSyncDialogIntermediateCiruitVoltageDescription
        {
            get { return dialogDeviceDataSyncDialogIntermediateCiruitVoltageDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalAutomaticHomingDescription
        {
            get { return dialogDeviceDataSyncDialogInternalAutomaticHomingDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalAutomaticSaveTeachDescription
        {
            get { return dialogDeviceDataSyncDialogInternalAutomaticSaveTeachDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalAxisIdDescription
        {
            get { return dialogDeviceDataSyncDialogInternalAxisIdDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalAxisUnlimtedDescription
        {
            get { return dialogDeviceDataSyncDialogInternalAxisUnlimtedDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalBaseLoadDescription
        {
            get { return dialogDeviceDataSyncDialogInternalBaseLoadDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalCrawlingVelocityDescription
        {
            get { return dialogDeviceDataSyncDialogInternalCrawlingVelocityDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalDriveVelocityDescription
        {
            get { return dialogDeviceDataSyncDialogInternalDriveVelocityDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalEncoderResolutionDescription
        {
            get { return dialogDeviceDataSyncDialogInternalEncoderResolutionDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalExtGearRatioDescription
        {
            get { return dialogDeviceDataSyncDialogInternalExtGearRatioDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalGoToAxisZeroPointDescription
        {
            get { return dialogDeviceDataSyncDialogInternalGoToAxisZeroPointDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalHomingDirectionDescription
        {
            get { return dialogDeviceDataSyncDialogInternalHomingDirectionDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalHomingTargetDescription
        {
            get { return dialogDeviceDataSyncDialogInternalHomingTargetDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalI2TDownDescription
        {
            get { return dialogDeviceDataSyncDialogInternalI2TDownDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalI2TUpDescription
        {
            get { return dialogDeviceDataSyncDialogInternalI2TUpDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMappingDout6Description
        {
            get { return dialogDeviceDataSyncDialogInternalMappingDout6Description; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMappingDout7Description
        {
            get { return dialogDeviceDataSyncDialogInternalMappingDout7Description; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMessageDelayDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMessageDelayDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMotorBrakeLockDelayDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMotorBrakeLockDelayDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMotorBrakeUnlockDelayDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMotorBrakeUnlockDelayDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMotorCommutationAngleDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMotorCommutationAngleDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMotorCommutationMaxVelDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMotorCommutationMaxVelDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMotorCommutationStartVelDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMotorCommutationStartVelDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMotorDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMotorDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMotorGearIdDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMotorGearIdDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMotorGearRatioDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMotorGearRatioDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMotorHoldForceDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMotorHoldForceDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMotorInductanceDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMotorInductanceDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMotorMaximumCurrentDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMotorMaximumCurrentDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMotorOperationModeDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMotorOperationModeDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMotorResistanceDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMotorResistanceDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMotorVoltageLowerLimitDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMotorVoltageLowerLimitDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalMotorVoltageUpperLimitDescription
        {
            get { return dialogDeviceDataSyncDialogInternalMotorVoltageUpperLimitDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalParameterSyncMessage
        {
            get { return dialogDeviceDataSyncDialogInternalParameterSyncMessage; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalPolarityInverseDescription
        {
            get { return dialogDeviceDataSyncDialogInternalPolarityInverseDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalPolpairsDescription
        {
            get { return dialogDeviceDataSyncDialogInternalPolpairsDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalRatedCurrentDescription
        {
            get { return dialogDeviceDataSyncDialogInternalRatedCurrentDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalSwitchConfigurationDescription
        {
            get { return dialogDeviceDataSyncDialogInternalSwitchConfigurationDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalTFFBaseDenDescription
        {
            get { return dialogDeviceDataSyncDialogInternalTFFBaseDenDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalTFFBaseNumDescription
        {
            get { return dialogDeviceDataSyncDialogInternalTFFBaseNumDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalTimeoutDescription
        {
            get { return dialogDeviceDataSyncDialogInternalTimeoutDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalUseAsymmetricRampGeneratorDescription
        {
            get { return dialogDeviceDataSyncDialogInternalUseAsymmetricRampGeneratorDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalUseForceComparatorDescription
        {
            get { return dialogDeviceDataSyncDialogInternalUseForceComparatorDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalUsePositionComparatorDescription
        {
            get { return dialogDeviceDataSyncDialogInternalUsePositionComparatorDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalUseRecordSequenceDescription
        {
            get { return dialogDeviceDataSyncDialogInternalUseRecordSequenceDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalUseTimeComparatorDescription
        {
            get { return dialogDeviceDataSyncDialogInternalUseTimeComparatorDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalUseVelocityComparatorDescription
        {
            get { return dialogDeviceDataSyncDialogInternalUseVelocityComparatorDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogInternalVelocityLimitDescription
        {
            get { return dialogDeviceDataSyncDialogInternalVelocityLimitDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogNotInitialized
        {
            get { return dialogDeviceDataSyncDialogNotInitialized; }
        }

        public TranslationItem DialogDeviceDataSyncDialogPlugInNotInitializedDescription
        {
            get { return dialogDeviceDataSyncDialogPlugInNotInitializedDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogPlugInNotInitializedMessage
        {
            get { return dialogDeviceDataSyncDialogPlugInNotInitializedMessage; }
        }

        public TranslationItem DialogDeviceDataSyncDialogPlugInNotInitializedSyncMessage
        {
            get { return dialogDeviceDataSyncDialogPlugInNotInitializedSyncMessage; }
        }

        public TranslationItem DialogDeviceDataSyncDialogPointOfOriginDescription
        {
            get { return dialogDeviceDataSyncDialogPointOfOriginDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogSet
        {
            get { return dialogDeviceDataSyncDialogSet; }
        }

        public TranslationItem DialogDeviceDataSyncDialogSystemOfMeasurementsDescription
        {
            get { return dialogDeviceDataSyncDialogSystemOfMeasurementsDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogSystemOfMeasurementsSyncMessage
        {
            get { return dialogDeviceDataSyncDialogSystemOfMeasurementsSyncMessage; }
        }

        public TranslationItem DialogDisableEnableOperationDownload
        {
            get { return dialogDisableEnableOperationDownload; }
        }

        public TranslationItem DialogDisableEnableOperationFailed
        {
            get { return dialogDisableEnableOperationFailed; }
        }

        public TranslationItem DialogDisableEnableOperationFirmwareUpdate
        {
            get { return dialogDisableEnableOperationFirmwareUpdate; }
        }

        public TranslationItem DialogDisableEnableOperationRestartController
        {
            get { return dialogDisableEnableOperationRestartController; }
        }

        public TranslationItem DialogDisableEnableOperationRestoreFactorySettings
        {
            get { return dialogDisableEnableOperationRestoreFactorySettings; }
        }

        public TranslationItem DialogDisableEnableOperationStore
        {
            get { return dialogDisableEnableOperationStore; }
        }

        public TranslationItem DialogDisableEnableOperationTitle
        {
            get { return dialogDisableEnableOperationTitle; }
        }

        public TranslationItem DialogEnableTornetorControlAcknowledgeError
        {
            get { return dialogEnableTornetorControlAcknowledgeError; }
        }

        public TranslationItem DialogEnableTornetorControlFirmwareUpdate
        {
            get { return dialogEnableTornetorControlFirmwareUpdate; }
        }

        public TranslationItem DialogEnableTornetorControlRestartController
        {
            get { return dialogEnableTornetorControlRestartController; }
        }

        public TranslationItem DialogEnableTornetorControlRestoreFactorySettings
        {
            get { return dialogEnableTornetorControlRestoreFactorySettings; }
        }

        public TranslationItem DialogErrorMessagesAcknowledgeError
        {
            get { return dialogErrorMessagesAcknowledgeError; }
        }

        public TranslationItem DialogErrorMessagesErrorNotAcknowlegeable
        {
            get { return dialogErrorMessagesErrorNotAcknowlegeable; }
        }

        public TranslationItem DialogErrorMessagesExportDeviceData
        {
            get { return dialogErrorMessagesExportDeviceData; }
        }

        public TranslationItem DialogErrorMessagesExportDeviceDataEmptyProject
        {
            get { return dialogErrorMessagesExportDeviceDataEmptyProject; }
        }

        public TranslationItem DialogErrorMessagesExportDeviceDataInvalidData
        {
            get { return dialogErrorMessagesExportDeviceDataInvalidData; }
        }

        public TranslationItem DialogErrorMessagesRestartController
        {
            get { return dialogErrorMessagesRestartController; }
        }

        public TranslationItem DialogErrorMessagesRestoreFactorySettings
        {
            get { return dialogErrorMessagesRestoreFactorySettings; }
        }

        public TranslationItem DialogErrorMessagesStartHoming
        {
            get { return dialogErrorMessagesStartHoming; }
        }

        public TranslationItem DialogErrorMessagesStartJog
        {
            get { return dialogErrorMessagesStartJog; }
        }

        public TranslationItem DialogErrorMessagesStartPositioning
        {
            get { return dialogErrorMessagesStartPositioning; }
        }

        public TranslationItem DialogErrorMessagesStartSingleStep
        {
            get { return dialogErrorMessagesStartSingleStep; }
        }

        public TranslationItem DialogErrorMessagesStartTestMode
        {
            get { return dialogErrorMessagesStartTestMode; }
        }

        public TranslationItem DialogErrorMessagesStartTestModePositioning
        {
            get { return dialogErrorMessagesStartTestModePositioning; }
        }

        public TranslationItem DialogErrorMessagesStop
        {
            get { return dialogErrorMessagesStop; }
        }

        public TranslationItem DialogErrorMessagesTitle
        {
            get { return dialogErrorMessagesTitle; }
        }

        public TranslationItem DialogErrorMessagesUnknownDevice
        {
            get { return dialogErrorMessagesUnknownDevice; }
        }

        public TranslationItem DialogErrormanagementChangedMessage
        {
            get { return dialogErrormanagementChangedMessage; }
        }

        public TranslationItem DialogErrormanagementChangedTitle
        {
            get { return dialogErrormanagementChangedTitle; }
        }

        public TranslationItem DialogFatalCommunicationErrorParameterTemplate
        {
            get { return dialogFatalCommunicationErrorParameterTemplate; }
        }

        public TranslationItem DialogFatalCommunicationErrorTemplate
        {
            get { return dialogFatalCommunicationErrorTemplate; }
        }

        public TranslationItem DialogFirmwareDownloadFailed
        {
            get { return dialogFirmwareDownloadFailed; }
        }

        public TranslationItem DialogFirmwareDownloadFailedText
        {
            get { return dialogFirmwareDownloadFailedText; }
        }

        public TranslationItem DialogFirmwareDownloadFileNotExist
        {
            get { return dialogFirmwareDownloadFileNotExist; }
        }

        public TranslationItem DialogFirmwareDownloadMessage
        {
            get { return dialogFirmwareDownloadMessage; }
        }

        public TranslationItem DialogFirmwareDownloadNotPossibleInPassiveConnectionStatus
        {
            get { return dialogFirmwareDownloadNotPossibleInPassiveConnectionStatus; }
        }

        public TranslationItem DialogFirmwareDownloadStart
        {
            get { return dialogFirmwareDownloadStart; }
        }

        public TranslationItem DialogFirmwareDownloadSucceededText
        {
            get { return dialogFirmwareDownloadSucceededText; }
        }

        public TranslationItem DialogFirmwareDownloadSuccessfull
        {
            get { return dialogFirmwareDownloadSuccessfull; }
        }

        public TranslationItem DialogFirmwareDownloadTitle
        {
            get { return dialogFirmwareDownloadTitle; }
        }

        public TranslationItem DialogFirmwareDownloadWarningMessage
        {
            get { return dialogFirmwareDownloadWarningMessage; }
        }

        public TranslationItem DialogFirmwareFileInformation
        {
            get { return dialogFirmwareFileInformation; }
        }

        public TranslationItem DialogFirmwareFileInformationFirmwareCreationDate
        {
            get { return dialogFirmwareFileInformationFirmwareCreationDate; }
        }

        public TranslationItem DialogFirmwareFileInformationFirmwareVersion
        {
            get { return dialogFirmwareFileInformationFirmwareVersion; }
        }

        public TranslationItem DialogFirmwareFirmwareFileLoad
        {
            get { return dialogFirmwareFirmwareFileLoad; }
        }

        public TranslationItem DialogFirmwareFirmwareVersionCurrent
        {
            get { return dialogFirmwareFirmwareVersionCurrent; }
        }

        public TranslationItem DialogFirmwareFirmwareVersionNew
        {
            get { return dialogFirmwareFirmwareVersionNew; }
        }

        public TranslationItem DialogFirmwareLoadText
        {
            get { return dialogFirmwareLoadText; }
        }

        public TranslationItem DialogFirmwareOutdatedMessage
        {
            get { return dialogFirmwareOutdatedMessage; }
        }

        public TranslationItem DialogFirmwareOutdatedTitle
        {
            get { return dialogFirmwareOutdatedTitle; }
        }

        public TranslationItem DialogFirmwareReadFileErrorCaption
        {
            get { return dialogFirmwareReadFileErrorCaption; }
        }

        public TranslationItem DialogFirmwareReadFileErrorFirmwareNotValid
        {
            get { return dialogFirmwareReadFileErrorFirmwareNotValid; }
        }

        public TranslationItem DialogFirmwareReadFileErrorHardwareCompatibility
        {
            get { return dialogFirmwareReadFileErrorHardwareCompatibility; }
        }

        public TranslationItem DialogFirmwareReadFileErrorInvalidDevicePartNumber
        {
            get { return dialogFirmwareReadFileErrorInvalidDevicePartNumber; }
        }

        public TranslationItem DialogFirmwareReadFileErrorInvalidFwVersion
        {
            get { return dialogFirmwareReadFileErrorInvalidFwVersion; }
        }

        public TranslationItem DialogFirmwareReadFileErrorMessage
        {
            get { return dialogFirmwareReadFileErrorMessage; }
        }

        public TranslationItem DialogFirmwareReadFileErrorOpenDocumentFailed
        {
            get { return dialogFirmwareReadFileErrorOpenDocumentFailed; }
        }

        public TranslationItem DialogFirmwareReadFileErrorPluginCompatibility
        {
            get { return dialogFirmwareReadFileErrorPluginCompatibility; }
        }

        public TranslationItem DialogFirmwareReadFileErrorReadingDocumentFailed
        {
            get { return dialogFirmwareReadFileErrorReadingDocumentFailed; }
        }

        public TranslationItem DialogFirmwareSearch
        {
            get { return dialogFirmwareSearch; }
        }

        public TranslationItem DialogFirmwareTitle
        {
            get { return dialogFirmwareTitle; }
        }

        public TranslationItem DialogFirmwareVersionConflict
        {
            get { return dialogFirmwareVersionConflict; }
        }

        public TranslationItem DialogFirmwareWarningDownload
        {
            get { return dialogFirmwareWarningDownload; }
        }

        public TranslationItem DialogMeasurementsDialogCancel
        {
            get { return dialogMeasurementsDialogCancel; }
        }

        public TranslationItem DialogMeasurementsDialogHelp
        {
            get { return dialogMeasurementsDialogHelp; }
        }

        public TranslationItem DialogMeasurementsDialogLinearAxes
        {
            get { return dialogMeasurementsDialogLinearAxes; }
        }

        public TranslationItem DialogMeasurementsDialogOK
        {
            get { return dialogMeasurementsDialogOK; }
        }

        public TranslationItem DialogMeasurementsDialogRotativeAxes
        {
            get { return dialogMeasurementsDialogRotativeAxes; }
        }

        public TranslationItem DialogMeasurementsDialogTitle
        {
            get { return dialogMeasurementsDialogTitle; }
        }

        public TranslationItem DialogParameterFileCreatorCancel
        {
            get { return dialogParameterFileCreatorCancel; }
        }

        public TranslationItem DialogParameterFileCreatorComment
        {
            get { return dialogParameterFileCreatorComment; }
        }

        public TranslationItem DialogParameterFileCreatorCurrentConfiguration
        {
            get { return dialogParameterFileCreatorCurrentConfiguration; }
        }

        public TranslationItem DialogParameterFileCreatorElgrTitle
        {
            get { return dialogParameterFileCreatorElgrTitle; }
        }

        public TranslationItem DialogParameterFileCreatorEpcoTitle
        {
            get { return dialogParameterFileCreatorEpcoTitle; }
        }

        public TranslationItem DialogParameterFileCreatorErmoTitle
        {
            get { return dialogParameterFileCreatorErmoTitle; }
        }

        public TranslationItem DialogParameterFileCreatorGenerateParameterFiles
        {
            get { return dialogParameterFileCreatorGenerateParameterFiles; }
        }

        public TranslationItem DialogParameterFileCreatorImportErrorMessage
        {
            get { return dialogParameterFileCreatorImportErrorMessage; }
        }

        public TranslationItem DialogParameterFileCreatorImportSuccessMessage
        {
            get { return dialogParameterFileCreatorImportSuccessMessage; }
        }

        public TranslationItem DialogParameterFileCreatorOnlyReleased
        {
            get { return dialogParameterFileCreatorOnlyReleased; }
        }

        public TranslationItem DialogParameterFileCreatorPathParameterFiles
        {
            get { return dialogParameterFileCreatorPathParameterFiles; }
        }

        public TranslationItem DialogParameterFileCreatorSearch
        {
            get { return dialogParameterFileCreatorSearch; }
        }

        public TranslationItem DialogPluginVersionNotCompatibleEx
        {
            get { return dialogPluginVersionNotCompatibleEx; }
        }

        public TranslationItem DialogRecordDefaultsDialogAcceleration
        {
            get { return dialogRecordDefaultsDialogAcceleration; }
        }

        public TranslationItem DialogRecordDefaultsDialogCancel
        {
            get { return dialogRecordDefaultsDialogCancel; }
        }

        public TranslationItem DialogRecordDefaultsDialogHelp
        {
            get { return dialogRecordDefaultsDialogHelp; }
        }

        public TranslationItem DialogRecordDefaultsDialogJerk
        {
            get { return dialogRecordDefaultsDialogJerk; }
        }

        public TranslationItem DialogRecordDefaultsDialogOK
        {
            get { return dialogRecordDefaultsDialogOK; }
        }

        public TranslationItem DialogRecordDefaultsDialogReset
        {
            get { return dialogRecordDefaultsDialogReset; }
        }

        public TranslationItem DialogRecordDefaultsDialogTitle
        {
            get { return dialogRecordDefaultsDialogTitle; }
        }

        public TranslationItem DialogRecordDefaultsDialogVelocity
        {
            get { return dialogRecordDefaultsDialogVelocity; }
        }

        public TranslationItem DialogResetConfigurationCaption
        {
            get { return dialogResetConfigurationCaption; }
        }

        public TranslationItem DialogResetConfigurationText
        {
            get { return dialogResetConfigurationText; }
        }

        public TranslationItem DialogResetFaultText
        {
            get { return dialogResetFaultText; }
        }

        public TranslationItem DialogResetFaultTitle
        {
            get { return dialogResetFaultTitle; }
        }

        public TranslationItem DialogRestartControllerNotOnline
        {
            get { return dialogRestartControllerNotOnline; }
        }

        public TranslationItem DialogRestartControllerNotPossibleInPassiveConnectionStatus
        {
            get { return dialogRestartControllerNotPossibleInPassiveConnectionStatus; }
        }

        public TranslationItem DialogRestartControllerQuestion
        {
            get { return dialogRestartControllerQuestion; }
        }

        public TranslationItem DialogRestartControllerSuccess
        {
            get { return dialogRestartControllerSuccess; }
        }

        public TranslationItem DialogRestartControllerTitle
        {
            get { return dialogRestartControllerTitle; }
        }

        public TranslationItem DialogRestoreDeviceDataCancel
        {
            get { return dialogRestoreDeviceDataCancel; }
        }

        public TranslationItem DialogRestoreDeviceDataSuccessMessage
        {
            get { return dialogRestoreDeviceDataSuccessMessage; }
        }

        public TranslationItem DialogRestoreDeviceDataSuccessTitle
        {
            get { return dialogRestoreDeviceDataSuccessTitle; }
        }

        public TranslationItem DialogRestoreDeviceDataUpload
        {
            get { return dialogRestoreDeviceDataUpload; }
        }

        public TranslationItem DialogRestoreFactorySettingsNotPossibleInPassiveConnectionStatus
        {
            get { return dialogRestoreFactorySettingsNotPossibleInPassiveConnectionStatus; }
        }

        public TranslationItem DialogRestoreFactorySettingsQuestion
        {
            get { return dialogRestoreFactorySettingsQuestion; }
        }

        public TranslationItem DialogRestoreFactorySettingsSuccess
        {
            get { return dialogRestoreFactorySettingsSuccess; }
        }

        public TranslationItem DialogRestoreFactorySettingsTitle
        {
            get { return dialogRestoreFactorySettingsTitle; }
        }

        public TranslationItem DialogStoreDataInDeviceError
        {
            get { return dialogStoreDataInDeviceError; }
        }

        public TranslationItem DialogStoreDataInDeviceTitle
        {
            get { return dialogStoreDataInDeviceTitle; }
        }

        public TranslationItem DialogSynchronizationDialogCancel
        {
            get { return dialogSynchronizationDialogCancel; }
        }

        public TranslationItem DialogSynchronizationDialogDownload
        {
            get { return dialogSynchronizationDialogDownload; }
        }

        public TranslationItem DialogSynchronizationDialogHeader
        {
            get { return dialogSynchronizationDialogHeader; }
        }

        public TranslationItem DialogSynchronizationDialogInformation
        {
            get { return dialogSynchronizationDialogInformation; }
        }

        public TranslationItem DialogSynchronizationDialogSync
        {
            get { return dialogSynchronizationDialogSync; }
        }

        public TranslationItem DialogSynchronizationDialogTitle
        {
            get { return dialogSynchronizationDialogTitle; }
        }

        public TranslationItem DialogSynchronizationDialogUpload
        {
            get { return dialogSynchronizationDialogUpload; }
        }

        public TranslationItem DialogWaitDialogPleaseWait
        {
            get { return dialogWaitDialogPleaseWait; }
        }

        public TranslationItem EnhancedEnumRecordTypesPosAbsolute
        {
            get { return enhancedEnumRecordTypesPosAbsolute; }
        }

        public TranslationItem EnhancedEnumRecordTypesPosRelativeA
        {
            get { return enhancedEnumRecordTypesPosRelativeA; }
        }

        public TranslationItem EnhancedEnumRecordTypesPosRelativeN
        {
            get { return enhancedEnumRecordTypesPosRelativeN; }
        }

        public TranslationItem EnumControlInterfacesCANopen
        {
            get { return enumControlInterfacesCANopen; }
        }

        public TranslationItem EnumControlInterfacesDigitalIo
        {
            get { return enumControlInterfacesDigitalIo; }
        }

        public TranslationItem EnumControlInterfacesModbus
        {
            get { return enumControlInterfacesModbus; }
        }

        public TranslationItem EnumHomingExecutionOrderFirstXThenY
        {
            get { return enumHomingExecutionOrderFirstXThenY; }
        }

        public TranslationItem EnumHomingExecutionOrderFirstYThenX
        {
            get { return enumHomingExecutionOrderFirstYThenX; }
        }

        public TranslationItem EnumHomingMethodTargetsBlock
        {
            get { return enumHomingMethodTargetsBlock; }
        }

        public TranslationItem EnumLinearMeasurementsInch
        {
            get { return enumLinearMeasurementsInch; }
        }

        public TranslationItem EnumLinearMeasurementsMetric
        {
            get { return enumLinearMeasurementsMetric; }
        }

        public TranslationItem EnumLoadVoltage24V
        {
            get { return enumLoadVoltage24V; }
        }

        public TranslationItem EnumLoadVoltage48V
        {
            get { return enumLoadVoltage48V; }
        }

        public TranslationItem EnumMotorPositionsBottom
        {
            get { return enumMotorPositionsBottom; }
        }

        public TranslationItem EnumMotorPositionsTop
        {
            get { return enumMotorPositionsTop; }
        }

        public TranslationItem EnumPointOfOriginLowerLeftCorner1
        {
            get { return enumPointOfOriginLowerLeftCorner1; }
        }

        public TranslationItem EnumPointOfOriginLowerRightCorner2
        {
            get { return enumPointOfOriginLowerRightCorner2; }
        }

        public TranslationItem EnumPointOfOriginUpperLeftCorner3
        {
            get { return enumPointOfOriginUpperLeftCorner3; }
        }

        public TranslationItem EnumPointOfOriginUpperRightCorner4
        {
            get { return enumPointOfOriginUpperRightCorner4; }
        }

        public TranslationItem EnumRecordTypesPosAbsolute
        {
            get { return enumRecordTypesPosAbsolute; }
        }

        public TranslationItem EnumRecordTypesPosRelativeA
        {
            get { return enumRecordTypesPosRelativeA; }
        }

        public TranslationItem EnumRecordTypesPosRelativeN
        {
            get { return enumRecordTypesPosRelativeN; }
        }

        public TranslationItem EnumRotativeMeasurementsDegree
        {
            get { return enumRotativeMeasurementsDegree; }
        }

        public TranslationItem EnumRotativeMeasurementsRevolutions
        {
            get { return enumRotativeMeasurementsRevolutions; }
        }

        public TranslationItem EnumTraceDigitalDataComparatorsNode
        {
            get { return enumTraceDigitalDataComparatorsNode; }
        }

        public TranslationItem EnumTraceDigitalDataEncoderIndexPulse
        {
            get { return enumTraceDigitalDataEncoderIndexPulse; }
        }

        public TranslationItem EnumTraceDigitalDataHomingSwitch
        {
            get { return enumTraceDigitalDataHomingSwitch; }
        }

        public TranslationItem EnumTraceDigitalDataInactive
        {
            get { return enumTraceDigitalDataInactive; }
        }

        public TranslationItem EnumTraceDigitalDataLimitSwitchNegative
        {
            get { return enumTraceDigitalDataLimitSwitchNegative; }
        }

        public TranslationItem EnumTraceDigitalDataLimitSwitchPositive
        {
            get { return enumTraceDigitalDataLimitSwitchPositive; }
        }

        public TranslationItem EnumTraceDigitalDataMotionNode
        {
            get { return enumTraceDigitalDataMotionNode; }
        }

        public TranslationItem EnumTraceDigitalDataOperationStateNode
        {
            get { return enumTraceDigitalDataOperationStateNode; }
        }

        public TranslationItem EnumTraceNumericDataAccelerationSetpointM1
        {
            get { return enumTraceNumericDataAccelerationSetpointM1; }
        }

        public TranslationItem EnumTraceNumericDataErrorActual
        {
            get { return enumTraceNumericDataErrorActual; }
        }

        public TranslationItem EnumTraceNumericDataI2TLevel
        {
            get { return enumTraceNumericDataI2TLevel; }
        }

        public TranslationItem EnumTraceNumericDataInactive
        {
            get { return enumTraceNumericDataInactive; }
        }

        public TranslationItem EnumTraceNumericDataMotorCurrentNode
        {
            get { return enumTraceNumericDataMotorCurrentNode; }
        }

        public TranslationItem EnumTraceNumericDataOperationMode
        {
            get { return enumTraceNumericDataOperationMode; }
        }

        public TranslationItem EnumTraceNumericDataPositionNodeAxis
        {
            get { return enumTraceNumericDataPositionNodeAxis; }
        }

        public TranslationItem EnumTraceNumericDataPositionNodeMotor
        {
            get { return enumTraceNumericDataPositionNodeMotor; }
        }

        public TranslationItem EnumTraceNumericDataPowerStageTemperature
        {
            get { return enumTraceNumericDataPowerStageTemperature; }
        }

        public TranslationItem EnumTraceNumericDataRecordNumberNode
        {
            get { return enumTraceNumericDataRecordNumberNode; }
        }

        public TranslationItem EnumTraceNumericDataVelocityNode
        {
            get { return enumTraceNumericDataVelocityNode; }
        }

        public TranslationItem EnumTraceNumericDataWarningActual
        {
            get { return enumTraceNumericDataWarningActual; }
        }

        public TranslationItem ErrorProviderFirmwareVersion0103CurrentValue
        {
            get { return errorProviderFirmwareVersion0103CurrentValue; }
        }

        public TranslationItem ErrorProviderFollowingSetInvalid
        {
            get { return errorProviderFollowingSetInvalid; }
        }

        public TranslationItem ErrorProviderLimitedValue
        {
            get { return errorProviderLimitedValue; }
        }

        public TranslationItem ErrorProviderValidAxisZeroPoint
        {
            get { return errorProviderValidAxisZeroPoint; }
        }

        public TranslationItem FHPPPlusMonitorHex
        {
            get { return fHPPPlusMonitorHex; }
        }

        public TranslationItem FHPPPlusMonitorTabPageRequest
        {
            get { return fHPPPlusMonitorTabPageRequest; }
        }

        public TranslationItem FHPPPlusMonitorTabPageResponse
        {
            get { return fHPPPlusMonitorTabPageResponse; }
        }

        public TranslationItem GrouplineAxisMotorUnitPlanarSurfaceGantry
        {
            get { return grouplineAxisMotorUnitPlanarSurfaceGantry; }
        }

        public TranslationItem ManualMoveUserControlButtonTeachAxisZeroPoint
        {
            get { return manualMoveUserControlButtonTeachAxisZeroPoint; }
        }

        public TranslationItem ManualMoveUserControlButtonTeachInactive
        {
            get { return manualMoveUserControlButtonTeachInactive; }
        }

        public TranslationItem ManualMoveUserControlButtonTeachPosition
        {
            get { return manualMoveUserControlButtonTeachPosition; }
        }

        public TranslationItem ManualMoveUserControlButtonTeachProjectZeroPoint
        {
            get { return manualMoveUserControlButtonTeachProjectZeroPoint; }
        }

        public TranslationItem ManualMoveUserControlButtonTeachSoftwareLimitNegative
        {
            get { return manualMoveUserControlButtonTeachSoftwareLimitNegative; }
        }

        public TranslationItem ManualMoveUserControlButtonTeachSoftwareLimitPositive
        {
            get { return manualMoveUserControlButtonTeachSoftwareLimitPositive; }
        }

        public TranslationItem ManualMoveUserControlToolTipButtonTeachAxisZeroPoint
        {
            get { return manualMoveUserControlToolTipButtonTeachAxisZeroPoint; }
        }

        public TranslationItem ManualMoveUserControlToolTipButtonTeachPosition
        {
            get { return manualMoveUserControlToolTipButtonTeachPosition; }
        }

        public TranslationItem ManualMoveUserControlToolTipButtonTeachProjectZeroPoint
        {
            get { return manualMoveUserControlToolTipButtonTeachProjectZeroPoint; }
        }

        public TranslationItem ManualMoveUserControlToolTipButtonTeachSoftwareLimitNegative
        {
            get { return manualMoveUserControlToolTipButtonTeachSoftwareLimitNegative; }
        }

        public TranslationItem ManualMoveUserControlToolTipButtonTeachSoftwareLimitPositive
        {
            get { return manualMoveUserControlToolTipButtonTeachSoftwareLimitPositive; }
        }

        public TranslationItem MenuCommandFirmwareDownload
        {
            get { return menuCommandFirmwareDownload; }
        }

        public TranslationItem MenuCommandMeasurements
        {
            get { return menuCommandMeasurements; }
        }

        public TranslationItem MenuCommandLogin
        {
            get { return menuCommandLogin; }
        }

        public TranslationItem MenuCommandLogout
        {
            get { return menuCommandLogout; }
        }

        public TranslationItem MenuCommandNetworkSettings
        {
            get { return menuCommandNetworkSettings; }
        }

        public TranslationItem MenuCommandOnline
        {
            get { return menuCommandOnline; }
        }

        public TranslationItem MessageDialogWrongDevice
        {
            get { return messageDialogWrongDevice; }
        }

        public TranslationItem MessageDialogWrongDeviceName
        {
            get { return messageDialogWrongDeviceName; }
        }

        public TranslationItem MessageDialogWrongDeviceNameTitle
        {
            get { return messageDialogWrongDeviceNameTitle; }
        }

        public TranslationItem MessageDialogWrongDeviceTitle
        {
            get { return messageDialogWrongDeviceTitle; }
        }

        public TranslationItem MotionCompleteLed
        {
            get { return motionCompleteLed; }
        }

        public TranslationItem OnlinePageDiagnosis
        {
            get { return onlinePageDiagnosis; }
        }

        public TranslationItem OnlinePageDiagnosisAdditionalInfo
        {
            get { return onlinePageDiagnosisAdditionalInfo; }
        }

        public TranslationItem OnlinePageDiagnosisCounter
        {
            get { return onlinePageDiagnosisCounter; }
        }

        public TranslationItem OnlinePageDiagnosisDelete
        {
            get { return onlinePageDiagnosisDelete; }
        }

        public TranslationItem OnlinePageDiagnosisDiagnosticMemory
        {
            get { return onlinePageDiagnosisDiagnosticMemory; }
        }

        public TranslationItem OnlinePageDiagnosisExport
        {
            get { return onlinePageDiagnosisExport; }
        }

        public TranslationItem OnlinePageDiagnosisExportEmptyMessage
        {
            get { return onlinePageDiagnosisExportEmptyMessage; }
        }

        public TranslationItem OnlinePageDiagnosisExportFilter
        {
            get { return onlinePageDiagnosisExportFilter; }
        }

        public TranslationItem OnlinePageDiagnosisExportTitle
        {
            get { return onlinePageDiagnosisExportTitle; }
        }

        public TranslationItem OnlinePageDiagnosisFaultNumber
        {
            get { return onlinePageDiagnosisFaultNumber; }
        }

        public TranslationItem OnlinePageDiagnosisMessage
        {
            get { return onlinePageDiagnosisMessage; }
        }

        public TranslationItem OnlinePageDiagnosisRead
        {
            get { return onlinePageDiagnosisRead; }
        }

        public TranslationItem OnlinePageDiagnosisTimestamp
        {
            get { return onlinePageDiagnosisTimestamp; }
        }

        public TranslationItem OnlinePageDiagnosisType
        {
            get { return onlinePageDiagnosisType; }
        }

        public TranslationItem OnlinePageDigitalIOInputsControlEnableAckError
        {
            get { return onlinePageDigitalIOInputsControlEnableAckError; }
        }

        public TranslationItem OnlinePageDigitalIOInputsDeleteRestDistance
        {
            get { return onlinePageDigitalIOInputsDeleteRestDistance; }
        }

        public TranslationItem OnlinePageDigitalIOInputsFlyingMeasure
        {
            get { return onlinePageDigitalIOInputsFlyingMeasure; }
        }

        public TranslationItem OnlinePageDigitalIOInputsFlyingMeasureDIO
        {
            get { return onlinePageDigitalIOInputsFlyingMeasureDIO; }
        }

        public TranslationItem OnlinePageDigitalIOInputsOpenBrake
        {
            get { return onlinePageDigitalIOInputsOpenBrake; }
        }

        public TranslationItem OnlinePageDigitalIOInputsRecordSelection1
        {
            get { return onlinePageDigitalIOInputsRecordSelection1; }
        }

        public TranslationItem OnlinePageDigitalIOInputsRecordSelection2
        {
            get { return onlinePageDigitalIOInputsRecordSelection2; }
        }

        public TranslationItem OnlinePageDigitalIOInputsRecordSelection3
        {
            get { return onlinePageDigitalIOInputsRecordSelection3; }
        }

        public TranslationItem OnlinePageDigitalIOInputsRecordSelection4
        {
            get { return onlinePageDigitalIOInputsRecordSelection4; }
        }

        public TranslationItem OnlinePageDigitalIOInputsRecordSelection5
        {
            get { return onlinePageDigitalIOInputsRecordSelection5; }
        }

        public TranslationItem OnlinePageDigitalIOInputsReserved
        {
            get { return onlinePageDigitalIOInputsReserved; }
        }

        public TranslationItem OnlinePageDigitalIOInputsSetSelection32
        {
            get { return onlinePageDigitalIOInputsSetSelection32; }
        }

        public TranslationItem OnlinePageDigitalIOInputsStart
        {
            get { return onlinePageDigitalIOInputsStart; }
        }

        public TranslationItem OnlinePageDigitalIOInputsStartRecordExecution
        {
            get { return onlinePageDigitalIOInputsStartRecordExecution; }
        }

        public TranslationItem OnlinePageDigitalIOInputsStoInput1
        {
            get { return onlinePageDigitalIOInputsStoInput1; }
        }

        public TranslationItem OnlinePageDigitalIOInputsStoInput2
        {
            get { return onlinePageDigitalIOInputsStoInput2; }
        }

        public TranslationItem OnlinePageDigitalIOInputsSwitchInput1
        {
            get { return onlinePageDigitalIOInputsSwitchInput1; }
        }

        public TranslationItem OnlinePageDigitalIOInputsSwitchInput2
        {
            get { return onlinePageDigitalIOInputsSwitchInput2; }
        }

        public TranslationItem OnlinePageDigitalIOInputsTeach
        {
            get { return onlinePageDigitalIOInputsTeach; }
        }

        public TranslationItem OnlinePageDigitalIOOutputs24VLoad
        {
            get { return onlinePageDigitalIOOutputs24VLoad; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsFault
        {
            get { return onlinePageDigitalIOOutputsFault; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsReadyDIO
        {
            get { return onlinePageDigitalIOOutputsReadyDIO; }
        }

        public TranslationItem OnlinePageFhppPlus
        {
            get { return onlinePageFhppPlus; }
        }

        public TranslationItem OnlinePageHoming
        {
            get { return onlinePageHoming; }
        }

        public TranslationItem OnlinePageHomingDynamicDataActualPositionX
        {
            get { return onlinePageHomingDynamicDataActualPositionX; }
        }

        public TranslationItem OnlinePageHomingDynamicDataActualPositionY
        {
            get { return onlinePageHomingDynamicDataActualPositionY; }
        }

        public TranslationItem OnlinePageHomingLabelDirection
        {
            get { return onlinePageHomingLabelDirection; }
        }

        public TranslationItem OnlinePageHomingLabelTarget
        {
            get { return onlinePageHomingLabelTarget; }
        }

        public TranslationItem OnlinePageHomingStartHoming
        {
            get { return onlinePageHomingStartHoming; }
        }

        public TranslationItem OnlinePageHomingToolTipStartHoming
        {
            get { return onlinePageHomingToolTipStartHoming; }
        }

        public TranslationItem OnlinePageManualMove
        {
            get { return onlinePageManualMove; }
        }

        public TranslationItem OnlinePageManualMoveAxisXLabel
        {
            get { return onlinePageManualMoveAxisXLabel; }
        }

        public TranslationItem OnlinePageManualMoveAxisYLabel
        {
            get { return onlinePageManualMoveAxisYLabel; }
        }

        public TranslationItem OnlinePageManualMoveButtonTeachInactive
        {
            get { return onlinePageManualMoveButtonTeachInactive; }
        }

        public TranslationItem OnlinePageManualMoveContStepLabel
        {
            get { return onlinePageManualMoveContStepLabel; }
        }

        public TranslationItem OnlinePageManualMoveCurrentPositionLabel
        {
            get { return onlinePageManualMoveCurrentPositionLabel; }
        }

        public TranslationItem OnlinePageManualMoveIncrement
        {
            get { return onlinePageManualMoveIncrement; }
        }

        public TranslationItem OnlinePageManualMoveManualControlGroupbox
        {
            get { return onlinePageManualMoveManualControlGroupbox; }
        }

        public TranslationItem OnlinePageManualMoveSingleStepLabel
        {
            get { return onlinePageManualMoveSingleStepLabel; }
        }

        public TranslationItem OnlinePageManualMoveToolTipJogLeftX
        {
            get { return onlinePageManualMoveToolTipJogLeftX; }
        }

        public TranslationItem OnlinePageManualMoveToolTipJogLeftY
        {
            get { return onlinePageManualMoveToolTipJogLeftY; }
        }

        public TranslationItem OnlinePageManualMoveToolTipJogRightX
        {
            get { return onlinePageManualMoveToolTipJogRightX; }
        }

        public TranslationItem OnlinePageManualMoveToolTipJogRightY
        {
            get { return onlinePageManualMoveToolTipJogRightY; }
        }

        public TranslationItem OnlinePageManualMoveToolTipSingeStepLeftX
        {
            get { return onlinePageManualMoveToolTipSingeStepLeftX; }
        }

        public TranslationItem OnlinePageManualMoveToolTipSingeStepLeftY
        {
            get { return onlinePageManualMoveToolTipSingeStepLeftY; }
        }

        public TranslationItem OnlinePageManualMoveToolTipSingeStepRightX
        {
            get { return onlinePageManualMoveToolTipSingeStepRightX; }
        }

        public TranslationItem OnlinePageManualMoveToolTipSingeStepRightY
        {
            get { return onlinePageManualMoveToolTipSingeStepRightY; }
        }

        public TranslationItem OnlinePageManualMoveVelocity
        {
            get { return onlinePageManualMoveVelocity; }
        }

        public TranslationItem OnlinePageOperate
        {
            get { return onlinePageOperate; }
        }

        public TranslationItem OnlinePageOperateAdditionalStates
        {
            get { return onlinePageOperateAdditionalStates; }
        }

        public TranslationItem OnlinePageOperateAdditionalStatesExternStop
        {
            get { return onlinePageOperateAdditionalStatesExternStop; }
        }

        public TranslationItem OnlinePageOperateAdditionalStatesHomingSwitch
        {
            get { return onlinePageOperateAdditionalStatesHomingSwitch; }
        }

        public TranslationItem OnlinePageOperateAdditionalStatesHomingValid
        {
            get { return onlinePageOperateAdditionalStatesHomingValid; }
        }

        public TranslationItem OnlinePageOperateAdditionalStatesLimitSwitchNegative
        {
            get { return onlinePageOperateAdditionalStatesLimitSwitchNegative; }
        }

        public TranslationItem OnlinePageOperateAdditionalStatesLimitSwitchPositive
        {
            get { return onlinePageOperateAdditionalStatesLimitSwitchPositive; }
        }

        public TranslationItem OnlinePageOperateDynamicData
        {
            get { return onlinePageOperateDynamicData; }
        }

        public TranslationItem OnlinePageOperateDynamicDataActualAccelerationM1
        {
            get { return onlinePageOperateDynamicDataActualAccelerationM1; }
        }

        public TranslationItem OnlinePageOperateDynamicDataActualAccelerationM2
        {
            get { return onlinePageOperateDynamicDataActualAccelerationM2; }
        }

        public TranslationItem OnlinePageOperateDynamicDataActualPositionM1
        {
            get { return onlinePageOperateDynamicDataActualPositionM1; }
        }

        public TranslationItem OnlinePageOperateDynamicDataActualPositionM2
        {
            get { return onlinePageOperateDynamicDataActualPositionM2; }
        }

        public TranslationItem OnlinePageOperateDynamicDataActualPositionX
        {
            get { return onlinePageOperateDynamicDataActualPositionX; }
        }

        public TranslationItem OnlinePageOperateDynamicDataActualPositionY
        {
            get { return onlinePageOperateDynamicDataActualPositionY; }
        }

        public TranslationItem OnlinePageOperateDynamicDataActualVelocityM1
        {
            get { return onlinePageOperateDynamicDataActualVelocityM1; }
        }

        public TranslationItem OnlinePageOperateDynamicDataActualVelocityM2
        {
            get { return onlinePageOperateDynamicDataActualVelocityM2; }
        }

        public TranslationItem OnlinePageOperateDynamicDataContouringErrorM1
        {
            get { return onlinePageOperateDynamicDataContouringErrorM1; }
        }

        public TranslationItem OnlinePageOperateDynamicDataContouringErrorM2
        {
            get { return onlinePageOperateDynamicDataContouringErrorM2; }
        }

        public TranslationItem OnlinePageOperateDynamicDataIntermediateCircuitVoltage
        {
            get { return onlinePageOperateDynamicDataIntermediateCircuitVoltage; }
        }

        public TranslationItem OnlinePageOperateDynamicDataKmCounterX
        {
            get { return onlinePageOperateDynamicDataKmCounterX; }
        }

        public TranslationItem OnlinePageOperateDynamicDataKmCounterY
        {
            get { return onlinePageOperateDynamicDataKmCounterY; }
        }

        public TranslationItem OnlinePageOperateDynamicDataLogicVoltage
        {
            get { return onlinePageOperateDynamicDataLogicVoltage; }
        }

        public TranslationItem OnlinePageOperateDynamicDataMotorCurrentM1
        {
            get { return onlinePageOperateDynamicDataMotorCurrentM1; }
        }

        public TranslationItem OnlinePageOperateDynamicDataMotorCurrentM2
        {
            get { return onlinePageOperateDynamicDataMotorCurrentM2; }
        }

        public TranslationItem OnlinePageOperateDynamicDataRecordNumber
        {
            get { return onlinePageOperateDynamicDataRecordNumber; }
        }

        public TranslationItem OnlinePageOperateDynamicDataTargetAccelerationM1
        {
            get { return onlinePageOperateDynamicDataTargetAccelerationM1; }
        }

        public TranslationItem OnlinePageOperateDynamicDataTargetAccelerationM2
        {
            get { return onlinePageOperateDynamicDataTargetAccelerationM2; }
        }

        public TranslationItem OnlinePageOperateDynamicDataTargetPositionM1
        {
            get { return onlinePageOperateDynamicDataTargetPositionM1; }
        }

        public TranslationItem OnlinePageOperateDynamicDataTargetPositionM2
        {
            get { return onlinePageOperateDynamicDataTargetPositionM2; }
        }

        public TranslationItem OnlinePageOperateDynamicDataTargetPositionX
        {
            get { return onlinePageOperateDynamicDataTargetPositionX; }
        }

        public TranslationItem OnlinePageOperateDynamicDataTargetPositionY
        {
            get { return onlinePageOperateDynamicDataTargetPositionY; }
        }

        public TranslationItem OnlinePageOperateDynamicDataTargetVelocityM1
        {
            get { return onlinePageOperateDynamicDataTargetVelocityM1; }
        }

        public TranslationItem OnlinePageOperateDynamicDataTargetVelocityM2
        {
            get { return onlinePageOperateDynamicDataTargetVelocityM2; }
        }

        public TranslationItem OnlinePageOptimize
        {
            get { return onlinePageOptimize; }
        }

        public TranslationItem OnlinePageOptimizeCurrentControl
        {
            get { return onlinePageOptimizeCurrentControl; }
        }

        public TranslationItem OnlinePageOptimizeCurrentControlGain
        {
            get { return onlinePageOptimizeCurrentControlGain; }
        }

        public TranslationItem OnlinePageOptimizeCurrentControlTimeConstant
        {
            get { return onlinePageOptimizeCurrentControlTimeConstant; }
        }

        public TranslationItem OnlinePageOptimizePositionControl
        {
            get { return onlinePageOptimizePositionControl; }
        }

        public TranslationItem OnlinePageOptimizePositionControlGain
        {
            get { return onlinePageOptimizePositionControlGain; }
        }

        public TranslationItem OnlinePageOptimizePositionControlMaxCorrectionVelocity
        {
            get { return onlinePageOptimizePositionControlMaxCorrectionVelocity; }
        }

        public TranslationItem OnlinePageOptimizeVelocityControl
        {
            get { return onlinePageOptimizeVelocityControl; }
        }

        public TranslationItem OnlinePageOptimizeVelocityControlActualVelocityFilter
        {
            get { return onlinePageOptimizeVelocityControlActualVelocityFilter; }
        }

        public TranslationItem OnlinePageOptimizeVelocityControlGain
        {
            get { return onlinePageOptimizeVelocityControlGain; }
        }

        public TranslationItem OnlinePageOptimizeVelocityControlTimeConstant
        {
            get { return onlinePageOptimizeVelocityControlTimeConstant; }
        }

        public TranslationItem OnlinePagePermanentTrace
        {
            get { return onlinePagePermanentTrace; }
        }

        public TranslationItem OnlinePagePermanentTraceI2TLevelM1
        {
            get { return onlinePagePermanentTraceI2TLevelM1; }
        }

        public TranslationItem OnlinePagePermanentTraceI2TLevelM2
        {
            get { return onlinePagePermanentTraceI2TLevelM2; }
        }

        public TranslationItem OnlinePageTerminal
        {
            get { return onlinePageTerminal; }
        }

        public TranslationItem OnlinePageTerminalButtonRead
        {
            get { return onlinePageTerminalButtonRead; }
        }

        public TranslationItem OnlinePageTerminalButtonWrite
        {
            get { return onlinePageTerminalButtonWrite; }
        }

        public TranslationItem OnlinePageTerminalGroupBoxTerminal
        {
            get { return onlinePageTerminalGroupBoxTerminal; }
        }

        public TranslationItem OnlinePageTerminalLabelAnswer
        {
            get { return onlinePageTerminalLabelAnswer; }
        }

        public TranslationItem OnlinePageTerminalLabelIndex
        {
            get { return onlinePageTerminalLabelIndex; }
        }

        public TranslationItem OnlinePageTerminalLabelObject
        {
            get { return onlinePageTerminalLabelObject; }
        }

        public TranslationItem OnlinePageTerminalLabelSubIndex
        {
            get { return onlinePageTerminalLabelSubIndex; }
        }

        public TranslationItem OnlinePageToLED
        {
            get { return onlinePageToLED; }
        }

        public TranslationItem OutputWindowsWrongDevice
        {
            get { return outputWindowsWrongDevice; }
        }

        public TranslationItem ParameterPageAxis
        {
            get { return parameterPageAxis; }
        }

        public TranslationItem ParameterPageAxisLimitsAcceleration
        {
            get { return parameterPageAxisLimitsAcceleration; }
        }

        public TranslationItem ParameterPageAxisLimitsCommonRestrictions
        {
            get { return parameterPageAxisLimitsCommonRestrictions; }
        }

        public TranslationItem ParameterPageAxisLimitsQuickStop
        {
            get { return parameterPageAxisLimitsQuickStop; }
        }

        public TranslationItem ParameterPageAxisLimitsStopDelays
        {
            get { return parameterPageAxisLimitsStopDelays; }
        }

        public TranslationItem ParameterPageAxisLimitsVelocity
        {
            get { return parameterPageAxisLimitsVelocity; }
        }

        public TranslationItem ParameterPageAxisLimitsWarning
        {
            get { return parameterPageAxisLimitsWarning; }
        }

        public TranslationItem ParameterPageAxisOptions
        {
            get { return parameterPageAxisOptions; }
        }

        public TranslationItem ParameterPageAxisOptionsInput1
        {
            get { return parameterPageAxisOptionsInput1; }
        }

        public TranslationItem ParameterPageAxisOptionsInput2
        {
            get { return parameterPageAxisOptionsInput2; }
        }

        public TranslationItem ParameterPageConfiguration
        {
            get { return parameterPageConfiguration; }
        }

        public TranslationItem ParameterPageConfigurationControlInterface
        {
            get { return parameterPageConfigurationControlInterface; }
        }

        public TranslationItem ParameterPageConfigurationGroupboxMechanics
        {
            get { return parameterPageConfigurationGroupboxMechanics; }
        }

        public TranslationItem ParameterPageConfigurationIntermediateCircuitVoltage
        {
            get { return parameterPageConfigurationIntermediateCircuitVoltage; }
        }

        public TranslationItem ParameterPageConfigurationLabelAxisType
        {
            get { return parameterPageConfigurationLabelAxisType; }
        }

        public TranslationItem ParameterPageConfigurationLabelBrakePresent
        {
            get { return parameterPageConfigurationLabelBrakePresent; }
        }

        public TranslationItem ParameterPageConfigurationLabelFamily
        {
            get { return parameterPageConfigurationLabelFamily; }
        }

        public TranslationItem ParameterPageConfigurationLabelFamilyName
        {
            get { return parameterPageConfigurationLabelFamilyName; }
        }

        public TranslationItem ParameterPageConfigurationLabelMotorPosition
        {
            get { return parameterPageConfigurationLabelMotorPosition; }
        }

        public TranslationItem ParameterPageConfigurationLabelVariantBrakeAvailable
        {
            get { return parameterPageConfigurationLabelVariantBrakeAvailable; }
        }

        public TranslationItem ParameterPageConfigurationLabelVariantMotorPosition
        {
            get { return parameterPageConfigurationLabelVariantMotorPosition; }
        }

        public TranslationItem ParameterPageConfigurationLabelWorkspaceX
        {
            get { return parameterPageConfigurationLabelWorkspaceX; }
        }

        public TranslationItem ParameterPageConfigurationLabelWorkspaceY
        {
            get { return parameterPageConfigurationLabelWorkspaceY; }
        }

        public TranslationItem ParameterPageConfigurationMotorPositionBottom
        {
            get { return parameterPageConfigurationMotorPositionBottom; }
        }

        public TranslationItem ParameterPageConfigurationMotorPositionTop
        {
            get { return parameterPageConfigurationMotorPositionTop; }
        }

        public TranslationItem ParameterPageConfigurationMotorWithBrake
        {
            get { return parameterPageConfigurationMotorWithBrake; }
        }

        public TranslationItem ParameterPageConfigurationMotorWithoutBrake
        {
            get { return parameterPageConfigurationMotorWithoutBrake; }
        }

        public TranslationItem ParameterPageConfigurationSetSizeHint
        {
            get { return parameterPageConfigurationSetSizeHint; }
        }

        public TranslationItem ParameterPageConfigurationSize
        {
            get { return parameterPageConfigurationSize; }
        }

        public TranslationItem ParameterPageConfigurationValueBrakeNotPresent
        {
            get { return parameterPageConfigurationValueBrakeNotPresent; }
        }

        public TranslationItem ParameterPageConfigurationValueBrakePresent
        {
            get { return parameterPageConfigurationValueBrakePresent; }
        }

        public TranslationItem ParameterPageControlInterface
        {
            get { return parameterPageControlInterface; }
        }

        public TranslationItem ParameterPageControlInterfaceGroupbox
        {
            get { return parameterPageControlInterfaceGroupbox; }
        }

        public TranslationItem ParameterPageController
        {
            get { return parameterPageController; }
        }

        public TranslationItem ParameterPageControllerControllerInfo
        {
            get { return parameterPageControllerControllerInfo; }
        }

        public TranslationItem ParameterPageControllerFirmwareVersion
        {
            get { return parameterPageControllerFirmwareVersion; }
        }

        public TranslationItem ParameterPageControllerHardwareVersion
        {
            get { return parameterPageControllerHardwareVersion; }
        }

        public TranslationItem ParameterPageControllerMessages
        {
            get { return parameterPageControllerMessages; }
        }

        public TranslationItem ParameterPageControllerMessagesFollowingErrorDelay
        {
            get { return parameterPageControllerMessagesFollowingErrorDelay; }
        }

        public TranslationItem ParameterPageControllerMessagesFollowingErrorValue
        {
            get { return parameterPageControllerMessagesFollowingErrorValue; }
        }

        public TranslationItem ParameterPageControllerMessagesFollwoingError
        {
            get { return parameterPageControllerMessagesFollwoingError; }
        }

        public TranslationItem ParameterPageControllerMessagesMotionComplete
        {
            get { return parameterPageControllerMessagesMotionComplete; }
        }

        public TranslationItem ParameterPageControllerMessagesMotionCompleteDelay
        {
            get { return parameterPageControllerMessagesMotionCompleteDelay; }
        }

        public TranslationItem ParameterPageControllerMessagesMotionCompleteWindowPosition
        {
            get { return parameterPageControllerMessagesMotionCompleteWindowPosition; }
        }

        public TranslationItem ParameterPageControllerMessagesVelocityZero
        {
            get { return parameterPageControllerMessagesVelocityZero; }
        }

        public TranslationItem ParameterPageControllerMessagesVelocityZeroDelay
        {
            get { return parameterPageControllerMessagesVelocityZeroDelay; }
        }

        public TranslationItem ParameterPageControllerMessagesVelocityZeroWindow
        {
            get { return parameterPageControllerMessagesVelocityZeroWindow; }
        }

        public TranslationItem ParameterPageControllerOfflineInfo
        {
            get { return parameterPageControllerOfflineInfo; }
        }

        public TranslationItem ParameterPageControllerSerialNumber
        {
            get { return parameterPageControllerSerialNumber; }
        }

        public TranslationItem ParameterPageControllerUnknown
        {
            get { return parameterPageControllerUnknown; }
        }

        public TranslationItem ParameterPageControllerWarningTimeoutMonitoring
        {
            get { return parameterPageControllerWarningTimeoutMonitoring; }
        }

        public TranslationItem ParameterPageControllerWarningValidator
        {
            get { return parameterPageControllerWarningValidator; }
        }

        public TranslationItem ParameterPageDefaultSettings
        {
            get { return parameterPageDefaultSettings; }
        }

        public TranslationItem ParameterPageDefaultSettingsAcceleration
        {
            get { return parameterPageDefaultSettingsAcceleration; }
        }

        public TranslationItem ParameterPageDefaultSettingsBasicData
        {
            get { return parameterPageDefaultSettingsBasicData; }
        }

        public TranslationItem ParameterPageDefaultSettingsBasicDataLimits
        {
            get { return parameterPageDefaultSettingsBasicDataLimits; }
        }

        public TranslationItem ParameterPageDefaultSettingsDeceleration
        {
            get { return parameterPageDefaultSettingsDeceleration; }
        }

        public TranslationItem ParameterPageDefaultSettingsHint
        {
            get { return parameterPageDefaultSettingsHint; }
        }

        public TranslationItem ParameterPageDefaultSettingsMaximumDistance
        {
            get { return parameterPageDefaultSettingsMaximumDistance; }
        }

        public TranslationItem ParameterPageDefaultSettingsMaximumForce
        {
            get { return parameterPageDefaultSettingsMaximumForce; }
        }

        public TranslationItem ParameterPageDefaultSettingsMaximumOffsetPosition
        {
            get { return parameterPageDefaultSettingsMaximumOffsetPosition; }
        }

        public TranslationItem ParameterPageDefaultSettingsMaximumOffsetVelocity
        {
            get { return parameterPageDefaultSettingsMaximumOffsetVelocity; }
        }

        public TranslationItem ParameterPageDefaultSettingsReset
        {
            get { return parameterPageDefaultSettingsReset; }
        }

        public TranslationItem ParameterPageDefaultSettingsSmoothingAcceleration
        {
            get { return parameterPageDefaultSettingsSmoothingAcceleration; }
        }

        public TranslationItem ParameterPageDefaultSettingsSmoothingDeceleration
        {
            get { return parameterPageDefaultSettingsSmoothingDeceleration; }
        }

        public TranslationItem ParameterPageDefaultSettingsTorqueFeedForward
        {
            get { return parameterPageDefaultSettingsTorqueFeedForward; }
        }

        public TranslationItem ParameterPageDefaultSettingsVelocity
        {
            get { return parameterPageDefaultSettingsVelocity; }
        }

        public TranslationItem ParameterPageDigitalIOFlyingMeasure
        {
            get { return parameterPageDigitalIOFlyingMeasure; }
        }

        public TranslationItem ParameterPageDigitalIOFlyingMeasureMode
        {
            get { return parameterPageDigitalIOFlyingMeasureMode; }
        }

        public TranslationItem ParameterPageDirectMode
        {
            get { return parameterPageDirectMode; }
        }

        public TranslationItem ParameterPageDirectModeAcceleration
        {
            get { return parameterPageDirectModeAcceleration; }
        }

        public TranslationItem ParameterPageDirectModeBasisAcceleration
        {
            get { return parameterPageDirectModeBasisAcceleration; }
        }

        public TranslationItem ParameterPageDirectModeDeceleration
        {
            get { return parameterPageDirectModeDeceleration; }
        }

        public TranslationItem ParameterPageDirectModeDisableOperation
        {
            get { return parameterPageDirectModeDisableOperation; }
        }

        public TranslationItem ParameterPageDirectModeEndVelocity
        {
            get { return parameterPageDirectModeEndVelocity; }
        }

        public TranslationItem ParameterPageDirectModeForceMode
        {
            get { return parameterPageDirectModeForceMode; }
        }

        public TranslationItem ParameterPageDirectModeGeneral
        {
            get { return parameterPageDirectModeGeneral; }
        }

        public TranslationItem ParameterPageDirectModeHaltBehaviour
        {
            get { return parameterPageDirectModeHaltBehaviour; }
        }

        public TranslationItem ParameterPageDirectModeMaximumDistance
        {
            get { return parameterPageDirectModeMaximumDistance; }
        }

        public TranslationItem ParameterPageDirectModeMaximumForce
        {
            get { return parameterPageDirectModeMaximumForce; }
        }

        public TranslationItem ParameterPageDirectModeMaximumOffset
        {
            get { return parameterPageDirectModeMaximumOffset; }
        }

        public TranslationItem ParameterPageDirectModeMaxVelocity
        {
            get { return parameterPageDirectModeMaxVelocity; }
        }

        public TranslationItem ParameterPageDirectModeOptionCodes
        {
            get { return parameterPageDirectModeOptionCodes; }
        }

        public TranslationItem ParameterPageDirectModePositioningMode
        {
            get { return parameterPageDirectModePositioningMode; }
        }

        public TranslationItem ParameterPageDirectModeQuickStop
        {
            get { return parameterPageDirectModeQuickStop; }
        }

        public TranslationItem ParameterPageDirectModeSetMessages
        {
            get { return parameterPageDirectModeSetMessages; }
        }

        public TranslationItem ParameterPageDirectModeSetMessagesComparators
        {
            get { return parameterPageDirectModeSetMessagesComparators; }
        }

        public TranslationItem ParameterPageDirectModeSetMessagesForce
        {
            get { return parameterPageDirectModeSetMessagesForce; }
        }

        public TranslationItem ParameterPageDirectModeSetMessagesMaximum
        {
            get { return parameterPageDirectModeSetMessagesMaximum; }
        }

        public TranslationItem ParameterPageDirectModeSetMessagesMinimum
        {
            get { return parameterPageDirectModeSetMessagesMinimum; }
        }

        public TranslationItem ParameterPageDirectModeSetMessagesPosition
        {
            get { return parameterPageDirectModeSetMessagesPosition; }
        }

        public TranslationItem ParameterPageDirectModeSetMessagesTime
        {
            get { return parameterPageDirectModeSetMessagesTime; }
        }

        public TranslationItem ParameterPageDirectModeSetMessagesVelocity
        {
            get { return parameterPageDirectModeSetMessagesVelocity; }
        }

        public TranslationItem ParameterPageDirectModeSetMessagesWindowTime
        {
            get { return parameterPageDirectModeSetMessagesWindowTime; }
        }

        public TranslationItem ParameterPageDirectModeShutdown
        {
            get { return parameterPageDirectModeShutdown; }
        }

        public TranslationItem ParameterPageDirectModeSmoothingAcceleration
        {
            get { return parameterPageDirectModeSmoothingAcceleration; }
        }

        public TranslationItem ParameterPageDirectModeSmoothingDeceleration
        {
            get { return parameterPageDirectModeSmoothingDeceleration; }
        }

        public TranslationItem ParameterPageDirectModeStartCondition
        {
            get { return parameterPageDirectModeStartCondition; }
        }

        public TranslationItem ParameterPageDirectModeStartDelay
        {
            get { return parameterPageDirectModeStartDelay; }
        }

        public TranslationItem ParameterPageDirectModeTorqueFeedForward
        {
            get { return parameterPageDirectModeTorqueFeedForward; }
        }

        public TranslationItem ParameterPageDirectModeVelocity
        {
            get { return parameterPageDirectModeVelocity; }
        }

        public TranslationItem ParameterPageDirectModeVelocityMode
        {
            get { return parameterPageDirectModeVelocityMode; }
        }

        public TranslationItem ParameterPageErrorManagement
        {
            get { return parameterPageErrorManagement; }
        }

        public TranslationItem ParameterPageErrorManagementDefaultValues
        {
            get { return parameterPageErrorManagementDefaultValues; }
        }

        public TranslationItem ParameterPageErrorManagementDiagnosisSaveActive
        {
            get { return parameterPageErrorManagementDiagnosisSaveActive; }
        }

        public TranslationItem ParameterPageErrorManagementDiagnosisSaveInactive
        {
            get { return parameterPageErrorManagementDiagnosisSaveInactive; }
        }

        public TranslationItem ParameterPageErrorManagementOutputStageOff
        {
            get { return parameterPageErrorManagementOutputStageOff; }
        }

        public TranslationItem ParameterPageErrorManagementOutputStageOn
        {
            get { return parameterPageErrorManagementOutputStageOn; }
        }

        public TranslationItem ParameterPageErrorManagementSorting
        {
            get { return parameterPageErrorManagementSorting; }
        }

        public TranslationItem ParameterPageErrorManagementTableHeaderDiagnosisSave
        {
            get { return parameterPageErrorManagementTableHeaderDiagnosisSave; }
        }

        public TranslationItem ParameterPageErrorManagementTableHeaderError
        {
            get { return parameterPageErrorManagementTableHeaderError; }
        }

        public TranslationItem ParameterPageErrorManagementTableHeaderErrorText
        {
            get { return parameterPageErrorManagementTableHeaderErrorText; }
        }

        public TranslationItem ParameterPageErrorManagementTableHeaderIgnore
        {
            get { return parameterPageErrorManagementTableHeaderIgnore; }
        }

        public TranslationItem ParameterPageErrorManagementTableHeaderNumber
        {
            get { return parameterPageErrorManagementTableHeaderNumber; }
        }

        public TranslationItem ParameterPageErrorManagementTableHeaderOutputStageOn
        {
            get { return parameterPageErrorManagementTableHeaderOutputStageOn; }
        }

        public TranslationItem ParameterPageErrorManagementTableHeaderReactionOnError
        {
            get { return parameterPageErrorManagementTableHeaderReactionOnError; }
        }

        public TranslationItem ParameterPageErrorManagementTableHeaderWarning
        {
            get { return parameterPageErrorManagementTableHeaderWarning; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpAddressType
        {
            get { return parameterPageFieldbusEthernetIpAddressType; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpAutomaticIp
        {
            get { return parameterPageFieldbusEthernetIpAutomaticIp; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpAutoNegotiation
        {
            get { return parameterPageFieldbusEthernetIpAutoNegotiation; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpConfigurationMode
        {
            get { return parameterPageFieldbusEthernetIpConfigurationMode; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpCurrentSettings
        {
            get { return parameterPageFieldbusEthernetIpCurrentSettings; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpCustomIp
        {
            get { return parameterPageFieldbusEthernetIpCustomIp; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpDuplexMode
        {
            get { return parameterPageFieldbusEthernetIpDuplexMode; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpFieldbusDeviceName
        {
            get { return parameterPageFieldbusEthernetIpFieldbusDeviceName; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpGateway
        {
            get { return parameterPageFieldbusEthernetIpGateway; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpIpAddress
        {
            get { return parameterPageFieldbusEthernetIpIpAddress; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpMacAddress
        {
            get { return parameterPageFieldbusEthernetIpMacAddress; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpManualAssignment
        {
            get { return parameterPageFieldbusEthernetIpManualAssignment; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpParameter
        {
            get { return parameterPageFieldbusEthernetIpParameter; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpPort1
        {
            get { return parameterPageFieldbusEthernetIpPort1; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpPort2
        {
            get { return parameterPageFieldbusEthernetIpPort2; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpPortConfiguration
        {
            get { return parameterPageFieldbusEthernetIpPortConfiguration; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpSpeed
        {
            get { return parameterPageFieldbusEthernetIpSpeed; }
        }

        public TranslationItem ParameterPageFieldbusEthernetIpSubnetmask
        {
            get { return parameterPageFieldbusEthernetIpSubnetmask; }
        }

        public TranslationItem ParameterPageFieldbusFHPPPlusEditor
        {
            get { return parameterPageFieldbusFHPPPlusEditor; }
        }

        public TranslationItem ParameterPageFieldbusOperationParametersAddress
        {
            get { return parameterPageFieldbusOperationParametersAddress; }
        }

        public TranslationItem ParameterPageFieldbusOperationParametersBaudrate
        {
            get { return parameterPageFieldbusOperationParametersBaudrate; }
        }

        public TranslationItem ParameterPageFieldbusOperationParametersCanID
        {
            get { return parameterPageFieldbusOperationParametersCanID; }
        }

        public TranslationItem ParameterPageFieldbusOperationParametersCycleTime
        {
            get { return parameterPageFieldbusOperationParametersCycleTime; }
        }

        public TranslationItem ParameterPageFieldbusOperationParametersDistributedClocks
        {
            get { return parameterPageFieldbusOperationParametersDistributedClocks; }
        }

        public TranslationItem ParameterPageFieldbusOperationParametersParameter
        {
            get { return parameterPageFieldbusOperationParametersParameter; }
        }

        public TranslationItem ParameterPageFieldbusOperationParametersProfile
        {
            get { return parameterPageFieldbusOperationParametersProfile; }
        }

        public TranslationItem ParameterPageFieldbusOperationParametersSyncUnitCycleTime
        {
            get { return parameterPageFieldbusOperationParametersSyncUnitCycleTime; }
        }

        public TranslationItem ParameterPageFieldbusProfiNetCurrentSettings
        {
            get { return parameterPageFieldbusProfiNetCurrentSettings; }
        }

        public TranslationItem ParameterPageFieldbusProfiNetFieldbusDeviceName
        {
            get { return parameterPageFieldbusProfiNetFieldbusDeviceName; }
        }

        public TranslationItem ParameterPageFieldbusProfiNetGateway
        {
            get { return parameterPageFieldbusProfiNetGateway; }
        }

        public TranslationItem ParameterPageFieldbusProfiNetIpAddress
        {
            get { return parameterPageFieldbusProfiNetIpAddress; }
        }

        public TranslationItem ParameterPageFieldbusProfiNetMacAddress0
        {
            get { return parameterPageFieldbusProfiNetMacAddress0; }
        }

        public TranslationItem ParameterPageFieldbusProfiNetMacAddress1
        {
            get { return parameterPageFieldbusProfiNetMacAddress1; }
        }

        public TranslationItem ParameterPageFieldbusProfiNetMacAddress2
        {
            get { return parameterPageFieldbusProfiNetMacAddress2; }
        }

        public TranslationItem ParameterPageFieldbusProfiNetParameter
        {
            get { return parameterPageFieldbusProfiNetParameter; }
        }

        public TranslationItem ParameterPageFieldbusProfiNetParameterization
        {
            get { return parameterPageFieldbusProfiNetParameterization; }
        }

        public TranslationItem ParameterPageFieldbusProfiNetSubnetmask
        {
            get { return parameterPageFieldbusProfiNetSubnetmask; }
        }

        public TranslationItem ParameterPageHoming
        {
            get { return parameterPageHoming; }
        }

        public TranslationItem ParameterPageHomingAutomaticHoming
        {
            get { return parameterPageHomingAutomaticHoming; }
        }

        public TranslationItem ParameterPageHomingAxisSwitchPositionControlGroupBoxAxisSwitchPosition
        {
            get { return parameterPageHomingAxisSwitchPositionControlGroupBoxAxisSwitchPosition; }
        }

        public TranslationItem ParameterPageHomingAxisSwitchPositionControlValuePanelIndexPulseDistance
        {
            get { return parameterPageHomingAxisSwitchPositionControlValuePanelIndexPulseDistance; }
        }

        public TranslationItem ParameterPageHomingDirection
        {
            get { return parameterPageHomingDirection; }
        }

        public TranslationItem ParameterPageHomingExecutionOrder
        {
            get { return parameterPageHomingExecutionOrder; }
        }

        public TranslationItem ParameterPageHomingForceLimit
        {
            get { return parameterPageHomingForceLimit; }
        }

        public TranslationItem ParameterPageHomingGoToAxisZeroPoint
        {
            get { return parameterPageHomingGoToAxisZeroPoint; }
        }

        public TranslationItem ParameterPageHomingHomingMethod
        {
            get { return parameterPageHomingHomingMethod; }
        }

        public TranslationItem ParameterPageHomingHomingSwitchPositionControlGroupBoxHomingSwitchPosition
        {
            get { return parameterPageHomingHomingSwitchPositionControlGroupBoxHomingSwitchPosition; }
        }

        public TranslationItem ParameterPageHomingHomingSwitchPositionControlValuePanelIndexPulseDistance
        {
            get { return parameterPageHomingHomingSwitchPositionControlValuePanelIndexPulseDistance; }
        }

        public TranslationItem ParameterPageHomingMaxAcceleration
        {
            get { return parameterPageHomingMaxAcceleration; }
        }

        public TranslationItem ParameterPageHomingMethod
        {
            get { return parameterPageHomingMethod; }
        }

        public TranslationItem ParameterPageHomingNote
        {
            get { return parameterPageHomingNote; }
        }

        public TranslationItem ParameterPageHomingOptions
        {
            get { return parameterPageHomingOptions; }
        }

        public TranslationItem ParameterPageHomingParameters
        {
            get { return parameterPageHomingParameters; }
        }

        public TranslationItem ParameterPageHomingSearchVelocity
        {
            get { return parameterPageHomingSearchVelocity; }
        }

        public TranslationItem ParameterPageHomingSettings
        {
            get { return parameterPageHomingSettings; }
        }

        public TranslationItem ParameterPageHomingStopHoming
        {
            get { return parameterPageHomingStopHoming; }
        }

        public TranslationItem ParameterPageHomingTimeout
        {
            get { return parameterPageHomingTimeout; }
        }

        public TranslationItem ParameterPageHomingTimeoutMonitoring
        {
            get { return parameterPageHomingTimeoutMonitoring; }
        }

        public TranslationItem ParameterPageHomingToolTipStopHoming
        {
            get { return parameterPageHomingToolTipStopHoming; }
        }

        public TranslationItem ParameterPageJogMode
        {
            get { return parameterPageJogMode; }
        }

        public TranslationItem ParameterPageJogModeAcceleration
        {
            get { return parameterPageJogModeAcceleration; }
        }

        public TranslationItem ParameterPageJogModeCrawlingVelocity
        {
            get { return parameterPageJogModeCrawlingVelocity; }
        }

        public TranslationItem ParameterPageJogModeMaximumVelocity
        {
            get { return parameterPageJogModeMaximumVelocity; }
        }

        public TranslationItem ParameterPageJogModeParameter
        {
            get { return parameterPageJogModeParameter; }
        }

        public TranslationItem ParameterPageJogModeSlowMovingTime
        {
            get { return parameterPageJogModeSlowMovingTime; }
        }

        public TranslationItem ParameterPageMeasurements
        {
            get { return parameterPageMeasurements; }
        }

        public TranslationItem ParameterPageMeasurementsAxisX
        {
            get { return parameterPageMeasurementsAxisX; }
        }

        public TranslationItem ParameterPageMeasurementsAxisY
        {
            get { return parameterPageMeasurementsAxisY; }
        }

        public TranslationItem ParameterPageMeasurementsAxisZeroPoint
        {
            get { return parameterPageMeasurementsAxisZeroPoint; }
        }

        public TranslationItem ParameterPageMeasurementsCoordinateSystem
        {
            get { return parameterPageMeasurementsCoordinateSystem; }
        }

        public TranslationItem ParameterPageMeasurementsExternalGear
        {
            get { return parameterPageMeasurementsExternalGear; }
        }

        public TranslationItem ParameterPageMeasurementsFeedConstant
        {
            get { return parameterPageMeasurementsFeedConstant; }
        }

        public TranslationItem ParameterPageMeasurementsFeedConstantMeasured
        {
            get { return parameterPageMeasurementsFeedConstantMeasured; }
        }

        public TranslationItem ParameterPageMeasurementsFeedConstantMotor1
        {
            get { return parameterPageMeasurementsFeedConstantMotor1; }
        }

        public TranslationItem ParameterPageMeasurementsFeedConstantMotor2
        {
            get { return parameterPageMeasurementsFeedConstantMotor2; }
        }

        public TranslationItem ParameterPageMeasurementsFeedConstantNominal
        {
            get { return parameterPageMeasurementsFeedConstantNominal; }
        }

        public TranslationItem ParameterPageMeasurementsInternalGear
        {
            get { return parameterPageMeasurementsInternalGear; }
        }

        public TranslationItem ParameterPageMeasurementsLabelAxisZeroPoint
        {
            get { return parameterPageMeasurementsLabelAxisZeroPoint; }
        }

        public TranslationItem ParameterPageMeasurementsMotor1
        {
            get { return parameterPageMeasurementsMotor1; }
        }

        public TranslationItem ParameterPageMeasurementsMotor2
        {
            get { return parameterPageMeasurementsMotor2; }
        }

        public TranslationItem ParameterPageMeasurementsPositionRange
        {
            get { return parameterPageMeasurementsPositionRange; }
        }

        public TranslationItem ParameterPageMeasurementsProjectZeroPoint
        {
            get { return parameterPageMeasurementsProjectZeroPoint; }
        }

        public TranslationItem ParameterPageMeasurementsSWLimitNegative
        {
            get { return parameterPageMeasurementsSWLimitNegative; }
        }

        public TranslationItem ParameterPageMeasurementsSWLimitPositive
        {
            get { return parameterPageMeasurementsSWLimitPositive; }
        }

        public TranslationItem ParameterPageMeasurementsSWLimitsDisable
        {
            get { return parameterPageMeasurementsSWLimitsDisable; }
        }

        public TranslationItem ParameterPageMeasurementsTeachInformationPZ
        {
            get { return parameterPageMeasurementsTeachInformationPZ; }
        }

        public TranslationItem ParameterPageMeasurementsTeachInformationSLN
        {
            get { return parameterPageMeasurementsTeachInformationSLN; }
        }

        public TranslationItem ParameterPageMeasurementsTeachInformationSLP
        {
            get { return parameterPageMeasurementsTeachInformationSLP; }
        }

        public TranslationItem ParameterPageMeasurementsUsableStroke
        {
            get { return parameterPageMeasurementsUsableStroke; }
        }

        public TranslationItem ParameterPageMeasurementsWorkingStroke
        {
            get { return parameterPageMeasurementsWorkingStroke; }
        }

        public TranslationItem ParameterPageMeasurementsZeroPointsEndPositions
        {
            get { return parameterPageMeasurementsZeroPointsEndPositions; }
        }

        public TranslationItem ParameterPageMotorData
        {
            get { return parameterPageMotorData; }
        }

        public TranslationItem ParameterPageMotorDataBrakeControlBrakeTiming
        {
            get { return parameterPageMotorDataBrakeControlBrakeTiming; }
        }

        public TranslationItem ParameterPageMotorDataBrakeControlLockDelay
        {
            get { return parameterPageMotorDataBrakeControlLockDelay; }
        }

        public TranslationItem ParameterPageMotorDataBrakeControlUnlockDelay
        {
            get { return parameterPageMotorDataBrakeControlUnlockDelay; }
        }

        public TranslationItem ParameterPageMotorDataMotorOperationBasisCurrent
        {
            get { return parameterPageMotorDataMotorOperationBasisCurrent; }
        }

        public TranslationItem ParameterPageMotorDataMotorOperationOperationMode
        {
            get { return parameterPageMotorDataMotorOperationOperationMode; }
        }

        public TranslationItem ParameterPageMotorDataRatedCurrentMessage
        {
            get { return parameterPageMotorDataRatedCurrentMessage; }
        }

        public TranslationItem ParameterPageNetworkSettingsButtonSetNetworkSettings
        {
            get { return parameterPageNetworkSettingsButtonSetNetworkSettings; }
        }

        public TranslationItem ParameterPageNetworkSettingsControlViaEthernet
        {
            get { return parameterPageNetworkSettingsControlViaEthernet; }
        }

        public TranslationItem ParameterPageNetworkSettingsCurrentIp
        {
            get { return parameterPageNetworkSettingsCurrentIp; }
        }

        public TranslationItem ParameterPageNetworkSettingsCurrentMode
        {
            get { return parameterPageNetworkSettingsCurrentMode; }
        }

        public TranslationItem ParameterPageNetworkSettingsCurrentSettings
        {
            get { return parameterPageNetworkSettingsCurrentSettings; }
        }

        public TranslationItem ParameterPageNetworkSettingsPort
        {
            get { return parameterPageNetworkSettingsPort; }
        }

        public TranslationItem ParameterPageNetworkSettingsPortWarning
        {
            get { return parameterPageNetworkSettingsPortWarning; }
        }

        public TranslationItem ParameterPageNetworkSettingsTimeout
        {
            get { return parameterPageNetworkSettingsTimeout; }
        }

        public TranslationItem ParameterPageNetworkSettingsTimeoutActivate
        {
            get { return parameterPageNetworkSettingsTimeoutActivate; }
        }

        public TranslationItem ParameterPageNetworkSettingsTimeoutActive
        {
            get { return parameterPageNetworkSettingsTimeoutActive; }
        }

        public TranslationItem ParameterPageNetworkSettingsTimeoutDeactivate
        {
            get { return parameterPageNetworkSettingsTimeoutDeactivate; }
        }

        public TranslationItem ParameterPageNetworkSettingsTimeoutMonitoring
        {
            get { return parameterPageNetworkSettingsTimeoutMonitoring; }
        }

        public TranslationItem ParameterPageNetworkSettingsTitle
        {
            get { return parameterPageNetworkSettingsTitle; }
        }

        public TranslationItem ParameterPageRecordTable
        {
            get { return parameterPageRecordTable; }
        }

        public TranslationItem ParameterPageRecordTableAcceleration
        {
            get { return parameterPageRecordTableAcceleration; }
        }

        public TranslationItem ParameterPageRecordTableBasicData
        {
            get { return parameterPageRecordTableBasicData; }
        }

        public TranslationItem ParameterPageRecordTableBasicDataLimits
        {
            get { return parameterPageRecordTableBasicDataLimits; }
        }

        public TranslationItem ParameterPageRecordTableBasicDataMaximumDistance
        {
            get { return parameterPageRecordTableBasicDataMaximumDistance; }
        }

        public TranslationItem ParameterPageRecordTableBasicDataMaximumForce
        {
            get { return parameterPageRecordTableBasicDataMaximumForce; }
        }

        public TranslationItem ParameterPageRecordTableBasicDataMaximumOffset
        {
            get { return parameterPageRecordTableBasicDataMaximumOffset; }
        }

        public TranslationItem ParameterPageRecordTableBasicDataSmoothingAcceleration
        {
            get { return parameterPageRecordTableBasicDataSmoothingAcceleration; }
        }

        public TranslationItem ParameterPageRecordTableBasicDataSmoothingAccelerationDeceleration
        {
            get { return parameterPageRecordTableBasicDataSmoothingAccelerationDeceleration; }
        }

        public TranslationItem ParameterPageRecordTableBasicDataSmoothingDeceleration
        {
            get { return parameterPageRecordTableBasicDataSmoothingDeceleration; }
        }

        public TranslationItem ParameterPageRecordTableComment
        {
            get { return parameterPageRecordTableComment; }
        }

        public TranslationItem ParameterPageRecordTableHeaderNumber
        {
            get { return parameterPageRecordTableHeaderNumber; }
        }

        public TranslationItem ParameterPageRecordTableJerk
        {
            get { return parameterPageRecordTableJerk; }
        }

        public TranslationItem ParameterPageRecordTableSetMessages
        {
            get { return parameterPageRecordTableSetMessages; }
        }

        public TranslationItem ParameterPageRecordTableSetMessagesForceComparator
        {
            get { return parameterPageRecordTableSetMessagesForceComparator; }
        }

        public TranslationItem ParameterPageRecordTableSetMessagesMaximum
        {
            get { return parameterPageRecordTableSetMessagesMaximum; }
        }

        public TranslationItem ParameterPageRecordTableSetMessagesMinimum
        {
            get { return parameterPageRecordTableSetMessagesMinimum; }
        }

        public TranslationItem ParameterPageRecordTableSetMessagesPositionComparator
        {
            get { return parameterPageRecordTableSetMessagesPositionComparator; }
        }

        public TranslationItem ParameterPageRecordTableSetMessagesTimeComparator
        {
            get { return parameterPageRecordTableSetMessagesTimeComparator; }
        }

        public TranslationItem ParameterPageRecordTableSetMessagesVelocityComparator
        {
            get { return parameterPageRecordTableSetMessagesVelocityComparator; }
        }

        public TranslationItem ParameterPageRecordTableSetMessagesWindowTime
        {
            get { return parameterPageRecordTableSetMessagesWindowTime; }
        }

        public TranslationItem ParameterPageRecordTableSetSequence
        {
            get { return parameterPageRecordTableSetSequence; }
        }

        public TranslationItem ParameterPageRecordTableSetSequenceCondition
        {
            get { return parameterPageRecordTableSetSequenceCondition; }
        }

        public TranslationItem ParameterPageRecordTableSetSequenceFinalVelocity
        {
            get { return parameterPageRecordTableSetSequenceFinalVelocity; }
        }

        public TranslationItem ParameterPageRecordTableSetSequenceFollowingSet
        {
            get { return parameterPageRecordTableSetSequenceFollowingSet; }
        }

        public TranslationItem ParameterPageRecordTableSetSequenceMCVisible
        {
            get { return parameterPageRecordTableSetSequenceMCVisible; }
        }

        public TranslationItem ParameterPageRecordTableSetSequenceStartDelay
        {
            get { return parameterPageRecordTableSetSequenceStartDelay; }
        }

        public TranslationItem ParameterPageRecordTableSyncAcceleration
        {
            get { return parameterPageRecordTableSyncAcceleration; }
        }

        public TranslationItem ParameterPageRecordTableSyncJerk
        {
            get { return parameterPageRecordTableSyncJerk; }
        }

        public TranslationItem ParameterPageRecordTableSyncTargetX
        {
            get { return parameterPageRecordTableSyncTargetX; }
        }

        public TranslationItem ParameterPageRecordTableSyncTargetY
        {
            get { return parameterPageRecordTableSyncTargetY; }
        }

        public TranslationItem ParameterPageRecordTableSyncType
        {
            get { return parameterPageRecordTableSyncType; }
        }

        public TranslationItem ParameterPageRecordTableSyncVelocity
        {
            get { return parameterPageRecordTableSyncVelocity; }
        }

        public TranslationItem ParameterPageRecordTableTarget
        {
            get { return parameterPageRecordTableTarget; }
        }

        public TranslationItem ParameterPageRecordTableTargetX
        {
            get { return parameterPageRecordTableTargetX; }
        }

        public TranslationItem ParameterPageRecordTableTargetY
        {
            get { return parameterPageRecordTableTargetY; }
        }

        public TranslationItem ParameterPageRecordTableType
        {
            get { return parameterPageRecordTableType; }
        }

        public TranslationItem ParameterPageRecordTableVelocity
        {
            get { return parameterPageRecordTableVelocity; }
        }

        public TranslationItem ParameterPageSetpointData
        {
            get { return parameterPageSetpointData; }
        }

        public TranslationItem ParameterPageSetpointDataDirectMode
        {
            get { return parameterPageSetpointDataDirectMode; }
        }

        public TranslationItem ParameterPageSetpointDataDirectModeAcceleration
        {
            get { return parameterPageSetpointDataDirectModeAcceleration; }
        }

        public TranslationItem ParameterPageSetpointDataDirectModeJerk
        {
            get { return parameterPageSetpointDataDirectModeJerk; }
        }

        public TranslationItem ParameterPageSetpointDataDirectModeVelocity
        {
            get { return parameterPageSetpointDataDirectModeVelocity; }
        }

        public TranslationItem ParameterPageSetpointDataQuickStop
        {
            get { return parameterPageSetpointDataQuickStop; }
        }

        public TranslationItem ParameterPageSetpointDataStopDecelerations
        {
            get { return parameterPageSetpointDataStopDecelerations; }
        }

        public TranslationItem ParameterPageTrace
        {
            get { return parameterPageTrace; }
        }

        public TranslationItem ParameterPageTraceConfiguration
        {
            get { return parameterPageTraceConfiguration; }
        }

        public TranslationItem ParameterPageTraceConfigurationData
        {
            get { return parameterPageTraceConfigurationData; }
        }

        public TranslationItem ParameterPageTraceConfigurationDisplayMode
        {
            get { return parameterPageTraceConfigurationDisplayMode; }
        }

        public TranslationItem ParameterPageTraceConfigurationDisplayModeNewPage
        {
            get { return parameterPageTraceConfigurationDisplayModeNewPage; }
        }

        public TranslationItem ParameterPageTraceConfigurationDisplayModeSameViewOverlay
        {
            get { return parameterPageTraceConfigurationDisplayModeSameViewOverlay; }
        }

        public TranslationItem ParameterPageTraceConfigurationDisplayModeSameViewReplace
        {
            get { return parameterPageTraceConfigurationDisplayModeSameViewReplace; }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceChannel1
        {
            get { return parameterPageTraceConfigurationTraceChannel1; }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceChannel2
        {
            get { return parameterPageTraceConfigurationTraceChannel2; }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceChannel3
        {
            get { return parameterPageTraceConfigurationTraceChannel3; }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceChannel4
        {
            get { return parameterPageTraceConfigurationTraceChannel4; }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceSettings
        {
            get { return parameterPageTraceConfigurationTraceSettings; }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceSettingsDelay
        {
            get { return parameterPageTraceConfigurationTraceSettingsDelay; }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceSettingsDuration
        {
            get { return parameterPageTraceConfigurationTraceSettingsDuration; }
        }

        public TranslationItem ParameterPageTraceConfigurationTraceSettingsResolution
        {
            get { return parameterPageTraceConfigurationTraceSettingsResolution; }
        }

        public TranslationItem ParameterPageTraceConfigurationTrigger
        {
            get { return parameterPageTraceConfigurationTrigger; }
        }

        public TranslationItem ParameterPageTraceConfigurationTriggerEdge
        {
            get { return parameterPageTraceConfigurationTriggerEdge; }
        }

        public TranslationItem ParameterPageTraceConfigurationTriggerMode
        {
            get { return parameterPageTraceConfigurationTriggerMode; }
        }

        public TranslationItem ParameterPageTraceConfigurationTriggerThreshold
        {
            get { return parameterPageTraceConfigurationTriggerThreshold; }
        }

        public TranslationItem ParameterPageTraceConfigurationType
        {
            get { return parameterPageTraceConfigurationType; }
        }

        public TranslationItem PlanarSurfaceGantryTypeLabel
        {
            get { return planarSurfaceGantryTypeLabel; }
        }

        public TranslationItem PluginName
        {
            get { return pluginName; }
        }

        public TranslationItem PrintActive
        {
            get { return printActive; }
        }

        public TranslationItem PrintInactive
        {
            get { return printInactive; }
        }

        public TranslationItem PrintNo
        {
            get { return printNo; }
        }

        public TranslationItem PrintNotPresent
        {
            get { return printNotPresent; }
        }

        public TranslationItem PrintPresent
        {
            get { return printPresent; }
        }

        public TranslationItem PrintYes
        {
            get { return printYes; }
        }

        public TranslationItem ProgressHandlerDeleteDiagnosticMemoryMessage
        {
            get { return progressHandlerDeleteDiagnosticMemoryMessage; }
        }

        public TranslationItem ProgressHandlerDeleteDiagnosticMemoryTitle
        {
            get { return progressHandlerDeleteDiagnosticMemoryTitle; }
        }

        public TranslationItem ProgressHandlerReadDiagnosticMemoryMessage
        {
            get { return progressHandlerReadDiagnosticMemoryMessage; }
        }

        public TranslationItem ProgressHandlerReadDiagnosticMemoryTitle
        {
            get { return progressHandlerReadDiagnosticMemoryTitle; }
        }

        public TranslationItem ReadyLed
        {
            get { return readyLed; }
        }

        public TranslationItem ReleaseLed
        {
            get { return releaseLed; }
        }

        public TranslationItem UnitI2TLevelPercent
        {
            get { return unitI2TLevelPercent; }
        }

        public TranslationItem UnitStrokeMetric
        {
            get { return unitStrokeMetric; }
        }

        public TranslationItem UserControlCmmoBaseTestModeUserControlUndockedMessage
        {
            get { return userControlCmmoBaseTestModeUserControlUndockedMessage; }
        }

        public TranslationItem DeviceTypeCmmo
        {
            get { return deviceTypeCmmo; }
        }

        public TranslationItem DialogConfigurationWizardControllerConfigurationTitle
        {
            get { return dialogConfigurationWizardControllerConfigurationTitle; }
        }

        public TranslationItem DialogErrorMessagesDeviceIdentificationFailed
        {
            get { return dialogErrorMessagesDeviceIdentificationFailed; }
        }

        public TranslationItem EnumAxisOptionsInputTypesSpecialClosed
        {
            get { return enumAxisOptionsInputTypesSpecialClosed; }
        }

        public TranslationItem EnumAxisOptionsInputTypesSpecialNone
        {
            get { return enumAxisOptionsInputTypesSpecialNone; }
        }

        public TranslationItem EnumAxisOptionsInputTypesSpecialOpen
        {
            get { return enumAxisOptionsInputTypesSpecialOpen; }
        }

        public TranslationItem EnumDigitalOutputMappingComparatorsNode
        {
            get { return enumDigitalOutputMappingComparatorsNode; }
        }

        public TranslationItem EnumDigitalOutputMappingErrorWarningsNode
        {
            get { return enumDigitalOutputMappingErrorWarningsNode; }
        }

        public TranslationItem EnumDigitalOutputMappingHomingNode
        {
            get { return enumDigitalOutputMappingHomingNode; }
        }

        public TranslationItem EnumDigitalOutputMappingInactive
        {
            get { return enumDigitalOutputMappingInactive; }
        }

        public TranslationItem EnumDigitalOutputMappingMotionNode
        {
            get { return enumDigitalOutputMappingMotionNode; }
        }

        public TranslationItem EnumDigitalOutputMappingOutputHigh
        {
            get { return enumDigitalOutputMappingOutputHigh; }
        }

        public TranslationItem EnumDigitalOutputMappingOutputLow
        {
            get { return enumDigitalOutputMappingOutputLow; }
        }

        public TranslationItem MenuCommandGenerationElgrParameterFiles
        {
            get { return menuCommandGenerationElgrParameterFiles; }
        }

        public TranslationItem MenuCommandGenerationEpcoParameterFiles
        {
            get { return menuCommandGenerationEpcoParameterFiles; }
        }

        public TranslationItem MenuCommandGenerationErmoParameterFiles
        {
            get { return menuCommandGenerationErmoParameterFiles; }
        }

        public TranslationItem OnlinePageDigitalIO
        {
            get { return onlinePageDigitalIO; }
        }

        public TranslationItem OnlinePageDigitalIOInputs
        {
            get { return onlinePageDigitalIOInputs; }
        }

        public TranslationItem OnlinePageDigitalIOInputsBrakeControl
        {
            get { return onlinePageDigitalIOInputsBrakeControl; }
        }

        public TranslationItem OnlinePageDigitalIOInputsControlEnable
        {
            get { return onlinePageDigitalIOInputsControlEnable; }
        }

        public TranslationItem OnlinePageDigitalIOInputsControlEnableLKP
        {
            get { return onlinePageDigitalIOInputsControlEnableLKP; }
        }

        public TranslationItem OnlinePageDigitalIOInputsFailureReset
        {
            get { return onlinePageDigitalIOInputsFailureReset; }
        }

        public TranslationItem OnlinePageDigitalIOInputsHoming
        {
            get { return onlinePageDigitalIOInputsHoming; }
        }

        public TranslationItem OnlinePageDigitalIOInputsJogNegative
        {
            get { return onlinePageDigitalIOInputsJogNegative; }
        }

        public TranslationItem OnlinePageDigitalIOInputsJogPositive
        {
            get { return onlinePageDigitalIOInputsJogPositive; }
        }

        public TranslationItem OnlinePageDigitalIOInputsMode
        {
            get { return onlinePageDigitalIOInputsMode; }
        }

        public TranslationItem OnlinePageDigitalIOInputsSetSelection1
        {
            get { return onlinePageDigitalIOInputsSetSelection1; }
        }

        public TranslationItem OnlinePageDigitalIOInputsSetSelection16
        {
            get { return onlinePageDigitalIOInputsSetSelection16; }
        }

        public TranslationItem OnlinePageDigitalIOInputsSetSelection2
        {
            get { return onlinePageDigitalIOInputsSetSelection2; }
        }

        public TranslationItem OnlinePageDigitalIOInputsSetSelection4
        {
            get { return onlinePageDigitalIOInputsSetSelection4; }
        }

        public TranslationItem OnlinePageDigitalIOInputsSetSelection8
        {
            get { return onlinePageDigitalIOInputsSetSelection8; }
        }

        public TranslationItem OnlinePageDigitalIOInputsStartRecord1
        {
            get { return onlinePageDigitalIOInputsStartRecord1; }
        }

        public TranslationItem OnlinePageDigitalIOInputsStartRecord2
        {
            get { return onlinePageDigitalIOInputsStartRecord2; }
        }

        public TranslationItem OnlinePageDigitalIOInputsStartRecord3
        {
            get { return onlinePageDigitalIOInputsStartRecord3; }
        }

        public TranslationItem OnlinePageDigitalIOInputsStartRecord4
        {
            get { return onlinePageDigitalIOInputsStartRecord4; }
        }

        public TranslationItem OnlinePageDigitalIOInputsStartRecord5
        {
            get { return onlinePageDigitalIOInputsStartRecord5; }
        }

        public TranslationItem OnlinePageDigitalIOInputsStartRecord6
        {
            get { return onlinePageDigitalIOInputsStartRecord6; }
        }

        public TranslationItem OnlinePageDigitalIOInputsStartRecord7
        {
            get { return onlinePageDigitalIOInputsStartRecord7; }
        }

        public TranslationItem OnlinePageDigitalIOInputsStartSetExecution
        {
            get { return onlinePageDigitalIOInputsStartSetExecution; }
        }

        public TranslationItem OnlinePageDigitalIOInputsStop
        {
            get { return onlinePageDigitalIOInputsStop; }
        }

        public TranslationItem OnlinePageDigitalIOInputsStopover
        {
            get { return onlinePageDigitalIOInputsStopover; }
        }

        public TranslationItem OnlinePageDigitalIOInputsTeachPosition
        {
            get { return onlinePageDigitalIOInputsTeachPosition; }
        }

        public TranslationItem OnlinePageDigitalIOOutputs
        {
            get { return onlinePageDigitalIOOutputs; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsAlarm
        {
            get { return onlinePageDigitalIOOutputsAlarm; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsConfigurable1
        {
            get { return onlinePageDigitalIOOutputsConfigurable1; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsConfigurable2
        {
            get { return onlinePageDigitalIOOutputsConfigurable2; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsInZone
        {
            get { return onlinePageDigitalIOOutputsInZone; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsMotionComplete
        {
            get { return onlinePageDigitalIOOutputsMotionComplete; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsOnMove
        {
            get { return onlinePageDigitalIOOutputsOnMove; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsOnPosition1
        {
            get { return onlinePageDigitalIOOutputsOnPosition1; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsOnPosition2
        {
            get { return onlinePageDigitalIOOutputsOnPosition2; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsOnPosition3
        {
            get { return onlinePageDigitalIOOutputsOnPosition3; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsOnPosition4
        {
            get { return onlinePageDigitalIOOutputsOnPosition4; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsOnPosition5
        {
            get { return onlinePageDigitalIOOutputsOnPosition5; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsOnPosition6
        {
            get { return onlinePageDigitalIOOutputsOnPosition6; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsOnPosition7
        {
            get { return onlinePageDigitalIOOutputsOnPosition7; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsReady
        {
            get { return onlinePageDigitalIOOutputsReady; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsReadyLKP
        {
            get { return onlinePageDigitalIOOutputsReadyLKP; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsReferenced
        {
            get { return onlinePageDigitalIOOutputsReferenced; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsStartAcknowledge
        {
            get { return onlinePageDigitalIOOutputsStartAcknowledge; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsStopped
        {
            get { return onlinePageDigitalIOOutputsStopped; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsTeachAcknowledge
        {
            get { return onlinePageDigitalIOOutputsTeachAcknowledge; }
        }

        public TranslationItem OnlinePageDigitalIOOutputsTorqueLimitReached
        {
            get { return onlinePageDigitalIOOutputsTorqueLimitReached; }
        }

        public TranslationItem OnlinePageFhppMonitor
        {
            get { return onlinePageFhppMonitor; }
        }

        public TranslationItem ParameterPageApplicationData
        {
            get { return parameterPageApplicationData; }
        }

        public TranslationItem ParameterPageApplicationDataComparators
        {
            get { return parameterPageApplicationDataComparators; }
        }

        public TranslationItem ParameterPageApplicationDataControlInterface
        {
            get { return parameterPageApplicationDataControlInterface; }
        }

        public TranslationItem ParameterPageApplicationDataControlProfile
        {
            get { return parameterPageApplicationDataControlProfile; }
        }

        public TranslationItem ParameterPageApplicationDataEnvironment
        {
            get { return parameterPageApplicationDataEnvironment; }
        }

        public TranslationItem ParameterPageApplicationDataFunctions
        {
            get { return parameterPageApplicationDataFunctions; }
        }

        public TranslationItem ParameterPageApplicationDataInverseRotationPolarity
        {
            get { return parameterPageApplicationDataInverseRotationPolarity; }
        }

        public TranslationItem ParameterPageApplicationDataLoad
        {
            get { return parameterPageApplicationDataLoad; }
        }

        public TranslationItem ParameterPageApplicationDataOperationModes
        {
            get { return parameterPageApplicationDataOperationModes; }
        }

        public TranslationItem ParameterPageApplicationDataSettings
        {
            get { return parameterPageApplicationDataSettings; }
        }

        public TranslationItem ParameterPageApplicationDataUseAsymmetricRampGenerator
        {
            get { return parameterPageApplicationDataUseAsymmetricRampGenerator; }
        }

        public TranslationItem ParameterPageApplicationDataUseForceComparators
        {
            get { return parameterPageApplicationDataUseForceComparators; }
        }

        public TranslationItem ParameterPageApplicationDataUsePositionComparators
        {
            get { return parameterPageApplicationDataUsePositionComparators; }
        }

        public TranslationItem ParameterPageApplicationDataUseRecordSequence
        {
            get { return parameterPageApplicationDataUseRecordSequence; }
        }

        public TranslationItem ParameterPageApplicationDataUseTimeComparators
        {
            get { return parameterPageApplicationDataUseTimeComparators; }
        }

        public TranslationItem ParameterPageApplicationDataUseVelocityComparators
        {
            get { return parameterPageApplicationDataUseVelocityComparators; }
        }

        public TranslationItem ParameterPageApplicationDataWarningText
        {
            get { return parameterPageApplicationDataWarningText; }
        }

        public TranslationItem ParameterPageAxisLimits
        {
            get { return parameterPageAxisLimits; }
        }

        public TranslationItem ParameterPageAxisOptionsHomingSwitchType
        {
            get { return parameterPageAxisOptionsHomingSwitchType; }
        }

        public TranslationItem ParameterPageClosedLoop
        {
            get { return parameterPageClosedLoop; }
        }

        public TranslationItem ParameterPageClosedLoopActualVelocityFilter
        {
            get { return parameterPageClosedLoopActualVelocityFilter; }
        }

        public TranslationItem ParameterPageClosedLoopApplicationData
        {
            get { return parameterPageClosedLoopApplicationData; }
        }

        public TranslationItem ParameterPageClosedLoopCalculate
        {
            get { return parameterPageClosedLoopCalculate; }
        }

        public TranslationItem ParameterPageClosedLoopClosedLoopCalculation
        {
            get { return parameterPageClosedLoopClosedLoopCalculation; }
        }

        public TranslationItem ParameterPageClosedLoopCorrectionVelocity
        {
            get { return parameterPageClosedLoopCorrectionVelocity; }
        }

        public TranslationItem ParameterPageClosedLoopCurrentControl
        {
            get { return parameterPageClosedLoopCurrentControl; }
        }

        public TranslationItem ParameterPageClosedLoopGain
        {
            get { return parameterPageClosedLoopGain; }
        }

        public TranslationItem ParameterPageClosedLoopHard
        {
            get { return parameterPageClosedLoopHard; }
        }

        public TranslationItem ParameterPageClosedLoopInertiaRatio
        {
            get { return parameterPageClosedLoopInertiaRatio; }
        }

        public TranslationItem ParameterPageClosedLoopMedium
        {
            get { return parameterPageClosedLoopMedium; }
        }

        public TranslationItem ParameterPageClosedLoopPositionControl
        {
            get { return parameterPageClosedLoopPositionControl; }
        }

        public TranslationItem ParameterPageClosedLoopSoft
        {
            get { return parameterPageClosedLoopSoft; }
        }

        public TranslationItem ParameterPageClosedLoopTimeConstant
        {
            get { return parameterPageClosedLoopTimeConstant; }
        }

        public TranslationItem ParameterPageClosedLoopToolTipCalculate
        {
            get { return parameterPageClosedLoopToolTipCalculate; }
        }

        public TranslationItem ParameterPageClosedLoopVelocityControl
        {
            get { return parameterPageClosedLoopVelocityControl; }
        }

        public TranslationItem ParameterPageClosedLoopWarning
        {
            get { return parameterPageClosedLoopWarning; }
        }

        public TranslationItem ParameterPageConfigurationComboPanelControllerType
        {
            get { return parameterPageConfigurationComboPanelControllerType; }
        }

        public TranslationItem ParameterPageConfigurationGroupBoxController
        {
            get { return parameterPageConfigurationGroupBoxController; }
        }

        public TranslationItem ParameterPageConfigurationResetAllDataWarning
        {
            get { return parameterPageConfigurationResetAllDataWarning; }
        }

        public TranslationItem ParameterPageConfigurationResetAllDataWarningCaption
        {
            get { return parameterPageConfigurationResetAllDataWarningCaption; }
        }

        public TranslationItem ParameterPageDigitalIO
        {
            get { return parameterPageDigitalIO; }
        }

        public TranslationItem ParameterPageDigitalIOAutomaticSaveActivate
        {
            get { return parameterPageDigitalIOAutomaticSaveActivate; }
        }

        public TranslationItem ParameterPageDigitalIOAutomaticSaveAfterTeach
        {
            get { return parameterPageDigitalIOAutomaticSaveAfterTeach; }
        }

        public TranslationItem ParameterPageDigitalIODigitalOutputs
        {
            get { return parameterPageDigitalIODigitalOutputs; }
        }

        public TranslationItem ParameterPageDigitalIOFunction
        {
            get { return parameterPageDigitalIOFunction; }
        }

        public TranslationItem ParameterPageDigitalIONumber
        {
            get { return parameterPageDigitalIONumber; }
        }

        public TranslationItem ParameterPageDirectModeComparator
        {
            get { return parameterPageDirectModeComparator; }
        }

        public TranslationItem ParameterPageDirectModeParameter
        {
            get { return parameterPageDirectModeParameter; }
        }

        public TranslationItem ParameterPageFieldbus
        {
            get { return parameterPageFieldbus; }
        }

        public TranslationItem ParameterPageFieldbusControlInterface
        {
            get { return parameterPageFieldbusControlInterface; }
        }

        public TranslationItem ParameterPageFieldbusFactorGroup
        {
            get { return parameterPageFieldbusFactorGroup; }
        }

        public TranslationItem ParameterPageFieldbusFactorGroupCurrentExponents
        {
            get { return parameterPageFieldbusFactorGroupCurrentExponents; }
        }

        public TranslationItem ParameterPageFieldbusFactorGroupExponentAcceleration
        {
            get { return parameterPageFieldbusFactorGroupExponentAcceleration; }
        }

        public TranslationItem ParameterPageFieldbusFactorGroupExponentPosition
        {
            get { return parameterPageFieldbusFactorGroupExponentPosition; }
        }

        public TranslationItem ParameterPageFieldbusFactorGroupExponentSmoothing
        {
            get { return parameterPageFieldbusFactorGroupExponentSmoothing; }
        }

        public TranslationItem ParameterPageFieldbusFactorGroupExponentVelocity
        {
            get { return parameterPageFieldbusFactorGroupExponentVelocity; }
        }

        public TranslationItem ParameterPageFieldbusFactorGroupInterfaceUnit
        {
            get { return parameterPageFieldbusFactorGroupInterfaceUnit; }
        }

        public TranslationItem ParameterPageFieldbusFactorGroupNormed
        {
            get { return parameterPageFieldbusFactorGroupNormed; }
        }

        public TranslationItem ParameterPageFieldbusFactorGroupProject
        {
            get { return parameterPageFieldbusFactorGroupProject; }
        }

        public TranslationItem ParameterPageFieldbusModbusPort
        {
            get { return parameterPageFieldbusModbusPort; }
        }

        public TranslationItem ParameterPageFieldbusModbusTimeout
        {
            get { return parameterPageFieldbusModbusTimeout; }
        }

        public TranslationItem ParameterPageFieldbusOperationParameters
        {
            get { return parameterPageFieldbusOperationParameters; }
        }

        public TranslationItem ParameterPageFieldbusOperationParametersCurrentSettings
        {
            get { return parameterPageFieldbusOperationParametersCurrentSettings; }
        }

        public TranslationItem ParameterPageMotorDataBrakeControl
        {
            get { return parameterPageMotorDataBrakeControl; }
        }

        public TranslationItem ParameterPageMotorDataMaximumCurrentExceeded
        {
            get { return parameterPageMotorDataMaximumCurrentExceeded; }
        }

        public TranslationItem ParameterPageMotorDataMotorOperation
        {
            get { return parameterPageMotorDataMotorOperation; }
        }

        public TranslationItem ParameterPageMotorDataMotorOperationHoldForce
        {
            get { return parameterPageMotorDataMotorOperationHoldForce; }
        }

        public TranslationItem ParameterPageMotorDataMotorOperationMaximumCurrent
        {
            get { return parameterPageMotorDataMotorOperationMaximumCurrent; }
        }

        public TranslationItem ParameterPageMotorDataMotorOperationMessages
        {
            get { return parameterPageMotorDataMotorOperationMessages; }
        }

        public TranslationItem ParameterPageMotorDataMotorOperationModeControlled
        {
            get { return parameterPageMotorDataMotorOperationModeControlled; }
        }

        public TranslationItem ParameterPageMotorDataMotorOperationModeOperated
        {
            get { return parameterPageMotorDataMotorOperationModeOperated; }
        }

        public TranslationItem ParameterPageMotorDataMotorOperationMotorCurrent
        {
            get { return parameterPageMotorDataMotorOperationMotorCurrent; }
        }

        public TranslationItem ParameterPageMotorDataMotorOperationUnderVoltage
        {
            get { return parameterPageMotorDataMotorOperationUnderVoltage; }
        }

        public TranslationItem ParameterPageMotorDataMotorOperationWarning
        {
            get { return parameterPageMotorDataMotorOperationWarning; }
        }

        public TranslationItem WizardStepsCommonResult
        {
            get { return wizardStepsCommonResult; }
        }

        private void Init()
        {
            commonAxis = CreateItem("CommonAxis");
            commonAxisMotorUnit = CreateItem("CommonAxisMotorUnit");
            commonController = CreateItem("CommonController");
            commonDirectDrive = CreateItem("CommonDirectDrive");
            commonGear = CreateItem("CommonGear");
            commonMotor = CreateItem("CommonMotor");
            commonMotorUnit = CreateItem("CommonMotorUnit");
            commonSpecialDrive = CreateItem("CommonSpecialDrive");
            configurationPanelChange = CreateItem("ConfigurationPanelChange");
            configurationPanelCreate = CreateItem("ConfigurationPanelCreate");
            configurationPanelCurrentConfiguration = CreateItem("ConfigurationPanelCurrentConfiguration");
            configurationPanelDelete = CreateItem("ConfigurationPanelDelete");
            configurationPanelEditConfigurationTitle = CreateItem("ConfigurationPanelEditConfigurationTitle");
            configurationPanelGotoConfigurationPage = CreateItem("ConfigurationPanelGotoConfigurationPage");
            configurationPanelHintRestartControlInterface = CreateItem("ConfigurationPanelHintRestartControlInterface");
            configurationPanelHintRestartErrorManagement = CreateItem("ConfigurationPanelHintRestartErrorManagement");
            configurationPanelLabelRestart = CreateItem("ConfigurationPanelLabelRestart");
            configurationPanelNewConfigurationTitle = CreateItem("ConfigurationPanelNewConfigurationTitle");
            configurationPanelNoConfiguration = CreateItem("ConfigurationPanelNoConfiguration");
            configurationPanelNoPortalConfiguration = CreateItem("ConfigurationPanelNoPortalConfiguration");
            configureAxisMotorUnitPlanarSurfaceGantry = CreateItem("ConfigureAxisMotorUnitPlanarSurfaceGantry");
            controllerTypeLabel = CreateItem("ControllerTypeLabel");
            deviceTypeCmmoSt = CreateItem("DeviceTypeCmmoSt");
            deviceTypeCmxh = CreateItem("DeviceTypeCmxh");
            deviceTypeEmca = CreateItem("DeviceTypeEmca");
            deviceTypeExcm = CreateItem("DeviceTypeExcm");
            deviceTypeUnknown = CreateItem("DeviceTypeUnknown");
            dialogAskUserDialogResetDataApplicationData = CreateItem("DialogAskUserDialogResetDataApplicationData");
            dialogAskUserDialogResetDataAsymmetricRampGenerator = CreateItem("DialogAskUserDialogResetDataAsymmetricRampGenerator");
            dialogAskUserDialogResetDataAutomaticHoming = CreateItem("DialogAskUserDialogResetDataAutomaticHoming");
            dialogAskUserDialogResetDataAxis = CreateItem("DialogAskUserDialogResetDataAxis");
            dialogAskUserDialogResetDataClosedLoopSettings = CreateItem("DialogAskUserDialogResetDataClosedLoopSettings");
            dialogAskUserDialogResetDataDigitalIo = CreateItem("DialogAskUserDialogResetDataDigitalIo");
            dialogAskUserDialogResetDataDirectMode = CreateItem("DialogAskUserDialogResetDataDirectMode");
            dialogAskUserDialogResetDataErrorManagement = CreateItem("DialogAskUserDialogResetDataErrorManagement");
            dialogAskUserDialogResetDataFieldBus = CreateItem("DialogAskUserDialogResetDataFieldBus");
            dialogAskUserDialogResetDataForceComparator = CreateItem("DialogAskUserDialogResetDataForceComparator");
            dialogAskUserDialogResetDataForceValueDeactivation = CreateItem("DialogAskUserDialogResetDataForceValueDeactivation");
            dialogAskUserDialogResetDataHoming = CreateItem("DialogAskUserDialogResetDataHoming");
            dialogAskUserDialogResetDataHomingDirection = CreateItem("DialogAskUserDialogResetDataHomingDirection");
            dialogAskUserDialogResetDataHomingSettings = CreateItem("DialogAskUserDialogResetDataHomingSettings");
            dialogAskUserDialogResetDataInverseRotationPolarity = CreateItem("DialogAskUserDialogResetDataInverseRotationPolarity");
            dialogAskUserDialogResetDataJogMode = CreateItem("DialogAskUserDialogResetDataJogMode");
            dialogAskUserDialogResetDataLimits = CreateItem("DialogAskUserDialogResetDataLimits");
            dialogAskUserDialogResetDataMeasurements = CreateItem("DialogAskUserDialogResetDataMeasurements");
            dialogAskUserDialogResetDataMotorData = CreateItem("DialogAskUserDialogResetDataMotorData");
            dialogAskUserDialogResetDataPositionComparator = CreateItem("DialogAskUserDialogResetDataPositionComparator");
            dialogAskUserDialogResetDataRecordSequence = CreateItem("DialogAskUserDialogResetDataRecordSequence");
            dialogAskUserDialogResetDataRecordSequenceCondition = CreateItem("DialogAskUserDialogResetDataRecordSequenceCondition");
            dialogAskUserDialogResetDataRecordTableDefaults = CreateItem("DialogAskUserDialogResetDataRecordTableDefaults");
            dialogAskUserDialogResetDataRecordTableEnlargeCmmo = CreateItem("DialogAskUserDialogResetDataRecordTableEnlargeCmmo");
            dialogAskUserDialogResetDataRecordTableForceRecords = CreateItem("DialogAskUserDialogResetDataRecordTableForceRecords");
            dialogAskUserDialogResetDataRecordTableMaxForce = CreateItem("DialogAskUserDialogResetDataRecordTableMaxForce");
            dialogAskUserDialogResetDataRecordTableMinimizeCmmo = CreateItem("DialogAskUserDialogResetDataRecordTableMinimizeCmmo");
            dialogAskUserDialogResetDataRecordTableVelocityRecords = CreateItem("DialogAskUserDialogResetDataRecordTableVelocityRecords");
            dialogAskUserDialogResetDataTimeComparator = CreateItem("DialogAskUserDialogResetDataTimeComparator");
            dialogAskUserDialogResetDataTraceConfiguration = CreateItem("DialogAskUserDialogResetDataTraceConfiguration");
            dialogAskUserDialogResetDataVelocityComparator = CreateItem("DialogAskUserDialogResetDataVelocityComparator");
            dialogBackupRecoveryButtonCancel = CreateItem("DialogBackupRecoveryButtonCancel");
            dialogBackupRecoveryButtonHelp = CreateItem("DialogBackupRecoveryButtonHelp");
            dialogBackupRecoveryButtonRecovery = CreateItem("DialogBackupRecoveryButtonRecovery");
            dialogBackupRecoveryButtonSave = CreateItem("DialogBackupRecoveryButtonSave");
            dialogBackupRecoveryButtonSearchFile = CreateItem("DialogBackupRecoveryButtonSearchFile");
            dialogBackupRecoveryRecoveryInfo = CreateItem("DialogBackupRecoveryRecoveryInfo");
            dialogBackupRecoveryRecoveryInfo2 = CreateItem("DialogBackupRecoveryRecoveryInfo2");
            dialogBackupRecoverySaveInfo = CreateItem("DialogBackupRecoverySaveInfo");
            dialogBackupRecoverySubTitle = CreateItem("DialogBackupRecoverySubTitle");
            dialogBackupRecoveryTabPageRecovery = CreateItem("DialogBackupRecoveryTabPageRecovery");
            dialogBackupRecoveryTabPageSave = CreateItem("DialogBackupRecoveryTabPageSave");
            dialogBackupRecoveryTitle = CreateItem("DialogBackupRecoveryTitle");
            dialogBrakeReleaseBrake = CreateItem("DialogBrakeReleaseBrake");
            dialogBrakeTitle = CreateItem("DialogBrakeTitle");
            dialogControlInterfaceChangedMessage = CreateItem("DialogControlInterfaceChangedMessage");
            dialogControlInterfaceChangedTitle = CreateItem("DialogControlInterfaceChangedTitle");
            dialogDataResetDialogCancel = CreateItem("DialogDataResetDialogCancel");
            dialogDataResetDialogChangingControlInterface = CreateItem("DialogDataResetDialogChangingControlInterface");
            dialogDataResetDialogChangingIntermediateCircuitVoltage = CreateItem("DialogDataResetDialogChangingIntermediateCircuitVoltage");
            dialogDataResetDialogChangingPlanarSurfaceGantry = CreateItem("DialogDataResetDialogChangingPlanarSurfaceGantry");
            dialogDataResetDialogDeletePositionTable = CreateItem("DialogDataResetDialogDeletePositionTable");
            dialogDataResetDialogHelp = CreateItem("DialogDataResetDialogHelp");
            dialogDataResetDialogOk = CreateItem("DialogDataResetDialogOk");
            dialogDataResetDialogResetAllPages = CreateItem("DialogDataResetDialogResetAllPages");
            dialogDataResetDialogResetFieldbus = CreateItem("DialogDataResetDialogResetFieldbus");
            dialogDataResetDialogTitle = CreateItem("DialogDataResetDialogTitle");
            dialogDeleteTraceMessage = CreateItem("DialogDeleteTraceMessage");
            dialogDeleteTraceTitle = CreateItem("DialogDeleteTraceTitle");
            dialogDeviceControlMessage = CreateItem("DialogDeviceControlMessage");
            dialogDeviceControlTitle = CreateItem("DialogDeviceControlTitle");
            dialogDeviceDataExportButtonCancel = CreateItem("DialogDeviceDataExportButtonCancel");
            dialogDeviceDataExportButtonExport = CreateItem("DialogDeviceDataExportButtonExport");
            dialogDeviceDataExportButtonHelp = CreateItem("DialogDeviceDataExportButtonHelp");
            dialogDeviceDataExportCSV = CreateItem("DialogDeviceDataExportCSV");
            dialogDeviceDataExportCSVDescription = CreateItem("DialogDeviceDataExportCSVDescription");
            dialogDeviceDataExportExample = CreateItem("DialogDeviceDataExportExample");
            dialogDeviceDataExportFPF = CreateItem("DialogDeviceDataExportFPF");
            dialogDeviceDataExportFPFDescription = CreateItem("DialogDeviceDataExportFPFDescription");
            dialogDeviceDataExportGroupBoxDescription = CreateItem("DialogDeviceDataExportGroupBoxDescription");
            dialogDeviceDataExportInvalidCharacters = CreateItem("DialogDeviceDataExportInvalidCharacters");
            dialogDeviceDataExportLabelChooseExportFormat = CreateItem("DialogDeviceDataExportLabelChooseExportFormat");
            dialogDeviceDataExportLabelComment = CreateItem("DialogDeviceDataExportLabelComment");
            dialogDeviceDataExportPRN = CreateItem("DialogDeviceDataExportPRN");
            dialogDeviceDataExportPRNDescription = CreateItem("DialogDeviceDataExportPRNDescription");
            dialogDeviceDataExportSubTitle = CreateItem("DialogDeviceDataExportSubTitle");
            dialogDeviceDataExportText = CreateItem("DialogDeviceDataExportText");
            dialogDeviceDataExportTextDescription = CreateItem("DialogDeviceDataExportTextDescription");
            dialogDeviceDataExportTitle = CreateItem("DialogDeviceDataExportTitle");
            dialogDeviceDataExportXML = CreateItem("DialogDeviceDataExportXML");
            dialogDeviceDataExportXMLDescription = CreateItem("DialogDeviceDataExportXMLDescription");
            dialogDeviceDataImportAxis = CreateItem("DialogDeviceDataImportAxis");
            dialogDeviceDataImportCancel = CreateItem("DialogDeviceDataImportCancel");
            dialogDeviceDataImportComment = CreateItem("DialogDeviceDataImportComment");
            dialogDeviceDataImportController = CreateItem("DialogDeviceDataImportController");
            dialogDeviceDataImportFileInformation = CreateItem("DialogDeviceDataImportFileInformation");
            dialogDeviceDataImportHelp = CreateItem("DialogDeviceDataImportHelp");
            dialogDeviceDataImportImport = CreateItem("DialogDeviceDataImportImport");
            dialogDeviceDataImportImportErrorCaption = CreateItem("DialogDeviceDataImportImportErrorCaption");
            dialogDeviceDataImportImportErrorMessage = CreateItem("DialogDeviceDataImportImportErrorMessage");
            dialogDeviceDataImportImportFile = CreateItem("DialogDeviceDataImportImportFile");
            dialogDeviceDataImportImportSuccessCaption = CreateItem("DialogDeviceDataImportImportSuccessCaption");
            dialogDeviceDataImportImportSuccessMessage = CreateItem("DialogDeviceDataImportImportSuccessMessage");
            dialogDeviceDataImportMeasurementSystem = CreateItem("DialogDeviceDataImportMeasurementSystem");
            dialogDeviceDataImportMotor = CreateItem("DialogDeviceDataImportMotor");
            dialogDeviceDataImportMotorUnit = CreateItem("DialogDeviceDataImportMotorUnit");
            dialogDeviceDataImportReadFileErrorCaption = CreateItem("DialogDeviceDataImportReadFileErrorCaption");
            dialogDeviceDataImportReadFileErrorInvalidDefinition = CreateItem("DialogDeviceDataImportReadFileErrorInvalidDefinition");
            dialogDeviceDataImportReadFileErrorMessage = CreateItem("DialogDeviceDataImportReadFileErrorMessage");
            dialogDeviceDataImportReadFileErrorOpenDocumentFailed = CreateItem("DialogDeviceDataImportReadFileErrorOpenDocumentFailed");
            dialogDeviceDataImportReadFileErrorReadingDocumentFailed = CreateItem("DialogDeviceDataImportReadFileErrorReadingDocumentFailed");
            dialogDeviceDataImportSearch = CreateItem("DialogDeviceDataImportSearch");
            dialogDeviceDataImportSubTitle = CreateItem("DialogDeviceDataImportSubTitle");
            dialogDeviceDataImportTitle = CreateItem("DialogDeviceDataImportTitle");
            dialogDeviceDataSyncDialogAxisZeroPointDescription = CreateItem("DialogDeviceDataSyncDialogAxisZeroPointDescription");
            dialogDeviceDataSyncDialogControlInterfaceDescription = CreateItem("DialogDeviceDataSyncDialogControlInterfaceDescription");
            dialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedDescription = CreateItem("DialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedDescription");
            dialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedSyncMessage = CreateItem("DialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedSyncMessage");
            dialogDeviceDataSyncDialogDeviceNamesDifferDescription = CreateItem("DialogDeviceDataSyncDialogDeviceNamesDifferDescription");
            dialogDeviceDataSyncDialogDeviceNotInitializedDescription = CreateItem("DialogDeviceDataSyncDialogDeviceNotInitializedDescription");
            dialogDeviceDataSyncDialogDeviceNotInitializedMessage = CreateItem("DialogDeviceDataSyncDialogDeviceNotInitializedMessage");
            dialogDeviceDataSyncDialogDeviceNotInitializedSyncMessage = CreateItem("DialogDeviceDataSyncDialogDeviceNotInitializedSyncMessage");
            dialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedLinear = CreateItem("DialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedLinear");
            dialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedRotation = CreateItem("DialogDeviceDataSyncDialogDiffersAxisAxisTypeCustomerSpecifiedRotation");
            dialogDeviceDataSyncDialogError = CreateItem("DialogDeviceDataSyncDialogError");
            dialogDeviceDataSyncDialogExcmConfigurationDescription = CreateItem("DialogDeviceDataSyncDialogExcmConfigurationDescription");
            dialogDeviceDataSyncDialogExcmConfigurationSyncMessageUploadDownloadOnly = CreateItem("DialogDeviceDataSyncDialogExcmConfigurationSyncMessageUploadDownloadOnly");
            dialogDeviceDataSyncDialogFeatureNotSupportedSyncMessage = CreateItem("DialogDeviceDataSyncDialogFeatureNotSupportedSyncMessage");
            dialogDeviceDataSyncDialogFeedConstantM1Description = CreateItem("DialogDeviceDataSyncDialogFeedConstantM1Description");
            dialogDeviceDataSyncDialogFeedConstantM2Description = CreateItem("DialogDeviceDataSyncDialogFeedConstantM2Description");
            dialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage = CreateItem("DialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage");
            dialogDeviceDataSyncDialogGeneralDifferencesSyncMessage = CreateItem("DialogDeviceDataSyncDialogGeneralDifferencesSyncMessage");
            dialogDeviceDataSyncDialogIntermediateCiruitVoltageDescription = CreateItem("DialogDeviceDataSyncDialogIntermediateCiruitVoltageDescription");
            dialogDeviceDataSyncDialogInternalAutomaticHomingDescription = CreateItem("DialogDeviceDataSyncDialogInternalAutomaticHomingDescription");
            dialogDeviceDataSyncDialogInternalAutomaticSaveTeachDescription = CreateItem("DialogDeviceDataSyncDialogInternalAutomaticSaveTeachDescription");
            dialogDeviceDataSyncDialogInternalAxisIdDescription = CreateItem("DialogDeviceDataSyncDialogInternalAxisIdDescription");
            dialogDeviceDataSyncDialogInternalAxisUnlimtedDescription = CreateItem("DialogDeviceDataSyncDialogInternalAxisUnlimtedDescription");
            dialogDeviceDataSyncDialogInternalBaseLoadDescription = CreateItem("DialogDeviceDataSyncDialogInternalBaseLoadDescription");
            dialogDeviceDataSyncDialogInternalCrawlingVelocityDescription = CreateItem("DialogDeviceDataSyncDialogInternalCrawlingVelocityDescription");
            dialogDeviceDataSyncDialogInternalDriveVelocityDescription = CreateItem("DialogDeviceDataSyncDialogInternalDriveVelocityDescription");
            dialogDeviceDataSyncDialogInternalEncoderResolutionDescription = CreateItem("DialogDeviceDataSyncDialogInternalEncoderResolutionDescription");
            dialogDeviceDataSyncDialogInternalExtGearRatioDescription = CreateItem("DialogDeviceDataSyncDialogInternalExtGearRatioDescription");
            dialogDeviceDataSyncDialogInternalGoToAxisZeroPointDescription = CreateItem("DialogDeviceDataSyncDialogInternalGoToAxisZeroPointDescription");
            dialogDeviceDataSyncDialogInternalHomingDirectionDescription = CreateItem("DialogDeviceDataSyncDialogInternalHomingDirectionDescription");
            dialogDeviceDataSyncDialogInternalHomingTargetDescription = CreateItem("DialogDeviceDataSyncDialogInternalHomingTargetDescription");
            dialogDeviceDataSyncDialogInternalI2TDownDescription = CreateItem("DialogDeviceDataSyncDialogInternalI2TDownDescription");
            dialogDeviceDataSyncDialogInternalI2TUpDescription = CreateItem("DialogDeviceDataSyncDialogInternalI2TUpDescription");
            dialogDeviceDataSyncDialogInternalMappingDout6Description = CreateItem("DialogDeviceDataSyncDialogInternalMappingDout6Description");
            dialogDeviceDataSyncDialogInternalMappingDout7Description = CreateItem("DialogDeviceDataSyncDialogInternalMappingDout7Description");
            dialogDeviceDataSyncDialogInternalMessageDelayDescription = CreateItem("DialogDeviceDataSyncDialogInternalMessageDelayDescription");
            dialogDeviceDataSyncDialogInternalMotorBrakeLockDelayDescription = CreateItem("DialogDeviceDataSyncDialogInternalMotorBrakeLockDelayDescription");
            dialogDeviceDataSyncDialogInternalMotorBrakeUnlockDelayDescription = CreateItem("DialogDeviceDataSyncDialogInternalMotorBrakeUnlockDelayDescription");
            dialogDeviceDataSyncDialogInternalMotorCommutationAngleDescription = CreateItem("DialogDeviceDataSyncDialogInternalMotorCommutationAngleDescription");
            dialogDeviceDataSyncDialogInternalMotorCommutationMaxVelDescription = CreateItem("DialogDeviceDataSyncDialogInternalMotorCommutationMaxVelDescription");
            dialogDeviceDataSyncDialogInternalMotorCommutationStartVelDescription = CreateItem("DialogDeviceDataSyncDialogInternalMotorCommutationStartVelDescription");
            dialogDeviceDataSyncDialogInternalMotorDescription = CreateItem("DialogDeviceDataSyncDialogInternalMotorDescription");
            dialogDeviceDataSyncDialogInternalMotorGearIdDescription = CreateItem("DialogDeviceDataSyncDialogInternalMotorGearIdDescription");
            dialogDeviceDataSyncDialogInternalMotorGearRatioDescription = CreateItem("DialogDeviceDataSyncDialogInternalMotorGearRatioDescription");
            dialogDeviceDataSyncDialogInternalMotorHoldForceDescription = CreateItem("DialogDeviceDataSyncDialogInternalMotorHoldForceDescription");
            dialogDeviceDataSyncDialogInternalMotorInductanceDescription = CreateItem("DialogDeviceDataSyncDialogInternalMotorInductanceDescription");
            dialogDeviceDataSyncDialogInternalMotorMaximumCurrentDescription = CreateItem("DialogDeviceDataSyncDialogInternalMotorMaximumCurrentDescription");
            dialogDeviceDataSyncDialogInternalMotorOperationModeDescription = CreateItem("DialogDeviceDataSyncDialogInternalMotorOperationModeDescription");
            dialogDeviceDataSyncDialogInternalMotorResistanceDescription = CreateItem("DialogDeviceDataSyncDialogInternalMotorResistanceDescription");
            dialogDeviceDataSyncDialogInternalMotorVoltageLowerLimitDescription = CreateItem("DialogDeviceDataSyncDialogInternalMotorVoltageLowerLimitDescription");
            dialogDeviceDataSyncDialogInternalMotorVoltageUpperLimitDescription = CreateItem("DialogDeviceDataSyncDialogInternalMotorVoltageUpperLimitDescription");
            dialogDeviceDataSyncDialogInternalParameterSyncMessage = CreateItem("DialogDeviceDataSyncDialogInternalParameterSyncMessage");
            dialogDeviceDataSyncDialogInternalPolarityInverseDescription = CreateItem("DialogDeviceDataSyncDialogInternalPolarityInverseDescription");
            dialogDeviceDataSyncDialogInternalPolpairsDescription = CreateItem("DialogDeviceDataSyncDialogInternalPolpairsDescription");
            dialogDeviceDataSyncDialogInternalRatedCurrentDescription = CreateItem("DialogDeviceDataSyncDialogInternalRatedCurrentDescription");
            dialogDeviceDataSyncDialogInternalSwitchConfigurationDescription = CreateItem("DialogDeviceDataSyncDialogInternalSwitchConfigurationDescription");
            dialogDeviceDataSyncDialogInternalTFFBaseDenDescription = CreateItem("DialogDeviceDataSyncDialogInternalTFFBaseDenDescription");
            dialogDeviceDataSyncDialogInternalTFFBaseNumDescription = CreateItem("DialogDeviceDataSyncDialogInternalTFFBaseNumDescription");
            dialogDeviceDataSyncDialogInternalTimeoutDescription = CreateItem("DialogDeviceDataSyncDialogInternalTimeoutDescription");
            dialogDeviceDataSyncDialogInternalUseAsymmetricRampGeneratorDescription = CreateItem("DialogDeviceDataSyncDialogInternalUseAsymmetricRampGeneratorDescription");
            dialogDeviceDataSyncDialogInternalUseForceComparatorDescription = CreateItem("DialogDeviceDataSyncDialogInternalUseForceComparatorDescription");
            dialogDeviceDataSyncDialogInternalUsePositionComparatorDescription = CreateItem("DialogDeviceDataSyncDialogInternalUsePositionComparatorDescription");
            dialogDeviceDataSyncDialogInternalUseRecordSequenceDescription = CreateItem("DialogDeviceDataSyncDialogInternalUseRecordSequenceDescription");
            dialogDeviceDataSyncDialogInternalUseTimeComparatorDescription = CreateItem("DialogDeviceDataSyncDialogInternalUseTimeComparatorDescription");
            dialogDeviceDataSyncDialogInternalUseVelocityComparatorDescription = CreateItem("DialogDeviceDataSyncDialogInternalUseVelocityComparatorDescription");
            dialogDeviceDataSyncDialogInternalVelocityLimitDescription = CreateItem("DialogDeviceDataSyncDialogInternalVelocityLimitDescription");
            dialogDeviceDataSyncDialogNotInitialized = CreateItem("DialogDeviceDataSyncDialogNotInitialized");
            dialogDeviceDataSyncDialogPlugInNotInitializedDescription = CreateItem("DialogDeviceDataSyncDialogPlugInNotInitializedDescription");
            dialogDeviceDataSyncDialogPlugInNotInitializedMessage = CreateItem("DialogDeviceDataSyncDialogPlugInNotInitializedMessage");
            dialogDeviceDataSyncDialogPlugInNotInitializedSyncMessage = CreateItem("DialogDeviceDataSyncDialogPlugInNotInitializedSyncMessage");
            dialogDeviceDataSyncDialogPointOfOriginDescription = CreateItem("DialogDeviceDataSyncDialogPointOfOriginDescription");
            dialogDeviceDataSyncDialogSet = CreateItem("DialogDeviceDataSyncDialogSet");
            dialogDeviceDataSyncDialogSystemOfMeasurementsDescription = CreateItem("DialogDeviceDataSyncDialogSystemOfMeasurementsDescription");
            dialogDeviceDataSyncDialogSystemOfMeasurementsSyncMessage = CreateItem("DialogDeviceDataSyncDialogSystemOfMeasurementsSyncMessage");
            dialogDisableEnableOperationDownload = CreateItem("DialogDisableEnableOperationDownload");
            dialogDisableEnableOperationFailed = CreateItem("DialogDisableEnableOperationFailed");
            dialogDisableEnableOperationFirmwareUpdate = CreateItem("DialogDisableEnableOperationFirmwareUpdate");
            dialogDisableEnableOperationRestartController = CreateItem("DialogDisableEnableOperationRestartController");
            dialogDisableEnableOperationRestoreFactorySettings = CreateItem("DialogDisableEnableOperationRestoreFactorySettings");
            dialogDisableEnableOperationStore = CreateItem("DialogDisableEnableOperationStore");
            dialogDisableEnableOperationTitle = CreateItem("DialogDisableEnableOperationTitle");
            dialogEnableTornetorControlAcknowledgeError = CreateItem("DialogEnableTornetorControlAcknowledgeError");
            dialogEnableTornetorControlFirmwareUpdate = CreateItem("DialogEnableTornetorControlFirmwareUpdate");
            dialogEnableTornetorControlRestartController = CreateItem("DialogEnableTornetorControlRestartController");
            dialogEnableTornetorControlRestoreFactorySettings = CreateItem("DialogEnableTornetorControlRestoreFactorySettings");
            dialogErrorMessagesAcknowledgeError = CreateItem("DialogErrorMessagesAcknowledgeError");
            dialogErrorMessagesErrorNotAcknowlegeable = CreateItem("DialogErrorMessagesErrorNotAcknowlegeable");
            dialogErrorMessagesExportDeviceData = CreateItem("DialogErrorMessagesExportDeviceData");
            dialogErrorMessagesExportDeviceDataEmptyProject = CreateItem("DialogErrorMessagesExportDeviceDataEmptyProject");
            dialogErrorMessagesExportDeviceDataInvalidData = CreateItem("DialogErrorMessagesExportDeviceDataInvalidData");
            dialogErrorMessagesRestartController = CreateItem("DialogErrorMessagesRestartController");
            dialogErrorMessagesRestoreFactorySettings = CreateItem("DialogErrorMessagesRestoreFactorySettings");
            dialogErrorMessagesStartHoming = CreateItem("DialogErrorMessagesStartHoming");
            dialogErrorMessagesStartJog = CreateItem("DialogErrorMessagesStartJog");
            dialogErrorMessagesStartPositioning = CreateItem("DialogErrorMessagesStartPositioning");
            dialogErrorMessagesStartSingleStep = CreateItem("DialogErrorMessagesStartSingleStep");
            dialogErrorMessagesStartTestMode = CreateItem("DialogErrorMessagesStartTestMode");
            dialogErrorMessagesStartTestModePositioning = CreateItem("DialogErrorMessagesStartTestModePositioning");
            dialogErrorMessagesStop = CreateItem("DialogErrorMessagesStop");
            dialogErrorMessagesTitle = CreateItem("DialogErrorMessagesTitle");
            dialogErrorMessagesUnknownDevice = CreateItem("DialogErrorMessagesUnknownDevice");
            dialogErrormanagementChangedMessage = CreateItem("DialogErrormanagementChangedMessage");
            dialogErrormanagementChangedTitle = CreateItem("DialogErrormanagementChangedTitle");
            dialogFatalCommunicationErrorParameterTemplate = CreateItem("DialogFatalCommunicationErrorParameterTemplate");
            dialogFatalCommunicationErrorTemplate = CreateItem("DialogFatalCommunicationErrorTemplate");
            dialogFirmwareDownloadFailed = CreateItem("DialogFirmwareDownloadFailed");
            dialogFirmwareDownloadFailedText = CreateItem("DialogFirmwareDownloadFailedText");
            dialogFirmwareDownloadFileNotExist = CreateItem("DialogFirmwareDownloadFileNotExist");
            dialogFirmwareDownloadMessage = CreateItem("DialogFirmwareDownloadMessage");
            dialogFirmwareDownloadNotPossibleInPassiveConnectionStatus = CreateItem("DialogFirmwareDownloadNotPossibleInPassiveConnectionStatus");
            dialogFirmwareDownloadStart = CreateItem("DialogFirmwareDownloadStart");
            dialogFirmwareDownloadSucceededText = CreateItem("DialogFirmwareDownloadSucceededText");
            dialogFirmwareDownloadSuccessfull = CreateItem("DialogFirmwareDownloadSuccessfull");
            dialogFirmwareDownloadTitle = CreateItem("DialogFirmwareDownloadTitle");
            dialogFirmwareDownloadWarningMessage = CreateItem("DialogFirmwareDownloadWarningMessage");
            dialogFirmwareFileInformation = CreateItem("DialogFirmwareFileInformation");
            dialogFirmwareFileInformationFirmwareCreationDate = CreateItem("DialogFirmwareFileInformationFirmwareCreationDate");
            dialogFirmwareFileInformationFirmwareVersion = CreateItem("DialogFirmwareFileInformationFirmwareVersion");
            dialogFirmwareFirmwareFileLoad = CreateItem("DialogFirmwareFirmwareFileLoad");
            dialogFirmwareFirmwareVersionCurrent = CreateItem("DialogFirmwareFirmwareVersionCurrent");
            dialogFirmwareFirmwareVersionNew = CreateItem("DialogFirmwareFirmwareVersionNew");
            dialogFirmwareLoadText = CreateItem("DialogFirmwareLoadText");
            dialogFirmwareOutdatedMessage = CreateItem("DialogFirmwareOutdatedMessage");
            dialogFirmwareOutdatedTitle = CreateItem("DialogFirmwareOutdatedTitle");
            dialogFirmwareReadFileErrorCaption = CreateItem("DialogFirmwareReadFileErrorCaption");
            dialogFirmwareReadFileErrorFirmwareNotValid = CreateItem("DialogFirmwareReadFileErrorFirmwareNotValid");
            dialogFirmwareReadFileErrorHardwareCompatibility = CreateItem("DialogFirmwareReadFileErrorHardwareCompatibility");
            dialogFirmwareReadFileErrorInvalidDevicePartNumber = CreateItem("DialogFirmwareReadFileErrorInvalidDevicePartNumber");
            dialogFirmwareReadFileErrorInvalidFwVersion = CreateItem("DialogFirmwareReadFileErrorInvalidFwVersion");
            dialogFirmwareReadFileErrorMessage = CreateItem("DialogFirmwareReadFileErrorMessage");
            dialogFirmwareReadFileErrorOpenDocumentFailed = CreateItem("DialogFirmwareReadFileErrorOpenDocumentFailed");
            dialogFirmwareReadFileErrorPluginCompatibility = CreateItem("DialogFirmwareReadFileErrorPluginCompatibility");
            dialogFirmwareReadFileErrorReadingDocumentFailed = CreateItem("DialogFirmwareReadFileErrorReadingDocumentFailed");
            dialogFirmwareSearch = CreateItem("DialogFirmwareSearch");
            dialogFirmwareTitle = CreateItem("DialogFirmwareTitle");
            dialogFirmwareVersionConflict = CreateItem("DialogFirmwareVersionConflict");
            dialogFirmwareWarningDownload = CreateItem("DialogFirmwareWarningDownload");
            dialogMeasurementsDialogCancel = CreateItem("DialogMeasurementsDialogCancel");
            dialogMeasurementsDialogHelp = CreateItem("DialogMeasurementsDialogHelp");
            dialogMeasurementsDialogLinearAxes = CreateItem("DialogMeasurementsDialogLinearAxes");
            dialogMeasurementsDialogOK = CreateItem("DialogMeasurementsDialogOK");
            dialogMeasurementsDialogRotativeAxes = CreateItem("DialogMeasurementsDialogRotativeAxes");
            dialogMeasurementsDialogTitle = CreateItem("DialogMeasurementsDialogTitle");
            dialogParameterFileCreatorCancel = CreateItem("DialogParameterFileCreatorCancel");
            dialogParameterFileCreatorComment = CreateItem("DialogParameterFileCreatorComment");
            dialogParameterFileCreatorCurrentConfiguration = CreateItem("DialogParameterFileCreatorCurrentConfiguration");
            dialogParameterFileCreatorElgrTitle = CreateItem("DialogParameterFileCreatorElgrTitle");
            dialogParameterFileCreatorEpcoTitle = CreateItem("DialogParameterFileCreatorEpcoTitle");
            dialogParameterFileCreatorErmoTitle = CreateItem("DialogParameterFileCreatorErmoTitle");
            dialogParameterFileCreatorGenerateParameterFiles = CreateItem("DialogParameterFileCreatorGenerateParameterFiles");
            dialogParameterFileCreatorImportErrorMessage = CreateItem("DialogParameterFileCreatorImportErrorMessage");
            dialogParameterFileCreatorImportSuccessMessage = CreateItem("DialogParameterFileCreatorImportSuccessMessage");
            dialogParameterFileCreatorOnlyReleased = CreateItem("DialogParameterFileCreatorOnlyReleased");
            dialogParameterFileCreatorPathParameterFiles = CreateItem("DialogParameterFileCreatorPathParameterFiles");
            dialogParameterFileCreatorSearch = CreateItem("DialogParameterFileCreatorSearch");
            dialogPluginVersionNotCompatibleEx = CreateItem("DialogPluginVersionNotCompatibleEx");
            dialogRecordDefaultsDialogAcceleration = CreateItem("DialogRecordDefaultsDialogAcceleration");
            dialogRecordDefaultsDialogCancel = CreateItem("DialogRecordDefaultsDialogCancel");
            dialogRecordDefaultsDialogHelp = CreateItem("DialogRecordDefaultsDialogHelp");
            dialogRecordDefaultsDialogJerk = CreateItem("DialogRecordDefaultsDialogJerk");
            dialogRecordDefaultsDialogOK = CreateItem("DialogRecordDefaultsDialogOK");
            dialogRecordDefaultsDialogReset = CreateItem("DialogRecordDefaultsDialogReset");
            dialogRecordDefaultsDialogTitle = CreateItem("DialogRecordDefaultsDialogTitle");
            dialogRecordDefaultsDialogVelocity = CreateItem("DialogRecordDefaultsDialogVelocity");
            dialogResetConfigurationCaption = CreateItem("DialogResetConfigurationCaption");
            dialogResetConfigurationText = CreateItem("DialogResetConfigurationText");
            dialogResetFaultText = CreateItem("DialogResetFaultText");
            dialogResetFaultTitle = CreateItem("DialogResetFaultTitle");
            dialogRestartControllerNotOnline = CreateItem("DialogRestartControllerNotOnline");
            dialogRestartControllerNotPossibleInPassiveConnectionStatus = CreateItem("DialogRestartControllerNotPossibleInPassiveConnectionStatus");
            dialogRestartControllerQuestion = CreateItem("DialogRestartControllerQuestion");
            dialogRestartControllerSuccess = CreateItem("DialogRestartControllerSuccess");
            dialogRestartControllerTitle = CreateItem("DialogRestartControllerTitle");
            dialogRestoreDeviceDataCancel = CreateItem("DialogRestoreDeviceDataCancel");
            dialogRestoreDeviceDataSuccessMessage = CreateItem("DialogRestoreDeviceDataSuccessMessage");
            dialogRestoreDeviceDataSuccessTitle = CreateItem("DialogRestoreDeviceDataSuccessTitle");
            dialogRestoreDeviceDataUpload = CreateItem("DialogRestoreDeviceDataUpload");
            dialogRestoreFactorySettingsNotPossibleInPassiveConnectionStatus = CreateItem("DialogRestoreFactorySettingsNotPossibleInPassiveConnectionStatus");
            dialogRestoreFactorySettingsQuestion = CreateItem("DialogRestoreFactorySettingsQuestion");
            dialogRestoreFactorySettingsSuccess = CreateItem("DialogRestoreFactorySettingsSuccess");
            dialogRestoreFactorySettingsTitle = CreateItem("DialogRestoreFactorySettingsTitle");
            dialogStoreDataInDeviceError = CreateItem("DialogStoreDataInDeviceError");
            dialogStoreDataInDeviceTitle = CreateItem("DialogStoreDataInDeviceTitle");
            dialogSynchronizationDialogCancel = CreateItem("DialogSynchronizationDialogCancel");
            dialogSynchronizationDialogDownload = CreateItem("DialogSynchronizationDialogDownload");
            dialogSynchronizationDialogHeader = CreateItem("DialogSynchronizationDialogHeader");
            dialogSynchronizationDialogInformation = CreateItem("DialogSynchronizationDialogInformation");
            dialogSynchronizationDialogSync = CreateItem("DialogSynchronizationDialogSync");
            dialogSynchronizationDialogTitle = CreateItem("DialogSynchronizationDialogTitle");
            dialogSynchronizationDialogUpload = CreateItem("DialogSynchronizationDialogUpload");
            dialogWaitDialogPleaseWait = CreateItem("DialogWaitDialogPleaseWait");
            drivesDatabaseAxisTypeCantileverFix = CreateItem("DrivesDatabaseAxisTypeCantileverFix");
            drivesDatabaseAxisTypeCantivleverOpen = CreateItem("DrivesDatabaseAxisTypeCantivleverOpen");
            drivesDatabaseAxisTypeDriveElectroCylinder = CreateItem("DrivesDatabaseAxisTypeDriveElectroCylinder");
            drivesDatabaseAxisTypeDriveMiniSlide = CreateItem("DrivesDatabaseAxisTypeDriveMiniSlide");
            drivesDatabaseAxisTypePortal = CreateItem("DrivesDatabaseAxisTypePortal");
            drivesDatabaseAxisTypeRotaryModule = CreateItem("DrivesDatabaseAxisTypeRotaryModule");
            drivesDatabaseAxisTypeUnkown = CreateItem("DrivesDatabaseAxisTypeUnkown");
            drivesDatabaseAxisUserDefined = CreateItem("DrivesDatabaseAxisUserDefined");
            drivesDatabaseDriveSystemAxisMotorUnit = CreateItem("DrivesDatabaseDriveSystemAxisMotorUnit");
            drivesDatabaseDriveSystemDirectDrive = CreateItem("DrivesDatabaseDriveSystemDirectDrive");
            drivesDatabaseDriveSystemMotorAxisCombination = CreateItem("DrivesDatabaseDriveSystemMotorAxisCombination");
            drivesDatabaseDriveSystemMotorController = CreateItem("DrivesDatabaseDriveSystemMotorController");
            drivesDatabaseDriveSystemSpecialDrive = CreateItem("DrivesDatabaseDriveSystemSpecialDrive");
            drivesDatabaseDriveSystemUnkown = CreateItem("DrivesDatabaseDriveSystemUnkown");
            drivesDatabaseDriveTypeElectric = CreateItem("DrivesDatabaseDriveTypeElectric");
            drivesDatabaseDriveTypePneumatic = CreateItem("DrivesDatabaseDriveTypePneumatic");
            drivesDatabaseDriveTypeUnkown = CreateItem("DrivesDatabaseDriveTypeUnkown");
            drivesDatabaseEncoderBiSSInterface = CreateItem("DrivesDatabaseEncoderBiSSInterface");
            drivesDatabaseEncoderMultiTurn = CreateItem("DrivesDatabaseEncoderMultiTurn");
            drivesDatabaseEncoderNoEncoder = CreateItem("DrivesDatabaseEncoderNoEncoder");
            drivesDatabaseEncoderResolver = CreateItem("DrivesDatabaseEncoderResolver");
            drivesDatabaseEncoderSingleOrMultiTurn = CreateItem("DrivesDatabaseEncoderSingleOrMultiTurn");
            drivesDatabaseEncoderSingleTurn = CreateItem("DrivesDatabaseEncoderSingleTurn");
            drivesDatabaseFieldbusProtocolCANopen = CreateItem("DrivesDatabaseFieldbusProtocolCANopen");
            drivesDatabaseFieldbusProtocolDigitalIO = CreateItem("DrivesDatabaseFieldbusProtocolDigitalIO");
            drivesDatabaseFieldbusProtocolEtherCAT = CreateItem("DrivesDatabaseFieldbusProtocolEtherCAT");
            drivesDatabaseFieldbusProtocolEthernetIP = CreateItem("DrivesDatabaseFieldbusProtocolEthernetIP");
            drivesDatabaseFieldbusProtocolIOLink = CreateItem("DrivesDatabaseFieldbusProtocolIOLink");
            drivesDatabaseFieldbusProtocolNone = CreateItem("DrivesDatabaseFieldbusProtocolNone");
            drivesDatabaseFieldbusProtocolProfibus = CreateItem("DrivesDatabaseFieldbusProtocolProfibus");
            drivesDatabaseFieldbusProtocolProfinet = CreateItem("DrivesDatabaseFieldbusProtocolProfinet");
            drivesDatabaseForceTransferPrincipleAxisDirect = CreateItem("DrivesDatabaseForceTransferPrincipleAxisDirect");
            drivesDatabaseForceTransferPrincipleCogwheel = CreateItem("DrivesDatabaseForceTransferPrincipleCogwheel");
            drivesDatabaseForceTransferPrinciplePneumatical = CreateItem("DrivesDatabaseForceTransferPrinciplePneumatical");
            drivesDatabaseForceTransferPrincipleSpindleBall = CreateItem("DrivesDatabaseForceTransferPrincipleSpindleBall");
            drivesDatabaseForceTransferPrincipleSpindleBallCentralSupport = CreateItem("DrivesDatabaseForceTransferPrincipleSpindleBallCentralSupport");
            drivesDatabaseForceTransferPrincipleSpindleBallRace = CreateItem("DrivesDatabaseForceTransferPrincipleSpindleBallRace");
            drivesDatabaseForceTransferPrincipleSpindleLead = CreateItem("DrivesDatabaseForceTransferPrincipleSpindleLead");
            drivesDatabaseForceTransferPrincipleToothbelt = CreateItem("DrivesDatabaseForceTransferPrincipleToothbelt");
            drivesDatabaseForceTransferPrincipleUnkown = CreateItem("DrivesDatabaseForceTransferPrincipleUnkown");
            drivesDatabaseGearNone = CreateItem("DrivesDatabaseGearNone");
            drivesDatabaseGearRatioConfigurable = CreateItem("DrivesDatabaseGearRatioConfigurable");
            drivesDatabaseGearSpecial = CreateItem("DrivesDatabaseGearSpecial");
            drivesDatabaseGearUserDefined = CreateItem("DrivesDatabaseGearUserDefined");
            drivesDatabaseGuidanceBallBearing = CreateItem("DrivesDatabaseGuidanceBallBearing");
            drivesDatabaseGuidanceBallLining = CreateItem("DrivesDatabaseGuidanceBallLining");
            drivesDatabaseGuidanceConstructionExtended = CreateItem("DrivesDatabaseGuidanceConstructionExtended");
            drivesDatabaseGuidanceConstructionExtendedProtected = CreateItem("DrivesDatabaseGuidanceConstructionExtendedProtected");
            drivesDatabaseGuidanceConstructionExtra = CreateItem("DrivesDatabaseGuidanceConstructionExtra");
            drivesDatabaseGuidanceConstructionNoGuidance = CreateItem("DrivesDatabaseGuidanceConstructionNoGuidance");
            drivesDatabaseGuidanceConstructionProtected = CreateItem("DrivesDatabaseGuidanceConstructionProtected");
            drivesDatabaseGuidanceConstructionShort = CreateItem("DrivesDatabaseGuidanceConstructionShort");
            drivesDatabaseGuidanceConstructionStandard = CreateItem("DrivesDatabaseGuidanceConstructionStandard");
            drivesDatabaseGuidanceConstructionStandardProtected = CreateItem("DrivesDatabaseGuidanceConstructionStandardProtected");
            drivesDatabaseGuidanceGuideBall = CreateItem("DrivesDatabaseGuidanceGuideBall");
            drivesDatabaseGuidanceGuideBallCage = CreateItem("DrivesDatabaseGuidanceGuideBallCage");
            drivesDatabaseGuidanceGuideBallRace = CreateItem("DrivesDatabaseGuidanceGuideBallRace");
            drivesDatabaseGuidanceGuideHeavy = CreateItem("DrivesDatabaseGuidanceGuideHeavy");
            drivesDatabaseGuidanceGuideRoller = CreateItem("DrivesDatabaseGuidanceGuideRoller");
            drivesDatabaseGuidanceGuideSlide = CreateItem("DrivesDatabaseGuidanceGuideSlide");
            drivesDatabaseGuidanceNoGuidance = CreateItem("DrivesDatabaseGuidanceNoGuidance");
            drivesDatabaseMotionTypeLinearMotion = CreateItem("DrivesDatabaseMotionTypeLinearMotion");
            drivesDatabaseMotionTypeLinearRotaryMotion = CreateItem("DrivesDatabaseMotionTypeLinearRotaryMotion");
            drivesDatabaseMotionTypeRotaryMotion = CreateItem("DrivesDatabaseMotionTypeRotaryMotion");
            drivesDatabaseMotionTypeUnkown = CreateItem("DrivesDatabaseMotionTypeUnkown");
            drivesDatabaseMotorTypeBrushedDC = CreateItem("DrivesDatabaseMotorTypeBrushedDC");
            drivesDatabaseMotorTypeCommutedDC = CreateItem("DrivesDatabaseMotorTypeCommutedDC");
            drivesDatabaseMotorTypeCommutedMaxonDC = CreateItem("DrivesDatabaseMotorTypeCommutedMaxonDC");
            drivesDatabaseMotorTypeLinear = CreateItem("DrivesDatabaseMotorTypeLinear");
            drivesDatabaseMotorTypeServo = CreateItem("DrivesDatabaseMotorTypeServo");
            drivesDatabaseMotorTypeStepper = CreateItem("DrivesDatabaseMotorTypeStepper");
            drivesDatabaseMotorTypeUnkown = CreateItem("DrivesDatabaseMotorTypeUnkown");
            drivesDatabaseMotorUserDefined = CreateItem("DrivesDatabaseMotorUserDefined");
            drivesDatabaseWorkingStrokeCustom = CreateItem("DrivesDatabaseWorkingStrokeCustom");
            enableDeveloperModeDialogEnable = CreateItem("EnableDeveloperModeDialogEnable");
            enableDeveloperModeDialogMessage = CreateItem("EnableDeveloperModeDialogMessage");
            enableDeveloperModeDialogMessagesErrorCaption = CreateItem("EnableDeveloperModeDialogMessagesErrorCaption");
            enableDeveloperModeDialogMessagesErrorText = CreateItem("EnableDeveloperModeDialogMessagesErrorText");
            enableDeveloperModeDialogMessagesSuccessCaption = CreateItem("EnableDeveloperModeDialogMessagesSuccessCaption");
            enableDeveloperModeDialogMessagesSuccessText = CreateItem("EnableDeveloperModeDialogMessagesSuccessText");
            enableDeveloperModeDialogTitle = CreateItem("EnableDeveloperModeDialogTitle");
            enhancedEnumRecordTypesPosAbsolute = CreateItem("EnhancedEnumRecordTypesPosAbsolute");
            enhancedEnumRecordTypesPosRelativeA = CreateItem("EnhancedEnumRecordTypesPosRelativeA");
            enhancedEnumRecordTypesPosRelativeN = CreateItem("EnhancedEnumRecordTypesPosRelativeN");
            enumControlInterfacesCANopen = CreateItem("EnumControlInterfacesCANopen");
            enumControlInterfacesDigitalIo = CreateItem("EnumControlInterfacesDigitalIo");
            enumControlInterfacesModbus = CreateItem("EnumControlInterfacesModbus");
            enumHomingExecutionOrderFirstXThenY = CreateItem("EnumHomingExecutionOrderFirstXThenY");
            enumHomingExecutionOrderFirstYThenX = CreateItem("EnumHomingExecutionOrderFirstYThenX");
            enumHomingMethodTargetsBlock = CreateItem("EnumHomingMethodTargetsBlock");
            enumLinearMeasurementsInch = CreateItem("EnumLinearMeasurementsInch");
            enumLinearMeasurementsMetric = CreateItem("EnumLinearMeasurementsMetric");
            enumLoadVoltage24V = CreateItem("EnumLoadVoltage24V");
            enumLoadVoltage48V = CreateItem("EnumLoadVoltage48V");
            enumMotorPositionsBottom = CreateItem("EnumMotorPositionsBottom");
            enumMotorPositionsTop = CreateItem("EnumMotorPositionsTop");
            enumPointOfOriginLowerLeftCorner1 = CreateItem("EnumPointOfOriginLowerLeftCorner1");
            enumPointOfOriginLowerRightCorner2 = CreateItem("EnumPointOfOriginLowerRightCorner2");
            enumPointOfOriginUpperLeftCorner3 = CreateItem("EnumPointOfOriginUpperLeftCorner3");
            enumPointOfOriginUpperRightCorner4 = CreateItem("EnumPointOfOriginUpperRightCorner4");
            enumRecordTypesPosAbsolute = CreateItem("EnumRecordTypesPosAbsolute");
            enumRecordTypesPosRelativeA = CreateItem("EnumRecordTypesPosRelativeA");
            enumRecordTypesPosRelativeN = CreateItem("EnumRecordTypesPosRelativeN");
            enumRotativeMeasurementsDegree = CreateItem("EnumRotativeMeasurementsDegree");
            enumRotativeMeasurementsRevolutions = CreateItem("EnumRotativeMeasurementsRevolutions");
            enumTraceDigitalDataComparatorsNode = CreateItem("EnumTraceDigitalDataComparatorsNode");
            enumTraceDigitalDataEncoderIndexPulse = CreateItem("EnumTraceDigitalDataEncoderIndexPulse");
            enumTraceDigitalDataHomingSwitch = CreateItem("EnumTraceDigitalDataHomingSwitch");
            enumTraceDigitalDataInactive = CreateItem("EnumTraceDigitalDataInactive");
            enumTraceDigitalDataLimitSwitchNegative = CreateItem("EnumTraceDigitalDataLimitSwitchNegative");
            enumTraceDigitalDataLimitSwitchPositive = CreateItem("EnumTraceDigitalDataLimitSwitchPositive");
            enumTraceDigitalDataMotionNode = CreateItem("EnumTraceDigitalDataMotionNode");
            enumTraceDigitalDataOperationStateNode = CreateItem("EnumTraceDigitalDataOperationStateNode");
            enumTraceNumericDataAccelerationSetpointM1 = CreateItem("EnumTraceNumericDataAccelerationSetpointM1");
            enumTraceNumericDataErrorActual = CreateItem("EnumTraceNumericDataErrorActual");
            enumTraceNumericDataI2TLevel = CreateItem("EnumTraceNumericDataI2TLevel");
            enumTraceNumericDataInactive = CreateItem("EnumTraceNumericDataInactive");
            enumTraceNumericDataMotorCurrentNode = CreateItem("EnumTraceNumericDataMotorCurrentNode");
            enumTraceNumericDataOperationMode = CreateItem("EnumTraceNumericDataOperationMode");
            enumTraceNumericDataPositionNodeAxis = CreateItem("EnumTraceNumericDataPositionNodeAxis");
            enumTraceNumericDataPositionNodeMotor = CreateItem("EnumTraceNumericDataPositionNodeMotor");
            enumTraceNumericDataPowerStageTemperature = CreateItem("EnumTraceNumericDataPowerStageTemperature");
            enumTraceNumericDataRecordNumberNode = CreateItem("EnumTraceNumericDataRecordNumberNode");
            enumTraceNumericDataVelocityNode = CreateItem("EnumTraceNumericDataVelocityNode");
            enumTraceNumericDataWarningActual = CreateItem("EnumTraceNumericDataWarningActual");
            errorProviderBetween = CreateItem("ErrorProviderBetween");
            errorProviderCableLenght = CreateItem("ErrorProviderCableLenght");
            errorProviderFirmwareVersion0103CurrentValue = CreateItem("ErrorProviderFirmwareVersion0103CurrentValue");
            errorProviderFollowingSetInvalid = CreateItem("ErrorProviderFollowingSetInvalid");
            errorProviderGreaterThanZero = CreateItem("ErrorProviderGreaterThanZero");
            errorProviderLimitedValue = CreateItem("ErrorProviderLimitedValue");
            errorProviderValidAxisZeroPoint = CreateItem("ErrorProviderValidAxisZeroPoint");
            fHPPGroup2 = CreateItem("FHPPGroup2");
            fHPPGroup3 = CreateItem("FHPPGroup3");
            fHPPGroup4 = CreateItem("FHPPGroup4");
            fHPPGroup5 = CreateItem("FHPPGroup5");
            fHPPObject00CD01 = CreateItem("FHPPObject00CD01");
            fHPPObject00E601 = CreateItem("FHPPObject00E601");
            fHPPObject011801 = CreateItem("FHPPObject011801");
            fHPPObject012Cxx = CreateItem("FHPPObject012Cxx");
            fHPPObject012Dxx = CreateItem("FHPPObject012Dxx");
            fHPPObject012F01 = CreateItem("FHPPObject012F01");
            fHPPObject013001 = CreateItem("FHPPObject013001");
            fHPPObject0136xx = CreateItem("FHPPObject0136xx");
            fHPPObject015E01 = CreateItem("FHPPObject015E01");
            fHPPObject015F01 = CreateItem("FHPPObject015F01");
            fHPPObject01FE01 = CreateItem("FHPPObject01FE01");
            fHPPObject020801 = CreateItem("FHPPObject020801");
            fHPPObject021C01 = CreateItem("FHPPObject021C01");
            fHPPObject021D01 = CreateItem("FHPPObject021D01");
            fHPPObject021E01 = CreateItem("FHPPObject021E01");
            fHPPObject021F01 = CreateItem("FHPPObject021F01");
            fHPPObject022001 = CreateItem("FHPPObject022001");
            fHPPObject022301 = CreateItem("FHPPObject022301");
            fHPPObject022401 = CreateItem("FHPPObject022401");
            fHPPObject022801 = CreateItem("FHPPObject022801");
            fHPPObject023001 = CreateItem("FHPPObject023001");
            fHPPObject023101 = CreateItem("FHPPObject023101");
            fHPPObject023601 = CreateItem("FHPPObject023601");
            fHPPObject024501 = CreateItem("FHPPObject024501");
            fHPPObject024601 = CreateItem("FHPPObject024601");
            fHPPObject03FE01 = CreateItem("FHPPObject03FE01");
            fHPPObject03FF01 = CreateItem("FHPPObject03FF01");
            fHPPObject040301 = CreateItem("FHPPObject040301");
            fHPPObject041201 = CreateItem("FHPPObject041201");
            fHPPObject041301 = CreateItem("FHPPObject041301");
            fHPPObject041501 = CreateItem("FHPPObject041501");
            fHPPObject042301 = CreateItem("FHPPObject042301");
            fHPPObject042A01 = CreateItem("FHPPObject042A01");
            fHPPObject042F01 = CreateItem("FHPPObject042F01");
            fHPPObject043101 = CreateItem("FHPPObject043101");
            fHPPPlusMonitorHex = CreateItem("FHPPPlusMonitorHex");
            fHPPPlusMonitorTabPageRequest = CreateItem("FHPPPlusMonitorTabPageRequest");
            fHPPPlusMonitorTabPageResponse = CreateItem("FHPPPlusMonitorTabPageResponse");
            findDeviceMultipleResultsDialogMessage = CreateItem("FindDeviceMultipleResultsDialogMessage");
            findDeviceMultipleResultsDialogTitle = CreateItem("FindDeviceMultipleResultsDialogTitle");
            findDeviceMultipleResultsDialogUnknown = CreateItem("FindDeviceMultipleResultsDialogUnknown");
            grouplineAxisMotorUnitPlanarSurfaceGantry = CreateItem("GrouplineAxisMotorUnitPlanarSurfaceGantry");
            ipConfigurationDialogAutomaticIp = CreateItem("IpConfigurationDialogAutomaticIp");
            ipConfigurationDialogDHCP = CreateItem("IpConfigurationDialogDHCP");
            ipConfigurationDialogDefaultGateway = CreateItem("IpConfigurationDialogDefaultGateway");
            ipConfigurationDialogDescription = CreateItem("IpConfigurationDialogDescription");
            ipConfigurationDialogIpAddress = CreateItem("IpConfigurationDialogIpAddress");
            ipConfigurationDialogManualIp = CreateItem("IpConfigurationDialogManualIp");
            ipConfigurationDialogSubnetMask = CreateItem("IpConfigurationDialogSubnetMask");
            ipConfigurationDialogTitle = CreateItem("IpConfigurationDialogTitle");
            manualMoveUserControlButtonTeachAxisZeroPoint = CreateItem("ManualMoveUserControlButtonTeachAxisZeroPoint");
            manualMoveUserControlButtonTeachInactive = CreateItem("ManualMoveUserControlButtonTeachInactive");
            manualMoveUserControlButtonTeachPosition = CreateItem("ManualMoveUserControlButtonTeachPosition");
            manualMoveUserControlButtonTeachProjectZeroPoint = CreateItem("ManualMoveUserControlButtonTeachProjectZeroPoint");
            manualMoveUserControlButtonTeachSoftwareLimitNegative = CreateItem("ManualMoveUserControlButtonTeachSoftwareLimitNegative");
            manualMoveUserControlButtonTeachSoftwareLimitPositive = CreateItem("ManualMoveUserControlButtonTeachSoftwareLimitPositive");
            manualMoveUserControlToolTipButtonTeachAxisZeroPoint = CreateItem("ManualMoveUserControlToolTipButtonTeachAxisZeroPoint");
            manualMoveUserControlToolTipButtonTeachPosition = CreateItem("ManualMoveUserControlToolTipButtonTeachPosition");
            manualMoveUserControlToolTipButtonTeachProjectZeroPoint = CreateItem("ManualMoveUserControlToolTipButtonTeachProjectZeroPoint");
            manualMoveUserControlToolTipButtonTeachSoftwareLimitNegative = CreateItem("ManualMoveUserControlToolTipButtonTeachSoftwareLimitNegative");
            manualMoveUserControlToolTipButtonTeachSoftwareLimitPositive = CreateItem("ManualMoveUserControlToolTipButtonTeachSoftwareLimitPositive");
            menuCommandFirmwareDownload = CreateItem("MenuCommandFirmwareDownload");
            menuCommandMeasurements = CreateItem("MenuCommandMeasurements");
            menuCommandLogin = CreateItem("MenuCommandLogin");
            menuCommandLogout = CreateItem("MenuCommandLogout");
            menuCommandNetworkSettings = CreateItem("MenuCommandNetworkSettings");
            menuCommandOnline = CreateItem("MenuCommandOnline");
            messageDialogWrongDevice = CreateItem("MessageDialogWrongDevice");
            messageDialogWrongDeviceName = CreateItem("MessageDialogWrongDeviceName");
            messageDialogWrongDeviceNameTitle = CreateItem("MessageDialogWrongDeviceNameTitle");
            messageDialogWrongDeviceTitle = CreateItem("MessageDialogWrongDeviceTitle");
            motionCompleteLed = CreateItem("MotionCompleteLed");
            onlinePageDiagnosis = CreateItem("OnlinePageDiagnosis");
            onlinePageDiagnosisAdditionalInfo = CreateItem("OnlinePageDiagnosisAdditionalInfo");
            onlinePageDiagnosisCounter = CreateItem("OnlinePageDiagnosisCounter");
            onlinePageDiagnosisDelete = CreateItem("OnlinePageDiagnosisDelete");
            onlinePageDiagnosisDiagnosticMemory = CreateItem("OnlinePageDiagnosisDiagnosticMemory");
            onlinePageDiagnosisExport = CreateItem("OnlinePageDiagnosisExport");
            onlinePageDiagnosisExportEmptyMessage = CreateItem("OnlinePageDiagnosisExportEmptyMessage");
            onlinePageDiagnosisExportFilter = CreateItem("OnlinePageDiagnosisExportFilter");
            onlinePageDiagnosisExportTitle = CreateItem("OnlinePageDiagnosisExportTitle");
            onlinePageDiagnosisFaultNumber = CreateItem("OnlinePageDiagnosisFaultNumber");
            onlinePageDiagnosisMessage = CreateItem("OnlinePageDiagnosisMessage");
            onlinePageDiagnosisRead = CreateItem("OnlinePageDiagnosisRead");
            onlinePageDiagnosisTimestamp = CreateItem("OnlinePageDiagnosisTimestamp");
            onlinePageDiagnosisType = CreateItem("OnlinePageDiagnosisType");
            onlinePageDigitalIOInputsControlEnableAckError = CreateItem("OnlinePageDigitalIOInputsControlEnableAckError");
            onlinePageDigitalIOInputsDeleteRestDistance = CreateItem("OnlinePageDigitalIOInputsDeleteRestDistance");
            onlinePageDigitalIOInputsFlyingMeasure = CreateItem("OnlinePageDigitalIOInputsFlyingMeasure");
            onlinePageDigitalIOInputsFlyingMeasureDIO = CreateItem("OnlinePageDigitalIOInputsFlyingMeasureDIO");
            onlinePageDigitalIOInputsOpenBrake = CreateItem("OnlinePageDigitalIOInputsOpenBrake");
            onlinePageDigitalIOInputsRecordSelection1 = CreateItem("OnlinePageDigitalIOInputsRecordSelection1");
            onlinePageDigitalIOInputsRecordSelection2 = CreateItem("OnlinePageDigitalIOInputsRecordSelection2");
            onlinePageDigitalIOInputsRecordSelection3 = CreateItem("OnlinePageDigitalIOInputsRecordSelection3");
            onlinePageDigitalIOInputsRecordSelection4 = CreateItem("OnlinePageDigitalIOInputsRecordSelection4");
            onlinePageDigitalIOInputsRecordSelection5 = CreateItem("OnlinePageDigitalIOInputsRecordSelection5");
            onlinePageDigitalIOInputsReserved = CreateItem("OnlinePageDigitalIOInputsReserved");
            onlinePageDigitalIOInputsSetSelection32 = CreateItem("OnlinePageDigitalIOInputsSetSelection32");
            onlinePageDigitalIOInputsStart = CreateItem("OnlinePageDigitalIOInputsStart");
            onlinePageDigitalIOInputsStartRecordExecution = CreateItem("OnlinePageDigitalIOInputsStartRecordExecution");
            onlinePageDigitalIOInputsStoInput1 = CreateItem("OnlinePageDigitalIOInputsStoInput1");
            onlinePageDigitalIOInputsStoInput2 = CreateItem("OnlinePageDigitalIOInputsStoInput2");
            onlinePageDigitalIOInputsSwitchInput1 = CreateItem("OnlinePageDigitalIOInputsSwitchInput1");
            onlinePageDigitalIOInputsSwitchInput2 = CreateItem("OnlinePageDigitalIOInputsSwitchInput2");
            onlinePageDigitalIOInputsTeach = CreateItem("OnlinePageDigitalIOInputsTeach");
            onlinePageDigitalIOOutputs24VLoad = CreateItem("OnlinePageDigitalIOOutputs24VLoad");
            onlinePageDigitalIOOutputsFault = CreateItem("OnlinePageDigitalIOOutputsFault");
            onlinePageDigitalIOOutputsReadyDIO = CreateItem("OnlinePageDigitalIOOutputsReadyDIO");
            onlinePageFhppPlus = CreateItem("OnlinePageFhppPlus");
            onlinePageHoming = CreateItem("OnlinePageHoming");
            onlinePageHomingDynamicDataActualPositionX = CreateItem("OnlinePageHomingDynamicDataActualPositionX");
            onlinePageHomingDynamicDataActualPositionY = CreateItem("OnlinePageHomingDynamicDataActualPositionY");
            onlinePageHomingLabelDirection = CreateItem("OnlinePageHomingLabelDirection");
            onlinePageHomingLabelTarget = CreateItem("OnlinePageHomingLabelTarget");
            onlinePageHomingStartHoming = CreateItem("OnlinePageHomingStartHoming");
            onlinePageHomingToolTipStartHoming = CreateItem("OnlinePageHomingToolTipStartHoming");
            onlinePageManualMove = CreateItem("OnlinePageManualMove");
            onlinePageManualMoveAxisXLabel = CreateItem("OnlinePageManualMoveAxisXLabel");
            onlinePageManualMoveAxisYLabel = CreateItem("OnlinePageManualMoveAxisYLabel");
            onlinePageManualMoveButtonTeachInactive = CreateItem("OnlinePageManualMoveButtonTeachInactive");
            onlinePageManualMoveContStepLabel = CreateItem("OnlinePageManualMoveContStepLabel");
            onlinePageManualMoveCurrentPositionLabel = CreateItem("OnlinePageManualMoveCurrentPositionLabel");
            onlinePageManualMoveIncrement = CreateItem("OnlinePageManualMoveIncrement");
            onlinePageManualMoveManualControlGroupbox = CreateItem("OnlinePageManualMoveManualControlGroupbox");
            onlinePageManualMoveSingleStepLabel = CreateItem("OnlinePageManualMoveSingleStepLabel");
            onlinePageManualMoveToolTipJogLeftX = CreateItem("OnlinePageManualMoveToolTipJogLeftX");
            onlinePageManualMoveToolTipJogLeftY = CreateItem("OnlinePageManualMoveToolTipJogLeftY");
            onlinePageManualMoveToolTipJogRightX = CreateItem("OnlinePageManualMoveToolTipJogRightX");
            onlinePageManualMoveToolTipJogRightY = CreateItem("OnlinePageManualMoveToolTipJogRightY");
            onlinePageManualMoveToolTipSingeStepLeftX = CreateItem("OnlinePageManualMoveToolTipSingeStepLeftX");
            onlinePageManualMoveToolTipSingeStepLeftY = CreateItem("OnlinePageManualMoveToolTipSingeStepLeftY");
            onlinePageManualMoveToolTipSingeStepRightX = CreateItem("OnlinePageManualMoveToolTipSingeStepRightX");
            onlinePageManualMoveToolTipSingeStepRightY = CreateItem("OnlinePageManualMoveToolTipSingeStepRightY");
            onlinePageManualMoveVelocity = CreateItem("OnlinePageManualMoveVelocity");
            onlinePageOperate = CreateItem("OnlinePageOperate");
            onlinePageOperateAdditionalStates = CreateItem("OnlinePageOperateAdditionalStates");
            onlinePageOperateAdditionalStatesExternStop = CreateItem("OnlinePageOperateAdditionalStatesExternStop");
            onlinePageOperateAdditionalStatesHomingSwitch = CreateItem("OnlinePageOperateAdditionalStatesHomingSwitch");
            onlinePageOperateAdditionalStatesHomingValid = CreateItem("OnlinePageOperateAdditionalStatesHomingValid");
            onlinePageOperateAdditionalStatesLimitSwitchNegative = CreateItem("OnlinePageOperateAdditionalStatesLimitSwitchNegative");
            onlinePageOperateAdditionalStatesLimitSwitchPositive = CreateItem("OnlinePageOperateAdditionalStatesLimitSwitchPositive");
            onlinePageOperateDynamicData = CreateItem("OnlinePageOperateDynamicData");
            onlinePageOperateDynamicDataActualAccelerationM1 = CreateItem("OnlinePageOperateDynamicDataActualAccelerationM1");
            onlinePageOperateDynamicDataActualAccelerationM2 = CreateItem("OnlinePageOperateDynamicDataActualAccelerationM2");
            onlinePageOperateDynamicDataActualPositionM1 = CreateItem("OnlinePageOperateDynamicDataActualPositionM1");
            onlinePageOperateDynamicDataActualPositionM2 = CreateItem("OnlinePageOperateDynamicDataActualPositionM2");
            onlinePageOperateDynamicDataActualPositionX = CreateItem("OnlinePageOperateDynamicDataActualPositionX");
            onlinePageOperateDynamicDataActualPositionY = CreateItem("OnlinePageOperateDynamicDataActualPositionY");
            onlinePageOperateDynamicDataActualVelocityM1 = CreateItem("OnlinePageOperateDynamicDataActualVelocityM1");
            onlinePageOperateDynamicDataActualVelocityM2 = CreateItem("OnlinePageOperateDynamicDataActualVelocityM2");
            onlinePageOperateDynamicDataContouringErrorM1 = CreateItem("OnlinePageOperateDynamicDataContouringErrorM1");
            onlinePageOperateDynamicDataContouringErrorM2 = CreateItem("OnlinePageOperateDynamicDataContouringErrorM2");
            onlinePageOperateDynamicDataIntermediateCircuitVoltage = CreateItem("OnlinePageOperateDynamicDataIntermediateCircuitVoltage");
            onlinePageOperateDynamicDataKmCounterX = CreateItem("OnlinePageOperateDynamicDataKmCounterX");
            onlinePageOperateDynamicDataKmCounterY = CreateItem("OnlinePageOperateDynamicDataKmCounterY");
            onlinePageOperateDynamicDataLogicVoltage = CreateItem("OnlinePageOperateDynamicDataLogicVoltage");
            onlinePageOperateDynamicDataMotorCurrentM1 = CreateItem("OnlinePageOperateDynamicDataMotorCurrentM1");
            onlinePageOperateDynamicDataMotorCurrentM2 = CreateItem("OnlinePageOperateDynamicDataMotorCurrentM2");
            onlinePageOperateDynamicDataRecordNumber = CreateItem("OnlinePageOperateDynamicDataRecordNumber");
            onlinePageOperateDynamicDataTargetAccelerationM1 = CreateItem("OnlinePageOperateDynamicDataTargetAccelerationM1");
            onlinePageOperateDynamicDataTargetAccelerationM2 = CreateItem("OnlinePageOperateDynamicDataTargetAccelerationM2");
            onlinePageOperateDynamicDataTargetPositionM1 = CreateItem("OnlinePageOperateDynamicDataTargetPositionM1");
            onlinePageOperateDynamicDataTargetPositionM2 = CreateItem("OnlinePageOperateDynamicDataTargetPositionM2");
            onlinePageOperateDynamicDataTargetPositionX = CreateItem("OnlinePageOperateDynamicDataTargetPositionX");
            onlinePageOperateDynamicDataTargetPositionY = CreateItem("OnlinePageOperateDynamicDataTargetPositionY");
            onlinePageOperateDynamicDataTargetVelocityM1 = CreateItem("OnlinePageOperateDynamicDataTargetVelocityM1");
            onlinePageOperateDynamicDataTargetVelocityM2 = CreateItem("OnlinePageOperateDynamicDataTargetVelocityM2");
            onlinePageOptimize = CreateItem("OnlinePageOptimize");
            onlinePageOptimizeCurrentControl = CreateItem("OnlinePageOptimizeCurrentControl");
            onlinePageOptimizeCurrentControlGain = CreateItem("OnlinePageOptimizeCurrentControlGain");
            onlinePageOptimizeCurrentControlTimeConstant = CreateItem("OnlinePageOptimizeCurrentControlTimeConstant");
            onlinePageOptimizePositionControl = CreateItem("OnlinePageOptimizePositionControl");
            onlinePageOptimizePositionControlGain = CreateItem("OnlinePageOptimizePositionControlGain");
            onlinePageOptimizePositionControlMaxCorrectionVelocity = CreateItem("OnlinePageOptimizePositionControlMaxCorrectionVelocity");
            onlinePageOptimizeVelocityControl = CreateItem("OnlinePageOptimizeVelocityControl");
            onlinePageOptimizeVelocityControlActualVelocityFilter = CreateItem("OnlinePageOptimizeVelocityControlActualVelocityFilter");
            onlinePageOptimizeVelocityControlGain = CreateItem("OnlinePageOptimizeVelocityControlGain");
            onlinePageOptimizeVelocityControlTimeConstant = CreateItem("OnlinePageOptimizeVelocityControlTimeConstant");
            onlinePagePermanentTrace = CreateItem("OnlinePagePermanentTrace");
            onlinePagePermanentTraceI2TLevelM1 = CreateItem("OnlinePagePermanentTraceI2TLevelM1");
            onlinePagePermanentTraceI2TLevelM2 = CreateItem("OnlinePagePermanentTraceI2TLevelM2");
            onlinePageTerminal = CreateItem("OnlinePageTerminal");
            onlinePageTerminalButtonRead = CreateItem("OnlinePageTerminalButtonRead");
            onlinePageTerminalButtonWrite = CreateItem("OnlinePageTerminalButtonWrite");
            onlinePageTerminalGroupBoxTerminal = CreateItem("OnlinePageTerminalGroupBoxTerminal");
            onlinePageTerminalLabelAnswer = CreateItem("OnlinePageTerminalLabelAnswer");
            onlinePageTerminalLabelIndex = CreateItem("OnlinePageTerminalLabelIndex");
            onlinePageTerminalLabelObject = CreateItem("OnlinePageTerminalLabelObject");
            onlinePageTerminalLabelSubIndex = CreateItem("OnlinePageTerminalLabelSubIndex");
            onlinePageToLED = CreateItem("OnlinePageToLED");
            outputWindowsWrongDevice = CreateItem("OutputWindowsWrongDevice");
            parameterPageAxis = CreateItem("ParameterPageAxis");
            parameterPageAxisLimitsAcceleration = CreateItem("ParameterPageAxisLimitsAcceleration");
            parameterPageAxisLimitsCommonRestrictions = CreateItem("ParameterPageAxisLimitsCommonRestrictions");
            parameterPageAxisLimitsQuickStop = CreateItem("ParameterPageAxisLimitsQuickStop");
            parameterPageAxisLimitsStopDelays = CreateItem("ParameterPageAxisLimitsStopDelays");
            parameterPageAxisLimitsVelocity = CreateItem("ParameterPageAxisLimitsVelocity");
            parameterPageAxisLimitsWarning = CreateItem("ParameterPageAxisLimitsWarning");
            parameterPageAxisOptions = CreateItem("ParameterPageAxisOptions");
            parameterPageAxisOptionsInput1 = CreateItem("ParameterPageAxisOptionsInput1");
            parameterPageAxisOptionsInput2 = CreateItem("ParameterPageAxisOptionsInput2");
            parameterPageConfiguration = CreateItem("ParameterPageConfiguration");
            parameterPageConfigurationControlInterface = CreateItem("ParameterPageConfigurationControlInterface");
            parameterPageConfigurationGroupboxMechanics = CreateItem("ParameterPageConfigurationGroupboxMechanics");
            parameterPageConfigurationIntermediateCircuitVoltage = CreateItem("ParameterPageConfigurationIntermediateCircuitVoltage");
            parameterPageConfigurationLabelAxisType = CreateItem("ParameterPageConfigurationLabelAxisType");
            parameterPageConfigurationLabelBrakePresent = CreateItem("ParameterPageConfigurationLabelBrakePresent");
            parameterPageConfigurationLabelFamily = CreateItem("ParameterPageConfigurationLabelFamily");
            parameterPageConfigurationLabelFamilyName = CreateItem("ParameterPageConfigurationLabelFamilyName");
            parameterPageConfigurationLabelMotorPosition = CreateItem("ParameterPageConfigurationLabelMotorPosition");
            parameterPageConfigurationLabelVariantBrakeAvailable = CreateItem("ParameterPageConfigurationLabelVariantBrakeAvailable");
            parameterPageConfigurationLabelVariantMotorPosition = CreateItem("ParameterPageConfigurationLabelVariantMotorPosition");
            parameterPageConfigurationLabelWorkspaceX = CreateItem("ParameterPageConfigurationLabelWorkspaceX");
            parameterPageConfigurationLabelWorkspaceY = CreateItem("ParameterPageConfigurationLabelWorkspaceY");
            parameterPageConfigurationMotorPositionBottom = CreateItem("ParameterPageConfigurationMotorPositionBottom");
            parameterPageConfigurationMotorPositionTop = CreateItem("ParameterPageConfigurationMotorPositionTop");
            parameterPageConfigurationMotorWithBrake = CreateItem("ParameterPageConfigurationMotorWithBrake");
            parameterPageConfigurationMotorWithoutBrake = CreateItem("ParameterPageConfigurationMotorWithoutBrake");
            parameterPageConfigurationSetSizeHint = CreateItem("ParameterPageConfigurationSetSizeHint");
            parameterPageConfigurationSize = CreateItem("ParameterPageConfigurationSize");
            parameterPageConfigurationValueBrakeNotPresent = CreateItem("ParameterPageConfigurationValueBrakeNotPresent");
            parameterPageConfigurationValueBrakePresent = CreateItem("ParameterPageConfigurationValueBrakePresent");
            parameterPageControlInterface = CreateItem("ParameterPageControlInterface");
            parameterPageControlInterfaceGroupbox = CreateItem("ParameterPageControlInterfaceGroupbox");
            parameterPageController = CreateItem("ParameterPageController");
            parameterPageControllerControllerInfo = CreateItem("ParameterPageControllerControllerInfo");
            parameterPageControllerFirmwareVersion = CreateItem("ParameterPageControllerFirmwareVersion");
            parameterPageControllerHardwareVersion = CreateItem("ParameterPageControllerHardwareVersion");
            parameterPageControllerMessages = CreateItem("ParameterPageControllerMessages");
            parameterPageControllerMessagesFollowingErrorDelay = CreateItem("ParameterPageControllerMessagesFollowingErrorDelay");
            parameterPageControllerMessagesFollowingErrorValue = CreateItem("ParameterPageControllerMessagesFollowingErrorValue");
            parameterPageControllerMessagesFollwoingError = CreateItem("ParameterPageControllerMessagesFollwoingError");
            parameterPageControllerMessagesMotionComplete = CreateItem("ParameterPageControllerMessagesMotionComplete");
            parameterPageControllerMessagesMotionCompleteDelay = CreateItem("ParameterPageControllerMessagesMotionCompleteDelay");
            parameterPageControllerMessagesMotionCompleteWindowPosition = CreateItem("ParameterPageControllerMessagesMotionCompleteWindowPosition");
            parameterPageControllerMessagesVelocityZero = CreateItem("ParameterPageControllerMessagesVelocityZero");
            parameterPageControllerMessagesVelocityZeroDelay = CreateItem("ParameterPageControllerMessagesVelocityZeroDelay");
            parameterPageControllerMessagesVelocityZeroWindow = CreateItem("ParameterPageControllerMessagesVelocityZeroWindow");
            parameterPageControllerOfflineInfo = CreateItem("ParameterPageControllerOfflineInfo");
            parameterPageControllerSerialNumber = CreateItem("ParameterPageControllerSerialNumber");
            parameterPageControllerUnknown = CreateItem("ParameterPageControllerUnknown");
            parameterPageControllerWarningTimeoutMonitoring = CreateItem("ParameterPageControllerWarningTimeoutMonitoring");
            parameterPageControllerWarningValidator = CreateItem("ParameterPageControllerWarningValidator");
            parameterPageDefaultSettings = CreateItem("ParameterPageDefaultSettings");
            parameterPageDefaultSettingsAcceleration = CreateItem("ParameterPageDefaultSettingsAcceleration");
            parameterPageDefaultSettingsBasicData = CreateItem("ParameterPageDefaultSettingsBasicData");
            parameterPageDefaultSettingsBasicDataLimits = CreateItem("ParameterPageDefaultSettingsBasicDataLimits");
            parameterPageDefaultSettingsDeceleration = CreateItem("ParameterPageDefaultSettingsDeceleration");
            parameterPageDefaultSettingsHint = CreateItem("ParameterPageDefaultSettingsHint");
            parameterPageDefaultSettingsMaximumDistance = CreateItem("ParameterPageDefaultSettingsMaximumDistance");
            parameterPageDefaultSettingsMaximumForce = CreateItem("ParameterPageDefaultSettingsMaximumForce");
            parameterPageDefaultSettingsMaximumOffsetPosition = CreateItem("ParameterPageDefaultSettingsMaximumOffsetPosition");
            parameterPageDefaultSettingsMaximumOffsetVelocity = CreateItem("ParameterPageDefaultSettingsMaximumOffsetVelocity");
            parameterPageDefaultSettingsReset = CreateItem("ParameterPageDefaultSettingsReset");
            parameterPageDefaultSettingsSmoothingAcceleration = CreateItem("ParameterPageDefaultSettingsSmoothingAcceleration");
            parameterPageDefaultSettingsSmoothingDeceleration = CreateItem("ParameterPageDefaultSettingsSmoothingDeceleration");
            parameterPageDefaultSettingsTorqueFeedForward = CreateItem("ParameterPageDefaultSettingsTorqueFeedForward");
            parameterPageDefaultSettingsVelocity = CreateItem("ParameterPageDefaultSettingsVelocity");
            parameterPageDigitalIOFlyingMeasure = CreateItem("ParameterPageDigitalIOFlyingMeasure");
            parameterPageDigitalIOFlyingMeasureMode = CreateItem("ParameterPageDigitalIOFlyingMeasureMode");
            parameterPageDirectMode = CreateItem("ParameterPageDirectMode");
            parameterPageDirectModeAcceleration = CreateItem("ParameterPageDirectModeAcceleration");
            parameterPageDirectModeBasisAcceleration = CreateItem("ParameterPageDirectModeBasisAcceleration");
            parameterPageDirectModeDeceleration = CreateItem("ParameterPageDirectModeDeceleration");
            parameterPageDirectModeDisableOperation = CreateItem("ParameterPageDirectModeDisableOperation");
            parameterPageDirectModeEndVelocity = CreateItem("ParameterPageDirectModeEndVelocity");
            parameterPageDirectModeForceMode = CreateItem("ParameterPageDirectModeForceMode");
            parameterPageDirectModeGeneral = CreateItem("ParameterPageDirectModeGeneral");
            parameterPageDirectModeHaltBehaviour = CreateItem("ParameterPageDirectModeHaltBehaviour");
            parameterPageDirectModeMaximumDistance = CreateItem("ParameterPageDirectModeMaximumDistance");
            parameterPageDirectModeMaximumForce = CreateItem("ParameterPageDirectModeMaximumForce");
            parameterPageDirectModeMaximumOffset = CreateItem("ParameterPageDirectModeMaximumOffset");
            parameterPageDirectModeMaxVelocity = CreateItem("ParameterPageDirectModeMaxVelocity");
            parameterPageDirectModeOptionCodes = CreateItem("ParameterPageDirectModeOptionCodes");
            parameterPageDirectModePositioningMode = CreateItem("ParameterPageDirectModePositioningMode");
            parameterPageDirectModeQuickStop = CreateItem("ParameterPageDirectModeQuickStop");
            parameterPageDirectModeSetMessages = CreateItem("ParameterPageDirectModeSetMessages");
            parameterPageDirectModeSetMessagesComparators = CreateItem("ParameterPageDirectModeSetMessagesComparators");
            parameterPageDirectModeSetMessagesForce = CreateItem("ParameterPageDirectModeSetMessagesForce");
            parameterPageDirectModeSetMessagesMaximum = CreateItem("ParameterPageDirectModeSetMessagesMaximum");
            parameterPageDirectModeSetMessagesMinimum = CreateItem("ParameterPageDirectModeSetMessagesMinimum");
            parameterPageDirectModeSetMessagesPosition = CreateItem("ParameterPageDirectModeSetMessagesPosition");
            parameterPageDirectModeSetMessagesTime = CreateItem("ParameterPageDirectModeSetMessagesTime");
            parameterPageDirectModeSetMessagesVelocity = CreateItem("ParameterPageDirectModeSetMessagesVelocity");
            parameterPageDirectModeSetMessagesWindowTime = CreateItem("ParameterPageDirectModeSetMessagesWindowTime");
            parameterPageDirectModeShutdown = CreateItem("ParameterPageDirectModeShutdown");
            parameterPageDirectModeSmoothingAcceleration = CreateItem("ParameterPageDirectModeSmoothingAcceleration");
            parameterPageDirectModeSmoothingDeceleration = CreateItem("ParameterPageDirectModeSmoothingDeceleration");
            parameterPageDirectModeStartCondition = CreateItem("ParameterPageDirectModeStartCondition");
            parameterPageDirectModeStartDelay = CreateItem("ParameterPageDirectModeStartDelay");
            parameterPageDirectModeTorqueFeedForward = CreateItem("ParameterPageDirectModeTorqueFeedForward");
            parameterPageDirectModeVelocity = CreateItem("ParameterPageDirectModeVelocity");
            parameterPageDirectModeVelocityMode = CreateItem("ParameterPageDirectModeVelocityMode");
            parameterPageErrorManagement = CreateItem("ParameterPageErrorManagement");
            parameterPageErrorManagementDefaultValues = CreateItem("ParameterPageErrorManagementDefaultValues");
            parameterPageErrorManagementDiagnosisSaveActive = CreateItem("ParameterPageErrorManagementDiagnosisSaveActive");
            parameterPageErrorManagementDiagnosisSaveInactive = CreateItem("ParameterPageErrorManagementDiagnosisSaveInactive");
            parameterPageErrorManagementOutputStageOff = CreateItem("ParameterPageErrorManagementOutputStageOff");
            parameterPageErrorManagementOutputStageOn = CreateItem("ParameterPageErrorManagementOutputStageOn");
            parameterPageErrorManagementSorting = CreateItem("ParameterPageErrorManagementSorting");
            parameterPageErrorManagementTableHeaderDiagnosisSave = CreateItem("ParameterPageErrorManagementTableHeaderDiagnosisSave");
            parameterPageErrorManagementTableHeaderError = CreateItem("ParameterPageErrorManagementTableHeaderError");
            parameterPageErrorManagementTableHeaderErrorText = CreateItem("ParameterPageErrorManagementTableHeaderErrorText");
            parameterPageErrorManagementTableHeaderIgnore = CreateItem("ParameterPageErrorManagementTableHeaderIgnore");
            parameterPageErrorManagementTableHeaderNumber = CreateItem("ParameterPageErrorManagementTableHeaderNumber");
            parameterPageErrorManagementTableHeaderOutputStageOn = CreateItem("ParameterPageErrorManagementTableHeaderOutputStageOn");
            parameterPageErrorManagementTableHeaderReactionOnError = CreateItem("ParameterPageErrorManagementTableHeaderReactionOnError");
            parameterPageErrorManagementTableHeaderWarning = CreateItem("ParameterPageErrorManagementTableHeaderWarning");
            parameterPageFieldbusEthernetIpAddressType = CreateItem("ParameterPageFieldbusEthernetIpAddressType");
            parameterPageFieldbusEthernetIpAutomaticIp = CreateItem("ParameterPageFieldbusEthernetIpAutomaticIp");
            parameterPageFieldbusEthernetIpAutoNegotiation = CreateItem("ParameterPageFieldbusEthernetIpAutoNegotiation");
            parameterPageFieldbusEthernetIpConfigurationMode = CreateItem("ParameterPageFieldbusEthernetIpConfigurationMode");
            parameterPageFieldbusEthernetIpCurrentSettings = CreateItem("ParameterPageFieldbusEthernetIpCurrentSettings");
            parameterPageFieldbusEthernetIpCustomIp = CreateItem("ParameterPageFieldbusEthernetIpCustomIp");
            parameterPageFieldbusEthernetIpDuplexMode = CreateItem("ParameterPageFieldbusEthernetIpDuplexMode");
            parameterPageFieldbusEthernetIpFieldbusDeviceName = CreateItem("ParameterPageFieldbusEthernetIpFieldbusDeviceName");
            parameterPageFieldbusEthernetIpGateway = CreateItem("ParameterPageFieldbusEthernetIpGateway");
            parameterPageFieldbusEthernetIpIpAddress = CreateItem("ParameterPageFieldbusEthernetIpIpAddress");
            parameterPageFieldbusEthernetIpMacAddress = CreateItem("ParameterPageFieldbusEthernetIpMacAddress");
            parameterPageFieldbusEthernetIpManualAssignment = CreateItem("ParameterPageFieldbusEthernetIpManualAssignment");
            parameterPageFieldbusEthernetIpParameter = CreateItem("ParameterPageFieldbusEthernetIpParameter");
            parameterPageFieldbusEthernetIpPort1 = CreateItem("ParameterPageFieldbusEthernetIpPort1");
            parameterPageFieldbusEthernetIpPort2 = CreateItem("ParameterPageFieldbusEthernetIpPort2");
            parameterPageFieldbusEthernetIpPortConfiguration = CreateItem("ParameterPageFieldbusEthernetIpPortConfiguration");
            parameterPageFieldbusEthernetIpSpeed = CreateItem("ParameterPageFieldbusEthernetIpSpeed");
            parameterPageFieldbusEthernetIpSubnetmask = CreateItem("ParameterPageFieldbusEthernetIpSubnetmask");
            parameterPageFieldbusFHPPPlusEditor = CreateItem("ParameterPageFieldbusFHPPPlusEditor");
            parameterPageFieldbusOperationParametersAddress = CreateItem("ParameterPageFieldbusOperationParametersAddress");
            parameterPageFieldbusOperationParametersBaudrate = CreateItem("ParameterPageFieldbusOperationParametersBaudrate");
            parameterPageFieldbusOperationParametersCanID = CreateItem("ParameterPageFieldbusOperationParametersCanID");
            parameterPageFieldbusOperationParametersCycleTime = CreateItem("ParameterPageFieldbusOperationParametersCycleTime");
            parameterPageFieldbusOperationParametersDistributedClocks = CreateItem("ParameterPageFieldbusOperationParametersDistributedClocks");
            parameterPageFieldbusOperationParametersParameter = CreateItem("ParameterPageFieldbusOperationParametersParameter");
            parameterPageFieldbusOperationParametersProfile = CreateItem("ParameterPageFieldbusOperationParametersProfile");
            parameterPageFieldbusOperationParametersSyncUnitCycleTime = CreateItem("ParameterPageFieldbusOperationParametersSyncUnitCycleTime");
            parameterPageFieldbusProfiNetCurrentSettings = CreateItem("ParameterPageFieldbusProfiNetCurrentSettings");
            parameterPageFieldbusProfiNetFieldbusDeviceName = CreateItem("ParameterPageFieldbusProfiNetFieldbusDeviceName");
            parameterPageFieldbusProfiNetGateway = CreateItem("ParameterPageFieldbusProfiNetGateway");
            parameterPageFieldbusProfiNetIpAddress = CreateItem("ParameterPageFieldbusProfiNetIpAddress");
            parameterPageFieldbusProfiNetMacAddress0 = CreateItem("ParameterPageFieldbusProfiNetMacAddress0");
            parameterPageFieldbusProfiNetMacAddress1 = CreateItem("ParameterPageFieldbusProfiNetMacAddress1");
            parameterPageFieldbusProfiNetMacAddress2 = CreateItem("ParameterPageFieldbusProfiNetMacAddress2");
            parameterPageFieldbusProfiNetParameter = CreateItem("ParameterPageFieldbusProfiNetParameter");
            parameterPageFieldbusProfiNetParameterization = CreateItem("ParameterPageFieldbusProfiNetParameterization");
            parameterPageFieldbusProfiNetSubnetmask = CreateItem("ParameterPageFieldbusProfiNetSubnetmask");
            parameterPageHoming = CreateItem("ParameterPageHoming");
            parameterPageHomingAutomaticHoming = CreateItem("ParameterPageHomingAutomaticHoming");
            parameterPageHomingAxisSwitchPositionControlGroupBoxAxisSwitchPosition = CreateItem("ParameterPageHomingAxisSwitchPositionControlGroupBoxAxisSwitchPosition");
            parameterPageHomingAxisSwitchPositionControlValuePanelIndexPulseDistance = CreateItem("ParameterPageHomingAxisSwitchPositionControlValuePanelIndexPulseDistance");
            parameterPageHomingDirection = CreateItem("ParameterPageHomingDirection");
            parameterPageHomingExecutionOrder = CreateItem("ParameterPageHomingExecutionOrder");
            parameterPageHomingForceLimit = CreateItem("ParameterPageHomingForceLimit");
            parameterPageHomingGoToAxisZeroPoint = CreateItem("ParameterPageHomingGoToAxisZeroPoint");
            parameterPageHomingHomingMethod = CreateItem("ParameterPageHomingHomingMethod");
            parameterPageHomingHomingSwitchPositionControlGroupBoxHomingSwitchPosition = CreateItem("ParameterPageHomingHomingSwitchPositionControlGroupBoxHomingSwitchPosition");
            parameterPageHomingHomingSwitchPositionControlValuePanelIndexPulseDistance = CreateItem("ParameterPageHomingHomingSwitchPositionControlValuePanelIndexPulseDistance");
            parameterPageHomingMaxAcceleration = CreateItem("ParameterPageHomingMaxAcceleration");
            parameterPageHomingMethod = CreateItem("ParameterPageHomingMethod");
            parameterPageHomingNote = CreateItem("ParameterPageHomingNote");
            parameterPageHomingOptions = CreateItem("ParameterPageHomingOptions");
            parameterPageHomingParameters = CreateItem("ParameterPageHomingParameters");
            parameterPageHomingSearchVelocity = CreateItem("ParameterPageHomingSearchVelocity");
            parameterPageHomingSettings = CreateItem("ParameterPageHomingSettings");
            parameterPageHomingStopHoming = CreateItem("ParameterPageHomingStopHoming");
            parameterPageHomingTimeout = CreateItem("ParameterPageHomingTimeout");
            parameterPageHomingTimeoutMonitoring = CreateItem("ParameterPageHomingTimeoutMonitoring");
            parameterPageHomingToolTipStopHoming = CreateItem("ParameterPageHomingToolTipStopHoming");
            parameterPageJogMode = CreateItem("ParameterPageJogMode");
            parameterPageJogModeAcceleration = CreateItem("ParameterPageJogModeAcceleration");
            parameterPageJogModeCrawlingVelocity = CreateItem("ParameterPageJogModeCrawlingVelocity");
            parameterPageJogModeMaximumVelocity = CreateItem("ParameterPageJogModeMaximumVelocity");
            parameterPageJogModeParameter = CreateItem("ParameterPageJogModeParameter");
            parameterPageJogModeSlowMovingTime = CreateItem("ParameterPageJogModeSlowMovingTime");
            parameterPageMeasurements = CreateItem("ParameterPageMeasurements");
            parameterPageMeasurementsAxisX = CreateItem("ParameterPageMeasurementsAxisX");
            parameterPageMeasurementsAxisY = CreateItem("ParameterPageMeasurementsAxisY");
            parameterPageMeasurementsAxisZeroPoint = CreateItem("ParameterPageMeasurementsAxisZeroPoint");
            parameterPageMeasurementsCoordinateSystem = CreateItem("ParameterPageMeasurementsCoordinateSystem");
            parameterPageMeasurementsExternalGear = CreateItem("ParameterPageMeasurementsExternalGear");
            parameterPageMeasurementsFeedConstant = CreateItem("ParameterPageMeasurementsFeedConstant");
            parameterPageMeasurementsFeedConstantMeasured = CreateItem("ParameterPageMeasurementsFeedConstantMeasured");
            parameterPageMeasurementsFeedConstantMotor1 = CreateItem("ParameterPageMeasurementsFeedConstantMotor1");
            parameterPageMeasurementsFeedConstantMotor2 = CreateItem("ParameterPageMeasurementsFeedConstantMotor2");
            parameterPageMeasurementsFeedConstantNominal = CreateItem("ParameterPageMeasurementsFeedConstantNominal");
            parameterPageMeasurementsInternalGear = CreateItem("ParameterPageMeasurementsInternalGear");
            parameterPageMeasurementsLabelAxisZeroPoint = CreateItem("ParameterPageMeasurementsLabelAxisZeroPoint");
            parameterPageMeasurementsMotor1 = CreateItem("ParameterPageMeasurementsMotor1");
            parameterPageMeasurementsMotor2 = CreateItem("ParameterPageMeasurementsMotor2");
            parameterPageMeasurementsPositionRange = CreateItem("ParameterPageMeasurementsPositionRange");
            parameterPageMeasurementsProjectZeroPoint = CreateItem("ParameterPageMeasurementsProjectZeroPoint");
            parameterPageMeasurementsSWLimitNegative = CreateItem("ParameterPageMeasurementsSWLimitNegative");
            parameterPageMeasurementsSWLimitPositive = CreateItem("ParameterPageMeasurementsSWLimitPositive");
            parameterPageMeasurementsSWLimitsDisable = CreateItem("ParameterPageMeasurementsSWLimitsDisable");
            parameterPageMeasurementsTeachInformationPZ = CreateItem("ParameterPageMeasurementsTeachInformationPZ");
            parameterPageMeasurementsTeachInformationSLN = CreateItem("ParameterPageMeasurementsTeachInformationSLN");
            parameterPageMeasurementsTeachInformationSLP = CreateItem("ParameterPageMeasurementsTeachInformationSLP");
            parameterPageMeasurementsUsableStroke = CreateItem("ParameterPageMeasurementsUsableStroke");
            parameterPageMeasurementsWorkingStroke = CreateItem("ParameterPageMeasurementsWorkingStroke");
            parameterPageMeasurementsZeroPointsEndPositions = CreateItem("ParameterPageMeasurementsZeroPointsEndPositions");
            parameterPageMotorData = CreateItem("ParameterPageMotorData");
            parameterPageMotorDataBrakeControlBrakeTiming = CreateItem("ParameterPageMotorDataBrakeControlBrakeTiming");
            parameterPageMotorDataBrakeControlLockDelay = CreateItem("ParameterPageMotorDataBrakeControlLockDelay");
            parameterPageMotorDataBrakeControlUnlockDelay = CreateItem("ParameterPageMotorDataBrakeControlUnlockDelay");
            parameterPageMotorDataMotorOperationBasisCurrent = CreateItem("ParameterPageMotorDataMotorOperationBasisCurrent");
            parameterPageMotorDataMotorOperationOperationMode = CreateItem("ParameterPageMotorDataMotorOperationOperationMode");
            parameterPageMotorDataRatedCurrentMessage = CreateItem("ParameterPageMotorDataRatedCurrentMessage");
            parameterPageNetworkSettingsButtonSetNetworkSettings = CreateItem("ParameterPageNetworkSettingsButtonSetNetworkSettings");
            parameterPageNetworkSettingsControlViaEthernet = CreateItem("ParameterPageNetworkSettingsControlViaEthernet");
            parameterPageNetworkSettingsCurrentIp = CreateItem("ParameterPageNetworkSettingsCurrentIp");
            parameterPageNetworkSettingsCurrentMode = CreateItem("ParameterPageNetworkSettingsCurrentMode");
            parameterPageNetworkSettingsCurrentSettings = CreateItem("ParameterPageNetworkSettingsCurrentSettings");
            parameterPageNetworkSettingsPort = CreateItem("ParameterPageNetworkSettingsPort");
            parameterPageNetworkSettingsPortWarning = CreateItem("ParameterPageNetworkSettingsPortWarning");
            parameterPageNetworkSettingsTimeout = CreateItem("ParameterPageNetworkSettingsTimeout");
            parameterPageNetworkSettingsTimeoutActivate = CreateItem("ParameterPageNetworkSettingsTimeoutActivate");
            parameterPageNetworkSettingsTimeoutActive = CreateItem("ParameterPageNetworkSettingsTimeoutActive");
            parameterPageNetworkSettingsTimeoutDeactivate = CreateItem("ParameterPageNetworkSettingsTimeoutDeactivate");
            parameterPageNetworkSettingsTimeoutMonitoring = CreateItem("ParameterPageNetworkSettingsTimeoutMonitoring");
            parameterPageNetworkSettingsTitle = CreateItem("ParameterPageNetworkSettingsTitle");
            parameterPageRecordTable = CreateItem("ParameterPageRecordTable");
            parameterPageRecordTableAcceleration = CreateItem("ParameterPageRecordTableAcceleration");
            parameterPageRecordTableBasicData = CreateItem("ParameterPageRecordTableBasicData");
            parameterPageRecordTableBasicDataLimits = CreateItem("ParameterPageRecordTableBasicDataLimits");
            parameterPageRecordTableBasicDataMaximumDistance = CreateItem("ParameterPageRecordTableBasicDataMaximumDistance");
            parameterPageRecordTableBasicDataMaximumForce = CreateItem("ParameterPageRecordTableBasicDataMaximumForce");
            parameterPageRecordTableBasicDataMaximumOffset = CreateItem("ParameterPageRecordTableBasicDataMaximumOffset");
            parameterPageRecordTableBasicDataSmoothingAcceleration = CreateItem("ParameterPageRecordTableBasicDataSmoothingAcceleration");
            parameterPageRecordTableBasicDataSmoothingAccelerationDeceleration = CreateItem("ParameterPageRecordTableBasicDataSmoothingAccelerationDeceleration");
            parameterPageRecordTableBasicDataSmoothingDeceleration = CreateItem("ParameterPageRecordTableBasicDataSmoothingDeceleration");
            parameterPageRecordTableComment = CreateItem("ParameterPageRecordTableComment");
            parameterPageRecordTableHeaderNumber = CreateItem("ParameterPageRecordTableHeaderNumber");
            parameterPageRecordTableJerk = CreateItem("ParameterPageRecordTableJerk");
            parameterPageRecordTableSetMessages = CreateItem("ParameterPageRecordTableSetMessages");
            parameterPageRecordTableSetMessagesForceComparator = CreateItem("ParameterPageRecordTableSetMessagesForceComparator");
            parameterPageRecordTableSetMessagesMaximum = CreateItem("ParameterPageRecordTableSetMessagesMaximum");
            parameterPageRecordTableSetMessagesMinimum = CreateItem("ParameterPageRecordTableSetMessagesMinimum");
            parameterPageRecordTableSetMessagesPositionComparator = CreateItem("ParameterPageRecordTableSetMessagesPositionComparator");
            parameterPageRecordTableSetMessagesTimeComparator = CreateItem("ParameterPageRecordTableSetMessagesTimeComparator");
            parameterPageRecordTableSetMessagesVelocityComparator = CreateItem("ParameterPageRecordTableSetMessagesVelocityComparator");
            parameterPageRecordTableSetMessagesWindowTime = CreateItem("ParameterPageRecordTableSetMessagesWindowTime");
            parameterPageRecordTableSetSequence = CreateItem("ParameterPageRecordTableSetSequence");
            parameterPageRecordTableSetSequenceCondition = CreateItem("ParameterPageRecordTableSetSequenceCondition");
            parameterPageRecordTableSetSequenceFinalVelocity = CreateItem("ParameterPageRecordTableSetSequenceFinalVelocity");
            parameterPageRecordTableSetSequenceFollowingSet = CreateItem("ParameterPageRecordTableSetSequenceFollowingSet");
            parameterPageRecordTableSetSequenceMCVisible = CreateItem("ParameterPageRecordTableSetSequenceMCVisible");
            parameterPageRecordTableSetSequenceStartDelay = CreateItem("ParameterPageRecordTableSetSequenceStartDelay");
            parameterPageRecordTableSyncAcceleration = CreateItem("ParameterPageRecordTableSyncAcceleration");
            parameterPageRecordTableSyncJerk = CreateItem("ParameterPageRecordTableSyncJerk");
            parameterPageRecordTableSyncTargetX = CreateItem("ParameterPageRecordTableSyncTargetX");
            parameterPageRecordTableSyncTargetY = CreateItem("ParameterPageRecordTableSyncTargetY");
            parameterPageRecordTableSyncType = CreateItem("ParameterPageRecordTableSyncType");
            parameterPageRecordTableSyncVelocity = CreateItem("ParameterPageRecordTableSyncVelocity");
            parameterPageRecordTableTarget = CreateItem("ParameterPageRecordTableTarget");
            parameterPageRecordTableTargetX = CreateItem("ParameterPageRecordTableTargetX");
            parameterPageRecordTableTargetY = CreateItem("ParameterPageRecordTableTargetY");
            parameterPageRecordTableType = CreateItem("ParameterPageRecordTableType");
            parameterPageRecordTableVelocity = CreateItem("ParameterPageRecordTableVelocity");
            parameterPageSetpointData = CreateItem("ParameterPageSetpointData");
            parameterPageSetpointDataDirectMode = CreateItem("ParameterPageSetpointDataDirectMode");
            parameterPageSetpointDataDirectModeAcceleration = CreateItem("ParameterPageSetpointDataDirectModeAcceleration");
            parameterPageSetpointDataDirectModeJerk = CreateItem("ParameterPageSetpointDataDirectModeJerk");
            parameterPageSetpointDataDirectModeVelocity = CreateItem("ParameterPageSetpointDataDirectModeVelocity");
            parameterPageSetpointDataQuickStop = CreateItem("ParameterPageSetpointDataQuickStop");
            parameterPageSetpointDataStopDecelerations = CreateItem("ParameterPageSetpointDataStopDecelerations");
            parameterPageTrace = CreateItem("ParameterPageTrace");
            parameterPageTraceConfiguration = CreateItem("ParameterPageTraceConfiguration");
            parameterPageTraceConfigurationData = CreateItem("ParameterPageTraceConfigurationData");
            parameterPageTraceConfigurationDisplayMode = CreateItem("ParameterPageTraceConfigurationDisplayMode");
            parameterPageTraceConfigurationDisplayModeNewPage = CreateItem("ParameterPageTraceConfigurationDisplayModeNewPage");
            parameterPageTraceConfigurationDisplayModeSameViewOverlay = CreateItem("ParameterPageTraceConfigurationDisplayModeSameViewOverlay");
            parameterPageTraceConfigurationDisplayModeSameViewReplace = CreateItem("ParameterPageTraceConfigurationDisplayModeSameViewReplace");
            parameterPageTraceConfigurationTraceChannel1 = CreateItem("ParameterPageTraceConfigurationTraceChannel1");
            parameterPageTraceConfigurationTraceChannel2 = CreateItem("ParameterPageTraceConfigurationTraceChannel2");
            parameterPageTraceConfigurationTraceChannel3 = CreateItem("ParameterPageTraceConfigurationTraceChannel3");
            parameterPageTraceConfigurationTraceChannel4 = CreateItem("ParameterPageTraceConfigurationTraceChannel4");
            parameterPageTraceConfigurationTraceSettings = CreateItem("ParameterPageTraceConfigurationTraceSettings");
            parameterPageTraceConfigurationTraceSettingsDelay = CreateItem("ParameterPageTraceConfigurationTraceSettingsDelay");
            parameterPageTraceConfigurationTraceSettingsDuration = CreateItem("ParameterPageTraceConfigurationTraceSettingsDuration");
            parameterPageTraceConfigurationTraceSettingsResolution = CreateItem("ParameterPageTraceConfigurationTraceSettingsResolution");
            parameterPageTraceConfigurationTrigger = CreateItem("ParameterPageTraceConfigurationTrigger");
            parameterPageTraceConfigurationTriggerEdge = CreateItem("ParameterPageTraceConfigurationTriggerEdge");
            parameterPageTraceConfigurationTriggerMode = CreateItem("ParameterPageTraceConfigurationTriggerMode");
            parameterPageTraceConfigurationTriggerThreshold = CreateItem("ParameterPageTraceConfigurationTriggerThreshold");
            parameterPageTraceConfigurationType = CreateItem("ParameterPageTraceConfigurationType");
            planarSurfaceGantryTypeLabel = CreateItem("PlanarSurfaceGantryTypeLabel");
            pluginName = CreateItem("PluginName");
            printActive = CreateItem("PrintActive");
            printInactive = CreateItem("PrintInactive");
            printNo = CreateItem("PrintNo");
            printNotPresent = CreateItem("PrintNotPresent");
            printPresent = CreateItem("PrintPresent");
            printYes = CreateItem("PrintYes");
            progressHandlerDeleteDiagnosticMemoryMessage = CreateItem("ProgressHandlerDeleteDiagnosticMemoryMessage");
            progressHandlerDeleteDiagnosticMemoryTitle = CreateItem("ProgressHandlerDeleteDiagnosticMemoryTitle");
            progressHandlerReadDiagnosticMemoryMessage = CreateItem("ProgressHandlerReadDiagnosticMemoryMessage");
            progressHandlerReadDiagnosticMemoryTitle = CreateItem("ProgressHandlerReadDiagnosticMemoryTitle");
            readyLed = CreateItem("ReadyLed");
            releaseLed = CreateItem("ReleaseLed");
            unitI2TLevelPercent = CreateItem("UnitI2TLevelPercent");
            unitsCurrent = CreateItem("UnitsCurrent");
            unitsDegree = CreateItem("UnitsDegree");
            unitsFeedConstantImperial = CreateItem("UnitsFeedConstantImperial");
            unitsFeedConstantMetric = CreateItem("UnitsFeedConstantMetric");
            unitsInch = CreateItem("UnitsInch");
            unitsInductance = CreateItem("UnitsInductance");
            unitsMeter = CreateItem("UnitsMeter");
            unitsMillimeter = CreateItem("UnitsMillimeter");
            unitsMomentOfInertiaImperial = CreateItem("UnitsMomentOfInertiaImperial");
            unitsMomentOfInertiaMetric = CreateItem("UnitsMomentOfInertiaMetric");
            unitsResistance = CreateItem("UnitsResistance");
            unitsRevolution = CreateItem("UnitsRevolution");
            unitsTemperature = CreateItem("UnitsTemperature");
            unitsTorqueConstantImperial = CreateItem("UnitsTorqueConstantImperial");
            unitsTorqueConstantMetric = CreateItem("UnitsTorqueConstantMetric");
            unitsTorqueImperial = CreateItem("UnitsTorqueImperial");
            unitsTorqueMetric = CreateItem("UnitsTorqueMetric");
            unitStrokeMetric = CreateItem("UnitStrokeMetric");
            unitsVelocityRotativeDegree = CreateItem("UnitsVelocityRotativeDegree");
            unitsVelocityRotativeRevolution = CreateItem("UnitsVelocityRotativeRevolution");
            unitsVoltage = CreateItem("UnitsVoltage");
            userControlCmmoBaseTestModeUserControlUndockedMessage = CreateItem("UserControlCmmoBaseTestModeUserControlUndockedMessage");
            wizardStepsAxisMotorUnitConfigurationAxisMotorUnit = CreateItem("WizardStepsAxisMotorUnitConfigurationAxisMotorUnit");
            wizardStepsAxisMotorUnitConfigurationBrake = CreateItem("WizardStepsAxisMotorUnitConfigurationBrake");
            wizardStepsAxisMotorUnitConfigurationEncoder = CreateItem("WizardStepsAxisMotorUnitConfigurationEncoder");
            wizardStepsAxisMotorUnitConfigurationFeedConstant = CreateItem("WizardStepsAxisMotorUnitConfigurationFeedConstant");
            wizardStepsAxisMotorUnitConfigurationGuidance = CreateItem("WizardStepsAxisMotorUnitConfigurationGuidance");
            wizardStepsAxisMotorUnitConfigurationInternalGear = CreateItem("WizardStepsAxisMotorUnitConfigurationInternalGear");
            wizardStepsAxisMotorUnitConfigurationMotor = CreateItem("WizardStepsAxisMotorUnitConfigurationMotor");
            wizardStepsAxisMotorUnitConfigurationNoData = CreateItem("WizardStepsAxisMotorUnitConfigurationNoData");
            wizardStepsAxisMotorUnitConfigurationPartNumberLabel = CreateItem("WizardStepsAxisMotorUnitConfigurationPartNumberLabel");
            wizardStepsAxisMotorUnitConfigurationPartNumberTitle = CreateItem("WizardStepsAxisMotorUnitConfigurationPartNumberTitle");
            wizardStepsAxisMotorUnitConfigurationPresent = CreateItem("WizardStepsAxisMotorUnitConfigurationPresent");
            wizardStepsAxisMotorUnitConfigurationSize = CreateItem("WizardStepsAxisMotorUnitConfigurationSize");
            wizardStepsAxisMotorUnitConfigurationTechnology = CreateItem("WizardStepsAxisMotorUnitConfigurationTechnology");
            wizardStepsAxisMotorUnitConfigurationTitle = CreateItem("WizardStepsAxisMotorUnitConfigurationTitle");
            wizardStepsAxisMotorUnitConfigurationType = CreateItem("WizardStepsAxisMotorUnitConfigurationType");
            wizardStepsAxisMotorUnitConfigurationUnlimited = CreateItem("WizardStepsAxisMotorUnitConfigurationUnlimited");
            wizardStepsAxisMotorUnitConfigurationVariant = CreateItem("WizardStepsAxisMotorUnitConfigurationVariant");
            wizardStepsAxisMotorUnitConfigurationWorkingStroke = CreateItem("WizardStepsAxisMotorUnitConfigurationWorkingStroke");
            wizardStepsAxisMotorUnitConfigurationWorkingStrokeRotative = CreateItem("WizardStepsAxisMotorUnitConfigurationWorkingStrokeRotative");
            wizardStepsAxisOptionsExternalGear = CreateItem("WizardStepsAxisOptionsExternalGear");
            wizardStepsAxisOptionsGear = CreateItem("WizardStepsAxisOptionsGear");
            wizardStepsAxisOptionsPresent = CreateItem("WizardStepsAxisOptionsPresent");
            wizardStepsAxisOptionsSetup = CreateItem("WizardStepsAxisOptionsSetup");
            wizardStepsAxisOptionsTitle = CreateItem("WizardStepsAxisOptionsTitle");
            wizardStepsAxisSetupConnectionShaft = CreateItem("WizardStepsAxisSetupConnectionShaft");
            wizardStepsCommonResult = CreateItem("WizardStepsCommonResult");
            wizardStepsDirectDriveConfigurationBrake = CreateItem("WizardStepsDirectDriveConfigurationBrake");
            wizardStepsDirectDriveConfigurationCableLength = CreateItem("WizardStepsDirectDriveConfigurationCableLength");
            wizardStepsDirectDriveConfigurationDirectDrive = CreateItem("WizardStepsDirectDriveConfigurationDirectDrive");
            wizardStepsDirectDriveConfigurationMeasuringSystemEncoderAnalogue = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemEncoderAnalogue");
            wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDefault = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemEncoderDefault");
            wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDigital = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemEncoderDigital");
            wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat21 = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat21");
            wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat22 = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat22");
            wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialHiperface = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialHiperface");
            wizardStepsDirectDriveConfigurationMeasuringSystemEncoderType = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemEncoderType");
            wizardStepsDirectDriveConfigurationMeasuringSystemLineCount = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemLineCount");
            wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithABTrack = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithABTrack");
            wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithIndexTrack = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithIndexTrack");
            wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithReferencePulse = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithReferencePulse");
            wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ0Track = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ0Track");
            wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ1Track = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ1Track");
            wizardStepsDirectDriveConfigurationMeasuringSystemOptionYaskawa = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemOptionYaskawa");
            wizardStepsDirectDriveConfigurationMeasuringSystemPowerSupply = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemPowerSupply");
            wizardStepsDirectDriveConfigurationMeasuringSystemTitle = CreateItem("WizardStepsDirectDriveConfigurationMeasuringSystemTitle");
            wizardStepsDirectDriveConfigurationMotorCable = CreateItem("WizardStepsDirectDriveConfigurationMotorCable");
            wizardStepsDirectDriveConfigurationNoData = CreateItem("WizardStepsDirectDriveConfigurationNoData");
            wizardStepsDirectDriveConfigurationSize = CreateItem("WizardStepsDirectDriveConfigurationSize");
            wizardStepsDirectDriveConfigurationTitle = CreateItem("WizardStepsDirectDriveConfigurationTitle");
            wizardStepsDirectDriveConfigurationType = CreateItem("WizardStepsDirectDriveConfigurationType");
            wizardStepsDirectDriveConfigurationVariant = CreateItem("WizardStepsDirectDriveConfigurationVariant");
            wizardStepsDirectDriveConfigurationWorkingStroke = CreateItem("WizardStepsDirectDriveConfigurationWorkingStroke");
            wizardStepsMessagesClosedLoopDataWarningHint = CreateItem("WizardStepsMessagesClosedLoopDataWarningHint");
            wizardStepsMessagesFindDeviceApplyAxisMessage = CreateItem("WizardStepsMessagesFindDeviceApplyAxisMessage");
            wizardStepsMessagesFindDeviceApplyCaption = CreateItem("WizardStepsMessagesFindDeviceApplyCaption");
            wizardStepsMessagesFindDeviceApplyControllerMessage = CreateItem("WizardStepsMessagesFindDeviceApplyControllerMessage");
            wizardStepsMessagesFindDeviceApplyMotorControllerMessage = CreateItem("WizardStepsMessagesFindDeviceApplyMotorControllerMessage");
            wizardStepsMessagesFindDeviceApplyMotorMessage = CreateItem("WizardStepsMessagesFindDeviceApplyMotorMessage");
            wizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage = CreateItem("WizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage");
            wizardStepsMessagesFindDeviceInvalidDeviceTypeCaption = CreateItem("WizardStepsMessagesFindDeviceInvalidDeviceTypeCaption");
            wizardStepsMessagesFindDeviceInvalidDriveSystemCaption = CreateItem("WizardStepsMessagesFindDeviceInvalidDriveSystemCaption");
            wizardStepsMessagesFindDeviceInvalidMotionTypeCaption = CreateItem("WizardStepsMessagesFindDeviceInvalidMotionTypeCaption");
            wizardStepsMessagesFindDeviceNotFoundCaption = CreateItem("WizardStepsMessagesFindDeviceNotFoundCaption");
            wizardStepsMessagesFindDeviceNotFoundMessage = CreateItem("WizardStepsMessagesFindDeviceNotFoundMessage");
            wizardStepsMessagesFindDeviceNotReleasedCaption = CreateItem("WizardStepsMessagesFindDeviceNotReleasedCaption");
            wizardStepsMessagesFindDeviceNotReleasedMessage = CreateItem("WizardStepsMessagesFindDeviceNotReleasedMessage");
            wizardStepsMessagesFindDeviceNotSupportedCaption = CreateItem("WizardStepsMessagesFindDeviceNotSupportedCaption");
            wizardStepsMessagesFindDeviceNotSupportedMessage = CreateItem("WizardStepsMessagesFindDeviceNotSupportedMessage");
            wizardStepsMessagesFindDeviceWizardPanelController = CreateItem("WizardStepsMessagesFindDeviceWizardPanelController");
            wizardStepsMessagesFindDeviceWizardPanelMessage = CreateItem("WizardStepsMessagesFindDeviceWizardPanelMessage");
            wizardStepsMotorControllerConfigurationMotorController = CreateItem("WizardStepsMotorControllerConfigurationMotorController");
            wizardStepsMotorControllerConfigurationTitle = CreateItem("WizardStepsMotorControllerConfigurationTitle");
            wizardStepsMountingKitText = CreateItem("WizardStepsMountingKitText");
            wizardStepsMountingKitTitle = CreateItem("WizardStepsMountingKitTitle");
            wizardStepsSpecialDriveConfigurationBrake = CreateItem("WizardStepsSpecialDriveConfigurationBrake");
            wizardStepsSpecialDriveConfigurationCableLength = CreateItem("WizardStepsSpecialDriveConfigurationCableLength");
            wizardStepsSpecialDriveConfigurationGearType = CreateItem("WizardStepsSpecialDriveConfigurationGearType");
            wizardStepsSpecialDriveConfigurationIntegral = CreateItem("WizardStepsSpecialDriveConfigurationIntegral");
            wizardStepsSpecialDriveConfigurationMotorCable = CreateItem("WizardStepsSpecialDriveConfigurationMotorCable");
            wizardStepsSpecialDriveConfigurationNoData = CreateItem("WizardStepsSpecialDriveConfigurationNoData");
            wizardStepsSpecialDriveConfigurationRatio = CreateItem("WizardStepsSpecialDriveConfigurationRatio");
            wizardStepsSpecialDriveConfigurationSize = CreateItem("WizardStepsSpecialDriveConfigurationSize");
            wizardStepsSpecialDriveConfigurationSpecialDrive = CreateItem("WizardStepsSpecialDriveConfigurationSpecialDrive");
            wizardStepsSpecialDriveConfigurationTitle = CreateItem("WizardStepsSpecialDriveConfigurationTitle");
            wizardStepsSpecialDriveConfigurationType = CreateItem("WizardStepsSpecialDriveConfigurationType");
            wizardStepsSpecialDriveConfigurationUnlimited = CreateItem("WizardStepsSpecialDriveConfigurationUnlimited");
            wizardStepsSpecialDriveConfigurationVariant = CreateItem("WizardStepsSpecialDriveConfigurationVariant");
            wizardStepsSpecialDriveConfigurationWorkingStroke = CreateItem("WizardStepsSpecialDriveConfigurationWorkingStroke");
            wizardStepsSummaryAxis = CreateItem("WizardStepsSummaryAxis");
            wizardStepsSummaryAxisType = CreateItem("WizardStepsSummaryAxisType");
            wizardStepsSummaryMotor = CreateItem("WizardStepsSummaryMotor");
            wizardStepsSummaryMotorBrake = CreateItem("WizardStepsSummaryMotorBrake");
            wizardStepsSummaryMotorCableLength = CreateItem("WizardStepsSummaryMotorCableLength");
            wizardStepsSummaryMotorCableLengthInvalid = CreateItem("WizardStepsSummaryMotorCableLengthInvalid");
            wizardStepsSummaryMotorController = CreateItem("WizardStepsSummaryMotorController");
            wizardStepsSummaryMotorControllerType = CreateItem("WizardStepsSummaryMotorControllerType");
            wizardStepsSummaryMotorEncoder = CreateItem("WizardStepsSummaryMotorEncoder");
            wizardStepsSummaryMotorGear = CreateItem("WizardStepsSummaryMotorGear");
            wizardStepsSummaryMotorType = CreateItem("WizardStepsSummaryMotorType");
            wizardStepsSummaryNone = CreateItem("WizardStepsSummaryNone");
            wizardStepsSummaryNotPresent = CreateItem("WizardStepsSummaryNotPresent");
            wizardStepsSummaryPresent = CreateItem("WizardStepsSummaryPresent");
            wizardStepsSummaryTitle = CreateItem("WizardStepsSummaryTitle");
            wizardStepsSummaryUnlimited = CreateItem("WizardStepsSummaryUnlimited");
            wizardStepsSummaryUserDefinedLinearAxis = CreateItem("WizardStepsSummaryUserDefinedLinearAxis");
            wizardStepsSummaryUserDefinedMotor = CreateItem("WizardStepsSummaryUserDefinedMotor");
            wizardStepsSummaryUserDefinedRotativeAxis = CreateItem("WizardStepsSummaryUserDefinedRotativeAxis");
            wizardStepsUserDefinedLinearAxisConfigurationAccept = CreateItem("WizardStepsUserDefinedLinearAxisConfigurationAccept");
            wizardStepsUserDefinedLinearAxisConfigurationAxis = CreateItem("WizardStepsUserDefinedLinearAxisConfigurationAxis");
            wizardStepsUserDefinedLinearAxisConfigurationConstruction = CreateItem("WizardStepsUserDefinedLinearAxisConfigurationConstruction");
            wizardStepsUserDefinedLinearAxisConfigurationFeedConstant = CreateItem("WizardStepsUserDefinedLinearAxisConfigurationFeedConstant");
            wizardStepsUserDefinedLinearAxisConfigurationTechnology = CreateItem("WizardStepsUserDefinedLinearAxisConfigurationTechnology");
            wizardStepsUserDefinedLinearAxisConfigurationTitle = CreateItem("WizardStepsUserDefinedLinearAxisConfigurationTitle");
            wizardStepsUserDefinedLinearAxisConfigurationUnlimited = CreateItem("WizardStepsUserDefinedLinearAxisConfigurationUnlimited");
            wizardStepsUserDefinedLinearAxisConfigurationWorkingStroke = CreateItem("WizardStepsUserDefinedLinearAxisConfigurationWorkingStroke");
            wizardStepsUserDefinedMotorConfigurationCableSetCableLength = CreateItem("WizardStepsUserDefinedMotorConfigurationCableSetCableLength");
            wizardStepsUserDefinedMotorConfigurationCableSetMotorCable = CreateItem("WizardStepsUserDefinedMotorConfigurationCableSetMotorCable");
            wizardStepsUserDefinedMotorConfigurationCableSetTitle = CreateItem("WizardStepsUserDefinedMotorConfigurationCableSetTitle");
            wizardStepsUserDefinedMotorConfigurationLoadDialogCancel = CreateItem("WizardStepsUserDefinedMotorConfigurationLoadDialogCancel");
            wizardStepsUserDefinedMotorConfigurationLoadDialogHelp = CreateItem("WizardStepsUserDefinedMotorConfigurationLoadDialogHelp");
            wizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors = CreateItem("WizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors");
            wizardStepsUserDefinedMotorConfigurationLoadDialogOk = CreateItem("WizardStepsUserDefinedMotorConfigurationLoadDialogOk");
            wizardStepsUserDefinedMotorConfigurationLoadDialogTitle = CreateItem("WizardStepsUserDefinedMotorConfigurationLoadDialogTitle");
            wizardStepsUserDefinedMotorConfigurationManageDialogClose = CreateItem("WizardStepsUserDefinedMotorConfigurationManageDialogClose");
            wizardStepsUserDefinedMotorConfigurationManageDialogDelete = CreateItem("WizardStepsUserDefinedMotorConfigurationManageDialogDelete");
            wizardStepsUserDefinedMotorConfigurationManageDialogExport = CreateItem("WizardStepsUserDefinedMotorConfigurationManageDialogExport");
            wizardStepsUserDefinedMotorConfigurationManageDialogExportTitle = CreateItem("WizardStepsUserDefinedMotorConfigurationManageDialogExportTitle");
            wizardStepsUserDefinedMotorConfigurationManageDialogFileFilter = CreateItem("WizardStepsUserDefinedMotorConfigurationManageDialogFileFilter");
            wizardStepsUserDefinedMotorConfigurationManageDialogHelp = CreateItem("WizardStepsUserDefinedMotorConfigurationManageDialogHelp");
            wizardStepsUserDefinedMotorConfigurationManageDialogImport = CreateItem("WizardStepsUserDefinedMotorConfigurationManageDialogImport");
            wizardStepsUserDefinedMotorConfigurationManageDialogImportTitle = CreateItem("WizardStepsUserDefinedMotorConfigurationManageDialogImportTitle");
            wizardStepsUserDefinedMotorConfigurationManageDialogRename = CreateItem("WizardStepsUserDefinedMotorConfigurationManageDialogRename");
            wizardStepsUserDefinedMotorConfigurationManageDialogTitle = CreateItem("WizardStepsUserDefinedMotorConfigurationManageDialogTitle");
            wizardStepsUserDefinedMotorConfigurationRenameDialogCancel = CreateItem("WizardStepsUserDefinedMotorConfigurationRenameDialogCancel");
            wizardStepsUserDefinedMotorConfigurationRenameDialogOk = CreateItem("WizardStepsUserDefinedMotorConfigurationRenameDialogOk");
            wizardStepsUserDefinedMotorConfigurationRenameDialogTitle = CreateItem("WizardStepsUserDefinedMotorConfigurationRenameDialogTitle");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100 = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25 = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType");
            wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring = CreateItem("WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring");
            wizardStepsUserDefinedRotativeAxisConfigurationAccept = CreateItem("WizardStepsUserDefinedRotativeAxisConfigurationAccept");
            wizardStepsUserDefinedRotativeAxisConfigurationAxis = CreateItem("WizardStepsUserDefinedRotativeAxisConfigurationAxis");
            wizardStepsUserDefinedRotativeAxisConfigurationTitle = CreateItem("WizardStepsUserDefinedRotativeAxisConfigurationTitle");
            wizardStepsUserDefinedRotativeAxisConfigurationUnlimited = CreateItem("WizardStepsUserDefinedRotativeAxisConfigurationUnlimited");
            wizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke = CreateItem("WizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke");
            wizardStepsZalleviaLinearAxisConfigurationAxis = CreateItem("WizardStepsZalleviaLinearAxisConfigurationAxis");
            wizardStepsZalleviaLinearAxisConfigurationAxisSetup = CreateItem("WizardStepsZalleviaLinearAxisConfigurationAxisSetup");
            wizardStepsZalleviaLinearAxisConfigurationAxisSize = CreateItem("WizardStepsZalleviaLinearAxisConfigurationAxisSize");
            wizardStepsZalleviaLinearAxisConfigurationAxisType = CreateItem("WizardStepsZalleviaLinearAxisConfigurationAxisType");
            wizardStepsZalleviaLinearAxisConfigurationConnectionShaft = CreateItem("WizardStepsZalleviaLinearAxisConfigurationConnectionShaft");
            wizardStepsZalleviaLinearAxisConfigurationFeedConstant = CreateItem("WizardStepsZalleviaLinearAxisConfigurationFeedConstant");
            wizardStepsZalleviaLinearAxisConfigurationGuidance = CreateItem("WizardStepsZalleviaLinearAxisConfigurationGuidance");
            wizardStepsZalleviaLinearAxisConfigurationGuided = CreateItem("WizardStepsZalleviaLinearAxisConfigurationGuided");
            wizardStepsZalleviaLinearAxisConfigurationInternal = CreateItem("WizardStepsZalleviaLinearAxisConfigurationInternal");
            wizardStepsZalleviaLinearAxisConfigurationInternalGear = CreateItem("WizardStepsZalleviaLinearAxisConfigurationInternalGear");
            wizardStepsZalleviaLinearAxisConfigurationNoData = CreateItem("WizardStepsZalleviaLinearAxisConfigurationNoData");
            wizardStepsZalleviaLinearAxisConfigurationNotPresent = CreateItem("WizardStepsZalleviaLinearAxisConfigurationNotPresent");
            wizardStepsZalleviaLinearAxisConfigurationStandard = CreateItem("WizardStepsZalleviaLinearAxisConfigurationStandard");
            wizardStepsZalleviaLinearAxisConfigurationSynchronized = CreateItem("WizardStepsZalleviaLinearAxisConfigurationSynchronized");
            wizardStepsZalleviaLinearAxisConfigurationTechnology = CreateItem("WizardStepsZalleviaLinearAxisConfigurationTechnology");
            wizardStepsZalleviaLinearAxisConfigurationTitle = CreateItem("WizardStepsZalleviaLinearAxisConfigurationTitle");
            wizardStepsZalleviaLinearAxisConfigurationVariant = CreateItem("WizardStepsZalleviaLinearAxisConfigurationVariant");
            wizardStepsZalleviaLinearAxisConfigurationWorkingStroke = CreateItem("WizardStepsZalleviaLinearAxisConfigurationWorkingStroke");
            wizardStepsZalleviaRotativeAxisConfigurationAxis = CreateItem("WizardStepsZalleviaRotativeAxisConfigurationAxis");
            wizardStepsZalleviaRotativeAxisConfigurationAxisSize = CreateItem("WizardStepsZalleviaRotativeAxisConfigurationAxisSize");
            wizardStepsZalleviaRotativeAxisConfigurationAxisType = CreateItem("WizardStepsZalleviaRotativeAxisConfigurationAxisType");
            wizardStepsZalleviaRotativeAxisConfigurationGuidance = CreateItem("WizardStepsZalleviaRotativeAxisConfigurationGuidance");
            wizardStepsZalleviaRotativeAxisConfigurationInternalGear = CreateItem("WizardStepsZalleviaRotativeAxisConfigurationInternalGear");
            wizardStepsZalleviaRotativeAxisConfigurationNoData = CreateItem("WizardStepsZalleviaRotativeAxisConfigurationNoData");
            wizardStepsZalleviaRotativeAxisConfigurationPresent = CreateItem("WizardStepsZalleviaRotativeAxisConfigurationPresent");
            wizardStepsZalleviaRotativeAxisConfigurationTechnology = CreateItem("WizardStepsZalleviaRotativeAxisConfigurationTechnology");
            wizardStepsZalleviaRotativeAxisConfigurationTitle = CreateItem("WizardStepsZalleviaRotativeAxisConfigurationTitle");
            wizardStepsZalleviaRotativeAxisConfigurationUnlimited = CreateItem("WizardStepsZalleviaRotativeAxisConfigurationUnlimited");
            wizardStepsZalleviaRotativeAxisConfigurationVariant = CreateItem("WizardStepsZalleviaRotativeAxisConfigurationVariant");
            wizardStepsZalleviaRotativeAxisConfigurationWorkingStroke = CreateItem("WizardStepsZalleviaRotativeAxisConfigurationWorkingStroke");
            deviceTypeCmmo = CreateItem("DeviceTypeCmmo");
            dialogConfigurationWizardControllerConfigurationTitle = CreateItem("DialogConfigurationWizardControllerConfigurationTitle");
            dialogErrorMessagesDeviceIdentificationFailed = CreateItem("DialogErrorMessagesDeviceIdentificationFailed");
            enumAxisOptionsInputTypesSpecialClosed = CreateItem("EnumAxisOptionsInputTypesSpecialClosed");
            enumAxisOptionsInputTypesSpecialNone = CreateItem("EnumAxisOptionsInputTypesSpecialNone");
            enumAxisOptionsInputTypesSpecialOpen = CreateItem("EnumAxisOptionsInputTypesSpecialOpen");
            enumDigitalOutputMappingComparatorsNode = CreateItem("EnumDigitalOutputMappingComparatorsNode");
            enumDigitalOutputMappingErrorWarningsNode = CreateItem("EnumDigitalOutputMappingErrorWarningsNode");
            enumDigitalOutputMappingHomingNode = CreateItem("EnumDigitalOutputMappingHomingNode");
            enumDigitalOutputMappingInactive = CreateItem("EnumDigitalOutputMappingInactive");
            enumDigitalOutputMappingMotionNode = CreateItem("EnumDigitalOutputMappingMotionNode");
            enumDigitalOutputMappingOutputHigh = CreateItem("EnumDigitalOutputMappingOutputHigh");
            enumDigitalOutputMappingOutputLow = CreateItem("EnumDigitalOutputMappingOutputLow");
            menuCommandGenerationElgrParameterFiles = CreateItem("MenuCommandGenerationElgrParameterFiles");
            menuCommandGenerationEpcoParameterFiles = CreateItem("MenuCommandGenerationEpcoParameterFiles");
            menuCommandGenerationErmoParameterFiles = CreateItem("MenuCommandGenerationErmoParameterFiles");
            onlinePageDigitalIO = CreateItem("OnlinePageDigitalIO");
            onlinePageDigitalIOInputs = CreateItem("OnlinePageDigitalIOInputs");
            onlinePageDigitalIOInputsBrakeControl = CreateItem("OnlinePageDigitalIOInputsBrakeControl");
            onlinePageDigitalIOInputsControlEnable = CreateItem("OnlinePageDigitalIOInputsControlEnable");
            onlinePageDigitalIOInputsControlEnableLKP = CreateItem("OnlinePageDigitalIOInputsControlEnableLKP");
            onlinePageDigitalIOInputsFailureReset = CreateItem("OnlinePageDigitalIOInputsFailureReset");
            onlinePageDigitalIOInputsHoming = CreateItem("OnlinePageDigitalIOInputsHoming");
            onlinePageDigitalIOInputsJogNegative = CreateItem("OnlinePageDigitalIOInputsJogNegative");
            onlinePageDigitalIOInputsJogPositive = CreateItem("OnlinePageDigitalIOInputsJogPositive");
            onlinePageDigitalIOInputsMode = CreateItem("OnlinePageDigitalIOInputsMode");
            onlinePageDigitalIOInputsSetSelection1 = CreateItem("OnlinePageDigitalIOInputsSetSelection1");
            onlinePageDigitalIOInputsSetSelection16 = CreateItem("OnlinePageDigitalIOInputsSetSelection16");
            onlinePageDigitalIOInputsSetSelection2 = CreateItem("OnlinePageDigitalIOInputsSetSelection2");
            onlinePageDigitalIOInputsSetSelection4 = CreateItem("OnlinePageDigitalIOInputsSetSelection4");
            onlinePageDigitalIOInputsSetSelection8 = CreateItem("OnlinePageDigitalIOInputsSetSelection8");
            onlinePageDigitalIOInputsStartRecord1 = CreateItem("OnlinePageDigitalIOInputsStartRecord1");
            onlinePageDigitalIOInputsStartRecord2 = CreateItem("OnlinePageDigitalIOInputsStartRecord2");
            onlinePageDigitalIOInputsStartRecord3 = CreateItem("OnlinePageDigitalIOInputsStartRecord3");
            onlinePageDigitalIOInputsStartRecord4 = CreateItem("OnlinePageDigitalIOInputsStartRecord4");
            onlinePageDigitalIOInputsStartRecord5 = CreateItem("OnlinePageDigitalIOInputsStartRecord5");
            onlinePageDigitalIOInputsStartRecord6 = CreateItem("OnlinePageDigitalIOInputsStartRecord6");
            onlinePageDigitalIOInputsStartRecord7 = CreateItem("OnlinePageDigitalIOInputsStartRecord7");
            onlinePageDigitalIOInputsStartSetExecution = CreateItem("OnlinePageDigitalIOInputsStartSetExecution");
            onlinePageDigitalIOInputsStop = CreateItem("OnlinePageDigitalIOInputsStop");
            onlinePageDigitalIOInputsStopover = CreateItem("OnlinePageDigitalIOInputsStopover");
            onlinePageDigitalIOInputsTeachPosition = CreateItem("OnlinePageDigitalIOInputsTeachPosition");
            onlinePageDigitalIOOutputs = CreateItem("OnlinePageDigitalIOOutputs");
            onlinePageDigitalIOOutputsAlarm = CreateItem("OnlinePageDigitalIOOutputsAlarm");
            onlinePageDigitalIOOutputsConfigurable1 = CreateItem("OnlinePageDigitalIOOutputsConfigurable1");
            onlinePageDigitalIOOutputsConfigurable2 = CreateItem("OnlinePageDigitalIOOutputsConfigurable2");
            onlinePageDigitalIOOutputsInZone = CreateItem("OnlinePageDigitalIOOutputsInZone");
            onlinePageDigitalIOOutputsMotionComplete = CreateItem("OnlinePageDigitalIOOutputsMotionComplete");
            onlinePageDigitalIOOutputsOnMove = CreateItem("OnlinePageDigitalIOOutputsOnMove");
            onlinePageDigitalIOOutputsOnPosition1 = CreateItem("OnlinePageDigitalIOOutputsOnPosition1");
            onlinePageDigitalIOOutputsOnPosition2 = CreateItem("OnlinePageDigitalIOOutputsOnPosition2");
            onlinePageDigitalIOOutputsOnPosition3 = CreateItem("OnlinePageDigitalIOOutputsOnPosition3");
            onlinePageDigitalIOOutputsOnPosition4 = CreateItem("OnlinePageDigitalIOOutputsOnPosition4");
            onlinePageDigitalIOOutputsOnPosition5 = CreateItem("OnlinePageDigitalIOOutputsOnPosition5");
            onlinePageDigitalIOOutputsOnPosition6 = CreateItem("OnlinePageDigitalIOOutputsOnPosition6");
            onlinePageDigitalIOOutputsOnPosition7 = CreateItem("OnlinePageDigitalIOOutputsOnPosition7");
            onlinePageDigitalIOOutputsReady = CreateItem("OnlinePageDigitalIOOutputsReady");
            onlinePageDigitalIOOutputsReadyLKP = CreateItem("OnlinePageDigitalIOOutputsReadyLKP");
            onlinePageDigitalIOOutputsReferenced = CreateItem("OnlinePageDigitalIOOutputsReferenced");
            onlinePageDigitalIOOutputsStartAcknowledge = CreateItem("OnlinePageDigitalIOOutputsStartAcknowledge");
            onlinePageDigitalIOOutputsStopped = CreateItem("OnlinePageDigitalIOOutputsStopped");
            onlinePageDigitalIOOutputsTeachAcknowledge = CreateItem("OnlinePageDigitalIOOutputsTeachAcknowledge");
            onlinePageDigitalIOOutputsTorqueLimitReached = CreateItem("OnlinePageDigitalIOOutputsTorqueLimitReached");
            onlinePageFhppMonitor = CreateItem("OnlinePageFhppMonitor");
            parameterPageApplicationData = CreateItem("ParameterPageApplicationData");
            parameterPageApplicationDataComparators = CreateItem("ParameterPageApplicationDataComparators");
            parameterPageApplicationDataControlInterface = CreateItem("ParameterPageApplicationDataControlInterface");
            parameterPageApplicationDataControlProfile = CreateItem("ParameterPageApplicationDataControlProfile");
            parameterPageApplicationDataEnvironment = CreateItem("ParameterPageApplicationDataEnvironment");
            parameterPageApplicationDataFunctions = CreateItem("ParameterPageApplicationDataFunctions");
            parameterPageApplicationDataInverseRotationPolarity = CreateItem("ParameterPageApplicationDataInverseRotationPolarity");
            parameterPageApplicationDataLoad = CreateItem("ParameterPageApplicationDataLoad");
            parameterPageApplicationDataOperationModes = CreateItem("ParameterPageApplicationDataOperationModes");
            parameterPageApplicationDataSettings = CreateItem("ParameterPageApplicationDataSettings");
            parameterPageApplicationDataUseAsymmetricRampGenerator = CreateItem("ParameterPageApplicationDataUseAsymmetricRampGenerator");
            parameterPageApplicationDataUseForceComparators = CreateItem("ParameterPageApplicationDataUseForceComparators");
            parameterPageApplicationDataUsePositionComparators = CreateItem("ParameterPageApplicationDataUsePositionComparators");
            parameterPageApplicationDataUseRecordSequence = CreateItem("ParameterPageApplicationDataUseRecordSequence");
            parameterPageApplicationDataUseTimeComparators = CreateItem("ParameterPageApplicationDataUseTimeComparators");
            parameterPageApplicationDataUseVelocityComparators = CreateItem("ParameterPageApplicationDataUseVelocityComparators");
            parameterPageApplicationDataWarningText = CreateItem("ParameterPageApplicationDataWarningText");
            parameterPageAxisLimits = CreateItem("ParameterPageAxisLimits");
            parameterPageAxisOptionsHomingSwitchType = CreateItem("ParameterPageAxisOptionsHomingSwitchType");
            parameterPageClosedLoop = CreateItem("ParameterPageClosedLoop");
            parameterPageClosedLoopActualVelocityFilter = CreateItem("ParameterPageClosedLoopActualVelocityFilter");
            parameterPageClosedLoopApplicationData = CreateItem("ParameterPageClosedLoopApplicationData");
            parameterPageClosedLoopCalculate = CreateItem("ParameterPageClosedLoopCalculate");
            parameterPageClosedLoopClosedLoopCalculation = CreateItem("ParameterPageClosedLoopClosedLoopCalculation");
            parameterPageClosedLoopCorrectionVelocity = CreateItem("ParameterPageClosedLoopCorrectionVelocity");
            parameterPageClosedLoopCurrentControl = CreateItem("ParameterPageClosedLoopCurrentControl");
            parameterPageClosedLoopGain = CreateItem("ParameterPageClosedLoopGain");
            parameterPageClosedLoopHard = CreateItem("ParameterPageClosedLoopHard");
            parameterPageClosedLoopInertiaRatio = CreateItem("ParameterPageClosedLoopInertiaRatio");
            parameterPageClosedLoopMedium = CreateItem("ParameterPageClosedLoopMedium");
            parameterPageClosedLoopPositionControl = CreateItem("ParameterPageClosedLoopPositionControl");
            parameterPageClosedLoopSoft = CreateItem("ParameterPageClosedLoopSoft");
            parameterPageClosedLoopTimeConstant = CreateItem("ParameterPageClosedLoopTimeConstant");
            parameterPageClosedLoopToolTipCalculate = CreateItem("ParameterPageClosedLoopToolTipCalculate");
            parameterPageClosedLoopVelocityControl = CreateItem("ParameterPageClosedLoopVelocityControl");
            parameterPageClosedLoopWarning = CreateItem("ParameterPageClosedLoopWarning");
            parameterPageConfigurationComboPanelControllerType = CreateItem("ParameterPageConfigurationComboPanelControllerType");
            parameterPageConfigurationGroupBoxController = CreateItem("ParameterPageConfigurationGroupBoxController");
            parameterPageConfigurationResetAllDataWarning = CreateItem("ParameterPageConfigurationResetAllDataWarning");
            parameterPageConfigurationResetAllDataWarningCaption = CreateItem("ParameterPageConfigurationResetAllDataWarningCaption");
            parameterPageDigitalIO = CreateItem("ParameterPageDigitalIO");
            parameterPageDigitalIOAutomaticSaveActivate = CreateItem("ParameterPageDigitalIOAutomaticSaveActivate");
            parameterPageDigitalIOAutomaticSaveAfterTeach = CreateItem("ParameterPageDigitalIOAutomaticSaveAfterTeach");
            parameterPageDigitalIODigitalOutputs = CreateItem("ParameterPageDigitalIODigitalOutputs");
            parameterPageDigitalIOFunction = CreateItem("ParameterPageDigitalIOFunction");
            parameterPageDigitalIONumber = CreateItem("ParameterPageDigitalIONumber");
            parameterPageDirectModeComparator = CreateItem("ParameterPageDirectModeComparator");
            parameterPageDirectModeParameter = CreateItem("ParameterPageDirectModeParameter");
            parameterPageFieldbus = CreateItem("ParameterPageFieldbus");
            parameterPageFieldbusControlInterface = CreateItem("ParameterPageFieldbusControlInterface");
            parameterPageFieldbusFactorGroup = CreateItem("ParameterPageFieldbusFactorGroup");
            parameterPageFieldbusFactorGroupCurrentExponents = CreateItem("ParameterPageFieldbusFactorGroupCurrentExponents");
            parameterPageFieldbusFactorGroupExponentAcceleration = CreateItem("ParameterPageFieldbusFactorGroupExponentAcceleration");
            parameterPageFieldbusFactorGroupExponentPosition = CreateItem("ParameterPageFieldbusFactorGroupExponentPosition");
            parameterPageFieldbusFactorGroupExponentSmoothing = CreateItem("ParameterPageFieldbusFactorGroupExponentSmoothing");
            parameterPageFieldbusFactorGroupExponentVelocity = CreateItem("ParameterPageFieldbusFactorGroupExponentVelocity");
            parameterPageFieldbusFactorGroupInterfaceUnit = CreateItem("ParameterPageFieldbusFactorGroupInterfaceUnit");
            parameterPageFieldbusFactorGroupNormed = CreateItem("ParameterPageFieldbusFactorGroupNormed");
            parameterPageFieldbusFactorGroupProject = CreateItem("ParameterPageFieldbusFactorGroupProject");
            parameterPageFieldbusModbusPort = CreateItem("ParameterPageFieldbusModbusPort");
            parameterPageFieldbusModbusTimeout = CreateItem("ParameterPageFieldbusModbusTimeout");
            parameterPageFieldbusOperationParameters = CreateItem("ParameterPageFieldbusOperationParameters");
            parameterPageFieldbusOperationParametersCurrentSettings = CreateItem("ParameterPageFieldbusOperationParametersCurrentSettings");
            parameterPageMotorDataBrakeControl = CreateItem("ParameterPageMotorDataBrakeControl");
            parameterPageMotorDataMaximumCurrentExceeded = CreateItem("ParameterPageMotorDataMaximumCurrentExceeded");
            parameterPageMotorDataMotorOperation = CreateItem("ParameterPageMotorDataMotorOperation");
            parameterPageMotorDataMotorOperationHoldForce = CreateItem("ParameterPageMotorDataMotorOperationHoldForce");
            parameterPageMotorDataMotorOperationMaximumCurrent = CreateItem("ParameterPageMotorDataMotorOperationMaximumCurrent");
            parameterPageMotorDataMotorOperationMessages = CreateItem("ParameterPageMotorDataMotorOperationMessages");
            parameterPageMotorDataMotorOperationModeControlled = CreateItem("ParameterPageMotorDataMotorOperationModeControlled");
            parameterPageMotorDataMotorOperationModeOperated = CreateItem("ParameterPageMotorDataMotorOperationModeOperated");
            parameterPageMotorDataMotorOperationMotorCurrent = CreateItem("ParameterPageMotorDataMotorOperationMotorCurrent");
            parameterPageMotorDataMotorOperationUnderVoltage = CreateItem("ParameterPageMotorDataMotorOperationUnderVoltage");
            parameterPageMotorDataMotorOperationWarning = CreateItem("ParameterPageMotorDataMotorOperationWarning");
            // the device errors' texts (the error management page reads them by the errors' keys)
            foreach (System.Type errors in new[] { typeof(Constants.Errors), typeof(Constants.Warnings) })
            {
                foreach (System.Reflection.FieldInfo field in errors.GetFields())
                {
                    CreateItem(((Zallevia.TORNETOR.PlugInBase.Drives.Manager.DeviceError)field.GetValue(null)).TranslationKey);
                }
            }
        }

        /// <summary>Creates and adds the item of an ID; its text in each language is the ID.</summary>
        internal TranslationItem CreateItem(string id)
        {
            // an item the drives table already holds is shared, not added twice
            if (Contains(id)) return (TranslationItem)this[id];
            string[] messages = new string[Languages.Count];
            for (int i = 0; i < messages.Length; i++) messages[i] = id;
            TranslationItem item = new TranslationItem(messages, id);
            Add(item);
            return item;
        }
    }
}
