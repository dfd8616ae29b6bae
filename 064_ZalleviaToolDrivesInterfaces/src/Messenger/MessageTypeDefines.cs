using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Numerics;
using System.Security;
using System.Windows;
using Zallevia.Drives.Configuration.Interfaces.ClosedLoopConfiguration.Interfaces;
using Zallevia.Plugin;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN0._0.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Autotuning;
using Zallevia.Tool.Drives.Interfaces.Logic.ConnectionHandler;
using Zallevia.Tool.Drives.Interfaces.Logic.Diagnosis;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Logic.Formulas;
using Zallevia.Tool.Drives.Interfaces.Logic.Named;
using Zallevia.Tool.Drives.Interfaces.Logic.Named.Builder;
using Zallevia.Tool.Drives.Interfaces.Logic.Named.Exception;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Interfaces.XmlConverter.Interfaces;
using Zallevia.Tool.Drives.LogicBase.LiveModeHandler;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.ToolData.Contract;
using SdkMessageArgs = Zallevia.Tool.Sdk.Messenger.Interfaces.MessageArgs;

namespace Zallevia.Tool.Drives.Interfaces.Messenger
{
    /// <summary>
    /// Central registry of the named message types that parts of the tool use to talk to each other
    /// through the messenger. Each entry is a static readonly instance built from a name and, in
    /// most cases, one or more interface types passed after the name. Only the last few entries
    /// (the timing and IsInApply messages) lack readonly and so can be reassigned. The initializers
    /// only read names from ObjectNameFor or use string literals, and never read another field of
    /// this class, so reordering the fields does not change the values they get.
    /// </summary>
    public static class MessageTypeDefines
    {

        /// <summary>
        /// Request that asks the user interface to show a message box. Besides IUserInterface, it
        /// also lists ITestViolatesMessengerRules, which a handful of other entries in this class
        /// list as well.
        /// </summary>
        public static readonly RequestMessageBoxMessageType ShowMessageBoxDialog = new RequestMessageBoxMessageType(ObjectNameFor.ShowMessageBoxDialog, typeof(IUserInterface), typeof(ITestViolatesMessengerRules));
        /// <summary>
        /// Request that asks the user interface to show a progress dialog. It is built from the
        /// same kind of name as ShowMessageBoxDialog but lists only IUserInterface.
        /// </summary>
        public static readonly RequestProgressDialogMessageType ShowProgressDialog = new RequestProgressDialogMessageType(ObjectNameFor.ShowProgressDialog, typeof(IUserInterface));
        /// <summary>
        /// Built from the same name as ShowProgressDialog and of the same request type, but with
        /// INotifyPropertyChanged in place of IUserInterface. Code that tells message types apart
        /// by name alone will not distinguish the two.
        /// </summary>
        public static readonly RequestProgressDialogMessageType ShowFirstSetup = new RequestProgressDialogMessageType(ObjectNameFor.ShowProgressDialog, typeof(INotifyPropertyChanged));

        /// <summary>FirstSetupWizardClosed - Wizard got closed.</summary>
        /// <remarks>BoolMessageArgs is empty.</remarks>
        public static readonly MessageType<BoolMessageArgs> FirstSetupWizardClosed = new MessageType<BoolMessageArgs>("CloseFirstSetupWizard");

        /// <summary>ReInitRequestedChanged - Setting changed, if a re-initialization got requested (reboot bootloder or controller-reinitialization of switch-mode)</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly MessageType<BoolMessageArgs> ReInitRequestedChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.ReInitRequestedChanged, typeof(ILogic));

        /// <summary>ReInitInProgressChanged - Re-initialization state changed. (reboot bootloder or controller-reinitialization of switch-mode)</summary>
        /// <remarks>BoolMessageArgs contains the state. True is default device, false is already re-initialized </remarks>
        public static readonly MessageType<BoolMessageArgs> ReInitInProgressChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.ReInitInProgressChanged, typeof(ILogic));

        /// <summary>ReInitRebootRequestedChanged - The reboot state changed (reboot bootloder or controller-reinitialization of switch-mode). Can only be changed by the Logic.</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly IMessageType<BoolMessageArgs> ReInitRebootRequestedChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.ReInitRebootRequestedChanged, typeof(ILogic));

        /// <summary>
        /// Request whose answer is a bool. It is the dialog counterpart of
        /// UnsavedChangesToDeviceDetectedChanged below, which is a broadcast built from
        /// ObjectNameFor.UnsavedChangesToDeviceDetected rather than from this dialog name.
        /// </summary>
        public static readonly RequestMessageType<bool> ShowUnsavedChangesToDeviceDetectedDialog =
            new RequestMessageType<bool>(ObjectNameFor.ShowUnsavedChangesToDeviceDetectedDialog, typeof(IUserInterface));

        /// <summary>UnsavedChangesToDeviceDetectedChanged - Setting changed, if unsaved changes to the device got detected</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly MessageType<BoolMessageArgs> UnsavedChangesToDeviceDetectedChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.UnsavedChangesToDeviceDetected, typeof(ILogic));

        /// <summary>ReInitRequestedRequest - returns if the device reported a boot error and reInit is possible.</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly RequestMessageType<bool> ReInitRequestedRequest = new RequestMessageType<bool>(ObjectNameFor.ReInitRequestedRequest, typeof(ILogic));

        /// <summary>ReInitRebootRequestedRequest - returns if the device reported a boot error and reInit of bootloader is possible.</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly RequestMessageType<bool> ReInitRebootRequestedRequest = new RequestMessageType<bool>(ObjectNameFor.ReInitRebootRequestedRequest, typeof(ILogic));


