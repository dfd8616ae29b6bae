/*
 * Turns the generic device-control requests (master control, power stage, motor encoder data,
 * offset storage and device reset) into calls on the connection's client, each typed with a CmmtAs
 * message class. The boolean requests first check that both the connection and its client exist.
 * When they do, the numeric result is reduced to true only when it equals zero; when they do not,
 * the caller gets false at once and nothing is sent. The encoder calls hand the caller's callback
 * straight to the client, and the reset marks the connection as restarting before it is sent.
 */
namespace Zallevia.Tool.CmmtAs.Communication
{
    using System;
    using System.Composition;
    using Zallevia.Tool.CmmtAs.Communication.Messages;
    using Zallevia.Tool.Drives.Communication;
    using Zallevia.Tool.Drives.Interfaces.Communication;
    using Zallevia.Tool.Drives.Interfaces.ToolService;
    using Zallevia.Tool.Drives.Localisation;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;

    public class CmmtAsDeviceControl : IDeviceControl, INeedMessenger
    {
        public CmmtAsDeviceControl(IConnection connection, IMessenger messenger)
        {
            this.Connection = connection;
            this.Messenger = messenger;
        }

        public IMessenger Messenger { get; set; }

        /// <summary>
        /// Not set by the constructor, so it stays null until assigned from outside, and nothing in
        /// this class reads it.
        /// </summary>
        public IHostServicesProvider HostServicesProvider { get; set; }

        public IConnection Connection { get; }

        public void RequestMasterControlAsync(ushort axisId, Action<bool> callback)
        {
            // Both the connection and its client must be present; otherwise the callback receives
            // false without any request being made.
            if (this.Connection?.Client != null)
            {
                this.Connection.Client.RequestMasterControlAsync<CmmtAsEmptyContentMessage>(
                    axisId,
                    (result) =>
                {
                    // Zero is the only success value, so a result of 1, for example, reaches the
                    // caller as false.
                    callback.Invoke(result == 0);
                });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void ReturnMasterControlAsync(ushort axisId, Action<bool> callback)
        {
            if (this.Connection?.Client != null)
            {
                this.Connection.Client.ReturnMasterControlAsync<CmmtAsEmptyContentMessage>(
                    axisId,
                    (result) =>
                {
                    callback.Invoke(result == 0);
                });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void RequestPowerstageOnAsync(ushort axisId, System.Action<bool> callback)
        {
            if (this.Connection?.Client != null)
            {
                this.Connection.Client.RequestPowerStageOnAsync<CmmtAsEmptyContentMessage>(
                    axisId,
                    (result) =>
                {
                    callback.Invoke(result == 0);
                });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void RequestPowerstageOffAsync(ushort axisId, System.Action<bool> callback)
        {
            if (this.Connection?.Client != null)
            {
                this.Connection.Client.RequestPowerStageOffAsync<CmmtAsEmptyContentMessage>(
                    axisId,
                    (result) =>
                {
                    callback.Invoke(result == 0);
                });
            }
            else
            {
                callback?.Invoke(false);
            }
        }

        public void CleanUp()
        {
        }

        public void StoreMotorEncoderDataAsync(string path, Action<Drives.Interfaces.Communication.Results.IDataExchangeResult> callback)
        {
            // With no connection or no client the call is skipped and the callback is never
            // invoked, unlike the boolean requests above, which always answer.
            this.Connection?.Client?.StoreMotorEncoderData<CmmtAsStoreMotorEncoderDataMessage>(path, callback);
        }

        public void SaveOffsetToEncoder(Action<Drives.Interfaces.Communication.Results.IDataExchangeResult> callback)
        {
            // Same pass-through as above: the caller's callback goes to the client unchanged and
            // is not called when the client is missing.
            this.Connection?.Client?.SaveOffsetToEncoder<CmmtAsSaveOffsetToEncoderMessage>(callback);
        }

        public void ResetDeviceAsync(Action<MethodReturnCode> callback)
        {
            // The restart flag is raised before the client check, so it stays set even when the
            // request falls through to UNKNOWN_ERROR.
            this.Connection.RestartInvoked = true;
            if (this.Connection?.Client != null)
            {
                this.Connection.Client.ResetDeviceAsync<CmmtAsResetDeviceMessage>(callback);
            }
            else
            {
                callback?.Invoke(MethodReturnCode.UNKNOWN_ERROR);
            }
        }
    }
}
