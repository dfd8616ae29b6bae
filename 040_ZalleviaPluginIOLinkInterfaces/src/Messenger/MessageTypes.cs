using System;
using System.Collections.Generic;
using System.Threading;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.IOLink.Interfaces.Diagnosis;
using Zallevia.Plugin.IOLink.Interfaces.DeviceConnection;
using Zallevia.Plugin.IOLink.Interfaces.Logic;
using Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.IOLink.Interfaces.PluginOptions;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;
using Zallevia.Smi;
using Zallevia.Smi.ContractAdapter;
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;
using Zallevia.Commissioning.Common.DataContainers;


namespace Zallevia.Plugin.IOLink.Interfaces.Messenger
{
    /// <summary>
    /// Static class for <see cref="IMessageType"/> and <see cref="MessageType"/>
    /// </summary>
    public static class MessageTypes
    {
        /// <summary>
        /// Container class for all message types related to the IO-Link Connection.
        /// </summary>
        public static class IOLinkConnection
        {
            /// <summary>
            /// The connection state changed.
            /// </summary>
            public static readonly IMessageType<DataChangedMessageArgs<ConnectionState2>> ConnectionStateChanged =
                new MessageType<DataChangedMessageArgs<ConnectionState2>>(nameof(ConnectionStateChanged));

            /// <summary>
            /// The connection state changing from one state to another.
            /// </summary>
            public static readonly IMessageType<DataMessageArgs<ConnectionStateChangingEventArgs>> ConnectionStateChanging =
                new MessageType<DataMessageArgs<ConnectionStateChangingEventArgs>>(nameof(ConnectionStateChanging));

            /// <summary>
            /// The connection state request returns the state.
            /// </summary>
            public static readonly IRequestMessageType<ConnectionState2> ConnectionStateRequest =
                new RequestMessageType<ConnectionState2>(nameof(ConnectionStateRequest));

            /// <summary>
            /// The connection string has changed.
            /// </summary>
            public static readonly IMessageType<DataChangedMessageArgs<ConnectionString>> ConnectionStringChanged =
                new MessageType<DataChangedMessageArgs<ConnectionString>>(nameof(ConnectionStringChanged));

            /// <summary>
            /// The connection string request.
            /// </summary>
            public static readonly IRequestMessageType<ConnectionString> ConnectionStringRequest =
                new RequestMessageType<ConnectionString>(nameof(ConnectionStringRequest));

            /// <summary>
            /// The Smi tcp connection request.
            /// </summary>
            public static readonly IRequestMessageType<SmiTcpConnectionAdapter> SmiTcpConnectionRequest =
                new RequestMessageType<SmiTcpConnectionAdapter>(nameof(SmiTcpConnectionRequest));
        }

        /// <summary>
        /// Container class for all message types related to Dashboard.
        /// </summary>
        public static class ConnectionDashboard
        {
            /// <summary>
            /// The indicator to suspend cyclic polisng the connection status has changed.
            /// </summary>
            public static readonly IMessageType<DataMessageArgs<bool>> IsConnectionDashboardPassiveChanged =
                new MessageType<DataMessageArgs<bool>>(nameof(IsConnectionDashboardPassiveChanged));

            /// <summary>
            /// The indicator to suspend cyclic polisng the connection status request.
            /// </summary>
            public static readonly IRequestMessageType<bool> IsConnectionDashboardPassiveRequest =
                new RequestMessageType<bool>(nameof(IsConnectionDashboardPassiveRequest));
        }

        /// <summary>
        /// Container class for all message types related to the IO-Link master component.
        /// </summary>
        public static class IOLinkMaster
        {
            /// <summary>
            /// Engineering component of IO-Link Master has changed.
            /// </summary>
            public static readonly IMessageType<DataChangedMessageArgs<IEngineeringComponent>> IOLinkMasterEngineeringComponentChanged = new MessageType<DataChangedMessageArgs<IEngineeringComponent>>(nameof(IOLinkMasterEngineeringComponentChanged));