        /// <summary>ActiveRoleChanged - Active role changed.</summary>
        /// <remarks>BoolMessageArgs does not contain the role.</remarks>
        public static readonly MessageType<BoolMessageArgs> ActiveRoleChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.ActiveRoleChanged, typeof(IDataModel));

        /// <summary>DeveloperModeChanged - Developer mode changed.</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly MessageType<BoolMessageArgs> DeveloperModeChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.DeveloperModeChanged, typeof(ILogic));

        /// <summary>DebugModeChanged - Debug mode changed.</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly MessageType<BoolMessageArgs> DebugModeChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.DebugModeChanged, typeof(ILogic), typeof(INotifyPropertyChanged));

        /// <summary>LogicConnectionQualityChanged - Logic connection quality changed.</summary>
        /// <remarks>DataMessageArgs contains the state.</remarks>
        public static readonly MessageType<DataMessageArgs<LogicConnectionQuality>> LogicConnectionQualityChanged = new MessageType<DataMessageArgs<LogicConnectionQuality>>(ObjectNameFor.LogicConnectionQualityChanged, typeof(ILogic));

        /// <summary>LogicConnectionQualityRequest - Request the current connection quality state.</summary>
        /// <remarks>DataMessageArgs contains the state.</remarks>
        public static readonly RequestMessageType<bool> LogicConnectionQualityRequest = new RequestMessageType<bool>(ObjectNameFor.LogicConnectionQualityRequest);

        /// <summary>ErroneousDisconectionChanged - Connection Disconnect unintentionally.</summary>
        /// <remarks>MessageArgs.</remarks>
        public static readonly MessageType<SdkMessageArgs> ErroneousDisconectionChanged = new MessageType<SdkMessageArgs>(ObjectNameFor.ErroneousDisconectionChanged, typeof(IConnection));

        /// <summary>OnlineStateRequest - Request the current online state.</summary>
        /// <remarks>BoolMessageArgs contains the Role <em>(not anymore?)</em>.</remarks>
        public static readonly RequestMessageType<bool> OnlineStateRequest = new RequestMessageType<bool>(ObjectNameFor.OnlineStateRequest, typeof(ICommunication));

        /// <summary>ConnectionQualityChanged - connection quality changed.</summary>
        /// <remarks>BoolMessageArgs does not contain the state.</remarks>
        public static readonly MessageType<BoolMessageArgs> ConnectionQualityChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.DeviceAnsweringStateChanged, typeof(ICommunication));

        /// <summary>LogicConnectionStateRequest - Request the current logic connection state.</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly RequestMessageType<LogicOnlineState> LogicConnectionStateRequest = new RequestMessageType<LogicOnlineState>("Logic_ConnectionStateRequest", typeof(ILogic));

        /// <summary>ConnectionStateChanged - logic connection state changed.</summary>
        /// <remarks>ChangedDataMessageArgs contains the current state as well as the previous state.</remarks>
        public static readonly MessageType<ChangedDataMessageArgs<LogicOnlineState>> LogicConnectionStateChanged = new MessageType<ChangedDataMessageArgs<LogicOnlineState>>("Logic_ConnectionStateChanged", typeof(ILogic), typeof(ITestViolatesMessengerRules));

        /// <summary>CommunicationErrorDetected - A CommunicationError has been detected while online.</summary>
        /// <remarks>TextMessageArgs contains the textual description of the error.</remarks>
        public static readonly MessageType<TextMessageArgs> CommunicationErrorDetected = new MessageType<TextMessageArgs>(ObjectNameFor.CommunicationErrorDetected, typeof(IParameterisation), typeof(ILogic), typeof(IConnection), typeof(Communication.BIN1._0.Messages.IMessage));

        /// <summary>LoggingMethodType - Beschreibt richtung der Kommunikation. Versandt wird das an den Tool2Tool Plugin. Empfangen muss er es nicht.</summary>
        /// <remarks>TextMessageArgs contains the Communication information.</remarks>
        public static readonly MessageType<TextMessageArgs> LoggingMethodType = new MessageType<TextMessageArgs>(ObjectNameFor.LoggingMethodType);

        /// <summary>DataModelDirty - the state of the <see cref="IDataModel"/> changed.</summary>
        /// <remarks>BoolMessageArgs contains the dirty state of the <see cref="IDataModel"/>.</remarks>
        public static readonly MessageType<BoolMessageArgs> DataModelDirty = new MessageType<BoolMessageArgs>(ObjectNameFor.DataModelDirty, typeof(IDataModel), typeof(Zallevia.ToolData.Contract.IToolDataService), typeof(IDataModelDirtySendRight));

        /// <summary>DataModelDirtyRequest - Request the actual DataModelDirty state. </summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly RequestMessageType<bool> DataModelDirtyRequest = new RequestMessageType<bool>(ObjectNameFor.DataModelDirtyRequest, typeof(IDataModel));

        /// <summary>DatModelLoaded - the <see cref="IDataModel"/> has been loaded.</summary>
        /// <remarks>MessageArgs does not contain any data.</remarks>
        public static readonly MessageType<SdkMessageArgs> DataModelLoaded = new MessageType<SdkMessageArgs>(ObjectNameFor.DataModelLoaded, typeof(IDataModel), typeof(ITestViolatesMessengerRules));

        /// <summary>InternalParametersChanged - internal parameters changed.</summary>
        /// <remarks>MessageArgs does not contain any data.</remarks>
        public static readonly MessageType<SdkMessageArgs> InternalParametersChanged = new MessageType<SdkMessageArgs>(ObjectNameFor.InternalParametersChanged, typeof(IDataModel));

        /// <summary>DataModelBeforeSave - the current <see cref="IDataModel"/> will be saved.</summary>
        /// <remarks>MessageArgs does not contain any data.</remarks>
        public static readonly MessageType<SdkMessageArgs> DataModelBeforeSave = new MessageType<SdkMessageArgs>(ObjectNameFor.DataModelBeforeSave, typeof(ILogic));

        /// <summary>ShowInfoBox - To open an informal message box for the user.</summary>
        /// <remarks>InfoBoxMessageArgs contains the text to show.</remarks>
        public static readonly MessageType<InfoBoxMessageArgs> ShowInfoBox = new MessageType<InfoBoxMessageArgs>(ObjectNameFor.ShowInfoBox);

        /// <summary>ShowInfoBoxWithExpander - To open an informal message box with an expander control for the user.</summary>
        /// <remarks>InfoBoxWithExpanderMessageArgs contains the texts to show.</remarks>
        public static readonly MessageType<InfoBoxWithExpanderMessageArgs> ShowInfoBoxWithExpander = new MessageType<InfoBoxWithExpanderMessageArgs>(ObjectNameFor.ShowInfoBoxWithExpander);

        /// <summary>
        /// Unlike ShowInfoBox and ShowInfoBoxWithExpander, the name here is a string literal rather
        /// than an ObjectNameFor entry, so renaming it means editing this line directly. Like those
        /// two, it lists no interface type after the name.
        /// </summary>
        public static readonly MessageType<SuiteNotificationMessageArgs> ShowSuiteNotification = new MessageType<SuiteNotificationMessageArgs>("ShowSuiteNotification");

        /// <summary>ToolGroupsRequest - Request ToolGroups.</summary>
        /// <remarks>DataMessageArgs contains all defined ToolGroups in the Xml files.</remarks>
        public static readonly RequestMessageType<IEnumerable<XMLHandler.XMLInterpreterBase.Data.KeyValueFileInfoWrapper<uint, string>>> ToolGroupsRequest = new RequestMessageType<IEnumerable<XMLHandler.XMLInterpreterBase.Data.KeyValueFileInfoWrapper<uint, string>>>(ObjectNameFor.ToolGroupsRequest, typeof(IDataModel));

        /// <summary>EnumDefinitionsRequest - Request Enum definitions.</summary>
        /// <remarks>DataMessageArgs contains all defined Enum definitions in the Xml files.</remarks>
        public static readonly RequestMessageType<IEnumerable<IEnumDefinition>> EnumDefinitionsRequest = new RequestMessageType<IEnumerable<IEnumDefinition>>(ObjectNameFor.EnumDefinitionsRequest, typeof(IDataModel));

        /// <summary>PhysicalQuantitiesRequest - Request Physical Quantities.</summary>
        /// <remarks>DataMessageArgs contains all defined Physical Quantities in the Xml files.</remarks>
        public static readonly RequestMessageType<IEnumerable<IPhysicalQuantity>> PhysicalQuantitiesRequest = new RequestMessageType<IEnumerable<IPhysicalQuantity>>(ObjectNameFor.PhysicalQuantitiesRequest, typeof(IDataModel));

        /// <summary>DataDefinitionsRequest - Request Parameter definitions.</summary>
        /// <remarks>DataMessageArgs contains all defined Parameter definitions in the Xml files.</remarks>
        public static readonly RequestMessageType<IEnumerable<IParameterInfo>> DataDefinitionsRequest = new RequestMessageType<IEnumerable<IParameterInfo>>(ObjectNameFor.DataDefinitionsRequest, typeof(IDataModel));

        /// <summary>CurrentDiagnosisMessagesRequest - Request current diagnosis messages. </summary>
        /// <remarks>DataMessageArgs contains a ImmutableList of the Current Diagnisis Messages.</remarks>
        public static readonly RequestMessageType<IDiagnosisMessageResult> CurrentDiagnosisMessagesRequest = new RequestMessageType<IDiagnosisMessageResult>(ObjectNameFor.CurrentDiagnosisMessagesRequest, typeof(ICommunication));

        /// <summary>HistoryDiagnosisMessagesRequest - Request current historical diagnosis messages. </summary>
        /// <remarks>DataMessageArgs contains a ImmutableList of the Current Diagnosis Messages.</remarks>
        public static readonly RequestMessageType<IDiagnosisMessageResult> HistoryDiagnosisMessagesRequest = new RequestMessageType<IDiagnosisMessageResult>(ObjectNameFor.HistoryDiagnosisMessagesRequest, typeof(ICommunication));

        /// <summary>CurrentDiagnosisMessagesChanged - Current Diagnosis Messages in <see cref="IDiagnosis"/> changed.</summary>
        /// <remarks>DataMessageArgs contains a ImmutableList of the Current Diagnosis Messages.</remarks>
        public static readonly MessageType<DataMessageArgs<IDiagnosisMessageResult>> CurrentDiagnosisMessagesChanged = new MessageType<DataMessageArgs<IDiagnosisMessageResult>>(ObjectNameFor.CurrentDiagnosisMessagesChanged, typeof(global::Zallevia.Tool.Drives.Interfaces.Communication.IDiagnosis));

        /// <summary>LogicSingleParameterCouldNotBeWritten</summary>
        /// <remarks>KeyValuePair[MethodReturnCode, ParameterId]</remarks>
        public static readonly MessageType<DataMessageArgs<KeyValuePair<MethodReturnCode, ParameterIdentifier>>> LogicSingleParameterCouldNotBeWritten = new MessageType<DataMessageArgs<KeyValuePair<MethodReturnCode, ParameterIdentifier>>>("Logic_SingleParameterCouldNotBeWritten", typeof(ILogic));

        /// <summary>ToolValueApproximated - if values are approximated in formulas - occurs when formula is calculated - FormulaHandler</summary>
        /// <remarks>DataMessageArgs contains the Tuple[ "uniqueName of Formula",  "the new Value (may already been approximated)", "the original Value"]</remarks>
        public static readonly MessageType<DataMessageArgs<Tuple<object, object, object>>> ToolValueApproximated = new MessageType<DataMessageArgs<Tuple<object, object, object>>>(ObjectNameFor.ToolValueApproximated, typeof(IFormula));

        /// <summary>ContextChanged</summary>
        /// <remarks>DataMessageArgs contains the Context name.</remarks>
        public static readonly MessageType<DataMessageArgs<string>> ContextChanged = new MessageType<DataMessageArgs<string>>(ObjectNameFor.ContextChanged);

        /// <summary>Datamodel_ToolParameterBindableValueTextCouldNotBeAppliedAndGotReseted - if the applied value is not valid, then the converter will reset the value to the original value - BindableParserForUnitFormat</summary>
        /// <remarks>DataMessageArgs contains a KeyValuePair[parameterId, output (original value)]</remarks>
        public static readonly MessageType<DataMessageArgs<KeyValuePair<ParameterIdentifier, string>>> DataModelToolParameterBindableValueTextCouldNotBeAppliedAndGotReseted = new MessageType<DataMessageArgs<KeyValuePair<ParameterIdentifier, string>>>("DataModel_ToolParameterBindableValueTextCouldNotBeAppliedAndGotReseted", typeof(IToolParameter));

        /// <summary>ShowUserSyncConfiguration - Asks the user, if the device configuration (stored configuration on device or project configuration) should override the current project configuration</summary>
        /// <remarks>MessageArgs does not contain any data.</remarks>
        public static readonly RequestMessageType<ButtonState> ShowUserSyncConfiguration = new RequestMessageType<ButtonState>(ObjectNameFor.ShowUserSyncConfiguration, typeof(IUserInterface));

        /// <summary>ShowSubDevicesEepromComparisonDialog - Indicates that the sub devices comparison result dialog of the EEPROM data and the current project data should be shown</summary>
        /// <remarks>MessageArgs does not contain any data.</remarks>
        public static readonly RequestMessageType<SubDevicesEepromComparisonButtons> ShowSubDevicesEepromComparisonDialog = new RequestMessageType<SubDevicesEepromComparisonButtons>(ObjectNameFor.ShowMotorEepromComparisonDialog, typeof(IUserInterface));

        /// <summary>ShowMainDeviceEepromComparisonDialog - Indicates that the MainDevice comparison result dialog of the EEPROM data and the current project data should be shown</summary>
        /// <remarks>MessageArgs contains the comparison result.</remarks>
        public static readonly RequestMessageType<ButtonState> ShowMainDeviceEepromComparisonDialog = new RequestMessageType<ButtonState>(ObjectNameFor.ShowControllerEepromComparisonDialog, typeof(IUserInterface));

        /// <summary>ShowUserOverrideDeviceValues - Ask the User if it is allowed to override the device data with current data</summary>
        /// <remarks>DataMessageArgs contains a TuppleData[ buttonYesCaptionId, buttonNoCaptionId, buttonCancelCaptionId ]</remarks>
        public static readonly RequestMessageType<ButtonState> ShowUserOverrideDeviceValues = new RequestMessageType<ButtonState>(ObjectNameFor.ShowUserOverrideDeviceValues, typeof(IUserInterface));

        /// <summary>ShowUserOverrideProjectValues - Ask the User if it is allowed to override the project settings with settings from the device</summary>
        /// <remarks>DataMessageArgs contains a TuppleData[ buttonYesCaptionId, buttonNoCaptionId, buttonCancelCaptionId ]</remarks>
        public static readonly RequestMessageType<ButtonState> ShowUserOverrideProjectValues = new RequestMessageType<ButtonState>(ObjectNameFor.ShowUserOverrideProjectValues, typeof(IUserInterface));

        /// <summary>ShowUserOverrideProjectValuesInvalidParameters - Ask the User if it is allowed to override the project settings with settings from the device, warn in case some parameters are outside limits</summary>
        /// <remarks>DataMessageArgs contains caption parameters</remarks>
        public static readonly RequestMessageType<ButtonState> ShowUserOverrideProjectValuesInvalidParameters = new RequestMessageType<ButtonState>(ObjectNameFor.ShowUserOverrideProjectValuesInvalidParameters, typeof(IUserInterface));

        /// <summary>ShowStayOfflineInvalidParameters - Informs the User about parameters outside limits when staying offline</summary>
        public static readonly RequestMessageType<ButtonState> ShowStayOfflineInvalidParameters = new RequestMessageType<ButtonState>("ShowStayOfflineInvalidParameters", typeof(IUserInterface));

        /// <summary>ShowUserEmptyConfigurations - Asks the User, if the a empty configuration should override the device configuration</summary>
        /// <remarks>DataMessageArgs contains the difference configuration between the device values and the current values.</remarks>
        public static readonly RequestMessageType<EmptyConfigurationButtons> ShowUserEmptyConfigurations = new RequestMessageType<EmptyConfigurationButtons>("ShowUserEmptyConfigurations", typeof(IUserInterface));


        /// <summary>ShowUserConnectAndTransferToDevice - Asks the User, if it is allowed to connect and transfer the current project configuration to the device</summary>
        /// <remarks>DataMessageArgs contains bool which drive to take performing the action.</remarks>
        public static readonly RequestMessageType<bool> ShowUserConnectAndTransferToDevice = new RequestMessageType<bool>(ObjectNameFor.ShowUserConnectAndTransferToDevice, typeof(IUserInterface));


        /// <summary>AskUserForResetAllDistanceBasedValuesByUserUnitChangedQuestion - Asks the user, if all distance based values should be reset because the user unit changed</summary>
        /// <remarks>DataMessageArgs bool indicating the users answer - TRUE user clicked Accept, FALSE user clicked cancel -</remarks>
        public static readonly RequestMessageType<bool> AskUserForResetAllDistanceBasedValuesByUserUnitChangedQuestion = new RequestMessageType<bool>(ObjectNameFor.AskUserForResetAllDistanceBasedValuesByUserUnitChangedQuestion, typeof(IUserInterface));

        /// <summary>IsDeveloperModeChangedRequest - Request developer mode</summary>
        /// <remarks>DataMessageArgs contains the answer in bool.</remarks>
        public static readonly RequestMessageType<bool> IsDeveloperModeChangedRequest = new RequestMessageType<bool>(ObjectNameFor.IsDeveloperModeChangedRequest, typeof(ILogic));

        /// <summary>IsDebugModeChangedRequest - Request debug mode</summary>
        /// <remarks>DataMessageArgs contains the answer in bool.</remarks>
        public static readonly RequestMessageType<bool> IsDebugModeChangedRequest = new RequestMessageType<bool>(ObjectNameFor.IsDebugModeChangedRequest, typeof(ILogic));

        /// <summary>AskUserForSoftwareLimitsChangedQuestion - Asks the user if he is sure to change software limits</summary>
        /// <remarks>DataMessageArgs bool indicating the users answer - TRUE user clicked Accept, FALSE user clicked cancel -</remarks>
        public static readonly RequestMessageType<bool> AskUserForSoftwareLimitsChangedQuestion = new RequestMessageType<bool>(ObjectNameFor.AskUserForSoftwareLimitsChangedQuestion, typeof(IUserInterface));

        /// <summary>InvalidClosedLoopData - Tells the user that the closed loop simulation data is not valid (inductance, resistance or max speed are not set)</summary>
        public static readonly RequestMessageType<bool> InvalidClosedLoopData = new RequestMessageType<bool>(ObjectNameFor.InvalidClosedLoopData, typeof(IUserInterface));

        /// <summary>DiagnosisDefinitionsRequest - Request diagnosis definitions</summary>
        /// <remarks>DataMessageArgs contains the definition of diagnosis in an IEnumerable</remarks>
        public static readonly RequestMessageType<IEnumerable<IDiagnosisDefinition>> DiagnosisDefinitionsRequest = new RequestMessageType<IEnumerable<IDiagnosisDefinition>>(ObjectNameFor.DiagnosisDefinitionsRequest, typeof(IDataModel));

        /// <summary>MethodDefinitionsRequest - Request method definitions</summary>
        /// <remarks>DataMessageArgs contains the definition of the methods in an IEnumerable</remarks>
        public static readonly RequestMessageType<IEnumerable<IMethodDefinition>> MethodDefinitionsRequest = new RequestMessageType<IEnumerable<IMethodDefinition>>(ObjectNameFor.MethodDefinitionsRequest, typeof(IDataModel));

        /// <summary>Request the method definition as MotionBlock chart (20480-A3) </summary>
        public static readonly RequestEngpMethodDefinitionMessageType MethodDefinitionRequest = new RequestEngpMethodDefinitionMessageType(ObjectNameFor.MethodDefinitionRequest, typeof(IDataModel));

        /// <summary>DataModelSavedChanged - Saved-State changed</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly MessageType<BoolMessageArgs> DataModelSavedChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.DataModelSavedChanged, typeof(IDataModel));

        /// <summary>DataModelSavedRequest - Request the current SavedState</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly RequestMessageType<bool> DataModelSavedRequest = new RequestMessageType<bool>(ObjectNameFor.DataModelSavedRequest, typeof(IDataModel));

        /// <summary>DataModelOnlineParameterChanged - Valule of toolparameter changed, because of the <see cref="ILogic"/></summary>
        /// <remarks>DataMessageArgs contains the Parameter.</remarks>
        public static readonly MessageType<DataMessageArgs<IToolParameter>> DataModelOnlineParameterChanged =
            new MessageType<DataMessageArgs<IToolParameter>>(ObjectNameFor.DataModelOnlineParameterChanged, typeof(IToolParameter));

        /// <summary>HasPowerstageChanged - changed, if the power stage state in <see cref="IConnectionHandler"/> is changed</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly MessageType<BoolMessageArgs> HasPowerstageChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.HasPowerstageChanged, typeof(IConnectionHandler));

        /// <summary>AnyBodyHasPowerstageChanged - changed, if the PowerStage state is changed for anybody, instead of the <see cref="IConnectionHandler"/> </summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly IMessageType<BoolMessageArgs> HasAnybodyPowerstageChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.HasAnybodyPowerstageChanged, typeof(IConnectionHandler));

        /// <summary>AnyBodyHasPowerstageChanged - changed, if the PowerStage state is changed for anybody, instead of the <see cref="IConnectionHandler"/> </summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly IMessageType<BoolMessageArgs> HasAnybodyEngpPowerstageChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.HasAnybodyEngpPowerstageChanged, typeof(IConnectionHandler));

        /// <summary>HasMasterControlChanged - changed, if the master control in <see cref="IConnectionHandler"/> is changed</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly MessageType<BoolMessageArgs> HasMasterControlChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.HasMasterControlChanged, typeof(IConnectionHandler));

        /// <summary>AnyBodyHasMasterControlChanged - changed, if the master control state is changed for anybody, instead of the <see cref="IConnectionHandler"/> </summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly IMessageType<BoolMessageArgs> HasAnybodyMasterControlChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.HasAnybodyMasterControlChanged, typeof(IConnectionHandler));

        /// <summary>AnyBodyHasMasterControlChanged - changed, if the master control state is changed for anybody, instead of the <see cref="IConnectionHandler"/> </summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly IMessageType<BoolMessageArgs> HasAnybodyEngpMasterControlChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.HasAnybodyEngpMasterControlChanged, typeof(IConnectionHandler));

        /// <summary>DisconnectFinished - the <see cref="ILogic"/> completed the disconnect process  </summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly MessageType<BoolMessageArgs> DisconnectFinished = new MessageType<BoolMessageArgs>(ObjectNameFor.DisconnectFinished, typeof(ILogic));
        
        /// <summary>IsDataModelChangingChanged - the changing state of the <see cref="IDataModel"/> changed</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly MessageType<BoolMessageArgs> IsDataModelChangingChanged = new MessageType<BoolMessageArgs>(ObjectNameFor.IsDataModelChangingChanged, typeof(IDataModel));

        /// <summary>IsDataModelChangingRequest - Request the state, if the datamodel is in changing state </summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly RequestMessageType<bool> IsDataModelChangingRequest =
            new RequestMessageType<bool>(ObjectNameFor.IsDataModelChangingRequest, typeof(IDataModel));

        /// <summary>NoConfiguration - there is no configuration</summary>
        /// <remarks>MessageArgs does not contain any data.</remarks>
        public static readonly MessageType<SdkMessageArgs> NoConfiguration = new MessageType<SdkMessageArgs>(ObjectNameFor.NoConfiguration, typeof(ILogic));

        /// <summary>SlowLiveModeHasNewData - Something changed in the configuration, so new values in slow mode are available</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly MessageType<BoolMessageArgs> SlowLiveModeHasNewData = new MessageType<BoolMessageArgs>("LiveModeHasNewData", typeof(ILiveModeManager));

        /// <summary>FastLiveModeHasNewData - Something changed in the configuration, so new values in fast mode are available</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly MessageType<BoolMessageArgs> FastLiveModeHasNewData = new MessageType<BoolMessageArgs>(ObjectNameFor.FastLiveModeHasNewData, typeof(ILiveModeManager));

        /// <summary>UrgentLiveModeHasNewData - Something changed in the configuration, so new values in urgent mode are available</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly MessageType<BoolMessageArgs> UrgentLiveModeHasNewData = new MessageType<BoolMessageArgs>(ObjectNameFor.UrgentLiveModeHasNewData, typeof(ILiveModeManager));

        /// <summary>DefaultXmlStateChanged - Either no XML files are available or XML files are available</summary>
        /// <remarks>DataMessageArgs contains the XmlState.</remarks>
        public static readonly MessageType<DataMessageArgs<XmlState>> DefaultXmlStateChanged = new MessageType<DataMessageArgs<XmlState>>(ObjectNameFor.DefaultXmlStateChanged, typeof(IDataModel));

        /// <summary>FirmwareXmlStateChanged - Either no XML files are available or XML files are available</summary>
        /// <remarks>DataMessageArgs contains the XmlState.</remarks>
        public static readonly MessageType<DataMessageArgs<XmlState>> FirmwareXmlStateChanged = new MessageType<DataMessageArgs<XmlState>>(ObjectNameFor.FirmwareXmlStateChanged, typeof(IDataModel));

        /// <summary>OptionalXmlStateChanged - Either no XML files are available or XML files are available</summary>
        /// <remarks>DataMessageArgs contains the XmlState.</remarks>
        public static readonly MessageType<DataMessageArgs<XmlState>> OptionalXmlStateChanged = new MessageType<DataMessageArgs<XmlState>>("OptionalXmlStateChanged", typeof(IDataModel));

        /// <summary>DefaultXmlStateRequest - Request the default XmlState.</summary>
        /// <remarks>DataMessageArgs contains the XmlState.</remarks>
        public static readonly RequestMessageType<XmlState> DefaultXmlStateRequest = new RequestMessageType<XmlState>(ObjectNameFor.DefaultXmlStateRequest, typeof(IDataModel));

        /// <summary>FirmwareXmlStateRequest - Request the XmlState.</summary>
        /// <remarks>DataMessageArgs contains the XmlState.</remarks>
        public static readonly RequestMessageType<XmlState> FirmwareXmlStateRequest = new RequestMessageType<XmlState>(ObjectNameFor.FirmwareXmlStateRequest, typeof(IDataModel));

        /// <summary>OptionalXmlStateRequest - Request the OptionalXmlState.</summary>
        /// <remarks>DataMessageArgs contains the XmlState.</remarks>
        public static readonly RequestMessageType<XmlState> OptionalXmlStateRequest = new RequestMessageType<XmlState>(ObjectNameFor.OptionalXmlStateRequest, typeof(IDataModel));

        /// <summary>FirmwareCsvStateChanged - A firmware CSV file has been loaded.</summary>
        /// <remarks>DataMessageArgs contains the CsvState.</remarks>
        public static readonly MessageType<DataMessageArgs<CsvState>> FirmwareCsvStateChanged = new MessageType<DataMessageArgs<CsvState>>(ObjectNameFor.FirmwareCsvStateChanged, typeof(IDataModel));

        /// <summary>OptionalCsvStateChanged - an optional CSV file has been loaded.</summary>
        /// <remarks>DataMessageArgs contains the CsvState.</remarks>
        public static readonly MessageType<DataMessageArgs<CsvState>> OptionalCsvStateChanged = new MessageType<DataMessageArgs<CsvState>>("OptionalCsvStateChanged", typeof(IDataModel));

        /// <summary>FirmwareCsvStateRequest - Request the firmware CsvState.</summary>
        /// <remarks>DataMessageArgs contains the CsvState.</remarks>
        public static readonly RequestMessageType<CsvState> FirmwareCsvStateRequest = new RequestMessageType<CsvState>("FirmwareCsvStateRequest", typeof(IDataModel));

        /// <summary>OptionalCsvStateRequest - Request the OptionalCsvState.</summary>
        /// <remarks>DataMessageArgs contains the CsvState.</remarks>
        public static readonly RequestMessageType<CsvState> OptionalCsvStateRequest = new RequestMessageType<CsvState>(ObjectNameFor.OptionalCsvStateRequest, typeof(IDataModel));

        /// <summary>DriveConfigurationChanged - A drive component has been changed.</summary>
        /// <remarks>EventArgs</remarks>
        public static readonly MessageType<SdkMessageArgs> DriveConfigurationChanged = new MessageType<SdkMessageArgs>(ObjectNameFor.DriveConfigurationChanged, typeof(IDriveComponents), typeof(ITestViolatesMessengerRules));

        /// <summary>Request if any toolparameter requested a reInit of the drive configuration.</summary>
        /// <remarks>DataMessageArgs contains the ToolParameter.</remarks>
        public static readonly RequestMessageType<IToolParameter> ReinitRequestedToolParameterRequest = new RequestMessageType<IToolParameter>(ObjectNameFor.ReinitRequestedToolParameterRequest, typeof(ILogic));

        /// <summary>UnitsHaveChanged - The units have been changed.</summary>
        /// <remarks>EventArgs</remarks>
        public static readonly MessageType<SdkMessageArgs> UnitsHaveChanged = new MessageType<SdkMessageArgs>(ObjectNameFor.UnitsHaveChanged, typeof(IDataModel), typeof(ITestViolatesMessengerRules));

        /// <summary>ObservableParametersChanged - ObservableParameters has been changed.</summary>
        /// <remarks>EventArgs</remarks>
        public static readonly IMessageType<SdkMessageArgs> ObservableParametersChanged = new MessageType<SdkMessageArgs>(ObjectNameFor.ObservableParametersChanged, typeof(IDataModel), typeof(IElectricDriveComponents), typeof(ITestViolatesMessengerRules));


        /// <summary>Progress of hard boot reading the firmware xml file from the device</summary>
        /// <remarks>DataMessageArgs contains the percent value to display.</remarks>
        public static readonly IMessageType<DataMessageArgs<int>> ReadFirmwareDeviceXmlProgress = new MessageType<DataMessageArgs<int>>(ObjectNameFor.ReadFirmwareDeviceXmlProgress, typeof(ILogic));

        /// <summary>Fired when Result has been added</summary>
        /// <remark>DatamessageArgs contains Added Result</remark>
        public static readonly IMessageType<DataMessageArgs<ITraceResult>> TraceResultAdded =
            new MessageType<DataMessageArgs<ITraceResult>>(ObjectNameFor.TraceResultAdded, typeof(ITraceResults));

        /// <summary>Fired when Result has been removed</summary>
        /// <remark>DatamessageArgs contains removed Result</remark>
        public static readonly IMessageType<DataMessageArgs<ITraceResult>> TraceResultRemoved =
            new MessageType<DataMessageArgs<ITraceResult>>("TraceResultRemove", typeof(ITraceResults));

        /// <summary>
        /// Broadcast carrying the trace result that is now the last one in the over-plot. It has
        /// the same payload type and lists the same ITraceResults interface as TraceResultAdded,
        /// TraceResultRemoved and SelectedTraceResultChanged.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ITraceResult>> LastOverPlotTraceResultChanged =
            new MessageType<DataMessageArgs<ITraceResult>>(ObjectNameFor.LastOverPlotTraceResultChanged, typeof(ITraceResults));

        /// <summary>Fired when selected trace result has been changed</summary>
        /// <remark>DatamessageArgs contains selected Result</remark>
        public static readonly IMessageType<DataMessageArgs<ITraceResult>> SelectedTraceResultChanged =
            new MessageType<DataMessageArgs<ITraceResult>>(ObjectNameFor.SelectedTraceResultChanged, typeof(ITraceResults));

        /// <summary>Fired when TraceMode changes</summary>
        /// <remark>DatamessageArgs contains new TraceMode</remark>
        public static readonly IMessageType<DataMessageArgs<TraceMode>> TraceModeChanged =
            new MessageType<DataMessageArgs<TraceMode>>(ObjectNameFor.TraceModeChanged, typeof(ITraceResultManager));

        /// <summary>Asks the user to enter a password by an input box and also a user name if necessary</summary>
        /// <remarks>DataMessageArgs contains the rights. If it is Tuner(2) then a user name and password is required</remarks>
        public static readonly IRequestMessageType<string> ShowPasswordInvalid =
            new RequestMessageType<string>(ObjectNameFor.ShowPasswordInvalid, typeof(IUserInterface));
        /// <summary>
        /// Companion to ShowPasswordInvalid for the case where a user name is needed as well as a
        /// password. The answer is a pair of strings instead of a single string.
        /// </summary>
        public static readonly IRequestMessageType<KeyValuePair<string, string>> ShowUserNamePasswordInvalid =
            new RequestMessageType<KeyValuePair<string, string>>(ObjectNameFor.ShowUserNamePasswordInvalid, typeof(IUserInterface));

        /// <summary>The data of the ethercat connection has changed (local or redundant address)</summary>
        /// <remarks>DataMessageArgs contains an <see cref="EtherCatConnectionData"/> object, may be not null</remarks>
        public static readonly MessageType<DataMessageArgs<object>> EtherCatConnectionDataChanged = new MessageType<DataMessageArgs<object>>(ObjectNameFor.EtherCatConnectionDataChanged, typeof(IBusConnector), typeof(INotifyPropertyChanged));

        /// <summary>Tool Parameter Errors have be changed</summary>
        /// <remarks>DataMessageArgs contains the changed <see cref="IToolParameter"/></remarks>
        public static readonly IMessageType<DataMessageArgs<IToolParameter>> ToolParameterErrorsChanged =
            new MessageType<DataMessageArgs<IToolParameter>>(ObjectNameFor.ToolParameterErrorsChanged, typeof(IToolParameter), typeof(ITestViolatesMessengerRules));

        /// <summary>Tool Parameter Warnings have be changed</summary>
        /// <remarks>DataMessageArgs contains the changed <see cref="IToolParameter"/></remarks>
        public static readonly IMessageType<DataMessageArgs<IToolParameter>> ToolParameterWarningsChanged =
            new MessageType<DataMessageArgs<IToolParameter>>("ToolParameterWarningsChanged", typeof(IToolParameter), typeof(ITestViolatesMessengerRules));

        /// <summary>Tool Value Errors have be changed</summary>
        /// <remarks>DataMessageArgs contains the changed <see cref="IToolValue"/></remarks>
        public static readonly IMessageType<DataMessageArgs<IToolValue>> ToolValueErrorsChanged =
            new MessageType<DataMessageArgs<IToolValue>>(ObjectNameFor.ToolValueErrorsChanged, typeof(IToolValue), typeof(ITestViolatesMessengerRules));

        /// <summary>Tool Value Warnings have be changed</summary>
        /// <remarks>DataMessageArgs contains the changed <see cref="IToolValue"/></remarks>
        public static readonly IMessageType<DataMessageArgs<IToolValue>> ToolValueWarningsChanged = 
            new MessageType<DataMessageArgs<IToolValue>>(ObjectNameFor.ToolValueWarningsChanged, typeof(IToolValue), typeof(ITestViolatesMessengerRules));

        /// <summary>The data error states have been changed for the complete configuration</summary>
        /// <remarks>DataMessageArgs contains a Tuple[ IEnumerable of <see cref="IToolParameter"/>, IEnumerable of <see cref="IToolValue"/>] of all currently having errors</remarks>
        public static readonly IMessageType<DataMessageArgs<Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>>> DataErrorStateChanged = new MessageType<DataMessageArgs<Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>>>(ObjectNameFor.DataErrorStateChanged, typeof(Logic.DataIssueHandler.IDataIssueManager));

        /// <summary>The data warnings states have been changed for the complete configuration</summary>
        /// <remarks>DataMessageArgs contains a Tuple[ IEnumerable of <see cref="IToolParameter"/>, IEnumerable of <see cref="IToolValue"/>] of all currently having warnings</remarks>
        public static readonly IMessageType<DataMessageArgs<Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>>> DataWarningStateChanged = new MessageType<DataMessageArgs<Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>>>(ObjectNameFor.DataWarningStateChanged, typeof(Logic.DataIssueHandler.IDataIssueManager));

        /// <summary>IsApplyingDriveComponentChanged - changes if a drive component is waiting for the applying finished.</summary>
        /// <remarks>DataMessageArgs contains the state.</remarks>
        public static readonly IMessageType<DataMessageArgs<bool>> IsApplyingDriveComponentChanged = 
            new MessageType<DataMessageArgs<bool>>(ObjectNameFor.IsApplyingDriveComponentChanged, typeof(IDriveComponents));

        /// <summary>ConnectWithDeviceWithoutFileSystemEnabledChanged - changes if a Connecting with a device without a file system is enabled and a user interaction is still needed.</summary>
        /// <remarks>DataMessageArgs contains the state.</remarks>
        public static readonly IMessageType<DataMessageArgs<bool>> ConnectWithDeviceWithoutFileSystemEnabledChanged = 
            new MessageType<DataMessageArgs<bool>>(ObjectNameFor.ConnectWithDeviceWithoutFileSystemEnabledChanged, typeof(INotifyPropertyChanged));

        /// <summary>IsApplyingDriveComponentRequest - Requests the value in _waitForApplyDone</summary>
        public static readonly IRequestMessageType<bool> IsApplyingDriveComponentRequest =
            new RequestMessageType<bool>(ObjectNameFor.IsApplyingDriveComponentRequest, typeof(IDriveComponents));

        /// <summary>UnitsHaveChangedWithoutCalculation - The units have been changed, the applied values will not be calculated.</summary>
        /// <remarks>DataMessageArgs contains a  Tuple[ "user unit converter", "physical quantity", "unit definition", "unit definition"]</remarks>
        public static readonly IMessageType<DataMessageArgs<Tuple<IUserUnitConverter, IPhysicalQuantity, PhysicalUnitDefinition, PhysicalUnitDefinition>>> UnitsHaveChangedWithoutCalculation = 
            new MessageType<DataMessageArgs<Tuple<IUserUnitConverter, IPhysicalQuantity, PhysicalUnitDefinition, PhysicalUnitDefinition>>>(ObjectNameFor.UnitsHaveChangedWithoutCalculation, typeof(IDataModel));

        /// <summary>UnitsHaveChangedWithCalculation - The units have been changed, the applied values will be calculated.</summary>
        /// <remarks>DataMessageArgs contains a  Tuple[ "user unit converter", "physical quantity", "unit definition", "unit definition"]</remarks>
        public static readonly IMessageType<DataMessageArgs<Tuple<IUserUnitConverter, IPhysicalQuantity, PhysicalUnitDefinition, PhysicalUnitDefinition>>> UnitsHaveChangedWithCalculation =
            new MessageType<DataMessageArgs<Tuple<IUserUnitConverter, IPhysicalQuantity, PhysicalUnitDefinition, PhysicalUnitDefinition>>>(ObjectNameFor.UnitsHaveChangedWithCalculation, typeof(IDataModel));

        /// <summary>SaveProject_OnlineAsync_Started</summary>
        /// <remarks>SaveProject will check on the device if a project is already saved on it.</remarks>
        public static readonly IMessageType<SdkMessageArgs> SaveAsyncStarted = new MessageType<SdkMessageArgs>(ObjectNameFor.SaveAsyncStarted, typeof(IToolDataService));

        /// <summary>SaveProject_OnlineAsync_Finished</summary>
        /// <remarks>SaveProject could saved on it the project in temp folder on the device if a project is already saved on it.</remarks>
        public static readonly IMessageType<SdkMessageArgs> SaveAsyncFinished = new MessageType<SdkMessageArgs>(ObjectNameFor.SaveAsyncFinished, typeof(IToolDataService));

        /// <summary>SaveProject_OnlineAsync_StateRequest - Retrun if SaveProject_Async Mode is True</summary>
        /// <remarks>MessageArgs does not contain any data.</remarks>
        public static readonly IRequestMessageType<bool> SaveAsyncStateRequest = new RequestMessageType<bool>(ObjectNameFor.SaveAsyncStateRequest, typeof(IToolDataService));

        /// <summary>LoadProject_OnlineAsync_Started</summary>
        public static readonly IMessageType<SdkMessageArgs> LoadAsyncStarted = new MessageType<SdkMessageArgs>(ObjectNameFor.LoadAsyncStarted, typeof(IToolDataService));

        /// <summary>LoadProject_OnlineAsync_Finished</summary>
        public static readonly IMessageType<SdkMessageArgs> LoadAsyncFinished = new MessageType<SdkMessageArgs>(ObjectNameFor.LoadAsyncFinished, typeof(IToolDataService));

        /// <summary>LoadProject_OnlineAsync_StateRequest - Retrun if LoadProject_Async Mode is True</summary>
        /// <remarks>MessageArgs does not contain any data.</remarks>
        public static readonly IRequestMessageType<bool> LoadAsyncStateRequest = new RequestMessageType<bool>(ObjectNameFor.LoadAsyncStateRequest, typeof(IToolDataService));

        /// <summary>CopyToAsyncStarted</summary>
        public static readonly IMessageType<SdkMessageArgs> CopyToAsyncStarted = new MessageType<SdkMessageArgs>(ObjectNameFor.CopyToAsyncStarted, typeof(IToolDataService));

        /// <summary>CopyToAsyncFinished</summary>
        public static readonly IMessageType<SdkMessageArgs> CopyToAsyncFinished = new MessageType<SdkMessageArgs>(ObjectNameFor.CopyToAsyncFinished, typeof(IToolDataService));

        /// <summary>CopyToAsyncStateRequest - Retrun if copy to from online to offline Mode is True</summary>
        /// <remarks>MessageArgs does not contain any data.</remarks>
        public static readonly IRequestMessageType<bool> CopyToAsyncStateRequest = new RequestMessageType<bool>(ObjectNameFor.CopyToAsyncStateRequest, typeof(IToolDataService));

        /// <summary>PasteFromAsyncStarted</summary>
        public static readonly IMessageType<SdkMessageArgs> PasteFromAsyncStarted = new MessageType<SdkMessageArgs>(ObjectNameFor.PasteFromAsyncStarted, typeof(IToolDataService));

        /// <summary>PasteFromAsyncFinished</summary>
        public static readonly IMessageType<SdkMessageArgs> PasteFromAsyncFinished = new MessageType<SdkMessageArgs>(ObjectNameFor.PasteFromAsyncFinished, typeof(IToolDataService));

        /// <summary>PasteFromAsyncStateRequest - Retrun if copy to from online to offline Mode is True</summary>
        /// <remarks>MessageArgs does not contain any data.</remarks>
        public static readonly IRequestMessageType<bool> PasteFromAsyncStateRequest = new RequestMessageType<bool>(ObjectNameFor.PasteFromAsyncStateRequest, typeof(IToolDataService));

        /// <summary>OptionalDataModelLoadStarted</summary>
        /// <remarks>Before all the Optional files will be add to the datamodel.</remarks>
        public static readonly IMessageType<SdkMessageArgs> OptionalDataModelLoadStarted = new MessageType<SdkMessageArgs>(ObjectNameFor.OptionalDataModelLoadStarted, typeof(IDataModel));

        /// <summary>OptionalDataModelLoadFinished</summary>
        /// <remarks>After all the Optional files will be add to the datamodel.</remarks>
        public static readonly IMessageType<SdkMessageArgs> OptionalDataModelLoadFinished = new MessageType<SdkMessageArgs>(ObjectNameFor.OptionalDataModelLoadFinished, typeof(IDataModel));

        /// <summary>FirmwareDataModelLoadStarted</summary>
        /// <remarks>Before all the Firmware files will be add to the datamodel.</remarks>
        public static readonly IMessageType<SdkMessageArgs> FirmwareDataModelLoadStarted = new MessageType<SdkMessageArgs>(ObjectNameFor.FirmwareDataModelLoadStarted, typeof(IDataModel));

        /// <summary>FirmwareDataModelLoadFinished</summary>
        /// <remarks>After all the Firmware files will be add to the datamodel.</remarks>
        public static readonly IMessageType<SdkMessageArgs> FirmwareDataModelLoadFinished = new MessageType<SdkMessageArgs>(ObjectNameFor.FirmwareDataModelLoadFinished, typeof(IDataModel));

        /// <summary>DefaultDataModelLoadStarted</summary>
        /// <remarks>Before all the Default files will be add to the datamodel.</remarks>
        public static readonly IMessageType<SdkMessageArgs> DefaultDataModelLoadStarted = new MessageType<SdkMessageArgs>(ObjectNameFor.DefaultDataModelLoadStarted, typeof(IDataModel));

        /// <summary>DefaultDataModelLoadFinished</summary>
        /// <remarks>After all the Default files will be add to the datamodel.</remarks>
        public static readonly IMessageType<SdkMessageArgs> DefaultDataModelLoadFinished = new MessageType<SdkMessageArgs>(ObjectNameFor.DefaultDataModelLoadFinished, typeof(IDataModel));

        /// <summary>DataTypeDefinitionsRequest - Request DataType definitions.</summary>
        /// <remarks>DataMessageArgs contains all defined DataType definitions in the other Xml files.</remarks>
        public static readonly IRequestMessageType<IEnumerable<IDataTypeDefinition>> DataTypeDefinitionsRequest = new RequestMessageType<IEnumerable<IDataTypeDefinition>>(ObjectNameFor.DataTypeDefinitionsRequest, typeof(IDataModel), typeof(ITestViolatesMessengerRules));

        /// <summary>TraceFilesLoadingFromDataSetsStarted</summary>
        /// <remarks>Before all the Trace files from datasets are loaded into datamodel.</remarks>
        public static readonly IMessageType<DataMessageArgs<int>> TraceFilesLoadingFromDataSetsStarted =
            new MessageType<DataMessageArgs<int>>(ObjectNameFor.TraceFilesLoadingFromDataSetsStarted, typeof(IToolDataService));

        /// <summary>TraceFilesLoadingFromDataSetsCounter</summary>
        /// <remarks>Reports how many trace files are already loaded into datamodel.</remarks>
        public static readonly IMessageType<DataMessageArgs<int>> TraceFilesLoadingFromDataSetsCounter =
            new MessageType<DataMessageArgs<int>>(ObjectNameFor.TraceFilesLoadingFromDataSetsCounter, typeof(IToolDataService));

        /// <summary>TraceFilesLoadingFromDataSetsFinished</summary>
        /// <remarks>After all the Trace files from datasets are loaded into datamodel.</remarks>
        public static readonly IMessageType<SdkMessageArgs> TraceFilesLoadingFromDataSetsFinished =
            new MessageType<SdkMessageArgs>(ObjectNameFor.TraceFilesLoadingFromDataSetsFinished, typeof(IToolDataService));

        /// <summary>AutotuningResultSet</summary>
        public static readonly IMessageType<DataMessageArgs<IAutotuningResult>> AutotuningResultSet =
            new MessageType<DataMessageArgs<IAutotuningResult>>(ObjectNameFor.AutotuningResultSet,
                typeof(IAutotuningResultManager));

        /// <summary>DriveConfigurationVisualSelectionChanged - changes if the user changed the relevant selection.</summary>
        /// <remarks>DataMessageArgs contains the new configuration CodeName.</remarks>
        public static readonly IMessageType<DataMessageArgs<string>> DriveConfigurationVisualSelectionChanged =
            new MessageType<DataMessageArgs<string>>(ObjectNameFor.DriveConfigurationVisualSelectionChanged, typeof(IDriveComponents), typeof(INotifyPropertyChanged));

        /// <summary>DriveConfigurationChanging - the drive configuration starts (true) or ends (false) applying a component.</summary>
        /// <remarks>BoolMessageArgs contains the state.</remarks>
        public static readonly IMessageType<BoolMessageArgs> DriveConfigurationChanging =
            new MessageType<BoolMessageArgs>(ObjectNameFor.DriveConfigurationChanging);

        /// <summary>DriveConfigurationChangingRequest - Request whether the drive configuration is applying a component.</summary>
        public static readonly RequestMessageType<bool> DriveConfigurationChangingRequest = new RequestMessageType<bool>(ObjectNameFor.DriveConfigurationChangingRequest);

        /// <summary>DisableDriveConfiguration - the drive configuration stops following the drive components.</summary>
        public static readonly MessageType<SdkMessageArgs> DisableDriveConfiguration = new MessageType<SdkMessageArgs>(ObjectNameFor.DisableDriveConfiguration);

        /// <summary>EnableDriveConfiguration - the drive configuration follows the drive components again.</summary>
        public static readonly MessageType<SdkMessageArgs> EnableDriveConfiguration = new MessageType<SdkMessageArgs>(ObjectNameFor.EnableDriveConfiguration);

        /// <summary>ServoDriveSelectionChanged - Indicates that the user has selected another controller type.</summary>
        public static readonly IMessageType<BoolMessageArgs> ServoDriveSelectionChanged =
            new MessageType<BoolMessageArgs>(ObjectNameFor.ServoDriveSelectionChanged);

        /// <summary>ShowItemDetailSidebarParameterisation - Open the item details sidebar for parametrisation.</summary>
        /// <remarks>MessageArgs does not contain any data.</remarks>
        public static readonly IMessageType<SdkMessageArgs> ShowItemDetailSidebarParameterisation = 
            new MessageType<SdkMessageArgs>(ObjectNameFor.ShowItemDetailSidebar);

        /// <summary>HideItemDetailSidebarParameterisation - Hide the item details sidebar for parametrisation.</summary>
        /// <remarks>MessageArgs does not contain any data.</remarks>
        public static readonly IMessageType<SdkMessageArgs> HideItemDetailSidebarParameterisation =
            new MessageType<SdkMessageArgs>(ObjectNameFor.HideItemDetailSidebar);

        /// <summary>ShowItemDetailSidebarDiagnosis - Open the item details sidebar for diagnosis.</summary>
        /// <remarks>MessageArgs does not contain any data.</remarks>
        public static readonly IMessageType<SdkMessageArgs> ShowItemDetailSidebarDiagnosis =
            new MessageType<SdkMessageArgs>(ObjectNameFor.ShowItemDetailSidebar);

        /// <summary>HideItemDetailSidebarDiagnosis - Hide the item details sidebar for diagnosis.</summary>
        /// <remarks>MessageArgs does not contain any data.</remarks>
        public static readonly IMessageType<SdkMessageArgs> HideItemDetailSidebarDiagnosis =
            new MessageType<SdkMessageArgs>(ObjectNameFor.HideItemDetailSidebar);

        /// <summary>NavigateToHomingStep</summary>
        public static readonly IMessageType<SdkMessageArgs> NavigateToHomingStepMessage =
            new MessageType<SdkMessageArgs>(ObjectNameFor.NavigateToHomingStepMessage);

        /// <summary>NavigateToHardwareSwitchesStep</summary>
        public static readonly IMessageType<SdkMessageArgs> NavigateToHardwaeSwitchesStepMessage =
            new MessageType<SdkMessageArgs>(ObjectNameFor.NavigateToHardwaeSwitchesStepMessage);

        /// <summary>ControlLoadingTime</summary>
        public static IMessageType<DataMessageArgs<TimeMeasureInformation>> ControlLoadingTime =
            new MessageType<DataMessageArgs<TimeMeasureInformation>>(ObjectNameFor.ControlLoadingTime);
        /// <summary>ServiceLoadingTime</summary>
        public static IMessageType<DataMessageArgs<TimeMeasureInformation>> ServiceLoadingTime =
            new MessageType<DataMessageArgs<TimeMeasureInformation>>(ObjectNameFor.ServiceLoadingTime);
        /// <summary>SaveProjectTime</summary>
        public static IMessageType<DataMessageArgs<TimeMeasureInformation>> SaveProjectTime =
            new MessageType<DataMessageArgs<TimeMeasureInformation>>(ObjectNameFor.SaveProjectTime);
        /// <summary>LoadProjectTime</summary>
        public static IMessageType<DataMessageArgs<TimeMeasureInformation>> LoadProjectTime =
            new MessageType<DataMessageArgs<TimeMeasureInformation>>(ObjectNameFor.LoadProjectTime);
        /// <summary>DataLoadingTime</summary>
        public static IMessageType<DataMessageArgs<TimeMeasureInformation>> DataLoadingTime =
            new MessageType<DataMessageArgs<TimeMeasureInformation>>(ObjectNameFor.DataLoadingTime);

        /// <summary>DriveConfigurationIsInApplyServoDriveChanged - changes if a drive component is "IsInApply" is changed.</summary>
        /// <remarks>DataMessageArgs contains the state.</remarks>
        public static IMessageType<BoolMessageArgs> DriveConfigurationIsInApplyServoDriveChanged =
            new MessageType<BoolMessageArgs>(ObjectNameFor.DriveConfigurationIsInApplyServoDriveChanged, typeof(IElectricDriveComponents));

        /// <summary>DriveConfigurationIsInApplyMotorChanged - changes if a drive component is "IsInApply" is changed.</summary>
        /// <remarks>DataMessageArgs contains the state.</remarks>
        public static IMessageType<BoolMessageArgs> DriveConfigurationIsInApplyMotorChanged =
            new MessageType<BoolMessageArgs>(ObjectNameFor.DriveConfigurationIsInApplyMotorChanged, typeof(IElectricDriveComponents));

        /// <summary>DriveConfigurationIsInApplyAxisChanged - changes if a drive component is "IsInApply" is changed.</summary>
        /// <remarks>DataMessageArgs contains the state.</remarks>
        public static IMessageType<BoolMessageArgs> DriveConfigurationIsInApplyAxisChanged =
            new MessageType<BoolMessageArgs>(ObjectNameFor.DriveConfigurationIsInApplyAxisChanged, typeof(IElectricDriveComponents));

        /// <summary>DriveConfigurationIsInApplyMountingKitChanged - changes if a drive component is "IsInApply" is changed.</summary>
        /// <remarks>DataMessageArgs contains the state.</remarks>
        public static IMessageType<BoolMessageArgs> DriveConfigurationIsInApplyMountingKitChanged =
            new MessageType<BoolMessageArgs>(ObjectNameFor.DriveConfigurationIsInApplyMountingKitChanged, typeof(IElectricDriveComponents));

        /// <summary>DriveConfigurationIsInApplyConnectionShaftChanged - changes if a drive component is "IsInApply" is changed.</summary>
        /// <remarks>DataMessageArgs contains the state.</remarks>
        public static IMessageType<BoolMessageArgs> DriveConfigurationIsInApplyConnectionShaftChanged =
            new MessageType<BoolMessageArgs>(ObjectNameFor.DriveConfigurationIsInApplyConnectionShaftChanged, typeof(IElectricDriveComponents));

        /// <summary>DriveConfigurationIsInApplyGearChanged - changes if a drive component is "IsInApply" is changed.</summary>
        /// <remarks>DataMessageArgs contains the state.</remarks>
        public static IMessageType<DataMessageArgs<KeyValuePair<string, bool>>> DriveConfigurationIsInApplyGearChanged =
            new MessageType<DataMessageArgs<KeyValuePair<string, bool>>>(ObjectNameFor.DriveConfigurationIsInApplyGearChanged, typeof(IElectricDriveComponents));

        /// <summary>UserRequestedReInitFinished - this message inform the broker that a user requested rebooting or switching from bootloader to default state has been finished.</summary>
        public static IMessageType<SdkMessageArgs> UserRequestedReInitFinished =
            new MessageType<SdkMessageArgs>("UserRequestedReInitFinished", typeof(IReInitHandler));

    }
}
