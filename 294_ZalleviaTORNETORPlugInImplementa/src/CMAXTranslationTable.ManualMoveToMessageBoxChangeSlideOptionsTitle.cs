/*
 * Publishes the CMAX translation table's TranslationItem values through get-only properties. Each
 * property reads one field whose name is the property name with only its first letter lowered.
 * Each getter returns its field as it stands, with no lookup, check, fallback, caching or side
 * effect, so callers see exactly what the field holds at the moment of the read. The fields are
 * the only shared state. Nothing here writes them, and reading them needs no particular order of
 * calls.
 */
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	public partial class CMAXTranslationTable : DrivesTranslationTable
	{
		/// <summary>
		/// Manual-move entries. Every property from here down has a getter and no setter, so code
		/// outside the class cannot replace an item through these members. Returning a different
		/// item for one of these names means changing what its field holds.
		/// </summary>
		public TranslationItem ManualMoveContinousRightButton
		{
			get { return manualMoveContinousRightButton; }
		}

		public TranslationItem ManualMoveContinousLeftButton
		{
			get { return manualMoveContinousLeftButton; }
		}

		public TranslationItem ManualMoveJogLabel
		{
			get { return manualMoveJogLabel; }
		}

		/// <summary>
		/// Demo-mode entries. As with every getter here, an unassigned field is returned as its
		/// type's default value, because nothing between the field and the caller substitutes a
		/// fallback. An item that is missing is handed on unchanged rather than reported.
		/// </summary>
		public TranslationItem DemoModeControlTestModeDelay
		{
			get { return demoModeControlTestModeDelay; }
		}

		public TranslationItem DemoModeControlActualPositionValuePanel
		{
			get { return demoModeControlActualPositionValuePanel; }
		}

		public TranslationItem DemoModeControlTargetPositionValuePanel
		{
			get { return demoModeControlTargetPositionValuePanel; }
		}

		public TranslationItem DemoModeControlRepeat
		{
			get { return demoModeControlRepeat; }
		}

		public TranslationItem DemoModeControlRunSequence
		{
			get { return demoModeControlRunSequence; }
		}

		public TranslationItem DemoModeControlStopSequence
		{
			get { return demoModeControlStopSequence; }
		}

		/// <summary>
		/// Six teach entries, from TeachProjectZeroPoint through TeachNone. Each is read straight
		/// from its field, so the six are independent. Reading one never touches another, and the
		/// order of reads does not change the results.
		/// </summary>
		public TranslationItem TeachProjectZeroPoint
		{
			get { return teachProjectZeroPoint; }
		}

		public TranslationItem TeachSoftwareLimitPositive
		{
			get { return teachSoftwareLimitPositive; }
		}

		public TranslationItem TeachSoftwareLimitNegative
		{
			get { return teachSoftwareLimitNegative; }
		}

		public TranslationItem TeachPositionTable
		{
			get { return teachPositionTable; }
		}

		public TranslationItem TeachForceTable
		{
			get { return teachForceTable; }
		}

		public TranslationItem TeachNone
		{
			get { return teachNone; }
		}

		/// <summary>
		/// Nine force-control entries: a group box, five value panels, two monitoring check boxes
		/// and an increase/decrease button pair. The suffix on each name (GroupBox, ValuePanel,
		/// CheckBox, Button) is the only thing that separates these kinds of entry; every one
		/// returns a plain TranslationItem.
		/// </summary>
		public TranslationItem ForceControlForceDataGroupBox
		{
			get { return forceControlForceDataGroupBox; }
		}

		public TranslationItem ForceControlTargetForceValuePanel
		{
			get { return forceControlTargetForceValuePanel; }
		}

		public TranslationItem ForceControlForceRampValuePanel
		{
			get { return forceControlForceRampValuePanel; }
		}

		public TranslationItem ForceControlWorkpieceMassValuePanel
		{
			get { return forceControlWorkpieceMassValuePanel; }
		}

		public TranslationItem ForceControlSingleStepValuePanel
		{
			get { return forceControlSingleStepValuePanel; }
		}

		public TranslationItem ForceControlPositionMonitoringCheckBox
		{
			get { return forceControlPositionMonitoringCheckBox; }
		}

		public TranslationItem ForceControlVelocityMonitoringCheckBox
		{
			get { return forceControlVelocityMonitoringCheckBox; }
		}

		public TranslationItem ForceControlIncreaseForceButton
		{
			get { return forceControlIncreaseForceButton; }
		}

		public TranslationItem ForceControlDecreaseForceButton
		{
			get { return forceControlDecreaseForceButton; }
		}

		/// <summary>
		/// Eleven limit entries: a group box, eight value panels and two labels
		/// (LimitsNominalValueLabel and LimitsLimitValueLabel). They follow the field-name rule:
		/// dropping the first letter's capital on LimitsForceRampValuePanel gives
		/// limitsForceRampValuePanel.
		/// </summary>
		public TranslationItem LimitsGroupBox
		{
			get { return limitsGroupBox; }
		}

		public TranslationItem LimitsVelocityValuePanel
		{
			get { return limitsVelocityValuePanel; }
		}

		public TranslationItem LimitsAccelerationValuePanel
		{
			get { return limitsAccelerationValuePanel; }
		}

		public TranslationItem LimitsDecelerationValuePanel
		{
			get { return limitsDecelerationValuePanel; }
		}

		public TranslationItem LimitsForceRampValuePanel
		{
			get { return limitsForceRampValuePanel; }
		}

		public TranslationItem LimitsForceValuePanel
		{
			get { return limitsForceValuePanel; }
		}

		public TranslationItem LimitsRecordNumberValuePanel
		{
			get { return limitsRecordNumberValuePanel; }
		}

		public TranslationItem LimitsStartPositionValuePanel
		{
			get { return limitsStartPositionValuePanel; }
		}

		public TranslationItem LimitsTargetPositionValuePanel
		{
			get { return limitsTargetPositionValuePanel; }
		}

		public TranslationItem LimitsNominalValueLabel
		{
			get { return limitsNominalValueLabel; }
		}

		public TranslationItem LimitsLimitValueLabel
		{
			get { return limitsLimitValueLabel; }
		}

		/// <summary>
		/// Clamp and ReleasedLed carry no group prefix, unlike their neighbours. Searching by
		/// prefix, for example for all Limits or AdditionalStates entries, will not find them.
		/// </summary>
		public TranslationItem Clamp
		{
			get { return clamp; }
		}

		public TranslationItem ReleasedLed
		{
			get { return releasedLed; }
		}

		/// <summary>
		/// Nine additional-state entries, from Voltage through ClampingActive. Each returns its own
		/// field, so adding a state means adding both a field and a matching getter that follows
		/// the first-letter rule.
		/// </summary>
		public TranslationItem AdditionalStatesVoltage
		{
			get { return additionalStatesVoltage; }
		}

		public TranslationItem AdditionalStatesMovementTest
		{
			get { return additionalStatesMovementTest; }
		}

		public TranslationItem AdditionalStatesReference
		{
			get { return additionalStatesReference; }
		}

		public TranslationItem AdditionalStatesStaticIdentification
		{
			get { return additionalStatesStaticIdentification; }
		}

		public TranslationItem AdditionalStatesDynamicIdentification
		{
			get { return additionalStatesDynamicIdentification; }
		}

		public TranslationItem AdditionalStatesForceControl
		{
			get { return additionalStatesForceControl; }
		}

		public TranslationItem AdditionalStatesStandStillControl
		{
			get { return additionalStatesStandStillControl; }
		}

		public TranslationItem AdditionalStatesStandStillWarning
		{
			get { return additionalStatesStandStillWarning; }
		}

		public TranslationItem AdditionalStatesClampingActive
		{
			get { return additionalStatesClampingActive; }
		}

		/// <summary>
		/// Two numbered axis entries. The digit is part of both names, so Axis1 reads axis1 and
		/// Axis2 reads axis2; no index or loop picks between them.
		/// </summary>
		public TranslationItem Axis1
		{
			get { return axis1; }
		}

		public TranslationItem Axis2
		{
			get { return axis2; }
		}

		/// <summary>
		/// Maintenance entries: one group box under the full MaintenanceData prefix, then four
		/// items under the shorter Maint prefix. A prefix search for one form does not match the
		/// other.
		/// </summary>
		public TranslationItem MaintenanceDataGroupBox
		{
			get { return maintenanceDataGroupBox; }
		}

		public TranslationItem MaintPositionStrokes
		{
			get { return maintPositionStrokes; }
		}

		public TranslationItem MaintForceStrokes
		{
			get { return maintForceStrokes; }
		}

		public TranslationItem MaintStrokeLengthSum
		{
			get { return maintStrokeLengthSum; }
		}

		public TranslationItem MaintHoursOfOperation
		{
			get { return maintHoursOfOperation; }
		}

		/// <summary>
		/// CPX entries. Only the first letter is lowered to form the field name, so CPXShortName
		/// reads cPXShortName, not cpxShortName. A new property with an uppercase acronym must
		/// follow the same mechanical rule, or it will not line up with its field.
		/// </summary>
		public TranslationItem CPXConfigurationDialog
		{
			get { return cPXConfigurationDialog; }
		}

		public TranslationItem CPXShortName
		{
			get { return cPXShortName; }
		}

		public TranslationItem CPXLongName
		{
			get { return cPXLongName; }
		}

		public TranslationItem CPXModul
		{
			get { return cPXModul; }
		}

		/// <summary>
		/// Upload, download and reset page entries. Each is a separate field read, so these three
		/// can hold unrelated items.
		/// </summary>
		public TranslationItem UploadPage
		{
			get { return uploadPage; }
		}

		public TranslationItem DownloadPage
		{
			get { return downloadPage; }
		}

		public TranslationItem ResetPage
		{
			get { return resetPage; }
		}

		/// <summary>
		/// Controller naming and language entries. ControllerLanguage is followed by eight entries,
		/// each with a two-letter uppercase suffix. The suffix is kept as is in the field name, so
		/// ControllerLanguageZH reads controllerLanguageZH.
		/// </summary>
		public TranslationItem ControllerName
		{
			get { return controllerName; }
		}

		public TranslationItem ControllerLanguage
		{
			get { return controllerLanguage; }
		}

		public TranslationItem ControllerLanguageEN
		{
			get { return controllerLanguageEN; }
		}

		public TranslationItem ControllerLanguageDE
		{
			get { return controllerLanguageDE; }
		}

		public TranslationItem ControllerLanguageES
		{
			get { return controllerLanguageES; }
		}

		public TranslationItem ControllerLanguageFR
		{
			get { return controllerLanguageFR; }
		}

		public TranslationItem ControllerLanguageIT
		{
			get { return controllerLanguageIT; }
		}

		public TranslationItem ControllerLanguageSV
		{
			get { return controllerLanguageSV; }
		}

		public TranslationItem ControllerLanguageRU
		{
			get { return controllerLanguageRU; }
		}

		public TranslationItem ControllerLanguageZH
		{
			get { return controllerLanguageZH; }
		}

		/// <summary>
		/// Firmware-related controller entries: a description, a choice between unspecific and
		/// specific options, the firmware to use, a not-fixed entry and a manage button. As plain
		/// getters, they express no link between the options; any exclusivity is decided by the
		/// code that reads them.
		/// </summary>
		public TranslationItem ControllerFirmwareDescription
		{
			get { return controllerFirmwareDescription; }
		}

		public TranslationItem ControllerFirmwareUnspecificOption
		{
			get { return controllerFirmwareUnspecificOption; }
		}

		public TranslationItem ControllerFirmwareSpecificOption
		{
			get { return controllerFirmwareSpecificOption; }
		}

		public TranslationItem ControllerFirmwareToUse
		{
			get { return controllerFirmwareToUse; }
		}

		public TranslationItem ControllerFirmwareNotFixed
		{
			get { return controllerFirmwareNotFixed; }
		}

		public TranslationItem ControllerFirmwareManageButton
		{
			get { return controllerFirmwareManageButton; }
		}

		/// <summary>
		/// Controller information entries: a title, a module-position value panel, three tab pages
		/// and the controller-type combo panel with its one-axis and two-axes choices. The two
		/// choices are separate items and are not derived from the combo panel entry.
		/// </summary>
		public TranslationItem ControllerInfoTitle
		{
			get { return controllerInfoTitle; }
		}

		public TranslationItem ControllerModulPositionValuePanel
		{
			get { return controllerModulPositionValuePanel; }
		}

		public TranslationItem ControllerDeviceDataTabPage
		{
			get { return controllerDeviceDataTabPage; }
		}

		public TranslationItem ControllerCompatibilityTabPage
		{
			get { return controllerCompatibilityTabPage; }
		}

		public TranslationItem ControllerCPXNodeTabPage
		{
			get { return controllerCPXNodeTabPage; }
		}

		public TranslationItem ControllerControllerTypeComboPanel
		{
			get { return controllerControllerTypeComboPanel; }
		}

		public TranslationItem ControllerControllerTypeOneAxis
		{
			get { return controllerControllerTypeOneAxis; }
		}

		public TranslationItem ControllerControllerTypeTwoAxes
		{
			get { return controllerControllerTypeTwoAxes; }
		}

		/// <summary>
		/// Device-detail entries, from revision through the no-full-control notice. They include
		/// versions, names, numbers, port and address labels, CPX node type and revision, and two
		/// notices. Each returns a TranslationItem rather than any device value, so these supply
		/// text for the items and hold none of the data itself.
		/// </summary>
		public TranslationItem ControllerRevision
		{
			get { return controllerRevision; }
		}

		public TranslationItem ControllerManufacturerDeviceName
		{
			get { return controllerManufacturerDeviceName; }
		}

		public TranslationItem ControllerManufacturer
		{
			get { return controllerManufacturer; }
		}

		public TranslationItem ControllerHardwareVersion
		{
			get { return controllerHardwareVersion; }
		}

		public TranslationItem ControllerFirmwareVersion
		{
			get { return controllerFirmwareVersion; }
		}

		public TranslationItem ControllerFHPPVersion
		{
			get { return controllerFHPPVersion; }
		}

		public TranslationItem ControllerMinimumPluginVersion
		{
			get { return controllerMinimumPluginVersion; }
		}

		public TranslationItem ControllerRecommendedPluginVersion
		{
			get { return controllerRecommendedPluginVersion; }
		}

		public TranslationItem ControllerBootloaderVersion
		{
			get { return controllerBootloaderVersion; }
		}

		public TranslationItem ControllerBuildDate
		{
			get { return controllerBuildDate; }
		}

		public TranslationItem ControllerVariantName
		{
			get { return controllerVariantName; }
		}

		public TranslationItem ControllerSerialNumber
		{
			get { return controllerSerialNumber; }
		}

		public TranslationItem ControllerOrderNumber
		{
			get { return controllerOrderNumber; }
		}

		public TranslationItem ControllerCreatedWithPlugin
		{
			get { return controllerCreatedWithPlugin; }
		}

		public TranslationItem ControllerCPXNodeModulPosition
		{
			get { return controllerCPXNodeModulPosition; }
		}

		public TranslationItem ControllerCOMPort
		{
			get { return controllerCOMPort; }
		}

		public TranslationItem ControllerIPAddress
		{
			get { return controllerIPAddress; }
		}

		public TranslationItem ControllerCPXNodeType
		{
			get { return controllerCPXNodeType; }
		}

		public TranslationItem ControllerCPXNodeRevision
		{
			get { return controllerCPXNodeRevision; }
		}

		public TranslationItem ControllerFileTransferNotice
		{
			get { return controllerFileTransferNotice; }
		}

		public TranslationItem ControllerNoFullSPSControlNotice
		{
			get { return controllerNoFullSPSControlNotice; }
		}

		/// <summary>
		/// Axis-line entries. X and Y appear only as name suffixes, and each reads its own field. A
		/// group box, value panel, check box, reset button, measurements group box and
		/// system-of-units combo panel follow.
		/// </summary>
		public TranslationItem AxisLineNameX
		{
			get { return axisLineNameX; }
		}

		public TranslationItem AxisLineNameY
		{
			get { return axisLineNameY; }
		}

		public TranslationItem AxisLineInfoTitle
		{
			get { return axisLineInfoTitle; }
		}

		public TranslationItem AxisLineGroupBox
		{
			get { return axisLineGroupBox; }
		}

		public TranslationItem AxisLineNameValuePanel
		{
			get { return axisLineNameValuePanel; }
		}

		public TranslationItem AxisLineIsUsedCheckBox
		{
			get { return axisLineIsUsedCheckBox; }
		}

		public TranslationItem AxisLineResetAxisDataButton
		{
			get { return axisLineResetAxisDataButton; }
		}

		public TranslationItem AxisLineMeasurementsGroupBox
		{
			get { return axisLineMeasurementsGroupBox; }
		}

		public TranslationItem AxisLineSystemOfUnitsComboPanel
		{
			get { return axisLineSystemOfUnitsComboPanel; }
		}

		/// <summary>
		/// Message-box entries, mostly as Title and Message pairs. Not every text ends in Message:
		/// from MessageBoxParameterReadError on, many texts have no suffix (MessageBoxResetDevice,
		/// MessageBoxRestartDevice). Pairing by suffix alone will miss them.
		/// </summary>
		public TranslationItem MessageBoxInvalidModulePositionTitle
		{
			get { return messageBoxInvalidModulePositionTitle; }
		}

		public TranslationItem MessageBoxInvalidModulePositionMessage
		{
			get { return messageBoxInvalidModulePositionMessage; }
		}

		public TranslationItem MessageBoxConfiguredComponentsTitle
		{
			get { return messageBoxConfiguredComponentsTitle; }
		}

		public TranslationItem MessageBoxConfiguredComponentsMessage
		{
			get { return messageBoxConfiguredComponentsMessage; }
		}

		public TranslationItem MessageBoxNoWriteAccessTitle
		{
			get { return messageBoxNoWriteAccessTitle; }
		}

		public TranslationItem MessageBoxNoWriteAccessMessage
		{
			get { return messageBoxNoWriteAccessMessage; }
		}

		public TranslationItem MessageBoxInitializeNotPossibleTitle
		{
			get { return messageBoxInitializeNotPossibleTitle; }
		}

		public TranslationItem MessageBoxInitializeNotPossibleMessage
		{
			get { return messageBoxInitializeNotPossibleMessage; }
		}

		public TranslationItem MessageBoxCMAXExchangedTitle
		{
			get { return messageBoxCMAXExchangedTitle; }
		}

		public TranslationItem MessageBoxCMAXExchangedMessage
		{
			get { return messageBoxCMAXExchangedMessage; }
		}

		public TranslationItem MessageBoxDownloadChangedSinglePageTitle
		{
			get { return messageBoxDownloadChangedSinglePageTitle; }
		}

		public TranslationItem MessageBoxDownloadChangedSinglePageMessage
		{
			get { return messageBoxDownloadChangedSinglePageMessage; }
		}

		public TranslationItem MessageBoxChecksumErrorTitle
		{
			get { return messageBoxChecksumErrorTitle; }
		}

		public TranslationItem MessageBoxChecksumErrorMessage
		{
			get { return messageBoxChecksumErrorMessage; }
		}

		/// <summary>
		/// One parameter-error title with three texts: read error, write error and
		/// MessageBoxParameterErrorUnkown, whose spelling must be kept when referring to it.
		/// </summary>
		public TranslationItem MessageBoxParameterErrorTitle
		{
			get { return messageBoxParameterErrorTitle; }
		}

		public TranslationItem MessageBoxParameterReadError
		{
			get { return messageBoxParameterReadError; }
		}

		public TranslationItem MessageBoxParameterWriteError
		{
			get { return messageBoxParameterWriteError; }
		}

		public TranslationItem MessageBoxParameterErrorUnkown
		{
			get { return messageBoxParameterErrorUnkown; }
		}

		/// <summary>
		/// The CPX-terminal reset has one title and two texts, a prompt and a success text. The
		/// device reset likewise has one title and two texts, one of them
		/// MessageBoxResetDevicePassword.
		/// </summary>
		public TranslationItem MessageBoxResetCpxTerminalTitle
		{
			get { return messageBoxResetCpxTerminalTitle; }
		}

		public TranslationItem MessageBoxResetCpxTerminal
		{
			get { return messageBoxResetCpxTerminal; }
		}

		public TranslationItem MessageBoxResetCpxTerminalSuccess
		{
			get { return messageBoxResetCpxTerminalSuccess; }
		}

		public TranslationItem MessageBoxResetDeviceTitle
		{
			get { return messageBoxResetDeviceTitle; }
		}

		public TranslationItem MessageBoxResetDevice
		{
			get { return messageBoxResetDevice; }
		}

		public TranslationItem MessageBoxResetDevicePassword
		{
			get { return messageBoxResetDevicePassword; }
		}

		public TranslationItem MessageBoxResetAxisDataTitle
		{
			get { return messageBoxResetAxisDataTitle; }
		}

		public TranslationItem MessageBoxResetAxisData
		{
			get { return messageBoxResetAxisData; }
		}

		public TranslationItem MessageBoxRestartDeviceTitle
		{
			get { return messageBoxRestartDeviceTitle; }
		}

		public TranslationItem MessageBoxRestartDevice
		{
			get { return messageBoxRestartDevice; }
		}

		/// <summary>
		/// Plugin-version entries come in two title/text pairs, one for not compatible and one for
		/// not recommended. The texts carry no Message suffix.
		/// </summary>
		public TranslationItem MessageBoxPluginVersionNotCompatibleTitle
		{
			get { return messageBoxPluginVersionNotCompatibleTitle; }
		}

		public TranslationItem MessageBoxPluginVersionNotCompatible
		{
			get { return messageBoxPluginVersionNotCompatible; }
		}

		public TranslationItem MessageBoxPluginVersionNotRecommendedTitle
		{
			get { return messageBoxPluginVersionNotRecommendedTitle; }
		}

		public TranslationItem MessageBoxPluginVersionNotRecommended
		{
			get { return messageBoxPluginVersionNotRecommended; }
		}

		/// <summary>
		/// This entry stands alone with no Title partner. It spells the product-style token in
		/// capitals, while the MessageDialog entries below use Tornetor. A text search must match
		/// both casings to find all of them.
		/// </summary>
		public TranslationItem MessageBoxTORNETORControlSetFailed
		{
			get { return messageBoxTORNETORControlSetFailed; }
		}

		/// <summary>
		/// Twelve message-dialog texts share the MessageDialogEnableTornetorControlFor prefix, one
		/// per action named in the suffix. None has its own title property, and the FirmwarDownload
		/// spelling is part of the name.
		/// </summary>
		public TranslationItem MessageDialogEnableTornetorControlForWriteActions
		{
			get { return messageDialogEnableTornetorControlForWriteActions; }
		}

		public TranslationItem MessageDialogEnableTornetorControlForAcknowledgeError
		{
			get { return messageDialogEnableTornetorControlForAcknowledgeError; }
		}

		public TranslationItem MessageDialogEnableTornetorControlForCommissioning
		{
			get { return messageDialogEnableTornetorControlForCommissioning; }
		}

		public TranslationItem MessageDialogEnableTornetorControlForRenaming
		{
			get { return messageDialogEnableTornetorControlForRenaming; }
		}

		public TranslationItem MessageDialogEnableTornetorControlForFirmwarDownload
		{
			get { return messageDialogEnableTornetorControlForFirmwarDownload; }
		}

		public TranslationItem MessageDialogEnableTornetorControlForResetAxisData
		{
			get { return messageDialogEnableTornetorControlForResetAxisData; }
		}

		public TranslationItem MessageDialogEnableTornetorControlForChangingPassword
		{
			get { return messageDialogEnableTornetorControlForChangingPassword; }
		}

		public TranslationItem MessageDialogEnableTornetorControlForOptimizing
		{
			get { return messageDialogEnableTornetorControlForOptimizing; }
		}

		public TranslationItem MessageDialogEnableTornetorControlForDeleteIdentificationData
		{
			get { return messageDialogEnableTornetorControlForDeleteIdentificationData; }
		}

		public TranslationItem MessageDialogEnableTornetorControlForDownload
		{
			get { return messageDialogEnableTornetorControlForDownload; }
		}

		public TranslationItem MessageDialogEnableTornetorControlForSkipMovementTest
		{
			get { return messageDialogEnableTornetorControlForSkipMovementTest; }
		}

		public TranslationItem MessageDialogEnableTornetorControlForResetMovementTest
		{
			get { return messageDialogEnableTornetorControlForResetMovementTest; }
		}

		/// <summary>
		/// Disable/enable-operation dialog entries: one title, seven For texts and a Failed text.
		/// Its FailedTitle is not next to them; it is defined after the reset-identification pair
		/// below, so the group is not contiguous in this class.
		/// </summary>
		public TranslationItem MessageDialogDisableEnableOperationTitle
		{
			get { return messageDialogDisableEnableOperationTitle; }
		}

		public TranslationItem MessageDialogDisableEnableOperationForDownload
		{
			get { return messageDialogDisableEnableOperationForDownload; }
		}

		public TranslationItem MessageDialogDisableEnableOperationForSync
		{
			get { return messageDialogDisableEnableOperationForSync; }
		}

		public TranslationItem MessageDialogDisableEnableOperationForResetAxisData
		{
			get { return messageDialogDisableEnableOperationForResetAxisData; }
		}

		public TranslationItem MessageDialogDisableEnableOperationForFirmwarDownload
		{
			get { return messageDialogDisableEnableOperationForFirmwarDownload; }
		}

		public TranslationItem MessageDialogDisableEnableOperationForDeleteIdentificationData
		{
			get { return messageDialogDisableEnableOperationForDeleteIdentificationData; }
		}

		public TranslationItem MessageDialogDisableEnableOperationForSkipMovementTest
		{
			get { return messageDialogDisableEnableOperationForSkipMovementTest; }
		}

		public TranslationItem MessageDialogDisableEnableOperationForResetMovementTest
		{
			get { return messageDialogDisableEnableOperationForResetMovementTest; }
		}

		public TranslationItem MessageDialogDisableEnableOperationFailed
		{
			get { return messageDialogDisableEnableOperationFailed; }
		}

		/// <summary>
		/// Reset-identification dialog pair: a title and one text for the download case.
		/// </summary>
		public TranslationItem MessageDialogResetIdentificationTitle
		{
			get { return messageDialogResetIdentificationTitle; }
		}

		public TranslationItem MessageDialogResetIdentificationForDownload
		{
			get { return messageDialogResetIdentificationForDownload; }
		}

		public TranslationItem MessageDialogDisableEnableOperationFailedTitle
		{
			get { return messageDialogDisableEnableOperationFailedTitle; }
		}

		/// <summary>
		/// CMAX data-changed dialog pair. The text is MessageDialogCMAXDataChanged, with no Message
		/// suffix.
		/// </summary>
		public TranslationItem MessageDialogCMAXDataChangedTitle
		{
			get { return messageDialogCMAXDataChangedTitle; }
		}

		public TranslationItem MessageDialogCMAXDataChanged
		{
			get { return messageDialogCMAXDataChanged; }
		}

		/// <summary>
		/// Two password-related download texts with no title property of their own: one for an
		/// invalid password and one for no password.
		/// </summary>
		public TranslationItem MessageBoxInvalidPasswordNoDownload
		{
			get { return messageBoxInvalidPasswordNoDownload; }
		}

		public TranslationItem MessageBoxInvalidNoPasswordNoDownload
		{
			get { return messageBoxInvalidNoPasswordNoDownload; }
		}

		/// <summary>
		/// One unsupported-hardware title with three texts, for cylinder, sensor and valve. Each
		/// text is its own field, so the three can differ freely while sharing the one title entry.
		/// </summary>
		public TranslationItem MessageBoxUnsupportedHardwareFoundTitle
		{
			get { return messageBoxUnsupportedHardwareFoundTitle; }
		}

		public TranslationItem MessageBoxUnsupportedHardwareFoundCylinder
		{
			get { return messageBoxUnsupportedHardwareFoundCylinder; }
		}

		public TranslationItem MessageBoxUnsupportedHardwareFoundSensor
		{
			get { return messageBoxUnsupportedHardwareFoundSensor; }
		}

		public TranslationItem MessageBoxUnsupportedHardwareFoundValve
		{
			get { return messageBoxUnsupportedHardwareFoundValve; }
		}

		/// <summary>
		/// Title and text pair whose names carry the number 72. The getters only return items and
		/// attach no meaning to the number.
		/// </summary>
		public TranslationItem MessageBoxError72Title
		{
			get { return messageBoxError72Title; }
		}

		public TranslationItem MessageBoxError72
		{
			get { return messageBoxError72; }
		}

		/// <summary>
		/// One change title followed by four change texts: ChangeText, SimpleChangeText,
		/// ChangeAxisType and ChangeSystemOfUnits. None of the four has a title property of its
		/// own.
		/// </summary>
		public TranslationItem MessageBoxChangeTitle
		{
			get { return messageBoxChangeTitle; }
		}

		public TranslationItem MessageBoxChangeText
		{
			get { return messageBoxChangeText; }
		}

		public TranslationItem MessageBoxSimpleChangeText
		{
			get { return messageBoxSimpleChangeText; }
		}

		public TranslationItem MessageBoxChangeAxisType
		{
			get { return messageBoxChangeAxisType; }
		}

		public TranslationItem MessageBoxChangeSystemOfUnits
		{
			get { return messageBoxChangeSystemOfUnits; }
		}

		/// <summary>
		/// Title/text pairs for the cylinder-data deletion error and for a connection interruption
		/// during a firmware update. Each half is read from its own field.
		/// </summary>
		public TranslationItem MessageBoxDeleteCylinderDataErrorTitle
		{
			get { return messageBoxDeleteCylinderDataErrorTitle; }
		}

		public TranslationItem MessageBoxDeleteCylinderDataError
		{
			get { return messageBoxDeleteCylinderDataError; }
		}

		public TranslationItem MessageBoxConnectionInterruptionDuringFirmwareUpdateTitle
		{
			get { return messageBoxConnectionInterruptionDuringFirmwareUpdateTitle; }
		}

		public TranslationItem MessageBoxConnectionInterruptionDuringFirmwareUpdateMessage
		{
			get { return messageBoxConnectionInterruptionDuringFirmwareUpdateMessage; }
		}

		/// <summary>
		/// Title/message pairs for the workpiece-mass identification, the position-table deletion
		/// and the no-measured-values case. Unlike the entries above, all three texts use the
		/// Message suffix.
		/// </summary>
		public TranslationItem MessageBoxIdentificationWorkPieceMassTitle
		{
			get { return messageBoxIdentificationWorkPieceMassTitle; }
		}

		public TranslationItem MessageBoxIdentificationWorkPieceMassMessage
		{
			get { return messageBoxIdentificationWorkPieceMassMessage; }
		}

		public TranslationItem MessageBoxDeletePositionTableTitle
		{
			get { return messageBoxDeletePositionTableTitle; }
		}

		public TranslationItem MessageBoxDeletePositionTableMessage
		{
			get { return messageBoxDeletePositionTableMessage; }
		}

		public TranslationItem MessageBoxNoMeasuredValuesTitle
		{
			get { return messageBoxNoMeasuredValuesTitle; }
		}

		public TranslationItem MessageBoxNoMeasuredValuesMessage
		{
			get { return messageBoxNoMeasuredValuesMessage; }
		}

		/// <summary>
		/// Slide-option entry, exposed as a title only; no text property with the
		/// MessageBoxChangeSlideOptions prefix sits beside it. Like every getter here, it returns
		/// its field unchanged.
		/// </summary>
		public TranslationItem MessageBoxChangeSlideOptionsTitle
		{
			get { return messageBoxChangeSlideOptionsTitle; }
		}
	}
}