            /// <summary>
            /// Engineering component of IO-Link Master request.
            /// </summary>
            public static readonly IRequestMessageType<IEngineeringComponent> IOLinkMasterEngineeringComponentRequest = new RequestMessageType<IEngineeringComponent>(nameof(IOLinkMasterEngineeringComponentRequest));
        }

        /// <summary>
        /// Container class for all message types related to the IO-Link communication.
        /// </summary>
        public static class IOLinkCommunication
        {
            /// <summary>
            /// Device address request.
            /// </summary>
            public static readonly IRequestMessageType<DeviceAddress> DeviceAddressRequest =
                new RequestMessageType<DeviceAddress>(nameof(DeviceAddressRequest));

            /// <summary>
            /// Device address changed
            /// </summary>
            public static readonly IMessageType<DataChangedMessageArgs<DeviceAddress>> DeviceAddressChanged =
                new MessageType<DataChangedMessageArgs<DeviceAddress>>(nameof(DeviceAddressChanged));

            /// <summary>
            /// A request to get a cancellation token
            /// </summary>
            public static readonly IRequestMessageType<CancellationToken> CancellationTokenRequest =
                new RequestMessageType<CancellationToken>(nameof(CancellationTokenRequest));
        }

        /// <summary>
        /// Container class for all message types related to the online features.
        /// </summary>
        public static class OnlineFeatures
        {
            /// <summary>
            /// A request to check if the IODD import is active.
            /// </summary>
            public static readonly IRequestMessageType<bool> IsScanImportActiveRequest =
                new RequestMessageType<bool>("IsScanImportActiveRequest");

            /// <summary>
            /// A writeall is triggered by IODD page.
            /// </summary>
            public static readonly IMessageType<IMessageArgs> WriteAllTriggered =
                new MessageType<IMessageArgs>(nameof(WriteAllTriggered));

            /// <summary>
            /// Change the active mode. True - block write active, false- direct write active.
            /// </summary>
            public static readonly IMessageType<DataMessageArgs<bool>> ChangeBlockWriteModeEnabled =
                new MessageType<DataMessageArgs<bool>>(nameof(ChangeBlockWriteModeEnabled));

            /// <summary>
            /// Block write mode is enabled or not changed.
            /// </summary>
            public static readonly IMessageType<DataMessageArgs<bool>> BlockWriteModeIsEnabledChanged =
                new MessageType<DataMessageArgs<bool>>(nameof(BlockWriteModeIsEnabledChanged), typeof(IOnlineLogic));

            /// <summary>
            /// Block write mode enabled request.
            /// </summary>
            public static readonly IRequestMessageType<bool> RequestBlockWriteModeEnabled =
                new RequestMessageType<bool>(nameof(RequestBlockWriteModeEnabled), typeof(IOnlineLogic));

            /// <summary>
            /// A synchronize parameters call is triggered by xaml page.
            /// </summary>
            public static readonly IMessageType<IMessageArgs> SynchronizeParametersTriggered =
                new MessageType<IMessageArgs>(nameof(SynchronizeParametersTriggered));

            /// <summary>
            /// Process data should be written to the device.
            /// </summary>
            public static readonly RequestMessageWithDataType<object, byte[]> WriteProcessDataRequest =
                new RequestMessageWithDataType<object, byte[]>(nameof(WriteProcessDataRequest));

            /// <summary>
            /// A reset device is triggered by xaml page.
            /// </summary>
            public static readonly IMessageType<IMessageArgs> ResetDeviceTriggered =
                new MessageType<IMessageArgs>(nameof(ResetDeviceTriggered));

            /// <summary>
            /// A start trace recording is requested by xaml page.
            /// </summary>
            public static readonly IRequestMessageType<TraceConfiguration> StartTraceRecordingRequest =
                new RequestMessageType<TraceConfiguration>(nameof(StartTraceRecordingRequest));

