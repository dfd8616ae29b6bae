/*
 * Turns motion commands for a CmmtAs drive (closed-loop set selection, jogging, homing, record
 * start, positioning, stopping, holding brake and autotuning) into asynchronous requests on the
 * connection's client, each typed with its own CmmtAs message class. Each command follows one
 * pattern. With a connection and client present, the arguments are forwarded unchanged and the
 * numeric result becomes a boolean that is true only for zero. With either missing, the callback
 * receives false immediately and nothing is sent. The connection is written only by the
 * constructor and kept private, so callers reach the drive only through these methods.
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

    public class CmmtAsMovement : IMovement, INeedMessenger
    {
        /// <summary>
        /// Written only by the constructor; Client is read from it anew on every call rather than
        /// cached.
        /// </summary>
        private IConnection Connection { get; set; }

        public IMessenger Messenger { get; set; }

        public CmmtAsMovement(IConnection connection, IMessenger messenger)
        {
            this.Connection = connection;
            this.Messenger = messenger;
        }

        /// <summary>
        /// The callback comes first here, whereas every other method in this class takes it last.
        /// </summary>
        public void SetClosedLoopSet(Action<bool> callback, uint id, float transitionTime)
        {
            if (this.Connection?.Client != null)
            {
                this.Connection.Client.RequestSetClosedLoopSetAsync<CmmtAsSetClosedLoopSetMessage>(
                    id,
                    transitionTime,
                    (result) =>
                {
                    // Zero is the only success value; a result of 2, say, reaches the caller as
                    // false.
                    callback.Invoke(result == 0);
                });
            }
            else
            {
                // Without a client no request is sent and the caller is told false straight away.
                callback?.Invoke(false);
            }
        }

        public void Jog(uint direction, Action<bool> callback)
        {
            if (this.Connection?.Client != null)
            {
                this.Connection.Client.RequestJogAsync<CmmtAsStartJogMessage>(
                    direction,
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

        public void StartHoming(int method, System.Action<bool> callback)
        {
            if (this.Connection?.Client != null)
            {
                this.Connection.Client.RequestHomingAsync<CmmtAsStartHomingMessage>(
                    method,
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

        public void StartRecord(int recordTableManagerMode, int index, Action<bool> callback)
        {
            if (this.Connection?.Client != null)
            {
                this.Connection.Client.StartRecordAsync<CmmtAsStartRecordMessage>(
                recordTableManagerMode,
                index,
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

        /// <summary>
        /// All seven motion values are passed through in the order received, with no range or sign
        /// checks made here.
        /// </summary>
        public void StartPositionSet(uint baseX, long targetX, float targetV, float limitV, float limitA, float limitD, float limitJ, Action<bool> callback)
        {
            if (this.Connection?.Client != null)
            {
                this.Connection.Client.StartPositionSetAsync<CmmtAsStartPositionSetMessage>(
                    baseX,
                    targetX,
                    targetV,
                    limitV,
                    limitA,
                    limitD,
                    limitJ,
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

        /// <summary>
        /// Only deceleration and jerk limits are taken, under the same limitD and limitJ names used
        /// by StartPositionSet.
        /// </summary>
        public void Stop(float limitD, float limitJ, Action<bool> callback)
        {
            if (this.Connection?.Client != null)
            {
                this.Connection.Client.RequestStopAsync<CmmtAsStopMessage>(
                    limitD,
                    limitJ,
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

        /// <summary>
        /// Selector and status are forwarded as given; no check is made here that they form a valid
        /// combination.
        /// </summary>
        public void HoldingBrake(uint bmSelector, uint bmStatus, Action<bool> callback)
        {
            if (this.Connection?.Client != null)
            {
                this.Connection.Client.RequestHoldingBrakeAsync<CmmtAsBrakeMessage>(
                    bmSelector,
                    bmStatus,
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

        /// <summary>
        /// The autotuning mode is passed through unchecked, and the boolean reports only whether
        /// the request result was zero.
        /// </summary>
        public void Autotuning(uint autotuningMode, Action<bool> callback)
        {
            if (this.Connection?.Client != null)
            {
                this.Connection.Client.AutotuningAsync<CmmtAsAutotuningMessage>(
                    autotuningMode,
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
    }
}
