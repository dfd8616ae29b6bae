/*
 * Defines the shared catalogue of message kinds used by the CPX-AP plugin's messenger, plus a
 * request variant that carries outgoing data. The static class MessageTypes holds one readonly
 * instance per notification or request, each built from its own field name through nameof, so
 * renaming a field also changes the name string it is created with. Some fields also pass a list
 * of types to the constructor's allowedTypes parameter. Notification fields name the argument
 * class a message carries: DataMessageArgs<T> for one value, DataChangedMessageArgs<T> for an old
 * and a new value, or plain IMessageArgs with no payload. Request fields name the answer type, and
 * RequestMessageWithDataArgs with RequestMessageWithDataType add a value the asking side sends
 * along with its answer callback.
 */
#region Using directives



#endregion

using System.Collections.Generic;

using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Common.ExtensionMethods;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.Interfaces.Connection;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.UI.Controls.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.Enumerations;
using System;
using Zallevia.Tool.Contract;
using Zallevia.Engp.Contract;
using System.Collections.Immutable;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Messenger
{
    /// <summary>
    /// This class provides static instances of <see cref="MessageType"/> objects.
    /// </summary>
    public static class MessageTypes
    {
        #region ApDeviceChanged

        /// <summary>
        /// A type which describes several different notifications, that the content of an ApDevice (or one of its sub-nodes) has changed.
        /// </summary>
        public static readonly IMessageType<IMessageArgs> ApDeviceDataModelLoaded =
            new MessageType<IMessageArgs>(nameof(ApDeviceDataModelLoaded), typeof(IApDevice), typeof(IBypassMessengerAllowedTypesCheck));

        /// <summary>
        /// Carries a sequence of SavedDeviceDataModelsLoadedArgs; CopiedDeviceDataModelsPasted
        /// below uses the same argument type, so the two are told apart only by being separate
        /// instances with separate names, not by their payload.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IEnumerable<SavedDeviceDataModelsLoadedArgs>>> SavedDeviceDataModelsLoaded =
            new MessageType<DataMessageArgs<IEnumerable<SavedDeviceDataModelsLoadedArgs>>>(nameof(SavedDeviceDataModelsLoaded));

        /// <summary>
        /// A separate instance with the same payload type as SavedDeviceDataModelsLoaded; handlers
        /// that must react to both have to subscribe to each field.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IEnumerable<SavedDeviceDataModelsLoadedArgs>>> CopiedDeviceDataModelsPasted =
            new MessageType<DataMessageArgs<IEnumerable<SavedDeviceDataModelsLoadedArgs>>>(nameof(CopiedDeviceDataModelsPasted));

        /// <summary>
        /// Payload is a single bool. Like every field here without extra type arguments, the params
        /// list reaches the constructor as an empty array.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> IsSaveRequiredChanged =
            new MessageType<DataMessageArgs<bool>>(nameof(IsSaveRequiredChanged));

        /// <summary>
        /// Sent if the value(s) of topology relevant component parame(ter)s changed in the data model AND (!) 
        /// these parameters should be written into the CODESYS programming environment.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IReadOnlyList<IEngineeringComponent>>> ApAddressesUpdated =
            new MessageType<DataMessageArgs<IReadOnlyList<IEngineeringComponent>>>(nameof(ApAddressesUpdated));
        #endregion ApDeviceChanged

        #region OperatingModeMessengerTypes

        /// <summary>
        /// Sent if the internal <see cref="OperatingMode"/> has changed.
        /// </summary>
        public static readonly IMessageType<DataChangedMessageArgs<OperatingMode>> OperatingModeChanged =
            new MessageType<DataChangedMessageArgs<OperatingMode>>(nameof(OperatingModeChanged), typeof(IOperatingModeManager), typeof(IBypassMessengerAllowedTypesCheck));

        /// <summary>
        /// Request counterpart of OperatingModeChanged: the answer is an OperatingMode value, and
        /// it lists the same two types as the notification.
        /// </summary>
        public static readonly IRequestMessageType<OperatingMode> OperatingModeRequest =
            new RequestMessageType<OperatingMode>(nameof(OperatingModeRequest), typeof(IOperatingModeManager), typeof(IBypassMessengerAllowedTypesCheck));
        #endregion OperatingModeMessengerTypes

        #region ApPluginTypeMessengerTypes

        /// <summary>
        /// Sent if the internal <see cref="ApPluginType"/> has changed.
        /// </summary>
        public static readonly IMessageType<DataChangedMessageArgs<ApPluginType>> PluginTypeChanged =
            new MessageType<DataChangedMessageArgs<ApPluginType>>(nameof(PluginTypeChanged), typeof(IPluginTypeManager));

        /// <summary>
        /// Answer type is ApPluginType. This request lists IBypassMessengerAllowedTypesCheck in
        /// addition to IPluginTypeManager, while PluginTypeChanged above lists only
        /// IPluginTypeManager.
        /// </summary>
        public static readonly IRequestMessageType<ApPluginType> PluginTypeRequest =
            new RequestMessageType<ApPluginType>(nameof(PluginTypeRequest), typeof(IPluginTypeManager), typeof(IBypassMessengerAllowedTypesCheck));
        #endregion ApPluginTypeMessengerTypes

        #region Topology structural messages.

        /// <summary>
        /// Notifies that the topology structure was changed to a different <see cref="ApMasterComponent"/>.
        /// </summary>
        public static readonly IMessageType<DataChangedMessageArgs<IEngineeringComponent>> ApMasterEngineeringComponentChanged =
            new MessageType<DataChangedMessageArgs<IEngineeringComponent>>(nameof(ApMasterEngineeringComponentChanged), typeof(IApMasterComponentManager));

        /// <summary>
        /// Answer is the current master as an IEngineeringComponent, the same type carried as old
        /// and new value by ApMasterEngineeringComponentChanged.
        /// </summary>
        public static readonly IRequestMessageType<IEngineeringComponent> ApMasterEngineeringComponentRequest =
            new RequestMessageType<IEngineeringComponent>(nameof(ApMasterEngineeringComponentRequest), typeof(IApMasterComponentManager));

        /// <summary>
        /// Answer is an IApDevice rather than an IEngineeringComponent, and the listed type is
        /// ILogic, not IApMasterComponentManager.
        /// </summary>
        public static readonly IRequestMessageType<IApDevice> ApMasterDeviceRequest =
            new RequestMessageType<IApDevice>(nameof(ApMasterDeviceRequest), typeof(ILogic));
        #endregion Topology structural messages.

        #region EC Master

        /// <summary>
        /// Notifies that an EC master has already been set, should be added for usage, or should be removed.
        /// data=null signalizes, that the EC master should be removed.
        /// </summary>
        public static readonly IMessageType<DataChangedMessageArgs<IComponent>> EcMasterChanged =
            new MessageType<DataChangedMessageArgs<IComponent>>(nameof(EcMasterChanged), typeof(IEcMasterManager), typeof(IBypassMessengerAllowedTypesCheck));

        /// <summary>
        /// Request counterpart of EcMasterChanged; the answer is an IComponent and the two fields
        /// list the same pair of types.
        /// </summary>
        public static readonly IRequestMessageType<IComponent> EcMasterRequest =
            new RequestMessageType<IComponent>(nameof(EcMasterRequest), typeof(IEcMasterManager), typeof(IBypassMessengerAllowedTypesCheck));

        /// <summary>
        /// Carries one WriteCodesysEtherCatStartupParametersData value and passes no type list.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<WriteCodesysEtherCatStartupParametersData>> WriteCodesysEtherCatStartupParameters =
            new MessageType<DataMessageArgs<WriteCodesysEtherCatStartupParametersData>>(nameof(WriteCodesysEtherCatStartupParameters));

        #endregion EC Master

        #region ConnectionStateHandlerMessengerTypes

        /// <summary>
        /// Answer is a ConnectionState2, the same type that ConnectionStateChanged carries as old
        /// and new value.
        /// </summary>
        public static readonly IRequestMessageType<ConnectionState2> ConnectionStateRequest =
            new RequestMessageType<ConnectionState2>(nameof(ConnectionStateRequest), typeof(IDeviceConnectionServiceExt));

        /// <summary>
        /// Carries a ConnectionStateChangingEventArgs, the same argument type as
        /// ConnectionStateChangeFailed, so a receiver can hand the args it received on to the
        /// failure message unchanged.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ConnectionStateChangingEventArgs>> ConnectionStateChanging =
            new MessageType<DataMessageArgs<ConnectionStateChangingEventArgs>>(nameof(ConnectionStateChanging), typeof(IDeviceConnectionServiceExt));

        /// <summary>
        /// Send a request to the GUI, if a ConnectionState change should immediately be reverted.
        /// Stands for cases like the force mode constraint.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ConnectionStateChangingEventArgs>> ConnectionStateChangeFailed =
            new MessageType<DataMessageArgs<ConnectionStateChangingEventArgs>>(nameof(ConnectionStateChangeFailed), typeof(IDeviceConnectionServiceExt));

        /// <summary>
        /// Provides messages for e.g. Online Devices to check, if the Connection is established.
        /// </summary>
        public static readonly IMessageType<DataChangedMessageArgs<ConnectionState2>> ConnectionStateChanged =
            new MessageType<DataChangedMessageArgs<ConnectionState2>>(nameof(ConnectionStateChanged), typeof(IDeviceConnectionServiceExt));

        /// <summary>
        /// Sent if the internal established connection variable has changed.
        /// </summary>
        /// <remarks>
        /// Should be used for controlling other ui components (e.g. Connection Dashboard == enabled).
        /// </remarks>
        public static readonly IMessageType<DataMessageArgs<bool>> DeviceConnectionEstablishedChanged =
            new MessageType<DataMessageArgs<bool>>(nameof(DeviceConnectionEstablishedChanged));

        /// <summary>
        /// Request counterpart of DeviceConnectionEstablishedChanged; the answer is a bool and,
        /// like the notification, no types are listed.
        /// </summary>
        public static readonly IRequestMessageType<bool> DeviceConnectionEstablishedRequest =
            new RequestMessageType<bool>(nameof(DeviceConnectionEstablishedRequest));

        /// <summary>
        /// Sent if the internal "online" variable has changed.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> IsApSystemOnlineChanged =
            new MessageType<DataMessageArgs<bool>>(nameof(IsApSystemOnlineChanged));

        /// <summary>
        /// Request counterpart of IsApSystemOnlineChanged with a bool answer.
        /// </summary>
        public static readonly IRequestMessageType<bool> IsApSystemOnlineRequest =
            new RequestMessageType<bool>(nameof(IsApSystemOnlineRequest));
        #endregion ConnectionStateHandlerMessengerTypes

        #region TopologyRelatedData

        /// <summary>
        /// The answer is an unnamed tuple, so receivers read the ApTopology and the byte array
        /// through Item1 and Item2.
        /// </summary>
        public static readonly IRequestMessageType<(ApTopology, byte[])> ScannedApTopologyRequest =
            new RequestMessageType<(ApTopology, byte[])>(nameof(ScannedApTopologyRequest));

        #endregion TopologyRelatedData

        #region DiagnosisMessengerTypes

        /// <summary>
        /// The data contained is a list of <see cref="IApDevice"/> and the diagnoses for these devices.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IEnumerable<KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>>>> DiagnosisChanged =
            new MessageType<DataMessageArgs<IEnumerable<KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>>>>(nameof(DiagnosisChanged));
        #endregion DiagnosisMessengerTypes

        #region ProcessDataMessengerTypes

        /// <summary>
        /// Notification whose bool payload matches the answer of ApSystemSupportsProcessDataRequest
        /// below.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> ApSystemSupportsProcessDataChanged =
            new MessageType<DataMessageArgs<bool>>(nameof(ApSystemSupportsProcessDataChanged));

        /// <summary>
        /// Request with a bool answer, paired with ApSystemSupportsProcessDataChanged.
        /// </summary>
        public static readonly IRequestMessageType<bool> ApSystemSupportsProcessDataRequest =
            new RequestMessageType<bool>(nameof(ApSystemSupportsProcessDataRequest));

        /// <summary>
        /// Answer is a sequence of pairs, each linking an IApDevice to its IOData.
        /// </summary>
        public static readonly IRequestMessageType<IEnumerable<KeyValuePair<IApDevice, IOData>>> ProcessDataRequest =
            new RequestMessageType<IEnumerable<KeyValuePair<IApDevice, IOData>>>(nameof(ProcessDataRequest));
        
        #endregion ProcessDataMessengerTypes

        #region ForceMessengerTypes

        /// <summary>
        /// Bool notification; IsForceModeActiveRequest and IsForceModeActiveInApSystemRequest below
        /// are separate bool requests with no shared instance.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> IsForceModeActiveUpdated =
            new MessageType<DataMessageArgs<bool>>(nameof(IsForceModeActiveUpdated));

        /// <summary>
        /// The tuple element names component and isEnabled exist only at compile time; the runtime
        /// payload is a ValueTuple of an IComponent and a bool.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<(IComponent component, bool isEnabled)>> SetForceModeStatusOverride =
            new MessageType<DataMessageArgs<(IComponent component, bool isEnabled)>>(nameof(SetForceModeStatusOverride));

        /// <summary>
        /// lineIndex is a nullable int, so receivers must handle a message whose index is null
        /// alongside a component and a string value.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<(IComponent component, int? lineIndex, string value)>> RequestSetStatusOverride =
            new MessageType<DataMessageArgs<(IComponent component, int? lineIndex, string value)>>(nameof(RequestSetStatusOverride));

        /// <summary>
        /// Bool request, distinct from IsForceModeActiveInApSystemRequest on the next field.
        /// </summary>
        public static readonly IRequestMessageType<bool> IsForceModeActiveRequest =
            new RequestMessageType<bool>(nameof(IsForceModeActiveRequest));

        /// <summary>
        /// Separate bool request instance; answering one of the two force-mode requests does not
        /// answer the other.
        /// </summary>
        public static readonly IRequestMessageType<bool> IsForceModeActiveInApSystemRequest =
            new RequestMessageType<bool>(nameof(IsForceModeActiveInApSystemRequest));

        /// <summary>
        /// No payload; the argument type is plain IMessageArgs.
        /// </summary>
        public static readonly IMessageType<IMessageArgs> ForceAllTriggered =
            new MessageType<IMessageArgs>(nameof(ForceAllTriggered));

        /// <summary>
        /// No payload, the counterpart of ForceAllTriggered.
        /// </summary>
        public static readonly IMessageType<IMessageArgs> UnforceAllTriggered =
            new MessageType<IMessageArgs>(nameof(UnforceAllTriggered));

        /// <summary>
        /// Answer is a sequence of IResult values rather than a single result.
        /// </summary>
        public static readonly IRequestMessageType<IEnumerable<IResult>> UnforceApSystemRequest =
            new RequestMessageType<IEnumerable<IResult>>(nameof(UnforceApSystemRequest));
        #endregion ForceMessengerTypes

        #region StateMachineMessengerTypes

        /// <summary>
        /// Notifies that new state data is available.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ISystemState>> SystemStateDataUpdated =
            new MessageType<DataMessageArgs<ISystemState>>(nameof(SystemStateDataUpdated));

        /// <summary>
        /// Request counterpart of SystemStateDataUpdated; the answer is an ISystemState.
        /// </summary>
        public static readonly IRequestMessageType<ISystemState> SystemStateDataRequest =
            new RequestMessageType<ISystemState>(nameof(SystemStateDataRequest));

        /// <summary>
        /// Carries a read-only list of IModuleCableQualityEvaluation entries.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IReadOnlyList<IModuleCableQualityEvaluation>>> SystemCableQualityUpdated =
            new MessageType<DataMessageArgs<IReadOnlyList<IModuleCableQualityEvaluation>>>(nameof(SystemCableQualityUpdated));

        #endregion StateMachineMessengerTypes

        /// <summary>
        /// Carries the IParameterAddress of a single parameter per message.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IParameterAddress>> FailedToWriteParameter =
            new MessageType<DataMessageArgs<IParameterAddress>>(nameof(FailedToWriteParameter));

        #region DebugMessengerTypes

        /// <summary>
        /// Bool notification listing IToolOptionsManager, the same type as
        /// IsDebugModeEnabledRequest.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> DebugModeChanged =
            new MessageType<DataMessageArgs<bool>>(nameof(DebugModeChanged), typeof(IToolOptionsManager));

        /// <summary>
        /// Request counterpart of DebugModeChanged with a bool answer.
        /// </summary>
        public static readonly IRequestMessageType<bool> IsDebugModeEnabledRequest =
            new RequestMessageType<bool>(nameof(IsDebugModeEnabledRequest), typeof(IToolOptionsManager));
        #endregion DebugMessengerTypes

        /// <summary>
        /// No payload; a receiver gets only plain IMessageArgs.
        /// </summary>
        public static readonly IMessageType<IMessageArgs> TriggerCodesysEtherCatStartupParameterization =
            new MessageType<IMessageArgs>(nameof(TriggerCodesysEtherCatStartupParameterization));

        /// <summary>
        /// Bool notification paired with IsConnectionDashboardPassiveRequest.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> IsConnectionDashboardPassiveChanged =
            new MessageType<DataMessageArgs<bool>>(nameof(IsConnectionDashboardPassiveChanged));

        /// <summary>
        /// Request with a bool answer, paired with IsConnectionDashboardPassiveChanged.
        /// </summary>
        public static readonly IRequestMessageType<bool> IsConnectionDashboardPassiveRequest =
            new RequestMessageType<bool>(nameof(IsConnectionDashboardPassiveRequest));

        /// <summary>
        /// Carries no payload, unlike RemoveExplicitDeviceNotifications, which names the entries in
        /// its data.
        /// </summary>
        public static readonly IMessageType<IMessageArgs> ClearExplicitDeviceNotifications =
            new MessageType<IMessageArgs>(nameof(ClearExplicitDeviceNotifications));

        /// <summary>
        /// Carries a sequence of strings naming the entries to remove.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IEnumerable<string>>> RemoveExplicitDeviceNotifications =
            new MessageType<DataMessageArgs<IEnumerable<string>>>(nameof(RemoveExplicitDeviceNotifications));

        /// <summary>
        /// Declared with the concrete class type because the interface that ties it to
        /// RequestMessageWithDataArgs lives on that class. The literal null converts to Type[], so
        /// allowedTypes receives a null array itself, not an array holding one null element.
        /// </summary>
        public static readonly RequestMessageWithDataType<ParametersComparisonDialogResultValue, IEnumerable<IParameterComparisonEntry>> ShowParameterComparisonDialog =
            new RequestMessageWithDataType<ParametersComparisonDialogResultValue, IEnumerable<IParameterComparisonEntry>>(nameof(ShowParameterComparisonDialog), null);

        /// <summary>
        /// Bool notification passing no type list.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> 
            IsConfigurationLockedChanged = new MessageType<DataMessageArgs<bool>>(nameof(IsConfigurationLockedChanged));

        /// <summary>
        /// Carries the previous and the new IApDevice; the three context fields share this argument
        /// type but are separate instances.
        /// </summary>
        public static readonly IMessageType<DataChangedMessageArgs<IApDevice>> 
            ParamContextSelectedModuleChanged = new MessageType<DataChangedMessageArgs<IApDevice>>(nameof(ParamContextSelectedModuleChanged));
        /// <summary>
        /// Same argument type as ParamContextSelectedModuleChanged, with its own instance and name.
        /// </summary>
        public static readonly IMessageType<DataChangedMessageArgs<IApDevice>> 
            DiagContextSelectedModuleChanged = new MessageType<DataChangedMessageArgs<IApDevice>>(nameof(DiagContextSelectedModuleChanged));
        /// <summary>
        /// Same argument type as the other two context fields, with its own instance and name.
        /// </summary>
        public static readonly IMessageType<DataChangedMessageArgs<IApDevice>> 
            DebugContextSelectedModuleChanged = new MessageType<DataChangedMessageArgs<IApDevice>>(nameof(DebugContextSelectedModuleChanged));

        /// <summary>
        /// Describes the change of one of the lists going into the terminals placeholder.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IEnumerable<IModule>>> 
            TerminalPlaceholderChanged = new MessageType<DataMessageArgs<IEnumerable<IModule>>>(nameof(TerminalPlaceholderChanged));

        /// <summary>
        /// Bool payload, and no type list is passed.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> DataImportFinished 
            = new MessageType<DataMessageArgs<bool>>(nameof(DataImportFinished));

        /// <summary>
        /// Type used for starting/ending a request bypass limitation. 
        /// </summary>
        /// <remarks>
        /// Suite-specific behavior, please use with care.
        /// </remarks>
        public static readonly IMessageType<IMessageArgs> AnyUiRequestedFromSuite = new MessageType<IMessageArgs>(nameof(AnyUiRequestedFromSuite));

        /// <summary>
        /// Sent to lock safety parameters user input
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> LockSafetyParametersUserInput =
            new MessageType<DataMessageArgs<bool>>(nameof(LockSafetyParametersUserInput));
    }

    /// <summary>
    /// Request arguments that carry a value for the receiver in addition to the answer callback and
    /// logging options held by RequestMessageArgs&lt;TType&gt;. TType is the type passed to the
    /// answer method, and TTypeSendData is the type of the outgoing value.
    /// </summary>
    public class RequestMessageWithDataArgs<TType, TTypeSendData> : RequestMessageArgs<TType>
    {
        #region Properties
        /// <summary>
        /// Set only by the constructor and get-only afterwards, so the value sent cannot be swapped
        /// once the args exist.
        /// </summary>
        public TTypeSendData SendData { get; }
        #endregion Properties

        #region Constructors

        /// <param name="answerMethod">Method which should be called with the data as parameter, when an answer was received.</param>
        /// <param name="loggingLevel">Options what should be logged to the log-file.</param>
        /// <param name="loggingMessage">Additional logging messages.</param>
        public RequestMessageWithDataArgs(Action<TType> answerMethod, LoggingLevel loggingLevel, string loggingMessage, TTypeSendData sendData) :
            base(answerMethod, loggingLevel, loggingMessage)
        {
            // Runs after the base constructor has taken the answer method and logging settings;
            // sendData is stored as given, including null.
            this.SendData = sendData;
        }
        #endregion Constructors

    }

    /// <summary>
    /// Inherits all request behaviour from RequestMessageType&lt;TType&gt; and additionally
    /// implements IMessageType over RequestMessageWithDataArgs, so it can type a message whose args
    /// carry both an answer callback and send data. The constructor forwards name and allowedTypes
    /// unchanged.
    /// </summary>
    public class RequestMessageWithDataType<TType, TTypeSendData> : RequestMessageType<TType>, IMessageType<RequestMessageWithDataArgs<TType, TTypeSendData>>
    {
        /// <returns>Instance of RequestMessageType</returns>
        public RequestMessageWithDataType(string name, params Type[] allowedTypes) : base(name, allowedTypes)
        {
        }
    }
}