            /// <summary>
            /// A request to stop trace recording is requested by xaml page.
            /// </summary>
            public static readonly IRequestMessageType<TraceConfiguration> StopTraceRecordingRequest =
                new RequestMessageType<TraceConfiguration>(nameof(StopTraceRecordingRequest));


            /// <summary>
            /// the recording start and stop time is sent to start/stop.
            /// </summary>
            public static readonly IMessageType<DataMessageArgs<double>> RequestTraceRecordingTimeUpdateSent =
                new MessageType<DataMessageArgs<double>>(nameof(RequestTraceRecordingTimeUpdateSent));

            /// <summary>
            /// the recording state is changed via presenter.
            /// </summary>
            public static readonly IMessageType<DataMessageArgs<bool>> TraceRecordingToggled =
                new MessageType<DataMessageArgs<bool>>(nameof(TraceRecordingToggled));

            /// <summary>
            /// An error happen will start a measurement operation of the Smi-Profile.
            /// It notify presenter. 
            /// </summary>
            public static readonly IMessageType<DataMessageArgs<bool>> TraceRecordingReturnedError =
                new MessageType<DataMessageArgs<bool>>(nameof(TraceRecordingReturnedError));

            /// <summary>
            /// the trace mode is changed by combobox.
            /// requested by trace view.
            /// </summary>
            public static readonly IMessageType<DataMessageArgs<TraceModeType>> TraceModeChanged =
                new MessageType<DataMessageArgs<TraceModeType>>(nameof(TraceModeChanged));

            /// <summary>
            /// Die ausgewählten Boxen beim Trace wurden geändert. True - all, false - selected.
            /// </summary>
            public static readonly IMessageType<DataMessageArgs<bool>> TraceChannelSelectionChanged =
                new MessageType<DataMessageArgs<bool>>(nameof(TraceChannelSelectionChanged));

            /// <summary>
            /// the trace data items should be updated.
            /// </summary>
            public static readonly IMessageType<DataMessageArgs<TraceData>> TraceDataItemsChanged =
                new MessageType<DataMessageArgs<TraceData>>(nameof(TraceDataItemsChanged));

            /// <summary>
            /// the trace data items will be requested.
            /// </summary>
            public static readonly IRequestMessageType<TraceData> TraceDataItemsRequest =
                new RequestMessageType<TraceData>(nameof(TraceDataItemsRequest));

            /// <summary>
            /// A load factory settings is triggered by xaml page.
            /// </summary>
            public static readonly IMessageType<IMessageArgs> LoadFactorySettingsTriggered =
                new MessageType<IMessageArgs>(nameof(LoadFactorySettingsTriggered));

            /// <summary>
            /// A show Parameter Comparison Dialog is triggered by presenter.
            /// </summary>
            public static readonly RequestMessageWithDataType<ConflictResolution, ParameterComparisonDeviceData> ShowParameterComparisonDialog =
                new RequestMessageWithDataType<ConflictResolution, ParameterComparisonDeviceData>(nameof(ShowParameterComparisonDialog));

            /// <summary>
            /// A show Device Mismatch Dialog is triggered by presenter.
            /// </summary>
            public static readonly RequestMessageWithDataType<ConnectActions, DeviceMismatchData> ShowDeviceMismatchDialog =
                new RequestMessageWithDataType<ConnectActions, DeviceMismatchData>(nameof(ShowDeviceMismatchDialog));

            /// <summary>
            /// To receive all incoming events of the device
            /// </summary>
            public static IMessageType<DataMessageArgs<SmiEventPayload>> EventReceived =
                new MessageType<DataMessageArgs<SmiEventPayload>>(nameof(EventReceived));

            /// <summary>
            /// The diagnosis data items changed.
            /// </summary>
            public static IMessageType<DataMessageArgs<IEnumerable<IDiagnosisDataItem>>> DiagnosisDataItemsChanged =
                new MessageType<DataMessageArgs<IEnumerable<IDiagnosisDataItem>>>(nameof(DiagnosisDataItemsChanged));

