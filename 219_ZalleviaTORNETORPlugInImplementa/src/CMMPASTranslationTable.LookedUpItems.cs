namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs
{
    public partial class CMMPASTranslationTable
    {
        /// <summary>The keys the dialogs and controls look up in the table by their text (the table has no property for them).</summary>
        private static readonly string[] LookedUpKeys =
        {
            "CmmpAs.Managers.CmmpAsDefaultsManager.Text.Unlimited",
            "CmmpAs.UI.Controls.DockableDiagnosisControl.Permanent",
            "CmmpAs.UI.Controls.DockableDiagnosisControl.Temporary",
            "CmmpAs.UI.Controls.PersDataDiagControl.AdditionalInformation",
            "CmmpAs.UI.Controls.PersDataDiagControl.FaultNumber",
            "CmmpAs.UI.Controls.PersDataDiagControl.Number",
            "CmmpAs.UI.Controls.PersDataDiagControl.Timestamp",
            "CmmpAs.UI.Controls.PersDataDiagControl.Type",
            "CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Messages.ChangesHeader",
            "CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Messages.EmptyOptionSlot1",
            "CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Messages.EmptyOptionSlot2",
            "CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Messages.ExchangeOptionSlots",
            "CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Messages.NoChangesHeader",
            "CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Messages.WarningChangeRS485Manually",
            "CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Messages.WarningChangeSERCOSManually",
            "CmmpAs.UI.Dialogs.CompatibilityModeEnableDialog.Title",
            "CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Messages.ChangesHeader",
            "CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Messages.EmptyOptionSlot1",
            "CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Messages.EmptyOptionSlot2",
            "CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Messages.ExchangeOptionSlots",
            "CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Messages.NoChangesHeader",
            "CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Messages.WarningChangeRS485Manually",
            "CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Messages.WarningChangeSERCOSManually",
            "CmmpAs.UI.Dialogs.CompatibleDeviceSubstitutionDialog.Title",
            "CmmpAs.UI.ParameterPages.Controller.Fieldbus.EthernetIpParametersPage.ParameterisationInterfaceError",
            "CmmpAs.UI.ParameterPages.Controller.Safety.BaseSafetyPage.Messages.ConfirmModuleChange.Caption",
            "CmmpAs.UI.ParameterPages.Controller.Safety.BaseSafetyPage.Messages.ConfirmModuleChange.Text",
            "MessageDialog_FinishedFirmwareDownload",
            "MessageDialog_FinishedFirmwareDownloadTitle",
            "MessageDialog_FirmwareDownloadFailed",
            "MessageDialog_FirmwareDownloadFailedHeader",
            "MessageDialog_NoFirmwareSelected",
            "MessageDialog_ProceedFirmwareDownload",
            "MessageDialog_WarningTitle",
            "UserDefinedMotorInvalidName",
            "UserDefinedMotorManagementDeleteMotorCaption",
            "UserDefinedMotorManagementDeleteMotorErrorCaption",
            "UserDefinedMotorManagementDeleteMotorText",
            "UserDefinedMotorManagementDeleteMotorUnauthorizedAccessText",
            "UserDefinedMotorManagementExportMotorErrorCaption",
            "UserDefinedMotorManagementExportMotorUnauthorizedAccessText",
            "UserDefinedMotorManagementFileFilter",
            "UserDefinedMotorManagementImportMotorAlreadyExistsCaption",
            "UserDefinedMotorManagementImportMotorAlreadyExistsText",
            "UserDefinedMotorManagementImportMotorErrorCaption",
            "UserDefinedMotorManagementImportMotorInvalidText",
            "UserDefinedMotorManagementImportMotorUnauthorizedAccessText",
            "UserDefinedMotorManagementRenameMotorAlreadyExistsCaption",
            "UserDefinedMotorManagementRenameMotorAlreadyExistsText",
            "UserDefinedMotorManagementSaveMotorAlreadyExistsCaption",
            "UserDefinedMotorManagementSaveMotorAlreadyExistsText",
            "UserDefinedMotorManagementSaveMotorErrorCaption",
            "UserDefinedMotorManagementSaveMotorSuccessful",
            "UserDefinedMotorManagementSaveMotorSuccessfulCaption",
            "UserDefinedMotorManagementSaveMotorUnauthorizedAccessText",
            "UserDefinedMotorManagementTitle",
            "UserDefinedMotorParameterInvalidCaption",
            "UserDefinedMotorParameterInvalidText",
            "UserDefinedMotorSaveErrorText",
            "UserDefinedMotorSettingsTabPageMeasuringSystem",
            "UserDefinedMotorSettingsTabPageSpecification",
            "UserDefinedMotorSettingsTabPageTemperetaureMonitoring",
            "UserDefinedMotorSettingsTitle",
            "UserDefinedMotorWrongFileVersion",
            "UserDefinedMotorWrongFileVersionTitle",
        };

        /// <summary>Adds the items the dialogs and controls look up by their key (their text the key, as the table's others).</summary>
        internal void AddLookedUpItems()
        {
            foreach (string key in LookedUpKeys)
            {
                CreateItem(key);
            }
        }
    }
}
