using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0
{
    /// <summary>
    /// Every operation is generic over its message interface, so the caller picks the concrete
    /// message type that encodes the request. The client itself stays independent of any
    /// device-specific wire layout.
    /// </summary>
    public interface ICommunicationClient : ICommunicationErrorReport
    {
        /// <summary>
        /// Raised when a connection ends other than through Disconnect. Subscribers must not assume
        /// Disconnect was called first.
        /// </summary>
        event EventHandler<ConnectionEventArgs> ErroneousDisconection;
        /// <summary>
        /// Raised with the outcome of an online connection attempt, whether it succeeded or failed,
        /// so listeners need not poll IsConnected.
        /// </summary>
        event EventHandler<ConnectionResultEventArgs> OnlineConnectionResultAchieved;
        /// <summary>
        ///     If set to true, the tool could connect to a device without file system.
        /// </summary>
        bool ConnectWithDeviceWithoutFileSystemEnabled { get; set; }
        /// <summary>
        /// Exposed so callers can size transfers, such as file blocks or sample batches, to what
        /// the connected device accepts.
        /// </summary>
        IBufferSizeCalculator BufferSizeCalculator { get; }
        /// <summary>
        ///     Connects to device.
        /// </summary>
        /// <param name="address">The IP-Address of the device.</param>
        /// <param name="nocCodeReadParameter">The tool parameter for reading the noc code.</param>
        /// <param name="supportedDeviceEngPXsdVersions">The supported xsd versions for checking whether the connection is possible.</param>
        /// <param name="zipContainerHandler">for reading the deviceId from the device.</param>
        /// <param name="fileProgressCallback">Callback for information of the file transfer progress.</param>
        /// <param name="silent">If set to true, the tool don't write the informations in the log file.</param>
        Results.IConnectionResult Connect<TTypeReadParameterMessage, TTypeReadParameterArrayMessage>(string address, IToolParameter nocCodeReadParameter, IEnumerable<string> supportedDeviceEngPXsdVersions, IZipContainerHandler zipContainerHandler, Action<int> fileProgressCallback, bool silent = false) where TTypeReadParameterMessage : IReadParameterMessage where TTypeReadParameterArrayMessage : IReadParameterArrayMessage;
        /// <summary>
        ///     Close connection.
        /// </summary>
        /// <param name="connectionTrigger">Specifies if the tool closes the connection or the bus. In the second case the device</param>
        /// <returns>False, if disconnect caused an error otherwise true.</returns>
        bool Disconnect(ConnectionTrigger connectionTrigger);
        /// <summary>
        /// A separate entry point from Disconnect: it takes no trigger and returns no result, so it
        /// cannot report whether the device saw a clean close.
        /// </summary>
        void ForceCleanup();
        /// <summary>
        ///     Returns true, if the <see cref="ICommunicationClient" /> is connected.
        /// </summary>
        bool IsConnected { get; }
        /// <summary>
        ///     LoginAsync to device.
        /// </summary>
        /// <param name="passwordHash">Hash code of the password.</param>
        /// <param name="usernameBytes">Bytes of the username, whereby each character is transformed by MergedIeee1667StringEncoding.</param>
        void LoginAsync<TType>(uint passwordHash, byte[] usernameBytes, Action<MethodReturnCode, uint> callback) where TType : ILoginMessage;
        /// <summary>
        ///     Logouts from device.
        /// </summary>
        /// <param name="callback">callback for receiving the result</param>
        void LogoutAsync<TType>(Action<MethodReturnCode> callback) where TType : ILogoutMessage;
        /// <summary>
        ///     Reads all parameters from device asynchronously.
        /// </summary>
        /// <param name="parameters">The parameters to read.</param>
        /// <param name="callback">Callback for receiving the result.</param>
        /// <param name="incrementalCallback">The incremental callback.</param>
        /// <param name="isPermanentJob">If set to true, the <see cref="IStoppable" /> will never finish.</param>
        /// <param name="waitTime">The maximum time in ms, that one read operation can last.</param>
        /// <param name="incrementalWaitTime">The maximum time in ms, that the incremental callback need to be called.</param>
        /// <returns>An <see cref="IStoppable" />, that could cancel the operations.</returns>
        IStoppable ReadAllParametersFromDeviceAsync<TTypeReadParameterMessage, TTypeReadParameterArrayMessage>(IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback, Action<IParameterisationResult> incrementalCallback, bool isPermanentJob = false, double waitTime = 1000, double incrementalWaitTime = 0) where TTypeReadParameterMessage : IReadParameterMessage where TTypeReadParameterArrayMessage : IReadParameterArrayMessage;
        /// <summary>
        ///     Reads parameters from device asynchronously.
        /// </summary>
        /// <param name="parameters">The parameters to read.</param>
        /// <param name="callback">Callback for receiving the result.</param>
        /// <param name="incrementalCallback">The incremental callback.</param>
        /// <param name="isPermanentJob">If set to true, the <see cref="IStoppable" /> will never finish.</param>
        /// <param name="waitTime">The maximum time in ms, that one read operation can last.</param>
        /// <param name="incrementalWaitTime">The maximum time in ms, that the incremental callback need to be called.</param>
        /// <returns>An <see cref="IStoppable" />, that could cancel the operations.</returns>
        IStoppable ReadParametersFromDeviceAsync<TType>(IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback, Action<IParameterisationResult> incrementalCallback, bool isPermanentJob = false, double waitTime = 1000, double incrementalWaitTime = 0) where TType : IReadParameterMessage;
        /// <summary>
        ///     Reads the string parameters from device asynchronously.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="incrementalCallback">The incremental callback.</param>
        /// <param name="isPermanentJob">If set to true, the <see cref="IStoppable" /> will never finish.</param>
        /// <param name="waitTime">The maximum time in ms, that one read operation can last.</param>
        /// <param name="incrementalWaitTime">The maximum time in ms, that the incremental callback need to be called.</param>
        /// <returns>
        ///     An <see cref="IStoppable" />, that could cancel the operations.
        /// </returns>
        IStoppable ReadStringParametersFromDeviceAsync<TType>(IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback, Action<IParameterisationResult> incrementalCallback, bool isPermanentJob = false, double waitTime = 1000, double incrementalWaitTime = 0) where TType : IReadParameterArrayMessage;
        /// <summary>
        ///     Reads the string parameters from device asynchronously.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="incrementalCallback">The incremental callback.</param>
        /// <param name="isPermanentJob">If set to true, the <see cref="IStoppable" /> will never finish.</param>
        /// <param name="waitTime">The maximum time in ms, that one read operation can last.</param>
        /// <param name="incrementalWaitTime">The maximum time in ms, that the incremental callback need to be called.</param>
        /// <returns>
        ///     An <see cref="IStoppable" />, that could cancel the operations.
        /// </returns>
        IStoppable ReadArrayParametersFromDeviceAsync<TType>(IEnumerable<KeyValuePair<ParameterArrayIdentifier, List<IToolParameter>>> parameters, Action<IParameterisationResult> callback, Action<IParameterisationResult> incrementalCallback, bool isPermanentJob = false, double waitTime = 1000, double incrementalWaitTime = 0) where TType : IReadParameterArrayMessage;
        /// <summary>
        ///     Writes parameters to the device asynchronously.
        /// </summary>
        /// <param name="callback">The callback, which return also errors.</param>
        /// <returns>
        ///     An <see cref="IStoppable" />, that could cancel the operations.
        /// </returns>
        IStoppable WriteParametersToDeviceAsync<TType>(IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback) where TType : IWriteParameterMessage;
        /// <summary>
        ///     Writes the string parameters to device asynchronously.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="callback">The callback, which return also errors.</param>
        /// <returns>
        ///     An <see cref="IStoppable" />, that could cancel the operations.
        /// </returns>
        IStoppable WriteStringParametersToDeviceAsync<TType>(IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback) where TType : IWriteParameterArrayMessage;
        /// <summary>
        ///     Writes the string parameter to device asynchronously.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="callback">The callback, which return also errors.</param>
        /// <returns>
        ///     An <see cref="IStoppable" />, that could cancel the operations.
        /// </returns>
        IStoppable WriteArrayParameterToDeviceAsync<TType>(IEnumerable<KeyValuePair<ParameterArrayIdentifier, List<IToolParameter>>> parameters, Action<IParameterisationResult> callback) where TType : IWriteParameterArrayMessage;
        /// <summary>
        ///     Writes all parameters to the device asynchronous.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="callback">The callback, which return also errors.</param>
        /// <returns>
        ///     An <see cref="IStoppable" />, that could cancel the operations.
        /// </returns>
        IStoppable WriteAllParametersToDeviceAsync<TTypeWriteParametersMessage, TTypeWriteParametersArrayMessage>(IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback) where TTypeWriteParametersMessage : IWriteParameterMessage where TTypeWriteParametersArrayMessage : IWriteParameterArrayMessage;
        /// <summary>
        ///     Calls the method defined by <paramref name="methodDefinition" /> asynchronous.
        /// </summary>
        /// <param name="methodDefinition">The method definition from the model.</param>
        /// <param name="values">The IO-values for the method call. The parameter names are ignored, the list has to be in method definition order.</param>        
        /// <param name="callback">The callback.</param>
        /// <param name="wantBlockTransfer">Option for async call to device expecting than blocktransfer</param>
        void CallDynamicMessageAsync(IMethodDefinition methodDefinition, IEnumerable<object> values, Action<KeyValuePair<byte, IEnumerable<object>>> callback, bool wantBlockTransfer = false);
        /// <summary>
        ///     Reads a file from the device asynchronous.
        /// </summary>
        /// <param name="slot">The slot index.</param>
        /// <param name="fileTypeIndex">Index of the file type.</param>
        /// <param name="callback">The callback which returns the read data and the error if an error has occurred.</param>
        /// <returns>An <see cref="IStoppable" />, that could cancel the operations.</returns>
        IStoppable ReadFileAsync<TTypeReadFileStartUnifiedMessage, TTypeReadFileUnifiedMessage, TTypeReadFileEndUnifiedMessage>(ushort slot, ushort fileTypeIndex, Action<IDataExchangeResult> callback, Action<int> progressStatus) where TTypeReadFileStartUnifiedMessage : IReadFileStartUnifiedMessage where TTypeReadFileUnifiedMessage : IReadFileUnifiedMessage where TTypeReadFileEndUnifiedMessage : IReadFileEndUnifiedMessage;
        /// <summary>
        ///     Writes a file to device asynchronous.
        /// </summary>
        /// <param name="slot">The slot index.</param>
        /// <param name="fileContent">Content of the file.</param>
        /// <param name="fileTypeIndex">Index of the file type.</param>
        /// <param name="callback">The callback which returns also an error, if one has occurred.</param>
        /// <returns>An <see cref="IStoppable" />, that could cancel the operations.</returns>
        IStoppable WriteFileAsync<TTypeWriteFileStartUnifiedMessage, TTypeWriteFileUnifiedMessage, TTypeWriteFileEndUnifiedMessage>(ushort slot, byte[] fileContent, ushort fileTypeIndex, Action<IDataExchangeResult> callback, Action<int> progressStatus) where TTypeWriteFileStartUnifiedMessage : IWriteFileStartUnifiedMessage where TTypeWriteFileUnifiedMessage : IWriteFileUnifiedMessage where TTypeWriteFileEndUnifiedMessage : IWriteFileEndUnifiedMessage;
        /// <summary>
        ///     Removes a parameter set from a given slot index
        /// </summary>
        /// <param name="requestSlotIndex">The request slot identifier</param>
        /// <param name="callback">The callback to call after asynchronous operation</param>
        void RemoveParameterSet<TType>(ushort requestSlotIndex, Action<MethodReturnCode> callback) where TType : IRemoveParameterSetMessage;
        /// <summary>
        ///     Removes an application information from a given slot index
        /// </summary>
        /// <param name="requestedSlotIndex">The request slot identifier</param>
        /// <param name="callback">The callback to call after asynchronous operation</param>
        void RemoveApplicationInformation<TType>(ushort requestedSlotIndex, Action<MethodReturnCode> callback) where TType : IRemoveApplicationInformationMessage;
        /// <summary>
        ///     Executes the firmware update.
        /// </summary>
        /// <param name="slot">The slot identifier</param>
        /// <param name="callback">The callback to call after asynchronous operation</param>
        void ExecuteFirmwareUpdate<TType>(ushort slot, Action<MethodReturnCode> callback) where TType : IExecuteFirmwareUpdateMessage;
        /// <summary>
        ///     Stores the raw absolut encoder data in a file.
        /// </summary>
        /// <param name="path">The absolute path.</param>
        /// <param name="callback">The callback to call after asynchronous operation.</param>
        void StoreMotorEncoderData<TType>(string path, Action<IDataExchangeResult> callback) where TType : IStoreMotorEncoderDataMessage;
        /// <summary>
        ///     Stores the offset to encoder in a file.
        /// </summary>
        /// <param name="callback">The callback to call after asynchronous operation.</param>
        void SaveOffsetToEncoder<TType>(Action<IDataExchangeResult> callback) where TType : ISaveOffsetToEncoderMessage;
        /// <summary>
        ///     Gets the trace data from the device.
        /// </summary>
        /// <param name="channelCount">The channel count.</param>
        /// <param name="callback">The callback.</param>
        IStoppable GetTraceDataAsync<TType>(ushort channelCount, Action<IList<ITraceChannelResult>> callback) where TType : IGetDataTraceSamplesMessage;
        /// <summary>
        ///     Gets the autotuning data from the device.
        /// </summary>
        /// <param name="channelIds">The ids of the channels to get data for.</param>
        /// <param name="callback">The callback.</param>
        IStoppable GetAutotuningDataAsync<TType>(IEnumerable<EnumEntry> channelIds, Action<IList<IAutotuningChannelResult>> callback) where TType : IGetAutotuningSamplesMessage;
        /// <summary>
        ///     Resets the device.
        /// </summary>
        /// <param name="callback">The callback to call after asynchronous operation.</param>
        void ResetDeviceAsync<TType>(Action<MethodReturnCode> callback) where TType : IResetDeviceMessage;
        /// <summary>
        ///     Saves the parameter set asynchronous.
        /// </summary>
        /// <param name="slot">The slot to save to.</param>
        /// <param name="callback">The callback.</param>
        void SaveParameterSetAsync<TType>(ushort slot, Action<MethodReturnCode> callback) where TType : ISaveParameterSetMessage;
        /// <summary>
        ///     Saves the network settings asynchronous.
        /// </summary>
        /// <param name="slot">The slot.</param>
        /// <param name="callback">The callback.</param>
        void SaveNetworkSettingsAsync<TType>(ushort slot, Action<MethodReturnCode> callback) where TType : ISaveNetworkSettingsMessage;
        /// <summary>
        ///     Reinitialises the device.
        /// </summary>
        /// <param name="callback">The callback.</param>
        void ReInitAsync<TType>(Action<MethodReturnCode> callback) where TType : IReInitMessage;
        /// <summary>
        ///     Starts the trace. Used to Clear the traces at the device, before starting it will be necessary to set some
        ///     parameters
        /// </summary>
        /// <param name="callback">The callback.</param>
        void StartTraceAsync<TType>(Action<MethodReturnCode> callback) where TType : IStartTraceMessage;
        /// <summary>
        ///     Stops the trace.
        /// </summary>
        /// <param name="callback">The callback.</param>
        void StopTraceAsync<TType>(Action<MethodReturnCode> callback) where TType : IStopTraceMessage;
        /// <summary>
        ///     Reads the current diagnosis messages.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="isPermanentJob">If set to true, the <see cref="IStoppable" /> will never finish.</param>
        IStoppable ReadCurrentDiagnosisMessagesAsync<TType>(Action<KeyValuePair<byte, IEnumerable<DiagnosisMessage>>> callback, bool isPermanentJob) where TType : IReadDiagnosisCurrentMessage;
        /// <summary>
        ///     Reads the history diagnosis messages.
        /// </summary>
        /// <param name="callback">The callback.</param>
        IStoppable ReadHistoryDiagnosisMessagesAsync<TType>(Action<KeyValuePair<byte, IEnumerable<DiagnosisMessage>>> callback) where TType : IReadDiagnosisHistoryMessage;
        /// <summary>
        ///     Acknowledges all diagnosis messages.
        /// </summary>
        /// <param name="callback">The callback to call after asynchronous operation.</param>
        void AcknowledgeAllDiagnosisMessagesAsync<TType>(Action<MethodReturnCode> callback) where TType : IAckDiagnosisAllMessage;
        /// <summary>
        ///     Acknowledges the axis diagnosis messages.
        /// </summary>
        /// <param name="axisId">The axis selector id.</param>
        /// <param name="callback">The callback to call after asynchronous operation.</param>
        void AcknowledgeAxisDiagnosisMessagesAsync<TType>(ushort axisId, Action<MethodReturnCode> callback) where TType : IAckDiagnosisAxisMessage ;

        // Motion interface

        /// <summary>
        ///     Requests the master control.
        /// </summary>
        /// <param name="axisId">The axis selector id.</param>
        /// <param name="callback">The callback to call after asynchronous operation.</param>
        void RequestMasterControlAsync<TType>(ushort axisId, Action<MethodReturnCode> callback) where TType : IEmptyContentMessage;

        /// <summary>
        ///     Returns the master control.
        /// </summary>
        /// <param name="axisId">The axis selector id.</param>
        /// <param name="callback">The callback to call after asynchronous operation.</param>
        void ReturnMasterControlAsync<TType>(ushort axisId, Action<MethodReturnCode> callback) where TType : IEmptyContentMessage;

        /// <summary>
        ///     Requests the power stage.
        /// </summary>
        /// <param name="axisId">The axis selector id.</param>
        /// <param name="callback">The callback to call after asynchronous operation</param>
        void RequestPowerStageOnAsync<TType>(ushort axisId, Action<MethodReturnCode> callback) where TType : IEmptyContentMessage;

        /// <summary>
        ///     Powers off the stage at the device.
        /// </summary>
        /// <param name="axisId">The axis selector id.</param>
        /// <param name="callback">The callback to call after asynchronous operation</param>
        void RequestPowerStageOffAsync<TType>(ushort axisId, Action<MethodReturnCode> callback) where TType : IEmptyContentMessage;

        /// <summary>
        ///     Actives or deactivates the brake.
        /// </summary>
        /// <param name="brakeSelector"> The brake id as defined by the device model.</param>
        /// <param name="brakeCommand">The value to write to the brake.</param>
        /// <param name="callback">The callback to call after asynchronous operation.</param>
        void RequestBrakeAsync<TType>(uint brakeSelector, uint brakeCommand, Action<MethodReturnCode> callback) where TType : IBrakeMessage;

        /// <summary>
        ///     Starts homing.
        /// </summary>
        /// <param name="method">The method.</param>
        /// <param name="callback">The callback to call after asynchronous operation.</param>
        void RequestHomingAsync<TType>(int method, Action<MethodReturnCode> callback) where TType : IStartHomingMessage;

        /// <summary>
        ///     Set closed loop set.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="transitionTime">The transition time.</param>
        /// <param name="callback">The callback to call after asynchronous operation.</param>
        void RequestSetClosedLoopSetAsync<TType>(uint id, float transitionTime, Action<MethodReturnCode> callback) where TType : ISetClosedLoopSetMessage;

        /// <summary>
        ///     Processes a jog command.
        /// </summary>
        /// <param name="direction">The direction.</param>
        /// <param name="callback">The callback to call after asynchronous operation.</param>
        void RequestJogAsync<TType>(uint direction, Action<MethodReturnCode> callback) where TType : IStartJogMessage;

        /// <summary>
        ///     Runs the specified record.
        /// </summary>
        /// <param name="recordTableManagerMode">The RecordTable manager mode.</param>
        /// <param name="index">The index.</param>
        /// <param name="callback">The callback to call after asynchronous operation.</param>
        void StartRecordAsync<TType>(int recordTableManagerMode, int index, Action<MethodReturnCode> callback) where TType : IStartRecordMessage;

        /// <summary>
        ///     Processes a position setting.
        /// </summary>
        /// <param name="baseX">Parameter Base.</param>
        /// <param name="targetX">Parameter TargetX.</param>
        /// <param name="targetV">Parameter TargetV.</param>
        /// <param name="limitV">Parameter LimitV.</param>
        /// <param name="limitA">Parameter LimitA.</param>
        /// <param name="limitD">Parameter LimitD.</param>
        /// <param name="limitJ">Parameter LimitJ.</param>
        /// <param name="callback">The callback.</param>
        void StartPositionSetAsync<TType>(uint baseX, long targetX, float targetV, float limitV, float limitA, float limitD, float limitJ, Action<MethodReturnCode> callback) where TType : IStartPositionSetMessage;

        /// <summary>
        ///     Processes a specific Autotuning requests.
        /// </summary>
        /// <param name="autotuningMode">The autotuning mode.</param>
        /// <param name="callback">The callback.</param>
        void AutotuningAsync<TType>(uint autotuningMode, Action<MethodReturnCode> callback) where TType : IAutotuningMessage;

        /// <summary>
        ///     Processes a velocity setting.
        /// </summary>
        /// <param name="targetV">Parameter TargetV.</param>
        /// <param name="limitA">Parameter LimitA.</param>
        /// <param name="limitD">Parameter LimitD.</param>
        /// <param name="limitJ">Parameter LimitJ.</param>
        /// <param name="limitStrokeActive">Parameter LimitStrokeActive.</param>
        /// <param name="limitStrokeNegative">Parameter LimitStrokeNegative.</param>
        /// <param name="limitStrokePositive">Parameter LimitStrokePositive.</param>
        /// <param name="callback">The callback.</param>
        void StartVelocitySetAsync<TType>(float targetV, float limitA, float limitD, float limitJ, bool limitStrokeActive, long limitStrokeNegative, long limitStrokePositive, Action<MethodReturnCode> callback) where TType : IStartVelocitySetMessage;

        /// <summary>
        ///     Requests the stopping the movement.
        /// </summary>
        /// <param name="limitD">Parameter LimitD.</param>
        /// <param name="limitJ">Parameter LimitJ.</param>
        /// <param name="callback">The callback.</param>
        void RequestStopAsync<TType>(float limitD, float limitJ, Action<MethodReturnCode> callback) where TType : IStopMessage;

        /// <summary>
        ///     Requests actual holding brake status.
        /// </summary>
        /// <param name="bmSelector">Parameter to select the brake(s) to be accuired.</param>
        /// <param name="bmStatus">Actual brake status from device.</param>
        /// <param name="callback">The callback.</param>
        void RequestHoldingBrakeAsync<TType>(uint bmSelector, uint bmStatus, Action<MethodReturnCode> callback) where TType : IBrakeMessage;

        /// <summary>
        ///     Calculates the offset from sync telegram received timestamp to device's "controller alive" timestamp.
        /// </summary>
        /// <param name="callback">The callback.</param>
        void SynchroniseTimeAsync<TType>(Action<MethodReturnCode> callback) where TType : ISynchroniseTimeMessage;

        /// <summary>
        ///     Saves the application tool file data asynchronous.
        /// </summary>
        /// <param name="slot">The slot.</param>
        /// <param name="callback">The callback.</param>
        void SaveApplicationToolFileDataAsync<TType>(ushort slot, Action<MethodReturnCode> callback) where TType : ISaveApplicationDataMessage;

        /// <summary>
        ///     Gets the connection id message asynchronous.
        /// </summary>
        /// <param name="callback">The callback to receive the request and the connection id.</param>
        void GetConnectionIdMessageAsync<TType>(Action<MethodReturnCode, uint> callback) where TType : IGetConnectionIdMessage;

        /// <summary>
        ///     Starting sending write data requests.
        /// </summary>
        void StartJobServer();

        /// <summary>
        ///     Stopping requests.
        /// </summary>
        void StopJobServer();

        /// <summary>
        /// The operation mode is passed as an EnumEntry from the device model rather than as a raw
        /// number, so the value must come from that model. The component indexer selects which
        /// instance receives the cam table parameters.
        /// </summary>
        void ActivateCamTableParametersAsync<TType>(EnumEntry operationMode, ushort componentIndexer, Action<MethodReturnCode> callback) where TType : IActivateCamTableParametersMessage;

        /// <summary>
        /// Same shape as ActivateCamTableParametersAsync, but it activates touch probe parameters
        /// and uses its own message type.
        /// </summary>
        void ActivateTouchProbeParametersAsync<TType>(EnumEntry operationMode, ushort componentIndexer, Action<MethodReturnCode> callback) where TType : IActivateTouchProbeParametersMessage;
    }
}