            /// <summary>
            /// A request to request the changes current diagnosis data items.
            /// </summary>
            public static readonly IRequestMessageType<IReadOnlyCollection<IDiagnosisDataItem>> DiagnosisDataItemsRequest =
                new RequestMessageType<IReadOnlyCollection<IDiagnosisDataItem>>(nameof(DiagnosisDataItemsRequest));

            /// <summary>
            /// A method is should be executed
            /// </summary>
            public static readonly RequestMessageWithDataType<object, MethodExecutionRequestData> MethodExecutionRequest =
                new RequestMessageWithDataType<object, MethodExecutionRequestData>(nameof(MethodExecutionRequest));

            /// <summary>
            /// Read a parameter from the device.
            /// </summary>
            public static readonly RequestMessageWithDataType<object, ParameterRequestData> ReadParameterRequest =
                new RequestMessageWithDataType<object, ParameterRequestData>(nameof(ReadParameterRequest));

            /// <summary>
            /// Write a parameter from the device.
            /// </summary>
            public static readonly RequestMessageWithDataType<object, WriteParameterRequestData> WriteParameterRequest =
                new RequestMessageWithDataType<object, WriteParameterRequestData>(nameof(WriteParameterRequest));

            /// <summary>
            /// Injects the parameters to the online manager.
            /// </summary>
            public static readonly IMessageType<DataMessageArgs<IEnumerable<IParameter>>> UpdateParameters =
                new MessageType<DataMessageArgs<IEnumerable<IParameter>>>(nameof(UpdateParameters));
        }

        /// <summary>
        /// Container class for all message types related to Logic.
        /// </summary>
        public static class Logic
        {
            /// <summary>
            /// The is DebugMode changed.
            /// </summary>
            public static readonly IMessageType<DataMessageArgs<bool>> DebugModeChanged =
                new MessageType<DataMessageArgs<bool>>(nameof(DebugModeChanged), typeof(IPluginOptionsManager));

            /// <summary>
            /// Is DebugMode request.
            /// </summary>
            public static readonly IRequestMessageType<bool> IsDebugModeEnabledRequest =
                new RequestMessageType<bool>(nameof(IsDebugModeEnabledRequest), typeof(IPluginOptionsManager));

            /// <summary>
            /// Process data changed meesage.
            /// </summary>
            public static readonly IMessageType<DataMessageArgs<IProcessDataInstance>> SelectedProcessDataChanged =
                new MessageType<DataMessageArgs<IProcessDataInstance>>(nameof(SelectedProcessDataChanged));

            /// <summary>
            /// Process data request message.
            /// </summary>
            public static readonly IRequestMessageType<IProcessDataInstance> SelectedProcessDataRequest =
                new RequestMessageType<IProcessDataInstance>(nameof(SelectedProcessDataRequest));

            /// <summary>
            /// Device description data container changed message.
            /// </summary>
            public static readonly IMessageType<DataMessageArgs<DataContainer>> SelectedDeviceDescriptionChanged =
                new MessageType<DataMessageArgs<DataContainer>>(nameof(SelectedDeviceDescriptionChanged));

            /// <summary>
            /// Device description data changed message.
            /// </summary>
            public static readonly IMessageType<Zallevia.Commissioning.Common.Interfaces.Messenger.MessageArgs> DeviceDescriptionDataChanged =
                new MessageType<Zallevia.Commissioning.Common.Interfaces.Messenger.MessageArgs>(nameof(DeviceDescriptionDataChanged));

            /// <summary>
            /// Container class for all message types related to UserInterface.
            /// </summary>
            public static class UserInterface
            {
                /// <summary>
                /// A request to display a suite notification.
                /// </summary>
                public static readonly MessageType<SuiteNotificationMessageArgs> ShowSuiteNotification =
                    new MessageType<SuiteNotificationMessageArgs>(nameof(ShowSuiteNotification));
            }
        }
    }
}
