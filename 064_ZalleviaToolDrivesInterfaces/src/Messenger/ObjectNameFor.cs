// The names the message types of MessageTypeDefines are registered under, read from ObjectNameFor (a class a name
// generator makes for each assembly from its [Names] attributes); each name is the member's own name, chosen because no
// file names them.
namespace Zallevia.Plugin
{
    internal static class ObjectNameFor
    {
        public const string ActiveRoleChanged = nameof(ActiveRoleChanged);
        public const string AskUserForResetAllDistanceBasedValuesByUserUnitChangedQuestion = nameof(AskUserForResetAllDistanceBasedValuesByUserUnitChangedQuestion);
        public const string AskUserForSoftwareLimitsChangedQuestion = nameof(AskUserForSoftwareLimitsChangedQuestion);
        public const string AutotuningResultSet = nameof(AutotuningResultSet);
        public const string CommunicationErrorDetected = nameof(CommunicationErrorDetected);
        public const string ConnectWithDeviceWithoutFileSystemEnabledChanged = nameof(ConnectWithDeviceWithoutFileSystemEnabledChanged);
        public const string ContextChanged = nameof(ContextChanged);
        public const string ControlLoadingTime = nameof(ControlLoadingTime);
        public const string CopyToAsyncFinished = nameof(CopyToAsyncFinished);
        public const string CopyToAsyncStarted = nameof(CopyToAsyncStarted);
        public const string CopyToAsyncStateRequest = nameof(CopyToAsyncStateRequest);
        public const string CurrentDiagnosisMessagesChanged = nameof(CurrentDiagnosisMessagesChanged);
        public const string CurrentDiagnosisMessagesRequest = nameof(CurrentDiagnosisMessagesRequest);
        public const string DataDefinitionsRequest = nameof(DataDefinitionsRequest);
        public const string DataErrorStateChanged = nameof(DataErrorStateChanged);
        public const string DataLoadingTime = nameof(DataLoadingTime);
        public const string DataModelBeforeSave = nameof(DataModelBeforeSave);
        public const string DataModelDirty = nameof(DataModelDirty);
        public const string DataModelDirtyRequest = nameof(DataModelDirtyRequest);
        public const string DataModelLoaded = nameof(DataModelLoaded);
        public const string DataModelOnlineParameterChanged = nameof(DataModelOnlineParameterChanged);
        public const string DataModelSavedChanged = nameof(DataModelSavedChanged);
        public const string DataModelSavedRequest = nameof(DataModelSavedRequest);
        public const string DataTypeDefinitionsRequest = nameof(DataTypeDefinitionsRequest);
        public const string DataWarningStateChanged = nameof(DataWarningStateChanged);
        public const string DebugModeChanged = nameof(DebugModeChanged);
        public const string DefaultDataModelLoadFinished = nameof(DefaultDataModelLoadFinished);
        public const string DefaultDataModelLoadStarted = nameof(DefaultDataModelLoadStarted);
        public const string DefaultXmlStateChanged = nameof(DefaultXmlStateChanged);
        public const string DefaultXmlStateRequest = nameof(DefaultXmlStateRequest);
        public const string DeveloperModeChanged = nameof(DeveloperModeChanged);
        public const string DeviceAnsweringStateChanged = nameof(DeviceAnsweringStateChanged);
        public const string DiagnosisDefinitionsRequest = nameof(DiagnosisDefinitionsRequest);
        public const string DisableDriveConfiguration = nameof(DisableDriveConfiguration);
        public const string DisconnectFinished = nameof(DisconnectFinished);
        public const string DriveConfigurationChanged = nameof(DriveConfigurationChanged);
        public const string DriveConfigurationChanging = nameof(DriveConfigurationChanging);
        public const string DriveConfigurationChangingRequest = nameof(DriveConfigurationChangingRequest);
        public const string DriveConfigurationIsInApplyAxisChanged = nameof(DriveConfigurationIsInApplyAxisChanged);
        public const string DriveConfigurationIsInApplyConnectionShaftChanged = nameof(DriveConfigurationIsInApplyConnectionShaftChanged);
        public const string DriveConfigurationIsInApplyGearChanged = nameof(DriveConfigurationIsInApplyGearChanged);
        public const string DriveConfigurationIsInApplyMotorChanged = nameof(DriveConfigurationIsInApplyMotorChanged);
        public const string DriveConfigurationIsInApplyMountingKitChanged = nameof(DriveConfigurationIsInApplyMountingKitChanged);
        public const string DriveConfigurationIsInApplyServoDriveChanged = nameof(DriveConfigurationIsInApplyServoDriveChanged);
        public const string DriveConfigurationVisualSelectionChanged = nameof(DriveConfigurationVisualSelectionChanged);
        public const string EnableDriveConfiguration = nameof(EnableDriveConfiguration);
        public const string EnumDefinitionsRequest = nameof(EnumDefinitionsRequest);
        public const string ErroneousDisconectionChanged = nameof(ErroneousDisconectionChanged);
        public const string EtherCatConnectionDataChanged = nameof(EtherCatConnectionDataChanged);
        public const string FastLiveModeHasNewData = nameof(FastLiveModeHasNewData);
        public const string FirmwareCsvStateChanged = nameof(FirmwareCsvStateChanged);
        public const string FirmwareDataModelLoadFinished = nameof(FirmwareDataModelLoadFinished);
        public const string FirmwareDataModelLoadStarted = nameof(FirmwareDataModelLoadStarted);
        public const string FirmwareXmlStateChanged = nameof(FirmwareXmlStateChanged);
        public const string FirmwareXmlStateRequest = nameof(FirmwareXmlStateRequest);
        public const string HasAnybodyEngpMasterControlChanged = nameof(HasAnybodyEngpMasterControlChanged);
        public const string HasAnybodyEngpPowerstageChanged = nameof(HasAnybodyEngpPowerstageChanged);
        public const string HasAnybodyMasterControlChanged = nameof(HasAnybodyMasterControlChanged);
        public const string HasAnybodyPowerstageChanged = nameof(HasAnybodyPowerstageChanged);
        public const string HasMasterControlChanged = nameof(HasMasterControlChanged);
        public const string HasPowerstageChanged = nameof(HasPowerstageChanged);
        public const string HideItemDetailSidebar = nameof(HideItemDetailSidebar);
        public const string HistoryDiagnosisMessagesRequest = nameof(HistoryDiagnosisMessagesRequest);
        public const string InternalParametersChanged = nameof(InternalParametersChanged);
        public const string InvalidClosedLoopData = nameof(InvalidClosedLoopData);
        public const string IsApplyingDriveComponentChanged = nameof(IsApplyingDriveComponentChanged);
        public const string IsApplyingDriveComponentRequest = nameof(IsApplyingDriveComponentRequest);
        public const string IsDataModelChangingChanged = nameof(IsDataModelChangingChanged);
        public const string IsDataModelChangingRequest = nameof(IsDataModelChangingRequest);
        public const string IsDebugModeChangedRequest = nameof(IsDebugModeChangedRequest);
        public const string IsDeveloperModeChangedRequest = nameof(IsDeveloperModeChangedRequest);
        public const string LastOverPlotTraceResultChanged = nameof(LastOverPlotTraceResultChanged);
        public const string LoadAsyncFinished = nameof(LoadAsyncFinished);
        public const string LoadAsyncStarted = nameof(LoadAsyncStarted);
        public const string LoadAsyncStateRequest = nameof(LoadAsyncStateRequest);
        public const string LoadProjectTime = nameof(LoadProjectTime);
        public const string LoggingMethodType = nameof(LoggingMethodType);
        public const string LogicConnectionQualityChanged = nameof(LogicConnectionQualityChanged);
        public const string LogicConnectionQualityRequest = nameof(LogicConnectionQualityRequest);
        public const string MethodDefinitionRequest = nameof(MethodDefinitionRequest);
        public const string MethodDefinitionsRequest = nameof(MethodDefinitionsRequest);
        public const string NavigateToHardwaeSwitchesStepMessage = nameof(NavigateToHardwaeSwitchesStepMessage);
        public const string NavigateToHomingStepMessage = nameof(NavigateToHomingStepMessage);
        public const string NoConfiguration = nameof(NoConfiguration);
        public const string ObservableParametersChanged = nameof(ObservableParametersChanged);
        public const string OnlineStateRequest = nameof(OnlineStateRequest);
        public const string OptionalCsvStateRequest = nameof(OptionalCsvStateRequest);
        public const string OptionalDataModelLoadFinished = nameof(OptionalDataModelLoadFinished);
        public const string OptionalDataModelLoadStarted = nameof(OptionalDataModelLoadStarted);
        public const string OptionalXmlStateRequest = nameof(OptionalXmlStateRequest);
        public const string PasteFromAsyncFinished = nameof(PasteFromAsyncFinished);
        public const string PasteFromAsyncStarted = nameof(PasteFromAsyncStarted);
        public const string PasteFromAsyncStateRequest = nameof(PasteFromAsyncStateRequest);
        public const string PhysicalQuantitiesRequest = nameof(PhysicalQuantitiesRequest);
        public const string ReInitInProgressChanged = nameof(ReInitInProgressChanged);
        public const string ReInitRebootRequestedChanged = nameof(ReInitRebootRequestedChanged);
        public const string ReInitRebootRequestedRequest = nameof(ReInitRebootRequestedRequest);
        public const string ReInitRequestedChanged = nameof(ReInitRequestedChanged);
        public const string ReInitRequestedRequest = nameof(ReInitRequestedRequest);
        public const string ReadFirmwareDeviceXmlProgress = nameof(ReadFirmwareDeviceXmlProgress);
        public const string ReinitRequestedToolParameterRequest = nameof(ReinitRequestedToolParameterRequest);
        public const string SaveAsyncFinished = nameof(SaveAsyncFinished);
        public const string SaveAsyncStarted = nameof(SaveAsyncStarted);
        public const string SaveAsyncStateRequest = nameof(SaveAsyncStateRequest);
        public const string SaveProjectTime = nameof(SaveProjectTime);
        public const string SelectedTraceResultChanged = nameof(SelectedTraceResultChanged);
        public const string ServiceLoadingTime = nameof(ServiceLoadingTime);
        public const string ServoDriveSelectionChanged = nameof(ServoDriveSelectionChanged);
        public const string ShowControllerEepromComparisonDialog = nameof(ShowControllerEepromComparisonDialog);
        public const string ShowInfoBox = nameof(ShowInfoBox);
        public const string ShowInfoBoxWithExpander = nameof(ShowInfoBoxWithExpander);
        public const string ShowItemDetailSidebar = nameof(ShowItemDetailSidebar);
        public const string ShowMessageBoxDialog = nameof(ShowMessageBoxDialog);
        public const string ShowMotorEepromComparisonDialog = nameof(ShowMotorEepromComparisonDialog);
        public const string ShowPasswordInvalid = nameof(ShowPasswordInvalid);
        public const string ShowProgressDialog = nameof(ShowProgressDialog);
        public const string ShowUnsavedChangesToDeviceDetectedDialog = nameof(ShowUnsavedChangesToDeviceDetectedDialog);
        public const string ShowUserConnectAndTransferToDevice = nameof(ShowUserConnectAndTransferToDevice);
        public const string ShowUserNamePasswordInvalid = nameof(ShowUserNamePasswordInvalid);
        public const string ShowUserOverrideDeviceValues = nameof(ShowUserOverrideDeviceValues);
        public const string ShowUserOverrideProjectValues = nameof(ShowUserOverrideProjectValues);
        public const string ShowUserOverrideProjectValuesInvalidParameters = nameof(ShowUserOverrideProjectValuesInvalidParameters);
        public const string ShowUserSyncConfiguration = nameof(ShowUserSyncConfiguration);
        public const string ToolGroupsRequest = nameof(ToolGroupsRequest);
        public const string ToolParameterErrorsChanged = nameof(ToolParameterErrorsChanged);
        public const string ToolValueApproximated = nameof(ToolValueApproximated);
        public const string ToolValueErrorsChanged = nameof(ToolValueErrorsChanged);
        public const string ToolValueWarningsChanged = nameof(ToolValueWarningsChanged);
        public const string TraceFilesLoadingFromDataSetsCounter = nameof(TraceFilesLoadingFromDataSetsCounter);
        public const string TraceFilesLoadingFromDataSetsFinished = nameof(TraceFilesLoadingFromDataSetsFinished);
        public const string TraceFilesLoadingFromDataSetsStarted = nameof(TraceFilesLoadingFromDataSetsStarted);
        public const string TraceModeChanged = nameof(TraceModeChanged);
        public const string TraceResultAdded = nameof(TraceResultAdded);
        public const string UnitsHaveChanged = nameof(UnitsHaveChanged);
        public const string UnitsHaveChangedWithCalculation = nameof(UnitsHaveChangedWithCalculation);
        public const string UnitsHaveChangedWithoutCalculation = nameof(UnitsHaveChangedWithoutCalculation);
        public const string UnsavedChangesToDeviceDetected = nameof(UnsavedChangesToDeviceDetected);
        public const string UrgentLiveModeHasNewData = nameof(UrgentLiveModeHasNewData);
    }
}

namespace Zallevia.Plugin.Annotations
{
    /// <summary>Marks a type whose names the name generator puts into ObjectNameFor.</summary>
    [System.AttributeUsage(System.AttributeTargets.All, AllowMultiple = true)]
    internal sealed class NamesAttribute : System.Attribute
    {
        public NamesAttribute(string[] names)
        {
            Names = names;
        }

        public string[] Names { get; }
    }
}
