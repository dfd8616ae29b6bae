// Strings the drives parts read from Translation that no designer part declares; their texts are in Translation.resx.
namespace Zallevia.Tool.Drives.Localisation {

    public partial class Translation {

        public static string AckDiagnosisAxisMessageWrongAxisSelectorText {
            get {
                return ResourceManager.GetString("AckDiagnosisAxisMessageWrongAxisSelectorText", resourceCulture);
            }
        }

        public static string AckDiagnosisAxisMessageWrongAxisSelectorExceptionText {
            get {
                return ResourceManager.GetString("AckDiagnosisAxisMessageWrongAxisSelectorExceptionText", resourceCulture);
            }
        }

        public static string BufferSizeCalculatorParameterWrongDatatypeText {
            get {
                return ResourceManager.GetString("BufferSizeCalculatorParameterWrongDatatypeText", resourceCulture);
            }
        }

        public static string BufferSizeCalculatorInvalidMessageTypeText {
            get {
                return ResourceManager.GetString("BufferSizeCalculatorInvalidMessageTypeText", resourceCulture);
            }
        }

        public static string SynchronousBinaryClientSynchroniseTimeText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSynchroniseTimeText", resourceCulture);
            }
        }

        public static string SynchronousBinaryClientSynchroniseTimeFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSynchroniseTimeFailedText", resourceCulture);
            }
        }

        public static string AutotuningAbs {
            get {
                return ResourceManager.GetString("AutotuningAbs", resourceCulture);
            }
        }

        public static string AutotuningImaginaryPart {
            get {
                return ResourceManager.GetString("AutotuningImaginaryPart", resourceCulture);
            }
        }

        public static string AutotuningRealPart {
            get {
                return ResourceManager.GetString("AutotuningRealPart", resourceCulture);
            }
        }

        public static string AutotuningFrequencies {
            get {
                return ResourceManager.GetString("AutotuningFrequencies", resourceCulture);
            }
        }

        public static string AutotuningFrequencyResponseText {
            get {
                return ResourceManager.GetString("AutotuningFrequencyResponseText", resourceCulture);
            }
        }

        public static string AutotuningPhaseResponseText {
            get {
                return ResourceManager.GetString("AutotuningPhaseResponseText", resourceCulture);
            }
        }

        public static string AxisInternalGearText {
            get {
                return ResourceManager.GetString("AxisInternalGearText", resourceCulture);
            }
        }

        public static string CamSwitchCurrentModuloPositionAdornerName {
            get {
                return ResourceManager.GetString("CamSwitchCurrentModuloPositionAdornerName", resourceCulture);
            }
        }

        public static string ParameterGroupEnumToTitleNotchFilterText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleNotchFilterText", resourceCulture);
            }
        }

        public static string AddressToolParametersWrapperWarningText {
            get {
                return ResourceManager.GetString("AddressToolParametersWrapperWarningText", resourceCulture);
            }
        }

        public static string AxisPageViewModelUsableStrokeText {
            get {
                return ResourceManager.GetString("AxisPageViewModelUsableStrokeText", resourceCulture);
            }
        }

        public static string AxisPageViewModelWorkingStrokeText {
            get {
                return ResourceManager.GetString("AxisPageViewModelWorkingStrokeText", resourceCulture);
            }
        }

        public static string AxisPartViewModelFallbackText {
            get {
                return ResourceManager.GetString("AxisPartViewModelFallbackText", resourceCulture);
            }
        }

        public static string BaseContextMenuViewControlText {
            get {
                return ResourceManager.GetString("BaseContextMenuViewControlText", resourceCulture);
            }
        }

        public static string BaseContextMenuViewControlBlockedText {
            get {
                return ResourceManager.GetString("BaseContextMenuViewControlBlockedText", resourceCulture);
            }
        }

        public static string BaseContextMenuViewPowerstageText {
            get {
                return ResourceManager.GetString("BaseContextMenuViewPowerstageText", resourceCulture);
            }
        }

        public static string BaseContextMenuViewReInitialisationRequiredText {
            get {
                return ResourceManager.GetString("BaseContextMenuViewReInitialisationRequiredText", resourceCulture);
            }
        }

        public static string BaseContextMenuViewRestartRequiredText {
            get {
                return ResourceManager.GetString("BaseContextMenuViewRestartRequiredText", resourceCulture);
            }
        }

        public static string BasePageViewModelPageDisabledMessageText {
            get {
                return ResourceManager.GetString("BasePageViewModelPageDisabledMessageText", resourceCulture);
            }
        }

        public static string BasePageViewModelPageDisabledText {
            get {
                return ResourceManager.GetString("BasePageViewModelPageDisabledText", resourceCulture);
            }
        }

        public static string BaseToolContextMenuViewModelCancelText {
            get {
                return ResourceManager.GetString("BaseToolContextMenuViewModelCancelText", resourceCulture);
            }
        }

        public static string BaseToolContextMenuViewModelMasterControlWarningText {
            get {
                return ResourceManager.GetString("BaseToolContextMenuViewModelMasterControlWarningText", resourceCulture);
            }
        }

        public static string BaseToolContextMenuViewModelMasterControlWarningTitleText {
            get {
                return ResourceManager.GetString("BaseToolContextMenuViewModelMasterControlWarningTitleText", resourceCulture);
            }
        }

        public static string BaseToolContextMenuViewModelPowerstageRenInitText {
            get {
                return ResourceManager.GetString("BaseToolContextMenuViewModelPowerstageRenInitText", resourceCulture);
            }
        }

        public static string BaseToolContextMenuViewModelReInitDeviceQuestionText {
            get {
                return ResourceManager.GetString("BaseToolContextMenuViewModelReInitDeviceQuestionText", resourceCulture);
            }
        }

        public static string BaseToolContextMenuViewModelReInitDeviceText {
            get {
                return ResourceManager.GetString("BaseToolContextMenuViewModelReInitDeviceText", resourceCulture);
            }
        }

        public static string BaseToolContextMenuViewModelRestartDeviceOnlyText {
            get {
                return ResourceManager.GetString("BaseToolContextMenuViewModelRestartDeviceOnlyText", resourceCulture);
            }
        }

        public static string BaseToolContextMenuViewModelRestartDeviceQuestionText {
            get {
                return ResourceManager.GetString("BaseToolContextMenuViewModelRestartDeviceQuestionText", resourceCulture);
            }
        }

        public static string BaseToolContextMenuViewModelRestartDeviceText {
            get {
                return ResourceManager.GetString("BaseToolContextMenuViewModelRestartDeviceText", resourceCulture);
            }
        }

        public static string BaseToolContextMenuViewModelStoreAndRestartText {
            get {
                return ResourceManager.GetString("BaseToolContextMenuViewModelStoreAndRestartText", resourceCulture);
            }
        }

        public static string BaseToolContextMenuViewModelStoreOnDeviceText {
            get {
                return ResourceManager.GetString("BaseToolContextMenuViewModelStoreOnDeviceText", resourceCulture);
            }
        }

        public static string BaseToolContextMenuViewModelWaitText {
            get {
                return ResourceManager.GetString("BaseToolContextMenuViewModelWaitText", resourceCulture);
            }
        }

        public static string BaseToolContextMenuViewReInitialisationRequiredText {
            get {
                return ResourceManager.GetString("BaseToolContextMenuViewReInitialisationRequiredText", resourceCulture);
            }
        }

        public static string BitsInGnXIST1 {
            get {
                return ResourceManager.GetString("BitsInGnXIST1", resourceCulture);
            }
        }

        public static string BitsInGnXIST1Description {
            get {
                return ResourceManager.GetString("BitsInGnXIST1Description", resourceCulture);
            }
        }

        public static string BitsInGnXIST2 {
            get {
                return ResourceManager.GetString("BitsInGnXIST2", resourceCulture);
            }
        }

        public static string BitsInGnXIST2Description {
            get {
                return ResourceManager.GetString("BitsInGnXIST2Description", resourceCulture);
            }
        }

        public static string CalculationPositionGain {
            get {
                return ResourceManager.GetString("CalculationPositionGain", resourceCulture);
            }
        }

        public static string CamCharacteristicsDescriptionText {
            get {
                return ResourceManager.GetString("CamCharacteristicsDescriptionText", resourceCulture);
            }
        }

        public static string CamCharacteristicsWizardTypeText {
            get {
                return ResourceManager.GetString("CamCharacteristicsWizardTypeText", resourceCulture);
            }
        }

        public static string CamSetWrapperDeleteQuestionText {
            get {
                return ResourceManager.GetString("CamSetWrapperDeleteQuestionText", resourceCulture);
            }
        }

        public static string CamSetWrapperDeleteText {
            get {
                return ResourceManager.GetString("CamSetWrapperDeleteText", resourceCulture);
            }
        }

        public static string ChangeUsernameAndPasswordForFutureConnectionsText {
            get {
                return ResourceManager.GetString("ChangeUsernameAndPasswordForFutureConnectionsText", resourceCulture);
            }
        }

        public static string ChangeUsernameAndPasswordForFutureConnectionsTitleText {
            get {
                return ResourceManager.GetString("ChangeUsernameAndPasswordForFutureConnectionsTitleText", resourceCulture);
            }
        }

        public static string ClosedLoopPageViewModelCalculatingText {
            get {
                return ResourceManager.GetString("ClosedLoopPageViewModelCalculatingText", resourceCulture);
            }
        }

        public static string ClosedLoopPageViewModelWaitText {
            get {
                return ResourceManager.GetString("ClosedLoopPageViewModelWaitText", resourceCulture);
            }
        }

        public static string ClosedLoopSetWrapperAssignToActiveQuestionText {
            get {
                return ResourceManager.GetString("ClosedLoopSetWrapperAssignToActiveQuestionText", resourceCulture);
            }
        }

        public static string ClosedLoopSetWrapperAssignToActiveTitleText {
            get {
                return ResourceManager.GetString("ClosedLoopSetWrapperAssignToActiveTitleText", resourceCulture);
            }
        }

        public static string ClosedLoopSetWrapperCloseLoopSetText {
            get {
                return ResourceManager.GetString("ClosedLoopSetWrapperCloseLoopSetText", resourceCulture);
            }
        }

        public static string AxisPartViewModelNameText {
            get {
                return ResourceManager.GetString("AxisPartViewModelNameText", resourceCulture);
            }
        }

        public static string AxisPartViewModelInfoText {
            get {
                return ResourceManager.GetString("AxisPartViewModelInfoText", resourceCulture);
            }
        }

        public static string AxisWizardHeaderText {
            get {
                return ResourceManager.GetString("AxisWizardHeaderText", resourceCulture);
            }
        }

        public static string AxisWizardApplyText {
            get {
                return ResourceManager.GetString("AxisWizardApplyText", resourceCulture);
            }
        }

        public static string ApplicationDataConfigurationViewModelEnterApplicationDataText {
            get {
                return ResourceManager.GetString("ApplicationDataConfigurationViewModelEnterApplicationDataText", resourceCulture);
            }
        }

        public static string ApplicationDataTitle {
            get {
                return ResourceManager.GetString("ApplicationDataTitle", resourceCulture);
            }
        }
    }
}
