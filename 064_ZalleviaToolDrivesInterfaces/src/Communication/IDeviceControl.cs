namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using System;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.Communication.Results;
    using Zallevia.Tool.Drives.Interfaces.ToolService;

    /// <summary>
    /// Device-wide and axis-level control requests. Axis-level calls report success only as a
    /// boolean, while ResetDeviceAsync reports a full MethodReturnCode.
    /// </summary>
    public interface IDeviceControl : INeedMessenger
    {
        /// <summary>
        /// Requests the master control asynchronous.
        /// </summary>
        /// <param name="axisId">The identifier of the channel/axis.</param>
        /// <param name="callback">The callback.</param>
        void RequestMasterControlAsync(ushort axisId, Action<bool> callback);

        /// <summary>
        /// Returns the master control asynchronous.
        /// </summary>
        /// <param name="axisId">The identifier of the channel/axis.</param>
        /// <param name="callback">The callback.</param>
        void ReturnMasterControlAsync(ushort axisId, Action<bool> callback);

        /// <summary>
        /// Requests the PowerStage on asynchronous.
        /// </summary>
        /// <param name="axisId">The identifier of the channel/axis.</param>
        /// <param name="callback">The callback.</param>
        void RequestPowerstageOnAsync(ushort axisId, Action<bool> callback);

        /// <summary>
        /// Requests the PowerStage off asynchronous.
        /// </summary>
        /// <param name="axisId">The identifier of the channel/axis.</param>
        /// <param name="callback">The callback.</param>
        void RequestPowerstageOffAsync(ushort axisId, Action<bool> callback);

        /// <summary>
        /// Resets the device asynchronous.
        /// </summary>
        /// <param name="callBack">The call back.</param>
        void ResetDeviceAsync(Action<MethodReturnCode> callBack);

        /// <summary>
        /// Store the encoder data to the specified Zip file.
        /// </summary>
        /// <param name="path">In the path of the file where to store the motor encoder data</param>
        /// <param name="callback">The call back.</param>
        void StoreMotorEncoderDataAsync(string path, Action<IDataExchangeResult> callback);

        /// <summary>
        /// Storages the offset to encoder asynchronous.
        /// </summary>
        /// <param name="callback">The callback.</param>
        void SaveOffsetToEncoder(Action<IDataExchangeResult> callback);

        /// <summary>
        /// Cleans up.
        /// </summary>
        void CleanUp();
    }
}
